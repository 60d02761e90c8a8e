// The members GroupControl's built pieces call and none of them declares, written from their callers
// (as PlanControl.Members.cs for the plan screen): the hidden-named fields the constructor sets (the
// advanced-search key, the hotkey commands, the grid's search cache, the group-name click handlers),
// the three cell-template closures and the four custom filter delegates of the column map, handing
// on to the filters of GroupControl.Constructor.cs; the constructor's InitData/GetSearchQuery/Init steps
// (GroupControl.Hotkeys.cs's wiring, the grid's command of GroupControl.Grid.cs, then InitDataGrid); and the
// names the advanced-search piece (.AdvSearch) reads.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using log4net;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        /// <summary> The advanced-search templates' key (a hidden text, set in the constructor). </summary>
        private string RHHtZYtCOU;

        // The hotkey commands, made in the constructor.
        private RoutedCommand QjptSAAkfp;
        private RoutedCommand SJGt9tSaEe;
        private RoutedCommand onxtT3n3od;
        private RoutedCommand gmRtpssx6g;
        private RoutedCommand oZLtHdaDMJ;
        private RoutedCommand ykMtylJU93;
        private RoutedCommand IrXtBqse3w;
        private RoutedCommand Ho8tMWkRV5;
        private RoutedCommand h6yt7q6pcQ;

        /// <summary> The group grid's cache (account id, group id), built in the constructor. </summary>
        private SearchCache _groupSearchCache;

        /// <summary> The handlers of ClickGroupNameEvent. </summary>
        private Action<KeyValueItem> _clickGroupNameHandlers;

        /// <summary> The grid's last condition, kept by GetSearchIndexs. </summary>
        private ExGridDataCondition _SearchGridDataCondition;

        /// <summary> The grid's sort is kept on its search cache. </summary>
        private SearchCache GridHelper => _groupSearchCache;

        // value chosen: the group name, the one text column of the group grid searched on the server
        private static readonly HashSet<string> _remoteSearchColumns = new HashSet<string> { Sem.GroupEditor.GroupName.Name.ToLower() };

        /// <summary> The advanced-search columns: the search types of the grid's configured columns. </summary>
        private List<MSearchColumnType> _groupAdvSearchColumns => SearchColumns ?? new List<MSearchColumnType>();

        /// <summary> The grid's columns: a column's display column and search field. </summary>
        private void ConvertGridDataColumn(Column column, out ExGridDataColumn columnDataTemplate, out MSearchColumnType mseachColumn) => CreateGridDataColumn(column, out columnDataTemplate, out mseachColumn);

        // The custom filters of the column map, handing on to the filters of GroupControl.Constructor.cs
        // (choice: the number-range button columns take the mobile bid-ratio filter, the platform
        // column the code lookup, the two text button columns the text and PC bid-ratio filters).
        private WhereBuilder FilterLongWithDefault(SqlColumn column, MSearchFilter filter) => GetLongWithDefault(column, filter);
        private WhereBuilder FilterLong(SqlColumn column, MSearchFilter filter) => GetLong(column, filter);
        private WhereBuilder FilterString(SqlColumn column, MSearchFilter filter) => GetString(column, filter);
        private WhereBuilder FilterLongWithDefaultPc(SqlColumn column, MSearchFilter filter) => GetLongWithDefaultPc(column, filter);

        /// <summary> The cell template of a template column in the screen's resources. </summary>
        private DataTemplate CellTemplate(string key) => (Resources[key] as DataGridTemplateColumn)?.CellTemplate;

        // The closures of the column map: each fills _tempalte on the dispatcher.
        private sealed class cg
        {
            public GroupControl aba;
            public DataTemplate _tempalte;
            public void abb() => _tempalte = aba.CellTemplate("GroupTemplateColumn");
        }

        private sealed class ch
        {
            public GroupControl abc;
            public DataTemplate _tempalte;
            public void abd() => _tempalte = abc.CellTemplate("GroupTemplateColumn");
        }

        private sealed class ci
        {
            public GroupControl abe;
            public DataTemplate _tempalte;
            public void abf() => _tempalte = abe.CellTemplate("GroupTemplateColumn");
        }

        /// <summary> The step before the cache: the screen's events, grid delegates and hotkeys wired (GroupControl.Hotkeys.cs). </summary>
        private void InitData() => AfterInitializeComponent();

        /// <summary> The grid's query (GroupControl.Grid.cs). </summary>
        private Command GetSearchQuery() => CreateCommand();

        /// <summary> The step after the cache: the grid set up on it. </summary>
        private void Init()
        {
            tableCache = _groupSearchCache;
            InitDataGrid();
        }

        /// <summary> The saved templates, shown in the advanced-search box (as PlanControl). </summary>
        private void LoadAdvSearchTemplateList()
        {
            var templates = AdvSearchManager.GetSearchTemplates(RHHtZYtCOU, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this);
        }
    }

    /// <summary> GroupControl's `this.Log()`: the client's log. </summary>
    public partial class GroupControl
    {
        /// <summary>MainControl's re-fill after the column settings change (Init_VisibleColumns).</summary>
        public void RefreshColumn() => Init_VisibleColumns();
    }

    internal static class GroupControlLog
    {
        internal static ILog Log(this GroupControl control) => LogHelper.Log;
    }
}
