using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using SemEditorData;
using EditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorProductDetails.cs, which stays out (README).
    public partial class BSEMSeniorProductDetails
    {
        /// <summary>
        /// 新建投放单元（商品）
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
                // Sum of the results IdeaAdd returns per creative.
                int count = 0;//实际返回总数
                // Number of creatives attempted, one per plan/unit pair that produced parameters.
                int i = 0;//应返回总数
               
                //本地状态
                string _LocalStatus = SEMSeniorProductDetailsValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);

                ParameterArray mParameterArray = BuildParameters(aColumnDic);
                List<Command> mCommand = new List<Command>();
                foreach (long pid in aParent.Keys)
                {
                    foreach (long unidId in aParent[pid])
                    {
                        //生成本地ID
                        long id = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);

                        Command mCommandAdd;
                        {
                            List<Parameter> _ParameterList = new List<Parameter>();
                            // Copies the shared parameters into a fresh list per unit, because the
                            // per-creative id, tag, state and status are appended and must not
                            // leak into the next unit.
                            foreach (Parameter p in mParameterArray.ToArray())
                            {
                                _ParameterList.Add(p);
                            }

                            // An empty parameter set means the column dictionary produced nothing
                            // to insert, and that unit is skipped without counting toward i, so it
                            // cannot make the result false.
                            if (_ParameterList != null && _ParameterList.Count > 0)
                            {
                                _ParameterList.Add(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == id);
                                _ParameterList.Add(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.EditorTag == (short)EditorTag.Add);
                                _ParameterList.Add(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.State == (int)EObjectStatus.Valid);
                                _ParameterList.Add(Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus == _LocalStatus);

                                mCommandAdd = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Insert(_ParameterList.ToArray());
                            }
                            else
                            {
                                continue;
                            }
                        }

                        //推广标题
                        string Title = "";
                        bool hasTitle = false;
                        //描述
                        string Desctext = "";
                        bool hasDesctext = false;
                        // Stops scanning once both title and description are found; a missing key
                        // leaves the empty string.
                        foreach (var item in aColumnDic)
                        {
                            if (item.Key.Column.Name == Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Title.Name)
                            {
                                Title = item.Value.ToString();
                                hasTitle = true;
                            }

                            if (item.Key.Column.Name == Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Desctext.Name)
                            {
                                Desctext = item.Value.ToString();
                                hasDesctext = true;
                            }

                            if (hasTitle && hasDesctext)
                            {
                                break;
                            }
                        }
                        int result = BCommandHelper.IdeaAdd(mCommand, id, pid, unidId, ETemplateType.SEMSeniorProductDetails, Title, _LocalStatus, mCommandAdd, EditorQueries.BuildTagInsertCommand);
                        // Flushes the pending commands once they exceed LargeTaskCount; the final
                        // flush after the loops writes whatever remains, including an empty list.
                        if (mCommand.Count > AppConfig.LargeTaskCount)
                        {
                            // The progress step is a third of the command count, which suggests
                            // about three commands per creative; for example, 300 pending commands
                            // report 100 steps.
                            BCommandHelper.ExCommand(_Index, mCommand, _Progress, ProgressMessage, mCommand.Count / 3);//新建阶段1.插入数据
                            mCommand.Clear();
                        }
                        count += result;
                        i++;
                    }                    
                }
                BCommandHelper.ExCommand(_Index, mCommand, _Progress, ProgressMessage, mCommand.Count / 3);//新建阶段1.插入数据
                // True only when every attempted creative reported success: count adds each
                // IdeaAdd result, i counts the attempts.
                return (count == i);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("60202", ex);
                return false;
            }
        }
        /// <summary>
        /// 将字段字典转换为参数集合
        /// </summary>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray mParameterArray = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> item in aColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref mParameterArray, false);
            }
            return mParameterArray;
        }
    }
}
