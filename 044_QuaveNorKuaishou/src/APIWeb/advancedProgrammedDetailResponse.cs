/*
 * Wraps a component-type creative detail reply, holding a numeric result code, the details as an
 * advancedProgrammedDetailInfo, a hostname, and an error message. The details object stays null
 * until it is assigned, so callers should check it together with error_msg before reading its
 * fields.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService
    {
        /// <summary>
        /// 组件类型创意详情响应对象
        /// </summary>
        public class advancedProgrammedDetailResponse
        {
            /// <summary>
            /// 返回结果
            /// </summary>
            public long result
            {
                get;
                set;
            }

            /// <summary>
            /// 组件创意类数据
            /// </summary>
            public advancedProgrammedDetailInfo advancedProgramCreativeType
            {
                get;
                set;
            }

            /// <summary>
            /// hostname信息,一般用于问题定位
            /// </summary>
            public string hostname
            {
                get;
                set;
            }

            /// <summary>
            /// 错误信息
            /// </summary>
            public string error_msg
            {
                get;
                set;
            }

        }
    } 
}
