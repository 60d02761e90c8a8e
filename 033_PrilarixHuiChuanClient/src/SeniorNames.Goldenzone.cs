// The names the HuiChuan client's senior golden-zone screen (SEMSeniorGoldenzoneControl) gives its texts, log, tracking
// ids, permission check, column save and the edit panel's names, handing on to what the client has. Its texts are
// hidden texts, as the client's CommonConstStr (SeniorNames.PopularBooth.cs): each answers the placeholder "#" and its
// key or number; nothing is decoded.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using log4net;

namespace Prilarix.HuiChuan.Client
{
    // MyLocalization.GetString(id) (SEMSeniorGoldenzoneControl): a hidden-string lookup like those in HiddenStrings.cs,
    // answering "#" and the number it was given; nothing is decoded.
    internal static class MyLocalization
    {
        internal static string GetString(int aId) => "#" + aId;
    }
}

namespace Prilarix.HuiChuan.Client
{
    // Log.HuiChuanLog.LogDebug (SEMSeniorGoldenzoneControl, which also wrote it Prilarix.Log.HuiChuanLog, a namespace
    // that would hide the data layer's Log types): the client's shared log.
    internal static partial class Log
    {
        internal static class HuiChuanLog
        {
            internal static ILog LogDebug => Logger;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // ModuleName.M_Upload (SEMSeniorGoldenzoneControl): the upload popup's title.
    public partial class ModuleName
    {
        internal const string M_Upload = "#M_Upload";
    }

    // AutoEdit.GetStyleNames() and AutoEdit.AutoSetEdit(values) (SEMSeniorGoldenzoneControl): the names of the panel's
    // editor fields and the fill of their values, as the other screens' forms read and set them.
    public partial class AutoEdit
    {
        public List<string> GetStyleNames() => GetFileLabels();

        public void AutoSetEdit(List<string> aValues) => SetValues(aValues);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // FunctionName.<name> (SEMSeniorGoldenzoneControl): its popup titles and message texts.
    internal static class FunctionName
    {
        internal const string M_批量添加创意 = "#M_批量添加创意";
        internal const string M_批量粘贴创意 = "#M_批量粘贴创意";
        internal const string M_无选择数据 = "#M_无选择数据";
        internal const string M_模块创意批量URL编辑 = "#M_模块创意批量URL编辑";
        internal const string M_模块创意批量文字编辑 = "#M_模块创意批量文字编辑";
        internal const string M_警告 = "#M_警告";
        internal const string M_追踪参数编辑 = "#M_追踪参数编辑";
        internal const string M_高级搜索编辑模板 = "#M_高级搜索编辑模板";
    }

    // TrackingUserControl.<name> (SEMSeniorGoldenzoneControl): the tracking event ids of its clicks. No values are
    // shown in the code: numbered in order (a choice).
    internal enum TrackingUserControl
    {
        创意跟踪参数删除,
        创意跟踪参数提交,
        创意跟踪参数添加,
        打开批量操作,
        批量添加创意标记已添加弹窗,
        添加金字塔,
        点击上传按钮,
        点击删除创意按钮,
        点击删除重审创意按钮,
        点击剪切创意按钮,
        点击复制创意按钮,
        点击粘贴创意按钮,
        点击还原创意按钮,
        粘贴创意成功,
        表格文本搜索,
        表格点击排序,
        表格点击筛选,
    }

    // TrackingFunction.<name> and TrackingFunctionContent.<name> (SEMSeniorGoldenzoneControl): its tracking texts.
    internal static class TrackingFunction
    {
        internal const string BeginDeleteTrackPara = "#BeginDeleteTrackPara";
        internal const string BeginSetTrackPara = "#BeginSetTrackPara";
        internal const string ClickEditTab = "#ClickEditTab";
        internal const string ClickFilter = "#ClickFilter";
        internal const string SettrackParaSubmit = "#SettrackParaSubmit";
        internal const string SortColumn = "#SortColumn";
        internal const string TextSearch = "#TextSearch";
        internal const string TreeMenuButtonActionSuccess = "#TreeMenuButtonActionSuccess";
    }

    internal static class TrackingFunctionContent
    {
        internal const string ClickBegainSearch = "#ClickBegainSearch";
        internal const string Column = "#Column";
        internal const string EditTab = "#EditTab";
    }

    // BaseAuthManager.IsAuthToOperate() (SEMSeniorGoldenzoneControl): the permission check before batch add and
    // add-parameter, which stays closed.
    internal static class BaseAuthManager
    {
        internal static bool IsAuthToOperate() => EditorPermission.Check();
    }

    // GridConfigUtils.SaveGridConfig(type, columns) (SEMSeniorGoldenzoneControl): the grid's delayed column save.
    internal static class GridConfigUtils
    {
        internal static void SaveGridConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}
