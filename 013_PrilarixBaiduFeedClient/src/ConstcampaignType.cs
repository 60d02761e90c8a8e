/*
 * Campaign mode labels: volume mode, normal mode and default mode.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstcampaignType
    {
        public const string Volumemode = "放量模式";
        public const string Normalmode = "普通模式";
        public const string Defaultmode = "默认模式";
    }
}
