/*
 * Turns a list of saved advanced-search conditions into a WhereBuilder for the group grid, and
 * wires the buttons that open, edit and delete search templates. GetAdvSearchWhere walks the
 * conditions and, by column name, adds a hand-built clause: sub-selects over the tag, keyword and
 * idea tables, ratio tests with a plan-level fallback, or CR LF wrapped string matches. Any other
 * condition is handed to AdvSearchManager.FilterValue. The open and edit handlers show a
 * ModuleAdvSearch dialog with ApplyAdvSearch as its callback, and ApplyAdvSearch reloads the
 * template list, installs the built clause as the grid's custom filter and refreshes the data.
 * Every method catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 推广单元
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        #region 高级搜索方法

        /// <summary>
        /// 获取高级搜索语句
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Any exception in the loop ends the whole build, for example a null Column or Name,
            // an empty ValueList read at [0], or a failed cast. The catch logs it and the method
            // returns null rather than a partly built builder.
            try
            {
                WhereBuilder whereBuilder = new WhereBuilder();

                // Null or empty conditions give an empty builder, not null, so callers can tell
                // "nothing to filter" apart from a failure.
                if (conditions == null || conditions.Count <= 0)
                {
                    return whereBuilder;
                }

                // Each condition adds its clause through whereBuilder.And, so the conditions are
                // combined one after another in list order.
                foreach (var condition in conditions)
                {
                    var column = condition.Column;

                    // The column name is lower-cased, so the case labels match whatever casing the
                    // name has. The named cases build custom clauses, and every other column falls
                    // to the default branch.
                    switch (condition.Column.Name.ToLower())
                    {
                        case "taglist":
                            // Sub-select of the group ids found in the tag table.
                            Command _command = Sem.Tag.Select(Sem.Tag.GroupID);

                            // The tag test and the sub-select match are joined with Or inside one
                            // And clause.
                            whereBuilder.And(Sem.GroupEditor.Tag != new Value(0) |
                                             Sem.GroupEditor.GroupId == _command);
                            break;
                        case "localstatus":
                            // A row passes if LocalStatus holds real text (not empty, not "重复",
                            // not null), or if RepeatTag is non-zero and not null.
                            whereBuilder.And((Sem.GroupEditor.LocalStatus != "" & Sem.GroupEditor.LocalStatus != "重复" & Sem.GroupEditor.LocalStatus != new Value(null)) |
                                             (Sem.GroupEditor.RepeatTag != 0 & Sem.GroupEditor.RepeatTag != new Value(null)));
                            break;
                        case "hasnokeyword":
                            // GroupId is compared with != against a sub-select of the group ids in
                            // the keyword list; the idea case below uses the same pattern against
                            // the idea list.
                            Command _noKeyWordCommand = Sem.KeywordList.Select(Sem.KeywordList.GroupId);
                            whereBuilder.And(Sem.GroupEditor.GroupId != _noKeyWordCommand);
                            break;
                        case "hasnoidearttele":
                            Command _noideaCommand = Sem.IdeaList.Select(Sem.IdeaList.GroupId);
                            whereBuilder.And(Sem.GroupEditor.GroupId != _noideaCommand);
                            break;
                        case "hasstopkw":
                            // Two nested sub-selects. The inner one picks keyword ids whose editor
                            // Status is 401, and the outer one maps those keyword ids to their
                            // group ids. The group's own id must then match that outer set.
                            Command _StopKeyWordSqlWhere = Sem.KeywordEditor.Select(Sem.KeywordEditor.KeywordId);
                            _StopKeyWordSqlWhere.WhereBuilder = (Sem.KeywordEditor.Status == 401);

                            Command _stepskeywda = Sem.KeywordList.Select(Sem.KeywordList.GroupId);
                            _stepskeywda.WhereBuilder = (Sem.KeywordList.KeywordId == _StopKeyWordSqlWhere);

                            whereBuilder.And(Sem.GroupEditor.GroupId == _stepskeywda);
                            break;
                        case "hasstopidea":
                            // Same two-level chain as the keyword case, but over ideas whose
                            // editor Status is 300.
                            Command _StopIdeaSqlWhere = Sem.IdeaEditor.Select(Sem.IdeaEditor.IdeaId);
                            _StopIdeaSqlWhere.WhereBuilder = (Sem.IdeaEditor.Status == 300);

                            Command _stepsideawda = Sem.IdeaList.Select(Sem.IdeaList.GroupId);
                            _stepsideawda.WhereBuilder = (Sem.IdeaList.IdeaId == _StopIdeaSqlWhere);

                            whereBuilder.And(Sem.GroupEditor.GroupId == _stepsideawda);
                            break;
                        case "stringfilter1":
                        case "stringfilter2":
                            // Both string filter columns share this sign-specific handling, and
                            // signs not listed here go to AdvSearchManager.FilterValue.
                            switch (condition.Filter.FilterSign)
                            {
                                case Prilarix.Control.EFilterSign.In:
                                    // Each value is wrapped in carriage-return and line-feed
                                    // characters with SQL chr() concatenation. For the value abc
                                    // the text is chr(13)||chr(10)||'abc'||chr(13)||chr(10).
                                    List<Value> concats = new List<Value>();
                                    foreach (var concat in condition.Filter.ValueList)
                                    {
                                        concats.Add(
                                            new Value(
                                                (@"chr(13)||chr(10)||'" +
                                                 concat.ToString() + "'||chr(13)||chr(10)")
                                                ));
                                    }

                                    // The wrapped values are applied to the column through the
                                    // column's * operator, as one array.
                                    whereBuilder.And(column * concats.ToArray());

                                    break;
                                case Prilarix.Control.EFilterSign.Contain:
                                    // Unlike In, this text starts and ends with a quote and ||.
                                    // For abc it is
                                    // '||chr(13)||chr(10)||'abc'||chr(13)||chr(10)||'.
                                    List<Value> concats2 = new List<Value>();
                                    foreach (var concat in condition.Filter.ValueList)
                                    {
                                        concats2.Add(
                                            new Value(
                                                ("'||chr(13)||chr(10)||'" +
                                                 concat.ToString() + "'||chr(13)||chr(10)||'")
                                                ));
                                    }

                                    whereBuilder.And(column * concats2.ToArray());
                                    break;
                                case Prilarix.Control.EFilterSign.IsEmpty:
                                    // The literal "重复" is treated as empty here, as in the
                                    // localstatus case. NoEmpty below is the mirror form, with
                                    // every test negated and joined by &.
                                    whereBuilder.And(column == "" | column == new Value(null) |
                                                     column == "重复");
                                    break;
                                case Prilarix.Control.EFilterSign.NoEmpty:
                                    whereBuilder.And(column != "" & column != new Value(null) &
                                                     column != "重复");
                                    break;

                                case Prilarix.Control.EFilterSign.NoEquals:
                                    // Values are serialized one by one with
                                    // MyJson.SerializeObject, joined by commas and wrapped in
                                    // brackets. If two values serialize to 1 and "a", the text is
                                    // [1,"a"], and that whole text is compared with the column as
                                    // one string.
                                    string inValuesFormat = string.Empty;
                                    if (condition.Filter.ValueList.Count > 1)
                                    {
                                        foreach (var inValue in condition.Filter.ValueList)
                                        {
                                            inValuesFormat = inValuesFormat +
                                                             MyJson.SerializeObject(inValue) + ",";
                                        }

                                        // Drops the trailing comma left by the loop, so "1,2,"
                                        // becomes "1,2".
                                        inValuesFormat = inValuesFormat.Remove(inValuesFormat.Length - 1);
                                    }
                                    else
                                    {
                                        // One value takes this path. With no values, ValueList[0]
                                        // throws and the method returns null through the catch.
                                        inValuesFormat =
                                            MyJson.SerializeObject(condition.Filter.ValueList[0]);
                                    }

                                    inValuesFormat = "[" + inValuesFormat + "]";

                                    whereBuilder.And(column != inValuesFormat);
                                    break;
                                case Prilarix.Control.EFilterSign.Equals:
                                    // Same bracketed serialization as NoEquals, but the column
                                    // must equal the text.
                                    string inValuesFormat1 = string.Empty;
                                    if (condition.Filter.ValueList.Count > 1)
                                    {
                                        foreach (var inValue in condition.Filter.ValueList)
                                        {
                                            inValuesFormat1 = inValuesFormat1 +
                                                             MyJson.SerializeObject(inValue) + ",";
                                        }

                                        inValuesFormat1 = inValuesFormat1.Remove(inValuesFormat1.Length - 1);
                                    }
                                    else
                                    {
                                        inValuesFormat1 =
                                            MyJson.SerializeObject(condition.Filter.ValueList[0]);
                                    }

                                    inValuesFormat1 = "[" + inValuesFormat1 + "]";

                                    whereBuilder.And(column == inValuesFormat1);
                                    break;
                                default:
                                    // Signs without a special case are built by
                                    // AdvSearchManager.FilterValue and merged only when it
                                    // produced at least one clause.
                                    WhereBuilder stringWhereBuilder =
                                        AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                                    if (stringWhereBuilder.WhereCount > 0)
                                    {
                                        whereBuilder.And(stringWhereBuilder);
                                    }

                                    break;
                            }
                            break;
                        case "pcratiofilter":
                            // Signs not listed here, such as In or Contain, add no clause for this
                            // column.
                            switch (condition.Filter.FilterSign)
                            {
                                case Prilarix.Control.EFilterSign.Equals:
                                    // Only the first value is used, and an empty ValueList throws
                                    // here.
                                    List<Value> pcValues = new List<Value>();
                                    pcValues.Add(new Value(condition.Filter.ValueList[0]));

                                    // C# gives & higher precedence than |. So this reads: the
                                    // group's own ratio equals the value, or the plan's
                                    // PcPriceRatio equals it while the group's column is null or
                                    // -1.
                                    whereBuilder.And(
                                        (column == pcValues.ToArray()) |
                                        (Sem.PlanEditor.PcPriceRatio == pcValues.ToArray())
                                        & (column == new Value(null) | column == -1));
                                    break;
                                case Prilarix.Control.EFilterSign.NoEquals:
                                    List<Value> pcNoValues = new List<Value>();
                                    pcNoValues.Add(new Value(condition.Filter.ValueList[0]));

                                    // Two separate And calls. The group's ratio must be null, -1
                                    // or different, and the plan's PcPriceRatio must be different
                                    // or null.
                                    whereBuilder.And(column == new Value(null) | column == -1 | column != pcNoValues.ToArray());
                                    whereBuilder.And(Sem.PlanEditor.PcPriceRatio != pcNoValues.ToArray() |
                                                     Sem.PlanEditor.PcPriceRatio == new Value(null));
                                    break;
                                case Prilarix.Control.EFilterSign.More:
                                    List<Value> pcMoreValues = new List<Value>();
                                    pcMoreValues.Add(new Value(condition.Filter.ValueList[0]));

                                    // The (double) cast unboxes ValueList[0], so it works only
                                    // when the stored object is a boxed double. An int or a string
                                    // throws InvalidCastException, and the method returns null.
                                    // The grouping follows the same & over | precedence as Equals.
                                    whereBuilder.And((column > (double)condition.Filter.ValueList[0])
                                        | (Sem.PlanEditor.PcPriceRatio > (double)condition.Filter.ValueList[0])
                                        & (column == new Value(null) | column == -1));
                                    break;
                                case Prilarix.Control.EFilterSign.MoreEquals:
                                    List<Value> pcMoreEqualsValues = new List<Value>();
                                    pcMoreEqualsValues.Add(new Value(condition.Filter.ValueList[0]));

                                    // Same unboxing cast and grouping as More, with >= in both the
                                    // column test and the plan-level test.
                                    whereBuilder.And((column >= (double)condition.Filter.ValueList[0])
                                        | (Sem.PlanEditor.PcPriceRatio >= (double)condition.Filter.ValueList[0])
                                        & (column == new Value(null) | column == -1));
                                    break;
                                case Prilarix.Control.EFilterSign.Less:
                                    List<Value> pcLessValues = new List<Value>();
                                    pcLessValues.Add(new Value(condition.Filter.ValueList[0]));

                                    // Same pattern with <, and with <= in the next case.
                                    whereBuilder.And((column < (double)condition.Filter.ValueList[0])
                                        | (Sem.PlanEditor.PcPriceRatio < (double)condition.Filter.ValueList[0])
                                        & (column == new Value(null) | column == -1));
                                    break;
                                case Prilarix.Control.EFilterSign.LessEquals:
                                    List<Value> pcLessEqualsValues = new List<Value>();
                                    pcLessEqualsValues.Add(new Value(condition.Filter.ValueList[0]));

                                    whereBuilder.And((column <= (double)condition.Filter.ValueList[0])
                                        | (Sem.PlanEditor.PcPriceRatio <= (double)condition.Filter.ValueList[0])
                                        & (column == new Value(null) | column == -1));
                                    break;
                                case Prilarix.Control.EFilterSign.IsEmpty:
                                case Prilarix.Control.EFilterSign.NoEmpty:
                                    // Both empty signs share one case and branch on the sign.
                                    // IsEmpty needs a null column with BidPrefer 1, and NoEmpty
                                    // accepts a non-null column or BidPrefer 2. The ratiofilter
                                    // case below uses the two BidPrefer values the other way
                                    // round.
                                    if (condition.Filter.FilterSign == Prilarix.Control.EFilterSign.IsEmpty)
                                    {
                                        whereBuilder.And(column == new Value(null) &
                                                         Sem.PlanEditor.BidPrefer == 1);
                                    }
                                    else
                                    {
                                        whereBuilder.And(column != new Value(null) | Sem.PlanEditor.BidPrefer == 2);
                                    }
                                    break;
                            }
                            break;
                        case "ratiofilter":

                            // Mirrors pcratiofilter, but the plan-level fallback column is
                            // PriceRatio instead of PcPriceRatio.
                            switch (condition.Filter.FilterSign)
                            {
                                case Prilarix.Control.EFilterSign.Equals:

                                    List<Value> timeValues = new List<Value>();
                                    timeValues.Add(new Value(condition.Filter.ValueList[0]));

                                    // Because & binds tighter than |, this is: the column equals
                                    // the value, or PriceRatio equals it while the column is null
                                    // or -1.
                                    whereBuilder.And(
                                        (column == timeValues.ToArray()) |
                                         (Sem.PlanEditor.PriceRatio == timeValues.ToArray())

                                        & (column == new Value(null) | column == -1)

                                        );

                                    break;
                                case Prilarix.Control.EFilterSign.NoEquals:

                                    List<Value> timeValues11 = new List<Value>();
                                    timeValues11.Add(new Value(condition.Filter.ValueList[0]));

                                    // The group-side and plan-side tests are added as two separate
                                    // And clauses, as in the pc ratio NoEquals case.
                                    whereBuilder.And(
                                            column == new Value(null) | column == -1

                          | column != (timeValues11.ToArray())
                                        );
                                    whereBuilder.And(
                                        (Sem.PlanEditor.PriceRatio != timeValues11.ToArray() |
                                         Sem.PlanEditor.PriceRatio == new Value(null))
                                        );


                                    break;
                                case Prilarix.Control.EFilterSign.More:

                                    List<Value> timeValues2 = new List<Value>();

                                    timeValues2.Add(new Value(condition.Filter.ValueList[0]));

                                    // The (double) cast needs a boxed double in ValueList[0], as
                                    // in the pc ratio cases; any other boxed type throws and the
                                    // method returns null.
                                    whereBuilder.And((column > (double)(condition.Filter.ValueList[0]))
                                        | (Sem.PlanEditor.PriceRatio > (double)(condition.Filter.ValueList[0]))

                                        & (column == new Value(null) | column == -1));

                                    break;

                                case Prilarix.Control.EFilterSign.MoreEquals:

                                    List<Value> timeValues3 = new List<Value>();

                                    timeValues3.Add(new Value(condition.Filter.ValueList[0]));

                                    whereBuilder.And((column >= (double)(condition.Filter.ValueList[0]))
                                        | (Sem.PlanEditor.PriceRatio >= (double)(condition.Filter.ValueList[0]))
                                        & (column == new Value(null) | column == -1));

                                    break;

                                case Prilarix.Control.EFilterSign.Less:

                                    List<Value> timeValues4 = new List<Value>();

                                    timeValues4.Add(new Value(condition.Filter.ValueList[0]));

                                    whereBuilder.And((column < (double)(condition.Filter.ValueList[0]))
                                        | (Sem.PlanEditor.PriceRatio < (double)(condition.Filter.ValueList[0]))
                                        & (column == new Value(null) | column == -1));

                                    break;

                                case Prilarix.Control.EFilterSign.LessEquals:

                                    List<Value> timeValues5 = new List<Value>();

                                    timeValues5.Add(new Value(condition.Filter.ValueList[0]));

                                    whereBuilder.And((column <= (double)(condition.Filter.ValueList[0]))
                                        | (Sem.PlanEditor.PriceRatio <= (double)(condition.Filter.ValueList[0]))
                                        & (column == new Value(null) | column == -1));

                                    break;

                                case Prilarix.Control.EFilterSign.IsEmpty:
                                case Prilarix.Control.EFilterSign.NoEmpty:
                                    // The BidPrefer values are swapped relative to pcratiofilter.
                                    // IsEmpty here pairs a null column with 2, and NoEmpty accepts
                                    // 1.
                                    if (condition.Filter.FilterSign == Prilarix.Control.EFilterSign.IsEmpty)
                                    {
                                        whereBuilder.And(column == new Value(null) &
                                                         Sem.PlanEditor.BidPrefer == 2);
                                    }
                                    else
                                    {
                                        whereBuilder.And(column != new Value(null) | Sem.PlanEditor.BidPrefer == 1);
                                    }
                                    break;
                            }
                            break;
                        default:
                            // For Long columns the empty signs are rewritten before FilterValue
                            // sees them. IsEmpty becomes Equals and NoEmpty becomes NoEquals, each
                            // with a single "" entry in TextList and ValueList.
                            if (condition.Column.Type == DataType.Long)
                            {
                                if (condition.Filter.FilterSign == Prilarix.Control.EFilterSign.IsEmpty ||
                                    condition.Filter.FilterSign == Prilarix.Control.EFilterSign.NoEmpty)
                                {
                                    if (condition.Filter.FilterSign == Prilarix.Control.EFilterSign.IsEmpty)
                                    {
                                        // This changes the caller's condition object in place.
                                        // After this call the template's condition holds Equals
                                        // with "", so later builds take the Equals path.
                                        condition.Filter.FilterSign = EFilterSign.Equals;
                                        condition.Filter.TextList = new List<string>()
                                        {
                                            ""
                                        };
                                        condition.Filter.ValueList = new List<object>(){
                                            ""
                                        };

                                    }

                                    // Checked after the IsEmpty rewrite, which sets Equals, so at
                                    // most one of the two blocks runs.
                                    if (condition.Filter.FilterSign == Prilarix.Control.EFilterSign.NoEmpty)
                                    {
                                        condition.Filter.FilterSign = EFilterSign.NoEquals;
                                        condition.Filter.TextList = new List<string>()
                                        {
                                            ""
                                        };
                                        condition.Filter.ValueList = new List<object>()
                                        {
                                            ""
                                        };
                                    }
                                }
                            }
                            // Every column not named above, including the rewritten Long
                            // conditions, goes through FilterValue. A result with no clauses is
                            // skipped, so nothing empty is merged.
                            WhereBuilder defaultWhereBuilder =
                                AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                            if (defaultWhereBuilder.WhereCount > 0)
                            {
                                whereBuilder.And(defaultWhereBuilder);
                            }

                            break;
                    }
                }

                return whereBuilder;
            }
            catch (Exception e)
            {
                Logger.Ins.Error("获取高级筛选条件时出错", e);
                // Null signals failure, and ApplyAdvSearch passes it on to the grid as it is.
                return null;
            }
        }

        /// <summary>
        /// 删除高级搜索模板按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteAdvSearchTemplate_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The template travels in the clicked button's Tag. A sender that is not a Button,
                // or a Tag that is not a template, ends the handler without a message.
                Button button = sender as Button;
                if (button is null)
                {
                    return;
                }

                MAdvSearchTemplateItem templateItem = button.Tag as MAdvSearchTemplateItem;
                if (templateItem is null)
                {
                    return;
                }


                // Nothing is removed unless the user answers Yes.
                if (JwMessageBox.Show("\r\n  \r\n确定删除模板 " + templateItem.TemplateName + " 吗？\r\n", "确认", JwMessageBoxButton.YesNo) ==
                MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage for RHHtZYtCOU and the current user, and
                    // the match is by UUID. So the item in the button's Tag need not be the same
                    // object as the stored one.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(RHHtZYtCOU, QuaveNor.Ellanix.V4.User.UserId, Sem.DataBase);

                    MAdvSearchTemplateItem delTemplateItem = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            delTemplateItem = item;
                            break;
                        }
                    }

                    // Only the first template with that UUID is removed. If none matches, the
                    // unchanged list is still saved.
                    if (delTemplateItem != null)
                    {
                        templates.Remove(delTemplateItem);
                    }

                    AdvSearchManager.SaveTemplates(RHHtZYtCOU, QuaveNor.Ellanix.V4.User.UserId, templates);

                    // Reloads the template list so it reflects what was just saved.
                    UpdateAdvSearchTempateListBox();
                }
            }
            catch (Exception exception)
            {

                Logger.Ins.Error(RHHtZYtCOU + "删除高级搜索模板按钮事件时出错", exception);
            }
        }

        /// <summary>
        /// 打开高级搜索模板按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void BtnAdvSearch_OnClick(object sender, RoutedEventArgs args)
        {
            try
            {


                //高级搜索
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();

                // A null template opens the dialog for a new search over _groupAdvSearchColumns,
                // and the dialog is given ApplyAdvSearch as its callback.
                moduleAdvSearch.IniAdvSearch(RHHtZYtCOU, _groupAdvSearchColumns, ApplyAdvSearch, null);

                // The dialog's owner is the window that hosts this control.
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception e)
            {

                Logger.Ins.Error(RHHtZYtCOU + "打开高级搜索模板按钮事件时出错", e);
            }
        }

        /// <summary>
        /// 编辑高级搜索模板按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEditAdvSearchTemplate_OnClick(object sender, RoutedEventArgs e)
        {

            try
            {
                Button button = sender as Button;
                if (button is null)
                {
                    return;
                }

                MAdvSearchTemplateItem templateItem = button.Tag as MAdvSearchTemplateItem;
                if (templateItem is null)
                {
                    return;
                }

                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();

                // Same setup as BtnAdvSearch_OnClick, but the button's template is passed so the
                // dialog starts from it.
                moduleAdvSearch.IniAdvSearch(RHHtZYtCOU, _groupAdvSearchColumns, ApplyAdvSearch, templateItem);

                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                Logger.Ins.Error(RHHtZYtCOU + "编辑高级搜索模板按钮事件时出错", exception);
            }
        }

        /// <summary>
        /// 应用高级搜索
        /// </summary>
        /// <param name="templateItem"></param>
        private void ApplyAdvSearch(MAdvSearchTemplateItem templateItem)
        {
            try
            {
                // The template list is reloaded first, even when templateItem is null, so a null
                // callback still refreshes the list.
                UpdateAdvSearchTempateListBox();

                if (templateItem is null)
                {
                    return;
                }

                // May be null if building the clause failed; it is passed on without a check.
                WhereBuilder WantWhereBuilder = GetAdvSearchWhere(templateItem.Conditions);
                // The clause is registered under the key "GroupGridAdv" together with the
                // template's name, and RefreshData runs only after it is in place.
                JwDataGrid_Group.SetFilterCustomWhere("GroupGridAdv", templateItem.TemplateName, WantWhereBuilder);

                RefreshData();
            }
            catch (Exception e)
            {

                Logger.Ins.Error("应用高级搜索时出错", e);
            }
        }

        /// <summary>
        /// 更新高级搜索列表
        /// </summary>
        private void UpdateAdvSearchTempateListBox()
        {
            try
            {
                // LoadAdvSearchTemplateList is handed to ThreadPoolHelper.Work. Only exceptions
                // raised by this call itself reach the catch below.
                ThreadPoolHelper.Work(LoadAdvSearchTemplateList, "");
            }
            catch (Exception e)
            {

                Logger.Ins.Error("更新高级搜索列表时出错", e);
            }
        }

        /// <summary>
        /// 获取当前选择的账户列表
        /// </summary>
        /// <returns></returns>
        private List<AccItem> GetSlbAccountList()
        {
            try
            {
                // The null-conditional call returns null when GetSelectAccount is not set. A throw
                // from the delegate is logged and also yields null, so callers must handle null in
                // both cases.
                return GetSelectAccount?.Invoke();
            }
            catch (Exception e)
            {

                Logger.Ins.Error("获取当前选择的账户列表时出错", e);
                return null;
            }
        }

        #endregion
    }
}
