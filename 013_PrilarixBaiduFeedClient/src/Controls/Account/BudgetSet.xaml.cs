/*
 * Lets the user set or change the daily budget of one or more selected ad accounts. If an account
 * item is passed in, the constructor reads that account's budget on a thread pool thread and shows
 * it as either unlimited or a fixed daily amount. Clicking OK first validates the form into a
 * BudgetSettings object on the UI thread. ChangeBudget then runs on a worker thread: it gets the
 * selected ids, works out each account's new budget in GetEditorInfo, and hands that list to a
 * progress runner, which sends each update through the SDK and writes a CSV report. Label and
 * button changes made from worker threads are marshalled through InvokeHelper.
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
using QuaveNor;
using QuaveNor.Models;
using Logging;
using MEditorBaiduFeed = QuaveNor.Account.MEditorBaiduFeed;

namespace Prilarix.Baidu.Feed.Client.Controls.Account
{
    /// <summary>
    /// BudgetSet.xaml 的交互逻辑
    /// </summary>
    public partial class BudgetSet : UserControl
    {
        /// <summary>
        /// Supplies the currently selected account ids. It is called on the worker thread on every
        /// OK click, and a null or empty result stops the run with a tip.
        /// </summary>
        private Func<List<SelectedIndex<long>>> actSelectedIds;
        private AccountItem accountItem = null;
        /// <summary>
        /// Called once all accounts have been processed, just before the progress bar completes, so
        /// the caller can refresh its view.
        /// </summary>
        private Action freshed = null;

        public BudgetSet(Func<List<SelectedIndex<long>>> action, Action fresh, AccountItem item)
        {
            actSelectedIds = action;
            accountItem = item;
            InitializeComponent();
            // InitializeComponent must run first because InitialAction subscribes to the named
            // controls it creates.
            InitialAction();
            freshed = fresh;
        }

        private void InitialAction()
        {
            ComboBox_ChangeType.SelectionChanged += ComboBox_ChangeType_SelectionChanged;
            Button_Ok.Click += Button_Ok_Click;
            Button_Close.Click += Button_Close_Click;
            this.Loaded += BudgetSet_Loaded;
            if (accountItem != null)
            {
                // The read runs off the UI thread and only when an account item was supplied.
                ThreadPoolHelper.Work(FillBudgetInfo);
            }
        }

        private void FillBudgetInfo()
        {
            try
            {
                var obj = Bll.BAccount.GetAccount(accountItem.platid, accountItem.accountid, Prilarix.Data.FeedBaiduFeed.Account.Budget);
                double vbudget = MyConvert.ToDouble(obj, 0);
                InvokeHelper.BeginInvoke(delegate
                {
                    // A budget of zero or less, including a value that converts to 0, is shown as
                    // unlimited; for example, 120.5 is shown as "120.50" under the daily budget
                    // option.
                    if (vbudget <= 0)
                    {
                        RadioButton_Unlimited.IsChecked = true;
                    }
                    else
                    {
                        RadioButton_DayBudget.IsChecked = true;
                        TextBox_DayBudget.Text = vbudget.ToString("0.00");
                    }
                }, this);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("读取账户预算信息", ex);
            }

        }

        void ComboBox_ChangeType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 is the "decrease" entry set in Loaded; any other index, including -1 when
            // nothing is selected, shows "increase".
            if (ComboBox_ChangeType.SelectedIndex == 1)
            {
                Label_ChangeType.Content = "减少";
            }
            else
            {
                Label_ChangeType.Content = "增加";
            }
        }

        private void BudgetSet_Loaded(object sender, RoutedEventArgs e)
        {
            // The item order matters: GetEditorInfo treats change type 1 as a decrease and value
            // type 0 as a percentage, with any other value type treated as a fixed amount.
            ComboBox_ChangeType.ItemsSource = new[] { "增加日预算", "减少日预算" };
            ComboBox_ValueType.ItemsSource = new[] { "百分比", "金额" };
        }

        private void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            BudgetSettings para;
            if (!GetPara(out para)) return;
            // Disabled so a second run cannot start while one is in progress; ChangeBudget turns
            // it back on in its finally block.
            Button_Ok.IsEnabled = false;
            ThreadPoolHelper.Work(new Action<object>(ChangeBudget), para); //multi threads
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            Window parent = Window.GetWindow(this);
            parent.Close();
        }

        /// <summary>
        /// Reads one of three modes. Unlimited sets the budget to 0. A fixed daily budget must
        /// parse as a number and be at least 50. Any other case is a relative change, which needs a
        /// value type, a change amount and an optional bound of at least 50. The method shows a tip
        /// and returns false on the first invalid field. The window is captured here, on the UI
        /// thread, so the worker can later use it as the owner for the progress display.
        /// </summary>
        private bool GetPara(out BudgetSettings para)
        {
            para = new BudgetSettings();
            para.SetWindow(Window.GetWindow(this));
            double v;
            if (RadioButton_Unlimited.IsChecked == true)
            {
                para.budget = 0;
            }
            else if (RadioButton_DayBudget.IsChecked == true)
            {
                double b;
                if (!double.TryParse(TextBox_DayBudget.Text.Trim(), out b))
                {
                    ShowErrorTip("日预算金额设置格式不是实数类型");
                    return false;
                }

                if (b < 50)
                {
                    ShowErrorTip("日预算设置不能小于50");
                    return false;
                }
                para.budget = b;
            }
            else
            {
                para.SetValueType(ComboBox_ValueType.SelectedIndex);
                if (!double.TryParse(TextBox_ChangeNum.Text.Trim(), out v))
                {
                    ShowErrorTip("日预算变化值设置格式不是实数类型");
                    return false;
                }

                // An empty bound leaves maxPrice null, so the change is not clamped.
                if (!string.IsNullOrEmpty(TextBox_MaxPrice.Text.Trim()))
                {
                    double p;
                    if (!double.TryParse(TextBox_MaxPrice.Text.Trim(), out p))
                    {
                        ShowErrorTip("日预算最大值设置格式不是实数类型");
                        return false;
                    }

                    if (p < 50)
                    {
                        ShowErrorTip("日预算最大值设置不能小于50");
                        return false;
                    }
                    // The same bound is used as a ceiling for increases and as a floor for
                    // decreases.
                    para.SetMaxPrice(p);
                }
                para.SetChangeNum(v);
                para.SetIsChangeBudget(RadioButton_ChangeBudget.IsChecked.Value);
                para.SetChangeType(ComboBox_ChangeType.SelectedIndex);
            }
            return true;
        }

        private void ChangeBudget(object c)
        {
            try
            {
                var para = (BudgetSettings)c;
                // Clears any tip left over from an earlier attempt.
                ShowErrorTip("");
                List<SelectedIndex<long>> idItems = null;
                if (actSelectedIds != null)
                {
                    idItems = actSelectedIds();
                }
                if (idItems == null || idItems.Count <= 0)
                {
                    ShowErrorTip("请选择至少一个选项");
                    return;
                }

                List<MEditorBaiduFeed> uEditors = GetEditorInfo(idItems, para);

                if (uEditors == null || uEditors.Count <= 0)
                {
                    ShowErrorTip("不存在待修改的日预算");
                    return;
                }

                ProgressRunner.ProgressRunner.Run("正在修改日预算", delegate(Controls.Progress.CustomProgress progressBar) { UpdateBudgets(para, uEditors, progressBar); }, para.GetWindow());

            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("日预算设置消息处理", ex);
            }
            finally
            {
                InvokeHelper.Invoke(delegate
                {
                    Button_Ok.IsEnabled = true;
                }, this);
            }
        }

        private void UpdateBudgets(BudgetSettings para, List<MEditorBaiduFeed> editors, CustomProgress progressBar)
        {
            try
            {
                // Every row from this run goes into the same CSV file, whose name includes the
                // current timestamp.
                string reportFileName = Path.Combine(Prilarix.Data.Config.GetCustomPath(0, 0, "BudgetSet"), "BudgetSet" + DateTime.Now.ToString("yyyyMMddHHmmssms") + ".csv");

                int count = editors.Count;
                int r = 0;
                progressBar.ReportProgress(0, count);
                int p = 0;
                foreach (var item in editors)
                {
                    p++;
                    var on = item;
                    // A budget below 0 marks an account whose current budget was missing or zero.
                    // If the check fails, the item gets no SDK call, no progress report and no
                    // report row, but it still counts in count, so the failure total passed to
                    // Complete includes skipped items.
                    if (IdeaUpdateHelper.AccountUpdateHelper.CheckBeforeUpdate(on, item.budget < 0, reportFileName))
                    {
                        Result result = SDK.Account.Update(item);
                        if (result.status == Status.Sucessed) ++r;

                        progressBar.ReportProgress(p, count, r);

                        IdeaUpdateHelper.AccountUpdateHelper.WriteReport(new List<MEditorBaiduFeed>(1) { item }, result, reportFileName);
                    }
                }
                if (freshed != null) freshed();
                progressBar.Complete(r, count - r, reportFileName, "正在修改日预算", "", "");
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("修改日预算", ex);
                ShowErrorTip("日预算账户设置失败。");
            }
        }

        /// <summary>
        /// In fixed or unlimited mode, every account gets para.budget. In change mode, each
        /// account's current budget is read and adjusted by the percentage or amount, then clamped
        /// by the optional bound. The result is truncated to two decimals for each account.
        /// </summary>
        private List<MEditorBaiduFeed> GetEditorInfo(List<SelectedIndex<long>> idsList, BudgetSettings para)
        {
            var result = new List<MEditorBaiduFeed>();

            double b = para.budget;
            foreach (var s in idsList)
            {
                if (para.GetIsChangeBudget())
                {
                    object obj = Bll.BAccount.GetAccount(s.plat, s.accId, Prilarix.Data.FeedBaiduFeed.Account.Budget);

                    if (obj == null)
                    {
                        // -1 marks an account with no stored budget. Because of the continue, it
                        // skips the truncation step and reaches CheckBeforeUpdate flagged as
                        // negative.
                        result.Add(new MEditorBaiduFeed { accountId = s.accId, platId = s.plat, budget = -1 });
                        continue;
                    }

                    b = MyConvert.ToDouble(obj, 0);
                    // Zero is the unlimited budget, so a relative change has nothing to work from
                    // and the account is flagged with -1 instead.
                    if (b == 0)
                    {
                        result.Add(new MEditorBaiduFeed { accountId = s.accId, platId = s.plat, budget = -1 });
                        continue;
                    }

                    if (para.GetChangeType() != 1)
                    {
                        if (para.GetValueType() == 0)
                        {
                            // Example: a current budget of 200 with 10 percent gives 220, and a
                            // cap of 210 then brings it down to 210.
                            b = b + (b * para.GetChangeNum() / 100);
                        }
                        else
                        {
                            b = b + para.GetChangeNum();
                        }

                        if (para.GetMaxPrice().HasValue)
                        {
                            b = (b > para.GetMaxPrice()) ? para.GetMaxPrice().Value : b;
                        }
                    }
                    else
                    {
                        if (para.GetValueType() == 0)
                        {
                            // Example: a current budget of 200 minus an amount of 30 gives 170,
                            // and a floor of 180 then raises it to 180.
                            b = b - (b * para.GetChangeNum() / 100);
                        }
                        else
                        {
                            b = b - para.GetChangeNum();
                        }

                        if (para.GetMaxPrice().HasValue)
                        {
                            b = (b < para.GetMaxPrice()) ? para.GetMaxPrice().Value : b;
                        }
                    }
                }

                // Truncates toward zero to two decimal places, for example 123.456 becomes 123.45,
                // so rounding never increases the budget.
                b = (int)(b * 100) / 100.0;

                result.Add(new MEditorBaiduFeed() { accountId = s.accId, platId = s.plat, budget = b });
            }
            return result;
        }

        /// <summary>
        /// Uses BeginInvoke so it can be called from any thread without blocking the caller.
        /// </summary>
        private void ShowErrorTip(string c)
        {
            InvokeHelper.BeginInvoke(delegate
            {
                Label_ErrorTip.Content = c;
            }, this);
        }

        /// <summary>
        /// Holds the validated form values. GetPara fills it on the UI thread and the worker thread
        /// reads it. The budget field is used only in unlimited or fixed mode, and the change
        /// fields only in change mode.
        /// </summary>
        internal class BudgetSettings
        {
            /// <summary>
            /// valueType 0 means percentage, changeType 1 means decrease, and a null maxPrice means
            /// no bound.
            /// </summary>
            int valueType; double budgetValue, changeNum; double? maxPrice; bool isChangeBudget; int changeType; private Window window;
            public int GetValueType()
            {
                return valueType;
            }

            public void SetValueType(int c)
            {
                valueType = c;
            }

            public double budget
            {
                get { return budgetValue; }
                set { budgetValue = value; }
            }

            public double GetChangeNum()
            {
                return changeNum;
            }

            public void SetChangeNum(double c)
            {
                changeNum = c;
            }

            public double? GetMaxPrice()
            {
                return maxPrice;
            }

            public void SetMaxPrice(double? c)
            {
                maxPrice = c;
            }

            public bool GetIsChangeBudget()
            {
                return isChangeBudget;
            }

            public void SetIsChangeBudget(bool c)
            {
                isChangeBudget = c;
            }

            public int GetChangeType()
            {
                return changeType;
            }

            public void SetChangeType(int c)
            {
                changeType = c;
            }

            public Window GetWindow()
            {
                return window;
            }

            public void SetWindow(Window c)
            {
                window = c;
            }
        }
    }
}
