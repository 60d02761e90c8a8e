using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Query for managed apps of one account. The nullable members, and the reference-typed ones
    /// such as the time ranges, can be left unset; AccountId cannot, so an unset account reads as
    /// 0. Inside AppManagementTime both ends are plain DateTime, so a range with only StartTime
    /// assigned keeps EndTime at DateTime.MinValue rather than leaving it open. Page and PageSize
    /// carry no bounds check here.
    /// </summary>
    public class AppManagementApp
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string SearchKey { get; set; }

        /// <summary>
        /// 搜索类型
        /// </summary>
        public QuaveNor.Toutiao.BrilaViaType? SearchType { get; set; }

        /// <summary>
        /// 当前状态
        /// </summary>
        public QuaveNor.Toutiao.EStatusApp? Status { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页上限
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public AppManagementTime CreateTime { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        public AppManagementTime PublishTime { get; set; }

        /// <summary>
        /// 预发布时间
        /// </summary>
        public AppManagementTime ScheduledPublishTime { get; set; }

        /// <summary>
        /// 应用包id
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// 来源数据端
        /// </summary>
        public Toutiao.EHostType? HostType { get; set; }

        /// <summary>
        /// 下载类应用物料下载地址，操作系统类应用为应用操作系统下载地址
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// App 事件 ID
        /// </summary>
        public string EventId { get; set; }

        /// <summary>
        /// 过滤条件
        /// </summary>
        public Toutiao.Api.ToolsService.AppFiltering Filtering { get; set; }
    }

    /// <summary>
    /// 时间范围
    /// </summary>
    public class AppManagementTime
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}
