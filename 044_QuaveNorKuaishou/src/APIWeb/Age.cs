/*
 * Holds an age range as two independent long bounds, each 0 until assigned. Nothing here checks
 * that min is no greater than max.
 */
namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService
    {
        /// <summary>
        /// 年龄范围
        /// </summary>
        public class Age
        {
            /// <summary>
            /// 最小年龄
            /// </summary>
            public long min
            {
                get;
                set;
            }

            /// <summary>
            /// 最大年龄
            /// </summary>
            public long max
            {
                get;
                set;
            }

        }
    } 
}
