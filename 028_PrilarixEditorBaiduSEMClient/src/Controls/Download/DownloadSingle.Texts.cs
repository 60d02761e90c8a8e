// DownloadSingle's text table (Prilarix.Language), which no part holds: written from its calls; each text is
// shown as its name reads (the client shows its Chinese texts as written).
namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download.DownloadSingleTexts
{
    internal static class Language
    {
        internal const string 加载中显示方法出错 = "加载中显示方法出错";
        internal const string 封装下载选项数据出错 = "封装下载选项数据出错";
        internal const string 指定账户已经在下载队列中_等待下载完成后再重复下载 = "指定账户已经在下载队列中_等待下载完成后再重复下载";
        internal const string 暂停 = "暂停";
        internal const string 未找到计划数据 = "未找到计划数据";
        internal const string 请求推广计划数据出错 = "请求推广计划数据出错";
        internal const string 账户下载_设置数据结果过滤出错 = "账户下载_设置数据结果过滤出错";
        internal const string 账户下载初始化控件出错 = "账户下载初始化控件出错";
        internal const string 账户下载设置数据出错_请重试 = "账户下载设置数据出错_请重试";
        internal const string 账户数据_排序出错 = "账户数据_排序出错";
        internal const string 运行中 = "运行中";
        internal const string 返回计划数据为空 = "返回计划数据为空";
    }
}
