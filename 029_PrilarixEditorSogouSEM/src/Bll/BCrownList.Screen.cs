// The crown-list screen's members: GetSelectedItem moved word for word from BCrownList.cs, Add from
// BCrownList.Paste.cs (both stay out); the rest written on CrownScreenRows.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using static Prilarix.Data.V3.Sem;
using CommonTypeManager = QuaveNor.CommonTypeManager;

namespace Prilarix.Editor.SogouSEM.Bll
{
    // App.logger in the moved Add is the editor's log.
    using App = Prilarix.Editor.SogouSEM.LogHelper;

    public partial class BCrownList
    {
        /// <summary>
        /// 根据主键ID获取记录
        /// </summary>
        /// <param name="aAccId">账户</param>
        /// <param name="aId">主键ID</param>
        /// <returns></returns>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            var _Index = DBKeyHelper.GetTableIndex(aAccId);
            var sqlCommand = Data.V3.Sem.CrownListEditor.Select();
            sqlCommand.WhereBuilder = Data.V3.Sem.CrownListEditor.Id == aId;
            var dr = sqlCommand.ExecuteDataReader(_Index).Read();
            if (dr != null)
            {
                // Only the first row is returned, because the Id filter matches at most one
                // record.
                return dr.ToList().First();
            }
            return null;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="accId"></param>
        /// <param name="mInfo"></param>
        /// <param name="plans"></param>
        public static void Add(Progress progress, long accId, MCrownList mInfo, Dictionary<long, List<long>> plans)
        {
            try
            {
                if (progress != null && progress.IsCancel) return;

                // Validation runs once for the template card, and every inserted copy shares the
                // same LocalStatus.
                string mLocalStatus = MyJson.SerializeObject(CrownListValid.ValidModel(mInfo, accId), "");

                DBIndex mIndex = DBKeyHelper.GetTableIndex(2, accId);

                int i = 0;
                List<Command> commands = new List<Command>();
                // The key of each entry is a plan id and its value is a list of group ids; one
                // card is inserted per group.
                foreach (var plan in plans)
                {
                    if (progress != null && progress.IsCancel) return;

                    for (int p = 0; p < plan.Value.Count; p++)
                    {
                        i++;

                        // When Report returns false the add stops at once.
                        if (!BTag.Report(progress, QSsim42dZd, ref i, 1000)) return;

                        // Every group gets a new id from the batch allocator, so no two inserted
                        // cards share an id.
                        long mAddID = AddMaterialID.GetAddIDBatch(accId, ELocalMateriayType.Idea);

                        // crownListRowList must have at least six rows. With fewer, the index
                        // throws, and the exception is caught and logged below.
                        commands.Add(Sem.CrownListEditor.Insert(
                            Sem.CrownListEditor.Id == mAddID,
                            Sem.CrownListEditor.Row1_1Text == mInfo.crownListRowList[0].col1Name,
                            Sem.CrownListEditor.Row1_1Url == mInfo.crownListRowList[0].col1Url,
                            Sem.CrownListEditor.Row1_2Text == mInfo.crownListRowList[0].col2Name,
                            Sem.CrownListEditor.Row1_2Url == mInfo.crownListRowList[0].col2Url,
                            Sem.CrownListEditor.Row1_3Text == mInfo.crownListRowList[0].col3Name,
                            Sem.CrownListEditor.Row1_3Url == mInfo.crownListRowList[0].col3Url,
                            Sem.CrownListEditor.Row1_4Text == mInfo.crownListRowList[0].col4Name,
                            Sem.CrownListEditor.Row1_4Url == mInfo.crownListRowList[0].col4Url,
                            Sem.CrownListEditor.Row1_5Text == mInfo.crownListRowList[0].col5Name,
                            Sem.CrownListEditor.Row1_5Url == mInfo.crownListRowList[0].col5Url,
                            Sem.CrownListEditor.Row1_6Text == mInfo.crownListRowList[0].col6Name,
                            Sem.CrownListEditor.Row1_6Url == mInfo.crownListRowList[0].col6Url,

                            Sem.CrownListEditor.Row2_1Text == mInfo.crownListRowList[1].col1Name,
                            Sem.CrownListEditor.Row2_1Url == mInfo.crownListRowList[1].col1Url,
                            Sem.CrownListEditor.Row2_2Text == mInfo.crownListRowList[1].col2Name,
                            Sem.CrownListEditor.Row2_2Url == mInfo.crownListRowList[1].col2Url,
                            Sem.CrownListEditor.Row2_3Text == mInfo.crownListRowList[1].col3Name,
                            Sem.CrownListEditor.Row2_3Url == mInfo.crownListRowList[1].col3Url,
                            Sem.CrownListEditor.Row2_4Text == mInfo.crownListRowList[1].col4Name,
                            Sem.CrownListEditor.Row2_4Url == mInfo.crownListRowList[1].col4Url,
                            Sem.CrownListEditor.Row2_5Text == mInfo.crownListRowList[1].col5Name,
                            Sem.CrownListEditor.Row2_5Url == mInfo.crownListRowList[1].col5Url,
                            Sem.CrownListEditor.Row2_6Text == mInfo.crownListRowList[1].col6Name,
                            Sem.CrownListEditor.Row2_6Url == mInfo.crownListRowList[1].col6Url,

                            Sem.CrownListEditor.Row3_1Text == mInfo.crownListRowList[2].col1Name,
                            Sem.CrownListEditor.Row3_1Url == mInfo.crownListRowList[2].col1Url,
                            Sem.CrownListEditor.Row3_2Text == mInfo.crownListRowList[2].col2Name,
                            Sem.CrownListEditor.Row3_2Url == mInfo.crownListRowList[2].col2Url,
                            Sem.CrownListEditor.Row3_3Text == mInfo.crownListRowList[2].col3Name,
                            Sem.CrownListEditor.Row3_3Url == mInfo.crownListRowList[2].col3Url,
                            Sem.CrownListEditor.Row3_4Text == mInfo.crownListRowList[2].col4Name,
                            Sem.CrownListEditor.Row3_4Url == mInfo.crownListRowList[2].col4Url,
                            Sem.CrownListEditor.Row3_5Text == mInfo.crownListRowList[2].col5Name,
                            Sem.CrownListEditor.Row3_5Url == mInfo.crownListRowList[2].col5Url,
                            Sem.CrownListEditor.Row3_6Text == mInfo.crownListRowList[2].col6Name,
                            Sem.CrownListEditor.Row3_6Url == mInfo.crownListRowList[2].col6Url,

                            Sem.CrownListEditor.Row4_1Text == mInfo.crownListRowList[3].col1Name,
                            Sem.CrownListEditor.Row4_1Url == mInfo.crownListRowList[3].col1Url,
                            Sem.CrownListEditor.Row4_2Text == mInfo.crownListRowList[3].col2Name,
                            Sem.CrownListEditor.Row4_2Url == mInfo.crownListRowList[3].col2Url,
                            Sem.CrownListEditor.Row4_3Text == mInfo.crownListRowList[3].col3Name,
                            Sem.CrownListEditor.Row4_3Url == mInfo.crownListRowList[3].col3Url,
                            Sem.CrownListEditor.Row4_4Text == mInfo.crownListRowList[3].col4Name,
                            Sem.CrownListEditor.Row4_4Url == mInfo.crownListRowList[3].col4Url,
                            Sem.CrownListEditor.Row4_5Text == mInfo.crownListRowList[3].col5Name,
                            Sem.CrownListEditor.Row4_5Url == mInfo.crownListRowList[3].col5Url,
                            Sem.CrownListEditor.Row4_6Text == mInfo.crownListRowList[3].col6Name,
                            Sem.CrownListEditor.Row4_6Url == mInfo.crownListRowList[3].col6Url,

                            Sem.CrownListEditor.Row5_1Text == mInfo.crownListRowList[4].col1Name,
                            Sem.CrownListEditor.Row5_1Url == mInfo.crownListRowList[4].col1Url,
                            Sem.CrownListEditor.Row5_2Text == mInfo.crownListRowList[4].col2Name,
                            Sem.CrownListEditor.Row5_2Url == mInfo.crownListRowList[4].col2Url,
                            Sem.CrownListEditor.Row5_3Text == mInfo.crownListRowList[4].col3Name,
                            Sem.CrownListEditor.Row5_3Url == mInfo.crownListRowList[4].col3Url,
                            Sem.CrownListEditor.Row5_4Text == mInfo.crownListRowList[4].col4Name,
                            Sem.CrownListEditor.Row5_4Url == mInfo.crownListRowList[4].col4Url,
                            Sem.CrownListEditor.Row5_5Text == mInfo.crownListRowList[4].col5Name,
                            Sem.CrownListEditor.Row5_5Url == mInfo.crownListRowList[4].col5Url,
                            Sem.CrownListEditor.Row5_6Text == mInfo.crownListRowList[4].col6Name,
                            Sem.CrownListEditor.Row5_6Url == mInfo.crownListRowList[4].col6Url,

                            Sem.CrownListEditor.Row6_1Text == mInfo.crownListRowList[5].col1Name,
                            Sem.CrownListEditor.Row6_1Url == mInfo.crownListRowList[5].col1Url,
                            Sem.CrownListEditor.Row6_2Text == mInfo.crownListRowList[5].col2Name,
                            Sem.CrownListEditor.Row6_2Url == mInfo.crownListRowList[5].col2Url,
                            Sem.CrownListEditor.Row6_3Text == mInfo.crownListRowList[5].col3Name,
                            Sem.CrownListEditor.Row6_3Url == mInfo.crownListRowList[5].col3Url,
                            Sem.CrownListEditor.Row6_4Text == mInfo.crownListRowList[5].col4Name,
                            Sem.CrownListEditor.Row6_4Url == mInfo.crownListRowList[5].col4Url,
                            Sem.CrownListEditor.Row6_5Text == mInfo.crownListRowList[5].col5Name,
                            Sem.CrownListEditor.Row6_5Url == mInfo.crownListRowList[5].col5Url,
                            Sem.CrownListEditor.Row6_6Text == mInfo.crownListRowList[5].col6Name,
                            Sem.CrownListEditor.Row6_6Url == mInfo.crownListRowList[5].col6Url,

                            Sem.CrownListEditor.Pause == (short)1,
                            Sem.CrownListEditor.Tag == (short)1,
                            Sem.CrownListEditor.Status == 1000,
                            Sem.CrownListEditor.LocalStatus == mLocalStatus,
                            Sem.CrownListEditor.RepeatStatus == 0));

                        // The card, its AdvancedStylesList row and its Add tag are queued one
                        // after another, so each new card gets all three records.
                        commands.Add(BAdvancedStylesList.InsertCommand(mAddID, plan.Value[p], plan.Key));

                        commands.Add(BTag.InsertTagCommand(mAddID, plan.Value[p], plan.Key, ETagType.Add, ELocalMateriayType.CrownList, mLocalStatus));

                        BTag.ExequteCommand(commands, mIndex, 10000);
                    }
                }

                // This reports the final count and then writes whatever is still queued.
                BTag.Report(progress, QSsim42dZd, ref i);
                BTag.ExequteCommand(commands, mIndex, 0);
            }
            catch (Exception ex)
            {
                App.logger.Error("CrownList.Add.e1", ex);
            }
        }

