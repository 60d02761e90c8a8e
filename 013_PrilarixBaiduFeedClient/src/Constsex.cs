/*
 * Gender labels: unlimited, male and female.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Constsex
    {
        public const string Unlimited = "不限";
        public const string Male = "男";
        public const string Girl = "女";
    }
}
