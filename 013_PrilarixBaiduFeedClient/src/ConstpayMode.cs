/*
 * Pay mode labels: CPC and CPM.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstpayMode
    {
        public const string CpcplayModel = "CPC";
        public const string CpmplayModel = "CPM";

    }
}
