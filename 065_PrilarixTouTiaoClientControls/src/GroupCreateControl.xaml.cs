/*
 * A popup that collects settings for creating groups in one or more selected accounts and turns
 * them into one SelectedIndex list of GroupTtEdit entries per account. The constructor wires the
 * inputs together: changes to the account list refresh the custom-name editor, the count box
 * drives the custom editor's row count and a tip label, the name-type choice switches between a
 * template box and the per-account editor, and the marketing-purpose choice swaps the landing-type
 * options. GetValue reads every input, validates it and builds the result, returning a failure on
 * the first bad value. ResultFilter simply returns GetValue, and SetAccountItems fills the account
 * box and the custom editor from outside.
 */
using System;
using QuaveNor.Toutiao;
using AccountCache = ClientData.ItemQuery;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// GroupCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupCreateControl : Prilarix.TouTiao.Client.Controls.UserControlPopup, Prilarix.TouTiao.Client.Controls.Interface.IResultFilter<System.Collections.Generic.List<QuaveNor.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>>>
    {
        public Prilarix.TouTiao.Client.Controls.Models.Result<System.Collections.Generic.List<QuaveNor.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>>> Result { get; private set; }

        /// <summary>
        /// Mirrors the count box; starts at 1 and is refreshed and pushed to
        /// GroupNameCustom.UpdateCount on each ValueChanged.
        /// </summary>
        private int curCount = 1;

        public GroupCreateControl() : base()
        {
            this.Result = new Models.Result<System.Collections.Generic.List<SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>>>();

            this.InitializeComponent();

            // Keeps the per-account rows of the custom-name editor in step with whichever accounts
            // are in the select box.
            this.JwSelectBox_Account.ItemsChangedEvent += new Action(() =>
            {
                this.UpdateGroupCustomName();
            });

            this.JwSelectBox_Account.SelectBox.SetStyle = Control.JwSelectBoxStyleTag.Common;
            this.JwSelectBox_Account.SelectBox.ShowCount = false;
            this.JwSelectBox_Account.SelectBox.ShowSearch = false;
            this.JwSelectBox_Account.SelectBox.SelectionMode = SelectionMode.Multiple;

            // The button's callback opens a modal account picker and returns its selection when
            // the dialog is confirmed, or an empty list when it is cancelled.
            this.JwSelectBox_Account.SetButton("多选", () =>
            {
                Modules.ModuleSelectBox selectBox = new Modules.ModuleSelectBox() { Width = 360, Height = 400 };
                selectBox.SelectBox.Title = "选择账户";
                selectBox.SelectBox.SetStyle = Control.JwSelectBoxStyleTag.TwoTagStyle;
                selectBox.SelectBox.ShowCount = true;
                selectBox.SelectBox.ShowSearch = true;
                selectBox.SelectBox.SelectionMode = SelectionMode.Multiple;
                selectBox.SetItemsSource(AccountCache.GetAccountItems(), true);

                if (ShellWindow.PopupShowDialog("选择账户", selectBox, Window.GetWindow(this)))
                {
                    return selectBox.Result.Data;
                }
                return new List<Prilarix.Common.KeyValueItem>();
            }, false);

            this.tbn_Number.ValueChanged += new RoutedPropertyChangedEventHandler<string>((a, b) =>
            {
                try
                {
                    // Any exception thrown here or by UpdateCount is logged under the control's
                    // type name and swallowed, so a bad value cannot escape the event handler.
                    this.curCount = (int)this.tbn_Number.Value;
                    this.GroupNameCustom.UpdateCount(this.curCount);

                    // The tip is shown only when more than one group per account will be made;
                    // Hidden, not Collapsed, keeps its layout space.
                    if (this.curCount > 1)
                    {
                        this.JwLabel_GroupNameTips.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.JwLabel_GroupNameTips.Visibility = Visibility.Hidden;
                    }

                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error($"{GetType()}", ex);
                }

            });
            this.JwGroupBox_NameType.Selected += new Action<Prilarix.Common.KeyValueItem>((a) =>
            {
                // Key "0" is template naming; any other key switches to the per-account custom
                // editor, where the tip never applies.
                if (string.Equals(a.Key.ToString(), "0"))
                {
                    this.GroupNameDynamic.Visibility = Visibility.Visible;
                    this.GroupNameCustom.Visibility = Visibility.Collapsed;

                    if ((int)this.tbn_Number.Value > 1)
                    {
                        this.JwLabel_GroupNameTips.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.JwLabel_GroupNameTips.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    this.GroupNameDynamic.Visibility = Visibility.Collapsed;
                    this.GroupNameCustom.Visibility = Visibility.Visible;
                    this.JwLabel_GroupNameTips.Visibility = Visibility.Hidden;
                }
            });

            this.JwGroupBox_YXLL.SelectionChanged += JwGroupBox_YXLL_SelectionChanged;
        }

        private void JwGroupBox_YXLL_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {


            // Marketing-purpose key 0 gets the first option list and any other key the second; the
            // key gb_Type reports for these options is remapped to a landing type in GetValue.
            if (this.JwGroupBox_YXLL.GetSelectedKey<int>() == 0)
            {
                this.gb_Type.ItemsText = @"普通链接落地页|京东卡片|普通下载落地页|EC(经营组件)|小程序|链接全部|下载全部|电话(免费)|电话(原价)";
            }
            else
            {
                this.gb_Type.ItemsText = @"普通链接落地页|抖音专属落地页|普通图文页|DPA-商品列表页|PUA商品橱窗页|下载全部|链接全部|电话(免费)|电话(原价)";
            }
        }


        private void UpdateGroupCustomName()
        {
            // Copies the items into a new list so the custom editor gets its own list instead of
            // the select box's ItemsSource.
            List<Prilarix.Common.KeyValueItem> customItem = new List<Prilarix.Common.KeyValueItem>();

            foreach (var item in this.JwSelectBox_Account.ItemsSource)
            {
                customItem.Add(item);
            }
            this.GroupNameCustom.UpdateItems(customItem);
        }

        /// <summary>
        /// 返回当前设置的值
        /// </summary>
        /// <returns></returns>
        public Models.Result<List<SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>>> GetValue()
        {
            var accResult = this.JwSelectBox_Account.GetValue();
            if (accResult.State != Models.ResultState.Success)
            {
                // With no accounts chosen a fixed "select an account" message is returned;
                // otherwise the select box's own failure messages pass through.
                if (accResult.Data == null || accResult.Data.Count == 0)
                {
                    return Models.Result.Fail("请选择广告账户");
                }

                return Models.Result.Fail(accResult.Fails);
            }

            long number = this.tbn_Number.Value;
            QuaveNor.Toutiao.EMarketingPurpose marketingPurpose = (QuaveNor.Toutiao.EMarketingPurpose)this.JwGroupBox_YXLL.GetSelectedKey<int>();
            // A missing or unparseable key becomes 0. Keys 0 and 1 both map to landing type 1, key
            // 2 maps to 0, and any higher key is used unchanged; for example key 2 yields
            // ELandingType value 0.
            int landingTypeValue = Prilarix.Common.MyConvert.ToInt(this.gb_Type.GetSelectedKey(), 0);
            if (landingTypeValue == 0 || landingTypeValue == 1)
            {
                landingTypeValue = 1;
            }
            else if (landingTypeValue == 2)
            {
                landingTypeValue = 0;
            }

            QuaveNor.Toutiao.ELandingType landingType = (QuaveNor.Toutiao.ELandingType)landingTypeValue;
            QuaveNor.Toutiao.EOptStatus optStatus = (QuaveNor.Toutiao.EOptStatus)Prilarix.Common.MyConvert.ToInt(this.gb_Status.GetSelectedKey(), 0);
            QuaveNor.Toutiao.ECampaignType campaignType = (QuaveNor.Toutiao.ECampaignType)this.JwGroupBox_GroupType.GetSelectedKey<int>();

            // The bid bounds of 300 to 9.99999999e6 are set again on every call, before the budget
            // control validates its input.
            this.UpdateBid_Budget._MinPrice = 300;
            this.UpdateBid_Budget._MaxPrice = 9.99999999e+6;
            var bidResult = this.UpdateBid_Budget.GetValue();
            if (bidResult.State != Models.ResultState.Success)
            {
                return Models.Result.Fail(bidResult.Fails);
            }

            Prilarix.ExControl.MEditPriceItem bidInfo = bidResult.Data;

            //附加参数
            QuaveNor.Toutiao.EBudgetType budgetModeType = QuaveNor.Toutiao.EBudgetType.Campaign;
            // Only a Total price type gives a total budget mode; every other type, None included,
            // falls back to Campaign.
            if (bidInfo.Type == ExControl.EEditPriceType.Total)
            {
                budgetModeType = QuaveNor.Toutiao.EBudgetType.Total;
            }
            else
            {
                budgetModeType = QuaveNor.Toutiao.EBudgetType.Campaign;
            }

            // For the None type the budget is 0, not null, so every entry carries a numeric
            // budget.
            var budget = (bidInfo.Type == ExControl.EEditPriceType.None ? 0 : (double?)bidInfo.Value);
            List<SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>> result = new List<SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>>();

            //固定模式
            if (string.Equals(this.JwGroupBox_NameType.GetSelectedKey().ToString(), "0"))
            {
                // An empty template stops the whole call before any account is processed.
                var createName = this.GroupNameDynamic.GetText();
                if (string.IsNullOrEmpty(createName))
                {
                    return Models.Result.Fail("请输入单元名称");
                }

                // {LandingType}, {date} and {time} are filled once for all accounts; {number} is
                // left for the per-index loop below.
                var name = createName.Replace("{LandingType}", (landingType.ToDesc()));
                name = name.Replace("{date}", DateTime.Now.ToString("yyyy年M月d日"));
                name = name.Replace("{time}", DateTime.Now.ToString("yyyy年M月d日 查询 h：m：s"));

                //遍历账户
                foreach (var item in this.JwSelectBox_Account.ItemsSource)
                {
                    // An account key that does not parse as a long becomes account id 0.
                    long accountId = Prilarix.Common.MyConvert.ToLong(item.Key, 0);
                    List<QuaveNor.Model.GroupTtEdit> groupNames = new List<QuaveNor.Model.GroupTtEdit>();
                    //逐条添加
                    for (int index = 0; index < number; index++)
                    {
                        // {number} is 1-based: a template "A{number}" with a count of 3 gives A1,
                        // A2 and A3.
                        var value = name.Replace("{number}", (index + 1).ToString());
                        value = Prilarix.TouTiao.Client.Common.StringHelper.ReplaceSpecialChar(value);
                        // The limit counts bytes under Encoding.Default, not characters, so how
                        // many characters fit depends on that encoding; the first name over 100
                        // bytes fails the whole call and no partial result is returned.
                        if (Encoding.Default.GetByteCount(value) > 100)
                        {
                            return Models.Result.Fail("单元名称长度不能超过50个字符了：" + value);
                        }
                        groupNames.Add(new QuaveNor.Model.GroupTtEdit()
                        {
                            AccountId = accountId,
                            GroupName = value,
                            Budget = budget,
                            BudgetMode = budgetModeType,
                            Pause = (QuaveNor.EOptStatus)optStatus,
                            LandingType = (QuaveNor.ELandingType)landingType,
                            MarketingPurpose = marketingPurpose,
                            CampaignType = campaignType
                        });
                    }

                    //添加
                    SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit> indexValue = new SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>(6, accountId, groupNames);
                    // Each account gets exactly one SelectedIndex, built with 6, the account id
                    // and that account's entries.
                    result.Add(indexValue);
                }
            }
            else
            {
                // The custom editor returns the names grouped per account key; each group becomes
                // one SelectedIndex, as in template mode.
                var data = this.GroupNameCustom.GetText();
                foreach (var item in data)
                {
                    long accountId = Prilarix.Common.MyConvert.ToLong(item.Key, 0);
                    //获取名称
                    List<QuaveNor.Model.GroupTtEdit> groupNames = new List<QuaveNor.Model.GroupTtEdit>();
                    foreach (var iv in item.Value)
                    {
                        // A blank name in any account aborts the whole result, not only that
                        // account.
                        if (string.IsNullOrEmpty(iv))
                        {
                            return Models.Result.Fail("请输入单元名称");
                        }

                        var value = Prilarix.TouTiao.Client.Common.StringHelper.ReplaceSpecialChar(iv);
                        // Same byte limit as template mode, applied after ReplaceSpecialChar so
                        // the stored name is the one measured.
                        if (Encoding.Default.GetByteCount(value) > 100)
                        {
                            return Models.Result.Fail("计划名称长度不能超过50个字符了：" + value);
                        }
                        groupNames.Add(new QuaveNor.Model.GroupTtEdit()
                        {
                            AccountId = accountId,
                            GroupName = value,
                            Budget = budget,
                            BudgetMode = budgetModeType,
                            Pause = (QuaveNor.EOptStatus)optStatus,
                            LandingType = (QuaveNor.ELandingType)landingType,
                            MarketingPurpose = marketingPurpose,
                            CampaignType = campaignType
                        });

                    }

                    //添加
                    SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit> indexValue = new SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>(6, accountId, groupNames);
                    result.Add(indexValue);
                }
            }

            // Success is reached only when every account and every name has passed validation.
            return Models.Result.Success(result);
        }

        /// <summary>
        /// 实现抽象方法
        /// </summary>
        /// <returns></returns>
        public override Controls.Interface.IResult ResultFilter()
        {
            // Lets the popup base class fetch the validated result through the common filter
            // interface.
            return this.GetValue();
        }

        /// <summary>
        /// 设置源
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SDK.Ellanix.V4.SelectedIndex<QuaveNor.Model.GroupTtEdit>> data)
        {

        }


        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<SDK.Ellanix.V4.Account.AccItem> items)
        {
            // Each AccItem becomes a key/value pair of its Aid as a string and its AName.
            List<Prilarix.Common.KeyValueItem> items2 = new List<Prilarix.Common.KeyValueItem>();

            foreach (var item in items)
            {
                items2.Add(new Prilarix.Common.KeyValueItem()
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                });
            }
            // The false argument is passed as in the other non-dialog SetItemsSource call; the
            // list then feeds the account box.
            this.JwSelectBox_Account.SetItemsSource(items2, false);
            // The same list instance is also handed straight to the custom editor, so its rows
            // match the accounts just set.
            this.GroupNameCustom.UpdateItems(items2);
        }
    }
}
