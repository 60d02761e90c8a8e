using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// The item lists 013 GroupEditControl gives its boxes, as the sibling screens give the same
    /// boxes at the same step (AudienceltemAdd, GroupCreateControl, ModuleObjectLinkSelector).
    /// </summary>
    internal static class LoadResource
    {
        /// <summary> The media box by delivery type: 1 as AudienceltemAdd's delivery type 1, else its other list. </summary>
        internal static string GetMediaDict(int deliveryType)
            => deliveryType == 1 ? "media:app@media:app@media:app" : "media:app@media:app@media:app:rw";

        /// <summary> The delivery-type box by delivery: 1 (media) as AudienceltemAdd's 定投, else its smart list. </summary>
        internal static string GetDeliveryDict(int delivery)
            => delivery == 1 ? "media:app@media:app@media:app:rw2" : "baidu:DeliveryType";

        /// <summary> The bid-type box: list 1 for subjects 2, 3 and 7, list 0 for the others (as GroupCreateControl). </summary>
        internal static string GetBidList(int list)
            => list == 1 ? "OCPTM出价方式" : "OCPM出价方式";

        /// <summary> The link-type box: list 0 for subject 7, the other for the rest (as ModuleObjectLinkSelector). </summary>
        internal static string GetObjectLink(int list)
            => list == 0 ? lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(44638) : lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(44660);
    }

    public partial class TargetCreateControl
    {
        /// <summary> GroupEditControl's form: the account and subject the create panel shows for. </summary>
        internal void Event_TargetSubjectChanged(long accountId, int optTarget, int subject, object flowTypes)
        {
            SetAccount(accountId);
            Setsubject(subject);
        }
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.Target
{
    public partial class TargetControl
    {
        /// <summary> GroupEditControl's name for GetTargetNeedShow. </summary>
        internal void Group_TargetConditionChangedEvent(long accountId, int optTarget, int subject, List<int> flowTypes)
            => GetTargetNeedShow(accountId, optTarget, subject, flowTypes);

        /// <summary> GroupEditControl's name for SetFilterType: the group's placement (flow) types. </summary>
        internal void SetFtypes(int[] ftypes) => SetFilterType(ftypes);
    }
}
