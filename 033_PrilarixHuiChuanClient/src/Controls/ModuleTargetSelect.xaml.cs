/*
 * A popup that lets the user pick ad targeting settings and returns them as a list of Targeting
 * objects. SetValue fills two sources for each account in the dictionary: a union box of accounts,
 * groups and plans, and a grid of targeting packages. GetValue reads whichever source has a
 * selection, queries the targeting columns for each chosen item, and maps every row into a
 * Targeting, adding audience names from GetXiaoluAudience. Items chosen in the union box take
 * priority, and grid rows are read only when nothing is selected there. ResultFilter runs GetValue
 * again, so each call re-reads the current selections and queries the database again.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using HcDb = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleTargetSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTargetSelect : UserControlPopup, IResultFilter<List<Targeting>>
    {

        /// <summary>
        /// These defaults are overwritten by SetValue with the constructor's arguments.
        /// </summary>
        public EObjectiveType ObjectiveType = EObjectiveType.WEB;
        public EOptTarget OptTarget = EOptTarget.CONVERT;
        /// <summary>
        /// Flat data source for MyJwUnionBox: one entry per account first, then each account's
        /// group entries and plan entries, appended in that order by SetValue.
        /// </summary>
        private List<KeyValueUnionItem> _right = new List<KeyValueUnionItem>();
        private List<BatchAddRuleTargetGridItem> items = new List<BatchAddRuleTargetGridItem>();
        private BatchAddRuleTargetGridItem editItem = new BatchAddRuleTargetGridItem();
        /// <summary>
        /// GetValue appends each Targeting it builds to this list and returns the list inside the
        /// result.
        /// </summary>
        private List<Targeting> list = new List<Targeting>();
        /// <summary>
        /// Scratch object that is reassigned for every Targeting built, so each list entry is a
        /// separate instance.
        /// </summary>
        private Targeting data = new Targeting();
        private string searchText { get; set; }
        private Result<List<Targeting>> result = new Result<List<Targeting>>();

        public ModuleTargetSelect(Dictionary<long, string> accDic, EObjectiveType objType, EOptTarget eOpt)
        {
            // InitializeComponent must run before SetValue, because SetValue binds data to
            // MyJwUnionBox and DataGrid_Target, which are created from the XAML.
            InitializeComponent();
            SetValue(accDic, objType, eOpt);
        }

        /// <summary>
        /// 选择结果
        /// </summary>
        public Result<List<Targeting>> Result
        {
            get { return result; }
            private set { result = value; }
        }

        public Result<List<Targeting>> GetValue()
        {
            // The loop keeps the key of the last selected account only, so with several accounts
            // selected, the union-box queries and the audience lookup use just that last account
            // id.
            var oneLeft = JwUnionBoxList_0.SelectedItems;

            long accountId = 0;
            foreach (var item in oneLeft)
            {
                accountId = MyConvert.ToLong((item as JwUnionBoxItem).Key);
            }
            var right = MyJwUnionBox.GetSelectedItems(2);

            long unionId = 0;
            // Like accountId, unionId keeps only the last selected item's key; SelectTarget in
            // the loop below is given each item's own key.
            foreach (var item in right)
            {
                unionId = MyConvert.ToLong((item as KeyValueItem)?.Key);
            }

            // A selection in the union box wins; the grid's selected rows are consulted only when
            // the union box has nothing selected.
            if (right.Count > 0)
            {

                //把一级 二级单元 增加到右边
                foreach (KeyValueUnionItem item in right)
                {
                    data = new Targeting();
                    data.PlanName = item.Value;

                    // FirstOrDefault keeps only the first matching row, so one Targeting is built
                    // per selected item. With no matching row dt is the default, and the item is
                    // skipped.
                    var dt = BPlan.SelectTarget(accountId, MyConvert.ToLong((item as KeyValueItem)?.Key), PlanTargeting.TargetMd5, MaterialTargeting.TargetMd5, MaterialTargeting.Age, MaterialTargeting.AllRegion, MaterialTargeting.App,
                        MaterialTargeting.Appcategory,
                        MaterialTargeting.AutoExpand, MaterialTargeting.ConvertFilter,
                        MaterialTargeting.Gender,                         MaterialTargeting.IntelliTargeting,                        
                        MaterialTargeting.Interest,
                        MaterialTargeting.NetworkEnv,                         MaterialTargeting.ObjectiveType,
                        MaterialTargeting.OptTarget, MaterialTargeting.Platform,
                        MaterialTargeting.Region, MaterialTargeting.Url,
                        MaterialTargeting.Word, MaterialTargeting.Audiences,
                        MaterialTargetingPackage.PackageId, HcDb.PlanList.PlanName,
                        MaterialTargetingPackage.Name, MaterialTargetingPackage.TargetMd5, PlanTargeting.PackageId,
                        MaterialTargeting.AudienceTargeting).Read().FirstOrDefault();
                    if (dt.Header == null)
                        continue;
                    data.Age = dt[MaterialTargeting.Age].ToString();
                    // The stored values are strings: MyConvert.ToInt parses each one, and the int
                    // is cast to the enum.
                    data.AllRegion = (ERegionType)MyConvert.ToInt((String)dt[MaterialTargeting.AllRegion]);
                    // Region text is deserialized to an int array; when that yields null,
                    // AllRegion is forced to ALL whatever the AllRegion column held.
                    data.Region = ((String)(dt[MaterialTargeting.Region])).Deserialize<int[]>();
                    if (data.Region == null)
                    {
                        data.AllRegion = ERegionType.ALL;
                    }
                    data.App = ((String)(dt[MaterialTargeting.App])).Deserialize<string[]>();
                    data.Appcategory = ((String)(dt[MaterialTargeting.Appcategory])).Deserialize<long[]>();
                    data.AutoExpand = (EAutoExpand)MyConvert.ToInt((String)dt[MaterialTargeting.AutoExpand]);
                    data.ConvertFilter = (EConvertFilter)MyConvert.ToInt((String)dt[MaterialTargeting.ConvertFilter]);
                    data.Gender = (EGender)MyConvert.ToInt((String)dt[MaterialTargeting.Gender]);
                    data.IntelliTargeting = (EIntelliTargeting)MyConvert.ToInt((String)dt[MaterialTargeting.IntelliTargeting]);
                    data.Interest = ((String)(dt[MaterialTargeting.Interest])).Deserialize<int[]>();
                    data.NetworkEnv = dt[MaterialTargeting.NetworkEnv].ToString();
                    // An empty NetworkEnv column falls back to the fixed list "1,2,5"; the grid
                    // branch applies the same default.
                    if (string.IsNullOrEmpty(data.NetworkEnv))
                        data.NetworkEnv = "1,2,5";
                    data.ObjectiveType = (EObjectiveType)MyConvert.ToInt((String)dt[MaterialTargeting.ObjectiveType]);
                    data.OptTarget = (EOptTarget)MyConvert.ToInt((String)dt[MaterialTargeting.OptTarget]);
                    data.Platform = dt[MaterialTargeting.Platform].ToString();
                    data.Url = ((String)(dt[MaterialTargeting.Url])).Deserialize<string[]>();
                    data.Word = ((String)(dt[MaterialTargeting.Word])).Deserialize<string[]>();
                    data.Audiences = ((String)(dt[MaterialTargeting.Audiences])).Deserialize<AudienceType[]>();
                    // TargetingPackageId comes from the package table's PackageId column returned
                    // by the same query.
                    data.TargetingPackageId = MyConvert.ToLong((String)dt[MaterialTargetingPackage.PackageId]);
                    //达人
                    if (data.Audiences != null)
                    {
                        // One lookup per Targeting fetches the names for all of its audience ids
                        // at once; an audience whose id is not in the returned dictionary keeps
                        // its AudienceName unchanged.
                        var XiaoluAudiences = GetXiaoluAudience(accountId, data.Audiences.Select(f => f.Audience.Value).ToArray());
                        foreach (var item1 in data.Audiences)
                        {
                            if (XiaoluAudiences.TryGetValue(item1.Audience.Value, out var audNames))
                            {
                                item1.AudienceName = audNames;
                            }
                        }
                    }
                    // This column is passed straight to ToNullableInt and cast to a nullable enum,
                    // unlike the other enum columns, which go through ToInt on a string.
                    data.AudienceTargeting = (EAudienceTargeting?)MyConvert.ToNullableInt(dt[MaterialTargeting.AudienceTargeting]);

                    list.Add(data);
                }
            }
            else
            {
                //选择表格的数据 增加到右边
                foreach (var item in DataGrid_Target.GetSelectedDataList<ModuleTargetSelectItem>())
                {
                    // This object is replaced inside the row loop before it is used; each row gets
                    // its own Targeting, which copies Name and Count from the grid item.
                    data = new Targeting();
                    data.Name = item.Name;
                    data.Count = item.coverageSize;
                    // Both the account id and the package id come from the grid row itself, so
                    // each row is queried against its own account, unlike the union-box branch.
                    var targetpackageId = item.TargetpackageId;

                    // SelectTargets may return several rows for one package; each row is written
                    // into its own data object and added to list.
                    var dt = BPlan.SelectTargets(item.AccountId, targetpackageId, MaterialTargeting.TargetMd5,
                        MaterialTargeting.Age, MaterialTargeting.AllRegion, MaterialTargeting.App,
                        MaterialTargeting.Appcategory,
                        MaterialTargeting.AutoExpand, MaterialTargeting.ConvertFilter, MaterialTargeting.Gender,                         MaterialTargeting.IntelliTargeting, 
                        MaterialTargeting.Interest,                         MaterialTargeting.NetworkEnv, MaterialTargeting.ObjectiveType,
                        MaterialTargeting.OptTarget, MaterialTargeting.Platform, MaterialTargeting.Region, MaterialTargeting.Url,
                        MaterialTargeting.Word, MaterialTargeting.Audiences,
                        MaterialTargetingPackage.PackageId, MaterialTargetingPackage.Name, MaterialTargetingPackage.TargetMd5
                        , MaterialTargeting.AudienceTargeting).Read();
                    // If the query returns no rows, the grid item adds nothing to the list.
                    foreach (var dataItem in dt)
                    {
                        data = new Targeting { Name = item.Name, Count = item.coverageSize };
                        data.Age = dataItem[MaterialTargeting.Age].ToString();
                        data.AllRegion = (ERegionType)MyConvert.ToInt((String)dataItem[MaterialTargeting.AllRegion]);
                        data.Region = ((String)(dataItem[MaterialTargeting.Region])).Deserialize<int[]>();
                        if (data.Region == null)
                        {
                            data.AllRegion = ERegionType.ALL;
                        }
                        data.App = ((String)(dataItem[MaterialTargeting.App])).Deserialize<string[]>();
                        data.Appcategory = ((String)(dataItem[MaterialTargeting.Appcategory])).Deserialize<long[]>();
                        data.AutoExpand = (EAutoExpand)MyConvert.ToInt((String)dataItem[MaterialTargeting.AutoExpand]);
                        data.ConvertFilter = (EConvertFilter)MyConvert.ToInt((String)dataItem[MaterialTargeting.ConvertFilter]);
                        data.Gender = (EGender)MyConvert.ToInt((String)dataItem[MaterialTargeting.Gender]);
                        data.IntelliTargeting = (EIntelliTargeting)MyConvert.ToInt((String)dataItem[MaterialTargeting.IntelliTargeting]);
                        data.Interest = ((String)(dataItem[MaterialTargeting.Interest])).Deserialize<int[]>();
                        data.NetworkEnv = dataItem[MaterialTargeting.NetworkEnv].ToString();
                        if (string.IsNullOrEmpty(data.NetworkEnv))
                            data.NetworkEnv = "1,2,5";
                        data.ObjectiveType = (EObjectiveType)MyConvert.ToInt((String)dataItem[MaterialTargeting.ObjectiveType]);
                        data.OptTarget = (EOptTarget)MyConvert.ToInt((String)dataItem[MaterialTargeting.OptTarget]);
                        data.Platform = dataItem[MaterialTargeting.Platform].ToString();
                        data.Url = ((String)(dataItem[MaterialTargeting.Url])).Deserialize<string[]>();
                        data.Word = ((String)(dataItem[MaterialTargeting.Word])).Deserialize<string[]>();
                        data.Audiences = ((String)(dataItem[MaterialTargeting.Audiences])).Deserialize<AudienceType[]>();
                        data.TargetingPackageId = MyConvert.ToLong((String)dataItem[MaterialTargetingPackage.PackageId]);
                        data.AudienceTargeting = (EAudienceTargeting?)MyConvert.ToNullableInt(dataItem[MaterialTargeting.AudienceTargeting]);
                        //达人
                        if (data.Audiences != null)
                        {
                            // The audience lookup here uses the row's own account id, matching the
                            // account the package was loaded from.
                            var XiaoluAudiences = GetXiaoluAudience(item.AccountId, data.Audiences.Select(f => f.Audience.Value).ToArray());
                            foreach (var item1 in data.Audiences)
                            {
                                if (XiaoluAudiences.TryGetValue(item1.Audience.Value, out var audNames))
                                {
                                    item1.AudienceName = audNames;
                                }
                            }
                        }
                        list.Add(data);
                    }

                }
            }
            // The list goes into a success result whether or not anything was added; with no
            // matching selections it holds no new entries.
            return Result.Success(list);
        }

        public void SetValue(Dictionary<long, string> accDic, EObjectiveType objType, EOptTarget eOpt)
        {
            // _temp is replaced on every call, whereas _right is only appended to.
            _temp = new List<ModuleTargetSelectItem>();
            ObjectiveType = objType;
            OptTarget = eOpt;
            // Accounts enter _right first, one KeyValueUnionItem per dictionary key with its name
            // as the value.
            _right.AddRange(accDic.Select(m => new KeyValueUnionItem(m.Key, m.Value)));
            foreach (var accid in accDic)
            {
                // Group rows for this account and objective type; SelectGroup1 turns them into
                // union-box entries only when at least one row came back.
                var groupDR = BGroup.SelectNotNullGroup(accid.Key, objType, HcDb.GroupList.GroupId, HcDb.GroupList.GroupName);
                if (groupDR.Count > 0)
                {
                    var groupKVList = SelectManager.SelectGroup1(accid.Key, groupDR, eOpt);
                    _right.AddRange(groupKVList);
                }

                // Plan rows filtered by objective type and optimization target; SelectPlan1
                // converts them into entries, again only when rows exist.
                var dtListDR = BPlan.SelectList1(accid.Key, objType, eOpt, HcDb.PlanList.GroupId, HcDb.PlanList.PlanId, HcDb.PlanList.PlanName, HcDb.Group.DeliveryMode);
                if (dtListDR.Count > 0)
                {
                    var dtListKVList = SelectManager.SelectPlan1(accid.Key, dtListDR);
                    _right.AddRange(dtListKVList);
                }
            }
            // The union box is bound once, after every account's entries have been gathered.
            MyJwUnionBox.SetDataSource(_right);
            foreach (var accid in accDic)
            {
                // A second pass over the accounts loads their targeting packages; each row becomes
                // a ModuleTargetSelectItem tagged with its account id, which GetValue later uses
                // for the per-row queries.
                var targetDR = BPlan.SelectTar(accid.Key, objType, eOpt, MaterialTargetingPackage.PackageId, MaterialTargetingPackage.Name, MaterialTargetingPackage.CoverageSize);
                _temp.AddRange(targetDR.Read().Select(dtTarget => new ModuleTargetSelectItem
                {
                    AccountId = accid.Key,
                    TargetpackageId = MyConvert.ToLong((String)dtTarget[MaterialTargetingPackage.PackageId]),
                    Name = dtTarget[MaterialTargetingPackage.Name].ToString(),
                    coverageSize = MyConvert.ToLong((String)dtTarget[MaterialTargetingPackage.CoverageSize])
                }));
            }
            // The grid filters with Like conditions, and its LoadDataSource callback returns the
            // current contents of _temp.
            DataGrid_Target.SetDataSource(_temp, JwDataGridConditionType.Like);
            DataGrid_Target.LoadDataSource = LoadData;
        }
        private List<ModuleTargetSelectItem> _temp = new List<ModuleTargetSelectItem>();
        /// <summary>
        /// ToArray hands the grid a new array, so changes to that array do not alter the _temp
        /// list.
        /// </summary>
        ModuleTargetSelectItem[] LoadData()
        {
            return _temp.ToArray();
        }


        /// <summary>
        /// 批量增加定向包使用的方法(无用)
        /// </summary>
        /// <param name="datas"></param>
        public void SetValue(List<Targeting> datas)
        {

        }

        /// <summary>
        /// Delegates to GetValue, so the result reflects the selections at the moment this is
        /// called.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 查询达人名称
        /// </summary>
        /// <param name="a"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        Dictionary<Int64, string> GetXiaoluAudience(Int64 a, params Int64[] ids)
        {
            //查询自己表, 达人id跟name
            var command = MaterialAudience.Select(MaterialAudience.Id, MaterialAudience.Name);
            // The expression is cast to WhereBuilder, so this == is an overloaded condition built
            // over the whole ids array, not a C# equality test.
            command.WhereBuilder = (WhereBuilder)(MaterialAudience.Id == ids);
            // The database index is chosen from a through DBKeyHelper.GetDBIndex; both callers
            // pass the account id of the Targeting being built.
            var list = command.ExecuteDataReader(
                DBKeyHelper.GetDBIndex(a)).Read();
            var dic = new Dictionary<Int64, string>();
            foreach (var item in list)
            {
                // Assigning through the indexer means a duplicate id overwrites the earlier name
                // instead of throwing, as Add would.
                dic[(Int64)item[MaterialAudience.Id]] = (String)item[MaterialAudience.Name];
            }
            // Ids with no matching row are simply absent, which is why both callers use
            // TryGetValue.
            return dic;
        }

    }
}
