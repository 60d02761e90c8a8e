/*
 * Collects the material for one ad creative group: images and videos picked in selector dialogs,
 * title lines typed into a rich text box with {{name}} dynamic-word placeholders, an optional
 * promotion card, and several option groups. Each material is held twice, as an ImageItem in
 * ImageObjects whose Id is its 1-based position and as a tile in WrapPanel_Images, and the add and
 * delete handlers keep the two in step. On submit the input is validated and built into
 * BatchAddIdeaItem records, which are stored in the shared BatchAddPreviewItemData.IdeaData
 * dictionary under the group name or handed to the preview item as JSON. ModuleBatchMarketing must
 * be assigned before SetValue or any handler that reads it runs.
 */
namespace Prilarix.QianChuan.Client.Controls.Modules;

using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Modules;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using EPlatform = Prilarix.Common.EPlatform;
using StringHelper = Prilarix.QianChuan.Client.Common.StringHelper;

public partial class BatchIdeaContentNew : UserControlPopup, IResultFilter<string>
{
    /// <summary>
    /// Drawer that hosts this control; cancel and a successful submit both close it.
    /// </summary>
    public JwDrawer mJwDrawer { get; set; }

    /// <summary>
    /// When true, SetValue(string) loads from NewEditData and submit passes the result to the
    /// preview item's edit callback instead of writing IdeaData.
    /// </summary>
    public bool IsSubmitEdit;

    public int? UnionVideoType;

    /// <summary>
    /// JSON list of BatchAddIdeaItem that SetValue(string) reads when IsSubmitEdit is true.
    /// </summary>
    public string NewEditData;

    /// <summary>
    /// Accounts handed to the image, video and card selectors; SetAccount appends to it,
    /// GetAccountIds replaces it.
    /// </summary>
    List<long> AccountIds = new List<long>();

    /// <summary>
    /// Creative words of the account last given to SetAccount; they fill the dynamic-word picker
    /// and resolve {{name}} placeholders to word ids on submit.
    /// </summary>
    List<ToolsCreativeWordInfo> ToolsWordsList = new List<ToolsCreativeWordInfo>();

    /// <summary>
    /// Selected materials in display order; submit pairs the material whose Id is j with title line
    /// j.
    /// </summary>
    private List<ImageItem> ImageObjects = new List<ImageItem>();//图片对象

    /// <summary>
    /// Card data; submit assigns this same instance to every idea it builds.
    /// </summary>
    private BatchAddCardData PromotionCardMaterial = new BatchAddCardData();//卡片文案

    /// <summary>
    /// Dictionary last passed to GetAccountIds.
    /// </summary>
    private Dictionary<long, string> Dic = new Dictionary<long, string>();

    /// <summary>
    /// Set to 0 or 1 from the smart-poster box during title-creative validation and otherwise left
    /// at its previous value, so combined submits copy whatever an earlier submit or the initial 1
    /// left here.
    /// </summary>
    private int IsAutoGenerate = 1;

    /// <summary>
    /// Set to true by SetValue(string) once an existing group is loaded; submit then treats the
    /// group as an edit of OldName instead of a new entry.
    /// </summary>
    bool IsNew = false;

    /// <summary>
    /// Group name resolved during submit and used as the IdeaData key.
    /// </summary>
    string draftName = "";

    public ModuleBatchMarketing ModuleBatchMarketing { get; set; }

    /// <summary>
    /// Name of the group loaded by SetValue(string); submit lets the group keep this name and
    /// removes this key when the group is renamed.
    /// </summary>
    string OldName = "";

    #region 图片判断

    int currentCount = 0;

    #endregion

    /// <summary>
    /// The XAML tree must be built first so the named controls exist before InitCall subscribes to
    /// their events.
    /// </summary>
    public BatchIdeaContentNew()
    {
        InitializeComponent();
        InitCall();
    }

    /// <summary>
    /// Subscribes the button and selection handlers; the idea-type group uses a Selecting callback
    /// whose return value decides whether the change goes ahead.
    /// </summary>
    private void InitCall()
    {
        this.JwButton_EditCard.Click += OpenEditBatchPromotionCard_Click;

        this.JwButton_AddImage.Click += AddImage_Click;

        this.JwButton_AddVideo.Click += AddVideo_Click;

        this.JwButton_Promotion.Click += OpenBatchDynamicWords_Click;

        this.JwGroupBox_IdeaType.Selecting += JwGroupBox_IdeaType_Selecting;

        this.JwButton_Submit.Click += JwButton_OK_Click;

        this.JwButton_Cancle.Click += JwButton_Cancle_Click;

        this.JwGroupBox_ExternalAction.SelectionChanged += JwGroupBox_ExternalAction_SelectionChanged;
    }

    /// <summary>
    /// Appends the account and replaces the word list with that account's words, so only the latest
    /// account's creative words can be inserted or matched.
    /// </summary>
    public void SetAccount(long accountId)
    {
        this.AccountIds.Add(accountId);
        this.ToolsWordsList = ToolsCreativeWordManager.GetCreativeWordInfos(accountId);
    }

    /// <summary>
    /// Runs before the idea type changes and returns true on both paths, so the change is never
    /// vetoed. Outside edit mode the chosen materials, card, tiles and title text are cleared
    /// because the two idea types accept different material; in edit mode only the count label is
    /// refreshed.
    /// </summary>
    private bool JwGroupBox_IdeaType_Selecting(List<KeyValueItem> oldItems, List<KeyValueItem> newItems)
    {
        if (ModuleBatchMarketing.Operation != EOperation.Edit)
        {
            // The selected key is read while the Selecting event is still running, and the tag
            // label follows whether that key is 1.
            if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
            {
                this.CardBolck.Visibility = Visibility.Collapsed;
                this.JwTextBlock_Tag.Visibility = Visibility.Visible;
            }
            else
            {
                this.CardBolck.Visibility = Visibility.Collapsed;
                this.JwTextBlock_Tag.Visibility = Visibility.Collapsed;
            }
            // Fresh instances replace the old ones, so ideas built earlier that hold the previous
            // card object are not changed by later card edits.
            this.ImageObjects = new List<ImageItem>();

            this.PromotionCardMaterial = new BatchAddCardData();

            this.WrapPanel_Images.Children.Clear();

            this.BatchPromotionCard.Clear();

            // The smart-poster box is reset to checked along with the material.
            this.JwCheckBox_DerivePosterCid.IsChecked = true;
            this.JwTextBoxRich_Text.Text = null;
            ShowMaterialNum();
            return true;
        }
        ShowMaterialNum();
        return true;
    }

