/*
 * Shows ad groups, each joined with its plan and account names, from every configured account in a
 * searchable grid inside a popup, and turns the checked rows into per-account lists of group ids.
 * The constructor builds a SearchCache from the join query, sets up text-filter columns and points
 * the grid's index and load callbacks at one table index per account. On submit, if GetSelectedKey
 * is unset, the selection itself is the result. Otherwise the keyword lists it supplies become an
 * idea list that BIdeaRecommend adds to every selected group under a progress dialog, up to four
 * accounts at a time. GetValue, ResultFilter and the submit handler all return the shared Result
 * property.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleSelectorGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectorGroup : UserControlPopup, IResultFilter<List<SelectedIndex<long>>>
    {
        private List<string> PathList = new List<string>();

        /// <summary>
        /// Optional supplier of keyword lists per account; when null, submit only validates and
        /// returns the selection, when set it also creates ideas for the selected groups.
        /// </summary>
        public Func<List<SelectedIndex<string>>> GetSelectedKey;

        /// <summary>
        /// Built once in the constructor over the IndexTable query; LoadGridData reads rows from it
        /// for each account index.
        /// </summary>
        SearchCache table { get; set; }

        /// <summary>
        /// GetPanelColumn switches on each column's own Name rather than on these keys, so only
        /// columns whose name lowercases to accountname, planname or groupname become grid columns.
        /// </summary>
        public  static readonly Dictionary<string, Column> DisplayColumn = new Dictionary<string, Column>()
        {
            {"accountname",Sem.Account.AccountName },
            {"planname",Sem.PlanList.PlanName },
            {"groupname",Sem.GroupList.GroupName },
            {"account_id",Sem.Account.AccountId },
            {"plan_id",Sem.Plan.PlanId },
            {"group_id",Sem.Group.GroupId }
        };

        public ModuleSelectorGroup()
        {
            InitializeComponent();

            // The cache must exist before InitDataGrid, because the grid is bound to it.
            table = new SearchCache(IndexTable(), new Column[0]);

            // GetCols always sets the width to 1, whatever columns it builds, and that value is
            // passed to the grid as its view width.
            var cs = GetCols(out int View_Width, DisplayColumn);

            JwDataGrid_List.InitDataGrid<ExGridDataColumn>(
                table,
                cs,
                null,
                View_Width,
                120,
                50,
                800);

            // Submit and the data callbacks are wired before ToRefreshData so the refresh that
            // ends the constructor already has them.
            base.ClickSubmit += ModuleSelectorGroup_ClickSubmit;
            JwDataGrid_List.GetSearchIndex = condition => GetSearchIndexes(condition);
            JwDataGrid_List.LoadData = LoadGridData;

            JwDataGrid_List.ToRefreshData();
        }

        //扩展POP的提交功能
        private IResult ModuleSelectorGroup_ClickSubmit(ButtonType type, UserControlPopup popup)
        {
            try
            {
                // A Result not in success state is returned unchanged, so submit stops there.
                if (this.Result.State != ResultState.Success) return this.Result;
                // Read before the keys check but used only when GetSelectedKey supplies keywords.
                var _ParentIDs = GetValue();
                var keys = GetSelectedKey?.Invoke();
                // Without a keyword supplier the selection is validated the same way GetValue does
                // it.
                if (keys == null)
                {
                    var _Data = GetResultData();
                    if (_Data == null || _Data.Count <= 0) return this.Result.Fail("请至少选择一个数据");
                    return Result.Success(_Data);
                }

                if (_ParentIDs.State != ResultState.Success || _ParentIDs.Data == null) return this.Result.Fail(_ParentIDs.Fails);
                // Keyword lists are merged by account id, so two entries for account 5 holding [a]
                // and [b, c] become 5 -> [a, b, c].
                Dictionary<long, List<string>> _KeyDic = new Dictionary<long, List<string>>();
                for (int i = 0; i < keys.Count; i++)
                {
                    if (!_KeyDic.ContainsKey(keys[i].accId)) _KeyDic[keys[i].accId] = new List<string>();
                    for (int j = 0; j < keys[i].keys.Count; j++)
                    {
                        _KeyDic[keys[i].accId].Add(keys[i].keys[j]);
                    }
                }
                // The idea list is built once before the progress dialog and shared by every
                // account.
                var mIdeas = BIdeaRecommend.GetIdeaList(_KeyDic);

                string title = "创建创意";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title, null);
                _Progress.Run(title, "正在创建创意中，请稍等！", customProgress =>
                {
                    // count is the number of platform-account entries in the selection, used as
                    // the progress total; only one Add follows, after all accounts finish.
                    int count = _ParentIDs.Data.Count;
                    // Group ids are merged by account id alone, so entries from different
                    // platforms that share an account id end up in one list.
                    ConcurrentDictionary<long, List<long>> _Dic = new ConcurrentDictionary<long, List<long>>();
                    for (int i = 0; i < _ParentIDs.Data.Count; i++)
                    {
                        if (!_Dic.ContainsKey(_ParentIDs.Data[i].accId)) _Dic[_ParentIDs.Data[i].accId] = new List<long>();
                        for (int j = 0; j < _ParentIDs.Data[i].keys.Count; j++)
                        {
                            _Dic[_ParentIDs.Data[i].accId].Add(_ParentIDs.Data[i].keys[j]);
                        }
                    }
                    customProgress.ReportProgress(0, count);
                    _Progress.SetValue(0);
                    // At most four accounts run at once; cancellation is checked before each
                    // account starts, and an account already running is not stopped here.
                    Parallel.ForEach(_Dic.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, acc =>
                    {
                        if (_Progress != null && _Progress.IsCancel) return;
                        var groups = _Dic[acc];
                        BIdeaRecommend.Add(_Progress, acc, mIdeas, groups);
                    });
                    if (_Progress.IsCancel) return;
                    customProgress.Add();
                });
                return this.Result.Success();
            }
            catch (Exception ex)
            {
                LogInfo.Error("处理余额增减错误!", ex);
                return this.Result.Fail("出现点点小错误~");
            }
        }



        /// <summary>
        /// Builds one SearchIndex per configured account from its platform and account id, all
        /// sharing the grid's Where condition; an empty account list yields an empty array and so
        /// no rows.
        /// </summary>
        private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
        {
            var keys = new List<SearchIndex>();

            foreach (var AccItem in AppConfig.AccountList)
            {
                SearchIndex index = new SearchIndex();
                index.Index = DBKeyHelper.GetTableIndex((int)AccItem.Plat, MyConvert.ToLong(AccItem.Aid));
                index.Where = condition.Where;
                keys.Add(index);
            }

            return keys.ToArray();
        }

        /// <summary>
        /// 索引表
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.Command IndexTable()
        {
            // Inner joins drop any group that lacks a matching group-list, plan-list or account
            // row.
            var cmd = Sem.Group.Select(
                Sem.Account.PlatId,
                Sem.Account.AccountId,
                Sem.Account.AccountName,
                Sem.Plan.PlanId,
                Sem.PlanList.PlanName,
                Sem.Group.GroupId,
                Sem.GroupList.GroupName);
            cmd.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.Group.GroupId));
            cmd.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            cmd.InnerJoin(Sem.Account, new ColumnPair(Sem.PlanList.AccountId, Sem.Account.AccountId));
            return cmd;
        }

        /// <summary>
        /// 表格数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition)
        {
            // Queries the cache across every account index and returns the rows as
            // GroupSelectorItem.
            var _Data = table.GetIndexs<GroupSelectorItem>(GetSearchIndexes(condition));
            return _Data;

        }

        /// <summary>
        /// Shared by GetValue, ResultFilter and submit, so the latest call's outcome is what the
        /// popup holds.
        /// </summary>
        public Result<List<SelectedIndex<long>>> Result { get; private set; } = new Result<List<SelectedIndex<long>>>();

        public Result<List<SelectedIndex<long>>> GetValue()
        {
            try
            {
                // An empty selection fails with the prompt to pick at least one item; exceptions
                // are logged and turned into a generic failure.
                var _Data = GetResultData();
                if (_Data == null || _Data.Count <= 0) return this.Result.Fail("请至少选择一个数据");
                return Result.Success(_Data);
            }
            catch (Exception ex)
            {
                LogInfo.Error("处理余额增减错误!", ex);
                return this.Result.Fail("出现点点小错误~");
            }
        }

        public void SetValue(List<SelectedIndex<long>> data)
        {
        }

        /// <summary>
        /// Produces one SelectedIndex per platform-account pair holding its group ids, with 0 as
        /// the last argument; selected keys (1,10,7), (1,10,8), (1,11,9) give (1,10,[7,8]) and
        /// (1,11,[9]). On an exception the list built so far is returned.
        /// </summary>
        private List<SelectedIndex<long>> GetResultData()
        {
            List<SelectedIndex<long>> list = new List<SelectedIndex<long>>();
            try
            {
                foreach (var plat in GroupSelectedKeys(JwDataGrid_List.GetSelectedKeys()))
                {
                    foreach (var account in plat.Value)
                    {
                        list.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                LogInfo.Error("时时计划--获取选中数据出现错误!", ex);
            }
            return list;
        }

        /// <summary>
        /// 按平台、账户归类选中的单元
        /// </summary>
        /// <param name="selectedKeys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> selectedKeys)
        {
            // Nests platform, then account id, then group ids; duplicate keys are kept and an
            // empty selection returns an empty dictionary.
            Dictionary<int, Dictionary<long, List<long>>> result = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] keys = selectedKeys.ToArray();
            if (keys == null || keys.Length == 0) return result;
            foreach (var key in keys)
            {
                int plat = key.DBIndex.Plat;
                long accountId = key.DBIndex.ID;
                // The group id is the first element of the row key, matching
                // GroupSelectorItem.groupid.
                long groupId = MyConvert.ToLong(key.Key[0]);
                if (!result.ContainsKey(plat)) result[plat] = new Dictionary<long, List<long>>();
                if (!result[plat].ContainsKey(accountId)) result[plat][accountId] = new List<long>();
                result[plat][accountId].Add(groupId);
            }
            return result;
        }

        public override IResult ResultFilter()
        {
            // The popup's filter reuses GetValue, so closing with an empty selection fails the
            // same way.
            return GetValue();
        }

        /// <summary>
        /// 获取表格列
        /// </summary>
        /// <param name="width"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetCols(out int width, Dictionary<string, Column> columns)
        {
            // The search column from GetPanelColumn is discarded; only non-null grid columns are
            // kept.
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            width = 1;
            foreach (var item in columns)
            {
                GetPanelColumn(item.Value, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn);
                if (gridColumn != null) result.Add(gridColumn);
            }
            return result;
        }

        /// <summary>
        /// 得到panel参数
        /// </summary>
        /// <param name="column"></param>
        /// <param name="gridColumn"></param>
        /// <param name="searchColumn"></param>

        private void GetPanelColumn(Column column, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            try
            {
                // Each of the three name columns gets a text-box grid filter and an Input search
                // type; any other name yields nulls.
                switch (column.Name.ToLower())
                {
                    case "accountname":
                        gridColumn = new ExGridDataColumn(
                            (SqlColumn)column,
                            true, true,
                            new ExGridDataFilter(JwDataGridFilterType.文本框),
                            null, 222);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Input, null);
                        break;
                    case "planname":
                        gridColumn = new ExGridDataColumn(
                            (SqlColumn)column,
                            true, true,
                            new ExGridDataFilter(JwDataGridFilterType.文本框),
                            null,
                            222);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Input, null);
                        break;
                    case "groupname":
                        gridColumn = new ExGridDataColumn(
                            (SqlColumn)column,
                            true,
                            true,
                            new ExGridDataFilter(JwDataGridFilterType.文本框),
                            null,
                            222);
                        searchColumn = new MSearchColumnType(column, FilterEnum.Input, null);
                        break;
                    default:
                        gridColumn = null;
                        searchColumn = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are set to null so GetCols skips the column.
                gridColumn = null;
                searchColumn = null;
                LogInfo.Error("获取面板参数出现错误", ex);
            }
        }



        public class GroupSelectorItem : ExGridDataItem
        {
            /// <summary>
            /// Key is platform, account and group joined with dashes, e.g. 1-10-7.
            /// </summary>
            public override string GetKey()
            {
                return platid + "-" + accountid + "-" + groupid;
            }


            /// <summary>
            /// Platform and account come from the row's table index, not from the selected columns.
            /// </summary>
            public int platid => DBIndex.Plat;
            public long accountid => DBIndex.ID;
            public long planid => MyConvert.ToLong(this[Sem.Plan.PlanId]);
            /// <summary>
            /// Name columns fall back to an empty string when the value is null.
            /// </summary>
            public string accountname => (string)this[Sem.Account.AccountName] ?? "";
            public string planname => (string)this[Sem.PlanList.PlanName] ?? "";
            public long groupid => MyConvert.ToLong(this.Key[0]);
            public string groupname => (string)this[Sem.GroupList.GroupName] ?? "";
        }
    }
}
