using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using EditorTag = Prilarix.HuiChuan.ETagType;
using Prilarix.Common;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorSupreme
    {
        // DeletePlanIdeas: moved word for word from BSEMSeniorSupreme.CopyCut.cs.
        /// <summary>
        /// aPlanId selects the database and aPlanid filters the plan.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long aPlanId, long aPlanid, Progress aProgress)
        {
            int removeCount = 0;
            if (aProgress != null && aProgress.IsCancel) return;
            DBIndex source = DBKeyHelper.GetDBIndex(aPlanId);
            Command ideaCmd = IdeaList.Select(new SqlColumn[] { IdeaList.IdeaId });
            ideaCmd.WhereBuilder = new Where(IdeaList.PlanId) == aPlanid;
            DataReader dr0 = ideaCmd.ExecuteDataReader(source);
            List<long> ideaids = new List<long>();
            foreach (DataReaderItem dritem0 in dr0.Read())
            {
                ideaids.Add((long)dritem0[IdeaList.IdeaId]);
            }
            // The list is never null. An empty plan returns before any tags are touched.
            if (ideaids == null || ideaids.Count == 0)
            {
                return;
            }
            List<long> editorAdd = new List<long>();
            List<long> editorModify = new List<long>();
            Command noContent = SEMSeniorSupremeEditor.Select(new SqlColumn[] { SEMSeniorSupremeEditor.IdeaId, SEMSeniorSupremeEditor.EditorTag });
            noContent.WhereBuilder = new Where(SEMSeniorSupremeEditor.IdeaId) == ideaids.ToArray();
            DataReader dr = noContent.ExecuteDataReader(source);
            Command sel = IdeaList.Select(ExtraColumns.ToArray());
            sel.LeftJoin(SEMSeniorSupreme, new ColumnPair(IdeaList.IdeaId, SEMSeniorSupreme.IdeaId));
            foreach (DataReaderItem dritem in dr.Read())
            {
                if (null != aProgress && aProgress.IsCancel)
                {
                    return;
                }

                // Creatives whose editor tag is Normal have no local edits, so they are left
                // unchanged.
                if ((int)dritem[SEMSeniorSupremeEditor.EditorTag] == (int)EditorTag.Normal)
                {
                    continue;
                }
                if ((int)dritem[SEMSeniorSupremeEditor.EditorTag] == (int)EditorTag.Added)
                {
                    editorAdd.Add((long)dritem[SEMSeniorSupremeEditor.IdeaId]);
                }
                else
                {
                    editorModify.Add((long)dritem[SEMSeniorSupremeEditor.IdeaId]);
                }
            }
            //删除新增附加账号
            if (editorAdd.Count > 0)
            {
                // A delete that affects no rows is logged, but the list rows are still deleted
                // after it.
                int refCount = SemIdeaQueries.DeleteByIds(source, editorAdd);
                if (refCount <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(source, editorAdd);
                removeCount += refCount;
            }
            //删除修改附加账号
            if (editorModify.Count > 0)
            {
                sel.WhereBuilder = new Where(SEMSeniorSupreme.IdeaId) == editorModify.ToArray();
                DataReader selDr = sel.ExecuteDataReader(source);
                List<Command> upDelSql = new List<Command>();
                foreach (DataReaderItem drItem in selDr.Read())
                {
                    if (null != aProgress && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command delUp = SemIdeaQueries.BuildUpdateCommand(drItem, (long)drItem[SEMSeniorSupreme.IdeaId]);
                    // A creative for which no revert command can be built is skipped and does not
                    // add to removeCount.
                    if (null == delUp)
                    {
                        continue;
                    }

                    upDelSql.Add(delUp);
                    Interlocked.Increment(ref removeCount);
                }
                if (upDelSql.Count > 0)
                {
                    // All revert commands run together in one call.
                    Operation.ExecuteNonQuery(source, upDelSql.ToArray());
                }
            }
            // Tags are removed for every creative in the plan, including the Normal ones that were
            // skipped above.
            BTag.DeleteTag(source, ideaids, ELocalMateriayType.SEMSeniorSupreme, true, null);
        }
    }
}
