/*
 * Android major-version labels from 4 to 9, each written as the number followed by .x.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstandroidEdition
    {
        public const string Android4 = "4.x";
        public const string Android5 = "5.x";
        public const string Android6 = "6.x";
        public const string Android7 = "7.x";
        public const string Android8 = "8.x";
        public const string Android9 = "9.x";
    }
}
