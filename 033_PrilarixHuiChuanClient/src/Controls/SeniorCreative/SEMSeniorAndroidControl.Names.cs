// The names the HuiChuan client's Android senior-creative screen (SEMSeniorAndroidControl) gives its resource texts,
// hotkeys, error notice and app-type key, handing on to what the client has.
namespace Prilarix.HuiChuan.Client.Common
{
    // R.<key> (SEMSeniorAndroidControl and its view): the screen's resource texts (log texts, captions, search and
    // template keys). Hidden texts: each answers the project's placeholder ("#" + key).
    public static class R
    {
        public const string AddLogError = "#AddLogError";
        public const string AdvSearchAddError = "#AdvSearchAddError";
        public const string AdvSearchDeleteError = "#AdvSearchDeleteError";
        public const string AdvSearchDeletePrefix = "#AdvSearchDeletePrefix";
        public const string AdvSearchDeleteSuffix = "#AdvSearchDeleteSuffix";
        public const string AdvSearchDisplayPath = "#AdvSearchDisplayPath";
        public const string AdvSearchEditError = "#AdvSearchEditError";
        public const string AdvSearchFilterKey = "#AdvSearchFilterKey";
        public const string AdvSearchValuePath = "#AdvSearchValuePath";
        public const string BatchAddError = "#BatchAddError";
        public const string BatchUploadError = "#BatchUploadError";
        public const string CheckedBatchError = "#CheckedBatchError";
        public const string ConvertLogError = "#ConvertLogError";
        public const string DataBatchError = "#DataBatchError";
        public const string DeleteForeverLogError = "#DeleteForeverLogError";
        public const string DeleteLogError = "#DeleteLogError";
        public const string ExportLogError = "#ExportLogError";
        public const string GetAppsError = "#GetAppsError";
        public const string HasBeenCancelled = "#HasBeenCancelled";
        public const string IdeaState = "#IdeaState";
        public const string InitColumnError = "#InitColumnError";
        public const string InterfaceParamAddError = "#InterfaceParamAddError";
        public const string LeftTreeFilterError = "#LeftTreeFilterError";
        public const string Null = "#Null";
        public const string PauseDetailTemplateColumn = "#PauseDetailTemplateColumn";
        public const string PleaseSelect = "#PleaseSelect";
        public const string PleaseSelectData = "#PleaseSelectData";
        public const string QueryUnitInfoError = "#QueryUnitInfoError";
        public const string QuickAddJJError = "#QuickAddJJError";
        public const string ResetColumnError = "#ResetColumnError";
        public const string ResxMessage100703 = "#ResxMessage100703";
        public const string ResxMessage101335 = "#ResxMessage101335";
        public const string ResxMessage123306 = "#ResxMessage123306";
        public const string ResxMessage2042634 = "#ResxMessage2042634";
        public const string ResxMessage2042643 = "#ResxMessage2042643";
        public const string ResxMessage2043241 = "#ResxMessage2043241";
        public const string ResxMessage2043253 = "#ResxMessage2043253";
        public const string ResxMessage44062 = "#ResxMessage44062";
        public const string ResxMessage72086 = "#ResxMessage72086";
        public const string ResxMessageBatchEdit = "#ResxMessageBatchEdit";
        public const string ResxMessageGetColumnHAError = "#ResxMessageGetColumnHAError";
        public const string ResxMessageInitWPFError = "#ResxMessageInitWPFError";
        public const string ResxMessage设置高级搜索错误 = "#ResxMessage设置高级搜索错误";
        public const string SearchSEMSeniorAndroidTemplate = "#SearchSEMSeniorAndroidTemplate";
        public const string SearchUnique = "#SearchUnique";
        public const string SearchWatermark = "#SearchWatermark";
        public const string SetQueryPluginOperationFailure = "#SetQueryPluginOperationFailure";
        public const string SoltFilterSuffix = "#SoltFilterSuffix";
        public const string Soult = "#Soult";
        public const string TemplateColumnEdit = "#TemplateColumnEdit";
        public const string TipTitle = "#TipTitle";
        public const string Title_InterfaceParamAdd = "#Title_InterfaceParamAdd";
        public const string Title_上传 = "#Title_上传";
        public const string Title_批量创建 = "#Title_批量创建";
        public const string Title_新增 = "#Title_新增";
        public const string Title_高级搜索 = "#Title_高级搜索";
        public const string TrackFilterPrefix = "#TrackFilterPrefix";
        public const string TrackInterfaceParamAdd = "#TrackInterfaceParamAdd";
        public const string TrackInterfaceParamDelete = "#TrackInterfaceParamDelete";
        public const string TrackInterfaceParamSubmit = "#TrackInterfaceParamSubmit";
        public const string TrackModuleName = "#TrackModuleName";
        public const string TrackSortPrefix = "#TrackSortPrefix";
        public const string TrackSuffix = "#TrackSuffix";
        public const string TrackTextSearch = "#TrackTextSearch";
        public const string TrackUpload = "#TrackUpload";
        public const string TransactionError = "#TransactionError";
        public const string URLEditError = "#URLEditError";
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    // CommandKey.Key_* (SEMSeniorAndroidControl's key bindings): the names HotkeyManager keeps its keys under, as the
    // sibling SEMSeniorIosAppControl reads them; delete-forever has no key there (its own name), so none is bound.
    internal static class CommandKey
    {
        internal const string Key_View_SelectAll = HotkeyManager.SelectAll, Key_MaterialData_Add = HotkeyManager.Add,
            Key_MaterialData_AddBatch = HotkeyManager.AddBatch, Key_MaterialData_Copy = HotkeyManager.Copy,
            Key_MaterialData_Paste = HotkeyManager.Paste, Key_MaterialData_Cut = HotkeyManager.Cut,
            Key_MaterialData_Delete = HotkeyManager.Delete, Key_MaterialData_Restore = HotkeyManager.Restore,
            Key_MaterialData_DeleteForever = nameof(Key_MaterialData_DeleteForever);
    }

