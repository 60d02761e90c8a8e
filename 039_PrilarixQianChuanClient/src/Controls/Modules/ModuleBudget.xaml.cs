/*
 * Edits a budget made of a mode, chosen in JwGroupBox_BudgetMode, and an amount, typed in
 * JwTextBox_Budget, and converts them to and from ModelBudgetType. GetValue checks the amount and
 * maps the selected key to 日预算 or 总预算. SetValue selects key 1 or 2 and fills in the text.
 * SetBudgetItemsText changes the order of the mode labels depending on the promotion way and
 * marketing goal, and can also set an amount. The constructor subscribes to selection changes so
 * the amount box's watermark is refreshed whenever the mode changes.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using Prilarix.ExControl;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// DialogModuleBudget.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBudget : UserControlPopup, IResultFilter<ModelBudgetType>
    {
        Result<ModelBudgetType> _Result = new Result<ModelBudgetType>();
        public Result<ModelBudgetType> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }


        public ModuleBudget()
        {
            InitializeComponent();
            JwGroupBox_BudgetMode.SelectionChanged += JwGroupBox_Promote_SelectionChanged;
        }

        private void JwGroupBox_Promote_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_BudgetMode.GetSelectedKey<int>() == 1)
            {
                JwTextBox_Budget.Watermark = "7.5起-10亿";
            }
            else if (JwGroupBox_BudgetMode.GetSelectedKey<int>() == 2)
            {
                JwTextBox_Budget.Watermark = "7.5起-10亿";
            }
            else
            {
                JwTextBox_Budget.Watermark = "7.5起-10亿";
            }
        }



        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ModelBudgetType> GetValue()
        {
            ModelBudgetType data = new ModelBudgetType();

            double budget = JwTextBox_Budget.Text.Trim().ToDouble(0);
            object budgetType = JwGroupBox_BudgetMode.GetSelectedKey();

            // The untyped key counts as daily only when it equals the string "1". Any other key,
            // including null or a boxed int, falls through to the total-budget branch.
            if ("1".Equals(budgetType))
            {
                // Both modes accept 300 to 9999999.99 inclusive. For example, 299.99 fails and 300
                // passes.
                if (budget < 300 || budget > 9999999.99)
                {
                    return Result.Fail("常规投放预算要求300-9999999.99元，更高预算需要联系您的销售人员");
                }

                data.BudgetType = EBudgetType.日预算;
                data.Budget = budget;
            }
            else
            {
                if (budget < 300 || budget > 9999999.99)
                {
                    return Result.Fail("常规投放预算要求300-9999999.99元，更高预算需要联系您的销售人员");
                }

                data.BudgetType = EBudgetType.总预算;
                data.Budget = budget;
            }

            return Result.Success(data);
        }


        public void SetBudgetItemsText(EPromotionWay ePromoteType, EMarketingGoal eMarketingGoal, double budget = 0)
        {
            // Only 系统智能推荐 combined with 商品销量 lists the daily budget first. Every other combination
            // lists the total budget first.
            if (ePromoteType == EPromotionWay.系统智能推荐)
            {
                if (eMarketingGoal == EMarketingGoal.商品销量)
                {
                    JwGroupBox_BudgetMode.ItemsText = "365天日预算,365天总预算";
                }
                else
                {
                    JwGroupBox_BudgetMode.ItemsText = "365天总预算,365天日预算";
                }
            }
            else
            {
                if (eMarketingGoal == EMarketingGoal.商品销量)
                {
                    JwGroupBox_BudgetMode.ItemsText = "365天总预算,365天日预算";
                }
                else
                {
                    JwGroupBox_BudgetMode.ItemsText = "365天总预算,365天日预算";
                }
            }

            // A budget of 0 or less, including the default, leaves the amount box unchanged.
            if (budget > 0)
            {
                SetBudget(budget);
            }
        }

        public void SetBudget(double budget)
        {
            // The amount is written with the default double formatting, so it goes back through
            // GetValue's parsing and range check when it is read.
            JwTextBox_Budget.Text = budget.ToString();
        }

        public void SetText(int curNum)
        {
            SetDesc("账户已达" + curNum.ToString() + "个，创建将超出账户数量限制");
        }

        public void SetEnabled(bool enable)
        {
            // Only the mode selector is enabled or disabled. The amount text box stays editable
            // either way.
            if (enable)
            {
                JwGroupBox_BudgetMode.IsEnabled = true;
            }
            else
            {
                JwGroupBox_BudgetMode.IsEnabled = false;
            }
        }

        public void SetValue(ModelBudgetType data)
        {
            // The mapping is 1 for 日预算 and 2 for 总预算, which matches GetValue treating "1" as
            // daily. A budget type outside these two leaves both the selector and the text
            // unchanged.
            if (data.BudgetType == EBudgetType.日预算)
            {
                JwGroupBox_BudgetMode.SetSelectedByKey<int>(1);
                JwTextBox_Budget.Text = data.Budget.ToString();
            }
            else if (data.BudgetType == EBudgetType.总预算)
            {
                JwGroupBox_BudgetMode.SetSelectedByKey<int>(2);
                JwTextBox_Budget.Text = data.Budget.ToString();
            }
        }
    }

    /// <summary>
    /// Plain holder for a budget mode and amount, returned by ModuleBudget.GetValue and accepted by
    /// SetValue.
    /// </summary>
    public class ModelBudgetType
    {
        private EBudgetType _budgetType;
        public EBudgetType BudgetType
        {
            get => _budgetType;
            set => _budgetType = value;
        }

        private double _budget;
        public double Budget
        {
            get => _budget;
            set => _budget = value;
        }

        public ModelBudgetType GetCopy()
        {
            // Builds a new instance with the same two values, so assigning to the copy's
            // properties does not change the original.
            return new ModelBudgetType() { Budget = this.Budget, BudgetType = this.BudgetType };
        }
    }
}
