namespace QuaveNor
{
    /// <summary>
    /// 任务类型
    /// </summary>
    public enum ETaskType
    {
        /// <summary>
        /// 素材
        /// </summary>
        Material,

        /// <summary>
        /// 报表
        /// </summary>
        Report,

        /// <summary>
        /// 素材
        /// </summary>
        Upload,

        /// <summary>
        /// 自定义
        /// </summary>
        Custom,

        /// <summary>
        /// 附加参数任务
        /// </summary>
        AddParam,

        /// <summary>
        /// 数据发布: the history task controls' default type (031 JwHistoryTaskExpander); a publish is an upload, so it is Upload's other name.
        /// </summary>
        数据发布 = Upload,

        // Account data downloads: the HuiChuan client's MainControl.RefreshTreeAfterTask skips them.
        Download = 5,

        // 036 MainControl's report-extraction tasks (it refreshes nothing after them): the report task.
        提取报表 = Report,

        // A finished upload asking for its account's data to be refreshed: 033 UploadWindow.UploadComplate.
        刷新数据 = 6,

        // Account data download tasks: the Baidu feed client's HistoryTaskWorker restarts them into DownAccountPool.
        Account = Download,
        // 028 HistoryTaskWorker.ResetTask: an account download re-queued into DownAccountPool.
        下载账户 = Download,
        // 028 HistoryTaskWorker.ResetTask: a report download, its child progresses re-queued into DownReportPool.
        下载报表 = Report,
        // 028 HistoryTaskWorker.ResetTask: an upload re-queued into UploadPool.
        上传报表 = Upload,
        // 028 HistoryTaskWorker.ResetTask: an account upload (not re-queued).
        上传账户 = 7,
        // 039 HistoryTaskWorker.ResetTask: a report download, its child progresses re-queued into DownReportPool.
        REPORT = Report,
        // 039 HistoryTaskWorker.ResetTask: a material change task (not re-queued).
        ChangeMaterial = 8,
        // 039 HistoryTaskWorker.ResetTask: a material creation task (not re-queued).
        CreateMaterial = 9,
        // 039 MainControl.HistoryTask_RefreshTree: a report fetched from the web, which changes no tree data.
        WebReport = Report,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        MaterialDownload = 10,
        // 033 UploadWindow: uploading materials is the data upload.
        上传素材 = Upload,
        // 065 MainControl: a column upload task (it refreshes no tree after it); numbered after the largest.
        ColumnUpload = 11,
        // 065 CommonHelper.DownloadMaterialVideo: an account's video download task; numbered after the largest.
        子账户 = 12,
    }
}
