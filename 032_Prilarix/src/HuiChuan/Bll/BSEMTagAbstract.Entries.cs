using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections.Concurrent;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Valid;
using Diagnostics;
using Object = System.Object;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The entry points 033's screens call, moved word for word from the family's pieces that stay out (README).
    public partial class BSEMTagAbstract
    {
        /// <summary>
        /// Adds one new creative under every ad group in aParent, all built from the same column
        /// values. It returns true only when every group that got an insert reported success. An
        /// empty aParent returns true, because both counters stay at zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, Object> aColumnDic, Progress _Progress)
        {
            try
            {
                var mSuccessCount = 0; //使用计数来判断是否添加成功
                // Validation runs once, so every copy shares the same per-field status JSON. The
                // whole batch is checked against AccId, the account it is written to.
                var valids = SEMTagAbstractValid.ValidColumns(aColumnDic, AccId);

                DBIndex DeIndex = DBKeyHelper.GetDBIndex(AccId);

                int RowCountIndex = 0;

                // Column values are converted into parameters once and reused for each ad group.
                var pas = BuildParameters(aColumnDic);
                var commands = new List<Command>();
                //插入计划组数据
                foreach (long PID in aParent.Keys)
                {
                    foreach (long GID in aParent[PID])
                    {
                        // Each group gets its own new local id, so copies never share a key.
                        var ids = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);

                        // The shared parameters are copied into a fresh list. The id, tag and
                        // state added below must not build up in the shared array from one group
                        // to the next.
                        var ps = new List<Parameter>();
                        foreach (var p in pas.ToArray())
                        {
                            ps.Add(p);
                        }
                        // With no column parameters there is nothing to insert. The group is
                        // skipped before RowCountIndex is raised, so it does not count against the
                        // success check.
                        if (ps == null || ps.Count == 0)
                        {
                            continue;
                        }
                        // The new row is marked not uploaded and carries the status computed
                        // above.
                        ps.Add(HuiChuan.SEMTagAbstractEditor.IdeaId == ids);
                        ps.Add(HuiChuan.SEMTagAbstractEditor.EditorTag == (Int16)1);
                        ps.Add(HuiChuan.SEMTagAbstractEditor.State == (int)ELocalState.NotUpload);
                        ps.Add(HuiChuan.SEMTagAbstractEditor.LocalStatus == valids);

                        Command cmIdea = HuiChuan.SEMTagAbstractEditor.Insert(ps.ToArray());

                        // Title stays empty when no title column was supplied. The loop stops as
                        // soon as both the title and description columns have been seen.
                        string Title = "";
                        bool ht = false;
                        bool hd = false;
                        foreach (var columnp in aColumnDic)
                        {
                            if (columnp.Key.Column.Name == HuiChuan.SEMTagAbstractEditor.Title.Name)
                            {
                                Title = columnp.Value.ToString();
                                ht = true;
                            }
                            if (columnp.Key.Column.Name == HuiChuan.SEMTagAbstractEditor.DescText.Name)
                            {
                                var des = columnp.Value.ToString();
                                hd = true;
                            }
                            if (ht && hd)
                            {
                                break;
                            }
                        }
                        mSuccessCount += BCommandHelper.IdeaAdd(commands, ids, PID, GID, ETemplateType.SEMTagAbstract, Title, valids, cmIdea, BSEMTagAbstractEditor.InsertTagCommand);
                        // Flushes in batches so the pending command list stays bounded. Whatever
                        // remains after the loops is written by the final ExCommand below.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(DeIndex, commands, _Progress, SecondaryText, commands.Count / 3);
                            commands.Clear();
                        }
                        RowCountIndex++;
                    }
                }
                // This final flush also runs when nothing was queued.
                BCommandHelper.ExCommand(DeIndex, commands, _Progress, SecondaryText, commands.Count / 3);

                return mSuccessCount == RowCountIndex;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false. Batches already flushed stay
                // written.
                AppLogger.Logger.Error("新增禅思创意记录时错误。", ex);
                return false;
            }

        }
        /// <summary>
        /// Builds one parameter per entry in the column dictionary. An empty dictionary gives an
        /// empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameters(Dictionary<SqlColumn, Object> aColumnDic)
        {
            var mPaa = new ParameterArray();
            foreach (var mp in aColumnDic)
            {
                BTag.GetParameter(mp.Key.Column, mp.Value, ref mPaa, false);
            }
            return mPaa;
        }
    }
}
