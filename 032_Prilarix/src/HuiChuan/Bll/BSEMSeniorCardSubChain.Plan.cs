using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using Diagnostics;
using SemCardSync;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorCardSubChain
    {
        // DeletePlanIdeas: moved word for word from BSEMSeniorCardSubChain.CopyCut.cs.
        /// <summary>
        /// Cleans up the plan's pending cards. Cards tagged Add are removed outright. Other edited
        /// cards are rewritten from their joined idea rows. Finally the card tags are cleared for
        /// every idea in the plan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long acc, long planId, Progress aProgress)
        {
            int _T = 0;
            if (aProgress != null && aProgress.IsCancel) return;

            DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(acc);

            var sel = IdeaList.Select(IdeaList.IdeaId);
            sel.WhereBuilder = IdeaList.PlanId == planId;
            var _DataReader = sel.ExecuteDataReader(_TargetIndex);
            List<long> _IdeaId = new List<long>();
            foreach (var item in _DataReader.Read())
            {
                _IdeaId.Add((long)item[IdeaList.IdeaId]);
            }

            // A plan with no ideas has nothing to clean up, and its tags are left as they are.
            if (_IdeaId == null || _IdeaId.Count == 0)
            {
                return;
            }

            List<long> _DeleteAddId = new List<long>();
            List<long> _UpdateId = new List<long>();

            var sel1 = SEMSeniorCardSubChainEditor.Select(SEMSeniorCardSubChainEditor.IdeaId, SEMSeniorCardSubChainEditor.EditorTag);
            sel1.WhereBuilder = SEMSeniorCardSubChainEditor.IdeaId == _IdeaId.ToArray();
            var _DataReader2 = sel1.ExecuteDataReader(_TargetIndex);

            var sel2 = IdeaList.Select(DetailColumns.ToArray());
            sel2.LeftJoin(SEMSeniorCardSubChain, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardSubChain.IdeaId));

            foreach (var item in _DataReader2.Read())
            {
                // Returning here on cancel also skips the tag cleanup at the end.
                if (aProgress != null && aProgress.IsCancel) return;

                var _EdTag = (int)item[SEMSeniorCardSubChainEditor.EditorTag];
                // Rows tagged Default are left alone.
                if (_EdTag != (int)Prilarix.HuiChuan.ETagType.Default)
                {
                    if (_EdTag == (int)Prilarix.HuiChuan.ETagType.Add)
                        _DeleteAddId.Add((long)item[SEMSeniorCardSubChainEditor.IdeaId]);
                    else
                        _UpdateId.Add((long)item[SEMSeniorCardSubChainEditor.IdeaId]);
                }
            }

            if (_DeleteAddId.Count > 0)
            {
                var rtn = CardSubChainQueries.DeleteByIdeaIds(_TargetIndex, _DeleteAddId);
                // A delete that removes no rows is logged, but the cleanup still goes on.
                if (rtn <= 0)
                {
                    AppLogger.Logger.Error("删除无效的新鲜物料小程序");
                }

                BSEMIdeaList.Delete(_TargetIndex, _DeleteAddId);

                _T += rtn;
            }

            if (_UpdateId.Count > 0)
            {
                // The same ids are read again through the idea-list join, so each update can be
                // built from the full row.
                sel2.WhereBuilder = SEMSeniorCardSubChain.IdeaId == _UpdateId.ToArray();
                var _C = sel2.ExecuteDataReader(_TargetIndex);

                List<Command> _Commands = new List<Command>();
                foreach (var item in _C.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    var _Cc = CardSubChainQueries.CreateUpdateFromRow(item, (long)item[SEMSeniorCardSubChain.IdeaId]);
                    // A null means the row produced no update, so it is neither sent nor counted.
                    if (_Cc != null)
                    {
                        _Commands.Add(_Cc);
                        Interlocked.Increment(ref _T);
                    }
                }
                if (_Commands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_TargetIndex, _Commands.ToArray());
                }
            }

            // Tags are cleared for all of the plan's ideas, including ones that had no pending
            // edit.
            BTag.DeleteTag(_TargetIndex, _IdeaId, ELocalMateriayType.SEMSeniorCardSubChain);
        }
    }
}
