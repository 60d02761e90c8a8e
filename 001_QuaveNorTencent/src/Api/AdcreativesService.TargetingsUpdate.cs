using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    #region
    public partial class AdcreativesService : serviceBaisc
    {
        /* 返回结果定义 */
        public class targetingsResponse
        {
            /* 定向模版ID,删除定向返回ID */
            public long targeting_id { set; get; }
        }


        /* 删除定向请求结构 */
        public class TargetingsDeleteRequest
        {
            /* 广告账号ID */
            public long account_id { set; get; }
            /* 定向ID */
            public long targeting_id { set; get; }
        }

        /* 更新定向请求结构 */
        public class TargetingsUpdateRequest
        {
            /* 广告账号 ID */
            public long account_id { set; get; }
            /* 定向模版 ID */
            public long targeting_id { set; get; }
            /* 定向模版名称(不支持重名) */
            public string targeting_name { set; get; }
            /* 定向条件详细，请参考「定向条件说明」 */
            public targeting_Add targeting { set; get; }
            /* 定向模版描述 */
            public string description { set; get; }
        }

        /* 定向对象结构 */
        public partial class targeting_Add
        {
            private behavior_or_interest behaviorOrInterest;

            /* 通过用户行为标签和用户兴趣标签来指定定向用户，详情请参考「基于用户历史行为的定向说明」 */
            public behavior_or_interest behavior_or_interest
            {
                // The property stores its value in the behaviorOrInterest field of this partial class
                // rather than in an auto-property backing field.
                get { return behaviorOrInterest; }
                // Assignment replaces the stored object reference as given, so a null passed here
                // is stored and later read back as null.
                set { behaviorOrInterest = value; }
            }
        }
    }
    #endregion
}
