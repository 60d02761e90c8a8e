// Names the HuiChuan client's procedural-creative screens (ProceduralIdeaControl, ProceduralIdea/ProceduralIdeaAdd,
// Edit/ProceduralIdeaEdit) call and no part holds, written from those calls. Their texts are not part of these
// sources, so each answers the placeholder of the client's hidden-string lookups ("#" and its key or number);
// nothing is decoded.
using System;
using System.Windows;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client
{
    // Language.ELsbV08Si.RCI7UiLdhuU(n) (ProceduralIdeaAdd): the hidden-string lookup under the name it calls.
    internal static partial class Language
    {
        internal static class ELsbV08Si
        {
            internal static string RCI7UiLdhuU(int aId) => "#" + aId;
        }
    }

    // LangModule.Common.* / LangModule.GlobalTag.* (ProceduralIdeaControl): its tip caption, "select one" tip and log text.
    internal static class LangModule
    {
        internal static class Common
        {
            internal const string TipTitle = "#TipTitle";
            internal const string TipCheckMetarialOne = "#TipCheckMetarialOne";
        }

        internal static class GlobalTag
        {
            internal const string GetIndexError = "#GetIndexError";
        }
    }

    // ClientMessage.* (ProceduralIdeaEdit): its popup captions, hints, status and log texts.
    internal static class ClientMessage
    {
        internal const string AllDataSourceOptionsHint = "#AllDataSourceOptionsHint";
        internal const string DB_ErrorTips = "#DB_ErrorTips";
        internal const string ErrorLogHintMessage = "#ErrorLogHintMessage";
        internal const string LargeControlInitFailureForLogoid = "#LargeControlInitFailureForLogoid";
        internal const string LargeControlInitFailureForPauses = "#LargeControlInitFailureForPauses";
        internal const string LargeControlInitFailureForShowModel = "#LargeControlInitFailureForShowModel";
        internal const string LargeControlInitFailureForSourceUrl = "#LargeControlInitFailureForSourceUrl";
        internal const string ModuelIdeaPic_DefaultName = "#ModuelIdeaPic_DefaultName";
        internal const string ModuelIdeaPic_UploadFileFailure_ErrorTitile = "#ModuelIdeaPic_UploadFileFailure_ErrorTitile";
        internal const string ModuelIdeaThree_UploadFileFailure_ErrorTitile = "#ModuelIdeaThree_UploadFileFailure_ErrorTitile";
        internal const string ModuleIdeaThree_Title = "#ModuleIdeaThree_Title";
        internal const string ModuleIdeaVideo_OldTitle = "#ModuleIdeaVideo_OldTitle";
        internal const string NoDataToPush = "#NoDataToPush";
        internal const string NoSubmit = "#NoSubmit";
        internal const string ShowLogoImage_DefaultName = "#ShowLogoImage_DefaultName";
        internal const string ShowLogoImage_ReplaceChangeFail_ErroTitle = "#ShowLogoImage_ReplaceChangeFail_ErroTitle";
        internal const string ShowLogoImage_UploadProgressTips = "#ShowLogoImage_UploadProgressTips";
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // WinProgress.CheckProcess(progress, title, tip, action, owner, delay) (ProceduralIdeaEdit): the progress popup
    // over an existing Progress, handing on to OperationHelper.ShowCustomProgress.
    internal static class WinProgress
    {
        internal static void CheckProcess(Progress progress, string title, string tip, Action<CustomProgress> action, Window owner = null, int delayTime = 0)
            => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(progress, title, tip, action, owner, delayTime);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // ShellWindow.LogControl.Error(...) (ProceduralIdeaControl): the client's error log.
    public partial class ShellWindow
    {
        internal static log4net.ILog LogControl => Log.Logger;
    }
}

namespace Prilarix.Common
{
    // LogUnity.Instands.LogErrorEx(text, ex) (ProceduralIdeaAdd): the HuiChuan client's error log.
    internal sealed class LogUnity
    {
        internal static readonly LogUnity Instands = new LogUnity();

        internal void LogErrorEx(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);

        // LogUnity.Async.Error(text, ex) (013 ModuleIdeaSelect): the Baidu feed client's error log.
        internal static log4net.ILog Async => Prilarix.Baidu.Feed.Client.Log.Create();
    }
}
