/*
 * Holds 16 internal volatile int slots, Column1 to Column16, each set to -1 by the constructor so
 * an unwritten slot reads -1 rather than 0. Code in the same assembly reads and writes them
 * directly, and each access is ordered across threads, but no group of fields changes as one unit.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   public partial class HcOcpcPaidIndex {
      internal volatile int Column1;

      internal volatile int Column2;

      internal volatile int Column3;

      internal volatile int Column4;

      internal volatile int Column5;

      internal volatile int Column6;

      internal volatile int Column7;

      internal volatile int Column8;

      internal volatile int Column9;

      internal volatile int Column10;

      internal volatile int Column11;

      internal volatile int Column12;

      internal volatile int Column13;

      internal volatile int Column14;

      internal volatile int Column15;

      internal volatile int Column16;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public HcOcpcPaidIndex() {
         this.Column1 = -1;
         this.Column2 = -1;
         this.Column3 = -1;
         this.Column4 = -1;
         this.Column5 = -1;
         this.Column6 = -1;
         this.Column7 = -1;
         this.Column8 = -1;
         this.Column9 = -1;
         this.Column10 = -1;
         this.Column11 = -1;
         this.Column12 = -1;
         this.Column13 = -1;
         this.Column14 = -1;
         this.Column15 = -1;
         this.Column16 = -1;
      }
   }
}
