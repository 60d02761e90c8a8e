/*
 * Edits one ad creative and returns it as a single ModuleIdeaContentValue. The creative has a
 * title with word packages, a display style, up to three image slots or a video plus cover, an
 * optional search abstract and an optional promotion component. Callers add accounts and set the
 * idea style; the chosen style then decides which panels show and which media sizes the selector
 * popups ask for. Picked media is kept per style in _ImageBind, and GetValue copies the Img for
 * the current style into _Value before running per-style checks. SetValue rebuilds the same state
 * from a saved value, and _Message carries abstract errors from InternalAbstractMessage to
 * GetValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using File = QuaveNor.Toutiao.Material;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Common;
using System.IO;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using WordList = global::QuaveNor.Model.WordList;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls.Modules;
using QuaveNor.Toutiao;

public partial class ModuleIdeaContent : UserControlPopup, IResultFilter<ModuleIdeaContentValue>
{
    /// <summary>
    /// Accounts gathered by SetAccount. Entry 0 is used for media id lookups and component queries,
    /// so the image, video and component actions need at least one account added first.
    /// </summary>
    List<long> _AccountIds = new List<long>();
    /// <summary>
    /// Working creative value. Style selection writes ImageMode into it, the media selectors fill
    /// its path and id fields, and GetValue completes and returns it. SetValue replaces it with the
    /// saved value passed in.
    /// </summary>
    ModuleIdeaContentValue _Value = new ModuleIdeaContentValue();
    /// <summary>
    /// Delivery settings set through SetIdeaStyle. Its creative material mode and delivery type
    /// choose the style text and panel visibility, and they decide whether the title length check
    /// applies.
    /// </summary>
    ModelIdeaStyle _modelIdeaStyle = new ModelIdeaStyle();
    /// <summary>
    /// 智投插件选择信息
    /// </summary>
    List<ModelIdeaComponent> _ideaComonent = new List<ModelIdeaComponent>();
    /// <summary>
    /// 图片绑定更改
    /// </summary>
    Dictionary<EMaterialType1, Img> _ImageBind = new Dictionary<EMaterialType1, Img>();
    /// <summary>
    /// 字段库
    /// </summary>
    List<KeyValueItem> _SearchWords = new List<KeyValueItem>();
    /// <summary>
    /// When not null, video styles keep the component boxes hidden in JwGroupBox_Style_Selected.
    /// SetValue shows those boxes for video only when this is null or 0.
    /// </summary>
    public int? UnionVideoType;
    /// <summary>
    /// Set by the caller. When true, GetValue builds abstract materials for every style except
    /// GR_ATLAS, video styles hide the derive-poster option, and SetValue restores the abstract
    /// editors.
    /// </summary>
    public bool _IsSearch;
    /// <summary>
    /// Last abstract validation error. InternalAbstractMessage clears it on entry and sets it on
    /// the first rule that fails, and GetValue fails with it when it is not empty.
    /// </summary>
    public string _Message;
    /// <summary>
    /// When false, SetIdeaStyle and SetValue hide the component boxes, and GetValue neither asks
    /// for nor records a component for video styles.
    /// </summary>
    public bool IsShowComponent { get; set; } = true;

    public ModuleIdeaContent()
    {
        InitializeComponent();
        LoadControl();
    }

    /// <summary>
    /// Sets the layout before any account or style is known: the style box is hidden, slot 1 is
    /// hidden, slots 2 and 3 are shown, and all handlers are hooked.
    /// </summary>
    private void LoadControl()
    {

        JwGroupBox_Style.Visibility = Visibility.Collapsed;
        panel_Imag1.Visibility = Visibility.Collapsed;
        panel_Imag2.Visibility = Visibility.Visible;
        panel_Imag3.Visibility = Visibility.Visible;
        StackPanel_DerivePosterCid.Visibility = Visibility.Visible;
        TextBlock_image.Text = "图片：";

        // All three buttons share one handler. InternalImageSelector tells the slot apart by the
        // button's Tag, matched against btSelect1, btSelect2 and btSelect3.
        JwButton_Img1Select.Click += JwButton_ImgSelect_Click;
        JwButton_Img2Select.Click += JwButton_ImgSelect_Click;
        JwButton_Img3Select.Click += JwButton_ImgSelect_Click;


        // Clicking a preview behaves like clicking its select button, because each handler passes
        // that button as the sender.
        Image1.MouseDown += Image1_MouseDown;
        Image2.MouseDown += Image2_MouseDown;
        Image3.MouseDown += Image3_MouseDown;
        //选择创意形式事件
        JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
        JwButton_PromotionComonentSelect.Click += JwButton_Builder_Click;


        JwGroupBox_AbstractMaterials.SelectionChanged += JwGroupBox_AbstractMaterials_SelectionChanged;
        JwButton_More.Click += JwButton_More_Click;
    }
    /// <summary>
    /// Stores the style and refreshes the style text, then sets visibility for the title,
    /// derive-poster and component boxes. Set IsShowComponent before calling: it is read last and
    /// hides the component boxes whatever the mode.
    /// </summary>
    public void SetIdeaStyle(ModelIdeaStyle modelIdeaStyle)
    {
        _modelIdeaStyle = modelIdeaStyle;
        LoadIdeaStyle();

        // Common mode hides the title, derive-poster and component boxes. Any other mode, null
        // included, shows them.
        if (modelIdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.Common)
        {
            StackPanel_Title.Visibility = Visibility.Collapsed;
            StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
            JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
            JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
        }
        else
        {
            JwGroupBox_Comonent.Visibility = Visibility.Visible;
            JwGroupBox_ComonentContent.Visibility = Visibility.Visible;
            StackPanel_Title.Visibility = Visibility.Visible;
            StackPanel_DerivePosterCid.Visibility = Visibility.Visible;
        }
        if(!IsShowComponent)
        {
            JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
            JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
        }
    }


    /// <summary>
    /// Picks the style box ItemsText from the creative material mode and the delivery type. A mode
    /// that is neither null nor Common leaves ItemsText as it was.
    /// </summary>
    private void LoadIdeaStyle()
    {
        // Runs the selection handler before ItemsText changes, so the panels follow the current
        // selection. If there is no selected key and ImageMode is not PLAY_KEY, the handler
        // returns without changing anything.
        JwGroupBox_Style_Selected(null);

        //创意形式  智能投放  -- 聚合频道 智能投放+信息流   信息流投放中新闻资讯
        if (_modelIdeaStyle._CreativeMaterialMode == null)
        {
            // SmartInventory equal to 1 is checked first, before the inventory list or the scene.
            if (_modelIdeaStyle._DeliveryType.SmartInventory is 1)
            {
                JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；";
            }
            else
            {
                // Each matching inventory overwrites ItemsText, so the last match wins and values
                // outside those listed set nothing. For example, [NEWS_FEED, HOTSOON_BROAD] ends
                // with the text without the video entry, while [HOTSOON_BROAD, NEWS_FEED] ends
                // with the text that has it.
                if (_modelIdeaStyle._DeliveryType.InventoryType != null && _modelIdeaStyle._DeliveryType.InventoryType.Count > 0)
                {
                    foreach (var dataa in _modelIdeaStyle._DeliveryType.InventoryType)
                    {
                        // HOTSOON_BROAD is caught by this first test, so the longer test below is
                        // reached by the other listed inventories.
                        if (dataa == EInventoryType.HOTSOON_BROAD)
                        {
                            JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；";
                        }
                        else if ((dataa == EInventoryType.NEWS_FEED|| dataa == EInventoryType.HOTSOON_BROAD || dataa == EInventoryType.AD_ALLIANCE
                            || dataa == EInventoryType.ZHIBO || dataa == EInventoryType.CIBUM)//智能投放（信息流、穿山甲、西瓜、火山）
                        )
                        {
                            JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；";
                        }
                    }
                }
                else if (_modelIdeaStyle._DeliveryType.SceneInventory is ESceneInventory.NEWS_CHANNEL or ESceneInventory.NEWS_SEARCH)
                {
                    // The scene is checked only when the inventory list is null or empty.
                    // NEWS_CHANNEL and NEWS_SEARCH share one text.
                    JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；";
                }
                else if (_modelIdeaStyle._DeliveryType.SceneInventory == ESceneInventory.TIKTOK_PRODUCT)
                {
                    JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；原生；";
                }
            }
        }
        //创意形式 优选素材  -- 聚合频易 優選素材+信息流
        else if (_modelIdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.Common)
        {
            // Common mode offers the same choices as the null mode, plus a Play-Key entry.
            if (_modelIdeaStyle._DeliveryType.SmartInventory is 1)
            {
                JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；Play-Key；";
            }
            else
            {
                // This branch has no Count test. An empty but non-null list therefore enters it,
                // runs no iterations and skips the scene checks, which leaves ItemsText unchanged.
                if (_modelIdeaStyle._DeliveryType.InventoryType != null)
                {
                    foreach (var dataa in _modelIdeaStyle._DeliveryType.InventoryType)
                    {
                        if (dataa == EInventoryType.HOTSOON_BROAD)
                        {
                            JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；";
                        }
                        else if ((dataa == EInventoryType.NEWS_FEED|| dataa == EInventoryType.HOTSOON_BROAD || dataa == EInventoryType.AD_ALLIANCE
                            || dataa == EInventoryType.ZHIBO || dataa == EInventoryType.CIBUM)//智能投放（信息流、穿山甲、西瓜、火山）
                        )
                        {
                            JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；Play-Key；";
                        }
                    }
                }
                else if (_modelIdeaStyle._DeliveryType.SceneInventory is ESceneInventory.NEWS_CHANNEL or ESceneInventory.NEWS_SEARCH)
                {
                    JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；Play-Key；";
                }
                else if (_modelIdeaStyle._DeliveryType.SceneInventory == ESceneInventory.TIKTOK_PRODUCT)
                {
                    JwGroupBox_Style.ItemsText = "橫詞、單圖、三圖；豎詞、單圖、三圖；視頻廣告；原生；Play-Key；";
                }
            }
        }
    }
    /// <summary>
    /// 图片等样式进行查看
    /// </summary>
    public void View(EMaterialType1 imageMode)
    {
        // Selects the style whose key equals the enum's integer value.
        JwGroupBox_Style.SetSelectedByKey((int)imageMode);
    }

    /// <summary>
    /// Accounts accumulate across calls instead of being replaced. The first id of this call sets
    /// up the title editor and loads the search words used by the insert popup and by
    /// ContainWordList.
    /// </summary>
    public void SetAccount(List<long> accountIds)
    {
        _AccountIds.AddRange(accountIds);
        if (accountIds != null && accountIds.Count > 0)
        {
            ModuleIdeaTitle_Title.SetAccount(accountIds[0], "");
            _SearchWords = WordHelper.GetCreativeWords(accountIds[0]);

        }
        // The style box becomes visible only here, so the user can pick a style only after
        // accounts are set.
        JwGroupBox_Style.Visibility = Visibility.Visible;

    }

    //嵌入话术
    private void JwButton_More_Click(object sender, RoutedEventArgs e)
    {
        // Opens a single-choice list of search words. The chosen word's Tag, wrapped in 【 and 】,
        // is inserted into the abstract text; ContainWordList later finds these markers by the
        // same brackets.
        var moduleSelectBox = new ModuleSelectBox()
        {
            Width = 360,
            Height = 400
        };
        moduleSelectBox.SelectBox.Title = "搜索字段";
        moduleSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Normal4;
        moduleSelectBox.SelectBox.ShowCount = true;
        moduleSelectBox.SelectBox.ShowSearch = true;
        moduleSelectBox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
        moduleSelectBox.SetItemsSource(_SearchWords, true);
        if (ShellWindow.PopupShowDialog("請選擇搜索字段", moduleSelectBox, Window.GetWindow(this)))
        {
            var data = moduleSelectBox.Result.Data;
            if (data != null && data.Count > 0)
            {
                // Items with a null or empty Tag are ignored, since the marker would hold nothing
                // ContainWordList could match.
                if (!string.IsNullOrEmpty(data[0].Tag?.ToString()))
                {
                    string word = $"【{data[0].Tag?.ToString()}】";
                    // Inserting at SelectionStart places the marker at the caret and keeps any
                    // selected text. For example, 'ab' with the caret at 1 and Tag X becomes
                    // 'a【X】b'.
                    JwTextBox_AbstractText.Text = JwTextBox_AbstractText.Text.Insert(JwTextBox_AbstractText.SelectionStart, word);
                }
            }
        }
    }

    /// <summary>
    /// Key 0 shows the free text abstract editor; any other key shows the three label and text
    /// pairs. InternalAbstractMessage reads the same key to decide which inputs to validate.
    /// </summary>
    private void JwGroupBox_AbstractMaterials_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (JwGroupBox_AbstractMaterials.GetSelectedKey<int>() == 0)
        {
           
            Grid_AbstractText.Visibility = Visibility.Visible;
            StackPanel_StructAbstractInfo.Visibility = Visibility.Collapsed;
        }
        else
        {
            Grid_AbstractText.Visibility = Visibility.Collapsed;
            StackPanel_StructAbstractInfo.Visibility = Visibility.Visible;
        }
    }

    #region 图片选择
    /// <summary>
    /// Preview clicks call the button handler with the matching button as sender, so slot routing
    /// depends on that button's Tag.
    /// </summary>
    private void Image3_MouseDown(object sender, MouseButtonEventArgs e)
    {
        JwButton_ImgSelect_Click(JwButton_Img3Select, null);
    }
    private void Image2_MouseDown(object sender, MouseButtonEventArgs e)
    {
        JwButton_ImgSelect_Click(JwButton_Img2Select, null);
    }
    private void Image1_MouseDown(object sender, MouseButtonEventArgs e)
    {
        JwButton_ImgSelect_Click(JwButton_Img1Select, null);
    }

    #endregion

    /// <summary>
    /// Applies the chosen style. It records ImageMode, rebinds the three previews to the Img saved
    /// for that style, and sets button labels and panel visibility. Callers in this class pass
    /// null, and the method works from the box's current selection.
    /// </summary>
    private void JwGroupBox_Style_Selected(KeyValueItem item)
    {
        Img img = null;

        // Once ImageMode is PLAY_KEY, the selected key is no longer read. Later selections
        // therefore keep PLAY_KEY, and the box text is reset to Play-Key.
        if (_Value.ImageMode != EMaterialType1.PLAY_KEY)
        {
            var tag = JwGroupBox_Style.GetSelectedKey();
            // With no selection yet, for example during LoadIdeaStyle before ItemsText is set, the
            // method returns and no panel changes.
            if (tag == null)
            {
                return;
            }
            _Value.ImageMode = (EMaterialType1)Convert.ToInt32(tag);
        }
        else
        {
            JwGroupBox_Style.ItemsText = "Play-Key";
        }
        // A style with nothing picked yet binds null, which clears the previews. A style picked
        // earlier gets its saved Img back.
        if (_ImageBind.ContainsKey(_Value.ImageMode))
        {
            img = _ImageBind[_Value.ImageMode];
        }
        // Both labels are reset first, because only the video cases rename them.
        JwButton_Img1Select.Content = "选择图片";
        JwButton_Img2Select.Content = "选择图片";
        switch (_Value.ImageMode)
        {
            // Single-slot styles show slot 1 only and hide the derive-poster and component boxes.
            // SINGLE_HORIZONTAL, CREATIVE_ELEMENTS, PLAY_KEY and both native styles below follow
            // the same pattern.
            case EMaterialType1.SINGLE_VERTICAL:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Collapsed;
                panel_Imag3.Visibility = Visibility.Collapsed;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;

                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;

                break;

            case EMaterialType1.SINGLE_HORIZONTAL:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Collapsed;
                panel_Imag3.Visibility = Visibility.Collapsed;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                break;

            // GR_ATLAS is the only image style that shows all three slots, matching the three
            // paths GetValue requires for it.
            case EMaterialType1.GR_ATLAS:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Visible;
                panel_Imag3.Visibility = Visibility.Visible;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                break;
            case EMaterialType1.CREATIVE_ELEMENTS:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Collapsed;
                panel_Imag3.Visibility = Visibility.Collapsed;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                break;
            case EMaterialType1.PLAY_KEY:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Collapsed;
                panel_Imag3.Visibility = Visibility.Collapsed;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                break;
            case EMaterialType1.ORIGINAL_MATERIAL_NATIVE_VERTICAL:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Collapsed;
                panel_Imag3.Visibility = Visibility.Collapsed;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                break;
            case EMaterialType1.ORIGINAL_MATERIAL_NATIVE_HORIZONTAL:
                TextBlock_image.Text = "动态图：";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Collapsed;
                panel_Imag3.Visibility = Visibility.Collapsed;
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                break;
            // Video styles use slot 1 for the video and slot 2 for the cover, as the renamed
            // buttons show. Slot 3 is hidden.
            case EMaterialType1.VIDEO_VERTICAL:
            case EMaterialType1.VIDEO_HORIZONTAL:
                TextBlock_image.Text = "图片：";
                JwButton_Img2Select.Content = "选择封面";
                JwButton_Img1Select.Content = "选择视频";
                Image1.DataContext = img;
                Image2.DataContext = img;
                Image3.DataContext = img;
                panel_Imag1.Visibility = Visibility.Visible;
                panel_Imag2.Visibility = Visibility.Visible;
                panel_Imag3.Visibility = Visibility.Collapsed;
                // The derive-poster option shows only outside Common mode and when search mode is
                // off.
                if (_modelIdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.Common)
                {
                    StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                }
                else
                {
                    //如果是联盟定向搜索，则移除关键词信息
                    StackPanel_DerivePosterCid.Visibility = _IsSearch ? Visibility.Collapsed : Visibility.Visible;
                }

                // For video, components show only outside Common mode and while UnionVideoType is
                // null.
                if (_modelIdeaStyle._CreativeMaterialMode == ECreativeMaterialMode.Common || UnionVideoType != null)
                {
                    JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                    JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_Comonent.Visibility = Visibility.Visible;
                    JwGroupBox_ComonentContent.Visibility = Visibility.Visible;
                }
                break;
        }
    }

    /// <summary>
    /// Builds the accepted sizes for the current style and opens the image selector, or the video
    /// selector for slot 1 of a video style. Each style lists two sizes; for example,
    /// SINGLE_VERTICAL gives 456x300 and 1368x900, which is three times larger.
    /// </summary>
    private void JwButton_ImgSelect_Click(object sender, RoutedEventArgs e)
    {
        // True routes to the image selector. It is cleared only for the video button of a video
        // style.
        bool isDaka = true;

        var button = (JwButton)sender;
        // The sender must be a JwButton with a Tag, and the Tag string picks the slot.
        var buttonTag = button.Tag.ToString();
        List<Size> sizes = new List<Size>();
        switch (_Value.ImageMode)
        {
            case EMaterialType1.SINGLE_VERTICAL:
                sizes.Add(new Size(456, 300));
                sizes.Add(new Size(1368, 900));
                break;
            case EMaterialType1.SINGLE_HORIZONTAL:
                sizes.Add(new Size(1280, 720));
                sizes.Add(new Size(2560, 1440));
                break;
            case EMaterialType1.GR_ATLAS:
                sizes.Add(new Size(456, 300));
                sizes.Add(new Size(1368, 900));
                break;
            case EMaterialType1.CREATIVE_ELEMENTS:
                sizes.Add(new Size(720, 1280));
                sizes.Add(new Size(1440, 2560));
                break;
            case EMaterialType1.PLAY_KEY:
                sizes.Add(new Size(1080, 1920));
                sizes.Add(new Size(2160, 3840));
                break;
            case EMaterialType1.ORIGINAL_MATERIAL_NATIVE_VERTICAL:
                sizes.Add(new Size(108, 72));
                sizes.Add(new Size(432, 288));
                break;
            case EMaterialType1.ORIGINAL_MATERIAL_NATIVE_HORIZONTAL:
                sizes.Add(new Size(345, 138));
                sizes.Add(new Size(690, 276));
                break;
            // Slot 1 of a video style opens the video selector with an empty size list, and the
            // cover button gets the sizes. VIDEO_VERTICAL gives the cover 1280x720 and 2560x1440;
            // VIDEO_HORIZONTAL gives 720x1280 and 1440x2560.
            case EMaterialType1.VIDEO_VERTICAL:
                if (buttonTag == "btSelect1")
                {
                    isDaka = false;
                }
                else
                {
                    sizes.Add(new Size(1280, 720));
                    sizes.Add(new Size(2560, 1440));
                }
                break;
            case EMaterialType1.VIDEO_HORIZONTAL:
                if (buttonTag == "btSelect1")
                {
                    isDaka = false;
                }
                else
                {
                    sizes.Add(new Size(720, 1280));
                    sizes.Add(new Size(1440, 2560));
                }
                break;
        }
        if (isDaka)
        {
            InternalImageSelector(((JwButton)sender).Tag.ToString(), sizes);
        }
        else
        {
            // The flag is true only for VIDEO_VERTICAL and is passed to the selector's
            // SetAccounts.
            InternalVideoSelector(_Value.ImageMode == EMaterialType1.VIDEO_VERTICAL, sizes);
        }
    }

    /// <summary>
    /// 上传、从素材库选择
    /// </summary>
    void InternalImageSelector(string type, List<Size> sizes)
    {
        // Shows the image picker for the given sizes and writes the picks into the slot named by
        // type, both in _Value and in the Img saved for the current style. Cancelling or a null
        // result returns before anything changes.
        var moduleImageSelector = new ModuleImageSelector()
        {
            Width = 600,
            Height = 500
        };
        moduleImageSelector.SetAccounts(_AccountIds, sizes);
        if (!ShellWindow.PopupShowDialog("选择图片", moduleImageSelector, Window.GetWindow(this)))
        {
            return;
        }
        var datas = moduleImageSelector.Result.Data;
        if (datas == null)
        {
            return;
        }
        // The Img for a style is created on the first pick and reused afterwards, so slots filled
        // earlier for that style are kept.
        if (!_ImageBind.ContainsKey(_Value.ImageMode))
        {
            _ImageBind[_Value.ImageMode] = new Img();
        }
        Img img = _ImageBind[_Value.ImageMode];

        // Every picked item writes to the same slot, so when several are returned the last one
        // wins.
        foreach (var data in datas)
        {
            // An item without an id is looked up for the first account by the file name part of
            // its Signature. If the lookup returns no entries, the id stays null.
            if (data.Id == null)
            {
                var uploadImageResult = File.ImageList(_AccountIds[0], [Path.GetFileName(data.Signature)]);
                if (uploadImageResult.Datas.Length != 0)
                {
                    data.Id = uploadImageResult.Datas[0].Id;
                }
            }

            // Paths, ids and display images go to both _Value and the Img. GetValue later
            // overwrites _Value's image fields from the Img, so the Img is what counts.
            switch (type)
            {
                case "btSelect1":
                    _Value.Image1Path = data.FullFile;
                    _Value.Image1Id = data.Id;
                    img.Image1 = data.Image;
                    img.SetImage1Path(_Value.Image1Path);
                    img.SetImage1Id(data.Id);
                    Image1.DataContext = img;
                    break;

                // Both branches store the same path, id and image for slot 2. For a video style,
                // this is the cover picked with the second button.
                case "btSelect2":
                    if (_Value.ImageMode == EMaterialType1.VIDEO_VERTICAL || _Value.ImageMode == EMaterialType1.VIDEO_HORIZONTAL)
                    {
                        _Value.Image2Path = data.FullFile;
                        _Value.Image2Id = data.Id;
                        img.SetImage2Path(data.FullFile);
                        img.Image2 = data.Image;
                        img.SetImage2Id(data.Id);
                        Image2.DataContext = img;
                    }
                    else
                    {
                        _Value.Image2Path = data.FullFile;
                        _Value.Image2Id = data.Id;
                        img.Image2 = data.Image;
                        img.SetImage2Path(_Value.Image2Path);
                        img.SetImage2Id(data.Id);
                        Image2.DataContext = img;
                    }
                    break;

                // Slot 3 also gets the file name as its tooltip.
                case "btSelect3":
                    _Value.Image3Path = data.FullFile;
                    _Value.Image3Id = data.Id;
                    Image3.ToolTip = data.Filename;
                    img.SetImage3Id(data.Id);
                    img.SetImage3Path(_Value.Image3Path);
                    img.Image3 = data.Image;
                    Image3.DataContext = img;
                    break;
            }
        }
    }
    /// <summary>
    /// Shows the video picker and stores the picked video. Its thumbnail goes into slot 1 of the
    /// Img, and its id and file go into VideoId and VideoUri on _Value. Nothing changes if the
    /// dialog is cancelled.
    /// </summary>
    void InternalVideoSelector(bool isDyn, List<Size> sizes)
    {
        var moduleVideoSelector = new ModuleVideoSelector()
        {
            Width = 600,
            Height = 500
        };
        moduleVideoSelector.SetAccounts(_AccountIds, isDyn, sizes);
        if (ShellWindow.PopupShowDialog("选择视频", moduleVideoSelector, Window.GetWindow(this)))
        {
            if (!_ImageBind.ContainsKey(_Value.ImageMode))
            {
                _ImageBind[_Value.ImageMode] = new Img();
            }
            Img img = _ImageBind[_Value.ImageMode];
            var data = moduleVideoSelector.Result.Data;
            if (data == null)
            {
                return;
            }
            // When several videos are returned, each pass overwrites the same fields, so the last
            // one is kept.
            foreach (var dat in data)
            {
                if (dat.Id == null)
                {
                    // A missing id is looked up from the video signature for the first account.
                    // The null-conditional steps leave it null when nothing is found.
                    dat.Id = File.VideoList(_AccountIds[0], [dat.VideoSignature])?.Datas?.FirstOrDefault()?.Id;
                }

                // _Value.Image2Id and Image2Path get the video id and thumbnail here. GetValue
                // then replaces them from the Img, whose slot 2 is filled by the cover button.
                _Value.Image2Id = dat.Id;
                _Value.Image2Path = dat.ThumbnailImagePath;
                img.Image1 = dat.ThumbnailImagePath;
                img.SetImage1Path(dat.ThumbnailImagePath);
                img.SetImage1Id(dat.Id);
                Image1.DataContext = img;
                _Value.VideoUri = dat.VideoFullFile;
                _Value.VideoId = dat.Id;
                _Value.Image1 = dat.Image;
            }
        }

    }


    /// <summary>
    /// 组件选择
    /// </summary>
    private void JwButton_Builder_Click(object sender, RoutedEventArgs e)
    {
        // Loads the account's components of type HD_EG_SCENE_CUSTOMIZE in NORMAL or DELIVERING
        // status and shows them in a popup. On submit, the choice is kept in _ideaComonent, which
        // GetValue reads for video styles.
        if (_AccountIds == null || _AccountIds.Count <= 0)
        {
            JwMessageBox.Show("请点击确定，设置创意,再进行组件插选择", "提示");
            return;
        }
        List<ModelIdeaComponent> modelIdeaComponents = new List<ModelIdeaComponent>();
        ReturnArray<AssetsInfo> assetsArry = new ReturnArray<AssetsInfo>();
        // The delegate does not use its page and pageSize arguments; each call sends the same
        // query for the first account, with 40 passed as the page size.
        assetsArry = OperManager.GetByPage<AssetsInfo>((page, pageSize) =>
        {
            var accountId = _AccountIds[0];
            return Assets.List(accountId, new AssetsList() { ComponentTypes = new string[] { "HD_EG_SCENE_CUSTOMIZE" }, Status=new string[] {"NORMAL",  "DELIVERING"} });
        }, 40);
        ModuleIdeaComonent moduleIdeaComonent = new ModuleIdeaComonent();

        foreach (var data in assetsArry.Datas)
        {
            // ComponentImageId reads ImageInfo[0] whenever ComponentData is present, so that list
            // needs at least one entry.
            modelIdeaComponents.Add(new ModelIdeaComponent()
            {
                ComponentId = data.ComponentId,
                ComponentName = data.ComponentName,
                ComponentImageId = data.ComponentData?.ImageInfo[0].Id,
                Title = data.ComponentData?.Title,
                ProductSellingPoints = data.ComponentData?.ProductSellingPoints?.ToList(),
                ButtonText = data.ComponentData?.ButtonText,
                EnablePersonalAction = data.ComponentData?.EnablePersonalAction
            });
        }
        moduleIdeaComonent.AccountId = _AccountIds[0];

        moduleIdeaComonent.SetValue(modelIdeaComponents);
        // On submit, the popup's result goes to this control's ModuleIdeaComonent member and to
        // _ideaComonent, then is returned to the popup.
        moduleIdeaComonent.ClickSubmit += (buttonType, popup) =>
        {
            var value = moduleIdeaComonent.Result;
            ModuleIdeaComonent.SetValue(value.Data);
            _ideaComonent = value.Data;
            return value;
        };
        ShellWindow.PopupShowDialog("优选组件", moduleIdeaComonent, Window.GetWindow(this));

    }

    /// <summary>
    /// Typed result holder; GetValue builds its success and failure results through the helpers on
    /// it.
    /// </summary>
    public Result<ModuleIdeaContentValue> Result { get; private set; } = new Result<ModuleIdeaContentValue>();

    /// <summary>
    /// 获取创意基础数据
    /// </summary>
    public override IResult ResultFilter() => GetValue();

    /// <summary>
    /// Validates the form and returns _Value filled in. The checks run in order: the title first,
    /// then the Img for the current style must exist, then the abstract rules in search mode, then
    /// per-style media, title length and component checks. The first failure is returned, and
    /// exceptions become a generic failure.
    /// </summary>
    public Result<ModuleIdeaContentValue> GetValue()
    {
        try
        {
            // A failure from the title editor is passed on with its own messages.
            var modelText = ModuleIdeaTitle_Title.GetValue();
            if (modelText.State != EResultState.Success)
            {
                return Result.Fail(modelText.Fails);
            }
            // The title is stored after ReplaceSpecialChar, and the length checks below measure
            // that stored text.
            _Value.Title = StringHelper.ReplaceSpecialChar(modelText.Data.Text);
            var wodrs = modelText.Data.WordPackageIds;

            // CreativeWordIds is replaced by a new list in both branches, empty when the title has
            // no word packages, so edits here leave the editor's list alone.
            if (wodrs != null && wodrs.Count != 0)
            {
                _Value.CreativeWordIds = new List<long>();
                _Value.CreativeWordIds.AddRange(wodrs);
            }
            else
            {
                _Value.CreativeWordIds = new List<long>();
            }
            //匹配有特别情况，若是标题同词段一样的会出现BUG
            if (_Value.CreativeWordIds != null && _Value.CreativeWordIds.Count == 2 && Regex.Matches(_Value.Title, "【").Count != _Value.CreativeWordIds.Count && _Value.CreativeWordIds[0] == _Value.CreativeWordIds[1])
            {
                // Duplicate rule: with exactly two equal ids and a count of 【 in the title other
                // than two, the second id is dropped. For example, title 'a【b】c' with ids [7, 7]
                // has one marker, so the ids become [7].
                _Value.CreativeWordIds.Remove(_Value.CreativeWordIds[1]);
            }
            //获取标题长度
            int titleLength = (Encoding.Default.GetByteCount(_Value.Title) + 1) / 2;


            // No Img means nothing was picked for the current style, and this fails before any
            // per-style check runs.
            if (!_ImageBind.ContainsKey(_Value.ImageMode))
            {
                return Result.Fail("请选择图片或视频");
            }
            var img = _ImageBind[_Value.ImageMode];
            // Each display value falls back to the stored path when no image string was set.
            _Value.Image1 = img.Image1 == null ? img.GetImage1Path() : img.Image1;
            _Value.Image2 = img.Image2 == null ? img.GetImage2Path() : img.Image2;
            _Value.Image3 = img.Image3 == null ? img.GetImage3Path() : img.Image3;
            _Value.Image1Path = img.GetImage1Path();
            _Value.Image2Path = img.GetImage2Path();
            _Value.Image3Path = img.GetImage3Path();
            _Value.Image1Id = img.GetImage1Id();
            _Value.Image2Id = img.GetImage2Id();
            _Value.Image3Id = img.GetImage3Id();

            List<AbstractMaterials> data = new List<AbstractMaterials>();

            // Search mode builds abstract materials for every style except GR_ATLAS. An error in
            // _Message fails the call, and a valid result replaces AbstractMaterials only when it
            // has entries.
            if (_IsSearch && _Value.ImageMode != EMaterialType1.GR_ATLAS)
            {
                data = InternalAbstractMessage(_Value.ImageMode);
                if (data.Count > 0)
                {
                    _Value.AbstractMaterials = data;
                }
                if (!string.IsNullOrEmpty(_Message))
                {
                    return Result.Fail(_Message);
                }
            }
            // PLAY_KEY has no case here, so for it only the Img check and the abstract checks
            // apply.
            switch (_Value.ImageMode)
            {
                case EMaterialType1.SINGLE_VERTICAL:
                    if (string.IsNullOrEmpty(_Value.Image1Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        // titleLength is (byte count + 1) / 2 under Encoding.Default and must be 5
                        // to 30 outside Common mode. For example, 9 ASCII characters give (9 + 1)
                        // / 2 = 5 and pass, 8 give 4 and fail, and 61 give 31 and fail.
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    break;
                case EMaterialType1.SINGLE_HORIZONTAL:
                    if (string.IsNullOrEmpty(_Value.Image1Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    break;

                case EMaterialType1.CREATIVE_ELEMENTS:
                    if (string.IsNullOrEmpty(_Value.Image1Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    break;

                // GR_ATLAS needs all three slot paths, and each missing one gives the same
                // message.
                case EMaterialType1.GR_ATLAS:
                    if (string.IsNullOrEmpty(_Value.Image1Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (string.IsNullOrEmpty(_Value.Image2Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (string.IsNullOrEmpty(_Value.Image3Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    break;

                case EMaterialType1.ORIGINAL_MATERIAL_NATIVE_VERTICAL:
                    if (string.IsNullOrEmpty(_Value.Image1Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    break;

                case EMaterialType1.ORIGINAL_MATERIAL_NATIVE_HORIZONTAL:
                    if (string.IsNullOrEmpty(_Value.Image1Path))
                    {
                        return Result.Fail("请选择图片或视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    break;

                case EMaterialType1.VIDEO_VERTICAL:
                    // Slot 1 holds the video thumbnail, and its path must point to an existing
                    // local file, not just be non-empty.
                    if (!System.IO.File.Exists(_Value.Image1Path))
                    {
                        return Result.Fail("请选择封面图");
                    }
                    // Slot 2 is the cover picked with the second button, and the Img path set
                    // there is what is checked.
                    if (string.IsNullOrEmpty(_Value.Image2Path))
                    {
                        return Result.Fail("请选择视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    // DerivePosterCid is 1 when the box is checked and 0 otherwise, which includes
                    // an unset three-state value.
                    _Value.DerivePosterCid = JwCheckBox_DerivePosterCid.IsChecked == true ? 1 : 0;

                    if (IsShowComponent)
                    {
                        // A missing component fails only outside Common mode while the component
                        // box is visible; otherwise the creative goes on without one.
                        if (_ideaComonent.Count == 0 || _ideaComonent[0] == null)
                        {
                            if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common && JwGroupBox_Comonent.Visibility == Visibility.Visible)
                            {
                                return Result.Fail("请点击优选插件按钮进行选择");
                            }
                        }
                        // Only the first chosen component's id is recorded.
                        if (_ideaComonent.Count > 0)
                        {
                            _Value.ComponentId = _ideaComonent[0].ComponentId;
                        }
                    }
                    break;

                case EMaterialType1.VIDEO_HORIZONTAL:
                    if (!System.IO.File.Exists(_Value.Image1Path))
                    {
                        return Result.Fail("请选择封面图");
                    }
                    if (string.IsNullOrEmpty(_Value.Image2Path))
                    {
                        return Result.Fail("请选择视频");
                    }
                    if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                    {
                        if (titleLength < 5 || titleLength > 30)
                        {
                            return Result.Fail("标题最少5个字符最多30个字符");
                        }
                    }
                    _Value.DerivePosterCid = JwCheckBox_DerivePosterCid.IsChecked == true ? 1 : 0;
                    if (IsShowComponent)
                    {
                        if (_ideaComonent.Count == 0 || _ideaComonent[0] == null)
                        {
                            if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common && JwGroupBox_Comonent.Visibility == Visibility.Visible)
                            {
                                return Result.Fail("请点击优选插件按钮进行选择");
                            }
                        }
                        if (_ideaComonent.Count > 0)
                        {
                            _Value.ComponentId = _ideaComonent[0].ComponentId;
                        }
                    }
                    break;

            }




            return Result.Success(_Value);
        }
        catch (Exception ex)
        {
            // The exception is logged and reported as a generic failure instead of being thrown.
            NLogHelper.Error("创意数据获取失败", ex);
            return Result.Fail("创意数据获取失败,");
        }
    }

    /// <summary>
    /// Restores the form from a saved value: style label, title, the media Img for that style,
    /// visibility, search abstract fields and the chosen component. Errors are logged and
    /// swallowed, so the restore can stop part way.
    /// </summary>
    public void SetValue(ModuleIdeaContentValue data)
    {
        try
        {
            string styleText = string.Empty;
            // The chosen label is assigned to the style box below. A mode not listed here leaves
            // it empty.
            if (data.ImageMode == EMaterialType1.VIDEO_HORIZONTAL)
            {
                styleText = "横版视频";
            }
            else if (data.ImageMode == EMaterialType1.VIDEO_VERTICAL)
            {
                styleText = "竖版视频";
            }
            else if (data.ImageMode == EMaterialType1.SINGLE_VERTICAL)
            {
                styleText = "竖图";
            }
            else if (data.ImageMode == EMaterialType1.SINGLE_HORIZONTAL)
            {
                styleText = "横图";
            }
            else if (data.ImageMode == EMaterialType1.GR_ATLAS)
            {
                styleText = "组图";
            }
            else if (data.ImageMode == EMaterialType1.CREATIVE_ELEMENTS)
            {
                styleText = "创意元素";
            }
            else if (data.ImageMode == EMaterialType1.PLAY_KEY)
            {
                styleText = "Play-Key";
            }
            else if (data.ImageMode == EMaterialType1.ORIGINAL_MATERIAL_NATIVE_VERTICAL)
            {
                styleText = "原创素材原生形式竖图";
            }
            else if (data.ImageMode == EMaterialType1.ORIGINAL_MATERIAL_NATIVE_HORIZONTAL)
            {
                styleText = "原创素材原生形式横图";
            }
            JwGroupBox_Style.ItemsText = styleText;

            // _Value takes the saved value, so later picks and GetValue build on it.
            _Value = data;
            // The title editor gets the saved text and word ids back.
            ModuleIdeaTitle_Title.SetValue(new ModelTextWithWordPackage() { Text = data.Title, WordPackageIds = data.CreativeWordIds });

            JwGroupBox_Style.SetSelectedByKey((int)data.ImageMode);
            // A new Img is built from the saved fields, with display values falling back to paths
            // as in GetValue, and it replaces any Img stored for that style.
            var img = new Img()
            {
                Image1 = data.Image1 == null ? data.Image1Path : data.Image1
            };
            img.SetImage1Id(data.Image1Id);
            img.SetImage1Path(data.Image1Path);
            img.Image2 = data.Image2 == null ? data.Image2Path : data.Image2;
            img.SetImage2Id(data.Image2Id);
            img.SetImage2Path(data.Image2Path);
            img.Image3 = data.Image3 == null ? data.Image3Path : data.Image3;
            img.SetImage3Id(data.Image3Id);
            img.SetImage3Path(data.Image3Path);
            img.SetVideoId(data.VideoId);
            img.SetVideoPath((string)data.VideoUri);
            _ImageBind[data.ImageMode] = img;
            // Runs the selection handler so the previews bind to the new Img and the panels match
            // the restored style.
            JwGroupBox_Style_Selected(null);
            // In search mode, the abstract box shows only for non-GR_ATLAS styles outside Common
            // mode, and the saved abstract is written back into the matching editors.
            if (_IsSearch)
            {
                StackPanel_DerivePosterCid.Visibility = Visibility.Collapsed;
                if (data.ImageMode != EMaterialType1.GR_ATLAS && _modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common)
                {

                    JwGroupBox_AbstractMaterials.Visibility = Visibility.Visible;
                    // These four styles get 智能摘要 as the box text. A saved first entry with
                    // TextAbstractInfo fills the free text editor; otherwise the three structured
                    // pairs are filled.
                    if (data.ImageMode == EMaterialType1.ORIGINAL_MATERIAL_NATIVE_VERTICAL || data.ImageMode == EMaterialType1.VIDEO_VERTICAL || data.ImageMode == EMaterialType1.VIDEO_HORIZONTAL || data.ImageMode == EMaterialType1.SINGLE_HORIZONTAL)
                    {
                        JwGroupBox_AbstractMaterials.ItemsText = "智能摘要";
                        if (data.AbstractMaterials != null && data.AbstractMaterials.Count > 0)
                        {
                            if (data.AbstractMaterials[0].TextAbstractInfo != null)
                            {
                                JwGroupBox_AbstractMaterials.ItemsText = "智能摘要";
                                JwTextBox_AbstractText.Text = data.AbstractMaterials[0].TextAbstractInfo.AbstractText;

                            }
                            else
                            {
                                JwGroupBox_AbstractMaterials.ItemsText = "结构化摘要";
                                // The structured restore reads entries 0 to 2, so a saved list
                                // with fewer than three entries throws, and the exception is
                                // caught and logged below.
                                JwTextBox_Label1.Text = data.AbstractMaterials[0].StructAbstractInfo[0].AbstractLabel;
                                JwTextBox_Text1.Text = data.AbstractMaterials[0].StructAbstractInfo[0].AbstractText;
                                JwTextBox_Label2.Text = data.AbstractMaterials[1].StructAbstractInfo[0].AbstractLabel;
                                JwTextBox_Text2.Text = data.AbstractMaterials[1].StructAbstractInfo[0].AbstractText;
                                JwTextBox_Label3.Text = data.AbstractMaterials[2].StructAbstractInfo[0].AbstractLabel;
                                JwTextBox_Text3.Text = data.AbstractMaterials[2].StructAbstractInfo[0].AbstractText;
                            }
                        }
                    }
                    else
                    {
                        // The other styles restore only a free text abstract.
                        JwGroupBox_AbstractMaterials.ItemsText = "原创摘要";
                        if (data.AbstractMaterials != null && data.AbstractMaterials.Count > 0 && data.AbstractMaterials[0].TextAbstractInfo != null)
                        {
                            JwTextBox_AbstractText.Text = data.AbstractMaterials[0].TextAbstractInfo.AbstractText;

                        }
                    }

                }
                else
                {
                    JwGroupBox_AbstractMaterials.Visibility = Visibility.Collapsed;
                }

            }

            //组件显示**************************************
            if ((data.ImageMode == EMaterialType1.VIDEO_HORIZONTAL || data.ImageMode == EMaterialType1.VIDEO_VERTICAL) && IsShowComponent)
            {
                // Video components are restored only outside Common mode with UnionVideoType null
                // or 0. In Common mode the boxes keep whatever visibility they had.
                if (_modelIdeaStyle._CreativeMaterialMode != ECreativeMaterialMode.Common && (UnionVideoType == null || UnionVideoType == 0))
                {

                    JwGroupBox_Comonent.Visibility = Visibility.Visible;
                    JwGroupBox_ComonentContent.Visibility = Visibility.Visible;
                    if (data.ComponentId != null)
                    {
                        var accountId = _AccountIds[0];
                        // The saved component is fetched by id with the same type and status
                        // filters as the picker, so a component outside those states gives no
                        // entries.
                        ReturnArray<AssetsInfo> assetsArry = Assets.List(accountId, new AssetsList()
                        {
                            ComponentTypes = new string[] { "HD_EG_SCENE_CUSTOMIZE" },
                            Status = new string[] { "NORMAL", "DELIVERING" },
                            Id=data.ComponentId
                        });
                        List<ModelIdeaComponent> modelIdeaComponents = new List<ModelIdeaComponent>();
                        foreach (AssetsInfo dataa in assetsArry.Datas)
                        {
                            modelIdeaComponents.Add(new ModelIdeaComponent()
                            {
                                ComponentId = dataa.ComponentId,
                                ComponentName = dataa.ComponentName,
                                ComponentImageId = dataa.ComponentData?.ImageInfo[0].Id,
                                Title = dataa.ComponentData?.Title,
                                ProductSellingPoints = dataa.ComponentData?.ProductSellingPoints?.ToList(),
                                ButtonText = dataa.ComponentData?.ButtonText,
                                EnablePersonalAction = dataa.ComponentData?.EnablePersonalAction
                            });
                        }
                        // The fetched list replaces _ideaComonent, so GetValue returns the same
                        // ComponentId without the picker being opened again.
                        _ideaComonent = modelIdeaComponents;
                        ModuleIdeaComonent.AccountId = _AccountIds[0];
                        ModuleIdeaComonent.SetValue(modelIdeaComponents);
                        JwButton_PromotionComonentSelect.Content = "修改优选插件";
                    }
                }
            }
            else
            {
                // Non-video styles, or IsShowComponent set to false, hide both component boxes.
                JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
            }
        }
        catch (Exception ex)
        {
            NLogHelper.Error("创意数据设置失败", ex);
        }
    }

    /// <summary>
    /// 获取摘要数据
    /// </summary>
    private List<AbstractMaterials> InternalAbstractMessage(EMaterialType1 imageMode)
    {
        // Builds abstract materials from the editors. On the first rule that fails, it sets
        // _Message and returns an empty list. Clearing _Message on entry stops an earlier error
        // from blocking a later GetValue.
        _Message = null;
        List<AbstractMaterials> data = new();
        // These five styles let the user choose between free text and three structured pairs; the
        // other styles get free text only.
        if (imageMode == EMaterialType1.ORIGINAL_MATERIAL_NATIVE_HORIZONTAL || imageMode == EMaterialType1.ORIGINAL_MATERIAL_NATIVE_VERTICAL || imageMode == EMaterialType1.VIDEO_VERTICAL || imageMode == EMaterialType1.VIDEO_HORIZONTAL || imageMode == EMaterialType1.SINGLE_HORIZONTAL)
        {
            if (JwGroupBox_AbstractMaterials.GetSelectedKey<int>() == 0)
            {

                // Length here is byte count / 2 without rounding up, and it must be 25 to 45. For
                // example, 50 ASCII characters give 25 and pass; 49 give 24 and fail.
                var lengthd = Encoding.Default.GetByteCount(JwTextBox_AbstractText.Text) / 2;
                if (lengthd < 25 || lengthd > 45)
                {
                    _Message = "原创摘要最少25个字符最多45个字符";
                    return new List<AbstractMaterials>();
                }
                // Markers that match no search word are skipped, so only known words count toward
                // the limit of two. A null result, returned after an error, passes this check.
                List<WordList> _WordList = ContainWordList(JwTextBox_AbstractText.Text);
                if (_WordList != null && _WordList.Count > 2)
                {
                    _Message = "最多插入2個搜索字典 ";
                    return new List<AbstractMaterials>();
                }
                data.Add(new()
                {
                    TextAbstractInfo = new()
                    {
                        AbstractText = JwTextBox_AbstractText.Text,
                        WordList = _WordList?.ToList()
                    }
                });
            }
            else
            {

                // Each label must measure 2 to 4 and each text 2 to 10, using the same byte count
                // / 2 rule. For example, a 4-character ASCII label gives 2 and passes; a
                // 3-character one gives 1 and fails.
                var lengthd = Encoding.Default.GetByteCount(JwTextBox_Label1.Text) / 2;
                var lengthd1 = Encoding.Default.GetByteCount(JwTextBox_Text1.Text) / 2;
                var lengthd2 = Encoding.Default.GetByteCount(JwTextBox_Label2.Text) / 2;
                var lengthd3 = Encoding.Default.GetByteCount(JwTextBox_Text2.Text) / 2;
                var lengthd4 = Encoding.Default.GetByteCount(JwTextBox_Label3.Text) / 2;
                var lengthd5 = Encoding.Default.GetByteCount(JwTextBox_Text3.Text) / 2;
                if (lengthd < 2 || lengthd > 4)
                {
                    _Message = "结构化摘要卖点词最少2个字符最多4个字符";
                    return new List<AbstractMaterials>();
                }
                if (lengthd2 < 2 || lengthd2 > 4)
                {
                    _Message = "结构化摘要卖点词最少2个字符最多4个字符";
                    return new List<AbstractMaterials>();
                }
                if (lengthd4 < 2 || lengthd4 > 4)
                {
                    _Message = "结构化摘要卖点词最少2个字符最多4个字符";
                    return new List<AbstractMaterials>();
                }

                // Labels are compared as exact strings, so 'ab' and 'ab ' count as different.
                if (JwTextBox_Label1.Text == JwTextBox_Label2.Text || JwTextBox_Label1.Text == JwTextBox_Label3.Text || JwTextBox_Label2.Text == JwTextBox_Label3.Text)
                {
                    _Message = "结构化摘要卖点词要求三个卖点词不能重复";
                    return new List<AbstractMaterials>();
                }

                if (lengthd1 < 2 || lengthd1 > 10)
                {
                    _Message = "结构化摘要具体描述最少2个字符最多10个字符";
                    return new List<AbstractMaterials>();
                }
                if (lengthd3 < 2 || lengthd3 > 10)
                {
                    _Message = "结构化摘要具体描述最少2个字符最多10个字符";
                    return new List<AbstractMaterials>();
                }
                if (lengthd5 < 2 || lengthd5 > 10)
                {
                    _Message = "结构化摘要具体描述最少2个字符最多10个字符";
                    return new List<AbstractMaterials>();
                }
                // Three entries in editor order, each holding one label and text pair. SetValue
                // reads them back by the same indices.
                data.Add(new()
                {
                    StructAbstractInfo = new() { new()
                    {
                        AbstractLabel = JwTextBox_Label1.Text,
                        AbstractText = JwTextBox_Text1.Text
                    } }
                });
                data.Add(new()
                {
                    StructAbstractInfo = new() { new()
                    {
                        AbstractLabel = JwTextBox_Label2.Text,
                        AbstractText = JwTextBox_Text2.Text
                    } }
                });
                data.Add(new()
                {
                    StructAbstractInfo = new() { new()
                    {
                        AbstractLabel = JwTextBox_Label3.Text,
                        AbstractText = JwTextBox_Text3.Text
                    } }
                });
            }
        }
        else
        {
            // Styles without the structured choice use the free text editor with the 25 to 45
            // rule, and no word list is attached.
            var lengthd = Encoding.Default.GetByteCount(JwTextBox_AbstractText.Text) / 2;
            if (lengthd < 25 || lengthd > 45)
            {
                _Message = "原创摘要最少25个字符最多45个字符";
                return new List<AbstractMaterials>();
            }
            data.Add(new()
            {
                TextAbstractInfo = new()
                {
                    AbstractText = JwTextBox_AbstractText.Text
                }
            });
        }
        return data;
    }
    /// <summary>
    /// 根据文本获取字段库
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    private List<WordList> ContainWordList(string text)
    {
        try
        {
            // Non-greedy 【...】 pattern, so 'x【A】y【B】' yields A and B as two matches instead of one
            // spanning both.
            Regex myReg = new Regex(@"\【(?<id>.+?)\】");

            MatchCollection matches = myReg.Matches(text);
            List<WordList> wordLists = new List<WordList>();
            foreach (Match match in matches)
            {
                var cont = match.Groups["id"].Value;
                // Matches on Tag, the same string the search word popup inserts. The item's Key
                // becomes WordId, or 0 when it does not convert.
                var model = _SearchWords.Find(p => p.Tag?.ToString() == cont);
                if (model != null)
                {
                    wordLists.Add(new WordList() { WordId = MyConvert.ToLong(model.Key, 0) });
                }
            }
            return wordLists;

        }
        catch (Exception ex)
        {
            NLogHelper.Error("提取字段库信息失败", ex);
            // On an exception, the error is logged and null is returned; callers treat null as no
            // words.
            return null;
        }
    }

    /// <summary>
    /// 图片绑定信息
    /// </summary>
    private class Img : INotifyPropertyChanged
    {
        /// <summary>
        /// Per-style media state behind the previews. Image1 to Image3 raise PropertyChanged for
        /// binding, while ids and paths sit in plain fields behind get and set methods.
        /// </summary>
        private string _image1;
        private string _image2;
        private string _image3;
        private string _image1Id;
        private string _image1Path;
        private string _image2Id;
        private string _image2Path;
        private string _image3Id;
        private string _image3Path;
        private string _videoId;
        private string _videoPath;

        public string Image1
        {
            get { return _image1; }
            set
            {
                _image1 = value;
                OnPropertyChanged(nameof(Image1));
            }
        }
        /// <summary>
        /// Ids and paths are read and written through methods rather than properties, so changing
        /// them raises no change notice.
        /// </summary>
        public string GetImage1Id() => _image1Id;
        public void SetImage1Id(string value) => _image1Id = value;
        public string GetImage1Path() => _image1Path;
        public void SetImage1Path(string value) => _image1Path = value;

        public string Image2
        {
            get { return _image2; }
            set
            {
                _image2 = value;
                OnPropertyChanged(nameof(Image2));
            }
        }
        public string GetImage2Id() => _image2Id;
        public void SetImage2Id(string value) => _image2Id = value;
        public string GetImage2Path() => _image2Path;
        public void SetImage2Path(string value) => _image2Path = value;

        public string Image3
        {
            get { return _image3; }
            set
            {
                _image3 = value;
                OnPropertyChanged(nameof(Image3));
            }
        }
        public string GetImage3Id() => _image3Id;
        public void SetImage3Id(string value) => _image3Id = value;
        public string GetImage3Path() => _image3Path;
        public void SetImage3Path(string value) => _image3Path = value;

        public string GetVideoId() => _videoId;
        public void SetVideoId(string value) => _videoId = value;
        public string GetVideoPath() => _videoPath;
        public void SetVideoPath(string value) => _videoPath = value;

        /// <summary>
        /// Raises PropertyChanged; nothing happens when no handler is attached.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