        // Moved word for word from BCrownList.cs (stays out): the copy text PasteFromGrid (in BCrownList.PasteFromGrid.cs) reads.
        private static string GetColumnValue(SqlColumn column, DataReaderItem drr)
        {
            switch (column.Name)
            {
                case SearchStringX.Pause:
                    // The Pause column is shown through its description text instead of the raw
                    // stored number.
                    return CommonTypeManager.GetPauseDesc(drr[column.Name]);

                default:
                    return drr[column.Name].ToString();
            }
        }

        /// <summary> The crown screens' rows of this table (written; see CrownScreenRows). </summary>
        private static readonly CrownTable ScreenRows = new CrownTable
        {
            Editor = Sem.CrownListEditor, Online = Sem.CrownList, Id = Sem.CrownListEditor.Id, Tag = Sem.CrownListEditor.Tag, LocalStatus = Sem.CrownListEditor.LocalStatus,
            // value chosen: the editor's own plan/group and PC/mobile URL columns
            PlanId = Sem.CrownListEditor.PlanId, GroupId = Sem.CrownListEditor.GroupId, PcUrl = Sem.CrownListEditor.FinallyUrl, MobileUrl = Sem.CrownListEditor.MobileFinallyUrl,
            Type = ELocalMateriayType.CrownList,
        };

