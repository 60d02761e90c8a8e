/*
 * Holds 75 integer slots, Column1 to Column75, plus four id slots, AccountId, CampaignId,
 * AdgroupId and CreativeId, all starting at -1 so an unwritten slot reads -1 rather than 0. The id
 * slots get -1 from their field initializers, which run before the constructor body; the columns
 * get -1 from the assignments in the constructor. All 79 fields are internal and volatile, so code
 * in the same assembly reads and writes them directly and each single access is ordered across
 * threads. No group of fields is updated atomically, so a concurrent reader may see some slots
 * written and others still -1.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Model {
   public class BaseKsReportIndex {
      /// <summary>
      /// Column1 through Column75 carry no initializer, so they hold 0 until the constructor below
      /// sets them. A column added without a matching constructor line keeps that 0.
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

      internal volatile int Column37;

      internal volatile int Column38;

      internal volatile int Column39;

      internal volatile int Column40;

      internal volatile int Column41;

      internal volatile int Column42;

      internal volatile int Column43;

      internal volatile int Column44;

      internal volatile int Column45;

      internal volatile int Column46;

      internal volatile int Column47;

      internal volatile int Column48;

      internal volatile int Column49;

      internal volatile int Column50;

      internal volatile int Column51;

      internal volatile int Column52;

      internal volatile int Column53;

      internal volatile int Column54;

      internal volatile int Column55;

      internal volatile int Column56;

      internal volatile int Column57;

      internal volatile int Column58;

      internal volatile int Column59;

      internal volatile int Column60;

      internal volatile int Column61;

      internal volatile int Column62;

      internal volatile int Column63;

      internal volatile int Column64;

      internal volatile int Column65;

      internal volatile int Column66;

      internal volatile int Column67;

      internal volatile int Column68;

      internal volatile int Column69;

      internal volatile int Column70;

      internal volatile int Column71;

      internal volatile int Column72;

      internal volatile int Column73;

      internal volatile int Column74;

      internal volatile int Column75;

      // The id columns the 008 Kuaishou report file download logs for each row (Download.cs);
      // each starts at -1, as the columns do.
      internal volatile int AccountId = -1;

      /// <summary>
      /// The id fields are not in the constructor's list, so removing an initializer here would
      /// leave that id at 0 while the columns start at -1.
      /// </summary>
      internal volatile int CampaignId = -1;

      internal volatile int AdgroupId = -1;

      internal volatile int CreativeId = -1;

      /// <summary>
      /// NoInlining only stops the JIT from inlining this constructor. When its body runs, the four
      /// id fields already hold -1, so it only needs to cover the 75 columns.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public BaseKsReportIndex() {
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
         this.Column37 = -1;
         this.Column38 = -1;
         this.Column39 = -1;
         this.Column40 = -1;
         this.Column41 = -1;
         this.Column42 = -1;
         this.Column43 = -1;
         this.Column44 = -1;
         this.Column45 = -1;
         this.Column46 = -1;
         this.Column47 = -1;
         this.Column48 = -1;
         this.Column49 = -1;
         this.Column50 = -1;
         this.Column51 = -1;
         this.Column52 = -1;
         this.Column53 = -1;
         this.Column54 = -1;
         this.Column55 = -1;
         this.Column56 = -1;
         this.Column57 = -1;
         this.Column58 = -1;
         this.Column59 = -1;
         this.Column60 = -1;
         this.Column61 = -1;
         this.Column62 = -1;
         this.Column63 = -1;
         this.Column64 = -1;
         this.Column65 = -1;
         this.Column66 = -1;
         this.Column67 = -1;
         this.Column68 = -1;
         this.Column69 = -1;
         this.Column70 = -1;
         this.Column71 = -1;
         this.Column72 = -1;
         this.Column73 = -1;
         this.Column74 = -1;
         this.Column75 = -1;
      }
   }
}