    private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
    {
        this.mJwDrawer.Close();
    }

    /// <summary>
    /// Shows the conversion group only for activity registration and lead submission, then decides
    /// whether image material is allowed under the new external action.
    /// </summary>
    private void JwGroupBox_ExternalAction_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        var externalaction = this.JwGroupBox_ExternalAction.GetSelectedKey<int>();
        if (externalaction == (int)EExternalAction.ActivityRegistration || externalaction == (int)EExternalAction.ClueAcquireSubmit)
        {
            this.JwGroupBox_Convert.Visibility = Visibility.Visible;
        }
        else
        {
            this.JwGroupBox_Convert.Visibility = Visibility.Collapsed;
        }
        // IX is true when the static rule's AwemeType contains the "DOU-SHAN" marker;
        // ModuleBatchAddRule must be non-null when this runs.
        bool IX = false;
        if (BatchAddPreviewItemData.ModuleBatchAddRule.AwemeType != null && BatchAddPreviewItemData.ModuleBatchAddRule.AwemeType.Contains("DOU-SHAN"))
        {
            IX = true;
        }
        else
        {
            IX = false;
        }
        // For the two promotion-premise actions or the DOU-SHAN case, image adding is hidden and
        // image tiles already chosen are removed, leaving video tiles in place.
        if (externalaction == (int)EExternalAction.PromotionPremise || externalaction == (int)EExternalAction.PromotionPremiseReverse || IX == true)
        {
            this.JwButton_AddImage.Visibility = Visibility.Collapsed;
            this.JwCheckBox_DerivePosterCid.Visibility = Visibility.Collapsed;
            // The ImageSingle tiles are copied into a separate list first, because removing from
            // Children while enumerating it would break the enumeration.
            var WrapPanel_Images = new List<ImageSingle>();
            foreach (var item in this.WrapPanel_Images.Children)
            {
                if (item is ImageSingle t)
                {
                    WrapPanel_Images.Add(t);
                }
            }
            if (WrapPanel_Images.Count > 0)
            {
                foreach (var item in WrapPanel_Images)
                {
                    this.WrapPanel_Images.Children.Remove(item);
                    this.ImageObjects.Remove(item.ImageItem);
                }
                // Renumbers the remaining materials so each Id equals its position; for example
                // video, image, video with Ids 1, 2, 3 becomes two videos with Ids 1 and 2.
                for (int i = 0; i < this.ImageObjects.Count; i++)
                {
                    this.ImageObjects[i].Id = i + 1;
                }
            }
        }
        else
        {
            // For the organization-plant goal the image button and box are left as they are, which
            // SetValue keeps hidden.
            if (ModuleBatchMarketing.mMarketingGoal != EMarketingGoal.OrganizationPlant)
            {
                this.JwButton_AddImage.Visibility = Visibility.Visible;
                this.JwCheckBox_DerivePosterCid.Visibility = Visibility.Visible;
            }
        }
        // In the interact scene the box toggles programmatic creative, so it is shown whatever the
        // external action.
        if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract)
        {
            this.JwCheckBox_DerivePosterCid.Visibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// Submit handler. Each failed check calls SetError and returns, leaving the drawer open and
    /// storing nothing; an exception is logged and also leaves the drawer open.
    /// </summary>
    private void JwButton_OK_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            List<TitleList> TitleMaterials = new List<TitleList>();
            List<BatchAddIdeaItem> Ideadata = new List<BatchAddIdeaItem>();
            int ImageCount = 0;
            EExternalAction externalAction = (EExternalAction)this.JwGroupBox_ExternalAction.GetSelectedKey<int>();
            int IsHomepageHide = this.JwCheckBox_IsHomepageHide.GetSelectedKey<int>();
            // Refers to the same list as the field, so the counts and loops below see the current
            // selection.
            List<ImageItem> imageObjects = this.ImageObjects;
            ImageCount = imageObjects.Count;

            // Each returned line becomes one title, in the order it appears in the box.
            List<string> Titles = this.JwTextBoxRich_Text.GetLinesText(true);
            if (Titles != null && Titles.Count > 0)
            {
                for (int i = 0; i < Titles.Count; i++)
                {
                    TitleList TitleMaterial = new TitleList();
                    List<DynamicWords> Words = new List<DynamicWords>();
                    string Title = Titles[i];
                    // A title passes only when its byte count under the process default encoding,
                    // after StringHelper.ReplaceSpecialChar, lies from 10 to 110.
                    var length = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(Title));//汉字*2+英文
                    if (length < 10 || length > 110)
                    {
                        SetError("标题" + (i + 1) + "不满足字符要求（超过40个汉字）");
                        return;
                    }
                    // At most two placeholders are allowed. Each (word, placeholder) pair with
                    // equal names adds one DynamicWords, so names missing from ToolsWordsList are
                    // dropped, "{{a}}…{{a}}" adds word a twice, and the order follows
                    // ToolsWordsList rather than the title. A null result from SearchWordsBds is
                    // treated as no placeholders.
                    var WordsBds = SearchWordsBds(Title);
                    if (WordsBds != null && WordsBds.Count > 0)
                    {
                        if (WordsBds.Count > 2)
                        {
                            SetError("标题" + (i + 1) + "  创意词个数超过指定范围，标题最多允许<span>2</span>个创意词");
                            return;
                        }
                        foreach (var worditem in this.ToolsWordsList)
                        {
                            foreach (var bdsitem in WordsBds)
                            {
                                if (bdsitem == worditem.Name)
                                {
                                    Words.Add(new DynamicWords() { WordId = worditem.CreativeWordId, DictName = worditem.Name, DefaultWord = worditem.DefaultWord });
                                }
                            }
                        }
                    }
                    TitleMaterials.Add(new TitleList() { title = Title, creativeWordIds = Words });
                }
            }

            // Name rules: if the typed text is not yet a key, an empty entry becomes the prefix
            // plus month, day, hour and minute, and text longer than 20 characters becomes its
            // first 10 characters plus "...". If the typed text is already a key, it is accepted
            // only when IsNew is true and either IsSubmitEdit is set or the name equals OldName.
            this.draftName = this.JwCombobox_Idea.Text;
            if (!BatchAddPreviewItemData.IdeaData.ContainsKey(this.draftName))
            {
                if (this.JwCombobox_Idea.Text.Trim() == "")
                {
                    this.draftName = "创意组" + DateTime.Now.ToString("MMddHHmm");
                }
                else if (this.JwCombobox_Idea.Text.Length > 20)
                {
                    this.draftName = this.JwCombobox_Idea.Text.Substring(0, 10) + "...";
                }
                else
                {
                    this.draftName = this.JwCombobox_Idea.Text;
                }
                // The derived name is checked again because a shortened or timestamped name can
                // match an existing key; it is accepted for a submit edit or when it equals the
                // loaded group's own name.
                if (!this.IsSubmitEdit && BatchAddPreviewItemData.IdeaData.ContainsKey(this.draftName) && (!this.IsNew || this.draftName != this.OldName))
                {
                    SetError("创意组名称已存在，请重新输入");
                    return;
                }
            }
            else
            {
                if (!this.IsNew || (!this.IsSubmitEdit && this.draftName != this.OldName))
                {
                    SetError("创意组名称已存在，请重新输入");
                    return;
                }
            }
            // Key 1 builds one BatchAddIdeaItem per material, each with its own title; any other
            // key builds a single combined item that holds all materials and all titles.
            if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
            {
                if (this.ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.MarketingGoalNormal)
                {
                    // Normal users in the outside scene allow 1 to 7 materials, with further rules
                    // set by the smart-poster box.
                    if (externalAction == EExternalAction.NormalUsers && this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProOutside)
                    {
                        if (ImageCount > 7 || ImageCount <= 0)
                        {
                            SetError("外部行为不为“普通用户”时，创意素材仅支持10个、大于0个图片素材或4个、大于0个视频素材");
                            return;
                        }
                        // With smart poster off or hidden, IsAutoGenerate becomes 0 and the
                        // selection needs at least one CardInfo, one CoverCard and one Cardh; with
                        // it on, IsAutoGenerate becomes 1 and one CardInfo or CoverCard is enough.
                        if (this.JwCheckBox_DerivePosterCid.IsChecked == false || this.JwCheckBox_DerivePosterCid.Visibility == Visibility.Collapsed)
                        {
                            IsAutoGenerate = 0;
                            var VideoImage = imageObjects.FindAll(s => s._style == EMaterialType1.CardInfo);
                            var VideoImageHorizontal = imageObjects.FindAll(s => s._style == EMaterialType1.CoverCard);
                            var SquareImage = imageObjects.FindAll(s => s._style == EMaterialType1.Cardh);
                            if (VideoImage.Count <= 0 || VideoImageHorizontal.Count <= 0 || SquareImage.Count <= 0)
                            {
                                SetError("创意素材不是允许提交的创意类型,一条创意最少需要3张图片且分别为 横版16:9，竖版16:9，方图1：1");
                                return;
                            }
                        }
                        else
                        {
                            IsAutoGenerate = 1;
                            var Materials = imageObjects.FindAll(s => (s._style == EMaterialType1.CardInfo || s._style == EMaterialType1.CoverCard));
                            if (Materials.Count <= 0)
                            {
                                SetError("创意素材不是允许提交的创意类型,一条创意最少需要1张图片且为 横版16:9或竖版16:9");
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Every other title-creative case allows 1 to 10 materials.
                        if (ImageCount > 10 || ImageCount <= 0)
                        {
                            SetError("创意类型为“深度转化”时，创意素材支持3~10个，其中横版16:9>=1个、方图1:1>=1个、竖版9:16>=1个");
                            return;
                        }
                    }
                }
                else
                {
                    if (ImageCount > 10 || ImageCount <= 0)
                    {
                        SetError("创意类型为“深度转化”时，创意素材支持3~10个，其中横版16:9>=1个、方图1:1>=1个、竖版9:16>=1个");
                        return;
                    }
                }
                // j runs from 1 to the material count; the material whose Id is j supplies the
                // media. Video modes take the name from image1Name and the cover from Image2 and
                // image2Name, while image modes use Image1. If no Id matches, the media fields
                // keep their defaults.
                for (int j = 1; j < ImageCount + 1; j++)
                {
                    var Idea = new BatchAddIdeaItem();
                    Idea.CreativeMaterialMode = ECreativeMaterialModel.Common;//常用样式
                    foreach (var item in imageObjects)
                    {
                        if (item.Id == j)
                        {
                            EMaterialType1 ImageMode = item._style;
                            Idea.ImageMode = ImageMode;
                            if (ImageMode == EMaterialType1.CoverCard || ImageMode == EMaterialType1.CardInfo || ImageMode == EMaterialType1.UnionVideo)
                            {
                                Idea.VideoId = item.videoid;
                                Idea.VideoPath = (string)item.VideoUri;

                                Idea.VideoName = item.image1Name;

                                Idea.ImageId = item.image1id;
                                Idea.ImagePath = item.Image2;
                                Idea.ImageName = item.image2Name;
                                Idea.VideoUri = item.VideoUri;
                            }
                            else
                            {
                                Idea.ImageId = item.image1id;
                                Idea.ImageName = item.image1Name;
                                Idea.ImagePath = item.Image1;
                            }
                        }
                    }
                    // Titles and materials must match one to one; for example 3 materials with 2
                    // title lines fail on the first pass, before anything is stored.
                    if (TitleMaterials.Count != ImageCount)
                    {
                        SetError("图片数量与标题数量不一致");
                        return;
                    }
                    // Title line j-1 pairs with material j because Ids start at 1.
                    if (TitleMaterials[j - 1].creativeWordIds != null && TitleMaterials[j - 1].creativeWordIds.Count > 0)
                    {
                        Idea.TitleMaterial = new TitleMaterial() { Title = TitleMaterials[j - 1].title, DynamicWords = TitleMaterials[j - 1].creativeWordIds.ToArray() };
                    }
                    else
                    {
                        Idea.TitleMaterial = new TitleMaterial() { Title = TitleMaterials[j - 1].title };
                    }

                    // Video modes need a card with a title and either an image path or an image
                    // id, except under the organization-plant goal or the interact scene.
                    if (Idea.ImageMode == EMaterialType1.CardInfo || Idea.ImageMode == EMaterialType1.CoverCard)
                    {
                        if (this.ModuleBatchMarketing.mMarketingGoal != EMarketingGoal.OrganizationPlant && this.ModuleBatchMarketing.mMarketingScene != EMarketingScene.MarketingProInteract)
                        {
                            if (PromotionCardMaterial == null || PromotionCardMaterial.CardTitle == null || (PromotionCardMaterial.CarDImage == null && PromotionCardMaterial.CardImageId == null))
                            {
                                SetError("卡片模式的创意下必须添加卡片信息");
                                return;
                            }
                        }
                    }
                    Idea.PromotionCardMaterial = this.PromotionCardMaterial;

                    Idea.ExternalAction = externalAction;

                    // IsAutoGenerate is copied only for normal users in the outside scene. The
                    // interact scene then clears it and sets DynamicCreative to 0 when the box is
                    // unchecked and 1 otherwise; every other scene leaves DynamicCreative null.
                    if (externalAction == EExternalAction.NormalUsers && this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProOutside)
                    {
                        Idea.IsAutoGenerate = IsAutoGenerate;
                    }
                    Idea.IsHomepageHide = IsHomepageHide;

                    if (this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract)
                    {
                        Idea.IsAutoGenerate = null;
                        Idea.DynamicCreative = this.JwCheckBox_DerivePosterCid.IsChecked == false ? 0 : 1;
                    }
                    else
                    {
                        Idea.DynamicCreative = null;
                    }

                    Idea.IdeaGroupName = this.draftName;
                    Ideadata.Add(Idea);
                }
            }
            else
            {
                // The combined form allows 1 to 9 materials.
                if (ImageCount > 9 || ImageCount <= 0)
                {
                    SetError("创意素材支持10个、大于0个图片素材或5个、大于0个视频素材，或不超过9个多方素材组合");
                    return;
                }
                // Summary label of material and title counts; 3 materials and 4 titles give
                // "3图4文".
                string IdeaTitleNum = ImageCount + "图" + TitleMaterials.Count + "文";
                List<ProCreativeMediaList> ProCreativeMediaLists = new List<ProCreativeMediaList>();
                // Material records are built by Id in the same way as in the title-creative
                // branch, but no title pairing is needed, so the title count may differ from the
                // material count.
                for (int j = 1; j < ImageCount + 1; j++)
                {
                    var Idea = new ProCreativeMediaList();
                    foreach (var item in imageObjects)
                    {
                        if (item.Id == j)
                        {
                            EMaterialType1 ImageMode = item._style;
                            Idea.ImageMode = ImageMode;
                            if (ImageMode == EMaterialType1.CoverCard || ImageMode == EMaterialType1.CardInfo || ImageMode == EMaterialType1.UnionVideo)
                            {
                                Idea.VideoId = item.videoid;
                                Idea.VideoPath = (string)item.VideoUri;

                                Idea.VideoName = item.image1Name;

                                Idea.ImageId = item.image1id;
                                Idea.ImagePath = item.Image2;
                                Idea.ImageName = item.image2Name;
                                Idea.VideoUri = item.VideoUri;
                            }
                            else
                            {
                                Idea.ImageId = item.image1id;
                                Idea.ImageName = item.image1Name;
                                Idea.ImagePath = item.Image1;
                            }
                        }
                    }
                    ProCreativeMediaLists.Add(Idea);
                }
                // The card is required when any material in the combination is a video mode, under
                // the same goal and scene exceptions as above.
                if (ProCreativeMediaLists.FindAll(s => s.ImageMode == EMaterialType1.CardInfo || s.ImageMode == EMaterialType1.CoverCard).Count > 0)
                {
                    if (this.ModuleBatchMarketing.mMarketingGoal != EMarketingGoal.OrganizationPlant && this.ModuleBatchMarketing.mMarketingScene != EMarketingScene.MarketingProInteract)
                    {
                        if (PromotionCardMaterial == null || PromotionCardMaterial.CardTitle == null || (PromotionCardMaterial.CarDImage == null && PromotionCardMaterial.CardImageId == null))
                        {
                            SetError("卡片模式的创意下必须添加卡片信息");
                            return;
                        }
                    }
                }

                // In the interact scene the IsAutoGenerate value moves to DynamicCreative and
                // IsAutoGenerate is null; elsewhere the reverse.
                Ideadata.Add(new BatchAddIdeaItem()
                {
                    ExternalAction = externalAction,
                    IdeaGroupName = this.draftName,
                    ideaTitleNum = IdeaTitleNum,
                    CreativeMaterialMode = ECreativeMaterialModel.Pro,//组合样式
                    ProCreativeMediaList = ProCreativeMediaLists,//多方素材组合的图片集合
                    TitleMaterialList = TitleMaterials,//标题集合
                    PromotionCardMaterial = this.PromotionCardMaterial,
                    IsAutoGenerate = this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract ? null : IsAutoGenerate,
                    DynamicCreative = this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract ? IsAutoGenerate : null,
                    IsHomepageHide = IsHomepageHide
                });
            }
            // Outside a submit edit, a loaded group is written under the new name with the indexer
            // and the old key removed when the name changed; a new group uses Add, and the name
            // checks above have already rejected existing keys when IsNew is false.
            if (!this.IsSubmitEdit)
            {
                if (IsNew)
                {
                    BatchAddPreviewItemData.IdeaData[draftName] = Ideadata;
                    if (draftName != OldName)
                    {
                        BatchAddPreviewItemData.IdeaData.Remove(this.OldName);
                    }
                }
                else
                {
                    BatchAddPreviewItemData.IdeaData.Add(draftName, Ideadata);
                }

                // Refreshes the preview so the new or renamed group's images appear before the
                // drawer closes.
                BatchAddPreviewItemData.BatchAddPreviewItem.ShowIdeaGroupImages();

                TrackingManager.ClickAsync(ETrackCode.ACreativeAdd_Add, 1007001, "确定时的创意形式");
            }
            else
            {
                // A submit edit passes the serialized list with the account and OldName to the
                // preview item instead of touching IdeaData.
                BatchAddPreviewItemData.BatchAddPreviewItem.EditPreviewItemChanged(this.ModuleBatchMarketing.AccountId, OldName, MyJson.SerializeObject(Ideadata), EDistributionLevel.Idea);
            }
            this.mJwDrawer.Close();
        }
        catch (Exception ex)
        {
            LogService.Logger.Error("确定提交创意", ex);
        }
    }

    /// <summary>
    /// Inserts "{{Name}}" at the caret, the same form SearchWordsBds extracts on submit; with the
    /// caret at 4 in "abcdef" and word x the text becomes "abcd{{x}}ef".
    /// </summary>
    private void OpenBatchDynamicWords_Click(object sender, RoutedEventArgs e)
    {
        BatchDynamicWords batchDynamicWords = new BatchDynamicWords();
        batchDynamicWords.SetItemsSource(this.ToolsWordsList);
        if (ShellWindow.PopupShowDialog("插入动态创意词", batchDynamicWords, Window.GetWindow(this)))
        {
            string Str = "{{" + batchDynamicWords.Result.Data.Name + "}}";
            this.JwTextBoxRich_Text.Text = this.JwTextBoxRich_Text.Text.Insert(this.JwTextBoxRich_Text.SelectionStart, Str);//向光标的位置插入文字
        }
    }

    /// <summary>
    /// Confirmed videos get their material type from orientation in SetMaterialType before
    /// AddVideoItems turns them into tiles.
    /// </summary>
    private void AddVideo_Click(object sender, RoutedEventArgs e)
    {
        TrackingManager.ClickAsync(ETrackCode.ACreativeAdd_Add, 1005000, "创意删除按钮");
        var moduleVideoSelector = new ModuleVideoSelector();
        moduleVideoSelector.SetAccounts(this.AccountIds, null);
        if (ShellWindow.PopupShowDialog("添加视频", moduleVideoSelector, Window.GetWindow(this)))
        {
            TrackingManager.ClickAsync(ETrackCode.ACreativeAdd_Add, 1005001, "图片添加按钮");
            var videos = moduleVideoSelector.Result.Data;
            AddVideoItems(SetMaterialType(videos));
        }
    }

    /// <summary>
    /// Confirmed images get their material type from aspect ratio in SetMaterialType before
    /// AddImageItems turns them into tiles.
    /// </summary>
    private void AddImage_Click(object sender, RoutedEventArgs e)
    {
        TrackingManager.ClickAsync(ETrackCode.ACreativeAdd_Add, 1005000, "创意删除按钮");
        var moduleImageSelector = new ModuleImageSelector();
        moduleImageSelector.SetAccounts(this.AccountIds);
        if (ShellWindow.PopupShowDialog("添加图片", moduleImageSelector, Window.GetWindow(this)))
        {
            TrackingManager.ClickAsync(ETrackCode.ACreativeAdd_Add, 1005001, "图片添加按钮");
            var images = moduleImageSelector.Result.Data;
            AddImageItems(SetMaterialType(images));
        }
    }

    /// <summary>
    /// Opens the card editor preloaded with the current card. On confirm the preview labels are
    /// updated first and the fields are then copied into the existing PromotionCardMaterial
    /// instance; an empty selling-point list makes First throw, which is logged, and the card data
    /// is then left unchanged.
    /// </summary>
    private void OpenEditBatchPromotionCard_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var moduleEditPromotionCard = new ModuleEditPromotionCard();
            moduleEditPromotionCard.AccountId = this.AccountIds;
            moduleEditPromotionCard.SetValue(this.PromotionCardMaterial);
            if (ShellWindow.PopupShowDialog("编辑卡片文案", moduleEditPromotionCard, Window.GetWindow(this)))
            {
                if (moduleEditPromotionCard.Result.Data == null)
                {
                    return;
                }
                this.BatchPromotionCard.JwLable_CardTitle.Content = moduleEditPromotionCard.Result.Data.CardTitle;
                this.BatchPromotionCard.JwLable_CardSellingPoint.Content = moduleEditPromotionCard.Result.Data.CardSellingPoint.First();
                this.BatchPromotionCard.JwTextBlock_CardAction.Text = moduleEditPromotionCard.Result.Data.CardAction;
                var data222 = ImageHelper.LoadImageFile(moduleEditPromotionCard.Result.Data.CarDImage);
                this.BatchPromotionCard.Image.Source = data222;

                this.PromotionCardMaterial.CardAction = moduleEditPromotionCard.Result.Data.CardAction;
                this.PromotionCardMaterial.CardSellingPoint = moduleEditPromotionCard.Result.Data.CardSellingPoint;
                this.PromotionCardMaterial.CardTitle = moduleEditPromotionCard.Result.Data.CardTitle;
                this.PromotionCardMaterial.CardImageId = moduleEditPromotionCard.Result.Data.CardImageId;
                this.PromotionCardMaterial.CarDImage = moduleEditPromotionCard.Result.Data.CarDImage;
                this.PromotionCardMaterial.SmartOptimization = moduleEditPromotionCard.Result.Data.SmartOptimization;
            }
        }
        catch (Exception ex)
        {
            LogService.Logger.Error("打开批量编辑卡片文案", ex);
        }
    }

    public Result<string> Result { get; private set; } = new Result<string>();

    /// <summary>
    /// The popup result carries no data; the stored ideas are the real output of this control.
    /// </summary>
    public override IResult ResultFilter()
    {
        return GetValue();
    }

    public Result<string> GetValue()
    {
        return Result.Success();
    }

    /// <summary>
    /// Prepares the control for a new or loaded group from ModuleBatchMarketing's account,
    /// promotion way, goal and scene, which must be set first. The program way with the
    /// organization-plant goal hides card and image adding and replaces the external-action list;
    /// the interact scene relabels the idea types and turns the box into the programmatic-creative
    /// toggle.
    /// </summary>
    public void SetValue()
    {
        SetAccount(this.ModuleBatchMarketing.AccountId);
        if (ModuleBatchMarketing.mPromotionWay == EPromotionWay.Program)
        {
            if (this.ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.OrganizationPlant)
            {
                this.Batch_PromotionCard.Visibility = Visibility.Collapsed;
                this.JwButton_Card.Visibility = Visibility.Collapsed;
                if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProOutside)
                {
                    this.JwGroupBox_ExternalAction.ItemsText = "详情页留资,视频互动引导,电商橱窗,店铺引流,小风车,直播间引流,视频评论引导,浮层组件引流";
                }
                else
                {
                    this.JwGroupBox_ExternalAction.ItemsText = "详情页留资,视频互动引导,电商橱窗,店铺引流,小风车,直播间引流,视频评论引导,浮层组件引流";
                }
                this.JwButton_AddImage.Visibility = Visibility.Collapsed;
                this.JwCheckBox_DerivePosterCid.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwButton_AddImage.Visibility = Visibility.Visible;
                this.JwGroupBox_Convert.Visibility = Visibility.Collapsed;

                if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract)
                {
                    this.JwGroupBox_ExternalAction.ItemsText = "无跳转,商品详情页,跳转游戏直充页";
                }
            }
        }
        if (ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract)
        {
            this.JwGroupBox_IdeaType.ItemsText = "标题创意,程序化创意(仅支持视频素材)";
            this.JwCheckBox_DerivePosterCid.Content = "程序化创意";
        }
        else
        {
            this.JwGroupBox_IdeaType.ItemsText = "标题创意,多方素材组合(仅支持图片素材)";
            this.JwCheckBox_DerivePosterCid.Content = "是否智能海报";
        }
        ShowMaterialNum();
    }

    /// <summary>
    /// Loads a stored group for editing, from NewEditData when IsSubmitEdit is set and otherwise
    /// from IdeaData under the key data; a null, empty or unknown key returns with nothing loaded.
    /// Options shared by the group are read from its first item, so the list must not be empty.
    /// </summary>
    public void SetValue(string data)
    {
        var Ideadata = new List<BatchAddIdeaItem>();
        if (this.IsSubmitEdit)
        {
            Ideadata = MyJson.Deserialize<List<BatchAddIdeaItem>>(this.NewEditData);
        }
        else
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            if (!BatchAddPreviewItemData.IdeaData.TryGetValue(data, out var Ideadata2))
            {
                return;
            }
            Ideadata = Ideadata2;
        }
        this.JwGroupBox_ExternalAction.SetSelectedByKey(MyConvert.ToInt(Ideadata.First().ExternalAction));
        var deepExternalAction = Ideadata.First().DeepExternalAction;
        if (!string.IsNullOrEmpty(deepExternalAction.ToString()))
        {
            this.JwComboBox_Convert.IsChecked = true;
        }
        // The idea type is locked, since changing it would clear the loaded material.
        this.JwGroupBox_IdeaType.IsEnabled = false;
        // In the common form each item holds one material and one title, so the tiles are rebuilt
        // in stored order, getting Ids 1 to n, and the titles are written one per line to restore
        // the pairing.
        if (Ideadata.First().CreativeMaterialMode == ECreativeMaterialModel.Common)//常用样式（标题创意）
        {
            this.JwGroupBox_IdeaType.SetSelectedByKey(1);
            foreach (var item in Ideadata)
            {
                // Cardh, Cardv and Square are rebuilt as image tiles; any other mode is rebuilt as
                // a video tile.
                if (item.ImageMode == EMaterialType1.Cardh || item.ImageMode == EMaterialType1.Cardv || item.ImageMode == EMaterialType1.Square)
                {
                    var Data = new ImageSelectorItem();
                    Data.Image = item.ImagePath;
                    Data.ImageName = item.ImageName;
                    Data.ImageType = item.ImageMode;
                    AddImageItems(new List<ImageSelectorItem>() { Data });
                }
                else
                {
                    var Data = new VideoSelectorItem();
                    Data.Image = item.ImagePath;
                    Data.ThumbnailImagePath = item.ImagePath;
                    Data.ImageType = item.ImageMode;
                    Data.VideoName = item.VideoName;
                    // The stored VideoUri must carry an account id, otherwise Value throws.
                    Data.VideoUri = new MyUriEx(EPlatform.QianChuan, item.VideoUri.AccountId.Value, item.VideoPath);
                    Data.Id = item.VideoId;
                    AddVideoItems(new List<VideoSelectorItem>() { Data });
                }
            }
            StringBuilder content = new StringBuilder();
            foreach (var idea in Ideadata)
            {
                content.Append(idea.TitleMaterial.Title + "\n");
            }
            this.JwTextBoxRich_Text.Text = content.ToString();
        }
        else
        {
            // In the combined form the first item carries every material and every title.
            this.JwGroupBox_IdeaType.SetSelectedByKey(2);
            foreach (var item in Ideadata.First().ProCreativeMediaList)
            {
                if (item.ImageMode == EMaterialType1.Cardh || item.ImageMode == EMaterialType1.Cardv || item.ImageMode == EMaterialType1.Square)
                {
                    var Data = new ImageSelectorItem();
                    Data.Image = item.ImagePath;
                    Data.ImageName = item.ImageName;
                    Data.ImageType = item.ImageMode;
                    AddImageItems(new List<ImageSelectorItem>() { Data });
                }
                else
                {
                    var Data = new VideoSelectorItem();
                    Data.Image = item.ImagePath;
                    Data.ThumbnailImagePath = item.ImagePath;
                    Data.ImageType = item.ImageMode;
                    Data.VideoName = item.VideoName;
                    Data.VideoUri = new MyUriEx(EPlatform.QianChuan, item.VideoUri.AccountId.Value, item.VideoPath);

                    Data.Id = item.VideoId;
                    AddVideoItems(new List<VideoSelectorItem>() { Data });
                }
            }
            StringBuilder content = new StringBuilder();
            foreach (var title in Ideadata.First().TitleMaterialList)
            {
                content.Append(title.title + "\n");
            }
            this.JwTextBoxRich_Text.Text = content.ToString();
        }

        // The card is restored only when the card block is visible, which ShowCard sets while the
        // video tiles are added above, so the material has to be loaded first.
        if (this.CardBolck.Visibility == Visibility.Visible)
        {
            PromotionCardMaterial = Ideadata.First().PromotionCardMaterial;
            if (PromotionCardMaterial != null)
            {
                this.BatchPromotionCard.SetValue(Ideadata.First().PromotionCardMaterial);
            }
        }

        // The outside scene restores the box from IsAutoGenerate; other scenes restore it from
        // DynamicCreative and relabel it as programmatic creative.
        if (this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProOutside)
        {
            if (Ideadata.First().IsAutoGenerate == 1)
            {
                this.JwCheckBox_DerivePosterCid.IsChecked = true;
            }
            else
            {
                this.JwCheckBox_DerivePosterCid.IsChecked = false;
            }
        }
        else
        {
            if (Ideadata.First().DynamicCreative == 1)
            {
                this.JwCheckBox_DerivePosterCid.IsChecked = true;
            }
            else
            {
                this.JwCheckBox_DerivePosterCid.IsChecked = false;
            }
            this.JwCheckBox_DerivePosterCid.Content = "程序化创意";
        }
        if (Ideadata.First().IsHomepageHide != null)
        {
            this.JwCheckBox_IsHomepageHide.SetSelectedByKey(Ideadata.First().IsHomepageHide);
        }
        // IsNew and OldName are set last; submit uses them to allow the same name and to remove
        // the old key on rename.
        this.JwCombobox_Idea.Text = data;
        this.IsNew = true;
        this.OldName = data;
    }

    /// <summary>
    /// Replaces the account list with the dictionary's keys; a null dictionary leaves an empty list
    /// and keeps the previous Dic.
    /// </summary>
    internal void GetAccountIds(Dictionary<long, string> dic)
    {
        this.AccountIds = new List<long>();
        if (dic != null)
        {
            this.Dic = dic;
            foreach (var item in dic)
            {
                this.AccountIds.Add(item.Key);
            }
        }
    }

    /// <summary>
    /// Set to the material count after each add and decremented on each delete.
    /// </summary>
    private int currentMaxId = 0;

    /// <summary>
    /// Ids continue from the current count, so with 2 materials already chosen three new images get
    /// Ids 3, 4 and 5; each tile's delete event is routed to SingleImage_DeleteEvent.
    /// </summary>
    private void AddImageItems(List<ImageSelectorItem> items)
    {
        int count = this.ImageObjects.Count;//获取当前已选图片数量
        foreach (var item in items)
        {
            var data = new ImageItem() { Id = count + 1, Image1 = item.Image, image1id = item.Id, image1Name = item.ImageName, _style = item.ImageType };
            this.ImageObjects.Add(data);
            count++;
            currentMaxId = count;
            var singleImage = new ImageSingle(this.AccountIds, data);
            singleImage.DeleteEvent += SingleImage_DeleteEvent;
            this.WrapPanel_Images.Children.Add(singleImage);
        }
        ShowMaterialNum();
    }

    /// <summary>
    /// Works like AddImageItems, but the video thumbnail is stored as Image2 and ShowCard is re-run
    /// for each video; under the normal goal the card section is then shown.
    /// </summary>
    private void AddVideoItems(List<VideoSelectorItem> items, bool flag = false)
    {
        int count = this.ImageObjects.Count;//获取当前已选图片数量
        foreach (var item in items)
        {
            var data = new ImageItem() { Id = count + 1, Image1 = item.Image, image1id = item.ImageId, image1Name = item.VideoName, Image2 = item.ThumbnailImagePath, image2Name = item.VideoName, VideoUri = item.VideoUri, videoid = item.Id, _style = item.ImageType };
            this.ImageObjects.Add(data);
            count++;
            currentMaxId = count;
            var singleVideo = new ImageVideoNew(this.AccountIds, data);
            singleVideo.DeleteEvent += SingleImage_DeleteEvent;
            this.WrapPanel_Images.Children.Add(singleVideo);
            ShowCard();
        }
        if (this.ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.MarketingGoalNormal)
        {
            this.Batch_PromotionCard.Visibility = Visibility.Visible;
            this.JwButton_Card.Visibility = Visibility.Visible;
        }
        ShowMaterialNum();
    }

    /// <summary>
    /// Removes the tile and its record, renumbers the rest from 1, then re-evaluates the card block
    /// and the count label.
    /// </summary>
    private void SingleImage_DeleteEvent(IImageControl control)
    {
        this.WrapPanel_Images.Children.Remove(control as UserControl);
        this.ImageObjects.Remove(control.ImageItem);
        this.currentMaxId--;
        for (int i = 0; i < this.ImageObjects.Count; i++)
        {
            this.ImageObjects[i].Id = i + 1;
        }
        ShowCard();
        ShowMaterialNum();
    }

    //设置对应的素材类型
    public List<ImageSelectorItem> SetMaterialType(List<ImageSelectorItem> imageSelectorItems)
    {
        // A null or empty input returns a new empty list. Items are changed in place and returned
        // in input order.
        List<ImageSelectorItem> WaitimageSelectorItems = new List<ImageSelectorItem>();
        if (imageSelectorItems == null || imageSelectorItems.Count <= 0)
        {
            return WaitimageSelectorItems;
        }
        foreach (var item in imageSelectorItems)
        {
            // Portrait images become Square; landscape images whose rounded width-to-height
            // quotient is 1.52 become Cardv and those at 1.78 become Cardh. Square images and
            // other ratios keep the type they already had.
            if (item.Height > item.Width)
            {
                item.ImageType = EMaterialType1.Square;
            }
            if (item.Height < item.Width)
            {
                if (Math.Round((double)(item.Width / item.Height), 2) == 1.52)
                {
                    item.ImageType = EMaterialType1.Cardv;
                }
                else if (Math.Round((double)(item.Width / item.Height), 2) == 1.78)
                {
                    item.ImageType = EMaterialType1.Cardh;
                }
            }
            WaitimageSelectorItems.Add(item);
        }
        return WaitimageSelectorItems;
    }

    public List<VideoSelectorItem> SetMaterialType(List<VideoSelectorItem> imageSelectorItems)
    {
        List<VideoSelectorItem> WaitimageSelectorItems = new List<VideoSelectorItem>();
        if (imageSelectorItems == null || imageSelectorItems.Count <= 0)
        {
            return WaitimageSelectorItems;
        }
        foreach (var item in imageSelectorItems)
        {
            // Portrait videos become CoverCard and landscape videos CardInfo; square videos keep
            // their existing type.
            if (item.Height > item.Width)
            {
                item.ImageType = EMaterialType1.CoverCard;
            }
            if (item.Height < item.Width)
            {
                item.ImageType = EMaterialType1.CardInfo;
            }
            WaitimageSelectorItems.Add(item);
        }
        return WaitimageSelectorItems;
    }

    private List<string> SearchWordsBds(string text)
    {
        try
        {
            // The lookbehind and lookahead keep the braces out of each match, and the lazy body
            // stops at the first "}}"; "a{{x}}b{{y}}" gives x and y.
            string regext = "(?<=\\{\\{)(.+?)(?=\\}\\})";//正则表达式
                                                        //查找出{{}}里的字符串
            var matches = Regex.Matches(text, regext);
            List<string> Words = new List<string>();
            if (matches != null && matches.Count > 0)
            {
                foreach (var item in matches)
                {
                    string s = item.ToString();
                    Words.Add(s);
                }
            }
            return Words;
        }
        catch (Exception ce)
        {
            // A regex failure is logged and returns null, which submit treats as a title without
            // placeholders.
            LogService.Logger.Error("查找创意词正则报错", ce);
            return null;
        }
    }

    #region 根据图片视频数量设置卡片模块是否可用

    bool iscard = false;
    /// <summary>
    /// The card block is shown when any video tile has the Square, CoverCard or CardInfo style; the
    /// loop breaks on the first such tile, and an empty panel or image-only panel hides it.
    /// </summary>
    public void ShowCard()
    {
        var WrapPanel_Images = this.WrapPanel_Images.Children;
        if (WrapPanel_Images.Count == 0 || WrapPanel_Images == null)
        {
            iscard = false;
        }
        else
        {
            foreach (var item in WrapPanel_Images)
            {
                if (item is ImageVideoNew ID)
                {
                    if (ID.ImageItem._style == EMaterialType1.Square || ID.ImageItem._style == EMaterialType1.CoverCard || ID.ImageItem._style == EMaterialType1.CardInfo)
                    {
                        iscard = true;
                        break;
                    }
                    else
                    {
                        iscard = false;
                    }
                }
                else
                {
                    iscard = false;
                }
            }
        }
        if (iscard)
        {
            this.CardBolck.Visibility = Visibility.Visible;
        }
        else
        {
            this.CardBolck.Visibility = Visibility.Collapsed;
        }
    }

    #endregion 根据图片视频数量设置卡片模块是否可用

    /// <summary>
    /// Shows the message in the error label; only the text is set here.
    /// </summary>
    public void SetError(string error)
    {
        this.JwLabel_Error.Visibility = Visibility.Visible;
        this.JwLabel_Error.Content = error;
    }

    /// <summary>
    /// Updates the material count label. The title type says image material when smart poster is
    /// checked under the normal goal and creative material otherwise, and the interact scene always
    /// says creative material; the combined type says combination material.
    /// </summary>
    public void ShowMaterialNum()
    {
        if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
        {
            if (this.JwCheckBox_DerivePosterCid.IsChecked == true && this.ModuleBatchMarketing.mMarketingGoal == EMarketingGoal.MarketingGoalNormal)
            {
                this.JwLabel_IdeaCount.Content = this.ImageObjects.Count.ToString() + "个图片素材";
            }
            else
            {
                this.JwLabel_IdeaCount.Content = this.ImageObjects.Count.ToString() + "个创意素材";
            }
            if (this.ModuleBatchMarketing.mMarketingScene == EMarketingScene.MarketingProInteract)
            {
                this.JwLabel_IdeaCount.Content = this.ImageObjects.Count.ToString() + "个创意素材";
            }
        }
        else
        {
            this.JwLabel_IdeaCount.Content = this.ImageObjects.Count.ToString() + "个组合素材";
        }
    }
}
