using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using SemEditorData;
using EditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorProductDetails
    {
        // DeleteIdeasByPlan: moved word for word from BSEMSeniorProductDetails.cs.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteIdeasByPlan(long acc, long _PlanId, long newPlanId, long newUnitId, Prilarix.Common.Progress aProgress)
        {
            try
            {
                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();//需要查找的列
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(DeleteColumns);

                Command mCommand = Data.V3.HuiChuan.IdeaList.Select(_NeedColumns.ToArray());

                mCommand.InnerJoin(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor, new ColumnPair(Data.V3.HuiChuan.IdeaList.IdeaId, Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId));

                mCommand.WhereBuilder = Data.V3.HuiChuan.IdeaList.PlanId == _PlanId;
                // Ids are collected first and deleted only after the rebuilt creatives are
                // written, so the original rows still exist while their copies are built from
                // them.
                List<long> mNeedDeleteIds = new List<long>();//需要删除的id集合，从编辑器删除后再调用内部删除方法删除单元及下属关联，防止先删除单元导致的原行为未重建问题
                var mDataReader = mCommand.ExecuteDataReader(_Index);
                List<Command> command = new List<Command>();//影响的语句集合
                foreach (var item in mDataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each source creative is recorded for deletion before its copy is queued, so
                    // a creative whose copy is queued is also in the later delete list.
                    mNeedDeleteIds.Add((long)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId]);

                    // Each copy gets a fresh local creative id; the rebuilt creative is attached
                    // to newPlanId and newUnitId rather than the original parent.
                    long _ideaId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string title = (string)item[Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Title];
                    BCommandHelper.IdeaDeleteAddByParent(command, _ideaId, newPlanId, newUnitId, item,
                                            EditorQueries.BuildEditorInsertFromReader,
                                            EditorQueries.BuildTagInsertCommand,
                                             title, (int)ETemplateType.SEMSeniorProductDetails);
                    //控制每次条数，防止内存大量接近上限导致程序崩溃
                    if (command.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(_Index, command);
                        command.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(_Index, command);

                // Persists the local id counter after new creative ids were drawn above, so later
                // calls do not hand out the same ids again.
                AddMaterialID.SetUUID(acc);

                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // Runs without a progress object, so this final delete cannot be cancelled once it
                // starts and reports no progress.
                DeleteSEMSeniorProductDetails(acc, mNeedDeleteIds);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("60212", ex);
            }
        }

        // DeleteSEMSeniorProductDetails: the delete the re-add ends with. The family's own (BSEMSeniorProductDetails.cs, out) stands on another version's API
        // (BCommandIsNeedRun, the DeleteCommand/DeleteCommandNoFilter list extensions), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
        public static int DeleteSEMSeniorProductDetails(long acc, List<long> list, Progress aProgress = null)
            => SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorProductDetailsEditor, ELocalMateriayType.SEMSeniorProductDetails, "60208", aProgress);
    }
}
