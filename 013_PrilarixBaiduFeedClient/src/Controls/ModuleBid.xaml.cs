/*
 * Edits a bid setting for one or more selected items and returns it as a validated
 * `MEditPriceItemEx`. The delivery-mode box drives which pay-model options appear. Two dependency
 * properties forward text into the embedded price editor. `SetShow` or `SetCreatePlan` must run
 * before `GetValue` for the minimum-price check to use a caller's floor; otherwise the floor stays
 * 0. `GetValue` copies the editor's item, checks it against rules chosen by price type, then
 * stamps in the delivery and pay-mode keys. `CBidType` translates the stored delivery key into
 * another numbering.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBid : UserControlPopup, IResultFilter<MEditPriceItemEx>
    {
        public ModuleBid()
        {
            Result = new Result<MEditPriceItemEx>();
            InitializeComponent();

            // Rebuilds the pay-model choices whenever delivery mode changes. Key "0" offers pay
            // keys 1 and 2, key "1" offers keys 1 and 3, and any other key hides the pay-model box
            // entirely.
            JwGroupBox_DeliveryMode.Selected += delegate (KeyValueItem a)
            {
                switch (a.Key)
                {
                    case "0":
                        JwGroupBox_PayModel.ItemsText =
 @"[
{""key"":""1"",""name"":""结算价""},
{""key"":""2"",""name"":""通用CPC""}

]";
                        JwGroupBox_PayModel.Visibility = Visibility.Visible;
                        break;
                    case "1":
                        JwGroupBox_PayModel.ItemsText =
 @"[
{""key"":""1"",""name"":""结算价""},
{""key"":""3"",""name"":""千次曝光出价""}

]";
                        JwGroupBox_PayModel.Visibility = Visibility.Visible;
                        break;
                    default:
                        JwGroupBox_PayModel.Visibility = Visibility.Collapsed;
                        break;
                }
            };

        }
        /// <summary>
        /// Minimum bid floor used only for the `固定出价` check in `GetValue`. It is set by
        /// `SetCreatePlan` or `SetShow` and starts at 0.
        /// </summary>
        private double maxDefaultValue;


        public static readonly DependencyProperty ItemsTextProperty =
       DependencyProperty.Register("ItemsText", typeof(string), typeof(ModuleBid),
       new PropertyMetadata(string.Empty, ItemsTextChangedCallBack));
        /// <summary>
        /// Static property-changed hook that pushes the new `ItemsText` down to the price editor;
        /// it ignores objects that are not a `ModuleBid`.
        /// </summary>
        private static void ItemsTextChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as ModuleBid;
            if (ctrl == null) return;
            ctrl.ChangedItemsText();
        }
        public string ItemsText
        {
            get { return (string)this.GetValue(ItemsTextProperty); }

            set { this.SetValue(ItemsTextProperty, value); }
        }
        private void ChangedItemsText()
        {
            this.ExGroupPrice_Editor.ItemsText = ItemsText;
        }


        /// <summary>
        /// Works like `ItemsText`, but forwards the value to the editor's `DescText` instead.
        /// </summary>
        public static readonly DependencyProperty DescTextProperty =
       DependencyProperty.Register("DescText", typeof(string), typeof(ModuleBid),
       new PropertyMetadata(string.Empty, DescTextPropertyCallBack));
        private static void DescTextPropertyCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as ModuleBid;
            if (ctrl != null)
               ctrl.ChangedDescText();
        }
        public string DescText
        {
            get { return (string)this.GetValue(DescTextProperty); }

            set { this.SetValue(DescTextProperty, value); }
        }
        private void ChangedDescText()
        {
            this.ExGroupPrice_Editor.DescText = DescText;
        }
        public  Result<MEditPriceItemEx> Result { get;  private set; }
        /// <summary>
        /// IResult模式  返回 IResult
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
           return GetValue();
        }
        /// <summary>
        /// Result模式  返回 Result&lt;MEditPriceItemEx&gt;
        /// </summary>
        /// <returns></returns>
        public  Result<MEditPriceItemEx> GetValue()
        {
            // Builds a fresh copy, so changes below (such as zeroing the value) do not reach the
            // editor's own item.
            MEditPriceItemEx aValue = new MEditPriceItemEx(this.ExGroupPrice_Editor.GetItem());

            if (aValue.Type == EEditPriceType.固定出价)
            {
                // With a floor of 0.3, a value of 0.2 fails and 0.3 passes. With a floor of 0, the
                // `else` branch rejects 0 and negatives, so 0.01 is the smallest value that
                // passes.
                if (maxDefaultValue != 0d)
                {
                    if (aValue.Value < maxDefaultValue)
                    {
                        return this.Result.Fail(
                            $"非阿拉丁计划出价不能低于{maxDefaultValue}元，请重试！");
                    }
                }
                else if (aValue.Value <= maxDefaultValue)
                {
                    return this.Result.Fail(
                        $"非阿拉丁计划出价不能低于{maxDefaultValue}元，请重试！");
                }

            }
            else if (aValue.Type == EEditPriceType.固定折扣)
            {
                if (aValue.Value <= int.MinValue)
                {
                    return this.Result.Fail("固定折扣必须大于下限，请重试！");
                }
            }
            else if (aValue.Type == EEditPriceType.固定增涨)
            {
                if (aValue.Value <= 0)
                {
                    return this.Result.Fail("固定溢价必须大于0，请重试！");
                }
            }
            else if (aValue.Type == EEditPriceType.跟随蒙牛)
            {
                if (aValue.Value >= aValue.MaxValue)
                {
                    return this.Result.Fail("固定折扣必须小于上限，请重试！");
                }
            }
            else if (aValue.Type == EEditPriceType.不出价)
            {
                // For `不出价` the value is forced to 0 regardless of what the editor held.
                aValue.Value = 0;
            }
            // Delivery and pay-mode keys are read only after validation succeeds, so a failed
            // result carries neither.
            aValue.BidType = JwGroupBox_DeliveryMode.GetSelectedKey<int>();
            aValue.PayMode = JwGroupBox_PayModel.GetSelectedKey<int>();
            return this.Result.Success(aValue);
        }

        public void GetPriceType(GroupItem model)
        {
            MEditPriceItemEx aValue = new MEditPriceItemEx(this.ExGroupPrice_Editor.GetItem());

        }

        public  void SetValue(MEditPriceItemEx item)
        {
            this.ExGroupPrice_Editor.SetValue(item);
        }

        public void SetCreatePlan(double minPrice = 0d)
        {
            maxDefaultValue = minPrice;
        }
        /// <summary>
        /// Resets the floor and sets the editor's accepted range to 0.01 up to `decimal.MaxValue`.
        /// A `defaultVlaue` below 0 skips presetting the editor. Data types 0 and 1 show the plan
        /// panel, type 2 shows the group tip, and any other type leaves both panels as they were.
        /// </summary>
        public void SetShow( int m_number, EEditPriceType groupPriceType,int aDataType,double defaultVlaue=-1d,double minPrice=0d)
        {
            maxDefaultValue = minPrice;
            this.ExGroupPrice_Editor.SetLimitValue(0.01m, decimal.MaxValue);

            SetDesc($"批量设置，已选中**{m_number}**个");
            if (defaultVlaue >= 0d)
            {
                ExGroupPrice_Editor.SetType(defaultVlaue);
                this.ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
            switch (aDataType)
            {
                case 0:
                case 1:
                    this.StackPanel_Plan.Visibility = Visibility.Visible;
                    this.StackPanel_GroupTip.Visibility = Visibility.Collapsed;

                    break;
                case 2:
                    this.StackPanel_Plan.Visibility = Visibility.Collapsed;
                    this.StackPanel_GroupTip.Visibility = Visibility.Visible;
                    break;
            }
        }
        /// <summary>
        /// Reveals both selector boxes and indents the editor by 80 so it lines up beside them.
        /// </summary>
        public void SetShow()
        {
            this.JwGroupBox_DeliveryMode.Visibility = Visibility.Visible;
            this.JwGroupBox_PayModel.Visibility = Visibility.Visible;
            this.ExGroupPrice_Editor.Margin = new Thickness(80, 0, 0, 0);
        }
    }
    public class MEditPriceItemEx : MEditPriceItem
    {
        public MEditPriceItemEx():base()
        {

        }
        /// <summary>
        /// A null item leaves `Value`, `MaxValue` and `Type` at their defaults instead of throwing.
        /// </summary>
        public MEditPriceItemEx(MEditPriceItem item)
        {
            if (item == null)
                return;
            Value = item.Value;
            MaxValue = item.MaxValue;
            Type = item.Type;
        }
        public int BidType { get; set; }
        /// <summary>
        /// 1结算价 2通用CPC 
        /// </summary>
        public int PayMode { get; set; }
        /// <summary>
        /// Maps delivery key 2 to 1 and 3 to 2; key 0 and every other key, including 1, map to 3.
        /// </summary>
        public int CBidType { get {
                switch (BidType)
                {
                    case 2:
                        return 1;
                    case 3:
                        return 2;
                         case 0:default:
                        return 3;
                }
                    }  }


     
    } 
}
