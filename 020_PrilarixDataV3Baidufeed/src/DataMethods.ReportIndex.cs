/*
 * Turns one idea report record into parameter rows for three Baidu feed tables. It also keeps
 * report index rows per platform and account, each holding a ReportStart and ReportEnd for one
 * EReportType. Every index query is filtered by auth.Plat and auth.AccountId and runs on
 * GetConnection(auth). GetReportIndexEvent loads those rows into a dictionary keyed by type.
 * ResetReportIndexEvent trims or drops the entries that overlap a date range, removes them through
 * DeleteReportIndexEvent and writes the trimmed ones back through SetReportIndexEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Baidu.Feed.Model;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {
        /// <summary>
        /// Splits one IdeaBfReport into three rows. columns1 carries the idea's plan, group, id,
        /// title and name. The returned value carries the daily metrics, and columns3 carries the
        /// conversion figures. Both out parameters are assigned before anything else can return, as
        /// C# requires for out arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters setIdeaReport(QuaveNor.Model.IdeaBfReport data, out ParameterArray columns1,out ParameterArray columns3)
        {
            columns1 = new ParameterArray();
            columns1.Add(BaiduFeed.IdeaList.PlanId, data.PlanId);
            columns1.Add(BaiduFeed.IdeaList.GroupId, data.GroupId);
            columns1.Add(BaiduFeed.IdeaList.IdeaId, data.IdeaId);
            columns1.Add(BaiduFeed.IdeaList.Title, data.IdeaTitle);
            columns1.Add(BaiduFeed.IdeaList.Name, data.IdeaName);

            // Tools.GetDate breaks data.Date into the Day, Year, Month and Week parts stored in
            // the report row. The conversion row reuses only dt.Day.
            var dt = Tools.GetDate(data.Date);
            var columns2 = new ParameterArray();
            // Device is written as the constant 0 here and again in the conversion row, so both
            // rows built by this method carry the same device value.
            columns2.Add(BaiduFeed.IdeaReport.Device, 0);
            columns2.Add(BaiduFeed.IdeaReport.IdeaId, data.IdeaId);
            columns2.Add(BaiduFeed.IdeaReport.Day, dt.Day);
            columns2.Add(BaiduFeed.IdeaReport.Year, dt.Year);
            columns2.Add(BaiduFeed.IdeaReport.Month, dt.Month);
            columns2.Add(BaiduFeed.IdeaReport.Week, dt.Week);
            columns2.Add(BaiduFeed.IdeaReport.Display, data.Display);
            columns2.Add(BaiduFeed.IdeaReport.Click, data.Click);
            columns2.Add(BaiduFeed.IdeaReport.Cost, data.Cost);
            // Every derived column hands CalHelper.GetExcept a numerator, a denominator and 4. CTR
            // scales clicks by 100 first: 5 clicks with 2000 displays pass 500 and 2000.
            columns2.Add(BaiduFeed.IdeaReport.CTR, CalHelper.GetExcept(data.Click * 100, data.Display, 4));
            // CPC and the per-result cost columns below pass data.Cost unscaled as the first
            // argument.
            columns2.Add(BaiduFeed.IdeaReport.CPC, CalHelper.GetExcept(data.Cost, data.Click, 4));
            // For CPM, Cost is scaled by 1000: a cost of 12.5 with 2000 displays passes 12500 and
            // 2000.
            columns2.Add(BaiduFeed.IdeaReport.CPM, CalHelper.GetExcept(data.Cost * 1000, data.Display, 4));
            columns2.Add(BaiduFeed.IdeaReport.AggrFormSubmitSuccess, data.AggrFormSubmitSuccess);
            // Each ...Cost column pairs data.Cost with the count added on the line before it.
            // Editing a metric therefore touches both lines together.
            columns2.Add(BaiduFeed.IdeaReport.FormSubmitCost, CalHelper.GetExcept(data.Cost, data.AggrFormSubmitSuccess, 4));
            columns2.Add(BaiduFeed.IdeaReport.AggrOrderSubmitSuccess, data.AggrOrderSubmitSuccess);
            columns2.Add(BaiduFeed.IdeaReport.OrderSubmitCost, CalHelper.GetExcept(data.Cost, data.AggrOrderSubmitSuccess, 4));
            columns2.Add(BaiduFeed.IdeaReport.AggrEffectiveConsults, data.AggrEffectiveConsults);
            columns2.Add(BaiduFeed.IdeaReport.EffectiveConsultCost, CalHelper.GetExcept(data.Cost, data.AggrEffectiveConsults, 4));
            columns2.Add(BaiduFeed.IdeaReport.HighqualityConsults, data.HighQualityConsults);
            columns2.Add(BaiduFeed.IdeaReport.HighqualityConsultsCost, CalHelper.GetExcept(data.Cost, data.HighQualityConsults, 4));
            // These counts are stored without a matching cost column. The same holds for
            // AggrPageViews, AggrTongJiConversions, ReserveDownloadConversions, OcpcTransType and
            // every play figure except CompletePlayCount.
            columns2.Add(BaiduFeed.IdeaReport.AggrFormClickSuccess, data.AggrFormClickSuccess);
            columns2.Add(BaiduFeed.IdeaReport.AggrReverseClicks, data.AggrReverseClicks);
            columns2.Add(BaiduFeed.IdeaReport.AggrConcultClicks, data.AggrConcultClicks);
            columns2.Add(BaiduFeed.IdeaReport.AggrPhoneClicks, data.AggrPhoneClicks);
            columns2.Add(BaiduFeed.IdeaReport.ActiveConversions, data.ActiveConversions);
            columns2.Add(BaiduFeed.IdeaReport.ActiveCost, CalHelper.GetExcept(data.Cost, data.ActiveConversions, 4));
            columns2.Add(BaiduFeed.IdeaReport.AppRegisterConversions, data.AppRegisterConversions);
            columns2.Add(BaiduFeed.IdeaReport.AppRegisterCost, CalHelper.GetExcept(data.Cost, data.AppRegisterConversions, 4));
            columns2.Add(BaiduFeed.IdeaReport.AppPayConversions, data.AppPayConversions);
            columns2.Add(BaiduFeed.IdeaReport.AppPayCost, CalHelper.GetExcept(data.Cost, data.AppPayConversions, 4));
            columns2.Add(BaiduFeed.IdeaReport.AggrPageViews, data.AggrPageViews);
            columns2.Add(BaiduFeed.IdeaReport.AggrTongJiConversions, data.AggrTongJiConversions);
            columns2.Add(BaiduFeed.IdeaReport.EffectiveClient, data.EffectiveClient);
            columns2.Add(BaiduFeed.IdeaReport.EffectiveClientCost, CalHelper.GetExcept(data.Cost, data.EffectiveClient, 4));
            columns2.Add(BaiduFeed.IdeaReport.WeiXinCopyConversions, data.WeixinCopyConversions);
            columns2.Add(BaiduFeed.IdeaReport.WeiXinCopyConversionsCost, CalHelper.GetExcept(data.Cost, data.WeixinCopyConversions, 4));
            columns2.Add(BaiduFeed.IdeaReport.EcBuy, data.EcBuy);
            columns2.Add(BaiduFeed.IdeaReport.EcBuyCost, CalHelper.GetExcept(data.Cost, data.EcBuy, 4));
            columns2.Add(BaiduFeed.IdeaReport.EcShoppingCart, data.EcShoppingCart);
            columns2.Add(BaiduFeed.IdeaReport.EcShoppingCartCost, CalHelper.GetExcept(data.Cost, data.EcShoppingCart, 4));
            columns2.Add(BaiduFeed.IdeaReport.EcFavorite, data.EcFavorite);
            columns2.Add(BaiduFeed.IdeaReport.EcFavoriteCost, CalHelper.GetExcept(data.Cost, data.EcFavorite, 4));
            columns2.Add(BaiduFeed.IdeaReport.EcPageArrival, data.EcPageArrival);
            columns2.Add(BaiduFeed.IdeaReport.EcPageArrivalCost, CalHelper.GetExcept(data.Cost, data.EcPageArrival, 4));
            columns2.Add(BaiduFeed.IdeaReport.ReserveDownloadConversions, data.ReserveDownloadConversions);
            columns2.Add(BaiduFeed.IdeaReport.EcPaidSuccess, data.EcPaidSuccess);
            columns2.Add(BaiduFeed.IdeaReport.EcPaidSuccessCost, CalHelper.GetExcept(data.Cost, data.EcPaidSuccess, 4));
            columns2.Add(BaiduFeed.IdeaReport.PhoneDialUpConversions, data.PhoneDialupConversions);
            columns2.Add(BaiduFeed.IdeaReport.PhoneDialUpConversionsCost, CalHelper.GetExcept(data.Cost, data.PhoneDialupConversions, 4));
            columns2.Add(BaiduFeed.IdeaReport.Retentions, data.Retentions);
            columns2.Add(BaiduFeed.IdeaReport.RetentionsCost, CalHelper.GetExcept(data.Cost, data.Retentions, 4));
            columns2.Add(BaiduFeed.IdeaReport.KeyBehavior, data.Keybehavior);
            columns2.Add(BaiduFeed.IdeaReport.KeyBehaviorCost, CalHelper.GetExcept(data.Cost, data.Keybehavior, 4));
            columns2.Add(BaiduFeed.IdeaReport.OrderSubmit, data.OrderSubmit);
            // DeepOrderSubmitCost is derived from data.OrderSubmit, the count stored just above.
            // It does not use AggrOrderSubmitSuccess, which feeds OrderSubmitCost.
            columns2.Add(BaiduFeed.IdeaReport.DeepOrderSubmitCost, CalHelper.GetExcept(data.Cost, data.OrderSubmit, 4));
            columns2.Add(BaiduFeed.IdeaReport.AggrMiniProgramFormSubmit, data.AggrMiniProgramFormSubmit);
            columns2.Add(BaiduFeed.IdeaReport.AggrMiniProgramFormSubmitCost, CalHelper.GetExcept(data.Cost, data.AggrMiniProgramFormSubmit, 4));
            columns2.Add(BaiduFeed.IdeaReport.MpOrderSuccess, data.MpOrderSuccess);
            columns2.Add(BaiduFeed.IdeaReport.MpOrderSuccessCost, CalHelper.GetExcept(data.Cost, data.MpOrderSuccess, 4));
            columns2.Add(BaiduFeed.IdeaReport.MpCallButtonClicks, data.MpCallButtonClicks);
            columns2.Add(BaiduFeed.IdeaReport.MpCallButtonClicksCost, CalHelper.GetExcept(data.Cost, data.MpCallButtonClicks, 4));
            columns2.Add(BaiduFeed.IdeaReport.MpEffectiveConsults, data.MpEffectiveConsults);
            columns2.Add(BaiduFeed.IdeaReport.MpEffectiveConsultsCost, CalHelper.GetExcept(data.Cost, data.MpEffectiveConsults, 4));
            columns2.Add(BaiduFeed.IdeaReport.MpThreeConsults, data.MpThreeConsults);
            columns2.Add(BaiduFeed.IdeaReport.MpThreeConsultsCost, CalHelper.GetExcept(data.Cost, data.MpThreeConsults, 4));
            columns2.Add(BaiduFeed.IdeaReport.AdvisoryClueCount, data.AdvisoryClueCount);
            columns2.Add(BaiduFeed.IdeaReport.AdvisoryClueCountCost, CalHelper.GetExcept(data.Cost, data.AdvisoryClueCount, 4));
            columns2.Add(BaiduFeed.IdeaReport.DeepPageVisitConversions, data.DeepPageVisitConversions);
            columns2.Add(BaiduFeed.IdeaReport.DeepPageVisitConversionsCost, CalHelper.GetExcept(data.Cost, data.DeepPageVisitConversions, 4));
            // OcpcTransType is copied as is. The OcpcTrans count itself goes only to the
            // conversion row in columns3.
            columns2.Add(BaiduFeed.IdeaReport.OcpcTransType, data.OcpcTransType);
            columns2.Add(BaiduFeed.IdeaReport.PlayCount1, data.PlayCount1);
            columns2.Add(BaiduFeed.IdeaReport.PlayCount2, data.PlayCount2);
            columns2.Add(BaiduFeed.IdeaReport.PlayCount3, data.PlayCount3);
            columns2.Add(BaiduFeed.IdeaReport.PlayCount4, data.PlayCount4);
            columns2.Add(BaiduFeed.IdeaReport.AvgPlayTime, data.AvgPlayTime);
            columns2.Add(BaiduFeed.IdeaReport.CompletePlayCount, data.CompletePlayCount);
            columns2.Add(BaiduFeed.IdeaReport.CompletePlayCost, CalHelper.GetExcept(data.Cost, data.CompletePlayCount, 4));


            // The conversion row keys on Device, Day and IdeaId only, without the Year, Month and
            // Week stored in the report row.
            columns3 = new ParameterArray();
            columns3.Add(BaiduFeed.IdeaReportConvert.Device, 0);
            columns3.Add(BaiduFeed.IdeaReportConvert.Day, dt.Day);
            columns3.Add(BaiduFeed.IdeaReportConvert.IdeaId, data.IdeaId);
            // Conv takes data.OcpcTrans and ConvCost pairs that count with Cost. ConvRatio passes
            // OcpcTrans*100 against Click, so 3 conversions on 60 clicks pass 300 and 60.
            columns3.Add(BaiduFeed.IdeaReportConvert.Conv, data.OcpcTrans);
            columns3.Add(BaiduFeed.IdeaReportConvert.ConvCost, CalHelper.GetExcept(data.Cost, data.OcpcTrans, 4));
            columns3.Add(BaiduFeed.IdeaReportConvert.ConvRatio, CalHelper.GetExcept(data.OcpcTrans * 100, data.Click, 4));
            
            // Only the metrics row is returned; the idea-list and conversion rows leave through
            // the out parameters.
            return columns2;
        }
        /// <summary>
        /// Removes a date range from the stored report indexes of the given types. Each stored span
        /// has its start moved past eDate, its end moved before sDate, or is dropped when one range
        /// contains the other. Spans that do not overlap are left alone. Only calendar dates are
        /// compared, since every operand uses .Date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetReportIndexEvent(Auth auth, DateTime sDate, DateTime eDate, EReportType[] datas)
        {
            // A null datas loads every type for the account. The dictionary's values are edited in
            // place and reused as the rows to write back.
            var locals = GetReportIndexEvent(auth, datas);
            var delete = new List<EReportType>();
            var set = new List<ReportIndex>();
            foreach (var item in locals)
            {
                // The reset range covers the head of the span. With a stored span from the 5th to
                // the 20th and a reset from the 1st to the 8th, the checks 1 < 5, 8 < 20 and 8 >=
                // 5 all hold, so the span becomes the 9th to the 20th.
                if (sDate.Date < item.Value.ReportStart.Date && eDate.Date < item.Value.ReportEnd.Date && eDate.Date >= item.Value.ReportStart.Date)
                {
                    item.Value.ReportStart = eDate.Date.AddDays(1);
                    // The old row is deleted and the trimmed copy is passed to SetReportIndexEvent
                    // later, which issues an Insert command for it.
                    delete.Add(item.Key);
                    set.Add(item.Value);
                    continue;
                }
                // The reset range covers the tail of the span. With a stored span from the 5th to
                // the 20th and a reset from the 15th to the 25th, the checks 15 > 5, 25 > 20 and
                // 15 <= 20 hold, so the span becomes the 5th to the 14th.
                if (sDate.Date > item.Value.ReportStart.Date && eDate.Date > item.Value.ReportEnd.Date && sDate.Date <= item.Value.ReportEnd.Date)
                {
                    item.Value.ReportEnd = sDate.Date.Date.AddDays(-1);
                    delete.Add(item.Key);
                    set.Add(item.Value);
                    continue;
                }
                // Containment in either direction drops the span with no replacement, so a reset
                // from the 10th to the 12th inside the 5th to the 20th deletes the whole span
                // rather than splitting it. Shared boundaries land here too: a reset from the 5th
                // to the 12th fails both strict tests above and removes the span. A disjoint
                // reset, such as the 22nd to the 25th, matches none of the three tests.
                if (sDate.Date >= item.Value.ReportStart.Date && eDate.Date <= item.Value.ReportEnd.Date ||
                    sDate.Date <= item.Value.ReportStart.Date && eDate.Date >= item.Value.ReportEnd.Date)
                {
                    delete.Add(item.Key);
                }
            }
            // This guard matters because DeleteReportIndexEvent with an empty list adds no Rtype
            // filter and would remove every index row of the account.
            if (delete.Count > 0)
                DeleteReportIndexEvent(auth, delete.ToArray());
            // Runs after the delete, so trimmed spans are written once the old rows of their types
            // are gone. With nothing to set it returns 0 without a query.
            SetReportIndexEvent(auth, set.ToArray());
        }
        /// <summary>
        /// Reads the index rows of one platform and account into a dictionary keyed by report type,
        /// optionally limited to the given types. If several rows share a type, the last one read
        /// wins because entries are assigned through the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<EReportType, ReportIndex> GetReportIndexEvent(Auth auth, EReportType[] datas)
        {
            var command = BaiduFeed.UserAccountReportIndex.Select(
                BaiduFeed.UserAccountReportIndex.ReportStart,
                BaiduFeed.UserAccountReportIndex.ReportEnd,
                BaiduFeed.UserAccountReportIndex.CreateTime,
                BaiduFeed.UserAccountReportIndex.UpdateTime,
                BaiduFeed.UserAccountReportIndex.Rtype
            );
            command.WhereBuilder = BaiduFeed.UserAccountReportIndex.PlatId == (int)auth.Plat
                                   & BaiduFeed.UserAccountReportIndex.AccountId == auth.AccountId;
            // Rtype is compared with the array of type codes. When datas is null no type filter is
            // added.
            if (datas != null)
                command.WhereBuilder &= BaiduFeed.UserAccountReportIndex.Rtype == datas.Select(x => (int)x).ToArray();
            var read = command.ExecuteDataReader(GetConnection(auth));
            var locals = new Dictionary<EReportType, ReportIndex>();
            foreach (var item in read.Read())
            {
                // The stored Rtype integer is cast back to EReportType. PlatId and AccountId come
                // from auth rather than from the row.
                var etype = (EReportType)(int)item[BaiduFeed.UserAccountReportIndex.Rtype];
                locals[etype] = new ReportIndex()
                {
                    PlatId = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    RType = etype,
                    ReportStart = (DateTime)item[BaiduFeed.UserAccountReportIndex.ReportStart],
                    ReportEnd = (DateTime)item[BaiduFeed.UserAccountReportIndex.ReportEnd],
                    CreateTime = (DateTime)item[BaiduFeed.UserAccountReportIndex.CreateTime],
                    UpdateTime = (DateTime)item[BaiduFeed.UserAccountReportIndex.UpdateTime],
                };
            }
            return locals;
        }
        /// <summary>
        /// Deletes index rows of the account and returns the affected-row count reported by
        /// ExecuteNonQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteReportIndexEvent(Auth auth, EReportType[] datas)
        {
            // The delete is always limited to this platform and account. A null or empty type list
            // adds no Rtype condition.
            WhereBuilder scope = BaiduFeed.UserAccountReportIndex.PlatId == (int)auth.Plat & BaiduFeed.UserAccountReportIndex.AccountId == auth.AccountId;
            var command = BaiduFeed.UserAccountReportIndex.Delete(
                datas == null || datas.Length == 0 ? scope : scope & BaiduFeed.UserAccountReportIndex.Rtype == datas.Select(x => (int)x).ToArray()
            );
            return command.ExecuteNonQuery(GetConnection(auth));
        }
        /// <summary>
        /// Inserts all given indexes through one Insert command and returns ExecuteNonQuery's
        /// count. An empty array returns 0 without touching the database. datas must not be null,
        /// as its Length is read first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetReportIndexEvent(Auth auth, ReportIndex[] datas)
        {
            if (datas.Length == 0)
                return 0;
            var columns = new List<Parameters>();
            foreach (var item in datas)
            {
                // GetReportIndexParameters maps each ReportIndex to the column values of one row.
                columns.Add(GetReportIndexParameters(item));
            }
            var command = BaiduFeed.UserAccountReportIndex.Insert(columns.ToArray());
            return command.ExecuteNonQuery(GetConnection(auth));
        }
        /// <summary>
        /// Reads the index row of one report type, or returns null when the account has none. Rtype
        /// is not selected because the caller already supplies it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportIndex GetReportIndexEvent(Auth auth, EReportType data)
        {
            var command = BaiduFeed.UserAccountReportIndex.Select(
                BaiduFeed.UserAccountReportIndex.ReportStart,
                BaiduFeed.UserAccountReportIndex.ReportEnd,
                BaiduFeed.UserAccountReportIndex.CreateTime,
                BaiduFeed.UserAccountReportIndex.UpdateTime
            );
            command.WhereBuilder = BaiduFeed.UserAccountReportIndex.PlatId == (int)auth.Plat & BaiduFeed.UserAccountReportIndex.AccountId == auth.AccountId & BaiduFeed.UserAccountReportIndex.Rtype == (int)data;
            var items = command.ExecuteDataReader(GetConnection(auth)).Read();
            // The result sequence is counted before its first row is taken. With several matching
            // rows, only the first is returned.
            if (items.Count() <= 0)
                return null;
            var item = items.First();
            return new ReportIndex()
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = (DateTime)item[BaiduFeed.UserAccountReportIndex.ReportStart],
                ReportEnd = (DateTime)item[BaiduFeed.UserAccountReportIndex.ReportEnd],
                CreateTime = (DateTime)item[BaiduFeed.UserAccountReportIndex.CreateTime],
                UpdateTime = (DateTime)item[BaiduFeed.UserAccountReportIndex.UpdateTime],
            };
        }
        /// <summary>
        /// Inserts one index row for a type with the given span, and removes no existing row first.
        /// CreateTime is cDate when supplied, otherwise the current local time. UpdateTime is
        /// always that same now, so a row without cDate gets equal create and update times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetReportIndexEvent(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            var now = DateTime.Now;
            var columns = GetReportIndexParameters(new ReportIndex()
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = sDate,
                ReportEnd = eDate,
                CreateTime = cDate == null ? now : cDate.Value,
                UpdateTime = now,
            });
            var command = BaiduFeed.UserAccountReportIndex.Insert(columns);
            return command.ExecuteNonQuery(GetConnection(auth));
        }
    }
}
