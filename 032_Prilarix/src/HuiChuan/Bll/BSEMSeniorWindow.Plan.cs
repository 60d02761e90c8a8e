using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using SemSeniorWindowSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan delete that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs), moved word for word from
    // BSEMSeniorWindow.MultiRestore.cs, which stays out (README).
    public partial class BSEMSeniorWindow
    {
        /// <summary>
        /// 批量删除创意信息
        /// </summary>
        /// <param name="aAccount">账户Id</param>
        /// <param name="aPlanId">计划Id</param>
        /// <param name="aProgress">进度条</param>
        internal static void DeletePlanIdeas(long aAccount, long aPlanId, Progress aProgress)
        {
            int aCount = 0;
            // A cancel before any work starts leaves the plan untouched.
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            DBIndex aDBIndex = DBKeyHelper.GetDBIndex(aAccount);

            Command aIdeaIDCommand = IdeaList.Select(IdeaList.IdeaId);
            aIdeaIDCommand.WhereBuilder = IdeaList.PlanId == aPlanId;
            DataReader aIdeaIDReader = aIdeaIDCommand.ExecuteDataReader(aDBIndex);
            //计划下所有创意Id
            List<long> _AllSEMSeniorWindowId = new List<long>();
            // Collects every creative id under the plan; if there are none, the method returns
            // without touching the editor or tag tables.
            foreach (var item in aIdeaIDReader.Read())
            {
                _AllSEMSeniorWindowId.Add((long)item[IdeaList.IdeaId]);
            }
            if (_AllSEMSeniorWindowId == null || _AllSEMSeniorWindowId.Count == 0)
            {
                return;
            }
            List<long> aDeleteLocalVideo = new List<long>();
            List<long> aDeleteOfficalVideo = new List<long>();
            Command _SEMSeniorEditor = SEMSeniorWindowEditor.Select(SEMSeniorWindowEditor.IdeaId,
                                                                    SEMSeniorWindowEditor.EditorTag);
            _SEMSeniorEditor.WhereBuilder = SEMSeniorWindowEditor.IdeaId == _AllSEMSeniorWindowId.ToArray();
            DataReader _SEMSeniorEditorReader = _SEMSeniorEditor.ExecuteDataReader(aDBIndex);

            Command aSelectCommand = IdeaList.Select(DetailColumns.ToArray());

            //创意
            aSelectCommand.LeftJoin(SEMSeniorWindow,
                        new ColumnPair(IdeaList.IdeaId, SEMSeniorWindow.IdeaId));
            // Creatives already tagged Delete are skipped. Locally added ones (tag Add) have never
            // been synced and can simply be removed. All others are kept and marked through update
            // commands.
            foreach (DataReaderItem _SEMSeniorReaderItem in _SEMSeniorEditorReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // A creative with no editor row is not returned by this reader, so it falls into
                // neither list; its tags are still deleted at the end.
                if ((int)_SEMSeniorReaderItem[SEMSeniorWindowEditor.EditorTag] != (int)Prilarix.HuiChuan.ETagType.Delete)
                {
                    if ((int)_SEMSeniorReaderItem[SEMSeniorWindowEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Add)
                    {
                        aDeleteLocalVideo.Add((long)_SEMSeniorReaderItem[SEMSeniorWindowEditor.IdeaId]);
                    }
                    else
                    {
                        aDeleteOfficalVideo.Add((long)_SEMSeniorReaderItem[SEMSeniorWindowEditor.IdeaId]);
                    }
                }
            }
            //删除本地新增数据
            if (aDeleteLocalVideo.Count > 0)
            {
                int num = SemSeniorWindowCommands.DeleteIdeasByIds(aDBIndex, aDeleteLocalVideo);
                // A count of zero or less is logged but does not stop the rest of the deletion.
                if (num <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(aDBIndex, aDeleteLocalVideo);
                aCount += num;
            }
            if (aDeleteOfficalVideo.Count > 0)
            {
                // The select and left join built above are only run here, for creatives that must
                // be marked rather than removed.
                aSelectCommand.WhereBuilder = SEMSeniorWindow.IdeaId == aDeleteOfficalVideo.ToArray();
                DataReader aSEMSeniorWindowReader = aSelectCommand.ExecuteDataReader(aDBIndex);
                List<Command> aCommands = new List<Command>();
                foreach (var item in aSEMSeniorWindowReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A null command adds nothing and does not raise the count.
                    Command aCommand = SemSeniorWindowCommands.CreateUpdateIdeaCommand(item, (long)item[SEMSeniorWindow.IdeaId]);
                    if (aCommand != null)
                    {
                        aCommands.Add(aCommand);
                        Interlocked.Increment(ref aCount);
                    }
                }
                if (aCommands.Count > 0)
                {
                    // All update commands are executed in one call.
                    Operation.ExecuteNonQuery(aDBIndex, aCommands.ToArray());
                }
            }
            //删除创意标签
            BTag.DeleteTag(aDBIndex, _AllSEMSeniorWindowId, ELocalMateriayType.SEMSeniorWindow, true, null);
        }
    }
}
