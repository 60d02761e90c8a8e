/*
 * A WPF control that sets the daily budget of selected plans in one of three ways: unlimited, a
 * fixed amount, or a rise or fall by percent or by amount with an optional bound. If a plan item
 * is passed in, its current budget is read on a pool thread and shown through the dispatcher. On
 * OK, Check turns the inputs into a BudgetRequest, and OnSet runs on a worker thread, reads the
 * selection from the supplied delegate and gives CreateUpdate to a progress runner. CreateUpdate
 * builds one entity per plan, logs it, and sends the entities in batches sized by each platform's
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Common;
using QuaveNor.Models;
using System.Windows.Threading;
using System.IO;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Logging;

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    /// <summary>
    /// BudgetSet.xaml 的交互逻辑
    /// </summary>
    public partial class BudgetSet : UserControl
    {
        //选择的计划
        Func<List<SelectedIndex<long>>> funcSelected;

        //计划属性
        PlanItem theItem = null;

        //结束后的操作
        Action actionFreshList = null;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="action"></param>
        /// <param name="fresh"></param>
        /// <param name="sitem">默认有计划</param>
        public BudgetSet(Func<List<SelectedIndex<long>>> action, Action fresh, PlanItem sitem)
        {
            InitializeComponent();
            // The delegate is only stored here; OnSet calls it, so the selection is read when OK
            // is clicked.
            this.funcSelected = action;
            this.theItem = sitem;
            this.actionFreshList = fresh;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            //预算调整变化
            this.ComboBox_ChangeType.SelectionChanged += ComboBox_ChangeType_SelectionChanged;
            //确定
            Button_Ok.Click += Button_Ok_Click;
            //取消
            this.Button_Close.Click += Button_Close_Click;
            //加载
            Loaded += BudgetSet_Loaded;
            if (this.theItem != null)
            {
                // The budget is preset only when a plan item was given; otherwise no budget radio
                // button is checked at start.
                ThreadPoolHelper.Work(GetPlanDetails, "");
            }
        }

        /// <summary>
        /// 获取计划日预算
        /// </summary>
        void GetPlanDetails()
        {
            try
            {
                // A missing or unparsable value converts to 0, which the branch below shows as
                // unlimited.
                double budget = MyConvert.ToDouble(BPlan.GetPlan(theItem.platid, theItem.accountid, theItem.planid, Prilarix.Data.FeedBaiduFeed.Plan.Budget), 0);
                // The controls must be changed on the dispatcher thread, because this method runs
                // on a pool thread.
                InvokeHelper.BeginInvoke(() =>
                {
                    //初始化
                    if (budget <= 0)
                    {
                        RadioButton_Unlimited.IsChecked = true;
                    }
                    else
                    {
                        RadioButton_DayBudget.IsChecked = true;
                        TextBox_DayBudget.Text = budget.ToString();
                    }
                }, this);
            }
            catch (Exception ex)
            {
                // On failure only a log entry is written, and the controls keep their default
                // state.
                ExportLog.ErrorLog.Error("获取计划日预算", ex);
            }
        }

        /// <summary>
        /// 预算调整方式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ComboBox_ChangeType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 1 is "下降" in the ItemsSource set in BudgetSet_Loaded, so the label follows
            // that order.
            if (ComboBox_ChangeType.SelectedIndex == 1)
            {
                Label_ChangeType.Content = "预算下降时段(分)";
            }
            else
            {
                Label_ChangeType.Content = "预算上升时段(分)";
            }
        }

        /// <summary>
        /// 加载中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BudgetSet_Loaded(object sender, RoutedEventArgs e)
        {
            // Item order fixes the indices that CreateUpdateEntity tests: ChangeType 0 is rise and
            // 1 is fall, and ValueType 0 is percent and 1 is yuan.
            ComboBox_ChangeType.ItemsSource = new string[] { "上升", "下降" };
            this.ComboBox_ValueType.ItemsSource = new string[] { "%", "元" };
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            BudgetRequest para;
            // Check has already shown the reason for any failure, so nothing else is needed here.
            if (!Check(out para))
            {
                return;
            }

            //操作按钮不可用
            Button_Ok.IsEnabled = false;
            // The button is enabled again in the finally block of OnSet.
            ThreadPoolHelper.Work(OnSet, para, "");
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="obj"></param>
        void OnSet(object obj)
        {
            try
            {
                // Clears the message left by an earlier attempt.
                Show("");
                var para = (BudgetRequest)obj;
                // The selection delegate is called on this worker thread, not on the UI thread.
                var result = funcSelected == null ? null : funcSelected();
                if (result == null || result.Count <= 0)
                {
                    Show("没有选中计划");
                    return;
                }

                //需要分批处理
                ProgressRunner.ProgressRunner.Work("操作预算", (progressBar =>
                {
                    // The progress bar passed in is the one CreateUpdate uses for counts and for
                    // the final summary.
                    CreateUpdate(para, result, progressBar);
                }), para.GetOwner());
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error("点击确认计划出错", ex);
            }
            finally
            {
                // Invoke waits until the button is enabled again, and it runs after success, an
                // empty selection or an exception.
                InvokeHelper.Invoke(() =>
                {
                    //操作按钮可用
                    Button_Ok.IsEnabled = true;
                }, this);
            }
        }

        /// <summary>
        /// 批量处理
        /// </summary>
        /// <param name="para"></param>
        /// <param name="result"></param>
        void CreateUpdate(BudgetRequest para, List<SelectedIndex<long>> result, CustomProgress progressBar)
        {
            try
            {
                //日志记录
                string pathLog = Prilarix.Data.Config.GetCustomPath(0, 0, "预算");
                // The file name is a fixed prefix plus the current time in the CommonData format,
                // placed in the configured budget folder.
                string flagName = "预算设置" +
                            DateTime.Now.ToString(Common.CommonData.DateDayTimeString) + ".txt";
                var filename = Path.Combine(pathLog, flagName);

                //总与成功数计算
                int total = 0, successCount = 0;
                foreach (var plat in result)
                {
                    // Total counts every key in every group, so plans that are later skipped still
                    // count in it.
                    total += plat.keys.Count();
                }

                progressBar.ReportProgress(0, total);

                //跳过数量
                int countIdx = 0;
                //批量上限
                int daoufu = 0;
                foreach (var plat in result)
                {
                    // The batch size is looked up once for each platform group, so each batch
                    // holds plans from one group only.
                    var quantityLimit = OperManager.GetQuantityLimit((QuaveNor.EPlatform)plat.plat, EMaterialType.Plan, EOperationType.Update);
                    List<QuaveNor.Plan.MEditorBaiduFeed> vals = new List<QuaveNor.Plan.MEditorBaiduFeed>();
                    foreach (var id in plat.keys)
                    {
                        // Every plan raises countIdx, even one that is not queued, so the next
                        // report also covers the skipped plans.
                        countIdx++;
                        bool r;
                        // r comes back true when a relative change finds no current budget, or a
                        // current budget of zero.
                        var val = CreateUpdateEntity(plat.plat, plat.accId, id, para, out r);

                        // Only entities for which Write returns true are queued for sending.
                        if (AccountUpdateHelper.Write(val, r, filename))
                        {
                            vals.Add(val);
                            // A batch is sent when it reaches the limit; for example, with a limit
                            // of 100, 250 plans go out as 100 and 100 here, and the last 50 go out
                            // after the loop.
                            if (vals.Count >= quantityLimit)
                            {
                                var count = QuaveNor.Plan.Update(vals.ToArray());
                                // A plan counts as a success only when its result entry has code
                                // 0.
                                foreach (var data in count.data)
                                {
                                    if (data.code == 0)
                                    {
                                        successCount++;
                                    }
                                }
                                progressBar.ReportProgress(countIdx, total, successCount);
                                AccountUpdateHelper.Write(vals, count, filename);
                                vals.Clear();
                            }
                        }             
                    }

                    // Sends the part batch left over at the end of each platform group.
                    if (vals.Count > 0)
                    {
                        var count = QuaveNor.Plan.Update(vals.ToArray());
                        foreach (var data in count.data)
                        {
                            if (data.code == 0)
                            {
                                successCount++;
                            }
                        }
                        progressBar.ReportProgress(countIdx, total, successCount);
                        AccountUpdateHelper.Write(vals, count, filename);
                        vals.Clear();
                    }
                             
                }
                // The refresh callback runs on this worker thread before the summary is shown.
                if (actionFreshList != null)
                {
                    actionFreshList();
                }
                // The second figure is worked out from total rather than counted, so plans that
                // were never sent are reported with the failures.
                progressBar.CustomCompleted(successCount + daoufu, total - successCount - daoufu, filename, "操作预算", "", "");

            }
            catch (Exception ex)
            {
                // An exception stops the remaining batches, and no completion summary is reported.
                ExportLog.ErrorLog.Error("批量设置预算出错", ex);
            }
        }

        /// <summary>
        /// 计划日预算处理
        /// </summary>
        /// <param name="c"></param>
        QuaveNor.Plan.MEditorBaiduFeed CreateUpdateEntity(int plat, long acc, long id, BudgetRequest c, out bool none)
        {
            none = false;
            QuaveNor.Plan.MEditorBaiduFeed val = new QuaveNor.Plan.MEditorBaiduFeed()
            {
                accountId = acc,
                platId = plat,
                planId = id,
            };
            // For fixed or unlimited mode the requested budget is used as it is, and 0 means
            // unlimited.
            double budgetNew = c.budget;
            if (c.IsChangeBudget())
            {
                // In relative mode each plan's current budget is fetched on its own.
                object val1 = BPlan.GetPlan(plat, acc, id, Prilarix.Data.FeedBaiduFeed.Plan.Budget);
                if (val1 == null)
                {
                    // The caller sees none as true and gets an entity whose budget was never set.
                    none = true;
                    return val;
                }

                double budgetOld = MyConvert.ToDouble(val1, 0);
                // A current budget of 0 means unlimited, so no relative change can be worked out
                // from it.
                if (budgetOld == 0)
                {
                    none = true;
                    return val;
                }

                if (c.GetChangeType() == 0)
                {
                    if (c.GetValueType() == 0)
                    {
                        // For example, an old budget of 200 raised by 10 percent gives 200 +
                        // 200*10/100 = 220.
                        budgetNew = budgetOld + budgetOld * c.GetChangeNum() / 100;
                    }
                    else
                    {
                        budgetNew = budgetOld + c.GetChangeNum();
                    }

                    // In rise mode the bound is a ceiling: 220 with a bound of 210 becomes 210.
                    if (c.GetMaxPrice() != null)
                    {
                        if (budgetNew > c.GetMaxPrice())
                        {
                            budgetNew = (double)c.GetMaxPrice();
                        }
                    }
                }
                else
                {
                    if (c.GetValueType() == 0)
                    {
                        // For example, an old budget of 200 lowered by 10 percent gives 180.
                        budgetNew = budgetOld - budgetOld * c.GetChangeNum() / 100;
                    
                    }
                    else
                    {
                        budgetNew = budgetOld - c.GetChangeNum();
                       
                       
                    }

                    // In fall mode the same bound is a floor: 180 with a bound of 190 becomes 190.
                    if (c.GetMaxPrice() != null)
                    {
                        if (budgetNew < c.GetMaxPrice())
                        {
                            budgetNew = (double) c.GetMaxPrice();
                        }
                    }
                }
            }

            // The int cast cuts the value to two decimals instead of rounding it: 123.456 becomes
            // 12345 / 100.0 = 123.45.
            budgetNew = (int)(budgetNew * 100) / 100.0;
            val.budget = budgetNew;
            return val;
        }

        #region 验证操作

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window that hosts this control, such as a SetWindow.
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="paraC"></param>
        bool Check(out BudgetRequest paraC)
        {
            // Each click builds a new request, so no setting carries over from an earlier attempt.
            paraC = new BudgetRequest();
            //添加主串口
            paraC.SetOwner(Window.GetWindow(this));
            // The same variable holds the fixed budget or, in relative mode, the change amount.
            double budget;
            //不限按钮
            if (RadioButton_Unlimited.IsChecked == true)
            {
                // Unlimited is sent as budget 0, and because changeBudget stays false the entity
                // uses this value directly.
                paraC.budget = 0;
                return true;
            }
            //固定按钮
            else if (RadioButton_DayBudget.IsChecked == true)
            {
                // A fixed budget must parse as a number and be at least 50.
                if (!double.TryParse(TextBox_DayBudget.Text.Trim(), out budget))
                {
                    Show("请输入日预算");
                    return false;
                }
                if (budget < 50)
                {
                    Show("日预算不能少于50");
                    return false;
                }
                paraC.budget = budget;
                return true;
            }


            // Reached only when neither unlimited nor fixed is checked. A SelectedIndex of -1 is
            // not 0, so CreateUpdateEntity treats it as an amount change.
            paraC.SetValueType(ComboBox_ValueType.SelectedIndex);
            //指定调整涨跌额度
            if (!double.TryParse(TextBox_ChangeNum.Text.Trim(), out budget))
            {
                Show("请输入计划调整额度");
                return false;
            }

            //可能为空，需要处理
            if (!string.IsNullOrEmpty(TextBox_MaxPrice.Text.Trim()))
            {    
                    double result;
                    if (!double.TryParse(TextBox_MaxPrice.Text.Trim(), out result))
                    {
                        Show("请输入预算上/下限");
                        return false;
                    }
                    // The bound must be at least 50, the same minimum as a fixed budget.
                    if (result < 50)
                    {
                        Show("日预算不能少于50");
                        return false;
                    }
                    paraC.SetMaxPrice(result);
            }

            paraC.SetChangeNum(budget);

            // If this radio button is not checked either, changeBudget is false and budget is
            // still 0, so the request means unlimited.
            paraC.SetChangeBudget((bool)RadioButton_ChangeBudget.IsChecked);
            paraC.SetChangeType(ComboBox_ChangeType.SelectedIndex);
            return true;
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="tip"></param>
        void Show(string tip)
        {
            // BeginInvoke lets worker threads call Show; the label changes later, on the
            // dispatcher.
            InvokeHelper.BeginInvoke(() =>
            {
                Label_ErrorTip.Content = tip;
            });

        }

        /// <summary>
        /// 批量处理实体
        /// </summary>
        internal class BudgetRequest
        {
            /// <summary>
            /// 调整方式0-百分比 1- 额值
            /// </summary>
            private int valueType;

            /// <summary>
            /// 调整预算
            /// </summary>
            private double changeNum;

            /// <summary>
            /// 计划均价价格上或下限
            /// </summary>
            private double? maxPrice;

            /// <summary>
            /// true-调整预算 false-固定预算
            /// </summary>
            private bool changeBudget;

            /// <summary>
            /// 0-涨预算 1-降预算
            /// </summary>
            private int changeType;

            /// <summary>
            /// The window the progress runner is opened for, passed through GetOwner in OnSet.
            /// </summary>
            private System.Windows.Window owner;

            /// <summary>
            /// 日预算 0-不限
            /// </summary>
            public double budget { get; set; }

            public int GetValueType()
            {
                return valueType;
            }

            public void SetValueType(int value)
            {
                valueType = value;
            }

            public double GetChangeNum()
            {
                return changeNum;
            }

            public void SetChangeNum(double value)
            {
                changeNum = value;
            }

            public double? GetMaxPrice()
            {
                return maxPrice;
            }

            public void SetMaxPrice(double? value)
            {
                maxPrice = value;
            }

            public bool IsChangeBudget()
            {
                return changeBudget;
            }

            public void SetChangeBudget(bool value)
            {
                changeBudget = value;
            }

            public int GetChangeType()
            {
                return changeType;
            }

            public void SetChangeType(int value)
            {
                changeType = value;
            }

            public System.Windows.Window GetOwner()
            {
                return owner;
            }

            public void SetOwner(System.Windows.Window value)
            {
                owner = value;
            }
        }
        #endregion


    }
}
