/*
 * Popup form that builds or edits one audience targeting record (SmartAddTargetData) for an ad
 * account, with one child control per targeting dimension such as region, gender, age, audiences,
 * interest and action, platform, version and auto-extend. Callers call
 * SetValue(ModuleSmartAddRule) first to set the account and choose which groups are visible, may
 * call SetAudienceType, and then may call SetValue(SmartAddTargetData) to load an existing record
 * into the child controls. On submit, each child's result is read in a fixed order, and the first
 * failure stops the save and shows its message. Otherwise the record goes into the shared
 * SmartAddPreviewItemData.AudienceData list, and the preview item is notified. Whenever the target
 * panel loses mouse capture, the auto-extend choices are recomputed from the current selections.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using QuaveNor.Toutiao;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.SmartAdd;
using Prilarix.TouTiao.Client.Controls.Interface;
using ActionItem = global::QuaveNor.Model.ActionItem;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    public partial class SmartAddTarget : UserControlPopup, IResultFilter<SmartAddTargetData>
    {
        /// <summary>
        /// Rule for the account being targeted. Submit and the data overload of SetValue both read
        /// it, so it must be set through SetValue(ModuleSmartAddRule) before either runs.
        /// </summary>
        public ModuleSmartAddRule ModuleSmartAddRule { get; set; }
        /// <summary>
        /// Drawer that hosts this popup. Cancel and submit close it.
        /// </summary>
        public JwDrawer mJwDrawer { get; set; }
        /// <summary>
        /// True when the popup edits a record that the preview has already generated. The record is
        /// then read from ModuleSmartAddRule.Data, and submit sends the result through
        /// EditPreviewItemChanged.
        /// </summary>
        public bool IsSubmitEdit = false;
        /// <summary>
        /// Name of the record as it was loaded. Submit uses it to find the entry in AudienceData
        /// that is being replaced, and it is passed to the preview's change notifications.
        /// </summary>
        public string oldAudienceName = "";
        /// <summary>
        /// Set through SetAudienceType. The value "临时" (temporary) changes which save branches run
        /// on submit.
        /// </summary>
        private string AudienceType = "";
        /// <summary>
        /// Becomes true once SetValue has loaded an existing record. Submit then replaces that
        /// entry instead of only adding a new one.
        /// </summary>
        private bool IsInit = false;

        public SmartAddTarget()
        {
            // Child controls must exist before Init attaches handlers to them, so this order is
            // required.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Submit and cancel are wired in code. Any mouse-capture loss on the target panel
            // re-runs the auto-extend check.
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
            StackPanel_Target.LostMouseCapture += StackPanel_Target_LostMouseCapture;
        }
        /// <summary>
        ///  默认设置自动扩展定向包的选项。默认情况下，非地域定向、非人群包定向、无兴趣无行为（无定向）、性别无定向、年龄无定向，则自动扩展定向包的可以直接扩后三个定向包，不可以扩地域和人群包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void StackPanel_Target_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Each control reports its selected option as an int key, and the test below compares
            // these keys.
            int regionKey = Regions.JwGroupBox_Regions.GetSelectedKey<int>();
            int genderKey = Gender.JwGroupBox_Gender.GetSelectedKey<int>();
            int ageKey = Age.JwGroupBox_AgeType.GetSelectedKey<int>();
            int bundleKey = Audiences.JwGroupBox_Audiences.GetSelectedKey<int>();
            int actionInterestKey = InterestAction.JwGroupBox_InterestAction.GetSelectedKey<int>();
            List<int> initPlatform;
            // Region, gender, age and audience bundle at key 0, with interest/action at key 2, is
            // the unrestricted case. For example, keys 0,0,0,0,2 take this branch, while any
            // nonzero region key goes to the else branch.
            if (regionKey == 0 && genderKey == 0 && ageKey == 0 && bundleKey == 0 && actionInterestKey == 2)
            {
                // An int array of length one holds a single 0, so auto-extend is reset to key 0
                // and then locked.
                AutoExtend.JwGroupBox_Auto.SetSelectedByKey(new int[1]);
                AutoExtend.IsEnabled = false;
            }
            else
            {
                AutoExtend.IsEnabled = true;
                // Builds a comma-joined label of the dimensions that are restricted. For example,
                // region and age restricted with no bundle gives "地域，年龄".
                string items = string.Empty;
                if (regionKey != 0)
                {
                    items = "地域";
                }
                if (genderKey != 0)
                {
                    items = string.IsNullOrEmpty(items) ? "性别" : items + "，性别";
                }
                if (ageKey != 0)
                {
                    items = string.IsNullOrEmpty(items) ? "年龄" : items + "，年龄";
                }
                // Interest/behavior is only listed when no audience bundle is chosen, so a bundle
                // selection shows "DMP人群" in its place.
                if (actionInterestKey != 2 && bundleKey == 0)
                {
                    items = string.IsNullOrEmpty(items) ? "兴趣或行为" : items + "，兴趣或行为";
                }
                if (bundleKey != 0)
                {
                    items = string.IsNullOrEmpty(items) ? "DMP人群" : items + "，DMP人群";
                }
                AutoExtend.JwGroupBox_Audience.ItemsText = items;
            };

            // Selects every auto-extend audience option, but only when the sender's ToString
            // returns exactly this text.
            if (sender.ToString() == "JwButton_AllSelect")
            {
                AutoExtend.JwGroupBox_Audience.SetSelectedAll();
            }

            initPlatform = Platform.JwGroupBox_Platform.GetSelectedKeys<int>();
            // A platform selection of exactly one key equal to 1 hides the device-brand group. Any
            // other selection leaves the group's visibility as it was.
            if (initPlatform.Count == 1 && initPlatform[0] == 1)
            {
                JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
            }
        }

        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            // Closes without saving. The form's current values are not written anywhere.
            mJwDrawer.Close();
        }

        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            // The account, marketing purpose, group type and landing are copied from the rule, and
            // the rest is filled from child controls in order. Each failing result shows only its
            // first Fails entry and returns, so the drawer stays open and nothing is saved.
            SmartAddTargetData data = new SmartAddTargetData();
            data.AccountId = this.ModuleSmartAddRule.AccountId;
            data.AccountName = this.ModuleSmartAddRule.AccountName;
            data.SmartAddMarketingPurpose = ModuleSmartAddRule.SmartAddMarketingPurpose;
            data.GroupType = ModuleSmartAddRule.GroupType;
            data.SmartAddLanding = ModuleSmartAddRule.SmartAddLanding;
            //区域
            var Regionsresult = Regions.GetValue();
            if (Regionsresult.State != EResultState.Success)
            {
                SetError(Regionsresult.Fails[0].Message);
                return;
            }
            // The region control's RegionType is stored as District and its Region list as City.
            data.District = Regionsresult.Data.RegionType;
            data.City = Regionsresult.Data.Region;
            data.LocationType = Regionsresult.Data.LocationType;
            data.RegionVersion = Regionsresult.Data.RegionVersion;

            //性别
            var Genderresult = Gender.GetValue();
            if (Genderresult.State != EResultState.Success)
            {
                SetError(Genderresult.Fails[0].Message);
                return;
            }
            data.Gender = Genderresult.Data;
            //年龄
            var Ageresult = Age.GetValue();
            if (Ageresult.State != EResultState.Success)
            {
                SetError(Ageresult.Fails[0].Message);
                return;
            }
            data.Age = Ageresult.Data;
            //人群
            var Audenceresult = Audiences.GetValue();
            if (Audenceresult.State != EResultState.Success)
            {
                SetError(Audenceresult.Fails[0].Message);
                return;
            }
            // Included and excluded crowd ids are copied into arrays, so the record does not share
            // the control's lists.
            data.RetargetingTagsInclude = Audenceresult.Data.CrowdIDs.ToArray();
            data.RetargetingTagsExclude = Audenceresult.Data.ExceptIDs.ToArray();
            //兴趣行为
            var Actionsresult = InterestAction.GetValue();
            if (Actionsresult.State != EResultState.Success)
            {
                SetError(Actionsresult.Fails[0].Message);
                return;
            }
            data.InterestActionMode = Actionsresult.Data.ActionInterestType;
            // Detailed action and interest items are copied only for modes other than 不限 and 系统推荐.
            // Those two modes store an empty ActionItem and empty interest arrays instead.
            if (Actionsresult.Data.ActionInterestType != EActionInterestType.不限 && Actionsresult.Data.ActionInterestType != EActionInterestType.系统推荐)
            {
                var action = new ActionItem();
                action.ActionScene = Actionsresult.Data.Action.ActionScenes?.ToList();
                action.ActionDays = Actionsresult.Data.Action.ActionDays;
                action.ActionCategories = Actionsresult.Data.Action.CategoryItems?.ToList();
                action.ActionWords = Actionsresult.Data.Action.KeywordItems?.ToList();
                data.Actions = action;
                data.InterestCategories = Actionsresult.Data.Interest.CategoryItems?.ToArray();
                data.InterestWords = Actionsresult.Data.Interest.KeywordItems?.ToArray();
            }
            else
            {
                data.Actions = new ActionItem();
                data.InterestCategories = new List<long>().ToArray();
                data.InterestWords = new List<long>().ToArray();
            }

            //抖音号
            var Fanresult = AwemeFanSelect.GetValue();
            if (Fanresult.State != EResultState.Success)
            {
                SetError(Fanresult.Fails[0].Message);
                return;
            }
            // When the fan module returns no data, the three fan fields keep whatever value the
            // new record starts with. Inside the block, null parts become empty collections.
            if (Fanresult.Data != null)
            {
                data.AwemeFanBehaviors = Fanresult.Data.AwemeFanBehaviors == null ? new EBehaviors[0] : new List<EBehaviors>(Fanresult.Data.AwemeFanBehaviors).ToArray();
                data.AwemeFanCategories = Fanresult.Data.CategoryItems == null ? new List<long>() : new List<long>(Fanresult.Data.CategoryItems);
                data.AwemeFanAccounts = Fanresult.Data.TalentItems == null ? new long[0] : new List<long>(Fanresult.Data.TalentItems).ToArray();
            }

            //锁定流量包
            var FlowPackageresult = FlowPackage.GetValue();
            if (FlowPackageresult.State != EResultState.Success)
            {
                SetError(FlowPackageresult.Fails[0].Message);
                return;
            }
            data.SuperiorPopularityType = FlowPackageresult.Data.SuperiorPopularityType;
            data.FlowPackage = FlowPackageresult.Data.FlowPackage.ToArray();
            data.ExcludeFlowPackage = FlowPackageresult.Data.ExcludeFlowPackage.ToArray();

            //平台
            var Platformresult = Platform.GetValue();
            if (Platformresult.State != EResultState.Success)
            {
                SetError(Platformresult.Fails[0].Message);
                return;
            }
            data.Platform = Platformresult.Data.ToArray();
            //系统版本
            var Versionresult = Version.GetValue();
            if (Versionresult.State != EResultState.Success)
            {
                SetError(Versionresult.Fails[0].Message);
                return;
            }

            // The OS version is stored only for the matching download type, and the other OS field
            // is left untouched. Any other type clears both fields.
            if (Versionresult.Data.DownLoadType == EGroupAppDownloadType.Android)
            {
                data.AndroidOsv = (EAndroidVersion)Versionresult.Data?.Version;
            }
            else if (Versionresult.Data.DownLoadType == EGroupAppDownloadType.IOS)
            {
                data.IosOsv = (EIosVersion)Versionresult.Data?.Version;
            }
            else
            {
                data.AndroidOsv = null;
                data.IosOsv = null;
            }

            //设备类型
            var DeviceTyperesult = DeviceType.GetValue();
            if (DeviceTyperesult.State != EResultState.Success)
            {
                SetError(DeviceTyperesult.Fails[0].Message);
                return;
            }
            data.DeviceType = DeviceTyperesult.Data.ToArray();
            //过滤已安装
            var HideIfExistsresult = HideIfExists.GetValue();
            if (HideIfExistsresult.State != EResultState.Success)
            {
                SetError(HideIfExistsresult.Fails[0].Message);
                return;
            }
            data.HideIfExists = HideIfExistsresult.Data;
            var HideIfConvertresult = HideIfConverted.GetValue();
            if (HideIfConvertresult.State != EResultState.Success)
            {
                SetError(HideIfConvertresult.Fails[0].Message);
                return;
            }
            data.HideIfConverted = HideIfConvertresult.Data;
            //运营商
            var Carrierresult = Carrier.GetValue();
            if (Carrierresult.State != EResultState.Success)
            {
                SetError(Carrierresult.Fails[0].Message);
                return;
            }
            data.Carrier = Carrierresult.Data.ToArray();
            //上线价格
            var LaunchPriceresult = LaunchPrice.GetValue();
            if (LaunchPriceresult.State != EResultState.Success)
            {
                SetError(LaunchPriceresult.Fails[0].Message);
                return;
            }
            // A missing or empty launch-price selection is stored as null, not as an empty array.
            if (LaunchPriceresult.Data == null || LaunchPriceresult.Data.Length == 0)
            {
                data.LaunchPrice = null;
            }
            else
            {
                data.LaunchPrice = LaunchPriceresult.Data.ToArray();
            }
            //自动扩展定向
            var AutoExtendresult = AutoExtend.GetValue();
            if (AutoExtendresult.State != EResultState.Success)
            {
                SetError(AutoExtendresult.Fails[0].Message);
                return;
            }
            data.AutoExtendEnabled = AutoExtendresult.Data.AutoExtendEnabled;
            if (AutoExtendresult.Data.AutoExtendTarget == null)
            {
                data.AutoExtendTargets = new ECanOpenAudience[0];
            }
            else
            {
                data.AutoExtendTargets = new List<ECanOpenAudience>(AutoExtendresult.Data.AutoExtendTarget).ToArray();
            }

            var ArticleCatgoresult = ArticleCategory.GetValue();
            if (ArticleCatgoresult.State != EResultState.Success)
            {
                SetError(ArticleCatgoresult.Fails[0].Message);
                return;
            }
            List<EArticleCategory> selectArticleCatgory = new List<EArticleCategory>();
            // Null category data stays null on the record, while an empty selection becomes an
            // empty array. The stored ints are cast to EArticleCategory.
            if (ArticleCatgoresult.Data != null)
            {
                selectArticleCatgory.AddRange(ArticleCatgoresult.Data.Select(a => (EArticleCategory)a).ToList());
            }
            else
            {
                selectArticleCatgory = null;
            }
            data.ArticleCategory = selectArticleCatgory?.ToArray();
            //网络类型
            var Netresult = Net.GetValue();
            if (Netresult.State != EResultState.Success)
            {
                SetError(Netresult.Fails[0].Message);
                return;
            }
            data.Ac = Netresult.Data?.ToArray();
            //首次激活时间
            var Activatetyperesult = Activatetype.GetValue();
            if (Activatetyperesult.State != EResultState.Success)
            {
                SetError(Activatetyperesult.Fails[0].Message);
                return;
            }
            data.ActivateType = Activatetyperesult.Data.ToArray();
            //职业
            var Careerresult = Career.GetValue();
            if (Careerresult.State != EResultState.Success)
            {
                SetError(Careerresult.Fails[0].Message);
                return;
            }
            data.Career = Careerresult.Data.ToArray();

            //设备品牌
            var DeviceBrandresult = DeviceBrand.GetValue();
            if (DeviceBrandresult.State != EResultState.Success)
            {
                SetError(DeviceBrandresult.Fails[0].Message);
                return;
            }
            List<EDeviceBrand> deviceBrand = new List<EDeviceBrand>();
            // Unlike article category, device brand is always stored as an array, which is empty
            // when nothing is selected.
            if (DeviceBrandresult.Data != null && DeviceBrandresult.Data.Length > 0)
            {
                deviceBrand.AddRange(DeviceBrandresult.Data.Select(a => (EDeviceBrand)a).ToList());
            }
            else
            {
                deviceBrand = new List<EDeviceBrand>();
            }
            data.DeviceBrand = deviceBrand.ToArray();

            // The time is in local time, formatted as a string for the current culture.
            data.AddTargetTime = DateTime.Now.ToString();
            try
            {
                data.TargetName = JwTextBox_Name.Text;
                // A blank name gets a generated one. The temporary format "hh" uses a 12-hour
                // clock. For example, at 14:05:09 on 3 March the temporary name is 定向温度020509, and
                // otherwise it is 定向温度0303140509.
                if (string.IsNullOrEmpty(data.TargetName))
                {
                    if (JwCheckBox_Temp.IsChecked == true)
                    {
                        data.TargetName = $"定向温度{DateTime.Now.ToString("hhmmss")}";
                    }
                    else
                    {
                        data.TargetName = $"定向温度{DateTime.Now.ToString("MMddHHmmss")}";
                    }
                }
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    //先删除已存在的临时模板
                    if (IsInit && !IsSubmitEdit)
                    {
                        var target = SmartAddPreviewItemData.AudienceData.Find(x => x.AccountId == data.AccountId && x.TargetName == oldAudienceName);
                        var targets = SmartAddPreviewItemData.AudienceData.FindAll(x => x.AccountId == data.AccountId && x.TargetName == data.TargetName && x != target);
                        if (targets != null && targets.Count > 0)
                        {
                            SetError(string.Format("定向温度已存在，请先重命名"));
                            return;
                        }
                        SmartAddPreviewItemData.AudienceData.Remove(target);
                    }

                    data.AudienceType = "临时";
                    TrackingManager.ClickAsync(ETrackCode.保存定向温度, 1003000, "保存定向温度", "");
                    // Temporary records are also saved as JSON through SaveSmartAddTemp, in
                    // addition to being added to the in-memory list.
                    SmartAddManager.SaveSmartAddTemp(EDistributionLevel.Audience, MyJson.SerializeObject(data, ""), data.TargetName, data.AccountId,
                        data.AccountName);
                    SmartAddPreviewItemData.AudienceData.Add(data);
                    // The preview is told which entry changed by its account and its name before
                    // the edit.
                    SmartAddPreviewItemData.SmartAddPreviewItem.ShowTargetItemChanged(data.AccountId, oldAudienceName);
                }
                else
                {
                    //数据验重
                    var oldTarget = SmartAddPreviewItemData.AudienceData.FindAll(x => x.AccountId == data.AccountId
                    && x.TargetName == data.TargetName);
                    var target = SmartAddPreviewItemData.AudienceData.Find(x => x.AccountId == data.AccountId && x.TargetName == oldAudienceName);
                    if (IsInit && !IsSubmitEdit)
                    {
                        // The duplicate check only matters when the name was changed. Keeping the
                        // old name lets the entry replace itself, because the new record is added
                        // before the old one is removed.
                        if (data.TargetName != oldAudienceName && oldTarget != null && oldTarget.Count > 0)
                        {
                            SetError(string.Format($"定向模板已存在，请先重命名"));
                            return;
                        }
                        data.AudienceType = "新定向";
                        SmartAddPreviewItemData.AudienceData.Add(data);
                        SmartAddPreviewItemData.AudienceData.Remove(target);
                        SmartAddPreviewItemData.SmartAddPreviewItem.ShowTargetItemChanged(data.AccountId, oldAudienceName);
                        TrackingManager.ClickAsync(ETrackCode.保存定向温度, 1007001, "保存为新定向", "");
                    }
                    else if(AudienceType != "临时")
                    {
                        data.AudienceType = "新定向";
                        SmartAddPreviewItemData.AudienceData.Add(data);
                    }
                }

                //修改或保存选中定向
                if (IsSubmitEdit)
                {
                    SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChanged(ModuleSmartAddRule.AccountId,
                        oldAudienceName, MyJson.SerializeObject(data, ""), EDistributionLevel.Audience);
                    this.mJwDrawer.Close();
                }
                //保存或最终生成的定向  同时，如果是从计划，单元带过来的数据则直接生成定向实体
                if (IsInit && AudienceType == "临时")
                {
                    data.AudienceType = "临时";
                    SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddPreviewItemData_EditDataChangedEvent(
                                new SmartAddTemp()
                                {
                                    AccountId = data.AccountId,
                                    AccountName = data.AccountName,
                                    AddTemplateTime = DateTime.Now.ToString(),
                                    TemplateType = data.AudienceType,
                                    Data = MyJson.SerializeObject(data, ""),
                                    TemplateName = data.TargetName,
                                    DistributionLevel = EDistributionLevel.Audience,
                                });
                }
                // Every save that reaches this point notifies the preview of the record's name and
                // type.
                SmartAddPreviewItemData.SmartAddPreviewItem.TargetAddItemNameChanged(new SmartAddTemp()
                {
                    AccountId = data.AccountId,
                    AccountName = data.AccountName,
                    AddTemplateTime = DateTime.Now.ToString(),
                    TemplateName = data.TargetName,
                    DistributionLevel = EDistributionLevel.Audience,
                    TemplateType = data.AudienceType
                });
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                // Any exception during saving is only logged. The drawer still closes below, so
                // the user sees no error message.
                Prilarix.Common.Log.Error("SmartAddTarget_点击确定添加定向失败", ex);
            }
            // Reached after both a completed save and a logged exception. Validation failures
            // returned earlier and never get here.
            mJwDrawer.Close();
        }

        public Result<SmartAddTargetData> Result { get; private set; } = new Result<SmartAddTargetData>();
        /// <summary>
        /// Always returns null, so ResultFilter also yields null. Submitted data reaches the
        /// preview through SmartAddPreviewItemData in the submit handler.
        /// </summary>
        public Result<SmartAddTargetData> GetValue()
        {
            return null;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        //edit:将添加状态下，编辑，复制，定向的定向温度数据传入
        public void SetValue(SmartAddTargetData datas)
        {
            // The incoming datas argument is replaced in both branches. In edit mode it is
            // deserialized from the rule's Data; otherwise it is looked up in AudienceData by
            // account id and the rule's mName. Code below dereferences it, so a matching record is
            // required.
            if (IsSubmitEdit)
            {
                //编辑已生成定向
                datas = MyJson.Deserialize<SmartAddTargetData>(ModuleSmartAddRule.Data);
            }
            else
            {
                datas = SmartAddPreviewItemData.AudienceData.Find(x => x.AccountId == this.ModuleSmartAddRule.AccountId
                && x.TargetName == this.ModuleSmartAddRule.mName);
            }

            //基础定向
            //地区
            TargetRegionData dm = new TargetRegionData();
            dm.RegionType = datas.District;
            // City values are converted to ints via ToInt(0) for the region control. A null City
            // stays null.
            dm.Region = datas.City == null ? null : datas.City.Select(x => x.ToInt(0)).ToArray();
            dm.LocationType = datas.LocationType == null ? null : datas.LocationType;

            Regions.SetValue(dm);

            //性别
            Gender.SetValue(datas.Gender == null ? EGender.不限 : datas.Gender.Value);

            //年龄
            Age.SetValue(datas.Age == null ? null : datas.Age.ToList());

            //自定义人群包
            TargetAudiencesData audience = new TargetAudiencesData();
            audience.CrowdIDs = datas.RetargetingTagsInclude == null ? null : datas.RetargetingTagsInclude.ToList();
            audience.ExceptIDs = datas.RetargetingTagsExclude == null ? null : datas.RetargetingTagsExclude.ToList();
            Audiences.SetValue(audience);

            //行为兴趣
            ActionInterestReturnData action = new ActionInterestReturnData();
            action.ActionInterestType = datas.InterestActionMode;
            action.Interest = new ActionInterestReturnItem();
            // Action days default to 30 when the record has no actions or no day count. The same
            // default applies to the action part below.
            action.Interest.ActionDays = datas.Actions != null && datas.Actions.ActionDays.HasValue ? datas.Actions.ActionDays.Value : 30;
            action.Interest.CategoryItems = datas.InterestCategories == null ? null : datas.InterestCategories.ToList();
            action.Interest.KeywordItems = datas.InterestWords == null ? null : datas.InterestWords.ToList();

            action.Action = new ActionInterestReturnItem();

            if (datas.Actions != null)
            {
                action.Action.ActionDays = datas.Actions.ActionDays.HasValue ? datas.Actions.ActionDays.Value : 30;
                if (datas.Actions.ActionScene != null)
                {
                    List<EActionScene> actionScenes = new List<EActionScene>();
                    foreach (var item in datas.Actions.ActionScene)
                    {
                        actionScenes.Add(item);
                    }
                    action.Action.ActionScenes = actionScenes;
                    // The interest and action parts share the same scene list instance.
                    action.Interest.ActionScenes = actionScenes;
                }
                action.Action.CategoryItems = datas.Actions.ActionCategories == null ? null : datas.Actions.ActionCategories.ToList();
                action.Action.KeywordItems = datas.Actions.ActionWords == null ? null : datas.Actions.ActionWords.ToList();
            }
            InterestAction.SetValue(action);

            AwemeFanReturnData aweme = new AwemeFanReturnData();
            // Fan fields may be null when the fan module returned no data at submit; they then
            // stay null here.
            aweme.AwemeFanBehaviors = datas.AwemeFanBehaviors?.ToList();
            aweme.CategoryItems = datas.AwemeFanCategories?.ToList();
            aweme.TalentItems = datas.AwemeFanAccounts?.ToList();

            bool NoLimit = false;
            // The fan selection counts as unlimited when there are no behaviors. It also counts as
            // unlimited when both categories and talent accounts are empty. For example, behaviors
            // [b], no categories and talents [5] give false, while empty behaviors give true
            // regardless of the rest.
            if (datas.AwemeFanBehaviors == null || datas.AwemeFanBehaviors.Count() <= 0)
            {
                NoLimit = true;
            }
            if (aweme.CategoryItems == null || aweme.CategoryItems.Count == 0)
            {
                if (aweme.TalentItems == null || aweme.TalentItems.Count == 0)
                    NoLimit = true;
            }
            aweme.IsNoLimit = NoLimit;

            //抖音号
            AwemeFanSelect.SetValue(aweme);

            //定向流量包
            FlowPackageData flow = new FlowPackageData();
            flow.SuperiorPopularityType = datas.SuperiorPopularityType;
            // FlowPackage, ExcludeFlowPackage, Platform, ActivateType and Carrier are converted
            // with no null check, so the record must contain them.
            flow.FlowPackage = datas.FlowPackage.ToList();
            flow.ExcludeFlowPackage = datas.ExcludeFlowPackage.ToList();
            //设定流量包
            FlowPackage.SetValue(flow);

            Platform.SetValue(datas.Platform.ToList());
            List<int> selectArticleCatgory = new List<int>();
            // A missing or empty article-category list is passed to the control as null rather
            // than as an empty array. Device brand below follows the same rule.
            if (datas.ArticleCategory != null && datas.ArticleCategory.Count() > 0)
            {
                selectArticleCatgory.AddRange(datas.ArticleCategory.Select(a => (int)a).ToArray());
            }
            else
            {
                selectArticleCatgory = null;
            }
            ArticleCategory.SetValue(selectArticleCatgory == null ? null : selectArticleCatgory.ToArray());
            Net.SetValue(datas.Ac?.ToList());
            Activatetype.SetValue(datas.ActivateType.ToList());

            //设备品牌
            List<int> selectDeviceBrand = new List<int>();
            if (datas.DeviceBrand != null && datas.DeviceBrand.Count() > 0)
            {
                selectDeviceBrand.AddRange(datas.DeviceBrand.Select(a => (int)a).ToArray());
            }
            else
            {
                selectDeviceBrand = null;
            }
            DeviceBrand.SetValue(selectDeviceBrand == null ? null : selectDeviceBrand.ToArray());

            // The version is restored only for Android or iOS landings, and a missing OS version
            // becomes 0. Other landings leave the version control unchanged.
            if (ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android || ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS)
            {
                ModelVersion modelVersion = new ModelVersion();
                modelVersion.DownLoadType = ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android ? EGroupAppDownloadType.Android : EGroupAppDownloadType.IOS;
                if (ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android)
                {
                    modelVersion.Version = datas.AndroidOsv == null ? 0 : (int)datas.AndroidOsv;
                }
                else if (ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS)
                {
                    modelVersion.Version = datas.IosOsv == null ? 0 : (int)datas.IosOsv;
                }
                Version.SetValue(modelVersion);
            }
            //设备类型
            DeviceType.SetValue(datas.DeviceType == null ? null : datas.DeviceType.ToList());
            // HideIfExists must have a value. HideIfConverted falls back to its default when it is
            // missing.
            HideIfExists.SetValue(datas.HideIfExists.Value);
            HideIfConverted.SetValue(datas.HideIfConverted.GetValueOrDefault());
            Carrier.SetValue(datas.Carrier.ToList());
            // A null launch price is skipped, so the control keeps its current selection.
            if (datas.LaunchPrice != null)
            {
                LaunchPrice.SetValue(datas.LaunchPrice.ToArray());
            }
            Career.SetValue(datas.Career == null ? null : datas.Career.ToList());

            //自动扩展定向
            CanOpenAudience target = new CanOpenAudience();
            // Auto-extend defaults to 0 when unset. Targets are copied into a new list only when
            // they are present.
            target.AutoExtendEnabled = datas.AutoExtendEnabled == null ? 0 : datas.AutoExtendEnabled.Value;
            if (datas.AutoExtendTargets != null)
            {
                var list = new List<ECanOpenAudience>();
                foreach (var item in datas.AutoExtendTargets)
                {
                    list.Add(item);
                }
                target.AutoExtendTarget = list;
            }
            AutoExtend.SetValue(target);
            //Add会保存一份数据  该状态可以进行重复保存
            JwTextBox_Name.Text = datas.TargetName;
            oldAudienceName = datas.TargetName;
            IsInit = true;
        }


        public void SetAudienceType(string audienceType)
        {
            // Records of type "临时" hide the temporary checkbox, so its state stays as it was.
            if (audienceType == "临时")
            {
                JwCheckBox_Temp.Visibility = Visibility.Collapsed;
            }
            this.AudienceType = audienceType;
        }

        /// <summary>
        /// Must be called before loading data or submitting, because both read ModuleSmartAddRule.
        /// The rule is stored before the try block, so it stays set even if a later step throws and
        /// is logged.
        /// </summary>
        public void SetValue(ModuleSmartAddRule moduleBatchMarketing)
        {
            this.ModuleSmartAddRule = moduleBatchMarketing;
            try
            {
                // Each child control that loads account-specific options receives the account id
                // here.
                Regions.AccId = moduleBatchMarketing.AccountId;
                Audiences.SetAccountId(moduleBatchMarketing.AccountId);
                FlowPackage.SetAccountId(moduleBatchMarketing.AccountId);
                AwemeFanSelect.SetAccountId(moduleBatchMarketing.AccountId);
                InterestAction.SetAccountId(moduleBatchMarketing.AccountId);
                Audiences.SetAccountId(moduleBatchMarketing.AccountId);


                // The HideIfConverted group is shown for every purpose except 线索收集.
                if (moduleBatchMarketing.SmartAddMarketingPurpose == EMarketingPurpose.线索收集)
                {
                    JwGroupBox_HideIfConverted.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_HideIfConverted.Visibility = Visibility.Visible;
                }
                // App landings show the version group for the matching OS. They hide device brand
                // for iOS and set the brand list type for Android. Other landings hide only the
                // version group.
                if (this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS || this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.Android)
                {
                    JwGroupBox_Version.Visibility = Visibility.Visible;
                    Version.SetAppType(ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS ? EGroupAppDownloadType.IOS : EGroupAppDownloadType.Android);
                    JwGroupBox_DeviceBrand.Visibility = this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS ? Visibility.Collapsed : Visibility.Visible;
                    DeviceBrand.EDeviceBrandType = this.ModuleSmartAddRule.SmartAddLanding == ESmartddLanding.IOS ?
                            EDeviceBrandType.Apple : EDeviceBrandType.Android;
                }
                else
                {
                    JwGroupBox_Version.Visibility = Visibility.Collapsed;
                }
                // Search campaigns (搜索推广) hide several groups and relabel region and interest.
                // This runs after the landing logic, so it hides device brand even for Android
                // landings.
                if (moduleBatchMarketing.GroupType == ECampaignType.搜索推广)
                {
                    Regions.JwGroupBox_Regions.ItemsText = "全国";
                    JwGroupBox_FlowPackage.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeviceType.Visibility = Visibility.Collapsed;
                    JwGroupBox_ActivateType.Visibility = Visibility.Collapsed;
                    JwGroupBox_LaunchPrice.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                    JwGroupBox_Career.Visibility = Visibility.Collapsed;
                    InterestAction.JwGroupBox_InterestAction.ItemsText = "搜索意图";
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.Log.Error("付费选择模块控件出错", ex);
            }
        }

        /// <summary>
        /// Shows the message in the error label. Callers return right after it, so the drawer stays
        /// open for correction.
        /// </summary>
        public void SetError(string error)
        {
            JwLabel_Error.Visibility = Visibility.Visible;
            JwLabel_Error.Content = error;
        }
    }
}
