/*
 * Budget-control type labels: standard, balanced delivery and display-first.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstbgtctlType
    {
        public const string Standard = "标准";
        public const string Balanceddelivery = "平衡投放";
        public const string Showfirst = "展现优先";
    }
}
