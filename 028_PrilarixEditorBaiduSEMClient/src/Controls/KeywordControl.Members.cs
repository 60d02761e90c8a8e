// The members KeywordControl's pieces call and none of them declares, written from their callers (as
// PlanControl.Members.cs): the handlers .InitEvents wires hand on to the handlers of .GridData to .ExportCsv that do the same job
// with the command managers; the grid and editor delegates hand on to the selection and search-index
// methods beside them; the hidden-named fields are the ones the pieces share (the grid cache, the last
// grid condition, the last bound account, the tag cache, the last URL/word/bid values); the hidden
// column builders, templates and filters are .BuildColumn's cases handed to .InitEvents's searches and .ColumnTemplates's templates;
// the repeat-search names of .RepeatSearch are the aliases and columns its derived tables read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Sem = Prilarix.Data.V3.Sem;
using BKeyword = Prilarix.Editor.BaiduSEM.Bll.BKeyword;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        #region 隐藏字段

        /// <summary> The grid's cache, built in the constructor (searchCache). </summary>
        private SearchCache _keywordSearchCache => searchCache;

        /// <summary> The grid's last condition, kept by GetSearchIndex for export and selection. </summary>
        private ExGridDataCondition _keywordCondition { get => searchCondition; set => searchCondition = value; }

        /// <summary> The account the report-statistics column was last bound to (0: none). </summary>
        private long _boundAccountId;

        /// <summary> The export's tag names per account (account id → tag id → name). </summary>
        private Dictionary<long, Dictionary<int, string>> _accountTabNames = new Dictionary<long, Dictionary<int, string>>();

        /// <summary> The advanced-search templates' key (a hidden text). </summary>
        private readonly string XJ3eQvCYPp = "#" + nameof(XJ3eQvCYPp);

        /// <summary> The advanced-search columns: the search types GetColumns gathers. </summary>
        private List<MSearchColumnType> _keywordAdvSearchColumns => keywordsSearchColumns;

        /// <summary> The lower-cased columns whose search field carries the search tag: the ratio columns of .9. </summary>
        private static List<string> Dqyery5bvi => RatioColumnNames;

        /// <summary> The URL-edit popup's last value, handed back to it the next time. </summary>
        private URLEditModel _lastKeywordUrlEdit { get => urlEditModel; set => urlEditModel = value; }

        /// <summary> The word-edit popup's last value. </summary>
        private WordEditModel _lastKeywordWordEdit { get => keywordEditModel; set => keywordEditModel = value; }

        /// <summary> The bid popup's last value. </summary>
        private MEditPriceItem _lastKeywordPrice { get => editItem; set => editItem = value; }

        // The hotkey commands .InitEvents binds beside the ones KeywordControl.xaml.cs declares.
        private static readonly RoutedCommand addCommand = new RoutedCommand();
        private static readonly RoutedCommand deleteReAddCommand = new RoutedCommand();
        private static readonly RoutedCommand maximizeCommand = new RoutedCommand();
        private static readonly RoutedCommand extraACommand = new RoutedCommand();
        private static readonly RoutedCommand extraBCommand = new RoutedCommand();
        private static readonly RoutedCommand extraCCommand = new RoutedCommand();

        #endregion

        #region 重复关键词检索的别名与列名 (.RepeatSearch)

        // values chosen: the aliases of .RepeatSearch's derived tables and count columns, in .AdvSearch's form (T1, T2, T3);
        // the column names are the names of the columns the joins read back.
        private const string RepeatCountAlias = "repeatcount";
        private const string RepeatCountColumnName = RepeatCountAlias;
        private const string RepeatCountTableAlias = "T1";
        private const string KeywordCountAlias = "keywordcount";
        private const string KeywordCountTableAlias = "T2";
        private const string DuplicateTableAlias = "T3";
        private const string DuplicateJoinTableAlias = "T4";
        private const string PlanRepeatCountAlias = "planrepeatcount";
        private const string PlanRepeatCountTableAlias = "T1";
        private const string PlanDuplicateTableAlias = "T2";
        private const string PlanDuplicateJoinTableAlias = "T3";
        private static string RepeatColumnName => Sem.KeywordEditor.Repeat.Name;
        private static string MatchTypeColumnName => Sem.KeywordEditor.MatchType.Name;
        private static string RepeatTagColumnName => Sem.KeywordEditor.RepeatTag.Name;
        private static string GroupIdColumnName => Sem.KeywordList.GroupId.Name;
        private static string PlanIdColumnName => Sem.KeywordList.PlanId.Name;
        private static string JoinRepeatColumnName => RepeatColumnName;
        private static string JoinMatchTypeColumnName => MatchTypeColumnName;
        private static string PlanMatchTypeColumnName => MatchTypeColumnName;

        /// <summary> The keyword tag states .RepeatSearch filters on. </summary>
        private enum ECacheCmdTagType
        {
            // values chosen: 0 is the untagged row (.InitEvents/.AdvSearch test RepeatTag != 0), 3 the first review
            // failure .AdvSearch leaves out; Repeat is numbered after them.
            Normal = 0,
            Repeat = 4,
        }

        /// <summary> The count column's alias .AdvSearch names. </summary>
        private static class JwColumnType
        {
            // value chosen: the alias the count column is read back under
            public const string Count = "count";
        }

        /// <summary> The grid filter keys. </summary>
        private static class GridSearchType
        {
            // value chosen: the key .AdvSearch's OnCurrentAdvSearchChanged gives the advanced search
            public const string AdvancedSearch = "高级搜索";
        }

        /// <summary> The log .ExportCsv writes to. </summary>
        private static class LogManager
        {
            internal static log4net.ILog ExportLog => LogHelper.Log;
        }

        /// <summary>
        /// The binding of .GridData's report-statistics column to one account: the account's report table
        /// registered on its index (as GetSearchIndex does for each index), so that the column's
        /// rows come from that account; no account (null) leaves the registrations as they are.
        /// </summary>
        private static class BReportStatis
        {
            internal static void SetAccountUser(SqlColumn column, long? accId)
            {
                if (column == null || accId == null)
                {
                    return;
                }
                DBKeyHelper.ReportStatis(Sem.KeywordReportConvertStatis, DBKeyHelper.GetTableIndex(0, accId.Value));
            }
        }

        #endregion

        #region 列与模板 (.BuildColumn)

        private void CreateKeywordColumn(SqlColumn sqlColumn, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn) => BuildColumn(sqlColumn, out gridColumn, out searchColumn);

        private List<ExGridDataColumn> CreateColumns(out int fixedColumnIndex) => GetColumns(out fixedColumnIndex);

        // The cell templates of .BuildColumn's template columns: the view's resources (.ColumnTemplates), a choice per column
        // kind: the error and tag columns the text block and combo box, the tab, image, video and
        // landing-page columns the read-only text, the last two template columns the bid price and text.
        private DataTemplate TextBlockTemplate() => GetColumnTemplate_seTextBlock();
        private DataTemplate ComboBoxTemplate() => GetColumnTemplate_seComboBox();
        private DataTemplate ReadonlyTemplate4() => GetReadonlyText();
        private DataTemplate ReadonlyTemplate5() => GetReadonlyText();
        private DataTemplate ReadonlyTemplate6() => GetReadonlyText();
        private DataTemplate ReadonlyTemplate7() => GetReadonlyText();
        private DataTemplate BidPriceTemplate() => GetColumnTemplate_seBidPrice();
        private DataTemplate TextTemplate() => GetColumnTemplate_seText();

        // The custom filters of .BuildColumn's columns: .InitEvents's searches for the same kind of column (status,
        // comma-listed tabs, coded material filters, the price with the group's price behind it).
        private WhereBuilder NcOFdakyww(SqlColumn column, MSearchFilter filter) => GetAdvSearch_StatusSearch(column, filter);
        private WhereBuilder FilterList(SqlColumn column, MSearchFilter filter) => GetAdvSearch_ListSearch(column, filter);
        private WhereBuilder FilterNumber(SqlColumn column, MSearchFilter filter) => GetAdvSearch_NumSearch(column, filter);
        private WhereBuilder FilterPricbrilaVia(SqlColumn column, MSearchFilter filter) => GetAdvSearch_PricbrilaVia(column, filter);

        #endregion

        #region 初始化与数据

        /// <summary> The grid's query (.GridData's NewCommand). </summary>
        private Command GetSearchConnection() => NewCommand();

        private Command CreateExportCommand() => NewCommand();

        /// <summary> The constructor's last step: the grid set up on the cache. </summary>
        private void InitData() => InitDataGrid();

        /// <summary> The advanced-search templates, read on a pool thread. </summary>
        private void InitAdvSearch() => ThreadHelper.Pool(LoadSearchTemplates, "");

        private void UpdateAdvSearchMenu() => LoadSearchTemplates();

        private void RunPoolWork() => LoadSearchTemplates();

        private void ReloadData() => RefreshData();

        private void Bll_getdata() => RefreshData();

        private void RefreshDataAfterDeleteRepeat() => RefreshData();

        private SearchIndex[] GetConditionIndexes(ExGridDataCondition condition) => GetSearchIndex(condition);

        private SearchIndex[] JwDataGrid_Keyword_GetSearchIndex(ExGridDataCondition condition) => GetSearchIndex(condition);

        private IJwDataGridItem[] JwDataGrid_Keyword_LoadData(ExGridDataCondition condition) => Bll_getdata(condition);

        #endregion

        #region 选中项

        private GetExSelectedModel GetExSelected() => GetSelectedModel();
        private GetExSelectedModel GetExeSelectedModel() => GetSelectedModel();
        private GetExSelectedModel GetExportSelection() => GetSelectedModel();
        private int GetSelectedCount() => CountSelectedCount();
        private int GetExportCount() => CountSelectedCount();
        private bool CheckSelected() => HasSelected();
        private bool IsSelected() => SelectTreeItems.Count > 0;
        private List<SearchKey> GetSelrctKeys() => GetSelectedSearchKeys();
        private Dictionary<long, List<long>> SubGetSelrctKeys(List<SearchKey> keys) => GetKeyDic(keys);
        private Dictionary<long, List<long>> GroupKeys(List<SearchKey> keys) => GetKeywordDic(keys);
        private Dictionary<long, List<long>> ToKeyDictionary(List<SearchKey> keys) => GetKeywordDic(keys);
        private Dictionary<long, List<long>> GetUploadTargets() => GetSelectedKeyDictionary();

        /// <summary>
        /// The count ParaEditManager.AddParameter takes where .RepeatKeywords passes it (the count of the selected
        /// keywords, as the other piece's handlers pass GetSelectedCount).
        /// </summary>
        private int GetAccountId() => CountSelectedCount();

        #endregion

        #region 表格与编辑区

        private void JwDataGrid_Keyword_SelectionChanged(object sender, SelectionChangedEventArgs e) => GridCondition_SelectionChanged(sender, e);

        private void JwDataGrid_Keyword_SelectedCountChanged(int n, int m) => SelectedCount_Change(n, m);

        private void JwDataGrid_Keyword_ColumnHeaderChanged()
        {
            ThreadHelper.Pool(() =>
            {
                Common.ModuleManager.Instance.SetColumnHeaderColor(ColumnConfigEnum.keyword, JwDataGrid_Keyword.Columns);
            }, "");
        }

        private void JwDataGrid_Keyword_TrackingFilter(object sender) => MainMenu_Statistic_Click(sender);

        private void JwDataGrid_Keyword_TrackingSortChanged(object sender) => MainMenu_Sort_Click(sender);

        private void JwDataGrid_Keyword_TrackingTextSearch(object sender) => MainMenu_TargetOptions_Click(sender);

        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> KeywordEdit_GetSelectedKey() => LoadSelectedIndex();

        private GetExSelectedModel KeywordEdit_GetExSelectedKey() => GetSelectedModel();

        private int KeywordEdit_GetSelectedCount() => CountSelectedCount();

        private List<QuaveNor.Ellanix.V4.Account.AccItem> KeywordEdit_GetSelectAccount() => GetSelectAccountList();

        #endregion

        #region 高级搜索

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e) => AdvSearchTemplate_Click(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => OnAddAdvSearchClick(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e) => OnClearAdvSearchButtonClick(sender, e);

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e) => OnAddAdvSearchButtonClick(sender, e);

        /// <summary> The quick filter n: the n-th template of the search box applied to the grid. </summary>
        private void Bll_SelectedFilter(int n)
        {
            var templates = JwComboBoxSearch_AdvSearch.ItemsSource as IList<MAdvSearchTemplateItem>;
            if (templates == null || n < 0 || n >= templates.Count)
            {
                return;
            }
            OnCurrentAdvSearchChanged(templates[n]);
        }

        #endregion

        #region 工具栏与菜单

        /// <summary> The export: the keywords of the grid's search to a CSV file (.ExportCsv), as QueryOutput. </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e) => QueryOutput_Click(sender, e);

        private void Button_AddBatch_Click(object sender, RoutedEventArgs e) => Button_BatchAdd_Click(sender, e);

        /// <summary> Import: the keyword upload window (.Buttons), as the upload menu item. </summary>
        private void Button_Import_Click(object sender, RoutedEventArgs e) => Button_Upload_Click(sender, e);

        /// <summary> The tracking parameters: the URL-parameter edit of the selection (.Buttons). </summary>
        private void Button_SetTrackUrl_Click(object sender, RoutedEventArgs e) => Button_ParaEdit_Click(sender, e);

        // The option menu's six items: .RepeatKeywords's handlers in their order (the monitor naming in KeywordControl.TrackUrl.cs).
        private void MenuItem_Option1_Click(object sender, RoutedEventArgs e) => Button_SetTrackName_OnClick(sender, e);
        private void MenuItem_Option2_Click(object sender, RoutedEventArgs e) => Button_SetMonitor_OnClick(sender, e);
        private void MenuItem_Option3_Click(object sender, RoutedEventArgs e) => BaiduSem_EditPlanLinkStyle_OnClick(sender, e);
        private void MenuItem_Option4_Click(object sender, RoutedEventArgs e) => BaiduSem_EditUnitLinkStyle_OnClick(sender, e);
        private void MenuItem_Option5_Click(object sender, RoutedEventArgs e) => Button_ClearRepeatKeyword_OnClick(sender, e);
        private void MenuItem_Option6_Click(object sender, RoutedEventArgs e) => ButtonSearchRepeatKeyWord_OnClick(sender, e);

        /// <summary>
        /// The batch menu's eleven items are the eleven ways of deleting repeated keywords
        /// (EDelRepeatKeywordType, in its order), handed to .RepeatKeywords's DelRepeatKey.
        /// </summary>
        private void BatchMenu_Click(object sender, RoutedEventArgs e)
        {
            var items = new object[] { syplWIlj8c, SCvlG99F5j, hNTlt6guZ9, W22lh43ws3, fvwlfQYNNS, ECClNEEWyZ, buBlxcgVIa, BhilPyR7tj, VvNlFsSWd6, sxlleXqu7k, RwPllgxn3l };
            int index = Array.IndexOf(items, sender);
            if (index >= 0)
            {
                DelRepeatKey(index);
            }
        }

        /// <summary> The query's output: the keywords of the grid's search to a CSV file (.ExportCsv). </summary>
        private void QueryOutput_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_keywordCondition == null)
                {
                    return;
                }
                var saveDialog = new Microsoft.Win32.SaveFileDialog { FileName = "关键词", DefaultExt = "csv", Filter = "CSV (*.csv)|*.csv" };
                if (saveDialog.ShowDialog() != true)
                {
                    return;
                }
                string fileName = saveDialog.FileName;
                var columns = JwDataGrid_Keyword.GetJwColumns().FindAll(c => c.Visibility == Visibility.Visible);
                var progress = new Prilarix.Common.Progress("导出关键词", null);
                ProgressHelper.Run(progress, "导出关键词", "正在导出关键词...", customProgress => ExportKeywordsToCsv(customProgress, fileName, columns, "关键词"), Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("导出关键词出错：", ex);
            }
        }

        /// <summary> The traffic report: the report-statistics column bound again to the chosen account and the grid reloaded. </summary>
        private void TrafficReport_Click(object sender, RoutedEventArgs e)
        {
            _boundAccountId = 0;
            RefreshData();
        }

        private void SelectAll_Click(object sender, RoutedEventArgs e) => Select_All(sender, null);

        private void SelectAllItems_Click(object sender, RoutedEventArgs e) => Select_All(sender, null);

        private void SelectPage_Click(object sender, RoutedEventArgs e) => Select_CurrentPage(sender, e);

        private void SortItems_Click(object sender, RoutedEventArgs e) => RefreshData();

        /// <summary> The keyword names of the selection to the clipboard (CopyManager's name-only copy). </summary>
        private void CopyName_Click(object sender, RoutedEventArgs e) => Copy_Click(sender, e);

        // The hotkeys .InitEvents binds beyond add, batch add, delete and re-add, copy and cut (a choice:
        // the toolbar's other commands): delete, restore, paste, select all.
        private void ExtraA_Executed(object sender, ExecutedRoutedEventArgs e) => Button_Delete_Click(null, null);
        private void ExtraB_Executed(object sender, ExecutedRoutedEventArgs e) => Button_Restore_Click(null, null);
        private void ExtraC_Executed(object sender, ExecutedRoutedEventArgs e) => Button_Paste_Click(null, null);
        private void Maximize_Executed(object sender, ExecutedRoutedEventArgs e) => Select_All(sender, e);

        #endregion

        #region 导出 (.ExportCsv)

        private bool OnKeywordCsvReadingException(ReadingExceptionOccurredArgs args) => ReadingException_Occurred(args);

        private void WriteCsvRow(List<ExGridDataColumn> columns, DataReaderItem reader, CsvWriter writer, ref int rowIndex, ref int count) => WriteCsvRecord(columns, reader, writer, ref rowIndex, ref count);

        private sealed partial class eq
        {
            /// <summary> The index of this account among the condition's indexes. </summary>
            public bool agu(SearchIndex index) => index.Index.ID == acc.Index.ID;
        }

        #endregion

        #region 调价与粘贴 (.Buttons)

        /// <summary> The bid popup's work: the keywords' prices set to the given bid, account by account (as EditPrice). </summary>
        private sealed class BidWorkState
        {
            public KeywordControl Owner;
            public MEditPriceItem itemPrice;
            public Dictionary<long, List<long>> _Mater;

            public void Run() => Owner.EditPriceWith(itemPrice, _Mater);
        }

        /// <summary> The paste popup's work: the copied keywords into the chosen plans of each account (as Paste). </summary>
        private sealed class PasteWorkState
        {
            public Dictionary<long, Dictionary<long, List<long>>> _TargetParent;
            public Prilarix.Editor.BaiduSEM.Client.Common.CopyCutPasteModel data;
            public Dictionary<long, List<long>> _SourceDic;

            public void Run()
            {
                var progress = new Prilarix.Common.Progress("开始粘贴", null);
                ProgressHelper.Run(progress, "开始粘贴", "正在粘贴...", customProgress =>
                {
                    Parallel.ForEach(_TargetParent.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                    {
                        if (progress.IsCancel)
                        {
                            return;
                        }
                        BKeyword.Paste(progress, item, _TargetParent[item], data.EditType, _SourceDic);
                    });
                    customProgress.Cancel();
                }, null, 100);
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.Keyword, _TargetParent.Keys.ToList());
            }
        }

        /// <summary> EditPrice's work with the given bid, the edited keywords gathered in mater. </summary>
        private void EditPriceWith(MEditPriceItem itemPrice, Dictionary<long, List<long>> mater)
        {
            var progress = new Prilarix.Common.Progress("开始编辑", null);
            ProgressHelper.Run(progress, "开始编辑", "正在编辑出价...", customProgress =>
            {
                GetExSelectedModel model = GetSelectedModel();
                customProgress.ReportProgress(0, GetSelectedCount() * model.mIndexs.Count);
                Parallel.ForEach(model.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    BKeyword.EditPrice(progress, item.Index.ID, model, itemPrice, out List<long> rtList);
                    lock (mater)
                    {
                        mater[item.Index.ID] = rtList.Distinct().ToList();
                    }
                });
                customProgress.Cancel();
                RefreshAfterEdit();
                DeleteManager.RefreshMater(ELocalMateriayType.Keyword, mater);
            }, null, 100);
        }

        #endregion
    }

    /// <summary> .ExportCsv's UpdateKeywordColumns: the grid's column headers coloured for the column set. </summary>
    internal static class KeywordControlColumnExtensions
    {
        internal static void UpdateExGridDataColumn(this ColumnConfigEnum type, IList<DataGridColumn> columns) => Common.ModuleManager.Instance.SetColumnHeaderColor(type, columns);
    }
}

namespace Prilarix.Bll.SEM.DataColumns
{
    /// <summary> The keyword grid's columns .GridData names on this layer. </summary>
    internal static class BKeyword
    {
        /// <summary> The report-statistics column: the keyword report table's key column (a choice). </summary>
        internal static Prilarix.Data.V3.Column ReportStatis => Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KeywordId;
    }
}
