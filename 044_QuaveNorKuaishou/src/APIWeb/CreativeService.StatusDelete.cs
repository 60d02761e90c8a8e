/*
 * Defines nested request shapes used by CreativeService: a holder for an untyped extend field, a
 * batch status-change body that pairs several creative ids with one status value, and a batch
 * delete body that carries only ids.
 */
using System;
using Prilarix.Common;
using log4net;

namespace QuaveNor.Kuaishou.APIWeb
{
    /// <summary>
    /// 审核通过的创意  firstClassIndustry   二级行业 
    /// </summary>
    public partial class CreativeService : serviceBasicWeb
    {
        #region 内部类
        public partial class UpdateCreativelistparam
        {
            /// <summary>
            /// 自定义透传字段，长度不超过100字符
            /// 在广告后台创建广告任务时，传入广告主自定义的透传字段（对应创意的short_field）
            /// 长度不超过100字符。该字段会在广告后台展示（对广告主展示）
            /// 如果传入了extend_field（对应创意的long_field），
            /// 该字段将不会在广告后台（对广告主）进行展示，
            /// 只能通过该接口查询到
            /// </summary>
            public object extendField { get { return extendValue; } set { extendValue = value; } }

            /// <summary>
            /// Backing store for extendField; because it is typed as object, any value passes
            /// through the property unchanged.
            /// </summary>
            private object extendValue;
        }
        /// <summary>
        /// 修改创意状态
        /// </summary>
        [Serializable]
        public class putStatusRequest
        {
            /// <summary>
            /// The single putStatus value applies to every id in this array.
            /// </summary>
            public long[] creativeIds { get; set; }
            public int putStatus { get; set; }
        }
        //批量删除创意
        [Serializable]
        public class deleteRequest
        {
            public long [] creativeIds { get; set; }
        }
        #endregion
    }

}
