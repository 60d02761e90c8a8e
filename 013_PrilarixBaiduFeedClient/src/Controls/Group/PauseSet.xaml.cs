/*
 * Switches the pause flag of groups in bulk from a WPF dialog. When built for a single group, it
 * reads that group's stored pause value in the background and preselects a radio button. On OK it
 * captures the radio choice and owner window in PauseOptions. A worker then asks the action
 * callback for the selection and, inside a progress UI, sends updates to SDK.Group.Update in
 * per-platform batches, logging to a CSV. Once every selection is processed it calls fresh and
 * shows the result counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;

using Prilarix.Baidu.Feed.Bll;
using QuaveNor;
using static QuaveNor.Group;
using QuaveNor.Common;
using Prilarix.Common;
using QuaveNor.Models;
using Prilarix.Data;

using System.IO;
using Prilarix.Baidu.Feed.Client.Controls.Progress;

namespace Prilarix.Baidu.Feed.Client.Controls.Group {
    /// <summary>
    /// PauseSet.xaml 的交互逻辑
    /// </summary>
    public partial class PauseSet : UserControl {
        /// <summary>
        /// Returns the selection: each entry carries plat, accId and keys (group ids). It is read
        /// only when the OK work runs.
        /// </summary>
        Func<List<SelectedIndex<long>>> action;
        GroupItem _gitem;
        /// <summary>
        /// Called once after all batches finish so the caller can reload its data.
        /// </summary>
        Action fresh;
        public PauseSet( Func<List<SelectedIndex<long>>> action, Action fresh , GroupItem sitem) {
            InitializeComponent();
            this.action = action;
            _gitem = sitem;
            this.fresh = fresh;
            RegEvent();
        }

        private void RegEvent() {
            Button_Ok.Click += new RoutedEventHandler(Button_Ok_Click);
            Button_Close.Click += new RoutedEventHandler(Button_Close_Click);
            // The current state is loaded only when a group item was given; otherwise neither
            // radio button is set here.
            if (_gitem != null) {
                ThreadPoolHelper.Work(() => {
                    try {
                        var op = BGroup.GetGroup(_gitem.platid, _gitem.accountid, _gitem.groupid, Prilarix.Data.FeedBaiduFeed.Group.Pause);
                        // A missing value is treated the same as one equal to the compared string;
                        // both check the Pause radio button, and anything else checks Enable.
                        var isEnable = op == null || op.ToString() == "开启";
                        InvokeHelper.BeginInvoke(() => {
                            if (isEnable)
                                RadioButton_Pause.IsChecked = true;
                            else
                                RadioButton_Enable.IsChecked = true;
                        }, this, true, DispatcherPriority.Normal);
                    }
                    catch (Exception e) {
                        // Failures are only logged, so the radio buttons keep whatever state they
                        // already had.
                        Logging.ExportLog.ErrorLog.Error("初始化暂停修改窗口数据错误", e);
                    }
                }, "");
            }
        }

        void Button_Close_Click(object sender, RoutedEventArgs e) {
            Window.GetWindow(this).Close();
        }

        void Button_Ok_Click(object sender, RoutedEventArgs e) {
            PauseOptions para;
            if (!InputValidation(out para))
                return;
            // Stays disabled until the worker's finally block re-enables it, so repeated clicks do
            // not start parallel runs.
            Button_Ok.IsEnabled = false;
            ThreadPoolHelper.Work(OkClickWork, para, "");
        }

        void OkClickWork( object brun) {
            try {
                // Clears the previous message before a new attempt.
                SetTip("");
                PauseOptions para = (PauseOptions)brun;
                List<SelectedIndex<long>> reslut = new List<SelectedIndex<long>>();
                if (action != null)
                    reslut = action();
                // A null or empty selection stops here with a tip; the finally block still
                // re-enables the button.
                if (reslut == null || reslut.Count <= 0) {
                    SetTip("请选择修改范围");
                    return;
                }
                //获取结果进行更新
                ProgressRunner.ProgressRunner.AddCustomUI("暂停开启 " , (progressBar) => {
                    try {
                        string logDir = Prilarix.Data.Config.GetCustomPath(0, 0, "Log");
                        string title = "暂停开启 ".Replace(" ", "");
                        string split = "_";
                        string logPath = System.IO.Path.Combine(logDir, title + split + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
                        //总数
                        int total = 0;
                        // total counts every group id across all selections, including ids that
                        // validation later skips.
                        foreach (var item in reslut)
                            total += item.keys.Count;
                        progressBar.ReportProgress(0, total);
                        int cur = 0;
                        int error = 0;
                        foreach (var item in reslut) {
                            //多账户的情况下 最外层循环账户
                            int qMax = OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, EMaterialType.
                                Group, EOperationType.更新);
                            List<MEditorBaiduFeed> listUpdate = new List<MEditorBaiduFeed>();
                            foreach (var ikey in item.keys) {
                                // cur advances before validation, so skipped ids still move the
                                // progress bar.
                                cur++;
                                bool pass;
                                var dModify = this.GetGroup(item.plat, item.accId, ikey, para, out pass);
                                if (!IdeaUpdateHelper.AccountUpdateHelper.InputUpdateValidation(dModify, pass, logPath))
                                    continue;
                                listUpdate.Add(dModify);
                                //每账户更新达到上限时进行小部分更新
                                if (listUpdate.Count >= qMax) {
                                    var reslutBll = SDK.Group.Update(listUpdate.ToArray());
                                    // error grows by one for each returned entry whose code is 0.
                                    foreach (var d in reslutBll.data) {
                                        if (d.code == 0)
                                            error++;
                                    }
                                    progressBar.ReportProgress(cur, total, error);
                                    IdeaUpdateHelper.AccountUpdateHelper.OperationCallback(new object[] { listUpdate, reslutBll, logPath });
                                    // Clearing after the callback lets the same list be reused for
                                    // the next batch.
                                    listUpdate.Clear();
                                }
                            }
                            if (listUpdate.Count > 0) {
                                var reslutBll = SDK.Group.Update(listUpdate.ToArray());
                                foreach (var d in reslutBll.data) {
                                    if (d.code == 0)
                                        error++;
                                }
                                progressBar.ReportProgress(cur, total, error);
                                IdeaUpdateHelper.AccountUpdateHelper.OperationCallback(new object[] { listUpdate, reslutBll, logPath });
                                listUpdate.Clear();
                            }
                        }
                        this.fresh?.Invoke();
                        // error is passed as the first count and total minus error as the second.
                        progressBar.ShowResult(error, total - error, logPath, "暂停开启 ", "", "");
                    }
                    catch (Exception ex) {
                        Logging.ExportLog.ErrorLog.Error("暂停开启修改分组错误", ex);
                    }
                }, para.GetWindow());
            }
            catch (Exception e) {
                Logging.ExportLog.ErrorLog.Error("请求暂停开启修改分组错误", e);
            }
            finally {
                // Runs on every exit path, including the empty-selection return and exceptions.
                InvokeHelper.Invoke(() => { Button_Ok.IsEnabled = true; }, this, true, DispatcherPriority.Normal);
            }
        }

        MEditorBaiduFeed GetGroup(int plat , long accId, long gId ,PauseOptions para , out bool pass) {
            // pass is always false from this method and is handed to InputUpdateValidation
            // together with the record.
            pass = false;
            MEditorBaiduFeed tmpUpdateGroup = new MEditorBaiduFeed();
            tmpUpdateGroup.accountId = accId;
            tmpUpdateGroup.platId = plat;
            tmpUpdateGroup.groupId = gId;
                // Example: with Enable checked, GetPaused is true, so pause is false; otherwise
                // pause is true.
                tmpUpdateGroup.pause = !para.GetPaused();
            return tmpUpdateGroup;
        }

        bool InputValidation(out PauseOptions  t) {
            PauseOptions tmp = new PauseOptions();
            tmp.SetPaused(RadioButton_Enable.IsChecked ?? false);
            tmp.SetWindow(Window.GetWindow(this));
            t = tmp;
            // No field is checked, so this always succeeds; an unset Enable state counts as false.
            return true;
        }

        void SetTip(string tip)   {
            // Goes through InvokeHelper because SetTip is called from the worker.
            InvokeHelper.BeginInvoke(()=> {
                Label_ErrorTip.Content = tip;
            }, null, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// Carries the radio choice and the owner window from the UI to the worker; the window is
        /// passed on to the progress UI.
        /// </summary>
        internal class PauseOptions {
            bool _isEnable;
            public bool GetPaused() { return _isEnable; }
            public void SetPaused(bool value) { _isEnable = value; }
            Window _root;
            public Window GetWindow() { return _root; }
            public void SetWindow(Window value) { _root = value; }
        }
    }
}
