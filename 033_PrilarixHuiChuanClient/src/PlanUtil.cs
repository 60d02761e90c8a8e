/*
 * Reads advertising plans from the account's database and turns each row into a PlanEdit.
 * GetGroupByName looks up a group's id and objective type by name. GetOnePlanBy and
 * QueryPlanByGroupId run near-identical joins of the plan list, plan editor and plan targeting
 * tables, filtered by plan id or by group id. For each row both fetch the bid and objective,
 * choose a targeting, adjust the schedule dates and, for white-listed accounts, pass the
 * conversion info through AccountWhiteList_OcpcTransform. Both query methods log any exception and
 * return an empty list, so a failure looks the same to the caller as no matching plans.
 */
using BidType = QuaveNor.Feed.Lanmenia.Model.BidType;
using GroupList = QuaveNor.Feed.Lanmenia.Model.GroupList;
using Objective = QuaveNor.Feed.Lanmenia.Model.Objective;
using PlanList = QuaveNor.Feed.Lanmenia.Model.PlanList;
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using Targeting = QuaveNor.Feed.Lanmenia.Model.Targeting;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using static Prilarix.Data.V3.HuiChuan;
using PlanEdit = QuaveNor.Feed.Lanmenia.Model.PlanEdit;

namespace Prilarix.HuiChuan.Client
{
    internal partial class PlanUtil
    {
        /// <summary>
        /// 根据组名查询组id和推广目标
        /// </summary>
        /// <param name="accountId">工作台账户id</param>
        /// <param name="groupName">组名</param>
        /// <returns></returns>
        public static DataReaderItem? GetGroupByName(long accountId, string groupName)
        {
            // Only the group id and objective type are read back, and the caller picks them out of
            // the returned row.
            Command command = Group.Select(Group.GroupId, Group.ObjectiveType);
            // The only filter is the group name; accountId serves only to choose the database
            // index below and is not part of the condition.
            command.Where(GroupList.GroupName == groupName);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            // A null reader and an empty result both give null rather than an empty item, so
            // callers must null-check.
            if (reader == null || reader.Count <= 0)
            {
                return null;
            }
            // If several groups share the name, the first row read is returned and the rest are
            // ignored.
            return reader.Read().FirstOrDefault();
        }

