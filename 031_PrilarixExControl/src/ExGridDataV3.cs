/*
 * Connects a WPF data grid to a query cache: it turns the grid's search text, column filters,
 * attached filters and sort into a Command and a set of SearchIndex objects, and leaves row
 * loading to caller-supplied delegates. Columns are registered through InitDataGrid or
 * ResetColumn. These fill mGridColumnList, and the first ResetColumn that has columns and a
 * GetSearchCommand delegate also builds the SearchCache. When the base grid calls back with a
 * condition, mLoadData builds the command first, then the index, points the cache at the command
 * and calls LoadData. The key getters choose between the cache's full index and the grid's own
 * items or selection.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Set GetSearchCommand before calling ResetColumn, because ResetColumn clears the columns when
    /// that delegate is missing. LoadData and GetSearchIndex are read on every load, so they can be
    /// replaced at any time.
    /// </summary>
    public class ExGridDataV3 : JwDataGrid
    {
        /// <summary>
        /// Called on every load; the returned indexes get the combined search and filter conditions
        /// ANDed onto their Where.
        /// </summary>
        public delegate SearchIndex[] GetSearchIndexDelegate();
        /// <summary>
        /// Called on every load and once when the cache is created; returning null cancels that
        /// load.
        /// </summary>
        public delegate Command GetSearchCommandDelegate();
        /// <summary>
        /// Receives the cache after it has been switched to the new command, together with the
        /// index built for the same condition.
        /// </summary>
        public delegate IJwDataGridItem[] LoadDataDelegate(SearchCache aSearchCache, SearchIndex[] aSearchIndex);

        /// <summary>
        /// Starts as an empty sort object, but InitDataGrid and ResetColumn overwrite it with
        /// whatever they are given, null included.
        /// </summary>
        private ExGridDataV3Sort mDefaultColumnSort = new ExGridDataV3Sort();
        /// <summary>
        /// Kept in a field so that OnApplyTemplate can apply it again after the template is loaded.
        /// </summary>
        private int mFrozenColumnCount = 0;
        /// <summary>
        /// Stays null until ResetColumn gets a non-null command; GetTotalCount reports 0 and the
        /// key getters return empty lists while it is null.
        /// </summary>
        private SearchCache mSearchCache = null;
        /// <summary>
        /// Index from the last mLoadData call, which may be null; GetTotalCount and GetIndexAll
        /// reuse it so that counts and keys match the rows on screen.
        /// </summary>
        private SearchIndex[] mSearchIndex = null;
        private List<ExGridDataV3Column> mGridColumnList = null;

        public GetSearchIndexDelegate GetSearchIndex { get; set; }
        public GetSearchCommandDelegate GetSearchCommand { get; set; }
        public LoadDataDelegate LoadData { get; set; }

        /// <summary>
        /// 컨스트럭터
        /// </summary>
        public ExGridDataV3() : base()
        {
            // This value also becomes the command's Limit and the threshold in GetSelectedKeys and
            // GetAllKeys.
            this.MaxDisplay = 10000;
            // The base grid calls mLoadData with its current condition whenever it needs rows.
            base.LoadDataDelegate = mLoadData;
        }

        /// <summary>
        /// 템플릿 오버라이드
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Applies the stored sort and frozen count again, and rebuilds mGridColumnList from
            // the columns the grid holds at this point.
            this.InitDataGrid(this.mDefaultColumnSort, this.mFrozenColumnCount);
        }

        /// <summary>
        /// 전체 카운트
        /// </summary>
        protected override int GetTotalCount()
        {
            if (this.mSearchCache == null)
            {
                return 0;
            }
            // Counts only the rows that match the index from the last load, not every row the
            // command could return.
            return this.mSearchCache.GetCount(this.mSearchIndex);
        }

        /// <summary>
        /// 데이터 컨트롤에서 콜백이 오면 데이터를 가져와서 셋팅
        /// </summary>
        private IJwDataGridItem[] mLoadData(JwDataGridCondition c)
        {
            try
            {
                // The command is built first; if it is null, the load stops before the index field
                // or the cache is touched.
                var _Command = this.mMakeCommand(c);
                if (_Command == null)
                {
                    return null;
                }

                // Stored before the cache changes so that later count and key lookups use this
                // same filter.
                this.mSearchIndex = this.mMakeIndex(c);
                this.mSearchCache.Change(_Command);
                // Returns null when no LoadData delegate is set; any exception along the way is
                // logged and also yields null.
                return this.LoadData?.Invoke(this.mSearchCache, this.mSearchIndex);
            }
            catch (Exception EX)
            {
                Log.ErrorTag("HC5301", "GDV3.mLoadData", EX);
                return null;
            }
        }


        /// <summary>
        /// Builds the query command from the GetSearchCommand delegate: sort, a row limit equal to
        /// MaxDisplay, and one SqlColumn per registered grid column in grid order. Returns null
        /// when the delegate or the columns are missing.
        /// </summary>
        private Command mMakeCommand(JwDataGridCondition c)
        {
            try
            {
                if (this.GetSearchCommand == null || this.mGridColumnList == null || this.mGridColumnList.Count == 0) { return null; }
                var _Command = this.GetSearchCommand();
                if (_Command == null) { return null; }

                Sort _Sort = null;

                // An incomplete sort on the condition is replaced with the default sort by writing
                // into c itself, so the caller's condition object changes as well.
                if (c.Sort == null || string.IsNullOrEmpty(c.Sort.ColumnSortName) || c.Sort.SortDirection is null)
                {
                    c.Sort = this.mDefaultColumnSort;
                }

                if (c.Sort != null && !string.IsNullOrEmpty(c.Sort.ColumnSortName))
                {
                    // If the default sort has no direction either, _Sort stays null and the
                    // command goes out without a sort.
                    if (c.Sort.SortDirection.HasValue)
                    {
                        // The column lookup runs through the control's Invoke helper, and _Sort is
                        // assigned inside the lambda.
                        this.Invoke(() =>
                        {
                            // Matches the sort name against SortMemberPath; a name that matches no
                            // column falls back to the default sort's column and direction.
                            var _col = this.mGridColumnList.Find(x => x.SortMemberPath == c.Sort.ColumnSortName);
                            if (_col != null)
                            {
                                // The flag is true only for Ascending, so a Descending request
                                // produces a Sort with false.
                                _Sort = new Sort(_col.Column, c.Sort.SortDirection == ListSortDirection.Ascending);
                            }
                            else if (this.mDefaultColumnSort != null)
                            {
                                _Sort = new Sort(this.mDefaultColumnSort.SortColumn, this.mDefaultColumnSort.SortDirection == ListSortDirection.Ascending);
                            }
                        });
                    }
                }

                _Command.Sort = _Sort;
                // With the constructor's value, each query is capped at 10000 rows.
                _Command.Limit = (Limit)this.MaxDisplay;
                // 컬럼셋 구성
                if (this.mGridColumnList != null && this.mGridColumnList.Count > 0)
                {
                    List<SqlColumn> _ColList = new List<SqlColumn>();
                    foreach (var col in this.mGridColumnList)
                    {
                        _ColList.Add(col.Column);
                    }
                    _Command.Columns = _ColList.ToArray();
                }
                else
                {
                    _Command.Columns = null;
                }
                return _Command;
            }
            catch (Exception EX)
            {
                Log.ErrorTag("HC8838", "GDV3.mMakeCommand", EX);
                return null;
            }
        }

        /// <summary>
        /// Fetches fresh indexes and combines three condition groups with AND: the search text ORed
        /// across searchable columns, each column filter, and each attached WhereBuilder. The
        /// result is ANDed onto every index. Returns null when there are no indexes or when
        /// anything throws.
        /// </summary>
        private SearchIndex[] mMakeIndex(JwDataGridCondition c)
        {
            try
            {
                if (this.GetSearchIndex == null) { return null; }
                var _SearchIndex = this.GetSearchIndex();
                if (_SearchIndex == null || _SearchIndex.Length == 0) { return null; }

                WhereBuilder _Where = null;

                // 텍스트 검색 조건 구성
                string _S = string.Empty;
                if (!string.IsNullOrEmpty(c.SearchText))
                {
                    _S = c.SearchText.Trim().Replace("%", "%%").ToLower();
                }
                if (!string.IsNullOrEmpty(_S))
                {
                    WhereBuilder _wb = null;
                    foreach (var _col in this.mGridColumnList)
                    {
                        // Only searchable columns that have an SQL column take part; if none
                        // qualify, the search text adds no condition.
                        if (_col.CanSearch && !(_col.Column is null))
                        {
                            if (_wb == null)
                            {
                                _wb = new WhereBuilder();
                            }
                            _wb.Or(_col.Column.Like("%" + _S + "%"));
                        }
                    }
                    if (_wb != null)
                    {
                        if (_Where == null)
                        {
                            _Where = new WhereBuilder();
                        }
                        // With columns A and B searchable, this adds (A LIKE … OR B LIKE …) as one
                        // AND term.
                        _Where.And(_wb);
                    }
                }

                // 필터 조건 구성
                List<JwDataGridFilter> _FilterList = c.FilterList;
                if (_FilterList != null && _FilterList.Count > 0)
                {
                    foreach (var _Filter in _FilterList)
                    {

                        // Filters on columns of any other type are skipped without a condition.
                        ExGridDataV3Column _col = _Filter.Column as ExGridDataV3Column;
                        if (_col != null)
                        {
                            WhereBuilder _wb = null;
                            // A column's custom filter function takes priority over the built-in
                            // mapping by filter type.
                            if(_col.Filter.CustomFilterFun != null)
                            {
                                _wb = _col.Filter.CustomFilterFun(_col.Column, _Filter.Filter);
                            }
                            else
                            {
                                _wb = this.mMakeCommandForJwDataGridFilter(_Filter);
                            }
                            
                            if (_wb != null)
                            {

                                if (_Where == null)
                                {
                                    _Where = new WhereBuilder();
                                }
                                _Where.And(_wb);
                            }
                        }
                    }
                }

                // 부가적인 Filter
                var _fa = c.FilterAttachList;
                if (_fa != null && _fa.Count > 0)
                {
                    foreach (var a in _fa)
                    {
                        if (a != null)
                        {
                            // Only attachments that are WhereBuilder instances count; any other
                            // object in FilterAttachList is ignored.
                            WhereBuilder _wa = a as WhereBuilder;
                            if (_wa != null)
                            {
                                if (_Where == null)
                                {
                                    _Where = new WhereBuilder();
                                }
                                _Where.And(_wa);
                            }
                        }
                    }
                }

                // Each index keeps its own Where and gets the combined condition ANDed onto it,
                // with a new builder created if it had none. With no conditions the indexes are
                // returned unchanged.
                foreach (var i in _SearchIndex)
                {
                    if (_Where != null)
                    {
                        if (i.Where == null)
                        {
                            i.Where = new WhereBuilder();
                        }
                        i.Where.And(_Where);
                    }
                }

                return _SearchIndex;
            }
            catch (Exception EX)
            {
                Log.ErrorTag("HC8831", "GDV3.mMakeIndex", EX);
                return null;
            }
        }

        /// <summary>
        /// Maps a column filter to a condition by type: the three string types share BuildString
        /// and the two date types share BuildDateTime. Any other type returns null, which adds no
        /// condition. Exceptions are logged and also return null.
        /// </summary>
        private WhereBuilder mMakeCommandForJwDataGridFilter(JwDataGridFilter c)
        {
            try
            {
                ExGridDataV3Column _col = c.Column as ExGridDataV3Column;

                switch (_col.Filter.FilterType)
                {
                    case JwDataGridFilterType.StringIncludeOData:
                    case JwDataGridFilterType.StringEqualOData:
                    case JwDataGridFilterType.StringStartWithOData:
                        return _col.Column.BuildString(c.Filter.FilterItem);
                    case JwDataGridFilterType.DateOData:
                    case JwDataGridFilterType.DateTimeOData:
                        return _col.Column.BuildDateTime(c.Filter.FilterItem);
                }

                return null;
            }
            catch (Exception EX)
            {
                Log.ErrorTag("HC4611", "GDV3.mMakeCommandForJwDataGridFilter", EX);
                return null;
            }
        }

        /// <summary>
        /// 컬럼을 등록한다.
        /// </summary>
        public void InitDataGrid<T>(List<T> aColumnList,
            ExGridDataV3Sort aDefaultColumnSort = null,
            int? aFrozenColumnCount = 0,
            double? aWidth = null,
            double? aMinWidth = null,
            double? aMaxWidth = null) where T : ExGridDataV3Column
        {
            // Fills in the shared width, minimum width and maximum width only on columns whose
            // matching IsEx flag is false, then registers the columns through ResetColumn.
            try
            {
                // 초기값 셋팅
                if (aColumnList != null && aColumnList.Count > 0)
                {
                    foreach (var col in aColumnList)
                    {
                        // Example: with aWidth 120, a column whose IsExWidth is true keeps its own
                        // width and the others get 120.
                        if (aWidth.HasValue && !col.IsExWidth)
                        {
                            col.Width = aWidth.Value;
                        }

                        if (aMinWidth.HasValue && !col.IsExMinWidth)
                        {
                            col.MinWidth = aMinWidth.Value;
                        }

                        if (aMaxWidth.HasValue && !col.IsExMaxWidth)
                        {
                            col.MaxWidth = aMaxWidth.Value;
                        }
                    }
                }

                // 컬럼 설정한다.
                this.ResetColumn<T>(aColumnList, aDefaultColumnSort, aFrozenColumnCount);
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// 고정 컬럼 수를 등록한다.
        /// 전체상태에서만 유효하다.
        /// </summary>
        public void InitDataGrid(ExGridDataV3Sort aDefaultColumnSort = null, int? aFrozenColumnCount = 0)
        {
            // Applies the sort and frozen count, then collects every ExGridDataV3Column already in
            // Columns. It does not create the cache.
            try
            {
                // 기본 소트 설정
                this.SetDefaultColumnSort(aDefaultColumnSort);

                // 고정 컬럼 설정
                this.SetFrozenColumnCount(aFrozenColumnCount);

                // 컬럼 목록 맵핑
                if (this.mGridColumnList == null)
                {
                    this.mGridColumnList = new List<ExGridDataV3Column>();
                }
                else
                {
                    this.mGridColumnList.Clear();
                }
                // Columns of other types stay in the grid but are left out of mGridColumnList, so
                // they are neither queried nor searched.
                foreach (var col in this.Columns)
                {
                    var _c = col as ExGridDataV3Column;
                    if (_c != null)
                    {
                        this.mGridColumnList.Add(_c);
                    }
                }
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// Replaces the default sort, null included, and the frozen count, then registers the
        /// columns.
        /// </summary>
        public void ResetColumn<T>(List<T> aColumnList,
            ExGridDataV3Sort aDefaultColumnSort,
            int? aFrozenColumnCount) where T : ExGridDataV3Column
        {
            try
            {
                // 기본 소트 설정
                this.SetDefaultColumnSort(aDefaultColumnSort);

                // 고정 컬럼 설정
                this.SetFrozenColumnCount(aFrozenColumnCount);

                this.ResetColumn(aColumnList);
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// Leaves the current default sort unchanged.
        /// </summary>
        public void ResetColumn<T>(List<T> aColumnList, int? aFrozenColumnCount) where T : ExGridDataV3Column
        {
            try
            {
                // 고정 컬럼 설정
                this.SetFrozenColumnCount(aFrozenColumnCount);

                this.ResetColumn(aColumnList);
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// 컬럼을 다시 등록한다.
        /// </summary>
        public void ResetColumn<T>(List<T> aColumnList) where T : ExGridDataV3Column
        {
            try
            {
                // With no columns or no command delegate, the grid columns are removed and the
                // cache is emptied, but mGridColumnList keeps its old contents.
                if (aColumnList == null || aColumnList.Count == 0 || this.GetSearchCommand == null)
                {
                    this.ColumnsClear();
                    this.mSearchCache?.ClearCache();
                    return;
                }

                List<ExGridDataV3Column> _list = new List<ExGridDataV3Column>();
                _list.AddRange(aColumnList);

                if (this.mGridColumnList != null)
                {
                    this.mGridColumnList.Clear();
                }
                this.mGridColumnList = new List<ExGridDataV3Column>();

                this.ColumnsClear();
                foreach (var a in _list)
                {
                    // Each column's SetValue is called before the column is added to both lists.
                    a.SetValue();
                    this.mGridColumnList.Add(a);
                    this.Columns.Add(a);
                }

                // Only the first successful call creates the cache, from a command built for the
                // First condition; if that command is null, the cache stays null.
                if (this.mSearchCache == null)
                {
                    // 캐시 데이터 생성을 위해서 호출한다.
                    var _Condition = this.GetCondition(JwDataGridConditionType.First);
                    var _Command = this.mMakeCommand(_Condition);
                    if (_Command == null)
                    {
                        return;
                    }

                    this.mSearchCache = new SearchCache(_Command);
                }
                else
                {
                    // Later calls keep the existing cache and only update its column set to match
                    // the new grid columns.
                    if (this.mGridColumnList != null && this.mGridColumnList.Count > 0)
                    {
                        List<SqlColumn> _ColList = new List<SqlColumn>();
                        foreach (var col in this.mGridColumnList)
                        {
                            _ColList.Add(col.Column);
                        }
                        this.mSearchCache.Columns = _ColList.ToArray();
                    }
                    else
                    {
                        this.mSearchCache.Columns = null;
                    }
                }
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// 기본 소트 설정
        /// </summary>
        public void SetDefaultColumnSort(ExGridDataV3Sort aDefaultColumnSort)
        {
            this.mDefaultColumnSort = aDefaultColumnSort;
        }

        /// <summary>
        /// 고정 컬럼 설정
        /// </summary>
        public void SetFrozenColumnCount(int? aFrozenColumnCount)
        {
            // A null value leaves both the field and the grid's FrozenColumnCount unchanged.
            if (aFrozenColumnCount.HasValue)
            {
                this.mFrozenColumnCount = aFrozenColumnCount.Value;
                this.FrozenColumnCount = aFrozenColumnCount.Value;
            }
        }

        /// <summary>
        /// 컨트롤에 UI 갱신이 필요할 때 호출한다.
        /// 쿼리의 리턴값에 대한 데이터 스케일링 조건이 변경되는 경우에 호출한다.
        /// </summary>
        public void FreshChontrol()
        {
            try
            {
                // Queued through BeginInvokeOnCheck; the cache is cleared before Items.Refresh so
                // that the refresh reads new data.
                this.BeginInvokeOnCheck(() =>
                {
                    if (this.mSearchCache != null)
                    {
                        this.mSearchCache.ClearCache();
                    }
                    this.Items.Refresh();
                });

            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// 사용자 필터 추가 (전체 데이터 적용됨)
        /// </summary>
        public void SetFilterCustomWhere(string aFilterTitle, string aFilterDesc, WhereBuilder aCustomWhere)
        {
            try
            {
                // The attachment name is always the same, and after the refresh mMakeIndex picks
                // up aCustomWhere through FilterAttachList.
                var _aFilterName = "C_CUSTOM_FILTER";
                this.SetFilterAttach(_aFilterName, aFilterTitle, aFilterDesc, aCustomWhere);
                this.ToRefreshData();
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
        }

        /// <summary>
        /// UI 컬럼 목록 조회
        /// </summary>
        public List<DataGridColumn> GetGridColumns()
        {
            try
            {
                // Returns a new list, so changing it does not change the grid's columns.
                return this.Columns.ToList();
            }
            catch (Exception EX)
            {
                this.Error(EX);
                return null;
            }
        }

        /// <summary>
        /// 컨트롤에 설정된 legacy 컬럼 목록 조회
        /// </summary>
        public List<ExGridDataV3Column> GetJwColumns()
        {
            try
            {
                // Returns the live field. A later ResetColumn clears this list and puts a new one
                // in the field.
                return this.mGridColumnList;
            }
            catch (Exception EX)
            {
                this.Error(EX);
                return null;
            }
        }

        /// <summary>
        /// 체크된 항목 키 목록 조회
        /// </summary>
        public List<SearchKey> GetSelectedKeys()
        {
            var _list = new List<SearchKey>();
            try
            {
                // When the total reaches MaxDisplay and select-all is not false, the keys come
                // from the cache's full index minus the excepted items. Example: if the cache
                // returns 25,000 keys and 3 are excepted, 24,997 keys are returned.
                if ((this.TotalCount >= this.MaxDisplay) && ((this.IsSelectedAll != false)))
                {
                    if (this.mSearchCache == null) { return _list; }

                    var _keys = this.mSearchCache.GetIndexAll(this.mSearchIndex);
                    if (_keys == null || _keys.Length == 0) { return _list; }

                    // Excepted keys are compared by their ToString text.
                    Dictionary<string, bool> _dic = new Dictionary<string, bool>();
                    if (this.ExceptSelectedCount > 0)
                    {
                        foreach (var i in this.GetExceptSelectedDataFlow<SearchKey>())
                        {
                            _dic[i.ToString()] = true;
                        }
                    }

                    foreach (var i in _keys)
                    {
                        if (!_dic.ContainsKey(i.ToString()))
                        {
                            _list.Add(i);
                        }
                    }
                }
                else
                {
                    // Below the limit, or without select-all, the grid's own selection is used.
                    if (this.SelectedCount <= 0)
                    {
                        return _list;
                    }

                    foreach (var i in this.GetSelectedDataFlow<SearchKey>())
                    {
                        _list.Add(i);
                    }
                }
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }

            return _list;
        }

        /// <summary>
        /// Uses the same branching as GetSelectedKeys, but without exceptions. Below the limit,
        /// each grid item is cast to SearchKey. Any failure is reported through Error, and whatever
        /// has been collected so far is returned.
        /// </summary>
        public List<SearchKey> GetAllKeys()
        {
            var _list = new List<SearchKey>();
            try
            {
                if ((this.TotalCount >= this.MaxDisplay) && ((this.IsSelectedAll != false)))
                {
                    if (this.mSearchCache == null) { return _list; }

                    var _keys = this.mSearchCache.GetIndexAll(this.mSearchIndex);
                    if (_keys == null || _keys.Length == 0) { return _list; }
                    _list = _keys.ToList();
                }
                else
                {
                    if (this.Items.Count <= 0)
                    {
                        return _list;
                    }

                    foreach (SearchKey i in this.Items)
                    {
                        _list.Add(i);
                    }
                }
            }
            catch (Exception EX)
            {
                this.Error(EX);
            }
            return _list;
        }

        /// <summary>
        /// 키 목록으로 데이터 조회 한다.
        /// </summary>
        public IEnumerable<DataReaderItem> GetDataRow(List<SearchKey> aKeyList)
        {
            // Because this is an iterator, these checks run only when enumeration starts, not when
            // the method is called.
            if (aKeyList == null || aKeyList.Count == 0) { yield break; }
            if (this.mGridColumnList == null || this.mGridColumnList.Count == 0) { yield break; }
            if (this.mSearchCache == null) { yield break; }

            // Asks the cache for the rows of the given keys, passing the key count as the limit.
            foreach (var i in this.mSearchCache.GetList(aKeyList.ToArray(), aKeyList.Count))
            {
                yield return i;
            }
        }
    }
}
