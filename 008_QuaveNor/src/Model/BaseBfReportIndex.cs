/*
 * Holds 36 integer slots, Column1 to Column36, that the constructor sets to -1. A slot nobody has
 * assigned therefore reads -1 rather than the int default of 0, so a stored 0 stays
 * distinguishable. Code in the same assembly reads and writes the fields directly, since they are
 * internal and have no properties around them. Each field is volatile on its own, so a single read
 * sees the latest write from any thread. Nothing ties the fields together, though: a reader
 * running while another thread fills them can see some slots set and others still -1.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   public class BaseBfReportIndex {
      /// <summary>
      /// Volatile orders plain reads and writes of this int across threads, but a compound update
      /// such as Column1++ is still not atomic.
      /// </summary>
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

      internal volatile int Column17;

      internal volatile int Column18;

      internal volatile int Column19;

      internal volatile int Column20;

      internal volatile int Column21;

      internal volatile int Column22;

      internal volatile int Column23;

      internal volatile int Column24;

      internal volatile int Column25;

      internal volatile int Column26;

      internal volatile int Column27;

      internal volatile int Column28;

      internal volatile int Column29;

      internal volatile int Column30;

      internal volatile int Column31;

      internal volatile int Column32;

      internal volatile int Column33;

      internal volatile int Column34;

      internal volatile int Column35;

      internal volatile int Column36;

      /// <summary>
      /// NoInlining only stops the JIT from inlining this constructor; the -1 values it sets are
      /// the same either way.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public BaseBfReportIndex() {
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
         this.Column17 = -1;
         this.Column18 = -1;
         this.Column19 = -1;
         this.Column20 = -1;
         this.Column21 = -1;
         this.Column22 = -1;
         this.Column23 = -1;
         this.Column24 = -1;
         this.Column25 = -1;
         this.Column26 = -1;
         this.Column27 = -1;
         this.Column28 = -1;
         this.Column29 = -1;
         this.Column30 = -1;
         this.Column31 = -1;
         this.Column32 = -1;
         this.Column33 = -1;
         this.Column34 = -1;
         this.Column35 = -1;
         this.Column36 = -1;
      }
   }
}
