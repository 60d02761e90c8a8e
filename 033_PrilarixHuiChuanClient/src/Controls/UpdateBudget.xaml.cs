/*
 * A budget editor for the selected accounts or account groups, hosted in a JwWindowPopup whose
 * submit button it takes over once loaded. The constructor stores the type key, the selection
 * callback, the refresh action and the selection count, and casts the passed item to the matching
 * model. When an item is given, it reads the current budget on a worker thread and shows it back
 * on the UI thread, with -1 meaning no limit. On submit, GetValue turns the radio buttons and text
 * box into a Value. The submit button is then disabled and DoAccount or DoGroup runs on the thread
 * pool; DoAccount reads the selection and opens a progress dialog over UpdateAccountBudget.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    using Prilarix.LanmeNia;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    using Prilarix.Control;
    using Prilarix.Common;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.Data;

    using log4net;
    using System.Linq;
    using Prilarix.HuiChuan.Model;
    using QuaveNor.Models;
    using System.Windows.Threading;
    using InvokeHelper = Prilarix.LanmeNia.InvokeHelper;
    // The client's log (log4net's namespace holds another LogHelper, the 028 editor's).
    using LogHelper = Prilarix.HuiChuan.Client.LogHelper;

    /// <summary>
    /// 余额上限
    /// </summary>
    public partial class UpdateBudget : UserControl
    {
        /// <summary>
        /// 预算数据
        /// </summary>
        internal class Value
        {
            /// <summary>
            /// 预算
            /// </summary>
            public double Budget { get; set; }

            /// <summary>
            /// 所在窗口
            /// </summary>
            public Window MainWindow { get; set; }
        }

        /// <summary>
        /// Set only in the Loaded handler, so DoAccount's progress dialog gets an empty title if
        /// submit could ever run before Loaded.
        /// </summary>
        private string title = string.Empty;

        /// <summary>
        /// Found on Loaded; ShowTip and the submit handler dereference it, so both need the control
        /// to be loaded first.
        /// </summary>
        private JwWindowPopup window;

        /// <summary>
        /// 类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 账户
        /// </summary>
        private AccountItem acItem;

        /// <summary>
        /// 账户组
        /// </summary>
        private GroupItem groupItem;

        /// <summary>
        /// 当前选择数量
        /// </summary>
        private int curNum;

        /// <summary>
        /// 获取选中
        /// </summary>
        private Func<List<SelectedIndex<long>>> getSelected;

        /// <summary>
        /// 刷新
        /// </summary>
        private Action fresh;

        /// <summary>
        /// Any type other than "账户" casts item to GroupItem, so a mismatched item throws
        /// InvalidCastException here, while a null item casts to null and skips the budget fetch
        /// below.
        /// </summary>
        public UpdateBudget(string type, Func<List<SelectedIndex<long>>> action, Action fresh, int curNum, object item)
        {
            this.type = type;
            this.getSelected = action;
            this.fresh = fresh;
            this.curNum = curNum;

            // Must run before anything touches the named XAML controls.
            this.InitializeComponent();

            if ("账户".Equals(type))
            {
                this.acItem = (AccountItem)item;
            }
            else
            {
                this.groupItem = (GroupItem)item;
            }

            // The popup is only reachable once the control is in a visual tree, which is why the
            // title and submit hook wait for Loaded; the control must be hosted in a JwWindowPopup
            // for the Title assignment to succeed.
            this.Loaded += (a, b) =>
            {
                this.title = "编辑" + type + "预算信息";

                this.window = Window.GetWindow(this) as JwWindowPopup;

                this.window.Title = this.title;

                this.window.ButtonSubmit.Click += this.B_CONFIRM_Click;
            };

            // The fetch runs on a pool thread so the remote read doesn't block the UI; its
            // failures are logged by the catch below and leave the controls as the XAML set them.
            if (item != null)
            {
                //初始预算数据
                ThreadPoolHelper.Work(
                        () =>
                        {
                            try
                            {
                                object[] objects = null;
                                // "账户组" throws straight into the catch, and any other type leaves
                                // objects null and returns early, so only "账户" fills the form.
                                switch (this.type)
                                {
                                    case "账户":
                                        objects = Prilarix.HuiChuan.Bll.BAccount.GetAccount(this.acItem.accountid, Prilarix.Data.FeedHuiChuan.Account.Budget);
                                        break;
                                    case "账户组":
                                        throw new Exception("无法获取账户组数据！");
                                }

                                if (objects == null)
                                {
                                    return;
                                }

                                // A first element that can't be converted becomes 0.
                                double Budget = Prilarix.Common.MyConvert.ToDouble(objects[0], 0);

                                // Controls can only be touched on their dispatcher thread, hence
                                // the marshal from the worker.
                                InvokeHelper.BeginInvoke(
                                     () =>
                                     {
                                         // -1 is the same no-limit marker GetValue writes; for
                                         // example 250 shows as "250.0000" with the total option
                                         // checked.
                                         if (Budget != -1)
                                         {
                                             this.TextBox_Budget.Text = Budget.ToString("0.0000");
                                             this.RadioButton_Total.IsChecked = true;
                                         }
                                         else
                                         {
                                             this.RadioButton_NoLimit.IsChecked = true;
                                         }
                                     },
                                     this);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Output.Error("获取预算信息：", ex);
                            }
                        },
                        string.Empty);
            }
        }

        /// <summary>
        /// The caller must call this to fill the count label; any type other than "账户" uses the
        /// "个单元" wording.
        /// </summary>
        public void Init()
        {
            if ("账户".Equals(this.type))
            {
                this.Label_Info.Content = "共选中" + this.curNum.ToString() + "个账户";
            }
            else
            {
                this.Label_Info.Content = "共选中" + this.curNum.ToString() + "个单元";
            }
        }

        /// <summary>
        /// 确认设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void B_CONFIRM_Click(object sender, RoutedEventArgs e)
        {
            // A failed validation returns before the button is disabled, so the user can correct
            // the input and submit again.
            try
            {
                if (!this.GetValue(out Value value))
                {
                    return;
                }

                // The button is disabled before the worker starts so that a second click can't
                // queue a duplicate update; types other than the two keys do nothing.
                switch (this.type)
                {
                    case "账户":
                        //禁用按钮
                        this.window.ButtonSubmit.IsEnabled = false;
                        // The Value built on the UI thread is passed as the work item's state.
                        ThreadPoolHelper.Work(new Action<object>(this.DoAccount), value, string.Empty);
                        break;
                    case "账户组":
                        //禁用按钮
                        this.window.ButtonSubmit.IsEnabled = false;
                        ThreadPoolHelper.Work(new Action<object>(this.DoGroup), value, string.Empty);
                        break;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Output.Error("修改预算设置：", ex);
            }
        }

        /// <summary>
        /// 自定义设置
        /// </summary>
        /// <param name="para"></param>
        private void DoAccount(Object para)
        {
            try
            {
                // Runs on a pool thread, so every message goes through ShowTip's dispatcher
                // marshal.
                this.ShowTip(string.Empty);

                Value value = (Value)para;

                // A missing callback and an empty selection both end in the same prompt without
                // opening the progress dialog.
                var objectids = this.getSelected?.Invoke();
                if (objectids == null || objectids.Count <= 0)
                {
                    this.ShowTip("请选择要操作的行！");
                    return;
                }

                // value.MainWindow was captured in GetValue on the UI thread, because the worker
                // can't query the visual tree itself.
                ProgressHelper.Show(this.title, string.Empty, (progress) => this.UpdateAccountBudget(value, objectids, progress), value.MainWindow);
            }
            catch (Exception ex)
            {
                LogHelper.Output.Error("修改账户预算：", ex);
            }
        }

        private void UpdateAccountBudget(Value value, List<SelectedIndex<long>> objectids, CustomProgress progress)
        {
        }

        /// <summary>
        /// 账户组
        /// </summary>
        /// <param name="para"></param>
        private void DoGroup(Object para)
        {
        }

        /// <summary>
        /// Writes the popup's Error text through the dispatcher, so it may be called from any
        /// thread.
        /// </summary>
        private void ShowTip(string tip)
        {
            InvokeHelper.BeginInvoke(
                () =>
                {
                    this.window.Error = tip;
                },
                this);
        }

        /// <summary>
        /// 自定义设置
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool GetValue(out Value value)
        {
            // Runs on the UI thread; the window found here becomes the progress dialog's owner in
            // DoAccount.
            value = new Value();

            value.MainWindow = Window.GetWindow(this);
            // If neither option is checked, Budget stays 0 and the method still returns true.
            if (this.RadioButton_NoLimit.IsChecked.Value)
            {
                value.Budget = -1;
            }
            else if (this.RadioButton_Total.IsChecked.Value)
            {
                // The text is trimmed and parsed with the current culture; " 2500 " passes, while
                // "abc" fails with the number message.
                if (double.TryParse(this.TextBox_Budget.Text.Trim(), out double number))
                {
                    // The bounds are inclusive: 100 and 1000000 are accepted, while 99.99 and
                    // 1000000.01 are rejected.
                    if (number < 100 || number > 1000000)
                    {
                        this.ShowTip("总预算必须在100-1000000之间！");
                        return false;
                    }
                    else
                    {
                        value.Budget = number;
                    }
                }
                else
                {
                    this.ShowTip("总预算必须是数字！");
                    return false;
                }
            }

            return true;
        }
    }
}
