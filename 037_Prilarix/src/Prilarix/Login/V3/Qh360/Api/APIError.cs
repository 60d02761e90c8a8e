using System;
using Prilarix.Login.V3.Common;

namespace Prilarix.Login.V3.Qh360.Api {

    /// <summary>
    /// 请求失败的情况
    /// </summary>
    [Serializable]
    public class FailureItem {
        /// <summary>
        /// 对应请求的ID
        /// </summary>
        public long? id { get; set; }
        /// <summary>
        /// 错误号
        /// </summary>
        public long code { get; set; }
        /// <summary>
        /// 错误标识,请求错误时返回,可以用来定位出错的地方
        /// </summary>
        public string fleave { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string desc { get; set; }
    }

    /// <summary>
    /// Error reply body: a list of failures, each with a code and a description.
    /// </summary>
    [Serializable]
    public class APIFailures {
        /// <summary>
        /// id is nullable, so a failure need not name a request.
        /// </summary>
        public FailureItem[] failures { get; set; }
    }

}
