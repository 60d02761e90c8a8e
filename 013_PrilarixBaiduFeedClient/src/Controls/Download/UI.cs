namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    /// <summary>
    /// The texts of the download screens, as their callers name them (screen_method_text): the
    /// plain text of each name, in the form a generated string resource answers.
    /// </summary>
    internal static class UI
    {
        internal static string DownloadSingle_GetResultFilter_请选择推广计划 => "请选择推广计划";
        internal static string DownloadSingle_GetResultFilter_当前账户数据已在下载队列中 => "当前账户数据已在下载队列中";
        internal static string DownloadSingle_GetResultFilter_获取结果集异常 => "获取结果集异常";
        internal static string DownloadSingle_GetResultFilter_未知异常 => "未知异常";
        internal static string DownloadSingle_InitLoad_初始化UI异常 => "初始化UI异常";
        internal static string DownloadSingle_DownloadCompleteCallback_账户 => "账户";
        internal static string DownloadSingle_LoadAccountPlans_网络异常 => "网络异常";
        internal static string DownloadSingle_LoadAccountPlans_暂停 => "暂停";
        internal static string DownloadSingle_LoadAccountPlans_启用 => "启用";
        internal static string DownloadSingle_LoadAccountPlans_当前账户未获取到推广计划 => "当前账户未获取到推广计划";
        internal static string DownloadSingle_LoadAccountPlans_加载推广计划异常 => "加载推广计划异常";
        internal static string DownloadSingle_SetLoadingStatus_设置加载状态异常 => "设置加载状态异常";
        internal static string DownloadSingle_GetDownloadPara_获取下载参数异常 => "获取下载参数异常";
    }
}
