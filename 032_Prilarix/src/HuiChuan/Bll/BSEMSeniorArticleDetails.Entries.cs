using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemArticleSync;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorArticleDetails.cs, which stays out (README).
    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// 添加设置百度SEM高级图文（依赖的父节点）
        /// </summary>
        /// <param name="AccId">需要添加设置百度SEM高级图文（依赖的父节点）的百度账户</param>
        /// <param name="aColumnDic">需要添加设置百度SEM高级图文（依赖的父节点）的列值</param>
        /// <param name="_Progress">进度信息</param>
        /// <returns>成功与否</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                int _SuccessCount = 0;
                // The validation result is stored on each new row as its local status, so rows are
                // added even when validation reports a problem.
                string Status = SEMSeniorArticleDetailsValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);
                int _TotleCount = 0;
                var ParameterArray = BuildParameters(aColumnDic);
                List<Command> Commands = new List<Command>();
                foreach (var _ParentId in aParent.Keys)
                {
                    foreach (var CPlanId in aParent[_ParentId])
                    {
                        // A fresh local id is drawn for every pair, so the same column values
                        // added under three plans produce three distinct creatives.
                        long ID = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> aParas = new List<Parameter>();
                        // Each pair gets its own parameter list so the per-row id, tag, state and
                        // status added below do not leak into the shared array.
                        foreach (var _Para in ParameterArray.ToArray())
                        {
                            aParas.Add(_Para);
                        }
                        // With no parameters built from the column values there is nothing to
                        // insert, so this pair is skipped without taking part in the success
                        // count.
                        if (aParas == null || aParas.Count == 0)
                        {
                            continue;
                        }
                        aParas.Add(HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId == ID);
                        aParas.Add(HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag == (short)OpType.Add);
                        aParas.Add(HuiChuan.SEMSeniorArticleDetailsEditor.State == (byte)EState.Enable);
                        aParas.Add(HuiChuan.SEMSeniorArticleDetailsEditor.LocalStatus == Status);
                        Command mInsertCommand = HuiChuan.SEMSeniorArticleDetailsEditor.Insert(aParas.ToArray());
                        string mTitle = "";
                        bool IsInsertTitle = false;
                        bool IsInsertDesc = false;
                        // Only the title is kept for the change record; the loop stops early once
                        // both title and description have been seen.
                        foreach (var item in aColumnDic)
                        {
                            if (item.Key.Column.Name == HuiChuan.SEMSeniorArticleDetailsEditor.Title.Name)
                            {
                                mTitle = item.Value.ToString();
                                IsInsertTitle = true;
                            }
                            if (item.Key.Column.Name == HuiChuan.SEMSeniorArticleDetailsEditor.Desctext.Name)
                            {
                                item.Value.ToString();
                                IsInsertDesc = true;
                            }
                            if (IsInsertTitle && IsInsertDesc)
                            {
                                break;
                            }
                        }
                        int i = BCommandHelper.IdeaAdd(Commands, ID, _ParentId, CPlanId, ETemplateType.SEMSeniorArticleDetails,
                            mTitle, Status, mInsertCommand, SemArticleQueries.InsertTagRecord);

                        // Commands accumulate across all parents and plans and are flushed once
                        // the batch passes AppConfig.LargeTaskCount, so memory stays bounded while
                        // each flush still runs many statements together.
                        if (Commands.Count > AppConfig.LargeTaskCount)
                        {
                            // The progress total is a third of the queued commands, so a batch of
                            // 30 commands reports 10 steps.
                            BCommandHelper.ExCommand(_Index, Commands, _Progress, CommandTitle, Commands.Count / 3);
                            Commands.Clear();
                        }
                        _SuccessCount += i;
                        _TotleCount++;
                    }
                }
                // Runs whatever is left after the last batch flush; with no rows added it is
                // called with an empty list.
                BCommandHelper.ExCommand(_Index, Commands, _Progress, CommandTitle, Commands.Count / 3);
                // True only when every parent and plan pair reported success; pairs skipped
                // because no parameters were built are not counted in either total.
                return _SuccessCount == _TotleCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(211, ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray ParameterArray = new ParameterArray();
            foreach (var item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref ParameterArray, false);
            }
            return ParameterArray;
        }
    }
}
