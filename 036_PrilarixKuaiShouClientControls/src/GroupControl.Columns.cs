using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Helper;
using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;
using QuaveNor.Ellanix.V4;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using EPlatform = Prilarix.Common.EPlatform;
using Log = Prilarix.KuaiShou.Client.LogHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    // The members the GroupControl pieces call and no piece holds, written from their callers: the
    // grid set-up (columns, filters, adv-search templates), the account checks before a batch edit,
    // and the group operations run per account through ClientHelper (BatchExecutor/UIHelper).
    public partial class GroupControl : MainControlContent
    {
        // The budget GroupControl.SelectHandlers's GroupEditSelectHandle sends: the last one submitted in ModuleBudget.
        private MBudget model;

        /// <summary>
        /// Grid columns and sort, then the adv-search columns and templates (the order PlanControl uses).
        /// </summary>
        private void InitControl()
        {
            try
            {
                var columns = GetGridColumns(out var fixedCount);
                var sort = new ExGridDataSort(KuaiShou.Group.GroupId, ListSortDirection.Descending);
                JwDataGrid_Group.InitDataGrid(groupSearchCache, columns, sort, fixedCount, 120, 50, 2000);
                ThreadPoolHelper.Work(InitAdvSearchColumn, gridSettingsKey);
                AddTemplateDatas();
            }
            catch (Exception ex)
            {
                Log.Error("组|初始化列表", ex);
            }
        }

        /// <summary>
        /// The three select boxes of the tool bar run the batch handlers of GroupControl.SelectHandlers.
        /// </summary>
        private void InitCustomControl()
        {
            Jw_PopupSelect_GroupEdit.SelectionChanged += GroupEditSelectHandle;
            JwComboBox_SelectedCopy.SelectionChanged += EasyCopySelectHandle;
            Jw_PopupSelect_GroupNameAuto.SelectionChanged += GroupNameAutoSelectHandle;
        }

        private List<ExGridDataColumn> GetGridColumns(out int fixedCount)
        {
            var configs = ColumnConfigHelper.GetColumnConfig(gridColumnConfigs, out var configFixed);
            var columns = new List<ExGridDataColumn>();
            fixedCount = 1;
            foreach (var config in configs)
            {
                if (BGroup.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var sqlColumn))
                {
                    GetDataGridColumn(sqlColumn, out var column, out var searchColumn);
                    if (column != null)
                    {
                        column.ColumnTitle = config.Name;
                        column.Width = config.Width;
                        columns.Add(column);
                    }
                    if (config.IsFixed)
                    {
                        fixedCount++;
                    }
                }
            }
            return columns;
        }

        private void GetDataGridColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            try
            {
                var title = sqlColumn.Title;
                if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.Bid))
                {
                    column = new ExGridDataColumn(sqlColumn, title, true, true, new ExGridDataFilterDigit(FilterValueBid));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.数值条件, null, title);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.DayBudget))
                {
                    column = new ExGridDataColumn(sqlColumn, title, true, true, new ExGridDataFilterDigit(FilterValuenew));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.数值条件, null, title);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.ScheduleTime))
                {
                    column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.ScheduleTimeType, FilterValueSchedul));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.枚举条件, EnumFilterManager.ScheduleTimeType);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.GroupList.GroupName) || ReferenceEquals(sqlColumn.Column, KuaiShou.PlanList.PlanName))
                {
                    column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.文本搜索);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.Pause))
                {
                    column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.枚举条件, EnumFilterManager.Pause);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.BidType))
                {
                    column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.BidType));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.枚举条件, EnumFilterManager.BidType);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.OcpxActionType))
                {
                    column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.OcpxActionType));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.枚举条件, EnumFilterManager.OcpxActionType);
                }
                else if (ReferenceEquals(sqlColumn.Column, KuaiShou.Group.DeepConversionType))
                {
                    column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.DeepConversionType));
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.枚举条件, EnumFilterManager.DeepConversionType);
                }
                else
                {
                    column = new ExGridDataColumn(sqlColumn, title, true, true, new ExGridDataFilterDigit());
                    searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.数值条件, null, title);
                }
            }
            catch (Exception ex)
            {
                column = null;
                searchColumn = null;
                Log.Error("组|创建列", ex);
            }
        }

        // The bid filter: the manual bid or, where it is unset, the CPA bid.
        private WhereBuilder FilterValueBid(SqlColumn column, MSearchFilter filter)
        {
            var where = AdvSearchManager.FilterValue(column.Column, filter.FilterItem);
            var cpaWhere = AdvSearchManager.FilterValue(KuaiShou.Group.CpaBid, filter.FilterItem);
            if (where != null && cpaWhere != null && cpaWhere.WhereCount > 0)
            {
                where.Or(cpaWhere);
            }
            return where;
        }

        // The day budget filter reads the week schedule too (FilterHelper, as PlanControl's).
        private WhereBuilder FilterValuenew(SqlColumn column, MSearchFilter filter)
        {
            return FilterHelper.GetBudgetWhere(column, KuaiShou.Group.DayBudgetSchedule, filter);
        }

        // The schedule filter (EnumFilterManager.ScheduleTimeType): 1 = a schedule is set, 2 = all hours
        // (no schedule, an empty column); both values = no filter.
        private WhereBuilder FilterValueSchedul(SqlColumn column, MSearchFilter filter)
        {
            var where = new WhereBuilder();
            var values = filter.FilterItem?.ValueList;
            if (values == null || values.Count != 1)
            {
                return where;
            }
            bool isSet = MyConvert.ToInt(values[0], 0) == 1;
            if (filter.FilterItem.FilterSign == EFilterSign.NotEqual)
            {
                isSet = !isSet;
            }
            if (isSet)
            {
                where.And(column.Column != new Value(null));
                where.And(column.Column != new Value(string.Empty));
            }
            else
            {
                var unset = (WhereBuilder)(column.Column == new Value(null));
                unset.Or(column.Column == new Value(string.Empty));
                where.And(unset);
            }
            return where;
        }

        /// <summary>
        /// Every selected row's account must be one of the signed-in user's accounts.
        /// </summary>
        private bool CheckSelectedAccounts()
        {
            foreach (var item in GetSelectedIndexes())
            {
                if (AppConfig.AccountList.Find(x => x.Aid == item.accId.ToString()) == null)
                {
                    JwMessageBox.Show("所选账户" + item.accId + "不在当前账户列表中，请刷新账户后再试");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Batch edits go out with each account's own access token: every selected account must be in the list.
        /// </summary>
        private bool IsShareAccessToken() => CheckSelectedAccounts();

        // The nine batch edits of GroupControl.BatchEdits, handing on to the edits of GroupControl.EditProgress.
        private IProgress BatchModifyGroupScheduleAsync(SelectedIndex<long> index, string schedule)
            => editAddEdit(new SelectedIndex<GroupEdit>(index.plat, index.accId, index.keys.Select(k => new GroupEdit { AccountId = index.accId, GroupId = k, ScheduleTime = schedule }).ToList()));

        private IProgress BatchModifyGroupEndTimeAsync(SelectedIndex<long> index, MEndTime endTime)
            => EditGroupTime(index, endTime.BeginDate, endTime.EndDate);

        private IProgress BatchModifyGroupSetAdsBidsAsync(SelectedIndex<long> index, MEditPriceItemEx priceItem)
            => EditBidPriceByRealCost(index, priceItem);

        private IProgress BatchModifyGroupNetworksAsync(SelectedIndex<long> index, int network)
            => EditTargetArgGroupNetwork(index, network);

        private IProgress BatchModifyGroupDevicePriceAsync(SelectedIndex<long> index, int[] devicePrice)
            => EditTargetArgGroupDevicePrice(index, devicePrice);

        private IProgress BatchModifyGroupDeviceBrandAsync(SelectedIndex<long> index, int[] deviceBrand)
            => EditTargetArgGroupDeviceBrand(index, deviceBrand);

        private IProgress BatchModifyGroupPlatformAsync(SelectedIndex<long> index, MPlatform platform)
            => EditTargetArgGroupOsVersion(index, platform);

        private IProgress BatchModifyGroupGenderAsync(SelectedIndex<long> index, int gender)
            => EditTargetArgGroupGender(index, gender);

        private IProgress BatchModifyGroupAgeAsync(SelectedIndex<long> index, MAge age)
            => EditTargetArgGroupAge(index, age);

        private IProgress BatchModifyGroupRegionAsync(SelectedIndex<long> index, long[] region)
            => EditTargetArgGroupRegion(index, region);

        /// <summary>
        /// The new bid of each group: the price item applied to the bid stored for it (deep bid,
        /// CPA bid or manual bid, as EditBidPriceByRealCost sends it).
        /// </summary>
        private Dictionary<long, double?> FillByBidPrice(SelectedIndex<long> index, MEditPriceItemEx priceItem)
        {
            var bids = new Dictionary<long, double?>();
            Column bidColumn = priceItem.IsDeep ? KuaiShou.Group.DeepConversionBid
                : (priceItem.BidType == EBidType.AppActive || priceItem.BidType == EBidType.CPA) ? KuaiShou.Group.CpaBid : KuaiShou.Group.Bid;
            Command cmd = KuaiShou.Group.Select(KuaiShou.Group.GroupId, bidColumn);
            cmd.WhereBuilder = KuaiShou.Group.GroupId == index.keys.Select(k => (Value)k).ToArray();
            foreach (DataReaderItem row in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(index.accId)).Read())
            {
                bids[MyConvert.ToLong((string)row[KuaiShou.Group.GroupId])] = priceItem.GetConvertPrice(MyConvert.ToDouble((string)row[bidColumn]));
            }
            return bids;
        }

        /// <summary>
        /// Creates the groups entered in GroupCreateControl, one request per group.
        /// </summary>
        private List<SelectedIndex<GroupEdit>> GetCreateGroupIndexes(List<SelectedIndex<GroupEdit>> groups) => groups;

        private IProgress CreateGroups(SelectedIndex<GroupEdit> index)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                foreach (var group in index.keys)
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Add(index.accId, group);
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), index.accId.ToString(), group.GroupName, r.Code.ToString(), r.Message);
                    }
                }
                return ProgressState.SuccessOut;
            };
            return sp;
        }

        /// <summary>
        /// Sets the day budget (and its week schedule) of the selected groups.
        /// </summary>
        private IProgress ChangeGroupBudget(SelectedIndex<long> index, MBudget budget)
        {
            model = budget;
            return editAddEdit(new SelectedIndex<GroupEdit>(index.plat, index.accId, index.keys.Select(k => new GroupEdit { AccountId = index.accId, GroupId = k, DayBudget = budget.DayBudget, DayBudgetSchedule = budget.DayBudgetSchedule }).ToList()));
        }

        /// <summary>
        /// Copies one group the chosen number of times into the chosen plans (EasyCopyHelper.GroupCopy).
        /// </summary>
        private IProgress CopyGroups(long accountId, long groupId, MEasyCopyValue copyValue)
        {
            var sp = new Progress();
            sp.StartRunFunction = (p, parent) =>
            {
                EasyCopyHelper.GroupCopy(accountId, groupId, copyValue.Ids, copyValue.Num, sp);
                return ProgressState.SuccessOut;
            };
            return sp;
        }

        /// <summary>
        /// One rename per group (Key: group id, Value: the new name).
        /// </summary>
        private List<IProgress> RenameGroups(SelectedIndex<KeyValueItem> index)
        {
            var list = new List<IProgress>();
            foreach (var kv in index.keys)
            {
                var sp = new Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    var r = QuaveNor.Feed.Kuaishou.Group.Edit(index.accId, new GroupEdit { AccountId = index.accId, GroupId = MyConvert.ToLong(kv.Key), GroupName = kv.Value });
                    if (r.Status != 0)
                    {
                        sp.WriteLog(EPlatform.Kuaishou.ToDesc(), index.accId.ToString(), kv.Key, r.Code.ToString(), r.Message);
                    }
                    return ProgressState.SuccessOut;
                };
                list.Add(sp);
            }
            return list;
        }
    }
}
