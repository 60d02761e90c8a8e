// Written from its callers (Target/Control/Custom): the client's text table, which no part holds.
// Like the other text tables that stand nowhere, each text answers its own key.
namespace Prilarix.TouTiao.Client.Common
{
    public static class AppGlobal
    {
        public static class Lang
        {
            public static string 表单_创意数量大于10 => nameof(表单_创意数量大于10);
            public static string 表单_创意标签数量不超过20个 => nameof(表单_创意标签数量不超过20个);
            public static string 表单_创意标签最长不超过10个字符 => nameof(表单_创意标签最长不超过10个字符);
            public static string 表单_创意长度5到30字 => nameof(表单_创意长度5到30字);
            public static string 表单_文本数量不能超过10个 => nameof(表单_文本数量不能超过10个);
            public static string 表单_文本长度是6到9位中文字符 => nameof(表单_文本长度是6到9位中文字符);
            public static string 表单_第 => nameof(表单_第);
            public static string 表单_至少需要一个创意标签 => nameof(表单_至少需要一个创意标签);
            public static string 选择_创意标签 => nameof(选择_创意标签);
            public static string 错误_初始化事件处理 => nameof(错误_初始化事件处理);
            public static string 错误_获取创意标签 => nameof(错误_获取创意标签);
        }
    }
}
