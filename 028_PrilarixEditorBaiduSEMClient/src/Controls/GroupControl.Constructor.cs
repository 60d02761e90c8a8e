/*
 * Builds the group-list control and turns search filters into query conditions. The constructor
 * prepares the commands, loads the markup and data, and sets up a search cache over account and
 * group ids before running the rest of the setup. Each filter method takes one column and one
 * filter, reads the sign and values from filter.FilterItem, and returns a WhereBuilder. There is
 * one method for id columns, one for text columns, and two for columns that fall back to
 * PlanEditor.PriceRatio or PlanEditor.PcPriceRatio. A sign a method does not handle yields an
 * empty builder, and a thrown exception is logged while the method returns what it had built so
 * far.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Login.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        #region 构造器          

        /// <summary>
        /// Order matters here: the field from SEMCommonFunc.zdDjDlYZd2(12370) and all nine
        /// RoutedCommand instances are assigned before InitializeComponent, so they are already
        /// non-null while the markup is built. InitData runs next, then the search cache is
        /// created, and Init runs last with the cache in place.
        /// </summary>
        public GroupControl()
        {
            RHHtZYtCOU = SEMCommonFunc.zdDjDlYZd2(12370);
            QjptSAAkfp = new RoutedCommand();
            SJGt9tSaEe = new RoutedCommand();
            onxtT3n3od = new RoutedCommand();
            gmRtpssx6g = new RoutedCommand();
            oZLtHdaDMJ = new RoutedCommand();
            ykMtylJU93 = new RoutedCommand();
            IrXtBqse3w = new RoutedCommand();
            Ho8tMWkRV5 = new RoutedCommand();
            h6yt7q6pcQ = new RoutedCommand();
            InitializeComponent();
            InitData();
            // The cache receives the query from GetSearchQuery() together with Account.AccountId
            // and GroupList.GroupId as its column set; building it here means the query is taken
            // after InitData has run.
            _groupSearchCache = new SearchCache(GetSearchQuery(), new Column[] { Account.AccountId, GroupList.GroupId });
            Init();
        }
        #endregion

        #region 事件
        #region 点击分组名事件
        /// <summary>
        /// 点击分组名事件
        /// </summary>
        public event Action<Prilarix.Common.KeyValueItem> ClickGroupNameEvent
        {
            // The accessors combine handlers into _clickGroupNameHandlers. Removing a handler that
            // was never added leaves the field unchanged, and removing the last one sets it back
            // to null, so any code raising it must check for null.
            add { _clickGroupNameHandlers += value; }
            remove { _clickGroupNameHandlers -= value; }
        }

      
        #endregion

        #region 过滤条件

        #region 生成过滤条件
        /// <summary>
        /// 生成过滤条件
        /// </summary>
        WhereBuilder GetLong(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // The builder starts empty and is returned as is when the column is not the one id
            // column handled here or the sign is not an equal or not-equal form, so the caller
            // gets no restriction rather than an error.
            var where = new WhereBuilder();
            try
            {
                Column col = sqlColumn.Column;
                MSearchFilterItem item = filter.FilterItem;
                bool get_tmp = item.FilterSign == EFilterSign.equal || item.FilterSign == EFilterSign.notEqual;

                List<long> idList = new List<long>();
                // Only a column whose lower-cased name equals the string from
                // SEMCommonFunc.zdDjDlYZd2(6756) gets a condition; any other column returns the
                // empty builder at once.
                if (col.Name.ToLower() == SEMCommonFunc.zdDjDlYZd2(6756))
                {
                    // Each entry's text is first resolved through CommonFilterHelper.GetCode as a
                    // keyword. A non-null result contributes all of its codes; otherwise the raw
                    // value is converted with MyConvert.ToInt, with 0 as fallback. For example, a
                    // text resolving to codes 5 and 8 adds both, while one resolving to null with
                    // value "12" adds 12.
                    for (int i = 0; i < item.ValueList.Count; i++)
                    {
                        string s = item.TextList[i];
                        List<long> codes = Prilarix.Editor.BaiduSEM.Client.Common.CommonFilterHelper.GetCode(QuaveNor.EMaterialType.keyword, s);
                        if (codes != null)
                        {
                            idList.AddRange(codes);
                        }
                        else
                        {
                            idList.Add(Prilarix.Common.MyConvert.ToInt(item.ValueList[i], 0));
                        }
                    }
                }
                else return where;
                // When nothing was collected, the list becomes the single id 999999, so the
                // comparison built below still has one value instead of an empty array.
                if (idList.Count <= 0)
                {
                    idList = new List<long>() { 999999 };
                }
                switch (item.FilterSign)
                {
                    // The equal, contain and include signs all become a single == comparison of
                    // the column against the array of collected ids; notEqual, notContain and
                    // exclude below use != against the same array.
                    case EFilterSign.equal:
                    case EFilterSign.contain:
                    case EFilterSign.include:
                        List<Value> tmp_a = new List<Value>();
                        foreach (var q in idList)
                        {
                            tmp_a.Add(new Value(q));
                        }
                        where.And(col == tmp_a.ToArray());
                        break;
                    case EFilterSign.notEqual:
                    case EFilterSign.notContain:
                    case EFilterSign.exclude:
                        List<Value> tmp_x = new List<Value>();
                        foreach (var q in idList)
                        {
                            tmp_x.Add(new Value(q));
                        }
                        where.And(col != tmp_x.ToArray());
                        break;
                    default:
                        return where;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the builder is returned with whatever had been
                // added before the throw.
                Log.Logger.Error(SEMCommonFunc.zdDjDlYZd2(7106), ex);
            }
            return where;
        }
        /// <summary>
        /// 智能出价默认最高限价
        /// </summary>
        WhereBuilder GetLongWithDefault(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Unlike GetLong, every sign here also brings in PlanEditor.PriceRatio or
            // PlanEditor.BidPrefer alongside the column. Only ValueList[0] is read, except by
            // between, which also reads ValueList[1]; an empty list throws there, and the catch
            // returns the still-empty builder.
            var where = new WhereBuilder();
            try
            {
                Column col = sqlColumn.Column;
                MSearchFilterItem item = filter.FilterItem;

                switch (item.FilterSign)
                {
                    // In C#, == binds tighter than &, and & binds tighter than |. So this reads
                    // as: col equals the value, or PriceRatio equals it while col is null or -1.
                    // With a value of 3, a row with col 3 matches, and so does a row with col -1
                    // and PriceRatio 3.
                    case EFilterSign.equal:
                        List<Value> tmp_a = new List<Value>();
                        tmp_a.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.And(col == tmp_a.ToArray() | PlanEditor.PriceRatio == tmp_a.ToArray() & (col == new Value(null) | col == new Value(-1)));
                        break;
                    // Two And calls apply: col must be null, -1 or different from the value, and
                    // PriceRatio must differ from the value or be null. With a value of 3, a row
                    // with col 5 and PriceRatio null passes, while one with col 5 and PriceRatio 3
                    // does not.
                    case EFilterSign.notEqual:
                        List<Value> tmp_x = new List<Value>();
                        tmp_x.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.And(col == new Value(null) | col == new Value(-1) | col != tmp_x.ToArray());
                        where.And(PlanEditor.PriceRatio != tmp_x.ToArray() | PlanEditor.PriceRatio == new Value(null));
                        break;
                    // Both bounds are exclusive and passed as strings. The two Or calls let a row
                    // match either on col alone or, when col is -1, on PriceRatio. With bounds 2
                    // and 6, col 4 matches, and so does col -1 with PriceRatio 5.
                    case EFilterSign.between:
                        List<Value> tmp_c = new List<Value>();
                        tmp_c.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.Or(col > filter.FilterItem.ValueList[0].ToString() & col < filter.FilterItem.ValueList[1].ToString());
                        where.Or(PlanEditor.PriceRatio > filter.FilterItem.ValueList[0].ToString() & PlanEditor.PriceRatio < filter.FilterItem.ValueList[1].ToString() & col == new Value(-1));
                        break;
                    // Same pattern as between with one bound: col above the value, or col -1 with
                    // PriceRatio above it. gtAndEq below does the same with >=.
                    case EFilterSign.gt:
                        List<Value> tmp_gt = new List<Value>();
                        tmp_gt.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.Or(col > filter.FilterItem.ValueList[0].ToString());
                        where.Or(PlanEditor.PriceRatio > filter.FilterItem.ValueList[0].ToString() & col == new Value(-1));
                        break;
                    case EFilterSign.gtAndEq:
                        List<Value> tmp_gte = new List<Value>();
                        tmp_gte.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.Or(col >= filter.FilterItem.ValueList[0].ToString());
                        where.Or(PlanEditor.PriceRatio >= filter.FilterItem.ValueList[0].ToString() & col == new Value(-1));
                        break;
                    // Here the builder is replaced by one combined condition instead of being
                    // added to. Both col and PriceRatio must be below the value, with no test of
                    // col for null or -1; ltAndEq does the same with <=.
                    case EFilterSign.lt:
                        List<Value> tmp_lt = new List<Value>();
                        tmp_lt.Add(new Value(filter.FilterItem.ValueList[0]));
                        where = col < filter.FilterItem.ValueList[0].ToString() & PlanEditor.PriceRatio < filter.FilterItem.ValueList[0].ToString();
                        break;
                    case EFilterSign.ltAndEq:
                        List<Value> tmp_lte = new List<Value>();
                        tmp_lte.Add(new Value(filter.FilterItem.ValueList[0]));
                        where = col <= filter.FilterItem.ValueList[0].ToString() & PlanEditor.PriceRatio <= filter.FilterItem.ValueList[0].ToString();
                        break;
                    // Empty needs col to be null and BidPrefer to be 2; notEmpty accepts col
                    // non-null or BidPrefer 1. A sign not listed falls out of the switch and
                    // returns the empty builder.
                    case EFilterSign.empty:
                    case EFilterSign.notEmpty:
                        if (item.FilterSign == EFilterSign.empty)
                        {
                            where.And(col == new Value(null) & PlanEditor.BidPrefer == new Value(2));
                        }
                        else
                        {
                            where.And(col != new Value(null) | PlanEditor.BidPrefer == new Value(1));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in the other filter methods, a thrown exception is only logged, and the
                // caller receives the builder as it stood at that point.
                Log.Logger.Error(SEMCommonFunc.zdDjDlYZd2(7106), ex);
            }
            return where;
        }

        /// <summary>
        /// 生成过滤条件
        /// </summary>
        WhereBuilder GetString(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Values are read as strings. Each sign compares the column either with text
            // serialized from the whole value list or with pattern strings made by wrapping each
            // value in strings from SEMCommonFunc.zdDjDlYZd2. Unlike the id filter, no column-name
            // check is made.
            var where = new WhereBuilder();
            try
            {
                Column col = sqlColumn.Column;
                MSearchFilterItem item = filter.FilterItem;
                bool get_tmp = item.FilterSign == EFilterSign.equal || item.FilterSign == EFilterSign.notEqual;
                List<string> valueList = new List<string>();
                // Null entries are dropped here, so a list of [null, "a"] yields only "a" and
                // everything below is built from that one value.
                foreach (object obj in item.ValueList)
                {
                    if (obj != null)
                        valueList.Add(obj.ToString());
                }
                switch (item.FilterSign)
                {
                    // The values are turned into one string with MyJson.SerializeObject, and the
                    // column is compared with that whole text, so the list is matched as a unit
                    // rather than value by value.
                    case EFilterSign.equal:
                        List<string> wordList = new List<string>();
                        foreach (string s in valueList)
                        {
                            wordList.Add(s.ToString());
                        }
                        List<string> wordList1 = new List<string>();
                        foreach (string s in valueList)
                        {
                            wordList1.Add(s);
                        }
                        where.And(col == Prilarix.Common.MyJson.SerializeObject(wordList, ""));
                        where.Or(col == Prilarix.Common.MyJson.SerializeObject(wordList1, ""));
                        break;
                    // Each value gives two patterns with different wrappers, so two values yield
                    // four patterns, which are applied to the column with the * operator.
                    // notContain and exclude below apply ^ to patterns built the same way.
                    case EFilterSign.contain:
                    case EFilterSign.include:
                        List<Value> tmp_w1 = new List<Value>();
                        foreach (var s in valueList)
                        {
                            tmp_w1.Add(SEMCommonFunc.zdDjDlYZd2(12338) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(12346));
                            tmp_w1.Add(SEMCommonFunc.zdDjDlYZd2(6262) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(6262));
                        }
                        where.And(col * tmp_w1.ToArray());
                        break;
                    // Both serialized texts are added with And, so a row is kept only when its
                    // column differs from each of them.
                    case EFilterSign.notEqual:
                        List<string> wordList_not = new List<string>();
                        foreach (string s in valueList)
                        {
                            wordList_not.Add(s.ToString());
                        }
                        List<string> wordList1_not = new List<string>();
                        foreach (string s in valueList)
                        {
                            wordList1_not.Add(s);
                        }
                        where.And(col != Prilarix.Common.MyJson.SerializeObject(wordList_not, ""));
                        where.And(col != Prilarix.Common.MyJson.SerializeObject(wordList1_not, ""));
                        break;
                    case EFilterSign.notContain:
                    case EFilterSign.exclude:
                        List<Value> tmp_wx = new List<Value>();
                        foreach (var s in valueList)
                        {
                            tmp_wx.Add(SEMCommonFunc.zdDjDlYZd2(12338) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(12346));
                            tmp_wx.Add(SEMCommonFunc.zdDjDlYZd2(6262) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(6262));
                        }
                        where.And(col ^ tmp_wx.ToArray());
                        break;
                    // Each value is wrapped with one of two leading strings and a shared trailing
                    // string, giving two patterns per value. likeRight below puts the shared
                    // string first and one of two other strings after the value.
                    case EFilterSign.likeLeft:
                        List<Value> tmp_wl = new List<Value>();
                        foreach (var s in valueList)
                        {
                            tmp_wl.Add(SEMCommonFunc.zdDjDlYZd2(12354) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(6262));
                            tmp_wl.Add(SEMCommonFunc.zdDjDlYZd2(9400) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(6262));
                        }
                        where.And(col * tmp_wl.ToArray());
                        break;
                    case EFilterSign.likeRight:
                        List<Value> tmp_wr = new List<Value>();
                        foreach (var s in valueList)
                        {
                            tmp_wr.Add(SEMCommonFunc.zdDjDlYZd2(6262) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(12362));
                            tmp_wr.Add(SEMCommonFunc.zdDjDlYZd2(6262) + s.ToString() + SEMCommonFunc.zdDjDlYZd2(9406));
                        }
                        where.And(col * tmp_wr.ToArray());
                        break;
                    // Signs not handled here, such as between or the numeric comparisons, return
                    // the empty builder, so such a sign on a text column adds no restriction.
                    default:
                        return where;
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(SEMCommonFunc.zdDjDlYZd2(7106), ex);
            }
            return where;
        }


        /// <summary>
        /// 智能出价默认最高限价(计算机)
        /// </summary>
        WhereBuilder GetLongWithDefaultPc(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // Mirrors GetLongWithDefault case for case but tests PlanEditor.PcPriceRatio instead
            // of PriceRatio, and the BidPrefer values in the empty and notEmpty cases are swapped.
            // A change to one method's conditions needs the same change in the other.
            var where = new WhereBuilder();
            try
            {
                Column col = sqlColumn.Column;
                MSearchFilterItem item = filter.FilterItem;

                switch (item.FilterSign)
                {
                    // With a value of 4, this matches a row whose col is 4, or one whose col is
                    // null or -1 and whose PcPriceRatio is 4.
                    case EFilterSign.equal:
                        List<Value> tmp_a = new List<Value>();
                        tmp_a.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.And(col == tmp_a.ToArray() | PlanEditor.PcPriceRatio == tmp_a.ToArray() & (col == new Value(null) | col == new Value(-1)));
                        break;
                    case EFilterSign.notEqual:
                        List<Value> tmp_x = new List<Value>();
                        tmp_x.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.And(col == new Value(null) | col == new Value(-1) | col != tmp_x.ToArray());
                        where.And(PlanEditor.PcPriceRatio != tmp_x.ToArray() | PlanEditor.PcPriceRatio == new Value(null));
                        break;
                    case EFilterSign.between:
                        List<Value> tmp_c = new List<Value>();
                        tmp_c.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.Or(col > filter.FilterItem.ValueList[0].ToString() & col < filter.FilterItem.ValueList[1].ToString());
                        where.Or(PlanEditor.PcPriceRatio > filter.FilterItem.ValueList[0].ToString() & PlanEditor.PcPriceRatio < filter.FilterItem.ValueList[1].ToString() & col == new Value(-1));
                        break;
                    case EFilterSign.gt:
                        List<Value> tmp_gt = new List<Value>();
                        tmp_gt.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.Or(col > filter.FilterItem.ValueList[0].ToString());
                        where.Or(PlanEditor.PcPriceRatio > filter.FilterItem.ValueList[0].ToString() & col == new Value(-1));
                        break;
                    case EFilterSign.gtAndEq:
                        List<Value> tmp_gte = new List<Value>();
                        tmp_gte.Add(new Value(filter.FilterItem.ValueList[0]));
                        where.Or(col >= filter.FilterItem.ValueList[0].ToString());
                        where.Or(PlanEditor.PcPriceRatio >= filter.FilterItem.ValueList[0].ToString() & col == new Value(-1));
                        break;
                    // As in the other method, the builder is replaced rather than extended, so col
                    // and PcPriceRatio must both be below the value.
                    case EFilterSign.lt:
                        List<Value> tmp_lt = new List<Value>();
                        tmp_lt.Add(new Value(filter.FilterItem.ValueList[0]));
                        where = col < filter.FilterItem.ValueList[0].ToString() & PlanEditor.PcPriceRatio < filter.FilterItem.ValueList[0].ToString();
                        break;
                    case EFilterSign.ltAndEq:
                        List<Value> tmp_lte = new List<Value>();
                        tmp_lte.Add(new Value(filter.FilterItem.ValueList[0]));
                        where = col <= filter.FilterItem.ValueList[0].ToString() & PlanEditor.PcPriceRatio <= filter.FilterItem.ValueList[0].ToString();
                        break;
                    // Empty needs BidPrefer 1 here, and notEmpty accepts BidPrefer 2. A row with
                    // null col and BidPrefer 2 therefore counts as not empty here, while
                    // GetLongWithDefault counts it as empty.
                    case EFilterSign.empty:
                    case EFilterSign.notEmpty:
                        if (item.FilterSign == EFilterSign.empty)
                        {
                            where.And(col == new Value(null) & PlanEditor.BidPrefer == new Value(1));
                        }
                        else
                        {
                            where.And(col != new Value(null) | PlanEditor.BidPrefer == new Value(2));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(SEMCommonFunc.zdDjDlYZd2(7106), ex);
            }
            return where;
        }
        #endregion
        #endregion
        #endregion
    }
}
