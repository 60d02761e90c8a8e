using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;

// The names the HuiChuan client's senior iOS app screen (SEMSeniorIosAppControl) gives its tips, texts, tracking
// tags, hotkeys, permission check, column save and progress, handing on to what the client has.

namespace Prilarix.HuiChuan
{
    // HuiChuan.Prompt.<name> (SEMSeniorIosAppControl): its tip texts and popup titles. Values chosen: no value is shown
    // in the code; the texts the senior supreme screen gives the same steps (the no-selection tip and its caption,
    // the copy popup's and the word/URL edit popups' titles).
    internal static class Prompt
    {
        internal const string WilteSelect = "请先选择至少一条数据再进行操作！", EditorTipE = WilteSelect, CaptionTipS = "汇川创新助手",
            BatchCopy = "Ws3PX4Ttnuw=", BatchWordEdit = "PMLMbCwYSv4=", URLBatchUpdate = "PMLMbCwYSv4=";
    }

    // HuiChuan.Export.Empty (SEMSeniorIosAppControl): the cell an empty or zero value exports as, the empty text the
    // sibling senior screens' exports write (SEMSeniorArticleDetailsControl).
    internal static class Export
    {
        internal const string Empty = "";
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // CommonManager (SEMSeniorIosAppControl, which names it HuiChuan.CommonManager; no part holds that class): the
    // permission check before batch add and add-parameter, which stays closed; the grid's delayed column
    // save; the progress popup.
    internal static partial class CommonManager
    {
        internal static bool CheckPermission() => EditorPermission.Check();

        internal static void ChangedColumn(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.SaveColumnConfigDelayed(configType, columns);

        internal static void LoadingProgressData(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => new Progress(title).ProgressRun(title, tip, action);
    }
}

namespace Prilarix.HuiChuan.Client
{
    // HotkeyManager.<name> (SEMSeniorIosAppControl): the names its keys are kept under in HotkeyManager's table (select
    // all, add, batch add, copy, paste, cut), as CommonKeys.KeyName names them; delete, delete-re-add and restore have
    // no key there (their own names), so HotkeyManager gives none and the screen binds none, as its comment allows.
    public partial class HotkeyManager
    {
        public const string SelectAll = "projectAll", Add = "dataAdd", AddBatch = "dataAdd2Okuer", Copy = "dataCopy", Paste = "dataPaste",
            Cut = "dataCut", Delete = nameof(Delete), DeleReAdd = nameof(DeleReAdd), Restore = nameof(Restore);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // customprogress.SetHandlerEvend() (SEMSeniorIosAppControl): the work is done, as ReportFinish reports it.
        internal void SetHandlerEvend() => ReportFinish();
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    // JwTipManager.ShowJwTip(text, caption, showCancel) (SEMSeniorIosAppControl): the message box.
    internal static class JwTipManager
    {
        internal static void ShowJwTip(string aText, string aCaption, bool aShowCancel) => Prilarix.Control.JwMessageBox.Show(aText, aCaption, aShowCancel);
    }

    // TrackingBaseInfo.<name> (SEMSeniorIosAppControl): the event tags its edit and URL-parameter clicks are tracked
    // under. Value chosen: no value is shown in the code; each tag's own name.
    internal static class TrackingBaseInfo
    {
        internal const string COMONEDIT = nameof(COMONEDIT), COMONEDIT_INDEX = nameof(COMONEDIT_INDEX), URLEDIT_INDEX = nameof(URLEDIT_INDEX),
            ADDURLPARA_INDEX = nameof(ADDURLPARA_INDEX), ADDURLPARA_SUBMIT_INDEX = nameof(ADDURLPARA_SUBMIT_INDEX), DELETEURL_INDEX = nameof(DELETEURL_INDEX);
    }
}
