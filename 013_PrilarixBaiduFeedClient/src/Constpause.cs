/*
 * Status filter labels: enabled, paused and unlimited.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Constpause
    {
        public const string Enable = "启用";
        public const string Suspend = "暂停";
        public const string Unlimited = "不限";
    }
}
