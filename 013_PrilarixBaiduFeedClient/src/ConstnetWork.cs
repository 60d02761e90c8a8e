/*
 * Network type labels: WIFI, mobile network and unlimited.
 */
namespace Prilarix.Baidu.Feed.Client
{
    //网络类型
    public class ConstnetWork
    {
        public const string Wifi = "WIFI";
        public const string Mobilenetwork = "移动网络";
        public const string Unlimited = "不限";
    }
}
