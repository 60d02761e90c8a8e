using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
    // The account import's paste (CopyForDesignThrough) and the screen paste's per-row copy (BuildCopyCommands, for BSEMSeniorImgLink.Screen), moved word for word from BSEMSeniorImgLink.CopyCut.cs, which stays out (README); BuildCopyCommands' calls of
    // BSEMIdeaList.InsertCommand, BTag.InsertTagCommand and BCommandHelper.ExCommand pass in order what .CopyCut passed by another
    // version's parameter names (plan then unit, as the sibling pastes pass group then plan).
    public partial class BSEMSeniorImgLink
    {
        /// <summary>
        /// 设计通投
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyForDesignThrough(long sourceAccount, long sourcePlanId, long targetAccount, long targetUnitId, long targetPlanId, Model.Import.ParameterOperat parameterOperat = Model.Import.ParameterOperat.None)
        {
            try
            {
                var sourceDb = Helper.DBKeyHelper.GetDBIndex(sourceAccount);
                var targetDb = Helper.DBKeyHelper.GetDBIndex(targetAccount);

                var SelectCommand = IdeaList.Select(SecondaryColumns.ToArray());
                // The inner join limits the copy to ideas in the source plan that have an
                // image-link editor row.
                SelectCommand.InnerJoin(SEMSeniorImgLinkEditor,
                    new ColumnPair[] { new ColumnPair(IdeaList.IdeaId, SEMSeniorImgLinkEditor.IdeaId) });
                SelectCommand.WhereBuilder = IdeaList.PlanId == sourcePlanId;

                var insertCommands = new List<Command>();
                var drSelect = SelectCommand.ExecuteDataReader(sourceDb);
                foreach (var item in drSelect.Read())
                {
                    string title = (string)item[SEMSeniorImgLinkEditor.Title], desc = (string)item[SEMSeniorImgLinkEditor.Desc];
                    var imagePath = (string)item[SEMSeniorImgLinkEditor.Image];
                    if (sourceAccount != targetAccount)
                        imagePath = BTag.ConvertImagePath(targetAccount, sourceAccount, (string)item[SEMSeniorImgLinkEditor.Image]);
                    string targeturl = (string)item[SEMSeniorImgLinkEditor.Targeturl];
                    string targeturl1 = (string)item[SEMSeniorImgLinkEditor.Targeturl1];
                    string targeturl2 = (string)item[SEMSeniorImgLinkEditor.Targeturl2];
                    // Yes adds a tracking parameter built from the target account id to all three
                    // target URLs, No strips it, and None leaves the URLs unchanged. Show URLs and
                    // sub-chains are never altered.
                    if (parameterOperat == Prilarix.HuiChuan.Model.Import.ParameterOperat.Yes)
                    {
                        string aid = string.Format(Common.DefaultValueConfig.DefaultXLPara, targetAccount);
                        targeturl = BTag.GetAddXlParamNewUrl(targeturl, aid);
                        targeturl1 = BTag.GetAddXlParamNewUrl(targeturl1, aid);
                        targeturl2 = BTag.GetAddXlParamNewUrl(targeturl2, aid);
                    }
                    else if (parameterOperat == Prilarix.HuiChuan.Model.Import.ParameterOperat.No)
                    {
                        targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                        targeturl1 = BTag.GetDelXlParamNewUrl(targeturl1);
                        targeturl2 = BTag.GetDelXlParamNewUrl(targeturl2);
                    }
                    var dicColum = new Dictionary<SqlColumn, object>();
                    dicColum.Add(SEMSeniorImgLinkEditor.Title, item[SEMSeniorImgLinkEditor.Title]);
                    dicColum.Add(SEMSeniorImgLinkEditor.Desc, item[SEMSeniorImgLinkEditor.Desc]);
                    dicColum.Add(SEMSeniorImgLinkEditor.Image, imagePath);
                    dicColum.Add(SEMSeniorImgLinkEditor.Targeturl, targeturl);
                    dicColum.Add(SEMSeniorImgLinkEditor.Showurl, item[SEMSeniorImgLinkEditor.Showurl]);
                    dicColum.Add(SEMSeniorImgLinkEditor.SubChain1, item[SEMSeniorImgLinkEditor.SubChain1]);
                    dicColum.Add(SEMSeniorImgLinkEditor.Targeturl1, targeturl1);
                    dicColum.Add(SEMSeniorImgLinkEditor.SubChain2, item[SEMSeniorImgLinkEditor.SubChain2]);
                    dicColum.Add(SEMSeniorImgLinkEditor.Targeturl2, targeturl2);
                    string valDicColum = Valid.SEMImgLinkValid.ValidColumns(dicColum, targetAccount);
                    var aAid = Common.AddMaterialID.GetAddID(targetAccount, Model.ELocalMateriayType.Idea);
                    Common.BCommandHelper.IdeaPasteByParent(
                      insertCommands,
                      aAid,
                      targetPlanId,
                      targetUnitId,
                      item,
                      dicColum,
                      valDicColum,
                      SemImgLinkEditor.ImageLinkQueries.InsertImgLinkEditor,
                      SemImgLinkEditor.ImageLinkQueries.InsertTag,
                      title,
                      desc,
                      10012);
                    // Flushes once the batch passes LargeTaskCount. The final call after the loop
                    // sends the remainder and also runs when the list is empty.
                    if (insertCommands.Count > AppConfig.LargeTaskCount)//每多少条SQL分一次任务
                    {
                        Common.BCommandHelper.ExCommandNoProgress(
                            targetDb, insertCommands);
                        insertCommands.Clear();
                    }
                }
                Common.BCommandHelper.ExCommandNoProgress(
                       targetDb, insertCommands);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(nameof(BSEMSeniorImgLink) + "." + nameof(CopyForDesignThrough), ex);
            }
        }

        // Moved word for word from BSEMSeniorImgLink.CopyCut.cs (out): the paste of one source row under the target groups.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildCopyCommands(long aTargetAcc, long aSourceAcc, DataReaderItem sItem, Dictionary<long, List<long>> targetPlans, List<Command> allInsertCommands, Prilarix.Common.Progress aProgress)
        {
            string title = (string)sItem[SEMSeniorImgLinkEditor.Title], desc = (string)sItem[SEMSeniorImgLinkEditor.Desc];
            var imagePath = (string)sItem[SEMSeniorImgLinkEditor.Image];
            // Image paths are rewritten only when crossing accounts, because the path depends on
            // the account that owns it.
            if (aTargetAcc != aSourceAcc)
                imagePath = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, (string)sItem[SEMSeniorImgLinkEditor.Image]);
            var dicColum = new Dictionary<SqlColumn, object>();
            dicColum.Add(SEMSeniorImgLinkEditor.Title, sItem[SEMSeniorImgLinkEditor.Title]);
            dicColum.Add(SEMSeniorImgLinkEditor.Desc, sItem[SEMSeniorImgLinkEditor.Desc]);
            dicColum.Add(SEMSeniorImgLinkEditor.Image, imagePath);
            dicColum.Add(SEMSeniorImgLinkEditor.Targeturl, sItem[SEMSeniorImgLinkEditor.Targeturl]);
            dicColum.Add(SEMSeniorImgLinkEditor.Showurl, sItem[SEMSeniorImgLinkEditor.Showurl]);
            dicColum.Add(SEMSeniorImgLinkEditor.SubChain1, sItem[SEMSeniorImgLinkEditor.SubChain1]);
            dicColum.Add(SEMSeniorImgLinkEditor.Targeturl1, sItem[SEMSeniorImgLinkEditor.Targeturl1]);
            dicColum.Add(SEMSeniorImgLinkEditor.SubChain2, sItem[SEMSeniorImgLinkEditor.SubChain2]);
            dicColum.Add(SEMSeniorImgLinkEditor.Targeturl2, sItem[SEMSeniorImgLinkEditor.Targeturl2]);
            // Validation runs once per source ad against the target account, and its result is
            // shared by every unit that ad is pasted into.
            string valDicColum = Valid.SEMImgLinkValid.ValidColumns(dicColum, aTargetAcc);
            try
            {
                var tIndex = Helper.DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var tPlanid in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // A plan with a null or empty unit list is skipped without error.
                    if (targetPlans[tPlanid] == null || targetPlans[tPlanid].Count == 0) continue;
                    foreach (var tIdea in targetPlans[tPlanid])
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        // Every target unit gets a fresh id from the target account, so pasting
                        // one source ad into N units yields N independent ads that all share the
                        // source's fields.
                        var addId = Common.AddMaterialID.GetAddID(aTargetAcc, Model.ELocalMateriayType.Idea);
                        allInsertCommands.Add(SemImgLinkEditor.ImageLinkQueries.InsertImgLinkEditor(sItem, addId, valDicColum, dicColum));
                        allInsertCommands.Add(BSEMIdeaList.InsertCommand(addId, tPlanid, tIdea, title, desc, 10012));
                        // Three commands are queued per pasted ad (editor row, idea row, tag row),
                        // so nSkipCount of Count / 3 gives the number of ads in the batch; keep
                        // the three Adds together or that ratio breaks.
                        allInsertCommands.Add(BTag.InsertTagCommand(addId, tIdea, tPlanid, ETagType.Add, Model.ELocalMateriayType.SEMSeniorImgLink, valDicColum, (string)sItem[SEMSeniorImgLinkEditor.RepeatTag]));
                        // Sends the batch once it passes LargeTaskCount and clears it, so the list
                        // handed in by CopyPlans only ever holds the remainder. With
                        // LargeTaskCount at 300, the flush happens at 303 commands, which is 101
                        // ads.
                        if (allInsertCommands.Count > AppConfig.LargeTaskCount)//每多少条SQL分一次任务
                        {
                            Common.BCommandHelper.ExCommand(
                                tIndex, allInsertCommands,
                                aProgress, TitleName,
                                 allInsertCommands.Count / 3);
                            allInsertCommands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(nameof(BSEMSeniorImgLink) + "." + nameof(BuildCopyCommands), ex);
            }
        }
    }
}
