/*
 * Models the reply to creating a component-type creative, made up of a numeric result code, the
 * creative data and a hostname. unitData is typed only as object, so callers must inspect or cast
 * it themselves, because none of these properties offers a typed view of it.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService
    {
        /// <summary>
        /// 组件类型创意创建响应对象
        /// </summary>
        public partial class advancedProgrammedAddResponse
        {
            private advancedProgrammedAddResult advancedProgramAddResultValue;

            private string errorMessageValue;

            /// <summary>
            /// 返回结果
            /// </summary>
            public long result
            {
                get;
                set;
            }

            /// <summary>
            /// 创意数据
            /// </summary>
            public object unitData
            {
                get;
                set;
            }

            /// <summary>
            /// hostname信息，一般用于问题定位
            /// </summary>
            public string hostname
            {
                get;
                set;
            }

        }
    }
}
