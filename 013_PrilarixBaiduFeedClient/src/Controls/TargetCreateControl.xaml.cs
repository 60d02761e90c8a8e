/*
 * Edits one audience targeting definition by mapping it onto a set of child editor modules and
 * reading it back. SetValue spreads an AudienceContent's AudienceType across the modules, and
 * GetValue rebuilds a new AudienceType by reading and checking each module in turn. The setters
 * for account, subject, ftype and deeplink default need to run before SetValue, because SetValue
 * and the visibility of several group boxes depend on them, and GetValue reads some modules only
 * when their group boxes are visible. Handlers wired in the constructor pass selection changes
 * between the Interest, Crowd and ExcludeCrowd modules. GetValue stops at the first module that
 * fails, and it turns any exception into a logged failure.
 */
#pragma warning disable CS1591

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
    using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
    using Prilarix.Common;
    using Prilarix.Control;
    using QuaveNor;
    using QuaveNor.Feed.Baidu;
    using QuaveNor.Feed.Baidu.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Media3D;
    using AudienceType = QuaveNor.Baidu.Feed.Model.AudienceType;
    using MediaPackagesInfo = QuaveNor.Baidu.Feed.Model.MediaPackagesInfo;
    using CustomMPInfo = QuaveNor.Baidu.Feed.Model.CustomMPInfo;
    using EMpType = QuaveNor.Baidu.Feed.EMpType;

    /// <summary>
    /// TargetCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetCreateControl : UserControlPopup, IResultFilter<AudienceContent>
    {
        /// <summary>
        /// Account id that SetValue uses for the media package lookups and passes to the App
        /// module. SetAccount sets it.
        /// </summary>
        public long mAccid { get; set; }

        /// <summary>
        /// Subject code stored by Setsubject. The values 2, 3 and 7 change which group boxes are
        /// visible, and so which fields GetValue reads.
        /// </summary>
        public int mSubject { get; set; }

        /// <summary>
        /// Only the first element is checked: when it is 4, SetValue fills the media section. A
        /// null or empty array skips that section.
        /// </summary>
        int[] mFtype;

        /// <summary>
        /// Default deeplink flag. When it is 1, SetValue checks the deeplink box whatever the
        /// audience's own DeeplinkOnly holds.
        /// </summary>
        int deeplinkOnly = 0;

        string mDMP = "";

        /// <summary>
        /// Stores the caller's array as given. Call it before SetValue, which decides from it
        /// whether the media section is filled.
        /// </summary>
        internal void SetFtype(int[] ftype)
        {
            this.mFtype = ftype;
        }

        public void SetDeeplinkOnly(int deeplinkOnly)
        {
            this.deeplinkOnly = deeplinkOnly;
        }

        public void SetDMediaPackage(string mediaPackage)
        {
            this.mDMP = mediaPackage;
        }

        /// <summary>
        /// Applies the same brand and launch-price visibility rules as Setsubject, but it does not
        /// store mSubject or update Platform and Crowd. For example, subject 3 shows both boxes and
        /// subject 2 shows only launch price.
        /// </summary>
        internal void SetBidModules(long accid, int bidType, int subject, object data)
        {
            JwGroupBox_AndroidBrand.Visibility = subject == 3 ? Visibility.Visible : Visibility.Collapsed;
            JwGroupBox_LaunchPrice.Visibility = (subject == 2 || subject == 3) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Stores the subject and sets the group boxes that GetValue later checks. For example, 3
        /// shows brand and launch price, 2 shows only launch price, 7 shows the elds crowd panel
        /// and the eshop crowd box, and any other value hides all of these.
        /// </summary>
        public void Setsubject(int subject)
        {
            mSubject = subject;
            JwGroupBox_AndroidBrand.Visibility = mSubject == 3 ? Visibility.Visible : Visibility.Collapsed;
            JwGroupBox_LaunchPrice.Visibility = (mSubject == 2 || mSubject == 3) ? Visibility.Visible : Visibility.Collapsed;
            // The Platform module gets the stored subject so its own options follow the same code.
            this.Platform.SetSubject(this.mSubject);

            //设置定向
            if (subject == 7)
            {
                this.Crowd.StackPanel_eldscrowds.Visibility = Visibility.Visible;
                this.JwGroupBox_Eshopcrowds.Visibility = Visibility.Visible;
            }
            else
            {
                this.Crowd.StackPanel_eldscrowds.Visibility = Visibility.Collapsed;
                this.JwGroupBox_Eshopcrowds.Visibility = Visibility.Collapsed;
            }
            // Crowd receives the raw subject after the visibility changes above, for every subject
            // value.
            this.Crowd.SetTypeBySub(subject);
        }

        /// <summary>
        /// The handlers form links between modules. An interest change goes to Crowd, a crowd
        /// change goes back to Interest, and each crowd module's sCrowdSelectionChanged feeds the
        /// other one.
        /// </summary>
        public TargetCreateControl()
        {
            InitializeComponent();
            this.Interest.InterestSelectionChanged += (a) =>
            {
                //设置定向
                this.Crowd.SetJwGroupBoxAudiences(a);
            };
            this.ExcludeTrans.SelectionChanged += (a) =>
            {
                // The filter-time box is shown only for exclude-trans values 1 and 4. Because
                // GetValue reads filter time only while this box is visible, a value such as 2
                // leaves ExcludeTransFilterTime unset.
                this.JwGroupBox_ExcludeTransFilterTime.Visibility = (a == 1 || a == 4) ? Visibility.Visible : Visibility.Collapsed;
            };
            this.Crowd.CrowdSelectionChanged += (a) => { this.Interest.SetJwGroupBoxInterest(a); };
            this.Crowd.sCrowdSelectionChanged += (a) => { this.ExcludeCrowd.GetExclude(a); };
            this.ExcludeCrowd.sCrowdSelectionChanged += (a) => { this.Crowd.GetCwords(a); };
        }


        /// <summary>
        /// Pushes the account id into ExcludeCrowd, App and Crowd. Call it before SetValue, because
        /// the media lookups there use mAccid.
        /// </summary>
        public void SetAccount(long aAccId)
        {
            this.mAccid = aAccId;
            this.ExcludeCrowd.GetAccId(aAccId);
            this.App.SetAccountId(aAccId);

            this.Crowd.GetAccId(aAccId);
            this.ExcludeCrowd.GetAccId(aAccId);
        }

        /// <summary>
        /// 设置地域、年龄、性别、人生阶段..
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(AudienceContent data)
        {
            // With null content or a null Audience, it returns at once and leaves every module as
            // it was.
            if (data == null || data.Audience == null) return;

            //获取数据
            AudienceType audience = data.Audience;



            #region 投放媒体
            // The media section and deeplink checkbox change only when the first ftype is 4.
            // Otherwise they keep whatever they showed before.
            if (this.mFtype != null && this.mFtype.Length > 0 && this.mFtype[0] == 4)
            {
                // Four media shapes are tested one after another, each on its full set of fields.
                // The default shape here is MediaPackage starting with "default", with no
                // categories, no custom package and both bind types 0. A null bind type fails the
                // "== 0" tests, and data matching none of the shapes leaves the media selection
                // untouched.
                if (audience.MediaPackage != null &&
                    audience.MediaPackage.Length > 0 &&
                    audience.MediaPackage[0] == "default" &&
                    audience.MediaCategories == null &&
                    audience.MediaCategoriesBindType == 0 &&
                    audience.MediaidsBindType == 0 &&
                    audience.CustomMediaPackage == null)
                {
                    //默认
                    this.Media.JwGroupBox_Media.SelectedIndex = 0;
                }

                #region 优选媒体包
                if (audience.MediaPackage != null &&
                    audience.MediaPackage.Length > 0 &&
                    audience.MediaPackage[0] != "default" &&
                    audience.MediaCategories == null &&
                    audience.MediaCategoriesBindType == 0 &&
                    audience.MediaidsBindType == 0 &&
                    audience.CustomMediaPackage == null)
                {
                    // The preferred-package shape: the first package id is not "default". Packages
                    // are fetched for the account, only Type 0 entries are listed, and the saved
                    // ids are marked as selected.
                    this.Media.JwGroupBox_Media.SelectedIndex = 1;
                    //优选媒体包
                    this.Media.DirectionalLogic_Content.Visibility = Visibility.Visible;//显示列表
                    this.Media.TextBox_Search.Watermark = "输入媒体包名称搜索";
                    this.Media.Run_Name.Text = "媒体包";
                    this.Media.Run_NameY.Text = "媒体包";
                    this.Media.Run_NumCount.Text = "384个";
                    this.Media.JwGroupBox_DirectionalLogic.Visibility = Visibility.Collapsed;
                    this.Media.DirectionalLogic_Content.Visibility = Visibility.Visible;
                    var Result_MediaPackage = QuaveNor.Baidu.Feed.Search.GetMediaPackages(this.mAccid, false);
                    // The check-all button is hidden when more than 10 packages come back, counted
                    // before the Type filter. For example, 12 returned with 5 of Type 0 hides the
                    // button while Run_Count shows 5.
                    if (Result_MediaPackage.Datas.Length > 10)
                    {
                        this.Media.Button_CheckAll.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.Media.Button_CheckAll.Visibility = Visibility.Visible;
                    }
                    List<KeyValueItem> dataSource = new List<KeyValueItem>();
                    foreach (MediaPackagesInfo item in Result_MediaPackage.Datas)
                    {
                        if (item.Type == 0)
                        {
                            KeyValueItem vv = new KeyValueItem();
                            vv.Key = item.Id.ToString();
                            vv.Value = item.Name;
                            dataSource.Add(vv);
                        }
                    }
                    this.Media.Run_Count.Text = dataSource.Count.ToString();
                    this.Media.JwSelectBox_Source.SetDataSource(dataSource);
                    var list = this.Media.JwSelectBox_Source.GetItems();
                    var ids = audience.MediaPackage;
                    // Each listed item is compared with every saved id by exact string match.
                    // Saved ids that are not in the list are ignored silently.
                    foreach (var item in list)
                    {
                        foreach (var id in ids)
                        {
                            if (item.Key == id)
                            {
                                item.IsSelected = true;
                            }
                        }
                    }
                }
                #endregion 优选媒体包

                #region 自定义媒体包
                // The custom-package shape: MediaPackage is "default", MediaidsBindType is
                // non-zero and CustomMediaPackage is present.
                if (
                    audience.MediaPackage != null &&
                    audience.MediaPackage.Length > 0 &&
                    audience.MediaPackage[0] == "default" &&
                    audience.MediaCategories == null &&
                    audience.MediaCategoriesBindType == 0 &&
                    audience.MediaidsBindType != 0 &&
                    audience.CustomMediaPackage != null)
                {
                    int mType = audience.MediaidsBindType.Value;
                    // Bind type 1 selects DtList and any other value selects UaList. Only custom
                    // packages of that type are listed below.
                    EMpType type = mType == 1 ? EMpType.DtList : EMpType.UaList;
                    this.Media.JwGroupBox_Media.SelectedIndex = 2;
                    this.Media.JwGroupBox_DirectionalLogic.Visibility = Visibility.Visible;
                    this.Media.JwGroupBox_DirectionalLogic.SetSelectedByKey(mType);
                    this.Media.DirectionalLogic_Content.Visibility = Visibility.Visible;

                    long[] ids = new long[] { };

                    var Result_source = QuaveNor.Baidu.Feed.CustomMP.List(this.mAccid, ids);
                    List<KeyValueItem> dataSource = new List<KeyValueItem>();
                    foreach (CustomMPInfo item in Result_source.Datas)
                    {
                        // An item is created on every pass but added only when its MpType matches
                        // the chosen type.
                        var vv = new KeyValueItem();
                        if (item.MpType == type)
                        {
                            vv.Key = item.MpId.ToString();
                            vv.Value = item.MpName;
                            dataSource.Add(vv);
                        }
                    }
                    this.Media.JwSelectBox_Source.SetDataSource(dataSource);
                    this.Media.Run_Count.Text = dataSource.Count.ToString();
                    List<JwSelectBoxItem> list = this.Media.JwSelectBox_Source.GetItems();
                    var ids2 = audience.CustomMediaPackage;
                    this.Media.Button_CheckAll.Visibility = Visibility.Visible;
                    // SetYSource receives all listed items, the saved custom ids and the bind
                    // type, so it can show the current selection.
                    this.Media.SetYSource(list, ids2, mType);
                }
                #endregion 自定义媒体包

                #region 优选媒体包类型
                // The media-category shape: MediaPackage is "default", categories are present with
                // a non-zero bind type, and there is no custom package.
                if (
                    audience.MediaPackage != null &&
                    audience.MediaPackage.Length > 0 &&
                    audience.MediaPackage[0] == "default" &&
                    audience.MediaCategories != null &&
                    audience.MediaCategoriesBindType != 0 &&
                    audience.MediaidsBindType == 0 &&
                    audience.CustomMediaPackage == null)
                {
                    this.Media.JwGroupBox_Media.SelectedIndex = 3;
                    //媒体包类型
                    this.Media.JwGroupBox_DirectionalLogic.Visibility = Visibility.Visible;
                    this.Media.DirectionalLogic_Content.Visibility = Visibility.Visible;
                    //全部媒体
                    var dataSource = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.媒体类型);
                    this.Media.Run_Count.Text = dataSource.Count.ToString();
                    List<KeyValueItem> vaild = new List<KeyValueItem>();
                    foreach (var item in dataSource)
                    {
                        KeyValueItem vvv = new KeyValueItem();
                        vvv.Key = item.Key.ToString();
                        vvv.Value = item.Value;
                        vaild.Add(vvv);
                    }
                    this.Media.JwSelectBox_Source.SetDataSource(vaild);
                    List<JwSelectBoxItem> list = this.Media.JwSelectBox_Source.GetItems();
                    var ids = audience.MediaCategories;
                    this.Media.Button_CheckAll.Visibility = Visibility.Visible;
                    // Bind type 1 selects logic index 0 and bind type 2 selects index 1. Any other
                    // value leaves the logic selection and labels unchanged and marks nothing.
                    if (audience.MediaCategoriesBindType == 1)
                    {
                        this.Media.JwGroupBox_DirectionalLogic.SelectedIndex = 0;
                        this.Media.TextBox_Search.Watermark = "输入媒体类型搜索";
                        this.Media.Run_Name.Text = "媒体类型";
                        this.Media.Run_NameY.Text = "媒体类型";
                        this.Media.Run_NumCount.Text = "26个";
                        foreach (var item in list)
                        {
                            foreach (var id in ids)
                            {
                                if (item.Key == id)
                                {
                                    item.IsSelected = true;
                                }
                            }
                        }
                    }
                    if (audience.MediaCategoriesBindType == 2)
                    {
                        this.Media.JwGroupBox_DirectionalLogic.SelectedIndex = 1;
                        this.Media.TextBox_Search.Watermark = "输入媒体类型搜索";
                        this.Media.Run_Name.Text = "媒体类型";
                        this.Media.Run_NameY.Text = "媒体类型";
                        this.Media.Run_NumCount.Text = "26个";
                        foreach (var item in list)
                        {
                            foreach (var id in ids)
                            {
                                if (item.Key == id)
                                {
                                    item.IsSelected = true;
                                }
                            }
                        }
                    }


                }
                #endregion 优选媒体包类型

                //自定义深度链接展示

                if (!audience.DeeplinkOnly.HasValue && deeplinkOnly == 1)
                {
                    this.Media.CheckBox_DeepLinkOnly.IsChecked = true;
                }
                else if ((audience.DeeplinkOnly.HasValue && audience.DeeplinkOnly.Value == 1) || deeplinkOnly == 1)
                {
                    this.Media.CheckBox_DeepLinkOnly.IsChecked = true;
                }
                else
                {
                    this.Media.CheckBox_DeepLinkOnly.IsChecked = false;
                }
            }


            #endregion

            #region 地域
            // A null region list is shown as "全部". Otherwise the ids are joined with commas, so
            // ["1","2"] becomes "1,2".
            if (audience.Region == null)
            {
                this.Regions.SetValue("全部");
            }
            else
            {
                this.Regions.SetValue(String.Join(",", audience.Region));
            }
            #endregion

            #region 年龄
            // These defaults apply when the audience has no age list. A CustomAge of "default"
            // keeps the default range, but a null CustomAge is not equal to "default" and replaces
            // the range with null.
            mAgePara mAge = new mAgePara { Age = "1,2,3,4", CustomAge = "22,65" };
            if (audience.Age != null)
            {
                mAge.Age = String.Join(",", audience.Age);
            }
            if (audience.CustomAge != "default")
            {
                mAge.CustomAge = audience.CustomAge;
            }
            this.ModuleAge.SetValue(mAge);
            #endregion

            #region 性别
            // A missing sex value falls back to code 0 before its description is looked up.
            int sex = 0;
            if (audience.Sex != null)
            {
                sex = audience.Sex.Value;
            }
            this.Gender.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.性别, sex));
            #endregion

            #region 用户电商屏蔽
            // A missing value counts as code 0. Filter time is set only for codes 1 and 4, and it
            // defaults to 2 when the audience has none.
            int excludeTransNumber = 0;
            if (audience.ExcludeTrans != null)
            {
                excludeTransNumber = audience.ExcludeTrans.Value;
            }
            this.ExcludeTrans.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.排除电商用户, excludeTransNumber));
            if (excludeTransNumber == 1 || excludeTransNumber == 4)
            {
                int excludeTransFilterTime = 2;
                if (audience.ExcludeTransFilterTime != null)
                {
                    excludeTransFilterTime = audience.ExcludeTransFilterTime.Value;
                }
                this.ExcludeTransFilterTime.SetValue(excludeTransFilterTime);

            }
            #endregion

            #region 人群阶段
            // A life stage list is passed on as JSON, and a null list passes null.
            if (audience.LifeStage == null)
            {
                this.LifeStage.SetValue(null);
            }
            else
            {
                this.LifeStage.SetValue(MyJson.SerializeObject(audience.LifeStage));
            }
            #endregion

            #region 兴趣
            // Null interest or keyword lists stay null through the "?." operators. Interest ids
            // are converted to long through MyConvert.ToLong.
            TargetKeyInter tki = new TargetKeyInter
            {
                InIds = audience.NewInterests?.Select(a => MyConvert.ToLong(a)).ToList(),
                Keys = audience.Keywords?.ToList()
            };
            this.Interest.SetValue(tki);
            this.Interest.SetKeywordsExtend(audience.KeywordsExtend);
            #endregion

            #region 定向人群包
            TargetCrowdPackage tcp = new TargetCrowdPackage
            {
                CrIds = audience.Crowd?.Select(a => MyConvert.ToLong(a)).ToList(),
                ElIds = audience.Eldscrowds?.Select(a => MyConvert.ToLong(a)).ToList(),
                TrIds = audience.Tradecrowds?.Select(a => MyConvert.ToLong(a)).ToList()

            };

            this.Crowd.SetValue(tcp);
            #endregion

            #region 完全不定向人群包
            // Exclude crowds are pushed only when at least one exists. Otherwise the module keeps
            // its earlier value.
            if (audience.ExcludeCrowd != null && audience.ExcludeCrowd.Length > 0)
            {
                TargetCrowdPackage tcper = new TargetCrowdPackage
                {
                    ExceptIDs = MyJson.SerializeObject(audience.ExcludeCrowd)
                };
                this.ExcludeCrowd.SetValue(tcper);
            }
            #endregion

            #region 操作系统及版本
            // Device and both OS version lists are passed as JSON strings, which the Platform
            // module gets together in one model.
            VersionEditModel vem = new VersionEditModel();
            vem.Device = MyJson.SerializeObject(audience.Device);
            vem.AndroidVersion = MyJson.SerializeObject(audience.AndroidVersion);
            vem.IOSVersion = MyJson.SerializeObject(audience.IosVersion);
            this.Platform.SetValue(vem);
            #endregion

            #region 兴趣APP
            TargetAppData taData = new TargetAppData();
            taData.Type = audience.App?.Type;
            taData.Behavior = audience.App?.Behavior;
            if (audience.App?.List != null)
            {
                // The array has the same length as the source list. Entries whose Id is null stay
                // null at their position.
                KeyValueItem[] ids = new KeyValueItem[audience.App.List.Length];
                for (int i = 0; i < audience.App.List.Length; i++)
                {
                    if (audience.App.List[i].Id != null)
                    {
                        ids[i] = new KeyValueItem(audience.App.List[i].Id, audience.App.List[i].Name);
                    }
                }
                taData.IDList = ids;
            }
            // The account id is set on App again just before its value, so App can resolve the
            // entries for the current account.
            this.App.SetAccountId(mAccid);
            this.App.SetValue(taData);
            #endregion 

            #region 教育阶段

            this.Education.SetValue(MyJson.SerializeObject(audience?.Education));
            #endregion

            #region 网状
            // Network changes only when the audience has a net value.
            if (audience.Net != null)
            {
                this.Network.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.网络情况, audience.Net.Value));
            }

            // Only an AutoExpansion of exactly 1 turns the switch on. Any other value, including
            // null, turns it off.
            if (audience.AutoExpansion == 1)
            {
                this.MyJwButtonSwitch.IsChecked = true;
            }
            else
            {
                this.MyJwButtonSwitch.IsChecked = false;
            }
            #endregion

            #region 自定义出价 手机品牌
            // The brand, launch price and article type modules change only when the audience
            // carries a value for them.
            if (audience.AndroidBrands != null)
            {
                this.ModuleAndroidBrand.SetValue(audience.AndroidBrands);
            }
            #endregion

            #region 自定义出价 手机发售价格

            if (audience.MobilePhonePrice != null)
            {
                this.ModuleLaunchPrice.SetValue(audience.MobilePhonePrice);
            }
            #endregion

            #region 自定义出价 文章来源

            if (audience.ArticleType != null)
            {
                this.ModuleArticleType.SetValue(audience.ArticleType);
            }
            #endregion

            // Eshopcrowds is passed without a null check, unlike the three custom-bid fields
            // above.
            this.Eshopcrowds.SetValue(audience.Eshopcrowds);

        }

        /// <summary>
        /// GetValue reports both failure and success through the Fail and Success calls on this
        /// property.
        /// </summary>
        public Result<AudienceContent> Result { get; private set; } = new Result<AudienceContent>();

        /// <summary>
        /// Lets the popup base class get the edited audience through the same checks as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Builds a new AudienceType on each call. Modules are read in a fixed order, and the first
        /// failure returns that module's failures without reading the rest.
        /// </summary>
        public Result<AudienceContent> GetValue()
        {
            try
            {
                AudienceType audience = new AudienceType();

                #region 地域
                //获取地域
                Result<string> __region = this.Regions.GetValue();
                if (__region.State != ResultState.Success)
                {
                    return this.Result.Fail(__region.Fails);
                }
                // The region string is split on commas, so "1,2" becomes ["1","2"]. A text without
                // commas, such as "全部", becomes a single-element array.
                audience.Region = __region.Data.Split(',');
                #endregion

                #region 年龄
                Result<mAgePara> __age = this.ModuleAge.GetValue();
                if (__age.State != ResultState.Success)
                {
                    return this.Result.Fail(__age.Fails);
                }
                // The age list is split on commas, while the custom range string is copied as it
                // is.
                audience.Age = __age.Data.Age.Split(',');
                audience.CustomAge = __age.Data.CustomAge;
                #endregion

                #region 性别
                Result<string> __sex = this.Gender.GetValue();
                if (__sex.State != ResultState.Success)
                {
                    return this.Result.Fail(__sex.Fails);
                }
                // The selected sex description is turned into an int code through MyConvert.ToInt.
                audience.Sex = MyConvert.ToInt(__sex.Data);
                #endregion

                #region 人群阶段

                Result<string> __lifeStage = this.LifeStage.GetValue();
                if (__lifeStage.State != ResultState.Success)
                {
                    return this.Result.Fail(__lifeStage.Fails);
                }
                audience.LifeStage = __lifeStage.Data.Split(',');
                #endregion

                #region 水滴头条之易速购专属人群
                // Eshop crowds are read only while the box is visible, which happens after
                // Setsubject(7). Otherwise Eshopcrowds stays unset.
                if (this.JwGroupBox_Eshopcrowds.Visibility == Visibility.Visible)
                {
                    Result<string[]> __lifeStageOrents = this.Eshopcrowds.GetValue();
                    if (__lifeStageOrents.State != ResultState.Success)
                    {
                        return this.Result.Fail(__lifeStageOrents.Fails);
                    }
                    audience.Eshopcrowds = __lifeStageOrents.Data;
                }
                #endregion
                #region 兴趣
                Result<TargetKeyInter> __tki = this.Interest.GetValue();
                if (__tki.State != ResultState.Success)
                {
                    return this.Result.Fail(__tki.Fails);
                }
                // When both interest ids and keywords are empty, empty arrays are sent with
                // KeywordsExtend set to 1. When only one is set, the other is still split, and an
                // empty string splits into one empty element.
                if (string.IsNullOrEmpty(__tki.Data.InterIDs) && string.IsNullOrEmpty(__tki.Data.KeyWords))
                {
                    audience.NewInterests = new string[] { };
                    audience.Keywords = new string[] { };
                    audience.KeywordsExtend = 1;
                }
                else
                {
                    audience.NewInterests = __tki.Data.InterIDs.Split(',');
                    audience.Keywords = __tki.Data.KeyWords.Split(',');
                    audience.KeywordsExtend = this.Interest.GetKeywordsExtend();
                }
                #endregion 兴趣

                #region 不定向人群 
                Result<TargetCrowdPackage> __tcpee = this.ExcludeCrowd.GetValue();
                if (__tcpee.State != ResultState.Success)
                {
                    return this.Result.Fail(__tcpee.Fails);
                }
                // Excluded crowd ids are split on commas, and an empty or null string gives an
                // empty array.
                if (!string.IsNullOrEmpty(__tcpee.Data.ExceptIDs))
                {
                    audience.ExcludeCrowd = __tcpee.Data.ExceptIDs.Split(',');
                }
                else
                {
                    audience.ExcludeCrowd = new string[] { };
                }

                #endregion             

                #region 定向人群
                Result<TargetCrowdPackage> __tcp = this.Crowd.GetValue();
                if (__tcp.State != ResultState.Success)
                {
                    return this.Result.Fail(__tcp.Fails);
                }
                // Only exact empty strings count as empty here, and null does not. Otherwise all
                // three are split. For example, CrowdIDs "5,6" with the others "" gives Crowd
                // ["5","6"] and one empty element in each of the other two arrays.
                if (__tcp.Data.EldsIDs == "" && __tcp.Data.TradeIDs == "" && __tcp.Data.CrowdIDs == "")
                {
                    audience.Crowd = new string[] { };
                    audience.Eldscrowds = new string[] { };
                    audience.Tradecrowds = new string[] { };
                }
                else
                {
                    audience.Crowd = __tcp.Data.CrowdIDs.Split(',');
                    audience.Eldscrowds = __tcp.Data.EldsIDs.Split(',');
                    audience.Tradecrowds = __tcp.Data.TradeIDs.Split(',');
                }
                #endregion

                #region 操作系统版本
                Result<VersionEditModel> __vem = this.Platform.GetValue();
                if (__vem.State != ResultState.Success)
                {
                    return this.Result.Fail(__vem.Fails);
                }
                // Each device and version string from the Platform module is split on commas into
                // its own array.
                audience.Device = __vem.Data.Device.Split(',');
                audience.AndroidVersion = __vem.Data.AndroidVersion.Split(',');
                audience.IosVersion = __vem.Data.IOSVersion.Split(',');
                #endregion 

                #region 兴趣APP
                Result<TargetAppData> __rta = this.App.GetValue();
                if (__rta.State != ResultState.Success)
                {
                    return this.Result.Fail(__rta.Fails);
                }
                // Null data or a "default" type sends only Type "default". Otherwise each listed
                // app keeps only its key as the AppItem Id, and names are not carried over.
                if (__rta.Data == null || __rta.Data.Type.Equals("default"))
                {
                    audience.App = new QuaveNor.Baidu.Feed.Model.App { Type = "default" };
                }
                else
                {
                    audience.App = new QuaveNor.Baidu.Feed.Model.App();
                    audience.App.Type = __rta.Data.Type;
                    audience.App.List = __rta.Data.IDList.Select(a => new QuaveNor.Baidu.Feed.Model.AppItem { Id = a.Key }).ToArray();
                    audience.App.Behavior = __rta.Data.Behavior;
                }
                #endregion 

                #region 教育
                Result<string> __edu = this.Education.GetValue();
                if (__edu.State != ResultState.Success)
                {
                    return this.Result.Fail(__edu.Fails);
                }
                audience.Education = __edu.Data.Split(',');
                #endregion

                #region 网状
                Result<string> __net = this.Network.GetValue();
                if (__net.State != ResultState.Success)
                {
                    return this.Result.Fail(__net.Fails);
                }
                // The network description is turned into an int code through MyConvert.ToInt.
                audience.Net = MyConvert.ToInt(__net.Data);
                #endregion

                #region 排除电商用户
                Result<string> excludeTrans = this.ExcludeTrans.GetValue();
                if (excludeTrans.State != ResultState.Success)
                {
                    return this.Result.Fail(excludeTrans.Fails);
                }
                audience.ExcludeTrans = MyConvert.ToInt(excludeTrans.Data);
                // This box's visibility comes from the ExcludeTrans handler in the constructor,
                // which shows it for codes 1 and 4.
                if (this.JwGroupBox_ExcludeTransFilterTime.Visibility == Visibility.Visible)
                {
                    Result<int> filterTime = this.ExcludeTransFilterTime.GetValue();
                    if (filterTime.State != ResultState.Success)
                    {
                        return this.Result.Fail(filterTime.Fails);
                    }
                    audience.ExcludeTransFilterTime = MyConvert.ToInt(filterTime.Data);
                }
                #endregion

                #region 是否自定义扩量
                // IsChecked is a nullable bool. Only an explicit false gives 0, so an unset state
                // counts as 1.
                if (this.MyJwButtonSwitch.IsChecked == false)
                {
                    audience.AutoExpansion = 0;
                }
                else
                {
                    audience.AutoExpansion = 1;
                }
                #endregion 自定义

                #region 自定义出价 安卓手机品牌
                // This checks the module's own visibility and that of the group box around it
                // that Setsubject toggles.
                if (this.JwGroupBox_AndroidBrand.Visibility == Visibility.Visible && this.ModuleAndroidBrand.Visibility == Visibility.Visible)
                {
                    // Brands are read only when both the group box set by the subject and the
                    // module itself are visible. Otherwise AndroidBrands stays unset.
                    var brands = this.ModuleAndroidBrand.GetValue();
                    if (brands.State != ResultState.Success)
                    {
                        return this.Result.Fail(brands.Fails);
                    }
                    audience.AndroidBrands = brands.Data;
                }

                #endregion 自定义出价 安卓手机品牌

                #region 自定义出价 安卓手机发售价格
                // Launch price is read under the same two visibility checks, which depend on
                // subject 2 or 3.
                if (this.JwGroupBox_LaunchPrice.Visibility == Visibility.Visible && this.ModuleLaunchPrice.Visibility == Visibility.Visible)
                {
                    var LaunchPrice = this.ModuleLaunchPrice.GetValue();
                    if (LaunchPrice.State != ResultState.Success)
                    {
                        return this.Result.Fail(LaunchPrice.Fails);
                    }
                    audience.MobilePhonePrice = LaunchPrice.Data;
                }
                #endregion 自定义出价 安卓手机发售价格

                #region 自定义出价 文章来源
                // Article type depends only on the module's own visibility.
                if (this.ModuleArticleType.Visibility == Visibility.Visible)
                {
                    var ArticleType = this.ModuleArticleType.GetValue();
                    if (ArticleType.State != ResultState.Success)
                    {
                        return this.Result.Fail(ArticleType.Fails);
                    }
                    audience.ArticleType = ArticleType.Data;
                }
                #endregion 自定义出价  安卓文章来源

                #region 投放媒体
                // The media fields and DeeplinkOnly are written only while the media group box is
                // visible. The branch is chosen by the selected key of that box.
                if (this.Media.JwGroupBox_Media.Visibility == Visibility.Visible)
                {
                    int id = this.Media.JwGroupBox_Media.GetSelectedKey<int>();

                    // Key 0 clears all three media lists to empty arrays and sets both bind types
                    // to 0.
                    if (id == 0)
                    {
                        string[] mediaPackage = new string[] { };
                        audience.MediaPackage = mediaPackage;
                        string[] type = new string[] { };
                        audience.MediaCategories = type;
                        audience.MediaCategoriesBindType = 0;
                        string[] ids2 = new string[] { };
                        audience.CustomMediaPackage = ids2;
                        audience.MediaidsBindType = 0;
                    }
                    // Key 1 needs at least one selected package and fails with a message when none
                    // are selected. MediaCategories and CustomMediaPackage stay unset.
                    if (id == 1)
                    {
                        //优选媒体包

                        var ids = this.Media.JwSelectBox_YSource.GetSelectedKeys();
                        if (ids == null || ids.Count == 0) return this.Result.Fail("请选择媒体包");
                        audience.MediaPackage = ids.ToArray();
                        audience.MediaCategoriesBindType = 0;
                        audience.MediaidsBindType = 0;

                    }
                    // Key 2 maps logic key 1 to MediaidsBindType 1 and any other key to 2.
                    // MediaPackage is set to "default", which SetValue looks for when loading this
                    // shape.
                    if (id == 2 && (this.Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible) && (this.Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible))
                    {
                        //自定义媒体包

                        var ids = this.Media.JwSelectBox_YSource.GetSelectedKeys();
                        if (ids == null || ids.Count == 0) return this.Result.Fail("请选择媒体类型");
                        audience.CustomMediaPackage = ids.ToArray();
                        if (this.Media.JwGroupBox_DirectionalLogic.GetSelectedKey<int>() == 1)
                        {
                            audience.MediaidsBindType = 1;
                        }
                        else
                        {
                            audience.MediaidsBindType = 2;
                        }
                        audience.MediaPackage = new string[] { "default" };
                        audience.MediaCategoriesBindType = 0;
                    }
                    // Key 3 maps logic keys 1 and 2 to the same category bind type. Any other key
                    // leaves MediaCategoriesBindType unset.
                    if (id == 3 && (this.Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible) && (this.Media.JwGroupBox_DirectionalLogic.Visibility == Visibility.Visible))
                    {
                        //媒体类型
                        var ids = this.Media.JwSelectBox_YSource.GetSelectedKeys();
                        if (ids == null || ids.Count == 0) return this.Result.Fail("请选择媒体类型");
                        audience.MediaCategories = ids.ToArray();
                        if (this.Media.JwGroupBox_DirectionalLogic.GetSelectedKey<int>() == 1)
                        {
                            audience.MediaCategoriesBindType = 1;
                        }
                        if (this.Media.JwGroupBox_DirectionalLogic.GetSelectedKey<int>() == 2)
                        {
                            audience.MediaCategoriesBindType = 2;
                        }

                        audience.MediaidsBindType = 0;
                        audience.MediaPackage = new string[] { "default" };
                    }
                    // Only a checked box gives 1, and both unchecked and unset give 0.
                    int jdeeplinkOnly;
                    if (this.Media.CheckBox_DeepLinkOnly.IsChecked == true)
                    {
                        jdeeplinkOnly = 1;
                    }
                    else
                    {
                        jdeeplinkOnly = 0;
                    }
                    audience.DeeplinkOnly = jdeeplinkOnly;

                }
                #endregion

                // On success, the built audience is wrapped in a new AudienceContent.
                return Result.Success(new AudienceContent { Audience = audience });
            }
            catch (Exception ex)
            {
                // Any exception is logged with the method tag and returned as a failure that
                // carries its message.
                Common.Logger.Error("#TargetCreateControl.GetValue()", ex);
                return this.Result.Fail(ex.Message);
            }

        }


    }
}
#pragma warning restore CS1591
