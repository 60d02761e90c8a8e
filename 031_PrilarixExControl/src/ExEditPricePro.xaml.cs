/*
 * Implements a WPF price editor where the user picks a price mode (no limit, fixed price,
 * proportion, change price or ladder), fills in the inputs for that mode, and gets the result back
 * as an MEditPriceItem. Setting ItemsText parses a comma list of modes and passes it to
 * SetPriceTypeShow. SetPriceTypeShow rebuilds the group box's item string and calls
 * SetEditPriceType. Choosing a mode in the group box also reaches SetEditPriceType, which stores
 * the mode in _defaultType and shows only that mode's panel. GetItem reads _defaultType to decide
 * which inputs to parse, and it writes PriceNotLimit for any value that is missing or does not
 * parse. The description line is shown or hidden per mode by a static type list that DescTextShow
 * fills and that all instances share.
 */
#pragma warning disable CS0472

namespace Prilarix.ExControl
{
    using Prilarix.Common;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// ExEditPricePro.xaml 的交互逻辑
    /// </summary>
    public partial class ExEditPricePro
    {
        /// <summary>不限价格取值</summary>
        private const double PriceNotLimit = -2147483648d;
        /// <summary>默认价格类型</summary>
        private EEditPriceType _defaultType = EEditPriceType.NotLimit;
        /// <summary>价格类型文本</summary>
        private readonly string[] _priceTypeText = { "不限", "限价", "盘口", "最新价", "范围价" };

        /// <summary>
        /// When true, the unit labels are visible and the change-price unit text gets the _aixses
        /// prefix; SetTailShow sets it.
        /// </summary>
        private bool _isNumType = true;
        /// <summary>
        /// Upper bound for the change-price value box when a mode other than index 0 is selected;
        /// SetChangePriceMaxValue changes it, and the change applies at the next selection change.
        /// </summary>
        private decimal _maxValue = 99;
        /// <summary>
        /// Unit text from SetUnit, used as the prefix in the change-price unit label; when it is
        /// empty, a fixed fallback is used instead.
        /// </summary>
        private string _aixses;
        public ExEditPricePro()
        {
            // InitializeComponent must run first, because the named panels and combo boxes used
            // below come from the XAML.
            InitializeComponent();

            // 默认都 Collapsed
            sp_Price.Visibility = Visibility.Collapsed;
            sp_ProportionType.Visibility = Visibility.Collapsed;
            sp_ChangePriceType.Visibility = Visibility.Collapsed;
            JwTextBlock_Desc.Visibility = Visibility.Collapsed;

            // All mode changes made in the group box go through this handler to SetEditPriceType,
            // so _defaultType matches the visible panel.
            this.JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            this.cb_ProportionType.SelectionChanged += cb_ProportionType_SelectionChanged;
            this.cb_ChangePriceType.SelectionChanged += cb_ChangePriceType_SelectionChanged;
        }

        /// <summary>价格类型发生变化</summary>
        private void JwGroupBox_Type_Selected(KeyValueItem c)
        {
            // The item key is the enum's integer value written as text, as SetPriceTypeShow builds
            // it; a key that is not numeric makes Convert.ToInt32 throw.
            EEditPriceType type = (EEditPriceType)Convert.ToInt32(c.Key);
            SetEditPriceType(type);
        }

