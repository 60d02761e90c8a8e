/*
 * Builds a popup that lets the user pick targeting audiences, either from ad groups in an account
 * → plan → group tree or from target packages listed in a grid. It returns the chosen audiences as
 * a list of AtpFeedInfo. The constructor calls SetValue, which fills the tree box MyJwUnionBox and
 * the grid DataGrid_Target from BGroup queries for every account in the supplied dictionary.
 * GetValue later reads what is selected in JwUnionBoxList_0, MyJwUnionBox and DataGrid_Target, and
 * loads the stored audience columns for each selection through BGroup. ResultFilter is the hook
 * that hands GetValue's result back to the popup's caller.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls {
    /// <summary>
    /// ModuleTargetSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTargetSelect : UserControlPopup, IResultFilter<List<AtpFeedInfo>> {
        private List<KeyValueUnionItem> unionItems=new List<KeyValueUnionItem>();
        private List<BatchAddRuleTargetGridItem> ruleTargetItems=new List<BatchAddRuleTargetGridItem>();
        private BatchAddRuleTargetGridItem ruleTargetItem=new BatchAddRuleTargetGridItem();

        /// <summary>
        /// Collects every AtpFeedInfo built by GetValue; the same list object is what the success
        /// result wraps.
        /// </summary>
        private List<AtpFeedInfo> feedInfos=new List<AtpFeedInfo>();
        /// <summary>
        /// Scratch slot that GetValue reassigns to a fresh AtpFeedInfo for each selected group or
        /// package before filling its Audience.
        /// </summary>
        private AtpFeedInfo currentFeedInfo=new AtpFeedInfo();
        /// <summary>
        /// Set from objType in SetValue, the same value passed to the plan and target-package
        /// queries.
        /// </summary>
        public int ObjectiveType;
        private string Caption { get; set; }
        private List<int> FeedTypes { get; set; }
        private int PlatformType { get; set; }

        /// <summary>
        /// Backing field for Result; only this class can replace it, because the property setter is
        /// private.
        /// </summary>
        private Result<List<AtpFeedInfo>> result=new Result<List<AtpFeedInfo>>();
        public Result<List<AtpFeedInfo>> Result {
            get { return result; }
            private set { result = value; }
        }


        /// <summary>
        /// accDic maps account ids to display names, and each account becomes a top-level tree node
        /// and a source of grid rows; ftype limits which target packages SelectTar returns.
        /// </summary>
        public ModuleTargetSelect(Dictionary<long,string> accDic,int objType, EOptTarget eOpt, List<int> ftype) {
            // FeedTypes must be assigned before SetValue runs, because SetValue passes it to
            // SelectTar.
            FeedTypes = (ftype);
            // The named controls (MyJwUnionBox, DataGrid_Target, JwUnionBoxList_0) exist only
            // after InitializeComponent, so SetValue has to come after it.
            InitializeComponent();
            SetValue(accDic,objType, eOpt);
        }

        /// <summary>
        /// Takes the group branch when any item is selected at level 2 of MyJwUnionBox, and the
        /// package branch otherwise; each branch queries BGroup once per selected item.
        /// </summary>
        public Result<List<AtpFeedInfo>> GetValue() {
            // The loop overwrites accountId on every pass, so it ends as the key of the last
            // selected item, for example 102 when keys 101 and 102 are selected in that order;
            // with nothing selected it stays 0.
            IList cheks = JwUnionBoxList_0.SelectedItems;
            long accountId = 0;
            foreach (var item in cheks) {
                accountId = MyConvert.ToLong((item as JwUnionBoxItem).Key, 0L);
            }
            // As with the account loop, planId keeps only the key of the last item returned by
            // GetSelectedItems(2), and every query in the group branch below uses that one value.
            List<KeyValueUnionItem> planCheks = MyJwUnionBox.GetSelectedItems(2);
            long planId = 0;
            foreach (var item in planCheks) {
                planId = MyConvert.ToLong(item?.Key, 0L);
            }
            // An empty selection at this level means the user picked target packages in the grid
            // instead, so the else branch reads DataGrid_Target.
            if (planCheks.Count > 0) {//组
                foreach (var item in planCheks) {
                    // Only GroupName is set from the tree item; the audience is filled below only
                    // if the query returns data.
                    currentFeedInfo = new AtpFeedInfo {
                        GroupName = item.Value
                    };
                    // Asks BGroup for the group and audience columns listed here and keeps just
                    // the first returned row via FirstOrDefault.
                    DataReaderItem row = Prilarix.Baidu.Feed.Bll.BGroup.SelectTarget(9, accountId, planId, BaiduFeed.GroupList.GroupId, BaiduFeed.GroupList.GroupName,
                        BaiduFeed.MaterialAudience.Age,
                        BaiduFeed.MaterialAudience.AndroidVersion,
                        BaiduFeed.MaterialAudience.App,
                        BaiduFeed.MaterialAudience.ArticleType,
                        BaiduFeed.MaterialAudience.AutoExpansion,
                        BaiduFeed.MaterialAudience.BizArea,
                        BaiduFeed.MaterialAudience.Crowd,
                        BaiduFeed.MaterialAudience.CustomAge,
                        BaiduFeed.MaterialAudience.CustomArea,
                        BaiduFeed.MaterialAudience.CustomMediaPackage,
                        BaiduFeed.MaterialAudience.DeeplinkOnly,
                        BaiduFeed.MaterialAudience.Device,
                        BaiduFeed.MaterialAudience.Education,
                        BaiduFeed.MaterialAudience.ExcludeCrowd,
                        BaiduFeed.MaterialAudience.IntentIntension,
                        BaiduFeed.MaterialAudience.IntentTag,
                        BaiduFeed.MaterialAudience.IosVersion,
                        BaiduFeed.MaterialAudience.Keywords,
                        BaiduFeed.MaterialAudience.KeywordsExtend,
                        BaiduFeed.MaterialAudience.LifeStage,
                        BaiduFeed.MaterialAudience.MediaBindType,
                        BaiduFeed.MaterialAudience.MediaCategories,
                        BaiduFeed.MaterialAudience.MediaCategoriesBindType,
                        BaiduFeed.MaterialAudience.Mediaids,
                        BaiduFeed.MaterialAudience.MediaidsBindType,
                        BaiduFeed.MaterialAudience.MediaPackage,
                        BaiduFeed.MaterialAudience.Net,
                        BaiduFeed.MaterialAudience.NewInterests,
                        BaiduFeed.MaterialAudience.Place,
                        BaiduFeed.MaterialAudience.Region,
                        BaiduFeed.MaterialAudience.Sex,
                        BaiduFeed.MaterialAudience.TargetMd5,
                        BaiduFeed.MaterialAudience.Useractiontype,
                        BaiduFeed.MaterialAudiencePackage.Subject,
                        BaiduFeed.MaterialAudiencePackage.AtpFeedDesc,
                        BaiduFeed.MaterialAudiencePackage.AtpFeedId,
                        BaiduFeed.MaterialAudiencePackage.AtpFeedName,
                        BaiduFeed.MaterialAudiencePackage.CampaignType,
                        BaiduFeed.MaterialAudiencePackage.Ftypes,
                        BaiduFeed.MaterialAudiencePackage.Objective,
                        BaiduFeed.MaterialAudiencePackage.Producttypes,
                        BaiduFeed.MaterialAudiencePackage.RelatedAdgroupFeeds,
                        BaiduFeed.MaterialAudience.AndroidBrands,
                        BaiduFeed.MaterialAudience.MobilePhonePrice,
                        BaiduFeed.MaterialAudience.ExcludeTrans,
                        BaiduFeed.MaterialAudience.ExcludeTransFilterTime).FirstOrDefault();
                    // A row whose Data is null adds nothing to feedInfos, so a selected group with
                    // no stored audience leaves no entry at all.
                    if (row.Data != null) {
                        // List-like columns are stored as JSON text and deserialized into arrays
                        // or objects. Flag-like columns go through MyConvert.ToInt with 0 as the
                        // fallback argument. CustomAge is copied as a string, and Net, Sex,
                        // ExcludeTrans and ExcludeTransFilterTime are cast to int? so they can
                        // stay null.
                        currentFeedInfo.Audience = new AudienceType {
                            Age = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Age]),
                            AndroidVersion = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.AndroidVersion]),
                            App = MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.App>((string)row[BaiduFeed.MaterialAudience.App]),
                            ArticleType = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.ArticleType]),
                            AutoExpansion = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.AutoExpansion], 0),
                            BizArea = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.BizArea]),
                            Crowd = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Crowd]),
                            CustomAge = (string)row[BaiduFeed.MaterialAudience.CustomAge],
                            CustomArea = MyJson.Deserialize<CustomArea[]>((string)row[BaiduFeed.MaterialAudience.CustomArea]),
                            CustomMediaPackage = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.CustomMediaPackage]),
                            DeeplinkOnly = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.DeeplinkOnly], 0),
                            Device = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Device]),
                            Education = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Education]),
                            ExcludeCrowd = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.ExcludeCrowd]),
                            IntentIntension = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.IntentIntension], 0),
                            IntentTag = MyJson.Deserialize<IntentTag[]>((string)row[BaiduFeed.MaterialAudience.IntentTag]),
                            IosVersion = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.IosVersion]),
                            Keywords = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Keywords]),
                            KeywordsExtend = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.KeywordsExtend], 0),
                            LifeStage = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.LifeStage]),
                            MediaBindType = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.MediaBindType], 0),
                            MediaCategories = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.MediaCategories]),
                            MediaCategoriesBindType = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.MediaCategoriesBindType], 0),
                            Mediaids = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Mediaids]),
                            MediaidsBindType = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.MediaidsBindType], 0),
                            MediaPackage = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.MediaPackage]),
                            Net = (int?)row[BaiduFeed.MaterialAudience.Net],
                            NewInterests = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.NewInterests]),
                            Place = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Place]),
                            Region = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Region]),
                            Sex = (int?)row[BaiduFeed.MaterialAudience.Sex],
                            ExcludeTrans = (int?)row[BaiduFeed.MaterialAudience.ExcludeTrans],
                            ExcludeTransFilterTime = (int?)row[BaiduFeed.MaterialAudience.ExcludeTransFilterTime],
                            AndroidBrands = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.AndroidBrands]),
                            MobilePhonePrice = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.MobilePhonePrice]),
                            Useractiontype = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Useractiontype])
                        };
                        // Added inside the Data check, so the list grows by one per group that
                        // returned data.
                        feedInfos.Add(currentFeedInfo);
                    }
                }
            } else {//目标修改
                // Package branch: each row the user ticked in DataGrid_Target becomes one
                // AtpFeedInfo.
                var items = DataGrid_Target.GetSelectedDataList<ModuleTargetSelectItem>();
                foreach (var item in items) {
                    // Count is parsed from coverageSize with 0L as the fallback, so a missing or
                    // non-numeric size gives 0.
                    currentFeedInfo = new AtpFeedInfo {
                        AtpFeedName = item.Name,
                        Count = MyConvert.ToLong(item.coverageSize, 0L)
                    };
                    // The package id from the grid row is the key the audience query filters on,
                    // together with the account id from JwUnionBoxList_0.
                    long idx = item.TargetpackageId;
                    // This query can yield any number of rows, and the loop body runs once per
                    // row.
                    foreach (var row in Prilarix.Baidu.Feed.Bll.BGroup.SelectTargets(9, accountId,
                        idx,
                        BaiduFeed.MaterialAudience.TargetMd5,
                        BaiduFeed.MaterialAudience.Age,
                        BaiduFeed.MaterialAudience.AndroidVersion,
                        BaiduFeed.MaterialAudience.App,
                        BaiduFeed.MaterialAudience.ArticleType,
                        BaiduFeed.MaterialAudience.AutoExpansion,
                        BaiduFeed.MaterialAudience.BizArea,
                        BaiduFeed.MaterialAudience.Crowd,
                        BaiduFeed.MaterialAudience.CustomAge,
                        BaiduFeed.MaterialAudience.CustomArea,
                        BaiduFeed.MaterialAudience.CustomMediaPackage,
                        BaiduFeed.MaterialAudience.DeeplinkOnly,
                        BaiduFeed.MaterialAudience.Device,
                        BaiduFeed.MaterialAudience.Education,
                        BaiduFeed.MaterialAudience.ExcludeCrowd,
                        BaiduFeed.MaterialAudience.IntentIntension,
                        BaiduFeed.MaterialAudience.IntentTag,
                        BaiduFeed.MaterialAudience.IosVersion,
                        BaiduFeed.MaterialAudience.Keywords,
                        BaiduFeed.MaterialAudience.KeywordsExtend,
                        BaiduFeed.MaterialAudience.LifeStage,
                        BaiduFeed.MaterialAudience.MediaBindType,
                        BaiduFeed.MaterialAudience.MediaCategories,
                        BaiduFeed.MaterialAudience.MediaCategoriesBindType,
                        BaiduFeed.MaterialAudience.Mediaids,
                        BaiduFeed.MaterialAudience.MediaidsBindType,
                        BaiduFeed.MaterialAudience.MediaPackage,
                        BaiduFeed.MaterialAudience.Net,
                        BaiduFeed.MaterialAudience.NewInterests,
                        BaiduFeed.MaterialAudience.Place,
                        BaiduFeed.MaterialAudience.Region,
                        BaiduFeed.MaterialAudience.Sex,
                        BaiduFeed.MaterialAudiencePackage.AtpFeedId,
                        BaiduFeed.MaterialAudiencePackage.AtpFeedName,
                        BaiduFeed.MaterialAudiencePackage.TargetMd5,
                        BaiduFeed.MaterialAudience.ExcludeTrans,
                        BaiduFeed.MaterialAudience.AndroidBrands,
                        BaiduFeed.MaterialAudience.MobilePhonePrice
                    )) {
                        // Builds the audience with the same column mapping as the group branch,
                        // except that Useractiontype is not read here.
                        AudienceType audience = new AudienceType {
                            Age = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Age]),
                            AndroidVersion = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.AndroidVersion]),
                            App = MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.App>((string)row[BaiduFeed.MaterialAudience.App]),
                            ArticleType = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.ArticleType]),
                            AutoExpansion = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.AutoExpansion], 0),
                            BizArea = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.BizArea]),
                            Crowd = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Crowd]),
                            CustomAge = (string)row[BaiduFeed.MaterialAudience.CustomAge],
                            CustomArea = MyJson.Deserialize<CustomArea[]>((string)row[BaiduFeed.MaterialAudience.CustomArea]),
                            CustomMediaPackage = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.CustomMediaPackage]),
                            DeeplinkOnly = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.DeeplinkOnly], 0),
                            Device = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Device]),
                            Education = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Education]),
                            ExcludeCrowd = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.ExcludeCrowd]),
                            IntentIntension = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.IntentIntension], 0),
                            IntentTag = MyJson.Deserialize<IntentTag[]>((string)row[BaiduFeed.MaterialAudience.IntentTag]),
                            IosVersion = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.IosVersion]),
                            Keywords = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Keywords]),
                            KeywordsExtend = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.KeywordsExtend], 0),
                            LifeStage = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.LifeStage]),
                            MediaBindType = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.MediaBindType], 0),
                            MediaCategories = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.MediaCategories]),
                            MediaCategoriesBindType = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.MediaCategoriesBindType], 0),
                            Mediaids = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Mediaids]),
                            MediaidsBindType = MyConvert.ToInt((string)row[BaiduFeed.MaterialAudience.MediaidsBindType], 0),
                            MediaPackage = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.MediaPackage]),
                            Net = (int?)row[BaiduFeed.MaterialAudience.Net],
                            NewInterests = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.NewInterests]),
                            Place = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Place]),
                            Region = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.Region]),
                            Sex = (int?)row[BaiduFeed.MaterialAudience.Sex],
                            ExcludeTrans = (int?)row[BaiduFeed.MaterialAudience.ExcludeTrans],
                            ExcludeTransFilterTime = (int?)row[BaiduFeed.MaterialAudience.ExcludeTransFilterTime],
                            AndroidBrands = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.AndroidBrands]),
                            MobilePhonePrice = MyJson.Deserialize<string[]>((string)row[BaiduFeed.MaterialAudience.MobilePhonePrice])
                        };
                        // Each pass replaces currentFeedInfo.Audience with a copy of the row's
                        // values, so with three returned rows the audience from the third row is
                        // the one kept.
                        currentFeedInfo.Audience = new AudienceType {
                            Age = audience.Age,
                            AndroidVersion = audience.AndroidVersion,
                            App = audience.App,
                            ArticleType = audience.ArticleType,
                            AutoExpansion = audience.AutoExpansion,
                            BizArea = audience.BizArea,
                            Crowd = audience.Crowd,
                            CustomAge = audience.CustomAge,
                            CustomArea = audience.CustomArea,
                            CustomMediaPackage = audience.CustomMediaPackage,
                            DeeplinkOnly = audience.DeeplinkOnly,
                            Device = audience.Device,
                            Education = audience.Education,
                            ExcludeCrowd = audience.ExcludeCrowd,
                            IntentIntension = audience.IntentIntension,
                            IntentTag = audience.IntentTag,
                            IosVersion = audience.IosVersion,
                            Keywords = audience.Keywords,
                            KeywordsExtend = audience.KeywordsExtend,
                            LifeStage = audience.LifeStage,
                            MediaBindType = audience.MediaBindType,
                            MediaCategories = audience.MediaCategories,
                            MediaCategoriesBindType = audience.MediaCategoriesBindType,
                            Mediaids = audience.Mediaids,
                            MediaidsBindType = audience.MediaidsBindType,
                            MediaPackage = audience.MediaPackage,
                            Net = audience.Net,
                            NewInterests = audience.NewInterests,
                            Place = audience.Place,
                            Region = audience.Region,
                            Sex = audience.Sex,
                            ExcludeTrans = audience.ExcludeTrans,
                            ExcludeTransFilterTime = audience.ExcludeTransFilterTime,
                            AndroidBrands = audience.AndroidBrands,
                            MobilePhonePrice = audience.MobilePhonePrice
                        };
                    }
                    // Added after the row loop whether or not any row came back, so every ticked
                    // package yields exactly one entry, and its Audience is untouched when the
                    // query returns nothing.
                    feedInfos.Add(currentFeedInfo);
                }
            }
            // The success result wraps the feedInfos field itself.
            return Result.Success(feedInfos);

        }

        /// <summary>
        /// Builds the tree as a flat list of KeyValueUnionItem, where the third constructor
        /// argument names the parent key, and then loads the grid with the target packages of every
        /// account.
        /// </summary>
        public void SetValue(Dictionary<long, string> accDic,int objType, EOptTarget eOpt) {
            // A new list replaces the old one, and LoadTargetItems reads the field each time it is
            // called, so grid reloads see this list.
            targetItems = new List<ModuleTargetSelectItem>();
            this.ObjectiveType = objType;
            // Accounts go in first with a null parent, which makes them the root nodes that plans
            // refer to by the account key's string form.
            unionItems.AddRange(accDic.Select(a => new KeyValueUnionItem(a.Key, a.Value, null, null)));
            foreach (var item in accDic) {

                // The group query returns one row per group, so a plan with several groups
                // repeats; this set is new for each account, so each plan node is added once per
                // account.
                var g = new HashSet<long>();

                // Each row carries both plan and group columns, so a single pass builds two tree
                // levels.
                foreach (var plan in Prilarix.Baidu.Feed.Bll.BGroup.SelectListGroupPlan(9, item.Key, objType)) {
                    long plan_id = (long)plan[BaiduFeed.PlanList.PlanId];
                    // For example, rows (plan 5, group 50) and (plan 5, group 51) add plan 5 once
                    // under the account and then both groups under "5".
                    if (!g.Contains(plan_id)) {
                        g.Add(plan_id);
                        unionItems.Add(new KeyValueUnionItem(plan_id, (string)plan[BaiduFeed.PlanList.PlanName], item.Key.ToString(),Tag= item));
                    }

                    // Group nodes use string keys and take plan_id as text for their parent,
                    // matching the plan node's key; this runs for every row, including the one
                    // that first added the plan.
                    unionItems.Add(new KeyValueUnionItem(plan[BaiduFeed.GroupList.GroupId].ToString(), plan[BaiduFeed.GroupList.GroupName].ToString(), plan_id.ToString(), null));

                }

            }
            // The tree is bound only after every account's plans and groups are in unionItems.
            MyJwUnionBox.SetDataSource(unionItems);
            foreach (var acc in accDic) {
                // Loads only the id, name, feed-type and subject columns for the account's
                // packages, filtered by objType and the FeedTypes given to the constructor.
                var targets = Prilarix.Baidu.Feed.Bll.BGroup.SelectTar(9, acc.Key, objType,
                    new SqlColumn[] {
                        BaiduFeed.MaterialAudiencePackage.AtpFeedId,
                        BaiduFeed.MaterialAudiencePackage.AtpFeedName,
                        BaiduFeed.MaterialAudiencePackage.Ftypes,
                        BaiduFeed.MaterialAudiencePackage.Subject
                    }
                    ,FeedTypes
                );
                // Only the package id and name are copied into grid rows; packages from every
                // account go into one list with no account marker.
                targetItems.AddRange(targets.Select(b => new ModuleTargetSelectItem {
                    TargetpackageId = (long)b[BaiduFeed.MaterialAudiencePackage.AtpFeedId],
                    Name = (string)b[BaiduFeed.MaterialAudiencePackage.AtpFeedName]
                }));
            }
            // Binding the grid after the loop shows packages from all accounts at once.
            DataGrid_Target.SetDataSource(targetItems);
            // Gives the grid a delegate so it can fetch rows again later without another query.
            this.DataGrid_Target.LoadDataSource = LoadTargetItems;
        }

        /// <summary>
        /// Grid rows for the target packages; SetValue replaces this list, and LoadTargetItems
        /// exposes it.
        /// </summary>
        private List<ModuleTargetSelectItem> targetItems=new List<ModuleTargetSelectItem>();
        /// <summary>
        /// Returns a new array copy, so the grid cannot change targetItems through what it
        /// receives.
        /// </summary>
        private ModuleTargetSelectItem[] LoadTargetItems() {
            return targetItems.ToArray();
        }
        

        public void SetValue(List<AtpFeedInfo> datas) {
            
        }
        /// <summary>
        /// The popup's result hook; it runs the full selection read and database lookups in
        /// GetValue every time it is called.
        /// </summary>
        public override IResult ResultFilter() {
            return GetValue();
        }





    }
}
