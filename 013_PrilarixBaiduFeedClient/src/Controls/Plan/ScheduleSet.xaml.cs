/*
 * Edits a weekly 7-by-24 hour grid for plans and pushes the chosen hours to every plan the caller
 * selects. When a plan item is given, construction loads that plan's stored schedule on a worker
 * thread and paints it into Schedule_Selector on the UI thread, selecting all hours when nothing
 * usable is stored. OK reads the grid into a PlanScheduleContext on the UI thread, then a worker
 * asks the selection callback for target plans and runs a progress job. That job sends updates in
 * batches capped per platform, writes each batch's results to a timestamped CSV and finally calls
 * the refresh callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Login;
using QuaveNor;
using QuaveNor.Common;
using QuaveNor.Models;
using log4net;
using Logging;
using ScheduleCell = Prilarix.Editor.BaiduSEM.Client.Controls.Scheduled;

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    public partial class ScheduleSet
    {
        /// <summary>
        /// Carries what the OK handler collects on the UI thread, the schedule rows and the owning
        /// window, so the worker thread can use them without touching controls.
        /// </summary>
        internal class PlanScheduleContext
        {
            public int IsHourType { get; set; }
            public PlanScheduleModel[] Schedule { get; set; }
            public Window MyWindow { get; set; }
        }

        /// <summary>
        /// Supplies the plans to update, grouped by platform and account; each key is passed to
        /// CreateEditor as a plan id. It is called from the worker thread.
        /// </summary>
        private readonly Func<List<SelectedIndex<long>>> _action;
        private readonly PlanItem _item;

        /// <summary>
        /// Called once after every group has been sent, before the completion summary is shown.
        /// </summary>
        private readonly Action _freshAction;

        public ScheduleSet(Func<List<SelectedIndex<long>>> action, Action fresh, PlanItem sitem)
        {
            InitializeComponent();
            _action = action;
            _item = sitem;
            _freshAction = fresh;
            Init();
        }

        private void Init()
        {
            Button_All.Click += ButtonALL_OnClick;
            Button_ReSet.Click += ButtonReSet_OnClick;
            Button_WeekEnd.Click += ButtonWeekEnd_OnClick;
            Button_WorkDay.Click += ButtonWorkDay_OnClick;
            Button_Ok.Click += ButtonOk_Click;
            Button_Close.Click += ButtonClose_Click;
            // Without a plan item nothing is loaded and the grid keeps its initial state.
            if (_item is null) return;
            ThreadPoolHelper.Work(() =>
            {
                try
                {
                    // Runs on a worker thread, so each change to Schedule_Selector is marshalled
                    // back through InvokeHelper.BeginInvoke.
                    var schedule = BPlan.GetPlan(_item.platid, _item.accountid,
                        _item.planid, Prilarix.Data.FeedBaiduFeed.Plan.Schedule);
                    // A missing schedule is shown as every hour selected, which matches how a
                    // fully selected grid is saved as an empty array.
                    if (schedule is null)
                    {
                        InvokeHelper.BeginInvoke(new Action(() =>
                        {
                            Schedule_Selector.SelectAll();
                        }), this, true, DispatcherPriority.Normal);
                        return;
                    }

                    var val = MyJson.Deserialize<PlanScheduleModel[]>(schedule.ToString());
                    if (val is null || val.Length == 0)
                    {
                        InvokeHelper.BeginInvoke(new Action(() =>
                        {
                            Schedule_Selector.SelectAll();
                        }), this, true, DispatcherPriority.Normal);
                        return;
                    }

                    // Rows follow the order of the stored array, not each model's week field. A
                    // model with a null hour array leaves its row null but still advances the row.
                    // More than 7 models or 24 hours throws IndexOutOfRangeException, which the
                    // catch below logs.
                    var values = new ScheduleCell[7, 24];
                    var index1 = 0;
                    var index2 = 0;
                    foreach (var planScheduleModel in val)
                    {
                        if (!(planScheduleModel.hour is null))
                        {
                            foreach (var i in planScheduleModel.hour)
                            {
                                values[index1, index2] = new ScheduleCell { Value = i == 1 };
                                index2++;
                            }
                        }

                        index1++;
                        index2 = 0;
                    }

                    InvokeHelper.BeginInvoke(new Action(() =>
                    {
                        Schedule_Selector.SetValues(values);
                    }), this, true, DispatcherPriority.Normal);
                }
                catch (Exception e)
                {
                    ExportLog.ErrorLog.Error(Res.LangPack.ScheduleSet_5, e);
                }
            });
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this)?.Close();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckAndGetPlanSchduleModel(out var modelAndWindow))
                return;
            // Disabled to block a second submit; the finally in UpdatePlanSchedule turns it back
            // on.
            Button_Ok.IsEnabled = false;
            ThreadPoolHelper.Work(UpdatePlanSchedule, modelAndWindow);
        }

        private void UpdatePlanSchedule(object c)
        {
            try
            {
                // Clears any earlier tip before checking the selection.
                ChangeErrorTip();
                var para = (PlanScheduleContext)c;
                List<SelectedIndex<long>> reslut = null;
                if (_action != null)
                    reslut = _action();
                // An empty or null selection shows a tip and skips the progress run; the finally
                // still re-enables OK.
                if (reslut is null || reslut.Count <= 0)
                {
                    ChangeErrorTip(Res.LangPack.ScheduleSet_8);
                    return;
                }

                ProgressRunner.ProgressRunner.CreateProgress(Res.LangPack.ScheduleSet_9,
                    progressBar => UpdateSchedules(para, reslut, progressBar), para.MyWindow);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Res.LangPack.ScheduleSet_10, ex);
            }
            finally
            {
                InvokeHelper.Invoke(new Action(() => { Button_Ok.IsEnabled = true; }), this, true,
                    DispatcherPriority.Normal);
            }
        }

        private void UpdateSchedules(PlanScheduleContext para, List<SelectedIndex<long>> reslut,
            CustomProgress progressBar)
        {
            try
            {
                String schduleConf = Prilarix.Data.Config.GetCustomPath(0, 0, Res.LangPack.ScheduleSet_Dir);
                // The name carries a yyyyMMdd-HHmmss timestamp, so runs started in different
                // seconds write separate files.
                String file = "PlanSchedule_" + (DateTime.Now).ToString("yyyyMMdd-HHmmss") + ".csv";
                var confPath = System.IO.Path.Combine(schduleConf, file);
                // The total plan count across all groups is the progress maximum; for example,
                // groups with 3 and 5 keys give 8.
                var proNum1 = 0;
                foreach (var selectedIndex in reslut)
                {
                    proNum1 += selectedIndex.keys.Count;
                }

                progressBar.ReportProgress(0, proNum1);
                int index = 0, success = 0;
                // Stays 0, so the summary reports success as succeeded and proNum1 - success as
                // failed; with 8 plans and 6 results of code 0 that is 6 and 2.
                int quantityLimit = 0;
                foreach (var selectedIndex in reslut)
                {
                    // A batch is sent once it reaches this platform's limit. With a limit of 100
                    // and 250 plans, batches of 100 and 100 go here and the last 50 go at the
                    // flush below. A limit of 0 or less sends each plan on its own.
                    var limit = OperManager.GetQuantityLimit((QuaveNor.EPlatform)selectedIndex.plat,
                        EMaterialType.Plan, EOperationType.Update);
                    var driver = new List<QuaveNor.Plan.MEditorBaiduFeed>();
                    foreach (var accSel in selectedIndex.keys)
                    {
                        // Counts every plan, including ones CheckRecordStatus rejects, so progress
                        // moves past them and they fall into the failed total.
                        index++;
                        var editor = CreateEditor(selectedIndex.plat, selectedIndex.accId, accSel, para,
                            out var result2);
                        if (AccountUpdateHelper.CheckRecordStatus(editor, result2, confPath))
                        {
                            driver.Add(editor);
                            if (driver.Count >= limit)
                            {
                                var result = QuaveNor.Plan.Update(driver.ToArray());
                                foreach (var d in result.data)
                                {
                                    // Only result entries with code 0 count as successes; any
                                    // other code ends up in the failed count.
                                    if (d.code == 0)
                                    {
                                        success++;
                                    }
                                }

                                progressBar.ReportProgress(index, proNum1, success);

                                AccountUpdateHelper.WriteUpdateResult(driver, result, confPath);
                                driver.Clear();
                            }
                        }
                    }

                    // Sends what remains of this group, so a batch never spans two groups with
                    // different platforms or limits.
                    if (driver.Count > 0)
                    {
                        var result = QuaveNor.Plan.Update(driver.ToArray());
                        foreach (var d in result.data)
                        {
                            if (d.code == 0)
                            {
                                success++;
                            }
                        }

                        progressBar.ReportProgress(index, proNum1, success);
                        AccountUpdateHelper.WriteUpdateResult(driver, result, confPath);
                        driver.Clear();
                    }
                }

                // Runs before the completion summary is shown, so the caller's list can reload
                // while the summary is displayed.
                _freshAction?.Invoke();
                progressBar.ShowComplete(success + quantityLimit,
                    proNum1 - (success + quantityLimit), confPath, Res.LangPack.ScheduleSet_9, "", "");
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(Res.LangPack.ScheduleSet_11, ex);
            }
        }

        /// <summary>
        /// Every editor gets the same para.Schedule array, so all selected plans receive an
        /// identical schedule; check is always set to false here.
        /// </summary>
        private QuaveNor.Plan.MEditorBaiduFeed CreateEditor(int platid, long accountId, long planId,
            PlanScheduleContext para, out bool check)
        {
            check = false;

            var msg = new QuaveNor.Plan.MEditorBaiduFeed
            {
                accountId = accountId,
                platId = platid,
                planId = planId,
                schedule = para.Schedule
            };
            return msg;
        }

        private void ButtonWorkDay_OnClick(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectWeekDay();
        }

        private void ButtonWeekEnd_OnClick(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectWeekEnd();
        }

        private void ButtonReSet_OnClick(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.Reset();
        }

        private void ButtonALL_OnClick(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectAll();
        }

        private bool CheckAndGetPlanSchduleModel(out PlanScheduleContext sargument)
        {
            // The window is captured here on the UI thread and is later passed to CreateProgress.
            sargument = new PlanScheduleContext { MyWindow = Window.GetWindow(this) };
            bool isall = true;
            var val = new PlanScheduleModel[7];
            for (int i = 0; i < 7; i++)
            {
                // Row i becomes week i + 1, so rows 0 to 6 map to weeks 1 to 7. Each hour is 1
                // when its cell is selected and 0 otherwise.
                var item = new PlanScheduleModel { hour = new int[24], week = i + 1 };
                for (int j = 0; j < 24; j++)
                {
                    item.hour[j] = Schedule_Selector.Cells[i, j].Value == true ? 1 : 0;
                    // isall turns false at the first cell that isn't selected and stays false for
                    // the rest of the scan.
                    if (isall && Schedule_Selector.Cells[i, j].Value != true)
                    {
                        isall = Schedule_Selector.Cells[i, j].Value == true;
                    }
                }

                val[i] = item;
            }


            // A fully selected grid is sent as an empty array, the same form that Init shows as
            // all hours selected when loading.
            if (isall)
            {
                sargument.Schedule = new PlanScheduleModel[0];
            }
            else
            {
                sargument.Schedule = val;
            }

            return true;
        }

        private void ChangeErrorTip(string tip = "")
        {
            // BeginInvoke lets worker threads update the tip without waiting for the UI thread.
            InvokeHelper.BeginInvoke(new Action(() => { Label_ErrorTip.Content = tip; }), null, true,
                DispatcherPriority.Normal);
        }
    }
}
