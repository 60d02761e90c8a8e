/*
 * Keeps an in-memory copy of the grid's rows and answers each load request from the base grid by
 * searching, filtering and sorting that copy. The constructor registers LoadGridData as the base
 * grid's load delegate. LoadGridData fills the _dataSource cache from the LoadDataSource callback
 * only when needed, then passes the condition to GridDataTo, which applies MatchesSearchText,
 * MatchesFilters and a column-driven comparison. The shared _columnList drives all three steps; it
 * is rebuilt either from the columns already on the grid (the parameterless InitDataGrid, run from
 * OnApplyTemplate) or from a supplied list through ResetColumn. Most methods log failures and
 * return null or false instead of throwing.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace Prilarix.ExControl {

  public class ExGridMem : JwDataGrid {

    /// <summary>
    /// Returns the full set of rows at once; the grid then searches, filters and sorts them in
    /// memory.
    /// </summary>
    public delegate T[] LoadDataSourceDelegate<T>() where T : IExGridMemItem;

    /// <summary>
    /// Used when a load condition carries no usable sort; it may be set to null, and then rows keep
    /// their filtered order.
    /// </summary>
    private JwDataGridColumnSort _defaultColumnSort;

    /// <summary>
    /// Columns that search, filter and sort read; when it is null or empty, GridDataTo returns
    /// every cached row as is.
    /// </summary>
    private List<ExGridMemColumn> _columnList;

    /// <summary>
    /// Cache of all rows; only LoadGridData replaces it, and it persists across condition types
    /// that are not Refresh.
    /// </summary>
    private IExGridMemItem[] _dataSource;

    private ObservableCollection<IExGridMemItem> _gridItems;

    /// <summary>
    /// When this is null the cache is never filled, so every load returns null.
    /// </summary>
    public LoadDataSourceDelegate<IExGridMemItem> LoadDataSource;

    public ExGridMem() {
      _defaultColumnSort = new JwDataGridColumnSort();
      LoadDataDelegate = LoadGridData;
    }

    public override void OnApplyTemplate() {
      base.OnApplyTemplate();
      // InitDataGrid runs with its default arguments here, which sets _defaultColumnSort to null
      // and rebuilds _columnList from the columns declared on the grid.
      InitDataGrid();
    }

    /// <summary>
    /// Returns null when there are no source rows or an error occurs, and an empty array when
    /// source rows exist but none pass the search and filters.
    /// </summary>
    private IJwDataGridItem[] LoadGridData(JwDataGridCondition c) {
      try {
        // A LoadDataSource result of null is retried on the next load, but an empty array counts
        // as cached until a Refresh condition arrives.
        if (c.ConditionType == JwDataGridConditionType.Refresh || _dataSource == null) {
          if (LoadDataSource != null) {
            _dataSource = LoadDataSource();
          }
        }
        if (_dataSource == null || _dataSource.Length == 0) {
          return null;
        }
        // GridDataTo returns null rather than an empty list when nothing matches, so the empty
        // array below covers that case.
        List<IExGridMemItem> _GridDataList = GridDataTo(c);
        if (_GridDataList != null && _GridDataList.Count > 0) {
          _gridItems = new ObservableCollection<IExGridMemItem>();
          foreach (IExGridMemItem item in _GridDataList) {
            _gridItems.Add(item);
          }
          return _gridItems.ToArray();
        }
        _gridItems = new ObservableCollection<IExGridMemItem>();
        return _gridItems.ToArray();
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorLoadDataGrid", ex);
        return null;
      }
    }

    /// <summary>
    /// Sorting replaces aCondition.Sort with the default when needed, so the caller's condition
    /// object is changed by this call.
    /// </summary>
    private List<IExGridMemItem> GridDataTo(JwDataGridCondition aCondition) {
      List<IExGridMemItem> _Result = new List<IExGridMemItem>();
      try {
        if (_columnList == null || _columnList.Count == 0) {
          IExGridMemItem[] items = _dataSource;
          foreach (IExGridMemItem item in items) {
            _Result.Add(item);
          }
          return _Result;
        }
        string _SearchText2 = string.Empty;
        // Search text is trimmed, stripped of tabs and lowercased, so "  Ab\tC " becomes "abc".
        if (!string.IsNullOrEmpty(aCondition.SearchText)) {
          _SearchText2 = aCondition.SearchText.Trim().Replace("\t", "")
                  .ToLower();
        }
        List<JwDataGridFilter> _FilterList = aCondition.FilterList;
        IExGridMemItem[] items2 = _dataSource;
        foreach (IExGridMemItem item2 in items2) {
          if (MatchesSearchText(_SearchText2, item2) && MatchesFilters(_FilterList, item2)) {
            _Result.Add(item2);
          }
        }
        // An empty match set returns null, and LoadGridData turns that into an empty array.
        if (_Result == null || _Result.Count == 0) {
          return null;
        }
        // A sort with no column name or no direction is treated as absent and replaced by the
        // default sort.
        if (aCondition.Sort == null || string.IsNullOrEmpty(aCondition.Sort.ColumnSortName) || !aCondition.Sort.SortDirection.HasValue) {
          aCondition.Sort = _defaultColumnSort;
        }
        if (aCondition.Sort == null) {
          return _Result;
        }
        // If the sort names no column in _columnList, the result keeps source order.
        ExGridMemColumn mSortColumn = _columnList.Find((ExGridMemColumn c) => c.ColumnName == aCondition.Sort.ColumnSortName);
        if (mSortColumn != null) {
          // Each comparison below is multiplied by this sign to reverse the order for descending
          // sorts.
          int _IsSortDescending = 1;
          if (aCondition.Sort.SortDirection == System.ComponentModel.ListSortDirection.Descending) {
            _IsSortDescending = -1;
          }
          _Result.Sort(delegate (IExGridMemItem x, IExGridMemItem y) {
            if (x == null) {
              return _IsSortDescending * -1;
            }
            if (y == null) {
              return _IsSortDescending;
            }
            // A custom comparer's result is used with only the direction applied; no key tie-break
            // is added.
            if (mSortColumn.CustomSortDelegate != null) {
              return _IsSortDescending * mSortColumn.CustomSortDelegate(x, y);
            }
            // For built-in types, equal values fall back to GetKey order times the direction, so
            // two rows with value 5 and keys 1 and 2 list key 2 first when descending.
            switch (mSortColumn.SortType) {
              case ExGridMemSortType.Digit: {
                // A null column value reads as empty text and sorts as 0.
                double _Value1 = MyConvert.ToDouble(Convert.ToString(x.GetColumnValue(mSortColumn.ColumnName)));
                double _Value2 = MyConvert.ToDouble(Convert.ToString(y.GetColumnValue(mSortColumn.ColumnName)));
                // Numeric comparison puts "9" before "10", whereas the text branch would put "10"
                // first.
                return (_Value1 != _Value2) ? (_IsSortDescending * _Value1.CompareTo(_Value2)) : (_IsSortDescending * x.GetKey().CompareTo(y.GetKey()));
              }
              case ExGridMemSortType.Date: {
                DateTime _Value3 = MyConvert.ToDateTime(x.GetColumnValue(mSortColumn.ColumnName));
                DateTime _Value4 = MyConvert.ToDateTime(y.GetColumnValue(mSortColumn.ColumnName));
                return (_Value3 != _Value4) ? (_IsSortDescending * _Value3.CompareTo(_Value4)) : (_IsSortDescending * x.GetKey().CompareTo(y.GetKey()));
              }
              // String.CompareTo compares using the current culture, and missing values become
              // empty strings, which sort first when ascending.
              case ExGridMemSortType.Text: {
                string _Value5 = string.Empty;
                object _Object = x.GetColumnValue(mSortColumn.ColumnName);
                if (_Object != null) {
                  _Value5 = _Object.ToString();
                }
                string _Value6 = string.Empty;
                object _Object2 = y.GetColumnValue(mSortColumn.ColumnName);
                if (_Object2 != null) {
                  _Value6 = _Object2.ToString();
                }
                return (_Value5 != _Value6) ? (_IsSortDescending * _Value5.CompareTo(_Value6)) : (_IsSortDescending * x.GetKey().CompareTo(y.GetKey()));
              }
              // Any other sort type is compared as text, the same way as the Text case.
              default: {
                string _Value7 = string.Empty;
                object _Object3 = x.GetColumnValue(mSortColumn.ColumnName);
                if (_Object3 != null) {
                  _Value7 = _Object3.ToString();
                }
                string _Value8 = string.Empty;
                object _Object4 = y.GetColumnValue(mSortColumn.ColumnName);
                if (_Object4 != null) {
                  _Value8 = _Object4.ToString();
                }
                return (_Value7 != _Value8) ? (_IsSortDescending * _Value7.CompareTo(_Value8)) : (_IsSortDescending * x.GetKey().CompareTo(y.GetKey()));
              }
            }
          });
        }
        return _Result;
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorFindDataFromGrid", ex);
        return null;
      }
    }

    /// <summary>
    /// A row matches when any CanSearch column's lowercased value contains the search text; if no
    /// column is searchable, a non-empty search rejects every row.
    /// </summary>
    private bool MatchesSearchText(string aSearchText, IExGridMemItem aItem) {
      try {
        if (aItem == null) {
          return false;
        }
        if (string.IsNullOrEmpty(aSearchText)) {
          return true;
        }
        foreach (ExGridMemColumn item in _columnList) {
          if (item.CanSearch) {
            object _Result = aItem.GetColumnValue(item.ColumnName);
            if (_Result != null && _Result.ToString().ToLower().Contains(aSearchText)) {
              return true;
            }
          }
        }
        return false;
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorSearch", ex);
        return false;
      }
    }
    /// <summary>
    /// Every filter must pass, so the filters combine with AND; filters whose column is not an
    /// ExGridMemColumn are skipped.
    /// </summary>
    private bool MatchesFilters(List<JwDataGridFilter> aFilterList, IExGridMemItem aItem) {
      try {
        if (aItem == null) {
          return false;
        }

        if (aFilterList == null || aFilterList.Count == 0) {
          return true;
        }
        foreach (JwDataGridFilter item in aFilterList) {
          if (!(item.Column is ExGridMemColumn mColumn)) continue;
          object mValue = aItem.GetColumnValue(mColumn.ColumnName);
          // A row with no value in a filtered column fails, and its custom filter delegate is
          // never called.
          if (mValue == null) {
            return false;
          }
          // A column with a custom filter delegate decides the match for its own filter. Filters
          // after it in the list are still checked.
          if (mColumn.CustomFilterDelegate != null) {
            if (!mColumn.CustomFilterDelegate(mValue, item.Filter)) {
              return false;
            }
            continue;
          }
          // Filter types not listed here let the row through.
          switch (item.Column.FilterType) {
            case JwDataGridFilterType.TypeFloat:
            case JwDataGridFilterType.TypeDouble:
              if (!JwFilterManager.FilterDoubleValue(MyConvert.ToDouble(mValue), item.Filter.FilterItem)) {
                return false;
              }
              break;
            case JwDataGridFilterType.TypeLong:
              // Long filters compare the value after MyConvert.ToInt conversion.
              if (!JwFilterManager.FilterIntValue(MyConvert.ToInt(mValue), item.Filter.FilterItem)) {
                return false;
              }
              break;
            case JwDataGridFilterType.TypeChar:
            case JwDataGridFilterType.TypeString:
              if (!JwFilterManager.FilterStringValue(mValue.ToString(), item.Filter.FilterItem)) {
                return false;
              }
              break;
            case JwDataGridFilterType.TypeDate:
              // Only the date part is compared, so a 14:30 value matches the same as midnight of
              // that day.
              if (!JwFilterManager.FilterDateTimeValue(MyConvert.ToDateTime(mValue).Date, item.Filter.FilterItem)) {
                return false;
              }
              break;
          }
        }
        return true;
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorSearch", ex);
        return false;
      }
    }

    /// <summary>
    /// The width arguments fill in only where the column's own WidthIsExt, MinWidthIsExt or
    /// MaxWidthIsExt returns false; the columns then go through ResetColumn.
    /// </summary>
    public void InitDataGrid<T>(List<T> aColumnList, JwDataGridColumnSort aDefaultColumnSort = null, int aFrozenColumnCount = 0, double? aWidth = default(double?), double? aMinWidth = default(double?), double? aMaxWidth = default(double?)) where T : ExGridMemColumn {
      try {
        if (aColumnList != null && aColumnList.Count > 0) {
          foreach (T item in aColumnList) {
            if (aWidth.HasValue && !item.WidthIsExt()) {
              item.Width = aWidth.Value;
            }
            if (aMinWidth.HasValue && !item.MinWidthIsExt()) {
              item.MinWidth = aMinWidth.Value;
            }
            if (aMaxWidth.HasValue && !item.MaxWidthIsExt()) {
              item.MaxWidth = aMaxWidth.Value;
            }
          }
        }
        // A null list throws here inside the try block; the error is logged and the grid's columns
        // stay as they were.
        DataGridColumn[] _aColumnList = aColumnList.ToArray();
        ResetColumn(_aColumnList, aDefaultColumnSort, aFrozenColumnCount);
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorInitDataGrid", ex);
      }
    }

    /// <summary>
    /// Unlike ResetColumn, this keeps the grid's existing columns and does not call InitColumn;
    /// non-ExGridMemColumn columns are left out of _columnList.
    /// </summary>
    public void InitDataGrid(JwDataGridColumnSort aDefaultColumnSort = null, int? aFrozenColumnCount = default(int?)) {
      try {
        SetDefaultColumnSort(aDefaultColumnSort);
        SetFrozenColumnCount(aFrozenColumnCount);
        if (_columnList == null) {
          _columnList = new List<ExGridMemColumn>();
        }
        else {
          _columnList.Clear();
        }
        var _columns = base.Columns;
        foreach (DataGridColumn _Column in _columns) {
          if (_Column is ExGridMemColumn c) {
            _columnList.Add(c);
          }
        }
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorInitDataGrid", ex);
      }
    }

    public void ResetColumn(DataGridColumn[] aColumnList, JwDataGridColumnSort aDefaultColumnSort, int aFrozenColumnCount) {
      try {
        SetDefaultColumnSort(aDefaultColumnSort);
        SetFrozenColumnCount(aFrozenColumnCount);
        ResetColumn(aColumnList);
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorResetColumn", ex);
      }
    }

    public void ResetColumn(DataGridColumn[] aColumnList, int aFrozenColumnCount) {
      try {
        SetFrozenColumnCount(aFrozenColumnCount);
        ResetColumn(aColumnList);
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorResetColumn", ex);
      }
    }

    /// <summary>
    /// Each ExGridMemColumn gets InitColumn before it is added, other column types are dropped, and
    /// _columnList ends up in the same order as the grid's Columns.
    /// </summary>
    public void ResetColumn(DataGridColumn[] aColumnList) {
      if (aColumnList == null || aColumnList.Length == 0) {
        ColumnsClear();
        return;
      }
      List<ExGridMemColumn> columns = new List<ExGridMemColumn>();
      DataGridColumn[] array = aColumnList;
      foreach (DataGridColumn column in array) {
        if (column is ExGridMemColumn column2) {
          column2.InitColumn();
          columns.Add(column2);
        }
      }
      if (_columnList == null) {
        _columnList = new List<ExGridMemColumn>();
      }
      else {
        _columnList.Clear();
      }
      ColumnsClear();
      foreach (ExGridMemColumn column3 in columns) {
        _columnList.Add(column3);
        base.Columns.Add(column3);
      }
    }

    public void SetDefaultColumnSort(JwDataGridColumnSort aDefaultColumnSort) {
      // Null is accepted and leaves GridDataTo with no fallback sort.
      _defaultColumnSort = aDefaultColumnSort;
    }

    public void SetFrozenColumnCount(int? aFrozenColumnCount) {
      // Null leaves the current frozen column count unchanged.
      if (aFrozenColumnCount.HasValue) {
        base.FrozenColumnCount = aFrozenColumnCount.Value;
      }
    }

    public void FreshChontrol() {
      try {
        // RefreshData is passed to InvokeHelper.BeginInvokeOnCheck with this control, rather than
        // calling the base FreshData directly.
        InvokeHelper.BeginInvokeOnCheck(this, RefreshData, "");
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorRefreshControl", ex);
      }
    }

    public List<DataGridColumn> GetGridColumns() {
      try {
        // Returns a new list, so adding or removing entries in it does not change the grid.
        return base.Columns.ToList();
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorGetGridColumns", ex);
        return null;
      }
    }

    public List<ExGridMemColumn> GetJwColumns() {
      try {
        // Returns the live list, not a copy, so changes to it affect search, filter and sort; it
        // is null before any column setup.
        return _columnList;
      }
      catch (Exception ex) {
        LogHelper.Log.Error("BgGridMemErrorGetJwColumns", ex);
        return null;
      }
    }

    private void RefreshData() {
      base.FreshData();
    }

    /// <summary> The selected rows as the given row type (028 DownloadMulti), as ExGridMemory.GetSelectedDataFlow gives them. </summary>
    public IEnumerable<T> GetSelectedDataFlow<T>() {
      // Each row is cast when enumerated, so a wrong T throws InvalidCastException during
      // iteration, not when this method is called.
      foreach (var item in SelectedRows) {
        yield return (T)item;
      }
    }
  }

}
