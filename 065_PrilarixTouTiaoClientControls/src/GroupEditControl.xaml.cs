/*
 * Edits one ad group record for a single account. SetValue loads the record from the first entry
 * of the incoming list into the account, type and name fields and the bid module. GetValue starts
 * from that stored record, writes back the edited name, account id and budget, and wraps it in a
 * one-element list. GetValue relies on SetValue having supplied the record first. Any exception in
 * either method is logged, and GetValue then reports failure through the shared Result.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// GroupEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupEditControl : UserControlPopup, Interface.IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        /// <summary>
        /// Account the edited group belongs to. SetAccountItems or SetValue fills it, and GetValue
        /// stamps it onto the record.
        /// </summary>
        long _AccountId = 0;
        /// <summary>
        /// Record taken in SetValue. GetValue starts from it rather than building a new one, so
        /// fields this control does not edit keep their loaded values.
        /// </summary>
        GroupEdit _EditValue;

        public GroupEditControl()
        {
            Result = new Models.Result<List<SelectedIndex<GroupEdit>>>();
            InitializeComponent();
        }

        public void SetAccountItems(List<AccItem> items)
        {
            if (items == null || items.Count <= 0)
            {
                return;
            }
            // Only the first item's Aid is used, converted with 0 as the fallback.
            _AccountId = MyConvert.ToLong(items[0].Aid, 0);
        }

        #region Filter
        public Models.Result<List<SelectedIndex<GroupEdit>>> Result { get; private set; }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Models.Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            try
            {
                var value = _EditValue;
                value.AccountId = _AccountId;
                value.GroupName = JwTextBox_GroupName.Text.Trim();

                // These bounds are set just before reading, so the bid module's read uses the 300
                // to 9999999 range for this control.
                ModuleBid._MinPrice = 300;
                ModuleBid._MaxPrice = 9999999;
                var bid = ModuleBid.GetValue();
                if (bid == null || bid.Data == null)
                {
                    return Result.Fail("出价数据保存失败！");
                }
                // Type 0 sets the budget to unlimited with amount 0. Type 1 sets a daily budget
                // from the bid value, so a bid value of 500 gives Budget 500.0. Any other type
                // leaves the loaded budget mode and amount unchanged.
                switch ((int)bid.Data.Type)
                {
                    case 0:
                        value.BudgetMode = EBudgetType.CAMPAIGN_BUDGET_UNLIMITED;
                        value.Budget = 0;
                        break;
                    case 1:
                        value.BudgetMode = EBudgetType.CAMPAIGN_BUDGET_DAILY;
                        value.Budget = MyConvert.ToDouble(ModuleBid.GetValue().Data.Value, 0);
                        break;
                    default:
                        break;
                }
                // The result is a single entry for the current account holding just this record.
                var groupList = new List<SelectedIndex<GroupEdit>>()
                {
                    new SelectedIndex<GroupEdit>( 6, _AccountId, new List<GroupEdit> () { value}, 0L )
                };

                return Result.Success(groupList);

            }
            catch (Exception e)
            {
                Prilarix.TouTiao.Log.Error("保存GroupEdit^^^", e);
                return Result.Fail("固定比赋值^^^");
            }
        }

        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {
            try
            {
                if (data == null || data.Count == 0)
                {
                    return;
                }

                // Only the first entry and its first key are read. An empty keys list throws, the
                // catch below handles it, and the earlier field values stay in place.
                _AccountId = data[0].accId;
                GroupEdit item = data[0].keys[0];
                _EditValue = item;

                JwComboBox_Account.Text = _AccountId.ToString();
                // Stored numeric values are cast to the enums to get display text. A missing value
                // makes .Value throw, which the catch logs, leaving the later fields unfilled.
                JwComboBox_YXLLType.Text = ((EMarketingPurpose)(int)item.MarketingPurpose.Value).ToDesc();
                JwComboBox_CampaignType.Text = ((ECampaignType)(int)item.CampaignType.Value).ToDesc();
                JwComboBox_LandingType.Text = ((ELandingType)(int)item.LandingType.Value).ToDesc();
                JwTextBox_GroupName.Text = item.GroupName;
                // BudgetMode 0 maps to price type One and every other mode to Two.
                var o = new MEditPriceItem()
                {
                    Type = ((int)item.BudgetMode == 0 ? EEditPriceType.One : EEditPriceType.Two),
                    Value = (double)item.Budget
                };
                ModuleBid.SetValue(o);
            }
            catch (Exception e)
            {
                Prilarix.TouTiao.Log.Error("保存固定比赋值^^^", e);
            }
        }

  
        #endregion
    }
}
