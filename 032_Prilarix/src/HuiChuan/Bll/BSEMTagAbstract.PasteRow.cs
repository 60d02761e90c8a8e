using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // Moved word for word from BSEMTagAbstract.PasteEdits.cs (out on another data layer): the one-row paste BSEMTagAbstract.Workers's workers call.
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// Queues copies of one source creative into every target group. It adds three commands per
        /// copy: the editor row, the idea-list row and the tag row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void PasteIdeaFromReader(long aTargetAcc, DataReaderItem reader, Dictionary<long, List<long>> targetPlans, List<Command> commands, Progress _Progress)
        {
            var title = (string)reader[HuiChuan.SEMTagAbstractEditor.Title];
            var des = (string)reader[HuiChuan.SEMTagAbstractEditor.DescText];
            // Fields are validated against the target account, so the stored status matches the
            // destination. The status is computed once per source row and shared by all its
            // copies.
            var localStatus = SEMTagAbstractValid.ValidColumns(new Dictionary<SqlColumn, Object> {

            { HuiChuan.SEMTagAbstractEditor.Title,reader[HuiChuan.SEMTagAbstractEditor.Title]},
            { HuiChuan.SEMTagAbstractEditor.DescText,reader[HuiChuan.SEMTagAbstractEditor.DescText]},
            { HuiChuan.SEMTagAbstractEditor.TargetUrl,reader[HuiChuan.SEMTagAbstractEditor.TargetUrl]},
            { HuiChuan.SEMTagAbstractEditor.ShowUrl,reader[HuiChuan.SEMTagAbstractEditor.ShowUrl]},
            { HuiChuan.SEMTagAbstractEditor.Tag1H1,reader[HuiChuan.SEMTagAbstractEditor.Tag1H1]},
            { HuiChuan.SEMTagAbstractEditor.Text1,reader[HuiChuan.SEMTagAbstractEditor.Text1]},
             { HuiChuan.SEMTagAbstractEditor.TargetUrl1,reader[HuiChuan.SEMTagAbstractEditor.TargetUrl1]},

              { HuiChuan.SEMTagAbstractEditor.Tag2H1,reader[HuiChuan.SEMTagAbstractEditor.Tag2H1]},
            { HuiChuan.SEMTagAbstractEditor.Text2,reader[HuiChuan.SEMTagAbstractEditor.Text2]},
             { HuiChuan.SEMTagAbstractEditor.TargetUrl2,reader[HuiChuan.SEMTagAbstractEditor.TargetUrl2]},

        }, aTargetAcc);
            try
            {
                var TargetDBIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                foreach (var MPID in targetPlans.Keys)
                {
                    if (_Progress != null && _Progress.IsCancel)
                        return;
                    // Plans with a null or empty group list are skipped.
                    if (targetPlans[MPID] == null || targetPlans[MPID].Count == 0) continue;
                    foreach (var mIdea in targetPlans[MPID])
                    {
                        if (_Progress != null && _Progress.IsCancel)
                            return;

                        // Each copy gets a new id in the target account.
                        var mIdeaId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                        commands.Add(BSEMTagAbstractEditor.PasteCommand(reader, mIdeaId, localStatus));
                        commands.Add(BSEMIdeaList.InsertCommand(mIdeaId, MPID, mIdea, title, des, 10139));
                        commands.Add(BTag.InsertTagCommand(mIdeaId, mIdea, MPID, ETagType.Add, ELocalMateriayType.SEMTagAbstract, localStatus, (string)reader[HuiChuan.SEMTagAbstractEditor.RepeatTag]));
                        // Because each copy adds three commands, commands.Count / 3 is the number
                        // of creatives in the batch. For example, 303 queued commands means 101
                        // creatives.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(TargetDBIndex, commands, _Progress, StatusLabel, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Commands queued before the failure stay in the
                // caller's list and are still executed.
                AppLogger.Logger.Error("复制时错误。", ex);
            }
        }
    }
}
