/*
 * Collects several creatives that share one title, word ids, style and abstract but each carry
 * their own media, and returns them as a list of ModuleIdeaContentValue. Picked images and videos
 * are kept per style in ImagesList as ImageItem entries and shown as tiles in WrapPanel_Images.
 * Switching style clears the tiles and rebuilds them from that style's entries, and deleting a
 * tile removes its entry and renumbers the rest. Callers add accounts and call SetIdeaStyle after
 * setting _IsSearch, UnionVideoType and IsShowComponent. GetValue then turns each entry into one
 * value and validates it.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using WordList = global::QuaveNor.Model.WordList;
using TextAbstractInfo = global::QuaveNor.Model.TextAbstractInfo;
using StructAbstractInfo = global::QuaveNor.Model.MStructabstractinfo;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using ImageThree = Prilarix.TouTiao.Client.Controls.ImageGroup;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// ModuleIdeaContentNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaContentNew : UserControlPopup, IResultFilter<List<ModuleIdeaContentValue>>
    {
        /// <summary>
        /// Accounts added by SetAccount. Entry 0 is used for component queries, and the whole list
        /// is passed to the selectors and tiles.
        /// </summary>
        List<long> AccountIds = new List<long>();
        /// <summary>
        /// Output list reused across calls. GetValue clears it first and refills it with one value
        /// per media entry.
        /// </summary>
        List<ModuleIdeaContentValue> DataResult = new List<ModuleIdeaContentValue>();
        /// <summary>
        /// Holds what every output item shares: ImageMode from the style box, the cleaned title,
        /// the word ids and the chosen component id.
        /// </summary>
        ModuleIdeaContentValue ModuleContentValue = new ModuleIdeaContentValue();
        /// <summary>
        /// Delivery settings set through SetIdeaStyle. In 图文 mode, GetValue skips the title length,
        /// abstract and component requirements.
        /// </summary>
        ModelIdeaStyle IdeaStyle = new ModelIdeaStyle();

        /// <summary>
        /// Media per style; each ImageItem becomes one creative in GetValue. Entries stay when the
        /// style changes, so returning to a style brings its tiles back.
        /// </summary>
        Dictionary<EMaterialType1, List<ImageItem>> ImagesList = new Dictionary<EMaterialType1, List<ImageItem>>();
        /// <summary>
        /// 选择是否是视频行业
        /// </summary>
        public bool IsShowComponent { get; set; } = true;

        /// <summary>
        /// Creative words for the first account. StringWordList maps （name） markers to word ids
        /// through the Tag and Key of these items.
        /// </summary>
        private List<KeyValueItem> Words = new List<KeyValueItem>();
        /// <summary>
        /// Search mode flag, read by RefreshStyleText, SetIdeaStyle and style selection. Set it
        /// before SetIdeaStyle so the layout follows it.
        /// </summary>
        public bool _IsSearch = false;

        /// <summary>
        /// Abstract validation error left by ConvertAbstractMaterials for GetValue to report.
        /// </summary>
        public string _Message = null;

        /// <summary>
        /// Components chosen in the popup; GetValue copies the first one's id onto video items.
        /// </summary>
        private List<ModelIdeaComponent> ModelComponents = new List<ModelIdeaComponent>();
        /// <summary>
        /// A value of 1 hides the component panel and, for 视频, skips the component check. Null or 0
        /// lets the panel show.
        /// </summary>
        public int? UnionVideoType = null;
        public ModuleIdeaContentNew()
        {
            InitializeComponent();

            InitControls();
        }
        /// <summary>
        /// Starting layout: the style box stays hidden until SetAccount, and derive-poster is shown
        /// until a style changes it.
        /// </summary>
        private void InitControls()
        {
            JwGroupBox_Style.Visibility = Visibility.Collapsed;
            StackPanel_DerivePosterCid.Visibility = Visibility.Visible;
            JwButton_SelectImage.Click += this.JwButton_SelectImage_Click;
            JwGroupBox_Style.Selected += this.JwGroupBox_Style_Selected;
            JwButton_PromotionComonentSelect.Click += this.JwButton_PromotionComonentSelect_Click;

            JwGroupBox_AbstractMaterials.SelectionChanged += this.JwGroupBox_AbstractMaterials_SelectionChanged;
            JwButton_More.Click += this.JwButton_More_Click;
        }
        /// <summary>
        /// Opens a single-choice popup over Words and inserts the chosen Tag, wrapped in full-width
        /// （ and ）, at the caret. StringWordList recognises words by these same brackets, so the
        /// two must change together.
        /// </summary>
        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox moduleSelectBox = new ModuleSelectBox() { Width = 360, Height = 400 };
            moduleSelectBox.SelectBox.Title = "创意词包";
            moduleSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.式样二;
            moduleSelectBox.SelectBox.ShowCount = true;
            moduleSelectBox.SelectBox.ShowSearch = true;
            moduleSelectBox.SelectBox.SelectionMode = SelectionMode.Single;

            moduleSelectBox.SetItemsSource(this.Words, true);

            if (ShellWindow.PopupShowDialog("文案词句", moduleSelectBox, Window.GetWindow(this)))
            {
                var selected = moduleSelectBox.Result.Data;
                if (selected != null && selected.Count > 0)
                {
                    if (!string.IsNullOrEmpty(selected[0].Tag?.ToString()))
                    {
                        string str = "（" + selected[0].Tag?.ToString() + "）";
                        // For example, Tag X with the caret at 1 in 'ab' gives 'a（X）b'; selected
                        // text is kept.
                        this.JwTextBox_AbstractText.Text = this.JwTextBox_AbstractText.Text.Insert(this.JwTextBox_AbstractText.SelectionStart, str);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the style box text from the creative material mode, delivery type,
        /// UnionVideoType and the search flag. Modes other than null and 图文 leave the text
        /// unchanged.
        /// </summary>
        private void RefreshStyleText()
        {
            if (this.IdeaStyle._CreativeMaterialMode == null)
            {
                // SmartInventory equal to 1 decides the text before the inventory list or the
                // scene is consulted.
                if (this.IdeaStyle._DeliveryType.SmartInventory == 1)
                {
                    this.JwGroupBox_Style.ItemsText = "图片3:2与视频16:9";
                }
                else if ((IdeaStyle._DeliveryType.InventoryType != null) && (IdeaStyle._DeliveryType.InventoryType.Count > 0))
                {
                    // Later inventories overwrite earlier ones, so the last inventory that sets a
                    // text wins; an inventory outside the listed values sets nothing.
                    foreach (EInventoryType inventoryType in this.IdeaStyle._DeliveryType.InventoryType)
                    {
                        if (inventoryType == EInventoryType.智能)
                        {
                            this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频横版16:9";
                        }
                        else
                        {
                            switch (inventoryType)
                            {
                                case EInventoryType.穿山甲联盟:
                                case EInventoryType.PC站内:
                                case EInventoryType.PC站外:
                                    this.JwGroupBox_Style.ItemsText = "图片3:2与视频16:9";
                                    break;

                                default:
                                    {
                                        if (inventoryType == EInventoryType.应用商店)
                                        {
                                            // For 应用商店 the text follows UnionVideoType: 1 picks
                                            // horizontal video, 2 picks vertical video, and any
                                            // other value, null included, picks the default.
                                            if (this.UnionVideoType == 1)
                                            {
                                                this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频横版16:9";
                                            }
                                            if (this.UnionVideoType == 2)
                                            {
                                                this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频竖版9:16";
                                            }
                                            if ((this.UnionVideoType != 1) && (this.UnionVideoType != 2))
                                            {
                                                this.JwGroupBox_Style.ItemsText = "图片3:2与视频16:9";
                                            }
                                        }
                                        break;
                                    }
                            }

                        }
                    }
                }
                else if ((IdeaStyle._DeliveryType.SceneInventory == ESceneInventory.标准视频) || (IdeaStyle._DeliveryType.SceneInventory == ESceneInventory.开屏))
                {
                    // The scene is used only when SmartInventory is not 1 and the inventory list
                    // is null or empty.
                    this.JwGroupBox_Style.ItemsText = "图片3:2与视频16:9";
                }
                else if (IdeaStyle._DeliveryType.SceneInventory == ESceneInventory.视频插片)
                {
                    this.JwGroupBox_Style.ItemsText = "图片与视频9:16";
                }
                // Search mode overrides the text chosen above, hides derive-poster and shows the
                // abstract box.
                if (this._IsSearch)
                {
                    this.JwGroupBox_Style.ItemsText = "自定义行业";
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    JwGroupBox_AbstractMaterials.Visibility = Visibility.Visible;
                }
            }
            else if (this.IdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文)
            {
                // 图文 mode follows the same structure with its own texts.
                if (this.IdeaStyle._DeliveryType.SmartInventory == 1)
                {
                    this.JwGroupBox_Style.ItemsText = "单图，单图+评论，多图以及视频";
                }
                else if ((IdeaStyle._DeliveryType.InventoryType != null) && (IdeaStyle._DeliveryType.InventoryType.Count > 0))
                {
                    foreach (EInventoryType inventoryType in this.IdeaStyle._DeliveryType.InventoryType)
                    {
                        if (inventoryType == EInventoryType.智能)
                        {
                            this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频横版16:9";
                        }
                        else
                        {
                            switch (inventoryType)
                            {
                                case EInventoryType.穿山甲联盟:
                                case EInventoryType.PC站内:
                                case EInventoryType.PC站外:
                                    this.JwGroupBox_Style.ItemsText = "单图，单图+评论，多图以及视频";
                                    break;

                                default:
                                    {
                                        if (inventoryType == EInventoryType.应用商店)
                                        {
                                            if (this.UnionVideoType == 1)
                                            {
                                                this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频横版16:9";
                                            }
                                            if (this.UnionVideoType == 2)
                                            {
                                                this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频竖版9:16";
                                            }
                                            if ((this.UnionVideoType != 1) && (this.UnionVideoType != 2))
                                            {
                                                this.JwGroupBox_Style.ItemsText = "图片3:2与视频16:9";
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                    }
                }
                else if (IdeaStyle._DeliveryType.SceneInventory.HasValue)
                {
                    // A scene other than the three listed leaves the text unchanged; no scene at
                    // all falls back to the default text below.
                    if ((IdeaStyle._DeliveryType.SceneInventory == ESceneInventory.标准视频) || (IdeaStyle._DeliveryType.SceneInventory == ESceneInventory.开屏))
                    {
                        this.JwGroupBox_Style.ItemsText = "单图，单图+评论，多图以及视频";
                    }
                    else if (IdeaStyle._DeliveryType.SceneInventory == ESceneInventory.视频插片)
                    {
                        this.JwGroupBox_Style.ItemsText = "单图，单图+评论，多图以及视频";
                    }
                }
                else
                {
                    JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频横版16:9";
                }
                // In 图文 mode, search only swaps the text and hides derive-poster; the abstract box
                // is left as it is.
                if (this._IsSearch)
                {
                    this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频横版16:9";
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Stores the style and refreshes the text, then sets title, derive-poster and component
        /// visibility. _IsSearch, UnionVideoType and IsShowComponent are read here, so set them
        /// first.
        /// </summary>
        public void SetIdeaStyle(ModelIdeaStyle modelIdeaStyle)
        {
            IdeaStyle = modelIdeaStyle;

            RefreshStyleText();
            // 图文 hides the title and derive-poster, overriding whatever RefreshStyleText set for
            // derive-poster.
            if (modelIdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文)
            {
                this.StackPanel_Title.Visibility = Visibility.Collapsed;
                this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Title.Visibility = Visibility.Visible;
                this.StackPanel_DerivePosterCid.Visibility = _IsSearch ? Visibility.Collapsed : Visibility.Visible;
            }
            // The component panel shows only outside 图文, with UnionVideoType null or 0 and
            // IsShowComponent true.
            this.StackPanel_Comonent.Visibility = modelIdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文 ? Visibility.Collapsed : ((!UnionVideoType.HasValue || UnionVideoType == 0) && IsShowComponent ? Visibility.Visible : Visibility.Collapsed);
        }

        /// <summary>
        /// Selects the style whose key equals the enum's integer value.
        /// </summary>
        public void View(EMaterialType1 imageMode)
        {
            JwGroupBox_Style.SetSelectedByKey((int)imageMode);
        }

        /// <summary>
        /// Accounts accumulate across calls. Words is loaded for the first account ever added,
        /// which can differ from this call's first id on a second call.
        /// </summary>
        public void SetAccount(List<long> accountIds)
        {
            AccountIds.AddRange(accountIds);
            if ((accountIds != null) && (accountIds.Count > 0))
            {
                ModuleIdeaTitle_Title.SetAccount(accountIds[0], "");
                this.Words = WordHelper.GetCreativeWords(AccountIds.FirstOrDefault());
            }
            this.JwGroupBox_Style.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Applies the chosen style. It clears the tiles, updates ImageMode, sets the abstract
        /// choice text in search mode, rebuilds tiles from ImagesList and sets panel visibility.
        /// </summary>
        private void JwGroupBox_Style_Selected(KeyValueItem item)
        {
            this.WrapPanel_Images.Children.Clear();

            // Once ImageMode is 皮皮虾商业广告, the box's key is no longer read, so that style stays and
            // the box text is replaced.
            if (ModuleContentValue.ImageMode != EMaterialType1.皮皮虾商业广告)
            {
                var key = this.JwGroupBox_Style.GetSelectedKey();
          
                // With no selection, the tiles have already been cleared and stay empty.
                if (key == null) return;
                ModuleContentValue.ImageMode = (EMaterialType1)Convert.ToInt32(key);

                // In search mode, 视频, 竖版视频, 小图 and 单图 offer both editor and structured choices;
                // 行业3图 leaves the text as it was, and the other styles get the editor alone.
                if (_IsSearch)
                {
                    if (ModuleContentValue.ImageMode != EMaterialType1.视频 && ModuleContentValue.ImageMode != EMaterialType1.竖版视频
                        && ModuleContentValue.ImageMode != EMaterialType1.小图 && ModuleContentValue.ImageMode != EMaterialType1.单图)
                    {
                        if (ModuleContentValue.ImageMode != EMaterialType1.行业3图)
                            JwGroupBox_AbstractMaterials.ItemsText = "编辑框";
                    }
                    else
                        JwGroupBox_AbstractMaterials.ItemsText = "编辑框、结构化框";

                }
            }
            else
            {
                this.JwGroupBox_Style.ItemsText = "图片3:2、16:9与视频竖版9:16";
            }

            // UnionVideoType 1 or IsShowComponent false hide the panel first; the per-style switch
            // below then sets it again for each listed style.
            if (this.UnionVideoType == 1 || !this.IsShowComponent)
            {
                StackPanel_Comonent.Visibility = Visibility.Collapsed;
            }

            // A style with no entries yet gets a temporary empty list that is not stored, so no
            // tiles are rebuilt.
            if (!ImagesList.TryGetValue(ModuleContentValue.ImageMode, out var images))
            {
                images = new List<ImageItem>();

            }
            // Tiles are recreated for the stored entries, with the control type chosen by style.
            // Each tile is wired to DeleteImage, so removing it also updates ImagesList.
            if (images.Count > 0)
            {
                foreach (var image in images)
                {
                    switch (ModuleContentValue.ImageMode)
                    {
                        case EMaterialType1.组图:
                        case EMaterialType1.单图:
                        case EMaterialType1.横版小图:
                        case EMaterialType1.竖版大图:
                        case EMaterialType1.通栏图:
                        case EMaterialType1.小图:
                        case EMaterialType1.皮皮虾商业广告:
                            var image1 = new ImageSingle(AccountIds, image);
                            image1.DeleteEvent += DeleteImage;
                            this.WrapPanel_Images.Children.Add(image1);
                            break;
                        case EMaterialType1.行业3图:
                            var image2 = new ImageThree(AccountIds, image);
                            image2.DeleteEvent += DeleteImage;
                            this.WrapPanel_Images.Children.Add(image2);
                            break;
                        case EMaterialType1.视频:
                        case EMaterialType1.竖版视频:
                            var image3 = new ImageVideo(AccountIds, image);
                            image3.DeleteEvent += DeleteImage;
                            this.WrapPanel_Images.Children.Add(image3);
                            break;
                    }
                }
            }

            // The button text resets to the image label; only the video styles change it.
            this.JwButton_SelectImage.Content = "添加图片";

            switch (ModuleContentValue.ImageMode)
            {
                case EMaterialType1.组图:
                    this.JwButton_SelectImage.Content = "添加图片";
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.单图:
                    this.JwButton_SelectImage.Content = "添加图片";
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    // 单图, 小图 and 通栏图 show the abstract box only in search mode outside 图文; 行业3图
                    // hides it.
                    this.JwGroupBox_AbstractMaterials.Visibility = _IsSearch && this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 ? Visibility.Visible : Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.行业3图:
                    this.JwButton_SelectImage.Content = "添加图片";
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_AbstractMaterials.Visibility = Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.竖版大图:
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.皮皮虾商业广告:
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.小图:
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_AbstractMaterials.Visibility = _IsSearch && this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 ? Visibility.Visible : Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.通栏图:
                    this.StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_AbstractMaterials.Visibility = _IsSearch && this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 ? Visibility.Visible : Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = Visibility.Collapsed;
                    break;
                case EMaterialType1.视频:
                    this.JwButton_SelectImage.Content = "添加视频";
                    // For video styles, derive-poster shows only outside 图文 and outside search
                    // mode.
                    this.StackPanel_DerivePosterCid.Visibility = IdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文 ? Visibility.Collapsed : (!_IsSearch ? Visibility.Visible : Visibility.Collapsed);
                    this.JwGroupBox_AbstractMaterials.Visibility = _IsSearch && this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 ? Visibility.Visible : Visibility.Collapsed;
                    // Uses the same component rule as SetIdeaStyle.
                    this.StackPanel_Comonent.Visibility = this.IdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文 ? Visibility.Collapsed : ((!UnionVideoType.HasValue || UnionVideoType == 0) && IsShowComponent ? Visibility.Visible : Visibility.Collapsed);

                    break;
                case EMaterialType1.竖版视频:
                    this.JwButton_SelectImage.Content = "添加视频";
                    this.StackPanel_DerivePosterCid.Visibility = IdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文 ? Visibility.Collapsed : (!_IsSearch ? Visibility.Visible : Visibility.Collapsed);
                    this.JwGroupBox_AbstractMaterials.Visibility = _IsSearch && this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 ? Visibility.Visible : Visibility.Collapsed;
                    this.StackPanel_Comonent.Visibility = this.IdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.图文 ? Visibility.Collapsed : ((!UnionVideoType.HasValue || UnionVideoType == 0) && IsShowComponent ? Visibility.Visible : Visibility.Collapsed);

                    break;
            }
        }

        private void JwButton_SelectImage_Click(object sender, RoutedEventArgs e)
        {
            OnVideoBoxOpen();
        }
        /// <summary>
        /// Reads the current style, builds two accepted sizes for it and opens the image picker, or
        /// the video picker for the two video styles. For example, 通栏图 gives 345x138 and 690x276,
        /// twice the first size.
        /// </summary>
        private void OnVideoBoxOpen()
        {
            bool isImage = true;
            var key = this.JwGroupBox_Style.GetSelectedKey();
            if (key == null) return;
            ModuleContentValue.ImageMode = (EMaterialType1)Convert.ToInt32(key);
            if (ModuleContentValue.ImageMode == EMaterialType1.视频 || ModuleContentValue.ImageMode == EMaterialType1.竖版视频)
            {
                isImage = false;
            }

            // A style with no case here, such as 横版小图, passes an empty size list.
            List<Size> sizeList = new List<Size>();
            switch (ModuleContentValue.ImageMode)
            {
                case EMaterialType1.组图:
                    sizeList.Add(new Size(456, 300));
                    sizeList.Add(new Size(1368, 900));
                    break;
                case EMaterialType1.单图:
                    sizeList.Add(new Size(1280, 720));
                    sizeList.Add(new Size(2560, 1440));
                    break;
                case EMaterialType1.行业3图:
                    sizeList.Add(new Size(456, 300));
                    sizeList.Add(new Size(1368, 900));
                    break;
                case EMaterialType1.竖版大图:
                    sizeList.Add(new Size(720, 1280));
                    sizeList.Add(new Size(1440, 2560));
                    break;
                case EMaterialType1.皮皮虾商业广告:
                    sizeList.Add(new Size(1080, 1920));
                    sizeList.Add(new Size(2160, 3840));
                    break;
                case EMaterialType1.小图:
                    sizeList.Add(new Size(108, 72));
                    sizeList.Add(new Size(432, 288));
                    break;
                case EMaterialType1.通栏图:
                    sizeList.Add(new Size(345, 138));
                    sizeList.Add(new Size(690, 276));
                    break;
                case EMaterialType1.视频:
                    sizeList.Add(new Size(1280, 720));
                    sizeList.Add(new Size(2560, 1440));
                    break;
                case EMaterialType1.竖版视频:
                    sizeList.Add(new Size(720, 1280));
                    sizeList.Add(new Size(1440, 2560));
                    break;
            }
            if (isImage)
            {
                OnImageBoxOpen(sizeList);
            }
            else
            {
                // The flag is true for 视频 and false for 竖版视频, and it goes to the selector's
                // SetAccounts.
                OnVideoBoxOpen(ModuleContentValue.ImageMode == EMaterialType1.视频, sizeList);
            }
        }
        /// <summary>
        /// 打开图片选择窗口
        /// </summary>
        private void OnImageBoxOpen(List<Size> sizes)
        {
            // Multiple selection is turned on, so one pick can add several entries.
            ModuleImageSelector moduleImage = new ModuleImageSelector() { Width = 600, Height = 500 };
            moduleImage.SetAccounts(AccountIds, sizes);
            moduleImage.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            if (!ShellWindow.PopupShowDialog("添加图片", moduleImage, Window.GetWindow(this))) { return; }

            var selected = moduleImage.Result.Data;
            if (selected == null) return;

            // 添加选中的图片
            var key = this.JwGroupBox_Style.GetSelectedKey();
            // The style is read again after the dialog closes; if nothing is selected at that
            // point, nothing is added.
            if (key == null) return;
            ModuleContentValue.ImageMode = (EMaterialType1)Convert.ToInt32(key);
            AddImage(ModuleContentValue.ImageMode, selected);
        }
        /// <summary>
        /// 打开视频选择窗口
        /// </summary>
        private void OnVideoBoxOpen(bool isHorizontal, List<Size> sizeList)
        {
            // Several videos can be picked, and they are added under the ImageMode set before the
            // dialog opened.
            ModuleVideoSelector moduleVideo = new ModuleVideoSelector() { Width = 600, Height = 500 };
            moduleVideo.SetAccounts(AccountIds, isHorizontal, sizeList);
            moduleVideo.ListView_VideoList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            if (ShellWindow.PopupShowDialog("添加视频", moduleVideo, Window.GetWindow(this)))
            {
                var selected = moduleVideo.Result.Data;
                AddImage(ModuleContentValue.ImageMode, selected);
            }
        }

        /// <summary>
        /// Loads the account's components filtered by the type and status strings below and shows
        /// them in a popup. On submit, the choice is kept for GetValue and the button is
        /// relabelled.
        /// </summary>
        private void JwButton_PromotionComonentSelect_Click(object sender, RoutedEventArgs e)
        {
            if (AccountIds == null || AccountIds.Count <= 0)
            {
                JwMessageBox.Show("没有取到账号", "提示");
                return;
            }

            List<ModelIdeaComponent> ModelIdeaComponent = new List<ModelIdeaComponent>();
            // The delegate does not use its page and pageSize arguments; each call sends the same
            // query for the first account, with 40 passed as the page size.
            ReturnArray<AssetsInfo> Items = OperManager.GetByPage<AssetsInfo>((page, pageSize) =>
            {
                long accountId = AccountIds[0];
                AssetsList assetsList = new AssetsList();

                assetsList.ComponentTypes = new string[] { "商品商家" };
                // 只获取制作成功的组件
                assetsList.Status = new string[] { "制作完成", "制作成功" };
                return QuaveNor.Toutiao.Assets.List(accountId, assetsList);
            }, 40);
            ModuleIdeaComonent moduleIdeaComonent = new ModuleIdeaComonent();
            // ComponentImageId reads ImageInfo[0] whenever ComponentData is present, so that list
            // needs an entry.
            foreach (var asset in Items.Datas)
            {
                ModelIdeaComponent.Add(new ModelIdeaComponent()
                {
                    ComponentId = asset.ComponentId,
                    ComponentName = asset.ComponentName,
                    ComponentImageId = asset.ComponentData?.ImageInfo[0].Id,
                    Title = asset.ComponentData?.Title,
                    ProductSellingPoints = asset.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = asset.ComponentData?.ButtonText,
                    EnablePersonalAction = asset.ComponentData?.EnablePersonalAction
                }) ;
            }
            moduleIdeaComonent.AccountId = AccountIds[0];
            moduleIdeaComonent.SetValue(ModelIdeaComponent);

            // On submit, the result goes to this control's ModuleIdeaComonent member and to
            // ModelComponents, and the button text changes to show a choice exists.
            moduleIdeaComonent.ClickSubmit += (buttonType, data) =>
            {
                var Data = moduleIdeaComonent.Result;
                this.ModuleIdeaComonent.SetValue(Data.Data);
                this.ModelComponents = Data.Data;
                JwButton_PromotionComonentSelect.Content = "修改选择";
                return Data;
            };
            ShellWindow.PopupShowDialog("选择组件", moduleIdeaComonent, Window.GetWindow(this));
        }
        /// <summary>
        /// 根据选择的用户素材类型切换数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwGroupBox_AbstractMaterials_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Key 0 shows the free text editor and any other key shows the structured pairs.
            // ConvertAbstractMaterials reads the same key.
            if (this.JwGroupBox_AbstractMaterials.GetSelectedKey<int>() == 0)
            {
                this.Grid_AbstractText.Visibility = Visibility.Visible;
                this.StackPanel_StructAbstractInfo.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Grid_AbstractText.Visibility = Visibility.Collapsed;
                this.StackPanel_StructAbstractInfo.Visibility = Visibility.Visible;
            }
        }

        #region IResultFilter<List<ModuleIdeaContentValue>>
        public Result<List<ModuleIdeaContentValue>> Result { get; private set; } = new Result<List<ModuleIdeaContentValue>>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Builds one value per media entry of the current style, copying in the shared title, word
        /// ids and mode, and validates each. The first failure ends the call, so a partly valid
        /// list is never returned as success.
        /// </summary>
        public Result<List<ModuleIdeaContentValue>> GetValue()
        {
            try
            {
                // Clearing first keeps values from an earlier call out of this result.
                DataResult.Clear();

                var ModuleTextResult = this.ModuleIdeaTitle_Title.GetValue();

                if (ModuleTextResult.State != ResultState.Success) return Result.Fail(ModuleTextResult.Fails);

                // The title is cleaned with ReplaceSpecialChar before it is stored and measured.
                ModuleContentValue.Title = StringHelper.ReplaceSpecialChar(ModuleTextResult.Data.Text);
                var selectWordIds = ModuleTextResult.Data.WordPackageIds;
                if (selectWordIds != null && selectWordIds.Count != 0)
                {
                    ModuleContentValue.CreativeWordIds = new List<long>();
                    ModuleContentValue.CreativeWordIds.AddRange(selectWordIds);
                }
                else
                {
                    ModuleContentValue.CreativeWordIds = new List<long>();
                }

                // titlebyte is (byte count + 1) / 2 under Encoding.Default and must be 5 to 30
                // outside 图文. For example, 10 ASCII characters give 5 and pass; 62 give 31 and
                // fail.
                var titlebyte = (Encoding.Default.GetByteCount(ModuleContentValue.Title) + 1) / 2;

                // A style that was never picked leaves Images null, which the check below catches.
                this.ImagesList.TryGetValue(ModuleContentValue.ImageMode, out var Images);

                if (Images == null || Images.Count <= 0)
                {
                    return Result.Fail("请至少输入一种素材");
                }

                foreach (var image in Images)
                {
                    // Paths are copied from the display values. For videos, Image1Path is
                    // therefore the entry's video Image and Image2Path its thumbnail path.
                    DataResult.Add(new ModuleIdeaContentValue()
                    {
                        Image1 = image.Image1,
                        Image1Path = image.Image1,
                        Image2 = image.Image2,
                        Image2Path = image.Image2,
                        Image3 = image.Image3,
                        Image3Path = image.Image3,
                        VideoUri = image.VideoUri,
                        VideoId = image.videoid,
                        Image1Id = image.image1id,
                        Image2Id = image.image2id,
                        Image3Id = image.image3id,
                    });
                }
                foreach (var ideaContentItem in DataResult)
                {
                    ideaContentItem.ImageMode = ModuleContentValue.ImageMode;
                    ideaContentItem.Title = ModuleContentValue.Title;
                    // Every item gets the same CreativeWordIds list instance, so changing it on
                    // one item changes it on all.
                    ideaContentItem.CreativeWordIds = ModuleContentValue.CreativeWordIds;
                    // Abstract materials are built per item from the same editors, so items get
                    // equal content in separate lists. Any error left in _Message fails the call.
                    if (this._IsSearch && this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 && ideaContentItem.ImageMode != EMaterialType1.行业3图)
                    {
                        ideaContentItem.AbstractMaterials = ConvertAbstractMaterials(ideaContentItem.ImageMode);
                        if (!string.IsNullOrEmpty(this._Message))
                            return Result.Fail(this._Message);
                    }
                    // Image styles need Image1Path and, outside 图文, a title length of 5 to 30;
                    // 行业3图 also needs paths 2 and 3. 横版小图 and 皮皮虾商业广告 have no case and pass after
                    // the checks above.
                    switch (ideaContentItem.ImageMode)
                    {
                        case EMaterialType1.组图:
                            if (string.IsNullOrEmpty(ideaContentItem.Image1Path)) return Result.Fail("没有图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            break;
                        case EMaterialType1.单图:
                            if (string.IsNullOrEmpty(ideaContentItem.Image1Path)) return Result.Fail("没有图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            break;
                        case EMaterialType1.竖版大图:
                            if (string.IsNullOrEmpty(ideaContentItem.Image1Path)) return Result.Fail("没有图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            break;
                        case EMaterialType1.小图:
                            if (string.IsNullOrEmpty(ideaContentItem.Image1Path)) return Result.Fail("没有图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            break;
                        case EMaterialType1.通栏图:
                            if (string.IsNullOrEmpty(ideaContentItem.Image1Path)) return Result.Fail("没有图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            break;
                        case EMaterialType1.行业3图:
                            if (string.IsNullOrEmpty(ideaContentItem.Image1Path)) return Result.Fail("没有图片");
                            if (string.IsNullOrEmpty(ideaContentItem.Image2Path)) return Result.Fail("没有图片2");
                            if (string.IsNullOrEmpty(ideaContentItem.Image3Path)) return Result.Fail("没有图片3");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            break;
                        case EMaterialType1.视频:
                            // A video needs its Image1Path to exist as a local file and a
                            // non-empty thumbnail path.
                            if (!System.IO.File.Exists(ideaContentItem.Image1Path)) return Result.Fail("视频无效");
                            if (string.IsNullOrEmpty(ideaContentItem.Image2Path)) return Result.Fail("没有封面图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            // DerivePosterCid is 1 only when the box is checked.
                            ideaContentItem.DerivePosterCid = JwCheckBox_DerivePosterCid.IsChecked == true ? 1 : 0;
                            // For 视频, the component step is skipped when UnionVideoType is 1.
                            // Otherwise a missing component fails only outside 图文 while the panel
                            // is visible.
                            if (UnionVideoType != 1 && IsShowComponent)
                            {
                                if ((ModelComponents.Count == 0 || ModelComponents[0] == null))
                                {
                                    if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 && this.StackPanel_Comonent.Visibility == Visibility.Visible)
                                    {
                                        return Result.Fail("请选择商品组件");

                                    }
                                }
                                if (ModelComponents.Count > 0)
                                {
                                    // The first component's id is written to both the item and the
                                    // shared value.
                                    ModuleContentValue.ComponentId = ModelComponents[0].ComponentId;
                                    ideaContentItem.ComponentId = ModelComponents[0].ComponentId;
                                }
                            }
                            break;
                        case EMaterialType1.竖版视频:
                            if (!System.IO.File.Exists(ideaContentItem.Image1Path)) return Result.Fail("视频无效");
                            if (string.IsNullOrEmpty(ideaContentItem.Image2Path)) return Result.Fail("没有封面图片");
                            if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文)
                            {
                                if (titlebyte < 5 || titlebyte > 30) return Result.Fail("标题要求为2.5到15个汉字或5-30个字符");
                            }
                            ideaContentItem.DerivePosterCid = JwCheckBox_DerivePosterCid.IsChecked == true ? 1 : 0;
                            // 竖版视频 runs the component step without the UnionVideoType test.
                            if (IsShowComponent)
                            {
                                if ((ModelComponents.Count == 0 || ModelComponents[0] == null))
                                {
                                    if (this.IdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.图文 && this.StackPanel_Comonent.Visibility == Visibility.Visible)
                                    {
                                        return Result.Fail("请选择商品组件");
                                    }
                                }
                                if (ModelComponents.Count > 0)
                                {
                                    ModuleContentValue.ComponentId = ModelComponents[0].ComponentId;
                                    ideaContentItem.ComponentId = ModelComponents[0].ComponentId;
                                }
                            }
                            break;
                    }
                }
                return Result.Success(DataResult);
            }
            catch (Exception ex)
            {
                // Errors are logged and returned as a generic failure.
                Log.Error("ModuleIdeaContentNew.GetValue: ", ex);
                return Result.Fail("GetValue报错啦或者参数没有解析");
            }
        }

        public void SetValue(List<ModuleIdeaContentValue> data)
        {
        }
        #endregion

        /// <summary>
        /// Adds picked images under the given style and shows a tile for each new entry.
        /// Single-image styles get one entry per image, while 行业3图 packs images into entries
        /// through ImageItem.Add.
        /// </summary>
        private void AddImage(EMaterialType1 imageMode, List<ImageSelectorItem> images)
        {
            // Creates and stores the style's list on first use, so later calls append to it.
            if (!ImagesList.TryGetValue(imageMode, out var imageItems))
                ImagesList[imageMode] = imageItems = new List<ImageItem>();

            ImageItem imageItem = null;
            switch (imageMode)
            {
                case EMaterialType1.组图:
                case EMaterialType1.单图:
                case EMaterialType1.横版小图:
                case EMaterialType1.竖版大图:
                case EMaterialType1.通栏图:
                case EMaterialType1.小图:
                case EMaterialType1.皮皮虾商业广告:
                    //直接添加
                    foreach (var image in images)
                    {
                        // Id is the 1-based position the entry will take, for example 3 when two
                        // entries exist. DeleteImage keeps this numbering after removals.
                        imageItem = new ImageItem()
                        {
                            Id = imageItems.Count + 1,
                            Image1 = image.Image,
                            image1Name = image.ImageName,
                            _style = imageMode,
                        };
                        imageItems.Add(imageItem);

                        var image1 = new ImageSingle(AccountIds, imageItem);
                        image1.DeleteEvent += DeleteImage;
                        this.WrapPanel_Images.Children.Add(image1);
                    }
                    break;
                case EMaterialType1.行业3图:
                    //填充满再添加
                    foreach (var i in imageItems)
                    {
                        // The last stored entry that is not full is chosen to continue filling;
                        // since it already has a tile, it needs no new one.
                        if (!i.IsFull) imageItem = i;
                    }
                    foreach (var image in images)
                    {
                        // A new entry is started when there is none to fill, and its Id is the
                        // count of stored entries plus one.
                        if (imageItem == null)
                        {
                            imageItem = new ImageItem() { Id = imageItems.Count + 1, _style = imageMode };
                        }
                        // When Add returns false, the current entry is stored and given a tile if
                        // it is new, and the next image starts another entry.
                        if (!imageItem.Add(image.Image, image.ImageName))
                        {
                            if (!imageItems.Contains(imageItem))
                            {
                                var image2 = new ImageThree(AccountIds, imageItem);
                                imageItems.Add(imageItem);
                                image2.DeleteEvent += DeleteImage;
                                this.WrapPanel_Images.Children.Add(image2);
                            }
                            imageItem = null;
                        }
                    }
                    // After the loop, a new entry holding at least one image is stored and shown
                    // even if it is not full.
                    if (imageItem?.HasItem == true && !imageItems.Contains(imageItem))
                    {
                        var image2 = new ImageThree(AccountIds, imageItem);
                        imageItems.Add(imageItem);
                        image2.DeleteEvent += DeleteImage;
                        this.WrapPanel_Images.Children.Add(image2);
                    }
                    break;
            }
        }
        /// <summary>
        /// 添加视频素材
        /// </summary>
        /// <param name="imageMode"></param>
        /// <param name="videos"></param>
        private void AddImage(EMaterialType1 imageMode, List<VideoSelectorItem> videos)
        {
            // Adds picked videos under the style, one entry and one tile per video.
            if (!ImagesList.TryGetValue(imageMode, out var imageItems))
                ImagesList[imageMode] = imageItems = new List<ImageItem>();

            // Other styles add nothing, although their empty list is still stored above.
            if (imageMode == EMaterialType1.视频 || imageMode == EMaterialType1.竖版视频)
            {
                foreach (var video in videos)
                {
                    // Image1 takes the video's Image and Image2 its thumbnail path; GetValue
                    // copies these into Image1Path and Image2Path.
                    var imageItem = new ImageItem()
                    {
                        Id = imageItems.Count + 1,
                        Image1 = video.Image,
                        image1Name = video.VideoName,
                        Image2 = video.ThumbnailImagePath,
                        image2Name = video.VideoName,
                        VideoUri = video.VideoUri,
                        _style = imageMode,
                    };
                    imageItems.Add(imageItem);

                    var image3 = new ImageVideo(AccountIds, imageItem);
                    image3.DeleteEvent += DeleteImage;
                    this.WrapPanel_Images.Children.Add(image3);
                }
            }
        }
        /// <summary>
        /// Removes the tile and its entry, then renumbers the style's entries from 1. For example,
        /// deleting Id 2 from 1, 2, 3 leaves Ids 1 and 2.
        /// </summary>
        private void DeleteImage(IImageControl obj)
        {
            WrapPanel_Images.Children.Remove(obj as UserControl);
            // The entry's list is found through the style stored on the ImageItem, not through the
            // current selection.
            if (!ImagesList.TryGetValue(obj.ImageItem._style, out var imageItems)) return;

            imageItems.Remove(obj.ImageItem);

            for (int i = 0; i < imageItems.Count; i++)
            {
                imageItems[i].Id = i + 1;
            }
        }
        /// <summary>
        /// 结构化标题
        /// </summary>
        /// <param name="imageMode"></param>
        /// <returns></returns>
        private List<AbstractMaterials> ConvertAbstractMaterials(EMaterialType1 imageMode)
        {
            // Builds abstract materials from the editors. On the first rule that fails, it sets
            // _Message and returns an empty list. Clearing _Message on entry lets a later call
            // succeed once the input is corrected.
            this._Message = null;
            var AbstractMaterials = new List<AbstractMaterials>();
            // 通栏图, 小图, 视频 and 竖版视频 choose between free text and structured pairs. 单图 and the other
            // styles, except 行业3图, use free text only.
            if (imageMode == EMaterialType1.通栏图 || imageMode == EMaterialType1.小图 || imageMode == EMaterialType1.视频 || imageMode == EMaterialType1.竖版视频)
            {
                if (this.JwGroupBox_AbstractMaterials.GetSelectedKey<int>() == 0)  //文本框
                {
                    // Length is byte count / 2 without rounding up and must be 25 to 45. For
                    // example, 50 ASCII characters give 25 and pass; 49 give 24 and fail.
                    var titlebyte = Encoding.Default.GetByteCount(JwTextBox_AbstractText.Text) / 2;
                    if (titlebyte < 25 || titlebyte > 45)
                    {
                        this._Message = "标题要求为12.5-22.5个汉字或25-45个字符";
                        return new List<AbstractMaterials>();
                    }

                    // Only markers that match a known word are counted, and more than two fail. A
                    // null result, returned after an error, passes this check.
                    var wordLists = StringWordList(JwTextBox_AbstractText.Text);
                    if (wordLists != null && wordLists.Count > 2)
                    {
                        this._Message = "最多只能选择2个创意词";
                        return new List<AbstractMaterials>();
                    }

                    AbstractMaterials.Add(new AbstractMaterials()
                    {
                        TextAbstractInfo = new TextAbstractInfo()
                        {
                            AbstractText = JwTextBox_AbstractText.Text,
                            WordList = wordLists?.ToList()
                        }

                    });
                }
                else
                {
                    //结构化标题
                    int structTitle1byte1 = Encoding.Default.GetByteCount(this.JwTextBox_Label1.Text) / 2;
                    // Labels must measure 2 to 4 and texts 2 to 10 by the same rule. For example,
                    // a 5-character ASCII label gives 2 and passes; a 10-character one gives 5 and
                    // fails.
                    int structTitle2byte1 = Encoding.Default.GetByteCount(this.JwTextBox_Text1.Text) / 2;
                    int structTitle1byte2 = Encoding.Default.GetByteCount(this.JwTextBox_Label2.Text) / 2;
                    int structTitle2byte2 = Encoding.Default.GetByteCount(this.JwTextBox_Text2.Text) / 2;
                    int structTitle1byte3 = Encoding.Default.GetByteCount(this.JwTextBox_Label3.Text) / 2;
                    int structTitle2byte3 = Encoding.Default.GetByteCount(this.JwTextBox_Text3.Text) / 2;

                    if (structTitle1byte1 < 2 || structTitle1byte1 > 4)
                    {
                        this._Message = "结构化标签2为1-2个汉字或2-4个字符";
                        return new List<AbstractMaterials>();
                    }
                    if (structTitle1byte2 < 2 || structTitle1byte2 > 4)
                    {
                        this._Message = "结构化标签3为1-2个汉字或2-4个字符";
                        return new List<AbstractMaterials>();
                    }
                    if (structTitle1byte3 < 2 || structTitle1byte3 > 4)
                    {
                        this._Message = "结构化标签3为1-2个汉字或2-4个字符";
                        return new List<AbstractMaterials>();
                    }
                    // The three labels must differ as exact strings.
                    if (this.JwTextBox_Label1.Text == this.JwTextBox_Label2.Text ||
                        this.JwTextBox_Label1.Text == this.JwTextBox_Label3.Text ||
                        this.JwTextBox_Label2.Text == this.JwTextBox_Label3.Text)
                    {
                        this._Message = "结构化标签之间不能一样";
                        return new List<AbstractMaterials>();
                    }
                    if (structTitle2byte1 < 2 || structTitle2byte1 > 10)
                    {
                        this._Message = "结构化内容1为1-5个汉字或2-10个字符";
                        return new List<AbstractMaterials>();
                    }
                    if (structTitle2byte2 < 2 || structTitle2byte2 > 10)
                    {
                        this._Message = "结构化内容3为1-5个汉字或2-10个字符";
                        return new List<AbstractMaterials>();
                    }
                    if (structTitle2byte3 < 2 || structTitle2byte3 > 10)
                    {
                        this._Message = "结构化内容3为1-5个汉字或2-10个字符";
                        return new List<AbstractMaterials>();
                    }

                    // Three entries in editor order, each holding one label and text pair.
                    AbstractMaterials.Add(new AbstractMaterials()
                    {
                        StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo()
                        {
                            AbstractLabel = this.JwTextBox_Label1.Text,
                            AbstractText = this.JwTextBox_Text1.Text,
                        } }
                    });
                    AbstractMaterials.Add(new AbstractMaterials()
                    {
                        StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo()
                        {
                            AbstractLabel = this.JwTextBox_Label2.Text,
                            AbstractText = this.JwTextBox_Text2.Text,
                        } }
                    });
                    AbstractMaterials.Add(new AbstractMaterials()
                    {
                        StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo()
                        {
                            AbstractLabel = this.JwTextBox_Label3.Text,
                            AbstractText = this.JwTextBox_Text3.Text,
                        } }
                    });
                }
            }
            else
        if (imageMode != EMaterialType1.行业3图)
            {
                // Free text only, with no word list. 行业3图 skips this branch and gets an empty list
                // without a message.
                var titlebyte = Encoding.Default.GetByteCount(JwTextBox_AbstractText.Text) / 2;
                if (titlebyte < 25 || titlebyte > 45)
                {
                    this._Message = "标题要求为12.5-22.5个汉字或25-45个字符";
                    return new List<AbstractMaterials>();
                }
                AbstractMaterials.Add(new AbstractMaterials()
                {
                    TextAbstractInfo = new TextAbstractInfo()
                    {
                        AbstractText = JwTextBox_AbstractText.Text
                    }
                });
            }
            return AbstractMaterials;
        }

        private List<WordList> StringWordList(string AbstractText)
        {
            try
            {
                // Non-greedy full-width bracket pattern, so 'a（X）b（Y）' yields X and Y as two
                // separate matches.
                Regex regex = new Regex(@"(（(?<WP>.*?)）)");
                MatchCollection matches = regex.Matches(AbstractText);
                List<WordList> wordLists = new List<WordList>();
                foreach (Match item in matches)
                {
                    var wp = item.Groups["WP"].Value;
                    // Each name is matched against the Tag of an item in Words; that item's Key
                    // converts to WordId, or 0 when it does not parse.
                    var word = Words.Find(w => w.Tag?.ToString() == wp);
                    if (word != null)
                    {
                        wordLists.Add(new WordList() { WordId = Prilarix.Common.MyConvert.ToLong(word.Key, 0L) });
                    }
                }
                return wordLists;
            }
            catch (Exception ex)
            {
                Log.Error("ModuleIdeaContentNew.StringWordList: ", ex);
                // Errors are logged and null is returned, which callers treat as no words.
                return null;
            }
        }
    }
}
