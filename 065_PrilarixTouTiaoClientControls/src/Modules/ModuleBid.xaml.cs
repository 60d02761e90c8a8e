// Written because the part lacks the budget/bid popup its screens name, in the form of 039's
// Modules/ModuleBid: the screens set the text and limits, show it as a popup and read Result/GetValue.
using System.Windows;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// ModuleBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBid : UserControlPopup, IResultFilter<MEditPriceItem>
    {
        /// <summary>
        /// The bounds a set value is checked against; the callers narrow them before showing the popup.
        /// </summary>
        public double _MinPrice = 0.01;
        public double _MaxPrice = double.MaxValue;

        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(
           "ItemsText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, (d, e) => ((ModuleBid)d).ExGroupPrice_Editor.ItemsText = (string)e.NewValue));
        public static readonly DependencyProperty DescTextProperty = DependencyProperty.Register(
          "DescText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, (d, e) => ((ModuleBid)d).ExGroupPrice_Editor.DescText = (string)e.NewValue));

        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }

        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            set { SetValue(DescTextProperty, value); }
        }

        public Result<MEditPriceItem> Result { get; private set; } = new Result<MEditPriceItem>();

        public ModuleBid()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The edited item; a set value (any type but NotLimit) must lie within _MinPrice.._MaxPrice.
        /// </summary>
        public Result<MEditPriceItem> GetValue()
        {
            MEditPriceItem data = ExGroupPrice_Editor.GetItem();
            if (data.Type != EEditPriceType.NotLimit && (data.Value < _MinPrice || data.Value > _MaxPrice))
            {
                return Result.Fail("范围：" + _MinPrice.ToString() + " - " + _MaxPrice.ToString());
            }
            return Result.Success(data);
        }

        public void SetValue(MEditPriceItem item)
        {
            ExGroupPrice_Editor.SetValue(item);
        }

        /// <summary>
        /// Prepares the editor for the selected rows: a non-negative default (one row's current value)
        /// is shown; -1 leaves the editor blank.
        /// </summary>
        public void SetShow(int selectedCount, double defaultValue = -1)
        {
            if (defaultValue >= 0)
            {
                ExGroupPrice_Editor.SetDefalutValue(defaultValue);
            }
        }

        public void DescTextShow(params EEditPriceType[] priceType)
        {
            ExGroupPrice_Editor.DescTextShow(priceType);
        }
    }
}
