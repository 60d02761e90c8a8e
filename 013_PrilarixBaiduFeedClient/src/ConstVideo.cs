/*
 * Video orientation labels for the horizontal and vertical formats.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstVideo
    {
        //横版
        public const string Transverseplate = "横版";
        //竖版
        public const string Verticalplate = "竖版";
    }
}
