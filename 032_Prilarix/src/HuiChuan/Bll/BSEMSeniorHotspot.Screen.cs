using Diagnostics;
using HotspotSync;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using Huichuan = Prilarix.Data.V3.Huichuan;

    public partial class BSEMSeniorHotspot
    {
        // ApplyWordReplace (BSEMSeniorHotspotCore's replace worker): .2's replace edit of one row, CheckEditReplace,
        // called in that form.
        internal static bool ApplyWordReplace(long aMeterialID, string aLocalStatusString, DataReaderItem item, WordReplaceEditModel commonModel, Regex regex, ref ParameterArray para)
            => CheckEditReplace(aMeterialID, aLocalStatusString, item, commonModel, regex, ref para);

        // Moved word for word from BSEMSeniorHotspot.3.cs (out; its restore and paste stand on an older table API):
        // the .6 paste workers' per-row copy.
        /// <summary>
        /// 复制经过的业务逻辑执行
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CopyHotspotRows(long aTargetAcc, long aSourceAcc, DataReaderItem dataReader, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress aProgress)
        {
            string title = (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.Title];
            string desctext = (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.Desctext];
            string imgPath = (string)dataReader[HuiChuan.SEMSeniorHotspotEditor.Picimg];
            // The image path is rewritten only when the copy crosses accounts. Within the same
            // account the stored path is kept as read.
            if (aTargetAcc != aSourceAcc)
            {
                imgPath = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, imgPath);
            }

            Dictionary<SqlColumn, object> primaryColumns = new Dictionary<SqlColumn, object>();
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Title, dataReader[HuiChuan.SEMSeniorHotspotEditor.Title]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Desctext, dataReader[HuiChuan.SEMSeniorHotspotEditor.Desctext]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Showurl, dataReader[HuiChuan.SEMSeniorHotspotEditor.Showurl]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Targeturl, dataReader[HuiChuan.SEMSeniorHotspotEditor.Targeturl]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Tag1h1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Tag1h1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Tag2h1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Tag2h1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Tag3h1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Tag3h1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3, dataReader[HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3]);
            primaryColumns.Add(HuiChuan.SEMSeniorHotspotEditor.Picimg, imgPath);
            // The tag is computed once per source row, from the values with the converted image
            // path already applied. It is then reused for every copy made from that row.
            string tag = Valid.SEMSeniorHotspotValid.ValidColumns(primaryColumns, aTargetAcc);


            try
            {
                var dbIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                //处理业务
                foreach (var targetPlan in targetPlans.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // A target plan with a null or empty unit list receives nothing and is
                    // skipped, not treated as an error.
                    if (targetPlans[targetPlan] == null || targetPlans[targetPlan].Count == 0)
                    {
                        continue;
                    }
                    foreach (var item in targetPlans[targetPlan])
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // A fresh local ID is drawn for every target unit, so one source row
                        // pasted into 2 plans with 3 units each yields 6 independent copies. The
                        // three commands below must share this ID so that the hotspot, idea and
                        // tag rows stay linked.
                        var tempId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        commands.Add(HotspotDataAccess.CreateInsertHotspot(dataReader, tempId, tag, primaryColumns));
                        commands.Add(BSEMIdeaList.InsertCommand(tempId, targetPlan, item, title, desctext, 10137));
                        // The new tag is marked as an addition and carries the source row's
                        // RepeatTag value unchanged.
                        commands.Add(BTag.InsertTagCommand(tempId, item, targetPlan, ETagType.Add, ELocalMateriayType.SEMSeniorHotspot, tag, (string)dataReader[((Huichuan.SEMSeniorTable)HuiChuan.SEMSeniorHotspotEditor).RepeatTag]));

                        // This flushes the shared list once it grows past LargeTaskCount, so one
                        // large source read does not build an unbounded batch. The list is cleared
                        // after the flush, and any remainder is flushed by the caller once the
                        // reader is exhausted.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, aProgress, ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure here is logged and abandons only the current source row. Commands
                // already queued stay in the shared list for the caller to run.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137138), ex);
            }
        }
    }
}
