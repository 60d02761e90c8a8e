using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Data;
using Diagnostics;
using SemIdeaSync;

namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Data.V3;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSenitorLabeltext.cs, which stays out (README).
    public partial class BSEMSenitorLabeltext
    {
        /// <summary>
        /// 新建创意
        /// </summary>
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                int _SuccessCount = 0;
                // The validation result is stored as the local status of each new idea and passed
                // to the idea-list insert.
                string aTitle = Prilarix.HuiChuan.Valid.SEMSenitorLabeltextValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);
                int i = 0;
                ParameterArray ParameterArray = BuildParameters(aColumnDic);
                List<Command> CommandList = new List<Command>();
                foreach (var _PlanId in aParent.Keys)
                {
                    foreach (var _ParentId in aParent[_PlanId])
                    {
                        // Each ad group gets a fresh local idea ID. The same column values are
                        // copied into each insert, so one call creates one identical idea per
                        // selected group.
                        long _IdeaId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> parameters = new List<Parameter>();
                        // The shared parameters are copied into a new list for each idea, so the
                        // IdeaId, tag, state and status added below never leak into the next
                        // idea's insert.
                        foreach (var i1 in ParameterArray.ToArray())
                        {
                            parameters.Add(i1);
                        }
                        // An empty aColumnDic gives no parameters, and this check then skips every
                        // parent without inserting anything. In that case i stays 0 and the method
                        // still returns true.
                        if (parameters != null)
                        {
                            if (parameters.Count != 0)
                            {
                                parameters.Add(HuiChuan.SEMSenitorLabeltextEditor.IdeaId == _IdeaId);
                                parameters.Add(HuiChuan.SEMSenitorLabeltextEditor.EditorTag == (short)ETagType.ADD);
                                parameters.Add(HuiChuan.SEMSenitorLabeltextEditor.State == (int)KeyWordState.ON);
                                parameters.Add(HuiChuan.SEMSenitorLabeltextEditor.LocalStatus == aTitle);
                                Command _InsertCommand = HuiChuan.SEMSenitorLabeltextEditor.Insert(parameters.ToArray());
                                string _Name = "";
                                bool title = false;
                                bool desctext = false;
                                // Only Title is needed for the idea-list entry. The loop stops
                                // once both Title and Desctext have been seen. A missing Title
                                // leaves _Name empty.
                                foreach (var aItem in aColumnDic)
                                {
                                    if (aItem.Key.Column.Name == HuiChuan.SEMSenitorLabeltextEditor.Title.Name)
                                    {
                                        _Name = aItem.Value.ToString();
                                        title = true;
                                    }
                                    if (aItem.Key.Column.Name == HuiChuan.SEMSenitorLabeltextEditor.Desctext.Name)
                                    {
                                        var _ = aItem.Value.ToString();
                                        desctext = true;
                                    }
                                    if (title && desctext)
                                        break;
                                }

                                //创意写入
                                int _Count1 = BCommandHelper.IdeaAdd(CommandList, _IdeaId, _PlanId, _ParentId, ETemplateType.SEMSeniorLabeltext, _Name, aTitle, _InsertCommand, IdeaQueryBuilder.InsertTagWithValues);
                                // Commands are flushed in batches once the list grows past
                                // LargeTaskCount, so a large selection is never held in memory as
                                // one list. The progress weight is Count / 3, which implies each
                                // idea adds about three commands. For example, 300 commands report
                                // 100 steps.
                                if (CommandList.Count > AppConfig.LargeTaskCount)
                                {
                                    BCommandHelper.ExCommand(_Index, CommandList, _Progress, TaskTitle, CommandList.Count / 3);
                                    CommandList.Clear();
                                }
                                _SuccessCount += _Count1;
                                i++;
                            }
                        }
                    }
                }
                // This runs even when CommandList is empty, for example when there are no parents
                // or every batch was already flushed inside the loop.
                BCommandHelper.ExCommand(_Index, CommandList, _Progress, TaskTitle, CommandList.Count / 3);
                // The method reports success only if every insert counted by i succeeded. An empty
                // aParent gives 0 == 0, which returns true.
                return _SuccessCount == i;
            }
            catch (Exception _E)
            {
                AppLogger.Logger.Error("Prilarix.HuiChuan.Bll.BSEMSenitorLabeltext_0001", _E);
                return false;
            }
        }
        /// <summary>
        /// 创建参数列表
        /// </summary>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> columnDic)
        {
            ParameterArray array = new ParameterArray();
            foreach (var vItem in columnDic)
            {
                BTag.GetParameter(vItem.Key.Column, vItem.Value, ref array, false);
            }
            return array;
        }
    }
}
