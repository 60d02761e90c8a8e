/*
 * Holds a single label, 自定义, under the name Allperiods.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Constatp
    {
        public const string Allperiods = "自定义";
    }
}
