/*
 * A popup that collects ad-targeting settings for a batch-add plan and turns them into a
 * BatchAddTargetPopupData holding a name and a Target. The constructor reads the shared
 * BatchAddManager state (account list, scope, plan type, conversion action type) to decide which
 * section group boxes start visible. It also wires selection handlers so that the target mode,
 * region and platform choices show or hide other sections. GetValue then reads the sections in a
 * fixed order, reading an optional section only while its group box is visible, and stops at the
 * first section that fails. ResultFilter hands that same result to the popup base.
 */
using System;
using System.Text;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using Target = QuaveNor.Feed.Kuaishou.Model.Target;
using EState = Prilarix.KuaiShou.Client.Controls.ResultState;
using EPlatform = Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlatformType;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    public partial class BatchAddTargetCreate : UserControlPopup, IResultFilter<BatchAddTargetPopupData>
    {
        public Result<BatchAddTargetPopupData> Result { get; private set; }

        /// <summary>
        /// Visibility is set in layers and the order of statements matters: defaults and handlers
        /// first, then scope-based choices, then plan-type choices. Later assignments override
        /// earlier ones.
        /// </summary>
        public BatchAddTargetCreate()
        {
            Result = new Result<BatchAddTargetPopupData>();
            InitializeComponent();

            // Needs at least one account in BatchAddManager.AccList; only the first account's id
            // is used. It is handed to the sections that need an account to load their options.
            long accountId = BatchAddManager.AccList[0].Aid.ToLong();

            AppInterest.AccId = accountId;
            BehaviorInterest.AccId = accountId;
            BusinessInterest.AccId = accountId;
            FansStar.AccId = accountId;
            // The default name is a fixed prefix plus ten digits of month, day, hour, minute and
            // second. Names made in different seconds therefore differ.
            this.JwTextBox_Name.Text = $"计划{DateTime.Now.ToString("MMddHHmmss")}";
            // Both start hidden. The target mode handler or the Android plan branch can show app
            // interest later, and the region handler can show user type.
            this.JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
            this.JwGroupBox_UserType.Visibility = Visibility.Collapsed;

            // Key "0" shows the detailed sections and any other key hides all of them. Because
            // GetValue reads only visible sections, a non-"0" mode leaves those Target fields
            // unset.
            this.JwGroupBox_TargetMode.Selected += (x) =>
                {
                    if (x.EqualsKey("0"))
                    {
                        // Device brand appears only when neither the plan type nor the current
                        // platform choice is iOS. This matches the platform handler below.
                        this.JwGroupBox_DeviceBrand.Visibility = BatchAddManager.PlanType != EBatchAddPlanType.IOS
                            && this.Platform.JwGroupBox_PlatformType.GetSelectedKey<int>() != (int)EPlatform.IOS
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                        this.JwGroupBox_DevicePrice.Visibility = Visibility.Visible;
                        this.JwGroupBox_BehaviorInterest.Visibility = Visibility.Visible;
                        this.JwGroupBox_AppInterest.Visibility = BatchAddManager.PlanType != EBatchAddPlanType.IOS
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                        this.JwGroupBox_BusinessInterest.Visibility = Visibility.Visible;
                        this.JwGroupBox_Network.Visibility = Visibility.Visible;
                        this.JwGroupBox_FansStar.Visibility = Visibility.Visible;
                        this.JwGroupBox_Intelli.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_DevicePrice.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_BehaviorInterest.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_BusinessInterest.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_Network.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_FansStar.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_Intelli.Visibility = Visibility.Collapsed;
                    }
                };

            // User type is offered only when the region selection is not key "0". GetValue checks
            // the same visibility before reading it.
            this.Regions.JwGroupBox_Regions.Selected += (x) =>
                {
                    if (x.EqualsKey("0"))
                    {
                        this.JwGroupBox_UserType.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_UserType.Visibility = Visibility.Visible;
                    }
                };

            // The intelligent-targeting section is given delegates rather than values. It reads
            // the current age, region and gender from the sibling sections whenever it needs them.
            this.Intelli.GetAge = this.Age.GetValue;
            this.Intelli.GetRegion = this.Regions.GetValue;
            this.Intelli.GetGender = this.Gender.GetValue;

            this.Platform.JwGroupBox_PlatformType.Selected += (x) =>
                {
                    // While mode key 1 is selected the device-brand section stays hidden, so
                    // platform changes are ignored. Without this check the handler could show
                    // brand again.
                    if (1 == this.JwGroupBox_TargetMode.GetSelectedKey<int>())
                    {
                        return;
                    }

                    // 当选择为安卓时
                    if (x.EqualsKey(((int)EPlatform.Android).ToString()))
                    {
                        // Android hides the Apple brand option. The group box itself stays hidden
                        // for iOS plans.
                        this.DeviceBrand.JwGroupBoxItem_Apple.Visibility = Visibility.Collapsed;
                        this.JwGroupBox_DeviceBrand.Visibility = BatchAddManager.PlanType != EBatchAddPlanType.IOS
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                    }
                    // 当选择为ios时
                    else if (x.EqualsKey(((int)EPlatform.IOS).ToString()))
                    {
                        this.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // Any other platform key, such as unlimited, restores the Apple option
                        // that Android hid.
                        this.DeviceBrand.JwGroupBoxItem_Apple.Visibility = Visibility.Visible;
                        this.JwGroupBox_DeviceBrand.Visibility = BatchAddManager.PlanType != EBatchAddPlanType.IOS
                            ? Visibility.Visible
                            : Visibility.Collapsed;
                    }
                };

            if (BatchAddManager.Scope == EScope.ProductBrand)
            {
                // Product-brand scope forces mode "0" before hiding the mode selector, so the user
                // cannot switch into mode 1 later.
                if (this.JwGroupBox_TargetMode.GetSelectedKey<int>() != 0)
                {
                    this.JwGroupBox_TargetMode.SetSelectedByKey("0");
                }

                // These run after the selection, so the hidden state stands even if selecting
                // raised the mode handler and it showed these sections.
                this.JwGroupBox_TargetMode.Visibility = Visibility.Collapsed;
                this.JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                this.JwGroupBox_BehaviorInterest.Visibility = Visibility.Collapsed;
                this.JwGroupBox_BusinessInterest.Visibility = Visibility.Collapsed;
                this.JwGroupBox_FansStar.Visibility = Visibility.Collapsed;
                this.JwGroupBox_Intelli.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_TargetMode.Visibility = Visibility.Visible;
                this.JwGroupBox_BehaviorInterest.Visibility = Visibility.Visible;
                this.JwGroupBox_BusinessInterest.Visibility = Visibility.Visible;
                this.JwGroupBox_FansStar.Visibility = Visibility.Visible;
                // The filter-converted section is shown only when a conversion action type is set
                // and the scope is not product brand. Otherwise it keeps its initial visibility.
                if (BatchAddManager.OcpxActionType != EOcpxActionType.None)
                {
                    this.JwGroupBox_FilterConverted.Visibility = Visibility.Visible;
                }

                this.JwGroupBox_Intelli.Visibility = Visibility.Visible;
                this.JwGroupBox_MediaTarget.Visibility = Visibility.Collapsed;
            }

            // For IntelliOther plans the App option is removed from the filter-converted choices.
            if (BatchAddManager.PlanType == EBatchAddPlanType.IntelliOther)
            {
                this.FilterConverted.JwGroupBoxItem_App.Visibility = Visibility.Collapsed;
            }

            // IOS端只能选择IOS
            if (BatchAddManager.PlanType == EBatchAddPlanType.IOS)
            {
                this.Platform.JwGroupBoxItem_Unlimit.Visibility = Visibility.Collapsed;
                this.Platform.JwGroupBoxItem_Android.Visibility = Visibility.Collapsed;
                this.Platform.JwGroupBoxItem_IOS.IsSelected = true;

                this.JwGroupBox_DeviceBrand.Visibility = Visibility.Collapsed;

                // ios下隐藏应用兴趣
                this.JwGroupBox_AppInterest.Visibility = Visibility.Collapsed;
                // Returning here skips the statement below that would make device brand visible
                // again for iOS plans.
                return;
            }

            // Reached only for non-iOS plan types, so device brand starts visible here.
            this.JwGroupBox_DeviceBrand.Visibility = Visibility.Visible;
            if (BatchAddManager.PlanType == EBatchAddPlanType.Android)
            {
                this.Platform.JwGroupBoxItem_Unlimit.Visibility = Visibility.Collapsed;
                this.Platform.JwGroupBoxItem_IOS.Visibility = Visibility.Collapsed;
                this.Platform.JwGroupBoxItem_Android.IsSelected = true;

                // Product-brand scope keeps app interest hidden even for Android plans.
                if (BatchAddManager.Scope != EScope.ProductBrand)
                {
                    this.JwGroupBox_AppInterest.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Each section returns a Result. The first one that is not Success ends the method and
        /// passes on that section's fail messages. With all sections succeeding, the Target is
        /// attached to the data and returned as a success.
        /// </summary>
        public Result<BatchAddTargetPopupData> GetValue()
        {
            try
            {
                BatchAddTargetPopupData data = new BatchAddTargetPopupData();

                string targetName = this.JwTextBox_Name.Text.ReplaceSpecialChar();

                // The name is checked after special characters are replaced, so a name made only
                // of such characters can end up empty and be rejected.
                if (string.IsNullOrEmpty(targetName))
                {
                    return Result.Fail("请输入锚点名称");
                }

                // The limit counts bytes under the default encoding, not characters. Multi-byte
                // characters such as Chinese therefore use up the 50 faster than ASCII.
                if (Encoding.Default.GetByteCount(targetName) > 50)
                {
                    return Result.Fail("锚点名称过长：" + targetName);
                }

                data.Name = targetName;

                // Automatic targeting is flagged only when the mode selector is visible and set to
                // key 1. Product-brand scope hides the selector, so the flag is never set there.
                if (this.JwGroupBox_TargetMode.Visibility == Visibility.Visible && 1 == this.JwGroupBox_TargetMode.GetSelectedKey<int>())
                {
                    data.IsAutoTarget = true;
                }

                Target target = new Target();

                // 地域
                Result<long[]> getRegion = this.Regions.GetValue();
                // Region is always read, whatever the mode. Its failure ends the method before any
                // later section is read.
                if (getRegion.State != EState.Success)
                {
                    return Result.Fail(getRegion.Fails);
                }

                target.Region = getRegion.Data;

                // Like the other sections, this checks the wrapping group box.
                if (this.JwGroupBox_UserType.Visibility == Visibility.Visible)
                {
                    Result<int> getUserType = this.UserType.GetValue();
                    if (getUserType.State != EState.Success)
                    {
                        return Result.Fail(getUserType.Fails);
                    }

                    target.UserType = getUserType.Data;
                }

                // 年龄
                Result<MAge> reAge = this.Age.GetValue();
                if (reAge.State != EState.Success)
                {
                    return Result.Fail(reAge.Fails);
                }

                // Age carries two forms, a set of preset ranges and a custom age. Both are copied
                // as returned, and GetValue later reads either one to decide the no-age-break
                // flag.
                target.AgesRange = reAge.Data.AgeRange;
                target.Age = reAge.Data.CustomizeAge;

                // 性别
                Result<int> reGender = this.Gender.GetValue();
                if (reGender.State != EState.Success)
                {
                    return Result.Fail(reGender.Fails);
                }

                target.Gender = reGender.Data;

                // 所有平台
                Result<MPlatform> getPlatform = this.Platform.GetValue();
                if (getPlatform.State != EState.Success)
                {
                    return Result.Fail(getPlatform.Fails);
                }

                // Platform is always read and gives three values: the OS choice and the Android
                // and iOS version settings.
                target.PlatformOs = getPlatform.Data.Platform;
                target.AndroidOsv = getPlatform.Data.AndroidOs;
                target.IosOsv = getPlatform.Data.IOSOs;

                // 手机品牌
                if (this.JwGroupBox_DeviceBrand.Visibility == Visibility.Visible)
                {
                    Result<int[]> getDeviceBrand = this.DeviceBrand.GetValue();
                    if (getDeviceBrand.State != EState.Success)
                    {
                        return Result.Fail(getDeviceBrand.Fails);
                    }

                    target.DeviceBrand = getDeviceBrand.Data;
                }

                // 手机价位
                if (this.JwGroupBox_DevicePrice.Visibility == Visibility.Visible)
                {
                    Result<int[]> priceResult = this.DevicePrice.GetValue();
                    if (priceResult.State != EState.Success)
                    {
                        return Result.Fail(priceResult.Fails);
                    }

                    target.DevicePrice = priceResult.Data;
                }

                // 行为兴趣
                if (this.JwGroupBox_BehaviorInterest.Visibility == Visibility.Visible)
                {
                    Result<BehaviorInterest> getBehaviorInterest = this.BehaviorInterest.GetValue();
                    if (getBehaviorInterest.State != EState.Success)
                    {
                        return Result.Fail(getBehaviorInterest.Fails);
                    }

                    target.BehaviorInterest = getBehaviorInterest.Data;
                }

                // 应用兴趣
                if (this.JwGroupBox_AppInterest.Visibility == Visibility.Visible)
                {
                    Result<TargetAppInterestData> getAppInterest = this.AppInterest.GetValue();
                    if (getAppInterest.State != EState.Success)
                    {
                        return Result.Fail(getAppInterest.Fails);
                    }

                    // A successful result with null data leaves the app interest and app id fields
                    // unset instead of failing.
                    if (getAppInterest.Data != null)
                    {
                        target.AppInterest = getAppInterest.Data.AppInterest;
                        target.AppIds = getAppInterest.Data.AppIds;
                    }
                }

                // 商业兴趣
                if (this.JwGroupBox_BusinessInterest.Visibility == Visibility.Visible)
                {
                    Result<TargetBusinessInterestData> getBusinessInterestData = this.BusinessInterest.GetValue();
                    if (getBusinessInterestData.State != EState.Success)
                    {
                        return Result.Fail(getBusinessInterestData.Fails);
                    }

                    // The business interest type is stored in Target as its integer value.
                    target.BusinessInterestType = (int)getBusinessInterestData.Data.BusinessInterestType;
                    target.BusinessInterest = getBusinessInterestData.Data.BusinessInterest;
                }

                // 网络
                if (this.JwGroupBox_Network.Visibility == Visibility.Visible)
                {
                    Result<int> getNetwork = this.Network.GetValue();
                    if (getNetwork.State != EState.Success)
                    {
                        return Result.Fail(getNetwork.Fails);
                    }

                    target.Network = getNetwork.Data;
                }

                // 粉丝对星选的忠诚度
                if (this.JwGroupBox_FansStar.Visibility == Visibility.Visible)
                {
                    Result<long[]> getFansStar = this.FansStar.GetValue();
                    if (getFansStar.State != EState.Success)
                    {
                        return Result.Fail(getFansStar.Fails);
                    }

                    target.FansStar = getFansStar.Data;
                }

                // 智能定向
                if (this.JwGroupBox_Intelli.Visibility == Visibility.Visible)
                {
                    Result<IntelliExtend> getIntelli = this.Intelli.GetValue();
                    if (getIntelli.State != EState.Success)
                    {
                        return Result.Fail(getIntelli.Fails);
                    }

                    target.IntelliExtend = getIntelli.Data;
                }
                else if (1 == this.JwGroupBox_TargetMode.GetSelectedKey<int>())
                {
                    // Reached when the intelligent section is hidden but mode 1 is chosen.
                    // Intelligent targeting is then switched on and the no-break flags are derived
                    // from what was already read.
                    target.IntelliExtend = new IntelliExtend() { IsOpen = 1 };

                    // A non-empty region array sets the no-area-break flag. An empty or null array
                    // leaves it unset.
                    if (target.Region != null && target.Region.Length > 0)
                    {
                        target.IntelliExtend.NoAreaBreak = 1;
                    }

                    // Either a custom age with a Max value or at least one preset age range sets
                    // the no-age-break flag.
                    if ((target.Age?.Max != null) || (target.AgesRange?.Length > 0))
                    {
                        target.IntelliExtend.NoAgeBreak = 1;
                    }

                    // Gender 0 is treated as no gender restriction. For example, region [x] with
                    // gender 0 sets only NoAreaBreak, while gender 1 also sets NoGenderBreak.
                    if (target.Gender != null && 0 != target.Gender)
                    {
                        target.IntelliExtend.NoGenderBreak = 1;
                    }
                }

                // 过滤已转化用户
                if (this.JwGroupBox_FilterConverted.Visibility == Visibility.Visible)
                {
                    Result<EFilterConverted> getFilterConvertedLevel = this.FilterConverted.GetValue();
                    if (getFilterConvertedLevel.State != EState.Success)
                    {
                        return Result.Fail(getFilterConvertedLevel.Fails);
                    }

                    // The filter level is stored as the integer value of the chosen enum member.
                    target.FilterConvertedLevel = (int)getFilterConvertedLevel.Data;
                }

                // 媒体定向
                if (this.JwGroupBox_MediaTarget.Visibility == Visibility.Visible)
                {
                    // Media targeting is collapsed outside product-brand scope, so it is read only
                    // in that scope and only if its box starts visible.
                    Result<TargetMediaData> reMedia = this.MediaTarget.GetValue();
                    if (reMedia.State != EState.Success)
                    {
                        return Result.Fail(reMedia.Fails);
                    }

                    // Three values are copied from the media section: the source type, the
                    // included media and the excluded media.
                    target.MediaSourceType = reMedia.Data.MediaSourceType;
                    target.Media = reMedia.Data.Media;
                    target.ExcludeMedia = reMedia.Data.ExcludeMedia;
                }

                data.Target = target;

                return Result.Success(data);
            }
            catch (Exception e)
            {
                // Any exception from a section or from building the Target is logged and returned
                // as a failed result carrying the exception message. Callers always get a Result
                // instead of an exception.
                Log.Error("获取锚点定向出错", e);
                return Result.Fail(e.Message);
            }
        }

        /// <summary>
        /// Returns the full GetValue result. A failure therefore carries the first failing
        /// section's messages to the popup base.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(BatchAddTargetPopupData data)
        {
        }
    }
}
