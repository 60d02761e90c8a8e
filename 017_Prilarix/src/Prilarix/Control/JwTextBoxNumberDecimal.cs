/*
 * Provides a decimal-valued numeric input control on top of JwNumberInput<decimal>, which supplies
 * Value, MinValue, MaxValue, DefaultValue, Text, FormatString and the inner text box. Two
 * validated dependency properties hold the small and large step sizes, and the static constructor
 * widens the default bounds to the full decimal range. Keystrokes are screened by IsTextAllowed.
 * Step commands move Value through OnIncrease/OnDecrease or OnIncrement/OnDecrement, each clamped
 * to the bounds. The three Coerce methods keep MinValue ≤ Value ≤ MaxValue whenever any of them
 * changes, and FormatText/FormatNumber rewrite the text box with the parsed value clamped into
 * range.
 */
using System;
using System.Windows;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Globalization;

using Prilarix.Common;


namespace Prilarix.Control
{
    public partial class JwTextBoxNumberDecimal : JwNumberInput<decimal>
    {
        /// <summary>
        /// The validate callback rejects zero and negative steps, so SetValue with such a value
        /// throws ArgumentException and the default of 1 stays in effect.
        /// </summary>
        protected static readonly DependencyProperty StepSizeProperty =
            DependencyProperty.Register("StepSize", typeof(Decimal), typeof(JwTextBoxNumberDecimal),
            new FrameworkPropertyMetadata(Decimal.One), o => (Decimal)o >decimal.Zero);

        /// <summary>
        /// Same positive-only rule as StepSize, with a default of 10.
        /// </summary>
        protected static readonly DependencyProperty LargeStepSizeProperty =
            DependencyProperty.Register("LargeStepSize", typeof(Decimal), typeof(JwTextBoxNumberDecimal),
                                        new FrameworkPropertyMetadata((Decimal)10), o => (Decimal)o > decimal.Zero);




        public override decimal StepSize
        {
            get { return (decimal)GetValue(StepSizeProperty); }
            set { SetValue(StepSizeProperty, value); }
        }

        public override decimal LargeStepSize
        {
            get { return (decimal)GetValue(LargeStepSizeProperty); }
            set { SetValue(LargeStepSizeProperty, value); }
        }


        

        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up a theme style keyed by this type rather
        /// than the base class's style.
        /// </summary>
        static JwTextBoxNumberDecimal()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(JwTextBoxNumberDecimal), new FrameworkPropertyMetadata(typeof(JwTextBoxNumberDecimal))
                );

            // Only this type gets these defaults: the bounds start at decimal.MaxValue and
            // decimal.MinValue, so an unconfigured control limits nothing beyond the decimal
            // range.
            MaxValueProperty.OverrideMetadata(typeof(JwTextBoxNumberDecimal), new PropertyMetadata(decimal.MaxValue));
            MinValueProperty.OverrideMetadata(typeof(JwTextBoxNumberDecimal), new PropertyMetadata(decimal.MinValue));
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public JwTextBoxNumberDecimal()
            : base()
        {

        }

        /// <summary>
        /// 将指定的值转换为当前类型值。
        /// </summary>
        /// <param name="aValueString">需要转换的值字符串。</param>
        /// <returns></returns>
        protected override decimal ConvertToValue(object aValueString)
        {
            // Passes 0 as the second argument to MyConvert.ToDecimal.
            return MyConvert.ToDecimal(aValueString,0);
        }


        protected override decimal DefaultToValue()
        {
            // Returns DefaultValue without clamping it, unlike the parse-failure branch of
            // FormatText, which raises it to MinValue.
            return DefaultValue;
        }

