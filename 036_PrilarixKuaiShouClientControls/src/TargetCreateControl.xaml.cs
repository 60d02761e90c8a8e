/*
 * Collects the advertising target (audiences, regions, age, gender, platform, devices, interests,
 * network, intent, conversion filter, media) from a set of child input controls, and loads a saved
 * target back into them. A static condition-changed event and the target-mode and region
 * selections decide which group boxes are visible. GetValue then reads only the visible groups, in
 * a fixed order, into a new Target. It stops at the first child that does not report success and
 * returns that child's failures. SetValue goes the other way: it pushes each field of a Target
 * into the matching child control, and the only visibility it decides itself is the user-type
 * group.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using KeyValueItem = Prilarix.Common.KeyValueItem;
using Target = QuaveNor.Feed.Kuaishou.Model.Target;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// TargetCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetCreateControl : UserControlPopup, IResultFilter<Target>
    {
        /// <summary>
        /// Cached from the last condition-changed event; the visibility methods below read the
        /// scope, platform type and conversion action.
        /// </summary>
        EPlanType _planType;

        EScope _scope;

        EPlatType _platType;

        EOcpxActionType _ocpxActionType;

        /// <summary>
        /// Wires the event handlers and starts with the app-interest, user-type and media groups
        /// collapsed until a condition or selection shows them.
        /// </summary>
        public TargetCreateControl()
        {
            Result = new Result<Target>();
            InitializeComponent();
            JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
            JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            JwGroupBox_MediaTarget.Visibility = Visibility.Collapsed;
            // Subscribes to a static event, so every later condition change reaches this control.
            // The handler ignores the account id and speed arguments.
            TargetEvent.ConditionChangedEvent += new Action<long, EPlanType, EScope, EPlatType, ESpeed,EOcpxActionType>(TargetEvent_ActionEvent);
            JwGroupBox_TargetMode.Selected += JwGroupBox_TargetMode_Selected;
            Regions.JwGroupBox_Regions.Selected += JwGroupBox_Regions_Selected;

            // The intent control gets delegates that read age, region and gender from the sibling
            // controls on demand, rather than copies of their values.
            Intelli.GetAge = Age.GetValue;
            Intelli.GetAreaCount = Regions.GetValue;
            Intelli.GetGender = Gender.GetValue;
        }


        /// <summary>
        /// Runs both visibility passes and only then sets the conversion-filter group. The order
        /// matters because EnableModuleByPlanType can make that group visible, and this final check
        /// must win. For example, with action None the group ends up collapsed even when the
        /// non-alliance branch just showed it.
        /// </summary>
        void TargetEvent_ActionEvent(long accountId, EPlanType planType, EScope scope, EPlatType platType,ESpeed speedType, EOcpxActionType ocpxAction)
        {
            _planType = planType;
            _scope = scope;
            _platType = platType;
            _ocpxActionType = ocpxAction;
            EnableModuleByPlanType();
            EnableModuleByScope();
            if (_ocpxActionType == EOcpxActionType.None)
            {
                JwGroupBox_FilterConverted.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_FilterConverted.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// The key "Customize" shows every fine-grained targeting group and puts the audience
        /// control into manual mode. Any other key puts the audience control into auto-target mode,
        /// hides its include box and collapses the same eight groups. Because GetValue skips
        /// collapsed groups, this choice decides which fields the built Target carries.
        /// </summary>
        void JwGroupBox_TargetMode_Selected(KeyValueItem obj)
        {
            if(obj.EqualsKey("Customize"))
            {
                this.Audiences.IsAutoTarget = false;
                this.Audiences.JwGroupBox_Audiences.ItemsText = "人群包";
                this.Audiences.JwGroupBox_Audiences.SetSelectedByKey("Customize");
                JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
                JwGroupBox_DevicePrice.Visibility = Visibility.Visible;
                JwGroupBox_BehaviorInterest.Visibility = Visibility.Visible;
                JwGroupBox_AppInterest.Visibility = Visibility.Visible;
                JwGroupBox_BusinessInterest.Visibility = Visibility.Visible;
                JwGroupBox_Network.Visibility = Visibility.Visible;  //接入网络
                JwGroupBox_FansStar.Visibility = Visibility.Visible;
                JwGroupBox_Intelli.Visibility = Visibility.Visible;
            }
            else
            {
                this.Audiences.IsAutoTarget = true;
                this.Audiences.JwGroupBox_Audiences.ItemsText = "人群召回";
                this.Audiences.JwSelectBox_Include.Visibility = Visibility.Collapsed;
                JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                JwGroupBox_DevicePrice.Visibility = Visibility.Collapsed;
                JwGroupBox_BehaviorInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_BusinessInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_Network.Visibility = Visibility.Collapsed;
                JwGroupBox_FansStar.Visibility = Visibility.Collapsed;
                JwGroupBox_Intelli.Visibility = Visibility.Collapsed;
            }
        }


        void JwGroupBox_Regions_Selected(KeyValueItem a)
        {
            // User type only makes sense once a region other than "0" (anywhere) is chosen.
            if (!a.EqualsKey("0"))
            {
                JwGroupBox_UserType.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// Visibility here depends on _scope and _platType, not on the plan type. It does nothing
        /// while the target-mode key read as an integer equals 1.
        /// </summary>
        void EnableModuleByPlanType()
        {
            if (1 == JwGroupBox_TargetMode.GetSelectedKey<int>())//广告计划为自定义的
                return;

            //联盟场景下并不是所有定向类目都支持
            if (_scope == EScope.Alliance)
            {
                // In alliance scope the target-mode selector is hidden, so a selection whose
                // integer key is not 0 is first switched to "Customize". After that the interest,
                // fan-star and intent groups are hidden and media targeting is shown instead.
                if (JwGroupBox_TargetMode.GetSelectedKey<int>() != 0)
                {
                    JwGroupBox_TargetMode.SetSelectedByKey("Customize");
                }
                JwGroupBox_TargetMode.Visibility = Visibility.Collapsed;
                JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_BehaviorInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_BusinessInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_FansStar.Visibility = Visibility.Collapsed;
                JwGroupBox_Intelli.Visibility = Visibility.Collapsed;
                JwGroupBox_MediaTarget.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_TargetMode.Visibility = Visibility.Visible;
                // App interest is only made visible for PCAuto here. For other platform types it
                // keeps whatever visibility it had, and EnableModuleByScope hides it for PCOther.
                if (_platType == EPlatType.PCAuto)
                {
                    JwGroupBox_AppInterest.Visibility = Visibility.Visible;
                }
                JwGroupBox_BehaviorInterest.Visibility = Visibility.Visible;
                JwGroupBox_BusinessInterest.Visibility = Visibility.Visible;
                JwGroupBox_FansStar.Visibility = Visibility.Visible;
                JwGroupBox_FilterConverted.Visibility = Visibility.Visible;
                JwGroupBox_Intelli.Visibility = Visibility.Visible;
                JwGroupBox_MediaTarget.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Runs after EnableModuleByPlanType and can override it. PCOther always hides device brand
        /// and app interest. Any other platform shows device brand. App interest is re-shown only
        /// for PCAuto outside alliance scope, so alliance scope keeps it hidden.
        /// </summary>
        void EnableModuleByScope()
        {
            if (1 == JwGroupBox_TargetMode.GetSelectedKey<int>())//广告计划为自定义的
                return;

            if (_platType == EPlatType.PCOther)
            {
                JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
                if (_platType == EPlatType.PCAuto && _scope != EScope.Alliance)
                {
                    JwGroupBox_AppInterest.Visibility = Visibility.Visible;
                }
            }
        }


        #region 获取数据

        /// <summary>
        /// Result 
        /// </summary>
        public Result<Target> Result { get; private set; }

        /// <summary>
        /// 获取Result
        /// </summary>
        /// <returns></returns>
        public Result<Target> GetValue()
        {
            // Every child GetValue call sits inside this try. Any exception is logged and turned
            // into a failed result carrying only the exception message, so callers never see the
            // throw.
            try
            {
                //1、数据
                var target = new Target();

                //2、人群包
                var audiencesResult = Audiences.GetValue();
                // Audiences, regions, age, gender and platform are always read. The later groups
                // are read only when their group box is visible, so hidden groups leave their
                // Target fields at the defaults of a new Target.
                if (audiencesResult.State != EResultState.Success)
                    return Result.Fail(audiencesResult.Fails);
                target.Population = audiencesResult.Data.Population;
                target.ExcludePopulation = audiencesResult.Data.ExcludePopulation;
                target.PaidAudience = audiencesResult.Data.PaidPopulation;

                //3、地域
                var regionResult = Regions.GetValue();
                if (regionResult.State != EResultState.Success)
                    return Result.Fail(regionResult.Fails);
                target.Region = regionResult.Data;

                //4、用户类型
                if (JwGroupBox_UserType.Visibility == Visibility.Visible)
                {
                    // This group is visible only after a region other than "0" is selected (or
                    // after SetValue loads a non-empty region list), so user type is sent only
                    // alongside a concrete region.
                    var userTypeResult = UserType.GetValue();
                    if (userTypeResult.State != EResultState.Success)
                        return Result.Fail(userTypeResult.Fails);
                    target.UserType = userTypeResult.Data;
                }

                //5、年龄
                var ageResult = Age.GetValue();
                if (ageResult.State != EResultState.Success)
                    return Result.Fail(ageResult.Fails);
                target.AgesRange = ageResult.Data.AgeRange;
                target.Age = ageResult.Data.CustomizeAge;

                //6、性别
                var genderResult = Gender.GetValue();
                if (genderResult.State != EResultState.Success)
                    return Result.Fail(genderResult.Fails);
                target.Gender = genderResult.Data;

                //7、终端平台
                var platformResult = Platform.GetValue();
                if (platformResult.State != EResultState.Success)
                    return Result.Fail(platformResult.Fails);
                target.PlatformOs = platformResult.Data.Platform;
                target.AndroidOsv = platformResult.Data.AndroidOs;
                target.IosOsv = platformResult.Data.IOSOs;

                //8、设备品牌
                if (JwGroupBox_DeviceBrand.Visibility == Visibility.Visible)
                {
                    var deviceBrandResult = DeviceBrand.GetValue();
                    if (deviceBrandResult.State != EResultState.Success)
                        return Result.Fail(deviceBrandResult.Fails);
                    target.DeviceBrand = deviceBrandResult.Data;
                }

                //9、设备价格
                if (JwGroupBox_DevicePrice.Visibility == Visibility.Visible)
                {
                    var devicePriceResult = DevicePrice.GetValue();
                    if (devicePriceResult.State != EResultState.Success)
                        return Result.Fail(devicePriceResult.Fails);
                    target.DevicePrice = devicePriceResult.Data;
                }

                //10、按行为定向行业兴趣
                if (JwGroupBox_BehaviorInterest.Visibility == Visibility.Visible)
                {
                    var behaviorInterestResult = BehaviorInterest.GetValue();
                    if (behaviorInterestResult.State != EResultState.Success)
                        return Result.Fail(behaviorInterestResult.Fails);
                    target.BehaviorInterest = behaviorInterestResult.Data;
                }

                //11、APP兴趣
                if (JwGroupBox_AppInterest.Visibility == Visibility.Visible)
                {
                    var appInterestResult = AppInterest.GetValue();
                    if (appInterestResult.State != EResultState.Success)
                        return Result.Fail(appInterestResult.Fails);
                    // A successful result with null data is accepted and leaves AppInterest and
                    // AppIds unset.
                    if (appInterestResult.Data != null)
                    {
                        target.AppInterest = appInterestResult.Data.AppInterest;
                        target.AppIds = appInterestResult.Data.AppIds;
                    }
                }

                //12、行业兴趣
                if (JwGroupBox_BusinessInterest.Visibility == Visibility.Visible)
                {
                    var businessInterestResult = BusinessInterest.GetValue();
                    if (businessInterestResult.State != EResultState.Success)
                        return Result.Fail(businessInterestResult.Fails);
                    // The child returns an enum; the Target stores it as its integer value.
                    // SetValue casts it back the same way.
                    target.BusinessInterestType = (int)businessInterestResult.Data.BusinessInterestType;
                    target.BusinessInterest = businessInterestResult.Data.BusinessInterest;
                }

                //13、接入网络
                if (JwGroupBox_Network.Visibility == Visibility.Visible)
                {
                    var networkResult = Network.GetValue();
                    if (networkResult.State != EResultState.Success)
                        return Result.Fail(networkResult.Fails);
                    target.Network = networkResult.Data;
                }

                //14、星图达人偏好
                if (JwGroupBox_FansStar.Visibility == Visibility.Visible)
                {
                    var fansStarResult = FansStar.GetValue();
                    if (fansStarResult.State != EResultState.Success)
                        return Result.Fail(fansStarResult.Fails);
                    target.FansStar = fansStarResult.Data;
                }

                //15、意图定向
                if (JwGroupBox_Intelli.Visibility == Visibility.Visible)
                {
                    var intelliResult = Intelli.GetValue();
                    if (intelliResult.State != EResultState.Success)
                        return Result.Fail(intelliResult.Fails);
                    target.IntelliExtend = intelliResult.Data;
                }
                else if (1 == JwGroupBox_TargetMode.GetSelectedKey<int>())//广告计划为自定义的
                {
                    // When the intent group is hidden but the target-mode key read as an integer
                    // is 1, a default intent setting is built instead of reading the child. Each
                    // NoXBreak flag is set to 1 only if the matching field was filled earlier in
                    // this method. Example: Region has 2 entries, Age is null, AgesRange is empty
                    // and Gender is 0. That gives IsOpen=1 and NoAreaBreak=1, with the age and
                    // gender flags left unset.
                    var intelli = new IntelliExtend { IsOpen = 1 };
                    if (target.Region?.Length > 0)
                    {
                        intelli.NoAreaBreak = 1;
                    }
                    // Only Age.Max is tested for the custom age; a custom age with just Min set
                    // does not set NoAgeBreak unless AgesRange is non-empty.
                    if (target.Age?.Max != null || (target.AgesRange != null && target.AgesRange.Length > 0))
                    {
                        intelli.NoAgeBreak = 1;
                    }
                    // Gender 0 counts as no gender restriction here, matching SetValue, which maps
                    // a null gender to 0.
                    if (target.Gender != null && target.Gender != 0)
                    {
                        intelli.NoGenderBreak = 1;
                    }
                    target.IntelliExtend = intelli;
                }

                //16、过滤已购用户
                if (JwGroupBox_FilterConverted.Visibility == Visibility.Visible)
                {
                    var filterConvertedResult = FilterConverted.GetValue();
                    if (filterConvertedResult.State != EResultState.Success)
                        return Result.Fail(filterConvertedResult.Fails);
                    // Stored as the integer value of the child's enum result; SetValue converts it
                    // back with a cast.
                    target.FilterConvertedLevel = (int)filterConvertedResult.Data;
                }

                //17、媒体定向
                if (JwGroupBox_MediaTarget.Visibility == Visibility.Visible)
                {
                    var mediaTargetResult = MediaTarget.GetValue();
                    if (mediaTargetResult.State != EResultState.Success)
                        return Result.Fail(mediaTargetResult.Fails);
                    target.MediaSourceType = mediaTargetResult.Data.MediaSourceType;
                    target.Media = mediaTargetResult.Data.Media;
                    target.ExcludeMedia = mediaTargetResult.Data.ExcludeMedia;
                }

                // Reached only when every visible group succeeded.
                return Result.Success(target);
            }
            catch(Exception e)
            {
                LOG.Error("获取定向数据时发生了一个异常。", e);
                return Result.Fail(e.Message);
            }
        }

        /// <summary>
        /// 校验定向数据
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Validation is done by building the whole target, so a check fails exactly when
            // GetValue would return a failure.
            return GetValue();
        }




        /// <summary>
        /// 设置目标数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Target data)
        {
            var target = data;

            //1、人群包
            var targetAudiencesData = new TargetAudiencesData
            {
                Population = target.Population,
                ExcludePopulation = target.ExcludePopulation,
                PaidPopulation = target.PaidAudience
            };
            // The Target field PaidAudience maps to the audience control's PaidPopulation, the
            // reverse of the mapping in GetValue.
            Audiences.SetValue(targetAudiencesData);

            //2、地域
            Regions.SetValue(target.Region);

            //3、用户类型
            if (target.Region == null || target.Region.Length == 0)
            {
                // Sets user-type visibility from the data directly rather than through the region
                // selection event. With an empty or null region list, the user type is not pushed
                // at all.
                JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_UserType.Visibility = Visibility.Visible;
                // A null user type is loaded as the type's default value.
                UserType.SetValue(target.UserType.GetValueOrDefault());
            }

            //4、用户年龄
            var age = new MAge();
            // Chooses the age mode from which fields are filled, with the range taking priority.
            // For example, AgesRange of length 1 plus a custom Age gives Range. A null AgesRange
            // with Age.Min=18 gives Custom. Both empty, or an Age with neither bound, gives None.
            // Both raw values are passed on whatever the mode.
            if ((target.AgesRange == null || target.AgesRange.Length == 0) && (target.Age == null || (target.Age.Max == null && target.Age.Min == null)))
            {
                age.AgeType = (int)EAgeType.None;
            }
            else if (target.AgesRange != null && target.AgesRange.Length != 0)
            {
                age.AgeType = (int)EAgeType.Range;
            }
            else
            {
                 age.AgeType = (int)EAgeType.Custom;
            }
            age.CustomizeAge = target.Age;
            age.AgeRange = target.AgesRange;
            Age.SetValue(age);

            //5、用户性别
            Gender.SetValue(target.Gender ?? 0);

            //6、终端平台
            var platform = new MPlatform();
            // Null platform, network, business-interest type and filter level are loaded as 0, the
            // same value GetValue treats as unset for gender.
            platform.Platform= target.PlatformOs ?? 0;
            platform.AndroidOs = target.AndroidOsv;
            platform.IOSOs = target.IosOsv;
            Platform.SetValue(platform);

            //7、设备品牌
            DeviceBrand.SetValue(target.DeviceBrand);

            //8、设备价格
            DevicePrice.SetValue(target.DevicePrice);

            //9、按行为定向行业兴趣
            BehaviorInterest.SetValue(target.BehaviorInterest);

            //10、APP兴趣
            var targetAppInderestData = new TargetAppInterestData();
            targetAppInderestData.AppInterest = target.AppInterest;
            targetAppInderestData.AppIds = target.AppIds;
            targetAppInderestData.AppNames = target.AppNames;
            // AppNames is loaded here, but GetValue does not read it back, so it is display data
            // only in this round trip.
            AppInterest.SetValue(targetAppInderestData);

            //11、行业兴趣
            var targetBusinessInterestData = new TargetBusinessInterestData();
            targetBusinessInterestData.BusinessInterestType = (EBusinessInterestType)(target.BusinessInterestType ?? 0);
            targetBusinessInterestData.BusinessInterest = target.BusinessInterest;
            BusinessInterest.SetValue(targetBusinessInterestData);

            //12、接入网络
            Network.SetValue(target.Network ?? 0);

            //13、星图达人偏好
            FansStar.SetValue(target.FansStar);

            //14、意图定向
            Intelli.SetValue(target.IntelliExtend);

            //15、过滤已购用户
            FilterConverted.SetValue((EFilterConverted)(target.FilterConvertedLevel ?? 0));

            //16、媒体定向
            TargetMediaData mediaTargetData = null;
            // The media control receives null when no media source type is saved. Otherwise it
            // gets a new object with the source type unwrapped from its nullable.
            if (target.MediaSourceType != null)
            {
                mediaTargetData = new TargetMediaData();
                mediaTargetData.MediaSourceType = target.MediaSourceType.Value;
                mediaTargetData.Media = target.Media;
                mediaTargetData.ExcludeMedia = target.ExcludeMedia;
            }
            MediaTarget.SetValue(mediaTargetData);
        }

        #endregion

    }
}
