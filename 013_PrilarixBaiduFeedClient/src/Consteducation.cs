/*
 * Education level labels: university and above, high school and below, junior college, and all.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Consteducation
    {
        public const string UniversityandAbove = "大学及以上";
        public const string HighschoolAndbelow = "高中及以下";
        public const string Juniorcollege = "大专";
        public const string Whole = "全部";
    }
}
