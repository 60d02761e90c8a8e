/*
 * Runs a popup editor for a set of named idea groups (创意组). Each group holds picked image or video
 * materials, title lines and, for search-advanced campaigns, abstract text. The group on screen
 * lives in the form controls and in imageItemList; SaveIdeaData copies them into a
 * SmartCreateIdeaModel stored in dataList under IdeaGroupName, and SetValue(string) loads a stored
 * model back into the controls. Adding or switching groups saves the shown group, clears the form
 * and then loads the target. SetValue() must run after ModuleSmartAddRule is set, and Submit saves
 * once more, stops while any group has ErrorInfo, and hands the result to SmartAddPreviewItemData.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Modules;
using static Prilarix.TouTiao.Client.Controls.Modules.ModuleIdeaContentNew;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.TouTiao.Client.Controls.Interface;
using System.Windows.Threading;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using WordList = global::QuaveNor.Model.WordList;
using TextAbstractInfo = global::QuaveNor.Model.TextAbstractInfo;
using StructAbstractInfo = global::QuaveNor.Model.MStructabstractinfo;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddIdeaItem.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddIdeaItem : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Materials of the group now on screen; each entry backs one preview control in
        /// WrapPanel_Images. New entries get Id = Count + 1, and deleting one renumbers the rest
        /// 1..n.
        /// </summary>
        List<ImageItem> imageItemList = new List<ImageItem>();
        /// <summary>
        /// Supplementary words for the first account, loaded in SetValue(). Tag is the word text
        /// that appears in titles as [[Tag]], and Key is its id, parsed as long (0 when it does not
        /// parse).
        /// </summary>
        List<KeyValueItem> keyValueItemList = new List<KeyValueItem>();
        public bool IsEdit { get; set; }
        /// <summary>
        /// Result of the latest GetWordID call. Each call replaces it with a new list, so each
        /// TitleList that takes it in SaveIdeaData keeps its own list.
        /// </summary>
        List<long> wordIds = new List<long>();
        /// <summary>
        /// Name of the group on screen. It is also the dataList key and the Content of that group's
        /// radio button, and saving, loading and marking errors all find the group by this text.
        /// </summary>
        public string IdeaGroupName = "";
        /// <summary>
        /// Edit mode for one existing group: SetValue() reads that group from
        /// ModuleSmartAddRule.Data, SetValue(string) hides the add-group button, and Submit sends
        /// only this group through EditPreviewItemChanged.
        /// </summary>
        public bool IsSubmitEdit = false;
        /// <summary>
        /// Saved model for each group name. SaveIdeaData overwrites the entry for the shown group
        /// through the indexer, so saving the same group twice replaces it rather than adding a
        /// copy.
        /// </summary>
        Dictionary<string, SmartCreateIdeaModel> dataList = new Dictionary<string, SmartCreateIdeaModel>();
        public ModuleSmartAddRule ModuleSmartAddRule { get; set; }
        public JwDrawer mJwDrawer { get; set; }
        MyRadioButton currentMyRadioButton;
        /// <summary>
        /// Holds the validation message from GetAbstractMaterialsInfo. SaveIdeaData clears it
        /// before it validates, and when it is set it replaces ErrorInfo and holds back the other
        /// abstract and count messages.
        /// </summary>
        public string _Message;//上传标题素材返回的信息
        public SmartAddIdeaItem()
        {
            // The named controls used in InitLiseners exist only after InitializeComponent, so
            // this call must come first.
            InitializeComponent();
            this.InitLiseners();
        }
        /// <summary>
        /// 注册事件监听
        /// </summary>
        private void InitLiseners()
        {
            // Group radio buttons are not wired here; each gets RadioButton_Person_Checked when
            // JwButtonImageAdd_Click or LoadData creates it.
            JwButton_Submit.Click += JwButtonSubmit_Click; //提交按钮
            JwButton_Cancle.Click += JwButtonCancle_Click; //取消按钮
            JwButton_AddVideo.Click += JwButtonAddVideo_Click; //视频创意--视频选择
            JwGroupBox_Style.Selected += JwRadioButtonIdeaStyle_Selected; // 创意样式的选择事件
            JwGroupBox_AbstractMaterials.SelectionChanged += JwRadioButtonAbstractMaterials_Checked; //组件一 结构化摘要投放选择事件
            JwButtonImage_Add.Click += JwButtonImageAdd_Click; //组件一 创建创意的新增事件
            // Both promotion buttons share one handler, which tells them apart by Tag: a null Tag
            // targets the title box, and any other Tag targets the abstract box.
            JwButton_Promotion.Click += JwButtonPromotion_Click; //组件一 推广补充词选择按钮事件
            JwButton_Promotion1.Click += JwButtonPromotion_Click; //组件二 推广补充词选择按钮事件
            JwGroupBox_IdeaType.SelectionChanged += JwRadioButtonIdeaType_Checked; //创意类型选择事件
            JwButton_More.Click += JwButtonmore_click;
        }
        /// <summary>
        /// 推广补充词选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonmore_click(object sender, RoutedEventArgs e)
        {
            // Opens a single-select word picker and inserts the chosen word as [[Tag]] at the
            // caret in the plain text abstract box. Cancelling, an empty result or an empty Tag
            // leaves the text as it was.
            ModuleSelectBox moduleSelectBox = new ModuleSelectBox() { Width = 360, Height = 400 };
            moduleSelectBox.SelectBox.Title = "推广补充词";
            moduleSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.LabelPlacement;
            moduleSelectBox.SelectBox.ShowCount = true;
            moduleSelectBox.SelectBox.ShowSearch = true;
            moduleSelectBox.SelectBox.ListBox_Main.SelectionMode = SelectionMode.Single;
            moduleSelectBox.SetItemsSource(keyValueItemList, true);
            if (ShellWindow.PopupShowDialog("推广补充词选择", moduleSelectBox, Window.GetWindow(this)))
            {
                List<KeyValueItem> resultModel = moduleSelectBox.Result.Data;
                if (resultModel != null && resultModel.Count > 0)
                {
                    if (!string.IsNullOrEmpty(resultModel[0].Tag?.ToString()))
                    {
                        // GetWordListInfo later reads words between [[ and ]] from this box, so
                        // this format is what ties the inserted word back to its id.
                        string text = "[[" + resultModel[0].Tag?.ToString() + "]]";
                        JwTextBox_AbstractText.Text = JwTextBox_AbstractText.Text.Insert(JwTextBox_AbstractText.SelectionStart, text);
                    }
                }
            }
        }

        /// <summary>
        /// 单选框选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwRadioButtonAbstractMaterials_Checked(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 shows the single text abstract box, and any other key shows the three label
            // and text pairs. GetAbstractMaterialsInfo checks the same key to decide which of them
            // to read.
            if (JwGroupBox_AbstractMaterials.GetSelectedKey<int>() == 0)
            {
                JwTextBox_AbstractText.Visibility = Visibility.Visible;
                StackPanel_StructAbstractInfo.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwTextBox_AbstractText.Visibility = Visibility.Collapsed;
                StackPanel_StructAbstractInfo.Visibility = Visibility.Visible;
            }
        }


        /// <summary>
        /// 视频创意--选择视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonAddVideo_Click(object sender, RoutedEventArgs e)
        {
            // Builds the two allowed sizes for the chosen style and opens the image picker or the
            // video picker. For example, LargeImage gives 1280x720 and 2560x1440. A style that no
            // case covers leaves the list empty.
            List<Size> sizes = new List<Size>();
            EMaterialType1 materialType = (EMaterialType1)JwGroupBox_Style.GetSelectedKey<int>();
            // Only the two video styles use the video picker; every other style, including ones
            // with no size case, goes to the image picker.
            bool isImage = true;
            if (materialType == EMaterialType1.LargeVideo || materialType == EMaterialType1.VerticalVideo)
            {
                isImage = false;
            }
            switch (materialType)
            {
                case EMaterialType1.SmallImage://小图
                    sizes.Add(new Size(456, 300));
                    sizes.Add(new Size(1368, 900));
                    break;
                case EMaterialType1.LargeImage://大图
                    sizes.Add(new Size(1280, 720));
                    sizes.Add(new Size(2560, 1440));
                    break;
                case EMaterialType1.GroupImage://组图广告
                    sizes.Add(new Size(456, 300));
                    sizes.Add(new Size(1368, 900));
                    break;
                case EMaterialType1.VerticalImage:// 竖版图片
                    sizes.Add(new Size(720, 1280));
                    sizes.Add(new Size(1440, 2560));
                    break;
                case EMaterialType1.NativeImage://原生大图
                    sizes.Add(new Size(1080, 1920));
                    sizes.Add(new Size(2160, 3840));
                    break;
                case EMaterialType1.NativeIcon://原生小图
                    sizes.Add(new Size(108, 72));
                    sizes.Add(new Size(432, 288));
                    break;
                case EMaterialType1.NativeIconComment://原生小图带评论
                    sizes.Add(new Size(345, 138));
                    sizes.Add(new Size(690, 276));
                    break;
                case EMaterialType1.LargeVideo://横板视频
                    sizes.Add(new Size(1280, 720));
                    sizes.Add(new Size(2560, 1440));
                    break;
                case EMaterialType1.VerticalVideo:// 竖版视频
                    sizes.Add(new Size(720, 1280));
                    sizes.Add(new Size(1440, 2560));
                    break;
            }
            if (isImage)
            {
                SetImage(sizes);
                // Counts are refreshed after the picker closes so that the style summary includes
                // the newly added items.
                GetMaterialCount();
                return;
            }
            SetVideo(materialType == EMaterialType1.LargeVideo, sizes);
            GetMaterialCount();
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonCancle_Click(object sender, RoutedEventArgs e)
        {
            // Closes without SaveIdeaData and without writing dataList back to
            // SmartAddPreviewItemData, so group edits from this session are not handed over.
            // mJwDrawer must be set before this button is used.
            mJwDrawer.Close();
        }
        /// <summary>
        /// 创意样式改变事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwRadioButtonIdeaStyle_Selected(KeyValueItem obj)
        {
            // Changes only the button caption. JwButtonAddVideo_Click reads the selected style
            // again when clicked, so it does not depend on this handler having run.
            EMaterialType1 materialType = (EMaterialType1)JwGroupBox_Style.GetSelectedKey<int>();
            if (materialType == EMaterialType1.LargeVideo || materialType == EMaterialType1.VerticalVideo)
            {
                JwButton_AddVideo.Content = "视频选择";
            }
            else
            {
                JwButton_AddVideo.Content = "图片选择";
            }
        }
        /// <summary>
        /// 创意类型改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwRadioButtonIdeaType_Checked(object sender, SelectionChangedEventArgs e)
        {
            // Refreshes counts first, because GetMaterialCount writes a different summary for key
            // 1. For search-advanced campaigns, key 0 then shows the multi-line text abstract box
            // and other keys show the abstract-materials editor.
            GetMaterialCount();
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.SearchAdvancedCampaign)//搜索进阶版关键词投放
            {
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)//原生广告
                {
                    JwGroupBox_TextAbstract.Visibility = Visibility.Visible;
                    JwGroupBox_AbstractMaterials.Visibility = Visibility.Collapsed;
                }
                else //精选广告
                {
                    JwGroupBox_TextAbstract.Visibility = Visibility.Collapsed;
                    JwGroupBox_AbstractMaterials.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// 创意组新增按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImageAdd_Click(object sender, RoutedEventArgs e)
        {
            // At exactly 99 groups no more are added, and the error label says so.
            if (Grid_IdeaGroupList.Children.Count == 99)
            {
                JwLabel_Error.Visibility = Visibility.Visible;
                JwLabel_Error.Content = "创意组只能添加99个";
                return;
            }
            // SaveIdeaData reads IdeaGroupName and imageItemList, so it must run before either is
            // reset for the new group; otherwise the old group's data would be lost or saved under
            // the new name.
            SaveIdeaData();
            imageItemList.Clear();
            // Runs after Clear, so the summary shows zero counts for the new empty group.
            GetMaterialCount();
            foreach (var item in Grid_IdeaGroupList.Children)
            {
                if (item is MyRadioButton) //遍历取消所有的选中
                {
                    MyRadioButton mmm = (item as MyRadioButton);
                    if (mmm.IsChecked == true)
                    {
                        mmm.IsChecked = false;
                    }
                }
            }
            // Named from the button count; for example, with 3 groups the new one is 创意组4. Delete
            // renames groups to 创意组1..n, so count + 1 stays unused.
            IdeaGroupName = $"创意组{Grid_IdeaGroupList.Children.Count + 1}";
            MyRadioButton myRadioButton = new MyRadioButton();
            myRadioButton.Style = this.Resources["RadioButtonPersonGroup"] as Style;
            myRadioButton.Checked += RadioButton_Person_Checked;
            myRadioButton.Content = IdeaGroupName;
            // This raises Checked, but RadioButton_Person_Checked returns because the pointer is
            // not over a button that is not yet in the panel, so nothing is saved or loaded a
            // second time.
            myRadioButton.IsChecked = true;
            Grid_IdeaGroupList.Children.Add(myRadioButton);
            // The new group starts with an empty form and gets an entry in dataList only at its
            // first save.
            ClearData();
        }
        /// <summary>
        /// 保存创意信息
        /// </summary>
        private void SaveIdeaData()
        {
            // With no group buttons there is no group on screen to save, so nothing is stored.
            if (Grid_IdeaGroupList.Children.Count == 0)
            {
                return;
            }
            // Builds a fresh model from the controls and stores it even when it fails validation,
            // so Submit can report the error. Most checks write ErrorInfo only while it is still
            // empty, so the first problem wins; the abstract _Message and the material/title count
            // check can replace it.
            SmartCreateIdeaModel smartCreateIdeaModel = new SmartCreateIdeaModel();
            smartCreateIdeaModel.IdeaGroupName = IdeaGroupName;
            _Message = null;
            // Key 0 sets PUSH_PLAN; any other key leaves CreativeMaterialMode null.
            // SetValue(string) reverses this by selecting key 1 for null and key 0 otherwise.
            int searchAdd = JwGroupBox_IdeaType.GetSelectedKey<int>();
            if (searchAdd == 0)
            {
                smartCreateIdeaModel.CreativeMaterialMode = ECreativeMaterialMode.PUSH_PLAN;
            }
            // Becomes the radio button's ErrorVisibility: the control's own Visibility when the
            // group has an error, Collapsed when it has none.
            Visibility visibility = Visibility.Collapsed;
            smartCreateIdeaModel.IdeaDataList = new List<SmartAddIdeaData>();
            // With no materials, IdeaDataList stays empty and the required-image error is set.
            // Title and abstract checks still run, but they cannot replace this message except
            // through _Message or the count check.
            if (imageItemList == null || imageItemList.Count == 0)
            {
                smartCreateIdeaModel.ErrorInfo = "默认创意图片为必填";
                visibility = this.Visibility;
            }
            else
            {
                smartCreateIdeaModel.ErrorInfo = null;
                visibility = Visibility.Collapsed;
                // For live inventory, missing video or vertical-image material only sets an error;
                // every item is still saved below.
                if (this.ModuleSmartAddRule.SmartAddInventoryCatalog == EInventoryCatalog.Live)
                {
                    // Live inventory needs at least one horizontal video, vertical video or
                    // VerticalImage item. The other items are still kept.
                    ImageItem image = imageItemList.Find(a => a._style == EMaterialType1.LargeVideo || a._style == EMaterialType1.VerticalVideo || a._style == EMaterialType1.VerticalImage);
                    if (image == null)
                    {
                        smartCreateIdeaModel.ErrorInfo = "直播样式下的创意素材类型只支持横版视频（16:9）、竖版视频（9:16）或竖版图片（9:16）";
                        visibility = this.Visibility;
                    }
                }

                foreach (var item in imageItemList)
                {
                    SmartAddIdeaData smartAddIdeaData = new SmartAddIdeaData();
                    smartAddIdeaData.ImageItem = item.Copy();
                    smartAddIdeaData.ImageMode = item._style;
                    smartCreateIdeaModel.IdeaDataList.Add(smartAddIdeaData);
                }
            }
            smartCreateIdeaModel.TitleMaterialList = new List<TitleList>();
            List<TitleList> TitleMaterialList = new List<TitleList>();
            List<string> texts = JwTextBoxRich_Text.GetLinesText(true);
            if (texts != null && texts.Count > 0)
            {

                // Eleven or more titles set an error, but every line is still processed and
                // stored.
                if (texts.Count > 10 && string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
                {
                    smartCreateIdeaModel.ErrorInfo = "创意标题一次只能提交10个";
                }
                for (int i = 0; i < texts.Count; i++)
                {
                    TitleList titleList = new TitleList();
                    string textsStr = texts[i];
                    int strLength = textsStr.Length;
                    if (strLength < 5 || strLength > 30)
                    {
                        if (string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
                        {
                            smartCreateIdeaModel.ErrorInfo = "第" + (i + 1) + "行创意标题字数不符合规范";
                        }
                    }
                    // Finds the supplementary words in the line; for example, 买[[包邮]] gives 包邮.
                    // Lines with no known word get an empty id list, not null.
                    List<string> textWord = GetWordText(textsStr);
                    if (textWord != null && textWord.Count > 0)
                    {
                        // GetWordID replaces wordIds, so the title below gets the ids of this line
                        // only, at most two.
                        GetWordID(textWord);
                        titleList.title = textsStr;
                        titleList.creativeWordIds = wordIds;
                        TitleMaterialList.Add(titleList);
                    }
                    else
                    {
                        TitleList titleList1 = new TitleList
                        {
                            title = textsStr,
                            creativeWordIds = new List<long>()
                        };
                        TitleMaterialList.Add(titleList1);
                    }
                }
                smartCreateIdeaModel.TitleMaterialList = TitleMaterialList;
            }
            else if (string.IsNullOrEmpty(_Message) && string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
            {
                smartCreateIdeaModel.ErrorInfo = "创意标题为必填";
            }
            // Abstract data exists only for search-advanced campaigns, and which editor is read
            // depends on the idea type chosen at the top.
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.SearchAdvancedCampaign)//摘要信息只在搜索进阶版关键词投放才会有
            {
                if (smartCreateIdeaModel.CreativeMaterialMode != ECreativeMaterialMode.PUSH_PLAN)
                {
                    // For a non-PUSH_PLAN group, a validation message from
                    // GetAbstractMaterialsInfo replaces any earlier ErrorInfo, and in that case
                    // the abstract list is empty.
                    smartCreateIdeaModel.AbstractMaterials = GetAbstractMaterialsInfo();
                    if (!string.IsNullOrEmpty(_Message))
                    {
                        smartCreateIdeaModel.ErrorInfo = _Message;
                    }
                }

                if (this.ModuleSmartAddRule.GroupType == ECampaignType.SearchAdvancedCampaign && smartCreateIdeaModel.CreativeMaterialMode == ECreativeMaterialMode.PUSH_PLAN)
                {
                    smartCreateIdeaModel.AbstractMaterials = new List<AbstractMaterials>();
                    // For PUSH_PLAN, each line of the multi-line abstract box becomes one text
                    // abstract, checked the same way as titles but with limits of 10 lines and
                    // 25..45 length.
                    List<string> textsAbstract = JwTextBoxRich_TextAbstract.GetLinesText(true);
                    if (textsAbstract != null && textsAbstract.Count > 0)
                    {
                        if (textsAbstract.Count > 10 && string.IsNullOrEmpty(_Message) && string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
                        {
                            smartCreateIdeaModel.ErrorInfo = "创意摘要标题一次只能提交10个";
                        }
                        for (int i = 0; i < textsAbstract.Count; i++)
                        {
                            string textsStr = textsAbstract[i];
                            // The length is a half-byte count: (bytes in Encoding.Default + 1) /
                            // 2. With a double-byte ANSI code page, each Chinese character counts
                            // as 1 and ASCII counts as half, so 25 Chinese characters give 51 / 2
                            // = 25, which passes.
                            int strLength = (Encoding.Default.GetByteCount(textsStr) + 1) / 2;
                            if (strLength < 25 || strLength > 45)
                            {
                                if (string.IsNullOrEmpty(_Message) && string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
                                {
                                    smartCreateIdeaModel.ErrorInfo = "第" + (i + 1) + "行创意摘要字数不符合规范";
                                }
                            }
                            List<string> textWord = GetWordText(textsStr);
                            if (textWord != null && textWord.Count > 0)
                            {
                                GetWordID(textWord);
                                // Word ids from the line go into WordList in the same order
                                // GetWordID found them.
                                smartCreateIdeaModel.AbstractMaterials.Add(new AbstractMaterials()
                                {
                                    TextAbstractInfo = new TextAbstractInfo()
                                    {
                                        AbstractText = textsStr,
                                        WordList = wordIds.Select(a => new WordList() { WordId = a }).ToList()
                                    }
                                });
                            }
                            else
                            {
                                // Lines with no known word get a TextAbstractInfo with no WordList
                                // set; SetValue(string) relies on TextAbstractInfo being present
                                // for every item on this path.
                                smartCreateIdeaModel.AbstractMaterials.Add(new AbstractMaterials()
                                {
                                    TextAbstractInfo = new TextAbstractInfo()
                                    {
                                        AbstractText = textsStr
                                    }
                                });
                            }
                        }
                    }
                    else if (string.IsNullOrEmpty(_Message) && string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
                    {
                        smartCreateIdeaModel.ErrorInfo = "创意摘要标题为必填";
                    }
                }
            }

            // For key 1, materials and titles must match one to one. For example, 3 materials with
            // 2 titles give this error, replacing earlier ones unless an abstract message is set.
            if (searchAdd == 1 && smartCreateIdeaModel.IdeaDataList.Count != smartCreateIdeaModel.TitleMaterialList.Count && string.IsNullOrEmpty(_Message))
            {
                smartCreateIdeaModel.ErrorInfo = "创意组内素材数和标题数必须保持一致";
            }
            if (!string.IsNullOrEmpty(smartCreateIdeaModel.ErrorInfo))
            {
                visibility = this.Visibility;
            }
            // Stored even when invalid; the ErrorInfo travels with the model, and Submit refuses
            // while any entry has one.
            dataList[IdeaGroupName] = smartCreateIdeaModel;
            for (int i = 0; i < Grid_IdeaGroupList.Children.Count; i++)
            {
                // Every child of Grid_IdeaGroupList is treated as a MyRadioButton. The first
                // button whose Content equals the group name gets the error mark.
                MyRadioButton myRadioButton = Grid_IdeaGroupList.Children[i] as MyRadioButton;
                if (myRadioButton.Content.Equals(IdeaGroupName))
                {
                    myRadioButton.ErrorVisibility = visibility;
                    break;
                }
            }
            // Refreshes the style summary for the current imageItemList after saving.
            GetMaterialCount();
        }
        /// <summary>
        /// 清空录入信息
        /// </summary>
        private void ClearData()
        {
            // Clears only the input controls and the preview panel; imageItemList is left alone.
            // Add and switch clear it themselves, and SetValue(string) replaces it when it loads a
            // stored group.
            JwTextBoxRich_Text.Clear();
            JwTextBoxRich_TextAbstract.Clear();
            WrapPanel_Images.Children.Clear();
            JwTextBox_AbstractText.Text = "";
            JwTextBox_Label1.Text = "";
            JwTextBox_Text1.Text = "";
            JwTextBox_Label2.Text = "";
            JwTextBox_Text2.Text = "";
            JwTextBox_Label3.Text = "";
            JwTextBox_Text3.Text = "";
        }
        /// <summary>
        /// 视频选择
        /// </summary>
        /// <param name="isLargeVideo"></param>
        /// <param name="sizes"></param>
        private void SetVideo(bool isLargeVideo, List<Size> sizes)
        {
            // The picker gets the account keys, the horizontal-video flag and the size pair. The
            // picked videos go to LoadVideo under the style that is selected when the dialog
            // closes.
            ModuleVideoSelector moduleVideoSelector = new ModuleVideoSelector() { Width = 600, Height = 500 };
            moduleVideoSelector.SetAccounts(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), isLargeVideo, sizes);
            moduleVideoSelector.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
            if (ShellWindow.PopupShowDialog("视频选择", moduleVideoSelector, Window.GetWindow(this)))
            {
                List<VideoSelectorItem> resultModel = moduleVideoSelector.Result.Data;
                LoadVideo((EMaterialType1)JwGroupBox_Style.GetSelectedKey<int>(), resultModel);
            }
        }
        /// <summary>
        /// 图片选择
        /// </summary>
        /// <param name="sizes"></param>
        private void SetImage(List<Size> sizes)
        {
            ModuleImageSelector moduleImageSelector = new ModuleImageSelector() { Width = 600, Height = 500 };
            moduleImageSelector.SetAccounts(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), sizes);
            // Style key 2 tells the picker to work in group-image mode.
            if (JwGroupBox_Style.GetSelectedKey<int>() == 2)
            {
                moduleImageSelector.IdeaType = EMaterialType1.GroupImage;
            }
            moduleImageSelector.ListView_ImageList.SelectionMode = SelectionMode.Multiple;
            if (ShellWindow.PopupShowDialog("图片选择", moduleImageSelector, Window.GetWindow(this)))
            {
                List<ImageSelectorItem> resultModel = moduleImageSelector.Result.Data;
                // A null result adds nothing, and the caller still refreshes the counts.
                if (resultModel == null) return;
                LoadImage((EMaterialType1)JwGroupBox_Style.GetSelectedKey<int>(), resultModel);
            }
        }
        /// <summary>
        /// 图片预览
        /// </summary>
        /// <param name="Style"></param>
        /// <param name="resultModel"></param>
        private void LoadImage(EMaterialType1 Style, List<ImageSelectorItem> resultModel)
        {
            // For group images, the picked images are packed in order into ImageItems through Add.
            // A group is stored and shown only once Add reports it full; for example, 7 picked
            // images give two groups of three, and the seventh image is not stored.
            List<ImageItem> imageItems = new List<ImageItem>();
            ImageItem imageItemCopy = null;
            if (Style == EMaterialType1.GroupImage)
            {
                foreach (ImageItem item in imageItems)
                {
                    if (!item.IsFull)
                    {
                        imageItemCopy = item;
                    }
                }
                foreach (ImageSelectorItem item in resultModel)
                {
                    if (imageItemCopy == null)
                    {
                        // A new group takes the next Id after the items already in imageItemList,
                        // so groups added in one pick get consecutive Ids.
                        imageItemCopy = new ImageItem()
                        {
                            Id = imageItemList.Count + 1,
                            _style = Style
                        };
                    }
                    // Add returns false once it has taken the third image, so the group is full
                    // here; it is stored and reset, and the next image starts a new group.
                    if (!imageItemCopy.Add(item.Image, item.ImageName))
                    {
                        // This Contains check guards against adding the same group control twice
                        // within one pick; imageItems holds only the groups made by this call.
                        if (!imageItems.Contains(imageItemCopy))
                        {
                            ImageGroup ImageGroupImg = new ImageGroup(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), imageItemCopy);
                            imageItems.Add(imageItemCopy);
                            ImageGroupImg.DeleteEvent += NImgVideo_DeleteEvent;
                            WrapPanel_Images.Children.Add(ImageGroupImg);
                        }
                        imageItemList.Add(imageItemCopy);
                        imageItemCopy = null;
                    }
                }
                return;
            }
            // For non-group styles, each picked image becomes its own ImageItem and ImageSingle
            // control, with Id continuing from imageItemList.Count.
            foreach (ImageSelectorItem item in resultModel)
            {
                imageItemCopy = new ImageItem()
                {
                    Id = imageItemList.Count + 1,
                    Image1 = item.Image,
                    image1id = item.Id,
                    image1Name = item.ImageName,
                    _style = Style
                };
                imageItemList.Add(imageItemCopy);
                ImageSingle ImageSingleImg = new ImageSingle(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), imageItemCopy);
                ImageSingleImg.DeleteEvent += NImgVideo_DeleteEvent;
                WrapPanel_Images.Children.Add(ImageSingleImg);
            }
        }
        /// <summary>
        /// 视频预览
        /// </summary>
        /// <param name="Style"></param>
        /// <param name="resultModel"></param>
        private void LoadVideo(EMaterialType1 Style, List<VideoSelectorItem> resultModel)
        {
            // Only the two video styles add anything. Each video becomes one ImageItem holding the
            // picked image in Image1, the thumbnail path in Image2 and the video name in both name
            // fields.
            int Index = imageItemList.Count;
            if (Style == EMaterialType1.LargeVideo || Style == EMaterialType1.VerticalVideo)
            {
                foreach (VideoSelectorItem item in resultModel)
                {
                    // Index is read again after each Add, so Ids of videos added in one pick run
                    // on, for example 4, 5, 6 after three existing items.
                    Index = imageItemList.Count;
                    ImageItem imageItemCopy = new ImageItem()
                    {
                        Id = Index + 1,
                        Image1 = item.Image,
                        image1Name = item.VideoName,
                        Image2 = item.ThumbnailImagePath,
                        image2Name = item.VideoName,
                        VideoUri = item.VideoUri,
                        videoid = item.Id,
                        _style = Style
                    };
                    imageItemList.Add(imageItemCopy);
                    ImageVideoNew ImageImgVideo = new ImageVideoNew(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), imageItemCopy);
                    ImageImgVideo.DeleteEvent += NImgVideo_DeleteEvent;
                    WrapPanel_Images.Children.Add(ImageImgVideo);
                }
            }
        }
        /// <summary>
        /// 图片删除回调
        /// </summary>
        /// <param name="imageControl"></param>
        private void NImgVideo_DeleteEvent(IImageControl imageControl)
        {
            // Removes both the preview control and its ImageItem, then renumbers the rest; for
            // example, deleting Id 2 of 3 leaves Ids 1 and 2.
            WrapPanel_Images.Children.Remove(imageControl as UserControl);
            imageItemList.Remove(imageControl.ImageItem);
            for (int i = 0; i < imageItemList.Count; i++)
            {
                imageItemList[i].Id = i + 1;
            }
            GetMaterialCount();
        }

        /// <summary>
        /// 推广补充词选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonPromotion_Click(object sender, RoutedEventArgs e)
        {
            // The sender's Tag chooses the target box. The word is inserted as [[Tag]] at that
            // box's caret, the same format GetWordText and GetWordListInfo read back.
            JwButton jwButton = sender as JwButton;
            ModuleSelectBox moduleSelectBox = new ModuleSelectBox() { Width = 360, Height = 400 };
            moduleSelectBox.SelectBox.Title = "推广补充词";
            moduleSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.LabelPlacement;
            moduleSelectBox.SelectBox.ShowCount = true;
            moduleSelectBox.SelectBox.ShowSearch = true;
            moduleSelectBox.SelectBox.ListBox_Main.SelectionMode = SelectionMode.Single;
            moduleSelectBox.SetItemsSource(keyValueItemList, true);
            if (ShellWindow.PopupShowDialog("推广补充词选择", moduleSelectBox, Window.GetWindow(this)))
            {
                List<KeyValueItem> resultModel = moduleSelectBox.Result.Data;
                if (resultModel != null && resultModel.Count > 0)
                {
                    if (!string.IsNullOrEmpty(resultModel[0].Tag?.ToString()))
                    {
                        string text = "[[" + resultModel[0].Tag?.ToString() + "]]";
                        if (jwButton.Tag == null)
                        {
                            JwTextBoxRich_Text.Text = JwTextBoxRich_Text.Text.Insert(JwTextBoxRich_Text.SelectionStart, text);
                        }
                        else
                        {
                            JwTextBoxRich_TextAbstract.Text = JwTextBoxRich_TextAbstract.Text.Insert(JwTextBoxRich_TextAbstract.SelectionStart, text);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            // The shown group must be saved first, because its edits exist only in the controls
            // until then.
            SaveIdeaData();
            foreach (var item in dataList)
            {
                // Stops at the first group that has an error and shows it with the group name; the
                // drawer stays open and nothing is handed over.
                if (!string.IsNullOrEmpty(item.Value.ErrorInfo))
                {
                    JwLabel_Error.Visibility = Visibility.Visible;
                    JwLabel_Error.Content = "【" + item.Value.IdeaGroupName + "】检查参数有无误" + item.Value.ErrorInfo;
                    return;
                }
            }
            if (IsSubmitEdit)
            {
                // In edit mode only the current group's model is sent, serialized to JSON, with
                // the account id and group name.
                SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChanged(this.ModuleSmartAddRule.AccountId, IdeaGroupName, MyJson.SerializeObject(dataList[IdeaGroupName]), EDistributionLevel.Idea);
            }
            else
            {
                // In new mode the whole dictionary replaces the preview's idea data, and the
                // preview redraws its group images.
                SmartAddPreviewItemData.IdeaData = dataList;
                SmartAddPreviewItemData.SmartAddPreviewItem.ShowIdeaGroupImages();
            }
            mJwDrawer.Close();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        void LoadData(string name = null)
        {
            // A fresh editor with no name and no preview data gets a single empty group named from
            // the button count. Otherwise one button is built for each saved group.
            if (string.IsNullOrEmpty(name) && SmartAddPreviewItemData.IdeaData.Count == 0)
            {
                IdeaGroupName = $"创意组{Grid_IdeaGroupList.Children.Count + 1}";
                MyRadioButton myRadioButtonClick = new MyRadioButton();
                myRadioButtonClick.Style = this.Resources["RadioButtonPersonGroup"] as Style;
                myRadioButtonClick.Checked += RadioButton_Person_Checked;
                myRadioButtonClick.Content = IdeaGroupName;
                myRadioButtonClick.IsChecked = true;
                Grid_IdeaGroupList.Children.Add(myRadioButtonClick);
            }
            else
            {
                if (string.IsNullOrEmpty(IdeaGroupName)) //不存在
                {
                    // With no name given, the editor falls back to 默认创意组, and that group is
                    // checked and loaded only if dataList has that key.
                    IdeaGroupName = "默认创意组";
                }
                foreach (string key in dataList.Keys) //遍历创意组
                {
                    MyRadioButton myRadioButton = new MyRadioButton();
                    myRadioButton.Style = this.Resources["RadioButtonPersonGroup"] as Style;
                    myRadioButton.Checked += RadioButton_Person_Checked;
                    myRadioButton.Content = key;
                    // Only the matching key is checked and loaded into the form. Setting IsChecked
                    // here does not trigger a reload, because the button is not under the pointer.
                    // If no key matches, no button is checked and the form stays empty.
                    if (IdeaGroupName == key)
                    {
                        myRadioButton.IsChecked = true;
                        SetValue(IdeaGroupName);
                        GetMaterialCount();
                    }
                    Grid_IdeaGroupList.Children.Add(myRadioButton);
                }
            }
        }
        /// <summary>
        /// 返回内容
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();
        /// <summary>
        /// 返回结果
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            return Result.Success();
        }

        /// <summary>
        /// Forwards to GetValue, so the popup filter always gets the success result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(string data)
        {
            // An empty name loads nothing and leaves IdeaGroupName unchanged. A name with no saved
            // model still becomes IdeaGroupName but loads nothing into the form.
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            IdeaGroupName = data;
            if (IsSubmitEdit)
            {
                JwButtonImage_Add.Visibility = Visibility.Collapsed;
            }
            if (dataList.TryGetValue(IdeaGroupName, out SmartCreateIdeaModel dataListValue))
            {
                // Reverses SaveIdeaData's mapping: a null mode means key 1 was chosen, and
                // PUSH_PLAN means key 0.
                if (!dataListValue.CreativeMaterialMode.HasValue)
                {
                    JwGroupBox_IdeaType.SetSelectedByKey<int>(1);
                }
                else
                {
                    JwGroupBox_IdeaType.SetSelectedByKey<int>(0);
                }
                // The stored ImageItem objects are reused as they are, not copied. Id renumbering
                // after a delete therefore also changes them in the stored model until the next
                // save replaces it.
                imageItemList = new List<ImageItem>();
                JwGroupBox_Style.GetSelectedKey<int>();
                foreach (var item in dataListValue.IdeaDataList)// --素材
                {
                    if (item.ImageItem != null)
                    {
                        imageItemList.Add(item.ImageItem);
                        // The preview control type comes from MaterialStyleHelper on the saved
                        // ImageMode: video, group image, or single image for every other style.
                        if (MaterialStyleHelper.IsVideoStyle(item.ImageMode))
                        {
                            ImageVideoNew ImageImgVideo = new ImageVideoNew(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), item.ImageItem);
                            ImageImgVideo.DeleteEvent += NImgVideo_DeleteEvent;
                            WrapPanel_Images.Children.Add(ImageImgVideo);
                        }
                        else if (MaterialStyleHelper.IsGroupImageStyle(item.ImageMode))
                        {
                            ImageGroup ImageGroupImg = new ImageGroup(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), item.ImageItem);
                            ImageGroupImg.DeleteEvent += NImgVideo_DeleteEvent;
                            WrapPanel_Images.Children.Add(ImageGroupImg);
                        }
                        else
                        {
                            ImageSingle ImageSingleImg = new ImageSingle(this.ModuleSmartAddRule.DicAccounts.Keys.ToList(), item.ImageItem);
                            ImageSingleImg.DeleteEvent += NImgVideo_DeleteEvent;
                            WrapPanel_Images.Children.Add(ImageSingleImg);
                        }
                    }
                }//--创意标题
                StringBuilder stringBuilder = new StringBuilder();
                foreach (var item in dataListValue.TitleMaterialList)
                {
                    // Titles are joined one per line with \r, so the saved list goes back into the
                    // rich box in its original order.
                    stringBuilder.Append(item.title + "\r");
                }
                JwTextBoxRich_Text.Text = stringBuilder.ToString();
                if (this.ModuleSmartAddRule.GroupType == ECampaignType.SearchAdvancedCampaign)//搜索进阶
                {
                    if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1) //判断原生 或 精选广告
                    {
                        // For key 1, a first item with TextAbstractInfo is read as a text
                        // abstract. Otherwise three structured entries are read from positions
                        // 0..2, the layout GetAbstractMaterialsInfo produces, each with at least
                        // one StructAbstractInfo.
                        if (dataListValue.AbstractMaterials != null && dataListValue.AbstractMaterials.Count > 0) //判断摘要信息
                        {
                            JwGroupBox_AbstractMaterials.Visibility = Visibility.Visible;
                            JwGroupBox_TextAbstract.Visibility = Visibility.Collapsed;
                            JwGroupBox_AbstractMaterials.ItemsText = "文本摘要";
                            if (dataListValue.AbstractMaterials != null && dataListValue.AbstractMaterials.Count > 0) // 判断是否有数据 
                            {
                                if (dataListValue.AbstractMaterials[0].TextAbstractInfo != null) //文本摘要
                                {
                                    JwGroupBox_AbstractMaterials.ItemsText = "文本摘要";
                                    JwTextBox_AbstractText.Text = dataListValue.AbstractMaterials[0].TextAbstractInfo.AbstractText;
                                }
                                else
                                {
                                    JwGroupBox_AbstractMaterials.ItemsText = "结构化摘要";
                                    JwTextBox_Label1.Text = dataListValue.AbstractMaterials[0].StructAbstractInfo[0].AbstractLabel;
                                    JwTextBox_Text1.Text = dataListValue.AbstractMaterials[0].StructAbstractInfo[0].AbstractText;
                                    JwTextBox_Label2.Text = dataListValue.AbstractMaterials[1].StructAbstractInfo[0].AbstractLabel;
                                    JwTextBox_Text2.Text = dataListValue.AbstractMaterials[1].StructAbstractInfo[0].AbstractText;
                                    JwTextBox_Label3.Text = dataListValue.AbstractMaterials[2].StructAbstractInfo[0].AbstractLabel;
                                    JwTextBox_Text3.Text = dataListValue.AbstractMaterials[2].StructAbstractInfo[0].AbstractText;
                                }
                            }
                        }
                    }
                    else // 原生广告
                    {
                        JwGroupBox_AbstractMaterials.Visibility = Visibility.Collapsed;
                        JwGroupBox_TextAbstract.Visibility = Visibility.Visible;

                        // On the PUSH_PLAN path every item is read through TextAbstractInfo, which
                        // SaveIdeaData always sets on that path; each abstract is appended as one
                        // line.
                        if (dataListValue.AbstractMaterials != null && dataListValue.AbstractMaterials.Count > 0)// 判断是否有数据 
                        {
                            if (dataListValue.AbstractMaterials != null && dataListValue.AbstractMaterials.Count > 0)
                            {
                                foreach (var item in dataListValue.AbstractMaterials)
                                {//文本摘要1
                                    string strvalue = item.TextAbstractInfo.AbstractText.Replace("[[", "[");
                                    JwTextBoxRich_TextAbstract.AppendText(strvalue + "\r");
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Entry point after the rule is set. Edit mode rebuilds the one group from
        /// ModuleSmartAddRule.Data; new mode copies the preview dictionary. Both paths then go to
        /// LoadData.
        /// </summary>
        public void SetValue()
        {
            if (IsSubmitEdit)//编辑试图
            {
                // Edit mode needs IdeaGroupName set before this call, because that name is the key
                // the deserialized group is stored under.
                dataList[IdeaGroupName] = MyJson.Deserialize<SmartCreateIdeaModel>(this.ModuleSmartAddRule.Data);
            }
            else//新建试图
            {
                // New mode works on a new dictionary built from the preview's entries, so adding
                // or removing groups here does not change the preview's dictionary until Submit
                // assigns it.
                dataList = new Dictionary<string, SmartCreateIdeaModel>(SmartAddPreviewItemData.IdeaData);
            }
            JwGroupBox_Style.GetSelectedKey<int>();
            // Words come from the first account key only, and DicAccounts must not be empty,
            // because First throws on an empty sequence.
            keyValueItemList = WordHelper.GetCreativeWords(this.ModuleSmartAddRule.DicAccounts.Keys.First());
            GetMaterialCount();
            // Shows the abstract editor that matches the idea type already selected. Each branch
            // sets only one control visible, and LoadData and SetValue(string) set the rest.
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.SearchAdvancedCampaign)//搜索进阶
            {
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
                {
                    JwGroupBox_AbstractMaterials.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_TextAbstract.Visibility = Visibility.Visible;
                }
            }
            LoadData(IdeaGroupName);
        }

        /// <summary>
        /// 点击切换创意组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Person_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checked also fires when code sets IsChecked, in add, load and delete. Requiring
                // IsMouseOver limits the save and reload to a real click and skips those
                // programmatic changes.
                MyRadioButton RadioButtonClick = sender as MyRadioButton;
                if (RadioButtonClick != null)
                {
                    if (RadioButtonClick.IsMouseOver == false)
                    {
                        return;
                    }
                    // Same order as adding a group: save the old group under the old name, then
                    // switch the name, clear the form and load the chosen group.
                    SaveIdeaData();
                    imageItemList.Clear();
                    IdeaGroupName = MyConvert.ToString(RadioButtonClick.Content);
                    ClearData();
                    SetValue(IdeaGroupName);
                    GetMaterialCount();
                }
            }
            catch (Exception ex)
            {
                // Any exception during the switch is logged under this tag and not rethrown, so
                // the form may be left half loaded.
                Log.Error("idea.InitializeComponent", ex);
            }
        }
        /// <summary>
        /// 获取文本中的补充词
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private List<string> GetWordText(string text)
        {
            try
            {
                // Matches one bracket pair with no brackets inside. For 买[[包邮]] the match is [包邮],
                // and trimming the first and last characters gives 包邮. No match returns an empty
                // list; an exception returns null.
                string pattern = @"\[[^\[\]]+\]";
                MatchCollection matches = Regex.Matches(text, pattern);
                List<string> words = new List<string>();
                if (matches != null && matches.Count > 0)
                {
                    foreach (object match in matches)
                    {
                        string word = match.ToString().Substring(1, match.ToString().Length - 2);
                        words.Add(word);
                    }
                }
                return words;
            }
            catch (Exception ex)
            {
                Log.Error("GetWordText", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取创意话题Id
        /// </summary>
        /// <param name="words"></param>
        private void GetWordID(List<string> words)
        {
            // Walks keyValueItemList in order and compares each word's Tag with every word found
            // in the text. Only the first two matches are kept; for example, three known words
            // keep the two that come first in keyValueItemList. A word found twice in the text can
            // add its id twice.
            wordIds = new List<long>();
            int Index = 0;
            foreach (var item in keyValueItemList)
            {
                if (item.Tag != null)
                {
                    foreach (var text in words)
                    {
                        // string.Compare returning 0 is the equality test; the comparison is
                        // case-sensitive and uses the current culture.
                        if (string.Compare(text, item.Tag.ToString()) == 0 && Index < 2)
                        {
                            wordIds.Add(MyConvert.ToLong(item.Key, 0L));
                            Index++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 获取摘要信息
        /// </summary>
        /// <returns></returns>
        private List<AbstractMaterials> GetAbstractMaterialsInfo()
        {
            // Checks the abstract-materials editor and returns a list only when every check
            // passes. The first failing check writes _Message and returns an empty list, which
            // SaveIdeaData turns into the group's error.
            _Message = null;
            List<AbstractMaterials> abstractMaterials = new List<AbstractMaterials>();
            if (JwGroupBox_AbstractMaterials.GetSelectedKey<int>() == 0)
            {
                // Length is bytes / 2, without the +1 used for PUSH_PLAN lines. With a double-byte
                // ANSI code page, 24 Chinese characters give 48 / 2 = 24, which fails the 25..45
                // range.
                int length = Encoding.Default.GetByteCount(JwTextBox_AbstractText.Text) / 2;// 2个字节的文字数
                if (length < 25 || length > 45)
                {
                    _Message = "创意摘要字数不符合规范";
                    return new List<AbstractMaterials>();
                }
                List<WordList> WordsList = GetWordListInfo(JwTextBox_AbstractText.Text);
                // Counts every [[word]] that maps to a known word, repeats included, so three
                // known words give this error even though GetWordID would keep two.
                if (WordsList != null && WordsList.Count > 2)
                {
                    _Message = "结构化摘要每条内容补充词只支持添加2个";
                    return new List<AbstractMaterials>();
                }
                abstractMaterials.Add(new AbstractMaterials()
                {
                    TextAbstractInfo = new TextAbstractInfo()
                    {
                        AbstractText = JwTextBox_AbstractText.Text,
                        WordList = WordsList?.ToList()
                    }
                });
            }
            else
            {
                // The three labels and texts use the same bytes / 2 count. Labels must be 2..4 and
                // texts 2..10, and the labels are checked before the texts.
                int strLengthL1 = Encoding.Default.GetByteCount(JwTextBox_Label1.Text) / 2;// 2个字节的文字数
                int strLengthT1 = Encoding.Default.GetByteCount(JwTextBox_Text1.Text) / 2;// 2个字节的文字数
                int strLengthL2 = Encoding.Default.GetByteCount(JwTextBox_Label2.Text) / 2;// 2个字节的文字数
                int strLengthT2 = Encoding.Default.GetByteCount(JwTextBox_Text2.Text) / 2;// 2个字节的文字数
                int strLengthL3 = Encoding.Default.GetByteCount(JwTextBox_Label3.Text) / 2;// 2个字节的文字数
                int strLengthT3 = Encoding.Default.GetByteCount(JwTextBox_Text3.Text) / 2;// 2个字节的文字数
                if (strLengthL1 < 2 || strLengthL1 > 4)
                {
                    _Message = "结构化摘要每条标签必填，且字数在2-4个";
                    return new List<AbstractMaterials>();
                }
                if (strLengthL2 < 2 || strLengthL2 > 4)
                {
                    _Message = "结构化摘要每条标签必填，且字数在2-4个";
                    return new List<AbstractMaterials>();
                }
                if (strLengthL3 < 2 || strLengthL3 > 4)
                {
                    _Message = "结构化摘要每条标签必填，且字数在2-4个";
                    return new List<AbstractMaterials>();
                }
                // Exact string comparison of the labels; empty labels never get here, because the
                // length checks already reject them.
                if (JwTextBox_Label1.Text == JwTextBox_Label2.Text || JwTextBox_Label1.Text == JwTextBox_Label3.Text || JwTextBox_Label2.Text == JwTextBox_Label3.Text)
                {
                    _Message = "结构化摘要标签不能重复";
                    return new List<AbstractMaterials>();
                }
                if (strLengthT1 < 2 || strLengthT1 > 10)
                {
                    _Message = "结构化摘要每条字数2-10个字";
                    return new List<AbstractMaterials>();
                }
                if (strLengthT2 < 2 || strLengthT2 > 10)
                {
                    _Message = "结构化摘要每条字数2-10个字";
                    return new List<AbstractMaterials>();
                }
                if (strLengthT3 < 2 || strLengthT3 > 10)
                {
                    _Message = "结构化摘要每条字数2-10个字";
                    return new List<AbstractMaterials>();
                }
                // Produces three AbstractMaterials with one StructAbstractInfo each, in the order
                // SetValue(string) reads back as positions 0, 1 and 2.
                abstractMaterials.Add(new AbstractMaterials()
                {
                    StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo()
                    {
                        AbstractLabel = JwTextBox_Label1.Text,
                        AbstractText = JwTextBox_Text1.Text,
                    } }
                });
                abstractMaterials.Add(new AbstractMaterials()
                {
                    StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo()
                    {
                        AbstractLabel = JwTextBox_Label2.Text,
                        AbstractText = JwTextBox_Text2.Text,
                    } }
                });
                abstractMaterials.Add(new AbstractMaterials()
                {
                    StructAbstractInfo = new List<StructAbstractInfo> { new StructAbstractInfo()
                    {
                        AbstractLabel = JwTextBox_Label3.Text,
                        AbstractText = JwTextBox_Text3.Text,
                    } }
                });
            }
            return abstractMaterials;
        }



        /// <summary>
        /// 获取补充词信息
        /// </summary>
        /// <returns></returns>
        private List<WordList> GetWordListInfo(string text)
        {
            try
            {
                // The lookbehind and lookahead keep the brackets out of the match, and the lazy
                // (.*?) stops at the first ]]. Groups["1"] is that numbered group. Text such as
                // [[a]][[b]] gives a and b.
                Regex regex = new Regex(@"(?<=\[\[)(.*?)(?=\]\])");
                MatchCollection matches = regex.Matches(text);
                List<WordList> WordList = new List<WordList>();
                foreach (Match match in matches)
                {
                    string wp = match.Groups["1"].Value;
                    // Words with no matching Tag are skipped, so the list holds only known words;
                    // a non-numeric Key becomes id 0.
                    var item = keyValueItemList.Find(a => a.Tag?.ToString() == wp);
                    if (item != null)
                    {
                        WordList.Add(new WordList()
                        {
                            WordId = MyConvert.ToLong(item.Key, 0L)
                        });
                    }
                }
                return WordList;
            }
            catch (Exception ex)
            {
                Log.Error("GetWordText", ex);
                return null;
            }
        }
        /// <summary>
        ///获取素材数量
        /// </summary>
        private void GetMaterialCount()
        {
            // The selected style key is read before ItemsText is rewritten and set again at the
            // end, so the style chosen before the summary update stays chosen.
            int style = JwGroupBox_Style.GetSelectedKey<int>();
            int normal3 = imageItemList.FindAll(a => a._style == EMaterialType1.NativeImage).Count; // 原生大图 
            int normal0 = imageItemList.FindAll(a => a._style == EMaterialType1.SmallImage).Count; // 小图 
            int normal1 = imageItemList.FindAll(a => a._style == EMaterialType1.LargeImage).Count; // 大图
            int normal2 = imageItemList.FindAll(a => a._style == EMaterialType1.GroupImage).Count; // 组图
            int normal4 = imageItemList.FindAll(a => a._style == EMaterialType1.VerticalImage).Count; //竖版图片
            int normal7 = imageItemList.FindAll(a => a._style == EMaterialType1.NativeIconComment).Count; //原生小图带评论
            int normal8 = imageItemList.FindAll(a => a._style == EMaterialType1.NativeIcon).Count; //原生小图
            int normal6 = imageItemList.FindAll(a => a._style == EMaterialType1.LargeVideo).Count; //横板视频
            int normal5 = imageItemList.FindAll(a => a._style == EMaterialType1.VerticalVideo).Count; // 竖版视频 
            // Summaries are written in order, and a later rule overwrites an earlier one: first by
            // idea type, then by union video type, then by the search-advanced campaign type. A
            // search-advanced campaign with a union video type therefore shows the search-advanced
            // text.
            if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
            {
                JwGroupBox_Style.ItemsText =
                $"小图：{normal0} /大图：{normal1} /组图：{normal2} /竖版图片：{normal4} /横板视频：{normal6} /竖版视频：{normal5}";
            }
            else
            {
                JwGroupBox_Style.ItemsText =
                    $"小图：{normal0} /大图：{normal1} /竖版图片：{normal4} /横板视频：{normal6} /竖版视频：{normal5}";
            }

            if (this.ModuleSmartAddRule.SmartAddUnionVideoType != null)
            {
                if (this.ModuleSmartAddRule.SmartAddUnionVideoType == EFlowVideoIdeaType.ImageText)
                {
                    JwGroupBox_Style.ItemsText = $"竖版视频：{normal5} /横板视频：{normal6}";
                }
                else if (this.ModuleSmartAddRule.SmartAddUnionVideoType == EFlowVideoIdeaType.VideoCover)
                {
                    JwGroupBox_Style.ItemsText = $"原生大图：{normal3}";
                }
            }
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.SearchAdvancedCampaign)//搜索进阶
            {
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
                {
                    JwGroupBox_Style.ItemsText = $"大图：{normal1} /组图：{normal2} /竖版视频：{normal5} /横板视频：{normal6} /原生小图带评论：{normal7} /原生小图：{normal8}";
                }
                else
                {
                    JwGroupBox_Style.ItemsText = $"大图：{normal1} /竖版视频：{normal5} /横板视频：{normal6} /原生小图带评论：{normal7} /原生小图：{normal8}";
                }
            }
            JwGroupBox_Style.SetSelectedByKey<int>(style);
        }
        /// <summary>
        /// 创意组删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImageDelete_Click(object sender, RoutedEventArgs e)
        {
            // The last remaining group cannot be deleted.
            if (Grid_IdeaGroupList.Children.Count == 1)
            {
                JwLabel_Error.Visibility = Visibility.Visible;
                JwLabel_Error.Content = "至少保留一个创意组";
                return;
            }
            var obj = sender as JwButtonImage;
            if (obj == null)
            {
                return;
            }
            // The delete button lives inside a group radio button's template, so the group is
            // found through TemplatedParent.
            var RadioButton_Delete = (obj.TemplatedParent as MyRadioButton);
            if (RadioButton_Delete == null)
            {
                return;
            }
            // The deleted group is dropped without saving the shown group. The remaining buttons
            // are renamed 创意组1..n, and dataList is rebuilt under the new names; for example,
            // deleting 创意组2 of 3 turns 创意组3 into 创意组2.
            dataList.Remove(MyConvert.ToString(RadioButton_Delete.Content));
            Grid_IdeaGroupList.Children.Remove(RadioButton_Delete);
            // The remaining groups are renamed 创意组1..n in order, and dataList keys are renamed
            // with them.
            int Index = 1;
            Dictionary<string, SmartCreateIdeaModel> renamedList = new Dictionary<string, SmartCreateIdeaModel>();
            foreach (MyRadioButton item in Grid_IdeaGroupList.Children)
            {
                // A group that has a button but no saved model keeps its button and is left out of
                // the rebuilt dictionary.
                if (dataList.TryGetValue(MyConvert.ToString(item.Content), out SmartCreateIdeaModel groupModel))
                {
                    renamedList[$"创意组{Index}"] = groupModel;
                }
                item.Content = $"创意组{Index}";
                if (item.IsChecked == true)
                {
                    IdeaGroupName = $"创意组{Index}";
                }
                Index++;
            }
            dataList = renamedList;
            // If the deleted group was the one on screen, the first group is checked. That Checked
            // event is ignored by RadioButton_Person_Checked, so the form is cleared and loaded
            // directly here.
            if (RadioButton_Delete.IsChecked == true && Grid_IdeaGroupList.Children.Count > 0)
            {
                MyRadioButton myRadioButton = Grid_IdeaGroupList.Children[0] as MyRadioButton;
                myRadioButton.IsChecked = true;
                IdeaGroupName = MyConvert.ToString(myRadioButton.Content);
                ClearData();
                SetValue(IdeaGroupName);
            }
        }
    }
}
