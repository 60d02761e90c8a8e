/*
 * Both methods roll per-device report rows for a day range up into device-0 rows, each with one
 * INSERT ... SELECT statement run against the database picked for the given auth. Each checks the
 * auth's platform first and returns 0 without touching data when it is not supported. Next it
 * turns the two dates into day values, filters rows by day range and device, and selects grouped
 * sums with the device column fixed to 0. It then inserts those rows through the same report
 * type's InsertSelect. Each method returns the affected-row count from ExecuteNonQuery.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// NoInlining keeps this method out of JIT inlining, so it stays a separate frame under its
        /// own name in stack traces and profilers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int KeywordReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            int plat = (int)auth.Plat;
            // An unsupported platform is not an error here: the caller just gets 0, the same
            // result as a range with no rows to roll up.
            if (!Account.IsSupportedPlatform(plat))
            {
                return 0;
            }

            // Both ends go through the same conversion and are compared with >= and <= below, so
            // the range includes both days; equal dates cover exactly one day.
            int beginDay = Tools.GetDay(startDate);
            int endDay = Tools.GetDay(endDate);

            // The database index comes from the auth, so the select and the insert both run
            // against that account's database.
            DBIndex index = GetDBIndex(auth);

            ParameterBuilder parameters = new ParameterBuilder();
            parameters.And(SEM.KeywordReport.Day >= beginDay);
            parameters.And(SEM.KeywordReport.Day <= endDay);
            // Only device 1 and device 2 rows are read, so any device-0 rows already in the range
            // stay out of the source data.
            parameters.And(SEM.KeywordReport.Device == new Value[] { 1, 2 });

            // Device.Value(0) stands in the device position, so every result row is written as
            // device 0. Display, Click, Cost and all conversion and consult counters are summed.
            // CPC, CTR and CPM are not summed but go through CustomFormat instead. For example,
            // Click 3 on device 1 and Click 5 on device 2 for one keyword and day give a device-0
            // row with Click 8.
            var command = SEM.KeywordReport.Select(index, new Column[] {
                SEM.KeywordReport.Device.Value(0), SEM.KeywordReport.KeywordId,   SEM.KeywordReport.Year, SEM.KeywordReport.Month, SEM.KeywordReport.Day, SEM.KeywordReport.Week, SEM.KeywordReport.Display.Sum(), SEM.KeywordReport.Click.Sum(), SEM.KeywordReport.Cost.Sum()
                , SEM.KeywordReport.CPC.CustomFormat(), SEM.KeywordReport.CTR.CustomFormat(), SEM.KeywordReport.CPM.CustomFormat()
                ,SEM.KeywordReport.OcpcConversionsDetail1.Sum() ,SEM.KeywordReport.OcpcConversionsDetail19.Sum() ,SEM.KeywordReport.OcpcConversionsDetail17.Sum() ,SEM.KeywordReport.OcpcConversionsDetail18.Sum() ,SEM.KeywordReport.OcpcConversionsDetail43.Sum() ,SEM.KeywordReport.OcpcConversionsDetail51.Sum() ,SEM.KeywordReport.OcpcConversionsDetail5.Sum() ,SEM.KeywordReport.OcpcConversionsDetail16.Sum() ,SEM.KeywordReport.OcpcConversionsDetail3.Sum() ,SEM.KeywordReport.OcpcConversionsDetail2.Sum() ,SEM.KeywordReport.OcpcConversionsDetail30.Sum() ,SEM.KeywordReport.OcpcConversionsDetail35.Sum() ,SEM.KeywordReport.OcpcConversionsDetail32.Sum() ,SEM.KeywordReport.OcpcConversionsDetail7.Sum() ,SEM.KeywordReport.OcpcConversionsDetail10.Sum() ,SEM.KeywordReport.OcpcConversionsDetail20.Sum() ,SEM.KeywordReport.OcpcConversionsDetail6.Sum() ,SEM.KeywordReport.OcpcConversionsDetail50.Sum() ,SEM.KeywordReport.OcpcConversionsDetail41.Sum() ,SEM.KeywordReport.OcpcConversionsDetail42.Sum() ,SEM.KeywordReport.OcpcConversionsDetail8.Sum() ,SEM.KeywordReport.OcpcConversionsDetail31.Sum() ,SEM.KeywordReport.OcpcConversionsDetail33.Sum() ,SEM.KeywordReport.OcpcConversionsDetail12.Sum() ,SEM.KeywordReport.OcpcConversionsDetail34.Sum() ,SEM.KeywordReport.OcpcConversionsDetail36.Sum() ,SEM.KeywordReport.OcpcConversionsDetail40.Sum() ,SEM.KeywordReport.OcpcConversionsDetail15.Sum() ,SEM.KeywordReport.OcpcConversionsDetail9.Sum() ,SEM.KeywordReport.OcpcConversionsDetail14.Sum() ,SEM.KeywordReport.OcpcConversionsDetail27.Sum() ,SEM.KeywordReport.OcpcLandingPageConversionsDetail99.Sum() ,SEM.KeywordReport.OcpcConversionsDetail4.Sum() ,SEM.KeywordReport.OcpcConversionsDetail25.Sum() ,SEM.KeywordReport.OcpcConversionsDetail26.Sum() ,SEM.KeywordReport.OcpcConversionsDetail52.Sum() ,SEM.KeywordReport.OcpcConversionsDetail28.Sum() ,SEM.KeywordReport.OcpcConversionsDetail49.Sum() ,SEM.KeywordReport.OcpcAppConversionsDetail99.Sum() ,SEM.KeywordReport.BzTelClicks.Sum() ,SEM.KeywordReport.BzMsgClicks.Sum() ,SEM.KeywordReport.BzFormSubmits.Sum() ,SEM.KeywordReport.BzValidConsultNum.Sum() ,SEM.KeywordReport.BzHighqualityNum.Sum() ,SEM.KeywordReport.ZxServiceOnlineNum.Sum() ,SEM.KeywordReport.ZxValidConsultNum.Sum() ,SEM.KeywordReport.ZxHighqualityNum.Sum() ,SEM.KeywordReport.ZxPhoneNum.Sum() ,SEM.KeywordReport.ZxSiteClicks.Sum() ,SEM.KeywordReport.ZxArticleClicks.Sum()
            }, parameters);
            // Grouping by day and keyword gives one output row per keyword per day, however many
            // device rows fed it.
            command.Group = new GroupBy(new Column[] { SEM.KeywordReport.Day, SEM.KeywordReport.KeywordId });

            // The insert column list must match the select list above in count and order, because
            // INSERT ... SELECT maps columns by position. Adding or moving a metric means changing
            // both lists the same way, or values land in the wrong columns.
            return SEM.KeywordReport.InsertSelect(index, new Column[] {
                SEM.KeywordReport.Device,SEM.KeywordReport.KeywordId,SEM.KeywordReport.Year,SEM.KeywordReport.Month,SEM.KeywordReport.Day,SEM.KeywordReport.Week,SEM.KeywordReport.Display,SEM.KeywordReport.Click,SEM.KeywordReport.Cost,SEM.KeywordReport.CPC,SEM.KeywordReport.CTR,SEM.KeywordReport.CPM
                ,SEM.KeywordReport.OcpcConversionsDetail1 ,SEM.KeywordReport.OcpcConversionsDetail19 ,SEM.KeywordReport.OcpcConversionsDetail17 ,SEM.KeywordReport.OcpcConversionsDetail18 ,SEM.KeywordReport.OcpcConversionsDetail43 ,SEM.KeywordReport.OcpcConversionsDetail51 ,SEM.KeywordReport.OcpcConversionsDetail5 ,SEM.KeywordReport.OcpcConversionsDetail16 ,SEM.KeywordReport.OcpcConversionsDetail3 ,SEM.KeywordReport.OcpcConversionsDetail2 ,SEM.KeywordReport.OcpcConversionsDetail30 ,SEM.KeywordReport.OcpcConversionsDetail35 ,SEM.KeywordReport.OcpcConversionsDetail32 ,SEM.KeywordReport.OcpcConversionsDetail7 ,SEM.KeywordReport.OcpcConversionsDetail10 ,SEM.KeywordReport.OcpcConversionsDetail20 ,SEM.KeywordReport.OcpcConversionsDetail6 ,SEM.KeywordReport.OcpcConversionsDetail50 ,SEM.KeywordReport.OcpcConversionsDetail41 ,SEM.KeywordReport.OcpcConversionsDetail42 ,SEM.KeywordReport.OcpcConversionsDetail8 ,SEM.KeywordReport.OcpcConversionsDetail31 ,SEM.KeywordReport.OcpcConversionsDetail33 ,SEM.KeywordReport.OcpcConversionsDetail12 ,SEM.KeywordReport.OcpcConversionsDetail34 ,SEM.KeywordReport.OcpcConversionsDetail36 ,SEM.KeywordReport.OcpcConversionsDetail40 ,SEM.KeywordReport.OcpcConversionsDetail15 ,SEM.KeywordReport.OcpcConversionsDetail9 ,SEM.KeywordReport.OcpcConversionsDetail14 ,SEM.KeywordReport.OcpcConversionsDetail27 ,SEM.KeywordReport.OcpcLandingPageConversionsDetail99 ,SEM.KeywordReport.OcpcConversionsDetail4 ,SEM.KeywordReport.OcpcConversionsDetail25 ,SEM.KeywordReport.OcpcConversionsDetail26 ,SEM.KeywordReport.OcpcConversionsDetail52 ,SEM.KeywordReport.OcpcConversionsDetail28 ,SEM.KeywordReport.OcpcConversionsDetail49 ,SEM.KeywordReport.OcpcAppConversionsDetail99 ,SEM.KeywordReport.BzTelClicks ,SEM.KeywordReport.BzMsgClicks ,SEM.KeywordReport.BzFormSubmits ,SEM.KeywordReport.BzValidConsultNum ,SEM.KeywordReport.BzHighqualityNum ,SEM.KeywordReport.ZxServiceOnlineNum ,SEM.KeywordReport.ZxValidConsultNum ,SEM.KeywordReport.ZxHighqualityNum ,SEM.KeywordReport.ZxPhoneNum ,SEM.KeywordReport.ZxSiteClicks ,SEM.KeywordReport.ZxArticleClicks
            }, command).ExecuteNonQuery();
        }

        /// <summary>
        /// NoInlining keeps this method as its own frame, as it does for the keyword roll-up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int SearchwordReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            int plat = (int)auth.Plat;
            // This method uses the same platform check and returns 0 in the same way as the
            // keyword roll-up.
            if (!Account.IsSupportedPlatform(plat))
            {
                return 0;
            }

            // These lines make the same inclusive day range, so a single date for both arguments
            // selects one day.
            int beginDay = Tools.GetDay(startDate);
            int endDay = Tools.GetDay(endDate);

            // The database index is taken from the auth once and used for both the select and the
            // insert.
            DBIndex index = GetDBIndex(auth);

            // The filter holds the day range and limits devices to 1 and 2.
            ParameterBuilder parameters = new ParameterBuilder();
            parameters.And(SEM.SearchwordReport.Day >= beginDay);
            parameters.And(SEM.SearchwordReport.Day <= endDay);
            parameters.And(SEM.SearchwordReport.Device == new Value[] { 1, 2 });

            // As in the keyword report, only device 1 and 2 rows feed the sums, so device-0 rows
            // already in the range are not summed again.
            var command = SEM.SearchwordReport.Select(index, new Column[] {
                SEM.SearchwordReport.Device.Value(0), SEM.SearchwordReport.IdeaId, SEM.SearchwordReport.KeywordId, SEM.SearchwordReport.Searchword, SEM.SearchwordReport.MatchType, SEM.SearchwordReport.PcDestinationUrl,SEM.SearchwordReport.MobileDestinationUrl,SEM.SearchwordReport.Year, SEM.SearchwordReport.Month, SEM.SearchwordReport.Day, SEM.SearchwordReport.Week, SEM.SearchwordReport.Display.Sum(), SEM.SearchwordReport.Click.Sum(), SEM.SearchwordReport.Cost.Sum()
                , SEM.SearchwordReport.CPC.CustomFormat(), SEM.SearchwordReport.CTR.CustomFormat(), SEM.SearchwordReport.CPM.CustomFormat()
            }, parameters);
            // Rows are grouped by day, search word, idea, keyword and match type, so one device-0
            // row is made for each such combination. PcDestinationUrl and MobileDestinationUrl are
            // selected but are not grouping keys.
            command.Group = new GroupBy(new Column[] { SEM.SearchwordReport.Day, SEM.SearchwordReport.Searchword, SEM.SearchwordReport.IdeaId,SEM.SearchwordReport.KeywordId,SEM.SearchwordReport.MatchType});

            // The column list here must follow the select's order position by position, from
            // Device through CPM, or the insert writes values into the wrong columns.
            return SEM.SearchwordReport.InsertSelect(index, new Column[] {
                SEM.SearchwordReport.Device,SEM.SearchwordReport.IdeaId, SEM.SearchwordReport.KeywordId, SEM.SearchwordReport.Searchword, SEM.SearchwordReport.MatchType, SEM.SearchwordReport.PcDestinationUrl,SEM.SearchwordReport.MobileDestinationUrl,SEM.SearchwordReport.Year, SEM.SearchwordReport.Month, SEM.SearchwordReport.Day, SEM.SearchwordReport.Week, SEM.SearchwordReport.Display, SEM.SearchwordReport.Click, SEM.SearchwordReport.Cost, SEM.SearchwordReport.CPC, SEM.SearchwordReport.CTR, SEM.SearchwordReport.CPM
            }, command).ExecuteNonQuery();
        }
    }
}