        /// <summary>
        /// 根据计划id查询整合的计划
        /// </summary>
        /// <param name="accountId">工作台账户id</param>
        /// <param name="planId">计划id</param>
        /// <returns></returns>
        internal static List<PlanEdit> GetOnePlanBy(long accountId, long planId)
        {
            try
            {
                List<PlanEdit> plan = new List<PlanEdit>();
                // The column list is the same as in QueryPlanByGroupId; the two differ only in the
                // filter, the join order and how some fields are mapped below.
                Command command = PlanEditor.Select(
                    PlanList.PlanId,
                    PlanEditor.PlanName,
                    PlanEditor.Budget,
                    PlanEditor.ChargeType,
                    PlanEditor.Delivery,
                    PlanEditor.EnableAnxt,
                    PlanEditor.StartDate,
                    PlanEditor.EndDate,
                    PlanEditor.OptTarget,
                    PlanEditor.Pause,
                    PlanEditor.Type,
                    PlanEditor.ComponentFlag,
                    PlanEditor.Schedule,
                    PlanEditor.TrackArgs,
                    PlanList.GroupId,
                    GroupEditor.DeliveryMode,
                    PlanEditor.NegativeWords,
                    PlanEditor.ExactNegativeWords,
                    PlanEditor.Targetings,
                    PlanEditor.CpcBid,
                    PlanEditor.ConvertInfoType,
                    PlanEditorTargeting.TargetingPackageId
                );
                // The inner join drops a plan that has no editor row, so such a plan id yields an
                // empty list. The left join keeps plans without a targeting row, whose package id
                // then falls to the default 0 of MyConvert.ToLong.
                command.Where(PlanList.PlanId == (Value)planId);
                command.InnerJoin(PlanEditor, PlanList,
                     new ColumnPair(PlanEditor.PlanId, PlanList.PlanId));
                // A plan with several targeting rows produces one row per targeting, and each
                // becomes its own PlanEdit.
                command.LeftJoin(PlanList,
                      PlanEditorTargeting,
                     new ColumnPair(PlanList.PlanId, PlanEditorTargeting.PlanId));
                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // With a null reader the comparison is false, so the empty list is returned.
                if (reader?.Count > 0)
                {
                    foreach (var item in reader.Read())
                    {
                        long pid = MyConvert.ToLong((string)item[PlanList.PlanId], 0);
                        //查找targetingpackageid没值
                        long targetingpackageId = MyConvert.ToLong((string)item[PlanEditorTargeting.TargetingPackageId], 0);
                        //2022年6月8日新增上下文目标，之前这个字段可能为空或者有参数，如果找不到跟targetingpackageid关联的就取原来的
                        //查找bidvalue的最大出价
                        BidType bidValue = GetBidValue(accountId, pid);
                        //查找objects的最大目标
                        Objective objects = GetMaxObjective(accountId, pid);
                        // This default is kept when there is no package id and the stored
                        // targetings are null or an empty array, for example a package id of 0
                        // with Targetings "[]".
                        Targeting bidTargeting = new Targeting();
                        //如果业务包id存在就去掉targeting
                        if (targetingpackageId > 0)
                        {
                            // Only the package id is sent; any targetings stored on the plan are
                            // ignored in this case.
                            bidTargeting.TargetingPackageId = targetingpackageId;
                        }
                        else
                        {
                            // Only the first element of the stored targeting array is used; later
                            // entries are dropped.
                            Targeting[] target = MyJson.Deserialize<Targeting[]>((string)item[PlanEditor.Targetings]);
                            if (target != null && target.Length > 0)
                                bidTargeting = target[0];
                        }
                        DateTime startDate = MyConvert.ToDateTime((string)item[PlanEditor.StartDate]);
                        // Past start dates are moved to the current time, as in the group query.
                        // An end date on a day before the adjusted start is replaced as in the
                        // group query; an end date of today is kept.
                        if (startDate < DateTime.Now)
                            startDate = DateTime.Now;
                        DateTime endDate = MyConvert.ToDateTime((string)item[PlanEditor.EndDate]);
                        // Only calendar days are compared here, unlike QueryPlanByGroupId: with
                        // the start moved to 15:00 today, an end stored as today at 00:00 is kept,
                        // while an end on yesterday's date gets the fixed far-future date.
                        if (endDate.Date < startDate.Date)
                            endDate = new DateTime(2099, 1, 1);
                        // GroupId must be present, since Value on a null result throws and the
                        // catch then discards all plans. EnableAnxt and Paused are true only for
                        // exactly 1, so null gives false. DeliveryMode falls back to 0 when
                        // unparsable. ConvertInfoType is filled only for white-listed accounts
                        // whose OptTarget is BrowseDLinkConversion, and is null otherwise.
                        PlanEdit model = new PlanEdit()
                        {
                            GroupId = GetNullableLong(item[PlanList.GroupId]).Value,
                            PlanId = pid,
                            PlanName = GetString(item[PlanEditor.PlanName]),
                            ComponentFlag = GetNullableInt(item[PlanEditor.ComponentFlag]),
                            Budget = GetBudget(item[PlanEditor.Budget]),
                            ChargeType = (EChargeType?)GetNullableInt(item[PlanEditor.ChargeType]),
                            Delivery = (EDelivery?)GetNullableInt(item[PlanEditor.Delivery]),
                            EnableAnxt = GetNullableInt(item[PlanEditor.EnableAnxt]) == 1,
                            OptTarget = (EOptTarget?)GetNullableInt(item[PlanEditor.OptTarget]),
                            Paused = GetNullableInt(item[PlanEditor.Pause]) == 1,
                            Type = (EObjectiveType?)GetNullableInt(item[PlanEditor.Type]),
                            Schedule = new ScheduleType
                            {
                                StartDate = startDate,
                                EndDate = endDate,
                                Schedule = MyJson.Deserialize<PlanSchedule[]>(GetString(item[PlanEditor.Schedule]))
                            },
                            TrackArgs = GetString(item[PlanEditor.TrackArgs]),
                            NegativeWords = MyJson.Deserialize<string[]>(GetString(item[PlanEditor.NegativeWords])),
                            ExactNegativeWords = MyJson.Deserialize<string[]>(GetString(item[PlanEditor.ExactNegativeWords])),
                            Bids = new[] { bidValue },
                            Objectives = new[] { objects },
                            Targetings = new[] { bidTargeting },
                            DeliveryMode = (EDeliveryMode)MyConvert.ToInt((string)item[GroupEditor.DeliveryMode], 0),
                            CpcBid = (string)item[PlanEditor.CpcBid],
                            ConvertInfoType = AppConfig.GetAccountWhiteList(accountId) && (int)item[PlanEditor.OptTarget] == (int)EOptTarget.BrowseDLinkConversion ? AccountWhiteList_OcpcTransform((string)item[PlanEditor.ConvertInfoType]) : null,
                        };
                        // Each joined row adds one PlanEdit, in the order the reader returns them.
                        plan.Add(model);
                    }
                }
                return plan;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown midway through the rows, discards the plans
                // built so far and returns a new empty list.
                LogHelper.Log.Error($"PlanUtil.GetOnePlanBy", ex);
                return new List<PlanEdit>();
            }
        }
        /// <summary>
        /// 白名单账户去掉roasConversionsValue的ROI目标
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static ConvertInfoType AccountWhiteList_OcpcTransform(string str)
        {
            // This instance is replaced at once by the deserialized value, so the result is null
            // whenever the string does not deserialize to an object.
            ConvertInfoType obj = new ConvertInfoType();
            obj = MyJson.Deserialize<ConvertInfoType>(str);
            if (obj != null)
            {
                // Each conversion chain whose RoiTarget is exactly "roasConversionsValue"
                // (case-sensitive) loses both its RoiTarget and RoiDeliveryType; every other chain
                // is returned unchanged.
                for (int i = 0; i < obj.ConvertChainTypes.Length; i++)
                {
                    if (obj.ConvertChainTypes[i].RoiTarget != null && obj.ConvertChainTypes[i].RoiTarget.Equals("roasConversionsValue"))
                    {
                        obj.ConvertChainTypes[i].RoiDeliveryType = default(int?);
                        obj.ConvertChainTypes[i].RoiTarget = null;
                    }
                }
            }
            // The same object that was read is returned with its chains changed in place, or null
            // if deserialization gave null.
            return obj;
        }

