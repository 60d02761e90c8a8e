/*
 * iOS version labels in the N.x form, from 8 through 13, plus a separate 0.x entry.
 */
namespace Prilarix.Baidu.Feed.Client
{
    /// <summary>
    /// IOS版本
    /// </summary>
    public class ConstIosVersion
    {
        /// <summary>
        /// 0.x stands apart from the otherwise consecutive range 8 to 13.
        /// </summary>
        public const string IOS0 = "0.x";
        public const string IOS8 = "8.x";
        public const string IOS9 = "9.x";
        public const string IOS10 = "10.x";
        public const string IOS11 = "11.x";
        public const string IOS12 = "12.x";
        public const string IOS13 = "13.x";
    }
}
