using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemArticleSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorArticleDetails
    {
        // DeleteAndReAddByPlan: moved word for word from BSEMSeniorArticleDetails.cs.
        //删除重建
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteAndReAddByPlan(long acc, long aPlanId, long _MyGoalsIds,
          long MarPid, Progress _Progress)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> Mids = new List<SqlColumn>();
                Mids.AddRange(ArticleColumns);
                Mids.AddRange(ExtraSelectColumns);
                Command SelectCommand = HuiChuan.IdeaList.Select(Mids.ToArray());

                SelectCommand.InnerJoin(
                    HuiChuan.SEMSeniorArticleDetailsEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId));

                SelectCommand.Where(HuiChuan.IdeaList.PlanId == aPlanId);
                List<long> aIds = new List<long>();
                DataReader SelectLis = SelectCommand.ExecuteDataReader(_Index);
                List<Command> myMCommands = new List<Command>();
                foreach (var item in SelectLis.Read())
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }
                    // The old id is kept so the originals can be deleted after every copy has been
                    // queued and written.
                    aIds.Add((long)item[HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId]);
                    // Each copy gets a new local id while the other values are taken from the
                    // selected row.
                    long ID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string mTitle = (string)item[HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                    BCommandHelper.IdeaDeleteAddByParent(myMCommands, ID,
                         _MyGoalsIds, MarPid, item, SemArticleQueries.InsertArticleCommand,
                        SemArticleQueries.InsertTagRecord, mTitle, 10130);

                    if (myMCommands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_Index, myMCommands);
                        myMCommands.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(_Index, myMCommands);
                // Runs after all copies are written so the id source is updated once for the whole
                // plan.
                AddMaterialID.SetUUID(acc);


                // Cancelling here keeps the new copies and leaves the originals in place.
                if (_Progress != null && _Progress.IsCancel)
                {
                    return;
                }
                // Deleting only after the copies exist means a failure during copying never loses
                // the originals.
                DeleteSEMSeniorArticleDetails(acc, aIds);

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(120, ex);

            }
        }

        // DeleteSEMSeniorArticleDetails: the delete the re-add ends with. The family's own (BSEMSeniorArticleDetails.cs, out) stands on another version's API
        // (IsDelete/GmtModified columns, OpType, STR, IdeaDeleteUpdataByParent), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
        public static int DeleteSEMSeniorArticleDetails(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor, ELocalMateriayType.SEMSeniorArticleDetails, nameof(DeleteSEMSeniorArticleDetails), aProgress);
    }
}
