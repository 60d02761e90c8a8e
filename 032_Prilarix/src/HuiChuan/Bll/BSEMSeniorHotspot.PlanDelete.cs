using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Huichuan = Prilarix.Data.V3.Huichuan;

    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorHotspot
    {
        // RemoveHotspotsForPlan: moved word for word from BSEMSeniorHotspot.CopyCut.cs.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveHotspotsForPlan(long aAcc, long aPlanId, Progress aCancel)
        {
            int delCount = 0;
            // If cancelled before starting, nothing is read or changed.
            if (aCancel != null && aCancel.IsCancel)
            {
                return;
            }
            var dbIndex = DBKeyHelper.GetDBIndex(aAcc);
            var ideaSelect = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
            ideaSelect.WhereBuilder = HuiChuan.IdeaList.PlanId == aPlanId;
            var ideaDataReader = ideaSelect.ExecuteDataReader(dbIndex);
            List<long> ideaIds = new List<long>();
            foreach (DataReaderItem item in ideaDataReader.Read())
            {
                ideaIds.Add((long)item[HuiChuan.IdeaList.IdeaId]);
            }
            // A plan with no ideas has nothing to clear.
            if (ideaIds == null || ideaIds.Count == 0)
            {
                return;
            }
            List<long> deleteAddId = new List<long>();
            List<long> updateIds = new List<long>();
            var dataReader = HuiChuan.SEMSeniorHotspotEditor.Select(HuiChuan.SEMSeniorHotspotEditor.IdeaId, HuiChuan.SEMSeniorHotspotEditor.EditorTag).WhereAnd(HuiChuan.SEMSeniorHotspotEditor.IdeaId == ideaIds.ToArray()).ExecuteDataReader(dbIndex);
            // The join pairs each idea with its stored hotspot by IdeaId. Its filter is assigned
            // only when there are rows to rebuild.
            var hotspotSelect = HuiChuan.IdeaList.Select(EditorColumns.ToArray());
            hotspotSelect.LeftJoin(HuiChuan.SEMSeniorHotspot, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHotspot.IdeaId)
            });
            foreach (DataReaderItem item in dataReader.Read())
            {
                if (aCancel != null && aCancel.IsCancel)
                {
                    return;
                }
                // Status 0 rows are untouched. Status 1 rows were never synced, so they are
                // deleted outright. Any other status is rebuilt from the stored hotspot row.
                if ((int)item[HuiChuan.SEMSeniorHotspotEditor.EditorTag] != 0)
                {
                    if ((int)item[HuiChuan.SEMSeniorHotspotEditor.EditorTag] == 1)
                    {
                        deleteAddId.Add((long)item[HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[HuiChuan.SEMSeniorHotspotEditor.IdeaId]);
                    }
                }
            }
            if (deleteAddId.Count > 0)
            {
                // A result of zero or less means no hotspot row was removed; this is logged, and
                // the idea-list rows are still deleted.
                var delStats = HotspotDataAccess.DeleteByIds(dbIndex, deleteAddId);
                if (delStats <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                Prilarix.HuiChuan.Bll.BSEMIdeaList.Delete(dbIndex, deleteAddId);
                delCount += delStats;
            }
            if (updateIds.Count > 0)
            {
                hotspotSelect.WhereBuilder = HuiChuan.SEMSeniorHotspot.IdeaId == updateIds.ToArray();
                var hotspotReader = hotspotSelect.ExecuteDataReader(dbIndex);
                List<Command> updateCommands = new List<Command>();
                foreach (DataReaderItem item in hotspotReader.Read())
                {
                    if (aCancel != null && aCancel.IsCancel)
                    {
                        return;
                    }
                    // A null result produces no command and is not counted.
                    var updateCommand = HotspotDataAccess.CreateUpdateFromReader(item, (long)item[HuiChuan.SEMSeniorHotspot.IdeaId]);
                    if (updateCommand != null)
                    {
                        updateCommands.Add(updateCommand);
                        // The count covers deleted hotspot rows plus rebuilt rows.
                        delCount++;
                    }
                }
                if (updateCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(dbIndex, updateCommands.ToArray());
                }
            }
            // Tags are removed for every idea in the plan, including rows whose status was left
            // unchanged.
            BTag.DeleteTag(dbIndex, ideaIds, ELocalMateriayType.SEMSeniorHotspot, true, null);
        }
    }
}