        /// <summary>设置属性</summary>
        private void SetEditPriceType(EEditPriceType c)
        {
            // The mode is stored before the switch, so GetItem uses it even for a value that no
            // case matches; for such a value, panel visibility is left as it was.
            _defaultType = c;

            // Each case makes exactly one of the four panels visible (none for NotLimit) and then
            // updates the description line for that mode.
            switch (_defaultType)
            {
                case EEditPriceType.NotLimit:
                    {
                        sp_Price.Visibility = Visibility.Collapsed;
                        sp_ProportionType.Visibility = Visibility.Collapsed;
                        sp_ChangePriceType.Visibility = Visibility.Collapsed;
                        sp_LadderPriceType.Visibility = Visibility.Collapsed;
                        SetDescValue(EEditPriceType.NotLimit);
                    }
                    break;
                case EEditPriceType.Price:
                    {
                        sp_Price.Visibility = Visibility.Visible;
                        sp_ProportionType.Visibility = Visibility.Collapsed;
                        sp_ChangePriceType.Visibility = Visibility.Collapsed;
                        sp_LadderPriceType.Visibility = Visibility.Collapsed;
                        SetDescValue(EEditPriceType.Price);
                    }
                    break;
                case EEditPriceType.Proportion:
                    {
                        sp_Price.Visibility = Visibility.Collapsed;
                        sp_ProportionType.Visibility = Visibility.Visible;
                        sp_ChangePriceType.Visibility = Visibility.Collapsed;
                        sp_LadderPriceType.Visibility = Visibility.Collapsed;
                        SetDescValue(EEditPriceType.Proportion);
                    }
                    break;
                case EEditPriceType.ChangePrice:
                    {
                        sp_Price.Visibility = Visibility.Collapsed;
                        sp_ProportionType.Visibility = Visibility.Collapsed;
                        sp_ChangePriceType.Visibility = Visibility.Visible;
                        sp_LadderPriceType.Visibility = Visibility.Collapsed;
                        SetDescValue(EEditPriceType.ChangePrice);
                    }
                    break;
                case EEditPriceType.Ladder:
                    {
                        sp_Price.Visibility = Visibility.Collapsed;
                        sp_ProportionType.Visibility = Visibility.Collapsed;
                        sp_ChangePriceType.Visibility = Visibility.Collapsed;
                        sp_LadderPriceType.Visibility = Visibility.Visible;
                        SetDescValue(EEditPriceType.Ladder);
                    }
                    break;
            }
        }

        /// <summary>选项内容依赖项属性</summary>
        public static readonly DependencyProperty ItemsTextProperty =
            DependencyProperty.Register(nameof(ItemsText), typeof(string), typeof(ExEditPricePro),
                new PropertyMetadata(string.Empty, OnItemTextProperty));

