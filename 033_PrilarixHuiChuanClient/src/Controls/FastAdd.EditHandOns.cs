// Names FastAdd.EditDialogs (Fast, the batch edits by a button's title) and FastAdd.ItemClicks (the grid's edit popups) call and no
// piece holds under that name: hand-ons to the handlers that do the work, and the few names written from their callers.
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class FastAdd
    {
        // _dataItems (Fast): the rows the last batch edit was opened on, for the edit that takes none (IdeaBatchAddUseCreate).
        private List<MFastAdd> _dataItems = new List<MFastAdd>();
        // ListSelectedItems (FastAdd.ItemClicks, the procedural dialog's accounts): the rows checked in the grid.
        private List<MFastAdd> ListSelectedItems => checkedRows;
        // GetWindow(this): the window that holds the drawer, owner of its popups.
        private static Window GetWindow(DependencyObject aElement) => Window.GetWindow(aElement);

        // Fast's edits under the names FastAdd.ItemClicks gives them: the on/off popup of the targeting bid, expansion and
        // procedural switches; the region (show mode) popup; the idea dialog on the rows the edit was opened on.
        private void OpenFeedIdea(string aTitle, bool? aValue, List<MFastAdd> aItems, Action<bool?, MFastAdd> aSetData, bool isAll) => AutoTargetingClick(aTitle, aValue, aItems, aSetData, isAll);
        private void EditTargetings(List<MFastAdd> aItems) => RegionClick(aItems);
        private void IdeaBatchAddUseCreate() => IdeaClick(_dataItems);

        // Win_ClickSubmit as the popups' submit calls it (FastAdd.ItemClicks's IdeaClick and UpdateVideoClick): the link popup writes its
        // address to the checked rows as the address edit does (UpdateUrlCommad); the idea dialog's write-back to the rows is
        // FastAdd.ImportUpdate's UpdateIdeaContentAction (OpenIdeaContent hooks it); here its checked result closes it.
        private IResult Win_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup data) => data is ModuleName ? UpdateUrlCommad(a, data) : data.ResultFilter();

        // FeedBatch (Fast's 修改投放配置): the chosen optimisation target and delivery on the rows, FastAdd.ChangeFields's SetOptTarget.
        private void FeedBatch(List<MFastAdd> aItems, EOptTarget aOptTarget, EDelivery aDelivery) => SetOptTarget(aItems, aOptTarget, aDelivery);
        // RefreshIds (after an account change, before Verify): the row's account-bound values (conversion, link, app and
        // the account's idea logo) taken again for the new account, FastAdd.ChangeFields's ChangeIdeaLinkUrl, which nothing else calls.
        private void RefreshIds(MFastAdd aItem) => ChangeIdeaLinkUrl(aItem);
        // EditAddCpc (成本撬动): no piece holds this edit and no button or column passes that title; a partial method
        // with no body is a call that does nothing.
        partial void EditAddCpc(List<MFastAdd> aItems);
    }

    // BLocalTargetingTemplate (FastAdd.EditDialogs's account change): a targeting package's id by its name in an account (0: none),
    // and an objective's default targeting.
    internal static class BLocalTargetingTemplate
    {
        internal static long GetIdByName(long aAccountId, string aName) => MyDataHelper.GetTargetingPackageIdByName(aAccountId, aName) ?? 0;

        internal static Targeting GetDefaultTargeting(EObjectiveType aType) => Prilarix.HuiChuan.Bll.BPlan.GetDefaultTargeting(aType);
    }

    // CustomMessageBox.ShowInfo(text, caption, showCancel) (FastAdd.ItemClicks's schedule check): the information box.
    internal static class CustomMessageBox
    {
        internal static void ShowInfo(string aText, string aCaption, bool aShowCancel) => JwMessageBox.Show(aText, aCaption, aShowCancel);
    }

    // TrackingClickName.Add.FastAdd.DataGridClick.* (FastAdd.ItemClicks's tracking labels and the video popup's title): the
    // hidden-string placeholder ("#" and the key), as TrackingConst's.
    internal static class TrackingClickName
    {
        internal static class Add
        {
            internal static class FastAdd
            {
                internal static class DataGridClick
                {
                    internal const string 定向设置 = "#定向设置";
                    internal const string 投放设置 = "#投放设置";
                    internal const string 推广地域 = "#推广地域";
                    internal const string 点击监控链接 = "#点击监控链接";
                    internal const string 维护创意 = "#维护创意";
                    internal const string 创意LOGO = "#创意LOGO";
                    internal const string 行业及标签 = "#行业及标签";
                    internal const string 替换视频 = "#替换视频";
                    internal const string 批量替换视频 = "#批量替换视频";
                }
            }
        }
    }
}

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        // GetDefaultTargeting(objective) (FastAdd.EditDialogs, through BLocalTargetingTemplate): a new plan's default targeting, its
        // platform the one Add_auto gives a plan under a group of that objective.
        internal static Targeting GetDefaultTargeting(EObjectiveType aType) => BPlanEditorTargeting.GetDefaultModel(GetPlatformKeyword((int)aType))[0];
    }
}
