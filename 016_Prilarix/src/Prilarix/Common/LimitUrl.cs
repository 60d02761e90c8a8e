using System.Text.RegularExpressions;

namespace Prilarix.Common
{
    /// <summary>
    /// 网址限制器
    /// </summary>
    public class LimitUrl : ILimit
    {
        /// <summary>
        /// 是否可为空。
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
        /// 网址验证表达式。
        /// </summary>
        private string urlPattern;

        /// <summary>
        /// 初始化 LimitUrl 类的新实例。
        /// </summary>
        /// <param name="minLength">最小长度。</param>
        /// <param name="maxLength">最大长度。</param>
        /// <param name="pattern">网址验证表达式。</param>
        /// <param name="isNull">是否可为空</param>
        public LimitUrl(int? minLength = null, int? maxLength = null, string pattern = null, bool isNull = false)
        {
            // Every argument is optional. Without a pattern, only length is checked, so any
            // non-null string within the bounds passes as a URL.
            this.MinLength = minLength;
            this.MaxLength = maxLength;
            this.UrlPattern = pattern;
            this.IsNull = isNull;
        }

        /// <summary>
        /// 获取限制类型。
        /// </summary>
        public LimitType Type
        {
            get
            {
                return LimitType.Url;
            }
        }

        /// <summary>
        /// 获取或设置是否可以为空。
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
        /// 获取网址验证表达式。
        /// </summary>
        public string UrlPattern { get => this.urlPattern; set => this.urlPattern = value; }

        /// <summary>
        /// 检查对象是否符合限制。
        /// </summary>
        /// <param name="value">要检查的对象。</param>
        /// <returns>状态。</returns>
        public LimitState Check(object value)
        {
            // Null is reported as NullValue regardless of IsNull, which keeps the length checks
            // below from being reached with null.
            if (value == null)
            {
                return LimitState.NullValue;
            }

            // Only an actual string is accepted. Other boxed types report TypeError.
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
                // Length counts UTF-16 code units, and both bounds are inclusive. The status codes
                // are the text ones, so callers cannot tell a URL failure from a text failure by
                // code alone.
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
            if (string.IsNullOrEmpty(this.UrlPattern))
            {
                return LimitState.Succcess;
            }
            else
            {
                // The regex is compiled on each call and ignores case. An unanchored pattern
                // accepts a match anywhere inside the value, and an invalid pattern throws here.
                Regex rex = new Regex(this.UrlPattern, RegexOptions.IgnoreCase);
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
            // Numbers are checked through their text form, so length counts digits and any minus
            // sign. For example, 2048 has length 4.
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
            return this.Check(value.ToString());
        }
    }
}