    // MessageNotifier.ShowError(text, title, showCancel) (SEMSeniorAndroidControl): the client's message box.
    internal static class MessageNotifier
    {
        internal static void ShowError(string aText, string aCaption, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aCaption, aShowCancel);
    }

    public partial class SEMSeniorAndroidControl
    {
        // Logger.Error(ex) / Logger.Error(text) / Logger.Error(text, ex) (the screen's handlers): the client's log.
        private static class Logger
        {
            internal static void Error(object message) => global::Prilarix.HuiChuan.Client.Log.Logger.Error(message);

            internal static void Error(object message, System.Exception ex) => global::Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
        }
    }

    // ConstantEx.AndroidApp (SEMSeniorAndroidControl's app popup): the Android key of ModuleAndroidIOSApp's app-type
    // box, the key the sibling SEMSeniorAndroidDetailControl selects there.
    internal static class ConstantEx
    {
        internal static readonly string[] AndroidApp = { MultiLangManager.Get(984) };
    }
}

namespace Prilarix.HuiChuan.Client
{
    // CommonHelper.ToCheck() / ShowProgressBar(title, tip, action) / SaveHeaderSign(type, columns) (SEMSeniorAndroidControl):
    // the editor permission check before its batch add and parameter add (closed), the progress popup, and
    // the grid's delayed column save.
    internal static partial class CommonHelper
    {
        internal static bool ToCheck() => Common.EditorPermission.Check();

        internal static void ShowProgressBar(string title, string tip, System.Action<Controls.CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Controls.ProgressShowExtensions.ProgressRun(new Prilarix.Common.Progress(title), title, tip, action);

        internal static void SaveHeaderSign(ColumnConfigEnum configType, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns) => Common.ColumnConfigHelper.SaveColumnConfig(configType, columns);
    }
}