        /// <summary>
        /// Entry format is "text", "id:text" or "*..." for the default; plain entries take their
        /// enum value from their position i. For example, "不限,*限价" gives types 0 and 1 with default
        /// 1, and "0:不限,*3:最新价" gives types 0 and 3 with default 3.
        /// </summary>
        private static void OnItemTextProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ExEditPricePro c)
            {
                try
                {
                    // Empty entries are skipped but still advance i, so ",限价" maps the text to
                    // enum value 1, not 0.
                    string[] itemsText = c.ItemsText.Split(',');
                    var defaultType = EEditPriceType.NotLimit;
                    List<EEditPriceType> types = new List<EEditPriceType>();
                    for (int i = 0; i < itemsText.Length; i++)
                    {
                        if (string.IsNullOrEmpty(itemsText[i]))
                        {
                            continue;
                        }
                        bool def = false;
                        if (itemsText[i].StartsWith("*"))
                        {
                            def = true;
                            // The marker is removed before the ':' split, so "*3:x" is read as id
                            // 3.
                            itemsText[i] = itemsText[i].Substring(1);
                        }

                        // 判断是否有分割
                        string[] temp = itemsText[i].Split(':');
                        if (temp.Length == 1)
                        {
                            if (def)
                            {
                                defaultType = (EEditPriceType)i;
                            }
                            types.Add((EEditPriceType)i);
                            if (!string.IsNullOrEmpty(temp[0]))
                            {
                                // Custom texts are stored before SetPriceTypeShow runs below, so
                                // the rebuilt group box string uses them.
                                c.SetPriceTypeText((EEditPriceType)i, temp[0]);
                            }
                        }
                        else if (temp.Length == 2)
                        {
                            // An entry like "a:b" whose id does not parse is dropped completely,
                            // even when it carries the default marker.
                            if (int.TryParse(temp[0], out int id))
                            {
                                if (def)
                                {
                                    defaultType = (EEditPriceType)id;
                                }
                                types.Add((EEditPriceType)id);
                                if (!string.IsNullOrEmpty(temp[1]))
                                {
                                    c.SetPriceTypeText((EEditPriceType)id, temp[1]);
                                }
                            }
                        }
                        else
                        {
                            // Entries with more than one ':' fall back to their position for the
                            // type and keep the built-in text.
                            if (def)
                            {
                                defaultType = (EEditPriceType)i;
                            }
                            types.Add((EEditPriceType)i);
                        }
                    }

                    // A type value outside 0 to 4 throws inside SetPriceTypeShow; the catch below
                    // logs the error and the group box stays as it was.
                    c.SetPriceTypeShow(defaultType, types.ToArray());
                }
                catch (Exception ex)
                {
                    MyLog.TradeUI.Error($"{nameof(ExEditPricePro)}.{nameof(OnItemTextProperty)} 初始化 选项失败", ex);
                }
            }
        }

        public string ItemsText
        {
            get => (string)GetValue(ItemsTextProperty);
            set => SetValue(ItemsTextProperty, value);
        }

        /// <summary>
        /// An empty DescText hides the line; any other text is shown. SetDescValue may later change
        /// this visibility for the selected mode.
        /// </summary>
        private static void OnDescTextProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ExEditPricePro c)
            {
                if (!string.IsNullOrEmpty(c.DescText))
                {
                    c.JwTextBlock_Desc.Visibility = Visibility.Visible;
                    c.JwTextBlock_Desc.Text = c.DescText;
                }
                else { c.JwTextBlock_Desc.Visibility = Visibility.Collapsed; }
            }
        }

        /// <summary>选项内容文本依赖项属性</summary>
        public static readonly DependencyProperty DescTextProperty =
            DependencyProperty.Register(nameof(DescText), typeof(string), typeof(ExEditPricePro),
                new PropertyMetadata(string.Empty, OnDescTextProperty));
        /// <summary>
        /// Static, so types added by one instance affect the description line of every
        /// ExEditPricePro; entries are only appended and never removed.
        /// </summary>
        private static List<EEditPriceType> _descTextTypes = new List<EEditPriceType>();


        /// <summary>
        /// Adds the given modes to the list of modes that hide the description, then re-parses
        /// ItemsText only to find its default mode and applies SetDescValue to it.
        /// </summary>
        public void DescTextShow(params EEditPriceType[] priceType)
        {
            if (priceType != null && priceType.Length > 0)
            {
                for (int i = 0; i < priceType.Length; ++i) { _descTextTypes.Add(priceType[i]); }
            }

            try
            {
                // With the default empty ItemsText, the only entry is empty and is skipped, so the
                // default stays NotLimit.
                string[] itemsText = ItemsText.Split(',');
                var defaultType = EEditPriceType.NotLimit;
                List<EEditPriceType> types = new List<EEditPriceType>();
                for (int i = 0; i < itemsText.Length; i++)
                {
                    if (string.IsNullOrEmpty(itemsText[i]))
                    {
                        continue;
                    }
                    bool def = false;
                    if (itemsText[i].StartsWith("*"))
                    {
                        def = true;
                        itemsText[i] = itemsText[i].Substring(1);
                    }

                    // 判断是否有分割
                    string[] temp = itemsText[i].Split(':');
                    if (temp.Length == 1)
                    {
                        if (def)
                        {
                            defaultType = (EEditPriceType)i;
                        }
                        types.Add((EEditPriceType)i);
                    }
                    else if (temp.Length == 2)
                    {
                        if (int.TryParse(temp[0], out int id))
                        {
                            if (def)
                            {
                                defaultType = (EEditPriceType)id;
                            }
                            types.Add((EEditPriceType)id);
                        }
                    }
                    else
                    {
                        if (def)
                        {
                            defaultType = (EEditPriceType)i;
                        }
                        types.Add((EEditPriceType)i);
                    }
                }
                // Only the default mode is used here; the types list collected above is not read
                // afterwards.
                SetDescValue(defaultType);
            }
            catch (Exception ex)
            {
                MyLog.TradeUI.Error($"{nameof(ExEditPricePro)}.{nameof(OnItemTextProperty)} 初始化 选项失败", ex);
            }
        }

        /// <summary>批注</summary>
        /// <param name="c">价格类型</param>
        private void SetDescValue(EEditPriceType c)
        {
            // With an empty list, visibility is not touched, so whatever OnDescTextProperty set
            // stays in effect.
            if (_descTextTypes != null && _descTextTypes.Count > 0)
            {
                // A match hides the description for this mode; a duplicate entry in the list gives
                // the same result.
                List<EEditPriceType> aPriceType = _descTextTypes.FindAll(b => b == c);
                if (aPriceType.Count != 0) { this.JwTextBlock_Desc.Visibility = Visibility.Collapsed; }
                else { this.JwTextBlock_Desc.Visibility = Visibility.Visible; }
            }
        }

        public string DescText
        {
            get => (string)GetValue(DescTextProperty);
            set => SetValue(DescTextProperty, value);
        }

        /// <summary>获取价格类型文本</summary>
        /// <param name="type">价格类型</param>
        public string GetPriceTypeText(EEditPriceType type)
        {
            // Only the upper bound is checked; for example, type 7 returns an empty string instead
            // of indexing past the five texts.
            return (int)type < _priceTypeText.Length ? _priceTypeText[(int)type] : string.Empty;
        }

        /// <summary>设置文本</summary>
        /// <param name="type">价格类型</param>
        /// <param name="text">选项文本</param>
        public void SetPriceTypeText(EEditPriceType type, string text)
        {
            // An empty text or an out-of-range type leaves the existing label unchanged. The array
            // is per instance, so renaming affects only this control.
            if ((int)type < _priceTypeText.Length && !string.IsNullOrEmpty(text))
            {
                _priceTypeText[(int)type] = text;
            }
        }

        /// <summary>设置切换项</summary>
        /// <param name="type">默认项</param>
        /// <param name="shows">显示项</param>
        public void SetPriceTypeShow(EEditPriceType type, params EEditPriceType[] shows)
        {
            // Indexed by the enum value, so every shown type must be 0 to 4, and repeated types
            // are added only once.
            bool[] showItems = new bool[5];
            string itemsText = string.Empty;
            foreach (var c in shows)
            {
                if (!showItems[(int)c])
                {
                    // 根据类型构造显示的信息
                    showItems[(int)c] = true;
                    //                 "*表示 默认, 0,1:文本"
                    if (type == c) { itemsText += ",*" + ((int)c).ToString() + ":" + GetPriceTypeText(c); }
                    else { itemsText += "," + ((int)c).ToString() + ":" + GetPriceTypeText(c); }
                }
            }

            JwGroupBox_Type.ItemsText = itemsText;

            // Applied directly so the panels and _defaultType match the default even if the group
            // box raises no selection event.
            SetEditPriceType(type);
        }

        /// <summary>设置数值</summary>
        /// <param name="item">要获取数值的项</param>
        public void SetValue(MEditPriceItem item)
        {
            // Selects the mode by its numeric key, the same key format SetPriceTypeShow uses.
            JwGroupBox_Type.SetSelectedByKey(((int)item.Type).ToString());
            // Value goes through the double overload, which ignores negatives, so a PriceNotLimit
            // value leaves the price box as it was.
            SetDefalutValue(item.Value);
            if (item.Type == EEditPriceType.Proportion)
            {
                if (item.UpDownType != null) { this.cb_ProportionType.SelectedIndex = item.UpDownType.Value; }
                if (item.RatioValue != null) { this.tb_ProportionValue.Value = item.RatioValue.Value; }
                // A MaxValue of PriceNotLimit fails the >= 0 test, so the max-limit box keeps its
                // current content.
                if (item.MaxValue >= 0d) { this.tb_ProportionMaxValue.Value = MyConvert.ToDecimal(item.MaxValue, 0); }
            }
            else if (item.Type == EEditPriceType.ChangePrice)
            {
                // UpDownType is used as an index into the combo box, the same value GetItem stores
                // from SelectedIndex.
                if (item.UpDownType != null) { this.cb_ChangePriceType.SelectedIndex = item.UpDownType.Value; }
                if (item.RatioValue != null) { this.tb_ChangePriceValue.Value = item.RatioValue.Value; }
                if (item.MaxValue >= 0d) { this.tb_ChangePriceMaxValue.Value = MyConvert.ToDecimal(item.MaxValue, 0); }
            }
        }


        #region  ExEditPricePro 事件


        /// <summary>模式选择模式切换 事件</summary>
        private void cb_ChangePriceType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The unit prefix is read when the selection changes, so later SetUnit or SetTailShow
            // calls show up only at the next change.
            string tempPiexetext = _aixses;

            if (string.IsNullOrEmpty(_aixses))
            {
                tempPiexetext = "兆";
            }

            // Index 0 allows up to 2147483647, and any other index caps the value at _maxValue (99
            // unless changed). Both branches set the same unit text.
            if (cb_ChangePriceType.SelectedIndex == 0)
            {
                tb_ChangePriceValue.MaxValue = 2147483647;
                tb_ChangePriceTypeText.Text = _isNumType ? tempPiexetext + "手"
                                                         : "手";
            }
            else
            {
                tb_ChangePriceValue.MaxValue = _maxValue;
                tb_ChangePriceTypeText.Text = _isNumType ? tempPiexetext + "手"
                                                         : "手";
            }
        }

        /// <summary>盘口 模式选择模式切换 事件</summary>
        private void cb_ProportionType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 is a lot count with a cap of 2147483647; any other index is a percentage
            // capped at 99. GetItem uses the same index to choose the sign of the ratio.
            if (cb_ProportionType.SelectedIndex == 0)
            {
                tb_ProportionValue.MaxValue = 2147483647;
                tb_ProportionTypeText.Text = @"手";
            }
            else
            {
                tb_ProportionValue.MaxValue = 99;
                tb_ProportionTypeText.Text = @"%";
            }
        }

        #endregion

        #region  ExEditPricePro 公有方法

        /// <summary>设置 限价 输入框默认值 (新增 现价)</summary>
        /// <param name="value">默认值</param>
        public void SetDefalutValue(List<double> value)
        {
            // Every element overwrites the box, so only the last element stays; an empty list
            // leaves the text unchanged.
            foreach (var c in value) { this.tb_PriceValue.Text = c.ToString(); }
        }


        /// <summary>设置价格默认显示</summary>
        /// <param name="value">要显示的价格</param>
        public void SetDefalutValue(double value)
        {
            // Negative values, including PriceNotLimit, are ignored, while 0 is written.
            if (value >= 0) { this.tb_PriceValue.Text = value.ToString(); }
        }

        /// <summary>设置 盘口 输入框默认值</summary>
        public void SetProportionValue(double value)
        {
            // Only positive values are written, so 0 leaves the box unchanged.
            if (value > 0) { this.tb_ProportionValue.Text = value.ToString(); }
        }

        /// <summary>设置 模式选择 下拉框默认值</summary>
        public void SetComboBoxValue(double value)
        {
            // Any value above 1 selects key "1"; 1 and below, including 0 and negative values,
            // select key "97".
            if (value > 1)
            {
                this.cb_ProportionType.SetSelectedByKey("1");
            }//百分比
            else { this.cb_ProportionType.SetSelectedByKey("97"); }//手数
        }

        /// <summary>设置 盘口 输入框 最大限位</summary>
        public void SetProportionMaxValue(double value)
        {
            if (value > 0)
            {
                this.tb_ProportionMaxValue.Text = value.ToString();
            }
        }

        /// <summary>设置 浮动价 输入框默认值</summary>
        public void SetChangePriceValue(double value)
        {
            // Removes the minus sign because the direction is held by the combo box and GetItem
            // restores it from there; for example, -3 is shown as "3".
            var data = value.ToString().Replace("-", "");
            this.tb_ChangePriceValue.Text = data;

        }

        /// <summary>设置 浮动价 输入框最大限制</summary>
        public void SetChangePriceMaxValues(double value)
        {
            // Values of 0 or below leave the existing limit text unchanged.
            if (value > 0)
            {
                this.tb_ChangePriceMaxValue.Text = value.ToString();
            }
        }

        /// <summary>设置 浮动价 模式选择 下拉框默认值</summary>
        public void SetChangeComboBoxValue(double value)
        {
            // Same key rule as SetComboBoxValue, applied to the change-price combo box.
            if (value > 1)
            {
                this.cb_ChangePriceType.SetSelectedByKey("1");
            }//百分比
            else { this.cb_ChangePriceType.SetSelectedByKey("97"); }//手数
        }

        /// <summary>设置 阶梯 范围价输入框默认值</summary>
        public void SetJwTextBoxSmallPriceValue(double value)
        {
            // Lower bound of the ladder range; GetItem reads this box into Value.
            if (value > 0)
            {
                this.JwTextBox_SmallPriceValue.Text = value.ToString();
            }
        }

        /// <summary>设置 阶梯 范围价输入框默认值</summary>
        public void SetJwTextBoxBigPriceValue(double value)
        {
            // Upper bound of the ladder range; GetItem reads this box into MaxValue.
            if (value > 0)
            {
                this.JwTextBox_BigPriceValue.Text = value.ToString();
            }
        }

        /// <summary>设置价格输入框极限值 Ex</summary>
        public void SetLimitValue(decimal minValue, decimal maxValue = decimal.MaxValue)
        {
            // Applies to the fixed-price box and the two max-limit boxes only; the proportion and
            // change-price value boxes keep the caps set by their selection handlers.
            tb_PriceValue.MinValue = minValue;
            tb_ProportionMaxValue.MinValue = minValue;
            tb_ChangePriceMaxValue.MinValue = minValue;
            tb_PriceValue.MaxValue = maxValue;
            tb_ProportionMaxValue.MaxValue = maxValue;
            tb_ChangePriceMaxValue.MaxValue = maxValue;
        }

        /// <summary>设置浮动价最大限制Ex</summary>
        /// <param name="aValue">浮动价最大限制</param>
        public void SetChangePriceMaxValue(decimal aValue) { _maxValue = aValue; }

        /// <summary>设置是否显示单位</summary>
        /// <param name="isShow">true：显示，false：不显示</param>
        public void SetTailShow(bool isShow)
        {
            // Also changes the change-price unit text the next time its selection changes.
            _isNumType = isShow;

            if (_isNumType)
            {
                TextBlock_Tail1.Visibility = Visibility.Visible;
                TextBlock_Tail2.Visibility = Visibility.Visible;
                TextBlock_Tail3.Visibility = Visibility.Visible;
            }
            else
            {
                TextBlock_Tail1.Visibility = Visibility.Collapsed;
                TextBlock_Tail2.Visibility = Visibility.Collapsed;
                TextBlock_Tail3.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>设置输入水印</summary>
        /// <param name="text">文本</param>
        public void SetWatermark(string text)
        {
            tb_PriceValue.Watermark = text;
        }

        /// <summary>普通模式自动选择 限价 Ex</summary>
        /// <param name="price">默认值</param>
        public void SetType(double price)
        {
            // Index 1 is the second group box item; a price of 0 or below leaves the current
            // selection unchanged.
            if (price > 0)
            {
                JwGroupBox_Type.SelectedIndex = 1;
            }
        }

        /// <summary>获取项目值</summary>
        public MEditPriceItem GetItem()
        {
            MEditPriceItem item = new MEditPriceItem();

            // The mode comes from _defaultType, not from the group box, so only modes that went
            // through SetEditPriceType are seen here.
            switch (_defaultType)
            {
                case EEditPriceType.NotLimit:
                    item.Type = EEditPriceType.NotLimit;
                    // NotLimit always reports PriceNotLimit (int.MinValue as a double) for both
                    // Value and MaxValue.
                    item.Value = PriceNotLimit;
                    item.MaxValue = PriceNotLimit;
                    break;
                case EEditPriceType.Price:
                    item.Type = EEditPriceType.Price;
                    // Text that does not parse, including an empty box, is reported as
                    // PriceNotLimit instead of 0.
                    if (double.TryParse(tb_PriceValue.Text.Trim(), out double price))
                    {
                        item.Value = price;
                    }
                    else
                    {
                        item.Value = PriceNotLimit;
                    }
                    item.MaxValue = PriceNotLimit;
                    break;
                case EEditPriceType.Proportion:
                    item.Type = EEditPriceType.Proportion;
                    // RatioValue and UpDownType are recorded even when the text below does not
                    // parse.
                    item.RatioValue = tb_ProportionValue.Value;
                    item.UpDownType = cb_ProportionType.SelectedIndex;
                    if (double.TryParse(tb_ProportionValue.Text.Trim(), out var a))
                    {
                        item.OriginalValue = a;
                        if (cb_ProportionType.SelectedIndex == 0)
                        {
                            // The percentage becomes a factor around 1; for example, a = 5 gives
                            // 1.05 at index 0 and 0.95 at index 1.
                            item.Value = (100.0 + a) / 100;
                        }
                        else
                        {
                            item.Value = (100.0 - a) / 100;
                        }

                        // The max limit is read only when the ratio parsed; otherwise both Value
                        // and MaxValue become PriceNotLimit.
                        if (double.TryParse(tb_ProportionMaxValue.Text.Trim(), out var b))
                        {
                            item.MaxValue = b;
                        }
                        else
                        {
                            item.MaxValue = PriceNotLimit;
                        }
                    }
                    else
                    {
                        item.Value = PriceNotLimit;
                        item.MaxValue = PriceNotLimit;
                    }

                    break;
                case EEditPriceType.ChangePrice:
                    item.Type = EEditPriceType.ChangePrice;
                    item.RatioValue = tb_ChangePriceValue.Value;
                    item.UpDownType = cb_ChangePriceType.SelectedIndex;
                    if (double.TryParse(tb_ChangePriceValue.Text.Trim(), out var c))
                    {
                        if (cb_ChangePriceType.SelectedIndex == 0)
                        {
                            // The combo index gives the sign; for example, 3 stays 3 at index 0
                            // and becomes -3 at any other index.
                            item.Value = c;
                        }
                        else
                        {
                            item.Value = -1 * c;
                        }
                        if (double.TryParse(tb_ChangePriceMaxValue.Text.Trim(), out var d))
                        {
                            item.MaxValue = d;
                        }
                        else
                        {
                            item.MaxValue = PriceNotLimit;
                        }
                    }
                    else
                    {
                        item.Value = PriceNotLimit;
                        item.MaxValue = PriceNotLimit;
                    }
                    break;
                case EEditPriceType.Ladder:
                    item.Type = EEditPriceType.Ladder;
                    // Unlike the other modes, there is no PriceNotLimit fallback: a bound that
                    // does not parse keeps whatever a new MEditPriceItem holds.
                    if (double.TryParse(JwTextBox_SmallPriceValue.Text.Trim(), out var e))
                    {
                        item.Value = e;
                    }
                    if (double.TryParse(JwTextBox_BigPriceValue.Text.Trim(), out var f))
                    {
                        item.MaxValue = f;
                    }
                    break;
            }

            return item;
        }

        /// <summary>设置单位</summary>
        /// <param name="aUnit">单位字符串</param>
        public void SetUnit(string aUnit)
        {
            // Errors from the labels are logged, and _aixses is updated only after all three
            // labels are set.
            try
            {
                this.TextBlock_Tail1.Text = aUnit;
                this.TextBlock_Tail2.Text = aUnit;
                this.TextBlock_Tail3.Text = aUnit;
                this._aixses = aUnit;
            }
            catch (Exception ex) { MyLog.TradeUI.Error("", ex); }
        }
        #endregion
    }
}
