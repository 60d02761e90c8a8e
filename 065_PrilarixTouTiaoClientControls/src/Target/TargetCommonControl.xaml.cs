/*
 * Hosts the general ad-targeting panel: a set of targeting sub-controls that are read into one
 * AudienceItem, loaded back from one, and shown or hidden to match the campaign's settings.
 * GetValue reads the sub-controls in a fixed order and stops at the first one that does not
 * succeed, returning the shared Result marked with that control's first failure. SetValue maps an
 * AudienceItem back onto the same sub-controls, converting enum and list types on the way.
 * SetControls stores the app download type and sets group-box visibility; SetCondition and
 * SetValue later read that stored type. Whenever the target stack panel loses mouse capture, the
 * auto-extend options are recomputed from the current selections, and each change on
 * TargetEvent.ConditionChangedEvent is routed to EventHandle.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using ActionItem = global::QuaveNor.Model.ActionItem;
using EResultType = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls.Target
{
    /// <summary>
    /// TargetCommonControl.xaml 的交互逻辑
    /// </summary>
    //通投目标定向通用相关功能
    public partial class TargetCommonControl : UserControlPopup, IResultFilter<AudienceItem>
    {
        /// <summary>
        /// Only the lost-capture handler in this class reads it: 视频直推 hides the device-brand box
        /// whatever platform is picked. Nothing in this class assigns it, so callers must set it.
        /// </summary>
        public ECampaignType _GroupType;//推广目标营销类型，用于限制功能。

        /// <summary>
        /// SetControls assigns this. SetCondition uses it to show the version box for iOS or
        /// Android downloads, and SetValue uses it to pick which OS version to load. When it is
        /// null, SetValue clears the version.
        /// </summary>
        public EGroupAppDownloadType? _AppType { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        public Result<AudienceItem> Result { get; private set; }

        /// <summary>
        /// Only this constructor hooks LostMouseCapture, so auto-extend is recomputed only in this
        /// form, not in the dialog form below.
        /// </summary>
        public TargetCommonControl()
        {
            // This single Result instance is returned by every GetValue call, whether the call
            // succeeds or fails.
            Result = new Result<AudienceItem>();
            InitializeComponent();
            // Each raised condition change reaches EventHandle, which updates version visibility
            // and passes the account id down to the sub-controls.
            TargetEvent.ConditionChangedEvent += this.EventHandle;
            this.StackPanel_Target.LostMouseCapture += StackPanel_Target_LostMouseCapture;
        }

        /// <summary>
        /// Recomputes the auto-extend options from the single selected keys of the region, gender,
        /// age, audience and interest/action groups. It also hides the device-brand box for some
        /// platform and campaign choices.
        /// </summary>
        public void StackPanel_Target_LostMouseCapture(object sender, MouseEventArgs e)
        {
            //自动拓展

            var r1 = this.Regions.JwGroupBox_Regions.GetSelectedKey<int>();
            var r2 = this.Gender.JwGroupBox_Gender.GetSelectedKey<int>();
            var r3 = this.Age.JwGroupBox_AgeType.GetSelectedKey<int>();
            var r4 = this.Audiences.JwGroupBox_Audiences.GetSelectedKey<int>();
            var r6 = this.InterestAction.JwGroupBox_InterestAction.GetSelectedKey<int>();

            // Example: region, gender, age and audience all at key 0 with interest/action at key
            // 2. Auto-extend is forced to key 0 and disabled, because no dimension is left to
            // extend.
            if (r1 == 0 && r2 == 0 && r3 == 0 && r4 == 0 && r6 == 2 )
            {
                this.AutoExtend.JwGroupBox_Auto.SetSelectedByKey<int>(new int[] { 0 });
                this.AutoExtend.IsEnabled = false;
            }
            else
            {
                this.AutoExtend.IsEnabled = true;
                // The label is built from the dimensions that are narrowed. After the first name,
                // each new name is joined with 、, so gender plus age alone gives 性别、年龄.
                var str = string.Empty;

                if (r1 != 0)
                {
                    str = "地域,";
                }
                if (r2 != 0)
                {
                    str = string.IsNullOrEmpty(str) ? "性别" : str + "、性别";
                }
                if (r3 != 0)
                {
                    str = string.IsNullOrEmpty(str) ? "年龄" : str + "、年龄";
                }
                // Interest/action is listed only when its key is not 2 and no audience is
                // targeted. When an audience is targeted, 人群定向 is listed instead.
                if (r6 != 2 && r4 == 0)
                {
                    str = string.IsNullOrEmpty(str) ? "兴趣行为" : str + "、兴趣行为";
                }
                if (r4 != 0)
                {
                    str = string.IsNullOrEmpty(str) ? "人群定向" : str + "、人群定向";
                }
                this.AutoExtend.JwGroupBox_Audience.ItemsText = str;
            }

            // The sender is matched by its ToString text. Object.ToString returns the full type
            // name by default, so this matches a ModuleAutoExtend sender unless that type
            // overrides ToString. When it matches, every audience option is selected.
            if (sender.ToString() == "Prilarix.TouTiao.Client.Controls.Modules.ModuleAutoExtend")
            {
                this.AutoExtend.JwGroupBox_Audience.SetSelectedAll();
            }

            // && binds tighter than ||, so the box is hidden when the platform selection is
            // exactly Xigua, or when the campaign type is 视频直推. Nothing in this handler makes the
            // box visible again.
            var r5 = this.Platform.JwGroupBox_Platform.GetSelectedKeys<int>();
            if (r5.Count == 1 && r5[0] == (int)EPlatformType.Xigua || _GroupType == ECampaignType.视频直推)
            {
                this.JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 对话窗界面展示
        /// </summary>
        /// <param name="obj"></param>
        public TargetCommonControl(TargetEventArg obj)
        {
            // This is the dialog form. It calls SetCondition at once; with _AppType still unset at
            // that point, the version box starts collapsed.
            Result = new Result<AudienceItem>();
            InitializeComponent();
            TargetEvent.ConditionChangedEvent += this.EventHandle;
            this.SetCondition(obj);
        }

        /// <summary>
        /// 设定根据应用类型增加控件
        /// </summary>
        /// <param name="obj"></param>
        public void SetCondition(TargetEventArg obj)
        {
            // The argument is not read here. Visibility depends only on _AppType, so SetControls
            // has to run first for the version box to show.
            if (_AppType == EGroupAppDownloadType.应用下载_iOS || _AppType == EGroupAppDownloadType.应用下载_android)
            {
                this.JwGroupBox_Version.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            this.JwGroupBox_Version.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// SetCondition runs before SetAccountId, so visibility is updated before the sub-controls
        /// receive the new account id.
        /// </summary>
        private void EventHandle(TargetEventArg a)
        {
            this.SetCondition(a);
            this.SetAccountId(a.AccountId);
        }

        /// <summary>
        /// 获取选中参数
        /// </summary>
        /// <returns></returns>
        public Result<AudienceItem> GetValue()
        {
            // Each sub-control's GetValue is checked in turn. The first one whose State is not
            // Success ends the method, and its Fails[0] is returned through the shared Result, so
            // later controls are never read.
            var item = new AudienceItem();
            //地区信息
            var r1 = Regions.GetValue();
            if (r1.State != EResultType.Success)
            {

                return this.Result.Fail(r1.Fails[0]);
            }
            // The region data's RegionType goes to District and Region goes to City. SetValue
            // reverses this mapping.
            item.District = r1.Data.RegionType;
            item.City = r1.Data.Region;

            item.RegionVersion = r1.Data.RegionVersion;

            // The cast converts between the local and the QuaveNor enums by numeric value, so the
            // two enums must keep matching numbers.
            item.LocationType = (global::QuaveNor.ELocationType?)r1.Data.LocationType;





            var r2 = Gender.GetValue();
            if (r2.State != EResultType.Success)
            {
                return this.Result.Fail(r2.Fails[0]);
            }
            item.Gender = (global::QuaveNor.EGender?)r2.Data;

            var r3 = Age.GetValue();
            if (r3.State != EResultType.Success)
            {
                return this.Result.Fail(r3.Fails[0]);
            }
            item.Age = r3.Data;



            var r4 = Audiences.GetValue();
            if (r4.State != EResultType.Success)
            {
                return this.Result.Fail(r4.Fails[0]);
            }
            item.RetargetingTagsInclude = r4.Data.CrowdIDs.ToList();
            item.RetargetingTagsExclude = r4.Data.ExceptIDs.ToList();

            var r5 = InterestAction.GetValue();
            if (r5.State != EResultType.Success)
            {
                return this.Result.Fail(r5.Fails[0]);
            }
            item.InterestActionMode = r5.Data.ActionInterestType;
            // Action and interest lists are copied only when the mode is neither 行为 nor 不限. For
            // those two modes the item gets an empty ActionItem and empty interest lists, so any
            // stale selections are not sent.
            if (r5.Data.ActionInterestType != EActionInterestType.行为 && r5.Data.ActionInterestType != EActionInterestType.不限)
            {
                item.Actions = new ActionItem
                {
                    ActionScene = r5.Data.Action.ActionScenes?.ToList(),
                    ActionDays = r5.Data.Action.ActionDays,
                    ActionCategories = r5.Data.Action.CategoryItems?.ToList(),
                    ActionWords = r5.Data.Action.KeywordItems?.ToList()
                };

                item.InterestCategories = r5.Data.Interest.CategoryItems?.ToList();
                item.InterestWords = r5.Data.Interest.KeywordItems?.ToList();
            }
            else
            {
                item.Actions = new ActionItem();
                item.InterestCategories = new List<long>();
                item.InterestWords = new List<long>();
            }

            var r6 = AwemeFanSelect.GetValue();
            if (r6.State != EResultType.Success)
            {
                return this.Result.Fail(r6.Fails[0]);
            }
            // When the fan selector returns null data, the three fan fields keep whatever
            // AudienceItem sets by default. When it returns data, any null list inside it becomes
            // an empty list.
            if (r6.Data != null)
            {
                item.AwemeFanBehaviors = r6.Data.AwemeFanBehaviors == null ? new List<EBehaviors>() : new List<EBehaviors>(r6.Data.AwemeFanBehaviors);
                item.AwemeFanCategories = r6.Data.CategoryItems == null ? new List<long>() : new List<long>(r6.Data.CategoryItems);
                item.AwemeFanAccounts = r6.Data.TalentItems == null ? new List<long>() : new List<long>(r6.Data.TalentItems);
            }


            var r7 = FlowPackage.GetValue();
            if (r7.State != EResultType.Success)
            {
                return this.Result.Fail(r7.Fails[0]);
            }
            // The local popularity type is cast to the QuaveNor enum by number, and both
            // flow-package lists are copied into new lists.
            item.SuperiorPopularityType = (global::QuaveNor.EMediaAudience?)r7.Data.SuperiorPopularityType;
            item.FlowPackage = r7.Data.FlowPackage.ToList();
            item.ExcludeFlowPackage = r7.Data.ExcludeFlowPackage.ToList();

            var r8 = Platform.GetValue();
            if (r8.State != EResultType.Success)
            {
                return this.Result.Fail(r8.Fails[0]);
            }
            // Each platform int is cast to the QuaveNor platform enum by its numeric value.
            item.Platform = r8.Data.Select(x => (global::QuaveNor.EPlatformType)x).ToList();

            var r9 = Version.GetValue();
            if (r9.State != EResultType.Success)
            {
                return this.Result.Fail(r9.Fails[0]);
            }
            // DownLoadType decides which OS version field is written. The Android branch sets only
            // AndroidOsv and the iOS branch only IosOsv; for any other type both are cleared.
            if (r9.Data.DownLoadType == EGroupAppDownloadType.应用下载_android)
            {
                item.AndroidOsv = (EAndroidVersion)r9.Data?.Version;
            }
            else if (r9.Data.DownLoadType == EGroupAppDownloadType.应用下载_iOS)
            {
                item.IosOsv = (global::QuaveNor.EIosVersion?)(EIosVersion)r9.Data?.Version;
            }
            else
            {
                item.AndroidOsv = null;
                item.IosOsv = null;
            }

            var r10 = DeviceType.GetValue();
            if (r10.State != EResultType.Success)
            {
                return this.Result.Fail(r10.Fails[0]);
            }
            item.DeviceType = r10.Data.ToList();

            var r11 = HideIfExists.GetValue();
            if (r11.State != EResultType.Success)
            {
                return this.Result.Fail(r11.Fails[0]);
            }
            item.HideIfExists = r11.Data;

            var r12 = HideIfConverted.GetValue();
            if (r12.State != EResultType.Success)
            {
                return this.Result.Fail(r12.Fails[0]);
            }
            item.HideIfConverted = r12.Data;

            var r13 = Carrier.GetValue();
            if (r13.State != EResultType.Success)
            {
                return this.Result.Fail(r13.Fails[0]);
            }
            item.Carrier = r13.Data.ToList();

            var r14 = LaunchPrice.GetValue();
            if (r14.State != EResultType.Success)
            {
                return this.Result.Fail(r14.Fails[0]);
            }

            // A null or empty launch-price array becomes null rather than an empty list.
            if (r14.Data == null || r14.Data.Length == 0)
            {
                item.LaunchPrice = null;
            }
            else
            {
                item.LaunchPrice = r14.Data.ToList();
            }

            var r15 = AutoExtend.GetValue();
            if (r15.State != EResultType.Success)
            {
                return this.Result.Fail(r15.Fails[0]);
            }
            item.AutoExtendEnabled = r15.Data.AutoExtendEnabled;
            item.AutoExtendTargets = r15.Data.AutoExtendTarget == null ? new List<ECanOpenAudience>() : new List<ECanOpenAudience>(r15.Data.AutoExtendTarget);

            var r16 = this.ArticleCategory.GetValue();
            if (r16.State != EResultType.Success)
            {
                return this.Result.Fail(r16.Fails[0]);
            }
            // A null article-category result is kept as null. Otherwise each int is cast to
            // EArticleCategory, and ss?.ToList hands the item a copy.
            var ss = new List<EArticleCategory>();
            if (r16.Data == null)
            {
                ss = null;
            }
            else
            {
                ss.AddRange(r16.Data.Select(a => (EArticleCategory)a).ToList());
            }
            item.ArticleCategory = ss?.ToList();

            var r17 = Net.GetValue();
            if (r17.State != EResultType.Success)
            {
                return this.Result.Fail(r17.Fails[0]);
            }
            // If the network control returns null data, Ac is null; otherwise each value is cast
            // to ENetType.
            item.Ac = r17.Data?.Select(x => (global::QuaveNor.ENetType)x).ToList();

            var r18 = Activatetype.GetValue();//0表示为选择"老用户"，1是新用户
            if (r18.State != EResultType.Success)
            {
                return this.Result.Fail(r18.Fails[0]);
            }
            item.ActivateType = r18.Data.ToList();

            var r19 = Career.GetValue();
            if (r19.State != EResultType.Success)
            {
                return this.Result.Fail(r19.Fails[0]);
            }
            item.Career = r19.Data.ToList();

            var r20 = this.DeviceBrand.GetValue();
            if (r20.State != EResultType.Success)
            {
                return this.Result.Fail(r20.Fails[0]);
            }

            // Unlike article category, a null or empty device-brand result becomes an empty list,
            // not null.
            var ssss = new List<EDeviceBrand>();
            if (r20.Data == null || r20.Data.Length == 0)
            {
                ssss = new List<EDeviceBrand>();
            }
            else
            {
                ssss.AddRange(r20.Data.Select(a => (EDeviceBrand)a).ToList());
            }
            item.DeviceBrand = ssss.ToList();

            return this.Result.Success(item);
        }
        /// <summary>
        /// The popup host goes through this override, so it gets the same first-failure result that
        /// GetValue produces.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="Data"></param>
        public void SetValue(AudienceItem Data)
        {
            // SetValue calls .Value or .ToList on several members without a null check: Gender,
            // Age, RetargetingTags, InterestCategories, InterestWords, the fan lists, the flow
            // packages, Platform, Ac, ActivateType and Carrier. Data must therefore have all of
            // these filled in.
            var r1 = new TargetRegionData()
            {
                RegionType = Data.District,
                Region = Data.City == null ? null : Data.City.Select(a => MyConvert.ToInt(a)).ToArray(),
                RegionVersion = Data.RegionVersion,
                LocationType = (ELocationType?)Data.LocationType
            };

            Regions.SetValue(r1);

            Gender.SetValue((EGender)Data.Gender.Value);

            Age.SetValue(Data.Age.ToList());

            var r4 = new TargetAudiencesData()
            {
                CrowdIDs = Data.RetargetingTagsInclude.ToList(),
                ExceptIDs = Data.RetargetingTagsExclude.ToList(),
            };
            Audiences.SetValue(r4);

            // The interest part takes its day count from Actions.ActionDays and falls back to 30
            // when that is null. The action part's fields are filled in below.
            var r5 = new ActionInterestReturnData
            {
                ActionInterestType = Data.InterestActionMode,
                Interest = new ActionInterestReturnItem
                {
                    ActionDays = Data.Actions.ActionDays ?? 30,
                    CategoryItems = Data.InterestCategories.ToList(),
                    KeywordItems = Data.InterestWords.ToList()
                },
                Action = new ActionInterestReturnItem()
            };
            if (Data.Actions != null)
            {
                r5.Action.ActionDays = Data.Actions.ActionDays ?? 30;
                if (Data.Actions.ActionScene != null)
                {
                    var Scenes = new List<EActionScene>();
                    foreach (var item in Data.Actions.ActionScene)
                    {
                        Scenes.Add(item);
                    }
                    r5.Action.ActionScenes = Scenes;
                    // Action and Interest get the same Scenes list instance, so a change to one of
                    // them is seen through both.
                    r5.Interest.ActionScenes = Scenes;
                }
                r5.Action.CategoryItems = Data.Actions.ActionCategories == null ? null : Data.Actions.ActionCategories.ToList();
                r5.Action.KeywordItems = Data.Actions.ActionWords == null ? null : Data.Actions.ActionWords.ToList();
            }
            InterestAction.SetValue(r5);

            var r6 = new AwemeFanReturnData
            {
                AwemeFanBehaviors = Data.AwemeFanBehaviors.ToList(),
                CategoryItems = Data.AwemeFanCategories.ToList(),
                TalentItems = Data.AwemeFanAccounts.ToList()
            };
            // The fan selector is marked as no-limit when there are no fan behaviours, for example
            // an empty AwemeFanBehaviors list.
            bool b = false;
            if (Data.AwemeFanBehaviors == null || Data.AwemeFanBehaviors.Count() <= 0)
            {
                b = true;
            }
            r6.IsNoLimit = b;

            AwemeFanSelect.SetValue(r6);

            var r7 = new FlowPackageData
            {
                SuperiorPopularityType = (EMediaAudience?)Data.SuperiorPopularityType,
                FlowPackage = Data.FlowPackage.ToList(),
                ExcludeFlowPackage = Data.ExcludeFlowPackage.ToList()
            };
            FlowPackage.SetValue(r7);

            Platform.SetValue(Data.Platform.Select(x => (EPlatformType)x).ToList());

            // An empty or missing article-category list is passed to the control as null instead
            // of as an empty array.
            var list1 = new List<int>();
            if (Data.ArticleCategory == null || Data.ArticleCategory.Count() <= 0)
            {
                list1 = null;
            }
            else
            {
                list1.AddRange(Data.ArticleCategory.Select(a => MyConvert.ToInt(a)).ToArray());
            }
            this.ArticleCategory.SetValue(list1 == null ? null : list1.ToArray());

            Net.SetValue(Data.Ac.Select(x => (ENetType)x).ToList());

            Activatetype.SetValue(Data.ActivateType.ToList());

            var list2 = new List<int>();
            if (Data.DeviceBrand == null || Data.DeviceBrand.Count() <= 0)
            {
                list2 = null;
            }
            else
            {
                list2.AddRange(Data.DeviceBrand.Select(a => MyConvert.ToInt(a)).ToArray());
            }
            this.DeviceBrand.SetValue(list2 == null ? null : list2.ToArray());


            // Example: with _AppType set to Android and AndroidOsv null, Version is 0. When
            // _AppType is null, Version is null. For any other non-null type, Version keeps
            // ModelVersion's default.
            var r19 = new ModelVersion();
            r19.DownLoadType = this._AppType;
            if (_AppType == EGroupAppDownloadType.应用下载_android)
            {
                r19.Version = Data.AndroidOsv == null ? 0 : (int)Data.AndroidOsv;
            }
            else if (_AppType == EGroupAppDownloadType.应用下载_iOS)
            {
                r19.Version = Data.IosOsv == null ? 0 : (int)Data.IosOsv;
            }
            if (!this._AppType.HasValue)
            {
                r19.Version = null;
            }
            Version.SetValue(r19);

            // DeviceType and Career are the only lists in this method whose null is passed
            // straight to the control.
            DeviceType.SetValue(Data.DeviceType == null ? null : Data.DeviceType.ToList());

            // Missing hide flags are loaded as 0.
            HideIfExists.SetValue(Data.HideIfExists == null ? 0 : Data.HideIfExists.Value);

            HideIfConverted.SetValue(Data.HideIfConverted == null ? 0 : Data.HideIfConverted.Value);

            Carrier.SetValue(Data.Carrier.ToList());

            // When LaunchPrice is null the control is not called, so it keeps whatever value it
            // already held.
            if (Data.LaunchPrice != null)
            {
                LaunchPrice.SetValue(Data.LaunchPrice.ToArray());
            }

            Career.SetValue(Data.Career == null ? null : Data.Career.ToList());

            // A null AutoExtendEnabled becomes 0. When AutoExtendTargets is null, AutoExtendTarget
            // keeps the CanOpenAudience default; otherwise it gets a copy of the targets.
            var r16 = new CanOpenAudience
            {
                AutoExtendEnabled = Data.AutoExtendEnabled == null ? 0 : Data.AutoExtendEnabled.Value,
            };

            if (Data.AutoExtendTargets != null)
            {
                var list = new List<ECanOpenAudience>();
                foreach (var item in Data.AutoExtendTargets)
                {
                    list.Add(item);
                }
                r16.AutoExtendTarget = list;
            }

            AutoExtend.SetValue(r16);
        }

        /// <summary>
        /// 设置账户Id
        /// </summary>
        /// <param name="accountId"></param>
        public void SetAccountId(long accountId)
        {
            // Regions receives the id through a property and four other modules through
            // SetAccountId. The remaining sub-controls are not given the id here.
            this.Regions.AccId = accountId;
            this.Audiences.SetAccountId(accountId);
            this.InterestAction.SetAccountId(accountId);
            this.AwemeFanSelect.SetAccountId(accountId);
            this.FlowPackage.SetAccountId(accountId);
        }

        /// <summary>
        /// 根据创意控制模块显示或隐藏
        /// </summary>
        /// <param name="pricing">采买方式</param>
        /// <param name="landingType">创意互动组件类型</param>
        public void SetControls(int deliveryRange, int landingType, int pricing, EGroupAppDownloadType? appType, int downtype, int grouptype, int marp)
        {
            //投放范围
            this._AppType = appType;
            // _AppType is stored first but SetCondition is not called here. A deliveryRange of 1
            // hides fans, carrier and activate type, and any other value shows them. The
            // article-category box is collapsed in both branches.
            if (deliveryRange == 1)
            {
                this.JwGroupBox_AwemeFanSelect.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_ArticleCategroy.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_Carrier.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_ActivateType.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_AwemeFanSelect.Visibility = System.Windows.Visibility.Visible;
                this.JwGroupBox_ArticleCategroy.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_Carrier.Visibility = System.Windows.Visibility.Visible;
                this.JwGroupBox_ActivateType.Visibility = System.Windows.Visibility.Visible;
            }

            // The hide-if-exists label depends on the landing type. A landing type other than
            // these three leaves the label as it was.
            if (landingType == (int)ELandingType.跳转落地页)
            {
                this.HideIfExists.JwGroupBox_HideIfExists.ItemsText = "用户已下载App";
            }
            else if (landingType == (int)ELandingType.应用下载)
            {
                this.HideIfExists.JwGroupBox_HideIfExists.ItemsText = "已下载使用过旧版App";
            }
            else if (landingType == (int)ELandingType.应用详情页)
            {
                this.HideIfExists.JwGroupBox_HideIfExists.ItemsText = "用户已下载App";
            }

            // The version box is hidden for 应用详情页 and shown for 应用下载 or 跳转落地页, and other landing
            // types leave it unchanged. The search plus 视频直推 check below runs after this and hides
            // the box again.
            if (landingType == (int)ELandingType.应用详情页)
            {
                this.JwGroupBox_Version.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (landingType == (int)ELandingType.应用下载 || landingType == (int)ELandingType.跳转落地页)
            {
                this.JwGroupBox_Version.Visibility = System.Windows.Visibility.Visible;
            }

            if (marp == (int)EMarketingScene.搜索 && grouptype == (int)ECampaignType.视频直推)
            {
                this.JwGroupBox_Version.Visibility = System.Windows.Visibility.Collapsed;
            }


            //营具类型
            if (grouptype == (int)ECampaignType.信息流)
            {
                // The 信息流 branch does not touch activate type or device brand. The other branch
                // hides both, overriding what the deliveryRange check set above.
                this.JwGroupBox_DeviceType.Visibility = System.Windows.Visibility.Visible;
                this.JwGroupBox_LaunchPrice.Visibility = System.Windows.Visibility.Visible;
                this.JwGroupBox_Career.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.JwGroupBox_DeviceType.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_ActivateType.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_LaunchPrice.Visibility = System.Windows.Visibility.Collapsed;
                this.JwGroupBox_Career.Visibility = System.Windows.Visibility.Collapsed;
            }

            if (landingType == (int)ELandingType.跳转落地页 || landingType == (int)ELandingType.应用下载)
            {
                // For 跳转落地页 or 应用下载, a downtype of 0 hides the platform box. For every other
                // landing type the platform box is shown.
                this.JwGroupBox_Platform.Visibility = downtype == 0 ? Visibility.Collapsed : Visibility.Visible;
            }
            else
            {
                this.JwGroupBox_Platform.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }
}
