// The members of the keyword tab that its pieces (KeywordControl.xaml.cs, .InitEvents, .Handlers, .Buttons, .RepeatSearch, .AdvSearch) call and no piece
// held, written from their calls in the form of GroupControl beside it: the grid's set-up and search
// (the cache, the column list, the tree's search indexes), the selection in the forms the pieces and
// the command managers take, the toolbar, menu and hotkey handlers (each handing on to the piece's
// click handler of that job), and the hidden names (declared under exactly those names).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class KeywordControl
    {
        #region 网格与检索

        /// <summary> The column groups of the keyword grid: the report metrics, the keyword's attributes, the basic metrics (as GroupControl). </summary>
        private static readonly List<ColumnConfigEnum> _KeywordColumnConfig = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.报表,
            ColumnConfigEnum.关键词,
            ColumnConfigEnum.基础,
        };

        /// <summary> The key the keyword tab's advanced-search templates are stored under (value chosen: as GroupControl's "GroupAdvSearch"). </summary>
        private const string PageKeyCore = "KeywordAdvSearch";

        /// <summary> The account id column name the cache keys start with. </summary>
        private string _accountIdColumnName;

        /// <summary> The search cache of the grid, keyed by account and keyword id. </summary>
        private SearchCache _keywordSearchCache;

        /// <summary> The cache under the names the pieces read it by. </summary>
        private SearchCache dataSearch => _keywordSearchCache;
        private SearchCache Columns => _keywordSearchCache;

        /// <summary> The grid's last search condition (GetKeywordSearchIndex keeps it). </summary>
        private ExGridDataCondition Cond;
        private ExGridDataCondition _gridCondition => Cond;

        /// <summary> The columns whose values are rates: their titles get the percent suffix (statisColumns). </summary>
        private static List<string> rateColumns => statisColumns;

        /// <summary> The hotkeys' routed commands, in the order the constructor makes them. </summary>
        private RoutedCommand _keywordSelectAllCommand;
        private RoutedCommand _keywordAddCommand;
        private RoutedCommand _keywordDeleteCommand;
        private RoutedCommand _keywordRestoreCommand;
        private RoutedCommand _keywordCopyCommand;
        private RoutedCommand _keywordPasteCommand;
        private RoutedCommand _keywordCutCommand;
        private RoutedCommand _keywordAddBatchCommand;
        private RoutedCommand _keywordDeleteReAddCommand;
        private RoutedCommand SelectAllCommand => _keywordSelectAllCommand;
        private RoutedCommand AddCommand => _keywordAddCommand;
        private RoutedCommand DeleteCommand => _keywordDeleteCommand;
        private RoutedCommand RestoreCommand => _keywordRestoreCommand;
        private RoutedCommand CopyCommand => _keywordCopyCommand;
        private RoutedCommand PasteCommand => _keywordPasteCommand;
        private RoutedCommand CutCommand => _keywordCutCommand;
        private RoutedCommand AddBatchCommand => _keywordAddBatchCommand;
        private RoutedCommand DeleteReAddCommand => _keywordDeleteReAddCommand;

        /// <summary> The last URL edit, word edit and tracking settings, handed to the next popup. </summary>
        private URLEditModel _lastUrlEdit;
        private WordEditModel _lastWordEdit;
        private MConditionTemplate _lastTrackSetting;

        private void Initialize()
        {
            InitControlEvents();
        }

        private Prilarix.Data.V3.Command GetEditor()
        {
            return GetKeywordCommand();
        }

        /// <summary> Puts the columns in the grid on the cache and loads the advanced-search templates. </summary>
        private void LoadContent()
        {
            try
            {
                var list = InitColumnsList(out int fixedCount);
                var defaultSort = new ExGridDataSort(Sem.KeywordList.KeywordId, ListSortDirection.Descending);
                JwDataGrid_Keyword.InitDataGrid(_keywordSearchCache, list, defaultSort, fixedCount, 120, 50, 800);
                // The templates LoadTemplates puts in the grid's template list are the ones the search box offers.
                JwComboBoxSearch_AdvSearch.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding(nameof(ItemsControl.ItemsSource)) { Source = JwDataGrid_Keyword.JwDataGridTabblockListControl });
                LoadTemplates();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(LogPrefixType + ".LoadContent", ex);
            }
        }

        /// <summary>
        /// The grid's columns: the local status first, the tag second, then the configured columns that
        /// BKeyword shows (as GroupControl.LoadDataGridColumns); their searches go to mColumnManters.
        /// </summary>
        private List<ExGridDataColumn> InitColumnsList(out int tagColumnStartIndex)
        {
            var configs = ColumnConfigHelper.GetColumnConfig(_KeywordColumnConfig, out tagColumnStartIndex);
            var result = new List<ExGridDataColumn>();
            CreateColumn(Sem.KeywordEditor.LocalStatus, out var gridColumn, out var searchColumn);
            if (gridColumn != null)
            {
                result.Insert(0, gridColumn);
            }
            CreateColumn(Sem.KeywordEditor.Tag, out gridColumn, out searchColumn);
            if (gridColumn != null)
            {
                result.Insert(result.Count > 0 ? 1 : 0, gridColumn);
            }
            tagColumnStartIndex = 3;
            mColumnManters.Clear();
            foreach (var config in configs)
            {
                if (!BKeyword.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out SqlColumn value))
                {
                    continue;
                }
                CreateColumn(value.Column, out gridColumn, out searchColumn);
                if (searchColumn != null)
                {
                    mColumnManters.Add(searchColumn);
                }
                if (gridColumn != null)
                {
                    gridColumn.Width = new DataGridLength(config.Width);
                    result.Add(gridColumn);
                }
                if (config.IsFixed)
                {
                    tagColumnStartIndex++;
                }
            }
            return result;
        }

        private SearchIndex[] JwDataGrid_Keyword_GetSearchIndex(ExGridDataCondition cond)
        {
            return GetKeywordSearchIndex(cond);
        }

        private SearchIndex[] GetSearchIndexs(ExGridDataCondition cond)
        {
            return GetKeywordSearchIndex(cond);
        }

        /// <summary> Refreshes the rows shown (KeywordEdit asks for it after an edit). </summary>
        private void ReloadGrid()
        {
            FreshGrid();
        }

        private void ReloadData()
        {
            RefreshData();
        }

        private void RefreshDataCallback()
        {
            RefreshData();
        }

        private void RefreshRows()
        {
            RefreshData();
        }

        #endregion

        #region 选中

        private int Keyword_GetSelectedCount()
        {
            return GetSelectedCount();
        }

        private int CountSelected()
        {
            return GetSelectedCount();
        }

        private bool CheckSDKIsOk()
        {
            return HasSelected();
        }

        private bool HasSelection()
        {
            return HasSelected();
        }

        private GetExSelectedModel KeywordEdit_GetExSelectedKey()
        {
            return GetSelectedKeys2();
        }

        private GetExSelectedModel GetParameter()
        {
            return GetSelectedKeys2();
        }

        private GetExSelectedModel GetKeywordSelectedModel()
        {
            return GetSelectedKeys2();
        }

        private List<SearchKey> GetSearchKeys()
        {
            return GetSelectedKeys();
        }

        private List<SearchKey> GetSelectedSearchKeys()
        {
            return GetSelectedKeys();
        }

        private Dictionary<long, List<long>> GetDicItemIDs(List<SearchKey> keys)
        {
            return GetSelectKeysDic(keys);
        }

        private Dictionary<long, List<long>> GetKeysByAccount(List<SearchKey> keys)
        {
            return GetSelectKeysDic(keys);
        }

        /// <summary> The selection by account for the upload window, read on the UI thread. </summary>
        private Dictionary<long, List<long>> GetGridSelectedIds()
        {
            return GetGridSelectedKeys();
        }

        private void JwDataGrid_Keyword_SelectedKeysChanged(List<string> selectedKeys)
        {
            ShowKeywordInfo(selectedKeys);
        }

        #endregion

        #region 工具栏、菜单

        private void Command_Upload(object sender, RoutedEventArgs e) => Button_UploadPrice_Click(sender, e);
        private void Command_Delete(object sender, RoutedEventArgs e) => Button_Delete_Click(sender, e);
        private void Command_DeleteReAdd(object sender, RoutedEventArgs e) => DeleteReAdd_Click(sender, e);
        private void Command_Restore(object sender, RoutedEventArgs e) => Restore_Click(sender, e);
        private void Command_Copy(object sender, RoutedEventArgs e) => Copy_Sub_Click(sender, e);
        private void Command_Paste(object sender, RoutedEventArgs e) => Paste_Click(sender, e);
        // Copy_Click is the cut (it hands the rows to CopyManager.CutKeyword).
        private void Command_Cut(object sender, RoutedEventArgs e) => Copy_Click(sender, e);
        private void Command_AddBatch(object sender, RoutedEventArgs e) => ToMaterialAdd_Click(sender, e);
        private void Command_SetTrackUrl(object sender, RoutedEventArgs e) => Button_LinkSetting_Click(sender, e);
        // The tool box's nine items, in the order of the pieces' batch handlers (the view gives each its text).
        private void Command_Tool1(object sender, RoutedEventArgs e) => CreativeAdd_Click(sender, e);
        private void Command_Tool2(object sender, RoutedEventArgs e) => URLEdit_Click(sender, e);
        private void Command_Tool3(object sender, RoutedEventArgs e) => Bid_Click(sender, e);
        private void Command_Tool4(object sender, RoutedEventArgs e) => Button_BatchEdit_Click(sender, e);
        // The parameter add stands in KeywordControl.AddParameter.cs, which waits on ParaEditManager; till it
        // builds, this item does nothing.
        private void Command_Tool5(object sender, RoutedEventArgs e) => AddParameterTool(sender, e);
        partial void AddParameterTool(object sender, RoutedEventArgs e);
        private void Command_Tool6(object sender, RoutedEventArgs e) => Button_RepeatKeywordConfig_Click(sender, e);
        private void Command_Tool7(object sender, RoutedEventArgs e) => Button_RepeatKeywordSearch_Click(sender, e);
        private void Command_Tool8(object sender, RoutedEventArgs e) => Button_StatusOn_Click(sender, e);
        private void Command_Tool9(object sender, RoutedEventArgs e) => Button_StatusOff_Click(sender, e);

        private void Menu_SelectAll_Click(object sender, RoutedEventArgs e) => Button_SelectAll_Click(sender, e);
        // Button_Copy_Click copies the names (CopyKeyword with the name flag, at most 5000 rows).
        private void Menu_CopyName_Click(object sender, RoutedEventArgs e) => Button_Copy_Click(sender, e);

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e) => AdvSearchTemplate_Click(sender, e);
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => AddAdvSearchTemplate_Click(sender, e);
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e) => DeleteAdvSearchTemplate_Click(sender, e);
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e) => EditAdvSearchTemplate_Click(sender, e);

        /// <summary>
        /// The option menu's eleven items are the eleven ways of deleting repeated keywords
        /// (EDelRepeatKeywordType, in its order): each item carries its kind and its text.
        /// </summary>
        private void InitMenu()
        {
            MenuItem[] items = { MenuItem_Option1, MenuItem_Option2, MenuItem_Option3, MenuItem_Option4, MenuItem_Option5, MenuItem_Option6, MenuItem_Option7, MenuItem_Option8, MenuItem_Option9, MenuItem_Option10, MenuItem_Option11 };
            var kinds = (EDelRepeatKeywordType[])Enum.GetValues(typeof(EDelRepeatKeywordType));
            for (int i = 0; i < items.Length && i < kinds.Length; i++)
            {
                items[i].Header = kinds[i].GetAttachBinderData();
                items[i].Tag = (int)kinds[i];
            }
        }

        private void MenuItem_Option_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is MenuItem item)
                {
                    DeleteRepeatKeyword((EDelRepeatKeywordType)MyConvert.ToInt(item.Tag, 0));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(LogPrefixType + ".MenuItem_Option_Click", ex);
            }
        }

        #endregion

        #region 跟踪

        private void JwDataGrid_Keyword_TrackingTextSearchEvent(object column)
        {
            TrackingManager.ClickAsync(ETrackCode.Grid, 2001000, "关键词|文本搜索", "5002000");
        }

        private void JwDataGrid_Keyword_TrackingSortChangedEvent(object column)
        {
            string sortName = (column as JwDataGridColumnSort)?.ColumnSortName ?? string.Empty;
            TrackingManager.ClickAsync(ETrackCode.Grid, 2005000, "关键词|列表排序=" + sortName, "5002000");
        }

        private void JwDataGrid_Keyword_TrackingFilterEvent(object column)
        {
            if (column is ExGridDataColumn exGridDataColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.Grid, 2002000, "关键词|列表筛选=" + exGridDataColumn.ColumnName, "5002000");
            }
        }

        #endregion

        #region 其他

        /// <summary> The tracking popup's result state under the name the link setting compares it by. </summary>
        private static class ModuleResultEnum
        {
            internal const ResultState Success = ResultState.Success;
        }

        /// <summary> The error log of GetRpeatSearchWhere (the editor's log). </summary>
        private static log4net.ILog LoggerService => LogHelper.Logger;

        /// <summary>
        /// The repeat search's dimension box: GetRpeatSearchWhere reads its first line's index before it
        /// builds the filter. The tab shows no box of its own, so it holds the one dimension the
        /// filter is built for.
        /// </summary>
        private readonly ConditionBox CbCondition = new ConditionBox();

        private sealed class ConditionBox
        {
            public List<ConditionLine> Lines { get; } = new List<ConditionLine> { new ConditionLine() };
        }

        private sealed class ConditionLine
        {
            public int Index { get; set; }
        }

        /// <summary> The data text the tab's tracking clicks carry (value chosen: the one .InitEvents's export click passes). </summary>
        private static class Version
        {
            internal const string VersionParamBig = "2018全新界面触发";
        }

        /// <summary> The pool the template list loads on (GroupControl's ThreadHelper.Pool). </summary>
        private static class Common
        {
            internal static class ThreadHelper
            {
                internal static void Pool(Action aAction) => Prilarix.Common.ThreadHelper.Pool(aAction, PageKeyCore);
            }
        }

        /// <summary>
        /// The bid edit's busy count: Show starts a run and IncreasingOne counts each account done
        /// (the popup-less form of the progress the other edits show).
        /// </summary>
        private static class Loading
        {
            private static int _done;

            internal static void Show()
            {
                System.Threading.Interlocked.Exchange(ref _done, 0);
            }

            internal static void IncreasingOne()
            {
                System.Threading.Interlocked.Increment(ref _done);
            }
        }

        #endregion
    }
}
