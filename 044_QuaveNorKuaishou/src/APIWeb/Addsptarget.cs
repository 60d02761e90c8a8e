/*
 * Carries the targeting fields for a request that creates a search-promotion group, as a nested
 * partial class of CreativeService. Each property is a plain accessor over its own backing field,
 * with no validation or copying, so an array handed to a setter is stored by reference exactly as
 * given.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService
    {
        /// <summary>
        /// 搜索推广新建组请求对象
        /// </summary>
        public partial class Addsptarget
        {
            /// <summary>
            /// 机型价格
            /// </summary>
            public object[] devicePrice
            {
                // Passes straight through to devicePriceValue, so if the caller later changes
                // elements of the array it assigned, those changes also show when this property is
                // read.
                get { return devicePriceValue; }
                set { devicePriceValue = value; }
            }

            /// <summary>
            /// 学校
            /// </summary>
            public object[] schoolState
            {
                // Reads and writes pendingObjectsB.
                get { return pendingObjectsB; }
                set { pendingObjectsB = value; }
            }

            /// <summary>
            /// 关注过明星
            /// </summary>
            public object[] fansStar
            {
                get { return fansStarValue; }
                set { fansStarValue = value; }
            }

            /// <summary>
            /// 视频兴趣
            /// </summary>
            public object[] interestVideo
            {
                get { return interestVideoValue; }
                set { interestVideoValue = value; }
            }

            /// <summary>
            /// 应用包名/推广链接
            /// </summary>
            public object[] packageName
            {
                get { return packageNameValue; }
                set { packageNameValue = value; }
            }

            /// <summary>
            /// 付费人群
            /// </summary>
            public object[] paidAudience
            {
                get { return paidAudienceValue; }
                set { paidAudienceValue = value; }
            }

            /// <summary>
            /// 排除人群
            /// </summary>
            public object[] excludePopulation
            {
                get { return excludePopulationValue; }
                set { excludePopulationValue = value; }
            }

            /// <summary>
            /// 重定向人群
            /// </summary>
            public intelliextend intelliExtend
            {
                // Unlike most of its neighbours this is a single intelliextend value rather than
                // an array, and it is handed to intelliExtendValue unchanged.
                get { return intelliExtendValue; }
                set { intelliExtendValue = value; }
            }

            /// <summary>
            /// 社交明星标签
            /// </summary>
            public object[] socialStarLabel
            {
                // Reads and writes pendingObjectsH.
                get { return pendingObjectsH; }
                set { pendingObjectsH = value; }
            }

            /// <summary>
            /// 商品兴趣标
            /// </summary>
            public long businessInterestType
            {
                // Typed as long rather than an array, so this property can never be null, and it
                // reads as 0 when it was never set.
                get { return businessInterestTypeValue; }
                set { businessInterestTypeValue = value; }
            }

        }
    } 
}
