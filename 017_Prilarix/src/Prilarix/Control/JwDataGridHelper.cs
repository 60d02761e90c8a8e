using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// SortDirection is nullable. The parameterless constructor leaves it null, while the named
    /// constructor defaults it to Ascending. The grid's sort is JwColumnSort (the same column name
    /// and direction) under the grid's name, so a handler written for JwColumnSort takes the grid's
    /// ColumnSortChanged (ExGridMemory, ExGridTemplate).
    /// </summary>
    public class JwDataGridColumnSort : JwColumnSort
    {
        public JwDataGridColumnSort() { }
        public JwDataGridColumnSort(string aColumnSortName, ListSortDirection aSortDirection = ListSortDirection.Ascending)
        {
            this.ColumnSortName = aColumnSortName;
            this.SortDirection = aSortDirection;
        }
    }

    /// <summary>
    /// Nothing is initialised here. The lists and Sort stay null until assigned, and ConditionType
    /// holds its enum's zero value, so callers must check for null.
    /// </summary>
    public class JwDataGridCondition
    {
        public JwDataGridCondition() { }

        private string _SearchText;
        public string SearchText
        {
            get { return _SearchText; }
            set { _SearchText = value; }
        }

        private List<JwDataGridFilter> _filterList;
        public List<JwDataGridFilter> FilterList
        {
            get { return _filterList; }
            set { _filterList = value; }
        }

        private List<object> _filterAttachList;
        public List<object> FilterAttachList
        {
            get { return _filterAttachList; }
            set { _filterAttachList = value; }
        }

        private JwDataGridColumnSort _Sort;
        public JwDataGridColumnSort Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }


        private JwDataGridConditionType _ConditionType;
        public JwDataGridConditionType ConditionType
        {
            get { return _ConditionType; }
            set { _ConditionType = value; }
        }
    }
}
