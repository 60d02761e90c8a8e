/*
 * A popup control for editing a bid value. It passes its ItemsText and DescText dependency
 * properties through to the embedded ExGroupPrice_Editor. GetValue reads the editor's item, checks
 * it according to its edit type and wraps the outcome in Result, and ResultFilter simply delegates
 * to GetValue. SetShow sets the editor's limits and optional default value, then queues an update
 * that writes the selected-count description.
 */
using Prilarix.Control;
using Prilarix.ExControl;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// 编辑价格控件
    /// </summary>
    public partial class ModuleBid : UserControlPopup, IResultFilter<MEditPriceItem>
    {
        /// <summary>
        /// 选项文本
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register("ItemsText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnItemsTextChanged)));
        /// <summary>
        /// Static change callback that forwards to the instance handler, so the inner editor
        /// follows every change, including ones that come from XAML bindings; objects that are not
        /// a ModuleBid are ignored.
        /// </summary>
        private static void OnItemsTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ModuleBid target = d as ModuleBid;
            if (target == null) return;

            target.OnItemsTextChanged();
        }
        /// <summary>
        /// 选项文本
        /// </summary>
        public string ItemsText
        {
            get
            {
                return (string)this.GetValue(ItemsTextProperty);
            }
            set
            {
                this.SetValue(ItemsTextProperty, value);
            }
        }
        void OnItemsTextChanged()
        {
            // The editor gets the new option text each time the property changes, not only once at
            // construction.
            ExGroupPrice_Editor.ItemsText = ItemsText;
        }

        /// <summary>
        /// 描述文本
        /// </summary>
        public static readonly DependencyProperty DescTextProperty = DependencyProperty.Register("DescText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnDescTextChanged)));
        private static void OnDescTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ModuleBid target = d as ModuleBid;
            if (target == null) return;

            target.OnDescTextChanged();
        }
        /// <summary>
        /// 描述文本
        /// </summary>
        public string DescText
        {
            get
            {
                return (string)this.GetValue(DescTextProperty);
            }
            set
            {
                this.SetValue(DescTextProperty, value);
            }
        }
        void OnDescTextChanged()
        {
            // Same forwarding pattern as ItemsText: the editor's description always mirrors this
            // property.
            ExGroupPrice_Editor.DescText = DescText;
        }
        public ModuleBid()
        {
            // The same Result instance is used by every later GetValue call.
            this.Result = new Result<MEditPriceItem>();
            InitializeComponent();
        }      

        /// <summary>
        /// 结果函数
        /// </summary>
        /// <value>The result.</value>
        public Result<MEditPriceItem> Result { get; private set; }
        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns>IResult.</returns>
        public override IResult ResultFilter()
        {
            // Hosts that only know the base popup get the same validation as a direct GetValue
            // call.
            return this.GetValue();
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <returns>Result&lt;MEditPriceItem&gt;.</returns>
        public Result<MEditPriceItem> GetValue()
        {
            // The check depends on Type. 设置 and 百分比 need a value above zero, so 0 or -5 fails. 无
            // passes with its value forced to 0. Any other type passes unchanged.
            var item = ExGroupPrice_Editor.GetItem();           

            if (item.Type == EEditPriceType.设置 )
            {
                if (item.Value <= 0)
                    return this.Result.Fail("请输入正确的竞价值");
            }
            else if (item.Type == EEditPriceType.加价)
            {
                if (item.Value <= int.MinValue)
                    return this.Result.Fail("请输入正确的提价值");
            }
            else if (item.Type == EEditPriceType.百分比)
            {
                if (item.Value <= 0)
                    return this.Result.Fail("请输入正确的百分比值");
            }
            else if (item.Type == EEditPriceType.无)
            {
                // Whatever is typed in the editor is discarded here, so the returned item carries
                // 0.
                item.Value = 0;
            }

            return this.Result.Success(item);
        }
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="item">The item.</param>
        public void SetValue(MEditPriceItem item)
        {
            ExGroupPrice_Editor.SetValue(item);
        }
        /// <summary>
        /// Sets the show.
        /// </summary>
        /// <param name="m_number">The m_number.</param>
        /// <param name="groupPriceType">Type of the group price.</param>
        /// <param name="defaultVlaue">The default vlaue.</param>
        /// <param name="aMinValue">A minimum value.</param>
        public void SetShow(Func<int> m_number, EEditPriceType groupPriceType, double defaultVlaue = -1, decimal aMinValue = 0.01m)
        {
            try
            {
                // The editor accepts anything from 0 up to decimal.MaxValue.
                ExGroupPrice_Editor.SetLimitValue(0m, decimal.MaxValue);

                // A negative default, such as the parameter's own -1, leaves the editor's current
                // value in place.
                if (defaultVlaue >= 0)
                {
                    ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
                }
                // The description is updated through ThreadPoolHelper.Work and then
                // InvokeHelper.Invoke, not inline. Each layer catches and logs its own exceptions,
                // so a failure in m_number or SetDesc is logged and not rethrown to the caller.
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        InvokeHelper.Invoke(() =>
                        {
                            try
                            {
                                // If m_number is null, the null-conditional call yields null and
                                // the text becomes "已选[]条 "; a callback returning 12 gives
                                // "已选[12]条 ".
                                this.SetDesc("已选[" + m_number?.Invoke() + "]条 ");
                            }
                            catch (Exception ex)
                            {
                                "筛选间转化类型异常".LogError(ex);
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        "筛选间转化类型异常".LogError(ex);
                    }
                }, "");
            }
            catch (Exception ex)
            {
                "筛选间转化类型异常".LogError(ex);
            }
        }
    }
}
