using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using SemBannerData;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorNebulaBanner
    {
        // DeletePlanIdeas: moved word for word from BSEMSeniorNebulaBanner.CopyCut.cs.
        internal static void DeletePlanIdeas(long aAccount, long aPlanId, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }

            DBIndex index = DBKeyHelper.GetDBIndex(aAccount);

            Command planIdCommand = HuiChuan.IdeaList.Select(new SqlColumn[] { HuiChuan.IdeaList.IdeaId });
            planIdCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == aPlanId;
            DataReader planIdReader = planIdCommand.ExecuteDataReader(index);

            List<long> planIdList = new List<long>();
            foreach (var idealistDataReaderItem in planIdReader.Read())
            {
                planIdList.Add((long)idealistDataReaderItem[HuiChuan.IdeaList.IdeaId]);
            }

            // A plan with no ideas returns here, before any editor lookup or tag deletion.
            if (planIdList == null || planIdList.Count == 0)
            {
                return;
            }

            List<long> addIds = new List<long>();
            List<long> updateIds = new List<long>();
            Command editorCommand = HuiChuan.SEMSeniorNebulaBannerEditor.Select(new SqlColumn[] { HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId, HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag });
            editorCommand.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == planIdList.ToArray();
            DataReader editorReader = editorCommand.ExecuteDataReader(index);

            Command ideaCommand = HuiChuan.IdeaList.Select(IdeaSelectColumns.ToArray());
            // The restore query pairs each idea-list row with its banner row by IdeaId. The filter
            // at line 327 then limits it to the updated ids.
            ideaCommand.LeftJoin(HuiChuan.SEMSeniorNebulaBanner, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNebulaBanner.IdeaId) });

            foreach (var editorItem in editorReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // An EditorTag of 0 means the creative is unchanged and is left alone. A value of
                // 1 marks a locally added creative, which is deleted. Any other non-zero value is
                // restored from the banner table below.
                if ((int)editorItem[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] != 0)
                {
                    if ((int)editorItem[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] == 1)
                    {
                        addIds.Add((long)editorItem[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long)editorItem[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId]);
                    }
                }
            }

            if (addIds.Count > 0)
            {
                int deleted = SemBannerRepository.DeleteByIds(index, addIds);
                if (deleted <= 0)
                {
                    // A failed delete of added banners is only logged. The idea-list rows below
                    // are still deleted.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }

                BSEMIdeaList.Delete(index, addIds);
            }

            if (updateIds.Count > 0)
            {
                ideaCommand.WhereBuilder = HuiChuan.SEMSeniorNebulaBanner.IdeaId == updateIds.ToArray();
                DataReader ideaReader = ideaCommand.ExecuteDataReader(index);
                List<Command> commands = new List<Command>();
                foreach (var idealistDataReaderItem in ideaReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var command = SemBannerRepository.CreateBannerUpdate(idealistDataReaderItem,
                        (long)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBanner.IdeaId]);
                    // CreateBannerUpdate may return null. Such rows are skipped rather than sent
                    // as empty commands.
                    if (command != null)
                    {
                        commands.Add(command);
                    }
                }

                if (commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(index, commands.ToArray());
                }
            }

            //删除指定创意计划ID的Tag
            BTag.DeleteTag(index, planIdList, ELocalMateriayType.SEMSeniorNebulaBanner, true);
        }
    }
}
