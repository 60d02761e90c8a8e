using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   /// <summary>
   /// Plan request whose properties use lowercase names, unlike PlanList; renaming them changes the
   /// names any name-based serializer writes.
   /// </summary>
   [Serializable]
   public class PlanTtList {
      [CompilerGenerated]
      private long[] idsValue;

      /// <summary>
      /// Page, size and group id are nullable so each can be left unset instead of defaulting to
      /// zero.
      /// </summary>
      [CompilerGenerated]
      private int? pageValue;

      [CompilerGenerated]
      private int? pageSizeValue;

      [CompilerGenerated]
      private List<string> fieldsValue;

      /// <summary>
      /// Optional group id that narrows the request; null means no group was given.
      /// </summary>
      [CompilerGenerated]
      private long? groupIdValue;
      /// <summary>
      /// Unlike PlanList, this type has no id-type field, so the ids are never tagged with an
      /// EIdType.
      /// </summary>
      public long[] ids {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.idsValue; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.idsValue = value; }
      }

      // The name 065 SmartAddPreviewItem sets the plan ids under: the same ids.
      public long[] Ids {
         get { return this.ids; }
         set { this.ids = value; }
      }

      public int? page {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.pageValue; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.pageValue = value; }
      }

      public int? pageSize {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.pageSizeValue; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.pageSizeValue = value; }
      }

      public List<string> fields {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.fieldsValue; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.fieldsValue = value; }
      }

      public long? groupId {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return this.groupIdValue; }
         [MethodImpl(MethodImplOptions.NoInlining)]
         set { this.groupIdValue = value; }
      }
   }
}
