/*
 * Provides a popup form for an ad budget. The user picks a budget mode, daily (key 1) or total
 * (key 2), and types an amount. The purpose stored in mMarketingPurpose sets both the
 * suggested-range watermark on the amount box and the lower bound that GetValue checks. GetValue
 * turns the form into a ModelBudgetType inside the shared Result, or into a failure with a
 * message, and ResultFilter hands it on as IResult. SetValue loads an existing ModelBudgetType
 * back into the controls.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleBudget.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBudget : UserControlPopup, IResultFilter<ModelBudgetType>
    {
        public EMarketingPurpose mMarketingPurpose { get; set; }

        public ModuleBudget()
        {
            InitializeComponent();
            // This runs before any caller can set the purpose, so the first watermark comes from
            // the enum's default value; calling MarketingMode later updates it.
            this.MarketingMode(this.mMarketingPurpose);
            this.JwGroupBox_BudgetMode.SelectionChanged += (a, b) =>
            {
                // Only daily mode with SihuiDaqiao shows the 800 suggestion; total mode and every
                // other purpose show the 1000 suggestion.
                if (this.JwGroupBox_BudgetMode.GetSelectedKey<int>() == 1 && this.mMarketingPurpose == EMarketingPurpose.SihuiDaqiao)
                {
                    this.JwTextBox_Budget.Watermark = "广告预算(建议:800-200万)";
                }
                else if (this.JwGroupBox_BudgetMode.GetSelectedKey<int>() == 2 && this.mMarketingPurpose == EMarketingPurpose.SihuiDaqiao)
                {
                    this.JwTextBox_Budget.Watermark = "广告预算(建议:1000-200万)";
                }
                else
                {
                    this.JwTextBox_Budget.Watermark = "广告预算(建议:1000-200万)";
                }
            };
        }
        /// <summary>
        /// Stores the purpose and refreshes the watermark; call it before GetValue so validation
        /// uses the matching lower bounds.
        /// </summary>
        public void MarketingMode(EMarketingPurpose eMarketing)
        {
            this.mMarketingPurpose = eMarketing;
            if (eMarketing == EMarketingPurpose.SihuiDaqiao)
            {
                this.JwTextBox_Budget.Watermark = "广告预算(建议:800-200万)";
            }
            else
            {
                this.JwTextBox_Budget.Watermark = "广告预算(建议:1000-200万)";
            }
        }
        #region
        public Result<ModelBudgetType> Result { get; private set; } = new Result<ModelBudgetType>();
        /// <summary>
        /// 获取带\类型的值(附带消耗类型)
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        public Result<ModelBudgetType> GetValue()
        {
            ModelBudgetType mdb = new ModelBudgetType();
            #region V1
            // A value of 0 fails every branch below, since each lower bound is at least 100.
            double budget = this.JwTextBox_Budget.Text.Trim().ToDouble(0);
            // Key 1 means daily budget, and any other selected key falls to the total-budget
            // branch.
            if ("1".Equals(this.JwGroupBox_BudgetMode.GetSelectedKey()))
            {
                if (this.mMarketingPurpose == EMarketingPurpose.SihuiDaqiao)
                {
                    // Example: with SihuiDaqiao, an entry of 50 returns a failure, while 150
                    // passes and becomes a daily budget of 150.
                    if (budget < 100 || budget > 9999999.99)
                    {
                        return this.Result.Fail("预算范围在100-1亿之间");
                    }
                }
                else
                {
                    if (budget < 300 || budget > 9999999.99)
                    {
                        return this.Result.Fail("预算范围在300-1亿之间");
                    }
                }

                mdb.BudgetType = EBudgetType.DAILY_BUDGET;
                mdb.Budget = budget;

            }
            else
            {
                // In total mode, SihuiDaqiao needs at least 200 and other purposes need at least
                // 300; the upper bound is 9999999.99 in all four cases.
                if (this.mMarketingPurpose == EMarketingPurpose.SihuiDaqiao)
                {
                    if (budget < 200 || budget > 9999999.99)
                    {
                        return this.Result.Fail("预算范围200-200万之间");
                    }
                }
                else
                {
                    if (budget < 300 || budget > 9999999.99)
                    {
                        return this.Result.Fail("预算范围在300-1亿之间");
                    }
                }

                mdb.BudgetType = EBudgetType.BUDGET_TOTAL;
                mdb.Budget = budget;
            }
            #endregion
            return this.Result.Success(mdb);
        }
        public void SetText(int curNum)
        {
            base.SetDesc("当前已上传" + curNum.ToString() + "个广告,再生成会超过100个广告数限制");
        }
        /// <summary>
        /// Only the mode group is toggled; the amount box stays editable either way.
        /// </summary>
        public void SetEnabled(bool enable)
        {
            if (enable)
            {
                this.JwGroupBox_BudgetMode.IsEnabled = true;
            }
            else
            {
                this.JwGroupBox_BudgetMode.IsEnabled = false;
            }
        }
        public void SetValue(ModelBudgetType data)
        {
            #region 
            // Budget types other than DAILY_BUDGET and BUDGET_TOTAL leave the controls unchanged.
            if (data.BudgetType == EBudgetType.DAILY_BUDGET)
            {
                this.JwGroupBox_BudgetMode.SetSelectedByKey<int>(1);
                this.JwTextBox_Budget.Text = data.Budget.ToString();
            }
            else if (data.BudgetType == EBudgetType.BUDGET_TOTAL)
            {
                this.JwGroupBox_BudgetMode.SetSelectedByKey<int>(2);
                this.JwTextBox_Budget.Text = data.Budget.ToString();
            }
            #endregion
        }
        #endregion
    }

    public class ModelBudgetType
    {
        public EBudgetType BudgetType { get; set; }
        public double Budget { get; set; }

        /// <summary>
        /// Returns a new instance with both properties copied, so edits to the copy do not touch
        /// this one.
        /// </summary>
        public ModelBudgetType GetCopy()
        {
            return new ModelBudgetType() { Budget = this.Budget, BudgetType = this.BudgetType };
        }
    }
}
