/*
 * Hosts two tabs: a select editor, MyBatchEditSelect, that works against a tree of plans or
 * strategy groups, and a Contain editor, MyBatchEditContain. InitControl forwards the host's
 * callback Funcs to both children. GetContent reads whichever tab is selected. It checks
 * permission for the line count, non-empty text, a tree selection on the select tab and a chosen
 * add type, then packs lines and separator into a BatchEditSelectInfo. On any failed check it
 * returns null, in most cases with a message in mErrorMsg. The remaining public methods pass
 * display changes through to the child editors.
 */
using Prilarix.Control;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.ExControl
{
    /// <summary>
    /// BatchEdit.xaml 的交互逻辑
    /// </summary>
    public partial class BatchEdit : UserControl
    {
        //权限检查
        public Func<int, bool> CheckPremissionEditCount;
        private EExBatchTreeType mShowType;
        /// <summary>
        /// Kept for GetContent: it is copied into BatchEditSelectInfo.DataType and picks the
        /// wording of the empty-tree message, where 2 means strategy group.
        /// </summary>
        private int mDataType;
        //是否有编辑权限
        public Func<bool> CheckPremissionBatchEditFile;
        //复制模式
        public Func<bool> GetCopyModel;
        //从表格内复制
        public Func<EBatchEditSelectType, char, string> PasteFromGrid;
        //批量导入方案
        public Func<EBatchEditSelectType, char, string, ImportResult> BatchAddImport;
        //模板下载
        public Func<EBatchEditSelectType, bool> ExportTemplate;
        //查询所有检索项
        public Func<long, int, DataReader> SelectedPlanDataReader;
        //查询所有检索项
        public Func<long, long, int, DataReader> SelectedGroupDataReader;
        //获取选择结果
        public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;
        public BatchEdit()
        {
            InitializeComponent();
        }
        //初始化
        public void InitControl(int aType, string aTypeName, EExBatchTreeType aShowType, List<AccItem> aAccs, List<string> aSelectSource, List<string> aContainSource, string aParentType = null, Dictionary<EColumnName, string> aDic = null)
        {
            mShowType = aShowType;
            mDataType = aType;
            var tSrcString = aShowType.GetAttachBinderData();
            if (!string.IsNullOrEmpty(aParentType))
            {
                tSrcString = aParentType;
            }
            TabItem_Select.Header = "选择【" + tSrcString;
            TabItem_Contain.Header = "增加【" + tSrcString;
            // Delegates are immutable, so += combines the value each field holds at this moment.
            // Callbacks assigned to this control after InitControl never reach the children, and a
            // null field adds nothing.
            MyBatchEditSelect.CheckPremissionBatchEditFile += CheckPremissionBatchEditFile;
            MyBatchEditContain.CheckPremissionBatchEditFile += CheckPremissionBatchEditFile;

            MyBatchEditSelect.GetCopyModel += GetCopyModel;
            MyBatchEditContain.GetCopyModel += GetCopyModel;

            MyBatchEditSelect.PasteFromGrid += PasteFromGrid;
            MyBatchEditContain.PasteFromGrid += PasteFromGrid;

            MyBatchEditSelect.SelectedPlanDataReader += SelectedPlanDataReader;
            MyBatchEditSelect.SelectedGroupDataReader += SelectedGroupDataReader;
            MyBatchEditSelect.GetSelectedTrees += GetSelectedTrees;

            // Import and template export go to both tabs. Only the select editor receives the plan
            // and group readers and GetSelectedTrees.
            MyBatchEditSelect.BatchAddImport += BatchAddImport;
            MyBatchEditSelect.ExportTemplate += ExportTemplate;

            MyBatchEditContain.BatchAddImport += BatchAddImport;
            MyBatchEditContain.ExportTemplate += ExportTemplate;

            MyBatchEditSelect.SetType(aTypeName, aShowType, aSelectSource, aAccs, aParentType, aDic);
            MyBatchEditContain.InitControl(aTypeName, aShowType, aContainSource, aParentType);
        }
        /// <summary>
        /// 获取内容
        /// </summary>
        public BatchEditSelectInfo GetContent(out string mErrorMsg)
        {
            mErrorMsg = "";
            try
            {
                BatchEditSelectInfo pInfo = new BatchEditSelectInfo();
                pInfo.DataType = this.mDataType;
                // The selected tab decides which editor is read and which EBatchEditSelectType is
                // reported. If HideTreeSelect has run, the Contain branch is taken.
                if (TabItem_Select.IsSelected)
                {
                    // The permission check receives the editor's raw line count, blank lines
                    // included. An unset CheckPremissionEditCount yields null, which is not true,
                    // so the request is refused.
                    int LinesCount = MyBatchEditSelect.MyTextEditor.Document.Lines.Count;
                    if (CheckPremissionEditCount?.Invoke(LinesCount) != true)
                    {
                        mErrorMsg = "没有足够的权限增删 选择或增加 类型文件！";
                        return null;
                    }
                    //当前选择为按选择类型查询
                    pInfo.BatchType = EBatchEditSelectType.Select;
                 
                    var tSelectedTreeData = MyBatchEditSelect.BatchTree.GetSelectedID();
                    // A null or empty tree selection is rejected. The message names strategy
                    // groups when mDataType is 2 and plans otherwise.
                    if (tSelectedTreeData == null || tSelectedTreeData.Count == 0)
                    {
                        if (this.mDataType == 2)
                        {
                            mErrorMsg = "请检查目录树，选择至少一个【策略组】！";
                        }
                        else
                        {
                            mErrorMsg = "请检查目录树，选择至少一个【方案】！";
                        }
                        return null;
                    }
                    pInfo.SelectParent = tSelectedTreeData;
                 
                    // Whitespace-only text counts as empty because it is trimmed before the
                    // comparison.
                    if (MyBatchEditSelect.MyTextEditor.Text.Trim() == "")
                    {
                        mErrorMsg = "文档内容不可为空!";
                        return null;
                    }
                    pInfo.TypeOfAdd = MyBatchEditSelect.GetEditType();
                    List<string> pDocuments = MyBatchEditSelect.MyTextEditor.GetLinesText(true);
                    // When the editor returns no lines, Document stays null instead of becoming an
                    // empty array.
                    if (pDocuments != null && pDocuments.Count > 0)
                    {
                        pInfo.Document = pDocuments.ToArray();
                    }
                    pInfo.SplitType = CommonDataSouce.GetSpltType(MyBatchEditSelect.GetSplitType());
                }
                else
                {//当前选择为按增加类型查询
                    int LinesCount = MyBatchEditContain.MyTextEditor.Document.Lines.Count;
                    // Unlike the select branch, a refusal here returns null without setting
                    // mErrorMsg, so callers see an empty message.
                    if (CheckPremissionEditCount?.Invoke(LinesCount) != true)
                    {
                        return null;
                    }
                    pInfo.BatchType = EBatchEditSelectType.Contain;
                    if (MyBatchEditContain.MyTextEditor.Text.Trim() == "")
                    {
                        mErrorMsg = "文档内容不可为空!";
                        return null;
                    }
                    pInfo.TypeOfAdd = MyBatchEditContain.GetEditSelectType();
                    List<string> pDocuments = MyBatchEditContain.MyTextEditor.GetLinesText(true);
                    if (pDocuments != null && pDocuments.Count > 0)
                    {
                        pInfo.Document = pDocuments.ToArray();
                    }
                    pInfo.SplitType = CommonDataSouce.GetSpltType(MyBatchEditContain.GetSplitType());
                }
                // Runs after either branch, so both tabs require an add type other than NotClear
                // before a result is returned.
                if (pInfo.TypeOfAdd == AddType.NotClear)
                {
                    mErrorMsg = "请先选择一项增加类型！";
                    return null;
                }
                return pInfo;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as null with mErrorMsg left empty.
                BLogger.Instance.Error("信息失败 ", ex);
                return null;
            }
        }
        /// <summary>
        /// 改变表头的
        /// </summary>
        public void ChangeTitle(List<string> aSeleclTitleSource, List<string> aContainTitleSource)
        {
            MyBatchEditSelect.ChangeTitle(aSeleclTitleSource);
            MyBatchEditContain.ChangeTitle(aContainTitleSource);
        }
        public void HideTreeSelect()
        {
            TabItem_Select.Visibility = Visibility.Collapsed;
            MyBatchEditSelect.Visibility = Visibility.Collapsed;
            // Selecting the Contain tab after hiding the select tab keeps the hidden tab from
            // staying active, so GetContent then reads the Contain editor.
            TabItem_Contain.IsSelected = true;
        }
        /// <summary>
        /// 隐藏编辑类型
        /// </summary>
        public void HideEditType()
        {
            MyBatchEditSelect.HideEditType();
            MyBatchEditContain.HideEditType();
        }
        /// <summary>
        /// 显示模板导出
        /// </summary>
        public void ShowExportTemplate()
        {
            MyBatchEditSelect.ShowExportTemplate();
            MyBatchEditContain.ShowExportTemplate();
        }
        /// <summary>
        /// 刷新树
        /// </summary>
        public void RefreshTree()
        {
            MyBatchEditSelect.RefreshTree();
        }
    }
    ///批量编辑，选择项的信息
    public class BatchEditSelectInfo
    {
        /// <summary>
        /// 类型 1:方案    2:策略组
        /// </summary>
        public int DataType { get; set; }
        /// <summary>
        /// 属性
        /// </summary>
        public EBatchEditSelectType BatchType { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string[] Document { get; set; }
        /// <summary>
        ///添加类型
        /// </summary>
        public AddType TypeOfAdd { get; set; }
        /// <summary>
        ///文件结构
        /// </summary>
        public char SplitType { get; set; }
        /// <summary>
        ///项目树结构（仅Select选项考虑本项）
        /// </summary>
        public Dictionary<long, Dictionary<long, List<long>>> SelectParent { get; set; }
        /// <summary>
        /// 附加参数
        /// </summary>
        public object Tag { get; set; }
    }
}
