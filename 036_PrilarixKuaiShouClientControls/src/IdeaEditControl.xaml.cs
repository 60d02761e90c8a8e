/*
 * A popup for editing a single creative. SetAccountItems puts one account in the account box and
 * passes it to the content selector. When that box's selection changes, the handler records the
 * account id and fills the creative-category and site lists, but only if each is still empty.
 * SetValue loads an existing IdeaEdit into the form; it needs PlanEdit, GroupEdit and IdeaInfo set
 * beforehand. GetValue, which ResultFilter calls, checks the inputs in a fixed order and returns
 * the first failure, or a new IdeaEdit built from the form plus the ids kept from the loaded idea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Bll;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
// The account's look-ups (KuaiShouDataHelper) and the popups' result state (036 ResultState).
using AccountWhiteListManager = KuaiShouClient.Data.KuaiShouDataHelper;
using EResultType = Prilarix.KuaiShou.Client.Controls.ResultState;


namespace Prilarix.KuaiShou.Client.Controls
{
     public partial class IdeaEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<IdeaEdit>>>
    {
         /// <summary>
         /// Callers set these through the properties below. SetValue reads PlanEdit.PlanType and
         /// GroupEdit.Target.PlatformOs, and ToMIdeaContentValue reads IdeaInfo's image tokens, so
         /// all three must be assigned before SetValue runs.
         /// </summary>
         private PlanEdit _plan;
         private GroupEdit _group;
         private IdeaInfo _ideaInfo;

         /// <summary>
         /// The idea being edited, replaced in SetValue. GetValue copies its IdeaId, GroupId and
         /// PlanId into the result and looks up the group by its GroupId, so calling GetValue
         /// before SetValue works with the defaults of a new IdeaEdit.
         /// </summary>
         private IdeaEdit _idea = new IdeaEdit();

         /// <summary>
         /// Set by SetAccountItems or the account box handler; GetValue fails at once while it is
         /// zero or negative.
         /// </summary>
         private long _accountId;

         /// <summary>
         /// Overwritten from PlanEdit in SetValue; the site box stays visible only when this is
         /// Product and the group targets PlatformOs 1.
         /// </summary>
         private EPlanType _mPlanType = EPlanType.Product;
         /// <summary>
         /// Given to the content selector as its UnitType in SetValue; nothing here changes it.
         /// </summary>
         private EUnitType _unitType = EUnitType.Garronor;//为了兼容旧的设置，默认类型为混投，信息流

         /// <summary>
         /// Only read through the Result property, whose Fail and Success calls build every return
         /// value of GetValue.
         /// </summary>
         private Result<List<SelectedIndex<IdeaEdit>>> _result = new Result<List<SelectedIndex<IdeaEdit>>>();

         public PlanEdit PlanEdit
         { get { return _plan; } set { _plan = value; } }

         public GroupEdit GroupEdit
         { get { return _group; } set { _group = value; } }

         public IdeaInfo IdeaInfo
         { get { return _ideaInfo; } set { _ideaInfo = value; } }

         /// <summary>
         /// Hooks the account handler after InitializeComponent so that the named child controls
         /// exist, and puts the content selector in edit mode.
         /// </summary>
         public IdeaEditControl()
        {
            InitializeComponent();

            this.JwSelectBox_Content.AddNameDynamic_IdeaName.TagItems = string.Empty;
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;
            JwSelectBox_Content.IsEdit = true;
        }

        #region Function
        /// <summary>
        /// A null item is ignored. Otherwise the box gets exactly one entry: Aid 123 with AName
        /// "Shop" shows as "123[Shop]", and its KeyValueItem tag carries the key that the selection
        /// handler parses. An Aid that MyConvert cannot read becomes 0, which makes GetValue fail.
        /// </summary>
        public void SetAccountItems(AccItem accItem)
        {
            if (accItem == null)
                return;

            KeyValueItem tag = new KeyValueItem() { Key = accItem.Aid.ToString(), Value = accItem.AName };
            JwComboBoxItem item = new JwComboBoxItem() { Key = accItem.Aid.ToString(), Content = accItem.Aid + "[" + accItem.AName + "]", Tag = tag };
            this.JwComboBox_Account.SetDataSource(new List<JwComboBoxItem>() { item });
            this.JwComboBox_Account.SelectedIndex = 0;

            _accountId = MyConvert.ToLong(accItem.Aid, 0L);

            JwSelectBox_Content.SetAccount(new List<long>() { MyConvert.ToLong(accItem.Aid, 0L) });
        }

        /// <summary>
        /// Convert.ToInt64 throws on a key that is not numeric; keys made by SetAccountItems are
        /// always Aid.ToString(). The Count checks make each list load once, so a later selection
        /// keeps whatever was loaded for the first account.
        /// </summary>
        private void JwComboBox_Account_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                JwComboBoxItem item = e.AddedItems[0] as JwComboBoxItem;
                if (item != null)
                {
                    KeyValueItem tag = item.Tag as KeyValueItem;
                    if (tag != null)
                    {
                        _accountId = Convert.ToInt64(tag.Key);
                        if (this.JwComboBox_CreativeCategory.Items.Count == 0) SetCreativeCategory(_accountId);
                        if (this.JwComboBox_SiteId.Items.Count == 0) SetSiteId(_accountId);
                    }
                }
            }
        }
        /// <summary>
        /// The list starts with a key "0" entry, so nothing is always an option. Pages are fetched
        /// through OperManager.GetByPage, and if that call does not succeed the box is left without
        /// a data source.
        /// </summary>
        private void SetSiteId(long a)
        {
            List<JwComboBoxItem> items = new List<JwComboBoxItem>();
            items.Add(new JwComboBoxItem() { Key = "0", Value = "无" });

            ReturnArray<PageInfo> r = OperManager.GetByPage<PageInfo>((page, pageSize) => Lp.ListPage(a, page, pageSize), 100);
            if (r.Status == EStatus.Success)
            {
                foreach (var item in r.Datas)
                {
                    // A page that lists components is kept only if it has an AndroidDownload
                    // component with a non-null appId. The first such component decides, and a
                    // null Props drops the page. A page with no components is kept with a null
                    // tag.
                    long? appId = null;
                    //过滤应用
                    if (item.Comps != null && item.Comps.Length > 0)
                    {
                        foreach (var comp in item.Comps)
                        {
                            if (comp.Type == CompsType.AndroidDownload)
                            {
                                appId = comp.Props?.appId;
                                break;
                            }
                        }
                        if (!appId.HasValue) continue;
                    }
                    // The appId stored as Tag is what GetValue compares with the group's AppId
                    // before it accepts the site.
                    items.Add(new JwComboBoxItem() { Key = item.Id.ToString(), Value = item.Name, Tag = appId });
                }
                JwComboBox_SiteId.SetDataSource(items);
            }

        }

        /// <summary>
        /// The whitelist check decides whether both the category box and the tag box are shown.
        /// GetValue validates category and tags only while the category box is visible, so this
        /// visibility also switches that validation on or off.
        /// </summary>
        private void SetCreativeCategory(long accountId)
        {
            if (AccountWhiteListManager.IsFunOpen(accountId, EWhiteListType.WhiteList_CreativeCategory))
            {
                List<JwComboBoxItem> items = new List<JwComboBoxItem>();
                foreach (var item in AccountWhiteListManager.GetSupportCreativeCategory(accountId))
                {
                    items.Add(new JwComboBoxItem { Key = item.Key, Value = item.Value });
                }
                JwComboBox_CreativeCategory.SetDataSource(items);

                JwGroupBox_CreativeCategory.Visibility = Visibility.Visible;
                JwGroupBox_CreativeTag.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_CreativeCategory.Visibility = Visibility.Collapsed;
                JwGroupBox_CreativeTag.Visibility = Visibility.Collapsed;
            }
        }

        #endregion


        #region IResultFilter<List<SelectedIndex<IdeaEdit>>> Members

        public Result<List<SelectedIndex<IdeaEdit>>> Result
        {get{return _result;}private set { _result = value; }}

        public Result<List<SelectedIndex<IdeaEdit>>> GetValue()
        {
            if (_accountId <= 0)
                return Result.Fail("帐户不存在");

            Result<MIdeaContentValue> rItem = JwSelectBox_Content.GetValue();

            if (rItem.State != EResultType.Success) return Result.Fail(rItem.Fails);

            string clickTrackUrl = JwTextBox_ClickTrackUrl.Text.Trim();

            // An empty URL skips every URL check. A non-empty one must start with "http", be at
            // most 1024 characters long and contain at least one entry of BIdea.PlaceHolders.
            if (!string.IsNullOrEmpty(clickTrackUrl))
            {
                if (!clickTrackUrl.StartsWith("http"))
                    return Result.Fail("落地页地址必须为http或http开头");

                if (clickTrackUrl.Length > 1024)
                    return Result.Fail("落地页地址不能超过1024个字符");

                // The loop stops at the first placeholder found, so the count is only ever 0 or 1
                // and works as a found flag.
                int checkPlaceHolderNumber = 0;

                foreach (var x in BIdea.PlaceHolders)
                {
                    if (clickTrackUrl.Contains(x))
                    {
                        checkPlaceHolderNumber += 1;
                        break;
                    }
                }
                if (checkPlaceHolderNumber == 0)
                    return Result.Fail("落地页地址必须含有至少一个广告替换符");
            }

            int? creativeCategory = null;
            List<string> creativeTag = null;
            long siteId = 0L;

            if (JwGroupBox_CreativeCategory.Visibility == Visibility.Visible)
            {
                if (this.JwComboBox_CreativeCategory.SelectedIndex < 0)
                {
                    return Result.Fail("白名单功能创意分类不能为空");
                }
                creativeCategory = JwComboBox_CreativeCategory.GetSelectedKey<int>();

                creativeTag = JwTextBoxRich_CreativeTag.GetLinesText(true);
                if (creativeTag == null || !creativeTag.Any())
                {
                    return Result.Fail("白名单功能创意组合必须至少指定一个");
                }

                // At most 10 tags are allowed. Each must then be 1 to 10 characters long, so
                // "abcdefghijk" (11 characters) or an empty line fails.
                if (creativeTag.Count > 10)
                {
                    return Result.Fail("白名单功能创意组合必须小于10条数据");
                }

                //检查是否小于等于10个字符
                if (creativeTag.Any(p => p.Length > 10 || p.Length == 0))
                {
                    return Result.Fail("白名单功能创意组合长度必须小于10个字符串,且不能为空行");
                }
            }

            GroupEdit group;
            // The group is fetched fresh for the idea's GroupId because its PlatformOs, AppId,
            // OcpxActionType and ConvertId drive the site and URL rules below.
            if (!AccountWhiteListManager.GetGroupEdit(_accountId, _idea.GroupId, out group))
            {
                return Result.Fail("创意对应的关联数据获取失败，请重新加载");
            }

            bool isSiteIdSet = false;//提交了应用站点

            bool clickTrackUrlValid = false;//落地页地址有效
            // The selected site is kept only if the box is visible, something is selected, the
            // group's PlatformOs is 1 and the page's appId tag equals group.AppId. For example,
            // tag 55 with AppId 55 keeps the site, while any other case submits SiteId 0.
            if (JwGroupBox_SiteId.Visibility == Visibility.Visible && JwComboBox_SiteId.SelectedIndex >= 0)
            {
                JwComboBoxItem comboBoxItem = JwComboBox_SiteId.SelectedItem as JwComboBoxItem;

                if (group.Target.PlatformOs == 1)
                {
                    if (group.AppId.Equals(comboBoxItem.Tag as long?))
                    {
                        siteId = MyConvert.ToLong(comboBoxItem.Key, 0);
                        isSiteIdSet = true;
                    }
                }
            }

            clickTrackUrlValid = true;
            // An empty URL is rejected when the group's OcpxActionType is 180 unless it has a
            // non-zero ConvertId that BIdea.CheckConvert accepts for this account.
            if (string.IsNullOrEmpty(clickTrackUrl)) //落地页地址为空并且是落地页转化目标
            {
                if (group.OcpxActionType == 180
                    && !(group.ConvertId.HasValue && group.ConvertId.Value != 0 && BIdea.CheckConvert(_accountId, group.ConvertId.Value)))
                    return Result.Fail("IM落地页（DeepLink）无需填写落地页地址");
            }

            // Content fields, style, video and image data come from the content selector's result,
            // the ids come from the loaded idea, and the account id comes from this control.
            IdeaEdit idea = new IdeaEdit
            {
                AccountId = _accountId,
                IdeaId = _idea.IdeaId,
                ActionBarText = rItem.Data.Content.ActionBarText,
                ClickTrackUrl = clickTrackUrlValid ? clickTrackUrl : "",
                CreativeCategory = creativeCategory,
                CreativeTag = creativeTag == null ? null : creativeTag.ToArray(),
                CreativeMaterialType = (int)rItem.Data.Style,
                Description = rItem.Data.Content.Description,
                GroupId = _idea.GroupId,
                PlanId = _idea.PlanId,
                IdeaName = rItem.Data.Content.IdeaName,
                ImageToken = rItem.Data.Content.ImageToken,
                PhotoId = rItem.Data.Content.PhotoId,
                SiteId = isSiteIdSet ? siteId : 0L,
                StickerTitle = rItem.Data.Content.StickerTitle,
                OverlayType = rItem.Data.Content.OverlayType,
                VideoAccountId = rItem.Data.VideoAccountId,
                VideoPath = (string)rItem.Data.VideoUri,
                VideoName = rItem.Data.VideoName,
                ImageAccountId = rItem.Data.ImageAccountId,
                ImagePath = rItem.Data.Image2
            };

            // The single idea is wrapped with the account id in a one-element list, matching the
            // shape that SetValue reads back as data[0].keys[0].
            SelectedIndex<IdeaEdit> si = new SelectedIndex<IdeaEdit>(7, _accountId, new List<IdeaEdit> { idea });

            // The tracking click is sent only on the success path, after every check has passed.
            TrackingManager.ClickAsync(ETrackCode.IdeaInterest, 1014001, Prilarix.Common.MyEnvironment.AppVersion, ShareAccountManager.GetPartner());
            return Result.Success(new List<SelectedIndex<IdeaEdit>> { si });
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }


        /// <summary>
        /// Only the first key of the first element is used, so data needs at least one element with
        /// at least one key. The content selector gets its unit type, action-bar source and account
        /// before its value, so _accountId should already be set through SetAccountItems.
        /// </summary>
        public void SetValue(List<SelectedIndex<IdeaEdit>> data)
        {
            _idea = data[0].keys[0];
            //计划信息基础控件
            this._mPlanType =(EPlanType) PlanEdit.PlanType;

            MIdeaContentValue content=ToMIdeaContentValue(_idea);

            JwSelectBox_Content.UnitType = this._unitType;
            JwSelectBox_Content.SetActionBarTextDataSource(this._mPlanType);
            JwSelectBox_Content.SetAccount(new List<long> { this._accountId });

            JwSelectBox_Content.SetValue(content);

            //关联关系组件
            if (this._mPlanType != EPlanType.Product || this.GroupEdit.Target.PlatformOs != 1)
            {
                JwGroupBox_SiteId.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (this._idea.SiteId != null && this._idea.SiteId > 0) this.JwComboBox_SiteId.SetSelectedByKey(new string[1] { this._idea.SiteId.Value.ToString() });
            }
            if (!string.IsNullOrEmpty(this._idea.ClickTrackUrl)) this.JwTextBox_ClickTrackUrl.Text = this._idea.ClickTrackUrl;

            if (this._idea.CreativeCategory != null) this.JwComboBox_CreativeCategory.SetSelectedByKey(new string[1] { this._idea.CreativeCategory.Value.ToString() });
            // The tags are joined with "\r" and no separator after the last one, so ["a","b"]
            // becomes "a\rb" and each tag sits on its own line for GetLinesText in GetValue.
            if (this._idea.CreativeTag != null)
            {
                for (int i = 0; i < this._idea.CreativeTag.Length; i++)
                {
                    this.JwTextBoxRich_CreativeTag.AppendText(this._idea.CreativeTag[i]);
                    if (i < this._idea.CreativeTag.Length - 1) this.JwTextBoxRich_CreativeTag.AppendText("\r");
                }
            }


        }

        /// <summary>
        /// The stored fields are copied, and then the video file is looked up by PhotoId. Only when
        /// one is found are the thumbnail and video fields set, and the cover is searched by
        /// OverlayBgImageToken, or by ImageToken when that is empty. If no cover is found, the
        /// video thumbnail is reused as Image2; if no video is found, all image fields stay unset.
        /// </summary>
        private MIdeaContentValue ToMIdeaContentValue(IdeaEdit idea)
        {
            MIdeaContentValue mIdeaValue = new MIdeaContentValue
            {
                VideoAccountId = idea.AccountId,
                ImageAccountId = idea.AccountId,
                Style = (EIdeaMaterialType)idea.CreativeMaterialType,
                VideoId = idea.PhotoId,
                Content = new IdeaBatchEditItem
                {
                    PhotoId = idea.PhotoId,
                    ActionBarText = idea.ActionBarText,
                    Description = idea.Description,
              
                    IdeaName = idea.IdeaName,
                    ImageToken = idea.ImageToken,
                    SiteId = idea.SiteId,
                    StickerTitle= idea.StickerTitle,
                    OverlayType= idea.OverlayType
                }

            };

            //加载图片
            var rVideoFiles = BIdea.GetVideoFileItems(this._accountId, new List<string> { idea.PhotoId });
            if (rVideoFiles.Count > 0)
            {
                mIdeaValue.Image1Name = rVideoFiles[0].VideoName;
                mIdeaValue.Image1 = rVideoFiles[0].VideoThumbFullFile;

                mIdeaValue.VideoId = rVideoFiles[0].VideoId;
                mIdeaValue.VideoName = rVideoFiles[0].VideoName;

                var coverFiles = BIdea.GetCoverFileItems(this._accountId, new List<string> { string.IsNullOrEmpty(IdeaInfo.OverlayBgImageToken) ? this.IdeaInfo.ImageToken : this.IdeaInfo.OverlayBgImageToken });
                if (coverFiles.Count > 0)
                {
                    mIdeaValue.Image2Name = coverFiles[0].ImageToken;
                    mIdeaValue.Image2 = coverFiles[0].CoverFullFile;
                }
                else
                {
                    mIdeaValue.Image2 = mIdeaValue.Image1;
                }
            }

            return mIdeaValue;
        }

        #endregion
    }
}
