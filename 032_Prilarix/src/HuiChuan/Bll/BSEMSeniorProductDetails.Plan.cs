using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using SemEditorData;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs that the plan paste chain calls (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the
    // pieces named beside them, which stay out (README).
    public partial class BSEMSeniorProductDetails
    {
        // DeletePlanIdeas: moved word for word from BSEMSeniorProductDetails.CopyCut.cs.
        /// <summary>
        /// 批量删除
        /// </summary>
        internal static void DeletePlanIdeas(long aAccId, long aPlanId, Progress aProgress)
        {
            var _Count = 0;
            //检测终止信号
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            //获取账户DBIndex
            var _Index = DBKeyHelper.GetDBIndex(aAccId);

            //查询指定计划的所有创意id
            var _Command1 = IdeaList.Select(IdeaList.IdeaId);
            _Command1.WhereBuilder = IdeaList.PlanId == aPlanId;
            var _DataReaderIdeaList = _Command1.ExecuteDataReader(_Index);
            List<long> _IdeaList = new List<long>();
            foreach (var item in _DataReaderIdeaList.Read())
            {
                _IdeaList.Add((long)item[IdeaList.IdeaId]);
            }
            // If the plan has no ideas, nothing is deleted, reverted or untagged.
            if(_IdeaList==null || _IdeaList.Count==0)
            {
                return;
            }

            //定义要删除的新增创意的集合
            var _ToDeleteIdeaId = new List<long>();
            //定义要还原的编辑创意的集合
            var _ToEditeIdeaId = new List<long>();

            //创建一个编辑表的指令
            var _Command = SEMSeniorProductDetailsEditor.Select(
                //编辑表的IdeaId
                SEMSeniorProductDetailsEditor.IdeaId,
                //编辑表的状态
                SEMSeniorProductDetailsEditor.EditorTag);
            _Command.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == _IdeaList.ToArray();
            //执行指令获得结果集
            var _DataReaderEditor = _Command.ExecuteDataReader(_Index);

            //创建一个IdeaList表和核心表相连的指令
            var _Command2 = IdeaList.Select(AllColumns.ToArray());
            _Command2.LeftJoin(SEMSeniorProductDetails, new ColumnPair(IdeaList.IdeaId, SEMSeniorProductDetails.IdeaId));
            //遍历全量编辑表，将状态不为0的进行分类到集合中
            foreach (var item in _DataReaderEditor.Read())
            {
                //检测终止信号
                if (aProgress != null && aProgress.IsCancel)
                {
                    // Cancelling here returns before any delete or revert has run. Cancelling
                    // inside the revert loop discards the update commands collected so far.
                    return;
                }

                //编辑表中的ideaId的状态不为0，代表这是新增的数据或者编辑数据
                if ((int)item[SEMSeniorProductDetailsEditor.EditorTag] != 0)
                {
                    //如果编辑表的编辑状态为新增
                    if ((int)item[SEMSeniorProductDetailsEditor.EditorTag] == 1)
                    {
                        _ToDeleteIdeaId.Add((long)item[SEMSeniorProductDetailsEditor.IdeaId]);
                    }
                    //属于编辑状态
                    else
                    {
                        _ToEditeIdeaId.Add((long)item[SEMSeniorProductDetailsEditor.IdeaId]);
                    }
                }
            }

            //如果要删除的新增创意个数大于0
            if (_ToDeleteIdeaId.Count > 0)
            {

                //删除编辑表的数据
                int aaa = EditorQueries.DeleteByIdeaIds(_Index, _ToDeleteIdeaId);

                if (aaa <= 0)
                {
                    AppLogger.Logger.Error(string.Format(_LogCaption.delLog0, "添加"));
                }

                //删除创意表的数据
                BSEMIdeaList.Delete(_Index, _ToDeleteIdeaId);

                //删除成功的行数
                _Count += aaa;
            }

            //如果要编辑修改的集合内个数大于0
            if (_ToEditeIdeaId.Count > 0)
            {
                //查询要还原的核心数据
                _Command2.WhereBuilder = SEMSeniorProductDetails.IdeaId == _ToEditeIdeaId.ToArray();
                var _DataReaderIdeaAndEditor = _Command2.ExecuteDataReader(_Index);

                //遍历数据源
                List<Prilarix.Data.V3.Command> _CommandsToEdite = new List<Prilarix.Data.V3.Command>();
                foreach (var item in _DataReaderIdeaAndEditor.Read())
                {
                    //人工终止
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    //用核心数据还原编辑表
                    var _MaterialId = (long)item[SEMSeniorProductDetails.IdeaId];
                    var _Command3 = EditorQueries.BuildEditorUpdateCommand(item, _MaterialId);

                    if (_Command3 != null)
                    {
                        _CommandsToEdite.Add(_Command3);
                        // Interlocked is used here, but the loop runs on a single thread. _Count
                        // is accumulated and never returned.
                        System.Threading.Interlocked.Increment(ref _Count);
                    }
                }
                if (_CommandsToEdite.Count > 0)
                {
                    Operation.ExecuteNonQuery(_Index, _CommandsToEdite.ToArray());
                }
            }

            //删除物料标签
            BTag.DeleteTag(_Index, _IdeaList, ELocalMateriayType.SEMSeniorProductDetails, true);
        }
    }
}
