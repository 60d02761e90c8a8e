// Written from the calls of the KuaiShou grid screens (PlanControl, IdeaControl, AdvProgramIdeaControl), their
// create/edit popups and copy rows, none of which a part holds: the platform number their selections carry
// (Platform.快手, the 7 the other KuaiShou screens pass), their notice and question boxes (NotifyHelper,
// MessageHelper, on JwMessageBox), their error log (ExceptionHelper, on the client's logger as LogHelper), their
// texts with no value shown (MMessage, ClickTrackHandleTitle, CommonConst, SearchColumnFilter: choices), and
// small look-ups handing on to KuaiShouDataHelper (CBOptionsManager, DataCore); TrackHelper keeps ModuleCopy's
// apply-to-all handler of a click-track link; EModuleName names AdvProgramIdeaControl's page; CompsType and
// MyEnvironment serve IdeaEditControl.
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class Platform
    {
        internal const int 快手 = 7;
    }

    // PlanControl's advanced-search filter title: the one IdeaControl gives its template filters ("AdvSearch"), a choice.
    internal static class SearchColumnFilter
    {
        internal const string ColumnName = "AdvSearch";
    }

    internal static class NotifyHelper
    {
        internal static void Caption(string message, string title) => JwMessageBox.Show(message, title, JwMessageBoxButton.OK);
    }

    internal static class MessageHelper
    {
        internal static bool Show(string message, string title = "提示", bool showCancel = false)
            => JwMessageBox.Show(message, title, showCancel ? JwMessageBoxButton.OKCancel : JwMessageBoxButton.OK) == MessageBoxResult.OK;

        internal static bool ShowTip(string title, string message, bool showCancel = false) => Show(message, title, showCancel);
    }

    internal static class ExceptionHelper
    {
        internal static void Error(string message, Exception ex = null) => Program.logger.Error(message, ex);
    }

    // IdeaCreateControl's message texts: no value shown, each the text its use says (a choice).
    internal static class MMessage
    {
        internal const string ACCOUNT_SELECT = "请选择账户";
        internal const string ACCOUNT_SELECT_TITLE = "提示";
        internal const string WDINOW_TITLE_NOTICE = "提示";
        internal const string NOTHING_WAS_SELECTED = "请选择要操作的数据";
        internal const string VIDEO_TITLE = "视频标题";
        internal const string VIDEO_TITLE_DESCRIPTION = "视频描述";
    }

    // IdeaCreateControl's click-track link checks: no value shown, each the text its check says (a choice).
    internal static class ClickTrackHandleTitle
    {
        internal const string MustStartWithHttp = "点击监测链接必须以http开头";
        internal const string StringLengthLimit = "点击监测链接不能超过1024个字符";
        internal const string WithOut__TS = "点击监测链接必须包含一个宏";
    }
}

namespace Prilarix.KuaiShou.Client.Controls
{
    // ModuleCustomIdeaContentBatchNew's action-bar options (CBOptionsManager.GetInstance().Get): the account's
    // action-bar texts for the plan type (KuaiShouDataHelper).
    internal sealed class CBOptionsManager
    {
        private static readonly CBOptionsManager instance = new CBOptionsManager();

        internal static CBOptionsManager GetInstance() => instance;

        internal List<string> Get(long aid, QuaveNor.Feed.Kuaishou.EPlanType planType) => KuaiShouClient.Data.KuaiShouDataHelper.GetActionBarTexts(aid, planType);
    }

    // ModuleCopyPlan's plan and group look-ups (DataCore.Data.Kuaishou): the plans of a name and the groups of
    // a plan in the account's data (KuaiShouDataHelper).
    internal static class DataCore
    {
        internal static class Data
        {
            internal static class Kuaishou
            {
                internal static IEnumerable<Prilarix.Data.V3.DataReaderItem> QueryPlanEdit(long aid, string planName) => KuaiShouClient.Data.KuaiShouDataHelper.GetPlansByName(aid, planName);

                internal static List<QuaveNor.Feed.Kuaishou.Model.GroupEdit> QueryGroupEdit(long aid, long planId) => KuaiShouClient.Data.KuaiShouDataHelper.GetGroupEditsByPlanId(aid, planId);
            }
        }
    }

    // ModuleCopy hands over, for each plan it lists, its handler that applies a click-track link to every
    // checked creative (TrackHelper.GetUrl): the handler is kept for the link chosen.
    internal static class TrackHelper
    {
        internal static Action<string> ApplyUrl { get; private set; }

        internal static void GetUrl(Action<string> applyUrl) => ApplyUrl = applyUrl;
    }

    // ModuleImageSelector's name for a picked local picture: no value shown, the text its use says (a choice).
    internal static class CommonConst
    {
        internal const string OriginalMaterial = "原始素材";
    }

    // AdvProgramIdeaControl's page, named for the key its saved search templates go under: its control's
    // name, as IdeaControl's "IdeaControl" (a choice).
    internal enum EModuleName
    {
        AdvProgramIdea,
    }

    internal static class EModuleNameExtensions
    {
        internal static string ToDesc(this EModuleName data) => data + "Control";
    }

    // IdeaEditControl's landing-page component type that carries an Android download: no value shown, a choice.
    internal static class CompsType
    {
        internal const int AndroidDownload = 1;
    }
}

namespace Prilarix.Common
{
    // IdeaEditControl tracks its save with the client's version: the version of the program that runs.
    internal static class MyEnvironment
    {
        internal static string AppVersion => System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? string.Empty;
    }
}
