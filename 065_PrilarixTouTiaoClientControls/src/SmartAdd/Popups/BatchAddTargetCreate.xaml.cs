/*
 * Provides a popup for building one batch targeting item from a set of targeting sub-modules. The
 * constructor first stores the account id, the incoming model data, the landing type, the delivery
 * range, the marketing purpose and the group type. It then builds the UI, and EventHandlerBind and
 * SetLanding use those stored values to lock, show or hide module boxes and to fill in defaults.
 * Two selection handlers keep the device brand box in step with the platform choices. GetValue
 * reads every module in a fixed order, stops at the first failure and maps the values into an
 * AudienceItem wrapped in a BatchAddTargetGridItem, which ResultFilter returns to the popup host.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using ActionItem = global::QuaveNor.Model.ActionItem;
using EEquipmentSystem = global::QuaveNor.Toutiao.EPlatformType;
using Sys_Log = global::Prilarix.TouTiao.Client.Log;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    /// <summary>
    /// 批量新建定向弹窗
    /// </summary>
    public partial class BatchAddTargetCreate : UserControlPopup, IResultFilter<BatchAddTargetGridItem>
    {
        //账号id
        private Int64 AccId { get; set; }

        /// <summary>
        /// 页面数据
        /// </summary>
        private Target.Models.Common.TargetEventArg _modelData { get; set; }

        /// <summary>
        /// 投放范围
        /// </summary>
        public ELaunchRange mDeliveryRange { get; set; }

        /// <summary>
        /// 广告目标
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; } = EBatchAddLanding.LINK;

        /// <summary>
        /// 投放目的
        /// </summary>
        public EMarketingPurpose mMarketingPurpose { get; set; } = EMarketingPurpose.Engage;

        /// <summary>
        /// 组类型
        /// </summary>
        public ECampaignType mGroupType { get; set; } 
        

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aAccId"></param>
        public BatchAddTargetCreate(Int64 aAccId, Target.Models.Common.TargetEventArg aData,EBatchAddLanding mLandingType, ELaunchRange mDeliveryRange, EMarketingPurpose mMarketingPurpose , ECampaignType mGroupType)
        {
            // Result is created before anything else so that GetValue can always build its Fail
            // and Success results from it.
            Result = new Result<BatchAddTargetGridItem>();
            AccId = aAccId;
            _modelData = aData;
            this.mLandingType = mLandingType;
            this.mDeliveryRange = mDeliveryRange;
            this.mMarketingPurpose = mMarketingPurpose;
            this.mGroupType = mGroupType;
            // The fields are assigned before InitializeComponent, and the named child controls
            // exist only after it runs. EventHandlerBind and SetLanding read both, so they must
            // come last in this order.
            InitializeComponent();
            EventHandlerBind();
            // SetLanding replaces this text at once for the Android, IOS and LINK landing types.
            // Only other landing values keep the text set here.
            HideIfExists.JwGroupBox_HideIfExists.ItemsText = "华为手表智能手表(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:426:16)";
            SetLanding();
        }

        //根据mLandingType设定页面元素
        private void SetLanding()
        {
            // There is no final else, so a landing value outside these three leaves the items text
            // from the constructor in place.
            if (this.mLandingType == EBatchAddLanding.Android)
            {
                HideIfExists.JwGroupBox_HideIfExists.ItemsText = "华为手表智能手表(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:437:20)";
            }
            else if (this.mLandingType == EBatchAddLanding.IOS)
            {
                HideIfExists.JwGroupBox_HideIfExists.ItemsText = "华为荣耀平板苹果iPhone智能手表(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:441:20)";
            }
            else if (this.mLandingType == EBatchAddLanding.LINK)
            {
                HideIfExists.JwGroupBox_HideIfExists.ItemsText = "华为荣耀平板苹果iPhone智能手表(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:445:20)";
            }

            // Only the BYTE group type shows the flow package box. Every other group type
            // collapses it. Both branches also assign the interest action items text.
            if (mGroupType == ECampaignType.BYTE)
            {
                InterestAction.JwGroupBox_InterestAction.ItemsText = "应用启动应用内点击表单提交购买成功优惠券领取游戏内付费注册下载开始下载下载完成安装开始安装安装完成激活(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:459:12)";
                JwGroupBox_FlowPackage.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                InterestAction.JwGroupBox_InterestAction.ItemsText = "应用启动应用内点击表单提交购买成功优惠券领取游戏内付费注册下载开始下载下载完成安装开始安装安装完成激活(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:465:12)";
                JwGroupBox_FlowPackage.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Event绑定
        /// </summary>
        private void EventHandlerBind()
        {
            // Any exception thrown while configuring is logged and swallowed. The popup still
            // opens with whatever settings were applied before the failure.
            try
            {
                // The region module gets the constructor's account id here. The account-aware
                // modules further down use the model data's AccountId instead.
                Regions.AccId = AccId;

                //平台
                Platform.JwGroupBox_PlatformType.SelectionChanged += JwGroupBox_PlatformType_SelectionChanged;
                //系统版本
                Platform.JwGroupBox_Platform.SelectionChanged += JwGroupBox_Platform_SelectionChanged;

                // The Android and IOS landings both fix the platform type to Mobile and set the
                // device system to match. They then disable both boxes so the user cannot change
                // them. LINK leaves both editable and only hides the version box.
                if (mLandingType == EBatchAddLanding.Android)
                {
                    //平台类型
                    Platform.JwGroupBox_PlatformType.SetSelectedByKey<int>(new int[] {(int)EPlatformType.Mobile });
                    Platform.JwGroupBox_PlatformType.IsEnabled = false;
                    //设备系统
                    Platform.JwGroupBox_Platform.SetSelectedByKey<int>(new int[] { (int)EEquipmentSystem.Android });
                    Platform.JwGroupBox_Platform.IsEnabled = false;
                    // The device brand box is shown for Android and collapsed for IOS below. This
                    // matches the rule in the system selection handler, where an IOS selection
                    // collapses it.
                    JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Visible;
                }
                else if (mLandingType == EBatchAddLanding.IOS)
                {
                    //平台类型
                    Platform.JwGroupBox_PlatformType.SetSelectedByKey<int>(new int[] { (int)EPlatformType.Mobile });
                    Platform.JwGroupBox_PlatformType.IsEnabled = false;
                    //设备系统
                    Platform.JwGroupBox_Platform.SetSelectedByKey<int>(new int[] { (int)EEquipmentSystem.IOS });
                    Platform.JwGroupBox_Platform.IsEnabled = false;
                    JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (mLandingType == EBatchAddLanding.LINK)
                {
                    //隐藏版本号
                    JwGroupBox_Version.Visibility = System.Windows.Visibility.Collapsed;
                }

                //非巨量引擎
                if (mDeliveryRange == ELaunchRange.EXTENDED)
                {
                    //抖音号定向
                    JwGroupBox_AwemeFanSelect.Visibility = System.Windows.Visibility.Collapsed;
                    //运营商
                    JwGroupBox_Carrier.Visibility = System.Windows.Visibility.Collapsed;
                    //转化目标
                    JwGroupBox_Activatetype.Visibility = System.Windows.Visibility.Collapsed;
                    //职业定向
                    JwGroupBox_Career.Visibility = System.Windows.Visibility.Collapsed;
                    // For the EXTENDED range, GetValue also skips the Aweme fan, carrier and
                    // conversion-target modules. The career module is hidden here but is still
                    // read there.
                    FlowPackage.JwGroupBox_FlowPackage.ItemsText = "华为荣耀平板苹果iPhone(Prilarix.TouTiao.Client.Controls;component/Controls/SmartAdd/Popups/BatchAddTargetCreate.xaml:540:20)";
                }
                else
                {
                    // Any range other than EXTENDED shows the Aweme fan box. The carrier,
                    // conversion-target and career boxes keep their visibility from the markup.
                    JwGroupBox_AwemeFanSelect.Visibility = System.Windows.Visibility.Visible;
                }

                #region 转化屏蔽（投放目的）
                // The Engage purpose hides the hide-if-converted box. GetValue still reads
                // HideIfConverted for every purpose.
                if (mMarketingPurpose == EMarketingPurpose.Engage)
                {
                    JwGroupBox_HideIfConverted.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_HideIfConverted.Visibility = System.Windows.Visibility.Visible;
                }
                #endregion

                //人群包选择器（默认数据）
                if (this._modelData != null)
                {
                    //设备系统
                    if (this._modelData.AudPackageType == EAudiencePackageType.OCULUS)
                    { JwGroupBox_Version.Visibility = System.Windows.Visibility.Collapsed; }
                    else
                    {
                        // This code runs after the LINK branch above. When model data is present
                        // and the package is not OCULUS, it shows the version box again, even for
                        // a LINK landing.
                        JwGroupBox_Version.Visibility = System.Windows.Visibility.Visible;

                        // APP_IOS selects the IOS download type. Any other non-OCULUS package type
                        // falls back to ANDROID.
                        ModelVersion modelVersion = new ModelVersion();
                        //下载类型
                        if (this._modelData.AudPackageType == EAudiencePackageType.APP_IOS)
                        { modelVersion.DownLoadType = EGroupAppDownloadType.IOS; }
                        else { modelVersion.DownLoadType = EGroupAppDownloadType.ANDROID; }

                        Version.SetValue(modelVersion);
                    }

                    //智能推荐
                    InterestAction.SetAccountId(this._modelData.AccountId);
                    // These calls run only when model data is present. They pass the model data's
                    // AccountId, not AccId, to the interest action, Aweme fan and flow package
                    // modules.
                    AwemeFanSelect.SetAccountId(this._modelData.AccountId);
                    FlowPackage.SetAccountId(this._modelData.AccountId);
                }

                // The default name is the fixed prefix followed by the current time as 14 digits
                // in yyyyMMddHHmmss order. GetValue later checks this name against the 50-byte
                // limit.
                this.JwTextBox_Name.Text = "批量新建-定向-" + DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            catch (Exception ex)
            {
                // The log entry uses the class and method name as its key, and nothing is
                // rethrown.
                Sys_Log.Error("BatchAddTargetCreate.EventHandlerBind", ex);
            }
        }

        private void JwGroupBox_Platform_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The device system box can hold several selections, so the handler first reads all
            // selected keys.
            var selectedkey = Platform.JwGroupBox_Platform.GetSelectedKeys<Int32>();
            // With exactly one system selected, the box is collapsed when that system is IOS or
            // the group type is SEARCH. For example, a lone Android selection with a BYTE group
            // keeps it visible. With zero or several selections, it is always shown.
            if (selectedkey.Count == 1)
            {
                JwGroupBox_DeviceBrand.Visibility = selectedkey[0] == (Int32)EEquipmentSystem.IOS || mGroupType == ECampaignType.SEARCH ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            }
            else
            {
                JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void JwGroupBox_PlatformType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the COMPUTER platform type forces the device brand box visible. Any other type
            // leaves its current visibility, which the system selection handler decides.
            if (Platform.JwGroupBox_PlatformType.GetSelectedKey<int>() == (int)EPlatformType.COMPUTER)
            { 
                JwGroupBox_DeviceBrand.Visibility = System.Windows.Visibility.Visible; 
            }
        }

        /// <summary>
        /// 返回当前值
        /// </summary>
        /// <returns>行</returns>
        public Result<BatchAddTargetGridItem> Result { get; private set; }

        /// <summary>
        /// 返回当前值
        /// </summary>
        /// <returns>行</returns>
        public Result<BatchAddTargetGridItem> GetValue()
        {
            // The modules are read in a fixed order. The first one that does not report SUCCESS
            // ends the method with only its first failure message, and later modules are not read
            // at all.
            BatchAddTargetGridItem Item = new BatchAddTargetGridItem();

            // The special-character cleanup runs before the empty check. A name made only of
            // removed characters therefore fails as empty.
            string name = Common.StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text);
            if (String.IsNullOrEmpty(name)) { return Result.Fail("批量定向 - 定向名称 不能为空"); }
            // The limit counts bytes in Encoding.Default, not characters. For example, 20
            // characters that take 3 bytes each come to 60 bytes and fail.
            if (System.Text.Encoding.Default.GetByteCount(name) > 50)
            {
                return Result.Fail("批量定向 - 定向名称 超过限制 50字符,当前值: " + name);
            }
            else
            {
                Item.TargetName = name;
            }
            

            //实例
            var audience = new AudienceItem();

            //地域模块
            var resultRegions = Regions.GetValue();
            // The region module's RegionType becomes District and its Region becomes City.
            if (resultRegions.State != ResultState.SUCCESS)
            { return Result.Fail(resultRegions.Fails[0]); }
            audience.District = resultRegions.Data.RegionType;
            audience.City = resultRegions.Data.Region;
            //省市区定向兼容分省市、分区县
            audience.RegionVersion = resultRegions.Data.RegionVersion;
            // The location type is cast into the nullable library enum, so a null value stays
            // null.
            audience.LocationType = (global::QuaveNor.ELocationType?)resultRegions.Data.LocationType;

            //性别模块
            var resultGender = Gender.GetValue();
            if (resultGender.State != ResultState.SUCCESS)
            { return Result.Fail(resultGender.Fails[0]); }
            audience.Gender = (global::QuaveNor.EGender?)resultGender.Data;

            //年龄模块
            var resultAge = Age.GetValue();
            if (resultAge.State != ResultState.SUCCESS)
            { return Result.Fail(resultAge.Fails[0]); }
            // The age selection is copied into a new list rather than kept as the module's
            // sequence.
            audience.Age = resultAge.Data.ToList();

            //人群行为-应用行为兴趣
            var resultInterestAction = InterestAction.GetValue();
            if (resultInterestAction.State != ResultState.SUCCESS)
            { return Result.Fail(resultInterestAction.Fails[0]); }
            // The mode is stored before the branch below. It then decides whether the chosen
            // action and interest items are kept or replaced by empty lists.
            audience.InterestActionMode = resultInterestAction.Data.ActionInterestType;

            // For AUTO_INCLUDE and HIDE_ONLY_PAID, any chosen action or interest items are
            // dropped. They are sent as empty lists rather than null.
            if (resultInterestAction.Data.ActionInterestType == EActionInterestType.AUTO_INCLUDE ||
                resultInterestAction.Data.ActionInterestType == EActionInterestType.HIDE_ONLY_PAID)
            { 
                audience.Actions = new ActionItem
                {
                    ActionCategories = new List<Int64>(),
                    ActionDays = null,
                    ActionScene = new List<EActionScene>(),
                    ActionWords = new List<Int64>()
                };
                audience.InterestCategories = new List<Int64>();
                audience.InterestWords = new List<Int64>();
            }
            else
            { 
                // A missing action or interest section becomes empty lists. If a section is
                // present but its lists are null, those fields stay null because of the ?.
                // operator.
                if (resultInterestAction.Data.Action != null)
                {
                    audience.Actions = new ActionItem
                    {
                        ActionScene = resultInterestAction.Data.Action.ActionScenes?.ToList(),
                        ActionDays = resultInterestAction.Data.Action.ActionDays,
                        ActionCategories = resultInterestAction.Data.Action.CategoryItems?.ToList(),
                        ActionWords = resultInterestAction.Data.Action.KeywordItems?.ToList()
                    };
                }
                else
                {
                    audience.Actions = new ActionItem
                    {
                        ActionScene = new List<EActionScene>(),
                        ActionDays = null,
                        ActionCategories = new List<Int64>(),
                        ActionWords = new List<Int64>()
                    };
                }
                if (resultInterestAction.Data.Interest != null)
                {
                    audience.InterestCategories = resultInterestAction.Data.Interest.CategoryItems?.ToList();
                    audience.InterestWords = resultInterestAction.Data.Interest.KeywordItems?.ToList();
                }
                else
                {
                    audience.InterestCategories = new List<Int64>();
                    audience.InterestWords = new List<Int64>();
                }

            }

            //非巨量引擎
            if (mDeliveryRange != ELaunchRange.EXTENDED)
            { 
                // This module is read only when the range is not EXTENDED. If its Data is null,
                // the three Aweme fields stay unset.
                var resultAwemeFanSelect = AwemeFanSelect.GetValue();
                if (resultAwemeFanSelect.State != ResultState.SUCCESS)
                { return Result.Fail(resultAwemeFanSelect.Fails[0]); }
                if (resultAwemeFanSelect.Data != null)
                {
                    audience.AwemeFanBehaviors = resultAwemeFanSelect.Data.AwemeFanBehaviors?.ToList();
                    audience.AwemeFanCategories = resultAwemeFanSelect.Data.CategoryItems?.ToList();
                    audience.AwemeFanAccounts = resultAwemeFanSelect.Data.TalentItems?.ToList();
                }
            }

            //流量包模块
            var flowPackageResult = FlowPackage.GetValue();
            if (flowPackageResult.State != ResultState.SUCCESS)
            { return Result.Fail(flowPackageResult.Fails[0]); }
            // The flow package module's popularity type is cast into the nullable library enum.
            audience.SuperiorPopularityType = (global::QuaveNor.EMediaAudience?)flowPackageResult.Data.SuperiorPopularityType;
            // The ?. operator keeps a null package list null instead of turning it into an empty
            // list.
            audience.FlowPackage = flowPackageResult.Data.FlowPackage?.ToList();
            //兼容流量包排除
            audience.ExcludeFlowPackage = flowPackageResult.Data.ExcludeFlowPackage?.ToList();

            //平台
            var platform = Platform.GetValue();
            if (platform.State != ResultState.SUCCESS)
            { return Result.Fail(platform.Fails[0]); }
            // A null platform list leaves Platform null. Otherwise each int key is cast into the
            // library's platform enum.
            audience.Platform = platform.Data?.Select(o => (global::QuaveNor.EPlatformType)o).ToList();
            //过滤版本
            if (_modelData?.AudPackageType != EAudiencePackageType.OCULUS)
            {
                // The version is skipped only when model data exists and is OCULUS. With null
                // model data, the ?. comparison gives null, which is not OCULUS, so the version is
                // still read.
                var version = Version.GetValue();
                if (version.State != ResultState.SUCCESS)
                { return Result.Fail(version.Fails[0]); }
                // Only one OS version field is filled, chosen by the download type. A download
                // type other than ANDROID or IOS sets neither field.
                if (version.Data.DownLoadType == EGroupAppDownloadType.ANDROID)
                { audience.AndroidOsv = (EAndroidVersion)version.Data?.Version; }
                else if (version.Data.DownLoadType == EGroupAppDownloadType.IOS)
                { audience.IosOsv = (global::QuaveNor.EIosVersion?)version.Data?.Version; }
            }

            //设备类型
            var resultDeviceType = DeviceType.GetValue();
            if (resultDeviceType.State != ResultState.SUCCESS)
            { return Result.Fail(resultDeviceType.Fails[0]); }
            // A null device type list leaves DeviceType null rather than empty.
            audience.DeviceType = resultDeviceType.Data?.ToList();

            //App过滤
            var resultHideIfExists = HideIfExists.GetValue();
            if (resultHideIfExists.State != ResultState.SUCCESS)
            { return Result.Fail(resultHideIfExists.Fails[0]); }

            // The app filter value is stored exactly as the module returns it.
            audience.HideIfExists = resultHideIfExists.Data;

            //网络模块
            var resultNet = Net.GetValue();
            if (resultNet.State != ResultState.SUCCESS)
            { return Result.Fail(resultNet.Fails[0]); }
            // Ac is assigned only when the network module returns data. Otherwise it stays unset,
            // unlike the device brand list, which defaults to empty.
            List<ENetType> listNet = new List<ENetType>() { };
            if (resultNet.Data != null) 
            {
                foreach (var item in resultNet.Data)
                {
                    listNet.Add(item);
                }
                audience.Ac = listNet.Select(o => (global::QuaveNor.ENetType)o).ToList();
            }
            

            //转化屏蔽
            var ConvRes = HideIfConverted.GetValue();
            // The hide-if-converted value is read and stored even when the Engage purpose has
            // hidden its box.
            if (ConvRes.State != ResultState.SUCCESS) { return Result.Fail(ConvRes.Fails[0]); }
            audience.HideIfConverted = ConvRes.Data;

            //运营商
            if (mDeliveryRange != ELaunchRange.EXTENDED)
            { 
                // The carrier list is skipped for the EXTENDED range, which matches the box hidden
                // in EventHandlerBind.
                var resultCarrier = Carrier.GetValue();
                if (resultCarrier.State != ResultState.SUCCESS)
                { return Result.Fail(resultCarrier.Fails[0]); }
                audience.Carrier = resultCarrier.Data?.ToList();
            }
            //转化目标
            if (mDeliveryRange != ELaunchRange.EXTENDED)
            { 
                // The conversion target is likewise skipped for the EXTENDED range, so
                // ActivateType stays unset there.
                var resultActivatetype = Activatetype.GetValue();
                if (resultActivatetype.State != ResultState.SUCCESS)
                { return Result.Fail(resultActivatetype.Fails[0]); }
                audience.ActivateType = resultActivatetype.Data?.ToList();
            }
            //设备品牌
            var resultDeviceBrand = DeviceBrand.GetValue();
            if (resultDeviceBrand.State != ResultState.SUCCESS)
            { return Result.Fail(resultDeviceBrand.Fails[0]); }
            // Device brand defaults to an empty list, so it is never null even when the module
            // returns no data.
            audience.DeviceBrand = new List<EDeviceBrand>();
            if (resultDeviceBrand.Data != null)
            {
                List<EDeviceBrand> listBrand = new List<EDeviceBrand>();
                // Each int key from the brand module is cast into EDeviceBrand. This replaces the
                // empty default set just above.
                foreach (int i in resultDeviceBrand.Data)
                {
                    listBrand.Add((EDeviceBrand)i);
                }
                audience.DeviceBrand = listBrand.ToList();
            }

            //设备价格
            var launchPrice = LaunchPrice.GetValue();
            if (launchPrice.State != ResultState.SUCCESS)
            { return Result.Fail(launchPrice.Fails[0]); }
            // A null price list leaves LaunchPrice null.
            audience.LaunchPrice = launchPrice.Data?.ToList();

            //职业
            var Career = this.Career.GetValue();
            if (Career.State != ResultState.SUCCESS)
            { return Result.Fail(Career.Fails[0]); }
            // The career value is read for every delivery range, including EXTENDED, where its box
            // is hidden.
            audience.Career = Career.Data.ToList();


            // The targeting name was set during validation. The audience is attached only after
            // every module has succeeded.
            Item.Target = audience;
            return Result.Success(Item);
        }

        /// <summary>
        /// 返回当前值
        /// </summary>
        /// <returns>值</returns>
        public override IResult ResultFilter()
        {
            // The popup host's filter gets exactly the same result as a direct GetValue call,
            // including its first failure message.
            return GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(BatchAddTargetGridItem data)
        {
          //使用属性获取上下文传值
        }

    }
}
