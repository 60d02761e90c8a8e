/*
 * Age brackets as display labels, plus a parallel set of numeric string keys for the six bounded
 * brackets; the unlimited option 不限 has no key.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstAge
    {
        public const string Underage = "<18";
        public const string EighteentoTwentyfour = "18-24";
        public const string TwentyfivetoThirtyfour = "25-34";
        public const string ThirtyfivetoFortyfour = "35-44";
        public const string FortyfivetoFiftyfour = "45-54";
        public const string GreaterthanFiftyfour = ">54";
        public const string Unlimited = "不限";


        /// <summary>
        /// Keys run from 1 to 6 in the same order as the labels above, so Underage pairs with 1 and
        /// GreaterthanFiftyfour with 6.
        /// </summary>
        public const string Underagekey = "1";
        public const string EighteentoTwentyfourkey = "2";
        public const string TwentyfivetoThirtyfourkey = "3";
        public const string ThirtyfivetoFortyfourkey = "4";
        public const string FortyfivetoFiftyfourkey = "5";
        public const string GreaterthanFiftyfourkey = "6";
    }
}
