// Display text of the QianChuan SDK enums (ToDesc), as the client's grids and exports call it
// (GroupControl, PlanRule, GridFlowPackageItem and the other screens): the member's AttachBinderData
// name where it has one, else the member name, as Prilarix.Common's GetAttachBinderData gives it.
using Prilarix.Common.Extensions;

namespace QuaveNor.Feed.Qianchuan
{
    public static class QianchuanEnumExtensions
    {
        public static string ToDesc(this EExternalAction data) => data.GetAttachBinderData();
        public static string ToDesc(this EBudgetType data) => data.GetAttachBinderData();
        public static string ToDesc(this ECreativeMaterialModel data) => data.GetAttachBinderData();
        public static string ToDesc(this EFlowPackageType data) => data.GetAttachBinderData();
        public static string ToDesc(this EGroupStatus data) => data.GetAttachBinderData();
        public static string ToDesc(this EIdeaOptStatus data) => data.GetAttachBinderData();
        public static string ToDesc(this EMarketingGoal data) => data.GetAttachBinderData();
        public static string ToDesc(this EMarketingScene data) => data.GetAttachBinderData();
        public static string ToDesc(this ESmartBidType data) => data.GetAttachBinderData();
        public static string ToDesc(this EUnionStatus data) => data.GetAttachBinderData();
        public static string ToDesc(this QuaveNor.EMaterialType1 data) => data.GetAttachBinderData();
        /// <summary>
        /// The option text the batch plan screen builds its choices from (Enum.GetNameQianChuan there):
        /// the text it passes where it passes one, else the member's display text as ToDesc gives it.
        /// </summary>
        public static string GetNameQianChuan(System.Enum data, string name = null) => name ?? data.GetAttachBinderData();
    }
}
