/*
 * Builds the advanced-search filter for the plan grid and handles the buttons that open, apply and
 * delete saved search templates. GetAdvSearchWhere turns each column condition into clauses on one
 * WhereBuilder. A few column names get their own logic; every other column falls back to
 * AdvSearchManager.FilterValue. AdvSearch and AdvSearchNew open a ModuleAdvSearch dialog whose
 * callback goes to AdvSearhChange, which resets the row highlight rules, puts the built filter on
 * JwDataGrid_Plan and refreshes it. TemplateDelete_Click rewrites the stored template list without
 * the clicked template and then resets the highlight rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using EPlatform = QuaveNor.EPlatform;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 获取高级搜索Where
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Any exception thrown while building the filter is logged and turns the whole result
            // into null rather than a partly built WhereBuilder. A short ValueList in a branch
            // that indexes it directly ends up here.
            try
            {
                var result = new WhereBuilder();
                // A null or empty condition list returns an empty WhereBuilder with no clauses.
                if (conditions != null && conditions.Count > 0)
                {
                    foreach (var con in conditions)
                    {
                        // The switch key is lowercased, so "RepeatTag" and "repeattag" both reach
                        // the first case, while the Chinese names are matched exactly. column is
                        // the condition's own column and is the left operand in most branches
                        // below.
                        var column = con.Column;
                        switch (con.Column.Name.ToLower())
                        {
                            case "repeattag":

                                #region 特殊过滤
                                // Only the number of values decides the branch here, and the
                                // filter sign is ignored. For one value, RepeatTag is compared
                                // with 0 and the condition column with null and "". For two or
                                // more values, or for none, the column is compared with the whole
                                // array and RepeatTag with null. The And and Or calls are appended
                                // in order, so their grouping is whatever WhereBuilder gives
                                // chained calls.
                                var tlist = new List<Value>();
                                var column2 = Sem.PlanEditor.RepeatTag;
                                foreach (var val in con.Filter.ValueList)
                                {
                                    tlist.Add(new Value(val));
                                }
                                if (tlist.Count == 1)
                                {
                                    result.And(column2 != 0);
                                    result.Or(column != new Value(null));
                                    result.And(column != "");
                                }
                                else
                                {
                                    result.And(column != tlist.ToArray());
                                    result.Or(column2 != new Value(null));
                                    result.And(column != "");
                                }
                                #endregion

                                break;
                            // Values and sign are ignored: the plan id is compared with != against
                            // a subquery that selects PlanId from GroupList.
                            case "inplan"://计划组
                                var subquery = Sem.GroupList.Select(Sem.GroupList.PlanId);
                                result.And(Sem.PlanEditor.PlanId != subquery);
                                break;
                            case "tag"://标签
                                // Both parts are joined with | before the single And, so they stay
                                // one clause: Tag differs from 0, or the plan id matches the Tag
                                // table's PlanID subquery.
                                var subquery2 = Sem.Tag.Select(Sem.Tag.PlanID);
                                result.And(Sem.PlanEditor.Tag != 0 | Sem.PlanEditor.PlanId == subquery2);
                                break;
                            case "timestatus":
                                // Each value is read as an int, with 0 for anything unparseable.
                                // Value 1 means Schedule is null, "", "2" or "4", and any other
                                // value means it is none of these. EqualTo ORs the per-value
                                // clauses. NotEqualTo inverts each clause and ANDs them. For
                                // example, EqualTo with [1, 0] gives (in that set) OR (not in that
                                // set). Other signs add nothing.
                                switch (con.Filter.FilterSign)
                                {
                                    case EFilterSign.EqualTo:
                                        var w1 = new WhereBuilder();
                                        foreach (var val in con.Filter.ValueList)
                                        {
                                            var w2 = new WhereBuilder();

                                            if (MyConvert.ToInt(val, 0) == 1)
                                            {
                                                w2 = Sem.PlanEditor.Schedule == new Value(null)
                                                    | Sem.PlanEditor.Schedule == "2"
                                                    | Sem.PlanEditor.Schedule == ""
                                                    | Sem.PlanEditor.Schedule == "4";

                                            }
                                            else
                                            {
                                                w2 = Sem.PlanEditor.Schedule != new Value(null)
                                                    & Sem.PlanEditor.Schedule != "2"
                                                    & Sem.PlanEditor.Schedule != ""
                                                    & Sem.PlanEditor.Schedule != "4";

                                            }
                                            // w1 starts empty, so the first Or only seeds it, and
                                            // an empty ValueList leaves an empty builder that is
                                            // still passed to result.And.
                                            w1.Or(w2);
                                        }
                                        result.And(w1);
                                        break;
                                    case EFilterSign.NotEqualTo:
                                        var w3 = new WhereBuilder();
                                        foreach (var val in con.Filter.ValueList)
                                        {
                                            var w2 = new WhereBuilder();

                                            if (MyConvert.ToInt(val, 0) == 1)
                                            {
                                                w2 = Sem.PlanEditor.Schedule != new Value(null)
                                                    & Sem.PlanEditor.Schedule != "2"
                                                    & Sem.PlanEditor.Schedule != ""
                                                    & Sem.PlanEditor.Schedule != "4";

                                            }
                                            else
                                            {
                                                w2 = Sem.PlanEditor.Schedule == new Value(null)
                                                    | Sem.PlanEditor.Schedule == "2"
                                                    | Sem.PlanEditor.Schedule == ""
                                                    | Sem.PlanEditor.Schedule == "4";

                                            }
                                            // With NotEqualTo, each value's inverted clause must
                                            // hold, so values [1] give Schedule outside null, "",
                                            // "2" and "4".
                                            w3.And(w2);
                                        }
                                        result.And(w3);
                                        break;
                                }
                                break;
                            case "网站类目":
                                switch (con.Filter.FilterSign)
                                {
                                    // StartsWith and EndsWith build the same pattern, with % on
                                    // both sides of each value, so "abc" becomes "%abc%". Both are
                                    // applied with the * operator, which makes both signs a
                                    // substring match.
                                    case EFilterSign.StartsWith:
                                        var tlist1 = new List<Value>();
                                        foreach (var val in con.Filter.ValueList)
                                        {
                                            tlist1.Add("%" + val.ToString() + "%");
                                        }
                                        result.And(column * tlist1.ToArray());
                                        break;
                                    case EFilterSign.EndsWith:
                                        var tlist2 = new List<Value>();
                                        foreach (var val in con.Filter.ValueList)
                                        {
                                            tlist2.Add("%" + val.ToString() + "%");
                                        }
                                        result.And(column * tlist2.ToArray());
                                        break;
                                    case EFilterSign.Is_Null:
                                        // Here "", null and "0" all count as empty. Is_Not_Null
                                        // needs the column to differ from all three at once.
                                        result.And(column == "" | column == new Value(null) | column == "0");
                                        break;
                                    case EFilterSign.Is_Not_Null:
                                        result.And(column != "" & column != new Value(null) & column != "0");
                                        break;
                                    case EFilterSign.EqualTo:
                                        // EqualTo compares the column with one exact string: each
                                        // value run through MyJson.SerializeObject, the results
                                        // joined with commas and wrapped in brackets. Two values x
                                        // and y give "[" + ser(x) + "," + ser(y) + "]". An empty
                                        // ValueList reaches the [0] index and ends in the catch.
                                        string value = string.Empty;
                                        if (con.Filter.ValueList.Count > 1)
                                        {
                                            foreach (var v in con.Filter.ValueList)
                                            {
                                                value += MyJson.SerializeObject(v) + ",";
                                            }
                                            // Drops the trailing comma left by the loop before the
                                            // closing bracket is added.
                                            value = value.Remove(value.Length - 1);
                                        }
                                        else
                                            value = MyJson.SerializeObject(con.Filter.ValueList[0]);

                                        value = "[" + value + "]";

                                        result.And(column == value);
                                        break;
                                    case EFilterSign.NotEqualTo:
                                        // Builds the same bracketed string as EqualTo, but
                                        // requires the column to differ from it.
                                        string value2 = string.Empty;
                                        if (con.Filter.ValueList.Count > 1)
                                        {
                                            foreach (var v in con.Filter.ValueList)
                                            {
                                                value2 += MyJson.SerializeObject(v) + ",";
                                            }
                                            value2 = value2.Remove(value2.Length - 1);
                                        }
                                        else
                                            value2 = MyJson.SerializeObject(con.Filter.ValueList[0]);

                                        value2 = "[" + value2 + "]";

                                        result.And(column != value2);
                                        break;
                                    default:
                                        // Other signs go to AdvSearchManager.FilterValue, and its
                                        // result is added only if it holds at least one clause, so
                                        // an empty sub-filter adds no empty group.
                                        var filterWhere = AdvSearchManager.FilterValue(con.Column, con.Filter);
                                        if (filterWhere.WhereCount > 0)
                                            result.And(filterWhere);
                                        break;
                                }
                                break;
                            case "消耗":
                                // The first value is read as a double, with 0 on failure.
                                // GreaterThan and GreaterThanOrEqualTo also accept rows where the
                                // column is 0, while LessThan and LessThanOrEqualTo reject them.
                                // GreaterThan 5 gives column > 5 OR column == 0.
                                switch (con.Filter.FilterSign)
                                {
                                    case EFilterSign.EqualTo:
                                        result.And(column == MyConvert.ToDouble(con.Filter.ValueList[0], 0));
                                        break;
                                    case EFilterSign.NotEqualTo:
                                        result.And(column != MyConvert.ToDouble(con.Filter.ValueList[0], 0));
                                        break;
                                    case EFilterSign.Between:
                                        // Both bounds are strict and the second value is required:
                                        // Between 1 and 10 excludes 1 and 10, and a single value
                                        // ends in the catch.
                                        result.And(column > MyConvert.ToDouble(con.Filter.ValueList[0], 0) & column < MyConvert.ToDouble(con.Filter.ValueList[1], 0));
                                        break;
                                    case EFilterSign.GreaterThan:
                                        result.And(column > MyConvert.ToDouble(con.Filter.ValueList[0], 0) | column == 0);
                                        break;
                                    case EFilterSign.GreaterThanOrEqualTo:
                                        result.And(column >= MyConvert.ToDouble(con.Filter.ValueList[0], 0) | column == 0);
                                        break;
                                    case EFilterSign.LessThan:
                                        result.And(column < MyConvert.ToDouble(con.Filter.ValueList[0], 0) & column != 0 );
                                        break;
                                    case EFilterSign.LessThanOrEqualTo:
                                        result.And(column <= MyConvert.ToDouble(con.Filter.ValueList[0], 0) & column != 0);
                                        break;
                                }
                                break;
                            case "地域":
                                // Each non-null value is either one area name or several names
                                // split by ";". Each name is looked up for the Baidu platform, its
                                // Code is parsed to an int (0 on failure) and converted with
                                // RegionManager.ToCode. Names the lookup cannot find are skipped.
                                var list = new List<int>();
                                foreach (var v in con.Filter.ValueList)
                                {
                                    if (v != null)
                                    {
                                        if (v.ToString().Contains(";"))
                                        {
                                            foreach (var a in v.ToString().Split(';').ToList())
                                            {
                                                var regionInfo1 = RegionManager.GetRegionContainAreaName(a.ToString(), EPlatform.Baidu);
                                                if (regionInfo1 != null)
                                                    list.Add(RegionManager.ToCode(EPlatform.Baidu, MyConvert.ToInt(regionInfo1.Code, 0)));
                                            }
                                        }
                                        else
                                        {
                                            var regionInfo = RegionManager.GetRegionContainAreaName(v.ToString(), EPlatform.Baidu);
                                            if (regionInfo != null)
                                                list.Add(RegionManager.ToCode(EPlatform.Baidu, MyConvert.ToInt(regionInfo.Code, 0)));
                                        }
                                    }
                                }
                                // If no name resolved, the list becomes the single code 999999, so
                                // every branch below still builds its comparison or patterns from
                                // a non-empty list.
                                if (list.Count <= 0)
                                    list = new List<int> { 999999 };
                                // Sorting makes the lists serialized below come out in ascending
                                // order, whatever order the names were entered in.
                                list.Sort();

                                switch (con.Filter.FilterSign)
                                {
                                    case EFilterSign.EqualTo:
                                        // ts1 and ilist1 hold the same codes, once as strings and
                                        // once as ints. The column matches if it equals the JSON
                                        // of either form, so [12, 3] is compared as the serialized
                                        // lists of "3","12" and of 3,12.
                                        var ts1 = new List<string>();
                                        foreach (var v in list)
                                        {
                                            ts1.Add(v.ToString());
                                        }
                                        var ilist1 = new List<int>();
                                        foreach (var v in list)
                                        {
                                            ilist1.Add(v);
                                        }
                                        result.And(column == MyJson.SerializeObject(ts1));
                                        result.Or(column == MyJson.SerializeObject(ilist1));
                                        break;
                                    case EFilterSign.NotEqualTo:
                                        // NotEqualTo requires the column to differ from both the
                                        // string-list and the int-list serialization.
                                        var ts2 = new List<string>();
                                        foreach (var v in list)
                                        {
                                            ts2.Add(v.ToString());
                                        }
                                        var ilist2 = new List<int>();
                                        foreach (var v in list)
                                        {
                                            ilist2.Add(v);
                                        }
                                        result.And(column != MyJson.SerializeObject(ts2));
                                        result.And(column != MyJson.SerializeObject(ilist2));
                                        break;
                                    case EFilterSign.Contains:
                                    case EFilterSign.ContainsAny:
                                        // For each code, two patterns are applied with *: the code
                                        // followed by a comma, and the code before the closing
                                        // bracket, each preceded by a comma. Code 12 gives
                                        // "%,12,%" and "%,12]%".
                                        var tlist1 = new List<Value>();
                                        foreach (var v in list)
                                        {
                                            tlist1.Add("%," + v.ToString() + ",%");
                                            tlist1.Add("%," + v.ToString() + "]%");
                                        }
                                        result.And(column * tlist1.ToArray());
                                        break;
                                    case EFilterSign.DoesNotContain:
                                    case EFilterSign.DoesNotContainAny:
                                        // DoesNotContain builds the same two patterns per code as
                                        // Contains but applies them with ^ instead of *.
                                        var tlist2 = new List<Value>();
                                        foreach (var v in list)
                                        {
                                            tlist2.Add("%," + v.ToString() + ",%");
                                            tlist2.Add("%," + v.ToString() + "]%");
                                        }
                                        result.And(column ^ tlist2.ToArray());
                                        break;
                                    case EFilterSign.EndsWith:
                                        // EndsWith patterns tie the code to the closing bracket.
                                        // Code 12 gives "%[12]" for a one-element list and "%,12]"
                                        // for the last of several.
                                        var tlist3 = new List<Value>();
                                        foreach (var v in list)
                                        {
                                            tlist3.Add("%[" + v.ToString() + "]");
                                            tlist3.Add("%," + v.ToString() + "]");
                                        }
                                        result.And(column * tlist3.ToArray());
                                        break;
                                    case EFilterSign.StartsWith:
                                        // StartsWith patterns tie the code to the opening bracket.
                                        // Code 12 gives "[12,%" for the first of several and
                                        // "[12]%" for a one-element list.
                                        var tlist4 = new List<Value>();
                                        foreach (var v in list)
                                        {
                                            tlist4.Add("[" + v.ToString() + ",%");
                                            tlist4.Add("[" + v.ToString() + "]%");
                                        }
                                        result.And(column * tlist4.ToArray());
                                        break;
                                }

                                break;
                            default:
                                // For text columns, Is_Null and Is_Not_Null are rewritten into
                                // EqualTo and NotEqualTo against one empty string, with TextList
                                // and ValueList set to match, before FilterValue builds the
                                // clause. Other signs and non-text columns go straight to
                                // FilterValue.
                                if (con.Column.Type == DataType.Text)
                                {
                                    if (con.Filter.FilterSign == EFilterSign.Is_Null || con.Filter.FilterSign == EFilterSign.Is_Not_Null)
                                    {
                                        if (con.Filter.FilterSign == EFilterSign.Is_Null)
                                        {
                                            con.Filter.FilterSign = EFilterSign.EqualTo;
                                            con.Filter.TextList = new List<string> {""};
                                            con.Filter.ValueList=new List<object>(){""};
                                        }
                                        // After the Is_Null rewrite the sign is EqualTo, so this
                                        // second check cannot also fire for the same condition.
                                        if (con.Filter.FilterSign == EFilterSign.Is_Not_Null)
                                        {
                                            con.Filter.FilterSign = EFilterSign.NotEqualTo;
                                            con.Filter.TextList = new List<string> { "" };
                                            con.Filter.ValueList = new List<object>() { "" };
                                        }

                                        var filter = AdvSearchManager.FilterValue(con.Column, con.Filter);
                                        if (filter.WhereCount > 0)
                                            result.And(filter);

                                    }
                                    else
                                    {
                                        var filter = AdvSearchManager.FilterValue(con.Column, con.Filter);
                                        if (filter.WhereCount > 0)
                                            result.And(filter);

                                    }
                                }
                                else
                                {
                                    var filter = AdvSearchManager.FilterValue(con.Column, con.Filter);
                                    if (filter.WhereCount > 0)
                                        result.And(filter);
                                }
                                break;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("GetAdvSearchWhere", ex);
                return null;
            }
        }

        /// <summary>
        /// Runs for a button whose Tag holds an existing template, and quietly does nothing if the
        /// sender is not a Button or the Tag is not a template. The dialog opens with that
        /// template, and whatever the dialog returns through the callback is applied by
        /// AdvSearhChange.
        /// </summary>
        private void AdvSearch(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null) return;
                var advSearchTemplateItem = button.Tag as MAdvSearchTemplateItem;
                if (advSearchTemplateItem == null) return;
                var module = new ModuleAdvSearch();
                module.IniAdvSearch(MOfEsK6ARw, _advSearchColumns, ((itemData) =>
                {
                    AdvSearhChange(itemData);
                }), advSearchTemplateItem);

                // The dialog is shown as a popup owned by the window that contains this control.
                ShellWindow.PopupShowDialog("\u9ad8\u7ea7\u641c\u7d22", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(MOfEsK6ARw + "AdvSearch", ex);
            }
        }

        /// <summary>
        /// After a Yes, the stored templates for MOfEsK6ARw and the current user are reloaded, and
        /// the entry is found by UUID rather than by reference, because the reloaded objects are
        /// new instances. Only the first match is removed. The list is saved whether or not a match
        /// was found.
        /// </summary>
        private void TemplateDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null) return;
                var template = button.Tag as MAdvSearchTemplateItem;
                if (template == null) return;
                if (JwMessageBox.Show($"确认删除{template.TemplateName}模板？", "删除确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var ts = AdvSearchManager.GetSearchTemplates(MOfEsK6ARw, User.UserId, Sem.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var templateItem in ts)
                    {
                        if (template.UUID == templateItem.UUID)
                        {
                            removeItem = templateItem;
                            break;
                        }
                    }
                    if (removeItem != null)
                        ts.Remove(removeItem);
                    AdvSearchManager.SaveTemplates(MOfEsK6ARw, User.UserId, ts);
                    // Resets the grid's row highlight rules after the save.
                    JwDataGrid_Plan_InitExGridData();
                }

            }
            catch (Exception ex)
            {
                AppLog.Log.Error(MOfEsK6ARw + "TemplateDelete", ex);
            }
        }




        /// <summary>
        /// Works like AdvSearch but passes no template, so the dialog opens without a template and
        /// has no button Tag to check.
        /// </summary>
        private void AdvSearchNew(object sender, RoutedEventArgs e)
        {
            try
            {
                var module = new ModuleAdvSearch();
                module.IniAdvSearch(MOfEsK6ARw, _advSearchColumns, ((itemData) =>
                {
                    AdvSearhChange(itemData);
                }), null);

                ShellWindow.PopupShowDialog("\u9ad8\u7ea7\u641c\u7d22", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(MOfEsK6ARw + "AdvSearchNew", ex);
            }
        }

        /// <summary>
        /// Callback from the dialog. The highlight rules are reset first, even when itemData is
        /// null, which then returns without touching the filter.
        /// </summary>
        private void AdvSearhChange(MAdvSearchTemplateItem itemData)
        {
            try
            {
                JwDataGrid_Plan_InitExGridData();
                if (itemData == null) return;
                // A failed build makes where null, and that null is still handed to the grid.
                var where = GetAdvSearchWhere(itemData.Conditions);
                // The filter is stored under the "高级搜索" key with the template name as its label,
                // so a later search replaces it through the same call.
                this.JwDataGrid_Plan.SetFilterCustomWhere("高级搜索", itemData.TemplateName, where);

                // Refreshes the grid so the new filter takes effect.
                JwDataGrid_Plan_UpdateExGridData();
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("AdvSearhChange", ex);
            }
        }

        /// <summary>
        /// Sends three row highlight levels to ThreadHelper.Pool, each pairing a ShowProb ceiling
        /// with a Click ceiling: Small is at most 0.08 and under 50, Middle at most 0.12 and under
        /// 100, Big at most 0.16 and under 200. A row with ShowProb 0.10 and 80 clicks meets both
        /// Middle conditions and both Big conditions, but not Small's ShowProb limit.
        /// </summary>
        private void JwDataGrid_Plan_InitExGridData()
        {
            try
            {
                ThreadHelper.Pool(new Action(() =>
                {
                    this.JwDataGrid_Plan.UpdateRowDef(LightValue.Small, new List<FilterCondtion>()
                    {
                        new FilterCondtion(Sem.PlanEditor.ShowProb, FilterItem.LessThanOrEqualTo, 0.08),
                        new FilterCondtion(Sem.PlanEditor.Click, FilterItem.LessThan, 50),
                    });
                    this.JwDataGrid_Plan.UpdateRowDef(LightValue.Middle, new List<FilterCondtion>()
                    {
                        new FilterCondtion(Sem.PlanEditor.ShowProb, FilterItem.LessThanOrEqualTo, 0.12),
                        new FilterCondtion(Sem.PlanEditor.Click, FilterItem.LessThan, 100),
                    });
                    this.JwDataGrid_Plan.UpdateRowDef(LightValue.Big, new List<FilterCondtion>()
                    {
                        new FilterCondtion(Sem.PlanEditor.ShowProb, FilterItem.LessThanOrEqualTo, 0.16),
                        new FilterCondtion(Sem.PlanEditor.Click, FilterItem.LessThan, 200),
                    });

                }), "SemPlanControl.JwDataGrid_Plan_InitExGridData");
            }
            catch (Exception ex)
            {
                // This catch only wraps the hand-off to ThreadHelper.Pool. Errors are logged under
                // the method name, and the control keeps its previous row definitions.
                AppLog.Log.Error("JwDataGrid_Plan_InitExGridData", ex);
            }
        }
    }
}
