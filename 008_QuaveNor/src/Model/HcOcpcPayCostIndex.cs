/*
 * Two internal volatile int slots, Column1 and Column2, that the constructor starts at -1 instead
 * of 0.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   public partial class HcOcpcPayCostIndex {
      internal volatile int Column1;

      internal volatile int Column2;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public HcOcpcPayCostIndex() {
         this.Column1 = -1;
         this.Column2 = -1;
      }
   }
}