        /// <summary>
        /// 指定文本模式，是否与当前控件相匹配。
        /// </summary>
        /// <param name="aText">原文本。</param>
        /// <param name="aInputText">新文本。</param>
        /// <returns></returns>
        protected override bool IsTextAllowed(string aText, string aInputText)
        {
            // Any regex exception is logged and the method returns true.
            try
            {
                string regexString1 = "^[0-9]+(\\.)?$";
                string regexString2 = "^-?([0-9]+)?(\\.)?([0-9]+)?$";

                var regex = new Regex(regexString1);

                bool isValid = false;

                // With empty aText the result depends only on aInputText: "5" or "12." match
                // regexString1 and give false, while "-" or "a" give true.
                if (string.IsNullOrEmpty(aText))
                {
                    if (!regex.IsMatch(aInputText))
                    {
                        isValid = true;
                    }
                }
                else
                {
                    if (!regex.IsMatch(aInputText))
                    {
                        // A single-character aText such as "-" gives true without any pattern
                        // check.
                        if (aText.Length == 1)
                        {
                            isValid = true;
                        }
                        else if (aText.EndsWith(".") && Regex.Matches(aText, "\\.").Count == 1)
                        {
                            isValid = true;
                        }
                        else
                        {
                            // regexString2 accepts an optional minus, digits, one optional dot and
                            // digits, e.g. "-1.5" or ".5".
                            regex = new Regex(regexString2);
                            isValid = regex.IsMatch(aText);
                        }
                    }
                }
                
                return isValid;
            }
            catch(Exception ex)
            {
                Logging.LogRegistry.Control.Error("JwTextBoxNumberDecimal.IsTextAllowed()", ex);
                return true;
            }
        }


        /// <summary>
        /// 判断是否允许强制增大命令。
        /// </summary>
        /// <returns></returns>
        protected override bool CanIncreaseCommand()
        {
            // The strict comparison disables the increase command once Value reaches MaxValue.
            return Value < MaxValue;
        }

        /// <summary>
        /// 判断是否允许强制减少命令。
        /// </summary>
        /// <returns></returns>
        protected override bool CanDecreaseCommand()
        {
            // The strict comparison disables the decrease command once Value reaches MinValue.
            return Value > MinValue;
        }

        /// <summary>
        /// 强制增大命令的执行方法。
        /// </summary>
        /// <returns></returns>
        protected override void OnIncrease()
        {
            // If a full step would pass MaxValue, Value snaps to the bound: Value 9, step 3, Max
            // 10 gives 10.
            if (Value + StepSize <= MaxValue)
                Value += StepSize;
            else if (Value != MaxValue)
                Value = MaxValue;
            if (Value > MaxValue)
                Value = MaxValue;
        }

        /// <summary>
        /// 强制减少命令的执行方法。
        /// </summary>
        /// <returns></returns>
        protected override void OnDecrease()
        {
            // A step landing exactly on MinValue takes the else branch, which gives the same
            // result: Value 3, step 1, Min 2 gives 2.
            if (Value - StepSize > MinValue)
                Value -= StepSize;
            else if (Value != MinValue)
                Value = MinValue;
            if (Value < MinValue)
                Value = MinValue;
        }


