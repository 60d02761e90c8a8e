/*
 * Life-stage display labels, most paired with a string key, plus an unlimited option 不限 that has
 * no key.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstLifeStage
    {
        /// <summary>
        /// The child-age stages use keys 401 to 404, while the marital and family stages use 1 to
        /// 4, so the two groups never share a key value.
        /// </summary>
        public const string ZerotoThree = "0-3";
        public const string ZerotoThreekey = "401";
        public const string ThreetoSix = "3-6";
        public const string ThreetoSixkey = "402";
        public const string Primaryschool = "小学";
        public const string Primaryschoolkey = "403";
        public const string Middleschool = "中学";
        public const string Middleschoolkey = "404";
        public const string Unmarried = "未婚";
        public const string Unmarriedkey = "1";
        public const string Unmarriedmarried = "已婚";
        public const string Unmarriedmarriedkey = "2";
        public const string Pregnancy = "孕期";
        public const string Pregnancykey = "3";
        public const string FamilyhasChildren = "家有儿女";
        public const string FamilyhasChildrenkey = "4";
        public const string Unlimited = "不限";
    }
}
