namespace QuaveNor.Lanmenia.Api
{
    using System.Collections.Generic;

    public partial class ReportingService
    {
        /// <summary>
        /// 获取账户报表请求模型
        /// </summary>
        public class getReportRequest
        {
            /// <summary>
            /// 查询起始日期
            /// </summary>
            public string startDate { get; set; }

            /// <summary>
            /// 查询结束日期
            /// </summary>
            public string endDate { get; set; }

            /// <summary>
            /// 日期结果分组粒度
            /// </summary>
            public int unitOfTime { get; set; }

            /// <summary>
            /// 数据类型
            /// </summary>
            public string[] performanceData { get; set; }
        }

        /// <summary>
        /// 获取广告组报表请求模型
        /// </summary>
        public class getAdGroupReportRequest : getReportRequest
        {
            /// <summary>
            /// Gets or sets 请求筛选条件
            /// </summary>
            public AdGroupCondition adGroupCondition { get; set; }

            /// <summary>
            /// Gets or sets 广告组ID 列表
            /// </summary>
            public long[] adGroupIds { get; set; }
        }

        /// <summary>
        /// 获取计划报表请求模型
        /// </summary>
        public class getCampaignReportRequest : getReportRequest
        {
            /// <summary>
            /// Gets or sets 请求筛选条件
            /// </summary>
            public CampaignCondition campaignCondition { get; set; }

            /// <summary>
            /// Gets or sets 计划ID列表
            /// </summary>
            public long[] campaignIds { get; set; }
        }

        /// <summary>
        /// 获取创意报表请求模型
        /// </summary>
        public class getCreativeReportRequest : getReportRequest
        {
            /// <summary>
            /// Gets or sets 请求筛选条件
            /// </summary>
            public CreativeCondition creativeCondition { get; set; }

            /// <summary>
            /// Gets or sets 创意ID列表
            /// </summary>
            public long[] creativeIds { get; set; }
        }

        /// <summary>
        /// 获取应用报表请求模型
        /// </summary>
        public class getAppReportRequest
        {
            /// <summary>
            /// 查询起始日期
            /// </summary>
            public string startDate { get; set; }

            /// <summary>
            /// 查询结束日期
            /// </summary>
            public string endDate { get; set; }

            /// <summary>
            /// 日期结果分组粒度
            /// </summary>
            public int unitOfTime { get; set; }

            /// <summary>
            /// 投放端
            /// </summary>
            public int? platform { get; set; }
        }

        /// <summary>
        /// 获取受众报表请求模型
        /// </summary>
        public class getAudienceReportRequest
        {
            /// <summary>
            /// 查询起始日期
            /// </summary>
            public string startDate { get; set; }

            /// <summary>
            /// 查询结束日期
            /// </summary>
            public string endDate { get; set; }

            /// <summary>
            /// 日期结果分组粒度
            /// </summary>
            public int unitOfTime { get; set; }

            /// <summary>
            /// 受众类型
            /// </summary>
            public int dimType { get; set; }

            /// <summary>
            /// 优化目标
            /// </summary>
             public int? optTarget { get; set; }
        }

        /// <summary>
        /// 获取视频报表请求模型
        /// </summary>
        public class getVideoReportRequest : getReportRequest
        {
            /// <summary>
            ///  投放端
            /// </summary>
            public int? platform { get; set; }

            /// <summary>
            ///  视频类型
            /// </summary>
            public int? style { get; set; }

            /// <summary>
            ///  网络环境
            /// </summary>
            public int? networkEnv { get; set; }

            /// <summary>
            /// 视频资产ID
            /// </summary>
            public List<long> videoIds { get; set; }
        }

        /// <summary>
        /// 获取报表文件
        /// </summary>
        public class getFileRequest
        {
            /// <summary>
            /// Gets or sets 任务Id
            /// </summary>
            public long taskId { get; set; }

            /// <summary>
            /// Gets or sets 是否是广告报表
            /// </summary>
            public bool? adReport { get; set; }
        }

        /// <summary>
        /// 获取报表文件
        /// </summary>
        public class getFileResponse
        {
            /// <summary>
            /// Gets or sets 报表文件对象
            /// </summary>
            public ReportFileType reportFileType { get; set; }
        }

        /// <summary>
        /// 获取广告组报表请求条件
        /// </summary>
        public class AdGroupCondition
        {
            /// <summary>
            /// Gets or sets 广告组计划类型
            /// </summary>
            public int? objectiveType { get; set; }
        }

        /// <summary>
        /// 获取计划报表请求条件
        /// </summary>
        public class CampaignCondition
        {
            /// <summary>
            /// Gets or sets 所属营销目标
            /// </summary>
            public int? optTarget { get; set; }

            /// <summary>
            /// Gets or sets 广告组投放方式
            /// </summary>
            public int? delivery { get; set; }

            /// <summary>
            /// Gets or sets 广告组竞价方式
            /// </summary>
            public int? chargeType { get; set; }
        }

        /// <summary>
        /// 获取创意报表请求条件
        /// </summary>
        public class CreativeCondition
        {
            /// <summary>
            /// Gets or sets 广告组优化目标的子类型
            /// </summary>
            public int? style { get; set; }
        }

        /// <summary>
        /// 报表文件对象
        /// </summary>
        public class ReportFileType
        {
            /// <summary>
            /// Gets or sets 任务Id
            /// </summary>
            public long? taskId { get; set; }

            /// <summary>
            /// Gets or sets 报表是否已生成
            /// </summary>
            public bool? ready { get; set; }
        }
    }
}
