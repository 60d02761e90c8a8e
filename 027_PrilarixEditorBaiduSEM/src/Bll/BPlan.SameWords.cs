/*
 * Finds the values shared by every plan that matches a selection, and builds update parameters for
 * plan editor rows. GetSameNeWord and GetSameRegion query the plan editor table joined to the plan
 * list, filtered by BTag.GetExWhere. Each row they read is folded into a running intersection, so
 * the result keeps only values that all contributing rows share. Both GetParameters overloads pass
 * each column and value through AddParameters, which converts the value by column and can add
 * dependent columns. Other helpers build a plan query, read a single plan row, test its Tag and
 * list the joins for plan queries.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using System.Windows;
using System.Windows.Controls;
using Table = Prilarix.Data.V3.Table;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        public static Column[] SelectedColumn { get; set; }
        /// <summary>
        /// Returns the lowercased negative words common to every matched plan. Rows with empty
        /// NegativeWords are skipped rather than emptying the result. The method returns null when
        /// no row has words, and also when an exception is logged. Example: rows "A||b" and "a||C"
        /// give [a,b] and [a,c], and the result is [a].
        /// </summary>
        public static List<string> GetSameNeWord(long accId, GetExSelectedModel _model)
        {
            try
            {
                List<string> _SameNeWords = null;
                var cmd = Sem.PlanEditor.Select(Sem.PlanEditor.NegativeWords);
                cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                cmd.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, _model);
                #region odc
                // The shard index comes from platform 0 and the account id. The same index is used
                // for the read below.
                var index = DBKeyHelper.GetTableIndex(0, accId);
                _SameNeWords = null;
                cmd.ExecuteDataReader(index, (item) =>
                {
                    var s = MyConvert.ToString(item[Sem.PlanEditor.NegativeWords]);
                    if (!string.IsNullOrEmpty(s))
                    {
                        List<string> _Words = new List<string>();
                        // Splits on "||" and drops empty pieces. Lowercasing before the Contains
                        // check removes duplicates case-insensitively, so "A" and "a" count as one
                        // word.
                        string[] strs = s.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string _item in strs)
                        {
                            if (!string.IsNullOrEmpty(_item) && !_Words.Contains(_item.ToLower()))
                            {
                                _Words.Add(_item.ToLower());
                            }
                        }
                        // The first row that has words seeds the set. Each later row narrows it
                        // with Intersect, which also removes duplicates.
                        if (_SameNeWords == null)
                        {
                            _SameNeWords = _Words;
                        }
                        else
                        {
                            _SameNeWords = _SameNeWords.Intersect(_Words).ToList();
                        }
                    }
                    return true;
                }, 10000);
                return _SameNeWords;
                #endregion
            }
            catch (Exception ex)
            {
                Prilarix.Common.ULog.Instance.Error("获取相同否定词错误", ex);
                return null;
            }
        }
        /// <summary>
        /// Returns the region ids shared by all matched plans and the region type they use. A plan
        /// with no own region target falls back to its account's RegionTarget. If nothing matches,
        /// _SameRegions stays null, ToArray throws, and the catch logs it and returns null.
        /// </summary>
        public static RegionEditModel GetSameRegion(long accId, List<long> keys, GetExSelectedModel list)
        {
            try
            {
                var index = DBKeyHelper.GetTableIndex(0, accId);
                int _Rtype = 0;
                List<int> _SameRegions = null;
                var cmd = Sem.PlanEditor.Select(Sem.PlanEditor.RegionTarget,
                    Sem.PlanEditor.RegionType, Sem.Account.RegionTarget.As("AccountRegion"));
                cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.PlanEditor.PlanId));
                cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
                cmd.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, list);
                cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, accId));
                _SameRegions = null;
                _Rtype = 0;
                cmd.ExecuteDataReader(index, (item) =>
                {
                    List<int> _region = null;
                    var PlanRegion = MyConvert.ToString(item[Sem.PlanEditor.RegionTarget]);
                    var AccountRegion = MyConvert.ToString(item[Sem.Account.RegionTarget.As("AccountRegion")]);
                    int PlanRtype = MyConvert.ToInt(item[Sem.PlanEditor.RegionType]);
                    if (string.IsNullOrEmpty(PlanRegion))
                    {
                        _region = ApiHelper.GetRegions(accId, AccountRegion);
                    }
                    else
                    {
                        // The first plan that has its own regions fixes _Rtype. A later plan with
                        // a different type leaves _region null, and that null is intersected as an
                        // empty list, which empties the result. _Rtype stays 0 if every plan uses
                        // its account regions.
                        if (_Rtype == 0)
                        {
                            _Rtype = PlanRtype;
                        }
                        if (_Rtype == PlanRtype)
                        {
                            _region = ApiHelper.GetRegions(accId, PlanRegion);
                        }
                    }
                    // Example: plan A type 1 {1,2,3}, plan B type 1 {2,3,4} and plan C with no
                    // regions whose account has {3,9}. A gives {1,2,3}, B narrows it to {2,3} and
                    // C narrows it to {3}.
                    if (_SameRegions == null)
                    {
                        _SameRegions = _region;
                    }
                    else
                    {
                        _SameRegions = _SameRegions.Intersect(_region ?? new List<int>()).ToList();
                    }
                    return true;
                }, 10000);
                return new RegionEditModel()
                {
                    rtype = _Rtype,
                    same_regions = _SameRegions.ToArray()
                };
            }
            catch (Exception ex)
            {
                ULog.Instance.Error("获取相同地域出错", ex);
                return null;
            }
        }
        /// <summary>
        /// Builds update parameters for one column. When PlanType is 0, Tag is also set to 2.
        /// Status is added only if preStatus has a value. LocalStatus is always added, even when
        /// preLocalStatus is null.
        /// </summary>
        private static Parameters GetParameters(Column column, object val, int PlanType,
            string preLocalStatus = null, int? preStatus = null)
        {
            ParameterArray parameters = new ParameterArray();
            AddParameters(column, val, parameters);
            if (PlanType == 0)
            {
                parameters.Add(Sem.PlanEditor.Tag, 2);
            }
            if (preStatus != null)
            {
                parameters.Add(Sem.PlanEditor.Status, preStatus.Value);
            }
            parameters.Add(Sem.PlanEditor.LocalStatus, preLocalStatus);
            return parameters;
        }
        /// <summary>
        /// True when the row's Tag is non-zero. The value is cast directly to int.
        /// </summary>
        private static bool GetPcMobileEditor(DBIndex index, DataReaderItem item)
        {
            if ((int)item[Sem.PlanEditor.Tag] != 0)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Appends LocalStatus, PlanId and Tag to the caller's list, which changes that list when
        /// it is not null. A column already in the list is added a second time.
        /// </summary>
        private static Command GetPlanQuery(GetExSelectedModel _model, List<SqlColumn> columns, long accId)
        {
            if (columns == null) columns = new List<SqlColumn>();
            columns.Add(Sem.PlanEditor.LocalStatus);
            columns.Add(Sem.PlanEditor.PlanId);
            columns.Add(Sem.PlanEditor.Tag);
            var cmd = Sem.PlanEditor.Select(columns.ToArray());
            cmd.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, _model);
            return cmd;
        }
        /// <summary>
        /// Same as the single-column overload, applied to each dictionary entry in turn. This
        /// overload never adds Status.
        /// </summary>
        private static Parameters GetParameters(
            Dictionary<Column, object> updatePlans,
            int PlanType, string preLocalStatus = null)
        {
            ParameterArray parameters = new ParameterArray();
            foreach (var e in updatePlans)
            {
                AddParameters(e.Key, e.Value, parameters);
            }
            if (PlanType == 0)
            {
                parameters.Add(Sem.PlanEditor.Tag, 2);
            }
            parameters.Add(Sem.PlanEditor.LocalStatus, preLocalStatus);
            return parameters;
        }
        /// <summary>
        /// Matches column.Name against the identifier text of the *_Name members, for example
        /// "Budget_Name". A column not listed here adds no parameter.
        /// </summary>
        private static void AddParameters(Column column, object val, ParameterArray parameters)
        {
            switch (column.Name)
            {
                case nameof(Sem.Tables.PlanEditor.ExcludeIp_Name):
                case nameof(Sem.Tables.PlanEditor.RegionTarget_Name):
                case nameof(Sem.Tables.PlanEditor.StartTime_Name):
                case nameof(Sem.Tables.PlanEditor.TimeList_Name):
                case nameof(Sem.Tables.PlanEditor.RegionName_Name):
                case nameof(Sem.Tables.PlanEditor.HolidayStartTime_Name):
                case nameof(Sem.Tables.PlanEditor.HolidayEndTime_Name):
                case nameof(Sem.Tables.PlanEditor.HolidayTimeList_Name):
                case nameof(Sem.Tables.PlanEditor.TemporarySchedule_Name):
                case nameof(Sem.Tables.PlanEditor.StoryName_Name):
                case nameof(Sem.Tables.PlanEditor.HolidayPlanStatus_Name):
                    {
                        // A null value adds nothing for these text columns, so the stored value is
                        // not overwritten.
                        var str = val?.ToString();
                        if (str != null)
                        {
                            parameters.Add(column, str, true);
                        }
                        break;
                    }
                // StoryUrl is always written. A null value is replaced with LblStrings.none.
                case nameof(Sem.Tables.PlanEditor.StoryUrl_Name):
                    {
                        var str = val?.ToString();
                        if (str == null)
                        {
                            str = LblStrings.none;
                        }
                        parameters.Add(column, str, true);
                        break;
                    }
                // Schedule is written even when null. Repeat is derived from the schedule string
                // through BTag.MergeWeek.
                case nameof(Sem.Tables.PlanEditor.Schedule_Name):
                    {
                        var str = val?.ToString();
                        parameters.Add(column, str, true);
                        long repeat = BTag.MergeWeek(str);
                        parameters.Add(Sem.PlanEditor.Repeat, repeat);
                        break;
                    }
                case nameof(Sem.Tables.PlanEditor.Budget_Name):
                case nameof(Sem.Tables.PlanEditor.PcPriceRatio_Name):
                case nameof(Sem.Tables.PlanEditor.PriceRatio_Name):
                case nameof(Sem.Tables.PlanEditor.PhoneFilter_Name):
                case nameof(Sem.Tables.PlanEditor.HolidayBudget_Name):
                    {
                        // These columns are written as doubles. The next group is written as ints,
                        // both through MyConvert.
                        var num = MyConvert.ToDouble(val);
                        parameters.Add(column, num, true);
                        break;
                    }
                case nameof(Sem.Tables.PlanEditor.MaxCpc_Name):
                case nameof(Sem.Tables.PlanEditor.PhoneDiscount_Name):
                case nameof(Sem.Tables.PlanEditor.SchedulePrice_Name):
                case nameof(Sem.Tables.PlanEditor.ReginPrio_Name):
                case nameof(Sem.Tables.PlanEditor.Status_Name):
                case nameof(Sem.Tables.PlanEditor.SpeedPlan_Name):
                case nameof(Sem.Tables.PlanEditor.BidIrockwidthPriority_Name):
                case nameof(Sem.Tables.PlanEditor.BudgetOffline_Name):
                case nameof(Sem.Tables.PlanEditor.HolidayPlanId_Name):
                case nameof(Sem.Tables.PlanEditor.HolidaySchedulePrice_Name):
                    {
                        var num = MyConvert.ToInt(val);
                        parameters.Add(column, num, true);
                        break;
                    }
                // The value is converted to int and then held as a double for comparison. Pc
                // zeroes PriceRatio and Mobile zeroes PcPriceRatio. Any other value leaves both
                // ratios untouched.
                case nameof(Sem.Tables.PlanEditor.PurePhone_Name):
                    {
                        double str = MyConvert.ToInt(val);
                        parameters.Add(column, str, true);
                        if (str == (int)EPcMobileState.Pc)
                        {
                            parameters.Add(Sem.PlanEditor.PriceRatio, 0, true);
                        }
                        else if (str == (int)EPcMobileState.Mobile)
                        {
                            parameters.Add(Sem.PlanEditor.PcPriceRatio, 0, true);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads all plan editor columns for one plan id on the Baidu platform shard. It returns
        /// the first row, or null when Read yields null or no rows.
        /// </summary>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aPlanId)
        {
            var index = DBKeyHelper.GetTableIndex((int)EPlatform.Baidu, aAccId);
            var cmd = Sem.PlanEditor.Select();
            cmd.WhereBuilder = Sem.PlanEditor.PlanId == aPlanId;
            DataReader dataReader = cmd.ExecuteDataReader(index);
            var items = dataReader.Read();
            if (items != null)
            {
                var list = items.ToList();
                if (list.Count > 0)
                    return list.First();
            }
            return null;
        }


        /// <summary>
        /// Every query joins from the plan list, using inner joins to the plan editor and account
        /// tables. The join to convert statistics is a left join, so plans without statistics rows
        /// are kept.
        /// </summary>
        public static JoinTable[] GetPlanJoins(int plat, DBIndex dBIndex)
        {
            List<JoinTable> joinTables = new List<JoinTable>()
            {
                new JoinTable(Sem.PlanList, TableJoin.Inner, Sem.PlanEditor),
                new JoinTable(Sem.PlanList, TableJoin.Inner, Sem.Account),
                new JoinTable(Sem.PlanList, TableJoin.Left, Sem.PlanReportConvertStatis),
            };
            return joinTables.ToArray();
        }
    }
}
