/*
 * Holds one promotion-time label, long-term delivery.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstpromoteTime
    {
        public const string LongtermLaunch = "长期投放";
    }
}
