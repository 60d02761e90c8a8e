/*
 * Media package selection labels: custom package, selected package and media classification.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstmediaPack
    {
        public const string Custom = "自定义媒体包";
        public const string Selected = "精选媒体包";
        public const string Mediaclassification = "媒体分类";
    }
}
