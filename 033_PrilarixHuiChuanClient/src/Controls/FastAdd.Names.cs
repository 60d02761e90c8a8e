// Names FastAdd.xaml.cs calls and no part holds, written from its calls.
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    // CLanguage.* (FastAdd's prompts and log texts): the hidden-string placeholder ("#" and the key), as SeniorNames' texts.
    internal static class CLanguage
    {
        internal const string Api请求失败 = "#Api请求失败";
        internal const string 无法导入关键词 = "#无法导入关键词";
        internal const string 是否忽略这些非法数据 = "#是否忽略这些非法数据";
        internal const string 本地数据更新失败 = "#本地数据更新失败";
        internal const string 缺少数据ID = "#缺少数据ID";
        internal const string 获取值执行失败 = "#获取值执行失败";
        internal const string 通过执行失败 = "#通过执行失败";
        internal const string 通过执行成功 = "#通过执行成功";
    }

    // ExStrings.btnPublishing (FastAdd.InitiateRequests, a row's status while it goes out): the hidden-string placeholder.
    internal static class ExStrings
    {
        internal const string btnPublishing = "#btnPublishing";
    }

    // TrackingConst.MODULE_FRAME_FASTADDEDUI (the edit callbacks' tracking label): the hidden-string placeholder.
    internal static class TrackingConst
    {
        internal const string MODULE_FRAME_FASTADDEDUI = "#MODULE_FRAME_FASTADDEDUI";
    }

    public partial class FastAdd
    {
        // AllowSubmit (GetValue, on publish): the rows' publish, FastAdd.InitiateRequests's InitiateRequests (true when every row went out).
        private bool AllowSubmit(List<MFastAdd> aList) => InitiateRequests(aList);
    }
}
