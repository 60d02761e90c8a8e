/*
 * A popup control for editing one group's bid, wrapping ExGroupPrice_Editor, which holds the
 * actual fields. The ItemsText and DescText dependency properties pass each new value on to the
 * editor through their change callbacks. SetShow prepares the editor before display, SetValue
 * loads an existing GroupPriceItem, and GetValue reads the editor's item back, checks it by type
 * and wraps it in a Result.
 */
using Prilarix.ExControl;
using System;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UpdateBid : UserControlPopup, IUserControlDataFilter
    {
        public UpdateBid()
        {
            InitializeComponent();
        }

        #region  Controls' Dependency Property Manager

        // Using a DependencyProperty as the backing store for ItemsText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ItemsTextProperty =
            DependencyProperty.Register("ItemsText", typeof(string), typeof(UpdateBid), new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnItemsTextChange)));

        /// <summary>
        /// The callback is static, so it casts the sender back to UpdateBid and ignores any other
        /// object before forwarding the text.
        /// </summary>
        private static void OnItemsTextChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateBid ctrl = d as UpdateBid;
            if (ctrl == null)
                return;
            ctrl.UpdateItemsText();
        }
        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }

        private void UpdateItemsText()
        {
            this.ExGroupPrice_Editor.ItemsText = ItemsText;
        }

        public static readonly DependencyProperty DescTextProperty =
            DependencyProperty.Register("DescText", typeof(string), typeof(UpdateBid), new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnDescTextChange)));


        private static void OnDescTextChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateBid ctrl = d as UpdateBid;
            if (ctrl == null)
                return;
            ctrl.UpdateDescText();
        }

        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            set { SetValue(DescTextProperty, value); }
        }

        private void UpdateDescText()
        {
            this.ExGroupPrice_Editor.DescText = DescText;
        }

        #endregion


        /// <summary>
        /// Each type is checked on its own: PER, TDCPM and TCPA fail with a message when Value is
        /// zero or negative, Custom passes, and any other type passes unchecked. For example, a
        /// TCPA item with Value 0 fails, while a Custom item with Value 5 succeeds with Value -1.
        /// </summary>
        public override Result GetValue()//message output is defined here!!!!!
        {
            GroupPriceItem item = ExGroupPrice_Editor.GetItem();
            if (item.Type == GroupPriceType.PER)
            {
                if (item.Value <= 0)
                    return ResultFail("点击率必须大于0");
            }
            else if (item.Type == GroupPriceType.TDCPM)
            {
                if (item.Value <= 0)
                    return ResultFail("转化率必须大于0");
            }
            else if (item.Type == GroupPriceType.TCPA)//转化出价
            {
                if (item.Value <= 0)
                    return ResultFail("转化出价必须大于0");
            }
            else if (item.Type == GroupPriceType.Custom)
            {
                // The Custom case overwrites the value on the item returned by the editor,
                // whatever the user entered.
                item.Value = -1;
            }
            return ResultSuccess(item);
        }

        public void SetValue(object data)
        {
            // Null or a non-GroupPriceItem argument is ignored, and the editor keeps its current
            // contents.
            GroupPriceItem mData = (data as GroupPriceItem);
            if (mData != null)
            {
                this.ExGroupPrice_Editor.SetValue(mData);
            }
        }

        /// <summary>
        /// Meant to be called before showing. It sets the editor's range to 0.01 up to
        /// decimal.MaxValue and builds the title from m_number, so 3 gives the third group's
        /// heading.
        /// </summary>
        public void SetShow(int m_number, GroupPriceType groupPriceType, double defaultVlaue = -1)
        {
            this.ExGroupPrice_Editor.SetLimitValue(0.01m, decimal.MaxValue);
            this.SetDesc("第" + m_number.ToString() + "个广告组出价设置");
            // The default of -1, or any negative value, leaves the editor's default as it is,
            // while 0 is applied.
            if (defaultVlaue >= 0)
            {
                this.ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
            
        }
    }
}
