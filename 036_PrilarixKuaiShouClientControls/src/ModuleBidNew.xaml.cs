/*
 * Shows a popup that edits bid prices for selected items and returns the chosen edit as an
 * MEditPriceItemEx. The host calls SetShow first to set the bid type, the min and max limits and
 * the deep flag. The ItemsText and DescText dependency properties pass their values on to the
 * inner ExGroupPrice_Editor. GetValue reads the editor's item, checks it by edit type against the
 * stored limits, and adds the stored bid type and deep flag to the returned object.
 */
using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Feed.Kuaishou;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleBidNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBidNew : UserControlPopup, IResultFilter<MEditPriceItemEx>
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ModuleBidNew()
        {
            InitializeComponent();
        }

        #endregion

        
        #region 属性和依赖属性

        /// <summary>
        /// Stays CPM unless SetShow changes it. GetValue copies it into every result.
        /// </summary>
        private EBidType mBidType = EBidType.CPM;

        private bool _IsDeep = false;

        public double _MinBid = 0;

        /// <summary>
        /// A value of 0 means no upper limit, because each max check first tests _MaxBid &gt; 0.
        /// </summary>
        public double _MaxBid = 0;
        #endregion

        #region 依赖属性

        /// <summary>
        /// The change callback passes the value to the editor even when it is set by a binding or
        /// style, which skips the CLR setter.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(
            nameof(ItemsText), typeof(string), typeof(ModuleBidNew),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(_OnDependencyPropertyChangedCallback)));

        public string ItemsText
        {
            get
            {
                return (string)GetValue(ItemsTextProperty);
            }
            set
            {
                SetValue(ItemsTextProperty, value);
                // After SetValue, the change callback has already forwarded a changed value, so
                // this call forwards it again. It also forwards when the value is unchanged and no
                // callback fires.
                SItemsText();
            }
        }

        private void SItemsText()
        {
            ExGroupPrice_Editor.ItemsText = ItemsText;
        }

        public static readonly DependencyProperty DescTextProperty = DependencyProperty.Register(
            nameof(DescText), typeof(string), typeof(ModuleBidNew),
            new PropertyMetadata(string.Empty, new PropertyChangedCallback(_OnDescTextyChangedCallback)));


        public string DescText
        {
            get
            {
                return (string)GetValue(DescTextProperty);
            }
            set
            {
                // Unlike ItemsText, passing the value to the editor here relies only on the change
                // callback.
                SetValue(DescTextProperty, value);
            }
        }

        private void SDescTextx()
        {
            ExGroupPrice_Editor.DescText = DescText;
        }
        #endregion

        #region 依赖属性回调

        private static void _OnDependencyPropertyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ModuleBidNew vSender = sender as ModuleBidNew;
            if (vSender == null) { return; }
            vSender.SItemsText();
        }

        private static void _OnDescTextyChangedCallback(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ModuleBidNew vSender = sender as ModuleBidNew;
            if (vSender == null) { return; }
            vSender.SDescTextx();
        }
        #endregion

        #region IPop<MEditPriceItemEx> 成员

        public Result<MEditPriceItemEx> Result { get; private set; } = new Result<MEditPriceItemEx>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值，在弹出模块中，外部宿主传入需要参数，子模块使用此方法获取结果，弹出框一个用完用一次的弹出模式
        /// 当不需要保存数据的时候使用当前形式获取结果，当需要经常持续使用某一个数据结构如果登录认证模块
        /// 此时使用另外一个方式传入和获取结果
        /// </summary>
        public Result<MEditPriceItemEx> GetValue()
        {
            Prilarix.ExControl.MEditPriceItem vItem = ExGroupPrice_Editor.GetItem();
            // Each edit type has its own rules. For example, with _MaxBid at 5, a custom input of
            // 6 fails, while with _MaxBid at 0 any positive input passes.
            if (vItem.Type == EEditPriceType.输入)
            {
                if (vItem.Value <= 0) { return this.Result.Fail("自定义出价不能小于或等于0"); }
                if (_MaxBid > 0 && vItem.Value > _MaxBid) { return this.Result.Fail(string.Format("自定义出价不能大于专业版出价上限：{0}", _MaxBid)); }
            }
            else if(vItem.Type == EEditPriceType.减)
            {
                if (vItem.Value <= Int32.MinValue) { return this.Result.Fail("输入范围必须大于等于-2147483648"); }
            }
            else if (vItem.Type == EEditPriceType.加)
            {
                if (vItem.Value <= 0) { return this.Result.Fail("加价值不能小于或等于0"); }
            }
            else if (vItem.Type == EEditPriceType.随机)
            {
                // The random range must lie within [_MinBid, _MaxBid] (no ceiling when _MaxBid is
                // zero) and be non-empty; a range with equal ends passes.
                if (vItem.Value < _MinBid) { return this.Result.Fail("随机区间不能小于：" + _MinBid.ToString()); }
                if (_MaxBid > 0 && vItem.MaxValue > _MaxBid) { return this.Result.Fail("随机区间不能大于：" + _MaxBid.ToString()); }
                // A reversed range fails, for example a lower end of 3 with an upper end of 2.
                if (vItem.MaxValue < vItem.Value) { return this.Result.Fail("随机区间不正确"); }

                // Both ends are rounded to two decimals by formatting them with "0.00" and parsing
                // the string back.
                vItem.Value = MyConvert.ToDouble(vItem.Value.ToString("0.00"));
                vItem.MaxValue = MyConvert.ToDouble(vItem.MaxValue.ToString("0.00"));
            }
            else if (vItem.Type == EEditPriceType.不设置)
            {
                // The "不设置" type always reports a Value of -1.
                vItem.Value = -1;
            }

            MEditPriceItemEx vEX = new MEditPriceItemEx()
            {
                BidType = mBidType,
                IsDeep = _IsDeep,
                MaxValue = vItem.MaxValue,
                Type = vItem.Type,
                Value = vItem.Value
            };
            return this.Result.Success(vEX);
        }

        #endregion

        #region 设置出价数据

        /// <summary>
        /// Only the editor receives the data. The stored bid type and deep flag stay as SetShow
        /// left them, so GetValue still reports those.
        /// </summary>
        public void SetValue(MEditPriceItemEx data)
        {
            ExGroupPrice_Editor.SetValue(data);
        }

        /// <summary>
        /// This sets the limits and flags that GetValue checks, so it should run before the user
        /// confirms. m_number only appears in the description text.
        /// </summary>
        public void SetShow(EBidType aBidType, int m_number, EEditPriceType groupPriceType, double defaultVlaue = -1, double minValue = 0, double maxValue = 0, bool isDeep = false)
        {
            mBidType = aBidType;
            _MinBid = minValue;
            _MaxBid = maxValue;
            _IsDeep = isDeep;
            // The editor receives the same limits as decimals, so its own range matches the checks
            // in GetValue.
            ExGroupPrice_Editor.SetLimitValue((decimal)minValue, (decimal)maxValue);
            SetDesc("仅修改已选中的" + m_number.ToString() + "个创意数据");

            // A negative default, such as the parameter's default of -1, leaves the editor's
            // current value unchanged.
            if (defaultVlaue >= 0)
            {
                ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
        }

        public void DescTextShow(params Prilarix.ExControl.EEditPriceType[] priceType)
        {
            ExGroupPrice_Editor.DescTextShow(priceType);
        }
        #endregion
    }
}