        /// <summary>
        /// 查询组下的计划
        /// </summary>
        /// <param name="accountId">工作台账户id</param>
        /// <param name="groupId">工作台组id</param>
        /// <returns></returns>
        internal static List<PlanEdit> QueryPlanByGroupId(long accountId, long groupId)
        {
            try
            {
                List<PlanEdit> plan = new List<PlanEdit>();
                // The query starts from the plan list and joins the editor and targeting tables to
                // it, so every plan in the group with an editor row is returned.
                Command command = PlanList.Select(
                    PlanList.PlanId,
                    PlanEditor.PlanName,
                    PlanEditor.Budget,
                    PlanEditor.ChargeType,
                    PlanEditor.Delivery,
                    PlanEditor.EnableAnxt,
                    PlanEditor.StartDate,
                    PlanEditor.EndDate,
                    PlanEditor.OptTarget,
                    PlanEditor.Pause,
                    PlanEditor.Type,
                    PlanEditor.ComponentFlag,
                    PlanEditor.Schedule,
                    PlanEditor.TrackArgs,
                    PlanList.GroupId,
                    GroupEditor.DeliveryMode,
                    PlanEditor.NegativeWords,
                    PlanEditor.ExactNegativeWords,
                    PlanEditor.Targetings,
                    PlanEditor.CpcBid,
                    PlanEditor.ConvertInfoType,
                    PlanEditorTargeting.TargetingPackageId
                );
                // The filter uses the workbench group id, so a group with no plans, or none with
                // editor rows, yields an empty list.
                command.Where(PlanList.GroupId == (Value)groupId);
                command.InnerJoin(PlanEditor,
                     new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                // As in GetOnePlanBy, a plan with several targeting rows appears once per
                // targeting row.
                command.LeftJoin(PlanEditorTargeting,
                     new ColumnPair(PlanList.PlanId, PlanEditorTargeting.PlanId));

                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                if (reader?.Count > 0)
                {
                    foreach (var item in reader.Read())
                    {
                        long pid = MyConvert.ToLong((string)item[PlanList.PlanId], 0);
                        //查找targetingpackageid没值
                        long targetingpackageId = MyConvert.ToLong((string)item[PlanEditorTargeting.TargetingPackageId], 0);
                        //2022年6月8日新增上下文目标，之前这个字段可能为空或者有参数，如果找不到跟targetingpackageid关联的就取原来的
                        //查找bidvalue的最大出价
                        BidType bidValue = GetBidValue(accountId, pid);
                        //查找objects的最大目标
                        Objective objects = GetMaxObjective(accountId, pid);
                        Targeting bidTargeting = new Targeting();
                        //如果业务包id存在就去掉targeting
                        if (targetingpackageId > 0)
                        {
                            bidTargeting.TargetingPackageId = targetingpackageId;
                        }
                        else
                        {
                            Targeting[] target = MyJson.Deserialize<Targeting[]>((string)item[PlanEditor.Targetings]);
                            if (target != null && target.Length > 0)
                                bidTargeting = target[0];
                        }
                        //如果开始时间早于今天，则使用今天
                        DateTime startDate = MyConvert.ToDateTime((string)item[PlanEditor.StartDate]);
                        // A start date earlier than now, including earlier today, is moved to the
                        // current time, so the schedule never starts in the past.
                        if (startDate < DateTime.Now)
                            startDate = DateTime.Now;
                        DateTime endDate = MyConvert.ToDateTime((string)item[PlanEditor.EndDate]);
                        // The full date and time are compared: after the start moves to 15:00
                        // today, an end stored as today at 00:00 is earlier and is replaced by the
                        // fixed far-future date.
                        if (endDate < startDate)
                            endDate = new DateTime(2099, 1, 1);
                        // GroupId comes from the parameter rather than the row, and DeliveryMode
                        // stays nullable here. NegativeWords and ExactNegativeWords are not set. A
                        // null or empty CpcBid is sent as the string "9999". ConvertInfoType
                        // follows the same white-list and BrowseDLinkConversion rule as
                        // GetOnePlanBy.
                        PlanEdit model = new PlanEdit()
                        {
                            GroupId = groupId,
                            PlanId = pid,
                            PlanName = GetString(item[PlanList.PlanName]),
                            DeliveryMode = (EDeliveryMode?)GetNullableInt(item[GroupEditor.DeliveryMode]),
                            Budget = GetBudget(item[PlanEditor.Budget]),
                            ChargeType = (EChargeType?)GetNullableInt(item[PlanEditor.ChargeType]),
                            Delivery = (EDelivery?)GetNullableInt(item[PlanEditor.Delivery]),
                            EnableAnxt = GetNullableInt(item[PlanEditor.EnableAnxt]) == 1,
                            OptTarget = (EOptTarget?)GetNullableInt(item[PlanEditor.OptTarget]),
                            Paused = GetNullableInt(item[PlanEditor.Pause]) == 1,
                            Type = (EObjectiveType?)GetNullableInt(item[PlanEditor.Type]),
                            Schedule = new ScheduleType
                            {
                                StartDate = startDate,
                                EndDate = endDate,
                                Schedule = MyJson.Deserialize<PlanSchedule[]>(GetString(item[PlanEditor.Schedule]))
                            },
                            TrackArgs = GetString(item[Prilarix.Data.V3.HuiChuan.Plan.TrackArgs]),
                            Bids = new[] { bidValue },
                            Objectives = new[] { objects },
                            Targetings = new[] { bidTargeting },
                            CpcBid = string.IsNullOrEmpty(MyConvert.ToString(item[PlanEditor.CpcBid])) ? "9999" : MyConvert.ToString(item[PlanEditor.CpcBid]),
                            ConvertInfoType = AppConfig.GetAccountWhiteList(accountId) && (int)item[PlanEditor.OptTarget] == (int)EOptTarget.BrowseDLinkConversion ? AccountWhiteList_OcpcTransform((string)item[PlanEditor.ConvertInfoType]) : null,
                        };
                        // Plans are added in reader order, one per joined row.
                        plan.Add(model);
                    }
                }
                return plan;
            }
            catch (Exception ex)
            {
                // Errors are logged under this method's name, and the caller gets an empty list
                // instead of an exception.
                LogHelper.Log.Error($"PlanUtil.QueryPlanByGroupId", ex);
                return new List<PlanEdit>();
            }
        }
    }
}
