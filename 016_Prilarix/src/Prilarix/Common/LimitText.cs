using System.Text.RegularExpressions;

namespace Prilarix.Common
{
    /// <summary>
    /// 字符串限制器。
    /// </summary>
    public class LimitText : ILimit
    {
        /// <summary>
        /// 是否为空。
        /// </summary>
        private bool isNull;

        /// <summary>
        /// 最小长度。
        /// </summary>
        private int? minLength;

        /// <summary>
        /// 最大长度。
        /// </summary>
        private int? maxLength;

        /// <summary>
        /// 字符串验证表达式。
        /// </summary>
        private string textPattern;

        /// <summary>
        /// 初始化 LimitText 类的新实例。
        /// </summary>
        /// <param name="minLength">最小长度。</param>
        /// <param name="maxLength">最大长度。</param>
        /// <param name="pattern">验证表达式。</param>
        /// <param name="isNull">是否可为空</param>
        public LimitText(int? minLength = null, int? maxLength = null, string pattern = null, bool isNull = false)
        {
            // Every argument is optional. A limiter built with no arguments applies no length or
            // pattern rule and passes any non-null string.
            this.MinLength = minLength;
            this.MaxLength = maxLength;
            this.TextPattern = pattern;
            this.IsNull = isNull;
        }

        /// <summary>
        /// 获取限制类型。
        /// </summary>
        public LimitType Type
        {
            get
            {
                return LimitType.Text;
            }
        }

        /// <summary>
        /// 获取或设置是否可为空。
        /// </summary>
        public bool IsNull { get => this.isNull; set => this.isNull = value; }

        /// <summary>
        /// 获取或设置最小长度。
        /// </summary>
        public int? MinLength { get => this.minLength; set => this.minLength = value; }

        /// <summary>
        /// 获取或设置最大长度。
        /// </summary>
        public int? MaxLength { get => this.maxLength; set => this.maxLength = value; }

        /// <summary>
        /// 获取字符串验证表达式。
        /// </summary>
        public string TextPattern { get => this.textPattern; set => this.textPattern = value; }

        /// <summary>
        /// 检查对象是否符合限制。
        /// </summary>
        /// <param name="value">要检查的对象。</param>
        /// <returns>状态。</returns>
        public LimitState Check(object value)
        {
            // Null is reported as NullValue regardless of IsNull, so a null never reaches the
            // length checks, which would throw on it.
            if (value == null)
            {
                return LimitState.NullValue;
            }

            // Only an actual string is accepted. Boxed numbers get TypeError here rather than
            // being converted as the typed overloads do.
            if (value is string)
            {
                string text = value as string;
                return this.Check(text);
            }

            return LimitState.TypeError;
        }

        /// <summary>
        /// 检查字符串是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(string value)
        {
            if (value == null)
            {
                return LimitState.NullValue;
            }

            // 最小长度检查
            if (this.MinLength != null)
            {
                // Length counts UTF-16 code units, so a character outside the Basic Multilingual
                // Plane counts as 2. Bounds are inclusive: with MinLength 2 and MaxLength 5, "ab"
                // and "abcde" pass.
                if (value.Length < this.MinLength)
                {
                    return LimitState.TextMinLength;
                }
            }

            // 最大长度检查
            if (this.MaxLength != null)
            {
                if (value.Length > this.MaxLength)
                {
                    return LimitState.TextMaxLength;
                }
            }

            // 表达式检查
            if (string.IsNullOrEmpty(this.TextPattern))
            {
                return LimitState.Succcess;
            }
            else
            {
                // The regex is built on every call and ignores case. IsMatch finds a match
                // anywhere in the text unless the pattern is anchored with ^ and $, and an invalid
                // pattern throws here, not at construction.
                Regex rex = new Regex(this.TextPattern, RegexOptions.IgnoreCase);
                if (!rex.IsMatch(value))
                {
                    return LimitState.TextPattern;
                }
            }

            // 检查通过
            return LimitState.Succcess;
        }

        /// <summary>
        /// 检查 short 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(short value)
        {
            // Numbers are checked through their text form, so length limits count digits and the
            // minus sign. For example, -123 has length 4.
            return this.Check(value.ToString());
        }

        /// <summary>
        /// 检查 int 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(int value)
        {
            return this.Check(value.ToString());
        }

        /// <summary>
        /// 检查 long 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(long value)
        {
            return this.Check(value.ToString());
        }

        /// <summary>
        /// 检查 double 值是否符合限制。
        /// </summary>
        /// <param name="value">要检查的值。</param>
        /// <returns>状态。</returns>
        public LimitState Check(double value)
        {
            // double.ToString uses the current culture, so the decimal separator and therefore the
            // length and pattern result can change with the machine's culture settings.
            return this.Check(value.ToString());
        }
    }
}
