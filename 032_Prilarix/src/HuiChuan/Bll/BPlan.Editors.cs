/*
 * Reads advertising plans from a remote service and a local store, and applies batch edits to
 * them. GetReportProducts builds display rows by joining package rows with the remote plan list
 * and with local ad-group statistics. If the remote list is empty it uses local plans instead.
 * Most batch editors work the same way: they read the target plans through PlanList, skip rows the
 * edit rules reject, and queue an update command plus a tag insert or update for each plan. The
 * queued commands go to BCommandHelper.ExCommand in chunks, with one DBIndex shared across the
 * whole call. Each editor sets Progress to Running at the start and to Complete in a finally
 * block, and several write the distinct group IDs they touched to Progress.Result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

using QuaveNor.Lanmenia;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        #region 投放时间

        /// <summary>
        /// Builds one display row per budget package by copying bid, budget, siteset, flow-control
        /// and statistics values onto it. The values come from the matching remote plan and report
        /// row, both found by PackageId. The method returns an empty list if cancellation is seen
        /// at any of its checkpoints, so callers never get a partly enriched list.
        /// </summary>
        public static List<PlanBudgetModel> GetReportProducts(long accId, Progress aProgress)
        {
            // Remote plan list for the account; this is the source for status, bids, budget and
            // flow control of each package.
            List<PlanBudgetModel> data = Prilarix.HuiChuan.Sdk.SdkHelper.GetPlanList(accId, aProgress);

            // When the remote call returns null or nothing, local plans are used instead and
            // marked "TEMP". Packages can still be matched and labelled with that status rather
            // than left without one.
            if (data == null || data.Count <= 0)
            {
                data = BPlanEditor.GetPlanAll(accId);
                foreach (var item in data)
                {
                    item.Status = "TEMP";
                }
            }

            // The cancellation check sits between the expensive loads, so a cancelled request
            // skips the remaining database reads.
            if (aProgress != null && aProgress.IsCancel)
            {
                return new List<PlanBudgetModel>();
            }

            // Local per-plan statistics (shows, clicks, cost, conversions), matched to packages by
            // PlanId further down.
            List<ReportAdgroup> planAll = BPlanEditor.GetReportAdGroups(accId);

            if (aProgress != null && aProgress.IsCancel)
            {
                return new List<PlanBudgetModel>();
            }

            // Each package is looked up in both lists with a linear Where, so the work grows with
            // packages times plans. A package without a match in one list keeps its defaults for
            // the fields that list would fill.
            List<BudgetPackageModel> packagePlan = BPlanEditor.GetReportPackages(accId);
            foreach (BudgetPackageModel item in packagePlan)
            {
                PlanBudgetModel planBudget = data.Where(p => p.Plan.Id == item.PackageId).FirstOrDefault();
                if (planBudget != null)
                {
                    item.Status = planBudget.Status;

                    // Groups of related optimisation targets are collapsed to one value per group,
                    // so the label chain below needs only five cases. For example, PriceLadder and
                    // InLimit both become ProCPC, and Popularity becomes DailyCostCapFocus.
                    if (item.OptTarget == (int)EOptTarget.InLimit || item.OptTarget == (int)EOptTarget.PriceLadder || item.OptTarget == (int)EOptTarget.ProCPC)
                    {
                        item.OptTarget = (int)EOptTarget.ProCPC;
                    }
                    else if (item.OptTarget == (int)EOptTarget.ConsCPCSeriousLoss || item.OptTarget == (int)EOptTarget.ConsCPCLowTension || item.OptTarget == (int)EOptTarget.ConsCPCHighTension)
                    {
                        item.OptTarget = (int)EOptTarget.ConsCPCSeriousLoss;
                    }
                    else if (item.OptTarget == (int)EOptTarget.DeepReachFocus || item.OptTarget == (int)EOptTarget.DailyCostCapFocus ||
                            item.OptTarget == (int)EOptTarget.DeepReach || item.OptTarget == (int)EOptTarget.Popularity)
                    {
                        item.OptTarget = (int)EOptTarget.DailyCostCapFocus;
                    }
                    else if (item.OptTarget == (int)EOptTarget.UniqueUser)
                    {
                        item.OptTarget = (int)EOptTarget.UniqueUser;
                    }
                    else if (item.OptTarget == (int)EOptTarget.Recommend)
                    {
                        item.OptTarget = (int)EOptTarget.Recommend;
                    }
                    //优化目标
                    int optTarget = Prilarix.Common.MyConvert.ToInt(item.OptTarget, -1);

                    if (optTarget > 0)
                    {
                        // CostTarget holds HTML paragraphs with inline colours, which the grid
                        // renders directly. A positive target outside these five cases leaves
                        // CostTarget untouched.
                        if (optTarget == (int)EOptTarget.Recommend)
                        {
                            item.CostTarget = "<p style='color:#9B9B9B'>无优化目标</p>";
                        }
                        else if (optTarget == (int)EOptTarget.DailyCostCapFocus)
                        {
                            item.CostTarget = "<p style='color:#0079ff'>标准版:关注展示</p><p style='color:#9B9B9B'>日预算转化成本</p>";
                        }
                        else if (optTarget == (int)EOptTarget.ProCPC)
                        {
                            item.CostTarget = "<p style='color:#9B9B9B'>升级版:关注展示</p><p style='color:#0079ff'>点击成本上限</p>";
                        }
                        else if (optTarget == (int)EOptTarget.ConsCPCSeriousLoss)
                        {
                            item.CostTarget = "<p style='color:#9B9B9B'>深度优化</p><p style='color:#0079ff'>转化成本上限</p>";
                        }
                        else if (optTarget == (int)EOptTarget.UniqueUser)
                        {
                            item.CostTarget = "<p style='color:#9B9B9B'>精准获量</p><p style='color:#0079ff'>最大化展示</p>";
                        }
                        XLog.Info(item.CostTarget);
                    }
                    else
                    {
                        item.CostTarget = "";
                    }
                    Adgroup plan = planBudget.Plan;

                    // Pace and Type are copied from the matched remote plan; Type falls back to 0
                    // when it cannot be converted.
                    item.Pace = plan.Pace;
                    item.Type = MyConvert.ToInt(plan.Type, 0);
                    // Bids are stored in hundredths, so a CpaBid of 1250 shows as "12.50". A bid
                    // of zero or less shows as an empty cell.
                    if (plan.CpaBid > 0)
                        item.CpaBid = Math.Round(plan.CpaBid / 100, 2).ToString("0.00");
                    else
                        item.CpaBid = "";
                    if (plan.CpmBid > 0)
                        item.CpmBid = Math.Round(plan.CpmBid / 100, 2).ToString("0.00");
                    else
                        item.CpmBid = "";

                    // Budget uses the same scaling as the bids but is always formatted, so a zero
                    // budget shows as "0.00" rather than blank.
                    item.Budget = Math.Round(plan.Budget / 100, 2).ToString("0.00");

                    // Siteset codes are mapped to display labels. UNKNOWN, LARGE and any
                    // unrecognised code all show as 标准版.
                    string sitesetLabel = "标准版";

                    if (item.Siteset == "UNKNOWN" || item.Siteset == "LARGE")
                    {
                        sitesetLabel = "标准版";
                    }
                    else if (item.Siteset == "ROTATION")
                    {
                        sitesetLabel = "轮播";
                    }
                    else if (item.Siteset == "DURATION")
                    {
                        sitesetLabel = "贴片";
                    }
                    else if (item.Siteset == "PRIORITY")
                    {
                        sitesetLabel = "升级版";
                    }
                    else
                    {
                        sitesetLabel = "标准版";
                    }


                    item.SitesetLabel = sitesetLabel;

                    // The deleted flag and the delivery time schedule are copied from the remote
                    // plan as they are.
                    item.IsDeleted = plan.IsDeleted;

                    //投放时间
                    item.Time = plan.Time;

                    // Flow-control grade and budget mode are taken from the plan's current
                    // flow-control record.
                    FlowControl curFlowControl = plan.CurFlowControlInfo;
                    item.FlowControlGrade = curFlowControl.ControlGrade;
                    item.BudgetMode = curFlowControl.BudgetMode;

                    // ConversionCost is CpaBid × 100 ÷ PaySubNum, rounded to two decimals; for
                    // example, CpaBid 3 with PaySubNum 4 gives "75". It is computed only when both
                    // values are positive, which keeps the division away from zero.
                    if (planBudget.CpaBid > 0 && planBudget.PaySubNum > 0)
                    {
                        item.ConversionCost = Math.Round(((double)planBudget.CpaBid * 100 / planBudget.PaySubNum), 2) + "";
                    }
                    else
                    {
                        item.ConversionCost = "";
                    }
                    // PayNum is copied only for packages flagged IsOcpx == 1; other packages keep
                    // their existing value.
                    if (item.IsOcpx == 1)
                    {
                        item.PayNum = planBudget.PayNum;
                    }

                    item.AddDifferenceCost(planBudget);
                }

                // Statistics are applied even when no remote plan matched, so a package can have
                // numbers without any bid or budget data.
                ReportAdgroup planInfo = planAll.Where(p => p.PlanId == item.PackageId).FirstOrDefault();
                if (planInfo != null)
                {
                    item.ReportPv = planInfo.StatShow;
                    item.Click = planInfo.StatClick;
                    item.Cost = planInfo.StatCost;
                    // Cpc is cost ÷ clicks rounded to a whole number; 1000 cost over 3 clicks
                    // gives "333". It is blank when there are no clicks.
                    item.Cpc = planInfo.StatClick == 0 ? "" : Math.Round(planInfo.StatCost / (double)planInfo.StatClick, 0).ToString();
                    item.ConvClick = planInfo.StatConvClick;
                    item.ConvPv = planInfo.StatConvShow;

                    if (planInfo.StatConvClick > 0)
                    {
                        // InCost is cost per conversion click; 900 cost with 4 conversion clicks
                        // gives "225". It is blank when there are no conversion clicks.
                        item.InCost = Math.Round(((double)planInfo.StatCost / (double)planInfo.StatConvClick), 0) + "";
                    }
                    else
                    {
                        item.InCost = "";
                    }

                    // Both rates are percentages with two decimals. For example, 5 conversion
                    // clicks out of 200 clicks gives Cvr "2.5%", and 200 clicks out of 10000 shows
                    // gives Ctr "2%".
                    item.Cvr = planInfo.StatClick > 0 ? Math.Round(((double)planInfo.StatConvClick / (double)planInfo.StatClick) * 100, 2) + "%" : "";
                    item.Ctr = planInfo.StatShow > 0 ? Math.Round(((double)planInfo.StatClick / (double)planInfo.StatShow) * 100, 2) + "%" : "";

                    // CvrIn uses the same conversion-over-click formula as Cvr, but its guard
                    // tests the conversion-click count, not the click count.
                    if (planInfo.StatConvClick > 0)
                    {
                        item.CvrIn = Math.Round((double)planInfo.StatConvClick * 100 / (double)planInfo.StatClick, 2) + "%";
                    }
                    else
                    {
                        item.CvrIn = "";
                    }
                    item.TargetUrl = planInfo.TargetUrl;

                }
            }


            if (aProgress != null && aProgress.IsCancel)
            {
                return new List<PlanBudgetModel>();
            }

            // The enriched package list is converted to the return type. The remote or TEMP plan
            // list in data is used only for lookup and is not returned.
            return packagePlan.ConvertListType<BudgetPackageModel, PlanBudgetModel>();

        }

        /// <summary>
        /// Thin pass-through to BPlanEditor.GetReportList for the account.
        /// </summary>
        public static List<Adgroup> GetReportPackages(long accId)
        {
            return BPlanEditor.GetReportList(accId);
        }

        #endregion


        #region 批量编辑

        #region 因子

        /// <summary>
        /// For every editable plan in the selection, writes the factor, FTC target and OCPC values
        /// into the first entry of its Objectives JSON. When aOptTarget is not DEFAULT, it also
        /// sets the plan's optimisation target and marks the plan as updated.
        /// </summary>
        public static bool BatchEditFactor(EOptTarget aOptTarget, double aAdjustFactorValue, double aFtcTarget, double aOcpcData, long aAccId, long aGroupId, List<long> aEditIds, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }

            // A ConcurrentBag collects each edited plan's group ID; duplicates are removed with
            // Distinct only when the result is reported.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            // Selects plans by account, group and explicit IDs. The reader's RecordCount becomes
            // the progress total before any row is handled.
            DataReader _reader = BPlan.PlanList(aAccId, aGroupId, aEditIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();
            // A single DBIndex is passed to every flush and every tag check in this call, so they
            // share state across batches.
            DBIndex _Index = new DBIndex();
            int progressCount = 0;
            try
            {

                // The callback returns false to stop iterating when the user cancels, and true to
                // move to the next row, including rows it skips.
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    string aLocalStatus = item[PlanEditor.LocalStatus];

                    //判断状态
                    if (!BPlanEditor.BtnisEditor(aLocalStatus))
                    {
                        return true;
                    }
                    string olddata = item[PlanEditor.Objectives];

                    // Objectives is stored as a JSON list. Only element 0 is changed, and an empty
                    // list is serialised back unchanged, so the row is still written and tagged.
                    List<Objective> objciestive = Prilarix.Common.MyJson.Deserialize<List<Objective>>(olddata);
                    XLog.Debug("objciestive:" + objciestive.Count);

                    if (objciestive.Count > 0)
                    {
                        objciestive[0].AdjustFactorValue = aAdjustFactorValue;
                        objciestive[0].FtcTarget = aFtcTarget;
                        objciestive[0].OcpcData = aOcpcData;
                        XLog.Debug("AdjustFactorValue:" + objciestive[0].AdjustFactorValue);
                        XLog.Debug("FtcTarget:" + objciestive[0].FtcTarget);
                        XLog.Debug("OcpcData:" + objciestive[0].OcpcData);
                    }
                    string newdata = Prilarix.Common.MyJson.SerializeObject(objciestive);
                    long aId = item[PlanEditor.PlanId];
                    long GroupId = item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                    _ParentIds.Add(GroupId);

                    ParameterArray updateArray = new ParameterArray();
                    updateArray.Add(PlanEditor.Objectives, newdata, false);


                    // This command holds only the Objectives column. When an optimisation target
                    // is given, it is rebuilt below from the same array so that one UPDATE carries
                    // all three columns.
                    Command command = updateArray.ToUpdateCommand(PlanEditor, PlanEditor.PlanId == aId);


                    //优化目标
                    if (aOptTarget != EOptTarget.DEFAULT)
                    {
                        updateArray.Add(PlanEditor.OptTarget, (int)aOptTarget, false);
                        // The EditorTag column is changed to Update only on this branch. A
                        // factor-only edit keeps the row's existing EditorTag value and relies on
                        // the tag commands below.
                        updateArray.Add(PlanEditor.EditorTag, (int)ETagType.Update, false);
                        command = updateArray.ToUpdateCommand(PlanEditor, PlanEditor.PlanId == aId);
                    }


                    aCommands.Add(command);

                    // If no update tag exists for the row yet, one is inserted as Update.
                    // Otherwise the existing tag is updated while keeping its current tag type.
                    if (!BTag.IsUpdateTag(_Index, item))
                    {
                        aCommands.Add(BPlanEditor.InsertTagCommand(aId, GroupId, ETagType.Update, aLocalStatus, item[PlanEditor.RepeatTag]));
                    }
                    else
                    {
                        aCommands.Add(BPlanEditor.UpdateTagCommand(aId, (ETagType)Prilarix.Common.MyConvert.ToInt(item[PlanEditor.EditorTag], 0), aLocalStatus, item[PlanEditor.RepeatTag]));
                    }

                    progressCount++;
                    // Each row queues two commands, so a flush happens roughly every 5000 rows.
                    // progressCount is reset after each flush, so every flush reports only the
                    // rows in its own batch.
                    if (aCommands.Count > 10000)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                        aCommands.Clear();
                        progressCount = 0;
                    }

                    return true;
                });

                //执行
                if (aCommands != null && aCommands.Count > 0)
                {
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                }

                if (aProgress != null)
                {
                    // Progress.Result receives the distinct group IDs as one string, so the caller
                    // can refresh those groups.
                    aProgress.Result = ConvertUtils.ConvertStr(_ParentIds.Distinct().ToList());
                }

                return true;
            }
            finally
            {
                // Complete is set in finally, so it is reached on normal exit, on cancellation and
                // on exceptions thrown by the reader or by a flush.
                if (aProgress != null)
                {
                    aProgress.States = EStates.Complete;
                }
            }
        }

        #endregion

        #region 定向

        /// <summary>
        /// Targeting edits are handled entirely by BPlanEditor.BatchEdit; this overload only
        /// forwards.
        /// </summary>
        public static bool Editor(NewPlanViewModel aModel, List<long> aIds, Prilarix.Common.Progress aProgress)
        {
            return BPlanEditor.BatchEdit(aModel, aIds, aProgress);
        }

        #endregion


        #region 编辑名称
        /// <summary>
        /// Renames all given plans with one UPDATE over an IN list of IDs. No tag commands are
        /// queued and progress is not updated. It returns false without touching the database when
        /// the model yields no SET parameter.
        /// </summary>
        public static bool Editor(EditNameModel aEditModel, List<long> aIds, Progress aProgress)
        {
            ParameterArray para = new ParameterArray();

            Parameter _set = aEditModel.CreateSetParameter(PlanEditor.PlanName);
            if (_set == null)
            {
                return false;
            }
            para.Add(_set);
            // Every ID in aIds goes into a single IN clause and the command runs immediately,
            // outside any batching.
            Command command = para.ToUpdateCommand(PlanEditor, PlanEditor.PlanId.In(aIds.ToArray()));
            command.ExecuteNonQuery();

            return true;
        }

        #endregion

        #region 名称替换
        /// <summary>
        /// Find-and-replace on plan fields. The regex is built once from the find string with the
        /// case and whole-word options, then reused for every row.
        /// </summary>
        public static bool Editor(WordReplaceEditModel wordReplaceEditModel, List<long> aIds, Prilarix.Common.Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = Common.EStates.Running;
            }

            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DataReader _reader = PlanList(wordReplaceEditModel.AccId, wordReplaceEditModel.GroupId, aIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            // ApplyReplaceEdit gets this regex for each row, so the matching options stay the same
            // across the whole batch.
            Regex _Regex = Prilarix.Common.TextWordHelper.CreateWordObliqueRegex(wordReplaceEditModel.FindString,
                wordReplaceEditModel.IgnoreCase, wordReplaceEditModel.WholeWordWhite);

            List<Command> aCommands = new List<Command>();
            DBIndex _Index = new DBIndex();
            int progressCount = 0;
            try
            {
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    ParameterArray updateArray = new ParameterArray();

                    string aLocalStatus = item[PlanEditor.LocalStatus];
                    // ApplyReplaceEdit fills updateArray by ref; a false return skips the row with
                    // no command queued and no group recorded.
                    if (!ApplyReplaceEdit(aLocalStatus, item, wordReplaceEditModel, _Regex, ref updateArray))
                    {
                        return true;
                    }

                    long groupId = item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                    _ParentIds.Add(groupId);

                    // The plan name and status text are taken from the pending parameters when
                    // present, otherwise from the row. They feed the backup and tag commands.
                    string packageName = GetParameterValueOrDefault(item[PlanEditor.PlanName], updateArray);
                    string aTag = GetParameterText(item[PlanEditor.LocalStatus], updateArray);

                    // With NeedBackup, the row is first copied to the remote-snapshot table and
                    // its status prefixed (see BuildCopyCommands). No direct update is queued on
                    // that path.
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        aCommands.AddRange(BuildCopyCommands(_Index, updateArray, item[PlanEditor.PlanId],
                            packageName, aTag, groupId));
                    }
                    else
                    {
                        // A plan still marked Current gets Update added to the same UPDATE, so it
                        // is recognised as locally modified.
                        if ((int)item[PlanEditor.EditorTag] == (int)ETagType.Current)
                        {
                            updateArray.Add(PlanEditor.EditorTag, (int)ETagType.Update, false);
                        }

                        // The plan ID is compared as a string cast from the row value in this
                        // filter.
                        aCommands.Add(BCommandHelper.GetUpdataCommand(PlanEditor, updateArray, PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));

                        // The tag commands on this path reuse the row's raw LocalStatus and its
                        // Repeat column.
                        if (!HasEditorTag(_Index, item))
                        {
                            aCommands.Add(BPlanEditor.InsertTagCommand(item[PlanEditor.PlanId], groupId, ETagType.Update, aLocalStatus, item[PlanEditor.Repeat]));
                        }
                        else
                        {
                            aCommands.Add(BPlanEditor.UpdateTagCommand(item[PlanEditor.PlanId], (ETagType)MyConvert.ToInt(item[PlanEditor.EditorTag], 0), aLocalStatus, item[PlanEditor.Repeat]));
                        }
                    }

                    progressCount++;
                    // This editor flushes at 10000 commands or more and labels intermediate
                    // flushes with CommandTagPrimary. The final flush uses the "编辑中..." text
                    // instead.
                    if (aCommands.Count >= 10000)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, progressCount);
                        progressCount = 0;
                        aCommands.Clear();
                    }
                    return true;
                });

                if (aCommands != null && aCommands.Count > 0)
                {
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                }

                if (aProgress != null)
                {
                    aProgress.Result = ConvertUtils.ConvertStr(_ParentIds.Distinct().ToList());
                }

                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = Common.EStates.Complete;
                }
            }
        }

        #endregion

        #region 名称插入
        /// <summary>
        /// Inserts text into plan fields through ApplyInsertEdit. The batching, backup and tag
        /// handling follow the replace editor.
        /// </summary>
        public static bool Editor(WordInsertEditModel wordInsertEditModel, List<long> aIds, Prilarix.Common.Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = Common.EStates.Running;
            }

            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DataReader _reader = PlanList(wordInsertEditModel.AccId, wordInsertEditModel.GroupId, aIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();
            DBIndex _Index = new DBIndex();
            int progressCount = 0;
            try
            {
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    ParameterArray updateArray = new ParameterArray();

                    string aLocalStatus = item[PlanEditor.LocalStatus];
                    // ApplyInsertEdit decides per row whether anything changes; a false return
                    // skips the row entirely.
                    if (!ApplyInsertEdit(aLocalStatus, item, wordInsertEditModel, ref updateArray))
                    {
                        return true;
                    }

                    long groupId = item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                    _ParentIds.Add(groupId);

                    string packageName = GetParameterValueOrDefault(item[PlanEditor.PlanName], updateArray);
                    string aTag = GetParameterText(item[PlanEditor.LocalStatus], updateArray);

                    if (wordInsertEditModel.NeedBackup)
                    {
                        aCommands.AddRange(BuildCopyCommands(_Index, updateArray, item[PlanEditor.PlanId],
                            packageName, aTag, groupId));
                    }
                    else
                    {
                        if ((int)item[PlanEditor.EditorTag] == (int)ETagType.Current)
                        {
                            updateArray.Add(PlanEditor.EditorTag, (int)ETagType.Update, false);
                        }

                        aCommands.Add(BCommandHelper.GetUpdataCommand(PlanEditor, updateArray, PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));

                        if (!HasEditorTag(_Index, item))
                        {
                            aCommands.Add(BPlanEditor.InsertTagCommand(item[PlanEditor.PlanId], groupId, ETagType.Update, aLocalStatus, item[PlanEditor.Repeat]));
                        }
                        else
                        {
                            // On this branch the tag row is also refreshed at once through
                            // BTag.UpdateTag. That call gets the new name's repeat tag from
                            // BTag.ComputeRepeatTag and is not added to aCommands.
                            aCommands.Add(BPlanEditor.UpdateTagCommand(item[PlanEditor.PlanId], (ETagType)MyConvert.ToInt(item[PlanEditor.EditorTag], 0), aLocalStatus, item[PlanEditor.Repeat]));
                            //更新计划名称
                            BTag.UpdateTag(_Index, item[PlanEditor.PlanId], ELocalMateriayType.Plan, (int)item[PlanEditor.EditorTag], aTag, BTag.ComputeRepeatTag(packageName));
                        }
                    }

                    progressCount++;
                    if (aCommands.Count >= 10000)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, progressCount);
                        progressCount = 0;
                        aCommands.Clear();
                    }



                    return true;
                });

                if (aCommands != null && aCommands.Count > 0)
                {
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                }

                if (aProgress != null)
                {
                    aProgress.Result = ConvertUtils.ConvertStr(_ParentIds.Distinct().ToList());
                }

                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = Common.EStates.Complete;
                }
            }

        }

        #endregion

        #region 批量删除
        /// <summary>
        /// Removes words from plan fields through ApplyDeleteEdit, using the same flow as the
        /// replace and insert editors.
        /// </summary>
        public static bool Editor(WordDeleteEditModel wordDeleteEditModel, List<long> aIds, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }

            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DataReader _reader = PlanList(wordDeleteEditModel.AccId, wordDeleteEditModel.GroupId, aIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();
            DBIndex _Index = new DBIndex();
            int progressCount = 0;
            try
            {
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    ParameterArray aParameterArray = new ParameterArray();

                    string aLocalStatus = item[PlanEditor.LocalStatus];
                    if (!ApplyDeleteEdit(aLocalStatus, item, wordDeleteEditModel, ref aParameterArray))
                    {
                        return true;
                    }

                    long groupId = item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                    _ParentIds.Add(groupId);

                    string planName = GetParameterValueOrDefault(item[PlanEditor.PlanName], aParameterArray);
                    string aTag = GetParameterText(item[PlanEditor.LocalStatus], aParameterArray);

                    if (wordDeleteEditModel.NeedBackup)
                    {
                        aCommands.AddRange(BuildCopyCommands(_Index, aParameterArray, item[PlanEditor.PlanId], planName, aTag, groupId));
                    }
                    else
                    {
                        if ((int)item[PlanEditor.EditorTag] == ((int)ETagType.Current))
                        {
                            aParameterArray.Add(PlanEditor.EditorTag, (int)ETagType.Update, false);
                        }

                        aCommands.Add(BCommandHelper.GetUpdataCommand(PlanEditor, aParameterArray, PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));

                        if (!HasEditorTag(_Index, item))
                        {
                            // Unlike the replace and insert editors, the tag commands here read
                            // the RepeatTag column rather than Repeat.
                            aCommands.Add(BPlanEditor.InsertTagCommand(item[PlanEditor.PlanId], groupId, ETagType.Update, aLocalStatus, item[PlanEditor.RepeatTag]));
                        }
                        else
                        {
                            aCommands.Add(BPlanEditor.UpdateTagCommand(item[PlanEditor.PlanId], (ETagType)MyConvert.ToInt(item[PlanEditor.EditorTag], 0), aLocalStatus, item[PlanEditor.RepeatTag]));
                        }
                    }

                    progressCount++;
                    if (aCommands.Count >= 10000)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, progressCount);
                        progressCount = 0;
                        aCommands.Clear();
                    }

                    return true;
                });

                if (aCommands != null && aCommands.Count > 0)
                {
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                }

                if (aProgress != null)
                {
                    aProgress.Result = ConvertUtils.ConvertStr(_ParentIds.Distinct().ToList());
                }

                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = EStates.Complete;
                }
            }
        }

        #endregion

        #region 批量复制
        /// <summary>
        /// Applies a general field edit built by ApplyCommonEdit to each plan. The flow matches the
        /// other word editors, but the tags are written with the computed status text.
        /// </summary>
        public static bool Editor(WordCommonEditModel wordCommonEditModel, List<long> aIds, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = Common.EStates.Running;
            }

            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

            DataReader _reader = PlanList(wordCommonEditModel.AccId, wordCommonEditModel.GroupId, aIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();

            DBIndex _Index = new DBIndex();
            int progressCount = 0;
            try
            {
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    ParameterArray aParameterArray = new ParameterArray();

                    // The row's LocalStatus goes straight into ApplyCommonEdit, which can reject
                    // the row by returning false.
                    if (!ApplyCommonEdit(item[PlanEditor.LocalStatus], item, wordCommonEditModel,
                        ref aParameterArray))
                    {
                        return true;
                    }

                    long aGroupId = item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                    _ParentIds.Add(aGroupId);

                    string planName = GetParameterValueOrDefault(item[PlanEditor.PlanName], aParameterArray);
                    string aTag = GetParameterText(item[PlanEditor.LocalStatus], aParameterArray);

                    if (wordCommonEditModel.NeedBackup)
                    {
                        aCommands.AddRange(BuildCopyCommands(_Index, aParameterArray, item[PlanEditor.PlanId], planName, aTag, aGroupId));
                    }
                    else
                    {
                        if ((int)item[PlanEditor.EditorTag] == (int)ETagType.Current)
                        {
                            aParameterArray.Add(PlanEditor.EditorTag, (int)ETagType.Update, false);
                        }

                        aCommands.Add(BCommandHelper.GetUpdataCommand(PlanEditor, aParameterArray, PlanEditor.PlanId == (string)item[PlanEditor.PlanId]));

                        if (!HasEditorTag(_Index, item))
                        {
                            // aTag is the status text taken from the pending parameters when
                            // present, so the tag records the edited status rather than the stored
                            // one.
                            aCommands.Add(BPlanEditor.InsertTagCommand(item[PlanEditor.PlanId], aGroupId, ETagType.Update, aTag, item[PlanEditor.RepeatTag]));
                        }
                        else
                        {
                            aCommands.Add(BPlanEditor.UpdateTagCommand(item[PlanEditor.PlanId], (ETagType)MyConvert.ToInt(item[PlanEditor.EditorTag], 0), aTag, item[PlanEditor.RepeatTag]));
                        }
                    }

                    progressCount++;
                    // The intermediate flush fires only above 10000 commands here, the same strict
                    // comparison as the factor editor.
                    if (aCommands.Count > 10000)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, CommandTagPrimary, progressCount);
                        aCommands.Clear();
                        progressCount = 0;
                    }

                    return true;
                });

                if (aCommands != null && aCommands.Count > 0)
                {
                    // A database compress command is added only to the final batch, and only when
                    // that batch has commands. If the last command was already flushed inside the
                    // loop, no compress is queued.
                    aCommands.Add(CommandCreater.GetCommandDBCompress());
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                }

                if (aProgress != null)
                {
                    aProgress.Result = ConvertUtils.ConvertStr(_ParentIds.Distinct().ToList());
                }
                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = Common.EStates.Complete;
                }
            }
        }

        /// <summary>
        /// Produces the commands for an edit with backup. It inserts the pending values into
        /// PlanEditorRemote under the plan ID, updates the plan's LocalStatus with a "REMOTE"
        /// prefix and, when the pending EditorTag is Current, sets it to Update. It then inserts or
        /// updates the update tag with an empty repeat value.
        /// </summary>
        private static List<Command> BuildCopyCommands(DBIndex aIndex, ParameterArray aParameters,
            long aPlanId, string aOldName, string aTag, long aGroupId)
        {
            List<Command> rResult = new List<Command>();

            string aNewName = "";
            Parameter aLocalStatus = null;
            if (aParameters != null)
            {
                // Scans the pending parameters once to pick out the new plan name and the
                // LocalStatus parameter by column name. A missing LocalStatus leaves aLocalStatus
                // null.
                foreach (Parameter p in aParameters)
                {
                    if (p.Column.Name.Equals(PlanEditor.PlanName.Name))
                    {
                        aNewName = MyConvert.ConvertStr(p.ObjValue);
                    }
                    else if (p.Column.Name.Equals(PlanEditor.LocalStatus.Name))
                    {
                        aLocalStatus = p;
                    }
                }
            }

            //记录原始数据
            ParameterArray insertArray = aParameters.Clone(PlanEditorRemote.Columns);
            insertArray.Add(PlanEditorRemote.PlanId, aPlanId);
            rResult.Add(insertArray.ToInsertCommand(PlanEditorRemote));

            //设置计划状态
            ParameterArray updateArray = new ParameterArray();
            // The plan row's status is rewritten from the pending LocalStatus parameter with the
            // "REMOTE" prefix applied.
            updateArray.Add(BCommandHelper.GetPrefixParameter(aLocalStatus, "REMOTE"));

            // This checks the pending parameter array, not the stored row. Current is seen only if
            // the apply step put an EditorTag parameter into the array.
            if (MyConvert.ToInt(aParameters.GetParameter(PlanEditor.EditorTag)) == (int)ETagType.Current)
            {
                updateArray.Add(PlanEditor.EditorTag, (int)ETagType.Update);
            }

            rResult.Add(BCommandHelper.GetUpdataCommand(PlanEditor, updateArray, PlanEditor.PlanId == aPlanId));

            // The tag lookup uses the plan ID through the shared index, so a plan tagged earlier
            // in the same call is updated rather than inserted again.
            if (!BTag.IsUpdateTag(aIndex, aPlanId))
            {
                rResult.Add(BPlanEditor.InsertTagCommand(aPlanId, aGroupId, ETagType.Update, aTag, ""));
            }
            else
            {
                rResult.Add(BPlanEditor.UpdateTagCommand(aPlanId, ETagType.Update, aTag, ""));
            }

            return rResult;
        }

        #endregion


        #endregion

        #region 编辑投放速度
        /// <summary>
        /// For each ID, sets Pace to "PURE", stores the given time range and reaction speed, and
        /// sets EditorTag to the raw value 2. It also queues a tag insert or update with status
        /// text "UPDATE".
        /// </summary>
        public static bool EditorPace(List<long> aIds, bool aPlanSpeed, double aTimeRange, double aSpeedRange, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }

            List<Command> aCommands = new List<Command>();
            DBIndex _Index = new DBIndex();
            int progressCount = 0;
            try
            {
                foreach (var item in aIds)
                {
                    // New Parameter objects are created for every ID because each Update command
                    // takes its own set.
                    Parameter purePace = new Parameter(PlanEditor.Pace, "PURE", false);
                    Parameter puxReactionSpeed = new Parameter(PlanEditor.ReactionSpeed, aSpeedRange, false);
                    Parameter puxTimeRange = new Parameter(PlanEditor.TimeRange, aTimeRange, false);
                    Parameter puxEditorTag = new Parameter(PlanEditor.EditorTag, 2, false);
                    Command command = PlanEditor.Update(purePace, puxReactionSpeed, puxTimeRange, puxEditorTag);
                    command.WhereBuilder = PlanEditor.PlanId == item;
                    aCommands.Add(command);



                    // Inserting a tag needs the plan's group and repeat tag, so the plan row is
                    // read here. One tag insert is queued for each row the reader returns.
                    if (!BTag.IsUpdateTag(_Index, item))
                    {
                        DataReader _reader = PlanList(BConfiger.ReportAccId, item, new List<long>() { item });

                        while (_reader.Read())
                        {
                            long aGroupId = _reader[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                            aCommands.Add(BPlanEditor.InsertTagCommand(item, aGroupId, ETagType.Update, "UPDATE", _reader[Prilarix.Data.V3.HuiChuan.PlanList.RepeatTag]));
                        }
                    }
                    else
                    {
                        // An existing tag is updated with an empty repeat value, unlike the insert
                        // path, which copies RepeatTag from the row.
                        aCommands.Add(BPlanEditor.UpdateTagCommand(item, ETagType.Update, "UPDATE", ""));
                    }

                    // Each ID queues at least two commands, so the 10000 threshold is reached
                    // after roughly 5000 plans.
                    if (aCommands.Count > 10000)
                    {
                        Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                        aCommands.Clear();
                        progressCount = 0;
                    }

                }

                if (aCommands != null && aCommands.Count > 0)
                {
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", progressCount);
                }

            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = EStates.Complete;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the price judge for each selected plan using one shared MEditPriceItem. It writes
        /// the judged objectives back only when the judge returns OK. All commands are sent in one
        /// flush after the reader finishes.
        /// </summary>
        public static bool EditorPriceAll(long accid, long aGroupId, List<long> aEditIds, PackageGradeModel aPackageGrade, MEditPriceItem itemPrice, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }

            DataReader _reader = BPlan.PlanList(accid, aGroupId, aEditIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();

            DBIndex _Index = new DBIndex();

            try
            {
                _reader.Handle(item =>
                {

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    string aLocalStatus = item[PlanEditor.LocalStatus];
                    // Budget is stored in hundredths, so 5000 becomes 50.
                    double Budget = item[Prilarix.Data.V3.HuiChuan.PlanList.Budget] * 0.01;
                    int type = item[PlanEditor.Type];     //类型待议
                    string olddata = item[PlanEditor.Objectives];
                    List<Objective> objciestive = Prilarix.Common.MyJson.Deserialize<List<Objective>>(olddata);
                    // The optimisation target comes from element 0 of the Objectives JSON, so the
                    // row needs at least one objective entry.
                    int modeid = objciestive[0].OptTarget;
                    
                    PlanPriceJudge prlm = new PlanPriceJudge();
                    // ok starts as Cancel, so a plan that matches none of the branches below is
                    // left unchanged.
                    Prilarix.HuiChuan.Views.MessageBoxResult ok = Prilarix.HuiChuan.Views.MessageBoxResult.Cancel;
                    // itemPrice is one object reused for every row. Fields set only on some
                    // branches, such as DeepConvert, CpcBid or a rewritten SiteSet, stay in place
                    // for later rows unless overwritten.
                    itemPrice.OptTarget = modeid;
                    itemPrice.Budget = Budget;
                    itemPrice.Type = type;
                    itemPrice.AccId = accid;
                    itemPrice.Trade = item[PlanEditorPrice.Trade];
                    itemPrice.SiteSet = item[PlanEditorPrice.SiteSet];

                    // Special case for the TGSC_YXBS trade on PRIORITY with InLimit. An empty,
                    // "{}" or "null" price ladder gets a reference range built from the budget. An
                    // existing ladder has its upper bound judged as the CPC bid.
                    if (itemPrice.Trade == "TGSC_YXBS" && itemPrice.SiteSet == "PRIORITY" && modeid == (int)EOptTarget.InLimit)//进阶版点击成本上限 特殊处理
                    {
                        if (item[PlanEditorPrice.PriceLadder] == "" || item[PlanEditorPrice.PriceLadder] == "{}" || item[PlanEditorPrice.PriceLadder] == "null")
                        {
                            prlm.MsgResult = "价格调整中，价格波动请参考大盘（教育-升级版-点击成本上限）参考价：0.85-1.3"; //进阶版价格阶梯为空 参考大盘给默认值
                            int s = 0;
                            // The reference click cost is budget × 100 ÷ 1.2, truncated. A budget
                            // of 30 gives 2500, so the ladder becomes upper "3250" and lower
                            // "2125". A result below 200 builds no ladder.
                            s = (int)(itemPrice.Budget * 100 / 1.2);//日预算/1.2 = 参考点击成本
                            if (s >= 200)
                            {
                                double low = 0.85;
                                double high = 1.3;
                                DeepConvertJson dcj = new DeepConvertJson();
                                Ladder laddert = new Ladder();
                                laddert.CpaBidUpper = (s * high).ToString("0");
                                laddert.CpaBidLower = (s * low).ToString("0");
                                dcj.Ladder = laddert;
                                string str = Prilarix.Common.MyJson.SerializeObject(dcj);
                                // This branch sets only DeepConvert and the message and leaves ok
                                // unchanged. The ladder is written only if a later check in this
                                // row returns OK.
                                itemPrice.DeepConvert = str;
                            }
                        }
                        else
                        {
                            DeepConvertJson dcj0 = Prilarix.Common.MyJson.Deserialize<DeepConvertJson>(item[PlanEditorPrice.PriceLadder]);

                            // The ladder's upper bound, parsed as a double and narrowed to float,
                            // becomes the CPC bid the judge checks.
                            itemPrice.CpcBid = Convert.ToSingle(Convert.ToDouble(dcj0.Ladder.CpaBidUpper));
                            ok = prlm.RunPriceMinAndMax(itemPrice);
                        }

                    }
                    else if(modeid == (int)EOptTarget.InLimit && itemPrice.SiteSet== "PRIORITY")//进阶版点击成本上限 普通处理
                    {
                        ok = prlm.RunPriceMinAndMax(itemPrice);
                    }
                    // These checks are separate ifs, not else-ifs, so a later matching check
                    // overwrites the ok value from an earlier branch.
                    if (itemPrice.OptTarget== (int)EOptTarget.DailyCostCapFocus || itemPrice.OptTarget == (int)EOptTarget.ProCPC || itemPrice.OptTarget == (int)EOptTarget.ConsCPCSeriousLoss || itemPrice.OptTarget == (int)EOptTarget.DeepReach)
                    {
                        ok = prlm.RunPriceMinAndMax(itemPrice);
                    }
                    // For UniqueUser, SiteSet is forced to DEFAULT and Trade to DEFAULT unless it
                    // is HZ_XCZZ, HZ_SH or TGSC_JDZT. This lets the judge use the generic price
                    // table.
                    if (itemPrice.OptTarget == (int)EOptTarget.UniqueUser)//精准获量
                    {
                        itemPrice.SiteSet = "DEFAULT";
                        if (itemPrice.Trade != "HZ_XCZZ" && itemPrice.Trade != "HZ_SH" && itemPrice.Trade != "TGSC_JDZT")
                        {
                            itemPrice.Trade = "DEFAULT";
                        }
                        // For type 6 with these target values, the target, trade and siteset are
                        // rewritten to a fixed combination before judging, and the reference
                        // message is set.
                        if (itemPrice.Type == 6 && (itemPrice.OptTarget == 0 || itemPrice.OptTarget == 15 || itemPrice.OptTarget == 100))
                        {
                            prlm.MsgResult = "询盘订单系统推荐-标准版-转化成本上限 参考价格:25-41";
                            itemPrice.OptTarget = 0;
                            itemPrice.Trade = "HZ_XCZZ";
                            itemPrice.SiteSet = "ROTATION";
                            ok = prlm.RunPriceMinAndMax(itemPrice);
                        }
                    }
                    // Only an OK verdict replaces the Objectives JSON with the judged values and
                    // queues an update tag.
                    if (ok == Prilarix.HuiChuan.Views.MessageBoxResult.OK)
                    {
                        ParameterArray updateArray = new ParameterArray();
                        updateArray.Add(PlanEditor.Objectives, itemPrice.GetNewObjectives(), false);

                        Command command = updateArray.ToUpdateCommand(PlanEditor, PlanEditor.PlanId == item[PlanEditor.PlanId]);
                        aCommands.Add(command);
                        if (!BTag.IsUpdateTag(_Index, item))
                        {
                            aCommands.Add(BPlanEditor.InsertTagCommand(item[PlanEditor.PlanId], item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, "UPDATE", item[PlanEditor.Repeat]));
                        }
                        else
                        {
                            // The existing tag is updated with the raw type value 2 and status
                            // "UPDATE", using the overload with an extra empty argument.
                            aCommands.Add(BPlanEditor.UpdateTagCommand(item[PlanEditor.PlanId], 2, "UPDATE", item[PlanEditor.Repeat], ""));
                        }
                    }


                    return true;
                });





                //执行
                if (aCommands != null && aCommands.Count > 0)
                {
                    // A single flush with a progress count of 0; this editor does not split its
                    // commands into chunks.
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", 0);
                }



                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = EStates.Complete;
                }
            }
        }

        /// <summary>
        /// Validates a new CPC bid for each selected plan against price limits. The opt target
        /// comes from the row's PackagingPlan column, and the region, delivery range and audience
        /// come from the first targeting entry. Plans the judge accepts get new Objectives and an
        /// update tag.
        /// </summary>
        public static bool EditorCpcBid(long accId, long aGroupId, List<long> aEditIds, BudgetConvertModel aBudget, MEditPriceItem aItemPrice, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }

            DataReader _reader = BPlan.PlanList(accId, aGroupId, aEditIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();

            DBIndex _Index = new DBIndex();
            try
            {
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    string aLocalStatus = item[PlanEditor.LocalStatus];

                    int modeid = item[PlanEditor.PackagingPlan];
                    int type = item[PlanEditor.Type];     //类型待议
                    string tradecode = item[PlanEditor.Trade];
                    string ocpx = item[PlanEditor.Ocpx];
                    string targeting = item[PlanEditor.Targetings];
                    // Targetings is a JSON list and only element 0 is read, so the row needs at
                    // least one targeting entry.
                    List<Targeting> tar = Prilarix.Common.MyJson.Deserialize<List<Targeting>>(targeting);
                    string regions = tar[0].Regions;
                    int delivery_range = tar[0].DeliveryRange;
                    aItemPrice.OptTarget = modeid;
                    aItemPrice.Delivery_range = delivery_range;
                    aItemPrice.Regions = regions;  //获取原定向区域
                    // CacheKeys selects the price table: type 9 uses FEED9, types 10 and 11 use
                    // FEED10, and type 6 uses "XLT" followed by its audience type. Any other type
                    // keeps the key left by the previous row, because aItemPrice is shared.
                    if (type == 9)
                    {
                        aItemPrice.CacheKeys = "FEED9";
                    }
                    if (type == 10 || type == 11)
                    {
                        aItemPrice.CacheKeys = "FEED10";
                    }
                    if (type == 6)
                    {
                        aItemPrice.Xlt_b = tar[0].XltAudienceType; //不同预期因变量
                        aItemPrice.CacheKeys = "XLT" + aItemPrice.Xlt_b;
                    }

                    Prilarix.HuiChuan.Views.MessageBoxResult ok = Prilarix.HuiChuan.Views.MessageBoxResult.Cancel;
                    // UniqueUser plans are checked with the CPC-bid limit judge. All other targets
                    // go through the target-specific judge, which also takes the budget model.
                    if (modeid == (int)EOptTarget.UniqueUser)//精准获量
                    {
                        ok = PlanPriceJudge.RunPriceCpcbidMinAndMax(aItemPrice);
                    }
                    else //非精准获量
                    {
                        ok = PlanPriceJudge.OptTargetisPriceCpcbidMinAndMax(aItemPrice, aBudget);
                    }
                    // The item and verdict are stored on XLog.CacheObject for each row; later rows
                    // overwrite it.
                    XLog.CacheObject = new { aItemPrice, ok };
                    if (ok == Prilarix.HuiChuan.Views.MessageBoxResult.OK)
                    {
                        ParameterArray updateArray = new ParameterArray();
                        updateArray.Add(PlanEditor.Objectives, aItemPrice.GetNewObjectives(), false);

                        Command command = updateArray.ToUpdateCommand(PlanEditor, PlanEditor.PlanId == item[PlanEditor.PlanId]);
                        aCommands.Add(command);
                        if (!BTag.IsUpdateTag(_Index, item))
                        {
                            aCommands.Add(BPlanEditor.InsertTagCommand(item[PlanEditor.PlanId], item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, "UPDATE", item[PlanEditor.Repeat]));
                        }
                        else
                        {
                            aCommands.Add(BPlanEditor.UpdateTagCommand(item[PlanEditor.PlanId], 2, "UPDATE", item[PlanEditor.Repeat], ""));
                        }
                    }
                    return true;
                });

                //执行
                if (aCommands != null && aCommands.Count > 0)
                {
                    // All accepted plans are written in one flush after the reader completes, with
                    // a progress count of 0.
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(_Index, aCommands, aProgress, "编辑中...", 0);
                }

                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = EStates.Complete;
                }
            }
        }

        #endregion

        #region 日预算、出价 上下限调控
        /// <summary>
        /// Budget and bid upper/lower limit control for one package is handled entirely by
        /// BPlanEditor.
        /// </summary>
        public static bool EditorPriceObjective(long aPackageId, Prilarix.HuiChuan.Model.BudgetModel aBudget, Prilarix.Common.Progress aProgress)
        {
            return BPlanEditor.EditorPriceObjective(aPackageId, aBudget, aProgress);
        }

        #endregion

        #region 编辑预算

        /// <summary>
        /// Passes a caller name to BPlanEditor.EditorBudget. For example, a Progress whose
        /// Parameter is "Api3" wins over the default "EditorBudget", and a blank Progress.Parameter
        /// falls back to the parameter argument.
        /// </summary>
        public static bool EditorBudget(List<long> aIds, Prilarix.ExControl.EditBudgetModel aModel, Progress aProgress, string parameter = "EditorBudget")
        {
            //优先从aProgress获取（Api3调用信息），否则使用parameter
            string callerName = aProgress?.Parameter ?? "";
            if (string.IsNullOrWhiteSpace(callerName))
            {
                callerName = parameter ?? "";
            }
            return BPlanEditor.EditorBudget(aIds, aModel, aProgress, callerName);
        }

        #endregion

        #region 流量控制
        /// <summary>
        /// Convenience overload that sends no WeChat-double flag and an empty dynamic budget.
        /// </summary>
        public static bool EditorFlowControl(EBudgetType aBudgetType, EBudgetMode aBudgetMode, List<long> aIds, Progress aProgress)
        {
            return EditorFlowControl(aBudgetType, aBudgetMode, aIds, false, "", aProgress);
        }

        /// <summary>
        /// Passes every argument, including the caller name, unchanged to
        /// BPlanEditor.EditorFlowControl.
        /// </summary>
        public static bool EditorFlowControl(EBudgetType aBudgetType, EBudgetMode aBudgetMode, List<long> aIds, bool aWxDouble, string aDynamicBudget, Progress aProgress, string callerName = "EditorFlowControl")
        {
            return BPlanEditor.EditorFlowControl(aBudgetType, aBudgetMode, aIds, aWxDouble, aDynamicBudget, aProgress, callerName);
        }
        #endregion

        #region 撤诉
        /// <summary>
        /// Withdraws appeals for the given plans through the SDK. A single ID uses the per-plan
        /// call, and several IDs use one batch call built on the major framework. A null or empty
        /// list sends nothing and still returns true.
        /// </summary>
        public static bool EditorWithdrawAppeal(List<long> aIds, Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }
            try
            {
                if (aIds != null && aIds.Count > 0)
                {
                    if (aIds.Count == 1)
                    {
                        // The SDK result string goes to the report log with a count of 1, and then
                        // to Progress.Result.
                        string aResult = Prilarix.HuiChuan.Sdk.SdkHelper.WithdrawAppeal(aIds[0]);

                        BReportLog.Insert(BConfiger.ReportAccId, aResult, 1, "Plan", EOperateType.CheXiao);

                        // 添加撤回成功日志
                        BLogHelper.AddSuccessLog($"计划{aIds[0]}撤回成功");

                        if (aProgress != null)
                        {
                            aProgress.Result = MyConvert.ConvertStr(aResult, aResult);
                        }
                    }
                    else
                    {
                        // The batch call needs the framework object from the SDK helper singleton;
                        // the logged count is the number of IDs sent.
                        QuaveNor.Lanmenia.Model.ConstructionFramwork aFramWork = Prilarix.HuiChuan.Imiddler.BSdkHelper.GetInstance().GetMajorFramwork();
                        string aResult = Prilarix.HuiChuan.Sdk.SdkHelper.WithdrawAppeal(aFramWork, aIds);
                        BReportLog.Insert(BConfiger.ReportAccId, aResult, aIds.Count, "Plan", EOperateType.CheXiao);

                        // 添加批量撤回成功日志
                        BLogHelper.AddSuccessLog($"批量撤回计划成功，共{aIds.Count}个");

                        if (aProgress != null)
                        {
                            aProgress.Result = MyConvert.ConvertStr(aResult, aResult);
                        }
                    }
                }

                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = EStates.Complete;
                }
            }

        }

        #endregion

        #region 使用天数计算 
        /// <summary>
        /// Recalculates objective activity for each selected plan. BPlanEditor.ObjectiveIsEditor
        /// appends any commands to aCommands itself and reports whether the plan was edited.
        /// </summary>
        public static bool EditorActivity(WordCommonEditModel wordCommonEditModel, List<long> aIds, Prilarix.Common.Progress aProgress)
        {
            if (aProgress != null)
            {
                aProgress.States = EStates.Running;
            }
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            DataReader _reader = PlanList(wordCommonEditModel.AccId, wordCommonEditModel.GroupId, aIds);
            if (aProgress != null)
            {
                aProgress.Total = _reader.RecordCount;
            }

            List<Command> aCommands = new List<Command>();

            
            try
            {
                _reader.Handle(item =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    
                    // A group ID is recorded only for plans that ObjectiveIsEditor edited; rows it
                    // rejects add nothing to the result.
                    if (BPlanEditor.ObjectiveIsEditor(item, wordCommonEditModel, aCommands))
                    {
                        long aGroupId = item[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                        _ParentIds.Add(aGroupId);                   
                     
                    }
                    return true;
                });

                if (aCommands != null && aCommands.Count > 0)
                {
                    // One flush at the end through the ExCommand overload without a DBIndex; no
                    // intermediate chunks are sent.
                    Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(aCommands, aProgress, "编辑中...", 0);
                }

                if (aProgress != null)
                {
                    aProgress.Result = ConvertUtils.ConvertStr(_ParentIds.Distinct().ToList());
                }

                return true;
            }
            finally
            {
                if (aProgress != null)
                {
                    aProgress.States = Common.EStates.Complete;
                }
            }
        }
        #endregion

        /// <summary>
        /// Selects plans by account, group and a local-status value; this overload forwards to
        /// BPlanEditor.
        /// </summary>
        public static DataReader PlanList(long aAccId, long aGroupId, string aLocalStatus)
        {
            return BPlanEditor.PlanList(aAccId, aGroupId, aLocalStatus);
        }

        /// <summary>
        /// Selects plans by account, group and explicit IDs; all batch editors in this class read
        /// through this overload.
        /// </summary>
        public static DataReader PlanList(long aAccId, long aGroupId, List<long> aIds)
        {
            return BPlanEditor.PlanList(aAccId, aGroupId, aIds);
        }

        /// <summary>
        /// Returns plan info models for one group of the account, straight from BPlanEditor.
        /// </summary>
        public static List<PlanInfoModel> GetPlanList(long aAccId, long aGroupId)
        {
            return BPlanEditor.GetPlanList(aAccId, aGroupId);
        }

        private sealed partial class GroupTagContext
        {
            /// <summary>
            /// Prepares one plan row. It clears the conversion, bid and app fields on the plan and
            /// objective rows and sets the type and platform from the context's aType. It then
            /// rebuilds the local status from fresh validation, queues the plan, objective and tag
            /// updates, and hands them to BTag.ExequteCommand.
            /// </summary>
            internal bool ProcessPlan(DataReaderItem item)
            {
                // Each column listed here is written back. A null or 0 means the column is
                // cleared, and Objectives and Targetings stay null unless their JSON yields a
                // first entry.
                Dictionary<Column, object> planValues = new Dictionary<Column, object>()
                {
                    { PlanEditor.ConvertInfoType, null },
                    { PlanEditor.FirstConvertBid, 0 },
                    { PlanEditor.FirstConvertType, null },
                    { PlanEditor.SecondConvertBid, 0 },
                    { PlanEditor.SecondConvertType, null },
                    { PlanEditor.CpcBid, 0 },
                    { PlanEditor.Objectives, null },
                    { PlanEditor.Targetings, null },
                    { PlanEditor.Type, (int)aType }
                };
                // Every objective-table column is cleared, except TargetUrl and SiteId, which are
                // restored from the first objective below when it exists.
                Dictionary<Column, object> objectiveValues = new Dictionary<Column, object>()
                {
                    { PlanEditorObjective.AppKey, null },
                    { PlanEditorObjective.PackageKey, null },
                    { PlanEditorObjective.AppName, null },
                    { PlanEditorObjective.ConvertType, null },
                    { PlanEditorObjective.AdConvertId, null },
                    { PlanEditorObjective.DeepConvertType, null },
                    { PlanEditorObjective.DownloadUrl, null },
                    { PlanEditorObjective.PackageName, null },
                    { PlanEditorObjective.VersionName, null },
                    { PlanEditorObjective.Developer, null },
                    { PlanEditorObjective.Permission, null },
                    { PlanEditorObjective.Privacy, null },
                    { PlanEditorObjective.AppUpdateTime, null },
                    { PlanEditorObjective.AppLogo, null },
                    { PlanEditorObjective.AppLogoMd5, null },
                    { PlanEditorObjective.TargetUrl, null },
                    { PlanEditorObjective.SiteId, null }
                };

                Objective[] objectives = Prilarix.Common.MyJson.Deserialize<Objective[]>((string)item[PlanEditor.Objectives]);
                // Only the first objective is cleaned; the other entries in the array are
                // serialised back unchanged.
                if (objectives != null && objectives.Length != 0 && objectives[0] != null)
                {
                    objectives[0].AppKey = null;
                    objectives[0].PackageKey = null;
                    objectives[0].AppName = null;
                    objectives[0].ConvertType = null;
                    objectives[0].AdConvertId = null;
                    objectives[0].DeepConvertType = null;
                    objectives[0].DownloadUrl = null;
                    objectives[0].PackageName = null;
                    objectives[0].VersionName = null;
                    objectives[0].Developer = null;
                    objectives[0].Permission = null;
                    objectives[0].Privacy = null;
                    objectives[0].UpdateTime = null;
                    objectives[0].AppLogo = null;
                    // The cleaned JSON replaces the null default, so the Objectives column keeps
                    // the remaining settings such as the target URL.
                    planValues[PlanEditor.Objectives] = Prilarix.Common.MyJson.SerializeObject(objectives, "");
                    objectiveValues[PlanEditorObjective.TargetUrl] = objectives[0].TargetUrl;
                    objectiveValues[PlanEditorObjective.SiteId] = objectives[0].SiteId;
                }

                // The first targeting entry loses its targeting package ID, and both platform
                // fields are set from the context's type through GetPlatformKeyword.
                Targeting[] targetings = Prilarix.Common.MyJson.Deserialize<Targeting[]>((string)item[PlanEditor.Targetings]);
                if (targetings != null && targetings.Length != 0)
                {
                    targetings[0].TargetingPackageId = 0L;
                    targetings[0].platformKeyword = GetPlatformKeyword((int)aType);
                    targetings[0].Platform = GetPlatformKeyword((int)aType);
                    planValues[PlanEditor.Targetings] = Prilarix.Common.MyJson.SerializeObject(targetings, "");
                }

                int optTarget = item[PlanEditor.OptTarget];
                // An empty list is the default when the LocalStatus JSON cannot be read, so the
                // steps below always work on a list.
                List<LocalStatusModel> localStatus = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[PlanEditor.LocalStatus], new List<LocalStatusModel>());

                // Status entries for every column being rewritten are removed first. Old errors on
                // cleared columns disappear, and only what validation finds now is added back.
                List<string> validNames = planValues.Keys.Select(p => p.Name).ToList();
                localStatus.RemoveAll(p => validNames.Contains(p.ColumnName));
                validNames = objectiveValues.Keys.Select(p => p.Name).ToList();
                localStatus.RemoveAll(p => validNames.Contains(p.ColumnName));

                // Plan and objective values are validated separately against the context's account
                // and the row's optimisation target, and the two result lists are merged.
                List<ValidResult> planResults = PlanValid.ValidColumns(planValues, AccountId, (EOptTarget)optTarget);
                List<ValidResult> objectiveResults = PlanValid.ValidObjective(AccountId, objectiveValues, aType, (EOptTarget)optTarget);
                // Either validator may return null; both are treated as returning no results.
                if (planResults == null)
                {
                    planResults = new List<ValidResult>();
                }
                if (objectiveResults != null && objectiveResults.Count > 0)
                {
                    planResults.AddRange(objectiveResults);
                }

                if (planResults.Count > 0)
                {
                    foreach (ValidResult result in planResults)
                    {
                        // Each validation result is merged into the status list under its column
                        // name.
                        localStatus = ValidCommon.GetLocalStatusModel(result, localStatus, result.ColumnName);
                    }
                }

                // LocalStatus is added after validation, so it is not among the cleared columns
                // above but is still written in the same plan update.
                planValues.Add(PlanEditor.LocalStatus, Prilarix.Common.MyJson.SerializeObject(localStatus, ""));
                long planId = item[PlanEditor.PlanId];

                ParameterArray planParameters = new ParameterArray();
                foreach (Column column in planValues.Keys)
                {
                    // BTag.AddPara turns each column and value pair into a parameter; the plan and
                    // objective updates are both filtered by the plan ID.
                    BTag.AddPara(column, planValues[column], ref planParameters);
                }
                Command planCommand = PlanEditor.Update(planParameters.ToArray());
                planCommand.WhereBuilder = PlanEditor.PlanId == planId;
                _commands.Add(planCommand);

                ParameterArray objectiveParameters = new ParameterArray();
                foreach (Column column in objectiveValues.Keys)
                {
                    BTag.AddPara(column, objectiveValues[column], ref objectiveParameters);
                }
                Command objectiveCommand = PlanEditorObjective.Update(objectiveParameters.ToArray());
                objectiveCommand.WhereBuilder = PlanEditorObjective.PlanId == planId;
                _commands.Add(objectiveCommand);

                // The tag row that matches the plan, the context's group and data type 3 gets the
                // same rebuilt status JSON as the plan row.
                Command tagCommand = Tag.Update(Tag.LocalStatus == Prilarix.Common.MyJson.SerializeObject(localStatus, ""));
                tagCommand.WhereBuilder = Tag.Id == planId & Tag.GroupID == aGroupId & Tag.DataTypes == 3;
                _commands.Add(tagCommand);

                // The queued commands and the shared index are passed to BTag.ExequteCommand with
                // a limit of 10000 after each plan is processed.
                BTag.ExequteCommand(_commands, _index, 10000);
                return true;
            }
        }
    }
}
