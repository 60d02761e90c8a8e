/*
 * Holds one nullable long Id together with a nullable page number and page size. With no
 * constructor, all three start null, and the setters accept any value, including negative numbers,
 * without checks.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   [Serializable]
   public class PlanksList {
      [CompilerGenerated]
      private long? id;

      [CompilerGenerated]
      private int? page;

      [CompilerGenerated]
      private int? pageSize;
      public long? Id {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.id; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.id = value; }
      }

      public int? Page {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.page; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.page = value; }
      }

      public int? PageSize {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.pageSize; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.pageSize = value; }
      }
   }
}
