/*
 * Lets the user pick one of four price-condition types and enter its values, showing only the
 * input panel that belongs to the chosen type. The offered types and their labels come from
 * ItemsText, which is parsed into SetPriceTypeText and SetPriceTypeShow calls; the latter fills
 * the group box items and shows the starred type's panel. Picking an item in the group box goes
 * through CheckedItem to ShowControl, which records the type in _type. GetItem later reads _type
 * and the matching text boxes to build a GroupPriceItem, using int.MinValue where a value is
 * absent or unparseable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using log4net;

namespace Prilarix.ExControl
{
    public partial class ExGroupPrice : UserControl
    {
        public ExGroupPrice()
        {
            InitializeComponent();

            // All panels and the description start hidden; ShowControl and ChangedDescText reveal
            // them later.
            sp_Price.Visibility = Visibility.Collapsed;
            sp_ProportionType.Visibility = Visibility.Collapsed;
            sp_ChangePriceType.Visibility = Visibility.Collapsed;
            JwTextBlock_Desc.Visibility = Visibility.Collapsed;

            JwGroupBox_Type.Selected += CheckedItem;
            cb_ProportionType.SelectionChanged += Cb_ProportiontChanged;
            cb_ChangePriceType.SelectionChanged += Cb_ChangePriceTypeChanged;
        }

        /// <summary>
        /// The type last passed to ShowControl; GetItem decides from it which text boxes to read.
        /// </summary>
        private GroupPriceType _type;
        private void CheckedItem(KeyValueItem item)
        {
            // The keys that SetPriceTypeShow writes into the group box are integer type values, so
            // the key converts straight back to a GroupPriceType.
            var type = (GroupPriceType)Convert.ToInt32(item.Key);
            ShowControl(type);
        }
        private void ShowControl(GroupPriceType type)
        {
            _type = type;
            // A value matching no case is still stored in _type but leaves every panel as it was.
            switch (_type)
            {
                case GroupPriceType.NotLimit:
                    sp_Price.Visibility = Visibility.Collapsed;
                    sp_ProportionType.Visibility = Visibility.Collapsed;
                    sp_ChangePriceType.Visibility = Visibility.Collapsed;
                    break;
                case GroupPriceType.Price:
                    sp_Price.Visibility = Visibility.Visible;
                    sp_ProportionType.Visibility = Visibility.Collapsed;
                    sp_ChangePriceType.Visibility = Visibility.Collapsed;
                    break;
                case GroupPriceType.Proportion:
                    sp_Price.Visibility = Visibility.Collapsed;
                    sp_ProportionType.Visibility = Visibility.Visible;
                    sp_ChangePriceType.Visibility = Visibility.Collapsed;
                    break;
                case GroupPriceType.ChangePrice:
                    sp_Price.Visibility = Visibility.Collapsed;
                    sp_ProportionType.Visibility = Visibility.Collapsed;
                    sp_ChangePriceType.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Because the default is an empty string, setting it to empty on a fresh control raises no
        /// change callback.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register("ItemsText", typeof(string), typeof(ExGroupPrice), new PropertyMetadata(String.Empty, ChangedItemsText));
        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }
        private static void ChangedItemsText(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            var c = s as ExGroupPrice;
            if (c != null)
            {
                try
                {
                    // Entries are comma-separated; a leading '*' marks the type shown first, and
                    // an entry is either 'text' (the type is its position in the list) or
                    // 'number:text'. For "a,*2:b": entry 0 gives type 0 with label "a", entry 1
                    // gives type 2 with label "b" and marks it, so SetPriceTypeShow gets show 2
                    // and items [0, 2].
                    var temp = c.ItemsText.Split(new char[] { ',' });
                    var show = GroupPriceType.NotLimit;
                    var showItem = new List<GroupPriceType>();
                    for (var i = 0; i < temp.Length; i++)
                    {
                        // Empty entries are skipped but still use up a position, so ",b" gives "b"
                        // type 1.
                        if (!String.IsNullOrEmpty(temp[i]))
                        {
                            var isShow = false;
                            if (temp[i][0] == '*')
                            {
                                isShow = true;
                                temp[i] = temp[i].Substring(1);
                            }
                            var ss = temp[i].Split(new char[] { ':' });
                            if (ss.Length == 1)
                            {
                                if (isShow)
                                    show = (GroupPriceType)i;
                                showItem.Add((GroupPriceType)i);
                                if (!String.IsNullOrEmpty(ss[0]))
                                    c.SetPriceTypeText((GroupPriceType)i, ss[0]);
                            }
                            else if (ss.Length == 2)
                            {
                                int k;
                                // With a non-numeric key the whole entry is ignored.
                                if (Int32.TryParse(ss[0], out k))
                                {
                                    if (isShow)
                                        show = (GroupPriceType)k;
                                    showItem.Add((GroupPriceType)k);
                                    if (!String.IsNullOrEmpty(ss[1]))
                                        c.SetPriceTypeText((GroupPriceType)k, ss[1]);

                                }
                            }
                            else
                            {
                                // With more than one colon the entry falls back to its position
                                // and keeps the current label.
                                if (isShow)
                                    show = (GroupPriceType)i;
                                showItem.Add((GroupPriceType)i);
                            }
                        }
                    }
                    // If no entry is starred, show stays NotLimit and is offered even when the
                    // list does not name it.
                    c.SetPriceTypeShow(show, showItem.ToArray());
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(ExGroupPrice)).Error("添加集合条件支持价格类型出错", ex);
                }
            }
            
        }

        public static readonly DependencyProperty DescTextProperty = DependencyProperty.Register("DescText", typeof(string), typeof(ExGroupPrice), new PropertyMetadata(String.Empty, ChangedDescText));
        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            set { SetValue(DescTextProperty, value); }
        }
        private static void ChangedDescText(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            var c = s as ExGroupPrice;
            if (c != null)
            {
                if (!String.IsNullOrEmpty(c.DescText))
                {
                    c.JwTextBlock_Desc.Visibility = Visibility.Visible;
                    c.JwTextBlock_Desc.Text = c.DescText;
                }
                else
                    c.JwTextBlock_Desc.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Labels indexed by the type's integer value; SetPriceTypeText overwrites them per
        /// instance, and SetPriceTypeShow reads them when building the group box items.
        /// </summary>
        private readonly string[] typeText = new string[] { "限价", "价格", "比例", "变化" };

        public string GetPriceTypeText(GroupPriceType type)
        {
            var t = (int)type;
            // Values past the end of the table get an empty label.
            if (t < typeText.Length)
                return typeText[t];
            return string.Empty;
        }
        public void SetPriceTypeText(GroupPriceType type,string text)
        {
            var t = (int)type;
            if(t < typeText.Length && !string.IsNullOrEmpty(text))
                typeText[t] = text;
        }
        public void SetPriceTypeShow(GroupPriceType type,params GroupPriceType[] shows)
        {
            // One flag per type index, so a type value of 4 or more throws
            // IndexOutOfRangeException; the flags drop duplicates from shows.
            var t = new bool[4];
            t[(int)type] = true;
            // The shown type always comes first with a '*', followed by each other distinct type
            // as 'value:label', e.g. "*2:b,0:a".
            var str = "*" + (int)type + ":" + GetPriceTypeText(type);
            foreach (var temp in shows)
            {
                if (t[(int)temp] == false)
                {
                    t[(int)temp] = true;
                    str += "," + (int)temp + ":" + GetPriceTypeText(temp);
                }
            }
            JwGroupBox_Type.ItemsText = str;
            // Switches the panels and _type to the starred type so GetItem matches what is shown.
            ShowControl(type);
        }

        /// <summary>
        /// 显示指定集合的值
        /// </summary>
        /// <param name="item">集合</param>
        public void SetValue(GroupPriceItem item)
        {
            // Only the type is applied by selecting its key; the item's Value and MaxValue are not
            // copied into the text boxes.
            JwGroupBox_Type.SetSelectedByKey((int)item.Type + "");
        }
        /// <summary>
        /// 是否选择准强还是准弱
        /// </summary>
        private void Cb_ChangePriceTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 leaves the entered percentage uncapped; any other index caps it at 99, and
            // GetItem then stores the value negated.
            if (cb_ChangePriceType.SelectedIndex == 0)
            {
                tb_ChangePriceValue.MaxValue = int.MaxValue;
                tb_ChangePriceTypeText.Text = "%准强方价";
            }
            else
            {
                tb_ChangePriceValue.MaxValue = 99;
                tb_ChangePriceTypeText.Text = "%准弱方价";
            }
        }

        /// <summary>
        /// 选择比例价格是上涨还是下跌
        /// </summary>
        private void Cb_ProportiontChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rising leaves the percentage uncapped; falling caps it at 99 so GetItem's (100 - x)
            // / 100 stays at least 0.01.
            if (cb_ProportionType.SelectedIndex == 0)
            {
                tb_ProportionValue.MaxValue = int.MaxValue;
                tb_ProportionTypeText.Text = "%上限";
            }
            else
            {
                tb_ProportionValue.MaxValue = 99;
                tb_ProportionTypeText.Text = "%下限";
            }
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="value">默认值</param>
        public void SetDefalutValue(double value)
        {
            // Zero or negative values leave the current text unchanged.
            if (value > 0)
                tb_PriceValue.Text = value + "";
        }
        /// <summary>
        /// 设置限价低限和上限
        /// </summary>
        public void SetLimitValue(decimal minValue, decimal maxValue = decimal.MaxValue)
        {
            // Only the price box and the two maximum boxes get these limits; the percentage boxes
            // keep the MaxValue set by the combo box handlers.
            tb_PriceValue.MinValue = minValue;
            tb_ProportionMaxValue.MinValue = minValue;
            tb_ChangePriceMaxValue.MinValue = minValue;
            tb_PriceValue.MaxValue = maxValue;
            tb_ProportionMaxValue.MaxValue = maxValue;
            tb_ChangePriceMaxValue.MaxValue = maxValue;
        }
        /// <summary>
        /// 获取当前设置的价格条件
        /// </summary>
        public GroupPriceItem GetItem()
        {
            GroupPriceItem item = new GroupPriceItem();
            switch (_type)
            {
                case GroupPriceType.NotLimit:
                    item.Type = GroupPriceType.NotLimit;
                    // int.MinValue marks a missing value, used for both fields when there is no
                    // limit.
                    item.Value = int.MinValue;
                    item.MaxValue = int.MinValue;
                    break;
                case GroupPriceType.Price:
                    item.Type = GroupPriceType.Price;
                    double max;
                    // An empty or unparseable entry yields the int.MinValue marker instead of a
                    // price.
                    if (Double.TryParse(tb_PriceValue.Text.Trim(), out max))
                        item.Value = max;
                    else
                        item.Value = int.MinValue;
                    item.MaxValue = int.MinValue;
                    break;
                case GroupPriceType.Proportion:
                    item.Type = GroupPriceType.Proportion;
                    double ddd;
                    if (Double.TryParse(tb_ProportionValue.Text.Trim(), out ddd))
                    {
                        // Converts the percentage to a factor: 20 with index 0 gives (100 + 20) /
                        // 100 = 1.2, with another index (100 - 20) / 100 = 0.8.
                        if (cb_ProportionType.SelectedIndex == 0)
                            item.Value = (100 + ddd) / 100;
                        else
                            item.Value = (100 - ddd) / 100;
                        double dd;
                        // The maximum is read only when the percentage parsed; otherwise both
                        // fields get the marker below.
                        if (Double.TryParse(tb_ProportionMaxValue.Text.Trim(), out dd))
                            item.MaxValue = dd;
                        else
                            item.MaxValue = int.MinValue;
                    }
                    else
                    {
                        item.Value = int.MinValue;
                        item.MaxValue = int.MinValue;
                    }
                    break;
                case GroupPriceType.ChangePrice:
                    item.Type = GroupPriceType.ChangePrice;
                    double dv;
                    if (Double.TryParse(tb_ChangePriceValue.Text.Trim(), out dv))
                    {
                        // Index 0 keeps the change positive and any other index stores it negated,
                        // so 5 becomes -5.
                        if (cb_ChangePriceType.SelectedIndex == 0)
                            item.Value = dv;
                        else
                            item.Value = dv * -1;

                        double ds;
                        if (Double.TryParse(tb_ChangePriceMaxValue.Text.Trim(), out ds))
                            item.MaxValue = ds;
                        else
                            item.MaxValue = int.MinValue;
                    }
                    else
                    {
                        item.Value = int.MinValue;
                        item.MaxValue = int.MinValue;
                    }
                    break;
            }
            // If _type matched no case, the item is returned as constructed.
            return item;
        }
    }
}
