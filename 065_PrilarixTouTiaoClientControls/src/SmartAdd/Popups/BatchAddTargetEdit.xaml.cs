/*
 * Builds one batch-add targeting row from a popup form. The constructor stores the account
 * context, the row being edited, the delivery range and the landing type, builds the XAML, hands
 * the account id to the modules that load per account, and shows or hides the "hide if converted"
 * group by marketing purpose. GetValue reads the name box and then each targeting module in a
 * fixed order, copying each module's data into a new AudienceItem. It stops at the first module
 * whose result is not SUCESS and returns that module's first fail. ResultFilter passes the same
 * result to the popup host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Newtonsoft.Json;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using ActionItem = global::QuaveNor.Model.ActionItem;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    /// <summary>
    /// BatchAddTargetEdit.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTargetEdit : UserControlPopup, IResultFilter<BatchAddTargetGridItem>
    {
        private Result<BatchAddTargetGridItem> _result = new Result<BatchAddTargetGridItem>();
        public Result<BatchAddTargetGridItem> Result { get => _result; private set => _result = value; }

        /// <summary>
        /// Account context for the popup. When it is null, Init gives no account id to any module.
        /// </summary>
        private TargetEventArg _targetEventArg;

        /// <summary>
        /// Row being edited. Only its TargetName is read, once, in Init. GetValue never writes to
        /// it.
        /// </summary>
        private BatchAddTargetGridItem _targetData;

        /// <summary>
        /// Read on every GetValue call, so a change after construction affects the next call.
        /// RETARGET drops the fan, media source, carrier and activation type sections.
        /// </summary>
        public ELaunchRange mDeliveryRange { get; set; }
        /// <summary>
        /// When set to LINK, GetValue skips the OS version module and leaves AndroidOsv and IosOsv
        /// unset.
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; }

        /// <summary>
        /// Fields are set before InitializeComponent, and Init runs after it because Init writes to
        /// named XAML controls, which exist only once the component is built. eMarketingPurpose is
        /// not stored and only decides the group's visibility.
        /// </summary>
        public BatchAddTargetEdit(TargetEventArg aTargetEventArg, BatchAddTargetGridItem aTargetData,
            EMarketingPurpose eMarketingPurpose, ELaunchRange mDeliveryRange, EBatchAddLanding _mLandingType)
        {
            _targetEventArg = aTargetEventArg;
            _targetData = aTargetData;
            this.mDeliveryRange = mDeliveryRange;
            this.mLandingType = _mLandingType;

            InitializeComponent();

            Init();
            // Only the group's visibility changes. GetValue still reads the HideIfConverted module
            // for every purpose, including APP_DOWNLOAD.
            if (eMarketingPurpose == EMarketingPurpose.APP_DOWNLOAD)
            {
                JwGroupBox_HideIfConverted.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_HideIfConverted.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Hands the popup host the outcome of a fresh GetValue call, so validation reruns each
        /// time the host asks.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Validates the form and assembles a new row. On success, Data holds the name and a filled
        /// AudienceItem. On failure, nothing is built and the fail code tells which step stopped
        /// it.
        /// </summary>
        public Result<BatchAddTargetGridItem> GetValue()
        {
            try
            {
                // A fresh item on every call, so repeated calls never share state with each other
                // or with the row passed in.
                BatchAddTargetGridItem aItem = new BatchAddTargetGridItem();

                //name
                string targetName = Common.StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text);
                // The check runs on the text after special-character replacement, so a name made
                // only of replaced characters can also fail with NODATA.
                if (string.IsNullOrEmpty(targetName))
                {
                    return Result.Fail(GlobalFail.FailCodeList.NODATA);
                }

                // The limit is 50 bytes in Encoding.Default, not 50 characters. A name of 2-byte
                // characters allows at most 25 of them, and 3-byte characters allow 16, since 17 ×
                // 3 = 51. The fail code has the rejected name appended.
                if (Encoding.Default.GetByteCount(targetName) > 50)
                {
                    return Result.Fail(GlobalFail.FailCodeList.INPUT_NUMBER_WRONG + targetName);
                }

                aItem.TargetName = targetName;

                AudienceItem audienceItem = new AudienceItem();
                // Actions is created up front, so the action block below can assign into it
                // directly. It stays a non-null, empty ActionItem when the mode is
                // ACTION_INTEREST_NONE.
                audienceItem.Actions = new ActionItem();

                var regionResult = Regions.GetValue();
                if (regionResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(regionResult.Fails[0]);
                }
                // The region module's RegionType goes to District and its Region list goes to
                // City.
                audienceItem.District = regionResult.Data.RegionType;
                audienceItem.City = regionResult.Data.Region;
                //地域包版本
                audienceItem.RegionVersion = regionResult.Data.RegionVersion;
                // Casting between the client enum and the QuaveNor enum relies on the two sharing
                // underlying numeric values. The same holds for the gender, media audience,
                // platform and network casts below.
                audienceItem.LocationType = (global::QuaveNor.ELocationType?)regionResult.Data.LocationType;

                //gender
                var genderResult = Gender.GetValue();
                if (genderResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(genderResult.Fails[0]);
                }
                audienceItem.Gender = (global::QuaveNor.EGender?)genderResult.Data;

                //age
                var ageResult = Age.GetValue();
                if (ageResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(ageResult.Fails[0]);
                }
                audienceItem.Age = ageResult.Data;

                //行为与兴趣
                var actionResult = InterestAction.GetValue();
                if (actionResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(actionResult.Fails[0]);
                }

                // The mode is always copied. The action and interest lists are copied only for a
                // mode other than NONE, so with NONE they stay unset even if the module holds
                // data.
                audienceItem.InterestActionMode = actionResult.Data.ActionInterestType;
                if (actionResult.Data.ActionInterestType != EActionInterestType.ACTION_INTEREST_NONE)
                {
                    // Action and interest parts are each optional. The ?. copies leave a field
                    // null when the module has no list, rather than an empty list.
                    if (actionResult.Data.Action != null)
                    {
                        audienceItem.Actions.ActionScene =
                            actionResult.Data.Action.ActionScenes?.ToList();
                        audienceItem.Actions.ActionDays =
                            actionResult.Data.Action.ActionDays;
                        audienceItem.Actions.ActionCategories =
                            actionResult.Data.Action.CategoryItems?.ToList();
                        audienceItem.Actions.ActionWords =
                            actionResult.Data.Action.KeywordItems?.ToList();
                    }

                    if (actionResult.Data.Interest != null)
                    {
                        audienceItem.InterestCategories =
                            actionResult.Data.Interest.CategoryItems?.ToList();
                        audienceItem.InterestWords =
                            actionResult.Data.Interest.KeywordItems?.ToList();
                    }
                }

                //账号与作者
                if (mDeliveryRange != ELaunchRange.RETARGET)
                {
                    // Runs only outside retargeting. A successful result with null Data leaves all
                    // three fan fields unset.
                    var r = AwemeFanSelect.GetValue();
                    if (r.State != GlobalFail.TState.SUCESS)
                    {
                        return Result.Fail(r.Fails[0]);
                    }

                    if (r.Data != null)
                    {
                        audienceItem.AwemeFanBehaviors = r.Data.AwemeFanBehaviors?.ToList();
                        // Unlike its two neighbours, the category list is assigned as is, without
                        // ToList, so the AudienceItem holds the module's own collection.
                        audienceItem.AwemeFanCategories = r.Data.CategoryItems;
                        audienceItem.AwemeFanAccounts = r.Data.TalentItems?.ToList();
                    }
                }

                //流量包
                var flowResult = FlowPackage.GetValue();
                if (flowResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(flowResult.Fails[0]);
                }
                audienceItem.SuperiorPopularityType =
                    (global::QuaveNor.EMediaAudience?)flowResult.Data.SuperiorPopularityType;
                // Include and exclude packages are copied separately. Either becomes null when the
                // module has no list.
                audienceItem.FlowPackage = flowResult.Data.FlowPackage?.ToList();
                audienceItem.ExcludeFlowPackage = flowResult.Data.ExcludeFlowPackage?.ToList();

                //平台
                var platformResult = Platform.GetValue();
                if (platformResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(platformResult.Fails[0]);
                }
                // Each platform value is cast to the QuaveNor enum. Null Data leaves Platform null
                // rather than empty.
                audienceItem.Platform = platformResult.Data?.Select(o => (global::QuaveNor.EPlatformType)o).ToList();

                //version
                if (mLandingType != EBatchAddLanding.LINK)
                {
                    var versionResult = Version.GetValue();
                    if (versionResult.State != GlobalFail.TState.SUCESS)
                    {
                        return Result.Fail(versionResult.Fails[0]);
                    }

                    // The download type picks which OS field is filled. Android sets only
                    // AndroidOsv, iOS sets only IosOsv, and any other type sets neither.
                    if (versionResult.Data.DownLoadType == EGroupAppDownloadType.EGroupAndroid)
                    {
                        audienceItem.AndroidOsv = (EAndroidVersion)versionResult.Data?.Version;
                    }
                    else if (versionResult.Data.DownLoadType == EGroupAppDownloadType.EGroupIOS)
                    {
                        audienceItem.IosOsv = (global::QuaveNor.EIosVersion?)versionResult.Data?.Version;
                    }
                }

                //deviceType
                var deviceTypeResult = DeviceType.GetValue();
                if (deviceTypeResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(deviceTypeResult.Fails[0]);
                }
                // Copied into a new list, or null when the module returns no data.
                audienceItem.DeviceType = deviceTypeResult.Data?.ToList();

                //HideIfExists
                var hideIfExistsResult = HideIfExists.GetValue();
                if (hideIfExistsResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(hideIfExistsResult.Fails[0]);
                }
                // Copied straight from the module result.
                audienceItem.HideIfExists = hideIfExistsResult.Data;

                // Media source applies only outside retargeting. In that case a null module result
                // gives an empty list, not null.
                if (mDeliveryRange != ELaunchRange.RETARGET)
                {
                    //媒体来源
                    var articleCategoryResult = ArticleCategory.GetValue();
                    if (articleCategoryResult.State != GlobalFail.TState.SUCESS)
                    {
                        return Result.Fail(articleCategoryResult.Fails[0]);

                    }
                    List<EArticleCategory> articleCategories = new List<EArticleCategory>();
                    if (articleCategoryResult.Data != null)
                    {
                        foreach (var item in articleCategoryResult.Data)
                        {
                            articleCategories.Add((EArticleCategory)item);
                        }
                    }
                    // articleCategories is already a fresh list, and ToList copies it once more
                    // before it is stored.
                    audienceItem.ArticleCategory = articleCategories.ToList();
                }
                //net
                var netResult = Net.GetValue();
                if (netResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(netResult.Fails[0]);
                }

                // Network types are copied into a fresh list, so Ac is an empty list, never null,
                // when the module returns no data.
                List<ENetType> aEMarketingPurposes_Back = new List<ENetType>();

                if (netResult.Data != null)
                {
                    foreach (var item in netResult.Data)
                    {
                        aEMarketingPurposes_Back.Add(item);
                    }
                }
                audienceItem.Ac = aEMarketingPurposes_Back?.Select(o => (global::QuaveNor.ENetType)o).ToList();

                //HideIfConverted
                var hideIfConvertedResult = HideIfConverted.GetValue();
                // Checked here even when the group is collapsed, so a failing hidden module still
                // fails the whole form.
                if (hideIfConvertedResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(hideIfConvertedResult.Fails[0]);
                }
                audienceItem.HideIfConverted = hideIfConvertedResult.Data;

                //运营商
                if (mDeliveryRange != ELaunchRange.RETARGET)
                {
                    // Carrier is read only outside retargeting. For RETARGET it stays unset.
                    var carrierResult = Carrier.GetValue();
                    if (carrierResult.State != GlobalFail.TState.SUCESS)
                    {
                        return Result.Fail(carrierResult.Fails[0]);
                    }
                    audienceItem.Carrier = carrierResult.Data?.ToList();
                }

                //激活方式
                if (mDeliveryRange != ELaunchRange.RETARGET)
                {
                    // Activation type follows the same RETARGET rule as carrier.
                    var activatetypeResult = Activatetype.GetValue();
                    if (activatetypeResult.State != GlobalFail.TState.SUCESS)
                    {
                        return Result.Fail(activatetypeResult.Fails[0]);
                    }
                    audienceItem.ActivateType = activatetypeResult.Data?.ToList();
                }

                //手机品牌
                var deviceBrandResult = DeviceBrand.GetValue();
                if (deviceBrandResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(deviceBrandResult.Fails[0]);

                }
                // Brands are cast to EDeviceBrand one by one. A null module result gives an empty
                // list.
                List<EDeviceBrand> deviceBrands = new List<EDeviceBrand>();
                if (deviceBrandResult.Data != null)
                {
                    foreach (var item in deviceBrandResult.Data)
                    {
                        deviceBrands.Add((EDeviceBrand)item);
                    }
                }
                audienceItem.DeviceBrand = deviceBrands.ToList();

                //价位
                var launchPriceResult = LaunchPrice.GetValue();
                if (launchPriceResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(launchPriceResult.Fails[0]);
                }
                // Copied into a new list, or null when the module returns no data.
                audienceItem.LaunchPrice = launchPriceResult.Data?.ToList();

                //职业类别
                var careerResult = Career.GetValue();
                if (careerResult.State != GlobalFail.TState.SUCESS)
                {
                    return Result.Fail(careerResult.Fails[0]);

                }
                // Career is copied with ToList like the lists above.
                audienceItem.Career = careerResult.Data.ToList();

                // The target is attached only after every module check above has passed.
                aItem.Target = audienceItem;

                // Success is reached only when no module returned a non-SUCESS state.
                return Result.Success(aItem);
            }
            catch (Exception aE)
            {
                // Any exception thrown while reading modules or casting values is logged with its
                // details here. The caller only receives INPUT_WRONG.
                LOG.Instance.Logger.Error("获取定向的值发生错误", aE);
                return Result.Fail(GlobalFail.FailCodeList.INPUT_WRONG);
            }

        }

        public void SetValue(BatchAddTargetGridItem data)
        {
        }

        // The constructor's setup step, as BatchAddTargetCreate's EventHandlerBind does it: the modules
        // that load per account get the account, and the name box shows the edited row's name.
        private void Init()
        {
            // Regions takes the account through its AccId property, while the other three modules
            // take it through SetAccountId.
            if (_targetEventArg != null)
            {
                Regions.AccId = _targetEventArg.AccountId;
                InterestAction.SetAccountId(_targetEventArg.AccountId);
                AwemeFanSelect.SetAccountId(_targetEventArg.AccountId);
                FlowPackage.SetAccountId(_targetEventArg.AccountId);
            }
            // With no row supplied, the name box keeps the text it has from the XAML.
            if (_targetData != null)
            {
                JwTextBox_Name.Text = _targetData.TargetName;
            }
        }
    }
}
