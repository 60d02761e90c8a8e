/*
 * Turns one SqlColumn description into the pair of objects the keyword grid needs: an
 * ExGridDataColumn for display and in-grid filtering, and an MSearchColumnType for the search
 * panel, or null when the column is not searchable. The column's effective name (AsName if set,
 * else Name) picks a branch. Each branch picks a cell template, a filter type (List, Keyword or
 * None) and a filter item list. Some lists come from CommonFilterHelper, some from
 * MatchTypeManager and some are built in place. Templates are created through InvokeHelper before
 * the column that uses them is built, and any exception is written to the error log instead of
 * being thrown.
 */
using Prilarix.Common;
using PysCD2ned5p5o9KX8a;
using rbfIxrGmYStpA1KjPD;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.v3;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class KeywordControl : MainControlContent
    {
        /// <summary>
        /// Both outputs start as null and are only replaced by the branch that matches, so callers
        /// must expect null for either one. That happens when a material filter list is
        /// unavailable, when an exception is thrown part way through, or when a branch deliberately
        /// produces no search column.
        /// </summary>
        private void BuildColumn(SqlColumn sqlColumn, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            gridColumn = null;
            searchColumn = null;
            // The matching key prefers the alias. With Name "a" and AsName "b" the switch compares
            // "b", while an empty or null AsName falls back to "a". The default branch below still
            // reads sqlColumn.Name, not this key.
            string text = sqlColumn.Name;
            if (!string.IsNullOrEmpty(sqlColumn.AsName))
            {
                text = sqlColumn.AsName;
            }
            // Everything in the switch runs inside this try, so a failure in a template factory, a
            // filter lookup or a constructor is logged by the catch at the end rather than
            // reaching the caller.
            try
            {
                // The labels are computed string values rather than compile-time constants, so
                // each case is written as a discard pattern with a when guard. The guards are
                // checked top to bottom and the first equal one wins.
                switch (text)
                {
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11764):
                        {
                            DataTemplate _tempalte = null;
                            // The template is assigned inside the delegate, so the local stays
                            // null until the delegate has run. Calling with blocking: true is what
                            // lets the next lines pass a filled-in template to the column
                            // constructor.
                            InvokeHelper.Invoke(new Action(() => _tempalte = TextBlockTemplate()), null, blocking: true);
                            var column = sqlColumn;
                            double? num = 30.0;
                            // A List filter whose items come from CommonFilterHelper.ErrorFilter,
                            // with NcOFdakyww passed as the third argument. This column gets a
                            // custom template and no search column.
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.List, CommonFilterHelper.ErrorFilter, NcOFdakyww);
                            gridColumn = new ExGridDataColumn(column, _tempalte, false, true, eGridDataFilter, null, num);
                            searchColumn = null;
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11754):
                        {
                            DataTemplate _tempalte3 = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte3 = ComboBoxTemplate()), null, blocking: true);
                            var column2 = sqlColumn;
                            double? num = 30.0;
                            // Same shape as the branch above, but it uses ComboBoxTemplate and the
                            // TagFilter items, and passes no third filter argument.
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.List, CommonFilterHelper.TagFilter);
                            gridColumn = new ExGridDataColumn(column2, _tempalte3, false, true, eGridDataFilter, null, num);
                            searchColumn = null;
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15702):
                        {
                            DataTemplate _tempalte4 = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte4 = ReadonlyTemplate4()), null, blocking: true);
                            string bindingPropertyName = text;
                            var column3 = sqlColumn;
                            // This branch uses the overload that takes an explicit binding
                            // property name, here the matching key itself, plus an extra string
                            // argument. Its filter has no fixed item list and relies on
                            // FilterList.
                            string text2 = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15892);
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.List, null, FilterList);
                            gridColumn = new ExGridDataColumn(bindingPropertyName, column3, text2, _tempalte4, false, true, eGridDataFilter);
                            searchColumn = null;
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15810):
                        {
                            // The image filter items must exist before anything is built. If the
                            // lookup returns null, an error is recorded and the branch exits with
                            // both outputs still null from the start of the method.
                            List<MEnumFilterItem> filter = CommonFilterHelper.GetFilter(EMaterialType.Image);
                            if (filter == null)
                            {
                                K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15900));
                                searchColumn = null;
                                break;
                            }
                            DataTemplate _tempalte5 = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte5 = ReadonlyTemplate5()), null, blocking: true);
                            string bindingPropertyName2 = text;
                            var column4 = sqlColumn;
                            string text3 = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15960);
                            // The same filter list instance is handed to both the grid filter and
                            // the search column, so both offer identical choices, with
                            // FilterNumber as the grid filter's extra argument.
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.List, filter, FilterNumber);
                            gridColumn = new ExGridDataColumn(bindingPropertyName2, column4, text3, _tempalte5, false, true, eGridDataFilter);
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.List, filter, "", "", true);
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15834):
                        {
                            List<MEnumFilterItem> filter = CommonFilterHelper.GetFilter(EMaterialType.Video);
                            // Same handling as the image branch, but for EMaterialType.Video. A
                            // null list ends the branch with both outputs left null.
                            if (filter == null)
                            {
                                K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15972));
                                break;
                            }
                            DataTemplate _tempalte6 = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte6 = ReadonlyTemplate6()), null, blocking: true);
                            string bindingPropertyName3 = text;
                            var column5 = sqlColumn;
                            string text4 = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(16034);
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.List, filter, FilterNumber);
                            gridColumn = new ExGridDataColumn(bindingPropertyName3, column5, text4, _tempalte6, false, true, eGridDataFilter);
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.List, filter, "", "", true);
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21168):
                        {
                            List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            // Only match types with bdType other than -1 and type 1, 2 or 4 become
                            // filter items, shown with bdDesc and valued by type. For example, a
                            // type of 3 is skipped, and so is type 2 if its bdType is -1.
                            foreach (MMatchType allMatchType in MatchTypeManager.AllMatchTypes)
                            {
                                if (allMatchType.bdType != -1 && (allMatchType.type == 1 || allMatchType.type == 2 || allMatchType.type == 4))
                                {
                                    MEnumFilterItem item = new MEnumFilterItem
                                    {
                                        Text = allMatchType.bdDesc,
                                        Value = allMatchType.type
                                    };
                                    list.Add(item);
                                }
                                // Both outputs are assigned inside the loop and share the same
                                // list object, so each pass rebuilds them over the items collected
                                // so far.
                                gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.List, list));
                                searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.List, list, "", "", true);
                            }
                            break;
                        }
                    // These five keys share one plain keyword setup: a keyword grid filter and a
                    // keyword search column whose last argument is false.
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6682):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6704):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11806):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21190):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11790):
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Keyword));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Keyword, null, "", "", false);
                        break;
                    // These two keys differ from the group above only in passing true as the
                    // search column's last argument.
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11824):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12082):
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Keyword));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Keyword, null, "", "", true);
                        break;
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15730):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15774):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(15860):
                        // This group also passes 200.0 as an extra numeric argument to the grid
                        // column, after a null.
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Keyword), null, 200.0);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Keyword, null, "", "", true);
                        break;
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(14284):
                        // This key's grid column is the only one here, apart from the key at 213,
                        // that passes true for the first boolean.
                        gridColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilter(JwDataGridFilterType.Keyword));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Keyword, null, "", "", true);
                        break;
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12104):
                        {
                            // A fixed two-item choice list with values 0 and 1. Both outputs use
                            // this same list.
                            List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                            list.Add(new MEnumFilterItem
                            {
                                Text = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12296),
                                Value = 0L
                            });
                            list.Add(new MEnumFilterItem
                            {
                                Text = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12304),
                                Value = 1L
                            });
                            gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.List, list));
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.List, list, "", "", true);
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6756):
                        {
                            DataTemplate _tempalte7 = null;
                            // The landing-page filter lookup happens before the template is built,
                            // so a null list exits early without calling ReadonlyTemplate7 and
                            // leaves both outputs null.
                            List<MEnumFilterItem> filter = CommonFilterHelper.GetFilter(EMaterialType.LandingPage);
                            if (filter == null)
                            {
                                K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6814));
                                break;
                            }
                            InvokeHelper.Invoke(new Action(() => _tempalte7 = ReadonlyTemplate7()), null, blocking: true);
                            var column6 = sqlColumn;
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.List, filter, FilterNumber);
                            gridColumn = new ExGridDataColumn(column6, _tempalte7, false, true, eGridDataFilter);
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.List, filter, "", "", true);
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21212):
                        // A column with no in-grid filter type that still passes
                        // FilterPricbrilaVia and asks for ExTemplateType.Multi. Its search column
                        // uses FilterEnum.None.
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.None, null, FilterPricbrilaVia), null, null, null, null, ExTemplateType.Multi);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.None, null, "", "", true);
                        break;
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21226):
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21252):
                        // Same as the previous branch but without the extra filter argument.
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.None), null, null, null, null, ExTemplateType.Multi);
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.None, null, "", "", true);
                        break;
                    // The two template-only branches here get a None filter and no search column,
                    // differing only in the template factory they call.
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21284):
                        {
                            DataTemplate _tempalte8 = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte8 = BidPriceTemplate()), null, blocking: true);
                            var column7 = sqlColumn;
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.None);
                            gridColumn = new ExGridDataColumn(column7, _tempalte8, false, true, eGridDataFilter);
                            searchColumn = null;
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21306):
                        {
                            DataTemplate _tempalte9 = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte9 = TextTemplate()), null, blocking: true);
                            var column9 = sqlColumn;
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.None);
                            gridColumn = new ExGridDataColumn(column9, _tempalte9, false, true, eGridDataFilter);
                            searchColumn = null;
                            break;
                        }
                    case string _ when text == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21336):
                        {
                            string bindingPropertyName6 = text;
                            var column8 = sqlColumn;
                            string text6 = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(21366);
                            ExGridDataFilter eGridDataFilter = new ExGridDataFilter(JwDataGridFilterType.None);
                            // Built from a binding name and an extra string without a custom
                            // template, and with no search column.
                            gridColumn = new ExGridDataColumn(bindingPropertyName6, column8, text6, true, true, eGridDataFilter);
                            searchColumn = null;
                            break;
                        }
                    default:
                        {
                            // Any unlisted column falls back to its Title as the display text,
                            // possibly extended by one suffix.
                            string text7 = sqlColumn.Title;
                            // The suffix checks are tried in order on the raw Name and stop at the
                            // first match, so at most one extra piece is appended to the title.
                            if (sqlColumn.Name.EndsWith(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6866)))
                            {
                                text7 += j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6878);
                            }
                            else if (sqlColumn.Name.EndsWith(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6886)))
                            {
                                text7 += j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6898);
                            }
                            else if (sqlColumn.Name.EndsWith(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6908)))
                            {
                                text7 += j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6920);
                            }
                            string searchTagCol = "";
                            // The lookup lowercases the name first, so entries in Dqyery5bvi are
                            // only found if they are stored in lowercase. A hit sets a non-empty
                            // tag column for the search entry; otherwise it stays empty.
                            if (Dqyery5bvi.Contains(sqlColumn.Name.ToLower()))
                            {
                                searchTagCol = j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6262);
                            }
                            gridColumn = new ExGridDataColumn(sqlColumn, text7, false, true, new ExGridDataFilter(JwDataGridFilterType.None));
                            // The adjusted title is passed to both the grid and search columns so
                            // they show the same text. The last argument is false here, unlike
                            // most branches.
                            searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.None, null, text7, searchTagCol, false);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging. Outputs keep whatever was assigned
                // before the throw, so one can be set while the other is still null.
                K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6930), ex);
            }
        }
    }
}
