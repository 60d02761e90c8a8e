/*
 * Drives the keyword grid of the editor control: routed commands forward to the matching click
 * handlers and log any exception, copy checks the selection before calling CopyManager, and quick
 * filters pass a button's Tag as a filter id. GetSearchIndex combines the grid's condition with
 * the selected tree items into one SearchIndex per item and sets the sort on _keywordSearchCache,
 * which Bll_getdata then reads. The export helpers write one CSV row per reader record and turn
 * raw column values into display text through GetDictValue. LoadSelectedIndex groups the selected
 * keys, or the keys left out of a select-all, into SelectedIndex entries for later bulk work.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using Prilarix.Data.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Edit;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Model;
using static QuaveNor.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using QuaveNor.Model;
using QuaveNor.SEM;
using System.Windows.Input;
using QuaveNor;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// KeywordControl.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        #region -  3、CommDo(T command, T sender, T param)  -

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SortItems_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                // Forwards with a null sender and null args, so SortItems_Click gets no event data
                // on this route.
                this.SortItems_Click(null, null);
            }
            catch (Exception ex)
            {
                // Logs the exception and does not rethrow it, so a failing sort does not escape
                // the command handler.
                _log.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAllItems_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                // Like the sort command, this forwards to the click handler with null arguments.
                this.SelectAllItems_Click(null, null);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectPage_Executed(object a, ExecutedRoutedEventArgs b)
        {
            try
            {
                this.SelectPage_Click(null, null);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Select_All(object sender, ExecutedRoutedEventArgs args)
        {
            try
            {
                // Selects through the grid's own SelectAll, inside a try that logs failures.
                JwDataGrid_Keyword.SelectAll();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }

        /// <summary>
        /// Uses SetSelectedAll rather than SelectAll, and unlike the handlers above it catches no
        /// exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Select_CurrentPage(object sender, RoutedEventArgs args)
        {
            JwDataGrid_Keyword.SetSelectedAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Copy_Click(object sender, RoutedEventArgs args)
        {
            try
            {
                // An empty selection shows an alert and returns before the count is read or
                // CopyManager is called.
                if (!HasSelected())
                {
                    MessageBoxX.Alert("复制失败，请至少选中一个关键词", "+|");
                    return;
                }
                int count = JwDataGrid_Keyword.SelectedCount;
                // A count of exactly 5000 still copies; 5001 or more is refused with an alert.
                if (count > 5000)
                {
                    MessageBoxX.Alert("复制失败，单次最多复制5000个关键词", "+|");
                    return;
                }

                // Passes GetSelrctKeys and SubGetSelrctKeys together with the count already
                // checked above.
                CopyManager.CopyKeyword(this.GetSelrctKeys, this.SubGetSelrctKeys, count, true);
            }
            catch (Exception ex)
            {
                _log.Error("复制关键词失败:", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_filter_Click(object sender, RoutedEventArgs args)
        {
            try
            {
                // The filter id comes from the clicked button's Tag, and a Tag that does not
                // convert becomes 0. A sender that is not a JwButtonBoxItem gives null here, and
                // the resulting exception is logged by the catch.
                object t = (sender as JwButtonBoxItem).Tag;
                Bll_SelectedFilter(MyConvert.ToInt(t, 0));
            }
            catch (Exception ex)
            {
                _log.Error("设置快捷过滤出错：", ex);
            }
        }

        #endregion - 3、CommDo(T command, T sender, T param) -

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // Hands the refresh to the grid.
            JwDataGrid_Keyword.ToRefreshData();
        }

        /// <summary>
        /// +-|根据编辑 重新刷新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshAfterEdit()
        {
            // Reloads the grid first. The right-hand editor is reloaded only while the grid
            // reports SelectedOne, so a multi-row selection leaves the editor as it was.
            Bll_getdata();

            //刷新右侧
            if (JwDataGrid_Keyword.SelectedOne)
            {
                KeywordEdit.LoadData(JwDataGrid_Keyword.GetSelectedKeysList(), false);
            }
        }

        #region -  11、Bll_getdata逻辑处理  -

        [MethodImpl(MethodImplOptions.NoInlining)]
        private KeywordItem[] Bll_getdata(ExGridDataCondition condition)
        {
            // Builds the per-account indexes for the condition and reads matching KeywordItem rows
            // from the cache. If GetSearchIndex fails, its null is passed to GetIndexs unchanged.
            return _keywordSearchCache.GetIndexs<KeywordItem>(GetSearchIndex(condition));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectedCount_Change(int n, int m)
        {
            // A zero or negative selection count disables the editor and clears it with an empty
            // key list. Any positive count only re-enables it and does not reload it. The second
            // parameter is not read.
            if (n <= 0)
            {
                KeywordEdit.IsEnabled = false;
                KeywordEdit.LoadData(new List<string>());
            }
            else
            {
                KeywordEdit.IsEnabled = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Data.V3.Command NewCommand()
        {
            // Selects the display columns from KeywordEditor, then joins the keyword's group,
            // plan, their editor tables and the account.
            Data.V3.Command com = Sem.KeywordEditor.Select(Prilarix.Editor.BaiduSEM.Bll.BKeyword.DisplayColumn.Values.ToArray());
            // These are inner joins, so a keyword that lacks any of these rows drops out of the
            // result.
            com.InnerJoin(Sem.KeywordEditor, Sem.KeywordList, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordEditor.KeywordId));
            com.InnerJoin(Sem.KeywordList, Sem.GroupList, new ColumnPair(Sem.KeywordList.GroupId, Sem.GroupList.GroupId));
            com.InnerJoin(Sem.GroupList, Sem.PlanList, new ColumnPair(Sem.GroupList.PlanId, Sem.PlanList.PlanId));
            com.InnerJoin(Sem.GroupList, Sem.GroupEditor, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            com.InnerJoin(Sem.PlanList, Sem.PlanEditor, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
            com.InnerJoin(Sem.PlanList, Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            // The conversion statistics table is a left join, so keywords without report rows
            // still appear, with empty statistics.
            com.LeftJoin(Sem.KeywordList, Sem.KeywordReportConvertStatis, new ColumnPair(Sem.KeywordList.KeywordId, Sem.KeywordReportConvertStatis.KeywordId));
            return com;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SearchIndex[] GetSearchIndex(ExGridDataCondition a)
        {
            try
            {
                // The account binding below runs only when the grid shows the report statistics
                // column.
                var column = JwDataGrid_Keyword.Columns.Find(q => (q as ExGridDataColumn).Column.Column == Prilarix.Bll.SEM.DataColumns.BKeyword.ReportStatis);
                if (column != null)
                {
                    // Report statistics are bound to an account only when exactly one tree item is
                    // selected. With zero or several items the binding is cleared with null.
                    if (SelectTreeItems.Count == 1)
                    {
                        var _accId = SelectTreeItems[0].accId;
                        // _boundAccountId remembers the account last bound, so repeated searches on the
                        // same account skip rebinding. Resetting it to 0 forces a rebind the next
                        // time a single account is chosen.
                        if (_accId != _boundAccountId)
                        {
                            _boundAccountId = _accId;
                            InvokeHelper.Invoke(() =>
                            {
                                BReportStatis.SetAccountUser((column as ExGridDataColumn).Column, _accId);
                            });
                        }
                    }
                    else
                    {
                        _boundAccountId = 0;
                        InvokeHelper.Invoke(() =>
                        {
                            BReportStatis.SetAccountUser((column as ExGridDataColumn).Column, null);
                        });
                    }
                }

                // Stores the condition for later use. The test on the next lines reads this field,
                // while the copy is taken from a, which is the same object.
                _keywordCondition = a;

                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex se = new SearchIndex();
                    // Each selected tree item gets its own index, which points at the table index
                    // for that item's platform and account.
                    se.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                    if (_keywordCondition != null && _keywordCondition.Where != null)
                    {
                        // Starts from a.Where.Copy() rather than a.Where itself, before the And
                        // below adds the tree filter.
                        se.Where = a.Where.Copy();
                    }
                    WhereBuilder where2 = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        // Group ids and plan ids are joined with Or. For groups [1,2] and plans
                        // [9] the filter is GroupId == [1,2] OR PlanId == [9]. When both lists are
                        // empty, where2 stays null.
                        where2 = (Sem.KeywordList.GroupId == item.Ids.ToArray());
                    }
                    if (item.PlanIds != null && item.PlanIds.Count > 0)
                    {
                        if (where2 == null)
                        {
                            where2 = (Sem.KeywordList.PlanId == item.PlanIds.ToArray());
                        }
                        else
                        {
                            where2.Or(Sem.KeywordList.PlanId == item.PlanIds.ToArray());
                        }
                    }

                    // With no grid where clause, the tree filter is used on its own. Otherwise it
                    // is ANDed onto the copied clause, even when where2 is null.
                    if (se.Where == null)
                    {
                        se.Where = where2;
                    }
                    else
                    {
                        se.Where.And(where2);
                    }
                    list.Add(se);

                    // Calls ReportStatis with the conversion statistics table and this item's
                    // table index, once per tree item.
                    DBKeyHelper.ReportStatis(Sem.KeywordReportConvertStatis, se.Index);
                }

                _keywordSearchCache.Sort = a.Sort;
                //排序 有价格排序时 特殊处理
                if (a.Sort.Items != null && a.Sort.Items.Count() > 0 && a.Sort.Items[0].SqlColumn.Name.Equals(Sem.KeywordEditor.Price.Name))
                {
                    _keywordSearchCache.Sort.AddValue(Sem.GroupEditor.MaxPrice);
                    _keywordSearchCache.Sort.Items[1].Sort = a.Sort.Items[0].Sort;
                }
                return list.ToArray();
            }
            catch (Exception ex)
            {
                // Any failure is logged and null is returned, not a partial index list.
                _log.Error("获取左侧树数出错：", ex);
                return null;
            }
        }
        #endregion - 11、Bll_getdata逻辑处理 -

        #region -  9、btn_export_Click  -

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteCsvRecord(List<ExGridDataColumn> columns, DataReaderItem reader, CsvWriter writer, ref int rowIndex, ref int count)
        {
            // Both counters go up before any field is written, so a row is counted even if writing
            // one of its fields throws.
            rowIndex = rowIndex + 1;
            count = count + 1;
            foreach (var col in columns)
            {
                // Values are looked up by the column's Column. The CustomColumn grid column is
                // read by that name instead.
                object value = reader[col.Column.Column];
                if (col.ColumnName == "CustomColumn")
                {
                    value = reader["CustomColumn"];
                }
                // A null value becomes an empty field. Each branch writes exactly one field, so
                // every record has one field per column.
                if (value == null)
                {
                    writer.WriteField(string.Empty);
                }
                else
                {
                    // A keyword price of zero, or one that does not parse, is exported as the
                    // group's MaxPrice. For example, a price of "0" with a group maximum of 2.5 is
                    // written as 2.50 after GetDictValue formats it.
                    if (col.Column.Column.Name.ToString().Equals("price") && MyConvert.ToDouble((string)reader[Sem.KeywordEditor.Price], 0d) == 0d)
                    {
                        value = reader[Sem.GroupEditor.MaxPrice];
                    }
                    // _accountTabNames maps each account id to member ids and names, and is used for the
                    // userids column.
                    object text = GetDictValue(col.Column.Column, value, _accountTabNames, (long)reader[Sem.AccountEditor.AccountId]);
                    writer.WriteField<object>(text);
                }
            }
            writer.NextRecord();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReadingException_Occurred(ReadingExceptionOccurredArgs exc)
        {
            // Returning false after logging tells CsvHelper not to rethrow the reading exception.
            _log.Error(exc.Exception.Message);
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetDictValue(Column col, object v, Dictionary<long, Dictionary<int, string>> _members, long _accountId)
        {
            try
            {
                // Null, DBNull and empty text all export as an empty string, before any
                // column-specific handling.
                if (v == null || v == DBNull.Value || string.IsNullOrEmpty(v.ToString()))
                {
                    return "";
                }
                // Chooses the conversion by the lower-cased column name. If anything below throws,
                // the catch returns the raw value unchanged.
                var key = col.Name.ToLower();
                switch (key)
                {
                    case "platformid":
                        {
                            // Platform ids that are not in PlatformName export as empty, and that
                            // includes text that converts to the fallback 0, unless 0 itself is a
                            // key.
                            int plat = MyConvert.ToInt(v, 0);
                            if (EnumFilterManager.PlatformName.TryGetValue(plat, out var Name))
                            {
                                return Name;
                            }
                            return "";
                        }
                    case "divideroom":
                        {
                            int num = MyConvert.ToInt(v, 0);
                            // The value is looked up as an account status code, and a code with no
                            // status exports as empty.
                            StatusItem sItem = QuaveNor.SEM.StatusManager.GetStatus(EPlatform.Ellanix, EMaterialType.Account, num);
                            if (sItem == null)
                            {
                                return "";
                            }
                            return sItem.Name;
                        }
                    case "pause":
                        {
                            return CommonTypeManager.GetPauseDesc(v);
                        }
                    case "userids":
                        {
                            if (v == null) return "";
                            List<string> members2 = new List<string>();

                            // The value is a JSON list of member ids, and each id is mapped to a
                            // name through the record's account entry. An account or id missing
                            // from _members throws, and then the raw JSON is returned. For [3,7]
                            // with names A and B the result is the serialized list of A and B.
                            var userIds = MyJson.Deserialize<List<int>>(v);
                            foreach (var item in userIds)
                            {
                                members2.Add(_members[_accountId][item]);
                            }
                            return MyJson.SerializeObjectIgnoreNull(members2);
                        }
                    case "devices":
                        {
                            return MatchTypeManager.GetEllanixDesc(v);
                        }
                    case "price":
                    case "maxprice":
                        {
                            // Both price columns are written with two decimals, so 12.5 becomes
                            // 12.50 and text that does not parse becomes 0.00.
                            return MyConvert.ToDouble(v, 0d).ToString("0.00");
                        }
                    case "converttarget":
                        {
                            // Convert target and id use the same two-decimal format.
                            return MyConvert.ToDouble(v, 0d).ToString("0.00");
                        }
                    case "id":
                        {
                            return MyConvert.ToDouble(v, 0d).ToString("0.00");
                        }
                    case "qq":
                    case "phone":
                    case "link":
                    case "mobileqq":
                        {
                            // Values made of digits, an optional separator and more digits, and a
                            // trailing E, such as 123E, get a leading tab so a spreadsheet does
                            // not read them as numbers.
                            Regex _regex = new Regex(@"^[0-9]+(.[0-9]+)?[E]$");
                            if (_regex.IsMatch(v.ToString()))
                            {
                                return "\t" + v.ToString();
                            }
                            else
                            {
                                return v.ToString();
                            }
                        }
                    case "isdel":
                        {
                            return v;
                        }
                    default:
                        {
                            // Other decimal columns are formatted by DisplayHelper. They are shown
                            // as a percentage when the title contains the words for click rate or
                            // conversion rate, and as a plain number otherwise. Values that are
                            // not decimal pass through unchanged.
                            if (col.Type == DataType.Decimal)
                            {
                                Double val = MyConvert.ToDouble(v, 0);
                                if (col.Title.IndexOf("点击率") >= 0 || col.Title.IndexOf("转化率") >= 0)
                                {
                                    return DisplayHelper.DoublePercent(val);
                                }
                                return DisplayHelper.Double(val);
                            }
                            return v;
                        }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Excel获取字典类型数据出错：", ex);
                return v;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetDoubleValue(object a)
        {
            // Formats a value as a two-decimal amount followed by the yuan character, so 3 gives
            // 3.00元 and input that does not parse gives 0.00元.
            return MyConvert.ToDouble(a, 0.0).ToString("0.00") + "元";
        }
        #endregion - 9、btn_export_Click -

        #region -  12、辅助 -

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CountSelectedCount()
        {
            return JwDataGrid_Keyword.SelectedCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasSelected()
        {
            return JwDataGrid_Keyword.HasSelected;
        }

        /// <summary>
        /// Builds one SelectedIndex per entry from GroupKeys. The keys are either the explicitly
        /// selected ones or, in a large select-all, the ones left out of the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> LoadSelectedIndex()
        {
            List<QuaveNor.Ellanix.V4.SelectedIndex<long>> indexs = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
            try
            {
                List<SearchKey> selected = new List<SearchKey>();
                List<SearchKey> selectedExcept = new List<SearchKey>();

                // Explicit keys are used whenever the total is below MaxDisplay or select-all is
                // off. Only a select-all over a total of MaxDisplay or more switches to the
                // excluded keys: with MaxDisplay 1000 and 1200 rows all selected, the excluded
                // keys are read.
                if (JwDataGrid_Keyword.TotalCount < JwDataGrid_Keyword.MaxDisplay || JwDataGrid_Keyword.IsSelectedAll == false)
                {
                    selected = JwDataGrid_Keyword.GetSelectedKeys();
                }
                else
                {
                    //当选中全部 且数据的数量超过了 最大显示个数时 执行
                    selectedExcept = JwDataGrid_Keyword.GetExceptSelectedKeys();
                }

                var pairs = new Dictionary<long, List<long>>();
                // If the explicit selection is null or empty, GroupKeys runs on selectedExcept
                // instead, which is still the empty list when the first branch ran.
                if (selected != null && selected.Count > 0)
                {
                    pairs = GroupKeys(selected);
                }
                else
                {
                    pairs = GroupKeys(selectedExcept);
                }
                foreach (var item in pairs.Keys)
                {
                    // Each dictionary key and its id list become one SelectedIndex, with zeros in
                    // the other two arguments.
                    indexs.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(0, item, pairs[item], 0L));
                }
            }
            catch (Exception ex)
            {
                // On failure, whatever entries were built so far are returned rather than null.
                _log.Error("获取选中关键词出错：", ex);
            }
            return indexs;
        }
        #endregion - 12、辅助 -
    }
}
