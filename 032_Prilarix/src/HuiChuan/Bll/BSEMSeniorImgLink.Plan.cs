using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorImgLink
    {
        // DeletePlanLinks: moved word for word from BSEMSeniorImgLink.CopyCut.cs.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePlanLinks(long aAccountId, long planId, Prilarix.Common.Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            var dBIndex = Helper.DBKeyHelper.GetDBIndex(aAccountId);

            var cIdeaId = IdeaList.IdeaId;
            var cmdIdeaId = IdeaList.Select(new SqlColumn[] { cIdeaId });
            cmdIdeaId.WhereBuilder = IdeaList.PlanId == planId;
            var drIdeaId = cmdIdeaId.ExecuteDataReader(dBIndex);//select IdeaId from IdeaList where planid=:planid;
            var ideaIds = new List<long>();
            foreach (var item in drIdeaId.Read()) ideaIds.Add((long)item[cIdeaId]);
            // A plan with no ideas returns here, before any editor or tag query runs.
            if (ideaIds == null || ideaIds.Count == 0) return;

            var allSelectSeniorIdeaId = new List<long>();
            var allSelectSeniorIdeaIdChild = new List<long>();
            var cmdSelectSenior = SEMSeniorImgLinkEditor.Select(new SqlColumn[] { SEMSeniorImgLinkEditor.IdeaId, SEMSeniorImgLinkEditor.EditorTag });
            cmdSelectSenior.WhereBuilder = SEMSeniorImgLinkEditor.IdeaId == ideaIds.ToArray();
            var drSelectSenior = cmdSelectSenior.ExecuteDataReader(dBIndex);
            // The left join is built once here, but its filter is set only when there are rows to
            // restore, so it runs only in that case.
            var cmdSelectSeniorChild = IdeaList.Select(ReportColumns.ToArray());
            cmdSelectSeniorChild.LeftJoin(SEMSeniorImgLink, new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorImgLink.IdeaId) });
            foreach (var item in drSelectSenior.Read())
            {
                if (aProgress != null && aProgress.IsCancel) return;
                // EditorTag 0 rows are skipped. Rows tagged 1 are deleted outright, and any other
                // non-zero tag is rebuilt from the joined image-link data through
                // CreateUpdateFromReader.
                if ((int)item[SEMSeniorImgLinkEditor.EditorTag] != 0)
                {
                    if ((int)item[SEMSeniorImgLinkEditor.EditorTag] == 1)
                        allSelectSeniorIdeaId.Add((long)item[SEMSeniorImgLinkEditor.IdeaId]);
                    else
                        allSelectSeniorIdeaIdChild.Add((long)item[SEMSeniorImgLinkEditor.IdeaId]);
                }
            }
            if (allSelectSeniorIdeaId.Count > 0)
            {
                // Zero affected rows is only logged; the idea rows are deleted anyway.
                var effectRow = SemImgLinkEditor.ImageLinkQueries.DeleteByIdeaIds(dBIndex, allSelectSeniorIdeaId);
                if (effectRow <= 0) Diagnostics.AppLogger.Logger.Error("删除：百度反链资源  删除失败");
                BSEMIdeaList.Delete(dBIndex, allSelectSeniorIdeaId);
            }
            if (allSelectSeniorIdeaIdChild.Count > 0)
            {
                cmdSelectSeniorChild.WhereBuilder = SEMSeniorImgLink.IdeaId == allSelectSeniorIdeaIdChild.ToArray();
                var drSelectSeniorChild = cmdSelectSeniorChild.ExecuteDataReader(dBIndex);
                var updateCmd = new List<Command>();
                foreach (var item in drSelectSeniorChild.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var cmd = SemImgLinkEditor.ImageLinkQueries.CreateUpdateFromReader(item, (long)item[SEMSeniorImgLink.IdeaId]);
                    if (cmd != null)
                    {
                        updateCmd.Add(cmd);
                    }
                }
                if (updateCmd.Count > 0)
                {
                    Operation.ExecuteNonQuery(dBIndex, updateCmd.ToArray());
                }
            }
            // Tags are removed for every idea in the plan, not just for the image-link rows that
            // were deleted or restored above.
            BTag.DeleteTag(dBIndex, ideaIds, Model.ELocalMateriayType.SEMSeniorImgLink, true, null);
        }
    }
}
