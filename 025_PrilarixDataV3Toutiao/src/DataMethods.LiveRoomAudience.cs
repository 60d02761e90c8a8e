/*
 * Writes Toutiao live-room audience reports and keeps per-account index rows that record which
 * date range of each report type is stored. Each of the three audience methods maps every
 * LiveRoomReport to one parameter row through a private converter and sends all rows in a single
 * insert. The index methods read, insert and delete UserAccountReportIndex rows scoped by the
 * auth's platform and account. ResetReportIndexEvent reads those rows, trims or drops the ones a
 * reload range overlaps, deletes the affected types and inserts the trimmed ones again. Other
 * helpers look up keyword ids by plan and word, reset update timestamps on pairs of report tables,
 * and run every call against the data source GetDbIndex picks.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
using AccountInfo = QuaveNor.Model.AccountTtInfo;

namespace Prilarix.Data.V3.Toutiao {
    public partial class DataMethods {

        /// <summary>
        /// 平台报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        public int LiveRoomAudiencePlatformEvent(Auth auth, LiveRoomReport[] infoArray) {
            // Builds one parameter row per report, in input order. The whole batch then goes to
            // the platform report table in one insert.
            List<Parameters> datas = new List<Parameters>();
            foreach (LiveRoomReport item in infoArray) {
                datas.Add(LiveRoomEventPlatformParameters(item));
            }
            // Returns whatever ExecuteNonQuery reports for that single insert, run on the data
            // source chosen from the auth.
            return TouTiao.LiveRoomAudiencePlatformReport.Insert(datas.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 平台报表查询参数转换
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ParameterArray LiveRoomEventPlatformParameters(LiveRoomReport info) {
            // Tools.GetDate splits the report date into parts, so the row stores the date only as
            // the Year, Month, Day and Week columns below.
            MDate date = Tools.GetDate(info.Date);
            ParameterArray result = new ParameterArray();
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.Year, date.Year);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.Month, date.Month);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.Day, date.Day);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.Week, date.Week);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.Device, info.Device);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.AccountId, info.AccountId);
            // Platform is the split dimension of this table. The gender and province converters
            // fill the same date and metric columns and differ only in this one column.
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.Platform, info.Platform);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.PayOrderGmv, info.PayOrderGmv);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.ClickProductCount, info.ClickProductCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveOrdersCount, info.LiveOrdersCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.ClickCartCount, info.ClickCartCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveCommentCount, info.LiveCommentCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveFansCount, info.LiveFansCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveFollowCount, info.LiveFollowCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveGiftCount, info.LiveGiftCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveGiftMoney, info.LiveGiftMoney);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveShareCount, info.LiveShareCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.LiveWatchCount, info.LiveWatchCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.PayOrderCount, info.PayOrderCount);
            result.Add(TouTiao.LiveRoomAudiencePlatformReport.PerCustomerTransaction, info.PerCustomerTransaction);
            return result;
        }

        /// <summary>
        /// 性别报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        public int LiveRoomAudienceGenderEvent(Auth auth, LiveRoomReport[] infoArray) {
            // Same flow as the platform report: one row per report, one insert, written to the
            // gender table.
            List<Parameters> datas = new List<Parameters>();
            foreach (LiveRoomReport item in infoArray) {
                datas.Add(LiveRoomEventGenderParameters(item));
            }
            // Returns the ExecuteNonQuery result of the gender-table insert.
            return TouTiao.LiveRoomAudienceGenderReport.Insert(datas.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 性别报表查询参数转换
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ParameterArray LiveRoomEventGenderParameters(LiveRoomReport info) {
            MDate date = Tools.GetDate(info.Date);
            ParameterArray result = new ParameterArray();
            result.Add(TouTiao.LiveRoomAudienceGenderReport.Year, date.Year);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.Month, date.Month);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.Day, date.Day);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.Week, date.Week);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.Device, info.Device);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.AccountId, info.AccountId);
            // Gender takes the place of Platform here. Every other column matches the platform
            // converter.
            result.Add(TouTiao.LiveRoomAudienceGenderReport.Gender, info.Gender);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.PayOrderGmv, info.PayOrderGmv);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.ClickProductCount, info.ClickProductCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveOrdersCount, info.LiveOrdersCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.ClickCartCount, info.ClickCartCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveCommentCount, info.LiveCommentCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveFansCount, info.LiveFansCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveFollowCount, info.LiveFollowCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveGiftCount, info.LiveGiftCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveGiftMoney, info.LiveGiftMoney);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveShareCount, info.LiveShareCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.LiveWatchCount, info.LiveWatchCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.PayOrderCount, info.PayOrderCount);
            result.Add(TouTiao.LiveRoomAudienceGenderReport.PerCustomerTransaction, info.PerCustomerTransaction);
            return result;
        }

        /// <summary>
        /// 省份报表
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        public int LiveRoomAudienceProvinceEvent(Auth auth, LiveRoomReport[] infoArray) {
            // Same flow again, written to the province table.
            List<Parameters> datas = new List<Parameters>();
            foreach (LiveRoomReport item in infoArray) {
                datas.Add(LiveRoomEventProvinceParameters(item));
            }
            // Returns the ExecuteNonQuery result of the province-table insert.
            return TouTiao.LiveRoomAudienceProvinceReport.Insert(datas.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 省份报表查询参数转换
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ParameterArray LiveRoomEventProvinceParameters(LiveRoomReport info) {
            MDate date = Tools.GetDate(info.Date);
            ParameterArray result = new ParameterArray();
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.Year, date.Year);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.Month, date.Month);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.Day, date.Day);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.Week, date.Week);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.Device, info.Device);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.AccountId, info.AccountId);
            // ProvinceName is the dimension column of this table, in place of Platform or Gender.
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.ProvinceName, info.ProvinceName);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.PayOrderGmv, info.PayOrderGmv);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.ClickProductCount, info.ClickProductCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveOrdersCount, info.LiveOrdersCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.ClickCartCount, info.ClickCartCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveCommentCount, info.LiveCommentCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveFansCount, info.LiveFansCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveFollowCount, info.LiveFollowCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveGiftCount, info.LiveGiftCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveGiftMoney, info.LiveGiftMoney);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveShareCount, info.LiveShareCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.LiveWatchCount, info.LiveWatchCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.PayOrderCount, info.PayOrderCount);
            result.Add(TouTiao.LiveRoomAudienceProvinceReport.PerCustomerTransaction, info.PerCustomerTransaction);
            return result;
        }

        /// <summary>
        /// Returns a map from "WordId_PlanId" to KeywordId for the plan/word pairs found in
        /// KeywordList.
        /// </summary>
        public Dictionary<string, long> SelectKeywordIds(Auth auth, QuaveNor.Toutiao.Model.KeywordReport[] infoArray) {
            Dictionary<string, long> result = new Dictionary<string, long>();
            // The select command is built once and reused. Only its where clause is replaced for
            // each batch.
            Command cmd = TouTiao.KeywordList.Select(TouTiao.KeywordList.KeywordId, TouTiao.KeywordList.WordId, TouTiao.KeywordList.PlanId);
            // The input is cut into groups of at most 800 reports, so no single where clause holds
            // more than 800 plan/word conditions.
            foreach (List<QuaveNor.Toutiao.Model.KeywordReport> lst in ListSplitHelper<QuaveNor.Toutiao.Model.KeywordReport>.SplitByCount(infoArray.ToList(), 800)) {
                // A fresh WhereBuilder for each group keeps the conditions of earlier groups out
                // of the next query.
                cmd.WhereBuilder = new WhereBuilder();
                foreach (QuaveNor.Toutiao.Model.KeywordReport keyword in lst) {
                    // Each report adds an OR branch that must match both its PlanId and its
                    // WordId.
                    cmd.WhereBuilder.Or(TouTiao.KeywordList.PlanId == keyword.PlanId & TouTiao.KeywordList.WordId == keyword.WordId);
                    DataReader dr = cmd.ExecuteDataReader(GetDbIndex(auth));
                    cmd.GetSqlText(GetDbIndex(auth));
                    foreach (DataReaderItem item in dr.Read()) {
                        // The key is WordId, then PlanId, joined by an underscore: word 5 in plan
                        // 9 gives "5_9". A key read again overwrites the earlier entry, so the map
                        // holds one KeywordId per pair.
                        result[$"{item[TouTiao.KeywordList.WordId]}_{item[TouTiao.KeywordList.PlanId]}"] = (long)item[TouTiao.KeywordList.KeywordId];
                    }
                }
            }
            // Pairs with no row in KeywordList are simply absent from the result, so callers must
            // check for a key before reading it.
            return result;
        }

        /// <summary>
        /// 重置日报表索引
        /// </summary>
        /// <param name="auth"></param>
        public void ResetReportIndexEvent(Auth auth, DateTime sDate, DateTime eDate, EReportType[] datas) {
            // Reads only the indexes of the listed types. A null list reads every type stored for
            // this platform and account.
            Dictionary<EReportType, ReportIndex> oldRes = GetReportIndexEvent(auth, datas);
            List<EReportType> rems = new List<EReportType>();
            List<ReportIndex> sets = new List<ReportIndex>();
            foreach (KeyValuePair<EReportType, ReportIndex> item in oldRes) {
                // The stored range is trimmed, not widened. Stored 1–31 Mar with a reload of 25
                // Feb–10 Mar: the start moves to 11 Mar, so the stored range no longer covers the
                // reloaded days. A reload range that does not overlap the stored one leaves it
                // as it is.
                if (sDate.Date < item.Value.ReportStart.Date && eDate.Date < item.Value.ReportEnd.Date && eDate.Date >= item.Value.ReportStart.Date) {
                    // The ReportIndex object is changed in place and added to both lists. Its type
                    // is deleted below, and the trimmed object is then inserted again.
                    item.Value.ReportStart = eDate.Date.AddDays(1);
                    rems.Add(item.Key);
                    sets.Add(item.Value);
                } else if (sDate.Date > item.Value.ReportStart.Date && eDate.Date > item.Value.ReportEnd.Date && sDate.Date <= item.Value.ReportEnd.Date) {
                    item.Value.ReportEnd = sDate.Date.Date.AddDays(-1);
                    rems.Add(item.Key);
                    sets.Add(item.Value);
                } else if (sDate.Date >= item.Value.ReportStart.Date && eDate.Date <= item.Value.ReportEnd.Date
                    || sDate.Date <= item.Value.ReportStart.Date && eDate.Date >= item.Value.ReportEnd.Date) {
                    rems.Add(item.Key);
                }
            }
            // Deleting first and then inserting acts as the update for trimmed types, since
            // SetReportIndexEvent only inserts rows.
            if (rems.Count > 0) {
                DeleteReportIndexEvent(auth, rems.ToArray());
            }
            // Runs even when nothing was trimmed; SetReportIndexEvent returns 0 at once for an
            // empty array.
            SetReportIndexEvent(auth, sets.ToArray());
        }
        /// <summary>
        /// 获取日报表索引
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public Dictionary<EReportType, ReportIndex> GetReportIndexEvent(Auth auth, EReportType[] datas) {
            // Rtype is selected so that each row can be keyed by its report type.
            Command cmd = TouTiao.UserAccountReportIndex.Select(
                TouTiao.UserAccountReportIndex.ReportStart,
                TouTiao.UserAccountReportIndex.ReportEnd,
                TouTiao.UserAccountReportIndex.CreateTime,
                TouTiao.UserAccountReportIndex.UpdateTime,
                TouTiao.UserAccountReportIndex.Rtype);
            cmd.WhereBuilder = TouTiao.UserAccountReportIndex.PlatId == (int)auth.Plat & TouTiao.UserAccountReportIndex.AccountId == auth.AccountId;
            // With null, no type condition is added and the method returns every type stored for
            // this platform and account.
            if (datas != null) {
                cmd.WhereBuilder &= TouTiao.UserAccountReportIndex.Rtype == datas.Select(e => (int)e).ToArray();
            }
            DataReader reader = cmd.ExecuteDataReader(GetDbIndex(auth));
            Dictionary<EReportType, ReportIndex> dic = new Dictionary<EReportType, ReportIndex>();
            foreach (DataReaderItem item in reader.Read()) {
                // Rtype is stored as an int and cast back to EReportType. If two rows share a
                // type, the row read last replaces the earlier one in the dictionary.
                EReportType key = (EReportType)(int)item[TouTiao.UserAccountReportIndex.Rtype];
                // PlatId and AccountId are taken from auth, not from the row, because the where
                // clause already fixes both.
                dic[key] = new ReportIndex {
                    PlatId = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    RType = key,
                    ReportStart = (DateTime)item[TouTiao.UserAccountReportIndex.ReportStart],
                    ReportEnd = (DateTime)item[TouTiao.UserAccountReportIndex.ReportEnd],
                    CreateTime = (DateTime)item[TouTiao.UserAccountReportIndex.CreateTime],
                    UpdateTime = (DateTime)item[TouTiao.UserAccountReportIndex.UpdateTime]
                };
            }
            return dic;
        }
        /// <summary>
        /// 获取日期范围
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ReportIndex GetReportIndexEvent(Auth auth, EReportType data) {
            Command cmd = TouTiao.UserAccountReportIndex.Select(
                TouTiao.UserAccountReportIndex.ReportStart,
                TouTiao.UserAccountReportIndex.ReportEnd,
                TouTiao.UserAccountReportIndex.CreateTime,
                TouTiao.UserAccountReportIndex.UpdateTime);
            // Narrows the query to one platform, one account and one report type.
            cmd.WhereBuilder = TouTiao.UserAccountReportIndex.PlatId == (int)auth.Plat & TouTiao.UserAccountReportIndex.AccountId == auth.AccountId & TouTiao.UserAccountReportIndex.Rtype == (int)data;
            DataReader reader = cmd.ExecuteDataReader(GetDbIndex(auth));
            IEnumerable<DataReaderItem> lst = reader.Read();
            // Returns null when no range is stored, so every caller must handle a type with no
            // recorded range.
            if (lst.Count() <= 0) {
                return null;
            }
            // If several rows match, only the first one read is used.
            DataReaderItem item = lst.First();
            return new ReportIndex {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = (DateTime)item[TouTiao.UserAccountReportIndex.ReportStart],
                ReportEnd = (DateTime)item[TouTiao.UserAccountReportIndex.ReportEnd],
                CreateTime = (DateTime)item[TouTiao.UserAccountReportIndex.CreateTime],
                UpdateTime = (DateTime)item[TouTiao.UserAccountReportIndex.UpdateTime]
            };
        }
        /// <summary>
        /// 设置日报表索引
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public int SetReportIndexEvent(Auth auth, ReportIndex[] datas) {
            // An empty array returns 0 before any database call is made.
            if (datas.Length == 0) {
                return 0;
            }
            // Builds one parameter row per index and inserts them all in a single call. Existing
            // rows for the same types are not removed here, which is why ResetReportIndexEvent
            // deletes them first.
            List<Parameters> sets = new List<Parameters>();
            foreach (ReportIndex item in datas) {
                sets.Add(ReportIndexParameters(item));
            }
            return TouTiao.UserAccountReportIndex.Insert(sets.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }
        /// <summary>
        /// 设置日报表索引
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        public int SetReportIndexEvent(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate) {
            // A single clock reading serves both timestamps, so without cDate the CreateTime and
            // UpdateTime are equal.
            DateTime time = DateTime.Now;
            // A given cDate keeps an earlier creation time, while UpdateTime is still set to now.
            return TouTiao.UserAccountReportIndex.Insert(
                ReportIndexParameters(new ReportIndex {
                    PlatId = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    RType = data,
                    ReportStart = sDate,
                    ReportEnd = eDate,
                    CreateTime = cDate.HasValue ? cDate.Value : time,
                    UpdateTime = time
                })).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 日报表起止参数
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private Parameters ReportIndexParameters(ReportIndex info) {
            // This column mapping is shared by both SetReportIndexEvent overloads. RType is passed
            // as the enum value.
            ParameterArray result = new ParameterArray();
            result.Add(TouTiao.UserAccountReportIndex.PlatId, info.PlatId);
            result.Add(TouTiao.UserAccountReportIndex.AccountId, info.AccountId);
            result.Add(TouTiao.UserAccountReportIndex.Rtype, info.RType);
            result.Add(TouTiao.UserAccountReportIndex.ReportStart, info.ReportStart);
            result.Add(TouTiao.UserAccountReportIndex.ReportEnd, info.ReportEnd);
            result.Add(TouTiao.UserAccountReportIndex.UpdateTime, info.UpdateTime);
            result.Add(TouTiao.UserAccountReportIndex.CreateTime, info.CreateTime);
            return result;
        }

        /// <summary>
        /// 删除日报表索引
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        public int DeleteReportIndexEvent(Auth auth, EReportType[] datas) {
            // The delete is always limited to this platform and account. The Rtype condition is
            // added only for a non-empty list.
            WhereBuilder scope = TouTiao.UserAccountReportIndex.PlatId == (int)auth.Plat & TouTiao.UserAccountReportIndex.AccountId == auth.AccountId;
            // So a null or empty list removes the index rows of every report type for this
            // platform and account.
            return TouTiao.UserAccountReportIndex.Delete(datas != null && datas.Length > 0 ? scope & TouTiao.UserAccountReportIndex.Rtype == datas.Select(e => (int)e).ToArray() : scope).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 重置更新时间戳
        /// </summary>
        /// <param name="auth"></param>
        public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType) {
            // For any other platform nothing is reset. The check compares against
            // QuaveNor.EPlatform, not the EPlatform alias imported at the top.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao) {
                return;
            }
            // Each handled type resets a report table and then its Statis table. A type with no
            // case here does nothing.
            switch (rType) {
                case EReportType.AccountPresent:
                    // Both calls in each case use the same data source the index methods use.
                    TouTiao.AccountReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.AccountReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.PlanPresent:
                    TouTiao.PlanReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.PlanReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.GroupPresent:
                    TouTiao.GroupReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.GroupReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.IdeaPresent:
                    TouTiao.IdeaReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.IdeaReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.SearchwordPresent:
                    TouTiao.SearchwordReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.SearchwordReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.KeywordPresent:
                    TouTiao.KeywordReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.KeywordReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.AreaSummary:
                    TouTiao.AccountRegionReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.AccountRegionReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.AreaProvinceSummary:
                    TouTiao.AccountRegionProvReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.AccountRegionProvReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.GroupAreaProvSummary:
                    TouTiao.GroupRegionReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.GroupRegionReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.GroupAreaProvinceSummary:
                    TouTiao.GroupRegionProvReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.GroupRegionProvReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.PlanAreaProvSummary:
                    TouTiao.PlanRegionReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.PlanRegionReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.PlanAreaProvinceSummary:
                    TouTiao.PlanRegionProvReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.PlanRegionProvReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.LiveRoomFlowCategorySummary:
                    TouTiao.LiveRoomFlowCategoryReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.LiveRoomFlowCategoryReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
                case EReportType.LiveRoomAnalysisSummary:
                    TouTiao.LiveRoomAnalysisReport.ResetUpdateTimeStamp(GetDbIndex(auth));
                    TouTiao.LiveRoomAnalysisReportStatis.ResetUpdateTimeStamp(GetDbIndex(auth));
                    break;
            }
        }

        /// <summary>
        /// Both helpers build their values with SetAccountInfoValue, so account inserts and updates
        /// share one column mapping.
        /// </summary>
        private Parameters ParametersFrom(AccountInfo info) => SetAccountInfoValue(info);
        /// <summary>
        /// Wraps those values in an UpdateIgnoreNull command on the Account table and returns it
        /// without running it; the caller executes it.
        /// </summary>
        private Command UpdateAccountInfoCommandFrom(AccountInfo info) => TouTiao.Account.UpdateIgnoreNull(SetAccountInfoValue(info));

        /// <summary>
        /// 获取当前数据源
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        private DBIndex GetDbIndex(Auth auth) => TouTiao.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);
        // The name the other DataMethods pieces (.PlanIdea, .PlanProvRegionEvent, .LiveRoom) call it by.
        private DBIndex GetAuth(Auth auth) => GetDbIndex(auth);
        // The other names the DataMethods pieces call the same data source by.
        private DBIndex GetDataAuth(Auth auth) => GetDbIndex(auth);
        /// <summary>
        /// Like the aliases above, each of these forwards unchanged to GetDbIndex. All of them name
        /// the one source that GetDbIndex chooses from the auth's user, group and account ids.
        /// </summary>
        private DBIndex ConnectionInfoStat(Auth auth) => GetDbIndex(auth);
        private DBIndex GetConnection(Auth auth) => GetDbIndex(auth);
        private DBIndex GetSdkAuth(Auth auth) => GetDbIndex(auth);
        private DBIndex GetQueryAuth(Auth auth) => GetDbIndex(auth);
        private DBIndex GetDbAccess(Auth auth) => GetDbIndex(auth);
        private DBIndex GetDatabase(Auth auth) => GetDbIndex(auth);
        private DBIndex ToWhere(Auth auth) => GetDbIndex(auth);
        private DBIndex externalAuth(Auth auth) => GetDbIndex(auth);


    }
}
