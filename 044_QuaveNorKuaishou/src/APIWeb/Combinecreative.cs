/*
 * Describes one combined creative, meaning its own id, the video and image creative ids it pairs,
 * the image link and caption, and its review, score and put-status values. Every member is an
 * auto-property with no logic, so the longs read 0 and the strings read null until they are set.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService
    {
        /// <summary>
        /// 组合创意
        /// </summary>
        public class Combinecreative
        {
            /// <summary>
            /// 创意组合唯一标识
            /// </summary>
            public long id
            {
                get;
                set;
            }

            /// <summary>
            /// 粉推视频创意id
            /// </summary>
            public long photoId
            {
                get;
                set;
            }

            /// <summary>
            /// 粉推图片创意id
            /// </summary>
            public long coverId
            {
                get;
                set;
            }

            /// <summary>
            /// 图片链接
            /// </summary>
            public string coverUrlFrontend
            {
                get;
                set;
            }

            /// <summary>
            /// 视频文案
            /// </summary>
            public string caption
            {
                get;
                set;
            }

            /// <summary>
            /// 创意状态
            /// </summary>
            public long reviewStatus
            {
                // reviewStatus, creativeScore and putStatus are stored as raw numbers, and no
                // mapping to named states happens in this class.
                get;
                set;
            }

            /// <summary>
            /// 创意失败原因
            /// </summary>
            public string reviewDetail
            {
                get;
                set;
            }

            /// <summary>
            /// 创意质量星级
            /// </summary>
            public long creativeScore
            {
                get;
                set;
            }

            /// <summary>
            /// 上架状态,enable: 可用, withHold: 暂停
            /// </summary>
            public long putStatus
            {
                // The value is held as a long, and this class does no conversion from the enable
                // and withHold labels named in the summary.
                get;
                set;
            }

        }
    } 
}
