/*
 * Lets the user build one Kuaishou creative (name, description, action-bar text, video, cover
 * image and sticker) and returns it as a validated MIdeaContentValue. SetAccount must run first,
 * because the action-bar list, the sticker control and both material pickers use the stored
 * account ids. Picks made through the video and image selector dialogs are kept per creative style
 * in m_CacheMaterial, and switching style rebinds both previews to that style's cached item.
 * GetValue then copies the cached material of the current style into m_IdeaContent, checks each
 * field and returns success or the first failure. SetValue fills the form from an existing
 * creative for editing.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.v3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
// The popups' result state (036 ResultState) and the action-bar texts of the account (KuaiShouDataHelper).
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
using IdeaSDKEvent = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleCustomIdeaContent : UserControlPopup, IResultFilter<MIdeaContentValue>
    {
        #region 属性
        /// <summary>
        /// 是否是编辑
        /// </summary>
        public bool IsEdit { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; } = false;
        /// <summary>
        /// 已创建创意数量
        /// </summary>
        public int IdeaCount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 投放计划
        /// </summary>
        public EPlanType PlanType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// 投放单元
        /// </summary>
        public EUnitType UnitType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Starts with the style group hidden and the style set to VideoAndImage. SetAccount later
        /// makes the group visible, so style choice is offered only once accounts are known.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleCustomIdeaContent()
        {
            InitializeComponent();

            this.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            this.m_IdeaContent.Style = EIdeaMaterialType.VideoAndImage;

            // Clicking either preview image is routed through its select button (see
            // Image1_MouseDown and Image2_MouseDown), so the button Tag alone decides which
            // selector opens.
            this.JwGroupBox_Style.Selected += new Action<KeyValueItem>(this.m_Event_IdeaStyle_Selected);
            this.JwButton_Img1Select.Click += new RoutedEventHandler(this.Button_SelectMaterial_Click);
            this.JwButton_Img2Select.Click += new RoutedEventHandler(this.Button_SelectMaterial_Click);
            this.Image1.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image1_MouseDown);
            this.Image2.MouseDown += new System.Windows.Input.MouseButtonEventHandler(this.Image2_MouseDown);
        }
        #endregion

        #region 创意类型
        /// <summary>
        /// 缓存素材
        /// </summary>
        private Dictionary<EIdeaMaterialType, ImageItem> m_CacheMaterial = new Dictionary<EIdeaMaterialType, ImageItem>();
        /// <summary>
        /// 输入值
        /// </summary>
        private MIdeaContentValue m_IdeaContent = new MIdeaContentValue();
        /// <summary>
        /// 账号
        /// </summary>
        private List<long> m_AccountIds = new List<long>();

        /// <summary>
        /// 设置账号
        /// </summary>
        /// <param name="accountIds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccount(List<long> accountIds)
        {
            // Ids are appended to any ids already stored. The sticker control and
            // SetActionBarTextDataSource read only the first id, so accountIds needs at least one
            // element or the indexer throws.
            this.m_AccountIds.AddRange(accountIds);
            this.IdeaSticker.SetAccount(accountIds[0]);
            this.JwGroupBox_Style.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 设置行动按钮
        /// </summary>
        /// <param name="aPlanType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetActionBarTextDataSource(EPlanType aPlanType)
        {
            this.PlanType = aPlanType;
            List<JwComboBoxItem> actionBarTextData = new List<JwComboBoxItem>();
            // Uses the first stored account, so SetAccount must have been called, or
            // m_AccountIds[0] throws.
            var actionBarTexts = IdeaSDKEvent.GetActionBarText(this.m_AccountIds[0], this.PlanType);
            foreach (string actionBarText in actionBarTexts)
            {
                actionBarTextData.Add(new JwComboBoxItem() { Key = actionBarText, Value = actionBarText });
            }
            this.JwComboBox_ActionBarText.SetDataSource(actionBarTextData);
            // Selects the first text only when the list is non-empty. With no texts the combo box
            // has no selection, and GetValue stores whatever GetSelectedKey returns for that case.
            if (actionBarTextData.Count > 0)
            {
                this.JwComboBox_ActionBarText.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Image2_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Passes the button rather than the image as sender, because
            // Button_SelectMaterial_Click casts sender to JwButton and reads its Tag. The null
            // event args are never read there.
            this.Button_SelectMaterial_Click(this.JwButton_Img2Select, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Button_SelectMaterial_Click(this.JwButton_Img1Select, null);
        }

        /// <summary>
        /// Also called directly by SetValue with a null argument. The argument is ignored, and the
        /// style is read back from the group box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_Event_IdeaStyle_Selected(KeyValueItem obj)
        {
            object key = this.JwGroupBox_Style.GetSelectedKey();
            // With no selection the current style and previews stay unchanged.
            if (key == null) { return; }

            // The key is an int-convertible value of EIdeaMaterialType, matching the
            // (int)data.Style key that SetValue selects.
            this.m_IdeaContent.Style = (EIdeaMaterialType)Convert.ToInt32(key);
            ImageItem ideaMaterial = null;
            if (this.m_CacheMaterial.ContainsKey(this.m_IdeaContent.Style))
            {
                ideaMaterial = this.m_CacheMaterial[this.m_IdeaContent.Style];
            }
            // Both previews bind to the same cached item. A style with nothing picked yet binds
            // null and clears both previews.
            this.Image2.DataContext = this.Image1.DataContext = ideaMaterial;
        }

        /// <summary>
        /// 选择素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_SelectMaterial_Click(object sender, RoutedEventArgs e)
        {
            // When true, the image selector opens; when false, the video selector opens. The value
            // becomes false only for the "VideoCover" tag under the two listed styles. Any other
            // style keeps true, opening the image selector with an empty size list.
            bool isOrSupport = true;
            JwButton btn = (JwButton)sender;
            string btnTag = btn.Tag.ToString();
            List<Size> imageSize = new List<Size>();
            switch (this.m_IdeaContent.Style)
            {
                case EIdeaMaterialType.VideoAndImage:
                    if (btnTag == "VideoCover")
                    {
                        isOrSupport = false;
                    }
                    else
                    {
                        // Image picks for both styles are limited to one 540x540 size, passed on
                        // to ModuleImageSelector.SetAccounts.
                        imageSize.Add(new Size(540, 540));
                    };
                    break;
                case EIdeaMaterialType.LiveRoom:
                    if (btnTag == "VideoCover")
                    {
                        isOrSupport = false;
                    }
                    else
                    {
                        imageSize.Add(new Size(540, 540));
                    };
                    break;
            }

            if (isOrSupport)
            {
                PopupImageSelector(((JwButton)sender).Tag.ToString(), imageSize);
            }
            else
            {
                // The flag is true only for LiveRoom, and it is passed as the selector's
                // independent-video-style switch.
                PopupVideoSelector(this.m_IdeaContent.Style == EIdeaMaterialType.LiveRoom);
            }
        }

        /// <summary>
        /// 选择图片
        /// </summary>
        /// <param name="img"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PopupImageSelector(string imgTag, List<Size> imageSize)
        {
            // Single selection is enforced on both lists and on the material picker, so only the
            // first result item is read below.
            ModuleImageSelector selector = new ModuleImageSelector() { Width = 600, Height = 500 };
            selector.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            selector.ListView_LibImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            selector.MySelectMaterial.IsSingle = true;
            selector.SetAccounts(this.m_AccountIds, imageSize);
            // A dialog result of false (cancel) leaves all state unchanged.
            if (ShellWindow.PopupShowDialog("选择图片", selector, Window.GetWindow(this)) == false) { return; }
            ImageSelectorItem selectedModel = selector.Result.Data[0];
            if (selectedModel == null) { return; }
            // Creates this style's cache entry on first pick, so later picks for the style update
            // the same ImageItem that the previews are bound to.
            if (this.m_CacheMaterial.ContainsKey(this.m_IdeaContent.Style) == false)
            {
                this.m_CacheMaterial[this.m_IdeaContent.Style] = new ImageItem();
            }
            var ideaMaterial = this.m_CacheMaterial[this.m_IdeaContent.Style];
            // Only the "ImageCover" tag stores the pick as the cover (Image2). For any other tag
            // the selection is discarded, although the cache entry above has already been created.
            if (imgTag == "ImageCover")
            {
                this.m_IdeaContent.Image2 = selectedModel.Image;
                this.m_IdeaContent.Content.ImageToken = selectedModel.ImageName;
                this.m_IdeaContent.Image2Name = selectedModel.ImageName;
                // The cover's account id is stored apart from the video's, so cover and video can
                // come from different accounts.
                ideaMaterial.ImageAccountId = selectedModel.AccountId;
                ideaMaterial.Image2 = selectedModel.Image;
                ideaMaterial.Image2Name = selectedModel.ImageName;
                ideaMaterial.Image2MD5 = selectedModel.Md5;
                this.Image2.DataContext = ideaMaterial;
            }
        }


        /// <summary>
        /// 选择视频
        /// </summary>
        /// <param name="isOrSL">是否是视频独立样式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PopupVideoSelector(bool isOrSL)
        {
            // Same single-selection setup as the image selector, here for the video lists.
            ModuleVideoSelector selector = new ModuleVideoSelector() { Width = 600, Height = 500 };

            selector.ListView_LibVideoList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            selector.ListView_VideoList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            selector.MySelectMaterial.IsSingle = true;
            selector.SetAccounts(this.m_AccountIds, isOrSL);
            if (ShellWindow.PopupShowDialog("选择视频", selector, Window.GetWindow(this)) == false) { return; }
            // Cache creation happens after the dialog closes, so a cancelled dialog adds no entry
            // for the style.
            if (this.m_CacheMaterial.ContainsKey(this.m_IdeaContent.Style) == false)
            {
                this.m_CacheMaterial[this.m_IdeaContent.Style] = new ImageItem();
            }
            var ideaMaterial = this.m_CacheMaterial[this.m_IdeaContent.Style];
            // Reads the first result item, which single selection makes the only one.
            VideoSelectorItem selectedModel = selector.Result.Data[0];
            ideaMaterial.VideoAccountId = selectedModel.AccountId;
            ideaMaterial.Image1 = selectedModel.ThumbnailImagePath;
            ideaMaterial.VideoId = selectedModel.PhotoId;
            ideaMaterial.VideoUri = selectedModel.VideoUri;
            ideaMaterial.VideoMD5 = selectedModel.Md5;

            this.Image1.DataContext = ideaMaterial;
            this.m_IdeaContent.VideoUri = selectedModel.VideoUri;
            this.m_IdeaContent.Image1 = selectedModel.ThumbnailImagePath;
            this.m_IdeaContent.Content.PhotoId = selectedModel.PhotoId;


            // A cover counts as present only when both its path and name are set. Both branches
            // run the same check but differ in what they do when the cover is missing.
            if (this.IsEdit)
            {
                // 编辑状态下， 如果之前封面已选择图片则不用管，否则清空封面
                if (string.IsNullOrEmpty(ideaMaterial.Image2) || string.IsNullOrEmpty(ideaMaterial.Image2Name))
                {
                    // In edit mode a missing cover is cleared rather than defaulted, so GetValue
                    // fails with the missing-cover message until an image is picked.
                    this.m_IdeaContent.Image2 = null;
                    ideaMaterial.Image2 = null;
                    this.Image2.DataContext = ideaMaterial;
                }
            }
            else
            {
                // 非编辑状态下 如果之前图片不为空则不用管，否则将视频封面选择
                if (string.IsNullOrEmpty(ideaMaterial.Image2) || string.IsNullOrEmpty(ideaMaterial.Image2Name))
                {
                    // Outside edit mode the video thumbnail becomes the cover. Image2Name is not
                    // set here, so a later video pick replaces this cover again with the new
                    // thumbnail until a cover image is chosen.
                    this.m_IdeaContent.Image2 = selectedModel.ThumbnailImagePath;
                    ideaMaterial.Image2 = selectedModel.ThumbnailImagePath;
                    this.Image2.DataContext = ideaMaterial;
                }
            }
        }
        #endregion

        #region  ResultFilter
        /// <summary>
        /// 结果
        /// </summary>
        public Result<MIdeaContentValue> Result { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; } = new Result<MIdeaContentValue>();

        /// <summary>
        /// Checks run in this order, and the first failure is returned: name, name length,
        /// description, material presence, the style's video and cover, then sticker. Any exception
        /// is logged and turned into a generic failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<MIdeaContentValue> GetValue()
        {
            try
            {
                string ideaName = this.AddNameDynamic_IdeaName.GetText();
                if (string.IsNullOrEmpty(ideaName))
                {
                    // Moves focus to the empty name field so the user can fix it right away.
                    this.AddNameDynamic_IdeaName.Focus();
                    return Result.Fail("创意名称为空");
                }
                // Placeholders are replaced in order, and "@时间戳" is replaced before "@时间", so
                // "@时间戳" gets the timestamp and "@时间" gets the date. "@自动"
                // becomes IdeaCount + 1; for example, with 4 creatives already made it becomes
                // "5".
                var tempText = ideaName.Replace("@单位类型", this.UnitType.ToDesc()).Replace("@创意类型", this.m_IdeaContent.Style.ToDesc()).Replace("@时间戳", DateTime.Now.ToString("yyyyMMdd HH:mm:ss")).Replace("@时间", DateTime.Now.ToString("yyyyMMdd")).Replace("@自动", (IdeaCount + 1).ToString());

                // The 100-character limit is applied after placeholder expansion and
                // special-character replacement. A short template can therefore still fail once
                // "@时间戳" adds its timestamp text.
                ideaName = StringHelper.ReplaceSpecialChar(tempText);
                if (ideaName.Length > 100)
                {
                    return Result.Fail("创意名称长度不能大于100:" + ideaName);
                }
                this.m_IdeaContent.Content.IdeaName = ideaName;

                string description = StringHelper.ReplaceSpecialChar(this.JwTextBox_Description.Text);
                // StringHelper.GetCount decides the length measure. A count of zero fails as well
                // as a count over 30.
                double num = StringHelper.GetCount(description);
                if (num == 0.0 || num > 30.0)
                {
                    return Result.Fail("文案不能为空且长度不能大于30个字符（包含汉字、英文以及其他各种字符）");
                }
                this.m_IdeaContent.Content.Description = description;
                // The action-bar text is not validated and is taken straight from the combo box
                // selection.
                this.m_IdeaContent.Content.ActionBarText = this.JwComboBox_ActionBarText.GetSelectedKey();
                // Material is looked up only for the current style. Picks made under another style
                // are ignored, and a style with no pick at all fails here.
                if (this.m_CacheMaterial.ContainsKey(this.m_IdeaContent.Style) == false)
                {
                    return Result.Fail("缺少素材");

                }
                var ideaMaterial = this.m_CacheMaterial[this.m_IdeaContent.Style];

                // The cache is the source of truth for material: these copies overwrite any values
                // the selector methods wrote into m_IdeaContent directly. Image1Name, for example,
                // comes only from the cache, which only SetValue fills.
                this.m_IdeaContent.VideoAccountId = ideaMaterial.VideoAccountId;
                this.m_IdeaContent.ImageAccountId = ideaMaterial.ImageAccountId;
                this.m_IdeaContent.Content.PhotoId = ideaMaterial.VideoId;
                this.m_IdeaContent.Content.ImageToken = ideaMaterial.Image2Name;
                this.m_IdeaContent.Image1 = ideaMaterial.Image1;
                this.m_IdeaContent.Image2 = ideaMaterial.Image2;
                this.m_IdeaContent.Image1Name = ideaMaterial.Image1Name;
                this.m_IdeaContent.Image2Name = ideaMaterial.Image2Name;
                this.m_IdeaContent.Image2MD5 = ideaMaterial.Image2MD5;
                this.m_IdeaContent.VideoId = ideaMaterial.VideoId;
                this.m_IdeaContent.VideoUri = ideaMaterial.VideoUri;
                this.m_IdeaContent.VideoMD5 = ideaMaterial.VideoMD5;

                switch (this.m_IdeaContent.Style)
                {
                    case EIdeaMaterialType.VideoAndImage:
                        // The video counts as present when either a PhotoId or a VideoUri exists,
                        // so the check fails only when both are missing.
                        if (string.IsNullOrEmpty(this.m_IdeaContent.Content.PhotoId) && this.m_IdeaContent.VideoUri == null)
                            return Result.Fail("视频创意时视频素材不能为空");
                        // The cover is required for both styles. Only its path is checked here,
                        // not its name.
                        if (string.IsNullOrEmpty(this.m_IdeaContent.Image2))
                            return Result.Fail("视频创意时视频封面素材不能为空");
                        break;
                    case EIdeaMaterialType.LiveRoom:
                        if (string.IsNullOrEmpty(this.m_IdeaContent.Content.PhotoId) && this.m_IdeaContent.VideoUri == null)
                            return Result.Fail("直播间时视频素材不能为空");
                        if (string.IsNullOrEmpty(this.m_IdeaContent.Image2))
                            return Result.Fail("直播间时视频封面素材不能为空");
                        break;
                }

                // The sticker control's own failures are passed through unchanged.
                var stickerStyle = this.IdeaSticker.GetValue();
                if (stickerStyle.State != EResultState.Success)
                {
                    return Result.Fail(stickerStyle.Fails);
                }

                // A successful sticker result with no data means no sticker, so both fields are
                // cleared rather than kept from an edited creative.
                if (stickerStyle.Data != null)
                {
                    this.m_IdeaContent.Content.StickerTitle = stickerStyle.Data.StickerTitle;
                    this.m_IdeaContent.Content.OverlayType = stickerStyle.Data.OverlayType;
                }
                else
                {
                    this.m_IdeaContent.Content.StickerTitle = string.Empty;
                    this.m_IdeaContent.Content.OverlayType = string.Empty;
                }

                return Result.Success(this.m_IdeaContent);

            }
            catch (Exception ex)
            {
                LogHelper.Error("ResultFilter方法错误", ex);
                return Result.Fail("ResultFilter方法错误");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the same validation runs whichever entry point is called.
            return this.GetValue();
        }
        #endregion

        #region Edit
        /// <summary>
        /// Call after SetActionBarTextDataSource, because the saved action-bar text is selected
        /// only if it is already among the combo box items. Otherwise the default selection stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(MIdeaContentValue data)
        {
            // The passed object becomes the working value, so GetValue writes its results into
            // data itself.
            this.m_IdeaContent = data;
            this.AddNameDynamic_IdeaName.DefaultText = data.Content.IdeaName;
            if (this.JwComboBox_ActionBarText.GetItemsKeys<string>().Contains(data.Content.ActionBarText))
            {
                this.JwComboBox_ActionBarText.SetSelectedByKey(new[] { data.Content.ActionBarText });
            }

            this.JwTextBox_Description.Text = data.Content.Description;

            // Style is locked while editing. Only the cache entry for data.Style is filled, so a
            // style change would find no material.
            this.JwGroupBox_Style.IsEnabled = false;
            // The cache must be seeded before the style is selected, because the call below
            // rebinds the previews from the cache.
            this.m_CacheMaterial[data.Style] = new ImageItem()
            {
                VideoAccountId = data.VideoAccountId,
                ImageAccountId = data.ImageAccountId,
                Image1 = data.Image1,
                Image1Name = data.Image1Name,
                Image2 = data.Image2,
                Image2Name = data.Image2Name,
                Image2MD5 = data.Image2MD5,
                VideoId = data.VideoId,
                VideoUri = data.VideoUri,
                VideoMD5 = data.VideoMD5
            };
            this.JwGroupBox_Style.SetSelectedByKey(new[] { (int)data.Style });
            // Called directly so the previews show the seeded material even if SetSelectedByKey
            // does not raise Selected.
            this.m_Event_IdeaStyle_Selected(null);

            // The sticker is restored only when an overlay type was saved. Otherwise the sticker
            // control keeps its current state.
            if (string.IsNullOrEmpty(this.m_IdeaContent.Content.OverlayType) == false)
            {
                this.IdeaSticker.SetValue(new MStickerStyle() { OverlayType = this.m_IdeaContent.Content.OverlayType, StickerTitle = this.m_IdeaContent.Content.StickerTitle });
            }
        }
        #endregion
    }
}