        // Written: the screens' members whose first-commit bodies stand in pieces still out (BCrownList.cs, .Paste).
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress, bool Title = false) => CrownScreenRows.Copy(ScreenRows, acc, list, mCopyColumns, aProgress, Title);

        public static int Delete(long acc, GetExSelectedModel list, Progress aProgress = null) => CrownScreenRows.Delete(ScreenRows, acc, list, aProgress);

        public static int DeleteReAdd(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress = null) => CrownScreenRows.DeleteReAdd(ScreenRows, acc, list, out oPlanIds, aProgress);

        public static int Restore(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress) => CrownScreenRows.Restore(ScreenRows, acc, list, out oPlanIds, aProgress);

        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
            => CrownScreenRows.Paste(ScreenRows, _Progress, aTargetAcc, targetPlans, editType, sourceDic);

        public static int UpdataEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> oGroupIds, out List<long> oPlanIds)
            => CrownScreenRows.Edit(ScreenRows, accId, aColumn, aValue, isExselect, aProgress, out oGroupIds, out oPlanIds);

        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
            => CrownScreenRows.DeleteParameter(ScreenRows, aProgress, aAcc, _model, out oGroupIds, out oPlanIds);

    }

    /// <summary>
    /// The crown-list Bll's hidden column-name texts (SearchStringX): no part holds them; each answers the
    /// placeholder the hidden-string lookups answer ("#" and its name).
    /// </summary>
    internal static class SearchStringX
    {
        internal const string Pause = "#" + nameof(Pause);
    }
}
