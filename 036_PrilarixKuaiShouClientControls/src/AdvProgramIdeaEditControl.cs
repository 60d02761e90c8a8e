/*
 * Lets the user edit a single ad creative in a popup and returns it as a validated
 * ProgramIdeaEdit. SetValue loads an existing creative: it builds one of two material sub-modules,
 * fills the text boxes, the action-bar list and the sticker list, and hides sections that do not
 * apply. Choosing an account loads the creative-category and multi-scene site lists, but only
 * while those lists are empty. The stickerItems list is shared by the add, remove and clear
 * handlers and is read by GetValue. PlanEdit, GroupEdit and the account should be set before
 * SetValue, and SetValue must run before GetValue, because both methods dereference them without
 * checks.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Bll;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Path = System.IO.Path;
// The account's look-ups (KuaiShouDataHelper) and the popups' result state (036 ResultState).
using DataBase = KuaiShouClient.Data.KuaiShouDataHelper;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 创意选择控件
    /// </summary>
    public partial class AdvProgramIdeaEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<ProgramIdeaEdit>>>
    {
        /// <summary>
        /// 推广计划
        /// </summary>
        public PlanEdit PlanEdit { get; set; }
        /// <summary>
        /// 推广单元
        /// </summary>
        public GroupEdit GroupEdit { get; set; }
        /// <summary>
        /// Holds the creatives gathered for one account; GetValue clears ListEdit and adds exactly
        /// one creative to it each time it succeeds.
        /// </summary>
        public class Value
        {
            public long AccountId { get; set; }
            public List<ProgramIdeaEdit> ListEdit { get; set; }
            public Value()
            {
                // ListEdit starts as an empty list, so callers can Clear and Add without a null
                // check.
                this.ListEdit = new List<ProgramIdeaEdit>();
            }
        }
        /// <summary>
        /// Overwritten in SetValue from PlanEdit.PlanType; SetActionBarTextDataSource reads it, so
        /// the action-bar list depends on SetValue assigning it first.
        /// </summary>
        EPlanType planType = EPlanType.TargetedAppPromotion;
        EUnitType unitType = EUnitType.Unknown;
        /// <summary>
        /// Replaced in SetValue by the creative being edited; GetValue reads only its GroupId, both
        /// for the group lookup and for the new creative.
        /// </summary>
        private ProgramIdeaEdit ideaEdit = new ProgramIdeaEdit();//编辑创意
        /// <summary>
        /// At most one of these two modules is created, by SetContentControl, and GetValue picks
        /// its material source by checking which one is non-null.
        /// </summary>
        private ModuleProgramIdeaContentNew contentNewModule;
        private ModuleProgramIdeaContent contentModule;

        /// <summary>
        /// Sticker rows shown in the grid, capped at six by AddStickerStyle_Click; each Image1Name
        /// is the style key, which GetValue converts to an int.
        /// </summary>
        private List<AdvProgramIdeaGridItem> stickerItems = new List<AdvProgramIdeaGridItem>();
        /// <summary>
        /// Set by SetAccountItems and by the account selection handler; GetValue refuses to build a
        /// creative while it is zero or negative.
        /// </summary>
        private long accountId = 0;
        /// <summary>
        /// Its AccountId is assigned only in the selection handler, and the sticker button checks
        /// that value rather than the accountId field.
        /// </summary>
        private Value ideaValue = new Value();
        /// <summary>
        /// Backing store for Result; every return from GetValue goes through its Fail or Success
        /// method.
        /// </summary>
        Result<List<SelectedIndex<ProgramIdeaEdit>>> result = new Result<List<SelectedIndex<ProgramIdeaEdit>>>(); 
        
    

        /// <summary>
        /// 构造
        /// </summary>
        public AdvProgramIdeaEditControl()
        {
            InitializeComponent();
            // The account handler loads the category and site lists on demand; the sticker buttons
            // edit the shared stickerItems list.
            this.JwComboBox_Account.SelectionChanged += AccountComboBox_SelectionChanged;
            this.JwButton_AddStickerStyle.Click += AddStickerStyle_Click;
            this.Button_StickerClear.Click += ClearSticker_Click;
        }
        
        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="accItem"></param>
        public void SetAccountItems(AccItem accItem)
        {
            // A null item leaves the combo box and accountId unchanged.
            if (accItem == null)
            {
                return;
            }

            KeyValueItem keyValue = new KeyValueItem() { Key = accItem.Aid.ToString(), Value = accItem.AName };
            JwComboBoxItem comboItem = new JwComboBoxItem() { Key = accItem.Aid.ToString(), Content = accItem.Aid + "-" + accItem.AName + "-快手账户", Tag = keyValue };
            // The combo box gets exactly one entry; its Tag carries the KeyValueItem that the
            // selection handler reads the account id from.
            this.JwComboBox_Account.SetDataSource(new List<JwComboBoxItem>() { comboItem });
            // Selecting index 0 is what lets AccountComboBox_SelectionChanged, when it is raised,
            // set ideaValue.AccountId and load the category and site lists.
            this.JwComboBox_Account.SelectedIndex = 0;
            // Falls back to 0 if Aid cannot be converted, and GetValue then fails with the
            // choose-an-account message.
            accountId = MyConvert.ToLong(accItem.Aid, 0);
        }

        #region 增加创意贴纸
        /// <summary>
        /// 选择变动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AccountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item counts; an item without a KeyValueItem Tag is ignored and
            // leaves the account state as it was.
            if (e.AddedItems.Count > 0)
            {
                var accIT = e.AddedItems[0] as JwComboBoxItem;
                if (accIT != null)
                {
                    if (accIT.Tag is KeyValueItem accItem)
                    {
                        this.accountId = Convert.ToInt64(accItem.Key);//账户Id
                        // The sticker button checks this copy, so stickers cannot be added until
                        // this handler has run once.
                        this.ideaValue.AccountId = accountId;
                        // Each list loads only while it has no items, so choosing an account again
                        // does not reload a list that is already filled.
                        if (this.JwComboBox_CreativeCategory.Items.Count == 0)
                        {
                            SetCreativeCategory(accountId);
                        }
                        if (this.JwComboBox_SiteId.Items.Count == 0)
                        {
                            SetSiteId(accountId);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置行动号召数据源
        /// </summary>
        public void SetActionBarTextDataSource()
        {
            // Each action-bar text serves as both key and display value; the lookup uses whatever
            // accountId and planType are set at the time of the call.
            var data = new List<JwComboBoxItem>();
            foreach (var m in DataBase.GetActionBarTexts(this.accountId, planType))
            {
                data.Add(new JwComboBoxItem() { Key = m, Value = m });
            }
            JwComboBox_ActionBar.SetDataSource(data);
            // Preselects the first text so that GetSelectedKey in GetValue returns a value even if
            // the user never opens the list.
            if (data.Count > 0)
            {
                JwComboBox_ActionBar.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 设置多场景应用
        /// </summary>
        /// <param name="accId"></param>
        private void SetSiteId(long accId)
        {
            var data = new List<JwComboBoxItem>();
            // The first entry is a "-1" placeholder with a null Tag; GetValue uses a site only
            // when its Tag matches the group's AppId.
            data.Add(new JwComboBoxItem() { Key = "-1", Value = "未知多场景应用" });
            
            // Loads every page for the account through the paging helper with a page size of 100
            // and gathers the results in Datas.
            var siteInfoRad = OperManager.GetByPage<PageInfo>((page, pageSize) =>
            {
                return Lp.ListPage(accId, page, pageSize);
            }, 100);
            // If the load does not return Ok, the combo box is not given a data source, not even
            // the placeholder.
            if (siteInfoRad.Status == EStatus.Ok)
            {
                foreach (var siteInfo in siteInfoRad.Datas)
                {
                    long? appId = null;
                    // A page that has components is kept only if one of them has Type 7, and its
                    // appId becomes the entry's Tag. A page with no components is kept with a null
                    // Tag.
                    if (siteInfo.Comps != null && siteInfo.Comps.Length > 0)
                    {
                        foreach (var com in siteInfo.Comps)
                        {
                            if (com.Type == 7)
                            {
                                appId = com.Props?.appId;
                                // Only the first Type 7 component is used; if its Props is null,
                                // appId stays null and the page is dropped.
                                break;
                            }
                        }
                        if (appId == null)
                        {
                            continue;
                        }
                    }

                    // Key is the page id, which GetValue converts to the SiteId; Tag is the
                    // nullable appId that GetValue compares with the group's AppId.
                    data.Add(new JwComboBoxItem()
                    {
                        Key = siteInfo.Id.ToString(),
                        Value = siteInfo.Name,
                        Tag = appId
                    });
                }

                this.JwComboBox_SiteId.SetDataSource(data);
            }
        }
        /// <summary>
        /// 获取创意分类
        /// </summary>
        /// <param name="accId"></param>
        private void SetCreativeCategory(long accId)
        {
            // Accounts on the audit asset-manage whitelist get both the category and the tag
            // sections; GetValue checks the category section's Visibility to decide whether to
            // validate them.
            if (DataBase.IsAssetMining(accId, EWhiteListType.AuditAssetManage))
            {
                List<JwComboBoxItem> items = new List<JwComboBoxItem>();

                foreach (var m in DataBase.GetAdType(accId))
                {
                    items.Add(new JwComboBoxItem() { Key = m.Key, Value = m.Value });
                }
                this.JwComboBox_CreativeCategory.SetDataSource(items);
                this.JwGroupBox_CreativeCategory.Visibility = Visibility.Visible;
                this.JwGroupBox_CreativeTag.Visibility = Visibility.Visible;
            }
            else
            {
                // Here the category combo box stays empty, so every later account selection calls
                // this method again.
                this.JwGroupBox_CreativeCategory.Visibility = Visibility.Collapsed;
                this.JwGroupBox_CreativeTag.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 增加创意贴纸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddStickerStyle_Click(object sender, RoutedEventArgs e)
        {
            if (ideaValue.AccountId <= 0)
            {
                JwMessageBox.Show("请先选择帐户", "提示");
                return;
            }

            // The grid holds at most six stickers; at six the click does nothing.
            if (stickerItems.Count == 6)
            {
                return;
            }

            var m = new ModuleSelectSticker();
            if (!m.LoadStyles(ideaValue.AccountId, true))
            {
                JwMessageBox.Show("贴纸样式为空,请刷新后重试");
                return;
            }

            // The dialog may add only the free slots: with 4 stickers already chosen, MaxNum is 2.
            m.MaxNum = 6 - stickerItems.Count;
            if (ShellWindow.PopupShowDialog("请选择创意贴纸", m, Window.GetWindow(this)))
            {
                foreach (var n in m.Result.Data)
                {
                    // Keys already in the grid are skipped, so picking the same style twice adds
                    // only one row.
                    if (!stickerItems.Any(p => p.Image1Name == n.Key))
                    {
                        var item = new AdvProgramIdeaGridItem
                        {
                            Image1 = @"\resource\AdvProgramIdeaEdit\StickerStyle" + n.Key + ".jpg",
                            Image1Name = n.Key,
                        };
                        stickerItems.Add(item);
                    }
                }
                // The grid and the count label are always reset from the same stickerItems list,
                // so the label matches the list.
                this.DataGrid_StickerStyles.ItemsSource = stickerItems;
                this.Label_StickerCount.Number = stickerItems.Count;
            }
        }
        /// <summary>
        /// 清除创意贴纸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearSticker_Click(object sender, RoutedEventArgs e)
        {
            // Clears only after Yes is confirmed; cover slogans are kept, and GetValue will then
            // fail until stickers are chosen again or the slogans are removed.
            if (JwMessageBox.Show("确定要清除创意贴纸吗?", "确认", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                stickerItems.Clear();
                this.DataGrid_StickerStyles.ItemsSource = stickerItems;
                this.Label_StickerCount.Number = 0;
            }
        }
        /// <summary>
        /// 移除贴纸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveSticker_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a JwButton whose Tag is the row's AdvProgramIdeaGridItem;
            // anything else is ignored.
            var button = sender as JwButton;
            if (button == null)
            {
                return;
            }
            var item = button.Tag as AdvProgramIdeaGridItem;
            if (item == null)
            {
                return;
            }
            // Remove uses the reference held in Tag, so exactly that row object is taken out of
            // the list.
            stickerItems.Remove(item);
            this.DataGrid_StickerStyles.ItemsSource = stickerItems;
            this.Label_StickerCount.Number = stickerItems.Count;
        }
        #endregion

        #region IResultFilter 成员
        /// <summary>
        /// Exposes the shared result object that GetValue fills with either a failure message or
        /// the single SelectedIndex.
        /// </summary>
        public Result<List<SelectedIndex<ProgramIdeaEdit>>> Result
        {
            get { return this.result; }
            private set { this.result = value; }
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<ProgramIdeaEdit>>> GetValue()
        {
            // Checks run in a fixed order and the first failure is returned, so the user sees one
            // message at a time.
            if (this.accountId <= 0)
            {
                return this.Result.Fail("请先选择帐户");
            }

            string ideaName = this.JwTextBox_IdeaName.Text.Trim();
            // The name is trimmed before both checks: a name of only spaces counts as empty, and
            // 101 characters after trimming fails.
            if (string.Empty.Equals(ideaName))
            {
                return this.Result.Fail("创意名称不能为空");
            }
            if (ideaName.Length > 100)
            {
                return this.Result.Fail("创意名称不能超过100字符");
            }
            var clickTrackUrl = this.JwTextBox_ClickTrackUrl.Text.Trim();
            if (!string.IsNullOrEmpty(clickTrackUrl))
            {
                if (!clickTrackUrl.StartsWith("https://"))
                {
                    return this.Result.Fail("点击监控链接必须为安全链接（https开头）");
                }
                if (clickTrackUrl.Length > 1024)
                {
                    return this.Result.Fail("点击监控链接最多支持1024个字符");
                }
                // The loop stops at the first placeholder it finds, so haveVar only ever ends up
                // as 0 or 1.
                var haveVar = 0;
                foreach (var varItem in BIdea.PlaceHolders)
                {
                    if (clickTrackUrl.Contains(varItem))
                    {
                        haveVar++;
                        break;
                    }
                }
                if (haveVar == 0)
                {
                    return this.Result.Fail("点击监控链接必须包含点击链接类型比如：{WISE_CLICK_URL}"); ;
                }
            }

            // Defaults for the material fields; only one set is filled, depending on which content
            // module SetContentControl created.
            string[] verticalPhotoIds = new string[0];
            string[] horizontalPhotoIds = new string[0];
            string[] coverImageTokens = new string[0];

            List<KeyValueItem> verticalVideoPaths = new List<KeyValueItem>();
            List<KeyValueItem> horizontalVideoPaths = new List<KeyValueItem>();
            List<KeyValueItem> coverImagePaths = new List<KeyValueItem>();
            PhotoList[] photoList = null;
            // The video module supplies photo ids, cover tokens and local paths. The image module
            // only supplies PhotoList, and the other fields keep their empty defaults.
            if (contentModule != null)
            {
                var contentResult = contentModule.GetValue();//获取素材
                if (contentResult.State != EResultState.Ok)
                {
                    return this.Result.Fail(contentResult.Fails);
                }
                verticalPhotoIds = contentResult.Data.VerticalPhotoIds;
                horizontalPhotoIds = contentResult.Data.HorizontalPhotoIds;
                coverImageTokens = contentResult.Data.CoverImageTokens;
                verticalVideoPaths = contentResult.Data.VerticalVideoPaths;
                horizontalVideoPaths = contentResult.Data.HorizontalVideoPaths;
                coverImagePaths = contentResult.Data.CoverImagePaths;
            }
            else
            {
                // This branch dereferences contentNewModule, so SetValue must have run and created
                // one of the modules.
                var contentNewResult = contentNewModule.GetValue();//获取素材
                if (contentNewResult.State != EResultState.Ok)
                {
                    return this.Result.Fail(contentNewResult.Fails);
                }
                photoList = contentNewResult.Data.PhotoList;
            }
            Nullable<int> creativeCategory = null;
            List<string> creativeTags = null;


            long siteId = 0;
            // Line splitting is done by the rich text box. Blank lines are removed next, and each
            // remaining line is then trimmed and measured.
            List<string> captions = this.JwTextBoxRich_Captions.GetLinesText(true);
            if (captions == null || captions.Count == 0)
            {
                return this.Result.Fail("广告文案不能为空");
            }
            // Whitespace-only lines are dropped before counting, so "a", "  ", "b" gives two
            // captions, while a box of only blank lines fails with the empty message.
            captions.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
            if (captions.Count == 0)
            {
                return this.Result.Fail("广告文案不能为空");
            }
            // No more than three captions are allowed, and each one is limited to 30 units as
            // counted by StringHelper.GetCount after trimming.
            if (captions.Count > 3)
            {
                return this.Result.Fail("广告文案最多3个文案，每行一个不能超过30字");
            }
            for (int i = 0; i < captions.Count; i++)
            {
                captions[i] = captions[i].Trim();
                if (StringHelper.GetCount(captions[i]) > 30)
                {
                    // The message uses a 1-based line number over the lines left after blank ones
                    // were removed.
                    return this.Result.Fail("广告文案第" + (i + 1) + "行不能超过30字");
                }
            }
            int[] StickerStyles = new int[0];
            string[] CoverSlogans = new string[0];
            List<string> coverSlogans = this.JwTextBoxRich_CoverSlogans.GetLinesText(true);
            bool hasStickerStyles = this.stickerItems.Any();
            // Stickers and cover slogans must be given together: stickers without slogans fail
            // here, and slogans without stickers fail just below.
            if ((coverSlogans == null || coverSlogans.Count == 0) && hasStickerStyles)
            {
                return this.Result.Fail("请设置贴纸文案");
            }
            if (coverSlogans != null && coverSlogans.Count > 0)
            {
                if (!hasStickerStyles)
                {
                    return this.Result.Fail("请设置创意贴纸");
                }
                if (coverSlogans.Count > 6)
                {
                    return this.Result.Fail("贴纸文案最多6个文案，每行一个不能超过14字");
                }
                for (int i = 0; i < coverSlogans.Count; i++)
                {
                    // Slogans are measured by raw string Length, unlike captions, and are not
                    // trimmed; at most six lines of up to 14 characters each.
                    if (coverSlogans[i].Length > 14)
                    {
                        return this.Result.Fail("贴纸文案第" + (i + 1) + "行不能超过14字");
                    }
                }
                // Sticker keys become ints in grid order, e.g. rows "3" and "5" give [3, 5]; the
                // arrays stay empty when no slogans are set.
                StickerStyles = this.stickerItems.Select(p => Convert.ToInt32(p.Image1Name)).ToArray();
                CoverSlogans = coverSlogans.ToArray();
            }
            // Category and tags are required only when SetCreativeCategory made the section
            // visible; otherwise both stay null in the creative.
            if (this.JwGroupBox_CreativeCategory.Visibility == Visibility.Visible)
            {
                if (this.JwComboBox_CreativeCategory.SelectedIndex < 0)
                {
                    return this.Result.Fail("请选择创意分类");
                }
                creativeCategory = this.JwComboBox_CreativeCategory.GetSelectedKey<int>();
                creativeTags = this.JwTextBoxRich_CreativeTag.GetLinesText(true);
                if (creativeTags == null || !creativeTags.Any())
                {
                    return this.Result.Fail("请设置创意标签");
                }
                if (creativeTags.Count > 10)
                {
                    return this.Result.Fail("创意标签最多10个”");
                }
                // Between one and ten tags are allowed, each 1 to 10 characters long; tags are not
                // trimmed.
                if (creativeTags.Any(p => p.Length > 10 || p.Length == 0))
                {
                    return this.Result.Fail("创意标签不能超过10字符”");
                }
            }

            // Fetches the creative's group by its GroupId. The site and conversion checks below
            // use this fetched group, while SmartCover and AssetMining come from the GroupEdit
            // property.
            if (!DataBase.GetGroup(this.accountId, this.ideaEdit.GroupId, out GroupEdit group))
            {
                return this.Result.Fail("网络开小差了,请斑点重试");
            }


            bool useSiteId = false;
            bool useClickUrl = false;

            // A site is attached only when its section is visible, an entry is selected, the
            // group's PlatformOs is 1, and the entry's appId Tag equals the group's AppId;
            // otherwise SiteId is 0.
            if (this.JwGroupBox_SiteId.Visibility == Visibility.Visible && this.JwComboBox_SiteId.SelectedIndex >= 0)
            {
                var siteItem = this.JwComboBox_SiteId.SelectedItem as JwComboBoxItem;
                if (group.Target.PlatformOs == 1)
                {
                    if (group.AppId.Equals(siteItem.Tag as long?))
                    {
                        siteId = MyConvert.ToLong(siteItem.Key, 0);
                        useSiteId = true;
                    }
                }
            }

            useClickUrl = true;
            //转化相关判断
            if (string.IsNullOrEmpty(clickTrackUrl) && group.OcpxActionType == 180 && (group.ConvertId == null || group.ConvertId == 0 || !BIdea.CheckConvert(this.accountId, group.ConvertId.Value)))
            {
                // Reached when no click link is given, the group's OcpxActionType is 180, and its
                // ConvertId is missing, zero, or fails BIdea.CheckConvert; a link is then
                // required.
                return this.Result.Fail("点击监控链接根据转化后外链设置为必填项，如果不设置可能会导致广告无法正常投放");
            }

            // Clearing first keeps ListEdit at exactly one creative, even when GetValue is called
            // again after an earlier success or failure.
            this.ideaValue.ListEdit?.Clear();

            // Builds a new creative from the validated inputs; PackageName holds the name entered
            // in the name box.
            var idea = new ProgramIdeaEdit()
            {
                AccountId = this.accountId,
                ActionBar = this.JwComboBox_ActionBar.GetSelectedKey(),
                Captions = captions.ToArray(),
                ClickUrl = useClickUrl ? clickTrackUrl : string.Empty,
                CreativeCategory = creativeCategory,
                CreativeTag = creativeTags?.ToArray(),
                CoverImageTokens = coverImageTokens,
                HorizontalPhotoIds = horizontalPhotoIds,
                PackageName = ideaName,
                VerticalPhotoIds = verticalPhotoIds,
                GroupId = this.ideaEdit.GroupId,
                SiteId = useSiteId ? siteId : 0,
                StickerStyles = StickerStyles,
                CoverSlogans = CoverSlogans,
                SmartCover = this.GroupEdit.SmartCover,
                AssetMining = this.GroupEdit.AssetMining,
                PhotoList = photoList,
                VerticalVideoPaths = verticalVideoPaths,
                HorizontalVideoPaths = horizontalVideoPaths,
                CoverImagePaths = coverImagePaths,
            };

            this.ideaValue.ListEdit.Add(idea);
            // Wraps the account id and ListEdit in a single SelectedIndex, and the success result
            // is a list with only that entry.
            var ret = new SelectedIndex<ProgramIdeaEdit>(7, this.accountId, ideaValue.ListEdit, 0);
            // The tracking call is fire-and-forget and happens only after every check has passed.
            TrackingManager.ClickAsync(ETrackCode.PropFuncAdReleaseProgramEditAd, 1014001, "广告程序化频道-创意-确定", "-");
            return this.Result.Success(new List<SelectedIndex<ProgramIdeaEdit>>() { ret });
        }

        /// <summary>
        /// The popup framework calls this to validate on confirm; it returns GetValue's result
        /// unchanged.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion

        #region IPopupData 成员
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<ProgramIdeaEdit>> data)
        {
            // Reads only the first entry and its first key, so data and its keys must each hold at
            // least one item.
            var tmp = data[0];
            this.ideaEdit = tmp.keys[0];
            // The material module is built before the other fields; its type decides which branch
            // GetValue takes later.
            SetContentControl(ideaEdit);
            // planType must be set before the action-bar list loads, because that lookup depends
            // on it.
            planType = (EPlanType)PlanEdit.PlanType;
            SetActionBarTextDataSource();
            //营销目的
            if (!string.IsNullOrEmpty(ideaEdit.ActionBar))
            {
                this.JwComboBox_ActionBar.SetSelectedByKey(ideaEdit.ActionBar);
            }
            this.JwTextBox_IdeaName.Text = this.ideaEdit.PackageName;
            // Lines are joined with "\r\n" between them and none after the last, e.g. ["a","b"]
            // gives "a\r\nb", which GetLinesText splits back into two lines.
            for (int i = 0; i < this.ideaEdit.Captions.Length; i++)
            {
                this.JwTextBoxRich_Captions.AppendText(this.ideaEdit.Captions[i]);
                if (i < this.ideaEdit.Captions.Length - 1)
                {
                    this.JwTextBoxRich_Captions.AppendText("\r\n");
                }
            }
            // A saved SiteId greater than 0 is reselected by key. That works only if the site list
            // already holds an entry with that page id.
            if (this.ideaEdit.SiteId != null && this.ideaEdit.SiteId > 0)
            {
                this.JwComboBox_SiteId.SetSelectedByKey(this.ideaEdit.SiteId.Value.ToString());
            }
            else
            {
                // With no saved site, the section stays visible only for TargetedAppPromotion
                // plans whose group has PlatformOs 2; otherwise it is collapsed, and GetValue then
                // skips site selection.
                if (planType == EPlanType.TargetedAppPromotion && this.GroupEdit.Target.PlatformOs == 2)
                {

                }
                else
                {
                    this.JwGroupBox_SiteId.Visibility = Visibility.Collapsed;
                }
            }
            if (!string.IsNullOrEmpty(this.ideaEdit.ClickUrl))
            {
                this.JwTextBox_ClickTrackUrl.Text = this.ideaEdit.ClickUrl;
            }
            if (this.ideaEdit.CreativeCategory != null)
            {
                this.JwComboBox_CreativeCategory.SetSelectedByKey(this.ideaEdit.CreativeCategory.Value.ToString());
            }

            // Saved tags are written one per line, in the same way as captions, so GetValue reads
            // them back as separate tags.
            if (this.ideaEdit.CreativeTag != null && this.ideaEdit.CreativeTag.Length > 0)
            {
                for (int i = 0; i < this.ideaEdit.CreativeTag.Length; i++)
                {
                    this.JwTextBoxRich_CreativeTag.AppendText(this.ideaEdit.CreativeTag[i]);
                    if (i < this.ideaEdit.CreativeTag.Length - 1)
                    {
                        this.JwTextBoxRich_CreativeTag.AppendText("\r\n");
                    }
                }
            }

            // Each saved style is shown with the same image path pattern that
            // AddStickerStyle_Click uses. Cover slogans are restored only when styles exist,
            // matching GetValue's rule that the two go together.
            if (this.ideaEdit.StickerStyles != null && this.ideaEdit.StickerStyles.Length > 0)
            {
                foreach (var x in this.ideaEdit.StickerStyles)
                {
                    stickerItems.Add(new AdvProgramIdeaGridItem() { Image1 = @"\resource\AdvProgramIdeaEdit\StickerStyle" + x.ToString() + ".jpg", Image1Name = x.ToString() });
                    this.DataGrid_StickerStyles.ItemsSource = stickerItems;
                    this.Label_StickerCount.Number = stickerItems.Count;
                }
                if (this.ideaEdit.CoverSlogans != null)
                {
                    for (int i = 0; i < this.ideaEdit.CoverSlogans.Length; i++)
                    {
                        this.JwTextBoxRich_CoverSlogans.AppendText(this.ideaEdit.CoverSlogans[i]);
                        if (i < this.ideaEdit.CoverSlogans.Length - 1)
                        {
                            this.JwTextBoxRich_CoverSlogans.AppendText("\r\n");
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 设置素材控件
        /// </summary>
        /// <param name="ProgramIdeaEdit"></param>
        private void SetContentControl(ProgramIdeaEdit ProgramIdeaEdit)
        {
            // Any earlier module is removed from the panel before a new one is added, so the panel
            // shows one module at a time.
            this.StackPanel_IdeaContent.Children.Clear();
            // A non-empty PhotoList selects the image module; otherwise the video module is used.
            // This is the same split GetValue follows when reading the material back.
            if (ProgramIdeaEdit.PhotoList != null && ProgramIdeaEdit.PhotoList.Length > 0)//图片
            {
                contentNewModule = new ModuleProgramIdeaContentNew();
                // The module gets a one-item account list taken from the creative itself, not from
                // the selected account.
                contentNewModule.AccountIds = new List<long>() { ProgramIdeaEdit.AccountId };
                contentNewModule.SetValue(ProgramIdeaEdit);
                this.StackPanel_IdeaContent.Children.Add(contentNewModule);
            }
            else//视频
            {
                contentModule = new ModuleProgramIdeaContent();
                contentModule.AccountIds = new List<long>() { ProgramIdeaEdit.AccountId };
                contentModule.SetValue(ProgramIdeaEdit);
                this.StackPanel_IdeaContent.Children.Add(contentModule);
            }
        }

        #endregion
    }
}
