/*
 * Implements a WPF dialog control that switches selected ideas between paused and enabled. On
 * construction it wires the buttons and, when an idea item is given, reads that idea's pause
 * status on a worker thread and preselects a radio button on the UI thread. Saving captures the
 * radio choice and owner window in a PauseParameters object, pulls the selection from the injected
 * callback on a worker thread, and hands the work to a progress runner. The batch routine builds
 * one update model per idea id, records each to a CSV log, sends updates in platform-limited
 * batches, counts successes and then calls the refresh callback.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Common;
using static QuaveNor.Idea;
using QuaveNor.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.Idea
{
    /// <summary>
    /// 单项暂停
    /// </summary>
    public partial class PauseSet : UserControl
    {
        /// <summary>
        /// Called only when saving, so the selection is read at that moment rather than when the
        /// dialog opens; each entry carries a platform, an account id and the idea ids under it.
        /// </summary>
        private Func<List<SelectedIndex<long>>> _action;
        /// <summary>
        /// Invoked once after all batches have been sent so the caller can reload its list; it is
        /// skipped if the batch routine throws.
        /// </summary>
        private Action _refresh;
        /// <summary>
        /// 创意项
        /// </summary>
        IdeaItem _ideaItem;
        /// <summary>
        /// The three arguments are stored before BindEvent runs, because BindEvent reads the idea
        /// item straight away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PauseSet(Func<List<SelectedIndex<long>>> action, Action fresh, IdeaItem sitem)
        {
            InitializeComponent();

            _action = action;
            _ideaItem = sitem;
            _refresh = fresh;

            BindEvent();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindEvent()
        {
            Button_Ok.Click += Button_Ok_Click;
            Button_Close.Click += Button_Close_Click;

            // With no idea item, no status is loaded and neither radio button is preselected by
            // this code.
            if (_ideaItem != null)
            {
                ThreadPoolHelper.Work(delegate
                {
                    try
                    {
                        // Runs on a pool thread so the lookup does not block the UI; only the
                        // Pause field of the idea is requested.
                        var result = BIdea.GetIdea(_ideaItem.platid, _ideaItem.accountid, _ideaItem.ideaid, Prilarix.Data.FeedBaiduFeed.Idea.Pause);
                        // A null result counts the same as the text "启用", so an idea with no
                        // stored status is treated as enabled.
                        var isEnable = result == null || result.ToString() == "启用";
                        // Radio buttons belong to the UI thread, so the choice is posted back
                        // through the dispatcher; enabled status checks RadioButton_Pause, any
                        // other status checks RadioButton_Enable.
                        InvokeHelper.BeginInvoke(delegate
                        {
                            if (isEnable)
                                RadioButton_Pause.IsChecked = true;
                            else
                                RadioButton_Enable.IsChecked = true;
                        }, this);
                    }
                    catch (Exception ex)
                    {
                        Logging.ExportLog.ErrorLog.Error("图片翻译显示", ex);
                    }
                }, "");
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        void Button_Close_Click(object c, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Button_Ok_Click(object c, RoutedEventArgs e)
        {
            PauseParameters para;
            // GetSetValue always returns true as written, so this early return is never taken.
            if (!GetSetValue(out para)) return;

            // Disabled to block a second save while the first is running; the finally block below
            // turns it back on.
            Button_Ok.IsEnabled = false;

            // The settings are passed as the work item's state object and cast back inside, so the
            // worker never reads the radio buttons itself.
            ThreadPoolHelper.Work(p =>
            {
                try
                {
                    var setting = (PauseParameters)p;
                    // Clears any earlier tip; SetLabelTip posts to the UI thread, so this is
                    // allowed from the worker.
                    SetLabelTip("");
                    List<SelectedIndex<long>> reslut = null;
                    if (_action != null)
                    {
                        reslut = _action();
                    }
                    // A null callback, a null list or an empty list all end here; the return still
                    // runs the finally block, so the button is re-enabled.
                    if (reslut == null || reslut.Count <= 0)
                    {
                        SetLabelTip("推广计划中没有需要设置的数据!");
                        return;
                    }
                    ProgressRunner.ProgressRunner.Start("单项暂停", progressBar => { Get(setting, reslut, progressBar); }, setting.GetOwnerWindow());
                }
                catch (Exception ex)
                {
                    Logging.ExportLog.ErrorLog.Error("刷新创意列表", ex);
                }
                finally
                {
                    // Invoke rather than BeginInvoke, so the button is re-enabled before the
                    // worker finishes.
                    InvokeHelper.Invoke(() =>
                     {
                         Button_Ok.IsEnabled = true;
                     }, this);
                }

            }, para, "");
        }

        /// <summary>
        /// 获取、设置数据
        /// </summary>
        /// <param name="para">设置参数</param>
        /// <param name="reslut">选中数据</param>
        /// <param name="progressBar">进度条</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Get(PauseParameters para, List<SelectedIndex<long>> reslut, CustomProgress progressBar)
        {
            try
            {
                //日志文件
                string logRootPath = Prilarix.Data.Config.GetCustomPath(0, 0, CustomValue.CustomLogPath);
                // The title contains no "设置", so it stays "单项暂停"; the timestamp gives each run its
                // own CSV file.
                string logTitle = "单项暂停".Replace("设置", "");
                string logName = $"{logTitle}_{DateTime.Now.ToString("yyyy-MM-dd_HHmmss")}.csv";
                string logPath = System.IO.Path.Combine(logRootPath, logName);

                // Total is the sum of ids across every selection entry, so the progress bar covers
                // all accounts together.
                var totalCount = 0;
                foreach (var item in reslut)
                {
                    totalCount += item.keys.Count;
                }
                progressBar.ReportProgress(0, totalCount);

                int currentCount = 0, sucessCount = 0;
                foreach (var item in reslut)
                {
                    // The batch size is looked up per platform. Example: a limit of 100 with 250
                    // ids sends batches of 100, 100 and 50.
                    var limitCount = OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, EMaterialType.Idea, EOperationType.更新);
                    var paraList = new List<MEditorBaiduFeed>();
                    foreach (var autoid in item.keys)
                    {
                        // Counted before the CSV check, so ids rejected by RecordSettingCsv still
                        // advance progress and, at the end, count as failures (total minus
                        // successes).
                        currentCount++;
                        var model = GetMEditorBaiduFeed(item.plat, item.accId, autoid, para, out var isVariableBid);
                        // Only models that were written to the CSV log are queued for update.
                        if (IdeaUpdateHelper.AccountUpdateHelper.RecordSettingCsv(model, isVariableBid, logPath))
                        {
                            paraList.Add(model);
                            if (paraList.Count >= limitCount)
                            {
                                // Each result with code 0 adds one success; progress is reported
                                // only after a batch returns, not after each id.
                                var res = QuaveNor.Idea.Update(paraList.ToArray());
                                foreach (var r in res.data)
                                {
                                    if (r.code == 0) sucessCount++;
                                }
                                progressBar.ReportProgress(currentCount, totalCount, sucessCount);
                                IdeaUpdateHelper.AccountUpdateHelper.RecordCsv(paraList, res, logPath);
                                paraList.Clear();
                            }
                        }
                    }
                    // Sends the leftover batch that did not reach the limit, so no queued model is
                    // lost when the platform changes.
                    if (paraList.Count > 0)
                    {
                        var res = QuaveNor.Idea.Update(paraList.ToArray());
                        foreach (var r in res.data)
                        {
                            if (r.code == 0) sucessCount++;
                        }
                        progressBar.ReportProgress(currentCount, totalCount, sucessCount);
                        IdeaUpdateHelper.AccountUpdateHelper.RecordCsv(paraList, res, logPath);
                        paraList.Clear();
                    }
                }
                _refresh?.Invoke();
                progressBar.NoticeFinish(sucessCount, (totalCount - sucessCount), logPath, "单项暂停");
            }
            catch (Exception ex)
            {
                Logging.ExportLog.ErrorLog.Error("批量设置推广计划", ex);
            }
        }

        /// <summary>
        /// 获取单项暂停
        /// </summary>
        /// <param name="plat">平台id</param>
        /// <param name="accId">账户id</param>
        /// <param name="autoId">数据id</param>
        /// <param name="para">设置参数</param>
        /// <param name="isVariableBid">是否变更了出价</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MEditorBaiduFeed GetMEditorBaiduFeed(int plat, long accId, long autoId, PauseParameters para, out bool isVariableBid)
        {
            // A pause change never alters the bid, so the CSV log is always told the bid did not
            // change.
            isVariableBid = false;
            return new MEditorBaiduFeed
            {
                accountId = accId,
                platId = plat,
                ideaId = autoId,
                pause = !para.IsPaused()
            };
        }

        /// <summary>
        /// 获取设置
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool GetSetValue(out PauseParameters para)
        {
            para = new PauseParameters();
            // An unset radio button (null) counts as false.
            para.SetPaused(RadioButton_Enable.IsChecked ?? false);
            // The window is looked up here on the UI thread, because WPF objects cannot be touched
            // from the worker that later uses it as the progress owner.
            para.SetOwnerWindow(Window.GetWindow(this));
            return true;
        }

        /// <summary>
        /// 设置提示
        /// </summary>
        /// <param name="tip"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetLabelTip(string tip)
        {
            // Uses BeginInvoke so callers on pool threads can update the label without waiting for
            // the UI thread.
            InvokeHelper.BeginInvoke(delegate
            {
                Label_ErrorTip.Content = tip;
            });
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        internal class PauseParameters
        {
            /// <summary>
            /// Holds whether the Enable radio button was checked when saving, not the idea's
            /// current state.
            /// </summary>
            private bool _paused;
            private Window _ownerWindow;

            public bool IsPaused()
            {
                return _paused;
            }

            public void SetPaused(bool value)
            {
                _paused = value;
            }

            public Window GetOwnerWindow()
            {
                return _ownerWindow;
            }

            public void SetOwnerWindow(Window window)
            {
                _ownerWindow = window;
            }
        }
    }
}
