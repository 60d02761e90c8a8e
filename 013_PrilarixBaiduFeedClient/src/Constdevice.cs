/*
 * Device labels, each ending in a semicolon, unlike the other label sets here.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Constdevice
    {
        public const string IOS = "IOS;";
        public const string Android = "Android;";
        public const string Computer = "计算机;";
    }
}
