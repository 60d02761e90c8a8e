/*
 * Collects a bid setting in a popup by wrapping the price editor ExGroupPrice_Editor. The
 * ItemsText and DescText dependency properties forward their values to that editor. SetShow stores
 * the current highest bid in _MaxBid, sets the editor's limits and can apply a default, so it has
 * to run before GetValue for the highest-bid check to apply. GetValue reads the editor's item and
 * checks it by price type, returning either a failure message or the item with its values possibly
 * normalized. ResultFilter delegates to GetValue.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using System;
using System.Windows;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleBid : UserControlPopup, IResultFilter<MEditPriceItem>
    {

        /// <summary>
        /// A value of zero or below turns off the must-exceed check in GetValue; each SetShow call
        /// overwrites it, and its maxValue defaults to 0.
        /// </summary>
        public double _MaxBid;

        public ModuleBid()
        {
            InitializeComponent();
        }

        #region "DependencyProperty"

        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register("ItemsText", typeof(string), typeof(ModuleBid), new PropertyMetadata(String.Empty, OnItemsTextPropertyChanged));

        private static void OnItemsTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var expander = d as ModuleBid;
            if (null == expander) return;
            expander.__ItemsText();
        }

        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            // Forwards to the editor directly as well, so forwarding happens even when the value
            // is unchanged and the change callback does not fire.
            set { SetValue(ItemsTextProperty, value); __ItemsText(); }
        }

        private void __ItemsText()
        {
            this.ExGroupPrice_Editor.ItemsText = (this.ItemsText);
        }


        public static readonly DependencyProperty DescTextProperty = DependencyProperty.Register("DescText", typeof(string), typeof(ModuleBid), new PropertyMetadata(String.Empty, OnNamePropertyChanged));
        private static void OnNamePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ModuleBid ctl = d as ModuleBid;
            if (ctl != null)
            {
                ctl.__DescText();
            }
        }
        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            // Unlike ItemsText, this relies only on the change callback, so setting the same value
            // again does not re-forward it.
            set { SetValue(DescTextProperty, value); }
        }
        /// <summary>
        /// 标题提示
        /// </summary>
        private void __DescText()
        {
            this.ExGroupPrice_Editor.DescText = (this.DescText);
        }
        #endregion

        public Result<MEditPriceItem> Result
        {
            get { return result; }
            private set { result = value; }
        }
        Result<MEditPriceItem> result = new Result<MEditPriceItem>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<MEditPriceItem> GetValue()
        {
            var item = this.ExGroupPrice_Editor.GetItem();

            // Here the bid must be positive and strictly above _MaxBid when one is set: with
            // _MaxBid 100, a value of 100 fails and 100.01 passes.
            if (item.Type == EEditPriceType.价格)
            {
                if (item.Value <= 0)
                {
                    return Result.Fail("请填写竞拍价");
                }
                if (_MaxBid > 0)
                {
                    // A bid equal to or lower than _MaxBid is rejected.
                    if (item.Value <= _MaxBid)
                    {
                        return Result.Fail($"{_MaxBid}为农棚科技当前最高出价，本次竞拍价必须高于{_MaxBid}");
                    }
                }
            }
            else if (item.Type == EEditPriceType.不出价)
            {
                // Only values at or below int.MinValue count as not filled in; zero and negative
                // amounts above it are accepted.
                if (item.Value <= -2147483648)
                {
                    return Result.Fail("请填写影响竞拍成功率");

                }
            }
            else if (item.Type == EEditPriceType.指定加价)
            {
                if (item.Value <= 0)
                {
                    return Result.Fail("请填写加价");
                }
            }
            else if (item.Type == EEditPriceType.百分比加价)
            {
                if (item.Value <= 0)
                {
                    return Result.Fail("请填写比例");
                }
                // The ratio is compared with MaxValue before rounding, so both values are checked
                // unrounded.
                if (item.MaxValue < item.Value)
                {
                    return Result.Fail("比例加价时请输入正确数值类型和正确的数值");
                }
                // Rounds both values to two decimals by formatting and parsing them, e.g. 2.456
                // becomes "2.46" and then 2.46.
                item.Value = MyConvert.ToDouble(item.Value.ToString("0.00"));
                item.MaxValue = MyConvert.ToDouble(item.MaxValue.ToString("0.00"));

            }
            else if (item.Type == EEditPriceType.否)
            {
                // This type always reports -1, whatever the editor held.
                item.Value = -1;
            }
            return Result.Success(item);
        }

        public void SetValue(MEditPriceItem item)
        {
            this.ExGroupPrice_Editor.SetValue(item);
        }

        public void SetShow(int m_number, EEditPriceType groupPriceType, double defaultVlaue = -1, double maxValue = 0)
        {
            _MaxBid = maxValue;
            // The editor limits are reapplied on every call, using 0.45 and decimal.MaxValue.
            this.ExGroupPrice_Editor.SetLimitValue(0.45m, decimal.MaxValue);
            SetDesc("【" + m_number.ToString() + "】请仔细填写，影响竞拍成功率");
            // The default -1, or any negative default, leaves the editor's current value
            // untouched.
            if (defaultVlaue >= 0)
            {
                this.ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
        }

        /// <summary>
        /// Passes through the price types whose descriptions the editor should show.
        /// </summary>
        public void DescTextShow(params EEditPriceType[] priceType)
        {
            this.ExGroupPrice_Editor.DescTextShow(priceType);
        }
    }
}
