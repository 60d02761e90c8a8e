using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

// The names the HuiChuan client's keyword screen (KeywordControl) gives its permission check, progress, column save,
// tracking tags and hotkeys, handing on to what the client has.

namespace Prilarix.HuiChuan.Client.Controls.Keyword
{
    // AcResultHelper (KeywordControl): the edit permission its batch jobs ask first (防越界), which stays closed;
    // the progress popup; the grid's delayed column save.
    internal static class AcResultHelper
    {
        internal static bool CheckCenterOutRang() => EditorPermission.Check();

        // CheckOperate (SEMIdeaControl, through its GlobalConfigManager alias): the same check.
        internal static bool CheckOperate() => CheckCenterOutRang();

        internal static void RunProgress(Progress progress, string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => progress.ProgressRun(title, tip, action);

        internal static void RunProgress(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, action);

        internal static void SaveColumnConfig(Prilarix.HuiChuan.ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // MWindowResultStateEnum.OK (KeywordControl, on a popup's Result.State): the popup's success state.
    internal static class MWindowResultStateEnum
    {
        internal const ResultState OK = ResultState.Success;
    }

    // The tags its tracking clicks go under (x.GetDescription()): no attribute text is shown, so each reads as its
    // own name, as EnumExtensions gives it.
    internal enum ModuleTrackingType { 菜单, 全选, 批量修改, 删除右键, 删除重加右键, 批量按钮, 还原, 剪切右键, 粘贴右键, 复制右键, 上传, 上传右键, 合同人群定向, 批量URL参数, 还原成功, 批量删除, 导出 }

    internal enum ModuleCopyKind_ { 复制, 复制名称, 剪切, 粘贴 }

    internal enum ModuleModificationType { 修改关键词, URL编辑, 批量修改 }

    internal enum ModuleDeleteType { 删除 }

    internal enum ModuleDelReAddType { 删除重加 }

    internal enum ModuleRestore_ { 还原 }

    internal enum ModularEnum { 账户中心, 关键词 }

    // ModuleName_.<name> (KeywordControl's search, sort and filter tracking): the tag texts. Values chosen: no value
    // is shown in the code; each its own name.
    internal static class ModuleName_
    {
        internal const string 关键词搜索 = nameof(关键词搜索), 关键词排序 = nameof(关键词排序), 关键词筛选 = nameof(关键词筛选), 排序右键 = nameof(排序右键);
    }

    // x.GetDescription() (KeywordControl, which does not import Prilarix.Common.Extensions): the enum's display text.
    internal static class KeywordTrackingExtensions
    {
        internal static string GetDescription(this Enum data) => Prilarix.Common.Extensions.EnumExtensions.GetDescription(data);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.ExportComplete(count, failed, file, title, tip) (KeywordControl's export): the result, as ShowComplete shows it.
        internal void ExportComplete(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => ShowComplete(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}

namespace Prilarix.HuiChuan.Client
{
    // HotkeyManager.S_Rel_Exe_<name> (KeywordControl): the keys its hotkeys are looked up by. Values chosen: no value
    // is shown in the code; the key HotkeyManager's table keeps for the binding each one serves (select all, add,
    // batch add, copy, cut), as the senior iOS app screen names them; the others (delete-re-add, delete, and the one
    // serving both restore and paste) have no key there (their own names), so the screen binds none for them.
    public partial class HotkeyManager
    {
        public const string S_Rel_Exe_AccCen = SelectAll, S_Rel_Exe_AddKeyword = Add, S_Rel_Exe_BatchAddKeyword = AddBatch,
            S_Rel_Exe_BatchSetWordKeyword = Copy, S_Rel_Exe_BatchModifyBidUrlKeyword = Cut,
            S_Rel_Exe_BatchDelKeyword = nameof(S_Rel_Exe_BatchDelKeyword), S_Rel_Exe_BatchRestoreKeyword = nameof(S_Rel_Exe_BatchRestoreKeyword),
            S_Rel_Exe_BatchSetUrlKeyword = nameof(S_Rel_Exe_BatchSetUrlKeyword);
    }
}
