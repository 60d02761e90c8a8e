using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// long 类型的 textBox 输入转换器 <br />
    /// </summary>
    public class JwTextBoxNumberInteger : JwNumberInput<long>
    {
        /// <summary>依赖属性 = <see cref="StepSize"/></summary>
        protected static readonly DependencyProperty StepSizeProperty;
        /// <summary>依赖属性 = <see cref="LargeStepSize"/></summary>
        protected static readonly DependencyProperty LargeStepSizeProperty;

        /// <summary>
        /// 小幅度滚动时，每次的增减加的数值，默认为 1
        /// </summary>
        public override long StepSize
        {
            get { return (long)this.GetValue(JwTextBoxNumberInteger.StepSizeProperty); }
            set { this.SetValue(JwTextBoxNumberInteger.StepSizeProperty, value); }
        }

        /// <summary>
        /// 大幅度滚动时，每次的增减加的数值，默认为 10
        /// </summary>
        public override long LargeStepSize
        {
            get { return (long)this.GetValue(JwTextBoxNumberInteger.LargeStepSizeProperty); }
            set { this.SetValue(JwTextBoxNumberInteger.LargeStepSizeProperty, value); }
        }

        /// <summary>
        /// The caption and the least value as 013 ModuleCopyNumPlan's view sets them (Title="复制数量：",
        /// Min="1"): Min hands on to MinValue.
        /// </summary>
        public string Title { get; set; }

        public long Min
        {
            get { return MinValue; }
            set { MinValue = value; }
        }

        #region vbc-constructor

        static JwTextBoxNumberInteger()
        {
            // IsPositiveStep rejects zero and negative steps, so SetValue with such a value throws
            // ArgumentException; the defaults 1 and 10 pass.
            StepSizeProperty = DependencyProperty.Register(nameof(StepSize), typeof(long),
                        typeof(JwTextBoxNumberInteger),
                            new FrameworkPropertyMetadata(1L), IsPositiveStep);

            LargeStepSizeProperty = DependencyProperty.Register(nameof(LargeStepSize), typeof(long), typeof(JwTextBoxNumberInteger),
                            new FrameworkPropertyMetadata(10L), IsPositiveStep);

            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBoxNumberInteger), new FrameworkPropertyMetadata(typeof(JwTextBoxNumberInteger)));

            // Bounds default to the full long range, so the box is unbounded until MinValue or
            // MaxValue is set.
            MaxValueProperty.OverrideMetadata(typeof(JwTextBoxNumberInteger), new PropertyMetadata(long.MaxValue));
            MinValueProperty.OverrideMetadata(typeof(JwTextBoxNumberInteger), new PropertyMetadata(long.MinValue));
        }

        public JwTextBoxNumberInteger()
        {
        }

        #endregion vbc-constructor

        /// <summary>
        /// 默认的 <see cref="Value"/> 数值
        /// </summary>
        /// <returns></returns>
        protected override long DefaultToValue()
        {
            return DefaultValue;
        }

        /// <summary>
        /// 输入框 TextBox 字符转换为 long 类型的数值
        /// </summary>
        /// <param name="aValueString">输入框 TextBox 字符</param>
        /// <returns></returns>
        protected override long ConvertToValue(object aValueString)
        {
            return Common.MyConvert.ToLong(aValueString, 0L);
        }

        /// <summary>
        /// 输入文本是否允许
        /// </summary>
        /// <param name="aText">文本框的值</param>
        /// <param name="aInputText">输入的值</param>
        /// <returns>true -通过，false -不通过</returns>
        protected override bool IsTextAllowed(string aText, string aInputText)
        {
            try
            {
                string inputCheck = @"-?\d";
                string includeCheck = @"^-?\d*\.?\d{0,15}$";
                Regex inputRegexp = new Regex(inputCheck);

                bool isTorF = false;
                // Input holding a digit, with or without a leading minus, always leaves the result
                // false; only non-digit input can produce true.
                if (string.IsNullOrEmpty(aText))
                {
                    if (!inputRegexp.IsMatch(aInputText))
                    {
                        isTorF = true;
                    }
                }
                else
                {
                    if (!inputRegexp.IsMatch(aInputText))
                    {
                        if (aText.Length == 1)
                        {
                            isTorF = true;
                        }
                        else
                        {
                            // The pattern takes an optional minus, digits, at most one point and
                            // up to 15 digits after it, so "-12.5" matches and "1.2.3" does not.
                            Regex regexp = new Regex(includeCheck);
                            isTorF = regexp.IsMatch(aText);
                        }
                    }
                }
                return isTorF;
            }
            catch (Exception e)
            {
                Logging.LogRegistry.Control.Error("JwTextBoxNumberInteger.IsTextAllowed", e);
                // A null input makes IsMatch throw, so it lands here and yields true.
                return true;
            }
        }

        /// <summary>
        /// 指示增操作是否可用的值。 如果操作可用，则为 true；否则为 false。
        /// </summary>
        /// <returns></returns>
        protected override bool CanIncreaseCommand()
        {
            // The strict comparison disables the increase command once Value reaches MaxValue.
            return this.Value < this.MaxValue;
        }

        /// <summary>
        /// 指示减操作是否可用的值。 如果操作可用，则为 true；否则为 false。
        /// </summary>
        /// <returns></returns>
        protected override bool CanDecreaseCommand()
        {
            return this.Value > this.MinValue;
        }

        /// <summary>
        /// 执行增操作，按 <see cref="StepSize"/> 增加，不超过 <see cref="MaxValue"/>
        /// </summary>
        protected override void OnIncrease()
        {
            // Example: Value 95, StepSize 10, MaxValue 100 gives 105, so Value is set to 100
            // rather than stepping past it.
            if (this.Value + this.StepSize <= this.MaxValue)
            {
                this.Value += this.StepSize;
            }
            else if (this.Value != this.MaxValue)
            {
                this.Value = this.MaxValue;
            }

            // Covers a Value that was already above MaxValue before the step.
            if (this.Value > this.MaxValue)
            {
                this.Value = this.MaxValue;
            }
        }

        /// <summary>
        /// 执行减操作，按 <see cref="StepSize"/> 减少，不低于 <see cref="MinValue"/>
        /// </summary>
        protected override void OnDecrease()
        {
            // The test is strict, so a step landing exactly on MinValue goes through the else
            // branch; Value 15, StepSize 5, MinValue 10 still ends at 10.
            if (this.Value - this.StepSize > this.MinValue)
            {
                this.Value -= this.StepSize;
            }
            else if (this.Value != this.MinValue)
            {
                this.Value = this.MinValue;
            }

            if (this.Value < this.MinValue)
            {
                this.Value = this.MinValue;
            }
        }

        /// <summary>
        /// 增加操作 -滚轮 [PageUp] 键盘
        /// </summary>
        /// <param name="stepValue">增加的数值</param>
        protected override bool OnIncrement(long stepValue)
        {
            try
            {
                // Returning false when already at the bound tells the caller nothing changed.
                if (this.Value == this.MaxValue)
                    return false;

                // checked turns a sum past long.MaxValue into OverflowException, which the handler
                // maps to MaxValue instead of letting it wrap to a negative number.
                long result = checked(this.Value + stepValue);

                if (result >= this.MaxValue)
                {
                    this.Value = this.MaxValue;

                    return true;
                }

                // With a negative step the result can fall below MinValue; Value then stays
                // unchanged though true is still returned.
                if (result >= this.MinValue)
                {
                    this.Value = result;
                }

                return true;
            }
            catch (OverflowException)
            {
                this.Value = this.MaxValue;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 减少操作 -滚轮 [PageDown] 键盘
        /// </summary>
        /// <param name="stepValue">减少的数值</param>
        protected override bool OnDecrement(long stepValue)
        {
            try
            {
                if (this.Value == this.MinValue)
                    return false;

                // checked turns a difference below long.MinValue into OverflowException, which the
                // handler maps to MinValue.
                long result = checked(this.Value - stepValue);

                if (result <= this.MinValue)
                {
                    this.Value = this.MinValue;

                    return true;
                }

                if (result <= this.MaxValue)
                {
                    this.Value = result;
                }

                return true;
            }
            catch (OverflowException)
            {
                this.Value = this.MinValue;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 强制校验 <see cref="Value"/> 的合法性 。适用于 arrows， mouse scroll
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns>不合法的情况下就返回 默认的最小值 <see cref="MinValue"/> or 最大值 <see cref="MaxValue"/> </returns>
        protected override long CoerceValue(long newValue)
        {
            // Clamping runs only when the value differs from the current one; an unchanged value
            // is returned as is.
            if (newValue != this.Value)
            {
                if (newValue > this.MaxValue)
                {
                    newValue = this.MaxValue;
                }

                if (newValue < this.MinValue)
                {
                    newValue = this.MinValue;
                }
            }

            return newValue;
        }

        /// <summary>
        /// 强制校验 最小值 <see cref="MinValue"/>
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        protected override long CoerceMinValue(long newValue)
        {
            if (this.MinValue != newValue)
            {
                // Value is pulled up only while the box holds text. Example: raising MinValue from
                // 0 to 50 with Value 20 and MaxValue 30 sets Value to 50 and lifts MaxValue to 50,
                // so the range never inverts.
                if (!string.IsNullOrEmpty(Text) && this.Value < newValue)
                {
                    this.Value = newValue;
                }

                if (this.MaxValue < newValue)
                {
                    this.MaxValue = newValue;
                }
            }

            return newValue;
        }

        /// <summary>
        /// 强制校验 最大值 <see cref="MaxValue"/>
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        protected override long CoerceMaxValue(long newValue)
        {
            if (this.MaxValue != newValue)
            {
                // MinValue is dragged down before Value is clamped. Example: MaxValue 100 to 5
                // with MinValue 10 and Value 80 gives MinValue 5 and Value 5.
                if (this.MinValue > newValue)
                {
                    this.MinValue = newValue;
                }

                if (this.Value > newValue)
                {
                    this.Value = newValue;
                }
            }

            return newValue;
        }

        /// <summary>
        /// 输入框格式化
        /// <para>
        ///   <![CDATA[
        ///   Scenario: 输入框格式化 格式不支持溢出， 溢出设为最大、 最小值
        ///   Given A minValue, a maxValue, default value
        ///   When user enter or change the value by MouseWheel or ArrowButton
        ///   Then When user enter a value less the minValue, it must be TextInput to the minValue
        ///   Then When user enter a value greater the maxValue, it must be TextInput to the maxValue
        ///   Then When user enter non formatable value the default value when lost focus
        ///   ]]>
        /// </para>
        /// </summary>
        /// <param name="text">输入框当前的文本</param>
        /// <param name="formatNumber">是否格式化范围内的数值</param>
        protected override void FormatText(string text, bool formatNumber = true)
        {
            long newValue = 0;

            // Text outside the long range or not fitting NumberStyle fails TryParse and takes the
            // default branch.
            if (long.TryParse(text, NumberStyle, CultureInfo.CurrentCulture, out newValue))
            {
                // A value equal to a bound lands here too, so bound values are always rewritten
                // whatever formatNumber says, and the caret moves to the start.
                if (newValue >= MaxValue)
                {
                    _PART_TextBox.Text = FormatNumber(MaxValue);
                    _PART_TextBox.SelectionStart = 0;
                    return;
                }
                else if (newValue <= MinValue)
                {
                    _PART_TextBox.Text = FormatNumber(MinValue);
                    _PART_TextBox.SelectionStart = 0;
                    return;
                }
                else
                {
                    // With formatNumber false an in-range entry keeps its text exactly as typed.
                    if (formatNumber)
                    {
                        _PART_TextBox.Text = FormatNumber(newValue);
                    }
                }
            }
            else
            {
                long initialValue = DefaultValue;

                // The default is raised to MinValue when below it, e.g. DefaultValue 0 with
                // MinValue 5 shows 5.
                if (DefaultValue < MinValue)
                {
                    initialValue = MinValue;
                }

                _PART_TextBox.SelectionStart = 0;
                _PART_TextBox.Text = FormatNumber(initialValue);
            }
        }

        /// <summary>
        /// 步长必须大于 0
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsPositiveStep(object value)
        {
            return (long)value > 0L;
        }

        /// <summary>
        /// 格式化输入的字符串
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        protected override string FormatNumber(long number)
        {
            string format = "{0}";
            string formatString = (string)this.GetValue(JwTextBoxNumberInteger.FormatStringProperty);

            if (!string.IsNullOrEmpty(FormatString))
            {
                // FormatString becomes a composite format item, e.g. "N0" gives "{0:N0}" and
                // 1234567 shows as "1,234,567" under en-US; braces inside FormatString make
                // string.Format throw FormatException.
                format = "{0:" + FormatString + "}";
            }

            return string.Format(format, number);
        }
    }
}
