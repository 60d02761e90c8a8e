/*
 * Builds the keyword grid's column set and initializes the grid with it. InitDataGrid calls
 * GetColumns, which puts the local-status column first and the keyword name column second. It then
 * appends each configured column that ColumnConfigHelper returns and can be matched in
 * BKeyword.DisplayColumn. The same pass also rebuilds the static keywordsSearchColumns list and
 * counts fixed columns for the grid's fixed-column index. Failures in either method are logged
 * through ILogHelper rather than thrown.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using QuaveNor.v3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Concurrent;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Common;
using System.Windows.Input.StylusPlugIns;
using log4net;
using System.Windows.Media.TextFormatting;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// Column configs passed to ColumnConfigHelper.GetColumnConfig every time the columns are
        /// built; being static and readonly, this one list serves every instance of the control.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnFixedConfigs = new List<ColumnConfigEnum>
            { ColumnConfigEnum.Sem_Word_微接触点,ColumnConfigEnum.Sem_Word_线上转化数,ColumnConfigEnum.Sem_Word_线下转化数,ColumnConfigEnum.Sem_Word_待发链接,ColumnConfigEnum.Sem_Word_页面链接,ColumnConfigEnum.Sem_Word_PC流量监控链接, ColumnConfigEnum.Sem_Word_Mobile流量监控链接,ColumnConfigEnum.Sem_Word_投放时间,ColumnConfigEnum.Sem_Word_标签,ColumnConfigEnum.Sem_Word_BZZD
            ,ColumnConfigEnum.Sem_Word_Score
            };
        /// <summary>
        /// Replaced on each GetColumns call; because the field is static, a rebuild in one instance
        /// replaces the list seen by all instances.
        /// </summary>
        private static List<MSearchColumnType> keywordsSearchColumns = new List<MSearchColumnType>();
        private readonly string TAG = PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(0);
        private static List<string> advSearchWordList = new List<string>();
        private SearchCache searchCache;
        private ExGridDataCondition searchCondition;
        public Func<List<long>> GetSelectAccountID;
        public Func<List<AccItem>> GetSelectAccount;
        public Action<List<string>> SetSelectGroup;
        private DBIndex baseSql;
        private MEditPriceItem editItem;
        private Dictionary<long, Dictionary<int, string>> beforeUpdateAttrs;
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AIdeaAdd;

        private RoutedCommand addImageCommand;
        private RoutedCommand addBatchCommand;
        private RoutedCommand copyCommand;
        private RoutedCommand copyNameCommand;
        private RoutedCommand cutCommand;
        private RoutedCommand restoreCommand;
        private RoutedCommand deleteCommand;
        private RoutedCommand setUrlCommand;
        private RoutedCommand uploadCommand;
        private long currentAdvId;
        private URLEditModel urlEditModel;
        private WordEditModel keywordEditModel;
        private MConditionTemplate conditionTemplate;

        internal JwButtonBox ComboBox_Delete;
        internal JwButtonBoxItem JwButtonBoxItem_Delete2;
        internal JwButtonBoxItem JwButtonBoxItem_More1;
        internal JwButtonBoxItem JwButtonBoxItem_More2;
        internal JwButtonBoxItem JwButtonBoxItem_More3;
        internal JwButtonBoxItem JwButtonBoxItem_More4;
        internal JwButtonBoxItem JwButtonBoxItem_More5;
        internal JwButtonBoxItem JwButtonBoxItem_More6;
        internal JwButtonBoxItem JwButtonBoxItem_More7;
        internal JwButtonBoxItem JwButtonBoxItem_More8;
        internal JwButtonBoxItem JwButtonBoxItem_More9;
        internal JwButtonBoxItem JwButtonBoxItem_More10;
        internal JwButtonBoxItem JwButtonBoxItem_More11;
        internal JwButtonBoxItem JwButtonBoxItem_More12;
        internal JwButtonBoxItem JwButtonBoxItem_More13;
        internal JwButtonBoxItem JwButtonBoxItem_More14;
        internal JwButtonBoxItem JwButtonBoxItem_More15;
        internal JwButtonBoxItem JwButtonBoxItem_More16;
        internal JwButtonImage Button_Delete;
        internal JwButtonBoxItem JwButtonBoxItem_DeleteItem1;
        internal JwButtonBoxItem JwButtonBoxItem_DeleteItem2;
        internal JwButtonBoxItem JwButtonBoxItem_TrackUrl1;
        internal JwButtonBoxItem JwButtonBoxItem_TrackUrl2;
        internal ContextMenu MenuPanel;
        internal CommandBinding commandBinding1;
        internal CommandBinding commandBinding2;
        internal CommandBinding commandBinding3;
        internal CommandBinding commandBinding4;
        internal CommandBinding commandBinding5;
        internal CommandBinding commandBinding6;
        internal CommandBinding commandBinding7;
        internal CommandBinding commandBinding8;
        internal CommandBinding commandBinding9;
        internal KeyBinding keyBinding1;
        internal KeyBinding keyBinding2;
        internal KeyBinding keyBinding3;
        internal KeyBinding keyBinding4;
        internal KeyBinding keyBinding5;
        internal KeyBinding keyBinding6;
        internal KeyBinding keyBinding7;
        internal KeyBinding keyBinding8;
        internal KeyBinding keyBinding9;

        /// <summary>
        /// Builds the columns, then hands them to the grid with the fixed-column count from
        /// GetColumns and a default descending sort on the keyword Tag column; any exception is
        /// logged and the grid stays uninitialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitDataGrid()
        {
            try
            {
                var columns = GetColumns(out var fixedColumnIndex);
                var defalutSort = new ExGridDataSort(Prilarix.Data.V3.Sem.KeywordEditor.Tag, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Keyword.InitDataGrid(this.searchCache, columns, defalutSort, fixedColumnIndex, 120, 50, 800);
            } 
            catch(Exception e) { ILogHelper.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(10380),e); }
        }
        /// <summary>
        /// Returns the grid columns in display order and sets a to the fixed-column count
        /// InitDataGrid uses; on an exception it logs and returns an empty list with a still 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<ExGridDataColumn> GetColumns(out int a)
        {
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            a = 0;
            try
            {
                var columnConfigs = ColumnConfigHelper.GetColumnConfig(columnFixedConfigs, out var index);
                // Reset before filling so repeated calls rebuild the list instead of appending
                // duplicate search columns.
                keywordsSearchColumns = new List<MSearchColumnType>();
                List<ExGridDataColumn> Columns = new List<ExGridDataColumn>();
                // The local-status column is created outside the configured list and its search
                // column is dropped; only configured columns add to keywordsSearchColumns.
                this.CreateKeywordColumn((SqlColumn)Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus, out var gridCol, out var statusSearchCol);
                if (gridCol != null)
                {
                    // Inserted at position 0 so status always leads the grid, ahead of any
                    // configured column.
                    Columns.Insert(0, gridCol);
                }
                // The keyword name column goes second; its lookup key is the Keyword column's Name
                // as is, unlike the lowercased config names used below.
                if (Prilarix.Editor.BaiduSEM.Bll.BKeyword.DisplayColumn.TryGetValue(Prilarix.Data.V3.Sem.KeywordEditor.Keyword.Name, out var name))
                {
                    this.CreateKeywordColumn(name, out var nameCol, out var searchCol);
                    if (nameCol != null)
                    {
                        Columns.Insert(1, nameCol);
                    }
                }
                // Starts at 3 and grows by one per fixed config; for example, two fixed configs
                // found in DisplayColumn give a = 5.
                var fixedIndex = 3;
                foreach (ExColumnConfigModel config in columnConfigs)
                {
                    // The configured name is lowercased before the DisplayColumn lookup; a config
                    // whose name is not found is skipped entirely, including its fixed flag.
                    if (Prilarix.Editor.BaiduSEM.Bll.BKeyword.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var sqlColumn))
                    {
                        this.CreateKeywordColumn(sqlColumn, out var exGridDataColumn, out var searchCol);
                        if (exGridDataColumn != null)
                        {
                            // The saved width from the config replaces whatever width
                            // CreateKeywordColumn set.
                            exGridDataColumn.Width = config.Width;
                            Columns.Add(exGridDataColumn);
                        }
                        if (searchCol != null)
                        {
                            keywordsSearchColumns.Add(searchCol);
                        }
                        // Counted whenever the lookup succeeded, even if CreateKeywordColumn
                        // produced no grid column for this config.
                        if (config.IsFixed)
                            fixedIndex++;
                    }
                }
                a = fixedIndex;
                result = Columns;
                return result;
            }
            catch (Exception e) { ILogHelper.Error(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6614), e); }
            return result;
        }
    }
}