        /// <summary>
        /// 执行增加数值操作方法。
        /// </summary>
        /// <param name="stepValue">需要增加数值步长。</param>
        /// <returns></returns>
        protected override bool OnIncrement(decimal stepValue)
        {
            try
            {
                // Returning false at the upper bound tells the caller that nothing changed.
                if (this.Value == MaxValue)
                    return false;


                var toValue = this.Value + stepValue;

                // Value 5, step 7, Max 10: toValue 12 is clamped to 10.
                if (toValue >= MaxValue)
                {
                    Value = MaxValue;
                    return true;
                }
                else if (toValue >= MinValue)
                {
                    this.Value = toValue;
                }

                return true;
            }
            catch (System.OverflowException)
            {
                // Decimal addition past about ±7.9e28 throws OverflowException, which is treated
                // as reaching the upper bound.
                this.Value = MaxValue;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 执行减少数值操作方法。
        /// </summary>
        /// <param name="stepValue">需要减少数值步长。</param>
        /// <returns></returns>
        protected override bool OnDecrement(decimal stepValue)
        {
            try
            {
                // Mirrors OnIncrement: false means Value was already at MinValue.
                if (this.Value == MinValue)
                    return false;

                var toValue = this.Value - stepValue;

                if (toValue <= MinValue)
                {
                    this.Value = MinValue;
                    return true;
                }
                else if (toValue <= this.MaxValue)
                {
                    this.Value = toValue;
                }
                return true;
            }
            catch (System.OverflowException)
            {
                // Subtraction overflow is treated as reaching the lower bound.
                this.Value = MinValue;
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// 强制检查Value值属性是否为有效。
        /// </summary>
        /// <param name="newValue">传入Value值属性。</param>
        /// <returns>返回强制检查后的Value值属性。</returns>
        protected override decimal CoerceValue(decimal newValue)
        {
            // Value is clamped into the bounds: with Min 0 and Max 100, 150 becomes 100 and -5
            // becomes 0.
            if (newValue > MaxValue) newValue = MaxValue;
            if (newValue < MinValue) newValue = MinValue;

            return newValue;
        }

        /// <summary>
        /// 强制检查最小值属性是否为有效。
        /// </summary>
        /// <param name="newValue">传入最小值属性。</param>
        /// <returns>返回强制检查后的最小值属性。</returns>
        protected override decimal CoerceMinValue(decimal newValue)
        {
            if (MinValue != newValue)
            {
                // Value is pulled up to the new minimum only when the text box has content, so an
                // empty field stays empty.
                if (!string.IsNullOrEmpty(Text) && Value < newValue)
                    Value = newValue;

                // Raising MaxValue keeps Min ≤ Max; that assignment runs CoerceMaxValue in turn.
                if (MaxValue < newValue)
                    MaxValue = newValue;
            }
            return newValue;
        }

        /// <summary>
        /// 强制检查最大值属性是否为有效。
        /// </summary>
        /// <param name="newValue">传入最大值属性。</param>
        /// <returns>返回强制检查后的最大值属性。</returns>
        protected override decimal CoerceMaxValue(decimal newValue)
        {
            if (MaxValue != newValue)
            {
                // Lowering MinValue first keeps Min ≤ Max; then Value is pulled down to the new
                // maximum.
                if (MinValue > newValue)
                    MinValue = newValue;

                if (Value > newValue)
                    Value = newValue;
            }
            return newValue;
        }


        /// <summary>
        /// 对当前文本进行转换
        /// </summary>
        protected override void FormatText(string text,bool formatNumber = true)
        {
            decimal aValue = default;
            // Parsing uses NumberStyle and the current culture, so the accepted decimal separator
            // follows the user's locale.
            if (decimal.TryParse(text, NumberStyle, CultureInfo.CurrentCulture, out aValue))
            {
                // Out-of-range input is replaced with the bound it passed, and the caret moves to
                // the start.
                if (aValue >= MaxValue)
                {
                    this._PART_TextBox.Text = FormatNumber(MaxValue);
                    this._PART_TextBox.SelectionStart = 0;
                }
                else if (aValue < MinValue)
                {
                    this._PART_TextBox.Text = FormatNumber(MinValue);
                    this._PART_TextBox.SelectionStart = 0;
                }
                else
                {
                    // With formatNumber false, in-range text is left exactly as the user typed it.
                    if (formatNumber)
                    {
                        this._PART_TextBox.Text = FormatNumber(aValue);
                    }
                }
            }
            else
            {
                // On a parse failure the field falls back to DefaultValue, raised to MinValue if
                // it lies below it.
                decimal aDefaultValue = this.DefaultValue;
                if (DefaultValue < MinValue)
                    aDefaultValue = MinValue;


                this._PART_TextBox.SelectionStart = 0;
                this._PART_TextBox.Text = FormatNumber(aDefaultValue);
            }
        }

        protected override string FormatNumber(decimal number)
        {
            // The default pattern keeps at least one integer digit and at most four decimals,
            // rounding the rest: 3.14159 gives "3.1416" and 2.50 gives "2.5".
            string format = "{0:###0.####}";
            if (!string.IsNullOrEmpty(FormatString))
            {
                // FormatString is used as a .NET numeric format specifier, such as "N2" or "0.00".
                format = "{0:" + FormatString + "}";
            }
            return string.Format(format, number);
        }
    }
}
