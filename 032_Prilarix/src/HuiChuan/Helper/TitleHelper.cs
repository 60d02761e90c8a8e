using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Helper
{
    /// <summary>
    /// Title look-ups for pasting creatives into plans, written from its caller
    /// (BSEMSeniorAtlas.CopyCut's cut): whether a creative of the same title already sits in one of the
    /// target plans.
    /// </summary>
    public static class TitleHelper
    {
        /// <summary>
        /// True when a creative titled aTitle is already in one of aPlanIds in aIndex; aExists gives
        /// the same answer and aPlanName the name of the plan that holds it (empty when none does).
        /// </summary>
        public static bool TitleExists(string aTitle, List<long> aPlanIds, DBIndex aIndex, out bool aExists, out string aPlanName)
        {
            aExists = false;
            aPlanName = string.Empty;
            if (aPlanIds == null || aPlanIds.Count == 0)
            {
                return false;
            }
            Command cmd = IdeaList.Select(IdeaList.PlanId);
            cmd.WhereBuilder = IdeaList.Title == (aTitle ?? string.Empty) & IdeaList.PlanId == aPlanIds.ToArray();
            foreach (DataReaderItem item in cmd.ExecuteDataReader(aIndex).Read())
            {
                aExists = true;
                Command plan = PlanEditor.Select(PlanEditor.PlanName);
                plan.WhereBuilder = PlanEditor.PlanId == (long)item[IdeaList.PlanId];
                foreach (DataReaderItem planItem in plan.ExecuteDataReader(aIndex).Read())
                {
                    aPlanName = (string)planItem[PlanEditor.PlanName];
                    break;
                }
                break;
            }
            return aExists;
        }
    }
}
