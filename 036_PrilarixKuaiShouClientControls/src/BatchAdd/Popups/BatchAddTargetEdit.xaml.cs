/*
 * Builds the targeting editor for batch-added campaigns and turns its inputs into a campaign name
 * plus a Target. The constructor passes the account id to the interest and fans controls and
 * attaches Selected handlers that show or hide option groups. It then applies the batch's scope
 * and plan type, and finally loads the given data through SetValue. Group visibility is the state
 * that ties these parts together, because GetValue reads a sub-control only while its group is
 * visible. ResultFilter returns GetValue, so the popup's result is the outcome of that validation
 * and collection.
 */
using System;
using System.Text;
using System.Windows;
using Prilarix.Common;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using MAge = Prilarix.KuaiShou.Client.Controls.MAge;
using MPlatform = Prilarix.KuaiShou.Client.Controls.MPlatform;
using EState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    public partial class BatchAddTargetEdit : UserControlPopup, IResultFilter<BatchAddTargetPopupData>
    {
        /// <summary>
        /// Data passed in by the caller; it is only read once, by the SetValue call at the end of
        /// the constructor.
        /// </summary>
        private readonly BatchAddTargetPopupData _editData;
        /// <summary>
        /// Backing field for the Result property; starts as an empty Result and can only be
        /// replaced from inside this class.
        /// </summary>
        private Result<BatchAddTargetPopupData> _result = new Result<BatchAddTargetPopupData>();

        public BatchAddTargetEdit(BatchAddTargetPopupData aEditData)
        {
            _editData = aEditData;
            InitializeComponent();
            // Expects BatchAddManager.AccList to hold at least one account, since only the first
            // entry's Aid is read. It is converted with 0L as the fallback argument, and that
            // single id is shared by the four controls below.
            var aid = Prilarix.Common.MyConvert.ToLong(BatchAddManager.AccList[0].Aid, 0L);
            AppInterest.AccId = aid;
            BehaviorInterest.AccId = aid;
            BusinessInterest.AccId = aid;
            FansStar.AccId = aid;
            // App interest and user type start hidden. The handlers and the plan type checks
            // further down are what reveal them.
            JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
            JwGroupBox_UserType.Visibility = Visibility.Collapsed;
            // Switching to advanced targeting shows the detailed groups, while any other mode
            // collapses all eight. Device brand stays hidden for an IOS plan or when the iOS
            // platform is selected, and app interest stays hidden for an IOS plan. Because
            // GetValue skips hidden groups, this handler decides which fields end up in the
            // Target.
            JwGroupBox_TargetMode.Selected += aKeyValue =>
            {
                if (aKeyValue.EqualsKey(Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AdvancedTargeting.GetIntKey()))
                {
                    JwGroupBox_DeviceBrand.Visibility = BatchAddManager.PlanType !=
                                                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
                                                            .EBatchAddPlanType.IOS
                                                        && Platform.JwGroupBox_PlatformType.GetSelectedKey<int>() !=
                                                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlatformType.IOS.GetIntKey()
                        ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBox_DevicePrice.Visibility = Visibility.Visible;
                    JwGroupBox_BehaviorInterest.Visibility = Visibility.Visible;
                    JwGroupBox_AppInterest.Visibility = BatchAddManager.PlanType !=
                                                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
                                                            .EBatchAddPlanType.IOS
                        ? Visibility.Visible : Visibility.Collapsed;
                    JwGroupBox_BusinessInterest.Visibility = Visibility.Visible;
                    JwGroupBox_Network.Visibility = Visibility.Visible;
                    JwGroupBox_FansStar.Visibility = Visibility.Visible;
                    JwGroupBox_Intelli.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                    JwGroupBox_DevicePrice.Visibility = Visibility.Collapsed;
                    JwGroupBox_BehaviorInterest.Visibility = Visibility.Collapsed;
                    JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                    JwGroupBox_BusinessInterest.Visibility = Visibility.Collapsed;
                    JwGroupBox_Network.Visibility = Visibility.Collapsed;
                    JwGroupBox_FansStar.Visibility = Visibility.Collapsed;
                    JwGroupBox_Intelli.Visibility = Visibility.Collapsed;
                }
            };
            // Decides whether GetValue includes UserType. It is read only while this group is
            // visible, so picking the all-region id drops the user type from the Target entirely.
            Regions.JwGroupBox_Regions.Selected += aKeyValue =>
            {
                // (2024/1/11) 全国不显示（用户属性）
                if (aKeyValue.EqualsKey(KuaishouApi.AllRegionId))
                {
                    JwGroupBox_UserType.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_UserType.Visibility = Visibility.Visible;
                }
            };
            // (2024/1/24) 年龄在基本信息中，让投放信息后面的增强请求中年龄修改后，增强获取不到
            Intelli.AgeGetValue = Age.GetValue;
            // Passing method groups binds delegates to the controls themselves, so Intelli reads
            // the current age, region and gender each time it asks, rather than a copy taken at
            // construction.
            Intelli.RegionGetValue = Regions.GetValue;
            Intelli.GenderGetValue = Gender.GetValue;
            // In auto targeting this handler does nothing, leaving device brand as the mode
            // handler set it. Otherwise, Android hides only the Apple brand item, iOS hides the
            // whole brand group, and unlimited restores the Apple item. An IOS plan keeps the
            // group collapsed in every case.
            Platform.JwGroupBox_PlatformType.Selected += aKeyValue =>
            {
                // (2024/1/11) 高级定向时，操作系统（平台）和机型互斥
                if (Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AutoTargeting.GetIntKey() ==
                    JwGroupBox_TargetMode.GetSelectedKey<int>())
                {
                    return;
                }
                if (aKeyValue.EqualsKey(Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlatformType.Android.GetIntKey()))
                {
                    DeviceBrand.JwGroupBoxItem_Apple.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeviceBrand.Visibility = BatchAddManager.PlanType !=
                                                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
                                                            .EBatchAddPlanType.IOS
                        ? Visibility.Visible : Visibility.Collapsed;
                }
                else if (aKeyValue.EqualsKey(Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlatformType.IOS.GetIntKey()))
                {
                    JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                }
                else // 不限- 这种情况用户可能选择了不限，然后感觉还是需要设定，这种情况下需要，把点击不限的切换回来
                {
                    DeviceBrand.JwGroupBoxItem_Apple.Visibility = Visibility.Visible;
                    JwGroupBox_DeviceBrand.Visibility = BatchAddManager.PlanType !=
                                                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums
                                                            .EBatchAddPlanType.IOS
                        ? Visibility.Visible : Visibility.Collapsed;
                }
            };

            // Media scope forces advanced targeting and hides the mode selector. The interest,
            // fans and Intelli groups are collapsed after the selection is forced, so they end up
            // hidden even if forcing the selection ran the mode handler, which shows them.
            if (BatchAddManager.Scope == QuaveNor.Feed.Kuaishou.EScope.Media)
            {
                if (JwGroupBox_TargetMode.GetSelectedKey<int>() !=
                    Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AdvancedTargeting.GetIntKey())
                {
                    JwGroupBox_TargetMode.SetSelectedByKey(
                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AdvancedTargeting.GetIntKey()
                            .ToString());
                }
                JwGroupBox_TargetMode.Visibility = Visibility.Collapsed;
                JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_BehaviorInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_BusinessInterest.Visibility = Visibility.Collapsed;
                JwGroupBox_FansStar.Visibility = Visibility.Collapsed;
                JwGroupBox_Intelli.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Outside Media scope the mode selector and most groups are shown.
                // Filter-converted appears only when OcpxActionType is not CompleteAction. Media
                // target is collapsed, so GetValue never writes the media fields in this scope.
                JwGroupBox_TargetMode.Visibility = Visibility.Visible;
                JwGroupBox_BehaviorInterest.Visibility = Visibility.Visible;
                JwGroupBox_BusinessInterest.Visibility = Visibility.Visible;
                JwGroupBox_FansStar.Visibility = Visibility.Visible;
                if (BatchAddManager.OcpxActionType !=
                    QuaveNor.Feed.Kuaishou.EOcpxActionType.CompleteAction)
                {
                    JwGroupBox_FilterConverted.Visibility = Visibility.Visible;
                }
                JwGroupBox_Intelli.Visibility = Visibility.Visible;
                JwGroupBox_MediaTarget.Visibility = Visibility.Collapsed;
            }

            // A XiaoChengXu plan keeps the filter-converted group but hides its App option.
            if (BatchAddManager.PlanType == 
                Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType.XiaoChengXu)
            {
                FilterConverted.JwGroupBoxItem_App.Visibility =
                    Visibility.Collapsed;
            }
            // An IOS plan locks the platform choice to iOS by hiding the other two items and
            // selecting iOS. It also hides device brand and app interest, which the handlers above
            // keep hidden for this plan.
            if (BatchAddManager.PlanType == Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType.IOS)
            {
                Platform.JwGroupBoxItem_Unlimit.Visibility = Visibility.Collapsed;
                Platform.JwGroupBoxItem_Android.Visibility = Visibility.Collapsed;
                Platform.JwGroupBoxItem_IOS.IsSelected = true;
                JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
            }
            else
            {
                // For non-IOS plans device brand starts visible. An Android plan additionally
                // locks the platform to Android and shows app interest outside Media scope. Other
                // plan types leave all three platform items selectable.
                JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
                if (BatchAddManager.PlanType == Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType.Android)
                {
                    Platform.JwGroupBoxItem_Unlimit.Visibility = Visibility.Collapsed;
                    Platform.JwGroupBoxItem_IOS.Visibility = Visibility.Collapsed;
                    Platform.JwGroupBoxItem_Android.IsSelected = true;
                    if (BatchAddManager.Scope != QuaveNor.Feed.Kuaishou.EScope.Media)
                    {
                        JwGroupBox_AppInterest.Visibility = Visibility.Visible;
                    }
                }
            }
            // Runs last so the loaded values land on controls whose visibility rules and handlers
            // are already in place. SetValue then adjusts mode and user type visibility again from
            // the data.
            SetValue(_editData);
        }

        public Result<BatchAddTargetPopupData> Result
        {
            get { return _result; } 
            private set { _result = value; }
        }

        /// <summary>
        /// Builds a fresh popup data object from the controls. The name is checked first, then each
        /// visible group is read in a fixed order, and the first failing sub-control's Fails are
        /// returned unchanged. Any exception is logged and turned into a failed result carrying its
        /// message, so callers only ever see a Result.
        /// </summary>
        public Result<BatchAddTargetPopupData> GetValue()
        {
            try
            {
                var popupData = new BatchAddTargetPopupData();
                // Special characters are replaced before validation, so the name that is stored is
                // the cleaned one, not the raw text.
                var name = StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text);
                if (string.IsNullOrEmpty(name))
                {
                    return Result.Fail(StringResource.batchAddCampaignNameError);
                }
                // The limit counts bytes in Encoding.Default, not characters. For example, 26
                // characters that take 2 bytes each give 52 bytes and are rejected, while 25 of
                // them give 50 and pass. The failure message has the offending name appended.
                if (Encoding.Default.GetByteCount(name) > 50)
                {
                    return Result.Fail(StringResource.batchAddCampaignNameError2 + name);
                }
                popupData.Name = name;
                // IsAutoTarget is set only when the selector is visible and auto is chosen. A
                // hidden selector, as in Media scope, leaves it false.
                if (Visibility.Visible == JwGroupBox_TargetMode.Visibility &&
                    Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AutoTargeting.GetIntKey() == JwGroupBox_TargetMode.GetSelectedKey<int>())
                {
                    popupData.IsAutoTarget = true;
                }
                var target = new QuaveNor.Feed.Kuaishou.Model.Target();
                // Region and age, gender and platform are always read; only the groups after them
                // depend on visibility.
                var result = Regions.GetValue();
                if (result.Failed)
                {
                    return Result.Fail(result.Fails);
                }
                target.Region = result.Data;
                if (Visibility.Visible ==
                    JwGroupBox_UserType.Visibility)
                {
                    var result2 = UserType.GetValue();
                    if (result2.Failed)
                    {
                        return Result.Fail(result2.Fails);
                    }
                    target.UserType = result2.Data;
                }
                var result3 = Age.GetValue();
                if (result3.Failed)
                {
                    return Result.Fail(result3.Fails);
                }
                // The age control's single value is split into the range list and the custom
                // bounds. SetValue reverses this split when loading.
                target.AgesRange = result3.Data.AgeRange;
                target.Age = result3.Data.CustomizeAge;
                var result4 = Gender.GetValue();
                if (result4.Failed)
                {
                    return Result.Fail(result4.Fails);
                }
                target.Gender = result4.Data;
                var result5 = Platform.GetValue();
                if (result5.Failed)
                {
                    return Result.Fail(result5.Fails);
                }
                target.PlatformOs = result5.Data.Platform;
                target.AndroidOsv = result5.Data.AndroidOs;
                target.IosOsv = result5.Data.IOSOs;
                if (Visibility.Visible == JwGroupBox_DeviceBrand.Visibility)
                {
                    var result0 = DeviceBrand.GetValue();
                    if (result0.Failed)
                    {
                        return Result.Fail(result0.Fails);
                    }
                    target.DeviceBrand = result0.Data;
                }
                if (Visibility.Visible == JwGroupBox_DevicePrice.Visibility)
                {
                    var result6 = DevicePrice.GetValue();
                    if (result6.Failed)
                    {
                        return Result.Fail(result6.Fails);
                    }
                    target.DevicePrice = result6.Data;
                }
                if (Visibility.Visible == JwGroupBox_BehaviorInterest.Visibility)
                {
                    var result7 = BehaviorInterest.GetValue();
                    if (result7.Failed)
                    {
                        return Result.Fail(result7.Fails);
                    }
                    target.BehaviorInterest = result7.Data;
                }
                if (Visibility.Visible == JwGroupBox_AppInterest.Visibility)
                {
                    var result8 = AppInterest.GetValue();
                    if (result8.Failed)
                    {
                        return Result.Fail(result8.Fails);
                    }
                    // A successful result with null data leaves AppInterest and AppIds unset
                    // rather than failing.
                    if (result8.Data != null)
                    {
                        target.AppInterest = result8.Data.AppInterest;
                        target.AppIds = result8.Data.AppIds;
                    }
                }
                if (Visibility.Visible == JwGroupBox_BusinessInterest.Visibility)
                {
                    var result9 = BusinessInterest.GetValue();
                    if (result9.Failed)
                    {
                        return Result.Fail(result9.Fails);
                    }
                    // The enum is stored in the Target as its int value; SetValue casts it back,
                    // treating null as 0.
                    target.BusinessInterestType = (int)result9.Data.BusinessInterestType;
                    target.BusinessInterest = result9.Data.BusinessInterest;
                }
                if (Visibility.Visible == JwGroupBox_Network.Visibility)
                {
                    var result10 = Network.GetValue();
                    if (result10.Failed)
                    {
                        return Result.Fail(result10.Fails);
                    }
                    target.Network = result10.Data;
                }
                if (Visibility.Visible == JwGroupBox_FansStar.Visibility)
                {
                    var result11 = FansStar.GetValue();
                    if (result11.Failed)
                    {
                        return Result.Fail(result11.Fails);
                    }
                    target.FansStar = result11.Data;
                }
                // 智能定向 (2024/1/9) 自动定向时 IntelliExtend 有默认值
                if (Visibility.Visible == JwGroupBox_Intelli.Visibility)
                {
                    var result12 = Intelli.GetValue();
                    if (result12.Failed)
                    {
                        return Result.Fail(result12.Fails);
                    }
                    target.IntelliExtend = result12.Data;
                }
                else if (Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AutoTargeting.GetIntKey() == JwGroupBox_TargetMode.GetSelectedKey<int>())
                {
                    // With the Intelli group hidden in auto mode, a default IntelliExtend is built
                    // with IsOpen = 1. A No…Break flag is set for each of region, age and gender
                    // that is given. For example, two regions, gender 0 and no age give only
                    // NoAreaBreak = 1. Age counts only through Max or a non-empty range, so a Min
                    // alone sets no flag.
                    target.IntelliExtend = new QuaveNor.Feed.Kuaishou.Model.IntelliExtend()
                    {
                        IsOpen = 1
                    };
                    if (target.Region != null && target.Region.Length > 0)
                    {
                        target.IntelliExtend.NoAreaBreak = 1;
                    }
                    if (target.Age?.Max != null || (target.AgesRange != null && target.AgesRange.Length > 0))
                    {
                        target.IntelliExtend.NoAgeBreak = 1;
                    }
                    if (target.Gender != null && target.Gender != 0)
                    {
                        target.IntelliExtend.NoGenderBreak = 1;
                    }
                }

                if (Visibility.Visible == JwGroupBox_FilterConverted.Visibility)
                {
                    var result13 = FilterConverted.GetValue();
                    if (result13.Failed)
                    {
                        return Result.Fail(result13.Fails);
                    }
                    target.FilterConvertedLevel = (int)result13.Data;
                }
                // Visible only in Media scope, since every other scope collapses this group in the
                // constructor.
                if (Visibility.Visible == JwGroupBox_MediaTarget.Visibility)
                {
                    var result15 = MediaTarget.GetValue();
                    if (result15.Failed)
                    {
                        return Result.Fail(result15.Fails);
                    }
                    target.MediaSourceType = result15.Data.MediaSourceType;
                    target.Media = result15.Data.Media;
                    target.ExcludeMedia = result15.Data.ExcludeMedia;
                }
                popupData.Target = target;
                return Result.Success(popupData);
            }
            catch (Exception e)
            {
                // Returning the exception message keeps ResultFilter's caller on the Result path
                // instead of letting the exception escape.
                LogHelper.Error((StringResource.BatchAddTargetEditGetValueError), e);
                return Result.Fail(e.Message);
            }
        }

        /// <summary>
        /// Lets the popup host get the validated value; any failure from GetValue becomes the
        /// popup's result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Pushes a saved name and Target into every control, whether its group is visible or not,
        /// so values survive a later mode or platform change. Nullable fields default to 0 where a
        /// control needs a value. Any exception, such as a null data or Target, is only logged,
        /// leaving the controls filled up to the failing step.
        /// </summary>
        public void SetValue(BatchAddTargetPopupData data)
        {
            try
            {
                var target = data.Target;
                JwTextBox_Name.Text = data.Name;
                if (BatchAddManager.Scope == QuaveNor.Feed.Kuaishou.EScope.Media)
                {
                    if (JwGroupBox_TargetMode.GetSelectedKey<int>() !=
                        Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AdvancedTargeting.GetIntKey())
                    {
                        JwGroupBox_TargetMode.SetSelectedByKey(
                            Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AdvancedTargeting.GetIntKey()
                                .ToString());
                    }
                    JwGroupBox_TargetMode.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_TargetMode.Visibility = Visibility.Visible;
                    // Outside Media scope the stored IsAutoTarget flag alone picks the mode, so
                    // false always restores advanced targeting.
                    if (data.IsAutoTarget)
                    {
                        JwGroupBox_TargetMode.SetSelectedByKey(
                            Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AutoTargeting.GetIntKey());
                    }
                    else
                    {
                        JwGroupBox_TargetMode.SetSelectedByKey(
                            Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddTargetMode.AdvancedTargeting.GetIntKey());
                    }
                }
                
                Regions.SetValue(target.Region);
                // This uses a different rule from the region handler: here any non-empty region
                // list shows user type, and a missing value is loaded as 0.
                if (target.Region == null || target.Region.Length <= 0)
                {
                    JwGroupBox_UserType.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_UserType.Visibility = Visibility.Visible;
                    UserType.SetValue(target.UserType ?? 0);
                }
                var age = new MAge();
                // Age type is derived from the stored fields. With no range and neither bound, it
                // is unlimited. Any non-empty range gives smart age, even if custom bounds are
                // also present. Otherwise it is a custom age: for example, Min 18 with Max null
                // and no range.
                if ((target.AgesRange == null || target.AgesRange.Length == 0) && (target.Age ==null || ((target.Age.Max == null) && (target.Age.Min == null))))
                {
                    age.AgeType = Prilarix.KuaiShou.Client.Controls.EAgeType.AgeUnlimit.GetIntKey();
                }
                else if (target.AgesRange != null && target.AgesRange.Length > 0)
                {
                    age.AgeType = Prilarix.KuaiShou.Client.Controls.EAgeType.SmartAge.GetIntKey();
                }
                else
                {
                    age.AgeType = Prilarix.KuaiShou.Client.Controls.EAgeType.CustomizeAge.GetIntKey();
                }
                // Both raw fields are passed along whatever the type, so the age control receives
                // the full stored state.
                age.CustomizeAge = target.Age;
                age.AgeRange = target.AgesRange;
                Age.SetValue(age);
                Gender.SetValue(target.Gender ?? 0);
                // Rebuilds the platform value from the three Target fields, with a null PlatformOs
                // loaded as 0.
                var platform = new MPlatform();
                platform.Platform = target.PlatformOs ?? 0;
                platform.AndroidOs = target.AndroidOsv;
                platform.IOSOs = target.IosOsv;
                Platform.SetValue(platform);
                DeviceBrand.SetValue(target.DeviceBrand);
                DevicePrice.SetValue(target.DevicePrice);
                BehaviorInterest.SetValue(target.BehaviorInterest);
                // AppNames is loaded here but GetValue never writes it back, so names come only
                // from saved data.
                var appInterest = new TargetAppInterestData();
                appInterest.AppInterest = target.AppInterest;
                appInterest.AppIds = target.AppIds;
                appInterest.AppNames = target.AppNames;
                AppInterest.SetValue(appInterest);
                var businessInterest = new TargetBusinessInterestData();
                businessInterest.BusinessInterestType = (QuaveNor.Feed.Kuaishou.EBusinessInterestType)(target.BusinessInterestType ?? 0);
                businessInterest.BusinessInterest = target.BusinessInterest;
                BusinessInterest.SetValue(businessInterest);
                Network.SetValue(target.Network ?? 0);
                FansStar.SetValue(target.FansStar);
                Intelli.SetValue(target.IntelliExtend);
                FilterConverted.SetValue((QuaveNor.Feed.Kuaishou.EFilterConverted)(target.FilterConvertedLevel ?? 0));
                // Media target stays null when no source type is saved, and the control receives
                // null in that case.
                TargetMediaData mediaTarget = null;
                if (target.MediaSourceType != null)
                {
                    mediaTarget = new TargetMediaData();
                    mediaTarget.MediaSourceType = target.MediaSourceType.Value;
                    mediaTarget.Media = target.Media;
                    mediaTarget.ExcludeMedia = target.ExcludeMedia;
                }
                MediaTarget.SetValue(mediaTarget);
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so the constructor still completes even when
                // loading fails partway.
                LogHelper.Error((StringResource.batchAddCampaignSetValueError), e);
            }
        }
    }
}
