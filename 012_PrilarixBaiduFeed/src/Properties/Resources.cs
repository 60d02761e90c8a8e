namespace Prilarix.Baidu.Feed.Properties
{
    /// <summary>
    /// The part's string resources (the part held no resource file). Written from the callers:
    /// log texts, the logger name, the file-name templates of FileHelper (as the KuaiShou part's
    /// MyFileHelper names its files: name+ext, then name_n+ext), the recent-record file name and the
    /// tracking texts (pnum "product.module.event" as the TouTiao part builds it).
    /// </summary>
    internal static class Resources
    {
        internal static string EllanixPromotionInterface => "BaiduFeed";
        internal static string D2 => "{0}{1}";
        internal static string D2T2 => "{0}_{1}{2}";
        internal static string Anewfile => "生成新文件名失败";
        internal static string Failedtocleartask => "清空任务失败";
        internal static string FailedtoAddTask => "添加任务失败";
        internal static string Actionexceptionrecord => "执行任务异常";
        internal static string RecentRecord => "RecentRecord.txt";
        internal static string FailedtogetmaterialhistoryfilePath => "获取素材历史记录文件路径失败";
        internal static string testenv => "testenv.txt";
        internal static string testpnumPrefix => "test";
        internal static string DataRecorded => "已记录数据：{0} {1}";
        internal static string Eventtag => "\r\n{0}";
        internal static string Failedtoeventprompt => "埋点提示失败";
        internal static string pnum_Product_Module_event => "{0}.{1}.{2}";
        internal static string TrackingEvent => "埋点事件失败";
        internal static string TrackingEventFont => "埋点事件失败";
        // 013 ModuleSmartImport's texts, no file shows them (a choice): its tracking tag and its messages.
        internal static string TrackForm_SmartImport => "批量上传";
        internal static string NotSupportJingXuanTip => "模板文件不存在";
        internal static string NotEmpty => "文件路径不能为空";
        internal static string FileNotExist => "文件不存在";
        // 013 FastAdd's status filter keys: no file shows them, each answers "#" and its key.
        internal static string FilterItem1 => "#" + nameof(FilterItem1);
        internal static string FilterItem2 => "#" + nameof(FilterItem2);
        internal static string FilterItem3 => "#" + nameof(FilterItem3);
        internal static string FilterItem4 => "#" + nameof(FilterItem4);
    }
}
