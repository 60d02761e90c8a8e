using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Common;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Newtonsoft.Json;
using static Prilarix.HuiChuan.Common.BCommandHelper;
using System.Text;
using log4net;
using Prilarix.SDKV3.Ellanix;
using QuaveNor.v3;
using DataAccess;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMHunter.cs, which stays out (README).
    public partial class BSEMHunter
    {
        /// <summary>
        /// 创建SeniorHunter和编辑器表
        /// </summary>
        /// <param name="AccId"></param>
        /// <param name="aParent"></param>
        /// <param name="aColumnDic"></param>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Prilarix.Common.Progress _Progress)
        {
            try
            {
                int _SuccessCount = 0;
                // One validation string is computed for the whole column set and is stored as
                // LocalStatus on every creative this call inserts.
                string _ValidColumns = SEMHunterValid.ValidColumns(aColumnDic, AccId);
                var _Index = Helper.DBKeyHelper.GetDBIndex(AccId);
                int _TotalCount = 0;
                //复制一个parameterArray 添加字段 避免多次编辑导致的 列名重复 组成作用域的问题 
                ParameterArray _BaseParameterArray = BuildParameters(aColumnDic);
                var _CommandList = new List<Command>();
                foreach (var _PlanId in aParent.Keys)
                {
                    var PlanDetailIdList = aParent[_PlanId];
                    foreach (var _ElementId in PlanDetailIdList)
                    {
                        long SeniorHunter_Id = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        // Each creative gets a fresh list copied from the base array, so the id,
                        // tag, state and status added below never build up across iterations.
                        List<Parameter> _ParameterArray = new List<Parameter>();
                        foreach (Parameter _Tmp in _BaseParameterArray.ToArray())
                        {
                            _ParameterArray.Add(_Tmp);
                        }
                        // If no column produced a parameter, nothing is inserted and neither
                        // counter moves, so an empty column dictionary makes the method return
                        // true without writing a row.
                        if (_ParameterArray.Count != 0)
                        {
                            // A new row is tagged as added and given a non-deleted state, so later
                            // uploads treat it as a new creative.
                            _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.IdeaId == SeniorHunter_Id); _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.EditorTag == (short)ETagType.IsAdd);
                            _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.State == (short)EItemStatFilter.AllButDeleted); _ParameterArray.Add(HuiChuan.SEMSeniorHunterEditor.LocalStatus == _ValidColumns);
                            Command _Command = HuiChuan.SEMSeniorHunterEditor.Insert(_ParameterArray.ToArray());
                            string _TitleString = "";
                            bool _DontEmpty = false;
                            bool _DesionNumber = false;
                            // Picks the title value to pass to IdeaAdd, and stops scanning once
                            // both the title and description columns have been seen.
                            foreach (KeyValuePair<SqlColumn, object> _Pair in aColumnDic)
                            {
                                if (_Pair.Key.Column.Name == HuiChuan.SEMSeniorHunterEditor.Title.Name)
                                {
                                    _TitleString = _Pair.Value.ToString();
                                    _DontEmpty = true;
                                }

                                if (_Pair.Key.Column.Name == HuiChuan.SEMSeniorHunterEditor.DescText.Name)
                                {
                                    _Pair.Value.ToString();
                                    _DesionNumber = true;
                                }
                                if (_DontEmpty && _DesionNumber)
                                {
                                    break;
                                }
                            }
                            // IdeaAdd queues its commands on the shared list, and its return value
                            // is added to the success count.
                            var a = IdeaAdd(_CommandList, SeniorHunter_Id, _PlanId, _ElementId, ETemplateType.SEMHunter, _TitleString, _ValidColumns, _Command, SemIdeaQueries.CreateTagInsert);
                            // Flushes the batch once it grows past the large-task threshold, which
                            // keeps a single execution bounded. The progress step passed is a
                            // third of the queued command count.
                            if (_CommandList.Count > AppConfig.LargeTaskCount)
                            {

                                BCommandHelper.ExCommand(_Index, _CommandList, _Progress, AddProgressMessage, _CommandList.Count / 3);
                                _CommandList.Clear();
                            }
                            _SuccessCount += a;
                            _TotalCount += 1;
                        }
                    }

                }
                // Runs whatever is left after the last flush. This can be an empty list.
                BCommandHelper.ExCommand(_Index, _CommandList, _Progress, AddProgressMessage, _CommandList.Count / 3);

                // True only when every creative handled in the loop reported success from IdeaAdd.
                return _SuccessCount == _TotalCount;
            }
            catch (Exception ex) { AppLogger.Logger.Error(ReportText._78120, ex); return false; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> _ColumnDic)
        {
            ParameterArray _Value = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> _Tmp in _ColumnDic)
            {
                // Each column and value pair is converted to a parameter by BTag and appended to
                // the shared array.
                BTag.GetParameter(_Tmp.Key.Column, _Tmp.Value, ref _Value, false);
            }
            return _Value;
        }
    }
}
