/*
 * Lets the user pick targeting settings for a batch add, either from existing plans or from saved
 * targeting packages, across several accounts. The constructor maps the landing choice to a
 * platform, stores the launch range and purpose, wires the two select-all buttons, and calls
 * SetValue. SetValue loads an account/group/plan tree into MyJwUnionBox and each account's
 * packages into DataGrid_Target. ResultFilter returns GetValue, which reads the selected plans
 * first and uses the grid's selected packages only when no plan is selected. Each selection is
 * queried for its stored targeting columns, which are mapped onto AudienceItem entries.
 */
namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.TouTiao;
    using Prilarix.ExControl;
    using Prilarix.Login.V4;
    using QuaveNor.Toutiao;
    using Prilarix.TouTiao.Client.Controls;
    using Prilarix.TouTiao.Client.Controls.Interface;
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Target.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using AudienceItem = global::QuaveNor.Model.AudienceItem;
    using ActionItem = global::QuaveNor.Model.ActionItem;
    using LogHelper = Prilarix.TouTiao.Client.LogHelper;

    public partial class ModuleTargetSelect : Prilarix.TouTiao.Client.Controls.UserControlPopup, Prilarix.TouTiao.Client.Controls.Interface.IResultFilter<List<BatchAddTargetGridItem>>
    {
        /// <summary>
        /// Accumulates converted targets. GetValue clears it on every call, so earlier selections
        /// do not leak in, and the row converters append their mapped items to it directly.
        /// </summary>
        private List<BatchAddTargetGridItem> targets = new List<BatchAddTargetGridItem>();
        /// <summary>
        /// Flat source list for the tree. Accounts have no parent, a group's parent is its account
        /// id, and a plan's parent is its group id; these parent links form the hierarchy.
        /// </summary>
        private List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();

        /// <summary>
        /// The constructor sets only Android or IOS here, and the group and plan queries in
        /// SetValue filter by it.
        /// </summary>
        public ELandingType _Landing { get; set; }
        public ELaunchRange _LaunchRange { get; set; }
        /// <summary>
        /// Packages from all accounts. Each one carries its AccId so that ConvertTarget can query
        /// the right account later.
        /// </summary>
        private List<GridTargetPackageItem> myPackageItem = new List<GridTargetPackageItem>();
        /// <summary>
        /// The constructor overwrites this default before SetValue runs its queries.
        /// </summary>
        public EMarketingPurpose mMarketingPurpose { get; set; } = EMarketingPurpose.产品;

        /// <summary>
        /// InitializeComponent must run first because the buttons and boxes come from the markup.
        /// </summary>
        public ModuleTargetSelect(Dictionary<long, string> AccItem, EBatchAddLanding landing, ELaunchRange launchRange, EMarketingPurpose mMarketingPurpose, ECampaignType mGroupType)
        {
            InitializeComponent();
            // The 不限 value also maps to Android; every other landing value becomes IOS.
            if (landing == EBatchAddLanding.Android || landing == EBatchAddLanding.不限)
            {
                this._Landing = ELandingType.Android;
            }
            else
            {
                this._Landing = ELandingType.IOS;
            }
            this._LaunchRange = launchRange;
            this.mMarketingPurpose = mMarketingPurpose;
            this.JwButton_All_1.Click += this.btnSelectAll1;
            this.JwButton_All_2.Click += this.btnSelectAll2;

            // This call comes last because its queries read _Landing, _LaunchRange and
            // mMarketingPurpose, which are assigned above.
            this.SetValue(AccItem, mGroupType);

        }

        /// <summary>
        /// One Result instance is reused, and GetValue marks it with Fail or Success on each call.
        /// </summary>
        public Models.Result<List<BatchAddTargetGridItem>> Result { get; private set; } = new Models.Result<List<BatchAddTargetGridItem>>();

        /// <summary>
        /// The popup's result is whatever GetValue builds from the current selection.
        /// </summary>
        public override Interface.IResult ResultFilter()
        {


            return this.GetValue();
        }
        /// <summary>
        /// Builds the targets from one source only: selected plans if any exist, otherwise selected
        /// grid packages. The two sources are never combined.
        /// </summary>
        public Models.Result<List<BatchAddTargetGridItem>> GetValue()
        {
            this.targets.Clear();
            // Selected level-2 items are plans: each plan's parent is a group key, and that
            // group's parent is the account id.
            List<KeyValueUnionItem> selectItems = this.MyJwUnionBox.GetSelectedItems(2);
            if (selectItems.Count > 0)
            {
                foreach (KeyValueUnionItem item in selectItems)
                {
                    List<BatchAddTargetGridItem> tagets = new List<BatchAddTargetGridItem>();
                    // This climbs from plan to group to account. For example, plan "300" with
                    // parent "20", where group "20" has parent "5", yields ConvertPlanTarget(5,
                    // 300). ToLong(0) gives 0 for a value it cannot parse.
                    var group = this.MyJwUnionBox.GetItemByKey(item.Parent);
                    tagets = ConvertPlanTarget(group.Parent.ToLong(0),item.Key.ToLong(0));
                    // A conversion returns null when the query returns nothing or the mapping
                    // throws; such selections are skipped.
                    if (tagets != null)
                        targets.AddRange(tagets);
                }
            }
            else
            {
                // Reached only when no plan is selected in the tree.
                var p = this.DataGrid_Target.GetSelectedDataList<GridTargetPackageItem>();
                foreach (var item in p)
                {
                    List<BatchAddTargetGridItem> tagetss = new List<BatchAddTargetGridItem>();
                    // Each package is looked up under its own account, because packages from
                    // several accounts share the grid.
                    tagetss = ConvertTarget(item.AccId.ToLong(0), item.Id.ToLong(0));
                    if (tagetss != null)
                        targets.AddRange(tagetss);
                }
            }


            // With nothing collected, the caller gets a failed result with a message instead of an
            // empty success.
            if (targets == null || targets.Count <= 0)
            {
                return this.Result.Fail("至少需要一条定向包");
            }

            return this.Result.Success(targets);
        }
        #region 算法
        /// <summary>
        /// 批量操作查询所选账户下所有加载计划
        /// </summary>

        public void SetValue(Dictionary<long, string> _AccItem, ECampaignType eCampaignType)
        {
            // Accounts become root items, built without a parent.
            this.items.AddRange(_AccItem.Select(s => new KeyValueUnionItem(s.Key, s.Value)));
            foreach (var accid in _AccItem)
            {
                // Groups are filtered by landing, purpose and campaign type, and each group is
                // parented to its account id as a string.
                var datareader = Bll.BGroup.SelectList(accid.Key, this._Landing, this.mMarketingPurpose, eCampaignType, GroupList.GroupId, GroupList.GroupName);

                this.items.AddRange(datareader.Read().Select(s => new KeyValueUnionItem(s[GroupList.GroupId].ToString(), s[GroupList.GroupName].ToString(), accid.Key.ToString(), this.Tag = accid)));

                // Plans are filtered by landing and purpose but not by campaign type, so some may
                // point to a group that was not loaded.
                var datareader2 = Bll.BPlan.SelectList(accid.Key, this._Landing, this.mMarketingPurpose, PlanList.GroupId, PlanList.PlanId, PlanList.PlanName);
                this.items.AddRange(datareader2.Read().Select(s => new KeyValueUnionItem(s[PlanList.PlanId].ToString(), s[PlanList.PlanName].ToString(), s[PlanList.GroupId].ToString())));

            }

            //过滤去重父级
            this.items.RemoveAll(p => p.Parent != null && !this.items.Exists(k => p.Parent.Equals(k.Key)));


            // The RemoveAll above has already dropped every item whose Parent matches no Key, so
            // the tree is bound without plans that lack a loaded group.
            this.MyJwUnionBox.SetDataSource(this.items);
            foreach (var accid in _AccItem)
            {
                // Packages are filtered by launch range only, and every account's packages are
                // appended to the same list.
                var datareader = Bll.BPlan.SelectTar(accid.Key, _LaunchRange, MaterialTargetingPackage.TargetingPackageId, MaterialTargetingPackage.Name);

                this.myPackageItem.AddRange(datareader.Read().Select(s => new GridTargetPackageItem()
                {
                    Id = MyConvert.ToLong(s[MaterialTargetingPackage.TargetingPackageId], 0),
                    Name = s[MaterialTargetingPackage.Name].ToString(),
                    AccId = accid.Key
                }));
            }
            // Local mode pages and filters the in-memory list instead of querying again.
            this.DataGrid_Target.SetDataSource(this.myPackageItem, JwDataGridConditionType.Local);


            // A reload returns an array copy of the same in-memory packages; the database is not
            // queried again.
            this.DataGrid_Target.LoadDataSource = delegate ()
            {
                return this.myPackageItem.ToArray();
            };

        }

        public void SetValue(List<BatchAddTargetGridItem> item)
        {
        }

        /// <summary>
        /// 一键全选
        /// </summary>
        private void btnSelectAll1(object sender, RoutedEventArgs e)
        {
            // Selects every entry at tree level 1.
            this.MyJwUnionBox.SetLevelSelected(1);
        }
        private void btnSelectAll2(object sender, RoutedEventArgs e)
        {
            // Selects every entry at level 2, the plan level that GetValue reads.
            this.MyJwUnionBox.SetLevelSelected(2);
        }
        #endregion

        /// <summary>
        /// 将计划下的定向转成BatchAddTargetGridItem 实体
        /// </summary>
        public List<BatchAddTargetGridItem> ConvertPlanTarget(long accid ,long planid)

        {
            // Requests one plan's name plus its stored targeting columns, including the region
            // version, career and Aweme fan fields that the package query does not request. Only a
            // null reader returns null here; an empty reader still goes on to the row mapping.
            DataReader tab = Bll.BPlan.SelectPlanTargetList(accid,planid, PlanList.PlanName, Prilarix.Data.V3.TouTiao.Plan.TargetMd5, MaterialTargeting.District, MaterialTargeting.City,MaterialTargeting.RegionVersion, MaterialTargeting.BusinessIds, MaterialTargeting.LocationType, MaterialTargeting.Gender, MaterialTargeting.Age,
                    MaterialTargeting.AndroidOsv, MaterialTargeting.IosOsv, MaterialTargeting.Platform,
                    MaterialTargeting.InterestActionMode, MaterialTargeting.ActionCategories, MaterialTargeting.ActionDays, MaterialTargeting.ActionScene, MaterialTargeting.ActionWords, MaterialTargeting.InterestCategories, MaterialTargeting.InterestWords,
                    MaterialTargeting.Carrier, MaterialTargeting.Career, MaterialTargeting.Ac, MaterialTargeting.DeviceBrand, MaterialTargeting.ArticleCategory, MaterialTargeting.ActivateType, MaterialTargeting.SuperiorPopularityType, MaterialTargeting.DeviceType, MaterialTargeting.LaunchPrice,
                    MaterialTargeting.AwemeFanBehaviors, MaterialTargeting.AwemeFanAccounts, MaterialTargeting.AwemeFanCategories,
                    MaterialTargeting.AutoExtendEnabled);
            if (tab == null)
                return null;

            return ConvertPlanTargetRows(tab);
        }

        /// <summary>
        /// Maps each row onto a new AudienceItem with a fresh ActionItem and appends it to the
        /// targets field. Numeric columns go through MyConvert.ToInt with a default of 0 and are
        /// then cast to enums. JSON columns are deserialized, and each int is cast to its enum
        /// type. Any exception is logged and yields null.
        /// </summary>
        private List<BatchAddTargetGridItem> ConvertPlanTargetRows(DataReader tab)
        {
            try
            {
                List<BatchAddTargetGridItem> items = new List<BatchAddTargetGridItem>();
                foreach (var row in tab.Read())
                {
                    BatchAddTargetGridItem item = new BatchAddTargetGridItem();
                    item.Target = new AudienceItem();
                    item.Target.Actions = new ActionItem();
                    item.TargetName = tab[PlanList.PlanName].ToString();
                    item.Target.District = (EDistrict)MyConvert.ToInt(tab[MaterialTargeting.District], 0);
                    // City is stored as a JSON array of ints. Deserialize is given the stored
                    // value directly, as the list fields are.
                    item.Target.City = MyJson.Deserialize<int[]>(tab[MaterialTargeting.City]);
                    item.Target.RegionVersion = tab[MaterialTargeting.RegionVersion];
                    item.Target.BusinessIds = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.BusinessIds]);
                    // An empty LocationType stays null, so "not set" is kept apart from an enum
                    // value of 0.
                    if (string.IsNullOrEmpty(tab[MaterialTargeting.LocationType].ToString()))
                    {
                        item.Target.LocationType = null;
                    }
                    else
                    {
                        item.Target.LocationType = (global::QuaveNor.ELocationType)MyConvert.ToInt(tab[MaterialTargeting.LocationType], 0);
                    }
                    item.Target.AndroidOsv = (EAndroidVersion)MyConvert.ToInt(tab[MaterialTargeting.AndroidOsv], 0);
                    item.Target.IosOsv = (global::QuaveNor.EIosVersion)MyConvert.ToInt(tab[MaterialTargeting.IosOsv], 0);
                    // The ?. operator keeps a null deserialize result as null instead of throwing
                    // in Select.
                    item.Target.Platform = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.Platform])?.Select(s => (global::QuaveNor.EPlatformType)s).ToList();
                    item.Target.Gender = (global::QuaveNor.EGender)MyConvert.ToInt(tab[MaterialTargeting.Gender], 0);
                    item.Target.Age = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.Age])?.Select(s => (EAge)s).ToList();
                    item.Target.Carrier = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.Carrier])?.Select(s => (ECarrierType)s).ToList();
                    item.Target.Career = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.Career])?.Select(s => (ECareer)s).ToList();
                    item.Target.Ac = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.Ac])?.Select(s => (global::QuaveNor.ENetType)s).ToList();
                    item.Target.DeviceBrand = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.DeviceBrand])?.Select(s => (EDeviceBrand)s).ToList();
                    item.Target.ArticleCategory = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.ArticleCategory])?.Select(s => (EArticleCategory)s).ToList();
                    item.Target.ActivateType = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.ActivateType])?.Select(s => (EFirstActive)s).ToList();
                    // The cast is nullable, but ToInt defaults to 0, so an empty value becomes 0
                    // rather than null.
                    item.Target.SuperiorPopularityType = (global::QuaveNor.EMediaAudience?)MyConvert.ToInt(tab[MaterialTargeting.SuperiorPopularityType], 0);
                    item.Target.DeviceType = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.DeviceType])?.Select(s => (EDeviceType)s).ToList();
                    item.Target.LaunchPrice = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.LaunchPrice]);



                    item.Target.InterestActionMode = (EActionInterestType)MyConvert.ToInt(tab[MaterialTargeting.InterestActionMode], 0);
                    item.Target.Actions.ActionCategories = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.ActionCategories]);
                    item.Target.Actions.ActionDays = MyConvert.ToInt(tab[MaterialTargeting.ActionDays], 0);
                    item.Target.Actions.ActionScene = MyJson.Deserialize<List<int>>(tab[MaterialTargeting.ActionScene])?.Select(s => (EActionScene)s).ToList();
                    item.Target.Actions.ActionWords = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.ActionWords]);
                    item.Target.InterestCategories = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.InterestCategories]);
                    item.Target.InterestWords = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.InterestWords]);

                    // The two interest-only modes discard the action fields read above by swapping
                    // in an empty ActionItem. For example, AND兴趣交集 with ActionDays 30 leaves
                    // Actions with default values.
                    if (item.Target.InterestActionMode == EActionInterestType.AND兴趣交集 ||
                        item.Target.InterestActionMode == EActionInterestType.OR兴趣并集)
                    {
                        item.Target.Actions = new ActionItem();
                    }
                    // Aweme fan settings are mapped only for plans; the package conversion does
                    // not set them.
                    item.Target.AwemeFanBehaviors = MyJson.Deserialize<List<EBehaviors>>(tab[MaterialTargeting.AwemeFanBehaviors]);
                    item.Target.AwemeFanAccounts = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.AwemeFanAccounts]);
                    item.Target.AwemeFanCategories = MyJson.Deserialize<List<long>>(tab[MaterialTargeting.AwemeFanCategories]);
                    item.Target.AutoExtendEnabled = MyConvert.ToInt(tab[MaterialTargeting.AutoExtendEnabled], 0);
                    targets.Add(item);
                }
                return items;
            }
            catch (Exception ex)
            {
                // The error is logged and null is returned, which GetValue treats as nothing to
                // add.
                LogHelper.Error("转换异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Requests one package's name and targeting columns under the given account. Unlike the
        /// plan query, it omits region version, career and the Aweme fields, and it returns null
        /// when the reader is null or has no rows.
        /// </summary>
        public List<BatchAddTargetGridItem> ConvertTarget(long accid, long tarid)
        {
            DataReader tab = Bll.BPlan.SelectTarget(accid, tarid, MaterialTargeting.TargetMd5, MaterialTargetingPackage.Name, MaterialTargeting.District, MaterialTargeting.City, MaterialTargeting.BusinessIds, MaterialTargeting.LocationType, MaterialTargeting.Gender, MaterialTargeting.Age,
                    MaterialTargeting.AndroidOsv, MaterialTargeting.IosOsv, MaterialTargeting.Platform,
                    MaterialTargeting.InterestActionMode, MaterialTargeting.ActionCategories, MaterialTargeting.ActionDays, MaterialTargeting.ActionScene, MaterialTargeting.ActionWords, MaterialTargeting.InterestCategories, MaterialTargeting.InterestWords,
                    MaterialTargeting.Carrier, MaterialTargeting.Ac, MaterialTargeting.DeviceBrand, MaterialTargeting.ArticleCategory, MaterialTargeting.ActivateType, MaterialTargeting.SuperiorPopularityType, MaterialTargeting.DeviceType, MaterialTargeting.LaunchPrice,
                    MaterialTargeting.AutoExtendEnabled);
            if (tab == null || tab.Count == 0)
                return null;

            return ConvertTargetRows(tab);

        }
        /// <summary>
        /// Uses the same mapping as ConvertPlanTargetRows, but reads every value from the current
        /// row and appends each item to the targets field.
        /// </summary>
        private List<BatchAddTargetGridItem> ConvertTargetRows(DataReader tab)
        {
            try
            {
                List<BatchAddTargetGridItem> items = new List<BatchAddTargetGridItem>();
                foreach (var row in tab.Read())
                {
                    BatchAddTargetGridItem item = new BatchAddTargetGridItem();
                    item.Target = new AudienceItem();
                    item.Target.Actions = new ActionItem();
                    // The package name becomes the target name shown for this entry.
                    item.TargetName = row[MaterialTargetingPackage.Name].ToString();
                    item.Target.District = (EDistrict)MyConvert.ToInt(row[MaterialTargeting.District], 0);
                    item.Target.City = MyJson.Deserialize<int[]>(row[MaterialTargeting.City]);
                    item.Target.BusinessIds = MyJson.Deserialize<List<long>>(row[MaterialTargeting.BusinessIds]);
                    // As with plans, an empty LocationType is kept as null rather than 0.
                    if (string.IsNullOrEmpty(row[MaterialTargeting.LocationType].ToString()))
                    {
                        item.Target.LocationType = null;
                    }
                    else
                    {
                        item.Target.LocationType = (global::QuaveNor.ELocationType)MyConvert.ToInt(row[MaterialTargeting.LocationType], 0);
                    }
                    item.Target.AndroidOsv = (EAndroidVersion)MyConvert.ToInt(row[MaterialTargeting.AndroidOsv], 0);
                    item.Target.IosOsv = (global::QuaveNor.EIosVersion)MyConvert.ToInt(row[MaterialTargeting.IosOsv], 0);
                    item.Target.Platform = MyJson.Deserialize<List<int>>(row[MaterialTargeting.Platform])?.Select(s => (global::QuaveNor.EPlatformType)s).ToList();
                    item.Target.Gender = (global::QuaveNor.EGender)MyConvert.ToInt(row[MaterialTargeting.Gender], 0);
                    item.Target.Age = MyJson.Deserialize<List<int>>(row[MaterialTargeting.Age])?.Select(s => (EAge)s).ToList();
                    item.Target.Carrier = MyJson.Deserialize<List<int>>(row[MaterialTargeting.Carrier])?.Select(s => (ECarrierType)s).ToList();
                    item.Target.Ac = MyJson.Deserialize<List<int>>(row[MaterialTargeting.Ac])?.Select(s => (global::QuaveNor.ENetType)s).ToList();
                    item.Target.DeviceBrand = MyJson.Deserialize<List<int>>(row[MaterialTargeting.DeviceBrand])?.Select(s => (EDeviceBrand)s).ToList();
                    item.Target.ArticleCategory = MyJson.Deserialize<List<int>>(row[MaterialTargeting.ArticleCategory])?.Select(s => (EArticleCategory)s).ToList();
                    item.Target.ActivateType = MyJson.Deserialize<List<int>>(row[MaterialTargeting.ActivateType])?.Select(s => (EFirstActive)s).ToList();
                    // An empty value still ends up as 0, because ToInt supplies 0 before the
                    // nullable cast.
                    item.Target.SuperiorPopularityType = (global::QuaveNor.EMediaAudience?)MyConvert.ToInt(row[MaterialTargeting.SuperiorPopularityType], 0);
                    item.Target.DeviceType = MyJson.Deserialize<List<int>>(row[MaterialTargeting.DeviceType])?.Select(s => (EDeviceType)s).ToList();
                    item.Target.LaunchPrice = MyJson.Deserialize<List<int>>(row[MaterialTargeting.LaunchPrice]);



                    item.Target.InterestActionMode = (EActionInterestType)MyConvert.ToInt(row[MaterialTargeting.InterestActionMode], 0);
                    item.Target.Actions.ActionCategories = MyJson.Deserialize<List<long>>(row[MaterialTargeting.ActionCategories]);
                    item.Target.Actions.ActionDays = MyConvert.ToInt(row[MaterialTargeting.ActionDays], 0);
                    item.Target.Actions.ActionScene = MyJson.Deserialize<List<int>>(row[MaterialTargeting.ActionScene])?.Select(s => (EActionScene)s).ToList();
                    item.Target.Actions.ActionWords = MyJson.Deserialize<List<long>>(row[MaterialTargeting.ActionWords]);
                    item.Target.InterestCategories = MyJson.Deserialize<List<long>>(row[MaterialTargeting.InterestCategories]);
                    item.Target.InterestWords = MyJson.Deserialize<List<long>>(row[MaterialTargeting.InterestWords]);

                    // The interest-only modes reset Actions here too, so package action data is
                    // dropped for them.
                    if (item.Target.InterestActionMode == EActionInterestType.AND兴趣交集 ||
                        item.Target.InterestActionMode == EActionInterestType.OR兴趣并集)
                    {
                        item.Target.Actions = new ActionItem();
                    }

                    // This is the last field mapped for packages; no Aweme fields are set.
                    item.Target.AutoExtendEnabled = MyConvert.ToInt(row[MaterialTargeting.AutoExtendEnabled], 0);
                    targets.Add(item);
                }
                return items;
            }
            catch (Exception ex)
            {
                // A mapping failure is logged, and null lets GetValue skip this package.
                LogHelper.Error("转换异常", ex);
                return null;
            }
        }
    }
}
