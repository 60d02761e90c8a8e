using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorServerBook
    {
        // DeletePlanIdeas: moved word for word from BSEMSeniorServerBook.CopyCut.cs.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeletePlanIdeas(long key, long planId, Progress aProgress)
        {
            int _SuccessCount = 0;

            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }

            var _Index = DBKeyHelper.GetDBIndex(key);

            var _IdeaIDSelectCommand = IdeaList.Select(IdeaList.IdeaId);
            _IdeaIDSelectCommand.WhereBuilder = IdeaList.PlanId == planId;

            var _DataReaderIdeaID = _IdeaIDSelectCommand.ExecuteDataReader(_Index);

            var ListIDEAId = new List<long>();

            foreach (var item2 in _DataReaderIdeaID.Read())
            {
                ListIDEAId.Add((long)item2[IdeaList.IdeaId]);
            }

            // A plan with no ideas returns before any editor or tag query is run.
            if (ListIDEAId == null || ListIDEAId.Count == 0) { return; }

            var _DeleteAddId = new List<long>();
            var _UpdateId = new List<long>();

            var editAddServerBookSelectCommand = SEMSeniorServerBookEditor.Select(SEMSeniorServerBookEditor.IdeaId, SEMSeniorServerBookEditor.EditorTag);
            editAddServerBookSelectCommand.WhereBuilder = SEMSeniorServerBookEditor.IdeaId == ListIDEAId.ToArray();
            var _DataReader = editAddServerBookSelectCommand.ExecuteDataReader(_Index);

            var selectCommand = IdeaList.Select(SummaryColumns.ToArray());
            selectCommand.LeftJoin(SEMSeniorServerBook, new ColumnPair(IdeaList.IdeaId, SEMSeniorServerBook.IdeaId));

            foreach (var item in _DataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                if ((int)item[SEMSeniorServerBookEditor.EditorTag] != 0)
                {
                    if ((int)item[SEMSeniorServerBookEditor.EditorTag] == 1)
                    {
                        _DeleteAddId.Add((long)item[SEMSeniorServerBookEditor.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)item[SEMSeniorServerBookEditor.IdeaId]);
                    }
                }
            }

            if (_DeleteAddId.Count > 0)
            {
                var deleteCount = CommandFactories2.SemBookCommands.DeleteIdeasByIds(_Index, _DeleteAddId);

                // When the delete affects zero rows, the failure is logged and processing
                // continues.
                if (deleteCount <= 0)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }

                BSEMIdeaList.Delete(_Index, _DeleteAddId);

                _SuccessCount += deleteCount;
            }

            if (_UpdateId.Count > 0)
            {
                selectCommand.WhereBuilder = SEMSeniorServerBook.IdeaId == _UpdateId.ToArray();

                var _DataReaderIdeaID1 = selectCommand.ExecuteDataReader(_Index);

                var commandList = new List<Command>();

                foreach (var item1 in _DataReaderIdeaID1.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    var command = CommandFactories2.SemBookCommands.CreateIdeaUpdateFromBook(item1, (long)item1[SEMSeniorServerBook.IdeaId]);

                    // A null update command means that row has nothing to roll back, so it is not
                    // counted.
                    if (command != null)
                    {
                        commandList.Add(command);

                        Interlocked.Increment(ref _SuccessCount);
                    }
                }

                if (commandList.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, commandList.ToArray());
                }
            }

            // Tags are removed for every idea in the plan, including ideas whose EditorTag was 0.
            BTag.DeleteTag(_Index, ListIDEAId, ELocalMateriayType.SEMSeniorServerBook, true, null);
        }
    }
}
