using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.SDKV3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using System.Collections.Concurrent;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSenitorLabeltext
    {
        // UpdateIdeaIdToDelete: moved word for word from BSEMSenitorLabeltext.CopyCut.cs.
        /// <summary>
        /// 修改创意 编辑状态为 删除
        /// </summary>
        /// <param name="Acc"></param>
        /// <param name="planId"></param>
        internal static void UpdateIdeaIdToDelete(long Acc, long planId, Progress aProgress)
        {
            int _Count = 0;
            if (aProgress != null && aProgress.IsCancel) { return; }
            var aDBIndex = DBKeyHelper.GetDBIndex(Acc);


            // Every idea listed under the plan is collected first, whatever its editor state.
            Command aIdeaListCommand = IdeaList.Select(IdeaList.IdeaId);
            aIdeaListCommand.WhereBuilder = IdeaList.PlanId == planId;
            var aIdeaListReader = aIdeaListCommand.ExecuteDataReader(aDBIndex);

            List<long> aIdeaIds = new List<long>();
            foreach (var aIdeaListItem in aIdeaListReader.Read())
            {
                aIdeaIds.Add((long)aIdeaListItem[IdeaList.IdeaId]);
            }
            // A plan with no ideas leaves nothing to roll back, so no editor or tag work is done.
            if (aIdeaIds == null || aIdeaIds.Count == 0)
            {
                return;
            }

            List<long> _Insert = new List<long>();
            List<long> _Update = new List<long>();
            Command aEditrCommand = SEMSenitorLabeltextEditor.Select(SEMSenitorLabeltextEditor.IdeaId, SEMSenitorLabeltextEditor.EditorTag);
            aEditrCommand.WhereBuilder = (SEMSenitorLabeltextEditor.IdeaId == aIdeaIds.ToArray());
            DataReader aEditorReader = aEditrCommand.ExecuteDataReader(aDBIndex);


            // This select is built before the loop but used only if some ideas were edited rather
            // than newly added.
            Command Editor = IdeaList.Select(IdeaOnlyColumns.ToArray());
            Editor.LeftJoin(SEMSenitorLabeltext, new ColumnPair(IdeaList.IdeaId, SEMSenitorLabeltext.IdeaId));

            foreach (var aEditorItem in aEditorReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                // Editor tag 0 means no local edit, and those ideas are left alone. Tag 1 means
                // the idea was only added locally, so it is deleted outright. Any other non-zero
                // tag is restored from the stored values.
                if ((int)aEditorItem[SEMSenitorLabeltextEditor.EditorTag] != 0)
                {
                    if ((int)aEditorItem[SEMSenitorLabeltextEditor.EditorTag] == 1)
                    {
                        _Insert.Add((long)aEditorItem[SEMSenitorLabeltextEditor.IdeaId]);
                    }
                    else
                    {
                        _Update.Add((long)aEditorItem[SEMSenitorLabeltextEditor.IdeaId]);
                    }
                }

            }

            if (_Insert.Count > 0)
            {
                // A return of zero or less is logged as an error, but the idea-list delete still
                // runs.
                int aDeleteRow = IdeaQueryBuilder.DeleteIdeas(aDBIndex, _Insert);
                if (aDeleteRow <= 0)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                }
                BSEMIdeaList.Delete(aDBIndex, _Insert);
                _Count += aDeleteRow;
            }

            if (_Update.Count > 0)
            {

                // Only edited ideas are reread, joined so their stored values can rebuild an
                // update.
                Editor.WhereBuilder = (SEMSenitorLabeltext.IdeaId == _Update.ToArray());
                var aUpdateReader = Editor.ExecuteDataReader(aDBIndex);

                List<Command> _ExCommand = new List<Command>();
                foreach (var aEditorItem in aUpdateReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var UpdatecCommand = IdeaQueryBuilder.CreateUpdateIdeaCommand(aEditorItem, (long)aEditorItem[SEMSenitorLabeltext.IdeaId]);
                    // A null command means no update could be built for that idea. It is skipped
                    // and not counted.
                    if (UpdatecCommand != null)
                    {
                        _ExCommand.Add(UpdatecCommand);
                        System.Threading.Interlocked.Increment(ref _Count);
                    }

                }
                if (_ExCommand.Count > 0)
                {
                    // All restore updates run together in one call.
                    Operation.ExecuteNonQuery(aDBIndex, _ExCommand.ToArray());
                }
            }
            // Tags of this material type are deleted for every idea in the plan, including those
            // with editor tag 0.
            BTag.DeleteTag(aDBIndex, aIdeaIds, ELocalMateriayType.SEMSeniorLabeltext);
        }
    }
}
