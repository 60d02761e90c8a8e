using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Controls;

// The names the HuiChuan client's senior popular-booth screen (SEMSeniorPopularBoothControl) gives its logger, log and
// message texts, message tip, permission gate, column save and popup result, handing on to what the client has.
// Its texts are hidden texts, as the client's CommonConstStr (HiddenTexts.cs): each answers the placeholder "#" and
// its key; nothing is decoded.

namespace Prilarix.HuiChuan.Model
{
    // Global.Logger2 (SEMSeniorPopularBoothControl): the name of the logger it logs under.
    internal static partial class Global
    {
        // value chosen: no value is shown in the code; the logger's own name.
        internal const string Logger2 = nameof(Logger2);
    }
}

namespace Prilarix.HuiChuan.Common
{
    // Prilarix.HuiChuan.Common.CommonConstStr.<name> (SEMSeniorPopularBoothControl): its log texts and status labels.
    internal static class CommonConstStr
    {
        internal const string CreateTitleInitExGridDataColumn = "#CreateTitleInitExGridDataColumn";
        internal const string GetCustomWhere = "#GetCustomWhere";
        internal const string JwDataGrid_SEMSeniorPopularBooth_ColumnHeaderChanged = "#JwDataGrid_SEMSeniorPopularBooth_ColumnHeaderChanged";
        internal const string ReportError = "#ReportError";
        internal const string UserDisplay_ManageSEMOSData = "#UserDisplay_ManageSEMOSData";
        internal const string mConst_GetTag = "#mConst_GetTag";
        internal const string mConst_MeiYouJiLu = "#mConst_MeiYouJiLu";
        internal const string mConst_SetDefaultValue = "#mConst_SetDefaultValue";
        internal const string mConst_dateLoad = "#mConst_dateLoad";
        internal const string mConst_filter = "#mConst_filter";
        internal const string mConst_yucundang = "#mConst_yucundang";
        internal const string mConst_yunxingzhong = "#mConst_yunxingzhong";
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // Prilarix.HuiChuan.Client.Common.CommonConstStr.<name> (SEMSeniorPopularBoothControl): its search-popup title,
    // filter keys and log texts.
    internal static class CommonConstStr
    {
        internal const string Expection = "#Expection";
        internal const string GroupFilter = "#GroupFilter";
        internal const string SEMSeniorPopularBoothControl = "#SEMSeniorPopularBoothControl";
        internal const string advSearch = "#advSearch";
        internal const string mConst_GroupFilterError = "#mConst_GroupFilterError";
    }

    // JwMsgTipAnimation.Instance.ShowMsg(text, caption, showCancel) (SEMSeniorPopularBoothControl): the message box.
    internal sealed class JwMsgTipAnimation
    {
        internal static readonly JwMsgTipAnimation Instance = new JwMsgTipAnimation();

        internal void ShowMsg(string aText, string aTitle, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aTitle, aShowCancel);
    }

    // UserControlShow (SEMSeniorPopularBoothControl): the guard before batch add and add-parameter, the permission
    // check, which stays closed, and the grid's delayed column save.
    internal static class UserControlShow
    {
        internal static bool CanOperate() => SentinelClient.ValidatePermission();

        internal static void UpdateColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }

    // UserControlResultState.Yes (SEMSeniorPopularBoothControl): the popups' success state.
    internal static class UserControlResultState
    {
        internal const Prilarix.HuiChuan.Client.Controls.ResultState Yes = Prilarix.HuiChuan.Client.Controls.ResultState.Success;
    }
}
