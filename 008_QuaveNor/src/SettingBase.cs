using log4net;

namespace QuaveNor;

/// <summary>
/// 公共设置：OperManager 记录异常用的日志与提示文字。
/// Written from its callers in OperManager.cs (missing from the parts).
/// </summary>
public static class SettingBase
{
    public static ILog Logger { get; set; } = LogManager.GetLogger(typeof(SettingBase));

    public static class Language
    {
        public static string GatherException { get; set; } = "采集数据异常";
        public static string ExecuteException { get; set; } = "执行异常：";
        public static string OperationFail { get; set; } = "失败";
        public static string UploadException { get; set; } = "上传异常";
        public static string UploadFail { get; set; } = "上传失败";
        public static string ObjectNotGet { get; set; } = "未获取到";
        public static string ObjectNotGet_Delete { get; set; } = "，无法删除";
    }
}
