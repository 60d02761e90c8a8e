/*
 * Writes a plan's default objective row, which holds only the plan id and target index 0. The row
 * can be inserted at once on a DBIndex, or returned as a Command for the caller to run later.
 */
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Bll
{
    public class BPlanEditorObjective
    {
        public static ParameterArray GetDefaultParameter(long aID)
        {
            ParameterArray pArray = new ParameterArray();
            pArray.Add(PlanEditorObjective.PlanId, aID);
            pArray.Add(PlanEditorObjective.TargetIndex, 0);
            return pArray;
        }

        public static int InsertDefault(long aID, DBIndex aIndex)
        {
            var pArray = GetDefaultParameter(aID);
            return PlanEditorObjective.Insert(pArray.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Returns the insert without running it, so the caller chooses when it executes and on
        /// which index.
        /// </summary>
        public static Command InsertDefaultCommand(long aID)
        {
            var pArray = GetDefaultParameter(aID);
            return PlanEditorObjective.Insert(pArray.ToArray());
        }
    }
}
