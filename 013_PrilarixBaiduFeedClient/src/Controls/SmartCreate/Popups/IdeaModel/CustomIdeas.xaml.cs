/*
 * A WPF user control where the user builds creatives in a custom mode: pick a material style, add
 * images or videos, type titles, and turn these into IdeaContent items shown in IdeaList_Content.
 * Selected materials are kept per style code in _materialCache. The add, delete, frame-extraction
 * and SetData paths all read and write that cache, and its 1-based ImageItem Ids keep the display
 * order. Style key 99 switches to default mode through UpdateLog, while any other key shows the
 * editing panels through ShowCustomMode and restores that style's cached materials and titles.
 * AddIdeas_Click calls SetData, which validates brand, video texts, half title, titles and names,
 * then pairs materials with titles either as a cross product or one to one. SetModelLevel must run
 * before the style handler or UpdateLog, because both read ModelLevel.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using ESubjectType = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum.EType.ESubjectType;
using ImageCropEdit = QuaveNor.Baidu.Feed.Model.ImageCropEdit;
using Config = QuaveNor.Config;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.IdeaModel
{
    /// <summary>
    /// 修改（自定义模式）字段内容信息
    /// 其信息包括：素材样式、图片、来源、描述、标题
    /// </summary>
    public partial class CustomIdeas : UserControl
    {
        #region 事件

        /// <summary>
        /// 是否默认模式
        /// </summary>
        public event Action<bool> isVisiEvent;

        /// <summary>
        /// 名称
        /// </summary>
        public event Action<string> TextNameEvent;

        /// <summary>
        /// 错误提示
        /// </summary>
        public event Action<string> ErrorStringEvent;

        #endregion

        #region 成员变量

        /// <summary>
        /// 素材缓存
        /// </summary>
        public Dictionary<int, List<ImageItem>> _materialCache = new Dictionary<int, List<ImageItem>>();

        /// <summary>
        /// 创意
        /// </summary>
        public IdeaContent m_Value = new IdeaContent();

        /// <summary>
        /// 创意列表
        /// </summary>
        public List<IdeaContent> m_Values = new List<IdeaContent>();

        /// <summary>
        /// 创意二
        /// </summary>
        public List<IdeaContent> m_Values_two = new List<IdeaContent>();

        /// <summary>
        /// 关键词
        /// </summary>
        public string TextName = "";

        /// <summary>
        /// 选中账户
        /// </summary>
        public List<long> m_AccountIds = new List<long>();

        /// <summary>
        /// 上次二级样式编码
        /// </summary>
        int _last二级样式;

        /// <summary>
        /// 名称校验
        /// </summary>
        public Func<string, bool> CheckName;

        /// <summary>
        /// 全局投放位置
        /// </summary>
        public int _delivery;
        #endregion

        #region 自定义变量
        /// <summary>
        /// 是否抽帧
        /// </summary>
        private bool _isFrameExtraction;

        /// <summary>
        /// 提示
        /// </summary>
        private List<long> tipModel = new List<long>();

        /// <summary>
        /// 账户等级模式
        /// </summary>
        private ModelLevel _ModelLevel = null;

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public Result<List<IdeaContent>> Result { get; private set; } = new Result<List<IdeaContent>>();

        /// <summary>
        /// 主体类型编码
        /// </summary>
        private int industryLevel3Code = 0;

        /// <summary>
        /// 是否竖版视频
        /// </summary>
        private bool isVideoHeigeht = true;

        /// <summary>
        /// 队列
        /// </summary>
        public FIFOTaskQueue fIFOTaskQueue;

        /// <summary>
        /// 抽帧图片
        /// </summary>
        private ImageItem _images = new ImageItem();

        #endregion 自定义变量

        #region 成员变量的属性

        /// <summary>
        /// 获取或设置账户等级模式
        /// </summary>
        /// <value>账户等级模式</value>
        private ModelLevel ModelLevel { get => _ModelLevel; set => _ModelLevel = value; }

        /// <summary>
        /// Sets the model level.
        /// </summary>
        /// <param name="model">The model.</param>
        public void SetModelLevel(ModelLevel model)
        {
            // ModelLevel must be set before any style change or UpdateLog runs, because UpdateLog
            // and RestoreIdeaInfo read its SubjectType and Operation; passing null throws as soon
            // as its SubjectType is read.
            ModelLevel = model;
            // The subject type enum is kept as a plain int. The style handler tests it for 2 or 3
            // to force the half-title panel, and the image selector receives it as the last size
            // argument.
            industryLevel3Code = (int)ModelLevel.SubjectType;
        }

        #endregion 成员变量的属性

        #region 构造

        public CustomIdeas()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because they bind to named XAML
            // elements, which only exist once it has run.
            InitEvents();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void InitEvents()
        {
            JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
            JwButton_SelectImage.Click += JwButton_SelectImage_Click;
            draftName.TextChanged += DraftName_TextChanged;
            // The queue runs ExtractFrameTask for each video that AddVideos enqueues when frame
            // extraction is on, so it has to exist before the first video is added.
            fIFOTaskQueue = new FIFOTaskQueue(ExtractFrameTask);
            IdeaList_Content.DeleteIdeaEvent += IdeaList_Content_DeleteIdeaEvent;
            IdeaList_Content.UpdateIdeaEvent += IdeaList_Content_UpdateIdeaEvent;
            MyJwButtonSwitch.Checked += MyJwButtonSwitch_Checked;
            MyJwButtonSwitch.Unchecked += MyJwButtonSwitch_Unchecked;
            // Editing the title text refreshes the title and creative counts.
            ModuleIdeaTitle_Title.JwTextBoxRich_IdeaTitleList.TextChanged += JwTextBoxRich_IdeaTitleList_TextChanged;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 切换到默认样式
        /// </summary>
        internal void ResetToDefaultStyle(object sender, RoutedEventArgs e)
        {
            // Key 99 is the style entry that the style handler and AddIdeas_Click treat as default
            // mode.
            JwGroupBox_Style.SetSelectedByKey<int>(new int[] { 99 });
        }

        /// <summary>
        /// 生成创意并加入创意列表
        /// </summary>
        internal void AddIdeas_Click(object sender, RoutedEventArgs e)
        {
            // The key is read before SetData so that, on failure, the image controls can be
            // rebuilt for it, and so that the mode switch at the end uses the style that was
            // showing when the button was pressed.
            int selectedStyle = JwGroupBox_Style.GetSelectedKey<int>();
            // An empty string clears any earlier error shown by the host.
            ErrorStringEvent?.Invoke("");
            var contents = SetData();
            // At most 25 creatives per add. With distribution key 1 the count is materials times
            // titles, so 5 images and 6 titles (30) are rejected while 5 and 5 (25) pass.
            if (contents.Data != null && contents.Data.Count > 25)
            {
                ErrorStringEvent?.Invoke("一次最多添加25条创意");
                return;
            }

            // In default mode m_Value.IdeaTypeInt is 99, so neither this branch nor the failure
            // branch runs and control falls through to the mode switch.
            if (contents.Data != null && contents.Data.Count > 0 && contents.State == ResultState.Success && m_Value.IdeaTypeInt != 99)
            {
                // Ideas already in the list with the same style as the new batch are dropped
                // first, so adding again for a style replaces its ideas instead of appending
                // duplicates. SetData gives every idea of one batch the same style.
                IdeaList_Content.datas.RemoveAll(x => x.IdeaTypeInt == contents.Data[0].IdeaTypeInt);
                foreach (var idea in contents.Data)
                {
                    IdeaList_Content.datas.Add(idea);
                }
                // SetValue redraws the list from the updated datas.
                IdeaList_Content.SetValue(IdeaList_Content.datas);
            }
            else if (m_Value.IdeaTypeInt != 99)
            {
                // A failed result is expected to carry at least one fail, and only the first
                // message is shown.
                ErrorStringEvent?.Invoke(contents.Fails[0].Message);
                // The failing style is reselected and its cached materials are redrawn, so the
                // user stays on the form with the inputs kept.
                JwGroupBox_Style.SetSelectedByKey<int>(new int[] { m_Value.IdeaTypeInt });
                WrapPanel_Images.Children.Clear();
                if (!_materialCache.TryGetValue(m_Value.IdeaTypeInt, out List<ImageItem> images))
                    images = new List<ImageItem>();
                if (images.Count > 0)
                {
                    // Cached items are shown in Id order; AddImages, AddVideos and
                    // Image_DeleteEvent keep these Ids 1-based.
                    images = images.OrderBy(x => x.Id).ToList();
                    ShowImageControls(images, selectedStyle);
                }
                RefreshCount();
                return;
            }

            // After a successful add, the panels follow the style read at the start. The group is
            // then set back to key 99, so the form returns to default mode and shows the creative
            // list.
            if (selectedStyle == 99)
                UpdateLog();
            else
                ShowCustomMode(selectedStyle);

            JwGroupBox_Style.SetSelectedByKey<int>(new int[] { 99 });
        }

        private void MyJwButtonSwitch_Checked(object sender, RoutedEventArgs e)
        {
            // The brand panel is shown only while the dependency switch is on.
            Panel_DependBrand.Visibility = Visibility.Visible;
        }

        private void MyJwButtonSwitch_Unchecked(object sender, RoutedEventArgs e)
        {
            Panel_DependBrand.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 模板名称长度统计
        /// </summary>
        private void DraftName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or whitespace text leaves the last count displayed unchanged.
            if (draftName != null && draftName.Text.Trim() != "")
            {
                string name = draftName.Text.Trim();
                name = Prilarix.Baidu.Feed.Client.Common.StringHelper.ReplaceSpecialChar(name);
                // The counter shows bytes, not characters, of the name after special characters
                // are replaced. With Encoding.Default the bytes per character depend on the system
                // code page.
                JwLableCount_IdeaName.Number = Encoding.Default.GetByteCount(name);
            }
        }

        private void JwTextBoxRich_IdeaTitleList_TextChanged(object sender, EventArgs e)
        {
            RefreshCount();
        }

        public void IdeaList_Content_UpdateIdeaEvent(int obj)
        {
            // Editing an idea from the list selects its style, and the style handler then restores
            // the cached materials and titles for that style.
            JwGroupBox_Style.SetSelectedByKey<int>(new int[] { obj });
        }

        public void IdeaList_Content_DeleteIdeaEvent(int obj)
        {
            // Deleting a style's ideas from the list also drops every material cached under that
            // style code.
            _materialCache.Remove(obj);
        }

        /// <summary>
        /// 添加素材
        /// </summary>
        private void JwButton_SelectImage_Click(object sender, RoutedEventArgs e)
        {
            // The current style decides whether the video or the image selector opens, and every
            // added item is stored under this style.
            m_Value.IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
            if (MaterialStyleHelper.IsVideoStyle(m_Value.IdeaTypeInt))
            {
                var videoSelector = new ModuleVideoSelector() { Width = 727, Height = 500 };
                videoSelector.SetAccounts(m_AccountIds, MaterialStyleHelper.IsHVideoStyle(m_Value.IdeaTypeInt),
                    MaterialStyleHelper.GetMaterialSize(m_Value.IdeaTypeInt, _delivery, true, MaterialStyleHelper.IsHVideoStyle(m_Value.IdeaTypeInt), true, 0));
                // Key 2 of the extraction toggle turns frame extraction on. The flag is stored
                // even when the toggle is hidden, and AddVideos reads it for every video of this
                // selection.
                _isFrameExtraction = JwButton_isFrameExtraction.GetSelectedKey<int>() == 2;
                // The selector is told about extraction only when the toggle is on screen.
                if (JwButton_isFrameExtraction.Visibility == Visibility.Visible)
                    videoSelector.SetFrameExtraction(_isFrameExtraction);
                videoSelector.SetTypeInt(m_Value.IdeaTypeInt);
                videoSelector.ListView_VideoList.SelectionMode = SelectionMode.Extended;
                videoSelector.ListView_VideoItems.SelectionMode = SelectionMode.Multiple;
                videoSelector.ListView_RecentVideoList.SelectionMode = SelectionMode.Multiple;
                // A cancelled dialog or a result without data adds nothing.
                if (!ShellWindow.PopupShowDialog("添加视频", videoSelector, Window.GetWindow(this)))
                    return;
                if (videoSelector.Result?.Data == null)
                    return;
                AddVideos(m_Value.IdeaTypeInt, videoSelector.Result.Data);
                return;
            }

            var imageSelector = new ModuleImageSelector() { Width = 727, Height = 500 };
            imageSelector.SetImageSize(m_Value.IdeaTypeInt, -1);
            imageSelector.SetAccounts(m_AccountIds, MaterialStyleHelper.GetMaterialSize(m_Value.IdeaTypeInt, _delivery, false, true, true, industryLevel3Code));
            // The recommended tab is hidden, and every image list allows multiple selection so
            // several images can be added in one pass.
            imageSelector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            imageSelector.ListView_SyncImageList.SelectionMode = SelectionMode.Multiple;
            imageSelector.ListView_MaterialImageList.SelectionMode = SelectionMode.Multiple;
            imageSelector.ListView_RecentImageList.SelectionMode = SelectionMode.Multiple;
            imageSelector.ListView_RecommendedImageList.SelectionMode = SelectionMode.Multiple;
            if (!ShellWindow.PopupShowDialog("添加素材", imageSelector, Window.GetWindow(this)))
                return;
            if (imageSelector.Result?.Data == null)
                return;
            AddImages(m_Value.IdeaTypeInt, imageSelector.Result?.Data);
        }

        /// <summary>
        /// 切换素材样式
        /// </summary>
        private void JwGroupBox_Style_Selected(KeyValueItem item)
        {
            // Any exception while switching is logged and swallowed, so a failed switch leaves the
            // panels in whatever state had been reached.
            try
            {
                // Controls of the previous style are removed first, and those of the new style are
                // rebuilt from the cache further down.
                WrapPanel_Images.Children.Clear();
                int style = JwGroupBox_Style.GetSelectedKey<int>();
                ErrorStringEvent?.Invoke("");
                if (m_Value.IdeaTypeInt != 99)
                    RefreshCount();

                // Key 99 shows default mode; any other key shows the editing panels and records
                // the style in m_Value.
                if (style == 99)
                    UpdateLog();
                else
                    ShowCustomMode(style);

                // While a previous secondary style code is held, the group is pushed back to it
                // whenever another style is picked, and all the setup below is skipped.
                if (_last二级样式 != 0)
                {
                    if (style != _last二级样式)
                        JwGroupBox_Style.SetSelectedByKey<int>(new int[] { _last二级样式 });
                    return;
                }

                // Video styles change the button caption and show the frame-extraction toggle;
                // image styles hide that toggle.
                if (MaterialStyleHelper.IsVideoStyle(style))
                {
                    JwButton_SelectImage.Content = "添加视频";
                    Grid_isFrameExtractions.Visibility = Visibility.Visible;
                }
                else
                {
                    Grid_isFrameExtractions.Visibility = Visibility.Collapsed;
                    JwButton_SelectImage.Content = "添加素材";
                }

                // The distribution and half-title panels are shown only for styles that return a
                // title or half-title length limit. A null limit means the style takes none.
                Grid_Dist.Visibility = MaterialStyleHelper.GetTitleLenLimit(style) == null ? Visibility.Collapsed : Visibility.Visible;
                panel_HalfTitle.Visibility = MaterialStyleHelper.GetHalfTitleLenLimit(style) == null ? Visibility.Collapsed : Visibility.Visible;
                m_Value.IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
                // UpdateStylePanels can hide the half-title panel again for some styles, and the
                // subject-type rule just below can show it again.
                UpdateStylePanels(style);

                // For subject type codes 2 and 3, the half title is shown for every custom style
                // except 406.
                if ((industryLevel3Code == 2 || industryLevel3Code == 3) && style != 406 && style != 99)
                    panel_HalfTitle.Visibility = Visibility.Visible;

                // Styles 111 and 112 are the only ones that show the three video panels, and
                // RefreshCount applies the same rule.
                if (style == 112 || style == 111)
                {
                    panel_videoV.Visibility = Visibility.Visible;
                    panel_videoH.Visibility = Visibility.Visible;
                    panel_videoVs.Visibility = Visibility.Visible;
                }
                else
                {
                    panel_videoV.Visibility = Visibility.Collapsed;
                    panel_videoH.Visibility = Visibility.Collapsed;
                    panel_videoVs.Visibility = Visibility.Collapsed;
                }

                // Materials cached for this style are restored together with the titles, names and
                // brand taken from the list, and are drawn in Id order.
                if (!_materialCache.TryGetValue(m_Value.IdeaTypeInt, out List<ImageItem> images))
                    images = new List<ImageItem>();
                if (images.Count > 0)
                {
                    RestoreIdeaInfo();
                    images = images.OrderBy(x => x.Id).ToList();
                    ShowImageControls(images, style);
                }
                RefreshCount();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(typeof(CustomIdeas)).Error("切换素材样式失败：" + ex.ToString());
            }
        }

        /// <summary>
        /// 删除素材
        /// </summary>
        private void Image_DeleteEvent(IImageControl control)
        {
            // The control is removed before the cache lookup, so it disappears even when no cache
            // list exists for its style.
            WrapPanel_Images.Children.Remove(control as UserControl);
            if (!_materialCache.TryGetValue(control.ImageItem.Style, out List<ImageItem> images))
                return;
            images.Remove(control.ImageItem);
            // Ids are renumbered 1 to n so they stay contiguous. Deleting Id 2 of three items
            // leaves Ids 1 and 2, and the next added item gets Count + 1, here 3.
            for (int i = 0; i < images.Count; i++)
            {
                images[i].Id = i + 1;
            }
            RefreshCount();
        }

        /// <summary>
        /// 视频抽帧任务
        /// </summary>
        private void ExtractFrameTask(TaskQueueState state)
        {
            // TaskParam[0] is the ImageVideo that AddVideos enqueued, and its data set drives the
            // extraction.
            var video = state.TaskParam[0] as ImageVideo;
            // The extraction result is kept in the shared _images field and cached under its own
            // Style, which comes from the image that AddVideos built.
            _images = Prilarix.Baidu.Feed.Client.Common.ExportHelper.GetExtractImages(video._dateSetVideo);
            if (!_materialCache.TryGetValue(_images.Style, out List<ImageItem> images))
                _materialCache[_images.Style] = images = new List<ImageItem>();

            // The result counts as incomplete in two cases. Either it lacks Image2 or Image8 for a
            // frame taller than wide and has a video URI, or it lacks Image2 for a frame wider
            // than tall. A square frame never counts as incomplete.
            if (((_images.Image2 == null && _images.Hieght > _images.width) || (_images.Image8 == null && _images.Hieght > _images.width)) && !string.IsNullOrEmpty(_images.VideoUri.Uri)
                || (_images.Image2 == null && _images.Hieght < _images.width))
            {
                // An incomplete result is extracted again up to two more times, 200 ms apart, and
                // a retry is accepted as soon as either Image2 or Image8 is present. If both
                // retries fail, the task ends without caching the item or updating the control.
                for (int retry = 0; retry < 2; retry++)
                {
                    Thread.Sleep(200);
                    _images = Prilarix.Baidu.Feed.Client.Common.ExportHelper.GetExtractImages(video._dateSetVideo);
                    if (_images.Image2 != null || _images.Image8 != null)
                    {
                        // On this path the Contains check keeps the same item from being cached
                        // twice.
                        if (!images.Contains(_images))
                            images.Add(_images);
                        Thread.Sleep(200);
                        video.Reset(video._accuntId, _images);
                        video.res(_images);
                        return;
                    }
                }
                return;
            }
            // A complete first result is cached and handed to the video control through Reset and
            // res.
            images.Add(_images);
            video.Reset(video._accuntId, _images);
            video.res(_images);
        }

        #endregion

        #region 添加默认样式
        /// <summary>
        /// Updates the log.
        /// </summary>
        public void UpdateLog()//默认模式
        {
            // App subject types get a shorter list of four styles; every other subject type gets
            // seven.
            if (ModelLevel.SubjectType == ESubjectType.Android || ModelLevel.SubjectType == ESubjectType.IOS)//App默认保留原先创意样式，不加默认标题、半标题和创意名称
            {
                JwGroupBox_Style.ItemsText = "|[折叠大图=604]|[折叠小图=605]|[信息流大图=103]|[信息流小图=110]|";
            }
            else
            {
                JwGroupBox_Style.ItemsText = "|[折叠大图=604]|[折叠小图=605]|[开屏=606]|[信息流小图(图文)=406]|[信息流大图(图文)=405]|[信息流小图=110]|[信息流大图=103]|";
            }

            // In m_Value, 99 marks default mode, and AddIdeas_Click and the style handler test for
            // it.
            m_Value.IdeaTypeInt = 99;

            // Default mode hides the editing panels and shows the creative list and the
            // template-name panel, and the host is told true through isVisiEvent.
            this.IdeaData.Visibility = System.Windows.Visibility.Collapsed;

            this.IdeaList_ContentStackPanel.Visibility = System.Windows.Visibility.Visible;
            this.panel_Tip.Visibility = System.Windows.Visibility.Collapsed;
            this.panel_title.Visibility = System.Windows.Visibility.Collapsed;
            this.panel_HalfTitle.Visibility = System.Windows.Visibility.Collapsed;
            this.panel_Name.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_Switch.Visibility = System.Windows.Visibility.Collapsed;

            StackPanel_TempName.Visibility = System.Windows.Visibility.Visible;


            Panel_DependBrand.Visibility = System.Windows.Visibility.Collapsed;
            isVisiEvent?.Invoke(true);
        }
        #endregion


        #region 自定义方法

        /// <summary>
        /// 显示自定义模式面板
        /// </summary>
        private void ShowCustomMode(int style)
        {
            // This mirrors UpdateLog: the editing panels are shown, the creative list and template
            // name are hidden, and the host is told false.
            m_Value.IdeaTypeInt = style;
            IdeaData.Visibility = Visibility.Visible;
            IdeaList_ContentStackPanel.Visibility = Visibility.Collapsed;
            panel_Tip.Visibility = Visibility.Visible;
            panel_title.Visibility = Visibility.Visible;
            // The half-title panel keeps whatever visibility it already has.
            panel_HalfTitle.Visibility = panel_HalfTitle.Visibility == Visibility.Visible ? Visibility.Visible : Visibility.Collapsed;
            panel_Name.Visibility = Visibility.Visible;
            JwGroupBox_Switch.Visibility = Visibility.Visible;
            StackPanel_TempName.Visibility = Visibility.Collapsed;
            // The brand panel follows the switch, so its state survives a trip through default
            // mode.
            Panel_DependBrand.Visibility = MyJwButtonSwitch.IsChecked == true ? Visibility.Visible : Visibility.Collapsed;
            isVisiEvent?.Invoke(false);
        }

        /// <summary>
        /// 显示素材控件
        /// </summary>
        private void ShowImageControls(List<ImageItem> images, int style)
        {
            // The control type comes from m_Value.IdeaTypeInt, not from the style parameter, which
            // only sets the flag for 111 and 112. An item matching none of the three style groups
            // gets no control.
            foreach (var item in images)
            {
                if (MaterialStyleHelper.IsSingleStyle(m_Value.IdeaTypeInt))
                {
                    var single = new ImageSingle(m_AccountIds, item, _delivery, null, 0, null);
                    single.DeleteEvent += Image_DeleteEvent;
                    WrapPanel_Images.Children.Add(single);
                }
                else if (MaterialStyleHelper.IsThreeStyle(m_Value.IdeaTypeInt))
                {
                    var three = new ImageThree(m_AccountIds, item, _delivery);
                    three.DeleteEvent += Image_DeleteEvent;
                    WrapPanel_Images.Children.Add(three);
                }
                else if (MaterialStyleHelper.IsVideoStyle(m_Value.IdeaTypeInt))
                {
                    var video = new ImageVideo(m_AccountIds, item, _delivery, style == 111 || style == 112, true, false, 0, null, false);
                    video.DeleteEvent += Image_DeleteEvent;
                    WrapPanel_Images.Children.Add(video);
                }
            }
        }

        /// <summary>
        /// 从创意列表回填标题、名称和品牌信息
        /// </summary>
        private void RestoreIdeaInfo()
        {
            // Nothing is restored when no listed idea has the current style, or when the first of
            // them has no title.
            var sameStyle = IdeaList_Content.datas.Where(x => x.IdeaTypeInt == m_Value.IdeaTypeInt).ToList();
            if (sameStyle.Count == 0 || sameStyle[0].IdeaTitle == null)
                return;

            // The ideas of this style are reduced by the Distinct overload keyed on title. Their
            // titles are written one per line into the title editor, so titles A, A, B give two
            // lines.
            var ideas = IdeaList_Content.datas.Where(x => x.IdeaTypeInt == m_Value.IdeaTypeInt).ToList().Distinct(x => x?.IdeaTitle);
            var titleEditor = ModuleIdeaTitle_Title.JwTextBoxRich_IdeaTitleList;
            titleEditor.Text = "";
            foreach (var idea in ideas)
            {
                if (titleEditor.Text != "")
                    titleEditor.Text = titleEditor.Text + "\r\n" + idea.IdeaTitle.ToString();
                else
                    titleEditor.Text = titleEditor.Text + idea.IdeaTitle.ToString();

                // When several ideas carry a half title, the last non-blank one wins.
                if (!string.IsNullOrWhiteSpace(idea.HalfTitle))
                    JwTextBox_HalfTitle.Text = idea.HalfTitle;
            }

            // Every path through this loop ends in break or return, so only the first distinct
            // idea supplies the video texts, the name and the brand.
            foreach (var idea in ideas)
            {
                JwTextBox_VideoText1.Text = idea.VideoText1;
                JwTextBox_VideoText2.Text = idea.VideoText2;
                if (!string.IsNullOrWhiteSpace(idea.Name))
                    AddNameDynamic_IdeaName.TextBox_Name.Text = idea.Name;

                // Outside edit operations the brand switch is left as it is.
                if (ModelLevel.Operation != EOperation.Edit)
                    break;

                if (idea.IsDepend)
                {
                    MyJwButtonSwitch.IsChecked = true;
                    ModuleBrand.SetSource(idea.Brand, idea.UserPortrait);
                    return;
                }
                MyJwButtonSwitch.IsChecked = false;
                return;
            }
        }

        /// <summary>
        /// 根据素材样式显示对应面板
        /// </summary>
        private void UpdateStylePanels(int style)
        {
            // The picture tip is hidden first, so any code not listed below ends with it hidden.
            // panel_title is changed only for listed codes and otherwise keeps its state.
            JwTextBlock_PicTip.Visibility = Visibility.Collapsed;
            switch (style)
            {
                case 101:
                case 105:
                case 106:
                case 107:
                    panel_title.Visibility = Visibility.Visible;
                    break;
                case 102:
                case 104:
                    panel_title.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Text = "请按样式要求上传图片";
                    break;
                case 108:
                    panel_title.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Visibility = Visibility.Collapsed;
                    break;
                case 109:
                    JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    JwTextBlock_PicTip.Text = "请上传符合尺寸的图片";
                    break;
                case 111:
                case 112:
                    panel_title.Visibility = Visibility.Visible;
                    break;
                case 401:
                case 402:
                case 403:
                case 404:
                    panel_title.Visibility = Visibility.Collapsed;
                    break;
                // Styles 405 and 406 hide the title, the half title and all three video panels.
                case 405:
                case 406:
                    panel_videoVs.Visibility = Visibility.Collapsed;
                    panel_videoV.Visibility = Visibility.Collapsed;
                    panel_title.Visibility = Visibility.Collapsed;
                    panel_HalfTitle.Visibility = Visibility.Collapsed;
                    panel_videoH.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// 刷新素材、标题及生成创意数量
        /// </summary>
        private void RefreshCount()
        {
            // Missing or non-numeric keys become 0, so with no distribution selected the creative
            // count equals the material count.
            int distribution = MyConvert.ToInt(JwGroupBox_Distribution.GetSelectedKey(), 0);
            int style = MyConvert.ToInt(JwGroupBox_Style.GetSelectedKey(), 0);
            if (style == 112 || style == 111)
            {
                panel_videoVs.Visibility = Visibility.Visible;
                panel_videoV.Visibility = Visibility.Visible;
                panel_videoH.Visibility = Visibility.Visible;
            }
            else
            {
                panel_videoVs.Visibility = Visibility.Collapsed;
                panel_videoV.Visibility = Visibility.Collapsed;
                panel_videoH.Visibility = Visibility.Collapsed;
            }

            // Materials of the selected style are used, or an empty list when none are cached.
            List<ImageItem> images = _materialCache.Count != 0 && _materialCache.ContainsKey(style) ? _materialCache[style] : new List<ImageItem>();
            // A null result from the editor counts as no titles.
            List<string> titles = ModuleIdeaTitle_Title.JwTextBoxRich_IdeaTitleList.GetLinesText(true);
            if (titles == null)
                titles = new List<string>();

            JwLabelBlock_Material.LeftText = MaterialStyleHelper.IsVideoStyle(JwGroupBox_Style.GetSelectedKey<int>()) ? "视频数：" : "图片数：";
            JwLabelBlock_Material.RightText = images.Count.ToString();
            JwLabelBlock_Title.LeftText = "标题数：";
            JwLabelBlock_Title.RightText = titles.Count.ToString();
            JwLabelBlock_Gen.LeftText = "创意数：";
            // Distribution key 1 pairs every material with every title, so 3 images and 4 titles
            // show 12 creatives. Any other key shows one creative per material, here 3.
            JwLabelBlock_Gen.RightText = distribution == 1 ? (images.Count * titles.Count).ToString() : images.Count.ToString();
        }

        /// <summary>
        /// 添加图片素材
        /// </summary>
        private void AddImages(int style, List<ImageSelectorItem> items)
        {
            // The cache list for this style is created on first use. Keeping it across adds lets
            // the three-image grouping below continue a partial triple left by an earlier add.
            if (!_materialCache.TryGetValue(style, out List<ImageItem> cache))
                _materialCache[style] = cache = new List<ImageItem>();

            ImageItem current = null;
            // Only the first size of the style is used, and it is computed with delivery 0
            // whatever _delivery holds.
            var size = MaterialStyleHelper.GetMaterialSize(m_Value.IdeaTypeInt, 0, false, true, true, 0).FirstOrDefault();
            // selected keeps the selector order, and the slots of oversized images stay null until
            // cropped results fill them.
            var selected = new ImageItem[items.Count];
            var tooLarge = new List<ImageSelectorItem>();
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                // Images of 600x500, and images of 800x120 for style 402, skip the size check.
                bool fixedSize = (item.Width == 600 && item.Height == 500) || (item.Width == 800 && item.Height == 120 && style == 402);
                // An image wider or taller than the limit in either dimension goes to cropping.
                // With a 1280x720 limit, a 1280x800 image is cropped and a 1000x700 image is kept.
                if (!fixedSize && (item.Width > size.Width || item.Height > size.Height))
                {
                    tooLarge.Add(item);
                    continue;
                }
                selected[i] = new ImageItem()
                {
                    Id = -1,
                    Image1 = item.Image,
                    Image1Name = item.ImageName,
                    Style = style,
                    ImageUrl = item.ImageUrl,
                    ImageId = item.ImageId,
                    Hieght = item.Height,
                    width = item.Width,
                };
            }

            var cropped = new List<ImageItem>();
            long accountId = m_AccountIds.FirstOrDefault();
            // Oversized images are cropped under the first selected account inside a progress
            // dialog. Each failure is logged with its code and message and its image is dropped,
            // while each success is collected in cropped.
            ProgressHelper.ShowProgress<ImageSelectorItem>(
                () => new List<SelectedIndex<ImageSelectorItem>>() { new SelectedIndex<ImageSelectorItem>(9, accountId, tooLarge) },
                index => new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        int count = 0;
                        foreach (var key in index.keys)
                        {
                            // The crop requests the style's size limit as its width and height.
                            var res = CropImage(accountId, size.Width, size.Height, key, -1, style);
                            if (res.State != ResultState.Success)
                                p.WriteLog(new string[] { null, accountId.ToString(), null, res.Fails[0].Code.ToString(), res.Fails[0].Message });
                            else
                                cropped.Add(res.Data);
                            p.SetValue(++count);
                        }
                        return ProgressState.Success;
                    }
                },
                "图片裁剪");

            if (cropped.Count > 0)
            {
                int next = 0;
                // Cropped results fill the null slots in order. When some crops failed, the
                // remaining null slots stay empty and are skipped below.
                for (int i = 0; i < selected.Length && next < cropped.Count; i++)
                {
                    if (selected[i] == null)
                        selected[i] = cropped[next++];
                }
            }

            // The paths of all added local images are appended to the recent-image record file,
            // which is read in full first and so must already exist.
            string recentPath = AppConfig.GetRecentRecordPath(EForderType.Image);
            var recent = new List<string>(File.ReadAllLines(recentPath));
            foreach (var item in selected)
            {
                if (item != null && item.Image1 != null)
                    recent.Add(item.Image1);
            }
            File.WriteAllLines(recentPath, recent);

            if (MaterialStyleHelper.IsSingleStyle(m_Value.IdeaTypeInt))
            {
                foreach (var item in selected)
                {
                    if (item == null)
                        continue;
                    // Ids continue from the cache size, so with two cached items the next one gets
                    // 3.
                    item.Id = cache.Count + 1;
                    cache.Add(item);
                    var single = new ImageSingle(m_AccountIds, item, _delivery, null, 0, null);
                    single.DeleteEvent += Image_DeleteEvent;
                    WrapPanel_Images.Children.Add(single);
                }
            }
            else if (MaterialStyleHelper.IsThreeStyle(m_Value.IdeaTypeInt))
            {
                // The last non-full cached triple, if any, is filled before a new one is started.
                foreach (var item in cache)
                {
                    if (!item.IsFull)
                        current = item;
                }
                foreach (var item in selected)
                {
                    if (item == null)
                        continue;
                    if (current == null)
                        current = new ImageItem() { Id = cache.Count + 1, Style = style };

                    // The three checks only decide whether this image is the one that fills
                    // Image3. Each branch adds the image the same way, and filling Image3
                    // completes the triple.
                    if (string.IsNullOrWhiteSpace(current.Image1))
                    {
                        current.Add(item.Image1, item.Image1Name, false);
                    }
                    else if (string.IsNullOrWhiteSpace(current.Image2))
                    {
                        current.Add(item.Image1, item.Image1Name, false);
                    }
                    else if (string.IsNullOrWhiteSpace(current.Image3))
                    {
                        current.Add(item.Image1, item.Image1Name, false);
                        // A triple continued from the cache is already in it, so only new triples
                        // are cached and drawn here.
                        if (!cache.Contains(current))
                        {
                            var three = new ImageThree(m_AccountIds, current, _delivery);
                            cache.Add(current);
                            three.DeleteEvent += Image_DeleteEvent;
                            WrapPanel_Images.Children.Add(three);
                        }
                        current = null;
                    }
                }
                // A partial triple left after the loop is cached and drawn too. Five new images
                // with no open triple give one full triple and one holding two images.
                if (current?.HasItem == true && !cache.Contains(current))
                {
                    var three = new ImageThree(m_AccountIds, current, _delivery);
                    cache.Add(current);
                    three.DeleteEvent += Image_DeleteEvent;
                    WrapPanel_Images.Children.Add(three);
                }
            }
            RefreshCount();
        }

        /// <summary>
        /// 裁剪图片并下载到本地
        /// </summary>
        private Result<ImageItem> CropImage(long accountId, int width, int height, ImageSelectorItem item, int index, int style)
        {
            // A new GUID serves both as the crop description and as the local file name.
            string desc = MyGuid.NewGuid();
            // The extension is the text after the URL's last dot; a URL without a dot yields the
            // whole URL.
            string[] parts = item.ImageUrl.Split('.');
            string ext = parts[parts.Length - 1];
            // A result with null Fails counts as success. Otherwise the API's first fail code is
            // returned with the crop-failure message.
            var ret = QuaveNor.Baidu.Feed.Image.Add(accountId, new ImageCropEdit() { SrcUrl = item.ImageUrl, Width = width, Height = height, Desc = desc });
            if (ret.Fails == null)
            {
                string path = Path.Combine(Config.GetDownMaterialFilePath("Image"), desc + "." + ext);
                // A download counts as done when it reports success or when the target file
                // already exists.
                if (MyRequest.GetDown(new Prilarix.Common.Progress("下载图片：" + ret.Data.Url, null), ret.Data.Url, Encoding.UTF8, path, null) == ProgressState.Success || File.Exists(path))
                {
                    // Id is index + 1, so the -1 that AddImages passes gives 0; the single-image
                    // path later reassigns it.
                    var image = new ImageItem()
                    {
                        Id = index + 1,
                        Image1 = path,
                        Image1Name = ret.Data.ImageName + "." + ext,
                        Style = style,
                        ImageUrl = ret.Data.Url,
                        Hieght = ret.Data.Height,
                        width = ret.Data.Width,
                    };
                    return new Result<ImageItem>() { State = ResultState.Success, Data = image };
                }
                // Download failures are reported with code -19.
                return new Result<ImageItem>().Fail(new ResultFail[] { new ResultFail(-19, "图片下载失败") });
            }
            return new Result<ImageItem>().Fail(new ResultFail[] { new ResultFail((int)ret.Fails[0].Code, "图片裁剪失败") });
        }

        /// <summary>
        /// 添加视频素材
        /// </summary>
        private void AddVideos(int style, List<VideoSelectorItem> items)
        {
            if (!_materialCache.TryGetValue(style, out List<ImageItem> cache))
                _materialCache[style] = cache = new List<ImageItem>();

            // Non-video styles add nothing but still refresh the counts.
            if (MaterialStyleHelper.IsVideoStyle(style))
            {
                // Ids continue after the cached count, one per selected video.
                int id = cache.Count;
                foreach (var item in items)
                {
                    var image = new ImageItem()
                    {
                        Id = id + 1,
                        Image1 = item.Image,
                        width = item.Width,
                        Hieght = item.Height,
                        Image1Name = item.VideoName,
                        VideoUri = item.VideoUri,
                        Style = style,
                        VideoId = item.VideoId,
                    };
                    id++;
                    // A video counts as vertical only when it is taller than wide and the style is
                    // 111, 112, 405 or 406. The field and the cover flag both take this per-item
                    // value.
                    bool isVertical = item.Height > item.Width && (style == 111 || style == 112 || style == 405 || style == 406);
                    isVideoHeigeht = isVertical;

                    ModuleProceduralIdeaNew.DateSetVideo dateSet = null;
                    // With extraction on, the video carries a data set for ExtractFrameTask;
                    // without it, dateSet stays null.
                    if (_isFrameExtraction)
                    {
                        dateSet = new ModuleProceduralIdeaNew.DateSetVideo()
                        {
                            Image = image,
                            AccId = item.VideoUri.AccountId.GetValueOrDefault(),
                            IsVertical = isVertical,
                            VideoHCover = isVideoHeigeht,
                            IsProgram = false,
                            VideoId = item.VideoId,
                        };
                    }

                    var video = new ImageVideo(m_AccountIds, image, _delivery, style == 111 || style == 112, true, false, 0, dateSet, isVertical);
                    video.DeleteEvent += Image_DeleteEvent;
                    WrapPanel_Images.Children.Add(video);
                    // With extraction on, the control's add button is hidden and the video is
                    // queued. The item reaches the cache only when ExtractFrameTask finishes,
                    // under the extracted image's style, so the refresh below does not count it
                    // yet. Without extraction the item is cached at once.
                    if (_isFrameExtraction)
                    {
                        video.IsShowAdd = false;
                        video.Image_Add.Visibility = Visibility.Collapsed;
                        fIFOTaskQueue.AddTaskAsyn(new object[] { video });
                    }
                    else
                    {
                        cache.Add(image);
                    }
                }
            }
            RefreshCount();
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        public void SetAccountIds(List<long> accids)
        {
            // The list is stored as given and also handed to the brand module.
            m_AccountIds = accids;
            ModuleBrand.SetAccountId(accids);
        }

        /// <summary>
        /// Sets the data.
        /// </summary>
        public Result<List<IdeaContent>> SetData()
        {
            // Both result lists are cleared on every call, so ideas from an earlier call are not
            // carried over.
            m_Values_two.Clear();
            m_Values.Clear();//2021年8月4日也清决定添加时清空原先的创意

            // With the brand switch on, the brand name must be 1 to 11 characters by string
            // length, not bytes, and a brand image is required. The click monitor URL is taken as
            // typed.
            if (MyJwButtonSwitch.IsChecked == true)
            {
                m_Value.IsDepend = true;
                var brand = ModuleBrand.GetBrand();
                var img = ModuleBrand.GetImage();
                var BrandLen = brand.Length;
                if (BrandLen <= 0 || BrandLen > 11)
                    return Result.Fail("品牌名称不超过11个字符");
                m_Value.Brand = brand;
                if(string.IsNullOrEmpty(img))
                    return Result.Fail("品牌图片不能为空");
                m_Value.Url = JwComboBox_clickMonitorUrl.Text;
                m_Value.Brand = brand;
                m_Value.UserPortrait = img;
            }
            else
            {
                // With the switch off, all brand fields are cleared so no stale brand reaches the
                // new ideas.
                m_Value.IsDepend = false;
                m_Value.Brand = null;
                m_Value.UserPortrait = null;
                m_Value.Url = null;
            }

            #region 视频校验
            // Video texts are measured in Encoding.Default bytes, at most 8 for the first and 22
            // for the second. These checks run for every style, even when the video panels are
            // hidden.
            if (Encoding.Default.GetByteCount(JwTextBox_VideoText1.Text) > 8)
            {
                return Result.Fail("视频竖版标题不能超过8个字符");
            }
            if (Encoding.Default.GetByteCount(JwTextBox_VideoText2.Text) > 22)
            {
                return Result.Fail("视频横版标题不能超过22个字符");
            }
            #endregion

            #region 半标题
            // The half title is checked only while its panel is visible: it must be non-blank and
            // at most 24 bytes.
            if (this.panel_HalfTitle.Visibility == Visibility.Visible)
            {
                if (string.IsNullOrWhiteSpace(JwTextBox_HalfTitle.Text))
                    return Result.Fail("请填写半标题");
                if (Encoding.Default.GetByteCount(JwTextBox_HalfTitle.Text) > 24)
                    return Result.Fail("半标题不能超过24个字符");
            }
            #endregion


            List<string> TextLines = new List<string>();
            // Titles are read only when the title panel is visible. A hidden panel leaves
            // TextLines empty and sends SetData into the default-title branch.
            if (this.panel_title.Visibility == Visibility.Visible)
            {
                var titleRes = this.ModuleIdeaTitle_Title.GetValue();
                if (titleRes.State != ResultState.Success)
                    return Result.Fail(titleRes.Fails);
                if (titleRes.Data.Count == 0)
                    return Result.Fail("请填写创意标题");

                foreach (var v in titleRes.Data)
                {
                    TextLines.Add(v);
                }
            }

            //创意名称检验
            if (CheckName?.Invoke(m_Value.Name) == false)
            {
                return Result.Fail("创意名不能为空");
            }
            //字节长度:
            int base_len = 0;

            // An empty half title becomes null and counts as 0 bytes.
            string halfTitle = string.IsNullOrEmpty(JwTextBox_HalfTitle.Text) ? null : JwTextBox_HalfTitle.Text;
            int halfTitleLen = string.IsNullOrEmpty(halfTitle) ? 0 : Encoding.Default.GetByteCount(halfTitle);

            if (TextLines.Count > 0)
            {

                // TryGetValue fails only when the style has no cache list at all; an empty list
                // passes here and is caught later.
                if (!this._materialCache.TryGetValue(this.m_Value.IdeaTypeInt, out List<ImageItem> images))
                    return Result.Fail("素材不可为空");

                int id = MyConvert.ToInt(this.JwGroupBox_Distribution.GetSelectedKey(), 0);
                // Distribution key 1 builds the cross product, ordered title by title. 2 titles
                // and 3 images give 6 ideas, with [序号] running 1 to 6 because i is incremented
                // before use.
                if (id == 1)//笛卡尔积形式生成创意
                {
                    int i = 0;
                    for (int j = 0; j < TextLines.Count; j++)
                    {
                        foreach (var value in images)
                        {
                            i++;

                            // For styles 111 and 112, the third image slot is filled from Image8
                            // instead of Image3.
                            m_Values.Add(new IdeaContent()
                            {
                                Image1 = value.Image1,
                                Image1Name = value.Image1Name,
                                Image1Path = value.Image1,
                                Image2 = value.Image2,
                                Image2Name = value.Image2Name,
                                Image2Path = value.Image2,
                                Image3 = value.Style == 111 || value.Style == 112 ? value.Image8 : value.Image3,
                                Image3Name = value.Style == 111 || value.Style == 112 ? value.Image8Name : value.Image3Name,
                                Image3Path = value.Style == 111 || value.Style == 112 ? value.Image8 : value.Image3,
                                VideoUri = value.VideoUri,
                                VideoID = value.VideoId,
                                IdeaTitle = TextLines[j],
                                IdeaTypeInt = m_Value.IdeaTypeInt,
                                HalfTitle = halfTitle,
                                Poster = m_Value.Poster,
                                Url = m_Value.Url,
                                UserPortrait = m_Value.UserPortrait,
                                Brand = m_Value.Brand,
                                IsDepend = m_Value.IsDepend,
                                IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaType, m_Value.IdeaTypeInt),
                                Name = this.AddNameDynamic_IdeaName.GetText()
                                .Replace("[素材样式]", BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaType, m_Value.IdeaTypeInt))
                                .Replace("[素材]", Path.GetFileNameWithoutExtension(value.Image1Name))
                                .Replace("[日期]", DateTime.Now.ToString("yyyyMMdd")).Replace("[日期+时间]", DateTime.Now.ToString("yyyyMMddHHmmss"))
                                .Replace("[序号]", i.ToString()),
                                VideoText1 = this.JwTextBox_VideoText1.Text.Trim(),
                                VideoText2 = this.JwTextBox_VideoText2.Text.Trim(),
                            });
                        }
                    }
                }
                else
                {
                    // Any other key pairs title i with image i, so the two counts must match, and
                    // [序号] is i + 1.
                    if (images.Count == 0)
                        return Result.Fail("素材不可为空");

                    if (images.Count != TextLines.Count)
                        return Result.Fail("创意标题的个数必须等于创意图片的个数");

                    for (int i = 0; i < images.Count; i++)
                    {

                        m_Values.Add(new IdeaContent()
                        {
                            Image1 = images[i].Image1,
                            Image1Name = images[i].Image1Name,
                            Image1Path = images[i].Image1,
                            Image2 = images[i].Image2,
                            Image2Name = images[i].Image2Name,
                            Image2Path = images[i].Image2,
                            Image3 = images[i].Style == 111 || images[i].Style == 112 ? images[i].Image8 : images[i].Image3,
                            Image3Name = images[i].Style == 111 || images[i].Style == 112 ? images[i].Image8Name : images[i].Image3Name,
                            Image3Path = images[i].Style == 111 || images[i].Style == 112 ? images[i].Image8 : images[i].Image3,
                            VideoUri = images[i].VideoUri,
                            VideoID = images[i].VideoId,
                            IdeaTitle = TextLines[i],
                            IdeaTypeInt = m_Value.IdeaTypeInt,
                            HalfTitle = halfTitle,
                            Poster = m_Value.Poster,
                            Url = m_Value.Url,
                            UserPortrait = m_Value.UserPortrait,
                            Brand = m_Value.Brand,
                            IsDepend = m_Value.IsDepend,
                            IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaType, m_Value.IdeaTypeInt),
                            Name = this.AddNameDynamic_IdeaName.GetText()
                            .Replace("[素材样式]", BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaType, m_Value.IdeaTypeInt))
                            .Replace("[素材]", Path.GetFileNameWithoutExtension(images[i].Image1Name))
                            .Replace("[日期]", DateTime.Now.ToString("yyyyMMdd")).Replace("[日期+时间]", DateTime.Now.ToString("yyyyMMddHHmmss"))
                            .Replace("[序号]", (i + 1).ToString()),
                            VideoText1 = this.JwTextBox_VideoText1.Text.Trim(),
                            VideoText2 = this.JwTextBox_VideoText2.Text.Trim(),
                        });
                    }

                }
                // Each idea is checked for name, title and half-title byte lengths through
                // CheckLen and then for its materials. The first failure ends the call.
                foreach (var v in m_Values)
                {
                    base_len = Encoding.Default.GetByteCount(v.Name);
                    string errText = MaterialStyleHelper.CheckLen(v.IdeaTypeInt, base_len, Encoding.Default.GetByteCount(v.IdeaTitle), halfTitleLen, 0);

                    // Video styles need a video URI or a non-zero video id, and styles 111 and 112
                    // also need Image2.
                    if (MaterialStyleHelper.IsVideoStyle(v.IdeaTypeInt))
                    {
                        //视频样式
                        if ((v.VideoUri == null || string.IsNullOrEmpty(v.VideoUri)) && (v.VideoID == null || v.VideoID == 0))
                            return Result.Fail("视频素材不可为空");

                        if (v.Image2 == null && (v.IdeaTypeInt == 111 || v.IdeaTypeInt == 112))
                            return Result.Fail("视频素材-封面图素材不可为空");
                    }
                    else
                    {
                        //图像样式
                        if (v.Image1 == null)
                            return Result.Fail("图像素材不可为空");

                        // Three-image styles also need Image2 and Image3.
                        if (MaterialStyleHelper.IsThreeStyle(v.IdeaTypeInt))
                        {
                            //三张图
                            if (v.Image2 == null)
                                return Result.Fail("素材2不可为空");
                            if (v.Image3 == null)
                                return Result.Fail("素材3不可为空");
                        }
                    }

                    // The length error is returned only after the material checks have passed.
                    if (!string.IsNullOrEmpty(errText))
                        return Result.Fail(errText);
                }
                // An empty cross product, for example an empty cached list with key 1, ends here.
                if (m_Values.Count == 0)
                    return Result.Fail("素材不可为空");
                // m_Values_two receives the same items and is the list returned.
                m_Values_two.AddRange(m_Values);

                return Result.Success(m_Values_two);
            }
            else//没有创意标题  表示默认标题
            {
                // In the default-title branch every cached material becomes one untitled idea, and
                // the style must hold at least one material.
                if (!this._materialCache.TryGetValue(this.m_Value.IdeaTypeInt, out List<ImageItem> images) || images.Count == 0)
                    return Result.Fail("素材不可为空");

                //此处操作创意名称
                foreach (var value in images)
                {
                    // Unlike the titled branch, Image3 is copied as is, with no Image8 swap for
                    // 111 and 112.
                    m_Values.Add(new IdeaContent()
                    {
                        Image1 = value.Image1,
                        Image1Name = value.Image1Name,
                        Image1Path = value.Image1,
                        Image2 = value.Image2,
                        Image2Name = value.Image2Name,
                        Image2Path = value.Image2,
                        Image3 = value.Image3,
                        Image3Name = value.Image3Name,
                        Image3Path = value.Image3,
                        VideoUri = value.VideoUri,
                        VideoID = value.VideoId,
                        VideoText1 = this.JwTextBox_VideoText1.Text.Trim(),
                        VideoText2 = this.JwTextBox_VideoText2.Text.Trim(),
                    });
                }

                // The shared fields are applied in a second pass, and VideoText1 and VideoText2
                // are overwritten here with the values from m_Value.
                for (int i = 0; i < m_Values.Count; i++)
                {
                    m_Values[i].VideoText1 = m_Value.VideoText1;
                    m_Values[i].VideoText2 = m_Value.VideoText2;
                    m_Values[i].IdeaTypeInt = this.m_Value.IdeaTypeInt;
                    m_Values[i].HalfTitle = halfTitle;
                    m_Values[i].Poster = this.m_Value.Poster;
                    m_Values[i].Url = this.m_Value.Url;
                    m_Values[i].UserPortrait = this.m_Value.UserPortrait;
                    m_Values[i].Brand = this.m_Value.Brand;
                    m_Values[i].IsDepend = this.m_Value.IsDepend;
                    m_Values[i].IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IdeaType, this.m_Value.IdeaTypeInt);
                    // [序号] starts at 0 in this branch, so three materials are numbered 0, 1 and 2.
                    m_Values[i].Name = this.AddNameDynamic_IdeaName.GetText()
                    .Replace("[素材样式]", m_Values[i].IdeaType)
                    .Replace("[素材]", Path.GetFileNameWithoutExtension(m_Values[i].Image1Name))
                    .Replace("[日期]", DateTime.Now.ToString("yyyyMMdd")).Replace("[日期+时间]", DateTime.Now.ToString("yyyyMMddHHmmss"))
                    .Replace("[序号]", i.ToString());
                    base_len = Encoding.Default.GetByteCount(m_Values[i].Name);
                    // Only styles 401 to 404 are checked in this branch: Image1 is required and
                    // the name must be 1 to 100 bytes. Other styles pass unchecked.
                    switch (m_Values[i].IdeaTypeInt)
                    {
                        case 401:
                            if (m_Values[i].Image1 == null)
                                return Result.Fail("图像素材不可为空");
                            if (base_len <= 0 || base_len > 100)
                                return Result.Fail("超出创意名称的长度限制");
                            break;

                        case 402:
                            if (m_Values[i].Image1 == null)
                                return Result.Fail("图像素材不可为空");

                            if (base_len <= 0 || base_len > 100)
                                return Result.Fail("超出创意名称的长度限制");
                            break;

                        case 403:
                            if (m_Values[i].Image1 == null)
                                return Result.Fail("图像素材不可为空");
                            if (base_len <= 0 || base_len > 100)
                                return Result.Fail("超出创意名称的长度限制");
                            break;

                        case 404:
                            if (m_Values[i].Image1 == null)
                                return Result.Fail("图像素材不可为空");

                            if (base_len <= 0 || base_len > 100)
                                return Result.Fail("超出创意名称的长度限制");
                            break;
                    }
                }

                // The result holds one idea per cached material of the style.
                m_Values_two.AddRange(m_Values);

                return Result.Success(m_Values_two);
            }
        }
        #endregion
    }
}
