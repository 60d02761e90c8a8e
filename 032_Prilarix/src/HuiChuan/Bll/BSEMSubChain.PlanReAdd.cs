using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using SemSeniorEditorQueries;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSubChain
    {
        // ReAddIdeasForPlan: moved word for word from BSEMSubChain.cs.
        /// <summary>
        /// Moves every editor component of a plan under a new parent plan and group. New copies are
        /// inserted first, and the old ids are deleted only after every insert batch has run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReAddIdeasForPlan(long accId, long planId, long parentPlanId, long parentGroupId, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);

                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(ideaColumns);
                // Mended: BSEMSubChain.cs's KeyDataColumns names another version's columns (QianDaoPlanId, Relative*);
                // ExtraColumns (.ColumnSets) holds the editor columns SemSeniorEditorCommands.BuildInsertForIdea reads.
                _NeedColumn.AddRange(ExtraColumns);
                // The inner join limits the plan's ideas to those that also have a sub-chain
                // editor row.
                Command command = HuiChuan.IdeaList.Select(_NeedColumn.ToArray());
                command.InnerJoin(HuiChuan.SEMSeniorSubChainEditor,
                    new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorSubChainEditor.IdeaId));
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;

                List<long> IDs = new List<long>();
                DataReader dataReader = command.ExecuteDataReader(_Index);
                List<Command> _CommandList = new List<Command>();
                foreach (DataReaderItem data in dataReader.Read())
                {
                    // A cancel stops reading; the rows already queued are still flushed below and
                    // their originals deleted.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }

                    IDs.Add(data[HuiChuan.SEMSeniorSubChainEditor.IdeaId]);
                    long _addid_jihuaId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    string title = (string)data[HuiChuan.SEMSeniorSubChainEditor.Title];
                    // Each old row is queued for insert under the new parent with a freshly
                    // allocated id. The old id is kept in IDs for the delete that follows.
                    BCommandHelper.IdeaDeleteAddByParent(_CommandList, _addid_jihuaId, parentPlanId, parentGroupId,
                        data,
                        SemSeniorEditorCommands.BuildInsertForIdea,
                        SemSeniorEditorCommands.InsertTag, title, 10144);

                    if (_CommandList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                        _CommandList.Clear();
                    }
                }

                // The remaining commands are flushed without progress, so this method only reports
                // cancellation through the checks made before each row.
                BCommandHelper.ExCommandNoProgress(_Index, _CommandList);
                // The id counter is saved after all new ids have been taken.
                AddMaterialID.SetUUID(accId);
                // A cancel stops here only when nothing was copied; otherwise the originals of the
                // copies written are deleted.
                if (aProgress != null && aProgress.IsCancel && IDs.Count == 0)
                {
                    return;
                }
                // No progress object is passed to this delete, so it cannot be cancelled once it
                // starts.
                DeleteSeniorSubChain(accId, IDs);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        // DeleteSeniorSubChain: the delete the re-add ends with. The family's own (BSEMSubChain.cs, out) stands on another version's API
        // (DeleteState of .EditWorkers, KeyDataColumns, WarpErrorHelper), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
        public static int DeleteSeniorSubChain(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor, ELocalMateriayType.SEMSubChain, nameof(DeleteSeniorSubChain), aProgress);
    }
}
