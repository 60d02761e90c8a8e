/*
 * Builds the plan part of an upload by reading edited plan rows, together with their plan list
 * entry and group edit settings, and turning each row into a PlanEdit model. GetMyPlanList drives
 * the work: for each edited plan it calls GetBudget, GetConvertInfoType, GetSchedule,
 * GetPlanObjectives and GetPlanBids, and each of these converts one column or runs its own query
 * for that plan. The submit type (ETagType) is passed down into the budget and bid helpers, where
 * it changes how zero and low values come out. GetPlanNames is a separate lookup from plan ID to
 * plan name. GetMyPlanList, GetPlanBids and GetPlanObjectives log any exception and return null
 * instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor;

namespace Prilarix.HuiChuan.Client.Manager
{

    public partial class UploadManager
    {

        /// <summary>
        /// 获得计划编辑列表
        /// </summary>
        /// <param name="planIds">计划ID</param>
        /// <param name="tagType">提交类型</param>
        /// <param name="plansV21">20版本广告组下的计划</param>
        private QuaveNor.Feed.Lanmenia.Model.PlanEdit[] GetMyPlanList(List<long> planIds, ETagType tagType, List<QuaveNor.Feed.Lanmenia.Model.PlanEdit> plansV21 = null)
        {
            // Any exception thrown while reading or converting a row is logged, and the whole
            // result becomes null, so callers get either the full array or nothing. Failures
            // inside GetPlanBids and GetPlanObjectives are caught there and only leave that one
            // property null.
            try
            {
                //计划编辑器
                var dbCmdEditor = Prilarix.Data.V3.HuiChuan.PlanEditor.Select(Dr0QCmyGs6);

                // The inner joins drop any edited plan that has no PlanList row, or whose group
                // has no GroupEditor row, so those IDs are missing from the result. The PlanList
                // join supplies GroupId, and GroupEditor supplies DeliveryMode.
                dbCmdEditor.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new Prilarix.Data.V3.ColumnPair[] {
                    new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId ,Prilarix.Data.V3.HuiChuan.PlanList.PlanId) });

                dbCmdEditor.InnerJoin(Prilarix.Data.V3.HuiChuan.GroupEditor, new Prilarix.Data.V3.ColumnPair[] {
                    new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.GroupId ,Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId) });

                // Comparing the column with an array filters on all listed IDs at once. Rows come
                // back in the order the query returns them and are not re-sorted to match planIds.
                dbCmdEditor.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == planIds.ToArray();
                var readerEditor = dbCmdEditor.ExecuteDataReader(IlYQNUbRNj);
                // The stored Plan rows for the same IDs are read before the loop but used only
                // when tagType is Add, to compare EnableAnxt with the saved value.
                var dbCmd = Prilarix.Data.V3.HuiChuan.Plan.Select(cRNQOIA4e5);
                dbCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.Plan.PlanId == planIds.ToArray();
                var reader = dbCmd.ExecuteDataReader(IlYQNUbRNj);

                List<QuaveNor.Feed.Lanmenia.Model.PlanEdit> planEdits = new List<QuaveNor.Feed.Lanmenia.Model.PlanEdit>();
                var index = 0;
                // Rows are handled in reader order. The index counter advances only for plans kept
                // in planEdits, so plans moved to plansV21 leave no gaps in Index.
                foreach (var row in readerEditor.Read())
                {
                    QuaveNor.Feed.Lanmenia.Model.PlanEdit model = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();
                    model.PlanId = row[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId];
                    model.PlanName = row[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName];
                    model.GroupId = row[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];

                    //20版本
                    if (plansV21 != null && RpEQU8lHmE.Contains(model.GroupId))
                    {
                        plansV21.Add(model);
                        continue;
                    }

                    model.Type = mU9Q56HcCW<QuaveNor.Feed.Lanmenia.EObjectiveType>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.Type]);
                    // ConvertInfoType is filled only for plans whose stored OptTarget is
                    // OPT_CONVERT_ROI. For any other target it stays null, even when the column
                    // holds data.
                    if ((int)row[Prilarix.Data.V3.HuiChuan.PlanEditor.OptTarget] != (int)QuaveNor.Feed.Lanmenia.EOptTarget.OPT_CONVERT_ROI)
                    {
                        model.ConvertInfoType = null;
                    }
                    else
                    {
                        model.ConvertInfoType = GetConvertInfoType(row[Prilarix.Data.V3.HuiChuan.PlanEditor.ConvertInfoType]);
                    }
                    model.CpcBid = row[Prilarix.Data.V3.HuiChuan.PlanEditor.CpcBid];
                    // GetBudget turns a zero or unparsable budget into 0, or into null when
                    // tagType is UpdateTempAdvance.
                    model.Budget = GetBudget(row[Prilarix.Data.V3.HuiChuan.PlanEditor.Budget], tagType);
                    model.ExactNegativeWords = Prilarix.Common.MyJson.Deserialize<string[]>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWords]);
                    model.NegativeWords = Prilarix.Common.MyJson.Deserialize<string[]>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWords]);
                    model.Paused = gE9QyWH6od(row[Prilarix.Data.V3.HuiChuan.PlanEditor.Pause]);
                    model.OptTarget = mU9Q56HcCW<QuaveNor.Feed.Lanmenia.EOptTarget>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.OptTarget]);

                    model.Delivery = mU9Q56HcCW<QuaveNor.Feed.Lanmenia.EDelivery>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.Delivery]);
                    //计划的转化目标
                    model.Objectives = GetPlanObjectives(model.PlanId);

                    // Every double quote becomes a space and then the ends are trimmed. A stored
                    // value of "a=1" wrapped in quotes gives a=1, while a quote in the middle of
                    // the text becomes an inner space.
                    model.TrackArgs = row[Prilarix.Data.V3.HuiChuan.PlanEditor.TrackArgs].ToString().Replace('\"', ' ').Trim();
                    //定向
                    model.Targetings = Prilarix.Common.MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.Targeting[]>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.Targetings]);
                    //20160217 新增添加不限地域类型 
                    if (model.Targetings != null && model.Targetings.Length > 0 && model.Targetings[0].regionKeyword != null && model.Targetings[0].regionKeyword.Contains(-1))
                    {
                        model.Targetings[0].allRegionKeyword = -1;
                    }
                    model.Schedule = GetSchedule(row[Prilarix.Data.V3.HuiChuan.PlanEditor.Schedule], row[Prilarix.Data.V3.HuiChuan.PlanEditor.StartDate], row[Prilarix.Data.V3.HuiChuan.PlanEditor.EndDate]);
                    //agt，计划计费类型
                    model.ChargeType = mU9Q56HcCW<QuaveNor.Feed.Lanmenia.EChargeType>(row[Prilarix.Data.V3.HuiChuan.PlanEditor.ChargeType]);
                    //计划出价，
                    model.Bids = GetPlanBids(row[Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId],
                        model.OptTarget, tagType, Prilarix.Common.MyConvert.ToInt((string)row[Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode], 0));

                    //关闭智能放大
                    if (model.ChargeType == QuaveNor.Feed.Lanmenia.EChargeType.CHARGE_CPT)
                    {
                        model.EnableAnxt = null;
                    }
                    else
                    {
                        model.EnableAnxt = gE9QyWH6od(row[Prilarix.Data.V3.HuiChuan.PlanEditor.EnableAnxt]);
                    }

                    //计划排序，用于新增时，确认计划排序
                    model.Index = index;
                    model.DeliveryMode = mU9Q56HcCW<QuaveNor.Feed.Lanmenia.EDeliveryMode>(row[Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode]);
                    model.ComponentFlag = row[Prilarix.Data.V3.HuiChuan.PlanEditor.ComponentFlag];
                    model.ExactRotio = row[Prilarix.Data.V3.HuiChuan.PlanEditor.ExactRatio];
                    model.PhraseRotio = row[Prilarix.Data.V3.HuiChuan.PlanEditor.PhraseRatio];
                    model.AbroadRotio = row[Prilarix.Data.V3.HuiChuan.PlanEditor.AbroadRatio];
                    //2.1.0
                    model.EnableChengxt = null;
                    // Only on Add is EnableAnxt compared with the stored plan row, and it is
                    // cleared when BTag.CheckValue matches, so an unchanged value is not sent.
                    // A plan missing from the Plan table leaves plan an empty row (no Header); its
                    // EnableAnxt is then kept and sent.
                    if (tagType == ETagType.Add)
                    {
                        // reader.Read() is called again for each edited row and searched for a
                        // matching PlanId. Because the comparison uses a nullable long, a Plan row
                        // with a null PlanId never matches.
                        var plan = reader.Read().Find(n => (long?)n[Prilarix.Data.V3.HuiChuan.Plan.PlanId] == model.PlanId);
                        if (model.ChargeType == QuaveNor.Feed.Lanmenia.EChargeType.CHARGE_CPT)
                        {
                            model.EnableAnxt = null;
                        }
                        else
                        {
                            var column = Prilarix.Data.V3.HuiChuan.PlanEditor.EnableAnxt;
                            if (plan.Header != null && Prilarix.HuiChuan.Bll.BTag.CheckValue(column, row[column.Name], plan[column.Name]))
                            {
                                model.EnableAnxt = null;
                            }
                        }
                    }
                    // Only models not moved to plansV21 reach this point.
                    planEdits.Add(model);
                    index++;
                }
                return planEdits.ToArray();
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.ClientLog.Logger.Error("", ex);
                return null;
            }
        }

        /// <summary>
        /// 获得投放时间
        /// </summary>
        private QuaveNor.Feed.Lanmenia.Model.ScheduleType GetSchedule(string str, System.DateTime startDate, System.DateTime endDate)
        {

            // The start and end dates pass through unchanged. Only the schedule string is
            // JSON-deserialized into PlanSchedule entries, and whatever MyJson returns for that
            // string becomes Schedule.
            return new QuaveNor.Feed.Lanmenia.Model.ScheduleType()
            {
                StartDate = startDate,
                EndDate = endDate,
                Schedule = Prilarix.Common.MyJson.Deserialize<QuaveNor.Model.PlanSchedule[]>(str)
            };
        }

        /// <summary>
        /// 不带Roi时，把转化目标类型设空
        /// </summary>
        private QuaveNor.Feed.Lanmenia.Model.ConvertInfoType GetConvertInfoType(string strConvertInfoType)
        {
            QuaveNor.Feed.Lanmenia.Model.ConvertInfoType convertInfoType = new QuaveNor.Feed.Lanmenia.Model.ConvertInfoType();
            // The new instance is replaced by the deserialized one, so a null result from MyJson
            // is returned as null.
            convertInfoType = Prilarix.Common.MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.ConvertInfoType>(strConvertInfoType);
            if (convertInfoType != null)
            {
                // Each chain whose RoiTarget equals "noroi" exactly (case-sensitive) loses both
                // RoiTarget and RoiDeliveryType. Other chains are left as they are.
                for (int i = 0; i < convertInfoType.ConvertChainTypes.Length; i++)
                {
                    if (convertInfoType.ConvertChainTypes[i].RoiTarget != null && convertInfoType.ConvertChainTypes[i].RoiTarget.Equals("noroi"))
                    {
                        convertInfoType.ConvertChainTypes[i].RoiDeliveryType = null;
                        convertInfoType.ConvertChainTypes[i].RoiTarget = null;
                    }
                }
            }
            return convertInfoType;
        }

        /// <summary>
        /// 获得计划出价
        /// </summary>
        private QuaveNor.Feed.Lanmenia.Model.BidType[] GetPlanBids(long? planId, QuaveNor.Feed.Lanmenia.EOptTarget? optTarget, ETagType tagType, int deliveryMode)
        {
            try
            {
                // A plan without an ID gets null bids instead of an empty array.
                if (!planId.HasValue)
                {
                    return null;
                }
                List<QuaveNor.Feed.Lanmenia.Model.BidType> bids = new List<QuaveNor.Feed.Lanmenia.Model.BidType>();
                //计划bids 可能多个，也可能为空 因此不做逻辑空验证
                var dbCmdBid = Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Select();
                dbCmdBid.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditorBidType.PlanId == planId.Value;
                // When a plan has no bid rows, the result is an empty array, not null.
                var readerBid = dbCmdBid.ExecuteDataReader(IlYQNUbRNj);
                foreach (var rowBid in readerBid.Read())
                {
                    QuaveNor.Feed.Lanmenia.Model.BidType bid = new QuaveNor.Feed.Lanmenia.Model.BidType();
                    bid.Bid = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Bid];
                    // On UpdateTempAdvance, low bids are raised to a floor that depends on the
                    // target: at least 1 for OPT_CONVERT_ROI and at least 2 for OPT_CONVERT. A bid
                    // of 0.5 becomes 1 or 2 respectively, while a bid of 3 is kept. Other tag
                    // types and targets keep the stored bid.
                    if (tagType == ETagType.UpdateTempAdvance && optTarget == QuaveNor.Feed.Lanmenia.EOptTarget.OPT_CONVERT_ROI)
                    {
                        //这里超低roi转化出价处理
                        if (bid.Bid < 1)
                        {
                            bid.Bid = 1;
                        }
                    }
                    if (tagType == ETagType.UpdateTempAdvance && optTarget == QuaveNor.Feed.Lanmenia.EOptTarget.OPT_CONVERT)
                    {
                        if (bid.Bid < 2)
                        {
                            bid.Bid = 2;
                        }
                    }

                    bid.OptBid = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid];
                    // A zero OptBid, or one MyConvert cannot parse (which falls back to 0), is set
                    // to null rather than 0. DeepBid is handled the same way below.
                    if (Prilarix.Common.MyConvert.ToDouble(bid.OptBid, 0) == 0)
                    {
                        bid.OptBid = null;
                    }

                    bid.BidStage = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.BidStage];
                    bid.OperateNum = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OperateNum];
                    bid.Percentage = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Percentage];
                    bid.SlotBidding = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SlotBidding];
                    bid.DeepBid = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.DeepBid];
                    if (Prilarix.Common.MyConvert.ToDouble(bid.DeepBid, 0) == 0)
                    {
                        bid.DeepBid = null;
                    }

                    bid.DeepConvertStrategy = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.DeepConvertStrategy];
                    // DeliveryMode 1 always clears DeepBid. This runs after the zero check, so
                    // even a nonzero DeepBid is cleared.
                    if (deliveryMode == 1)
                    {
                        bid.DeepBid = null;
                    }
                    // RoiTarget is kept only when DeepConvertStrategy is 3. Any other value,
                    // including null, leaves it unset.
                    if (bid.DeepConvertStrategy != 3)
                    {
                        bid.RoiTarget = null;
                    }
                    else
                    {
                        bid.RoiTarget = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.RoiTarget];
                    }
                    bid.SkipFirstStage = rowBid[Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SkipFirstStage];
                    bids.Add(bid);
                }
                return bids.ToArray();
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.ClientLog.Logger.Error("", ex);
                return null;
            }
        }

        /// <summary>
        /// 获得计划目标转化
        /// </summary>
        private QuaveNor.Feed.Lanmenia.Model.Objective[] GetPlanObjectives(long? planId)
        {
            try
            {
                // A plan without an ID gets null objectives, matching GetPlanBids.
                if (!planId.HasValue)
                {
                    return null;
                }
                List<QuaveNor.Feed.Lanmenia.Model.Objective> objectives = new List<QuaveNor.Feed.Lanmenia.Model.Objective>();
                //计划转化目标编辑器
                var dbCmdOpEditor = Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Select();
                dbCmdOpEditor.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PlanId == planId;
                // Both queries filter on the same nullable planId. Only the edited objective rows
                // are turned into Objective models.
                var readeOpEditor = dbCmdOpEditor.ExecuteDataReader(IlYQNUbRNj);

                //原始计划转化目标 ，跳过
                var dbCmdObjective = Prilarix.Data.V3.HuiChuan.PlanObjective.Select();
                dbCmdObjective.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanObjective.PlanId == planId;
                var readerObjective = dbCmdObjective.ExecuteDataReader(IlYQNUbRNj);


                // One Objective is built for each edited objective row, so a plan with no rows
                // yields an empty array.
                foreach (var row in readeOpEditor.Read())
                {
                    QuaveNor.Feed.Lanmenia.Model.Objective objective = new QuaveNor.Feed.Lanmenia.Model.Objective();
                    objective.TargetUrl = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.TargetUrl];
                    objective.SchemeUrl = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SchemeUrl];
                    objective.SiteId = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SiteId];
                    objective.AppKey = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppKey];
                    objective.PackageKey = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageKey];
                    objective.AppName = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppName];
                    objective.ConvertType = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType];
                    objective.AdConvertId = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AdConvertId];
                    objective.DeepConvertType = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DeepConvertType];
                    objective.DownloadUrl = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DownloadUrl];
                    objective.PackageName = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.PackageName];
                    objective.VersionName = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.VersionName];
                    objective.Developer = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Developer];
                    objective.Permission = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Permission];
                    objective.Privacy = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.Privacy];
                    // When AppKey is set and nonzero, the stored update time is passed on
                    // unchanged. Otherwise FormatAppUpdateTime rewrites it into one display
                    // format.
                    objective.UpdateTime = (objective.AppKey != null && objective.AppKey != 0) ? (string)row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppUpdateTime] : FormatAppUpdateTime(row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppUpdateTime]);
                    objective.AppLogo = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AppLogo];
                    objective.TrackingparamsH1 = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.TrackingparamsH1];
                    objective.SeriesId = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.SeriesId];
                    objective.GoodsUrl = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.GoodsUrl];
                    objective.GoodsId = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.GoodsId];
                    objective.ShopId = row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ShopId];
                    objective.GroupTargetUrl = Prilarix.Common.MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.UrlType[]>(row[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.GroupTargetUrl]);
                    if (readerObjective.Count > 0)
                    {
                        var rowObective = readerObjective.Read().First();
                    }
                    objectives.Add(objective);
                }
                return objectives.ToArray();
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.ClientLog.Logger.Error("", ex);
                return null;
            }
        }

        /// <summary>
        /// 应用更新时间
        /// </summary>
        private string FormatAppUpdateTime(string time)
        {
            // Null and empty strings are returned unchanged.
            if (string.IsNullOrEmpty(time))
            {
                return time;
            }
            // The string is first parsed with the text pattern. If that fails, it is treated as a
            // whole number of seconds for ToDateTimeBySecond, and a non-numeric string becomes 0
            // on the way.
            var date = Prilarix.Common.MyConvert.ToNullableDateTime(time, "yyyy年MM月dd日 HH:mm");
            if (date == null)
            {
                date = Prilarix.Common.MyConvert.ToDateTimeBySecond(Prilarix.Common.MyConvert.ToInt(time, 0));
            }
            // If neither parse gives a date, the original text is returned. Otherwise the date is
            // written back in the same pattern, so both input forms end up in one format.
            if (date == null)
            {
                return time;
            }
            return date.Value.ToString("yyyy年MM月dd日 HH:mm");
        }


        /// <summary>
        /// 预算，默认为0
        /// </summary>
        private double? GetBudget(string strInfo, ETagType tagType)
        {
            // Any nonzero parsed value is returned as is, so "150" gives 150. Zero and unparsable
            // text share the same fallback: null on UpdateTempAdvance and 0 for every other tag
            // type.
            double bid = Prilarix.Common.MyConvert.ToDouble(strInfo, 0);
            if (bid != 0)
            {
                return bid;
            }
            if (tagType == ETagType.UpdateTempAdvance)
            {
                return null;
            }
            return 0;
        }

        /// <summary>
        /// 获得计划名称
        /// </summary>
        private Dictionary<long, string> GetPlanNames(List<long> groups)
        {
            // The entries of groups are matched against PlanList.PlanId, so they are used as plan
            // IDs. Only PlanId and PlanName are fetched.
            var dbCmd = Prilarix.Data.V3.HuiChuan.PlanList.Select(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.PlanList.PlanName);
            dbCmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.PlanList.PlanId == groups.ToArray();
            var reader = dbCmd.ExecuteDataReader(IlYQNUbRNj);
            Dictionary<long, string> dicGroup = new Dictionary<long, string>();
            foreach (var row in reader.Read())
            {
                // Setting the value through the indexer lets a repeated PlanId overwrite the
                // earlier entry instead of throwing. IDs with no matching row are simply absent
                // from the dictionary.
                dicGroup[row[Prilarix.Data.V3.HuiChuan.PlanList.PlanId]] = row[Prilarix.Data.V3.HuiChuan.PlanList.PlanName];
            }
            return dicGroup;
        }
    }
}
