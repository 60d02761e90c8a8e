// The names the HuiChuan client's goods-content-details component screen (ComponentGoodsContentDetailsControl) gives its
// texts, sign-in check, progress runs and export result.
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsContentDetailsControl
    {
        // LanguageHelper.<key> (the screen's captions, tips and log texts): a hidden text, answering the project's
        // placeholder ("#" and its key); nested, so that the Bll's LanguageHelper beside this namespace keeps its own.
        private static class LanguageHelper
        {
            internal const string Add = "#Add";
            internal const string AddNew = "#AddNew";
            internal const string Advsearch = "#Advsearch";
            internal const string BatchAdd = "#BatchAdd";
            internal const string BatchPaste = "#BatchPaste";
            internal const string BatchSubmit = "#BatchSubmit";
            internal const string Besofficious = "#Besofficious";
            internal const string Bindinglevelofwords = "#Bindinglevelofwords";
            internal const string Buttons = "#Buttons";
            internal const string Component = "#Component";
            internal const string Componentdetailexport = "#Componentdetailexport";
            internal const string Confirmdeleted = "#Confirmdeleted";
            internal const string Copy = "#Copy";
            internal const string Curt = "#Curt";
            internal const string Cut = "#Cut";
            internal const string Delete = "#Delete";
            internal const string Editor = "#Editor";
            internal const string Editorexportbutton = "#Editorexportbutton";
            internal const string exceptionstoed = "#exceptionstoed";
            internal const string ExportComponentContentDetails = "#ExportComponentContentDetails";
            internal const string InitDataGrid = "#InitDataGrid";
            internal const string Last7Day = "#Last7Day";
            internal const string NoCompenentWarning = "#NoCompenentWarning";
            internal const string NoValue = "#NoValue";
            internal const string NowtheenablingValueis = "#NowtheenablingValueis";
            internal const string Outbound = "#Outbound";
            internal const string Outbounds = "#Outbounds";
            internal const string Paste = "#Paste";
            internal const string Pastesuccess = "#Pastesuccess";
            internal const string Recovery = "#Recovery";
            internal const string Remind = "#Remind";
            internal const string Restore = "#Restore";
            internal const string SearchTextName = "#SearchTextName";
            internal const string SearchWatermark = "#SearchWatermark";
            internal const string Setdestinationlink = "#Setdestinationlink";
            internal const string Solute = "#Solute";
            internal const string SortName = "#SortName";
            internal const string Targetrader = "#Targetrader";
            internal const string ThbrilaviaIsre = "#ThbrilaviaIsre";
            internal const string TheDataMatchIs = "#TheDataMatchIs";
            internal const string TheenableObjectCouldNotBeFound = "#TheenableObjectCouldNotBeFound";
            internal const string Thefirst = "#Thefirst";
            internal const string ThereIsNo = "#ThereIsNo";
            internal const string TitleException = "#TitleException";
            internal const string TitleFilterName = "#TitleFilterName";
            internal const string Today = "#Today";
            internal const string Upload = "#Upload";
            internal const string xolulocalstatus = "#xolulocalstatus";
        }

        private static class ProgressInteractionHelper
        {
            // Sign-in stand-in: AllowChange() stops each action unless an account is signed in; it refuses,
            // as ClientHelper.CheckLogin does.
            internal static bool AllowChange() => Prilarix.HuiChuan.Client.ClientHelper.CheckLogin();

            // ShowLogProgressMessageWindow(title, tip, action, owner, delay) (the export): the progress popup, as
            // OperationHelper.ShowCustomProgress opens it.
            internal static void ShowLogProgressMessageWindow(string title, string tip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 0) => Prilarix.HuiChuan.Client.Helpers.OperationHelper.ShowCustomProgress(new Progress(title), title, tip, action, owner, delayTime);

            // Log_ShowWordProgressWindow(items, createTask, title, tip) (the paste): one task per target behind the progress
            // popup, as TaskListProgressHepler.OpenProgress runs them.
            internal static IResult Log_ShowWordProgressWindow<T>(List<long> items, Func<long, Progress> createTask, string title, string tip) => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class CustomProgress
    {
        // progress.EndCancel(success, failed, file, title, tip) (the goods-content-details export): the result, as OpenResult shows it.
        internal void EndCancel(int sucessCount, int failedCount, string openFolder, string markInfoForTrack, string tip) => RequrtMessageERo(sucessCount, failedCount, openFolder, markInfoForTrack, tip);
    }
}
