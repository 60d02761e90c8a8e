/*
 * Validates a bid chosen in the embedded ExGroupPrice_Editor, with a different rule for each
 * EEditPriceType. The ItemsText and DescText dependency properties copy their values into the
 * editor whenever they change. GetValue reads the editor's item and returns either a failed result
 * with a message or a successful one carrying the item. SetShow and DescTextShow set up the
 * editor's limits, description, default value and descriptions per type.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// ModuleBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBid : UserControlPopup, IResultFilter<MEditPriceItem>
    {
        /// <summary>
        /// _MinPrice and _MaxPrice bound only manual bids in GetValue. They are separate from the
        /// 0.01 lower limit that SetShow gives the editor.
        /// </summary>
        public double _MinPrice = 0.1;
        public double _MaxPrice = double.MaxValue;

        /// <summary>
        /// Both properties default to an empty string. Their change callbacks copy the new value
        /// into ExGroupPrice_Editor, so binding or setting them in XAML configures the editor.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(
           "ItemsText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, ItemsTextPropertyChangedCallback));
        public static readonly DependencyProperty DescTextProperty = DependencyProperty.Register(
          "DescText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, DescTextPropertyChangedCallback));

        private static void ItemsTextPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ModuleBid item = d as ModuleBid;
            // The callback is registered only on ModuleBid, but the type check still returns
            // quietly if some other object arrives.
            if (item == null) { return; }

            item.ItemsText_ItemsTextPropertyChanged();
        }
        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }
        private void ItemsText_ItemsTextPropertyChanged()
        {
            ExGroupPrice_Editor.ItemsText = ItemsText;
        }


        private static void DescTextPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ModuleBid item)
            {
                item.DescText_DescTextPropertyChanged();
            }
        }
        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            set { SetValue(DescTextProperty, value); }
        }
        private void DescText_DescTextPropertyChanged()
        {
            ExGroupPrice_Editor.DescText = DescText;
        }


        Models.Result<MEditPriceItem> _Result = new Models.Result<MEditPriceItem>();
        public Models.Result<MEditPriceItem> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }


        public ModuleBid()
        {
            InitializeComponent();
        }


        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Models.Result<MEditPriceItem> GetValue()
        {
            MEditPriceItem data = ExGroupPrice_Editor.GetItem();

            // Each type has its own check, and types not listed here pass unchecked. For example,
            // a manual bid of 0.05 is above 0 but below _MinPrice 0.1, so it fails with the range
            // message.
            if (data.Type == EEditPriceType.手动出价)
            {
                if (data.Value <= 0)
                {
                    return Result.Fail("手动出价不能小于等于0");
                }

                if (data.Value < _MinPrice || data.Value > _MaxPrice)
                {
                    return Result.Fail("手动出价范围：" + _MinPrice.ToString() + " - " + _MaxPrice.ToString());
                }
            }
            else if (data.Type == EEditPriceType.千次展示费上限)
            {
                if (data.Value <= int.MinValue)
                {
                    return Result.Fail("千次展示费上限不能小于等于int最小值");
                }
            }
            else if (data.Type == EEditPriceType.点击成交成本上限)
            {
                if (data.Value <= 0)
                {
                    return Result.Fail("点击成交成本上限不能小于等于0");
                }
            }
            else if (data.Type == EEditPriceType.最低预算)
            {
                // For the minimum-budget type, any value entered is replaced with 0 before the
                // item is returned as successful.
                data.Value = 0;
            }
            else if (data.Type == EEditPriceType.成交投入产出比)
            {
                // Both ends of the ratio range must be positive and the minimum must be strictly
                // below the maximum. For example, 2 and 3 pass, but 3 and 3 fail the second check.
                if (data.Value <= 0 || data.MaxValue <= 0)
                {
                    return Result.Fail("成交投入产出比最大值不能小于等于0");
                }

                if (data.Value >= data.MaxValue)
                {
                    return Result.Fail("当成交投入产出比最小值必须小于最大值");
                }
            }

            return Result.Success(data);
        }

        public void SetValue(MEditPriceItem item)
        {
            ExGroupPrice_Editor.SetValue(item);
        }

        public void SetShow(int m_number, double defaultVlaue = -1)
        {
            // The editor accepts values from 0.01 up with no practical upper limit. A negative
            // defaultVlaue, including the default of -1, leaves the editor's default value
            // unchanged.
            ExGroupPrice_Editor.SetLimitValue(0.01m, decimal.MaxValue);
            SetDesc("账户已达" + m_number.ToString() + "个，创建将超出账户数量限制，账户型号配置请联系您的销售人员");

            if (defaultVlaue >= 0)
            {
                ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
        }
        public void DescTextShow(params EEditPriceType[] priceType)
        {
            ExGroupPrice_Editor.DescTextShow(priceType);
        }
    }
}
