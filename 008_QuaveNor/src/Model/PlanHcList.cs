/*
 * Carries an array of long ids and an EIdType tag, both settable through properties. The
 * constructor sets the tag to EIdType.Plan, while Ids stays null until a caller assigns it.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   [Serializable]
   public class PlanHcList {
      [CompilerGenerated]
      private long[] ids;

      [CompilerGenerated]
      private EIdType idType;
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

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PlanHcList() {
         this.idType = EIdType.Plan;
      }
   }
}
