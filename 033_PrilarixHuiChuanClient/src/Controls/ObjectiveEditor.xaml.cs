/*
 * Edits the purchase objective of one plan for one account: an account combo box, an objective
 * type (direct visit, app download or app URL), a link or app module, a conversion selector,
 * tracking parameters and a switch. SetValue loads the controls from the first PlanEdit it is
 * given. GetValue runs GetObjectives to validate the controls and build the objectives, then wraps
 * them in a single PlanEdit inside a SelectedIndex. The selection handlers keep accountId and
 * objectiveType current and push them to the child modules. SetValue stores ConvertType0 and
 * ConvertMaterialID, and GetObjectives writes them into every objective unless the conversion
 * selector overrides them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using System.Windows.Controls.Primitives;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Bll;
using EState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 购买目标
    /// </summary>
    public partial class ObjectiveEditor : IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// 帐号集合
        /// </summary>
        private List<KeyValueItem> items = new List<KeyValueItem>();
        /// <summary>
        /// 账号Id
        /// </summary>
        private long accountId;
        /// <summary>
        /// 购买目标类型
        /// </summary>
        private EObjectiveType objectiveType = EObjectiveType.DirectVisit;
        /// <summary>
        /// 优化目标
        /// </summary>
        private EOptTarget optTarget = EOptTarget.Conversion;
        /// <summary>
        /// 竞价类型
        /// </summary>
        private BidType bidType = new BidType();

        private Dictionary<string, Result<List<SelectedIndex<PlanEdit>>>> results = new Dictionary<string, Result<List<SelectedIndex<PlanEdit>>>>();

        /// <summary>
        /// Handlers are attached only after InitializeComponent, because the named controls exist
        /// only once it has run.
        /// </summary>
        public ObjectiveEditor()
        {
            InitializeComponent();

            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            // A link type chosen inside the object link module is forwarded to the conversion
            // selector through JwGroupBox_ObjectLink_Selected.
            ModuleObjectLink.JwGroupBox_ObjectLink.Selected += JwGroupBox_ObjectLink_Selected;
        }

        /// <summary>
        /// 计划Id
        /// </summary>
        private long? PlanId
        {
            // Stays null until SetValue copies the plan's PlanId into planId.
            get
            {
                return planId;
            }
        }
        /// <summary>
        /// 账户
        /// </summary>
        /// <returns></returns>
        private List<long> GetAccIds()
        {
            // Each selected key is converted with MyConvert.ToLong, in selection order; with no
            // selection the list is empty.
            var items = JwComboBox_Account.GetSelectedKvItems(); 
            List<long> targetids = new List<long>();
            foreach (var item in items)
            {
                targetids.Add(MyConvert.ToLong(item.Key));
            }
            return targetids;
        }

        /// <summary>
        /// 设置码量账户
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list returns at once, so the combo box keeps whatever data source it
            // already had.
            if (items == null || items.Count <= 0) return;
            var data = new List<JwComboBoxItem>();
            foreach (var item in items)
            {
                // The KeyValueItem goes into Tag because the selection handler reads the account
                // id back from Tag.Key, not from the combo item itself.
                var kv = new KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                };
                // Content shows the id followed by the name in brackets, for example "123(Shop)".
                var cbItem = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                    Content = string.Format("{0}({1})", item.Aid, item.AName),
                    Tag = kv
                };
                data.Add(cbItem);
            }

            JwComboBox_Account.SetDataSource(data);
            // Selecting the first entry can raise SelectionChanged, and that handler is where
            // accountId is set; SetValue then relies on accountId for its database and site
            // lookups.
            JwComboBox_Account.SelectedIndex = 0;
        }

        private void JwGroupBox_ObjectLink_Selected(KeyValueItem obj)
        {
            // The link type key becomes the single element of the array handed to the conversion
            // selector.
            UpdateConvert_Convert.SetLinkType(new int[] { MyConvert.ToInt(obj.Key) });
        }

        /// <summary>
        /// 当前选中账户改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change with no added item, such as a cleared selection, is ignored, so accountId
            // keeps its previous value.
            if (e.AddedItems.Count > 0)
            {
                var content = e.AddedItems[0] as JwComboBoxItem;
                if (content != null)
                {
                    var kv = content.Tag as KeyValueItem;
                    if (kv != null)
                    {
                        // Choosing the account that is already current returns early, so the child
                        // modules are not rebound for nothing.
                        if (Convert.ToInt64(kv.Key) == accountId) return;
                        accountId = Convert.ToInt64(kv.Key);
                        // The conversion list is rebound for the new account first, then
                        // TargetEvent is told of the new account, optimisation target and
                        // objective type, and last the link module gets the account id.
                        UpdateConvert_Convert.DataBinding(accountId);
                        TargetEvent.ConditionChanged(accountId, optTarget, objectiveType);
                        ModuleObjectLink.SetAccountId(accountId);
                    }
                }
            }
        }

        /// <summary>
        /// 购买目标类型切换事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            var type = Convert.ToInt32(obj.Key);
            // Choosing the type that is already current returns early and skips the visibility
            // changes and notifications.
            if ((int)objectiveType == type) return;
            objectiveType = (EObjectiveType)type;
            // Both app types hide the link box and show the app module, which receives the account
            // and type; every other type does the reverse.
            if (objectiveType == EObjectiveType.AppDownload || objectiveType == EObjectiveType.AppURL)
            {
                JwGroupBox_ObjectLink.Visibility = Visibility.Collapsed;
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.SetAccId(accountId, objectiveType);
            }
            else
            {
                JwGroupBox_ObjectLink.Visibility = Visibility.Visible;
                ModuleAndroidIOSApp_ObjectSet.Visibility = Visibility.Collapsed;
            }

            TargetEvent.ConditionChanged(accountId, optTarget, objectiveType);
            // For app types the conversion selector gets link type 2; for direct visit it gets
            // whatever key is selected in the link module.
            int type0 = 2;
            if (objectiveType == EObjectiveType.DirectVisit)
            {
                type0 = ModuleObjectLink.JwGroupBox_ObjectLink.GetSelectedKey<int>();
            }
            UpdateConvert_Convert.SetLinkType(new int[] { type0 });
        }

        /// <summary>
        /// GetValue and GetObjectives both return through this one instance's Fail or Success
        /// calls.
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();
        /// <summary>
        /// Entry point for IResultFilter; it only delegates to GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            // The click is tracked on every call, before any check, so failed attempts are tracked
            // too.
            TrackingManager.ClickAsync(ETrackCode.Edit_ToolBar, 1014001, "设置购买目标", "0");
            try
            {
                // Fails before anything else when no account is selected.
                if (JwComboBox_Account.SelectedItem == null) return this.Result.Fail("没有选择账户，请重试");
                ModulePlanEditItem item = new ModulePlanEditItem();
                // GetObjectives sets only Objectives, TrackArgs and enableAnxt on item; the other
                // fields copied below keep whatever the new ModulePlanEditItem holds.
                var state = GetObjectives(out item);
                // A failed objective result is returned unchanged, with its own message.
                if (state.State != EState.OK) return state;
                // Builds one PlanEdit with Index 0 and one bid; the null-conditional keeps
                // Targetings null when item has none.
                var data = new PlanEdit
                {
                    Bids = new BidType[1] { item.BidType },
                    Budget = item.Budget,
                    ChargeType = item.ChargeType,
                    Delivery = item.Delivery,
                    EnableAnxt = item.enableAnxt,
                    Index = 0,
                    Objectives = item.Objectives.ToArray(),
                    OptTarget = item.OptTarget,
                    Paused = item.Paused,
                    Schedule = item.Schedule,
                    Targetings = item.Targetings?.ToArray(),
                    TrackArgs = item.TrackArgs,
                    Type = item.Type
                };
                // The single PlanEdit is wrapped with the constant 8 and the current accountId,
                // and that SelectedIndex is the only element of the success list.
                var data0 = new SelectedIndex<PlanEdit>(8, accountId, new List<PlanEdit>() { data });
                return this.Result.Success(new List<SelectedIndex<PlanEdit>>() { data0 });

            }
            catch (Exception e)
            {
                // Any exception is logged and reported as a generic data format failure instead of
                // escaping to the caller.
                LogHelper.ImgInfo.Error("ObjectiveViw.GetValue()", e);
                return this.Result.Fail("数据格式错误，请检查数据");
            }
        }
        /// <summary>
        /// 计划Id
        /// </summary>
        private long? planId;
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            // Expects at least one SelectedIndex holding at least one PlanEdit; an empty list
            // throws, is caught and logged, and leaves the controls as they were.
            try
            {
                var entity = data[0].keys[0];
                // DelayPlay selects index 1 and RealTime index 2; any other mode leaves the
                // current delivery mode selection alone.
                if (data[0].keys[0].DeliveryMode == EDeliveryMode.DelayPlay)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 1;
                }
                else if (data[0].keys[0].DeliveryMode == EDeliveryMode.RealTime)
                {
                    JwGroupBox_DeliveryMode.SelectedIndex = 2;
                }

                // Index 1 hides the tracking parameters and the switch box; any other index shows
                // both.
                var index = JwGroupBox_DeliveryMode.SelectedIndex;
                if (index.Equals(1))
                {
                    JwGroupBox_TrackParameters.Visibility = Visibility.Collapsed;
                    JwGroupBox_EnableAnxt.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_TrackParameters.Visibility = Visibility.Visible;
                    JwGroupBox_EnableAnxt.Visibility = Visibility.Visible;
                }

                entity = data[0].keys[0];
                planId = entity.PlanId;
                // A plan with no Type is shown as DirectVisit.
                var type = entity.Type ?? EObjectiveType.DirectVisit;
                // Selecting by key can raise JwGroupBox_Type_Selected, which updates objectiveType
                // and the link or app visibility.
                JwGroupBox_Type.SetSelectedByKey(((int)type).ToString());
                JwButtonSwitch_EnableAnxt.IsChecked = entity.EnableAnxt == true ? true : false;
                // The switch box is disabled when the switch is already on or the optimisation
                // target is not Conversion; nothing here enables it again.
                if (entity.EnableAnxt == true || entity.OptTarget != EOptTarget.Conversion)
                {
                    JwGroupBox_EnableAnxt.IsEnabled = false;
                }
                // Only the first objective is loaded; a plan with no objectives throws here and
                // the rest of SetValue is skipped.
                var obj0 = entity.Objectives[0];
                // Null app, package and site keys are passed as 0, and the app module receives
                // false as its second argument.
                ModuleAndroidIOSApp_ObjectSet.SetValue(new ModuleAndroidIOSAppItem
                {
                    appKey = obj0.AppKey ?? 0,
                    appName = obj0.AppName,
                    downloadUrl = obj0.DownloadUrl,
                    ObjectiveType = type,
                    packageKey = obj0.PackageKey ?? 0,
                    packageName = obj0.PackageName,
                    schemeUrl = obj0.SchemeUrl,
                    siteId = obj0.SiteId ?? 0,
                    targeturl = obj0.TargetUrl,
                    appLogo = obj0.AppLogo,
                    developer = obj0.Developer,
                    permission = obj0.Permission,
                    privacy = obj0.Privacy,
                    updateTime = obj0.UpdateTime,
                    versionName = obj0.VersionName
                }, false);

                // Key uses PlanId.Value, which throws when PlanId is null; Tag starts as the
                // target URL and is replaced by the first site page when the site has any.
                var kv = new KeyValueItem
                {
                    Key = entity.PlanId.Value.ToString(),
                    Value = entity.PlanName,
                    Tag = entity.Objectives[0].TargetUrl,
                };
                if (entity.Objectives[0].SiteId.HasValue)
                {
                    var pages = DataHelper.GetSitePages(accountId, entity.Objectives[0].SiteId.Value);
                    if (pages.Count > 0)
                    {
                        kv.Tag = pages[0];
                    }
                }
                // LinkType 1 when the objective has a SiteId and 0 otherwise, matching
                // GetObjectives, which reads LinkDic for 0 and JfSiteDic for anything else.
                ModuleObjectLink.SetValue(new ModuleObjectLinkItem
                {
                    LinkType = entity.Objectives[0].SiteId.HasValue ? 1 : 0,
                    Value = new List<KeyValueItem>() { kv }
                });
                ModuleObjectLink.SetAccountId(accountId);
                var kvConvert = new KeyValueItem();
                // Kept as the defaults that GetObjectives writes into every objective it builds.
                ConvertType0 = entity.Objectives[0].ConvertType;
                ConvertMaterialID = entity.Objectives[0].AdConvertId;
                // Picks the conversion selector value: a site plan gets key -2 with the convert
                // type as text, ConvertType 0 gets key 0, a positive AdConvertId is looked up, and
                // a null or non-positive AdConvertId gets key -1.
                if (entity.Objectives[0].SiteId.HasValue)
                {
                    kvConvert = new KeyValueItem(-2, entity.Objectives[0].ConvertType == null ? "" : entity.Objectives[0].ConvertType.ToString());
                }
                else
                {
                    if (entity.Objectives[0].ConvertType == 0)
                    {
                        kvConvert = new KeyValueItem(0, "");
                    }
                    else
                    {
                        if (entity.Objectives[0].AdConvertId != null)
                        {
                            if (entity.Objectives[0].AdConvertId > 0)
                            {
                                var vvv = BAdConvert.GetAdConvert(accountId, entity.Objectives[0].AdConvertId.GetValueOrDefault());
                                // Reads the Id and ObjType of every conversion monitor row from
                                // the database chosen for this account; a repeated Id makes
                                // Dictionary.Add throw, which ends in the outer catch.
                                var reader = Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.Select(Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.Id, Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.ObjType)
                                    .ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                                var dic = new Dictionary<int, int>();
                                foreach (DataReaderItem item in reader.Read())
                                {
                                    dic.Add((int)item[Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.Id], (int)item[Prilarix.Data.V3.HuiChuan.MaterialConvertMonitor.ObjType]);
                                }
                                ETrackMode eTrackMode = default(ETrackMode);

                                if (vvv != null)
                                {
                                    // The looked-up conversion's ConvertType must have a value,
                                    // since .Value throws otherwise; when it is not among the
                                    // monitor ids, eTrackMode keeps its default.
                                    if (dic.TryGetValue(vvv.ConvertType.Value, out int kk))
                                    {
                                        // ObjType 2 becomes track mode 3, 1 becomes 4, and any
                                        // other value becomes 0; for example ObjType 1 gives key 4
                                        // with the conversion id as text.
                                        eTrackMode = (ETrackMode)(kk == 2 ? 3 : (kk == 1 ? 4 : 0));
                                    }
                                    // When GetAdConvert returns null, kvConvert stays the empty
                                    // KeyValueItem created above.
                                    kvConvert = new KeyValueItem((int)eTrackMode, vvv.Id == null ? "" : vvv.Id.Value.ToString());
                                }
                            }
                            else
                            {
                                kvConvert = new KeyValueItem(-1, "");
                            }
                        }
                        else
                        {
                            kvConvert = new KeyValueItem(-1, "");
                        }
                    }
                }
                // The selector is bound to the account's conversions first, and only then is the
                // chosen value applied.
                UpdateConvert_Convert.DataBinding(accountId);
                UpdateConvert_Convert.SetValue(kvConvert);


                JwGroupBox_TrackParameters.SetBinaryText(entity.TrackArgs);
                // Overwrites the earlier assignment with the raw nullable value, so a null
                // EnableAnxt leaves the switch unset instead of off.
                JwButtonSwitch_EnableAnxt.IsChecked = entity.EnableAnxt;
            }
            catch (Exception e)
            {
                LogHelper.ImgInfo.Error("ObjectiveViw.SetValue()", e);
            }
        }
        /// <summary>
        /// 获取优化目标
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private Result<List<SelectedIndex<PlanEdit>>> GetObjectives(out ModulePlanEditItem item)
        {
            // The out parameter is assigned first so that it is set on every failure path as well.
            item = new ModulePlanEditItem();
            try
            {
                var data = new List<Objective>();
                if (objectiveType == EObjectiveType.DirectVisit)
                {
                    var result = ModuleObjectLink.GetValue();
                    // Link type 0 validates each URL in turn: non-empty, at most 1024 bytes in
                    // Encoding.Default, so multi-byte characters count more than once, and
                    // accepted by IsHttpHeader; the first bad URL fails the whole result.
                    if (result.Data.LinkType == 0)
                    {
                        foreach (var kv in result.Data.LinkDic)
                        {
                            foreach (var vk in kv.Value)
                            {
                                if (string.IsNullOrEmpty(vk)) return this.Result.Fail("链接地址不能为空");
                                if (Encoding.Default.GetByteCount(vk) > 1024) return this.Result.Fail("链接地址长度超过限制值");
                                if (!StringHelper.IsHttpHeader(vk)) return this.Result.Fail("链接地址格式错误");
                                data.Add(new Objective
                                {
                                    TargetUrl = vk,
                                    ConvertType = ConvertType0,
                                    AdConvertId = ConvertMaterialID
                                });
                            }
                        }
                    }
                    else
                    {
                        // Any other link type builds objectives from site pages, and every entry
                        // must carry a ModuleSitePageItem in its Tag.
                        foreach (var kv in result.Data.JfSiteDic)
                        {
                            foreach (var vk in kv.Value)
                            {
                                var page = vk.Tag as ModuleSitePageItem;
                                if (page == null) return this.Result.Fail("没有可用的链接");

                                data.Add(new Objective
                                {
                                    SiteId = page.Id,
                                    TargetUrl = page.PublicUrl,
                                    ConvertType = ConvertType0,
                                    AdConvertId = ConvertMaterialID
                                });
                            }
                        }
                    }
                }
                else if (objectiveType == EObjectiveType.AppDownload)
                {
                    var dataResult = ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (dataResult.State != EState.OK) return this.Result.Fail(dataResult.Fails);
                    var data0 = dataResult.Data;
                    var obj = new Objective
                    {
                        ConvertType = ConvertType0,
                        AdConvertId = ConvertMaterialID
                    };
                    // With a positive packageKey the app and package keys are copied as well;
                    // otherwise only the descriptive fields are set and both keys stay unset.
                    if (data0.packageKey > 0)
                    {
                        obj.AppKey = data0.appKey;
                        obj.PackageKey = data0.packageKey;
                        obj.AppName = data0.appName;
                        obj.PackageName = data0.packageName;
                        obj.TargetUrl = data0.targeturl;
                        obj.DownloadUrl = data0.downloadUrl;
                        obj.VersionName = data0.versionName;
                        obj.Developer = data0.developer;
                        obj.Permission = data0.permission;
                        obj.Privacy = data0.privacy;
                        obj.UpdateTime = data0.updateTime;
                        obj.AppLogo = data0.appLogo;
                        data.Add(obj);
                    }
                    else
                    {
                        obj.DownloadUrl = data0.downloadUrl;
                        obj.PackageName = data0.packageName;
                        obj.AppName = data0.appName;
                        obj.TargetUrl = data0.targeturl;
                        obj.VersionName = data0.versionName;
                        obj.Developer = data0.developer;
                        obj.Permission = data0.permission;
                        obj.Privacy = data0.privacy;
                        obj.UpdateTime = data0.updateTime;
                        obj.AppLogo = data0.appLogo;
                        data.Add(obj);
                    }
                }
                else if (objectiveType == EObjectiveType.AppURL)
                {
                    // An app URL objective copies only the app key, name, target URL and scheme
                    // URL.
                    var dataResult = ModuleAndroidIOSApp_ObjectSet.GetValue();
                    if (dataResult.State != EState.OK) return this.Result.Fail(dataResult.Fails);
                    var data0 = dataResult.Data;
                    var obj = new Objective
                    {
                        ConvertType = ConvertType0,
                        AdConvertId = ConvertMaterialID
                    };
                    obj.AppKey = data0.appKey;
                    obj.AppName = data0.appName;
                    obj.TargetUrl = data0.targeturl;
                    obj.SchemeUrl = data0.schemeUrl;
                    data.Add(obj);
                }
                // The conversion selector must succeed, even for objective types that produced no
                // objectives.
                var result0 = UpdateConvert_Convert.GetValue();
                if (result0.State != EState.OK) return this.Result.Fail(result0.Fails);
                var converType = result0.Data;
                // A non-empty key overrides ConvertType and DeepConvertType on every objective
                // when the Tag is an AdConvertInfo; AdConvertId is replaced only when TrackMode is
                // neither none nor none_max, otherwise ConvertMaterialID stays.
                if (!string.IsNullOrEmpty(converType.Key))
                {
                    foreach (Objective item0 in data)
                    {
                        if (converType.Tag is AdConvertInfo adConvertInfo)
                        {
                            if (adConvertInfo.TrackMode != ETrackMode.none && adConvertInfo.TrackMode != ETrackMode.none_max)
                            {
                                item0.AdConvertId = adConvertInfo.Id;
                            }
                            item0.ConvertType = adConvertInfo.ConvertType;
                            item0.DeepConvertType = adConvertInfo.DeepConvertType;
                        }
                    }
                }
                else
                {
                    // An empty conversion key is allowed only when the optimisation target is not
                    // Conversion.
                    if (optTarget == EOptTarget.Conversion)
                    {
                        return this.Result.Fail("没有选择转化目标，请重新选择");
                    }
                }
                item.Objectives = data;
                item.TrackArgs = this.JwGroupBox_TrackParameters.GetBinaryText();
                // A null switch state leaves enableAnxt as the new item had it.
                if (JwButtonSwitch_EnableAnxt.IsChecked != null)
                {
                    item.enableAnxt = JwButtonSwitch_EnableAnxt.IsChecked.Value;
                }
                // Success carries no data; the caller reads the objectives from the out item.
                return this.Result.Success();
            }
            catch (Exception e)
            {
                LogHelper.ImgInfo.Error("ObjectiveEdit.GetObjectives()", e);
                return this.Result.Fail("购买目标格式错误，请重试");
            }
        }
        /// <summary>
        /// Both stay null unless SetValue has loaded a plan, so a fresh edit writes null defaults
        /// into each objective.
        /// </summary>
        private int? ConvertType0;
        private long? ConvertMaterialID;
    }
}
