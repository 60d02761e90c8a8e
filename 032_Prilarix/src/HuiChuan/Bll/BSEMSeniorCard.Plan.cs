using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemSeniorCards;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The per-plan re-add that the plan copy and move (BPlan.ReAddStates/.Migration) call and no piece holds, in the form of the
    // sibling families' (BSEMSeniorAtlas.ReAddIdeasByPlan, BSEMSeniorPanorama.DeleteByPlan) on the card's own queries.
    public partial class BSEMSeniorCard
    {
        /// <summary>
        /// The cards of a plan are written again under the target parents with new local ids, then the
        /// originals are deleted.
        /// </summary>
        internal static void DeleteAddByPlan(long accId, long planId, long targetGroupId, long targetPlanId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                var index = DBKeyHelper.GetDBIndex(accId);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(APICopyIdeaColumn);
                Command select = IdeaList.Select(columns.ToArray());
                select.InnerJoin(SEMSeniorCardEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardEditor.IdeaId));
                select.WhereBuilder = IdeaList.PlanId == planId;
                List<long> oldIds = new List<long>();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in select.ExecuteDataReader(index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) break;
                    oldIds.Add((long)item[SEMSeniorCardEditor.IdeaId]);
                    long newId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaDeleteAddByParent(commands, newId, targetGroupId, targetPlanId, item, SemCardQueries.CreateCardInsert, SemCardQueries.InsertTagRecord, (string)item[SEMSeniorCardEditor.Title], 10136);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(index, commands);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(index, commands);
                AddMaterialID.SetUUID(accId);
                if (aProgress != null && aProgress.IsCancel && oldIds.Count == 0) return;
                DeleteSEMSeniorCard(accId, oldIds, null);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(DeleteAddByPlan), ex);
            }
        }
    }
}
