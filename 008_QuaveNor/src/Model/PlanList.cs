/*
 * Groups an array of long ids, an EIdType tag, a nullable page number and page size, and a list of
 * field-name strings behind plain get/set properties. Only IdType gets a value at construction,
 * EIdType.Plan; Ids, Page, PageSize and Fields stay null until set, so readers must handle null
 * for each. The class is marked Serializable, so formatters that honor the attribute store the
 * five private fields by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   [Serializable]
   public class PlanList {
      [CompilerGenerated]
      private long[] ids;

      [CompilerGenerated]
      private EIdType idType;

      [CompilerGenerated]
      private int? page;

      [CompilerGenerated]
      private int? pageSize;

      [CompilerGenerated]
      private List<string> fields;
      public long[] Ids {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.ids; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.ids = value; }
      }

      public EIdType IdType {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.idType; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.idType = value; }
      }

      /// <summary>
      /// Null, not 0, means no page was given. The property does no range check, so zero or
      /// negative values pass through.
      /// </summary>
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

      public List<string> Fields {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.fields; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.fields = value; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PlanList() {
         this.idType = EIdType.Plan;
      }
   }
}
