// The crown common-word screen's members: GetSelectedItem moved word for word from BCrownCommonKey.cs, Add
// from BCrownCommonKey.Parameters.cs (which stays out); Restore, Paste, DeleteParameter and AddParameter written on CrownScreenRows.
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
    public partial class BCrownCommonKey
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAccId);
            Command command = Sem.CrownCommonKeyEditor.Select(new SqlColumn[0]);
            command.WhereBuilder = Sem.CrownCommonKeyEditor.Id == aId;
            IEnumerable<DataReaderItem> items = command.ExecuteDataReader(tableIndex).Read();
            if (items != null)
            {
                return items.ToList().First();
            }

            return null;
        }

        /// <summary>
        /// 添加人群皇冠词包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Add(Progress progress, long accId, MCrownCommonKey mInfo, Dictionary<long, List<long>> plans)
        {
            try
            {
                if (progress != null && progress.IsCancel) return;
                string SourceNewStatus;
                // Validation runs once for the whole add. Every inserted copy has the same
                // content, so the same status string goes into each row and each tag.
                SourceNewStatus = MyJson.SerializeObject(CrownCommonKeyValid.ValidModel(mInfo, accId), string.Empty);

                DBIndex dBIndex = DBKeyHelper.GetTableIndex(2, accId);
                // i counts every inserted copy across all plans and drives progress reporting.
                int i = 0;
                List<Command> commands = new List<Command>();
                foreach (var aUnitWords in plans)
                {
                    if (progress != null && progress.IsCancel) return;
                    for (int j = 0; j < aUnitWords.Value.Count; j++)
                    {
                        i++;
                        // Report returns false on cancel. Commands already flushed by earlier
                        // calls stay in the database.
                        if (!BTag.Report(progress, XkNwJ525Uu, ref i, 1000))
                        {
                            return;
                        }
                        // Each target unit gets its own new local id. That id links the crown row,
                        // the styles-list row and the tag.
                        long id = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddIDBatch(accId, ELocalMateriayType.Idea);

                        #region command

                        // mInfo.crownCommonKeyRowList must hold at least four rows. Fewer throws
                        // IndexOutOfRangeException, which is logged below, and commands not yet
                        // executed are lost.
                        commands.Add(CrownCommonKeyEditor.Insert(
                            CrownCommonKeyEditor.Id == id,
                            CrownCommonKeyEditor.PicOnlineUrl == mInfo.picUploadUrl,
                            CrownCommonKeyEditor.PicUrl == mInfo.picVisitUrl,

                            CrownCommonKeyEditor.Row1Name == mInfo.crownCommonKeyRowList[0].title,
                            CrownCommonKeyEditor.Row1_1Text == mInfo.crownCommonKeyRowList[0].col1Name,
                            CrownCommonKeyEditor.Row1_1Url == mInfo.crownCommonKeyRowList[0].col1Url,
                            CrownCommonKeyEditor.Row1_2Text == mInfo.crownCommonKeyRowList[0].col2Name,
                            CrownCommonKeyEditor.Row1_2Url == mInfo.crownCommonKeyRowList[0].col2Url,
                            CrownCommonKeyEditor.Row1_3Text == mInfo.crownCommonKeyRowList[0].col3Name,
                            CrownCommonKeyEditor.Row1_3Url == mInfo.crownCommonKeyRowList[0].col3Url,
                            CrownCommonKeyEditor.Row1_4Text == mInfo.crownCommonKeyRowList[0].col4Name,
                            CrownCommonKeyEditor.Row1_4Url == mInfo.crownCommonKeyRowList[0].col4Url,
                            CrownCommonKeyEditor.Row1_5Text == mInfo.crownCommonKeyRowList[0].col5Name,
                            CrownCommonKeyEditor.Row1_5Url == mInfo.crownCommonKeyRowList[0].col5Url,
                            CrownCommonKeyEditor.Row1_6Text == mInfo.crownCommonKeyRowList[0].col6Name,
                            CrownCommonKeyEditor.Row1_6Url == mInfo.crownCommonKeyRowList[0].col6Url,
                            CrownCommonKeyEditor.Row1_7Text == mInfo.crownCommonKeyRowList[0].col7Name,
                            CrownCommonKeyEditor.Row1_7Url == mInfo.crownCommonKeyRowList[0].col7Url,
                            CrownCommonKeyEditor.Row1_8Text == mInfo.crownCommonKeyRowList[0].col8Name,
                            CrownCommonKeyEditor.Row1_8Url == mInfo.crownCommonKeyRowList[0].col8Url,

                            CrownCommonKeyEditor.Row2Name == mInfo.crownCommonKeyRowList[1].title,
                            CrownCommonKeyEditor.Row2_1Text == mInfo.crownCommonKeyRowList[1].col1Name,
                            CrownCommonKeyEditor.Row2_1Url == mInfo.crownCommonKeyRowList[1].col1Url,
                            CrownCommonKeyEditor.Row2_2Text == mInfo.crownCommonKeyRowList[1].col2Name,
                            CrownCommonKeyEditor.Row2_2Url == mInfo.crownCommonKeyRowList[1].col2Url,
                            CrownCommonKeyEditor.Row2_3Text == mInfo.crownCommonKeyRowList[1].col3Name,
                            CrownCommonKeyEditor.Row2_3Url == mInfo.crownCommonKeyRowList[1].col3Url,
                            CrownCommonKeyEditor.Row2_4Text == mInfo.crownCommonKeyRowList[1].col4Name,
                            CrownCommonKeyEditor.Row2_4Url == mInfo.crownCommonKeyRowList[1].col4Url,
                            CrownCommonKeyEditor.Row2_5Text == mInfo.crownCommonKeyRowList[1].col5Name,
                            CrownCommonKeyEditor.Row2_5Url == mInfo.crownCommonKeyRowList[1].col5Url,
                            CrownCommonKeyEditor.Row2_6Text == mInfo.crownCommonKeyRowList[1].col6Name,
                            CrownCommonKeyEditor.Row2_6Url == mInfo.crownCommonKeyRowList[1].col6Url,
                            CrownCommonKeyEditor.Row2_7Text == mInfo.crownCommonKeyRowList[1].col7Name,
                            CrownCommonKeyEditor.Row2_7Url == mInfo.crownCommonKeyRowList[1].col7Url,
                            CrownCommonKeyEditor.Row2_8Text == mInfo.crownCommonKeyRowList[1].col8Name,
                            CrownCommonKeyEditor.Row2_8Url == mInfo.crownCommonKeyRowList[1].col8Url,

                            CrownCommonKeyEditor.Row3Name == mInfo.crownCommonKeyRowList[2].title,
                            CrownCommonKeyEditor.Row3_1Text == mInfo.crownCommonKeyRowList[2].col1Name,
                            CrownCommonKeyEditor.Row3_1Url == mInfo.crownCommonKeyRowList[2].col1Url,
                            CrownCommonKeyEditor.Row3_2Text == mInfo.crownCommonKeyRowList[2].col2Name,
                            CrownCommonKeyEditor.Row3_2Url == mInfo.crownCommonKeyRowList[2].col2Url,
                            CrownCommonKeyEditor.Row3_3Text == mInfo.crownCommonKeyRowList[2].col3Name,
                            CrownCommonKeyEditor.Row3_3Url == mInfo.crownCommonKeyRowList[2].col3Url,
                            CrownCommonKeyEditor.Row3_4Text == mInfo.crownCommonKeyRowList[2].col4Name,
                            CrownCommonKeyEditor.Row3_4Url == mInfo.crownCommonKeyRowList[2].col4Url,
                            CrownCommonKeyEditor.Row3_5Text == mInfo.crownCommonKeyRowList[2].col5Name,
                            CrownCommonKeyEditor.Row3_5Url == mInfo.crownCommonKeyRowList[2].col5Url,
                            CrownCommonKeyEditor.Row3_6Text == mInfo.crownCommonKeyRowList[2].col6Name,
                            CrownCommonKeyEditor.Row3_6Url == mInfo.crownCommonKeyRowList[2].col6Url,
                            CrownCommonKeyEditor.Row3_7Text == mInfo.crownCommonKeyRowList[2].col7Name,
                            CrownCommonKeyEditor.Row3_7Url == mInfo.crownCommonKeyRowList[2].col7Url,
                            CrownCommonKeyEditor.Row3_8Text == mInfo.crownCommonKeyRowList[2].col8Name,
                            CrownCommonKeyEditor.Row3_8Url == mInfo.crownCommonKeyRowList[2].col8Url,

                            CrownCommonKeyEditor.Row4Name == mInfo.crownCommonKeyRowList[3].title,
                            CrownCommonKeyEditor.Row4_1Text == mInfo.crownCommonKeyRowList[3].col1Name,
                            CrownCommonKeyEditor.Row4_1Url == mInfo.crownCommonKeyRowList[3].col1Url,
                            CrownCommonKeyEditor.Row4_2Text == mInfo.crownCommonKeyRowList[3].col2Name,
                            CrownCommonKeyEditor.Row4_2Url == mInfo.crownCommonKeyRowList[3].col2Url,
                            CrownCommonKeyEditor.Row4_3Text == mInfo.crownCommonKeyRowList[3].col3Name,
                            CrownCommonKeyEditor.Row4_3Url == mInfo.crownCommonKeyRowList[3].col3Url,
                            CrownCommonKeyEditor.Row4_4Text == mInfo.crownCommonKeyRowList[3].col4Name,
                            CrownCommonKeyEditor.Row4_4Url == mInfo.crownCommonKeyRowList[3].col4Url,
                            CrownCommonKeyEditor.Row4_5Text == mInfo.crownCommonKeyRowList[3].col5Name,
                            CrownCommonKeyEditor.Row4_5Url == mInfo.crownCommonKeyRowList[3].col5Url,
                            CrownCommonKeyEditor.Row4_6Text == mInfo.crownCommonKeyRowList[3].col6Name,
                            CrownCommonKeyEditor.Row4_6Url == mInfo.crownCommonKeyRowList[3].col6Url,
                            CrownCommonKeyEditor.Row4_7Text == mInfo.crownCommonKeyRowList[3].col7Name,
                            CrownCommonKeyEditor.Row4_7Url == mInfo.crownCommonKeyRowList[3].col7Url,
                            CrownCommonKeyEditor.Row4_8Text == mInfo.crownCommonKeyRowList[3].col8Name,
                            CrownCommonKeyEditor.Row4_8Url == mInfo.crownCommonKeyRowList[3].col8Url,

                            CrownCommonKeyEditor.Pause == (short)1,
                            CrownCommonKeyEditor.Tag == (short)1,
                            CrownCommonKeyEditor.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.CrownCommonKey),
                            CrownCommonKeyEditor.LocalStatus == SourceNewStatus,
                            CrownCommonKeyEditor.RepeatStatus == 0
                            ));
                        // Links the new crown id to its unit, aUnitWords.Value[j], and its plan,
                        // aUnitWords.Key.
                        commands.Add(BAdvancedStylesList.InsertCommand(id, aUnitWords.Value[j], aUnitWords.Key));
                        commands.Add(BTag.InsertTagCommand(id, aUnitWords.Value[j], aUnitWords.Key, ETagType.Add, ELocalMateriayType.CrownCommonKey, SourceNewStatus, null));

                        // Called after every item with 10000. The call with 0 after the loops runs
                        // whatever is still queued.
                        BTag.ExequteCommand(commands, dBIndex, 10000);
                        #endregion
                    }
                }
                BTag.Report(progress, XkNwJ525Uu, ref i, 0);
                BTag.ExequteCommand(commands, dBIndex, 0);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("BCrownCommonKey").Error("BCrownCommonKey 添加参数异常", ex);
            }
        }

        // Moved word for word from BCrownCommonKey.cs (stays out): the copy text PasteFromGrid (in BCrownCommonKey.PasteFromGrid.cs) reads.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnText(SqlColumn aColumn, DataReaderItem aItem)
        {
            string name = aColumn.Name;
            if (name == Sem.CrownCommonKeyEditor.PauseStatus.Name)
            {
                // Pause status is exported as its display description rather than the stored
                // number, unlike the other columns.
                return CommonTypeManager.GetPauseDesc(aItem[aColumn.Name]);
            }
            return aItem[aColumn.Name].ToString();
        }

        /// <summary> The crown screens' rows of this table (written; see CrownScreenRows). </summary>
        private static readonly CrownTable ScreenRows = new CrownTable
        {
            Editor = Sem.CrownCommonKeyEditor, Online = Sem.CrownCommonKey, Id = Sem.CrownCommonKeyEditor.Id, Tag = Sem.CrownCommonKeyEditor.Tag, LocalStatus = Sem.CrownCommonKeyEditor.LocalStatus,
            // value chosen: the editor's own plan/group and PC/mobile URL columns
            PlanId = Sem.CrownCommonKeyEditor.PlanId, GroupId = Sem.CrownCommonKeyEditor.AdgroupId, PcUrl = Sem.CrownCommonKeyEditor.PCDestinationUrl, MobileUrl = Sem.CrownCommonKeyEditor.PhonePage,
            Type = ELocalMateriayType.CrownCommonKey,
        };

        // Written: the screens' members whose first-commit bodies stand in BCrownCommonKey.Parameters.cs (still out).
        public static int Restore(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress) => CrownScreenRows.Restore(ScreenRows, acc, list, out oPlanIds, aProgress);

        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
            => CrownScreenRows.Paste(ScreenRows, _Progress, aTargetAcc, targetPlans, editType, sourceDic);

        public static void AddParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, int _count, MUrlParam urlParam, ref bool _result, out List<long> oGroupIds, out List<long> oPlanIds)
            => CrownScreenRows.AddParameter(ScreenRows, aProgress, aAcc, _model, urlParam, ref _result, out oGroupIds, out oPlanIds);

        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
            => CrownScreenRows.DeleteParameter(ScreenRows, aProgress, aAcc, _model, out oGroupIds, out oPlanIds);

    }
}
