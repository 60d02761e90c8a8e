/*
 * Creates, bulk-edits and copies promotion ideas for an account. Each new idea is written as three
 * rows: one in the editor table, one in the idea list table and one tag row. Every entry point
 * gets a table index from the account ID through DBKeyHelper.GetTableIndex and gathers Command
 * objects in a list. That list goes to BTag.ExequteCommand with 10000 inside the loop and again
 * with 0 after it. The edit and add methods return the plan and group IDs they touched, with
 * duplicates removed, through out lists. UpdataTabsEditor, Add, CopyIdeas and PasteToTarget log
 * exceptions rather than throwing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Prilarix.Data.V3;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using System.Data;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using System.Runtime.CompilerServices;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Helper;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// 修改推广创意
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aProgress"></param>
        /// <param name="isExselect"></param>
        /// <param name="groupid"></param>
        /// <param name="planid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataTabsEditor(long accId, Prilarix.Data.V3.Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupid, out List<long> planid)
        {
            // The out lists are set before the try block, so a caller gets empty lists rather than
            // unset ones on cancellation or on a caught exception.
            groupid = new List<long>();
            planid = new List<long>();
            try
            {
                var plan = new List<long>();
                var group = new List<long>();
                // The explicit cancel checks treat a null Progress as not cancelled.
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                var valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                DBIndex index = DBKeyHelper.GetTableIndex(0, accId);
                int i = 0;
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                // The select is limited to the one column being edited and to the ideas picked by
                // isExselect, and each row it returns becomes one update.
                Command Select = GetUpdateSelectCommand(new List<SqlColumn> { (SqlColumn)aColumn }, accId, isExselect);
                var commands = new List<Command>();
                int count = 0;
                // Each row is read in the callback. Its IdeaId becomes the WHERE of a single-row
                // update that sets aColumn to aValue, and its plan and group IDs are recorded for
                // the caller.
                Select.ExecuteDataReader(index, e =>
                {
                    try
                    {
                        long valueId = e[Prilarix.Data.V3.Sem.Idea.IdeaId];
                        Command UpdateCommand = IdeaEditor.Update();
                        UpdateCommand.Parameters.Add((SqlColumn)aColumn, aValue, false);
                        UpdateCommand.WhereBuilder = IdeaEditor.IdeaId == valueId;
                        plan.Add(e.GetLong(IdeaList.PlanId));
                        group.Add(e.GetLong(IdeaList.GroupId));
                        commands.Add(UpdateCommand);
                        BTag.Report(aProgress, "推广创意", ref count, 0);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Logger.DDD.Error("推广计划编辑方法传入数据类型错误", ex);
                        return false;
                    }
                }, 10000, true);
                // Updates are gathered during the read and handed over only after the reader has
                // finished.
                BTag.ExequteCommand(commands, index, 0);
                BTag.Report(aProgress, XNije7uAyV, ref count, 0);
                groupid.AddRange(group);
                // Distinct keeps the first occurrence in order, so groups [3, 3, 7] from three
                // edited ideas come back as [3, 7].
                groupid = groupid.Distinct().ToList();
                planid.AddRange(plan);
                planid = planid.Distinct().ToList();
                return i;
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("推广创意编辑方法传入数据类型错误", ex);
                return 0;
            }
        }


        /// <summary>
        /// 增加推广创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aValues"></param>
        /// <param name="_aProgress"></param>
        /// <param name="planid"></param>
        /// <param name="groupid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(long acc, IEnumerable<MIdea> aValues, Progress _aProgress, out List<long> planid, out List<long> groupid)
        {
            planid = new List<long>();
            groupid = new List<long>();
            try
            {
                var beforePlanid = new List<long>();
                var beforeGroupid = new List<long>();
                if (_aProgress != null && _aProgress.IsCancel)
                { return false; }
                DBIndex index = DBKeyHelper.GetTableIndex(0, acc);
                List<Command> commands = new List<Command>();
                int i = 0;
                foreach (MIdea aValue in aValues)
                {
                    // Report receives the running counter by ref. If it returns false, the method
                    // stops with false before reaching the call after the loop, so that call never
                    // receives the commands gathered so far.
                    if (!BTag.Report(_aProgress, "推广创意", ref i, 0))
                    { return false; }
                    // Each idea gets a fresh local ID of the Idea material type. The same ID keys
                    // its editor row, list row and tag row.
                    long _id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    string _localStatus = "";
                    // Only the two destination URLs are validated here. The result is turned into
                    // the local status string stored on the new row.
                    Dictionary<Prilarix.Data.V3.Column, object> values = new Dictionary<Prilarix.Data.V3.Column, object>();
                    values.Add(IdeaEditor.PcDestinationUrl, aValue.VisitUrl);
                    values.Add(IdeaEditor.MobileDestinationUrl, aValue.MobileDestinationUrl);

                    _localStatus = GetLocalStatusString(IdeaValid.ValidColumns(values, acc));
                    // Besides the user's text, URLs, pause flag and mini program URL, the editor
                    // row stores fixed values: Tag 1, template 0, and the effect status for the
                    // idea material type.
                    commands.Add(IdeaEditor.Insert(IdeaEditor.IdeaId == _id, IdeaEditor.Title == aValue.IdeaTitle, IdeaEditor.Description1 == aValue.Desc1, IdeaEditor.Description2 == aValue.Desc2, IdeaEditor.PcDestinationUrl == aValue.VisitUrl,
                    IdeaEditor.MobileDestinationUrl == aValue.MobileDestinationUrl, IdeaEditor.Pause == (short)aValue.Pause, IdeaEditor.Tag == (short)1, IdeaEditor.IdeaTemplateId == 0,
                    IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.创意),
                    IdeaEditor.MiniProgramUrl == aValue.miniProgramUrl,
                    IdeaEditor.LocalStatus == _localStatus));
                    // Zero or negative plan or group IDs are not reported back to the caller, but
                    // they are still written into the list and tag rows below.
                    if (aValue.PlanId > 0)
                    {
                        beforePlanid.Add(aValue.PlanId);
                    }
                    if (aValue.GroupId > 0)
                    {
                        beforeGroupid.Add(aValue.GroupId);
                    }
                    commands.Add(BIdeaList.InsertCommand(_id, aValue.GroupId, aValue.PlanId, aValue.IdeaTitle, aValue.Desc1, aValue.Desc2, 0));
                    commands.Add(Tag.Insert(BTag.GetParameter(_id, aValue.GroupId, aValue.PlanId, ETagType.Add, ELocalMateriayType.Idea, null, null)));
                    // The same commands list is handed over with 10000 on every pass through the
                    // loop.
                    if (BTag.ExequteCommand(commands, index, 10000))
                    {
                        beforePlanid = beforePlanid.Distinct().ToList();
                        beforeGroupid = beforeGroupid.Distinct().ToList();
                    }
                }
                // The list is handed over once more with 0 after the loop, so commands left in it
                // after the last in-loop call are passed on.
                BTag.ExequteCommand(commands, index, 0);
                planid.AddRange(beforePlanid.Distinct().ToList());
                groupid.AddRange(beforeGroupid.Distinct().ToList());
                return true;
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("新增推广创意过程出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 推广创意粘贴
        /// </summary>
        /// <param name="_Progress"></param>
        /// <param name="aTargetAcc"></param>
        /// <param name="targetPlans"></param>
        /// <param name="editType"></param>
        /// <param name="sourceDic"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
        {
            // Copy and Cut each go to their own routine. Any other CopyCutPasteType falls through
            // the switch and does nothing.
            switch (editType)
            {
                case CopyCutPasteType.Copy:
                    CopyIdeas(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
                case CopyCutPasteType.Cut:
                    PasteIdeas(_Progress, aTargetAcc, targetPlans, sourceDic);
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyIdeas(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic)
        {
            try
            {
                if (_Progress != null && _Progress.IsCancel)
                { return; }
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
                // sourceDic maps a source account to the idea IDs chosen in it. Each account is
                // read from its own table index.
                foreach (var sourceAcc in sourceDic.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetTableIndex(0, sourceAcc);
                    // All columns in mAllColumn are selected so that PasteToTarget can rebuild a
                    // full editor row from each source row.
                    Command commond = IdeaEditor.Select(mAllColumn.ToArray());
                    commond.WhereBuilder = IdeaEditor.IdeaId == sourceDic[sourceAcc].ToArray();
                    int i = 0;
                    commond.ExecuteDataReader(_SourceIndex, ev =>
                    {
                        // Each source row is copied under every target group. CopyIdeas does not
                        // pass localStatus or aSourceAcc, so PasteToTarget uses their defaults.
                        PasteToTarget(aTargetAcc, ev, targetPlans);
                        BTag.Report(_Progress, XNije7uAyV, ref i, 0);
                        return true;
                    }, 10000, true);
                }
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("粘贴失败", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PasteToTarget(long aTargetAcc, DataReaderItem e, Dictionary<long, List<long>> targetPlans, string localStatus = "", long aSourceAcc = 0L)
        {
            try
            {
                // IsSameAccount is true only when aSourceAcc equals aTargetAcc, and it is passed
                // on to BIdeaEditor.GetEditorInsertParameter.
                bool IsSameAccount = true;
                if (aSourceAcc != aTargetAcc)
                {
                    IsSameAccount = false;
                }
                DBIndex _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
                // targetPlans maps a plan ID to its target group IDs. With {5: [11, 12], 6: []},
                // plan 6 is skipped and the source idea is inserted twice under plan 5, once for
                // each group, with two new IDs.
                foreach (long _TargetPlanId in targetPlans.Keys)
                {
                    // A new commands list is started for each target plan, and the list is also
                    // handed over with 0 after that plan's groups are done.
                    List<Command> commands = new List<Command>();
                    if (targetPlans[_TargetPlanId] == null || targetPlans[_TargetPlanId].Count == 0)
                    { continue; }
                    foreach (long _TargetGroupId in targetPlans[_TargetPlanId])
                    {
                        long _IdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        // Title, descriptions, local status and repeat tag come from the source
                        // row. Only the ID, group and plan are new.
                        Command commandInsert1 = IdeaEditor.Insert(BIdeaEditor.GetEditorInsertParameter(e, _IdeaId, localStatus, IsSameAccount));
                        commands.Add(commandInsert1);
                        Command commandInsert2 = BIdeaList.InsertCommand(_IdeaId, _TargetGroupId, _TargetPlanId, (string)e[IdeaEditor.Title], (string)e[IdeaEditor.Description1], (string)e[IdeaEditor.Description2], 0);
                        commands.Add(commandInsert2);
                        commands.Add(BTag.InsertTagCommand(_IdeaId, _TargetGroupId, _TargetPlanId, ETagType.Add, ELocalMateriayType.Idea, (string)e[IdeaEditor.LocalStatus], (string)e[IdeaEditor.RepeatTag]));
                        BTag.ExequteCommand(commands, _TargetIndex, 10000);
                    }
                    BTag.ExequteCommand(commands, _TargetIndex, 0);
                }
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("粘贴推广创意过程出错", ex);
            }

        }
    }
}
