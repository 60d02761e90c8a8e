// The names the HuiChuan client's Android-app detail component screen (ComponentAndroidAppDetailControl) gives its
// texts, tracking remarks, network check, progress popups, paste loop, JSON forms, result state and app picker, handing
// on to what the client has. Its texts are hidden texts (localize keys): each answers the placeholder "#" and its key,
// as the client's HiddenTexts.cs; nothing is decoded.
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    // HuaweiLocalize.CN.Keys.<key>: the screen's log, message, title and tracking texts.
    internal static class HuaweiLocalize
    {
        internal static class CN
        {
            internal static class Keys
            {
                internal const string AdvSearchWhere = "#AdvSearchWhere";
                internal const string GetPropertySetColumn = "#GetPropertySetColumn";
                internal const string InitGridColoumn = "#InitGridColoumn";
                internal const string 主搜索按钮 = "#主搜索按钮";
                internal const string 列筛选 = "#列筛选";
                internal const string 删除错误 = "#删除错误";
                internal const string 导出成功大C = "#导出成功大C";
                internal const string 导出进度 = "#导出进度";
                internal const string 常规 = "#常规";
                internal const string 建议搜索组件拓名 = "#建议搜索组件拓名";
                internal const string 手动添加 = "#手动添加";
                internal const string 批量修改名称 = "#批量修改名称";
                internal const string 批量修改推广位组件 = "#批量修改推广位组件";
                internal const string 批量修改标题大C = "#批量修改标题大C";
                internal const string 批量添加 = "#批量添加";
                internal const string 批量添加计划进度窗口 = "#批量添加计划进度窗口";
                internal const string 拷贝计划到计划 = "#拷贝计划到计划";
                internal const string 按钮 = "#按钮";
                internal const string 排序 = "#排序";
                internal const string 提示 = "#提示";
                internal const string 无绑定 = "#无绑定";
                internal const string 是否确认删除模板 = "#是否确认删除模板";
                internal const string 未明确指定所有账户查看 = "#未明确指定所有账户查看";
                internal const string 来源 = "#来源";
                internal const string 添加错误 = "#添加错误";
                internal const string 累计修改 = "#累计修改";
                internal const string 组件 = "#组件";
                internal const string 组件AndroidAppDetail = "#组件AndroidAppDetail";
                internal const string 绑定数目 = "#绑定数目";
                internal const string 编辑错误 = "#编辑错误";
                internal const string 计划筛选 = "#计划筛选";
                internal const string 请选择需要操作数据 = "#请选择需要操作数据";
                internal const string 高级检索 = "#高级检索";
                internal const string 高级检索设置面板 = "#高级检索设置面板";
            }
        }
    }

    // TrackingRemark.<key>: the remarks its clicks are tracked with.
    internal static class TrackingRemark
    {
        internal const string NullParameter = "#NullParameter";
        internal const string TrackingAddRemark = "#TrackingAddRemark";
        internal const string TrackingCopyRemark = "#TrackingCopyRemark";
        internal const string TrackingCutRemark = "#TrackingCutRemark";
        internal const string TrackingDelRemark = "#TrackingDelRemark";
        internal const string TrackingExcelRemark = "#TrackingExcelRemark";
        internal const string TrackingExportSuccessRemark = "#TrackingExportSuccessRemark";
        internal const string TrackingPasteCompleteRemark = "#TrackingPasteCompleteRemark";
        internal const string TrackingPasteRemark = "#TrackingPasteRemark";
        internal const string TrackingRestoreRemark = "#TrackingRestoreRemark";
        internal const string TrackingUnDelRemark = "#TrackingUnDelRemark";
        internal const string TrackingUploadRemark = "#TrackingUploadRemark";
    }

    public partial class ComponentAndroidAppDetailControl
    {
        // Status.Deleted: the local status of a deleted row, which the status filter sets apart ("Deleted", its name).
        private enum Status
        {
            Deleted,
        }

        // EValueType.String.ToString() (the screen's export, CSVConfig.GetConfig's delimiter): the CSV delimiter the
        // sibling export gives (ClientConst.btn_ExportCsv, as ComponentGoodsCardControl's EAStringField.DataId).
        private static class EValueType
        {
            internal const string String = ClientConst.btn_ExportCsv;
        }

        // ActionState.Successful: the state of a paste loop that succeeded, the client's Success.
        private static class ActionState
        {
            internal const ResultState Successful = ShowResult.EState.Success;
        }
    }

    // value.MyDeserialize(fallback) / value.MySerializeObject(): the JSON forms the screen calls, as MyJson reads and writes.
    internal static class AndroidAppDetailJson
    {
        internal static T MyDeserialize<T>(this object json) => MyJson.Deserialize<T>(json);

        internal static T MyDeserialize<T>(this DataReaderValue value, T defaultValue) => MyJson.Deserialize(value.Value, defaultValue);

        internal static string MySerializeObject(this object value) => MyJson.SerializeObject(value);
    }
}

namespace Prilarix.HuiChuan.Localize.CN
{
    // Prilarix.HuiChuan.Localize.CN.Keys.<key> (ComponentAndroidAppDetailControl): its log texts.
    internal static class Keys
    {
        internal const string InitGridColoumn = "#InitGridColoumn";
        internal const string 组件AndroidAppDetail修改错误 = "#组件AndroidAppDetail修改错误";
        internal const string 组件AndroidAppDetail筛选错误 = "#组件AndroidAppDetail筛选错误";
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // UIHelper.CanNetwork() / ShowCustomProgress(title, tip, action) / ForEach(items, createTask, title)
    // (ComponentAndroidAppDetailControl): each action goes on only while a network is available, as the component
    // phone screen checks it; the progress popup, as OperationHelper.ShowCustomProgress opens it; one task per target
    // behind the progress popup, as TaskListProgressHepler.OpenProgress runs them.
    internal static partial class UIHelper
    {
        internal static bool CanNetwork() => Prilarix.HuiChuan.Client.Controls.Component.NetWorkHelper.ExecutingNetWork();

        internal static void ShowCustomProgress(string title, string tip, Action<Prilarix.HuiChuan.Client.Controls.CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);

        internal static Prilarix.HuiChuan.Client.Controls.IResult ForEach(List<long> items, Func<long, Progress> createTask, string title) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleAndroidIOSApp
    {
        // control.SetAccId(accId) (ComponentAndroidAppDetailControl, which shows the account's Android apps): the
        // account's Android app list, the LINK branch that loads it (a choice: the screen names no objective).
        public void SetAccId(long accId) => SetAccId(accId, EObjectiveType.LINK);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.Complete(success, failed, file, title, tip) (ComponentAndroidAppDetailControl's export): the result, as OpenResult shows it.
        internal void Complete(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Upload
{
    public partial class UploadWindow
    {
        // uploadWin.Title (ComponentAndroidAppDetailControl): the upload popup's title, UIHelper.DIALOG_UPLOAD.
        internal string Title => Prilarix.HuiChuan.Client.Common.UIHelper.DIALOG_UPLOAD;
    }
}

namespace Prilarix.Common
{
    public static partial class FileHelper
    {
        // FileHelper.FILE_EXTENSION_CSV / FILE_CSV_EXCEL_FILTER (ComponentAndroidAppDetailControl's export): values
        // chosen, the ".csv" and "Excel CSV(*.csv)|*.csv" the sibling exports give (ModuleBatchAddAction).
        public const string FILE_EXTENSION_CSV = ".csv";
        public const string FILE_CSV_EXCEL_FILTER = "Excel CSV(*.csv)|*.csv";
    }
}
