/*
 * Collects ad materials (images or videos) and title lines for one idea style and turns them into
 * idea items that a host view lists. Material pickers fill a per-style dictionary of image items
 * and add one preview control per item to the SelContent panel. Titles are typed one per line in
 * MyRichText, and Submit pairs them with the previewed materials, either as every combination or
 * one-to-one, then stores the results in a per-style dictionary and a flat collection. The host
 * supplies the current style, selected accounts, drawer and callbacks through public delegates.
 * SetDataSource, SetSelContentValue and SetContentValue reload saved ideas into the same fields
 * and the panel.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Thumbnail;
using log4net;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Size = QuaveNor.Thumbnail.Size;
using System.Collections.Generic;
using System;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    using ImageItem = Prilarix.HuiChuan.Client.Controls.ModuleIdeaContentNew.ImageItem;

    /// <summary>
    /// IdeaContent.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaContent : UserControl
    {
        /// <summary>
        /// Every handler below catches its own exceptions and writes them here, so a failure in one
        /// click leaves the control usable and is only visible in the log.
        /// </summary>
        private ILog Logger = LogManager.GetLogger(typeof(IdeaContent));
        /// <summary>
        /// Wildcard list shown by the wildcard dialog. It is reassigned only when the host reports
        /// one or more accounts; with none, the list from the previous click is shown again.
        /// </summary>
        private List<KeyValueItem> m_sdk = new List<KeyValueItem>();

        /// <summary>
        /// Allowed material sizes per style, handed to the image and video pickers and to video
        /// preview controls. Lookups use the indexer, so a style missing here throws
        /// KeyNotFoundException, which the calling handler's catch logs.
        /// </summary>
        private static Dictionary<EIdeaStyle, List<Size>> m_sizeDic = new Dictionary<EIdeaStyle, List<Size>>
        {
            { EIdeaStyle.单图,new List<Size>{new Size(640,360)} },
            { EIdeaStyle.文字链文本,new List<Size>{new Size(150,100) } },
            { EIdeaStyle.三小图,new List<Size>{new Size(150,100)} },
            { EIdeaStyle.动图,new List<Size>{new Size(1080,1920)} },
            { EIdeaStyle.视频,new List<Size>{new Size(640,360),new Size(1920,1080),new Size(1280,720)} },
            { EIdeaStyle.竖版视频,new List<Size>{new Size(720,1280),new Size(1080,1920)} },
             { EIdeaStyle.竖版小说,new List<Size>{new Size(720,1280),new Size(1080,1920)} },

        };

        /// <summary>
        /// 生成创意的结果，按创意类型分组
        /// </summary>
        private Dictionary<int, List<IdeaGridItem>> IdeaResultDic = new Dictionary<int, List<IdeaGridItem>>();
        /// <summary>
        /// 素材数据，按创意类型分组
        /// </summary>
        private Dictionary<EIdeaStyle, List<ModuleIdeaContentNew.ImageItem>> DicImageItems = new Dictionary<EIdeaStyle, List<ImageItem>>();

        /// <summary>
        /// Flat list of generated ideas across all styles, handed out by SetIdeaSource. It is
        /// de-duplicated with the same five-field comparison as IdeaResultDic, and Submit removes
        /// only the entries of the current style before rebuilding them.
        /// </summary>
        private ItemCollection<IdeaGridItem> IdeaSource = new ItemCollection<IdeaGridItem>();

        /// <summary>
        /// Raised at the end of Submit with the material dictionary itself, not a copy, so a
        /// subscriber sees later changes made by this control.
        /// </summary>
        public event Action<Dictionary<EIdeaStyle, List<ModuleIdeaContentNew.ImageItem>>> SetAllStyleNumHandler;

        /// <summary>
        /// 为了获取当前界面关联的创意类型
        /// </summary>
        public Func<int> GetIdeaStyle;
        /// <summary>
        /// 获取当前界面关联的账户，为了让素材弹框获取accid和uid
        /// </summary>
        public Func<List<long>> GetSelAccids;
        /// <summary>
        /// 为了生成素材创意标题同关闭标题框
        /// </summary>
        public Func<Prilarix.Control.JwDrawer> GetSelDrawer;
        /// <summary>
        /// 当创意生成后让左侧集合选中生成的个数
        /// </summary>
        public Action<int?> SetSelIndex;

        /// <summary>
        /// Receives the per-style summary built by GetAllStyleStr after SetDataSource, and an empty
        /// string from ClearData.
        /// </summary>
        public Action<string> SetAllStyleStr;
        public IdeaContent()
        {
            // The XAML elements must exist before InitOp attaches handlers to them, so this order
            // cannot be swapped.
            InitializeComponent();
            InitOp();
        }
        #region 事件绑定
        /// <summary>
        /// 注册事件
        /// </summary>
        private void InitOp()
        {
            // Handlers are attached once per instance; calling InitOp again would attach each
            // handler a second time.
            AddMaterial.Click += AddMaterial_Click;
            DyWildcards.Click += DyWildcards_Click;
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
            MyRichText.TextChanged += RichText_TextChanged;
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
        }
        /// <summary>
        /// 选择类型（原创文案或多变量创意）
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            try
            {
                // Switching between the combination and one-to-one modes changes only the preview
                // count, so the labels are recomputed.
                SetCountLabelData();
            }
            catch (Exception ex)
            {
                Logger.Error("IdeaContent", ex);
            }
        }
        /// <summary>
        /// 改变原创文案内容执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RichText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The line count is written to the label first because SetCountLabelData reads the
                // title count back from this label.
                JwLabel_TitleCount.Content = MyRichText.LineCount;
                SetCountLabelData();
            }
            catch (Exception ex)
            {
                Logger.Error("IdeaContent", ex);
            }
        }
        /// <summary>
        /// 关闭弹框
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Cancle_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // When no drawer provider is set, the null-conditional skips the whole call; a
                // provider that returns null throws inside the try and is logged.
                GetSelDrawer?.Invoke().Close();
            }
            catch (Exception ex)
            {
                Logger.Error("IdeaContent", ex);
            }
        }
        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Submit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Style code of the view this control is bound to. It is both the IdeaResultDic
                // key and the value compared with each item's Style below.
                var key = (GetIdeaStyle?.Invoke()).ToInt(0);

                // The previous results of this style are emptied so that a repeated Submit
                // replaces them instead of appending. The list object stays in the dictionary and
                // AddIdeaResult refills it.
                if (IdeaResultDic.TryGetValue(key, out var list) && list != null)
                {
                    list.Clear();
                }

                // Only items of this style are removed from the flat list; results already
                // generated for other styles stay.
                IdeaSource.RemoveAll(m => (int)m.Style == key);

                // Mode picked in the group box: 0 combines every material with every title, 1
                // pairs material i with title i.
                var selectType = JwGroupBox_Type.GetSelectedKey<int>();
                List<ModuleIdeaContentNew.ImageItem> currentStyleMaterials = new List<ImageItem>();
                List<string> multiIdeaTitle = new List<string>();

                // Materials are read from the preview panel in display order, so the pairing in
                // mode 1 follows what the user sees. Children of other control types contribute
                // nothing.
                foreach (object child in SelContent.Children)
                {
                    if (child is ImageVideoNew)
                    {
                        currentStyleMaterials.Add((child as ImageVideoNew).DataContext as ImageItem);
                    }
                    else if (child is ImageSingle)
                    {
                        currentStyleMaterials.Add((child as ImageSingle).DataContext as ImageItem);
                    }
                    else if (child is ImageThree)
                    {
                        currentStyleMaterials.Add((child as ImageThree).DataContext as ImageItem);
                    }
                }


                var multiText = MyRichText.Text;

                // Text containing no carriage return is normalised to use it as the separator, so
                // both line-ending styles reach the same Split.
                if (!multiText.Contains("\r"))
                {
                    // 替换所有的换行符为 \r
                    multiText = multiText.Replace("\n", "\r");
                }

                // For example "A\nB\n\nC" becomes "A\rB\r\rC" and splits into A, B, empty and C;
                // text with "\r\n" such as "A\r\nB" splits into "A" and "\nB".
                multiIdeaTitle = multiText.Split('\r').ToList();

                for (int i = 0; i < multiIdeaTitle.Count; i++)
                {
                    // Strips the line feed that stays at the start of each piece after splitting
                    // "\r\n" text on '\r', so "\nB" becomes "B".
                    multiIdeaTitle[i] = multiIdeaTitle[i].TrimStart('\n');
                }
                
                // Blank lines become empty strings and are dropped here, so "A\rB\r\rC" yields
                // three titles.
                multiIdeaTitle.RemoveAll(string.IsNullOrEmpty);


                // One-to-one mode needs exactly one title per preview control; the count check
                // runs before source validation, so this message wins when both fail.
                if (selectType == 1 && multiIdeaTitle.Count != SelContent.Children.Count)
                {
                    JwLabel_Error.Visibility = Visibility.Visible;
                    JwLabel_Error.Content = "多变量创意生成，请确保素材数和标题数一致";
                    return;
                }

                // Hides an error left over from an earlier Submit before the next check runs.
                JwLabel_Error.Visibility = Visibility.Collapsed;


                // A non-null result from ValidColumn means the source text failed the rule for the
                // Source column, and its Message is shown to the user.
                var sourceVr = IdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Source, Idea_Source.Text.Trim());

                if (sourceVr != null)
                {
                    JwLabel_Error.Visibility = Visibility.Visible;
                    JwLabel_Error.Content = sourceVr.Message;
                    return;
                }
                else
                {
                    JwLabel_Error.Visibility = Visibility.Collapsed;
                }


                // Combination mode with 2 materials and 3 titles builds 6 items in the order
                // m1-t1, m1-t2, m1-t3, m2-t1 and so on; AddIdeaResult drops any that equal an
                // existing item.
                if (selectType == 0)
                {
                    for (var i = 0; i < currentStyleMaterials.Count; i++)
                    {
                        for (var j = 0; j < multiIdeaTitle.Count; j++)
                        {
                            // Each item copies the images and video of its material and the
                            // trimmed source text; the nested content value carries the video id
                            // and address for the video styles.
                            var sb = new IdeaGridItem
                            {
                                IdeaTitle = multiIdeaTitle[j],
                                Style = (EIdeaStyle)key,
                                Source = Idea_Source.Text.Trim(),
                                Image1 = currentStyleMaterials[i].Image1,
                                Image2 = currentStyleMaterials[i].Image2,
                                Image3 = currentStyleMaterials[i].Image3,
                                VideoUri = currentStyleMaterials[i].VideoUri,
                                IdeaContent = new ModuleIdeaContentValue
                                {
                                    VideoId = currentStyleMaterials[i].videoId,
                                    VideoUri = currentStyleMaterials[i].VideoUri,
                                    Style = (EIdeaStyle)key
                                },
                            };

                            AddIdeaResult(key, sb);
                        }
                    }
                }
                else
                {
                    // One-to-one mode: material i gets title i. The earlier count check keeps the
                    // index in range when every panel child is a material control.
                    for (var i = 0; i < currentStyleMaterials.Count; i++)
                    {
                        var sb = new IdeaGridItem
                        {
                            IdeaTitle = multiIdeaTitle[i],
                            Style = (EIdeaStyle)(GetIdeaStyle?.Invoke()),
                            Source = Idea_Source.Text.Trim(),
                            Image1 = currentStyleMaterials[i].Image1,
                            Image2 = currentStyleMaterials[i].Image2,
                            Image3 = currentStyleMaterials[i].Image3,
                            VideoUri = currentStyleMaterials[i].VideoUri,
                            IdeaContent = new ModuleIdeaContentValue
                            {
                                VideoId = currentStyleMaterials[i].videoId,
                                VideoUri = currentStyleMaterials[i].VideoUri,
                                Style = (EIdeaStyle)(GetIdeaStyle?.Invoke())
                            },
                        };

                        AddIdeaResult(key, sb);

                    }

                }

                // The host gets the material dictionary to refresh its per-style counts and is
                // asked to select entry 0 in its list.
                SetAllStyleNumHandler?.Invoke(DicImageItems);
                SetSelIndex?.Invoke(0);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without the stack trace.
                Logger.Error("ex:" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 添加创意结果至数据源
        /// </summary>
        /// <param name="aStyle"></param>
        /// <param name="aValue"></param>
        private void AddIdeaResult(int aStyle, IdeaGridItem aValue)
        {
            try
            {
                // Group names are attached only when the host has supplied a mapping through
                // SetIdeaGroupNames.
                if (m_ideaGroupNames != null && m_ideaGroupNames.Count > 0)
                {
                    List<string> groupNameList;
                    aValue.GroupName = GetIdeaGroupName(aValue, out groupNameList);
                    aValue.IdeaGroupNames = groupNameList;
                }

                // The flag stays false while the list is empty, which is why the empty case adds
                // directly. For a non-empty list it ends true only if no element matched, because
                // a match resets it to false and breaks the loop.
                bool bool_isnotequals = false;
                if (IdeaSource.Count == 0)
                {
                    IdeaSource.Add(aValue);
                }
                else
                {
                    foreach (var i in IdeaSource)
                    {
                        // Two items count as equal when Image1, Image2, title, source and style
                        // all match; Image3 and VideoUri are not compared.
                        if (i.Image1 == aValue.Image1 && i.Image2 == aValue.Image2 && i.IdeaTitle == aValue.IdeaTitle && i.Source == aValue.Source && i.Style == aValue.Style)
                        {
                            bool_isnotequals = false;
                            break;
                        }
                        else
                        {
                            bool_isnotequals = true;
                        }
                    }

                    if (bool_isnotequals)
                    {
                        IdeaSource.Add(aValue);

                    }
                }
                
                // The per-style list applies the same equality test, so an item skipped above is
                // also skipped here when both hold the same items for this style.
                if (!IdeaResultDic.ContainsKey(aStyle))
                {
                    IdeaResultDic.Add(aStyle, new List<IdeaGridItem> { aValue });
                }
                else
                {
                    if (IdeaResultDic.TryGetValue(aStyle, out var ideaList))
                    {
                        if (ideaList.Count == 0)
                        {
                            ideaList.Add(aValue);
                        }
                        else
                        {
                            bool isnotequals = false;
                            foreach (var i in ideaList)
                            {
                                if (i.Image1 == aValue.Image1 && i.Image2 == aValue.Image2 && i.IdeaTitle == aValue.IdeaTitle && i.Source == aValue.Source && i.Style == aValue.Style)
                                {
                                    isnotequals = false;
                                    break;
                                }
                                else
                                {
                                    isnotequals = true;
                                }
                            }

                            if (isnotequals)
                            {
                                ideaList.Add(aValue);

                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("获取ideaGroupName失败", ex);
            }
        }
        /// <summary>
        /// Looks up the item's key from GetIdeaKey in the mapping set by SetIdeaGroupNames. A hit
        /// returns the stored string and its comma-separated parts, for example "g1,g2" gives g1
        /// and g2. A miss returns an empty string and leaves the list null.
        /// </summary>
        private string GetIdeaGroupName(IdeaGridItem aItem, out List<string> aGroupName)
        {
            aGroupName = null;
            var retStr = "";
            try
            {
                var groupStr = aItem.GetIdeaKey();

                if (m_ideaGroupNames.TryGetValue(groupStr, out retStr) == false)
                {
                    return "";
                }

                aGroupName = retStr.Split(',').ToList();

                return retStr;
            }
            catch (Exception ex)
            {
                Logger.Error("获取ideaGroupName失败", ex);
                return retStr;
            }
        }
        /// <summary>
        /// 获取生成创意的结果集合
        /// </summary>
        /// <returns></returns>
        public ItemCollection<IdeaGridItem> SetIdeaSource()
        {
            // Returns the collection held in the field itself, so changes the caller makes to it
            // are changes to this control's results.
            return IdeaSource;
        }
        /// <summary>
        /// 获取生成创意的结果集合数量
        /// </summary>
        /// <returns></returns>
        public int GetIdeaSourceCount()
        {
            if (IdeaSource != null)
            {
                return IdeaSource.Count;
            }
            else
            {
                return 0;
            }
        }
        private void DyWildcards_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The account list decides which wildcard source is used: one account loads its
                // own dictionary, several load a combined list.
                List<long> selAccids = GetSelAccids?.Invoke();

                if (GetSelAccids?.Invoke().Count == 1)
                {
                    m_sdk = BllSDKData.GetSDKDcition(selAccids[0]);
                }
                else if (GetSelAccids?.Invoke().Count > 1)
                {
                    m_sdk = BllSDKData.GetSDK(selAccids);
                }

                // Single-selection dialog: only the first selected entry is used below.
                ModuleSelectBox SelectBox = new ModuleSelectBox { Width = 360, Height = 400 };
                SelectBox.SelectBox.Title = "插入动态通配符";
                SelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.FourLayer;
                SelectBox.SelectBox.ShowCount = true;
                SelectBox.SelectBox.ShowSearch = true;
                SelectBox.SelectBox.SelectionMode = SelectionMode.Single;
                SelectBox.SetItemsSource(m_sdk, true);
                if (ShellWindow.PopupShowDialog("设置动态通配符", SelectBox, Window.GetWindow(this)))
                {
                    var result = SelectBox.Result.Data;
                    if (result != null && result.Count > 0)
                    {
                        if (!String.IsNullOrEmpty(result[0].Tag?.ToString()))
                        {
                            // The selected entry's Tag is wrapped as a placeholder, for example a
                            // tag of "name" becomes "#{name}". It is inserted at the caret without
                            // replacing any selected text, and an empty or missing Tag inserts
                            // nothing.
                            var text = "#{" + result[0].Tag?.ToString() + "}";
                            MyRichText.Text = MyRichText.Text.Insert(MyRichText.SelectionStart, text);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("DyWildcards_Click", ex);
            }
        }
        /// <summary>
        /// 弹窗添加素材并分类生成创意素材列表
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void AddMaterial_Click(object a, RoutedEventArgs b)
        {
            try
            {
                var isVideo = false;
                // A nullable code from the host; if no provider is set, key.Value throws and the
                // catch logs the failure.
                var key = (GetIdeaStyle?.Invoke());
                var styleDesc = HuichuanEnumnExtensions.ToDesc((EIdeaStyle)key.Value);

                // A click event is tracked when the picker opens and another after it closes. A
                // cancelled image picker returns early and skips the second event, while a
                // cancelled video picker still reaches it.
                TrackingManager.ClickAsync(ETrackCode.关键词, 4005000, "点击新建：[添加素材]", styleDesc);
                // These four codes are the ones SetSelContentValue pairs with 单图, 文字链文本, 三小图 and
                // 动图, so they go to the image picker; every other code goes to the video picker.
                if (key == 1 || key == 2 || key == 4 || key == 64)
                {
                    ModuleImageSelector ImageSelector = new ModuleImageSelector { Width = 600, Height = 500 };
                    ImageSelector.SetTuGo((key == 4));
                    // The picker receives the selected accounts and the allowed sizes of this
                    // style; the sizes lookup throws for a style missing from m_sizeDic.
                    ImageSelector.SetAccounts(GetSelAccids?.Invoke(), m_sizeDic[(EIdeaStyle)key.Value]);

                    ImageSelector.SmartCovers.Visibility = Visibility.Collapsed;
                    ImageSelector.ListView_ImageList.SelectionMode = SelectionMode.Multiple;
                    if (!ShellWindow.PopupShowDialog("选择素材", ImageSelector, Window.GetWindow(this)))
                    {
                        return;
                    }

                    var a1 = ImageSelector.Result.Data;
                    if (a1 == null || key <= 0)
                    {
                        return;
                    }

                    // SetImage groups the chosen images by style and adds the preview controls.
                    SetImage((EIdeaStyle)key.Value, a1);
                }
                else
                {
                    // The video flag is true only for code 16; the other video styles pass false
                    // to the picker.
                    if (key == 16)
                    {
                        isVideo = true;
                    }

                    ModuleVideoSelector VideoSelector = new ModuleVideoSelector { Width = 600, Height = 500 };
                    VideoSelector.SetAccounts(GetSelAccids?.Invoke(), isVideo, ToWinSize(m_sizeDic[(EIdeaStyle)key.Value]), false);
                    VideoSelector.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
                    if (ShellWindow.PopupShowDialog("选择素材", VideoSelector, Window.GetWindow(this)))
                    {
                        var a1 = VideoSelector.Result.Data;
                        SetVideo((EIdeaStyle)key.Value, a1);
                    }
                }

                TrackingManager.ClickAsync(ETrackCode.关键词, 4005001, "点击完成：[添加素材]", styleDesc);


            }
            catch (Exception ex)
            {
                Logger.Error("获取字典失败", ex);
            }
        }
        /// <summary>
        /// 收集选择的素材数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void SetImage(EIdeaStyle a, List<ImageSelectorItem> b)
        {

            try
            {
                // Creates the style's material list on first use, so later Id values continue from
                // the items already present.
                if (!DicImageItems.TryGetValue(a, out var array))
                {
                    DicImageItems[a] = array = new List<ImageItem>();
                }
                ImageItem Info = null;
                switch (a)
                {
                    case EIdeaStyle.单图:
                    case EIdeaStyle.文字链文本:
                    case EIdeaStyle.动图:
                        foreach (var item in b)
                        {
                            // Ids are 1-based positions: with 2 items already in the list, the
                            // next image gets Id 3.
                            Info = new ImageItem { Id = array.Count + 1, Image1 = item.Image, image1Name = item.ImageName, Style = a, };

                            array.Add(Info);

                            var mySingle = new ImageSingle(GetSelAccids?.Invoke(), Info);
                            mySingle.DeleteEvent += ImageDelete;
                            SelContent.Children.Add(mySingle);
                        }
                        break;

                    // Three-image style: each item holds up to three images. Scanning keeps the
                    // last item in the list that is not yet full, so new images fill that item
                    // before a new one is started.
                    case EIdeaStyle.三小图:
                        Info = null;
                        foreach (var item in array)
                        {
                            if (!item.IsFull)
                            {
                                Info = item;
                            }

                        }

                        // Starts a fresh item whenever none is open, numbering it from the current
                        // list size.
                        foreach (var item in b)
                        {
                            if (Info == null)
                            {
                                Info = new ImageItem
                                {
                                    Id = array.Count + 1,
                                    Style = a
                                };
                            }
                            // Add returns false once it has put the image into the last free
                            // slot, and the current item is closed off. A new item is started for
                            // the next image.
                            if (!Info.Add(item.Image, item.ImageName))
                            {
                                //如果存在先不添加进去
                                if (!array.Contains(Info))
                                {
                                    // Control and list entry are made only for a new item; an item
                                    // taken from the list already has a control and is not
                                    // recreated.
                                    var mySingle = new ImageThree(GetSelAccids?.Invoke(), Info);
                                    array.Add(Info);
                                    mySingle.DeleteEvent += ImageDelete;
                                    SelContent.Children.Add(mySingle);
                                }
                                Info = null;
                            }
                        }
                        // A trailing item with one or two images is kept; for example 7 images
                        // into an empty list give items of 3, 3 and 1, so the panel shows three
                        // controls.
                        if (Info != null)
                        {
                            if (Info.HasItem)
                            {
                                //如果存在先不添加进去
                                if (!array.Contains(Info))
                                {
                                    var mySingle = new ImageThree(GetSelAccids?.Invoke(), Info);
                                    array.Add(Info);
                                    mySingle.DeleteEvent += ImageDelete;
                                    SelContent.Children.Add(mySingle);
                                }
                            }
                        }
                        break;

                }
                // Refreshes the material count from the number of panel controls, so a three-image
                // item counts as one.
                SetImageNum();
            }
            catch (Exception ex)
            {
                Logger.Error("添加素材", ex);
            }
        }
        /// <summary>
        /// 收集选择的视频数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void SetVideo(EIdeaStyle a, List<VideoSelectorItem> b)
        {

            try
            {
                // Same get-or-create step as SetImage; a style outside the switch below ends up
                // with an empty list and no controls.
                if (!DicImageItems.TryGetValue(a, out var array))
                {
                    DicImageItems[a] = array = new List<ImageItem>();
                }
                ImageItem Info = null;
                switch (a)
                {
                    case EIdeaStyle.视频:
                    case EIdeaStyle.竖版视频:
                    case EIdeaStyle.竖版小说:
                        foreach (var item in b)
                        {
                            // One item per video: Image1 holds the picker image, Image2 the
                            // thumbnail path, and both names use the video name.
                            Info = new ImageItem { Id = array.Count + 1, videoId = item.VideoId, Image1 = item.Image, image1Name = item.VideoName, Image2 = item.ThumbnailImagePath, image2Name = item.VideoName, VideoUri = item.VideoUri, Style = a };
                            array.Add(Info);

                            // The video control also receives the style's allowed sizes, converted
                            // to WPF sizes.
                            var mySingle = new ImageVideoNew(GetSelAccids?.Invoke(), Info, ToWinSize(m_sizeDic[a]), false);
                            mySingle.JwButton_Replace1.Content = "替换视频";
                            mySingle.DeleteEvent += ImageDelete;
                            SelContent.Children.Add(mySingle);
                        }
                        break;
                }
                SetImageNum();
            }
            catch (Exception ex)
            {
                Logger.Error("添加素材", ex);
            }
        }
        /// <summary>
        /// 删除素材
        /// </summary>
        /// <param name="a"></param>
        private void ImageDelete(IImageControl a)
        {
            try
            {
                // The control is removed from the panel before its item is removed from the list,
                // so the later material count matches the panel.
                SelContent.Children.Remove(a as UserControl);
                if (DicImageItems.TryGetValue(a.ImageItem.Style, out var list))
                {
                    list.Remove(a.ImageItem);
                    // Ids are renumbered to stay 1-based and gap-free: after deleting Id 2 from 1,
                    // 2, 3 the remaining items become 1 and 2.
                    for (var i = 0; i < list.Count; i++)
                    {
                        list[i].Id = i + 1;
                    }
                    // Generated ideas in IdeaResultDic and IdeaSource are left untouched by a
                    // deletion; only the materials and counts change.
                    SetImageNum();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("素材退出失败", ex);
            }

        }
        /// <summary>
        /// 设置已有创意数据
        /// </summary>
        /// <param name="data"></param>
        public void SetDataSource(SmartCreateIdeaModel data)
        {
            try
            {
                // Each saved material fills all three stores. A null Materials list throws at once
                // and is logged without loading anything.
                foreach (var material in data.Materials)
                {
                    var styleKey = (int)material.Style;
                    // The per-style result list keeps the material object itself, de-duplicated
                    // with the same five fields as AddIdeaResult.
                    if (!IdeaResultDic.ContainsKey(styleKey))
                    {
                        IdeaResultDic.Add(styleKey, new List<IdeaGridItem> { material });
                    }
                    else if (IdeaResultDic.TryGetValue(styleKey, out var ideaList))
                    {
                        if (ideaList.Count == 0 || !ideaList.Any(m => m.Image1 == material.Image1 && m.Image2 == material.Image2 && m.IdeaTitle == material.IdeaTitle && m.Source == material.Source && m.Style == material.Style))
                        {
                            ideaList.Add(material);
                        }
                    }

                    // The material entry takes its Id from the saved number and converts the
                    // stored video id with a fallback of 0.
                    var imageItem = new ImageItem
                    {
                        Image1 = material.Image1,
                        Image2 = material.Image2,
                        Image3 = material.Image3,
                        Style = material.Style,
                        videoId = MyConvert.ToLong(material.IdeaContent.VideoId, 0L),
                        VideoUri = material.VideoUri,
                        Id = material.No
                    };
                    if (!DicImageItems.ContainsKey(material.Style))
                    {
                        DicImageItems.Add(material.Style, new List<ImageItem> { imageItem });
                    }
                    else if (DicImageItems.TryGetValue(material.Style, out var imageList))
                    {
                        // Materials are de-duplicated by their three images and style only, so
                        // several saved titles on the same images give a single material entry.
                        if (imageList.Count == 0 || !imageList.Any(m => m.Image1 == material.Image1 && m.Image2 == material.Image2 && m.Image3 == material.Image3 && m.Style == material.Style))
                        {
                            imageList.Add(imageItem);
                        }
                    }

                    // The flat list gets a new IdeaGridItem built from the material, so for loaded
                    // data IdeaSource and IdeaResultDic hold different instances.
                    var newItem = new IdeaGridItem
                    {
                        IdeaTitle = material.IdeaTitle,
                        Style = material.Style,
                        Source = material.Source,
                        Image1 = material.Image1,
                        Image2 = material.Image2,
                        Image3 = material.Image3,
                        VideoUri = material.VideoUri,
                        IdeaContent = new ModuleIdeaContentValue
                        {
                            VideoId = material.IdeaContent.VideoId,
                            VideoUri = material.IdeaContent.VideoUri,
                            Style = material.Style
                        },
                    };
                    if (IdeaSource.Count == 0 || !IdeaSource.Any(m => m.Image1 == material.Image1 && m.Image2 == material.Image2 && m.IdeaTitle == material.IdeaTitle && m.Source == material.Source && m.Style == material.Style))
                    {
                        IdeaSource.Add(newItem);
                    }
                }
                // The summary is computed from the input data, not from the de-duplicated stores,
                // so duplicates still count in it.
                SetAllStyleStr?.Invoke(GetAllStyleStr(data));
            }
            catch (Exception ex)
            {
                Logger.Error("SetDataSource", ex);
            }
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            try
            {
                // Clears the panel, both dictionaries, the flat list and the two text fields. The
                // group-name mapping and wildcard list are kept.
                SelContent.Children.Clear();
                SetAllStyleStr?.Invoke("");
                IdeaResultDic.Clear();
                DicImageItems.Clear();
                IdeaSource.Clear();
                MyRichText.Clear();
                Idea_Source.Clear();
                // The title label is zeroed directly so that SetCountLabelData, which reads the
                // labels, computes from zero.
                JwLabel_TitleCount.Content = "0";
                SetCountLabelData();
            }
            catch (Exception ex)
            {
                Logger.Error("ClearData", ex);
            }
        }
        /// <summary>
        /// 移除创意后更改源数据
        /// </summary>
        /// <param name="a"></param>
        internal void ReplaceIdeaContentData(IdeaGridItem a)
        {
            try
            {
                // A null item is ignored.
                if (a == null)
                {
                    return;
                }


                if (IdeaResultDic != null && IdeaResultDic.TryGetValue((int)a.Style, out var ideaList))
                {
                    if (ideaList != null && ideaList.Count > 0)
                    {
                        // When the style's list becomes empty its key is dropped, so ContainsKey
                        // in AddIdeaResult and SetDataSource later creates a fresh list.
                        ideaList.Remove(a);
                        if (ideaList.Count == 0)
                        {
                            IdeaResultDic.Remove((int)a.Style);
                        }
                    }
                }

                if (DicImageItems != null && DicImageItems.TryGetValue(a.Style, out var imageItemList))
                {
                    if (imageItemList != null && imageItemList.Count > 0)
                    {
                        // The material is matched by its three images and style. Find returns the
                        // first match only, so each call removes at most one material entry, even
                        // if other ideas with different titles used the same images.
                        var item = imageItemList.Find(Data => Data.Image1 == a.Image1 && Data.Image2 == a.Image2 && Data.Image3 == a.Image3 && Data.Style == a.Style);
                        if (item != null)
                        {
                            imageItemList.Remove(item);
                        }

                        if (imageItemList.Count == 0)
                        {
                            DicImageItems.Remove(a.Style);
                        }
                    }
                }

                if (IdeaSource != null && IdeaSource.Count > 0)
                {
                    // Removal from the flat list depends on how IdeaGridItem compares instances;
                    // items built separately in SetDataSource are different objects from those in
                    // IdeaResultDic.
                    IdeaSource.Remove(a);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ex:", ex);
            }
        }
        /// <summary>
        /// 按创意类型统计素材个数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string GetAllStyleStr(SmartCreateIdeaModel data)
        {
            try
            {
                // No materials gives an empty summary rather than a list of zero counts.
                if (data.Materials == null || data.Materials.Count == 0)
                {
                    return "";
                }

                var groups = data.Materials.GroupBy(m => m.Style);
                // Every known style starts at zero so the summary lists all of them even when some
                // have no materials; a style found in the data but missing here is added by the
                // indexer.
                var styleCounts = new Dictionary<EIdeaStyle, int>
                {
                    { EIdeaStyle.竖版小说, 0 },
                    { EIdeaStyle.视频, 0 },
                    { EIdeaStyle.竖版视频, 0 },
                    { EIdeaStyle.单图, 0 },
                    { EIdeaStyle.文字链文本, 0 },
                    { EIdeaStyle.三小图, 0 },
                    { EIdeaStyle.动图, 0 },
                };
                foreach (var group in groups)
                {
                    styleCounts[group.Key] = group.Count();
                }

                var styleStr = "";
                foreach (var style in styleCounts.Keys)
                {
                    // Each entry is code, description and count separated by colons and ending in
                    // a semicolon. With 3 单图 and 2 视频 materials the result is "5|" followed by
                    // seven such entries, where 单图 shows 3, 视频 shows 2 and the rest show 0.
                    styleStr += string.Format("{0}:{1}:{2};", (int)style, HuichuanEnumnExtensions.ToDesc(style), styleCounts[style]);
                }
                return string.Format("{0}|{1}", data.Materials.Count, styleStr);
            }
            catch (Exception ex)
            {
                Logger.Error("GetAllStyleStr", ex);
                return "";
            }
        }
        /// <summary>
        /// 获取素材大小
        /// </summary>
        /// <param name="sizes"></param>
        /// <returns></returns>
        public List<System.Windows.Size> ToWinSize(List<Size> sizes)
        {
            // Converts each size into a WPF Size in the same order; an empty input gives an empty
            // list.
            if (sizes.Count > 0 || sizes != null)
            {
                var newSizes = new List<System.Windows.Size>();
                foreach (var s in sizes)
                {
                    newSizes.Add(new System.Windows.Size
                    {
                        Width = s.Width,
                        Height = s.Height
                    });
                }
                return newSizes;
            }
            return null;
        }
        /// <summary>
        /// 为了快捷生成创意已选择素材设置
        /// </summary>
        /// <param name="style"></param>
        public void SetSelContentValue(EIdeaStyle style)
        {
            try
            {
                // Titles of the chosen style are gathered here and appended to the editor at the
                // end.
                List<string> strs = new List<string>();
                switch (style)
                {
                    case EIdeaStyle.单图:
                        // Each case rebuilds the style's preview controls from the stored
                        // materials, renumbering Ids from 1 in list order, then takes the titles
                        // and source from that style's results.
                        if (DicImageItems.TryGetValue(EIdeaStyle.单图, out var ls))
                        {
                            for (var i = 0; i < ls.Count; i++)
                            {
                                ls[i].Id = i + 1;
                                var mySingle = new ImageSingle(GetSelAccids?.Invoke(), ls[i]);
                                // Single, text-link and animated images are wired to
                                // ImageSingleDelete, while three-image and video controls use
                                // ImageDelete; both remove the control and the material and
                                // renumber the rest.
                                mySingle.DeleteEvent += ImageSingleDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(1, out var idelist))
                        {
                            foreach (var item in idelist)
                            {
                                strs.Add(item.IdeaTitle);
                                // Source is overwritten on every result, so the field ends with
                                // the source of the last result in the list.
                                Idea_Source.Text = item.Source;
                            }
                        }

                        break;
                    case EIdeaStyle.文字链文本:
                        if (DicImageItems.TryGetValue(EIdeaStyle.文字链文本, out var lss))
                        {
                            for (var i = 0; i < lss.Count; i++)
                            {
                                lss[i].Id = i + 1;
                                var mySingle = new ImageSingle(GetSelAccids?.Invoke(), lss[i]);
                                mySingle.DeleteEvent += ImageSingleDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(2, out var idelists))
                        {
                            foreach (var item in idelists)
                            {
                                strs.Add(item.IdeaTitle);
                                Idea_Source.Text = item.Source;
                            }
                        }
                        break;
                    case EIdeaStyle.三小图:
                        if (DicImageItems.TryGetValue(EIdeaStyle.三小图, out var lsss))
                        {
                            for (var i = 0; i < lsss.Count; i++)
                            {
                                lsss[i].Id = i + 1;
                                var mySingle = new ImageThree(GetSelAccids?.Invoke(), lsss[i]);
                                mySingle.DeleteEvent += ImageDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(4, out var idestrs))
                        {
                            foreach (var item in idestrs)
                            {
                                strs.Add(item.IdeaTitle);
                                Idea_Source.Text = item.Source;
                            }
                        }
                        break;
                    case EIdeaStyle.视频:
                        if (DicImageItems.TryGetValue(EIdeaStyle.视频, out var lsa))
                        {
                            for (var i = 0; i < lsa.Count; i++)
                            {
                                lsa[i].Id = i + 1;
                                // Video controls get the style's allowed sizes and the
                                // replace-button caption, as in SetVideo.
                                var mySingle = new ImageVideoNew(GetSelAccids?.Invoke(), lsa[i], ToWinSize(m_sizeDic[style]), false);
                                mySingle.JwButton_Replace1.Content = "替换视频";
                                mySingle.DeleteEvent += ImageDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(16, out var idels))
                        {
                            foreach (var item in idels)
                            {
                                strs.Add(item.IdeaTitle);
                                Idea_Source.Text = item.Source;
                            }
                        }
                        break;
                    case EIdeaStyle.竖版视频:
                        if (DicImageItems.TryGetValue(EIdeaStyle.竖版视频, out var lsas))
                        {
                            for (var i = 0; i < lsas.Count; i++)
                            {
                                lsas[i].Id = i + 1;
                                var mySingle = new ImageVideoNew(GetSelAccids?.Invoke(), lsas[i], ToWinSize(m_sizeDic[style]), false);
                                mySingle.JwButton_Replace1.Content = "替换视频";
                                mySingle.DeleteEvent += ImageDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(32, out var idelist1))
                        {
                            foreach (var item in idelist1)
                            {
                                strs.Add(item.IdeaTitle);
                                Idea_Source.Text = item.Source;
                            }
                        }
                        break;
                    case EIdeaStyle.动图:
                        if (DicImageItems.TryGetValue(EIdeaStyle.动图, out var dt))
                        {
                            for (var i = 0; i < dt.Count; i++)
                            {
                                dt[i].Id = i + 1;
                                var mySingle = new ImageSingle(GetSelAccids?.Invoke(), dt[i]);
                                mySingle.DeleteEvent += ImageSingleDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(64, out var ds))
                        {
                            foreach (var ss in ds)
                            {
                                strs.Add(ss.IdeaTitle);
                                Idea_Source.Text = ss.Source;
                            }
                        }
                        break;
                    case EIdeaStyle.竖版小说:
                        if (DicImageItems.TryGetValue(EIdeaStyle.竖版小说, out var dds))
                        {
                            for (var i = 0; i < dds.Count; i++)
                            {
                                dds[i].Id = i + 1;
                                var mySingle = new ImageVideoNew(GetSelAccids?.Invoke(), dds[i], ToWinSize(m_sizeDic[style]), false);
                                mySingle.JwButton_Replace1.Content = "替换视频";
                                mySingle.DeleteEvent += ImageDelete;
                                SelContent.Children.Add(mySingle);
                            }
                        }
                        if (IdeaResultDic.TryGetValue(512, out var dls))
                        {
                            foreach (var dl in dls)
                            {
                                strs.Add(dl.IdeaTitle);
                                Idea_Source.Text = dl.Source;
                            }
                        }
                        break;
                }
                if (strs.Count > 0)
                {
                    // Titles are joined with '\r' and appended to any existing text, matching the
                    // separator Submit splits on.
                    MyRichText.Text = MyRichText.Text + string.Join("\r", strs);
                }

                // Reloaded combination data puts the mode back to 0, so the preview count becomes
                // materials times titles.
                JwGroupBox_Type.SetSelectedByKey("0");
                SetImageNum();
            }
            catch (Exception ex)
            {
                Logger.Error("IdeaContent", ex);
            }
        }
        /// <summary>
        /// 选择创意类型时为右侧生产多变量相关数据
        /// </summary>
        /// <param name="style"></param>
        public void SetContentValue(EIdeaStyle style)
        {
            try
            {
                // Rebuilds the panel for one-to-one data: one control per stored result, each
                // paired with its own title. Nothing is changed when the style has no results.
                IdeaResultDic.TryGetValue((int)style, out var list);
                if (list == null || list.Count == 0)
                {
                    return;
                }
                DicImageItems.TryGetValue(style, out var items);
                // Picks the builder that finds a result's material and makes a matching preview
                // control; a style outside the switch leaves it null and no controls are made.
                Func<IdeaGridItem, List<ModuleIdeaContentNew.ImageItem>, int, IImageControl> ideaItem = null;
                switch (style)
                {
                    case EIdeaStyle.单图:
                    case EIdeaStyle.文字链文本:
                    case EIdeaStyle.动图:
                        ideaItem = SingleContent;
                        break;
                    case EIdeaStyle.三小图:
                        ideaItem = ThreeContent;
                        break;
                    case EIdeaStyle.视频:
                    case EIdeaStyle.竖版视频:
                    case EIdeaStyle.竖版小说:
                        ideaItem = VideoContent;
                        break;
                }

                var gstrs = new List<string>();

                var gImageitems = new List<ModuleIdeaContentNew.ImageItem>();

                //生成素材框框数据
                for (var i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    // The position i + 1 becomes the copied material's Id, so the controls are
                    // numbered in result order.
                    var UserControls = ideaItem?.Invoke(item, items, i + 1);
                    // A result whose material cannot be found gives null and is skipped along with
                    // its title, so the titles and controls stay paired one-to-one.
                    if (UserControls != null && UserControls as UserControl != null)
                    {
                        SelContent.Children.Add(UserControls as UserControl);
                        gImageitems.Add(UserControls.ImageItem);
                        gstrs.Add(item.IdeaTitle);
                        Idea_Source.Text = item.Source;
                    }
                }
                if (gstrs.Count > 0)
                {
                    // With results r1 (image A, title t1) and r2 (image B, title t2) the panel
                    // gets two controls and the editor gets "t1\rt2".
                    MyRichText.Text = MyRichText.Text + string.Join("\r", gstrs);
                }
                // The style's material list is replaced by the items of the newly created
                // controls, in result order, so later deletes and submits work on these copies.
                DicImageItems[style] = gImageitems;
                // Reloaded data is in one-to-one mode, so mode 1 is selected.
                JwGroupBox_Type.SetSelectedByKey("1");
                SetImageNum();
            }
            catch (Exception ex)
            {
                Logger.Error("bhhdxContent", ex);
            }
        }
        /// <summary>
        /// 单图
        /// </summary>
        /// <param name="item"></param>
        /// <param name="a"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private IImageControl SingleContent(IdeaGridItem item, List<ModuleIdeaContentNew.ImageItem> a, int num)
        {

            try
            {
                // A null result or an empty material list gives no control.
                if (item == null || a == null || a.Count == 0)
                {
                    return null;
                }

                // Single-image materials are matched on Image1 only.
                var ItemIndex = a.Find(m => m.Image1.Equals(item.Image1));
                if (ItemIndex == null)
                {
                    return null;
                }

                // A copy is numbered and shown, leaving the stored material's Id untouched.
                var NewindexCopy = ItemIndex.Copy();
                NewindexCopy.Id = num;
                var mySingle = new ImageSingle(GetSelAccids?.Invoke(), NewindexCopy);
                mySingle.DeleteEvent += ImageSingleDelete;
                return mySingle;
            }
            catch (Exception ex)
            {
                Logger.Error("SingleContent,.", ex);
                return null;
            }
        }
        /// <summary>
        /// 视频
        /// </summary>
        /// <param name="item"></param>
        /// <param name="a"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private IImageControl VideoContent(IdeaGridItem item, List<ImageItem> a, int num)
        {
            try
            {
                if (item == null || a == null || a.Count == 0)
                {
                    return null;
                }

                // Video materials must match on the picker image, the thumbnail and the video
                // address.
                var ItemIndex = a.Find(m => m.Image1.Equals(item.Image1) && m.Image2.Equals(item.Image2) && m.VideoUri.Equals(item.VideoUri));
                if (ItemIndex == null)
                {
                    return null;
                }
                var NewindexCopy = ItemIndex.Copy();
                NewindexCopy.Id = num;
                // The preview sizes come from the result's style through m_sizeDic.
                var mySingle = new ImageVideoNew(GetSelAccids?.Invoke(), NewindexCopy, ToWinSize(m_sizeDic[item.Style]), false);
                mySingle.JwButton_Replace1.Content = "替换视频";
                mySingle.DeleteEvent += ImageDelete;
                return mySingle;
            }
            catch (Exception ex)
            {
                Logger.Error("singlecontent", ex);
                return null;
            }
        }
        /// <summary>
        /// 三小图 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="a"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private IImageControl ThreeContent(IdeaGridItem item, List<ImageItem> a, int num)
        {
            try
            {
                if (item == null || a == null || a.Count == 0)
                {
                    return null;
                }

                // Three-image materials must match on all three images.
                var ItemIndex = a.Find(m => m.Image1.Equals(item.Image1) && m.Image2.Equals(item.Image2) && m.Image3.Equals(item.Image3));
                if (ItemIndex == null)
                {
                    return null;
                }
                var NewindexCopy = ItemIndex.Copy();
                NewindexCopy.Id = num;
                var mySingle = new ImageThree(GetSelAccids?.Invoke(), NewindexCopy);
                mySingle.DeleteEvent += ImageDelete;
                return mySingle;
            }
            catch (Exception ex)
            {
                Logger.Error("singlecontent", ex);
                return null;
            }
        }
        /// <summary>
        /// 单个删除素材
        /// </summary>
        /// <param name="a"></param>
        private void ImageSingleDelete(IImageControl a)
        {
            try
            {
                // Same steps as ImageDelete: remove the control, remove the material, renumber the
                // remaining Ids from 1 and refresh the counts.
                SelContent.Children.Remove(a as UserControl);
                if (DicImageItems.TryGetValue(a.ImageItem.Style, out var list))
                {
                    list.Remove(a.ImageItem);
                    for (var i = 0; i < list.Count; i++)
                    {
                        list[i].Id = i + 1;
                    }
                    SetImageNum();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ImageSingleDelete", ex);
            }
        }
        /// <summary>
        /// 设置已选择素材个数
        /// </summary>
        private void SetImageNum()
        {
            try
            {
                // The material count is the number of preview controls in the panel, not the
                // number of images they contain.
                JwLabel_MaterialCount.Content = SelContent.Children == null ? 0 : SelContent.Children.Count;
                SetCountLabelData();
            }
            catch (Exception ex)
            {
                Logger.Error("ex:", ex);
            }
        }

        /// <summary>
        /// 生成多种ideaitem分组key字典值
        /// </summary>
        /// <param name="aDic"></param>
        public void SetIdeaGroupNames(Dictionary<string, string> aDic)
        {
            // The mapping is stored by reference and used only for items added later by
            // AddIdeaResult; items already generated keep their group names.
            m_ideaGroupNames = aDic;
        }

        /// <summary>
        /// Maps the key from GetIdeaKey to a comma-separated list of group names; it stays null
        /// until the host sets it.
        /// </summary>
        private Dictionary<string, string> m_ideaGroupNames;
        /// <summary>
        /// 统一设置素材基础数、标题基础数、预览个数
        /// </summary>
        private void SetCountLabelData()
        {
            try
            {
                // Counts are read back from the labels that SetImageNum and the text handler
                // wrote, so those labels must be updated before this runs.
                var isSelectedKey = JwGroupBox_Type.GetSelectedKey<int>();
                int firstLabelCount = JwLabel_MaterialCount.Content.ToInt(0);
                int secondLabelCount = JwLabel_TitleCount.Content.ToInt(0);
                JwLabel_ContentCount.Content = firstLabelCount;
                JwLabel_TitleGroupCount.Content = secondLabelCount;
                // Mode 0 previews every combination, for example 3 materials and 4 titles give 12;
                // in mode 1 the preview equals the material count.
                if (isSelectedKey == 0)
                {
                    JwLabel_ResultCount.Content = firstLabelCount * secondLabelCount;
                }
                else
                {
                    JwLabel_ResultCount.Content = firstLabelCount;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetImageNum-ex:", ex);
            }
        }
        /// <summary>
        /// 设置是否显示创意类型选择区域
        /// </summary>
        /// <param name="aValue"></param>
        public void ShowIdeaMatch(bool aValue = false)
        {
            // Hidden unless true is passed, since the parameter defaults to false.
            Grid_Group.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
