// Names 013 IdeaControl's core calls and no file declares, written from their callers: its tracking
// page name, its menu number, its error box, its resource texts (hidden texts: each answers "#" and
// its key, as the client's hidden-string lookups do) and its permission check (the built one).
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Ellanix;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>The page names IdeaControl tracks its clicks under.</summary>
    internal static class UpdatePanel
    {
        internal static class TrackModule
        {
            internal static class PageName
            {
                // A choice: no file shows it; the idea tab's title in MainControl.
                internal const string Idea = "创意";
            }
        }
    }

    /// <summary>The main menu's pages, by the number IdeaControl keys its grid search under.</summary>
    internal enum MainMenuTypeEnum
    {
        Idea
    }

    /// <summary>IdeaControl's error box: the message and caption in a JwMessageBox (as MMessageBox).</summary>
    internal static class ThirdClient
    {
        internal static void Error(string message, string caption, bool isOwner)
        {
            JwMessageBox.Show(message, caption);
        }
    }

    /// <summary>IdeaControl's resource texts.</summary>
    internal static class ResBaidu
    {
        internal static string ErrorMessage_SelectNoRow => "#" + nameof(ErrorMessage_SelectNoRow);
        internal static string ErrorMessage_NoAccountNoAdd => "#" + nameof(ErrorMessage_NoAccountNoAdd);
        internal static string Title_Confirm => "#" + nameof(Title_Confirm);
    }

    /// <summary>IdeaControl's permission check: the client's (ClientHelper.HasPermission), which stays in force.</summary>
    internal static class AuthManager
    {
        internal static bool JudgmentAccount(EPermissionOper oper) => ClientHelpers.ClientHelper.HasPermission(oper);
    }

    /// <summary>
    /// The add IdeaControl's create popup submits through (OperateAction(..., o => o.AddChangeStack())):
    /// the account's new ideas sent to the platform in chunks of its add limit, each chunk one step
    /// whose failures are logged by idea name (as PlanControl adds plans).
    /// </summary>
    internal static class IdeaChangeStack
    {
        internal static List<IProgress> AddChangeStack(this SelectedIndex<IdeaEdit> item)
        {
            var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, QuaveNor.EMaterialType.Idea, QuaveNor.EOperationType.Add);
            var spList = new List<IProgress>();
            foreach (var idList in ListSplitHelper<IdeaEdit>.SplitByCount(item.keys, quantityLimit))
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    var rdata = QuaveNor.Baidu.Feed.Idea.Add(item.accId, idList.ToArray());
                    if (rdata.Status != QuaveNor.EStatus.Success)
                    {
                        foreach (var fail in rdata.Fails)
                        {
                            sp.WriteLog(QuaveNor.Extensions.ToDesc(QuaveNor.EPlatform.百度), item.accId.ToString(), fail.GetItem(idList).IdeaName, fail.Code.ToString(), fail.Message);
                        }
                    }
                    return ProgressState.Completed;
                };
                spList.Add(sp);
            }
            return spList;
        }
    }
}
