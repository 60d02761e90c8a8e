/*
 * Handles the per-row edit actions of the fast-add grid. Most handlers follow the same steps: log
 * a show tracking event, build an editor module, and preload it only when exactly one row is
 * selected. They then show it as a modal popup and, on confirmation, write the result to every
 * selected row, often also to each row's nested ideas, before calling Verify and logging a save
 * event. Exceptions are caught and logged, so a failed edit never leaves the handler. The idea and
 * video dialogs share Win_ClickSubmit, which supplies account ids from the current
 * ListSelectedItems.
 */
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Feed.Lanmenia.Idea;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Model;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using Newtonsoft.Json.Linq;
// The row's plan and schedule (MFastAdd.Plan), the client's show modes (Default, Accuracy) and the schedule popup.
using PlanEdit = QuaveNor.Feed.Lanmenia.Model.PlanEdit;
using ScheduleType = QuaveNor.Feed.Lanmenia.Model.ScheduleType;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using ModuleScheduleNew = Prilarix.LanmeNia.Client.Controls.ModuleScheduleNew;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// Shows the targeting dialog and, on confirmation, passes the chosen nullable flag with
        /// each selected row to aSetData, which decides where the value is stored. If aSetData is
        /// null, confirming only logs tracking. isAll only calls ChangeItemText on the module.
        /// </summary>
        private void AutoTargetingClick(string aTitle, bool? aAutoTarget, List<MFastAdd> aSelectedItems, Action<bool?, MFastAdd> aSetData, bool isAll = false)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.定向设置);

                var module = new ModuleAutoTargeting();
                if (isAll)
                {
                    module.ChangeItemText();
                }
                // Only a single selection preloads the row's current value; with several rows the
                // module starts from its own default, so confirming overwrites all of them with
                // one value.
                if (aSelectedItems.Count == 1)
                {
                    module.SetValue(aAutoTarget);
                }

                if (ShellWindow.PopupShowDialog(aTitle, module, GetWindow(this)))
                {
                    // The flag is tri-state, and a null choice is forwarded unchanged to every
                    // row.
                    var bret = module.Result.Data;
                    for (int i = 0; i < aSelectedItems.Count; i++)
                    {
                        aSetData?.Invoke(bret, aSelectedItems[i]);
                    }
                    TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002001, "保存", "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }

        /// <summary>
        /// Maps 0 to 3 to the channel labels; any other value, negative ones included, falls back
        /// to the same label as 0. For example, 2 gives ChannelXinxiliu and 7 gives
        /// ChannelQuanXuan.
        /// </summary>
        private string GetAddChannelStr(int aValue)
        {
            switch (aValue)
            {
                case 0: return FastAddManager.ChannelQuanXuan;
                case 1: return FastAddManager.ChannelSousuo;
                case 2: return FastAddManager.ChannelXinxiliu;
                case 3: return FastAddManager.ChannelBoth;
            }
            return FastAddManager.ChannelQuanXuan;
        }

        /// <summary>
        /// Edits a row's delivery date range and time slots, stores them in Plan.Schedule, and sets
        /// the VPlanDate and VPlanTime display texts.
        /// </summary>
        private void PlanClick(List<MFastAdd> aSelectedItems)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.投放设置);

                var module = new ModuleScheduleNew();
                #region 赋值
                if (aSelectedItems.Count == 1)
                {
                    // PlanNullToModuleValue returns null when the row has no plan or schedule, so
                    // the module then receives null.
                    module.SetValue(PlanNullToModuleValue(aSelectedItems[0]));
                }
                else
                {
                    // Multi-row edits start with the far-future end date that the save path below
                    // reads as long-term delivery, and with no time slots.
                    module.SetValue(new ModuleScheduleValue()
                    {
                        EndDate = new DateTime(2099, 1, 1),
                        Schedules = null,
                    });
                }
                #endregion

                if (ShellWindow.PopupShowDialog("计划投放时间", module, GetWindow(this)))
                {
                    #region 保存
                    // A null Schedules means no slot was chosen: the user is told date and time
                    // are required, and no row changes. An empty array passes this check.
                    if (module.Result.Data == null || module.Result.Data.Schedules == null)
                    {
                        CustomMessageBox.ShowInfo("投放日期和时间为必填项，请设置。", "提示", false);
                        return;
                    }
                    var mv = module.Result.Data;
                    // Builds the "begin 至 end" range text. A missing date leaves that side of the
                    // text empty.
                    var date = mv.BeginDate?.ToString("yyyy-MM-dd") + " 至 " + mv.EndDate?.ToString("yyyy-MM-dd");
                    // An end date on the far-future day replaces the range text with the long-term
                    // label, whatever the begin date is.
                    if (mv.EndDate?.Date == new DateTime(2099, 1, 1)) { date = "长期投放"; }
                    // The serialized slots only choose the display text; the stored schedule is
                    // built separately from mv.Schedules below.
                    var planTime = MyJson.SerializeObject(mv.Schedules);
                    var time = "自定义投放";
                    if (planTime.ToLower().Equals("{\"DayHour\":\"W097058M24ZL\",\"Begin\":0,\"End\":2}")) { time = "全部时段"; }
                    if (time.Equals("{}")) { time = "全部时段"; }
                    // An empty slot array serializes to "[]" and is shown as all time slots.
                    // Otherwise the label stays as custom delivery.
                    if (planTime.ToLower().Equals("[]")) { time = "全部时段"; }//投放时段是空值,需要改为： 全部时段;否则
                    foreach (var selectedItem in aSelectedItems)
                    {
                        selectedItem.VPlanDate = date;
                        selectedItem.VPlanTime = time;
                        // Rows that never had a plan get new Plan and Schedule objects, so the
                        // assignments below cannot hit null.
                        if (selectedItem.Plan == null) { selectedItem.Plan = new PlanEdit(); }
                        if (selectedItem.Plan.Schedule == null) { selectedItem.Plan.Schedule = new ScheduleType(); }
                        selectedItem.Plan.Schedule.StartDate = mv.BeginDate;
                        selectedItem.Plan.Schedule.EndDate = mv.EndDate;
                        // Each row gets a new array filled with Copy of each slot rather than a
                        // reference to the dialog's own array.
                        selectedItem.Plan.Schedule.Schedule = new PlanSchedule[mv.Schedules.Length];
                        for (int i = 0; i < mv.Schedules.Length; i++)
                        {
                            selectedItem.Plan.Schedule.Schedule[i] = mv.Schedules[i].Copy();
                        }
                        // Verify runs after all plan fields are set, so it sees the final values
                        // of the row.
                        selectedItem.Verify();
                    }
                    #endregion
                    TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002001, "保存", "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }
        /// <summary>
        /// 将MFastAdd对应的 ScheduleType对象 转换成 ModuleScheduleValue 对象 快速添加计划排期使用
        /// </summary>
        /// <param name="mFastAdd"></param>
        private ModuleScheduleValue PlanNullToModuleValue(MFastAdd mFastAdd)
        {
            try
            {
                // Any missing link in the Plan → Schedule chain yields null rather than a partial
                // value.
                if (mFastAdd == null || mFastAdd.Plan == null || mFastAdd.Plan.Schedule == null)
                {
                    return null;
                }

                // StartDate and EndDate are nullable and read with .Value, so a missing date
                // throws and the catch below returns null. The row's own Schedule array is handed
                // to the module as is.
                return new ModuleScheduleValue()
                {
                    BeginDate = mFastAdd.Plan.Schedule.StartDate.Value,
                    EndDate = mFastAdd.Plan.Schedule.EndDate.Value,
                    Schedules = mFastAdd.Plan.Schedule.Schedule,
                };
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
                return null;
            }
        }


        /// <summary>
        /// Region here is carried by the show mode. A stored text equal to 精准 preselects Accuracy;
        /// any other text, or null, preselects Default.
        /// </summary>
        private void RegionClick(List<MFastAdd> aSelectedItems)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.推广地域);

                var module = new ModuleShowMode();
                if (aSelectedItems.Count == 1)
                {
                    EShowMode mValue = EShowMode.Default;
                    if (aSelectedItems[0].ShowMode != null && aSelectedItems[0].ShowMode.Equals("精准"))
                    {
                        mValue = EShowMode.Accuracy;
                    }
                    module.SetValue(mValue);
                }
                if (ShellWindow.PopupShowDialog("设置推广地域", module, GetWindow(this)))
                {
                    var mValue = module.Result.Data;
                    // The row stores the mode's attached text, while each idea stores the enum as
                    // an int. Both come from the same choice.
                    var showModeStr = mValue.GetAttachBinderData();
                    foreach (var selectedItem in aSelectedItems)
                    {
                        selectedItem.ShowMode = showModeStr;
                        // Verify runs only for rows that have ideas; rows without ideas get the
                        // new text but no re-check.
                        if (selectedItem.Idea != null && selectedItem.Idea.Count > 0)
                        {
                            selectedItem.Idea.ForEach(v => v.ShowMode = (int)mValue);
                            selectedItem.Verify();
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002001, "保存", "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }

        /// <summary>
        /// Edits click-monitor URLs. The module receives a one-element list holding the single
        /// row's current URL.
        /// </summary>
        private void ClickMonitorUrlClick(List<MFastAdd> aSelectedItems)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.点击监控链接);

                var module = new ModuleClickMonitorUrl();
                if (aSelectedItems.Count == 1)
                {
                    module.SetValue(new List<string>() { aSelectedItems[0].ClickMonitorUrl });
                }
                if (ShellWindow.PopupShowDialog("推广链接监测服务", module, GetWindow(this)))
                {
                    // Nothing changes unless the result is Success and carries a list.
                    if (module.Result == null || module.Result.State != ResultState.Success || module.Result.Data == null)
                    {
                        return;
                    }
                    var urlList = module.Result.Data;
                    // A single URL is applied to every selected row and all their ideas. Otherwise
                    // URLs are matched to rows by index: with three rows and three URLs,
                    // urlList[1] goes to aSelectedItems[1] and its ideas.
                    if (urlList.Count == 1)
                    {
                        foreach (var item in aSelectedItems)
                        {
                            item.ClickMonitorUrl = urlList[0];
                            foreach (var idea in item.Idea)
                            {
                                idea.ClickMonitorUrl = urlList[0];
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < urlList.Count; i++)
                        {
                            aSelectedItems[i].ClickMonitorUrl = urlList[i];
                            foreach (var idea in aSelectedItems[i].Idea)
                            {
                                idea.ClickMonitorUrl = urlList[i];
                            }
                        }
                        TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002001, "保存", "");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }

        /// <summary>
        /// Batch idea editing requires one IdeaType across the selection. Procedural ideas use
        /// their own dialog and are written back through AssignmentIdeaProperties. Other types open
        /// ModuleFastIdeaContent, whose result is not written to the rows in this method.
        /// </summary>
        private void IdeaClick(List<MFastAdd> aSelectedItems, bool aDefaultSelect = false)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.维护创意);

                if (aSelectedItems.Count > 1)
                {
                    // Grouping by IdeaType counts distinct types; two plain rows plus one
                    // procedural row give two groups and abort with a message.
                    var ideaTypeCount = aSelectedItems.GroupBy(item => item.IdeaType).Count();
                    if (ideaTypeCount > 1)
                    {
                        JwMessageBox.Show("选中的创意类型不一致，不能同时批量维护创意");
                        return;
                    }
                }

                // Once the check above passes, the first row's type stands for the whole
                // selection.
                if (aSelectedItems[0].IdeaType == EIdeaType.ProceduralIdea)
                {
                    var pwin = new ProceduralIdeaContent() { Width = 820, Height = 400 };
                    // The delegate reads ListSelectedItems when it is invoked, not when it is
                    // attached, so it reflects the grid selection at that moment.
                    pwin.GetAccIdsFunc += () => { return ListSelectedItems?.Select(f => MyConvert.ToLong(f.AccountId)).ToList(); };
                    if (aSelectedItems.Count == 1)
                    {
                        pwin.SetValue(aSelectedItems[0].ProceduralIdeaItem);
                    }
                    if (ShellWindow.PopupShowDialog("维护创意内容", pwin, GetWindow(this)))
                    {
                        var result = pwin.Result;
                        if (result == null || result.Data == null) { return; }
                        AssignmentIdeaProperties(aSelectedItems, result.Data);
                    }
                    return;
                }

                // The first row's objective is taken when it has a value. For several rows,
                // VCustomType must match across all of them first.
                EObjectiveType? objective = aSelectedItems[0].VObjective;
                if (aSelectedItems.Count > 1)
                {
                    if (aSelectedItems.Select(item => item.VCustomType).Distinct().Count() != 1)
                    {
                        JwMessageBox.Show("不同蓝图的提示，不能同时批量维护创意");
                        return;
                    }
                    // Only when the first row has no objective are the rows grouped by VObjective,
                    // and they must all agree.
                    if (!objective.HasValue)
                    {
                        int transOrsmart = aSelectedItems.GroupBy(item => item.VObjective).Count();
                        if (transOrsmart > 1)
                        {
                            JwMessageBox.Show("不同投放目的的提示，不能同时批量维护创意");
                            return;
                        }
                        objective = aSelectedItems[0].VObjective;
                    }
                }

                var win = new ModuleFastIdeaContent();
                win.mObjectiveType = objective.Value;
                win.ShowLocalVideo(true);
                win.ClickSubmit += Win_ClickSubmit;
                // Only the first row's account goes into DicSelectedAccs. The ClickSubmit callback
                // returns the accounts of the whole grid selection.
                long accid = MyConvert.ToLong(aSelectedItems[0].AccountId);
                win.DicSelectedAccs = new Dictionary<long, string>()
                {
                    { accid,aSelectedItems[0].AccName }
                };
                List<IdeaGridItem> ideaList = new List<IdeaGridItem>();
                foreach (var item in aSelectedItems)
                {
                    if (item.IdeaGridItems != null && item.IdeaGridItems.Count > 0)
                    {
                        // Ideas from all selected rows are pooled into one list as ClonesTo
                        // results, so the editor shows them together.
                        ideaList.AddRange(item.IdeaGridItems.Select(v => v.ClonesTo<IdeaGridItem>()).ToList());
                    }
                }
                // With no ideas, the module keeps its initial content.
                if (ideaList.Any())
                {
                    win.SetValue(ideaList);
                }
                ShellWindow.PopupShowDialog("维护创意内容", win, GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }
        /// <summary>
        /// Each row gets its own Clone of the procedural item plus the shared content text, then
        /// Verify is called.
        /// </summary>
        void AssignmentIdeaProperties(List<MFastAdd> aSelectedItems, ProceduralIdeaGridItem aData)
        {
            try
            {
                foreach (var item in aSelectedItems)
                {
                    item.ProceduralIdeaItem = aData.Clone();
                    item.IdeaContentStr = aData.IdeaContentStr;
                    item.Verify();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }
        /// <summary>
        /// Returns account ids for the current grid selection through MyConvert.ToLong, or null
        /// when ListSelectedItems is null. Duplicates are kept, unlike the Distinct list in
        /// IdeaLogoClick.
        /// </summary>
        List<long> Win_ClickSubmit()
        {
            var v = ListSelectedItems;
            if (v == null)
            {
                return null;
            }
            return v.Select(f => MyConvert.ToLong(f.AccountId)).ToList();
        }
        private void IdeaLogoClick(List<MFastAdd> aSelectedItems)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.创意LOGO);

                var module = new ModuleFastIdeaLogo();
                // Distinct ids let the logo picker see each account once; three rows on two
                // accounts give two ids.
                List<long> alist = aSelectedItems.Select(v => MyConvert.ToLong(v.AccountId)).Distinct().ToList();
                if (aSelectedItems.Count == 1)
                {
                    module.SetValue(aSelectedItems[0].IdeaLogoId);
                }
                module.SetAccountId(alist);
                if (ShellWindow.PopupShowDialog("选择创意LOGO", module, GetWindow(this)))
                {
                    var mValue = module.Result.Data;
                    for (int i = 0; i < aSelectedItems.Count; i++)
                    {
                        aSelectedItems[i].IdeaLogo = mValue.LogoName;
                        aSelectedItems[i].IdeaLogoId = mValue.LogoId;
                        // Rows without idea lists still receive the logo name and id.
                        if (aSelectedItems[i].IdeaGridItems != null)
                        {
                            foreach (var item in aSelectedItems[i].IdeaGridItems)
                            {
                                item.LogoId = mValue.LogoId;
                                item.LogoPath = mValue.ImagePath;
                            }
                        }
                        aSelectedItems[i].Verify();
                    }
                    TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002001, "保存", "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }

        /// <summary>
        /// Edits industry, labels and CommonSource. The single-row preload converts the stored
        /// industry text with FastAddManager.ConvertIndustry for that row's account.
        /// </summary>
        private void IndustryAndLabelClick(List<MFastAdd> aSelectedItems)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.行业及标签);

                #region 加载控件
                var module = new ModuleIdeaTagInterest();
                module.LoadInitData();
                module.Height = 445;
                module.Width = 500;
                #endregion

                #region 复制
                if (aSelectedItems.Count == 1)
                {
                    var accid = MyConvert.ToLong(aSelectedItems[0].AccountId);

                    int[] industryValues = FastAddManager.ConvertIndustry(accid, aSelectedItems[0].Industry);
                    // Stored labels are split on ';', and an empty string becomes a null array
                    // instead of one empty label.
                    module.SetValue(new IdeaTagItem()
                    {
                        Label = string.IsNullOrEmpty(aSelectedItems[0].IdeaLabel) ? null : aSelectedItems[0].IdeaLabel.Split(new char[] { ';' }),
                        Industry = industryValues,
                        CommonSource = aSelectedItems[0].CommonSource,
                    });
                }
                #endregion

                if (ShellWindow.PopupShowDialog("设置行业及标签", module, GetWindow(this)))
                {
                    var data = module.Result.Data;
                    if (data == null) { return; }
                    try
                    {
                        // Null or empty arrays become empty strings; otherwise they are joined
                        // with ';', the same separator used for preloading. For example, labels
                        // {"a","b"} become "a;b".
                        var strInsust = data.IndustryNames == null || data.IndustryNames.Length == 0 ? "" : string.Join(";", data.IndustryNames);
                        var strLabel = data.Label == null || data.Label.Length == 0 ? "" : string.Join(";", data.Label);
                        foreach (var item in aSelectedItems)
                        {
                            // The row keeps the descriptive text, joined industry names and joined
                            // labels. Its ideas below get the raw Industry and Label arrays
                            // instead.
                            item.IndustryAndLabel = data.Descript;
                            item.Industry = strInsust;
                            item.IdeaLabel = strLabel;
                            item.CommonSource = data.CommonSource;
                            if (item.IdeaGridItems != null)
                            {
                                foreach (var idea in item.IdeaGridItems)
                                {
                                    idea.Industry = data.Industry;
                                    idea.Label = data.Label;
                                    idea.CommonSource = data.CommonSource;
                                }
                            }
                            item.Verify();
                        }
                        TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002001, "保存", "");
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs write-back failures under the same label as the
                        // outer catch, which covers loading and the dialog.
                        LogHelper.Logger.Error("设置行业与标签", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("设置行业与标签", ex);
            }
        }

        /// <summary>
        /// Opens a text-input dialog prefilled with the first selected row's SchemeUrl, using the
        /// batch-replace-video title. The dialog's result is not read here; only the shared
        /// Win_ClickSubmit callback connects it to the selected accounts.
        /// </summary>
        private void UpdateVideoClick(List<MFastAdd> aSelected)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGridClick, 3002000, "显示", TrackingClickName.Add.FastAdd.DataGridClick.替换视频);

                var win = new ModuleName();
                win.SetTipName(TrackingClickName.Add.FastAdd.DataGridClick.批量替换视频, 1024, true, false, "请输入视频链接地址");
                win.ClickSubmit += Win_ClickSubmit;
                win.SetValue(aSelected[0].SchemeUrl);
                ShellWindow.PopupShowDialog(TrackingClickName.Add.FastAdd.DataGridClick.批量替换视频, win, GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ex", ex);
            }
        }
    }
}
