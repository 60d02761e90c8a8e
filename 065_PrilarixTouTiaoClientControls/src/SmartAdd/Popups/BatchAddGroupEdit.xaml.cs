/*
 * Popup for editing one ad-group row. The constructor loads the given item into the budget, status
 * and name controls, and GetValue reads them back into a new item. The budget is either unlimited
 * with value 0 or normal within 300 to 9999999.99, and the status maps between the enum and group
 * keys 1 and 2. ResultFilter forwards to GetValue, so the host receives either a failure or the
 * edited values.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Data;

using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// BatchAddGroupEdit.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddGroupEdit : UserControlPopup, IResultFilter<BatchAddGroupGridItem>
    {
        public Result<BatchAddGroupGridItem> Result { get; private set; }

        /// <summary>
        /// Item passed to the constructor; it is only used to fill the controls, and GetValue does
        /// not read from it.
        /// </summary>
        BatchAddGroupGridItem mEditData;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="aEditData"></param>
        public BatchAddGroupEdit(BatchAddGroupGridItem aEditData)
        {
            this.Result = new Result<BatchAddGroupGridItem>();
            this.mEditData = aEditData;
            this.InitializeComponent();
            // SetValue runs after InitializeComponent because it writes into the named controls,
            // which that call creates.
            this.SetValue(this.mEditData);
        }

        /// <summary>
        /// 获取值。
        /// </summary>
        /// <returns></returns>
        public Result<BatchAddGroupGridItem> GetValue()
        {
            // A new item is built, so every field except budget type, budget, status and group
            // name (AccId, for example) stays at its default.
            BatchAddGroupGridItem tBatchAddData = new BatchAddGroupGridItem();


            // The bounds are set on the control before it is read, matching the range checked
            // below.
            this.ModuleBid_Budget._MinPrice = 300; ;//基本项 预算
            this.ModuleBid_Budget._MaxPrice = 9999999.99;//基本项 预算
            Result<MEditPriceItem> bidResult = this.ModuleBid_Budget.GetValue();
            if (bidResult.State != EResultState.Success)
            {
                return this.Result.Fail(bidResult.Fails);
            }

            //预算。
            if (bidResult.Data.Type == EEditPriceType.Unlimited)
            {
                tBatchAddData.BudgetType = EBudgetType.DAILY_BUDGET_TYPE_UNLIMITED;
                // An unlimited budget is stored as 0 whatever value the control holds.
                tBatchAddData.Budget = 0;
            }
            else
            {
                tBatchAddData.BudgetType = EBudgetType.DAILY_BUDGET_TYPE_NORMAL;
                // Both ends are inclusive: 300 and 9999999.99 pass, 299.99 fails.
                if (bidResult.Data.Value >= 300 && bidResult.Data.Value <= 9999999.99)
                {
                    tBatchAddData.Budget = bidResult.Data.Value;
                }
                else
                {
                    return this.Result.Fail("oakQ.dHAPkMCuhwp(94546)");
                }
            }

            //状态。
            tBatchAddData.OptStatus = (EOptStatus)this.JwGroupBox_OptStatus.GetSelectedKey<int>();

            //名称。
            tBatchAddData.GroupName = this.JwTextBox_Name.Text.Trim();

            return this.Result.Success(tBatchAddData);
        }


        /// <summary>
        /// 返回自身值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        /// <summary>
        /// 设置值。
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(BatchAddGroupGridItem data)
        {
            try
            {
                // A null item leaves the controls at their XAML defaults.
                if (data == null)
                {
                    return;
                }

                //预算。
                if (data.BudgetType == EBudgetType.DAILY_BUDGET_TYPE_UNLIMITED)
                {
                    this.ModuleBid_Budget.SetValue(new MEditPriceItem { Type = EEditPriceType.Unlimited, Value = 0 });
                }
                else
                {
                    // Any budget type other than unlimited is shown as an ordinary price with the
                    // stored value.
                    this.ModuleBid_Budget.SetValue(new MEditPriceItem { Type = EEditPriceType.Ordinary, Value = data.Budget });
                }

                //状态。
                switch (data.OptStatus)
                {
                    //已开启
                    case EOptStatus.ENABLE:
                        {
                            this.JwGroupBox_OptStatus.SetSelectedByKey<int>(1);
                            break;
                        }

                    //已暂停
                    case EOptStatus.DISABLE:
                        {
                            this.JwGroupBox_OptStatus.SetSelectedByKey<int>(2);
                            break;
                        }

                    // Other statuses leave the group's current selection unchanged.
                    default:
                        break;
                }

                //名称。
                this.JwTextBox_Name.Text = data.GroupName;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so controls filled before the failure keep
                // their values and construction still completes.
                GlobalContext.Logger.Error("oakQ.dHAPkMCuhwp(94618)", ex);
            }
        }
    }
}
