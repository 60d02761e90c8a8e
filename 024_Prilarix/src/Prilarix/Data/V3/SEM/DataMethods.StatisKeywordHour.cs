/*
 * Rolls hourly keyword statistics up into summary rows with INSERT ... SELECT statements, resets
 * the update timestamps of report tables by report type, and prepares joins, caches and text
 * helpers that other DataMethods members use. StatisKeywordHour first writes per-keyword rows that
 * combine the PC and Mobile devices back into the hourly keyword table. For the Qihu platform it
 * then reads that same table again to fill the hourly plan and account tables. Every database
 * command here is routed through GetDbIndex, which picks the database from the caller's Auth
 * values.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;


namespace Prilarix.Data.V3.SEM {
    public partial class DataMethods {

        #region 页面数据汇总


        /// <summary>
        /// 分时汇总
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisKeywordHour(Auth auth, DateTime startDate, DateTime endDate) {
            // Non-search platforms return 0 before any SQL is built, so callers cannot tell
            // "nothing to do" from "nothing inserted".
            if (!ReportManager.IsSearch(auth.Plat)) return 0;

            // Both bounds become integer day keys, and the filters below compare the Day column
            // against them inclusively on both ends.
            int startDay = DateTimeHelper.GetDay(startDate);
            int endDay = DateTimeHelper.GetDay(endDate);

            // The constant 0 fills the Device column of the inserted rows, so each result row
            // merges the PC and Mobile rows of one keyword, day and hour. The three derived
            // columns are computed from the sums, not averaged from stored ratios. For example,
            // cost 50, clicks 20 and displays 1000 give CPC 50/20 = 2.5, CTR 20*100/1000 = 2 and
            // CPM 50/1000*1000 = 50.
            var report = Sem.KeywordReportHour.Select(
                Column.ToValue(0),
                Sem.KeywordReportHour.KeywordId,
                Sem.KeywordReportHour.Year,
                Sem.KeywordReportHour.Month,
                Sem.KeywordReportHour.Day,
                Sem.KeywordReportHour.Week,
                Sem.KeywordReportHour.Hour,
                Sem.KeywordReportHour.Display.SUM(),
                Sem.KeywordReportHour.Click.SUM(),
                Sem.KeywordReportHour.Cost.SUM(),
                Column.To(Column.ToRound(Sem.KeywordReportHour.Cost.SUM()) / Sem.KeywordReportHour.Click.SUM()),
                Column.To(Column.ToRound(Sem.KeywordReportHour.Click.SUM()) * Column.ToValue(100) / Sem.KeywordReportHour.Display.SUM()),
                Column.To(Column.ToRound(Sem.KeywordReportHour.Cost.SUM()) / Sem.KeywordReportHour.Display.SUM() * Column.ToValue(1000))
            );

            // The device filter keeps only PC and Mobile rows, so rows already written with device
            // 0 are not summed into themselves.
            report.WhereBuilder = Sem.KeywordReportHour.Day >= startDay
                                  & Sem.KeywordReportHour.Day <= endDay
                                  & Sem.KeywordReportHour.Device == new Value[] {(int) EDevice.PC, (int) EDevice.Mobile};

            // One output row is produced per day, keyword and hour.
            report.Group = new GroupBy(
                Sem.KeywordReportHour.Day,
                Sem.KeywordReportHour.KeywordId,
                Sem.KeywordReportHour.Hour
            );

            // Targets are matched to the select list by position, so the first column, the
            // constant 0, lands in Device. Adding or reordering a column in one list needs the
            // same change in the other. ret starts as the affected-row count from ExecuteNonQuery.
            int ret = Sem.KeywordReportHour.InsertSelect(new SqlColumn[] {
                Sem.KeywordReportHour.Device,
                Sem.KeywordReportHour.KeywordId,
                Sem.KeywordReportHour.Year,
                Sem.KeywordReportHour.Month,
                Sem.KeywordReportHour.Day,
                Sem.KeywordReportHour.Week,
                Sem.KeywordReportHour.Hour,
                Sem.KeywordReportHour.Display,
                Sem.KeywordReportHour.Click,
                Sem.KeywordReportHour.Cost,
                Sem.KeywordReportHour.CPC,
                Sem.KeywordReportHour.CTR,
                Sem.KeywordReportHour.CPM },
                report
            ).ExecuteNonQuery(GetDbIndex(auth));

            // The plan and account rollups run only for Qihu. They run after the insert above and
            // read the same table, so they also see its new device-0 rows.
            if ((EPlatform)auth.Plat == EPlatform.Qihu) {
                // Each hourly keyword row is joined to KeywordList to get its PlanId, then summed
                // per plan with the same CPC, CTR and CPM formulas as above.
                var r1 = Sem.KeywordList.Select(Sem.KeywordList.PlanId,
                    Sem.KeywordReportHour.Device,
                    Sem.KeywordReportHour.Year,
                    Sem.KeywordReportHour.Month,
                    Sem.KeywordReportHour.Day,
                    Sem.KeywordReportHour.Week,
                    Sem.KeywordReportHour.Hour,
                    Sem.KeywordReportHour.Display.SUM(),
                    Sem.KeywordReportHour.Click.SUM(),
                    Sem.KeywordReportHour.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.KeywordReportHour.Cost.SUM()) / Sem.KeywordReportHour.Click.SUM()),
                    Column.To(Column.ToRound(Sem.KeywordReportHour.Click.SUM()) * Column.ToValue(100) / Sem.KeywordReportHour.Display.SUM()),
                    Column.To(Column.ToRound(Sem.KeywordReportHour.Cost.SUM()) / Sem.KeywordReportHour.Display.SUM() * Column.ToValue(1000))
                );

                // There is no device filter here. Device is part of the grouping, so PC, Mobile
                // and the device-0 rows from the first insert each give their own plan rows
                // instead of being added together.
                r1.WhereBuilder = Sem.KeywordReportHour.Day >= startDay
                                  & Sem.KeywordReportHour.Day <= endDay;

                // Groups by the campaign key of the keyword list it is selected from.
                r1.Group = new GroupBy(
                    Sem.KeywordList.PlanId,
                    Sem.KeywordReportHour.Device,
                    Sem.KeywordReportHour.Day,
                    Sem.KeywordReportHour.Hour
                );

                // This is an inner join on KeywordId, so hourly rows whose keyword has no
                // KeywordList entry are left out of the plan totals.
                r1.InnerJoin(Sem.KeywordList, Sem.KeywordReportHour, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordReportHour.KeywordId));


                // Column order must match r1's select list. The count of rows added is accumulated
                // into ret.
                ret += Sem.PlanReportHour.InsertSelect(new SqlColumn[] {
                      Sem.PlanReportHour.PlanId,
                      Sem.PlanReportHour.Device,
                      Sem.PlanReportHour.Year,
                      Sem.PlanReportHour.Month,
                      Sem.PlanReportHour.Day,
                      Sem.PlanReportHour.Week,
                      Sem.PlanReportHour.Hour,
                      Sem.PlanReportHour.Display,
                      Sem.PlanReportHour.Click,
                      Sem.PlanReportHour.Cost,
                      Sem.PlanReportHour.CPC,
                      Sem.PlanReportHour.CTR,
                      Sem.PlanReportHour.CPM },
                      r1
                  ).ExecuteNonQuery(GetDbIndex(auth));


                // The platform and account values come from auth as constants rather than from the
                // table, so every row is stamped with the caller's account.
                var report2 = Sem.KeywordReportHour.Select(
                    Column.ToValue((int)auth.Plat),
                    Column.ToValue(auth.AccountId),
                    Sem.KeywordReportHour.Device,
                    Sem.KeywordReportHour.Year,
                    Sem.KeywordReportHour.Month,
                    Sem.KeywordReportHour.Day,
                    Sem.KeywordReportHour.Week,
                    Sem.KeywordReportHour.Hour,
                    Sem.KeywordReportHour.Display.SUM(),
                    Sem.KeywordReportHour.Click.SUM(),
                    Sem.KeywordReportHour.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.KeywordReportHour.Cost.SUM()) / Sem.KeywordReportHour.Click.SUM()),
                    Column.To(Column.ToRound(Sem.KeywordReportHour.Click.SUM()) * Column.ToValue(100) / Sem.KeywordReportHour.Display.SUM()),
                    Column.To(Column.ToRound(Sem.KeywordReportHour.Cost.SUM()) / Sem.KeywordReportHour.Display.SUM() * Column.ToValue(1000))
                );

                // Only startDate to endDate in the hourly keyword table is summed.
                report2.WhereBuilder = Sem.KeywordReportHour.Day >= startDay & Sem.KeywordReportHour.Day <= endDay;
                // Grouping drops KeywordId, so each device, day and hour yields one account row,
                // including a device-0 row built from the first insert.
                report2.Group = new GroupBy(
                    Sem.KeywordReportHour.Device,
                    Sem.KeywordReportHour.Day,
                    Sem.KeywordReportHour.Hour
                );


                // Column order must match report2's select list, starting with PlatId and
                // AccountId for the two constants.
                ret += Sem.AccountReportHour.InsertSelect(new SqlColumn[] {
                       Sem.AccountReportHour.PlatId,
                       Sem.AccountReportHour.AccountId,
                       Sem.AccountReportHour.Device,
                       Sem.AccountReportHour.Year,
                       Sem.AccountReportHour.Month,
                       Sem.AccountReportHour.Day,
                       Sem.AccountReportHour.Week,
                       Sem.AccountReportHour.Hour,
                       Sem.AccountReportHour.Display,
                       Sem.AccountReportHour.Click,
                       Sem.AccountReportHour.Cost,
                       Sem.AccountReportHour.CPC,
                       Sem.AccountReportHour.CTR,
                       Sem.AccountReportHour.CPM },
                       report2
                   ).ExecuteNonQuery(GetDbIndex(auth));
            }

            // The total is the sum of affected-row counts from one, or for Qihu three, inserts.
            return ret;

        }

        //清除汇总表更新时间戳
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType) {
            // As in StatisKeywordHour, non-search platforms are skipped and no table is touched.
            if (!ReportManager.IsSearch(auth.Plat)) return;

            // Each case resets the timestamp of the table or tables behind one report type. A type
            // with no case falls through the switch and nothing is reset.
            switch (rType) {
                case EReportType.AccountData: {
                        Sem.AccountReport.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }
                case EReportType.PlanData: {
                        Sem.PlanReport.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }
                case EReportType.GroupData: {
                        Sem.GroupReport.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }
                case EReportType.IdeaData: {
                        Sem.IdeaReport.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }

                case EReportType.KeywordData: {
                        Sem.KeywordReport.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }

                case EReportType.SearchwordData: {
                        Sem.SearchwordReport.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }

                // The convert report type covers six tables, one per level from account to search
                // word, so all six are reset together.
                case EReportType.SearchwordConvertData: {
                        Sem.AccountReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
                        Sem.PlanReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
                        Sem.GroupReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
                        Sem.IdeaReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
                        Sem.KeywordReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));
                        Sem.SearchwordReportConvert.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }

                // KeywordDataHour and KeywordDataHours both reset the same hourly keyword table.
                case EReportType.KeywordDataHour: {
                        Sem.KeywordReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }


                // Region report types reset both the city and the province table of their level.
                case EReportType.AccountDataCityRegion: {
                        Sem.AccountReportCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));

                        Sem.AccountReportProvRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }
                case EReportType.PlanDataCityRegion: {
                        Sem.PlanReportCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));

                        Sem.PlanReportProvRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }
                case EReportType.GroupDataCityRegion: {
                        Sem.GroupReportCityRegion.ResetUpdateTimeStamp(GetDbIndex(auth));

                        Sem.GroupReportProvRegion.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }

                case EReportType.AccountDataHour: {
                        Sem.AccountReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }
                case EReportType.PlanDataHour: {
                        Sem.PlanReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));

                        break;
                    }
                case EReportType.KeywordDataHours: {
                        Sem.KeywordReportHour.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }
                case EReportType.SemOcpcReport: {
                        Sem.OcpcReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }
                case EReportType.SemOcpcsReport: {
                        Sem.OcpcsReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }
                // All of these template-style report types share TemplateReport, so each of them
                // resets that single table.
                case EReportType.SemAllData:
                case EReportType.SemPcAllData:
                case EReportType.SemWapAllData:
                case EReportType.SemSouGouAllData:
                case EReportType.SemVelsaLixAllData:
                case EReportType.SemSouGouPcAllData:
                case EReportType.SemSouGouWapAllData:
                case EReportType.SemVelsaLixPcAllData:
                case EReportType.SemVelsaLixWapAllData:
                case EReportType.SemOcpcAccountReport:
                case EReportType.SemOcpcPlanReport:
                case EReportType.SemOcpcGroupReport:
                case EReportType.SemOcpcIdeaReport:
                case EReportType.SemOcpcKeywordReport:
                case EReportType.SemOcpcSearchwordReport:
                case EReportType.SemOcpcTargetReport:
                case EReportType.SemOcpcOptimizerReport:
                case EReportType.SemOcpcDeviceReport:
                case EReportType.SemOcpcRegionReport:
                case EReportType.SemOcpcHourReport:
                case EReportType.SemOcpcConvertReport:
                case EReportType.SemConvertAllData:
                case EReportType.SemRegionAllData:
                case EReportType.SemHourAllData:
                case EReportType.SemLandingPageAllData:
                case EReportType.MediaSemAllData:
                case EReportType.MediaSemPcAllData:
                case EReportType.MediaSemWapAllData:
                case EReportType.SemAllDataForAccount:
                case EReportType.SemAllDataForPlan:
                case EReportType.SemAllDataForGroup:
                case EReportType.SemAllDataForIdea:
                case EReportType.SemAllDataForKeyword:
                case EReportType.SemAllDataForSearchword:
                case EReportType.SemAllDataForDevice:
                case EReportType.SemAllDataForRegion: {
                        Sem.TemplateReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                        break;
                    }
            }


        }

        #endregion

        #region 工具方法

        /// <summary>
        /// 得到数据库索引
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DBIndex GetDbIndex(Auth auth) {
            // The database is chosen from the user, group, platform and account of the caller, and
            // every command in this file runs against the result.
            return Sem.GetDBIndex(auth.UserId, auth.GroupId, (int)auth.Plat, auth.AccountId);
        }

        #endregion

        /// <summary>
        /// The constructor builds shared state before any other member runs. It creates two empty
        /// concurrent caches keyed by platform, three join-column sets and the compiled regex used
        /// by StripPlatformNoise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataMethods() {
            // The outer dictionary is keyed by platform and each inner one by a long key, which
            // lets entries be added from several threads.
            AccountRegionCache = new ConcurrentDictionary<EPlatform, ConcurrentDictionary<long, string>>();
            PlatformRegionCache = new ConcurrentDictionary<EPlatform, string>();
            // Each join set pairs SearchwordList with one report table on the same five columns:
            // device, day, keyword, idea and search word. accountJoinColumns targets
            // ConvertReport.
            accountJoinColumns = new[]{
                  new ColumnPair(Sem.SearchwordList.Device, Sem.ConvertReport.Device),
                  new ColumnPair(Sem.SearchwordList.Day, Sem.ConvertReport.Day),
                  new ColumnPair(Sem.SearchwordList.KeywordId, Sem.ConvertReport.KeywordId),
                  new ColumnPair(Sem.SearchwordList.IdeaId, Sem.ConvertReport.IdeaId),
                  new ColumnPair(Sem.SearchwordList.Searchword, Sem.ConvertReport.Searchword)
              };
            // planJoinColumns pairs the same five SearchwordList columns with ConvertCustomReport.
            planJoinColumns = new[]{
                  new ColumnPair(Sem.SearchwordList.Device, Sem.ConvertCustomReport.Device),
                  new ColumnPair(Sem.SearchwordList.Day, Sem.ConvertCustomReport.Day),
                  new ColumnPair(Sem.SearchwordList.KeywordId, Sem.ConvertCustomReport.KeywordId),
                  new ColumnPair(Sem.SearchwordList.IdeaId, Sem.ConvertCustomReport.IdeaId),
                  new ColumnPair(Sem.SearchwordList.Searchword, Sem.ConvertCustomReport.Searchword)
              };
            // groupJoinColumns pairs the same five SearchwordList columns with LandingPageReport.
            groupJoinColumns = new[]{
                  new ColumnPair(Sem.SearchwordList.Device, Sem.LandingPageReport.Device),
                  new ColumnPair(Sem.SearchwordList.Day, Sem.LandingPageReport.Day),
                  new ColumnPair(Sem.SearchwordList.KeywordId, Sem.LandingPageReport.KeywordId),
                  new ColumnPair(Sem.SearchwordList.IdeaId, Sem.LandingPageReport.IdeaId),
                  new ColumnPair(Sem.SearchwordList.Searchword, Sem.LandingPageReport.Searchword)
              };
            // The pattern comes from the string table and is compiled once here, then reused on
            // each StripPlatformNoise call.
            noiseRegex = new Regex(StringTable.StringLookup.Get(13970));
        }

        /// <summary>
        /// Removes platform-specific substrings from text, then removes two substrings for every
        /// platform. text must not be null, because string.Replace is called on it directly and
        /// would throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string StripPlatformNoise(EPlatform platform, string text) {
            // For Baidu, two literal strings are removed first and the regex runs last, so the
            // regex sees the text after those removals.
            if (platform == EPlatform.Baidu) {
                text = text.Replace(StringTable.StringLookup.Get(13898), "");
                text = text.Replace(StringTable.StringLookup.Get(13914), "");
                text = noiseRegex.Replace(text, "");
            }


            // Soaguo removes only the second of Baidu's literal strings, and does not apply the
            // regex.
            if (platform == EPlatform.Soaguo) {
                text = text.Replace(StringTable.StringLookup.Get(13914), "");
            }

            if (platform == EPlatform.SheMa) {
                text = text.Replace(StringTable.StringLookup.Get(13934), "");
            }


            // These two removals run for every platform, including ones with no branch above.
            text = text.Replace(StringTable.StringLookup.Get(13958), "");
            text = text.Replace(StringTable.StringLookup.Get(13964), "");

            return text;
        }

        /// <summary>
        /// Returns the part of a URL before the first '?'. For example, "a/b?x=1&amp;y=2" becomes
        /// "a/b" and "?x" becomes "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string StripQueryString(string url) {
            // Both null and empty input return null, not an empty string.
            if (string.IsNullOrEmpty(url)) return null;
            var index = url.IndexOf('?');

            // A URL without '?' is returned unchanged.
            if (index == -1) return url;

            return url.Substring(0, index);
        }

        #region 账户更新

        /// <summary>
        /// 更新账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters ToParameters(QuaveNor.Model.AccountInfo args) {
            // This is the same conversion as ToAccountParameters, kept under the ToParameters
            // name.
            return ToAccountParameters(args);
        }

        /// <summary>
        /// 更新账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command BuildAccountUpdate(QuaveNor.Model.AccountInfo args) {
            // The update command is only built from the account parameters and returned. It is not
            // executed here, so the caller must run it.
            return Sem.Account.UpdateIgnoreNull(ToAccountParameters(args));

        }

        #endregion
    }
}
