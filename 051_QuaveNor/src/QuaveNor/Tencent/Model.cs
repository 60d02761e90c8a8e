using System;

namespace QuaveNor.Tencent
{
    public partial class LocalEndadsmanually
    {
        /// <summary>
        /// 批量创建投放广告-手动搭建
        /// </summary>
        public partial class Add
        {
            /// <summary>
            /// 请求实体
            /// </summary>
            [Serializable]
            public partial class Model
            {
                /// <summary>
                /// 广告账户 id
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 广告组 id
                /// </summary>
                public long? adgroup_id { get; set; }
            }
            /// <summary>
            /// 返回实体
            /// </summary>
            [Serializable]
            public partial class Data
            {
                /// <summary>
                /// 广告组 id
                /// </summary>
                public long? adgroup_id { get; set; }
            }
        }
    }
}
