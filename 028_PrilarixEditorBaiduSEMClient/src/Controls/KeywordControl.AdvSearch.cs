/*
 * Turns saved advanced-search conditions into a WhereBuilder for the keyword grid, and handles the
 * buttons that create, edit and delete search templates. GetAdvSearchWhere walks the conditions in
 * order and ANDs one clause per condition onto a single builder. Special column names get
 * hand-built subqueries, and other columns go through AdvSearchManager.FilterValue.
 * OnCurrentAdvSearchChanged is the callback handed to the search dialog: it rebuilds the template
 * menu, applies the resulting WHERE to JwDataGrid_Keyword and reloads the data. Deleting a
 * template reloads the stored list, removes the entry by UUID, saves the list back and rebuilds
 * the menu.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor.V3;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 关键词界面
    /// </summary>
    public partial class KeywordControl
    {
        /// <summary>
        /// 获取所有可以搜索的Where条件
        /// </summary>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Any exception while building is logged and the method returns null rather than a
            // partial builder, and OnCurrentAdvSearchChanged passes that null straight to the
            // grid.
            try
            {
                var result = new WhereBuilder();
                // A null or empty list gives a new empty builder, which is distinct from the null
                // returned on failure.
                if (conditions == null || conditions.Count <= 0) return result;
                foreach (var condition in conditions)
                {
                    // Cases match on the lowercased column name, so "localstatus" matches any
                    // casing, while the Chinese labels match exactly because ToLower leaves them
                    // unchanged.
                    switch (condition.Column.Name.ToString().ToLower())
                    {
                        case "localstatus":
                            // Rows with a non-empty local status or a non-zero repeat tag match;
                            // the two tests are ORed inside one And clause.
                            result.And((KeywordEditor.LocalStatus != "" & KeywordEditor.LocalStatus != new Value(DBNull.Value) & KeywordEditor.LocalStatus != new Value(null)) |
                                       (KeywordEditor.RepeatTag != 0 & KeywordEditor.RepeatTag != new Value(null)));
                            break;
                        case "重复关键词":
                            // Groups keyword rows by Repeat with a COUNT aliased as Count, wraps
                            // the result as table T1 and keeps the Repeat values whose count is
                            // above 1; for Repeat values a, a, b the counts are a=2 and b=1, so
                            // only a is kept.
                            var dbrepeaKeyword = KeywordEditor.Select(KeywordEditor.Keyword, GroupEditor.GroupId, KeywordEditor.Repeat, KeywordEditor.Tag,
                                KeywordEditor.Repeat.COUNT().As(JwColumnType.Count));
                            dbrepeaKeyword.Group = new GroupBy(KeywordEditor.Repeat);
                            Table t0 = dbrepeaKeyword.AsTable("T1");
                            var db1 = t0.Select(t0[KeywordEditor.Repeat.Name]);
                            db1.WhereBuilder = t0[JwColumnType.Count] > 1;
                            // The duplicate set is ANDed onto the filters built from earlier
                            // conditions in the list.
                            result.And(KeywordEditor.Repeat == db1);
                            result.And(KeywordEditor.Tag != 3);//忽略一审未通过的数据
                            // Unlike the "[旧]" case below, this case also requires a non-zero,
                            // non-null RepeatTag on top of the Tag filter.
                            result.And(KeywordEditor.RepeatTag != 0 & KeywordEditor.RepeatTag != new Value(null));
                            break;
                        case "重复关键词[旧]":
                            // Builds the same grouped duplicate subquery as the case above but
                            // adds no Tag or RepeatTag filter; its outer select reads only Repeat,
                            // so the other selected columns do not affect the match.
                            var dbrepeaKeyword1 = KeywordEditor.Select(KeywordEditor.Keyword, KeywordEditor.KeywordId, KeywordEditor.Repeat, KeywordEditor.Tag,
                                KeywordEditor.Repeat.COUNT().As(JwColumnType.Count));
                            dbrepeaKeyword1.Group = new GroupBy(KeywordEditor.Repeat);
                            Table t11 = dbrepeaKeyword1.AsTable("T1");
                            var db111 = t11.Select(t11[KeywordEditor.Repeat.Name]);
                            db111.WhereBuilder = t11[JwColumnType.Count] > 1;
                            result.And(KeywordEditor.Repeat == db111);
                            break;
                        case "重复关键词[计划]":
                            // Grouping by both PlanId and Repeat makes a value a duplicate only
                            // within one plan: two rows with Repeat x in plan 1 and one in plan 2
                            // keep only the pair (1, x).
                            var allrepeatkeyword = KeywordList.Select(KeywordList.PlanId, KeywordEditor.Repeat,
                                KeywordEditor.Repeat.COUNT().As(JwColumnType.Count));
                            allrepeatkeyword.Group = new GroupBy(KeywordList.PlanId, KeywordEditor.Repeat);
                            Table allrepeatkeywordT1 = allrepeatkeyword.AsTable("T1");
                            var allrepeatkeywordT2 = allrepeatkeywordT1.Select();
                            allrepeatkeywordT2.WhereBuilder = allrepeatkeywordT1[JwColumnType.Count] > 1;

                            var allrepeatkeywordT3 = allrepeatkeywordT2.AsTable("T2");
                            var allrepeatkeywordT4 = allrepeatkeywordT3.Select();

                            // The filtered grouped query is wrapped again as T3 and joined by the
                            // string column names "planid" and "repeat", so these must match the
                            // column names the inner select produces.
                            Table allrepeatkeywordT5 = allrepeatkeywordT2.AsTable("T3");
                            // Collects KeywordIds through inner joins to KeywordList, GroupList
                            // and PlanList, so a keyword without matching list, group or plan rows
                            // cannot match.
                            var allrepeatkeywordT6 = KeywordEditor.Select(KeywordEditor.KeywordId);
                            allrepeatkeywordT6.InnerJoin(KeywordList, new ColumnPair(KeywordList.KeywordId, KeywordEditor.KeywordId));
                            allrepeatkeywordT6.InnerJoin(GroupList, new ColumnPair(KeywordList.GroupId, GroupList.GroupId));
                            allrepeatkeywordT6.InnerJoin(PlanList, new ColumnPair(KeywordList.PlanId, PlanList.PlanId));
                            allrepeatkeywordT6.InnerJoin(allrepeatkeywordT5,
                                new ColumnPair(allrepeatkeywordT5["planid"], KeywordList.PlanId),
                                new ColumnPair(allrepeatkeywordT5["repeat"], KeywordEditor.Repeat)
                                );
                            // The keyword id must be in the joined id list, ANDed onto the
                            // filters built from earlier conditions, as in the other duplicate case.
                            result.And(KeywordEditor.KeywordId == allrepeatkeywordT6);
                            result.And(KeywordEditor.Tag != 3);//忽略一审未通过的数据
                            break;
                        // This case compares both the condition's column and GroupEditor.MaxPrice,
                        // and each filter sign combines them in its own way.
                        case "一审失败原因":
                            var filter = condition.Filter;
                            var e = filter.FilterSign;
                            switch (e)
                            {

                                case Control.EFilterSign.cEq:
                                    var keyWords = new List<Value>();
                                    // ValueList[0] needs at least one value; with an empty list
                                    // the indexer throws, and the outer catch makes the method
                                    // return null.
                                    keyWords.Add(new Value(filter.ValueList[0]));
                                    // In C#, & binds tighter than |, so for value 5 this reads
                                    // column == 5 OR (MaxPrice == 5 AND column == 0): the group
                                    // price is consulted only when the column holds 0.
                                    result.And(condition.Column == keyWords.ToArray() | GroupEditor.MaxPrice == keyWords.ToArray() & condition.Column == 0);
                                    break;
                                case Control.EFilterSign.cNotEq:
                                    var keyWords1 = new List<Value>();
                                    keyWords1.Add(new Value(filter.ValueList[0]));
                                    // Not-equal needs both the column and the group price to
                                    // differ from the value, with no zero fallback.
                                    result.And(condition.Column != keyWords1.ToArray() & GroupEditor.MaxPrice != keyWords1.ToArray());
                                    break;
                                case Control.EFilterSign.cBetween:
                                    var keyWords111 = new List<Value>();
                                    keyWords111.Add(new Value(filter.ValueList[0]));
                                    // Needs two values, used as exclusive bounds and passed as
                                    // strings; for 1 and 3 it reads (column > "1" AND column <
                                    // "3") OR (MaxPrice > "1" AND MaxPrice < "3" AND column == 0).
                                    result.And(condition.Column > filter.ValueList[0].ToString() & condition.Column < filter.ValueList[1].ToString()
                                        | GroupEditor.MaxPrice > filter.ValueList[0].ToString() & GroupEditor.MaxPrice < filter.ValueList[1].ToString() & condition.Column == 0);
                                    break;
                                case Control.EFilterSign.cGt:
                                    var keyWords11 = new List<Value>();
                                    keyWords11.Add(new Value(filter.ValueList[0]));
                                    // Greater-than comparisons are ANDed onto the result, so they
                                    // narrow the filter built from earlier conditions.
                                    result.And(condition.Column > filter.ValueList[0].ToString()
                                        | GroupEditor.MaxPrice > filter.ValueList[0].ToString() & condition.Column == 0);
                                    break;
                                case Control.EFilterSign.cGtEq:
                                    var keyWords2 = new List<Value>();
                                    keyWords2.Add(new Value(filter.ValueList[0]));
                                    // Same shape as greater-than: the column test alone, or the
                                    // group price test when the column is 0.
                                    result.And(condition.Column >= filter.ValueList[0].ToString()
                                        | GroupEditor.MaxPrice >= filter.ValueList[0].ToString() & condition.Column == 0);
                                    break;
                                case Control.EFilterSign.cLt:
                                    var keyWords3 = new List<Value>();
                                    keyWords3.Add(new Value(filter.ValueList[0]));
                                    // Less-than is ANDed onto the result and needs both the
                                    // column and the group price under the value.
                                    result.And(condition.Column < filter.ValueList[0].ToString() & GroupEditor.MaxPrice < filter.ValueList[0].ToString());
                                    break;
                                case Control.EFilterSign.cLtEq:
                                    var keyWords4 = new List<Value>();
                                    keyWords4.Add(new Value(filter.ValueList[0]));
                                    // Like less-than, both the column and the group price must be
                                    // at or below the value.
                                    result.And(condition.Column <= filter.ValueList[0].ToString() & GroupEditor.MaxPrice <= filter.ValueList[0].ToString());
                                    break;
                                case Control.EFilterSign.cEmpty:
                                case Control.EFilterSign.cNotEmpty:
                                    // Empty and NotEmpty are rewritten in place into Eq and NotEq
                                    // against an empty string, so the condition object passed in
                                    // keeps the rewritten sign and values after this call.
                                    if (condition.Filter.FilterSign == Control.EFilterSign.cEmpty)
                                    {
                                        condition.Filter.FilterSign = Control.EFilterSign.cEq;
                                        condition.Filter.TextList = new List<string> { "" };
                                        condition.Filter.ValueList = new List<object> { "" };
                                    }
                                    if (condition.Filter.FilterSign == Control.EFilterSign.cNotEmpty)
                                    {
                                        condition.Filter.FilterSign = Control.EFilterSign.cNotEq;
                                        condition.Filter.TextList = new List<string> { "" };
                                        condition.Filter.ValueList = new List<object> { "" };
                                    }
                                    var where11 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                    // This break leaves only the inner switch; the outer case then
                                    // ends at its own break.
                                    if (where11.WhereCount <= 0) break;
                                    result.And(where11);
                                    break;
                            }
                            break;
                        default:
                            Prilarix.Data.V3.WhereBuilder where0;
                            // Only list-typed columns get the Empty/NotEmpty rewrite; other column
                            // types hand their filter to FilterValue unchanged.
                            if (condition.Column.Type == DataType.List)
                            {
                                if (condition.Filter.FilterSign == Control.EFilterSign.cEmpty || condition.Filter.FilterSign == Control.EFilterSign.cNotEmpty)
                                {
                                    if (condition.Filter.FilterSign == Control.EFilterSign.cEmpty)
                                    {
                                        condition.Filter.FilterSign = Control.EFilterSign.cEq;
                                        condition.Filter.TextList = new List<string> { "" };
                                        condition.Filter.ValueList = new List<object> { "" };
                                    }
                                    if (condition.Filter.FilterSign == Control.EFilterSign.cNotEmpty)
                                    {
                                        condition.Filter.FilterSign = Control.EFilterSign.cNotEq;
                                        condition.Filter.TextList = new List<string> { "" };
                                        condition.Filter.ValueList = new List<object> { "" };
                                    }
                                    where0 = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                    // Nothing follows the switch inside the loop, so continue here
                                    // has the same effect as break: the next condition is
                                    // processed.
                                    if (where0.WhereCount <= 0) continue;
                                    result.And(where0);
                                    continue;
                                }
                            }
                            // A FilterValue result with no clauses is skipped, so it adds nothing
                            // to the combined filter.
                            var where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                            if (where.WhereCount > 0) result.And(where);
                            break;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取高级搜索条件出现异常", ex);
            }
            return null;
        }
        private void OnAddAdvSearchButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the template to open; a sender that is not a Button, or
                // a Tag of any other type, does nothing.
                var button = sender as Button;
                if (button == null) return;
                var tag = button.Tag as MAdvSearchTemplateItem;
                if (tag == null) return;
                var @as = new Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleAdvSearch();
                // Passes the tagged template into the dialog, where OnAddAdvSearchClick passes
                // null, and registers OnCurrentAdvSearchChanged as the dialog's callback.
                @as.IniAdvSearch(XJ3eQvCYPp, _keywordAdvSearchColumns, OnCurrentAdvSearchChanged, tag);
                ShellWindow.PopupShowDialog("高级搜索", @as, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(XJ3eQvCYPp + "单击设置高级搜索按钮，出现异常", ex);
            }
        }
        private void OnClearAdvSearchButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null) return;
                var tag = button.Tag as MAdvSearchTemplateItem;
                if (tag == null) return;
                // Nothing is deleted unless the user answers Yes.
                if (JwMessageBox.Show("确定要删除当前模版(" + tag.TemplateName + ")吗？", "询问", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
                // Reloads the stored templates for this key and the current user, removes the
                // first entry whose UUID matches the tag, and saves the whole list back; if no
                // UUID matches, the list is saved unchanged.
                var searchTemplates = AdvSearchManager.GetSearchTemplates(XJ3eQvCYPp, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);
                MAdvSearchTemplateItem i0 = null;
                foreach (var templateItem in searchTemplates)
                {
                    if (tag.UUID != templateItem.UUID) continue;
                    i0 = templateItem;
                    break;
                }
                if (i0 != null) searchTemplates.Remove(i0);
                AdvSearchManager.SaveTemplates(XJ3eQvCYPp, QuaveNor.Ellanix.V4.User.UserId, searchTemplates);
                // Rebuilds the template menu so the deleted entry disappears.
                IniCurrentAdvSearchMenu();
            }
            catch (Exception ex)
            {
                LogHelper.Error(XJ3eQvCYPp + "单击清除高级搜索按钮，出现异常", ex);
            }
        }
        private void OnAddAdvSearchClick(object sender, RoutedEventArgs e)
        {
            try
            {
                //设置高级搜索模版
                var moduleAdvSearch = new Prilarix.Editor.BaiduSEM.Client.Controls.Modules.ModuleAdvSearch();
                // Opens the same dialog with no template, with the same callback for when the
                // selection changes.
                moduleAdvSearch.IniAdvSearch(XJ3eQvCYPp, _keywordAdvSearchColumns, OnCurrentAdvSearchChanged, null);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(XJ3eQvCYPp + "设置高级搜索模版按钮，出现异常", ex);
            }
        }
        /// <summary>
        /// 当前选中的高级搜索改变的时候
        /// </summary>
        private void OnCurrentAdvSearchChanged(MAdvSearchTemplateItem item)
        {
            try
            {
                // The menu is rebuilt before the null check, so it refreshes even when no template
                // is selected.
                IniCurrentAdvSearchMenu();
                if (item == null) return;
                // The result can be null if building failed, and it is passed on to the grid as
                // is.
                var adWhere = GetAdvSearchWhere(item.Conditions);
                // Registers the WHERE on the grid under the "高级搜索" label and the template name,
                // and RefreshData then reloads the rows with it.
                JwDataGrid_Keyword.SetFilterCustomWhere("高级搜索", item.TemplateName, adWhere);//高级搜索加使用WHERE方式
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取当前选择的高级搜索出现异常", ex);
            }
        }
        private void IniCurrentAdvSearchMenu()
        {
            try
            {
                // The rebuild is handed to ThreadPoolHelper.Work with an empty-string argument;
                // the try here covers only that call.
                ThreadPoolHelper.Work(UpdateAdvSearchMenu, "");
            }
            catch (Exception ex)
            {
                LogHelper.Error(XJ3eQvCYPp + "高级搜索加载时出现异常", ex);
            }
        }
        /// <summary>
        /// 获取已经选中的账户
        /// </summary>
        private List<AccItem> GetSelectAccountList()
        {
            try
            {
                // Returns null when no GetSelectAccount delegate is set, and also when the
                // delegate throws, so callers get null in both cases.
                return GetSelectAccount?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取已经选中的账户出现异常", ex);
                return null;
            }
        }
    }
}
