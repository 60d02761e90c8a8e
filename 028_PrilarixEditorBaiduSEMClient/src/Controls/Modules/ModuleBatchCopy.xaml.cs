/*
 * Popup that lets the user pick targets for a batch copy from a tree control and returns the
 * chosen ids as a three-level dictionary. SetType must be called after construction. It maps the
 * displayed type to a tree depth, attaches one of four selection providers chosen by the copy
 * type, attaches the plan and unit data readers, and configures the tree. The three non-default
 * providers rebuild the shared SelectData field on each call. When SetSelectedData has supplied
 * the editor's selection, they use it in place of the helper's selection. GetValue reads the ids
 * back from the tree and fails on an empty selection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    /// <summary>
    /// 批量复制窗体
    /// </summary>
    public partial class ModuleBatchCopy : UserControlPopup, IResultFilter<Dictionary<long, Dictionary<long, List<long>>>>
    {
        /// <summary>
        /// Set by SetType from the show type. It keeps its default value when the show type is not
        /// Plan, Title or Phrase. It is also passed to both data readers and named in the
        /// empty-selection message.
        /// </summary>
        EExBatchTreeType SelectedTreeType;

        /// <summary>
        /// 得到选中对象
        /// </summary>
        public static Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;

        /// <summary>
        /// 存储选中
        /// </summary>
        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectData = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();

        /// <summary>
        /// 复制的分类
        /// </summary>
        List<string> DataType = new List<string>();

        /// <summary>
        /// 当前复制类型
        /// </summary>
        ELocalMateriayType materiayType;

        /// <summary>
        /// 编辑端传入的选中记录
        /// </summary>
        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> selectData_idList;

        /// <summary>
        /// 批量复制构造
        /// </summary>
        public ModuleBatchCopy()
        {
            // Only builds the UI; the tree gets no providers or readers until SetType is called.
            InitializeComponent();
        }

        /// <summary>
        /// 设定复制类型
        /// </summary>
        /// <param name="aType">当前类型</param>
        /// <param name="aShowType">展示的类型</param>
        public void SetType(ELocalMateriayType aType, ELocalMateriayType aShowType)
        {
            // materiayType is kept for the data readers, while aShowType only picks the tree
            // depth: Plan gives CP, Title gives CPU, Phrase gives CPUO, and anything else leaves
            // SelectedTreeType unchanged.
            this.materiayType = aType;
            switch (aShowType)
            {
                case ELocalMateriayType.Plan:
                    SelectedTreeType = EExBatchTreeType.CP;
                    break;
                case ELocalMateriayType.Title:
                    SelectedTreeType = EExBatchTreeType.CPU;
                    break;
                case ELocalMateriayType.Phrase:
                    SelectedTreeType = EExBatchTreeType.CPUO;
                    break;
                default:
                    break;
            }
            // The copy type picks the provider. Title and Phrase keep only the keys, with empty id
            // lists. Team keeps the id lists. Transfer keeps the lists and also works from editor
            // data alone. Any other type passes the helper's result through. Handlers are added
            // with +=, so a second SetType call on one instance subscribes a second provider.
            if (aType == ELocalMateriayType.Title || aType == ELocalMateriayType.Phrase)
            {
                BatchTree.GetSelectedTrees += GetSelectedTrees_Remove;
            }
            else if (aType == ELocalMateriayType.Team)
            {
                BatchTree.GetSelectedTrees += GetSelectedTrees_Remove_Unit;
            }
            else if (aType == ELocalMateriayType.Transfer)
            {
                BatchTree.GetSelectedTrees += GetSelectedTrees_Remove_TransferUnit;
            }
            else
            {
                //默认方法
                BatchTree.GetSelectedTrees += GetSelectedTrees_Default;
            }
            BatchTree.SelectedPlanDataReader += BatchTree_SelectedPlanDataReader;
            BatchTree.SelectedGroupDataReader += BatchTree_SelectedGroupDataReader;
            BatchTree.SetType(aType.GetAttachBinderData(), SelectedTreeType, AppConfig.AccountList);


          
        }

        /// <summary>
        /// Any exception while reading plan rows is logged and turned into null, so the tree gets
        /// no reader instead of the error escaping the popup.
        /// </summary>
        Prilarix.Data.V3.DataReader BatchTree_SelectedPlanDataReader(long cId)
        {
            try
            {
                //计划
                return BatchTreeHelper.SelectedPlanDataReader(SelectedTreeType, cId, BatchTree.GetSelectType(), materiayType);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("读取数据失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 编辑端传入的选中记录
        /// </summary>
        internal void SetSelectedData(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> data)
        {
            // Must be set before the tree asks for its selection. Once set, the three non-default
            // providers build SelectData from this data; the default provider ignores it.
            this.selectData_idList = data;
        }

        /// <summary>
        /// Same pattern as the plan reader, for unit rows keyed by pId and cId: errors are logged
        /// and null is returned.
        /// </summary>
        Prilarix.Data.V3.DataReader BatchTree_SelectedGroupDataReader(long pId, long cId)
        {
            try
            {
                //单元
                return BatchTreeHelper.SelectedGroupDataReader(SelectedTreeType, materiayType, pId, cId, BatchTree.GetSelectType());
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("读取数据失败", ex);
                return null;
            }

        }

        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees_Default()
        {
            // Passes the helper's selection through unchanged and leaves SelectData alone. The
            // result is null when no helper delegate is assigned.
            return BatchTreeHelper.GetSelectedTrees?.Invoke();
        }

        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees_Remove()
        {
            var selected = BatchTreeHelper.GetSelectedTrees?.Invoke();
            // Replaced on every call, so each result is a new dictionary built only from the
            // current sources.
            SelectData = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            // With no helper selection, the editor-supplied data is ignored here and an empty
            // dictionary is returned in place of SelectData.
            if (selected == null)
                return new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            foreach (var item in selected)
            {
                var tmpDic = new ConcurrentDictionary<long, List<long>>();
                foreach (var tmpItem in item.Value)
                {
                    // Only the two key levels survive, and every id list becomes empty: {1: {10:
                    // [100, 101]}} turns into {1: {10: []}}.
                    tmpDic[tmpItem.Key] = new List<long>();
                }
                SelectData[item.Key] = tmpDic;
            }
            // Editor-supplied data takes priority: the helper-derived entries are cleared and
            // rebuilt from it, again with empty lists.
            if (selectData_idList != null)
            {
                SelectData.Clear();
                foreach (var item in selectData_idList)
                {
                    var tmpDic = new ConcurrentDictionary<long, List<long>>();
                    foreach (var tmpItem in item.Value)
                    {
                        tmpDic[tmpItem.Key] = new List<long>();
                    }
                    SelectData[item.Key] = tmpDic;
                }
            }
            return SelectData;
        }

        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees_Remove_Unit()
        {
            //前面的是计划级别，后面的是单元级别
            var selected = BatchTreeHelper.GetSelectedTrees?.Invoke();
            SelectData = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            if (selected == null)
            {
                return new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            }
            foreach (var item in selected)
            {
                var tmpDic = new ConcurrentDictionary<long, List<long>>();
                foreach (var tmpItem in item.Value)
                {
                    // Unlike the Title/Phrase provider, the id lists are kept, and the same List
                    // instances go into the new dictionary, so {1: {10: [100]}} stays {1: {10:
                    // [100]}}.
                    tmpDic[tmpItem.Key] = tmpItem.Value;

                }
                SelectData[item.Key] = tmpDic;
            }
            if (selectData_idList != null)
            {
                // As in the Title/Phrase provider, editor data replaces the helper-derived entries
                // but keeps their id lists.
                SelectData.Clear();
                foreach (var item in selectData_idList)
                {
                    var tmpDic = new ConcurrentDictionary<long, List<long>>();
                    foreach (var tmpItem in item.Value)
                    {
                        tmpDic[tmpItem.Key] = tmpItem.Value;
                    }
                    SelectData[item.Key] = tmpDic;
                }
            }
            return SelectData;
        }

        ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees_Remove_TransferUnit()
        {
            //前面的是计划级别，后面的是单元级别
            var selected = BatchTreeHelper.GetSelectedTrees?.Invoke();
            SelectData = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            // Returns empty only when both sources are missing. Transfer can therefore work from
            // the editor's selection alone, whereas the Team provider returns empty whenever the
            // helper gives null.
            if (selected == null && selectData_idList == null)
            {
                return new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            }
            // The helper's selection is copied only when present, so a null selection no longer
            // ends the method early.
            if (selected != null)
            {
                foreach (var item in selected)
                {
                    var tmpDic = new ConcurrentDictionary<long, List<long>>();
                    foreach (var tmpItem in item.Value)
                    {
                        tmpDic[tmpItem.Key] = tmpItem.Value;

                    }
                    SelectData[item.Key] = tmpDic;
                }
            }
            if (selectData_idList != null)
            {
                // Editor data again replaces anything copied from the helper.
                SelectData.Clear();
                foreach (var item in selectData_idList)
                {
                    var tmpDic = new ConcurrentDictionary<long, List<long>>();
                    foreach (var tmpItem in item.Value)
                    {
                        tmpDic[tmpItem.Key] = tmpItem.Value;
                    }
                    SelectData[item.Key] = tmpDic;
                }
            }
            return SelectData;

        }

        #region IResult 实现--------------------------------

        /// <summary>
        /// 结果集
        /// </summary>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> Result { get; private set; } = new Result<Dictionary<long, Dictionary<long, List<long>>>>();

        /// <summary>
        /// Reads the chosen ids straight from the tree rather than from SelectData. A null or empty
        /// selection fails with a message naming the tree type, and any exception is logged and
        /// reported as no valid data.
        /// </summary>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
        {
            try
            {
                //获取选中的计划和单元
                var daResult = BatchTree.GetSelectedID();
                if (daResult == null || daResult.Count == 0)
                {
                    return Result.Fail($"未选中任何{SelectedTreeType.GetAttachBinderData()}");
                }
                return Result.Success(daResult);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("获取选中数据失败", ex);
                return Result.Fail("无有效数据");
            }
        }

        public void SetValue(Dictionary<long, Dictionary<long, List<long>>> data)
        {

        }

        /// <summary>
        /// 结果过滤
        /// </summary>
        public override IResult ResultFilter()
        {
            // Returns GetValue's result unchanged, so the same empty-selection and exception rules
            // apply when the popup filters its result.
            return GetValue();
        }
            #endregion--------------------------------
        }
}
