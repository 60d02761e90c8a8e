/*
 * Lets a user build or edit an audience targeting definition in a popup, and converts it to and
 * from a SmartCreateTargetingModel. GetValue reads each child module in a fixed order and copies
 * its data into a new AudienceType, stopping at the first module that does not report Success.
 * SetValue does the reverse: it pushes a stored AudienceType back into the modules and rebuilds
 * the media selector's lists from account lookups. The constructor wires change events so the
 * interest, crowd and exclude-crowd modules pass selections to each other. SetAccount and
 * Getsubject should be called before SetValue, because mAccid and mSubject feed the lookups, the
 * crowd setup and the Eshopcrowds visibility.
 */
using Prilarix.Baidu.Feed.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using QuaveNor.Feed.Baidu.Model;
using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;
using EMpType = QuaveNor.Baidu.Feed.EMpType;
using CustomMP = QuaveNor.Baidu.Feed.CustomMP;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// NewTargetCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class NewTargetCreateControl : UserControlPopup, IResultFilter<SmartCreateTargetingModel>
    {
        /// <summary>
        /// 媒体定向绑定类型
        /// </summary>
        private enum EBindType
        {
            /// <summary>
            /// These numeric values are written into MediaCategoriesBindType and MediaidsBindType
            /// and compared with the DirectionalLogic box's selected key and with each media
            /// package's Type, so 0, 1 and 2 must keep matching those sources.
            /// </summary>
            系统定向包 = 0,
            白名单定向包 = 1,
            黑名单定向包 = 2
        }

        /// <summary>
        /// Account id set by SetAccount; copied into the returned model as aAccid and used by
        /// SetValue for the media package and custom group lookups. Until SetAccount runs it stays
        /// 0.
        /// </summary>
        public long mAccid { get; set; }
        int[] mFtypes;
        /// <summary>
        /// Set through Getsubject. Only the value 7 makes GetValue read Eshopcrowds and SetValue
        /// show that module; SetValue also passes it to Crowd.SetTypeBySub before loading crowd
        /// data.
        /// </summary>
        public int mSubject { get; set; }
        public NewTargetCreateControl()
        {
            // InitializeComponent creates the named child modules, so it must run before any of
            // the event subscriptions below touch them.
            InitializeComponent();
            //注册Interest对Crowd的修改
            this.Interest.InterestSelectionChanged += A => {
                Crowd.SetJwGroupBoxAudiences(A);
            };
            //注册人群组对定向的修改
            Crowd.CrowdSelectionChanged += A =>
            {
                this.Interest.SetJwGroupBoxInterest(A);
            };
            //注册人群组对排除人群组的修改
            Crowd.sCrowdSelectionChanged += A =>
            {
                this.ExcludeCrowd.GetCwords(A);
            };
            //排除人群组对人群组的修改
            ExcludeCrowd.sCrowdSelectionChanged += A =>
            {
                this.Crowd.GetExclude(A);
            };
            // The filter-time box is shown only for the two three-month exclusion choices.
            // GetValue reads ExcludeTransFilterTime only while that box is visible, so this
            // handler also decides whether a filter time is saved at all.
            ExcludeTrans.SelectionChanged+= A =>
            {
                switch (A)
                {
                    case (int)EExcludeTrans.已购买该产品最近三个月:
                    case (int)EExcludeTrans.已激活该产品最近三个月:
                        this.JwGroupBox_ExcludeTransFilterTime.Visibility = Visibility.Visible;
                        break;
                    default:
                        this.JwGroupBox_ExcludeTransFilterTime.Visibility = Visibility.Collapsed;
                        break;
                }
            };
        }

        /// <summary>
        /// GetValue builds every result it returns through this instance's Success and Fail
        /// methods.
        /// </summary>
        public Result<SmartCreateTargetingModel> Result { get; private set; } = new Result<SmartCreateTargetingModel>();

        /// <summary>
        /// Delegates to GetValue, so the popup's filtered result is exactly the model or the first
        /// failure that GetValue produces.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreateTargetingModel> GetValue()
        {
            // Every path assigns lAR before reaching EndProcess: a module's failures, a media
            // validation message, an exception message or the success model.
            Result<SmartCreateTargetingModel> lAR;
            try
            {
                string tmpName = string.Empty;
                // A blank or whitespace-only name falls back to the current local date and time,
                // formatted by the current culture.
                if (String.IsNullOrEmpty(this.JwTextBox_Name.Text.Trim()))
                {
                    tmpName = $"{DateTime.Now}";
                }
                else
                {
                    tmpName = this.JwTextBox_Name.Text.Trim();
                }
                AudienceType AudientObject = new AudienceType();

                #region 模块取值    
                #region 地域 和 年龄 性别

                // Modules are read in this order, and the first non-Success state returns that
                // module's failures at once, so later modules are not validated. Reordering these
                // blocks changes which error the user sees first.
                var regionReturn = Regions.GetValue();
                if (regionReturn.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(regionReturn.Fails);
                    goto EndProcess;
                }
                else
                {
                    // The module returns comma-separated text, so "1,2" becomes {"1","2"}; region,
                    // life stage, education and platform use the same split.
                    AudientObject.Region = regionReturn.Data.Split(',');
                }

                var ageReturn = ModuleAge.GetValue();
                if (ageReturn.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(ageReturn.Fails);
                    goto EndProcess;
                }
                else
                {
                    // Age arrives as a comma list plus a separate CustomAge value, which is copied
                    // unchanged.
                    AudientObject.Age = ageReturn.Data.Age.Split(',');
                    AudientObject.CustomAge = ageReturn.Data.CustomAge;
                }

                var genderReturn = Gender.GetValue();
                if (genderReturn.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(genderReturn.Fails);
                    goto EndProcess;
                }
                else
                {
                    AudientObject.Sex = MyConvert.ToInt(genderReturn.Data);
                }

                var lifeReturn = LifeStage.GetValue();
                if (lifeReturn.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(lifeReturn.Fails);
                    goto EndProcess;
                }
                else
                {
                    AudientObject.LifeStage = lifeReturn.Data.Split(',');
                }
                // The Eshopcrowds module is read only for subject 7; for other subjects the
                // Eshopcrowds field keeps the new AudienceType's default.
                if (mSubject == 7)
                {
                    var Eshopcrowd = Eshopcrowds.GetValue();
                    if (Eshopcrowd.State != EResultState.Success)
                    {
                        lAR = this.Result.Fail(Eshopcrowd.Fails);
                        goto EndProcess;
                    }
                    else
                    {
                        AudientObject.Eshopcrowds = Eshopcrowd.Data;
                    }

                }
                //关键词
                var IL = Interest.GetValue();
                if (IL.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(IL.Fails);
                    goto EndProcess;
                }
                else
                {
                    // When both interest ids and keywords are empty, empty arrays are stored and
                    // KeywordsExtend is forced to 启用 instead of being read from the module.
                    // Otherwise both strings are split, even if only one of them is filled.
                    if (string.IsNullOrEmpty(IL.Data.InterIDs) && string.IsNullOrEmpty(IL.Data.KeyWords))
                    {

                        AudientObject.NewInterests = new string[0];
                        AudientObject.Keywords = new string[0];
                        AudientObject.KeywordsExtend = (int)EOpenFeature.启用;
                    }
                    else
                    {
                        AudientObject.NewInterests = IL.Data.InterIDs.Split(',');
                        AudientObject.Keywords = IL.Data.KeyWords.Split(',');
                        AudientObject.KeywordsExtend = this.Interest.GetKeywordsExtend();
                    }
                }

                var ExcludeCr = ExcludeCrowd.GetValue();
                if (ExcludeCr.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(ExcludeCr.Fails);
                    goto EndProcess;
                }
                else
                {
                    // An empty or null exclusion string is stored as an empty array rather than a
                    // split result.
                    if (!string.IsNullOrEmpty(ExcludeCr.Data.ExceptIDs))
                    {
                        AudientObject.ExcludeCrowd = ExcludeCr.Data.ExceptIDs.Split(',');
                    }
                    else
                    {
                        AudientObject.ExcludeCrowd = new string[0];
                    }
                }

                var crowd = Crowd.GetValue();
                if (crowd.State != EResultState.Success)
                {
                    lAR = Result.Fail(crowd.Fails);
                    goto EndProcess;
                }
                else
                {
                    // The three crowd strings are compared with string.Empty. Only when all three
                    // are empty are empty arrays stored; if any one is filled, all three are
                    // split.
                    if (crowd.Data.EldsIDs == string.Empty && crowd.Data.TradeIDs == string.Empty && crowd.Data.CrowdIDs == string.Empty)
                    {
                        AudientObject.Crowd = new string[0];
                        AudientObject.Eldscrowds = new string[0];
                        AudientObject.Tradecrowds = new string[0];
                    }
                    else
                    {
                        AudientObject.Crowd = crowd.Data.CrowdIDs.Split(',');
                        AudientObject.Eldscrowds = crowd.Data.EldsIDs.Split(',');
                        AudientObject.Tradecrowds = crowd.Data.TradeIDs.Split(',');
                    }
                }

                var platform = Platform.GetValue();
                if (platform.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(platform.Fails);
                    goto EndProcess;
                }
                else
                {
                    // Device, Android version and iOS version are split separately, so each keeps
                    // its own comma list.
                    AudientObject.Device = platform.Data.Device.Split(',');
                    AudientObject.AndroidVersion = platform.Data.AndroidVersion.Split(',');
                    AudientObject.IosVersion = platform.Data.IOSVersion.Split(',');
                }

                var app = this.App.GetValue();
                if (app.State != EResultState.Success)
                {
                    lAR = this.Result.Fail(app.Fails);
                    goto EndProcess;
                }
                else
                {
                    // A null app result or a Type of "NONE" stores an App whose Type is "NONE",
                    // with no list or behavior copied.
                    if (app.Data == null || app.Data.Type.Equals("NONE"))
                    {
                        AudientObject.App = new QuaveNor.Baidu.Feed.Model.App()
                        {
                            Type = "NONE"
                        };
                    }
                    else
                    {
                        AudientObject.App = new QuaveNor.Baidu.Feed.Model.App();
                        AudientObject.App.Type = app.Data.Type;
                        // Each IDList pair becomes an AppItem, with the pair's key as Id and its
                        // value as Name.
                        AudientObject.App.List = app.Data.IDList.Select(A => new QuaveNor.Baidu.Feed.Model.AppItem() { Id = A.Key, Name = A.Value }).ToArray();
                        AudientObject.App.Behavior = app.Data.Behavior;
                    }
                }

                var education = Education.GetValue();
                if (education.State != EResultState.Success)
                {
                    lAR = Result.Fail(education.Fails);
                    goto EndProcess;
                }
                else
                {
                    AudientObject.Education = education.Data.Split(',');
                }
                var net = Network.GetValue();
                if (net.State != EResultState.Success)
                {
                    lAR = Result.Fail(net.Fails);
                    goto EndProcess;
                }
                else
                {
                    AudientObject.Net = MyConvert.ToInt(net.Data);
                }

                var EXcludeTrans = ExcludeTrans.GetValue();
                if (EXcludeTrans.State != EResultState.Success)
                {
                    lAR = Result.Fail(EXcludeTrans.Fails);
                    goto EndProcess;
                }
                else
                {
                    AudientObject.ExcludeTrans = MyConvert.ToInt(EXcludeTrans.Data);
                }
                // Filter time is taken only while its box is visible, which the constructor's
                // ExcludeTrans handler controls; otherwise ExcludeTransFilterTime stays unset.
                if (JwGroupBox_ExcludeTransFilterTime.Visibility==Visibility.Visible)
                {
                    var excludeTransFilterTime = ExcludeTransFilterTime.GetValue();
                    if (excludeTransFilterTime.State != EResultState.Success)
                    {
                        lAR = Result.Fail(excludeTransFilterTime.Fails);
                        goto EndProcess;
                    }
                    else
                    {
                        AudientObject.ExcludeTransFilterTime = MyConvert.ToInt(excludeTransFilterTime.Data);
                    }
                }
                // IsChecked == false matches only an explicit false, which gives 关闭. Both true and
                // null (indeterminate) give 开启.
                if (MyJwButtonSwitch.IsChecked==false)
                {
                    AudientObject.AutoExpansion = (int)EAutoExpansion.关闭;
                }
                else
                {
                    AudientObject.AutoExpansion = (int)EAutoExpansion.开启;
                }

                // The Android brand, phone price and article type modules are read only while
                // visible. A hidden module leaves its field at the new AudienceType's default.
                if (ModuleAndroidBrand.Visibility==Visibility.Visible)
                {
                    var androidBrand = ModuleAndroidBrand.GetValue();
                    if (androidBrand.State != EResultState.Success)
                    {
                        lAR = Result.Fail(androidBrand.Fails);
                        goto EndProcess;
                    }
                    else
                    {
                        AudientObject.AndroidBrands = androidBrand.Data;
                    }
                }

                if (ModuleLaunchPrice.Visibility == Visibility.Visible)
                {
                    var launchPrice = ModuleLaunchPrice.GetValue();
                    if (launchPrice.State != EResultState.Success)
                    {
                        lAR = Result.Fail(launchPrice.Fails);
                        goto EndProcess;
                    }
                    else
                    {
                        AudientObject.MobilePhonePrice = launchPrice.Data;
                    }
                }

                if (ModuleArticleType.Visibility == Visibility.Visible)
                {
                    var articleType = ModuleArticleType.GetValue();
                    if (articleType.State != EResultState.Success)
                    {
                        lAR = Result.Fail(articleType.Fails);
                        goto EndProcess;
                    }
                    else
                    {
                        AudientObject.ArticleType = articleType.Data;
                    }
                }

                // Media settings are written only while the media group box is visible. The
                // selected mode decides which of MediaPackage, MediaCategories and
                // CustomMediaPackage are filled and how the two bind types are set.
                if (Media.JwGroupBox_Media.Visibility == Visibility.Visible)
                {
                    int MediaType = Media.JwGroupBox_Media.GetSelectedKey<int>();
                    // 不定向 stores empty arrays for all three media lists and 系统定向包 for both bind
                    // types.
                    if (MediaType == (int)EMp.不定向)
                    {
                        string[] aMP = new string[0];
                        AudientObject.MediaPackage = aMP;
                        string[] aMPC = new string[0];
                        AudientObject.MediaCategories = aMPC;
                        AudientObject.MediaCategoriesBindType = (int)EBindType.系统定向包;
                        string[] aCMP = new string[0];
                        AudientObject.CustomMediaPackage = aCMP;
                        AudientObject.MediaidsBindType = (int)EBindType.系统定向包;
                    };
                    // 媒体包 requires at least one selected package; the keys go to MediaPackage, and
                    // both bind types are 系统定向包.
                    if (MediaType == (int)EMp.媒体包)
                    {
                        var lOp = Media.JwSelectBox_YSource.GetSelectedKeys();
                        if (lOp == null || lOp.Count == 0)
                        {
                            lAR = Result.Fail("媒体包定向不能为空.");
                            goto EndProcess;
                        }
                        AudientObject.MediaPackage = lOp.ToArray();
                        AudientObject.MediaCategoriesBindType = (int)EBindType.系统定向包;
                        AudientObject.MediaidsBindType = (int)EBindType.系统定向包;
                    }
                    // A custom group needs the directional-logic box visible and at least one
                    // selection. A selected key equal to 白名单定向包 gives the whitelist bind type, and
                    // any other key gives 黑名单定向包. MediaPackage becomes {"-1"}, which SetValue
                    // checks to tell custom modes apart from plain media packages.
                    if (MediaType == (int)EMp.自定义定向组 && Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible
                        && Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible)
                    {
                        var IdList = Media.JwSelectBox_YSource.GetSelectedKeys();
                        if (IdList == null || IdList.Count == 0)
                        {
                            lAR = Result.Fail("自定义定向组定向不能为空.");
                            goto EndProcess;
                        }
                        AudientObject.CustomMediaPackage = IdList.ToArray();
                        if (Media.JwGroupBox_DirectionalLogic.GetSelectedKey<int>()==(int)EBindType.白名单定向包)
                        {
                            AudientObject.MediaidsBindType = (int)EBindType.白名单定向包;
                        }
                        else
                        {
                            AudientObject.MediaidsBindType = (int)EBindType.黑名单定向包;
                        }
                        AudientObject.MediaPackage = new string[] { "-1" };
                        AudientObject.MediaCategoriesBindType = (int)EBindType.系统定向包;
                    }
                    // Custom categories go to MediaCategories. The category bind type is set only
                    // when the selected key is exactly 1 or 2; any other key leaves it at the new
                    // AudienceType's default. Media ids stay 系统定向包 and MediaPackage is {"-1"},
                    // matching what SetValue looks for.
                    if (MediaType == (int)EMp.自定义分类 && Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible
                        && Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible)
                    {
                        var IdList = Media.JwSelectBox_YSource.GetSelectedKeys();
                        if (IdList == null || IdList.Count == 0)
                        {
                            lAR = Result.Fail("自定义类型定向不能为空.");
                            goto EndProcess;
                        }
                        AudientObject.MediaCategories = IdList.ToArray();
                        if (Media.JwGroupBox_DirectionalLogic.GetSelectedKey<int>() == (int)EBindType.白名单定向包)
                        {
                            AudientObject.MediaCategoriesBindType = (int)EBindType.白名单定向包;
                        }
                        if (Media.JwGroupBox_DirectionalLogic.GetSelectedKey<int>() == (int)EBindType.黑名单定向包)
                        {
                            AudientObject.MediaCategoriesBindType = (int)EBindType.黑名单定向包;
                        }
                        AudientObject.MediaidsBindType = (int)EBindType.系统定向包;
                        AudientObject.MediaPackage = new string[] { "-1" };
                    }
                    // DeeplinkOnly becomes 1 only when the checkbox is explicitly checked;
                    // unchecked or indeterminate gives 0.
                    AudientObject.DeeplinkOnly = Media.CheckBox_DeepLinkOnly.IsChecked == true ? 1 : 0;
                }

                #endregion 
         
                // The name resolved at the top and the account id from SetAccount are packed with
                // the audience into the returned model.
                SmartCreateTargetingModel SmartCreateTargetingModel = new SmartCreateTargetingModel
                {
                    aAccid = mAccid,
                    Audience = AudientObject,
                    AudienceName = tmpName
                };
                lAR = Result.Success(SmartCreateTargetingModel);
                #endregion

            }
            catch (Exception eEX)
            {
                // Any exception from a module call or a Split is logged, and its message is
                // returned as a failure instead of propagating to the popup.
                log4net.LogHelper.Error("Exception:NewTargetCreateControl.GetValue", eEX);
                lAR = Result.Fail(eEX.Message);
                goto EndProcess;
            }

            EndProcess:
            return lAR;
        }

        internal void SetFtypes(int[] ftypes)
        {
            this.mFtypes = ftypes;
        }

        public void SetDeeplinkOnly(int deeplinkOnly)
        {
            this.mDeeplinkOnly = deeplinkOnly;
        }
        int mDeeplinkOnly;
        public void SetDMediaPackage(string mediaPackage)
        {
            this.mediaPackage = mediaPackage;
        }
        string mediaPackage;

        /// <summary>
        /// Stores the subject that GetValue and SetValue read. Call it before SetValue so that
        /// Crowd.SetTypeBySub and the Eshopcrowds visibility use the right value.
        /// </summary>
        public void Getsubject(int subject)
        {
            this.mSubject = subject;
        }

        /// <summary>
        /// 设置数据。
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateTargetingModel data)
        {
            // Null data or a null Audience returns at once and leaves every module unchanged,
            // including the name box.
            if (data == null || data.Audience == null)
            {
                return;
            }
            QuaveNor.Baidu.Feed.Model.AudienceType aVO = data.Audience;
            this.JwTextBox_Name.Text = data.AudienceName;
            // Media restoring runs only when the first Ftypes entry is 小程序. Four independent field
            // combinations follow, each restoring one media mode. The conditions exclude each
            // other, so at most one matches, and a combination that matches none leaves the media
            // box as it was.
            if (data.Ftypes != null && data.Ftypes.Length != 0 && data.Ftypes[0] == (int)EAdType.小程序)
            {
                // A first MediaPackage entry of "-1", with no categories, no custom groups and
                // both bind types at 系统定向包, selects 不定向.
                if (aVO.MediaPackage != null && aVO.MediaPackage.Length != 0 && aVO.MediaPackage[0] == "-1"
                     && aVO.MediaCategories == null && aVO.MediaCategoriesBindType == (int)EBindType.系统定向包
                     && aVO.MediaidsBindType == (int)EBindType.系统定向包 && aVO.CustomMediaPackage == null)
                {
                    Media.JwGroupBox_Media.SetSelectedByKey<int>(new int[] { (int)EMp.不定向 });
                }
                // A real package id in the first slot, with both bind types at 系统定向包, restores 媒体包
                // mode. The labels switch to package wording and the account's packages are
                // fetched again to rebuild the source list.
                if (aVO.MediaPackage != null && aVO.MediaPackage.Length != 0 && aVO.MediaPackage[0] != "-1"
                    && aVO.MediaCategories == null && aVO.MediaCategoriesBindType == (int)EBindType.系统定向包
                    && aVO.MediaidsBindType == (int)EBindType.系统定向包 && aVO.CustomMediaPackage == null)
                {
                    Media.JwGroupBox_Media.SetSelectedByKey<int>(new int[] { (int)EMp.媒体包 });
                    Media.DirectionalLogic_Content.Visibility = Visibility.Visible;
                    Media.TextBox_Search.Watermark = "搜索媒体包";
                    Media.Run_Name.Text = "媒体包";
                    Media.Run_NameY.Text = "已选媒体包";
                    Media.Run_NumCount.Text = "数量: ";

                    Media.JwGroupBox_DirectionalLogic.Visibility = System.Windows.Visibility.Collapsed;
                    Media.DirectionalLogic_Content.Visibility = System.Windows.Visibility.Visible;
                    var result = QuaveNor.Baidu.Feed.Search.GetMediaPackages(mAccid, false);
                    // The check-all button is judged on the unfiltered fetch: for example, 11
                    // packages hide it and 10 show it.
                    if (result.Datas.Length > 10)
                    {
                        Media.Button_CheckAll.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Media.Button_CheckAll.Visibility = Visibility.Visible;
                    }
                    List<KeyValueItem> lKV = new List<KeyValueItem>();
                    foreach (var item in result.Datas)
                    {
                        // Only packages whose Type equals 系统定向包 (0) are listed, and the count
                        // label shows this filtered count rather than the total fetched.
                        if (item.Type==(int)EBindType.系统定向包)
                        {
                            KeyValueItem VO = new KeyValueItem();
                            VO.Key = item.Id.ToString();
                            VO.Value = item.Name;
                            lKV.Add(VO);
                        }
                    }
                    Media.Run_Count.Text = lKV.Count.ToString();
                    Media.JwSelectBox_Source.SetDataSource(lKV);
                    var ltmp = Media.JwSelectBox_Source.GetItems();
                    var aMPkeys = aVO.MediaPackage;
                    // Stored package ids are matched by string against keys built with
                    // item.Id.ToString(). A stored id missing from the filtered list simply has no
                    // item to select.
                    foreach (var items in ltmp)
                    {
                        foreach (var item in aMPkeys)
                        {
                            if (items.Key == item)
                            {
                                items.IsSelected = true;

                            }
                        }
                    }
                }
                if (aVO.MediaPackage != null && aVO.MediaPackage.Length != 0 && aVO.MediaPackage[0] == "-1"
                    && aVO.MediaCategories == null && aVO.MediaCategoriesBindType == (int)EBindType.系统定向包
                    && aVO.MediaidsBindType != (int)EBindType.系统定向包 && aVO.CustomMediaPackage != null)
                {
                    // The stored media id bind type sets both the directional-logic selection and
                    // the kind of custom group listed: 白名单定向包 maps to the whitelist type, and any
                    // other value maps to the blacklist type.
                    var selectIndex = aVO.MediaidsBindType.Value;
                    var mpType = selectIndex == (int)EBindType.白名单定向包 ? EMpType.白名单定向包 : EMpType.黑名单定向包;
                    Media.JwGroupBox_Media.SetSelectedByKey<int>(new int[] { (int)EMp.自定义定向组 });
                    Media.JwGroupBox_DirectionalLogic.Visibility = System.Windows.Visibility.Visible;
                    Media.JwGroupBox_DirectionalLogic.SetSelectedByKey<int>(new int[] { selectIndex });
                    Media.DirectionalLogic_Content.Visibility = System.Windows.Visibility.Visible;
                    var aMPC = new long[] { };
                    // The account's custom groups are fetched with an empty long array, and only
                    // groups of the matching type are offered. Marking the stored ids as selected
                    // is left to Media.SetYSource, together with the bind type.
                    var ls = CustomMP.List(mAccid, aMPC);
                    List<KeyValueItem> lAI = new List<KeyValueItem>();
                    foreach (var item in ls.Datas)
                    {
                        KeyValueItem VO = new KeyValueItem();
                        if (item.MpType == mpType)
                        {
                            VO.Key = item.MpId.ToString();
                            VO.Value = item.MpName;
                            lAI.Add(VO);
                        }
                    }
                    Media.JwSelectBox_Source.SetDataSource(lAI);
                    Media.Run_Count.Text = lAI.Count.ToString();
                    var lOP = Media.JwSelectBox_Source.GetItems();
                    var setIds = aVO.CustomMediaPackage;
                    Media.Button_CheckAll.Visibility = Visibility.Visible;
                    Media.SetYSource(lOP, setIds, selectIndex);
                }
                // Stored categories with a non-system category bind type restore 自定义分类 mode. The
                // source list comes from the 媒体类型 enum source rather than from an account lookup.
                if (aVO.MediaPackage != null && aVO.MediaPackage.Length != 0 && aVO.MediaPackage[0] == "-1"
                    && aVO.MediaCategories != null && aVO.MediaCategoriesBindType != (int)EBindType.系统定向包
                    && aVO.MediaidsBindType == (int)EBindType.系统定向包 && aVO.CustomMediaPackage == null)
                {
                    // This sets SelectedIndex to the EMp value, so it relies on the box's item
                    // order matching EMp's numbering. The other modes select by key instead.
                    Media.JwGroupBox_Media.SelectedIndex = (int)EMp.自定义分类;
                    Media.JwGroupBox_DirectionalLogic.Visibility = System.Windows.Visibility.Visible;
                    Media.DirectionalLogic_Content.Visibility = System.Windows.Visibility.Visible;
                    var AContent = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.媒体类型);
                    Media.Run_Count.Text = AContent.Count.ToString();
                    List<KeyValueItem> lKV = new List<KeyValueItem>();
                    foreach (var item in AContent)
                    {
                        KeyValueItem VO = new KeyValueItem();
                        VO.Key = item.Key.ToString();
                        VO.Value = item.Value;
                        lKV.Add(VO);
                    }
                    Media.JwSelectBox_Source.SetDataSource(lKV);
                    var ltmp = Media.JwSelectBox_Source.GetItems();
                    var MDC = aVO.MediaCategories;
                    Media.Button_CheckAll.Visibility = Visibility.Visible;
                    // Whitelist selects directional-logic position 0 and blacklist position 1, and
                    // each sets its own search wording. A stored bind type that is neither leaves
                    // the selection and labels unchanged, and nothing is marked.
                    if (aVO.MediaCategoriesBindType == (int)EBindType.白名单定向包)
                    {
                        Media.JwGroupBox_DirectionalLogic.SelectedIndex = 0;
                        Media.TextBox_Search.Watermark = "搜索可选自定义分类";
                        Media.Run_Name.Text = "自定义分类";
                        Media.Run_NameY.Text = "已选自定义分类";
                        Media.Run_NumCount.Text = "";
                        foreach (var items in ltmp)
                        {
                            foreach (var item in MDC)
                            {
                                if (items.Key == item)
                                {
                                    items.IsSelected = true;
                                }
                            }
                        }

                    }
                    if (aVO.MediaCategoriesBindType == (int)EBindType.黑名单定向包)
                    {
                        Media.JwGroupBox_DirectionalLogic.SelectedIndex = 1;
                        Media.TextBox_Search.Watermark = "搜索不可选自定义分类";
                        Media.Run_Name.Text = "自定义分类";
                        Media.Run_NameY.Text = "不可选自定义分类";
                        Media.Run_NumCount.Text = "";
                        foreach (var items in ltmp)
                        {
                            foreach (var item in MDC)
                            {
                                if (items.Key == item)
                                {
                                    items.IsSelected = true;
                                }
                            }
                        }
                    }
                }
                // DeeplinkOnly is restored only when it is stored: 1 checks the box, any other
                // value unchecks it, and null leaves the checkbox as it was.
                if (aVO.DeeplinkOnly != null)
                {
                    if (aVO.DeeplinkOnly == 1)
                    {
                        Media.CheckBox_DeepLinkOnly.IsChecked = true;
                    }
                    else
                    {
                        Media.CheckBox_DeepLinkOnly.IsChecked = false;
                    }
                }
            }

            // A null region list shows 不限; otherwise the ids are joined back into the comma form
            // that GetValue splits, for example {"1","2"} becomes "1,2".
            if (aVO.Region==null)
            {
                Regions.SetValue("不限");
            }
            else
            {
                Regions.SetValue(String.Join(",", aVO.Region));
            }

            // Age defaults to "0" with an empty custom age. A stored CustomAge of "-1" is treated
            // as none and keeps the empty string.
            mAgePara aGP = new mAgePara { Age = "0", CustomAge = "" };
            if (aVO.Age != null)
            {
                aGP.Age = String.Join(",", aVO.Age);
            }
            if (aVO.CustomAge != "-1")
            {
                aGP.CustomAge = aVO.CustomAge;
            }
            ModuleAge.SetValue(aGP);
            // A missing Sex falls back to code 0. The code is turned into its description through
            // the 性别 enum source, because Gender is set by description, not by code.
            var tmpSign = 0;
            if (aVO.Sex != null)
            {
                tmpSign = aVO.Sex.Value;
            }
            Gender.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.性别, tmpSign));

            var tmp = 0;
            if (aVO.ExcludeTrans != null)
            {
                tmp = aVO.ExcludeTrans.Value;
            }
            this.ExcludeTrans.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.排除电商用户, tmp));
            // Filter time is restored only for the two three-month exclusions. It defaults to 2
            // when the stored value is null.
            if (tmp == (int)QuaveNor.Feed.Baidu.EExcludeTrans.已激活该产品最近三个月
                || tmp == (int)QuaveNor.Feed.Baidu.EExcludeTrans.已购买该产品最近三个月)
            {
                var index = 2;
                if (aVO.ExcludeTransFilterTime!=null)
                {
                    index = aVO.ExcludeTransFilterTime.Value;
                }
                this.ExcludeTransFilterTime.SetValue(index);
            }
            // A stored life stage list is passed through MyJson.SerializeObject rather than joined
            // with commas, while a null list is passed on as null.
            if (aVO.LifeStage == null)
            {
                this.LifeStage.SetValue(null);
            }
            else
            {
                var lifeStageResult = MyJson.SerializeObject(aVO.LifeStage);
                this.LifeStage.SetValue(lifeStageResult);
            }
            // Interest ids are converted to long with MyConvert.ToLong, and a null Keywords array
            // gives a null key list. KeywordsExtend is restored after the ids and keywords are
            // set.
            var aIK = new Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data.TargetKeyInter()
            {
                InIds = aVO.NewInterests.Select(A => MyConvert.ToLong(A)).ToList(),
                Keys = aVO.Keywords?.ToList()
            };
            this.Interest.SetValue(aIK);
            this.Interest.SetKeywordsExtend(aVO.KeywordsExtend);

            // Null crowd arrays become null lists through the ?. operator. SetTypeBySub runs
            // before SetValue so the crowd module is configured for the subject before its data is
            // loaded.
            var aCP = new Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data.TargetCrowdPackage()
            {
                CrIds = aVO.Crowd?.Select(A => MyConvert.ToLong(A)).ToList(),
                ElIds = aVO.Eldscrowds?.Select(A => MyConvert.ToLong(A)).ToList(),
                TrIds = aVO.Tradecrowds?.Select(A => MyConvert.ToLong(A)).ToList(),
            };
            Crowd.SetTypeBySub(mSubject);
            Crowd.SetValue(aCP);
            // Exclude crowds are restored only when the list is non-empty, as a serialized
            // ExceptIDs string. An empty or null list leaves the module's current exclusions in
            // place.
            if (aVO.ExcludeCrowd != null && aVO.ExcludeCrowd.Length != 0)
            {
                var ExcludeCrowd = new Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data.TargetCrowdPackage()
                {
                    ExceptIDs = MyJson.SerializeObject(aVO.ExcludeCrowd)
                };
                this.ExcludeCrowd.SetValue(ExcludeCrowd);
            }

            // The three platform arrays are serialized separately into the edit model the Platform
            // module takes.
            VersionEditModel tmpPF = new VersionEditModel();
            tmpPF.Device = MyJson.SerializeObject(aVO.Device);
            tmpPF.AndroidVersion = MyJson.SerializeObject(aVO.AndroidVersion);
            tmpPF.IOSVersion = MyJson.SerializeObject(aVO.IosVersion);
            this.Platform.SetValue(tmpPF);

            // App type and behavior are copied directly. IDList is sized to the stored list, so an
            // entry with a null Id leaves a null slot at that index.
            TargetAppData AppVal = new TargetAppData();
            AppVal.Type = aVO.App.Type;
            AppVal.Behavior = aVO.App.Behavior;
            if (aVO.App.List != null)
            {
                AppVal.IDList = new KeyValueItem[aVO.App.List.Length];
                for (int i = 0; i < aVO.App.List.Length; i++)
                {
                    if (aVO.App.List[i].Id != null)
                        AppVal.IDList[i] = new KeyValueItem(aVO.App.List[i].Id, aVO.App.List[i].Name, null);
                }
            }

            // The account id is handed to the App module before its value, so any account-based
            // lookup it makes uses the current account.
            this.App.SetAccountId(mAccid);
            this.App.SetValue(AppVal);

            this.Education.SetValue(MyJson.SerializeObject(aVO.Education));
            // Network is set only when Net is stored, by converting the code to its description
            // through the 网络情况 enum source.
            if (aVO.Net != null)
            {
                this.Network.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.网络情况, aVO.Net.Value));
            }

            // Only the exact 开启 value turns the auto-expansion switch on; null or any other value
            // turns it off.
            if (aVO.AutoExpansion==(int)QuaveNor.Feed.Baidu.EAutoExpansion.开启)
            {
                MyJwButtonSwitch.IsChecked = true;
            }
            else
            {
                MyJwButtonSwitch.IsChecked = false;
            }

            // These three modules are set only when their stored value is non-null, and their
            // visibility is not changed here.
            if (aVO.AndroidBrands!=null)
            {
                this.ModuleAndroidBrand.SetValue(aVO.AndroidBrands);
            }

            if (aVO.MobilePhonePrice!=null)
            {
                this.ModuleLaunchPrice.SetValue(aVO.MobilePhonePrice);
            }

            if (aVO.ArticleType!=null)
            {
                this.ModuleArticleType.SetValue(aVO.ArticleType);
            }
            // Subject 7 both loads and shows Eshopcrowds; other subjects hide the module without
            // clearing its value.
            if (mSubject == 7)
            {
                Eshopcrowds.SetValue(aVO.Eshopcrowds);
                Eshopcrowds.Visibility = Visibility.Visible;
            }
            else
            {
                Eshopcrowds.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Stores the account id and passes it to each account-dependent child module. GetValue
        /// copies it into the model, and SetValue uses it for lookups, so this should run before
        /// either.
        /// </summary>
        public void SetAccount(long aAccId)
        {
            this.mAccid = aAccId;
            this.ExcludeCrowd.GetAccId(aAccId);
            this.App.SetAccountId(aAccId);
            this.Crowd.GetAccId(aAccId);
            this.Interest.GetAccId(aAccId);
            this.Media.GetAccid(aAccId);
        }
    }
}
