/*
 * Options for the range of a conversion exclusion: unlimited, or the same account, plan, unit or
 * subject.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstexcludeTrans
    {
        public const string Unlimited = "不限";
        public const string Sameaccount = "同账户";
        public const string Sameplan = "同计划";
        public const string Samegroup = "同单元";
        public const string Samesubject = "同主题";
    }
}
