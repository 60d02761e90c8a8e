/*
 * A dialog that switches the selected promotion plans between paused and enabled. On opening, it
 * reads the current pause value of the given plan on a pool thread and preselects a radio button.
 * OK captures the choice into a PauseInput and starts Start on a pool thread. Start pulls the
 * selected keys from the supplied callback and hands Do to a progress runner. Do sends updates in
 * batches sized by the platform limit, logs failures to a timestamped CSV, then refreshes the
 * caller and reports totals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using QuaveNor;
using QuaveNor.Models;
using QuaveNor.Common;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Bll;
using Logging;

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    /// <summary>
    /// PauseSet.xaml 的交互逻辑
    /// </summary>
    public partial class PauseSet : UserControl
    {
        /// <summary>
        /// Callback that supplies the selected plans, grouped by platform and account; it is called
        /// on a worker thread at OK time, not at construction.
        /// </summary>
        private Func<List<SelectedIndex<long>>> _action;
        private PlanItem _sitem;
        /// <summary>
        /// Optional callback that runs after every batch has been sent, before the final report.
        /// </summary>
        private Action _fresh;
        public PauseSet(Func<List<SelectedIndex<long>>> action, Action fresh, PlanItem sitem)
        {
            InitializeComponent();
            _action = action;
            _sitem = sitem;
            _fresh = fresh;
            Init();
        }

        void Init()
        {
            Button_Ok.Click += Button_Ok_Click;
            Button_Close.Click += Button_Close_Click;
            if(_sitem!=null)
            {
                // The lookup runs off the UI thread; radio buttons are then set through
                // InvokeHelper on the UI thread.
                ThreadPoolHelper.Work(delegate
                {
                    try
                    {
                        var ret = BPlan.GetPlan(_sitem.platid, _sitem.accountid, _sitem.planid, Prilarix.Data.FeedBaiduFeed.Plan.Pause);

                        // A null result is treated as "1", so a plan with no stored value
                        // preselects RadioButton_Pause; any other value selects
                        // RadioButton_Enable.
                        string result =ret==null?"1":ret.ToString();
                        bool isEnable = result == "1";
                        InvokeHelper.BeginInvoke(delegate
                        {
                            //设置默认启用状态
                            if (isEnable)
                            {
                                RadioButton_Pause.IsChecked = true;
                            }
                            else
                            {
                                RadioButton_Enable.IsChecked = true;
                            }
                        }, this);

                    }
                    catch (Exception ex)
                    {
                        ExportLog.Logger.Error(string.Format("初始化默认选中项异常。"), ex);
                    }
                }, "");
            }
        }

        void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            PauseInput para;
            // CheckInput currently always succeeds, so this return is never taken.
            if (!CheckInput(out para))
                return;
            //界面锁定
            Button_Ok.IsEnabled = false;

            // The button stays disabled until Start's finally block re-enables it.
            ThreadPoolHelper.Work(Start, para, "");
        }

        void Start(object param)
        {
            try
            {
                PauseSet pau = this;
                // Clears any earlier tip before the new run.
                SetTip("");
                PauseInput para =(PauseInput)param;
                List<SelectedIndex<long>> reslut = null;
                if (_action != null)
                {
                    reslut = _action();
                }

                // A null or empty selection shows a tip and returns; the finally block still
                // unlocks the button.
                if (reslut == null || reslut.Count <= 0)
                {
                    SetTip("没有选中任何计划");
                    return;
                }

                // Captures this as pau so the progress delegate calls Do on this control.
                ProgressRunner.ProgressRunner.Invoke(ULPArgs.UpdatePause, delegate(CustomProgress progressBar)
                {
                    pau.Do(para, reslut, progressBar);
                }, para.GetWindow());
            }
            catch (Exception ex)
            {
                ExportLog.Logger.Error("推广计划启用/暂停异常。", ex);
            }
            finally
            {
                // Runs on every path, including early return and exceptions, so OK is never left
                // disabled.
                InvokeHelper.Invoke(delegate
                {

                    //解锁
                    Button_Ok.IsEnabled = true;
                }, this);
            }
        }

        /// <summary>
        /// Parameters are the user's choice, the selected plans and the progress bar. Exceptions
        /// are logged and swallowed, so a failure midway skips the refresh and final report.
        /// </summary>
        private void Do(PauseInput c,List<SelectedIndex<long>> e, CustomProgress i)
        {
            try
            {
                string directory = Prilarix.Data.Config.GetCustomPath(0, 0, "下载报告");
                string surfix = ULPArgs.UpdatePause.Replace(":", "");
                string suffix = ".csv";
                // The file name is the operation name with colons removed, then ".csv", the
                // current time and ".csv" again, so each run writes a new file.
                var newPath = System.IO.Path.Combine(directory, surfix + suffix + DateTime.Now.ToString(@"yyyy-MM-dd HH-mm-ss") + ".csv");
                // The total counts every key, including those later rejected by Check, so progress
                // can end with success plus failure equal to this total.
                int total = 0;
                foreach (var item in e)
                {
                    total += item.keys.Count;
                }
                i.ReportProgress(0, total);
                int current = 0;
                int success = 0;
                foreach (SelectedIndex<long> item in e)
                {
                    // The batch size comes from the platform limit for plan updates; with a limit
                    // of 100 and 250 keys, three calls are sent with 100, 100 and 50 cells.
                    int limit = OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, EMaterialType.Plan, EOperationType.更新);
                    List<QuaveNor.Plan.MEditorBaiduFeed> cells = new List<QuaveNor.Plan.MEditorBaiduFeed>();
                    foreach (var key in item.keys)
                    {
                        // Incremented before the Check, so skipped keys still advance the progress
                        // position.
                        current++;
                        bool ckDataNotSame;
                        var cell = Create(item.plat, item.accId, key, c, out ckDataNotSame);
                        // Keys that fail the check are dropped; the file path is passed along with
                        // the cell.
                        if (!AccountUpdateHelper.Check(cell, ckDataNotSame, newPath))
                        {
                            continue;
                        }
                        cells.Add(cell);
                        if (cells.Count >= limit)
                        {
                            // Each result with code 0 counts as a success; failures from the batch
                            // are then written to the CSV.
                            var ret = QuaveNor.Plan.Update(cells.ToArray());
                            foreach (var r in ret.data)
                            {
                                if (r.code == 0)
                                {
                                    success++;
                                }
                            }
                            i.ReportProgress(current, total, success);
                            AccountUpdateHelper.ReportFail(cells, ret, newPath);
                            cells.Clear();
                        }
                    }
                    // Sends the leftover cells below the limit for this group, so batches never
                    // mix groups.
                    if (cells.Count > 0)
                    {
                        var ret = QuaveNor.Plan.Update(cells.ToArray());
                        foreach (var r in ret.data)
                        {
                            if (r.code == 0)
                            {
                                success++;
                            }
                        }
                        i.ReportProgress(current, total, success);
                        AccountUpdateHelper.ReportFail(cells, ret, newPath);

                        cells.Clear();
                    }
                }
                if (_fresh != null)
                {
                    _fresh();
                }
                i.FinishReport(success, total - success, newPath, ULPArgs.UpdatePause, "", "");
            }
            catch (Exception ex)
            {
                ExportLog.Logger.Error(string.Format("启用/暂停 {0} 计划异常。", ULPArgs.UpdatePause), ex);
            }
        }

        /// <summary>
        /// Builds one update for a single plan; j is always false here.
        /// </summary>
        private QuaveNor.Plan.MEditorBaiduFeed Create(int plat, long accId, long i, PauseInput c, out bool j)
        {
            j = false;
            // pause is the inverse of IsPaused, so choosing RadioButton_Enable sends pause false
            // and choosing RadioButton_Pause sends pause true.
            QuaveNor.Plan.MEditorBaiduFeed l= new QuaveNor.Plan.MEditorBaiduFeed()
            {
                accountId = accId,
                platId =plat,
                planId = i,
                pause = !c.IsPaused()
            };
            return l;
        }

        private bool CheckInput(out PauseInput message)
        {
            PauseInput ret = new PauseInput();
            // An unset (null) radio state counts as false, which leads to pause true in Create.
            ret.SetPaused(RadioButton_Enable.IsChecked ?? false);

            // The window is stored so the progress runner can be tied to this dialog from the
            // worker thread.
            ret.SetWindow(Window.GetWindow(this));

            message = ret;

            return true;
        }

        //设置错误提示
        void SetTip(string tip)
        {
            // BeginInvoke lets SetTip be called from the worker thread without waiting for the UI.
            InvokeHelper.BeginInvoke(delegate
            {
                Label_ErrorTip.Content = tip;
            });
        }

        /// <summary>
        /// Carries the radio choice and the owning window from the UI thread to Start. IsPaused
        /// returns the value stored by SetPaused, which is the RadioButton_Enable state.
        /// </summary>
        internal class PauseInput
        {
            private bool _isEnable;
            private Window _window;

            public bool IsPaused()
            {
                return _isEnable;
            }

            public void SetPaused(bool isEnable)
            {
                this._isEnable = isEnable;
            }

            public Window GetWindow()
            {
                return _window;
            }

            public void SetWindow(Window window)
            {
                this._window = window;
            }
        }
    }
}
