using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    // GetNeRowCount (ModuleNegativeNew.SetShow), which no file held: the most negative and exact
    // negative words the account allows, handing on to NegativeFactory. The plan limits are taken
    // (a choice: the call names no level, and the popup opens from plan and group edits).
    public partial class MNegativeWords
    {
        public static int GetNeRowCount(long accId, out int exactCount)
        {
            exactCount = NegativeFactory.GetPlanExNegativeCoun(accId);
            return NegativeFactory.GetPlanNegativeCoun(accId);
        }
    }
}
