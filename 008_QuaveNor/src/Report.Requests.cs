using System;

namespace QuaveNor
{
    // The request and response classes of the report service (RequestParent and the ones built on it),
    // cut from Report.cs so that callers of these plain classes (061 PermissionService) bind without
    // the report downloads of Report.cs.
    public partial class Report
    {
        #region 接口实体请求

        /// <summary>
        /// 请求公共参数
        /// </summary>
        [Serializable]
        public class RequestParent
        {
            public string rid { get; set; }
            public long umainid { get; set; }
            public long uid { get; set; }
            public string cid { get; set; }
            public string osid { get; set; }
            public string version { get; set; }
            public string sdkversion { get; set; }
        }

        /// <summary>
        /// 生成报表请求
        /// </summary>
        [Serializable]
        public class BuildReportRequest : RequestParent
        {
            public long accountId { get; set; }
            public int plat { get; set; }
            public string bdate { get; set; }
            public string edate { get; set; }
            public int dtype { get; set; }
            public int rtype { get; set; }
            public int ltype { get; set; }
        }

        /// <summary>
        /// 生成报表返回
        /// </summary>
        [Serializable]
        public class BuildReportResponse
        {
            public string reportId { get; set; }
            public int status { get; set; }
            public long stime { get; set; }
        }

        /// <summary>
        /// 获取报表文件请求
        /// </summary>
        [Serializable]
        public class GenerateReportRequest : RequestParent
        {
            public string reportId { get; set; }
        }

        /// <summary>
        /// 获取报表文件返回
        /// </summary>
        [Serializable]
        public class GenerateReportResponse
        {
            public string reportId { get; set; }
            public int status { get; set; }
            public string reportFilePath { get; set; }
        }

        #endregion
    }
}
