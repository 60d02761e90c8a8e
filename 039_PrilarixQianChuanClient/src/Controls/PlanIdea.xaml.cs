/*
 * Collects one ad creative in a popup and turns it into a PlanIdeaInfo: image and video materials,
 * title lines with optional dynamic words, a promotion card, an industry category and keywords.
 * Dialog buttons append materials through the SetValue overloads, which keep imageItems and the
 * WrapPanel_Images children in step and number the items 1..n; deleting or filtering renumbers
 * them. GetValue, also reached through ResultFilter, validates counts and title lengths, resolves
 * or uploads every image, cover and video id through the Feed file calls, and fills either the
 * NORMAL per-creative list or the VAST programmatic lists. SetValue(PlanIdeaInfo) does the reverse
 * for editing, downloading missing files and rebuilding the same controls. Callers set AccountId
 * and the marketing fields before calling SetValue() or SetExternalAction, because both read those
 * fields to decide what is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System.Windows;
using Prilarix.QianChuan.Client.Controls.BatchAdd.Modules;
using Prilarix.QianChuan.Client.Controls.Target.Control.IdeaType;
using Prilarix.QianChuan.Client.Controls.Target.Control.Custom;
using Prilarix.QianChuan.Client.Controls.Modules;
using System.Text.RegularExpressions;
using Prilarix.QianChuan.Bll;
using QuaveNor;
using QuaveNor.Common;
using Feed = QuaveNor.Feed.Qianchuan.File;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class PlanIdea : UserControlPopup, IResultFilter<PlanIdeaInfo>
    {
        /// <summary>
        /// Output object. GetValue fills and returns this same instance on every call.
        /// SetValue(PlanIdeaInfo) replaces it with the plan being edited, so GetValue then
        /// overwrites that plan's fields instead of building a new object.
        /// </summary>
        private PlanIdeaInfo IdeaItem = new PlanIdeaInfo();
        private long accountId;
        public long AccountId { get => accountId; set => accountId = value; }

        /// <summary>
        /// Value written to CreativeAutoGenerate, 1 or 0. It starts at 1 and is recomputed from
        /// JwCheckBox_DerivePosterCid only when GetValue reaches a branch that writes
        /// CreativeAutoGenerate; other branches leave the previous value in the field.
        /// </summary>
        private int _DerivePosterCid = 1;
        /// <summary>
        /// _MarketingGoal 0 turns on the promotion-card requirement for videos and the stricter
        /// material checks in GetValue; 1 makes SetValue() hide the card, the image button and the
        /// checkbox.
        /// </summary>
        public int _MarketingGoal { get; set; }
        /// <summary>
        /// _MarketingScene 1 makes the checkbox feed DynamicCreative instead of
        /// CreativeAutoGenerate and relabels the idea-type choices and the checkbox.
        /// </summary>
        public int _MarketingScene { get; set; }
        /// <summary>
        /// Written by SetExternalAction. Together with scene 0 and goal 0, the value 0 selects the
        /// 1 to 7 material rule with orientation checks in NORMAL mode.
        /// </summary>
        public int _ExternalAction { get; set; }
        /// <summary>
        /// Dynamic words for the account, loaded by SetAccount. The list fills the insert dialog
        /// and maps {Name} tokens in titles to word ids. Until SetAccount runs it is empty, so
        /// tokens map to no ids.
        /// </summary>
        private List<ToolsCreativeWordInfo> _DynamicWordsList = new List<ToolsCreativeWordInfo>();
        /// <summary>
        /// Materials in display order, parallel to WrapPanel_Images.Children. Id holds the 1-based
        /// position that GetValue uses to pair material i with title line i, so every path that
        /// adds or removes items also keeps the Ids contiguous.
        /// </summary>
        private List<ImageItem> imageItems = new List<ImageItem>();
        /// <summary>
        /// One promotion card shared by every video creative. It is filled by the card editor or by
        /// SetValue(PlanIdeaInfo), and GetValue stores an uploaded card image id back into it.
        /// </summary>
        private BatchAddCardData batchAddCardData = new BatchAddCardData();
        /// <summary>
        /// Industry chosen in the dialog. GetValue uses it only while JwTextBox_IdeaType has text.
        /// </summary>
        public Target.Control.IdeaType.ThirdIndustryIdData IndustryItem { get; set; }
        /// <summary>
        /// When non-empty, this replaces whatever the tag input returns as AdKeywords.
        /// SetValue(PlanIdeaInfo) sets it from the edited plan.
        /// </summary>
        public string[] AdKeyword { get; set; }
        /// <summary>
        /// True after SetValue(PlanIdeaInfo). It makes IdeaType_Changes keep the loaded material
        /// instead of clearing it.
        /// </summary>
        public bool IsEdit { get; set; }
        /// <summary>
        /// When true, SetExternalAction behaves as for deep 1 or 2 and removes the plain images.
        /// </summary>
        public bool AwemeType = false;
        /// <summary>
        /// Set to the last Id assigned when materials are added, and decremented on delete.
        /// </summary>
        private int WrapPanelImageCount = 0;
        /// <summary>
        /// Result of the last ShowCard scan; it decides whether CardBolck is visible.
        /// </summary>
        private bool CardIsShow { get; set; }

        public PlanIdea()
        {
            // The XAML tree has to exist before Init runs, because the handlers attach to named
            // elements.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Each call adds another subscription to every event, so a second call would make each
        /// click run its handler twice.
        /// </summary>
        public void Init()
        {
            this.JwButton_EditCard.Click += JwButton_EditCard_Click;
            this.JwButton_AddImage.Click += JwButton_AddImage_Click;
            this.JwButton_AddVideo.Click += JwButton_AddVideo_Click;
            this.JwButton_Promotion.Click += JwButton_Promotion_Click;
            this.JwGroupBox_IdeaType.Selecting += IdeaType_Changes;
            this.JwButton_Select.Click += JwButton_Select_Click;
            this.JwButton_Delete.Click += JwButton_Delete_Click;
        }
        /// <summary>
        /// Applies the deep external-action value. For 1, 2 or AwemeType it hides image adding and
        /// the checkbox and drops the plain images while keeping the videos. Otherwise it shows
        /// both controls unless _MarketingGoal is 1. Scene 1 then forces the checkbox visible in
        /// every case. The method reads the marketing fields, so set them before calling it.
        /// </summary>
        public void SetExternalAction(int deep)
        {
            this._ExternalAction = deep;
            if (deep == 1 || deep == 2 || AwemeType)
            {
                JwButton_AddImage.Visibility = Visibility.Collapsed;
                JwCheckBox_DerivePosterCid.Visibility = Visibility.Collapsed;

                // The ImageSingle controls are gathered first so that Children is not modified
                // while it is being enumerated.
                List<ImageSingle> ImageListArrary = new List<ImageSingle>();
                foreach (var item in WrapPanel_Images.Children)
                {
                    var item1 = item as ImageSingle;
                    if (item1 != null)
                    {
                        ImageListArrary.Add(item1);
                    }
                }
                if (ImageListArrary.Count > 0)
                {
                    // Each removed control also takes its ImageItem out of imageItems, which keeps
                    // the two lists parallel.
                    foreach (var single in ImageListArrary)
                    {
                        WrapPanel_Images.Children.Remove(single);
                        imageItems.Remove(single.ImageItem);
                    }
                    // The remaining items are renumbered 1..n, because GetValue's pairing loop
                    // only finds items whose Id is in 1..Count. Example: image 1, video 2, image
                    // 3, video 4 leaves the two videos as 1 and 2.
                    for (int i = 0; i < imageItems.Count; i++)
                    {
                        imageItems[i].Id = i + 1;
                    }
                }
            }
            else
            {
                if (_MarketingGoal != 1)
                {
                    JwButton_AddImage.Visibility = Visibility.Visible;
                    JwCheckBox_DerivePosterCid.Visibility = Visibility.Visible;
                }
            }
            // This runs after both branches, so in scene 1 the checkbox is shown even when the
            // branch above has just hidden it.
            if (_MarketingScene == 1)
            {
                JwCheckBox_DerivePosterCid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Opens the card editor seeded with the current card. On confirm with data, it refreshes
        /// the preview first and then copies every field into batchAddCardData. An exception during
        /// the preview step is only logged, and the stored card stays as it was.
        /// </summary>
        private void JwButton_EditCard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleEditPromotionCard moduleEditPromotionCard = new ModuleEditPromotionCard();
                moduleEditPromotionCard.AccountId = new List<long>() { AccountId };
                moduleEditPromotionCard.SetValue(batchAddCardData);
                if (ShellWindow.PopupShowDialog("创意推广卡片", moduleEditPromotionCard, Window.GetWindow(this)))
                {
                    if (moduleEditPromotionCard.Result.Data == null)
                        return;
                    BatchPromotionCard.JwLable_CardTitle.Content = moduleEditPromotionCard.Result.Data.CardTitle;
                    // Only the first selling point goes into the preview; the whole list is stored
                    // below.
                    BatchPromotionCard.JwLable_CardSellingPoint.Content = moduleEditPromotionCard.Result.Data.CardSellingPoint.First();
                    BatchPromotionCard.JwTextBlock_CardAction.Text = moduleEditPromotionCard.Result.Data.CardAction;
                    BatchPromotionCard.Image.Source = ImageHelper.LoadImageFile(moduleEditPromotionCard.Result.Data.CarDImage);


                    batchAddCardData.CardAction = moduleEditPromotionCard.Result.Data.CardAction;
                    batchAddCardData.CardSellingPoint = moduleEditPromotionCard.Result.Data.CardSellingPoint;
                    batchAddCardData.CardTitle = moduleEditPromotionCard.Result.Data.CardTitle;
                    batchAddCardData.CardImageId = moduleEditPromotionCard.Result.Data.CardImageId;
                    batchAddCardData.CarDImage = moduleEditPromotionCard.Result.Data.CarDImage;
                    batchAddCardData.SmartOptimization = moduleEditPromotionCard.Result.Data.SmartOptimization;
                }
            }
            catch (Exception ex)
            {
                PrintLog.Default.Error("创意选择视频异常", ex);
            }
        }

        /// <summary>
        /// Image selector. The chosen items are classified by SetMaterialType and then appended;
        /// cancelling the dialog changes nothing.
        /// </summary>
        private void JwButton_AddImage_Click(object sender, RoutedEventArgs e)
        {
            var moduleSelect = new ModuleImageSelector();
            moduleSelect.SetAccounts(new List<long>() { AccountId });
            if (ShellWindow.PopupShowDialog("选择图片", moduleSelect, Window.GetWindow(this)))
            {
                List<ImageSelectorItem> datas = moduleSelect.Result.Data;
                SetValue(SetMaterialType(datas));
            }
        }

        /// <summary>
        /// Appends images after the existing materials. Ids continue from the current count, so
        /// with two items already present, three new images get Ids 3, 4 and 5. Each image gets an
        /// ImageSingle whose delete event goes to AddImgContrl_DeleteEvent. ShowCard is not called
        /// here, so adding images leaves CardBolck as it was.
        /// </summary>
        private void SetValue(List<ImageSelectorItem> datas)
        {
            int id = imageItems.Count;
            foreach (var item in datas)
            {
                var imageItem = new ImageItem()
                {
                    Id = id + 1,
                    Image1 = item.Image,
                    image1id = item.Id,
                    image1Name = item.ImageName,
                    _style = item.ImageType
                };
                imageItems.Add(imageItem);
                id++;
                WrapPanelImageCount = id;
                var addImgContrl = new ImageSingle(new List<long>() { AccountId }, imageItem);
                addImgContrl.DeleteEvent += AddImgContrl_DeleteEvent;
                WrapPanel_Images.Children.Add(addImgContrl);
            }
        }
        /// <summary>
        /// Video selector. It follows the same flow as images, with the video overload of
        /// SetMaterialType choosing an orientation.
        /// </summary>
        private void JwButton_AddVideo_Click(object sender, RoutedEventArgs e)
        {
            var moduleSelect = new ModuleVideoSelector();
            moduleSelect.SetAccounts(new List<long>() { AccountId });
            if (ShellWindow.PopupShowDialog("选择视频", moduleSelect, Window.GetWindow(this)))
            {
                List<VideoSelectorItem> datas = moduleSelect.Result.Data;
                SetValue(SetMaterialType(datas), false);

            }
        }

        /// <summary>
        /// Appends videos the same way as the image overload, but also records the video id, the
        /// uri and the thumbnail. The cover id goes into image1id, and Image2 holds the thumbnail
        /// path that GetValue uploads as the cover.
        /// </summary>
        private void SetValue(List<VideoSelectorItem> datas, bool b = false)
        {
            int id = imageItems.Count;
            foreach (var item in datas)
            {
                var imageItem = new ImageItem()
                {
                    Id = id + 1,
                    Image1 = item.Image,
                    image1id = item.ImageId,
                    image1Name = item.VideoName,
                    Image2 = item.ThumbnailImagePath,
                    image2Name = item.VideoName,
                    VideoUri = item.VideoUri,
                    videoid = item.Id,
                    _style = item.ImageType
                };
                imageItems.Add(imageItem);
                id++;
                WrapPanelImageCount = id;
                var imagevideo = new ImageVideoNew(new List<long>() { AccountId }, imageItem);
                imagevideo.DeleteEvent += AddImgContrl_DeleteEvent;
                WrapPanel_Images.Children.Add(imagevideo);
                // Runs once per added video and re-scans all children to decide CardBolck
                // visibility.
                ShowCard();
            }
            // With goal 0, the card area and its button are revealed after any confirmed video
            // selection, even one that added nothing.
            if (_MarketingGoal == 0)
            {
                Batch_PromotionCard.Visibility = Visibility.Visible;
                JwButton_Card.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Inserts the chosen word as {Name} at the caret. A selection is not replaced; the token
        /// goes in at its start. GetDynamicWords later finds these braces in each title line.
        /// </summary>
        private void JwButton_Promotion_Click(object sender, RoutedEventArgs e)
        {
            BatchDynamicWords batchDynamicWords = new BatchDynamicWords();
            batchDynamicWords.SetItemsSource(_DynamicWordsList);
            if (ShellWindow.PopupShowDialog("插入动态词", batchDynamicWords, Window.GetWindow(this)))
            {
                ToolsCreativeWordInfo data = batchDynamicWords.Result.Data;
                string str = "{" + batchDynamicWords.Result.Data.Name + "}";
                this.JwTextBoxRich_Text.Text = this.JwTextBoxRich_Text.Text.Insert(this.JwTextBoxRich_Text.SelectionStart, str);
            }
        }

        /// <summary>
        /// Selecting handler for the idea-type group. It always returns true, so the change goes
        /// ahead. Key 1 shows JwTextBlock_Tag, any other key hides it, and CardBolck is collapsed
        /// either way. In edit mode the materials stay. Otherwise the materials, the card, its
        /// preview and the title text are all reset, and in both cases the checkbox is checked
        /// again.
        /// </summary>
        private bool IdeaType_Changes(List<KeyValueItem> oldItems, List<KeyValueItem> newItems)
        {
            if (IsEdit == true)
            {
                if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
                {
                    CardBolck.Visibility = Visibility.Collapsed;
                    JwTextBlock_Tag.Visibility = Visibility.Visible;
                }
                else
                {
                    CardBolck.Visibility = Visibility.Collapsed;
                    JwTextBlock_Tag.Visibility = Visibility.Collapsed;
                }
                this.JwCheckBox_DerivePosterCid.IsChecked = true;
                return true;
            }
            if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
            {
                CardBolck.Visibility = Visibility.Collapsed;
                JwTextBlock_Tag.Visibility = Visibility.Visible;
            }
            else
            {
                CardBolck.Visibility = Visibility.Collapsed;
                JwTextBlock_Tag.Visibility = Visibility.Collapsed;
            }
            // imageItems and the children are reset together so they stay parallel, and the next
            // added material starts again at Id 1.
            imageItems = new List<ImageItem>();
            batchAddCardData = new BatchAddCardData();
            this.WrapPanel_Images.Children.Clear();
            BatchPromotionCard.Clear();
            this.JwCheckBox_DerivePosterCid.IsChecked = true;
            this.JwTextBoxRich_Text.Text = null;
            return true;
        }

        /// <summary>
        /// Clearing the text is enough to drop the industry, because GetValue ignores IndustryItem
        /// while JwTextBox_IdeaType is empty.
        /// </summary>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            this.JwTextBox_IdeaType.Text = "";
        }

        /// <summary>
        /// Industry dialog. A confirmed result with no data keeps the previous choice.
        /// </summary>
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            ThirdIndustryId thirdIndustryId = new ThirdIndustryId(this.AccountId);
            if (ShellWindow.PopupShowDialog("行业类目", thirdIndustryId, Window.GetWindow(this)))
            {
                if (thirdIndustryId.Result.Data == null)
                    return;
                this.IndustryItem = thirdIndustryId.Result.Data;
                this.JwTextBox_IdeaType.Text = thirdIndustryId.Result.Data.IndustryDesc;
            }
        }
        /// <summary>
        /// Shared result object. GetValue calls Fail or Success on it and returns what those calls
        /// return.
        /// </summary>
        public Result<PlanIdeaInfo> Result { get; private set; } = new Result<PlanIdeaInfo>();
        /// <summary>
        /// Builds IdeaItem in stages. First the title lines are parsed and validated, then the
        /// industry and keywords are read. Then comes either the NORMAL branch (key 1), which makes
        /// one CreativeList entry per material paired with the title at the same position, or the
        /// VAST branch, which sends all materials and all titles as separate lists. Any validation
        /// failure returns early and leaves IdeaItem partly updated. Ids that are resolved or
        /// uploaded are written back into imageItems, so later calls start from them.
        /// </summary>
        public Result<PlanIdeaInfo> GetValue()
        {
            int imgCount = 0;
            List<TitleList> titleLists = new List<TitleList>();
            int ideaType = JwGroupBox_IdeaType.GetSelectedKey<int>();
            // itemsImage refers to the same list as imageItems, so the id changes below land in
            // the stored materials.
            List<ImageItem> itemsImage = imageItems;
            imgCount = itemsImage.Count;
            // GetLinesText(true) supplies the title lines. Null or empty text leaves titleLists
            // empty.
            var text = JwTextBoxRich_Text.GetLinesText(true);
            if (text != null && text.Count > 0)
            {
                for (int i = 0; i < text.Count; i++)
                {
                    TitleList title = new TitleList();
                    List<DynamicWords> dynamicWords = new List<DynamicWords>();
                    var item = text[i];
                    // Length is counted in bytes under Encoding.Default after ReplaceSpecialChar,
                    // not in characters. A 9-byte line fails and a 10-byte line passes, and the
                    // failure message names the line by its 1-based number.
                    int count = Encoding.Default.GetByteCount(item.ReplaceSpecialChar());
                    if (count < 10 || count > 110)
                    {
                        return Result.Fail("第" + (i + 1).ToString() + "行标题字数必须在10-110之间");
                    }
                    // Braced tokens are counted before they are matched, so a third token fails
                    // the line even if it names no known word.
                    var dynamicWord = GetDynamicWords(item);
                    if (dynamicWord != null && dynamicWord.Count > 0)
                    {
                        if (dynamicWord.Count > 2)
                        {
                            return Result.Fail("第" + (i + 1).ToString() + "行最多含有2个动态词，请修改");
                        }

                        // The outer loop runs over the account's words, so matched ids follow the
                        // order of _DynamicWordsList. Each token occurrence that matches adds one
                        // entry, and tokens with no matching name are dropped without an error.
                        // Example: the title a{x}b{y} with the list [y, x] gives the id for y
                        // first and then the id for x.
                        foreach (var item5 in _DynamicWordsList)
                        {
                            foreach (var item6 in dynamicWord)
                            {
                                if (item6 == item5.Name)
                                {
                                    dynamicWords.Add(new DynamicWords
                                    {
                                        WordId = item5.CreativeWordId,
                                        DictName = item5.Name,
                                        DefaultWord = item5.DefaultWord
                                    });
                                }
                            }
                        }
                    }
                    // The original line, braces included, is kept as the title text.
                    titleLists.Add(new TitleList { title = item, creativeWordIds = dynamicWords });
                }
            }
            // Zero ids become null, so only the chosen levels are sent. An empty text box sends
            // all three as null.
            if (IndustryItem != null && !string.IsNullOrEmpty(JwTextBox_IdeaType.Text))
            {
                IdeaItem.FirstIndustryId = IndustryItem.FirstIndustryId == 0 ? null : IndustryItem.FirstIndustryId;
                IdeaItem.SecondIndustryId = IndustryItem.SecondIndustryId == 0 ? null : IndustryItem.SecondIndustryId;
                IdeaItem.ThirdIndustryId = IndustryItem.ThirdIndustryId == 0 ? null : IndustryItem.ThirdIndustryId;
            }
            else
            {
                IdeaItem.FirstIndustryId = null;
                IdeaItem.SecondIndustryId = null;
                IdeaItem.ThirdIndustryId = null;
            }
            // Errors from the tag input stop GetValue only when it returned no keywords, did not
            // succeed, and has a non-empty first message.
            var keyword = this.CustomInput_IdeaTag.GetValue();
            if (keyword.Fails != null && keyword.Fails.Length > 0)
            {
                if (keyword.Data == null || keyword.Data.Count == 0)
                {
                    if (keyword.State != ResultState.Success && !string.IsNullOrEmpty(keyword.Fails[0].Message))
                        return Result.Fail(keyword.Fails[0].Message);
                }
            }
            if (keyword != null && keyword.Data.Count > 0)
            {
                IdeaItem.AdKeywords = keyword.Data.ToArray();
            }
            else
            {
                IdeaItem.AdKeywords = null;
            }
            // AdKeyword takes priority over the tag input, so in edit mode the stored keywords are
            // sent even though the tag group is hidden.
            if (AdKeyword != null && AdKeyword.Length > 0)
            {
                IdeaItem.AdKeywords = AdKeyword;
            }

            if (this.JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
            {
                if (_MarketingGoal == 0)
                {
                    // Goal 0 with action 0 and scene 0 allows 1 to 7 materials and checks the mix
                    // of orientations against the checkbox.
                    if (_ExternalAction == 0 && _MarketingScene == 0)
                    {
                        if (imgCount > 7 || imgCount <= 0)
                        {
                            return Result.Fail("选择素材不能大于7个");
                        }
                        // A hidden checkbox counts as unchecked. Unchecked requires at least one
                        // horizon9_16, one vertical16_9 and one square1_1 item. Checked requires
                        // at least one item of either video style.
                        if (this.JwCheckBox_DerivePosterCid.IsChecked == false ||
                            this.JwCheckBox_DerivePosterCid.Visibility == Visibility.Collapsed)
                        {
                            _DerivePosterCid = 0;
                            var horizonImgList = itemsImage.FindAll(p => p._style == EMaterialType1.horizon9_16);
                            var verticaImgList = itemsImage.FindAll(p => p._style == EMaterialType1.vertical16_9);
                            var square1_1ImgList = itemsImage.FindAll(p => p._style == EMaterialType1.square1_1);
                            if (horizonImgList.Count <= 0 || verticaImgList.Count <= 0 || square1_1ImgList.Count <= 0)
                            {
                                return Result.Fail(@"当前推广状态为关闭「允许读取落地页视频素材生成创意」，需要同时包含各比例素材(16:9，9:16，1:1）素材");
                            }

                        }
                        else
                        {
                            _DerivePosterCid = 1;
                            var imageListAfter = itemsImage.FindAll(p => p._style == EMaterialType1.horizon9_16 || p._style == EMaterialType1.vertical16_9);
                            if (imageListAfter.Count <= 0)
                            {
                                return this.Result.Fail(@"当前推广状态为开，需要同时包含：竖版(9:16)和横版素材(16:9),也可以直接开启「允许读取落地页视频素材生成创意」");
                            }
                        }

                    }
                    else
                    {
                        // Other goal-0 combinations allow 1 to 10 materials and have no
                        // orientation rule.
                        if (imgCount > 10 || imgCount <= 0)
                            return Result.Fail("传统页创意选择素材不能大于10个");
                    }
                    // CreativeAutoGenerate is written only for the combination that computed
                    // _DerivePosterCid; other combinations keep whatever IdeaItem already held.
                    if (_ExternalAction == 0 && _MarketingScene == 0)
                    {
                        IdeaItem.CreativeAutoGenerate = _DerivePosterCid;
                    }

                }
                else
                {
                    // A non-zero goal only caps the count at 10. Zero materials pass and produce
                    // an empty CreativeList.
                    if (imgCount > 10)
                    {
                        return Result.Fail("原生页创意选择素材不能大于10个");
                    }

                }
                IdeaItem.CreativeMaterialMode = ECreativeMaterialModel.NORMAL;
                // A new list on each call, so repeated GetValue calls do not accumulate creatives.
                IdeaItem.CreativeList = new List<CreativeList>();
                // For each position 1..imgCount, the inner scan finds the item with that Id. This
                // depends on the Ids being exactly 1..Count, which the add, delete and filter
                // paths maintain. Each position scans the whole list, so n materials take n²
                // comparisons.
                for (int i = 1; i < imgCount + 1; i++)
                {
                    foreach (var item1 in itemsImage)
                    {
                        string videoId = string.Empty;
                        string coverId = string.Empty;
                        CreativeList ideaItemListImage = new CreativeList();
                        if (item1.Id == i)
                        {
                            ideaItemListImage.ImageMode = item1._style;
                            // Video styles need both a video id and a cover id; every other style
                            // takes the image path below.
                            if (item1._style == EMaterialType1.vertical16_9 || item1._style == EMaterialType1.horizon9_16)//视频
                            {
                                // With no stored video id, the id is taken from the uri, then from
                                // smart crop, then from uploading the file. Each step runs only if
                                // the one before it returned nothing.
                                if (string.IsNullOrEmpty(item1.videoid))
                                {
                                    videoId = BIdea.GetVideoId(item1.VideoUri.Uri);
                                    if (string.IsNullOrEmpty(videoId))
                                    {
                                        videoId = Prilarix.QianChuan.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item1.VideoUri.AccountId.ToLong(), AccountId, item1.videoid, null, item1.VideoUri.Uri).VideoId;
                                    }
                                    if (string.IsNullOrEmpty(videoId))
                                    {
                                        videoId = Feed.UploadVideo(AccountId, item1.VideoUri.Uri, "").Data.Id;
                                    }
                                }
                                else
                                {
                                    // The stored id is replaced by the lookup result only when the
                                    // account's video list returns exactly one match.
                                    var gerVideo = QuaveNor.Feed.Qianchuan.File.VideoListByVideoId(AccountId, new List<string>() { item1.videoid });
                                    if (gerVideo.Status == QuaveNor.EStatus.Success && gerVideo.Datas.Length == 1)
                                    {
                                        videoId = gerVideo.Datas.First().Id;
                                    }
                                    else
                                    {
                                        // Without a confirmed match, the stored id is kept if the
                                        // video belongs to this account. Otherwise paths marked
                                        // CropVideo are re-cropped, or anything else is uploaded.
                                        if (item1.VideoUri != null && item1.VideoUri.AccountId != null && item1.VideoUri.AccountId == AccountId)
                                        {
                                            videoId = item1.videoid;
                                        }
                                        else if (item1.VideoUri != null && item1.VideoUri.Uri.Contains("CropVideo"))
                                        {
                                            if (item1.VideoUri != null)
                                            {
                                                // Crop is tried twice. If both attempts return no
                                                // id, only a log entry is written and the creative
                                                // goes on with an empty VideoId.
                                                videoId = Prilarix.QianChuan.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item1.VideoUri.AccountId.ToLong(), AccountId, item1.videoid, null, item1.VideoUri.Uri).VideoId;
                                                if (string.IsNullOrEmpty(videoId))
                                                {
                                                    videoId = Prilarix.QianChuan.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item1.VideoUri.AccountId.ToLong(), AccountId, item1.videoid, null, item1.VideoUri.Uri).VideoId;
                                                }
                                                if (string.IsNullOrEmpty(videoId))
                                                {
                                                    PrintLog.Default.Error("视频裁剪失败");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            videoId = QuaveNor.Feed.Qianchuan.File.UploadVideo(AccountId, item1.VideoUri.Uri, "").Data.Id;
                                        }

                                    }
                                }
                                // The cover is uploaded from Image2 in both branches. The first
                                // branch checks the status and leaves coverId empty on failure;
                                // the second reads the returned id directly.
                                if (string.IsNullOrEmpty(item1.image1id))
                                {
                                    var ups = QuaveNor.Feed.Qianchuan.File.UploadImage(AccountId, item1.Image2, item1.image2Name);
                                    if (ups.Status == QuaveNor.EStatus.Success)
                                    {
                                        coverId = ups.Data.Id;
                                    }
                                }
                                else
                                {
                                    coverId = QuaveNor.Feed.Qianchuan.File.UploadImage(AccountId, item1.Image2, item1.image2Name).Data.Id;
                                }

                                ideaItemListImage.VideoMaterial = new VideoMaterial
                                {
                                    VideoId = videoId,
                                    VideoCoverId = coverId
                                };
                            }
                            else
                            {
                                // Plain image: upload it when no id is stored. Otherwise confirm
                                // the id with a lookup, and upload again when the lookup does not
                                // return exactly one image. The result is written back to
                                // image1id.
                                if (string.IsNullOrEmpty(item1.image1id))
                                {
                                    var ups = Feed.UploadImage(AccountId, item1.Image1, item1.image1Name);
                                    if (ups.Status == QuaveNor.EStatus.Success)
                                    {
                                        item1.image1id = ups.Data.Id;
                                    }
                                }
                                else
                                {
                                    var getImgeItem = QuaveNor.Feed.Qianchuan.File.ImageListByImageId(AccountId, new List<string>() { item1.image1id });
                                    if (getImgeItem.Status == QuaveNor.EStatus.Success && getImgeItem.Datas.Length == 1)
                                    {
                                        item1.image1id = getImgeItem.Datas.First().Id;
                                    }
                                    else
                                    {
                                        item1.image1id = Feed.UploadImage(AccountId, item1.Image1, item1.image1Name).Data.Id;
                                    }
                                }
                                ideaItemListImage.ImageMaterial = new ImageMaterial
                                {
                                    ImageIds = new string[] { item1.image1id }
                                };
                            }
                            // The check runs for each matched item after that item's upload, so a
                            // title count that differs from the material count fails only after
                            // the first material has been uploaded.
                            if (titleLists.Count != imgCount)
                            {
                                return this.Result.Fail("素材和标题数量不一致，请检查");
                            }
                            // titleLists[i - 1] is the title line at the same 1-based position as
                            // material Id i. Dynamic words are attached only when some were
                            // matched.
                            if (titleLists[i - 1].creativeWordIds != null && titleLists[i - 1].creativeWordIds.Count > 0)
                            {
                                ideaItemListImage.TitleMaterial = new TitleMaterial
                                {
                                    Title = titleLists[i - 1].title,
                                    DynamicWords = titleLists[i - 1].creativeWordIds.ToArray()
                                };
                            }
                            else
                            {
                                ideaItemListImage.TitleMaterial = new TitleMaterial
                                {
                                    Title = titleLists[i - 1].title
                                };
                            }
                            // With goal 0, every video creative must carry a card that has a title
                            // and either a local image or an image id.
                            if (_MarketingGoal == 0)
                            {
                                if (ideaItemListImage.ImageMode == EMaterialType1.vertical16_9 || ideaItemListImage.ImageMode == EMaterialType1.horizon9_16)
                                {
                                    if (batchAddCardData == null || batchAddCardData.CardTitle == null || (batchAddCardData.CarDImage == null && batchAddCardData.CardImageId == null))
                                    {
                                        return this.Result.Fail("视频素材需要开启推广卡片");
                                    }
                                    else
                                    {
                                        // The card image id is stored in batchAddCardData after
                                        // its first upload, so the following videos and later
                                        // calls reuse it. A failed upload leaves ImageId empty.
                                        if (string.IsNullOrEmpty(batchAddCardData.CardImageId))
                                        {
                                            var upload = QuaveNor.Feed.Qianchuan.File.UploadImage(AccountId, batchAddCardData.CarDImage, "");
                                            if (upload.Status == QuaveNor.EStatus.Success)
                                            {
                                                batchAddCardData.CardImageId = upload.Data.Id;
                                            }
                                        }
                                        ideaItemListImage.PromotionCardMaterial = new PromotionCardMaterial()
                                        {
                                            Title = batchAddCardData.CardTitle,
                                            SellingPoints = batchAddCardData.CardSellingPoint?.ToArray(),
                                            ImageId = batchAddCardData.CardImageId,
                                            ActionButton = batchAddCardData.CardAction,
                                            ButtonSmartOptimization = batchAddCardData.SmartOptimization
                                        };
                                    }
                                }
                            }
                            // Creatives are added in Id order, which matches the title order.
                            this.IdeaItem.CreativeList.Add(ideaItemListImage);
                        }
                    }
                }
            }
            else
            {
                // VAST branch. Materials and titles are sent as independent lists, so their counts
                // do not have to match.
                IdeaItem.CreativeMaterialMode = ECreativeMaterialModel.VAST;
                var ideaItemList = new List<ProgrammaticCreativeMediaList>();
                var ideaItemListTitleC = new List<ProgrammaticCreativeTitleList>();
                // Allows 1 to 9 materials.
                if (imgCount > 9 || imgCount <= 0)
                {
                    return Result.Fail("程序化创意选择素材不能大于9个");

                }
                for (int i = 1; i < imgCount + 1; i++)
                {
                    foreach (var item1 in itemsImage)
                    {
                        string videoId1 = string.Empty;
                        ProgrammaticCreativeMediaList ideaItemListImageP = new ProgrammaticCreativeMediaList();
                        // ImageMode is set before the Id test, but only the matching item's object
                        // is added to the list.
                        ideaItemListImageP.ImageMode = item1._style;
                        if (item1.Id == i)
                        {
                            // Every item gets a fresh upload from Image2, or Image1 for plain
                            // images, and the result overwrites image1id. For videos this becomes
                            // VideoCoverId.
                            if (string.IsNullOrEmpty(item1.image1id))
                            {
                                var ups = QuaveNor.Feed.Qianchuan.File.UploadImage(AccountId, item1.Image2 ?? item1.Image1, item1.image2Name ?? item1.image1Name);
                                if (ups.Status == QuaveNor.EStatus.Success)
                                {
                                    item1.image1id = ups.Data.Id;
                                }
                            }
                            else
                            {
                                item1.image1id = QuaveNor.Feed.Qianchuan.File.UploadImage(AccountId, item1.Image2 ?? item1.Image1, item1.image2Name ?? item1.image1Name).Data.Id;
                            }
                            //视频需要传视频id
                            if (item1._style == EMaterialType1.vertical16_9 || item1._style == EMaterialType1.horizon9_16)
                            {
                                // An empty video id leads to a fresh upload. If the upload fails,
                                // videoId1 stays empty and the stored, empty videoid is sent.
                                if (string.IsNullOrEmpty(item1.videoid))
                                {
                                    var uploadVideo = QuaveNor.Feed.Qianchuan.File.UploadVideo(AccountId, item1.VideoUri.Uri, "");
                                    if (uploadVideo.Status == QuaveNor.EStatus.Success)
                                    {
                                        videoId1 = uploadVideo.Data.Id;
                                    }
                                }
                                else
                                {
                                    // A stored id is kept as it is when the uri's account matches.
                                    // Otherwise it is confirmed by a single-match lookup, re-made
                                    // by crop for CropVideo paths, or uploaded again from the uri.
                                    if (item1.VideoUri != null && item1.VideoUri.AccountId != null && item1.VideoUri.AccountId == AccountId)
                                    {
                                        videoId1 = item1.videoid;
                                    }
                                    else
                                    {
                                        var getVideo = QuaveNor.Feed.Qianchuan.File.VideoListByVideoId(AccountId, new List<string>() { item1.videoid });
                                        if (getVideo.Status == QuaveNor.EStatus.Success && getVideo.Datas.Length == 1)
                                        {
                                            videoId1 = getVideo.Datas.First().Id;
                                        }
                                        else if(item1.VideoUri.Uri.Contains("CropVideo"))
                                        {
                                            if (item1.VideoUri != null)
                                            {
                                                videoId1 = Prilarix.QianChuan.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item1.VideoUri.AccountId.ToLong(), AccountId, item1.videoid, null, item1.VideoUri.Uri).VideoId;
                                            }
                                            // A second crop attempt runs when the first returns no
                                            // id. If both fail, the earlier videoid stays in
                                            // place.
                                            if (string.IsNullOrEmpty(videoId1))
                                            {
                                                videoId1 = Prilarix.QianChuan.Client.Common.MaterialStyleHelper.SmartCropVideoNew(item1.VideoUri.AccountId.ToLong(), AccountId, item1.videoid, null, item1.VideoUri.Uri).VideoId;
                                            }
                                        }
                                        else
                                        {
                                            //前面生成失败按照源视频上传
                                            videoId1 = QuaveNor.Feed.Qianchuan.File.UploadVideo(AccountId, item1.VideoUri.Uri, "").Data.Id;
                                        }
                                    }
                                }
                                // Only a non-empty result replaces item1.videoid; otherwise the
                                // earlier value is sent.
                                if (!string.IsNullOrEmpty(videoId1))
                                {
                                    item1.videoid = videoId1;
                                }
                                ideaItemListImageP.VideoId = item1.videoid;
                                ideaItemListImageP.VideoCoverId = item1.image1id;
                            }
                            else
                            {
                                ideaItemListImageP.ImageIds = new string[] { item1.image1id };
                            }
                            ideaItemList.Add(ideaItemListImageP);
                        }
                    }
                }
                // Each title line becomes one programmatic title with its matched dynamic words,
                // if any.
                foreach (var item5 in titleLists)
                {
                    ProgrammaticCreativeTitleList ideaItemListTitleCs = new ProgrammaticCreativeTitleList();
                    ideaItemListTitleCs.Title = item5.title;
                    ideaItemListTitleCs.DynamicWords = item5.creativeWordIds?.ToArray();
                    ideaItemListTitleC.Add(ideaItemListTitleCs);
                }
                IdeaItem.ProgrammaticCreativeTitleList = ideaItemListTitleC?.ToArray();
                // VAST uses one card for the whole creative. It is required when the goal is 0 and
                // any media item has a video style, and its image id is stored in the same way as
                // in NORMAL mode.
                if (_MarketingGoal == 0)
                {
                    if (ideaItemList.FindAll(p => p.ImageMode == EMaterialType1.vertical16_9 || p.ImageMode == EMaterialType1.horizon9_16).Count > 0)
                    {
                        if (batchAddCardData == null || batchAddCardData.CardTitle == null || (batchAddCardData.CarDImage == null && batchAddCardData.CardImageId == null))
                        {
                            return this.Result.Fail("视频素材需要开启推广卡片");
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(batchAddCardData.CardImageId))
                            {
                                var upload = QuaveNor.Feed.Qianchuan.File.UploadImage(AccountId, batchAddCardData.CarDImage, "");
                                if (upload.Status == QuaveNor.EStatus.Success)
                                {
                                    batchAddCardData.CardImageId = upload.Data.Id;
                                }
                            }
                            IdeaItem.ProgrammaticCreativeCard = new ProgrammaticCreativeCard()
                            {
                                PromotionCardActionButton = batchAddCardData.CardAction,
                                PromotionCardTitle = batchAddCardData.CardTitle,
                                PromotionCardSellingPoints = batchAddCardData.CardSellingPoint?.ToArray(),
                                PromotionCardImageId = batchAddCardData.CardImageId,
                                PromotionCardButtonSmartOptimization = batchAddCardData.SmartOptimization
                            };
                        }
                    }
                }
                IdeaItem.ProgrammaticCreativeMediaList = ideaItemList?.ToArray();

                // As in NORMAL mode, a hidden checkbox counts as unchecked. Here, though, the
                // value is written for every goal-0 plan, whatever the action and scene.
                if (_MarketingGoal == 0)
                {
                    if (this.JwCheckBox_DerivePosterCid.IsChecked == false ||
                    this.JwCheckBox_DerivePosterCid.Visibility == Visibility.Collapsed)
                    {
                        _DerivePosterCid = 0;
                    }
                    else
                    {
                        _DerivePosterCid = 1;
                    }
                    IdeaItem.CreativeAutoGenerate = _DerivePosterCid;
                }
            }

            // Applies to both modes.
            this.IdeaItem.IsHomepageHide = this.JwCheckBox_IsHomepageHide.GetSelectedKey<int>();
            // In scene 1 the checkbox feeds DynamicCreative, and CreativeAutoGenerate is cleared,
            // overriding any value set above. In other scenes DynamicCreative is cleared.
            if (_MarketingScene == 1)
            {
                IdeaItem.CreativeAutoGenerate = null;
                IdeaItem.DynamicCreative = JwCheckBox_DerivePosterCid.IsChecked == false ? 0 : 1;
            }
            else
            {
                IdeaItem.DynamicCreative = null;
            }
            return this.Result.Success(this.IdeaItem);
        }
        /// <summary>
        /// The override returns GetValue's result, so the filter sees the same failures and data.
        /// </summary>
        public override IResult ResultFilter() => this.GetValue();

        /// <summary>
        /// Loads a saved plan for editing. IsEdit is set first so that, if IdeaType_Changes runs
        /// for the selection change below, it keeps the material. The group is disabled, so the
        /// mode cannot change while editing. Each creative is rebuilt through the same SetValue
        /// overloads as new picks, so the items get Ids 1..n in stored order. Titles are joined one
        /// per line in that order, so GetValue pairs them in the same way.
        /// </summary>
        public void SetValue(PlanIdeaInfo data)
        {
            this.IsEdit = true;
            this.IdeaItem = data;
            this.JwGroupBox_IdeaType.IsEnabled = false;
            if (data.CreativeMaterialMode == ECreativeMaterialModel.NORMAL)
            {
                this.JwGroupBox_IdeaType.SetSelectedByKey(1);
                StringBuilder stringBuilder = new StringBuilder();
                // Only creatives with image or video material add a title line, which keeps lines
                // and materials aligned.
                foreach (CreativeList creative in data.CreativeList)
                {
                    if (creative.ImageMaterial != null || creative.VideoMaterial != null)
                    {
                        if (creative.ImageMode != EMaterialType1.vertical16_9 && creative.ImageMode != EMaterialType1.horizon9_16 && creative.ImageMaterial != null)
                        {
                            ImageSelectorItem datas = new ImageSelectorItem();
                            datas.Id = creative.ImageMaterial.ImageId;
                            datas.ImageType = creative.ImageMode;
                            // Looks up the image locally. When it is unknown or its file is
                            // missing, DownloadImage is called and the lookup is repeated. If the
                            // image is still unknown, the item is added without a file path.
                            var getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.ImageMaterial.ImageIds.FirstOrDefault() });
                            if (getImgeItem.Datas.Length == 0 || (getImgeItem.Datas.Length == 1 && !System.IO.File.Exists(getImgeItem.Datas[0].FullFile)))
                            {
                                var upload = Feed.DownloadImage(AccountId, creative.ImageMaterial.ImageIds.FirstOrDefault());
                                getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.ImageMaterial.ImageIds.FirstOrDefault() });
                            }
                            if (getImgeItem.Datas.Length > 0)
                            {
                                datas.ImageName = getImgeItem.Datas.FirstOrDefault().FileName;
                                datas.Image = getImgeItem.Datas.FirstOrDefault().FullFile;
                            }
                            SetValue(new List<ImageSelectorItem>() { datas });
                        }

                        // Video creatives reuse the local cover file for Image, the thumbnail and
                        // the uri. Id and ImageId keep the stored video and cover ids.
                        if (creative.ImageMode == EMaterialType1.vertical16_9 || creative.ImageMode == EMaterialType1.horizon9_16)
                        {
                            if (creative.VideoMaterial != null)
                            {
                                VideoSelectorItem datas = new VideoSelectorItem();
                                datas.Id = creative.VideoMaterial.VideoId;
                                datas.ImageId = creative.VideoMaterial.VideoCoverId;
                                datas.ImageType = creative.ImageMode;
                                var getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.VideoMaterial.VideoCoverId });
                                if (getImgeItem.Datas.Length == 0 || (getImgeItem.Datas.Length == 1 && !System.IO.File.Exists(getImgeItem.Datas[0].FullFile)))
                                {
                                    var upload = Feed.DownloadImage(AccountId, creative.VideoMaterial.VideoCoverId);
                                    getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.VideoMaterial.VideoCoverId });
                                }
                                // As in the image path, a cover still unknown after the download
                                // leaves the item without file paths.
                                if (getImgeItem.Datas.Length > 0)
                                {
                                    datas.Image = getImgeItem.Datas.FirstOrDefault().FullFile;
                                    datas.ThumbnailImagePath = getImgeItem.Datas.FirstOrDefault().FullFile;
                                    datas.VideoName = getImgeItem.Datas.FirstOrDefault().FileName;
                                    datas.VideoUri = new MyUriEx(Prilarix.Common.EPlatform.京东, AccountId, getImgeItem.Datas.FirstOrDefault().FullFile);
                                }
                                SetValue(new List<VideoSelectorItem>() { datas });
                            }
                        }
                        // Titles are appended in creative order, one per line.
                        stringBuilder.Append(creative.TitleMaterial.Title + "\r\n");
                        // Every creative with a card image overwrites batchAddCardData, so the
                        // last one wins and fills the single shared card.
                        if (creative.PromotionCardMaterial != null && creative.PromotionCardMaterial.ImageId != null)
                        {
                            batchAddCardData.SmartOptimization = creative.PromotionCardMaterial.ButtonSmartOptimization.Value;
                            batchAddCardData.CardAction = creative.PromotionCardMaterial.ActionButton;
                            batchAddCardData.CardImageId = creative.PromotionCardMaterial.ImageId;
                            batchAddCardData.CardSellingPoint = new List<string>();
                            batchAddCardData.CardSellingPoint = creative.PromotionCardMaterial.SellingPoints?.ToList();
                            batchAddCardData.CardTitle = creative.PromotionCardMaterial.Title;
                            // The card image is downloaded when the lookup finds nothing, then
                            // looked up again to get its local path.
                            var gerImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.PromotionCardMaterial.ImageId })?.Datas;
                            if (gerImgeItem == null || gerImgeItem.Length == 0)
                            {
                                var upload = Feed.DownloadImage(AccountId, creative.PromotionCardMaterial.ImageId);
                            }
                            var getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.PromotionCardMaterial.ImageId })?.Datas;
                            if (getImgeItem != null && getImgeItem.Length > 0)
                            {
                                batchAddCardData.CarDImage = getImgeItem.FirstOrDefault().FullFile;
                            }
                            BatchPromotionCard.SetValue(batchAddCardData);

                        }
                    }
                }
                this.JwTextBoxRich_Text.Text = stringBuilder.ToString();
            }
            else
            {
                // Any mode other than NORMAL is shown as key 2.
                this.JwGroupBox_IdeaType.SetSelectedByKey(2);
                foreach (ProgrammaticCreativeMediaList creative in data.ProgrammaticCreativeMediaList)
                {
                    if (creative.ImageMode != EMaterialType1.vertical16_9 && creative.ImageMode != EMaterialType1.horizon9_16)
                    {
                        ImageSelectorItem datas = new ImageSelectorItem();
                        datas.Id = creative.ImageIds.FirstOrDefault();
                        datas.ImageType = creative.ImageMode;
                        var getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.ImageIds.FirstOrDefault() });
                        if (getImgeItem.Datas.Length == 0 || (getImgeItem.Datas.Length == 1 && !System.IO.File.Exists(getImgeItem.Datas[0].FullFile)))
                        {
                            var upload = Feed.DownloadImage(AccountId, creative.ImageIds.FirstOrDefault());
                            getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.ImageIds.FirstOrDefault() });
                        }
                        if (getImgeItem.Datas.Length > 0)
                        {
                            datas.ImageName = getImgeItem.Datas.FirstOrDefault().FileName;
                            datas.Image = getImgeItem.Datas.FirstOrDefault().FullFile;
                        }
                        SetValue(new List<ImageSelectorItem>() { datas });
                    }
                    else
                    {
                        VideoSelectorItem datas = new VideoSelectorItem();
                        datas.Id = creative.VideoCoverId;
                        datas.ImageType = creative.ImageMode;
                        var getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.VideoCoverId });
                        if (getImgeItem.Datas.Length == 0 || (getImgeItem.Datas.Length == 1 && !System.IO.File.Exists(getImgeItem.Datas[0].FullFile)))
                        {
                            var upload = Feed.DownloadImage(AccountId, creative.VideoCoverId);
                            getImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { creative.VideoCoverId });
                        }

                        // Id first held the cover id for the lookup and now becomes the video id.
                        // ImageId is left unset, unlike the NORMAL path.
                        datas.Id = creative.VideoId;
                        if (getImgeItem.Datas.Length > 0)
                        {
                            datas.Image = getImgeItem.Datas.FirstOrDefault().FullFile;
                            datas.ThumbnailImagePath = getImgeItem.Datas.FirstOrDefault().FullFile;
                            datas.VideoName = getImgeItem.Datas.FirstOrDefault().FileName;
                            datas.VideoUri = new MyUriEx(Prilarix.Common.EPlatform.京东, AccountId, getImgeItem.Datas.FirstOrDefault().FullFile);
                        }
                        SetValue(new List<VideoSelectorItem>() { datas });

                    }

                }
                // All programmatic titles are written one per line; their number need not match
                // the media.
                StringBuilder stringBuilder = new StringBuilder();
                foreach (ProgrammaticCreativeTitleList ProgrammaticCreativeTitle in data.ProgrammaticCreativeTitleList)
                {
                    stringBuilder.Append(ProgrammaticCreativeTitle.Title + "\r\n");
                }
                this.JwTextBoxRich_Text.Text = stringBuilder.ToString();
                // The single plan-level card is restored when it has an image id. The image is
                // downloaded if no local record exists.
                if (data.ProgrammaticCreativeCard != null && data.ProgrammaticCreativeCard.PromotionCardImageId != null)
                {
                    batchAddCardData.SmartOptimization = data.ProgrammaticCreativeCard.PromotionCardButtonSmartOptimization.Value;
                    batchAddCardData.CardAction = data.ProgrammaticCreativeCard.PromotionCardActionButton;
                    batchAddCardData.CardImageId = data.ProgrammaticCreativeCard.PromotionCardImageId;
                    batchAddCardData.CardSellingPoint = new List<string>();
                    batchAddCardData.CardSellingPoint = data.ProgrammaticCreativeCard.PromotionCardSellingPoints?.ToList();
                    batchAddCardData.CardTitle = data.ProgrammaticCreativeCard.PromotionCardTitle;
                    var gerImgeItem = Feed.ImageListByImageId(AccountId, new List<string>() { data.ProgrammaticCreativeCard.PromotionCardImageId })?.Datas;
                    if (gerImgeItem == null || gerImgeItem.Length == 0)
                    {
                        var upload = QuaveNor.Feed.Qianchuan.File.DownloadImage(AccountId, data.ProgrammaticCreativeCard.PromotionCardImageId);
                    }
                    batchAddCardData.CarDImage = Feed.ImageListByImageId(AccountId, new List<string>() { data.ProgrammaticCreativeCard.PromotionCardImageId })?.Datas.FirstOrDefault()?.FullFile;
                    BatchPromotionCard.SetValue(batchAddCardData);
                }
            }
            // The checkbox shows CreativeAutoGenerate == 1 in scene 0 and DynamicCreative == 1 in
            // scene 1, matching how GetValue reads it back.
            if (this._MarketingScene == 0)
            {
                if (data.CreativeAutoGenerate == 1)
                {
                    this.JwCheckBox_DerivePosterCid.IsChecked = new bool?(true);
                }
                else
                {
                    this.JwCheckBox_DerivePosterCid.IsChecked = new bool?(false);
                }
            }
            else
            {
                if (data.DynamicCreative == 1)
                {
                    this.JwCheckBox_DerivePosterCid.IsChecked = new bool?(true);
                }
                else
                {
                    this.JwCheckBox_DerivePosterCid.IsChecked = new bool?(false);
                }
                this.JwCheckBox_DerivePosterCid.Content = "复合创意";
            }
            // Leaves the homepage selection untouched when the plan has no value.
            if (data.IsHomepageHide.HasValue)
                this.JwCheckBox_IsHomepageHide.SetSelectedByKey(new int?[]
                {
                  data.IsHomepageHide
                });
            // The industry cannot be cleared while editing.
            this.JwButton_Delete.Visibility = Visibility.Collapsed;
            // IndustryItem is rebuilt from the plan's ids, so GetValue sends them back as long as
            // the text box ends up with text.
            this.IndustryItem = new ThirdIndustryIdData();
            this.IndustryItem.ThirdIndustryId = data.ThirdIndustryId;
            this.IndustryItem.SecondIndustryId = data.SecondIndustryId;
            this.IndustryItem.FirstIndustryId = data.FirstIndustryId;
            if (this.IndustryItem != null)
            {
                List<KeyValueUnionItem> keyValueUnionItemList = null;
                // The name shown comes from the deepest non-zero level: third, then second, then
                // first. With all three unset, no lookup runs. If the text box stays empty,
                // GetValue then sends null ids.
                if (this.IndustryItem.ThirdIndustryId > 0)
                {
                    keyValueUnionItemList = DataCache.Value.GetIndustryKeyValueUnionName(this.AccountId, this.IndustryItem.ThirdIndustryId, 3);
                }
                else if (this.IndustryItem.SecondIndustryId > 0)
                {
                    keyValueUnionItemList = DataCache.Value.GetIndustryKeyValueUnionName(this.AccountId, this.IndustryItem.SecondIndustryId, 2);
                }
                else if (this.IndustryItem.FirstIndustryId > 0)
                {
                    keyValueUnionItemList = DataCache.Value.GetIndustryKeyValueUnionName(this.AccountId, this.IndustryItem.FirstIndustryId, 1);
                }
                if (keyValueUnionItemList != null && keyValueUnionItemList.Count > 0)
                    this.JwTextBox_IdeaType.Text = keyValueUnionItemList[0].Value;
            }
            // AdKeyword makes GetValue send the stored keywords. The tag input is filled as well,
            // and its group is hidden.
            this.AdKeyword = data.AdKeywords;
            IdeaTag customInput = this.CustomInput_IdeaTag;
            string[] adKeywords = data.AdKeywords;
            List<string> keywords = adKeywords != null ? adKeywords.ToList() : null;
            customInput.SetValue(keywords);
            this.JwGroupBox_IdeaTag.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Prepares the control for a new plan once AccountId and the marketing fields are set. It
        /// loads the dynamic words and adjusts visibility and labels. Goal 1 hides the card, image
        /// button and checkbox. Scene 1 hides the tag group and renames the two idea-type choices
        /// and the checkbox.
        /// </summary>
        public void SetValue()
        {
            this.SetAccount(this.AccountId);
            if (this._MarketingGoal == 1)
            {
                this.Batch_PromotionCard.Visibility = Visibility.Collapsed;
                this.JwButton_Card.Visibility = Visibility.Collapsed;
                JwButton_AddImage.Visibility = Visibility.Collapsed;
                JwCheckBox_DerivePosterCid.Visibility = Visibility.Collapsed;
            }
            else
                JwButton_AddImage.Visibility = Visibility.Visible;
            if (this._MarketingScene == 1)
            {
                this.JwGroupBox_IdeaTag.Visibility = Visibility.Collapsed;
                this.JwGroupBox_IdeaType.ItemsText = "传统页创意,程序化创意";
                this.JwCheckBox_DerivePosterCid.Content = "复合创意";

            }
            else
            {
                this.JwGroupBox_IdeaType.ItemsText = "单图/视频创意,组合创意";
                this.JwCheckBox_DerivePosterCid.Content = "允许读取落地页视频素材生成创意";
            }
        }
        private void AddImgContrl_DeleteEvent(IImageControl obj)
        {
            var item = obj as UserControl;
            WrapPanel_Images.Children.Remove(item);
            imageItems.Remove(obj.ImageItem);
            WrapPanelImageCount--;
            for (int i = 0; i < imageItems.Count; i++)
            {
                imageItems[i].Id = i + 1;
            }
            ShowCard();
        }
        /// <summary>
        /// 素材类型设置
        /// </summary>
        /// <param name="imageSelectorItems"></param>
        /// <returns></returns>
        public List<ImageSelectorItem> SetMaterialType(List<ImageSelectorItem> imageSelectorItems)
        {
            // Classifies images by shape. It changes and returns the same item objects, and null
            // or empty input gives an empty list.
            List<ImageSelectorItem> datas = new List<ImageSelectorItem>();
            if (imageSelectorItems == null || imageSelectorItems.Count <= 0)
                return datas;
            foreach (var item in imageSelectorItems)
            {
                // Portrait images become Ni. Landscape images are matched on Width / Height
                // rounded to two places: 1.52 gives vertical1_1 and 1.78 gives square1_1, so 1920
                // by 1080 (1.777…) becomes square1_1. Any other ratio, and square images, keep the
                // ImageType the selector supplied.
                if (item.Height > item.Width)
                {
                    item.ImageType = EMaterialType1.Ni;
                }
                if (item.Width > item.Height)
                {
                    if (Math.Round((item.Width / item.Height).Value, 2) == 1.52)
                    {
                        item.ImageType = EMaterialType1.vertical1_1;
                    }
                    else if (Math.Round((item.Width / item.Height).Value, 2) == 1.78)
                    {
                        item.ImageType = EMaterialType1.square1_1;
                    }
                }
                datas.Add(item);
            }
            return datas;
        }
        public List<VideoSelectorItem> SetMaterialType(List<VideoSelectorItem> imageSelectorItems)
        {
            // Videos only get an orientation. Taller than wide gives vertical16_9 and wider than
            // tall gives horizon9_16, so 1080 wide by 1920 high is vertical16_9. Square videos
            // keep the type the selector supplied.
            List<VideoSelectorItem> datas = new List<VideoSelectorItem>();
            if (imageSelectorItems == null || imageSelectorItems.Count <= 0)
                return datas;
            foreach (var item in imageSelectorItems)
            {
                if (item.Height > item.Width)
                {
                    item.ImageType = EMaterialType1.vertical16_9;
                }
                if (item.Height < item.Width)
                {
                    item.ImageType = EMaterialType1.horizon9_16;
                }
                datas.Add(item);
            }
            return datas;
        }

        /// <summary>
        /// Returns the text between each pair of braces using a lazy match, so {a}x{b} gives [a, b]
        /// and {} gives an empty name. A string without braces gives an empty list, and null is
        /// returned only after a logged exception, such as for null input.
        /// </summary>
        private List<string> GetDynamicWords(string a)
        {
            try
            {
                string str1 = "{.*?}";
                MatchCollection matchCollection = Regex.Matches(a, str1);
                List<string> list = new List<string>();
                if (matchCollection != null && matchCollection.Count > 0)
                {
                    foreach (Match match in matchCollection)
                    {
                        // Drops the first and last character, which are the braces.
                        string str2 = match.ToString().Substring(1, match.ToString().Length - 2);
                        list.Add(str2);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                PrintLog.Default.Error("获取当前文本中动态词异常", ex);
                return null;
            }
        }
        /// <summary>
        /// Shows CardBolck when any child is an ImageVideoNew whose style is Ni, horizon9_16 or
        /// vertical16_9. The loop stops at the first such child, and every other child sets the
        /// flag to false, so with no match or no children the block is hidden.
        /// </summary>
        public void ShowCard()
        {
            UIElementCollection wrarList = WrapPanel_Images.Children;
            if (wrarList.Count == 0 || wrarList == null)
            {
                CardIsShow = false;
            }
            else
            {
                foreach (var item in wrarList)
                {
                    var imageItem = item as ImageVideoNew;
                    if (imageItem != null)
                    {
                        if (imageItem.ImageItem._style == EMaterialType1.Ni || imageItem.ImageItem._style == EMaterialType1.horizon9_16 || imageItem.ImageItem._style == EMaterialType1.vertical16_9)
                        {
                            CardIsShow = true;
                            break;
                        }
                        else
                        {
                            CardIsShow = false;
                        }
                    }
                    else
                    {
                        CardIsShow = false;
                    }
                }
            }
            if (CardIsShow)
            {
                CardBolck.Visibility = Visibility.Visible;
            }
            else
            {
                CardBolck.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Loads the account's dynamic word list. SetValue() calls this, and the insert dialog and
        /// GetValue's word matching both read the list.
        /// </summary>
        public void SetAccount(long accountId)
        {
            this._DynamicWordsList = DataCache.Value.GetCreativeWordNameList(accountId);
        }
    }
}
