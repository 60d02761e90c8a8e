namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class PlanCreat
    {
        /// <summary>The plan's business type (PlanEdit.BsType) for a shop plan and any other plan.</summary>
        private enum Subject
        {
            // Values chosen: no file shows them; 1 the ordinary plan, 3 the product plan.
            News = 1,
            Etars = 3
        }

        /// <summary>The platform's names PlanCreat writes into the plan.</summary>
        private static class BaiduFeedKeyValue
        {
            internal static class Subject
            {
                // The shop type of a shop plan (PlanEdit.EshopType), the name SmartCreateMain writes too.
                internal const string Etars = "store";
            }
        }

        /// <summary>The user-setting keys the plan templates are stored under.</summary>
        private enum DataEventKey
        {
            // 304: the key PlanModel reads and writes the same plan templates under.
            SmartCreatPlanTemp = 304
        }
    }
}
