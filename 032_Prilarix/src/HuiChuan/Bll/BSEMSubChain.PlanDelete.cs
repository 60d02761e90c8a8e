using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Threading;
using Prilarix.Common;
using QuaveNor.Ellanix;
using Prilarix.Data.V3.Ellanix;
using System.Threading.Tasks;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using SemSeniorEditorQueries;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSubChain
    {
        // DeleteSubChainIdeas: moved word for word from BSEMSubChain.CopyCut.cs.
        /// <summary>
        /// Clears the pending edits of every idea under one plan. Ideas marked 删除 are removed
        /// outright. Ideas with any other tag except 不选 are rewritten from the stored sub-link
        /// data. Tags are then dropped for every idea in the plan.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteSubChainIdeas(long acc, long planId, Progress aProgress)
        {
            int _DeleteNum = 0;
            if (aProgress != null && aProgress.IsCancel) return;

            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            var _SelectIdeaId = Prilarix.Data.V3.HuiChuan.IdeaList.Select(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId);

            // 1.查出计划下的创意
            _SelectIdeaId.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == planId;

            DataReader _DR = _SelectIdeaId.ExecuteDataReader(_Index);
            List<long> _IdeaDelete = new List<long>();

            foreach (DataReaderItem item in _DR.Read())
            {
                _IdeaDelete.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId]);
            }
            // A plan with no ideas returns before any select or tag delete.
            if (_IdeaDelete == null || _IdeaDelete.Count == 0) return;



            //2.分組待推廣,需軟刪除
            List<long> _MoveDelete = new List<long>();
            List<long> _MoveDelete1 = new List<long>();

            var _Select = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.Select(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.EditorTag);
            _Select.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId == _IdeaDelete.ToArray();
            DataReader _DR1 = _Select.ExecuteDataReader(_Index);

            // The join against SEMSeniorSubChain supplies the stored values that
            // BuildUpdateCommand uses to rewrite the edited rows.
            var leftCommand = Prilarix.Data.V3.HuiChuan.IdeaList.Select(TagColumns.ToArray());

            leftCommand.LeftJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorSubChain, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorSubChain.IdeaId));


            foreach (DataReaderItem item in _DR1.Read())
            {
                if (aProgress != null && aProgress.IsCancel) return;

                int _EditorTag = (int)item[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.EditorTag];

                // 不选 rows get no editor change, but their tags are still removed in the final
                // step.
                if (_EditorTag != (int)ESolehEditorType.不选)
                {
                    if (_EditorTag == (int)ESolehEditorType.删除)
                    {
                        _MoveDelete.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId]);
                    }
                    else
                    {
                        _MoveDelete1.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChainEditor.IdeaId]);
                    }
                }
            }

            if (_MoveDelete.Count > 0)
            {
                int num = SemSeniorEditorCommands.DeleteByIds(_Index, _MoveDelete);
                // A delete that affects no rows is logged but does not stop the idea-list delete
                // or the later steps.
                if (num <= 0) AppLogger.Logger.Error(ELogName.删除方案 + ELogName.方案未删除物料 + "15:17");
                BSEMIdeaList.Delete(_Index, _MoveDelete);//刪掉計劃列表裡的數據
                _DeleteNum += num;
            }


            if (_MoveDelete1.Count > 0)
            {
                leftCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChain.IdeaId == _MoveDelete1.ToArray();
                DataReader _DeleteDR = leftCommand.ExecuteDataReader(_Index);

                List<Command> _Comm = new List<Command>();

                foreach (DataReaderItem item in _DeleteDR.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    var com = SemSeniorEditorCommands.BuildUpdateCommand(item, (long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorSubChain.IdeaId]);
                    // BuildUpdateCommand may return null for a row, and such a row is neither
                    // updated nor counted.
                    if (com != null)
                    {
                        _Comm.Add(com);
                        Interlocked.Increment(ref _DeleteNum);
                    }
                }
                // All rewrites run in one call, and only when at least one command was built.
                if (_Comm.Count > 0) Operation.ExecuteNonQuery(_Index, _Comm.ToArray());
            }

            //3.去除此物料标签
            BTag.DeleteTag(_Index, _IdeaDelete, ELocalMateriayType.SEMSubChain, true, null);
        }
    }
}
