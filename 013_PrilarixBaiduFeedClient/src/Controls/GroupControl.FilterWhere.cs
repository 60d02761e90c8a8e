/*
 * Builds WhereBuilder conditions for the group grid's search filters, and handles row selection
 * and the create-promotion dialog. Each CreateFilterWhere method reads the filter item's
 * ValueList, skips null entries and converts the rest with MyConvert.ToInt using 0 as the fallback
 * argument. It then turns the integers into column conditions chosen by FilterSign, and most CSV
 * variants finish in the CreateFilterWhereCsv overload that takes a ready int list. Selection
 * helpers regroup JwDataGrid_Group.GetSelectedKeys by platform and index ID. ButtonAdd_Click opens
 * GroupCreateControl, whose submit handler runs the batch add, and refreshes the grid when the
 * dialog succeeds.
 */
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using EPlatform = QuaveNor.EPlatform;

#pragma warning disable CS1591

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Interaction logic for GroupControl.xaml
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        //刷新数据
        public override void RefreshData()
        {
            // Delegates to the grid's own refresh; ButtonAdd_Click calls this after a successful
            // create dialog.
            this.JwDataGrid_Group.ToRefreshData();
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCustom(SqlColumn column, MSearchFilter searchFilter)
        {
            // Splits the values into nonzero codes and a flag set by any value that
            // MyConvert.ToInt turns into 0. For 等于, 包含 and 正则匹配 it then passes one pattern per
            // code to a single * call on the column, plus Value.Null when the flag is set.
            try
            {
                var item = searchFilter.FilterItem;
                List<int> typeCodeList = new List<int>();
                bool hasEmpty = false;
                foreach (var typeCode in item.ValueList)
                { 
                    // Null entries are skipped outright and do not count as the empty choice.
                    if(typeCode == null)continue;
                    if (MyConvert.ToInt(typeCode, 0) != 0)
                    {
                        typeCodeList.Add(MyConvert.ToInt(typeCode, 0));
                    }
                    else
                    {
                        // A zero result stands for the empty choice, so it sets hasEmpty instead
                        // of producing a pattern.
                        hasEmpty = true;
                    }
                }
                // With no nonzero code, -1 becomes the only code, which keeps the pattern list
                // from being empty; for example, ValueList {0} yields '%(-1)%' plus Value.Null.
                if(typeCodeList.Count <= 0)
                {
                    typeCodeList = new List<int> { -1 };
                }
                WhereBuilder where = new WhereBuilder();
                switch (item.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                    case EFilterSign.正则匹配:
                        List<Value> values = new List<Value>();
                        foreach (var typeCode in typeCodeList)
                        {
                            // The code is wrapped in parentheses inside the wildcards, so code 12
                            // gives '%(12)%' rather than '%12%'.
                            values.Add($"%({typeCode.ToString()})%");
                        }
                        if (hasEmpty)
                        {
                            values.Add(Value.Null);
                        }
                        where.And(column.Column * values.ToArray());
                        break;
                    // Every other sign, including the negated ones, returns the builder with no
                    // condition added.
                    default:
                        return where;
                }



                return where;

            }
            catch (Exception ex)
            {
                // After logging, control falls through to return a fresh empty builder.
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }


        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCustom1(SqlColumn column, MSearchFilter searchFilter)
        {
            // Parses like CreateFilterWhereCsv(column, searchFilter) but never takes the
            // mobile_user_types branch. Nulls are skipped, every other value including 0 is kept,
            // and an empty list becomes {-1} before the shared CSV overload builds the condition.
            try
            {
                var item = searchFilter.FilterItem;
                List<int> intValues = new List<int>();
                foreach (var value in item.ValueList)
                {
                    if (value == null) continue;
                    intValues.Add(MyConvert.ToInt(value, 0));
                }
                if (intValues.Count <= 0)
                {
                    intValues = new List<int> { -1 };
                }
                return this.CreateFilterWhereCsv(column, item, intValues);

            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }


        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereRegion(SqlColumn column, MSearchFilter searchFilter)
        {
            // where is created before the try, but the catch path returns a new builder, so
            // conditions added before a failure are dropped.
            WhereBuilder where = new WhereBuilder();
            try
            {
                var item = searchFilter.FilterItem;
                // isBD is true only for 等于 and 不等于. These compare the whole serialized code list,
                // so parent codes and the code 9999999 are added only for the other signs.
                bool isBD = item.FilterSign == EFilterSign.等于 || item.FilterSign == EFilterSign.不等于;
                List<int> regionCodes = new List<int>();
                List<string> paths = new List<string>();

                foreach (var code in item.ValueList)
                {
                    if(code == null)continue;

                    // Each value is mapped through RegionManager.ToCode for Baidu and then looked
                    // up. Values without a region are dropped, and region.Code, not the raw input,
                    // is what gets stored.
                    var realCode = SDK.RegionManager.ToCode(EPlatform.Baidu,MyConvert.ToInt(code, 0));
                    var region = SDK.RegionManager.GetRegion(EPlatform.Baidu, realCode);
                    if (region == null) continue;
                    regionCodes.Add(region.Code);
                    // For the pattern-based signs the parent's code is also added, but only if it
                    // is not already in the list.
                    if (region.Parent != null && !regionCodes.Contains(region.Parent.Code) && !isBD)
                    {
                        regionCodes.Add(region.Parent.Code);
                    }
                }
                // For every sign other than 等于 and 不等于, 9999999 is guaranteed to be in the list,
                // once.
                if (!isBD)
                {
                    if (!regionCodes.Contains(9999999))
                    {
                        regionCodes.Add(9999999);
                    }
                }

                // This branch is reachable only for 等于 or 不等于 when no value resolved to a region;
                // the list then becomes {9999999}.
                if (regionCodes.Count <= 0)
                {
                    regionCodes = new List<int> { 9999999 };
                }

                // Sorting makes the serialized list independent of input order; for example, codes
                // 30 and 5 always serialize as ["5","30"].
                regionCodes.Sort();

                switch (item.FilterSign)
                {
                    case EFilterSign.等于:
                        List<string> _paths = new List<string>();
                        foreach (var code in regionCodes)
                        {
                            _paths.Add(code.ToString());
                        }
                        where.And(column.Column == MyJson.SerializeObject(_paths, ""));
                        break;
                    case EFilterSign.不等于:
                        List<string> _paths1 = new List<string>();
                        foreach (int code in regionCodes)
                        {
                            _paths1.Add(code.ToString());
                        }
                        where.And(column.Column != MyJson.SerializeObject(_paths1, ""));
                        break;
                    case EFilterSign.包含:
                    case EFilterSign.正则匹配:
                        List<Value> pathValues = new List<Value>();
                        foreach (var code in regionCodes)
                        {
                            // Each code becomes a '%(code)%' pattern, and all patterns go into one
                            // * call on the column.
                            pathValues.Add($"%({code.ToString()})%");
                        }
                        where.And(column.Column * pathValues.ToArray());
                        break;
                    case EFilterSign.不包含:
                    case EFilterSign.不正则匹配:
                        // For the negated signs, each code adds its own ^ condition joined with
                        // And, so the conditions accumulate per code.
                        foreach (var code in regionCodes)
                        {
                            where.And(column.Column ^ $"%({code.ToString()})%");
                        }
                        break;

                    default:
                        // Unlisted signs return the builder without any condition.
                        return where;
                }

                return where;
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }







        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCsv(SqlColumn column, MSearchFilter searchFilter)
        {
            // Parses the values and substitutes {-1} for an empty list. The column named
            // mobile_user_types then goes to the mobile overload, which checks four delimiter
            // shapes per value; every other column uses the plain '(,n,)' form.
            try
            {
                var item = searchFilter.FilterItem;
                List<int> values = new List<int>();
                foreach (var value in item.ValueList)
                {
                    if (value == null) continue;
                    values.Add(MyConvert.ToInt(value, 0));
                }
                if (values.Count <= 0)
                {
                    values = new List<int> { -1 };
                }
                // string.Equals here is an ordinal, case-sensitive comparison, so the column name
                // must match exactly.
                if (column.Name.Equals("mobile_user_types"))
                {
                    return this.CreateFilterWhereCsvMobile(column, item, values);
                }
                return this.CreateFilterWhereCsv(column, item, values);

            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCsvExpand(SqlColumn column, MSearchFilter searchFilter)
        {
            // Parses like the other CSV helpers, then widens the selection before handing it to
            // the shared overload.
            try
            {
                var item = searchFilter.FilterItem;
                List<int> intValues = new List<int>();
                foreach (var value in item.ValueList)
                {
                    if (value == null) continue;
                    intValues.Add(MyConvert.ToInt(value, 0));
                }
                // The -1 substitution runs before the expansion check, so an empty selection is
                // never expanded.
                if (intValues.Count <= 0)
                {
                    intValues = new List<int> { -1 };
                }
                // When 4 is selected, 401 to 404 are added as well; Distinct then removes repeats,
                // so {4, 401} becomes {4, 401, 402, 403, 404}.
                if (intValues.Contains(4))
                {
                    intValues.Add(401);
                    intValues.Add(402);
                    intValues.Add(403);
                    intValues.Add(404);
                }
                intValues = intValues.Distinct().ToList();
                return this.CreateFilterWhereCsv(column, item, intValues);

            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCsv1(SqlColumn column, MSearchFilter searchFilter)
        {
            // Unlike most helpers here, an empty list is passed on as it is, without the -1
            // substitution.
            try
            {
                var item = searchFilter.FilterItem;
                List<int> intValues = new List<int>();
                foreach (var value in item.ValueList)
                {
                    if (value == null) continue;
                    intValues.Add(MyConvert.ToInt(value, 0));
                }

                var where = this.CreateFilterWhereCsv(column, item, intValues);
                // When 0 is among the values, an Or branch matching the column against Value.Null
                // with * is added. This happens whatever FilterSign is, including the negated
                // signs.
                if (intValues.Contains(0))
                {
                    where.Or(column.Column * new Value[] { Value.Null });
                }
                return where;

            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCsv2(SqlColumn column, MSearchFilter searchFilter)
        {
            // Same as CreateFilterWhereCsv1 but without the Value.Null branch; the parsed list,
            // empty or not, goes straight to the shared overload.
            try
            {
                var item = searchFilter.FilterItem;
                List<int> intValues = new List<int>();
                foreach (var value in item.ValueList)
                {
                    if (value == null) continue;
                    intValues.Add(MyConvert.ToInt(value, 0));
                }
                return this.CreateFilterWhereCsv(column, item, intValues);

            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return new WhereBuilder();
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereEmpty(SqlColumn column, MSearchFilter searchFilter)
        {
            // Each value 0 adds an Or branch with * against Value.Null, and each value 1 adds one
            // with ^. Other numbers are ignored and FilterSign is never read, so selecting 0 and 1
            // together gives two Or branches.
            WhereBuilder where = new WhereBuilder();
            try
            {
                foreach (var value in searchFilter.FilterItem.ValueList)
                {
                    if (value is null) continue;
                    int intValue = MyConvert.ToInt(value, 0);
                    if (intValue == 0)
                    {
                        where.Or(column.Column * new Value[] { Value.Null });
                    }
                    if (intValue == 1)
                    {
                        where.Or(column.Column ^ new Value[] { Value.Null });
                    }
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            // Unlike CreateFilterWhereRegion, the catch path returns this same builder, so
            // branches added before the exception are kept.
            return where;
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereAdProjectType(SqlColumn column, MSearchFilter searchFilter)
        {
            // Same 0/1 scheme as CreateFilterWhereEmpty, but compared against the constant 1
            // instead of Value.Null; no usable value leaves the builder empty.
            WhereBuilder where = new WhereBuilder();
            try
            {
                foreach (var value in searchFilter.FilterItem.ValueList)
                {
                    if (value is null) continue;
                    int intValue = MyConvert.ToInt(value, 0);
                    if (intValue == 0)
                    {
                        where.Or(column.Column * new Value[] { (Value)1 });
                    }
                    if (intValue == 1)
                    {
                        where.Or(column.Column ^ new Value[] { (Value)1 });
                    }
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return where;
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereEmpty2(SqlColumn column, MSearchFilter searchFilter)
        {
            // Same 0/1 scheme as CreateFilterWhereEmpty, but compared against a Value built from
            // the empty string literal rather than Value.Null.
            WhereBuilder where = new WhereBuilder();
            try
            {
                foreach (var value in searchFilter.FilterItem.ValueList)
                {
                    if (value is null) continue;
                    int intValue = MyConvert.ToInt(value, 0);
                    if (intValue == 0)
                    {
                        where.Or(column.Column * new Value[] { (Value)"" });
                    }
                    if (intValue == 1)
                    {
                        where.Or(column.Column ^ new Value[] { (Value)"" });
                    }
                }
                return where;
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return where;
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCsv(SqlColumn column, MSearchFilterItem item, List<int> intValues)
        {
            // Shared matcher behind the CSV helpers. Positive signs (等于, 包含, 正则匹配) put one '(,n,)'
            // value per integer into a single * call, and negated signs add one ^ condition per
            // integer with And. For {3, 7} and 等于 the values are '(,3,)' and '(,7,)'.
            WhereBuilder where = new WhereBuilder();
            try
            {
                switch (item.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                    case EFilterSign.正则匹配:
                        List<Value> values = new List<Value>();
                        foreach (int intValue in intValues)
                        {
                            values.Add($"(,{intValue.ToString()},)");
                        }
                        where.And(column.Column * values.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.不包含:
                    case EFilterSign.不正则匹配:
                        foreach (int intValue in intValues)
                        {
                            where.And(column.Column ^ $"(,{intValue.ToString()},)");
                        }
                        break;
                    default:
                        // Any other sign returns the empty builder.
                        return where;
                }

                return where;
            }
            catch (Exception ex)
            {
                // This overload logs a fixed message instead of a LangHelper key and returns the
                // builder as built so far.
                LogHelper.DefaultLogHelper.Error("错误参数",ex);
            }
            return where;
        }

        /// <summary>
        /// 创建筛选条件
        /// </summary>
        private WhereBuilder CreateFilterWhereCsvMobile(SqlColumn column, MSearchFilterItem item, List<int> intValues)
        {
            // Each integer yields four shapes, one for each combination of comma or parenthesis on
            // either side of it, all wrapped in %. For n = 5 they are '%,5,%', '%,5)%', '%(5)%'
            // and '%(5,%'.
            WhereBuilder where = new WhereBuilder();
            try
            {
                switch (item.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                    case EFilterSign.正则匹配:
                        List<Value> values = new List<Value>();
                        foreach (int intValue in intValues)
                        {
                            values.Add($"%,{intValue.ToString()},%");
                            values.Add($"%,{intValue.ToString()})%");
                            values.Add($"%({intValue.ToString()})%");
                            values.Add($"%({intValue.ToString()},%");
                        }
                        where.And(column.Column * values.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.不包含:
                    case EFilterSign.不正则匹配:
                        // For the negated signs, all four ^ conditions of every integer are
                        // combined with And.
                        foreach (int intValue in intValues)
                        {
                            where.And(column.Column ^ $"%,{intValue.ToString()},%");
                            where.And(column.Column ^ $"%,{intValue.ToString()})%");
                            where.And(column.Column ^ $"%({intValue.ToString()})%");
                            where.And(column.Column ^ $"%({intValue.ToString()},%");
                        }
                        break;
                    default:
                        return where;
                }

                return where;
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error("错误参数", ex);
            }
            return where;
        }


        /// <summary>
        /// 获取选中的索引
        /// </summary>
        private List<QuaveNor.Model.SelectedIndex<long>> GetSelectedIndexes()
        {
            // Flattens the nested map from GroupSelectedKeys into one SelectedIndex per platform
            // and index-ID pair, carrying that pair's id list. On an exception it logs and returns
            // whatever was collected, possibly nothing.
            List<QuaveNor.Model.SelectedIndex<long>> selectedIndexList = new List<QuaveNor.Model.SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> selectedIndexDic = GroupSelectedKeys(this.JwDataGrid_Group.GetSelectedKeys());

                foreach (var item in selectedIndexDic)
                {
                    foreach (var item2 in item.Value)
                    {
                        selectedIndexList.Add(new QuaveNor.Model.SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception3"), ex);
            }

            return selectedIndexList;

        }

        /// <summary>
        /// 获取选中的索引
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> searchKeys)
        {
            // Groups the selected keys by DBIndex.Plat, then by DBIndex.ID, and collects the first
            // key element of each as a long with 0 as fallback. For example, (plat 1, index 10,
            // "5") and (1, 10, "6") give {1: {10: [5, 6]}}.
            Dictionary<int, Dictionary<long, List<long>>> selectedIndexDic = new Dictionary<int, Dictionary<long, List<long>>>();

            var ss = searchKeys.ToArray();
            // An empty selection returns the empty dictionary.
            if (ss is null || ss.Length == 0) return selectedIndexDic;
            foreach (var searchKey in ss)
            {
                int plat = searchKey.DBIndex.Plat;
                long indexId = searchKey.DBIndex.ID;
                // Key[0] is cast to string, so a first element of any other non-null type throws
                // InvalidCastException.
                long curId = MyConvert.ToLong((string)searchKey.Key[0], 0);

                // Inner dictionaries and lists are created the first time a platform or index ID
                // appears.
                if (!selectedIndexDic.ContainsKey(plat))
                {
                    selectedIndexDic[plat] = new Dictionary<long, List<long>>();
                }
                if (!selectedIndexDic[plat].ContainsKey(indexId))
                {
                    selectedIndexDic[plat][indexId] = new List<long>();
                }

                // Ids are appended without a duplicate check, so a key selected twice appears
                // twice.
                selectedIndexDic[plat][indexId].Add(curId);
            }
            return selectedIndexDic;
        }

        /// <summary>
        /// 获取一个选中数据，如果没选中或者选中多个，则返回null
        /// </summary>
        private GroupItem GetOneData()
        {
            var ids = this.JwDataGrid_Group.GetSelectedKeys();
            if (ids == null || ids.Count != 1) return null;
            // The single entry is cast with as, so an entry that is not a GroupItem also yields
            // null.
            return (object)ids[0] as GroupItem;
        }

        //创建推广
        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Records the click before the permission check, so it is tracked even when the
                // user lacks permission.
                TrackingManager.ClickAsync(ETrackCode.功能区域, 1013000L, "单元格-头部菜单【新建推广】", "");
                // Without 创建推广 permission the handler returns silently; HasPermission is left to
                // show any notice.
                if (!global::ClientHelpers.ClientHelper.HasPermission(EPermissionOper.创建推广)) return;

                List<AccItem> accList = new List<AccItem>();
                // Only selected tree items whose AccID exists in AppConfig.AccountList contribute
                // an account.
                foreach (var item in this.SelectTreeItems)
                {
                    var acc = AppConfig.AccountList.Find(_ => _.AccID == item.AccID);
                    if (acc != null) accList.Add(acc);
                }
                // With no matching account, a tip is shown and no dialog opens.
                if (accList.Count <= 0)
                {
                    Prilarix.Control.TipPopWindow.PopupShow(LangHelper.LangI("TipPopWindow_PopDescribe2223"),LangHelper.LangI("TipPopWindow_Title2j2"),false);
                    return;
                }

                string Title = LangHelper.LangI("TipPopWindow_PopTitle222");

                GroupCreateControl c = new GroupCreateControl();
                // The submit handler is attached before the dialog is shown, because the batch add
                // runs inside GroupCreateControl_Clicked.
                c.ClickSubmit += this.GroupCreateControl_Clicked;
                c.Width = 900;
                c.MaxHeight = 700;
                c.SetAccountItems(accList);
                // The grid is refreshed, and the second click tracked, only when PopupShowDialog
                // returns true.
                if (ShellWindow.PopupShowDialog(Title, c, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.功能区域, 1013001L, "", "");
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception9"), ex);
            }
        }

        /// <summary>
        /// Returns null when the popup is not a GroupCreateControl or when an exception occurs.
        /// Otherwise it returns jw.Result if the batch reports 执行成功, and the batch's own result if
        /// not.
        /// </summary>
        private IResult GroupCreateControl_Clicked(UserControlPopup.ButtonType type, UserControlPopup window)
        {
            try
            {
                GroupCreateControl jw = window as GroupCreateControl;
                if (jw == null) return null;

                // The built popup gives the units to create grouped by account; each account's units are
                // added in chunks (AddProgress), as PlanControl adds plans.
                var itemAddGroups = jw.Result.Data;
                // Each entry of Result.Data becomes a SelectedIndex<GroupEdit> keyed by plat and
                // accId. The list is built inside the lambda handed to ProgressHelper.RunBatch
                // along with AddProgress and the localized RefreshData text.
                var result = ProgressHelper.RunBatch<GroupEdit>(() => itemAddGroups.Select(k => new QuaveNor.Model.SelectedIndex<GroupEdit>(k.plat, k.accId, k.keys)).ToList(), AddProgress, LangHelper.LangI("RefreshData"));

                if (result.State == IResult.EState.执行成功)
                {
                    return jw.Result;
                }
                else
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                LogHelper.DefaultLogHelper.Error(LangHelper.LangI("Exception2"), ex);
            }
            return null;
        }
    }
}
