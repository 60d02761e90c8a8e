/*
 * Drives a user control for building programmed creatives in four styles (small image, big image,
 * three images, video) plus an update-log view selected with key 99. Picked images and videos are
 * stored per style key in _materialCache, and each is shown as a thumbnail control in
 * WrapPanel_Images. Oversized images are cropped and downloaded through OperationImage, and
 * three-image picks are grouped into triples. Videos can be sent through fIFOTaskQueue for frame
 * extraction before they are cached. SetData turns the cached items of the current style into
 * validated IdeaContent entries, and SaveIdea_Click puts them into the creative list. Style
 * switching and saving are refused until SetAccountIds has supplied at least one account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor;
using log4net;
using QuaveNor.Thumbnail;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using QuaveNor.Ellanix;
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.IdeaModel
{
    /// <summary>
    /// ProgrammedIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ProgrammedIdea : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised with true when UpdateLog shows the update-log view, and with false when a style
        /// editor view is shown by SetStyleBox or SaveIdea_Click.
        /// </summary>
        public event Action<bool> isVisiEvent;
        /// <summary>
        /// Carries a user-facing error message; the style and save handlers raise it with an empty
        /// string to clear the previous message before they continue.
        /// </summary>
        public event Action<string> ErrorStringEvent;
        #endregion

        #region 字段
        private static readonly ILog log = LogManager.GetLogger(typeof(ProgrammedIdea));
        /// <summary>
        /// Account ids set by SetAccountIds. An empty list stops style switching and saving.
        /// SetData takes element 0 as the account of every output entry, and PushImage crops with
        /// the first id.
        /// </summary>
        List<long> listAccId = new List<long>();
        /// <summary>
        /// Cache of picked materials keyed by style key (0 to 3). PushImage, PushVideo and the
        /// queue action fill it. SetStyleBox reads it to rebuild thumbnails, and SetData reads it
        /// to build creatives. Entries are removed by Img_DeleteEvent per item and by
        /// IdeaList_Content_DeleteIdeaEvent per style.
        /// </summary>
        public Dictionary<int, List<ImageItem>> _materialCache = new Dictionary<int, List<ImageItem>>();
        /// <summary>
        /// Holds the last non-blank, trimmed text typed into draftName. Clearing the box leaves the
        /// previous value in place.
        /// </summary>
        public string TextName = "";

        /// <summary>
        /// Rebuilt from scratch on every SetData call and handed back as the data of its success
        /// result.
        /// </summary>
        public List<IdeaContent> m_Values = new List<IdeaContent>();
        /// <summary>
        /// When non-null, SetStyleBox and the edit and log guards snap the style selector back to
        /// this key. SetStyleBox then stops before any thumbnails are rebuilt.
        /// </summary>
        private int? indexCount1;

        /// <summary>
        /// Overwritten for every video in PushVideo with whether that video is taller than it is
        /// wide.
        /// </summary>
        private bool isVCoverPhoto = true;

        /// <summary>
        /// Recomputed at the start of each PushVideo call. It is true when the frame-extraction
        /// selector has key 2, which sends videos through the task queue.
        /// </summary>
        private bool isFramFractionsImages;

        /// <summary>
        /// 检测名字正确性的回调
        /// </summary>
        public Func<string, bool> CheckName;
        #endregion

        #region 属性

        /// <summary>
        /// 计划编辑界面，是否进入编辑
        /// </summary>
        private bool is_Edit;
        /// <summary>
        /// 是否编辑
        /// </summary>
        public bool IsEdit { get { return is_Edit; } set { is_Edit = value; } }

        /// <summary>
        /// 验证是否成功
        /// </summary>
        private Result<List<IdeaContent>> result = new Result<List<IdeaContent>>();
        /// <summary>
        /// 验证是否成功
        /// </summary>
        public Result<List<IdeaContent>> Result { get { return result; } private set { result = value; } }



        /// <summary>
        /// Set by SetIsEdits. When true, it blocks style switching and saving just as IsEdit does,
        /// reverting the selector to indexCount1.
        /// </summary>
        private bool isLog = false;

        /// <summary>
        /// Working state of the editor. IdeaTypeInt tracks the current style key (99 for the log
        /// view). SetData copies its name, title, poster, URL and portrait fields into every output
        /// entry and sets its Image*Visiable flags.
        /// </summary>
        IdeaContent ideaContent = new IdeaContent();
        /// <summary>
        /// Runs FIFOTaskQueue_TaskAction for each ImageVideo that PushVideo enqueues while frame
        /// extraction is on.
        /// </summary>
        public Prilarix.Common.FIFOTaskQueue fIFOTaskQueue;
        #endregion

        #region 方法
        /// <summary>
        /// Wires the style selector, the add-material, word-package and paperwork buttons and the
        /// draft-name box to their handlers, then creates the task queue bound to
        /// FIFOTaskQueue_TaskAction.
        /// </summary>
        public ProgrammedIdea()
        {
            InitializeComponent();
            // Every selection change on the style box goes through SetStyleBox. That method may
            // re-select a key itself to undo the user's choice.
            this.JwGroupBox_Style.Selected += (obj) => { this.SetStyleBox(obj); };
            JwButton_SelectImage.Click +=SelectImage_click;
            draftName.TextChanged += DraftName_TextChanged1;
            JwButton_WordPackage.Click += JwButton_WordPackage_Click;
            this.JwButton_PaperWork.Click += JwButton_PaperWork_Click;
            fIFOTaskQueue = new Prilarix.Common.FIFOTaskQueue(FIFOTaskQueue_TaskAction);

        }
        /// <summary>
        /// 附件图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_PaperWork_Click(object sender, RoutedEventArgs e)
        {
            // Opens the material library with extended row selection so that several articles can
            // be picked at once.
            var win = new Controls.ModulePaperWork(DataGridSelectionMode.Extended);
            var bol = ShellWindow.PopupShowDialog("素材库", win, Window.GetWindow(this));
            // Only an explicit false dialog result stops here. Any other result goes on to read
            // win.Result.Data.
            if (bol == false)
            {
                return;
            }
            var art = win.Result.Data;
            if (art != null)
            {
                // Appends each selected article name to the title box. The newline separator is
                // added only when the box already has lines, so two articles A and B added to an
                // empty box give "A\nB" with no leading newline.
                for (int i = 0; i < art.Count; i++)
                {
                    if (JwTextBox_Title.GetLinesText(true).Count > 0)
                    {
                        JwTextBox_Title.Text = JwTextBox_Title.Text + "\n" + art[i].ArticleName.ToString();
                    }
                    else
                    {
                        JwTextBox_Title.Text = JwTextBox_Title.Text + "" + art[i].ArticleName.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 插入词包
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            // Opens a multi-select, searchable word-package picker filled from
            // CommonDataSource.WordPackageSource.
            var win = new Controls.ModuleSelectBox()
            {
                Width = 360,
                Height = 400,
            };
            win.SelectBox.Title = "词包管理";
            win.SelectBox.SetStyle = Prilarix.Control.JwSelectBoxStyleTag.Jw;
            win.SelectBox.ShowCount = true;
            win.SelectBox.ShowSearch = true;
            win.SelectBox.SelectionMode = SelectionMode.Multiple;
            win.SetItemsSource(CommonDataSource.WordPackageSource, true);
            var bol = ShellWindow.PopupShowDialog("词包管理", win, Window.GetWindow(this));
            if (bol == true)
            {
                var output = win.Result.Data;
                if (output != null && output.Count > 0)
                {
                    foreach (var item in output)
                    {
                        // Items whose key is null or empty are skipped, so they insert nothing.
                        if (!string.IsNullOrEmpty(item.Key?.ToString()))
                        {
                            // Each package is inserted as a placeholder of the form "{key:}"; for
                            // a key "city" that gives "{city:}".
                            string insert = "{" + item.Key?.ToString() + ":}";
                            // Inserts at the title box's SelectionStart, which is read again for
                            // each selected item after the previous insert has replaced Text.
                            this.JwTextBox_Title.Text = this.JwTextBox_Title.Text.Insert(this.JwTextBox_Title.SelectionStart, insert);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 切换到更新日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateLog_Click(object sender, RoutedEventArgs e)
        {
            // Key 99 is the update-log entry; SetStyleBox and SaveIdea_Click call UpdateLog when
            // it is selected.
            JwGroupBox_Style.SetSelectedByKey(99);
        }
        /// <summary>
        /// 保存当前样式的创意到列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void SaveIdea_Click(object sender, RoutedEventArgs e)
        {
            // These guards are the same as in SetStyleBox. Without accounts the selector is put
            // back on the current style, and the save does not happen.
            if (listAccId.Count <= 0)
            {
                JwGroupBox_Style.SetSelectedByKey(ideaContent.IdeaTypeInt);
                ErrorStringEvent?.Invoke("请选择账户");
                return;
            }
            // In edit mode, or when isLog is set, the selector snaps back to indexCount1 and
            // nothing is saved.
            if (IsEdit)
            {
                JwGroupBox_Style.SetSelectedByKey(indexCount1);
                return;
            }
            if (isLog)
            {
                JwGroupBox_Style.SetSelectedByKey(indexCount1);
                return;
            }
            // Clears any earlier message before validation can report a new one.
            ErrorStringEvent?.Invoke("");
            // Validates and converts the cached materials of the current style into creatives.
            var contents = SetData();
            if (contents.Data != null && contents.State == ResultState.Success && contents.Data.Count > 0)
            {
                // Replaces rather than appends. All existing list entries of the saved style are
                // removed first, so saving the same style twice does not duplicate it. Data[0]
                // stands for the whole batch because SetData gives every entry the same
                // IdeaTypeInt.
                IdeaList_Content.datas.RemoveAll(x => x.IdeaTypeInt == contents.Data[0].IdeaTypeInt);
                foreach (var item in contents.Data)
                {
                    IdeaList_Content.datas.Add(item);
                }
                // Pushes the updated collection back into the list control so that it redraws.
                IdeaList_Content.SetValue(IdeaList_Content.datas);
            }
            else if (ideaContent.IdeaTypeInt != 99)
            {
                // Shows the first failure message, or an empty string when the result has no
                // failures.
                ErrorStringEvent?.Invoke(contents.Fails.Length != 0 ? contents.Fails[0].Message : "");
                JwGroupBox_Style.SetSelectedByKey(ideaContent.IdeaTypeInt);
                return;
            }
            // Reads the key now selected and applies the same visibility rules as SetStyleBox: key
            // 99 opens the log view, and any other key opens the material editor.
            var IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
            if (IdeaTypeInt == 99)
            {
                UpdateLog();
            }
            else
            {
                JwGroupBox_Name.Visibility = Visibility.Collapsed;
                JwGroupBox_Title.Visibility = Visibility.Collapsed;
                Grid_SelectImg.Visibility = Visibility.Visible;
                Grid_isFrameExtractions.Visibility = Visibility.Visible;
                IdeaList_ContentStackPanel.Visibility = Visibility.Collapsed;
                StackPanel_TempName.Visibility = Visibility.Collapsed;
                WrapPanel_Images.Visibility = Visibility.Visible;
                JwTextBlock_Text.Visibility = Visibility.Visible;
                JwButton_isFrameExtraction.Visibility = Visibility.Visible;
                Grid_SelectImg.Visibility = Visibility.Visible;
                Grid_height.Visibility = Visibility.Visible;
                isVisiEvent?.Invoke(false);
            }
            // Only the video style (3) shows the frame-extraction options and their text.
            if (IdeaTypeInt == 3)
            {
                JwTextBlock_Text.Visibility = Visibility.Visible;
                Grid_isFrameExtractions.Visibility = Visibility.Visible;
            }
            else
            {
                Grid_isFrameExtractions.Visibility = Visibility.Collapsed;
                JwTextBlock_Text.Visibility = Visibility.Collapsed;
            }
            // Ends by selecting the update-log entry so that the creative list is shown after
            // saving.
            JwGroupBox_Style.SetSelectedByKey(99);
        }
        /// <summary>
        /// 创意列表请求修改
        /// </summary>
        /// <param name="obj"></param>
        public void IdeaList_Content_UpdateIdeaEvent(int obj)
        {
            // Selecting the style's key makes SetStyleBox rebuild that style's thumbnails from the
            // cache so that they can be edited.
            JwGroupBox_Style.SetSelectedByKey(obj);
        }
        /// <summary>
        /// 创意列表删除
        /// </summary>
        /// <param name="obj"></param>
        public void IdeaList_Content_DeleteIdeaEvent(int obj)
        {
            // Drops every cached material of the deleted style, so SetData for that style then
            // fails with the "add images first" message.
            _materialCache.Remove(obj);
        }
        /// <summary>
        /// 导入名字输出结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DraftName_TextChanged1(object sender, TextChangedEventArgs e)
        {
            // Blank or whitespace-only text leaves TextName unchanged.
            if (this.draftName.Text.Trim() != "" && this.draftName != null)
                TextName = (this.draftName.Text.Trim());
        }
        #region 异步执行队列
        /// <summary>
        /// Shared slot that each queue task overwrites with its extraction result before adding
        /// that result to the cache.
        /// </summary>
        ImageItem _img_item_temp = new ImageItem();
        /// <summary>
        /// Queue handler. The task parameter must be an object array whose first element is the
        /// ImageVideo that PushVideo enqueued. It extracts images from the control's video data,
        /// refreshes the control with the result and adds the result to the cache under its Style.
        /// With frame extraction on, PushVideo does not cache the item itself, so the item reaches
        /// the cache only when this handler has finished.
        /// </summary>
        private void FIFOTaskQueue_TaskAction(TaskQueueState a)
        {
            var param = a.TaskParam as object[];
            ImageVideo imageVideo = param[0] as ImageVideo;
            _img_item_temp = Prilarix.Baidu.Feed.Client.Common.ExportHelper.GetExtractImages(imageVideo._dateSetVideo);
            imageVideo.Reset(imageVideo._accuntId, _img_item_temp);//数据刷新
            imageVideo.res(_img_item_temp);
            List<ImageItem> _imageCache_Temp;
            // Creates the style's cache list on first use.
            if (!_materialCache.TryGetValue(_img_item_temp.Style, out _imageCache_Temp))
                _materialCache[_img_item_temp.Style] = _imageCache_Temp = new List<ImageItem>();
            _imageCache_Temp.Add(_img_item_temp);

        }
        #endregion
        /// <summary>
        /// Passed unchanged to every thumbnail control this class creates.
        /// </summary>
        private int indexCount;

        private ModelLevel modelLevel;
        private ModelLevel MyModelLevel { get => modelLevel; set { modelLevel = value; } }

        /// <summary>
        /// 设置层级
        /// </summary>
        /// <param name="model"></param>
        public void SetModelLevel(ModelLevel model)
        {
            MyModelLevel = model;
        }
        /// <summary>
        /// 选择图片或者视频
        /// </summary>
        private void SelectImage_click(object sender, RoutedEventArgs e)
        {



            // isVideo stays true for the image styles and is cleared only for style 3. True leads
            // to the image selector and false to the video selector.
            bool isVideo = true;
            var btn = sender as JwButton;
            var lst = new List<QuaveNor.Thumbnail.Size>();
            var VideoRead = new List<QuaveNor.Thumbnail.Size>();
            Dictionary<long, List<QuaveNor.Thumbnail.Size>> keyValuePairs = new Dictionary<long, List<QuaveNor.Thumbnail.Size>>();
            // Sets the size list and the IdeaType label for the current style. For an unknown
            // style key lst stays empty and the image selector opens with no size.
            switch (ideaContent.IdeaTypeInt)
            {
                case 0:
                    lst.Add(new QuaveNor.Thumbnail.Size(370, 245));
                    ideaContent.IdeaType = "小图";
                    keyValuePairs[102400] = lst;
                    break;
                case 1:
                    lst.Add(new QuaveNor.Thumbnail.Size(1140, 640));
                    ideaContent.IdeaType = "大图";
                    keyValuePairs[512000] = lst;
                    break;
                case 2:
                    lst.Add(new QuaveNor.Thumbnail.Size(370, 245));
                    ideaContent.IdeaType = "三图";
                    keyValuePairs[102400] = lst;
                    break;
                case 3:
                    isVideo = false;
                    VideoRead.Add(new QuaveNor.Thumbnail.Size(1280, 720));
                    VideoRead.Add(new QuaveNor.Thumbnail.Size(720, 1280));
                    lst.Add(new QuaveNor.Thumbnail.Size(1140, 640));
                    lst.Add(new QuaveNor.Thumbnail.Size(640, 1140));
                    keyValuePairs[512000] = lst;
                    ideaContent.IdeaType = "视频";
                    break;
            }

            if (isVideo)
            {
                // The image selector gets the size list built for the style above.
                SystemManage(lst);
            }
            else
            {
                Select_SingeVideo();
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="sizes"></param>
        private void SystemManage(List<QuaveNor.Thumbnail.Size> sizes)
        {
            // Opens the image selector limited to the current style and accounts. Every list is
            // multi-select and the recommended tab is hidden.
            var win = new Controls.ModuleImageSelector()
            {
                Width = 727,
                Height = 500
            };
            win.SetImageSize(ideaContent.IdeaTypeInt, -1);
            win.SetAccounts(listAccId, sizes);
            win.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            win.ListView_SyncImageList.SelectionMode = SelectionMode.Multiple;
            win.ListView_MaterialImageList.SelectionMode = SelectionMode.Multiple;
            win.ListView_RecentImageList.SelectionMode = SelectionMode.Multiple;
            win.ListView_RecommendedImageList.SelectionMode = SelectionMode.Multiple;

            var bol = ShellWindow.PopupShowDialog("添加图片", win, Window.GetWindow(this));
            // An explicit false result means the dialog was cancelled, and a null Data means
            // nothing was chosen; both add nothing.
            if (bol == false)
                return;
            var output = win.Result.Data;
            if (output == null)
                return;
            // Re-reads the style from the selector so that the cache key PushImage uses matches
            // the style on screen.
            ideaContent.IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
            PushImage(ideaContent.IdeaTypeInt, output);
        }
        /// <summary>
        /// 操作视频
        /// </summary>

        private void Select_SingeVideo()
        {
            try
            {
                var win = new ModuleVideoSelector
                {
                    Width = 727,
                    Height = 500,
                };
                // The accounts and a size list for style 3 come from MaterialStyleHelper; the
                // three video lists allow multiple selection.
                win.SetAccounts(listAccId, null, Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.GetMaterialSize(3, 0, true, true, true, 0));
                win.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
                win.ListView_VideoItems.SelectionMode = SelectionMode.Multiple;
                win.ListView_RecentVideoList.SelectionMode = SelectionMode.Multiple;
                var bol = ShellWindow.PopupShowDialog("添加视频", win, Window.GetWindow(this));
                if (bol == false)
                    return;
                var output = win.Result.Data;
                if (output == null)
                    return;
                // As with images, the selected style key becomes the cache key for the pushed
                // videos.
                ideaContent.IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
                PushVideo(ideaContent.IdeaTypeInt, output);
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from PushVideo is logged here and not rethrown.
                log.Error("选择视频报错" + ex);
            }
        }

        #region 更新日志
        /// <summary>
        /// Switches to the update-log view. It records type 99, shows the name, title and creative
        /// list areas, hides the material widgets and raises isVisiEvent(true). SetStyleBox and
        /// SaveIdea_Click call it when key 99 is selected.
        /// </summary>
        public void UpdateLog()
        {
            JwGroupBox_Style.ItemsText = "更新日志";
            // Type 99 marks the log view; SaveIdea_Click skips reporting validation failures while
            // this is the current type.
            ideaContent.IdeaTypeInt = 99;
            Grid_SelectImg.Visibility = Visibility.Collapsed;
            Grid_isFrameExtractions.Visibility = Visibility.Collapsed;
            IdeaList_ContentStackPanel.Visibility = Visibility.Visible;
            StackPanel_TempName.Visibility = Visibility.Visible;
            WrapPanel_Images.Visibility = Visibility.Collapsed;
            JwTextBlock_Text.Visibility = Visibility.Collapsed;
            JwButton_isFrameExtraction.Visibility = Visibility.Collapsed;
            JwGroupBox_Name.Visibility = Visibility.Visible;
            JwGroupBox_Title.Visibility = Visibility.Visible;
            Grid_height.Visibility = Visibility.Collapsed;
            isVisiEvent?.Invoke(true);
        }
        #endregion
        /// <summary>
        /// 设置是否允许编辑
        /// </summary>
        /// <param name="bools"></param>
        public void SetIsEdits(bool bools)
        {
            // Sets isLog, not IsEdit, though both lock the style selector in the same way.
            isLog = bools;
        }
        #region 基本数据设置
        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="obj"></param>
        private void SetStyleBox(KeyValueItem obj)
        {
            // Runs on every style selection. The account, IsEdit and isLog guards come first and
            // each reverts the selection. Next the view for the chosen key is shown and the type
            // is recorded. Last the panel is cleared and refilled from the cache for that style,
            // unless indexCount1 pins the style.
            try
            {
                if (listAccId.Count <= 0)
                {
                    // Re-selecting the current style undoes the user's choice while no account is
                    // set.
                    JwGroupBox_Style.SetSelectedByKey(ideaContent.IdeaTypeInt);
                    ErrorStringEvent?.Invoke("请选择账户");
                    return;
                }
                if (IsEdit)
                {
                    JwGroupBox_Style.SetSelectedByKey(indexCount1);
                    return;
                }
                if (isLog)
                {
                    JwGroupBox_Style.SetSelectedByKey(indexCount1);
                    return;
                }
                ErrorStringEvent?.Invoke("");
                var IdeaTypeInt = JwGroupBox_Style.GetSelectedKey<int>();
                if (IdeaTypeInt == 99)
                {
                    UpdateLog();
                }
                else
                {
                    JwGroupBox_Name.Visibility = Visibility.Collapsed;
                    JwGroupBox_Title.Visibility = Visibility.Collapsed;
                    Grid_SelectImg.Visibility = Visibility.Visible;
                    Grid_isFrameExtractions.Visibility = Visibility.Visible;
                    IdeaList_ContentStackPanel.Visibility = Visibility.Collapsed;
                    StackPanel_TempName.Visibility = Visibility.Collapsed;
                    WrapPanel_Images.Visibility = Visibility.Visible;
                    JwTextBlock_Text.Visibility = Visibility.Visible;
                    JwButton_isFrameExtraction.Visibility = Visibility.Visible;
                    Grid_height.Visibility = Visibility.Visible;
                    isVisiEvent?.Invoke(false);
                }
                if (IdeaTypeInt == 3)
                {
                    JwTextBlock_Text.Visibility = Visibility.Visible;
                    Grid_isFrameExtractions.Visibility = Visibility.Visible;
                }
                else
                {
                    Grid_isFrameExtractions.Visibility = Visibility.Collapsed;
                    JwTextBlock_Text.Visibility = Visibility.Collapsed;
                }
                // The new type is stored before the rebuild so that the switch on
                // ideaContent.IdeaTypeInt below uses the chosen style.
                this.ideaContent.IdeaTypeInt = IdeaTypeInt;
                // Clears the panel so that it shows only the selected style's materials.
                WrapPanel_Images.Children.Clear();

                // When a style is pinned, a different choice is snapped back to it. Either way the
                // method returns with the panel left empty.
                if (this.indexCount1 != null)
                {
                    if (IdeaTypeInt != this.indexCount1)
                    {
                        JwGroupBox_Style.SetSelectedByKey(this.indexCount1);
                    }
                    return;
                }
                // Sets the add button caption for the style.
                SetFraimImage(IdeaTypeInt);

                List<ImageItem> imgs;
                // A style with no cache entry is treated as having no materials.
                if (!_materialCache.TryGetValue(IdeaTypeInt, out imgs))
                    imgs = new List<ImageItem>();
                if (imgs.Count > 0)
                {
                    foreach (var item in imgs)
                    {
                        // Styles 0 and 1 get a single-image control, 2 a three-image control and 3
                        // a video control. Other keys add nothing. Every control is wired to
                        // Img_DeleteEvent so that deleting it also updates the cache.
                        switch (ideaContent.IdeaTypeInt)
                        {
                            case 0:
                            case 1:
                                var img = new ImageSingle(listAccId, item, indexCount);
                                img.DeleteEvent += Img_DeleteEvent;
                                WrapPanel_Images.Children.Add(img);
                                break;
                            case 2:
                                var img2 = new ImageThree(listAccId, item, indexCount);
                                img2.DeleteEvent += Img_DeleteEvent;
                                WrapPanel_Images.Children.Add(img2);
                                break;
                            case 3:
                                var img3 = new ImageVideo(listAccId, item, indexCount, item.Style == 3 ? true : false);
                                img3.DeleteEvent += Img_DeleteEvent;
                                WrapPanel_Images.Children.Add(img3);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while switching styles are logged and swallowed, so the view can be left
                // partly updated.
                log.Error("报错了务必通知张三", ex);
            }
        }
        #endregion
        #region 图片事件
        /// <summary>
        /// 缓存删除
        /// </summary>
        /// <param name="imageControl"></param>
        private void Img_DeleteEvent(IImageControl imageControl)
        {
            // Removes the thumbnail, then its item from the cache list of the item's Style. The
            // remaining ids are then renumbered to 1..n, so ids 1, 2, 3 become 1, 2 after item 2
            // is deleted.
            WrapPanel_Images.Children.Remove((imageControl as UserControl));
            List<ImageItem> imgs;
            if (!_materialCache.TryGetValue(imageControl.ImageItem.Style, out imgs))
                return;
            imgs.Remove(imageControl.ImageItem);
            for (int i = 0; i < imgs.Count; i++)
            {
                imgs[i].Id = i + 1;
            }
        }
        /// <summary>
        /// 推广视频
        /// </summary>
        /// <param name="imgSize"></param>
        /// <param name="list"></param>
        private void PushVideo(int imgSize, List<VideoSelectorItem> list)
        {
            // imgSize is the style key. The cache entry is created for any key, but videos are
            // added only for style 3.
            List<ImageItem> imgs;
            if (!_materialCache.TryGetValue(imgSize, out imgs))
                _materialCache[imgSize] = imgs = new List<ImageItem>();
            isFramFractionsImages = this.JwButton_isFrameExtraction.GetSelectedKey<int>() == 2;
            // New ids continue after the items already cached for the style.
            var index = imgs.Count + 1;
            #region 视频使用
            if (imgSize == 3)
            {
                foreach (var item in list)
                {
                    ImageItem img3 = new ImageItem()
                    {
                        Id = index,
                        Image1 = item.Image,
                        Hieght = item.Height,
                        width = item.Width,
                        Image1Name = item.VideoName,
                        VideoUri = item.VideoUri,
                        VideoId = item.VideoId,
                        Style = imgSize
                    };
                    index++;
                    ModuleProceduralIdeaNew.DateSetVideo date = new ModuleProceduralIdeaNew.DateSetVideo();
                    // A video counts as vertical only when its height exceeds its width, so a
                    // square video is handled as landscape.
                    bool isVerticalVideo = (item.Height > item.Width && imgSize == 3) ? true : false;
                    isVCoverPhoto = isVerticalVideo;
                    // The extraction payload is filled only when frame extraction is on; otherwise
                    // the default object is passed as null below.
                    if (isFramFractionsImages)
                    {
                        date = new ModuleProceduralIdeaNew.DateSetVideo()
                        {
                            Image = img3,
                            AccId = item.VideoUri.AccountId.GetValueOrDefault(),
                            IsVertical = isVerticalVideo,
                            VideoHCover = isVCoverPhoto,
                            IsProgram = true,
                            VideoId = item.VideoId
                        };
                    }
                    if (imgSize == 3)
                    {
                        date.isCount = true;
                    }
                    // Landscape and square videos use the shorter constructor. Vertical videos use
                    // the longer one, which takes isVCoverPhoto, already true here from the same
                    // comparison, and the vertical flag.
                    var img4 = item.Height <= item.Width ? new ImageVideo(listAccId, img3, indexCount, imgSize == 3 ? true : false, true, false, 0, isFramFractionsImages ? date : null) :
                        new ImageVideo(listAccId, img3, indexCount, true, true, isVCoverPhoto, 1, isFramFractionsImages ? date : null, isVerticalVideo);

                    img4.DeleteEvent += Img_DeleteEvent;
                    WrapPanel_Images.Children.Add(img4);
                    // With extraction on, the add button is hidden and the control is queued, and
                    // the queue handler caches the extracted item later. Without extraction the
                    // item goes into the cache at once.
                    if (isFramFractionsImages)
                    {
                        img4.IsShowAdd = false;
                        img4.Image_Add.Visibility = Visibility.Collapsed;
                        fIFOTaskQueue.AddTaskAsyn(img4);
                    }
                    if (!isFramFractionsImages)
                        imgs.Add(img3);
                }
            }
            #endregion

        }

        #endregion
        #region 推广图片

        /// <summary>
        /// 推广图片
        /// </summary>
        /// <param name="style"></param>
        /// <param name="items"></param>
        private void PushImage(int style, List<ImageSelectorItem> items)
        {
            // Items that fit the style's first material size are wrapped directly. Larger ones are
            // cropped and downloaded through OperationImage inside a progress run. The crops are
            // merged back in their original order and the local paths added to the recent-image
            // record. Last, thumbnails are built: one per image for styles 0 and 1, and images
            // grouped into triples for style 2.
            List<ImageItem> imgs;
            if (!_materialCache.TryGetValue(style, out imgs))
                _materialCache[style] = imgs = new List<ImageItem>();
            ImageItem lastImg = null;
            var size = MaterialStyleHelper.GetMaterialSize(ideaContent.IdeaTypeInt, 0, false, true, true).FirstOrDefault();
            ImageItem[] array = new ImageItem[items.Count];
            var tlist = new List<ImageSelectorItem>();
            for (int i = 0; i < items.Count; i++)
            {
                // An image is cropped if either side exceeds the limit; against a 370×245 size, a
                // 400×200 image is cropped because its width is too large.
                if (items[i].Width > size.Width || items[i].Height > size.Height)
                {
                    tlist.Add(items[i]);
                }
                else
                {
                    // Id -1 is a placeholder. Styles 0 and 1 assign the real id when the item is
                    // cached, and style 2 copies only the image into a group.
                    array[i] = new ImageItem()
                    {
                        Id = -1,
                        Image1 = items[i].Image,
                        Image1Name = items[i].ImageName,
                        Style = style,
                        ImageUrl = items[i].ImageUrl,
                        ImageId = items[i].ImageId,
                        Hieght = items[i].Height,
                        width = items[i].Width
                    };
                }
            }
            List<ImageItem> clist = new List<ImageItem>();
            // The first account is used for every crop, which is 0 for an empty list.
            var accountId = listAccId.FirstOrDefault();
            // All oversized items are wrapped in one SelectedIndex. Its progress crops them one by
            // one, adds each result's Data to clist whatever its state, logs each failure and
            // advances the count. The merge below reads clist right after this call, so it depends
            // on the run having finished before the call returns.
            EnumTypeManage.RequestConcurrencyManagers(() => new List<SelectedIndex<ImageSelectorItem>>{new SelectedIndex<ImageSelectorItem>(9,accountId,tlist)} , (item) =>
            {
                Prilarix.Common.Progress item_p = new Prilarix.Common.Progress();
                item_p.StartRunFunction = (p, parent) =>
                {
                    int iTemp = 0;
                    foreach (var key in item.keys as List<ImageSelectorItem>)
                    {
                        var v = OperationImage(accountId, size.Width, size.Height, key, -1, style);
                        clist.Add(v.Data);
                        if (v.State != ResultState.Success)
                        {
                            // Log row with the account id, failure code and message for a failed
                            // crop.
                            p.WriteLog(new string[] { null, accountId.ToString(), null, v.Fails[0].Code.ToString(), v.Fails[0].Message });
                        }
                        p.SetValue(++iTemp);
                    }
                    return ProgressState.Success;
                };
                return item_p;
            }, "选择主体中");
            // The null slots of array are exactly the oversized items in their original order, and
            // clist holds their crops in that same order. So items [ok, big, ok, big] give array
            // [a, null, c, null], whose slots 1 and 3 get clist[0] and clist[1].
            int n = 0;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == null)
                {
                    array[i] = clist[n++];
                }
            }
            // Appends the local path of every merged item that has an Image1 to the recent-image
            // record file, keeping its existing lines.
            var path = AppConfig.GetRecentRecordPath(EForderType.Image);
            var files = new List<string>(File.ReadAllLines(path));
            foreach (var item in array)
            {
                if (item == null)
                    continue;
                if (item.Image1 == null)
                    continue;
                files.Add(item.Image1);
            }
            File.WriteAllLines(path, files);
            switch (style)
            {
                // Each image gets the next id (cache count plus one) and its own single-image
                // thumbnail; the method returns after this loop.
                case 0:
                case 1:
                    foreach (var item in array)
                {
                    if (item == null)
                        continue;

                    item.Id = imgs.Count + 1;
                    imgs.Add(item);
                    var img = new ImageSingle(listAccId, item, indexCount);
                    img.DeleteEvent += Img_DeleteEvent;
                    WrapPanel_Images.Children.Add(img);
                }
                return;
                case 2:
                    // Picks the last cached group that is not full so that new images continue
                    // filling it.
                    foreach (var item in imgs)
                    {
                        if (!item.IsFull)
                            lastImg = item;
                    }
                    int k = 0;
                    foreach (var item in array)
                    {
                        if (item == null)
                            continue;

                        k++;
                        if (lastImg == null)
                        {
                            // A new group gets the next id and is added to the cache only when it
                            // is completed or after the loop.
                            lastImg = new ImageItem()
                            {
                                Id = imgs.Count + 1,
                                Style = style
                            };
                        }
                        if (lastImg != null)
                        {
                            // Each branch makes the same Add call, and the checks only tell
                            // whether the group has an empty slot. The third fill completes the
                            // group, adds it to the cache and panel if it is not there yet, and
                            // clears lastImg so the next image starts a new group.
                            if (string.IsNullOrWhiteSpace(lastImg.Image1))
                            {
                                lastImg.Add(item.Image1, item.Image1Name, false);
                            }
                            else if (string.IsNullOrWhiteSpace(lastImg.Image2))
                            {
                                lastImg.Add(item.Image1, item.Image1Name, false);
                            }
                            else if (string.IsNullOrWhiteSpace(lastImg.Image3))
                            {
                                lastImg.Add(item.Image1, item.Image1Name, false);
                                if (!imgs.Contains(lastImg))
                                {
                                    var img = new ImageThree(listAccId, lastImg, indexCount);
                                    imgs.Add(lastImg);
                                    img.DeleteEvent += Img_DeleteEvent;
                                    WrapPanel_Images.Children.Add(img);
                                }
                                lastImg = null;
                            }
                        }
                    }

                    // A partial group is kept and shown, so four images on an empty cache give one
                    // full triple and one group holding only Image1. SetData later rejects such a
                    // group for its missing second or third image.
                    if (lastImg?.HasItem == true && !imgs.Contains(lastImg))
                    {
                        var img = new ImageThree(listAccId, lastImg, indexCount);
                        imgs.Add(lastImg);
                        img.DeleteEvent += Img_DeleteEvent;
                        WrapPanel_Images.Children.Add(img);
                    }
                break;
            }
        }


        #endregion
        #region 扩展方法
        /// <summary>
        /// 设置图片提示
        /// </summary>
        /// <param name="imgSilze"></param>
        private void SetFraimImage(int imgSilze)
        {
            // Video style gets the add-video caption and the three image styles the add-image
            // caption; any other key leaves the caption as it is.
            switch (imgSilze)
            {
                case 0:
                    JwButton_SelectImage.Content = "添加图片";
                    break;
                case 1:
                    JwButton_SelectImage.Content = "添加图片";
                    break;
                case 2:
                    JwButton_SelectImage.Content = "添加图片";
                    break;
                case 3:
                    JwButton_SelectImage.Content = "添加视频";
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 裁剪并下载图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="item"></param>
        /// <param name="id"></param>
        /// <param name="imgSilze"></param>
        /// <returns></returns>
        private Result<ImageItem> OperationImage(long accountId, int width, int height, ImageSelectorItem item, int id, int imgSilze)
        {
            // Asks the image service to crop the source URL to the given size under a fresh GUID
            // name. On success it downloads the cropped image into the feed-image download folder
            // as that name plus the source extension. Failure codes: the service's code for a
            // failed crop, and -19 for a failed download.
            ImageItem img = null;
            string localPath = null;
            string name = MyGuid.NewGuid();
            // The extension is the text after the last '.' in the source URL, so "pic.png" gives
            // "png".
            string typePath = item.ImageUrl.Split(System.Convert.ToChar(".")).LastOrDefault();
            var r = QuaveNor.Baidu.Feed.Image.Add(accountId, new QuaveNor.Baidu.Feed.Model.ImageCropEdit
            {
                SrcUrl = item.ImageUrl,
                Width = width,
                Height = height,
                Desc = name
            });
            // A null Fails collection is the only success test for the crop call.
            if (r.Fails == null)
            {
                localPath = System.IO.Path.Combine(QuaveNor.Config.GetDownMaterialFilePath("feedimage"), name + "." + typePath);
                var progressState = MyRequest.GetDown(new Prilarix.Common.Progress("图片下载" + r.Data.Url), r.Data.Url, System.Text.Encoding.UTF8, localPath);
                // A file already at the local path counts as success even if the download reports
                // otherwise.
                if (progressState == ProgressState.Success || File.Exists(localPath))
                {
                    // The id is the given id plus one, so PushImage's -1 yields 0.
                    img = new ImageItem()
                    {
                        Id = id + 1,
                        Image1 = localPath,
                        Image1Name = r.Data.ImageName + "." + typePath,
                        Style = imgSilze,
                        ImageUrl = r.Data.Url,
                        Hieght = r.Data.Height,
                        width = r.Data.Width
                    };
                    return new Result<ImageItem>() { State = ResultState.Success, Data = img };
                }
                else
                {
                    return new Result<ImageItem>().Fail(new ResultFail(-19, "下载失败"));
                }
            }
            else
            {
                return new Result<ImageItem>().Fail(new ResultFail((int)r.Fails[0].Code, "图片裁剪失败"));
            }

        }
        #endregion
        /// <summary>
        /// 设置系统账户数据
        /// </summary>
        /// <param name="accids"></param>
        public void SetAccountIds(List<long> accids)
        {
            // Stores the caller's list itself, so later changes the caller makes to that list are
            // seen here.
            listAccId = accids;
        }

        /// <summary>
        /// 设置返回数据集
        /// </summary>
        /// <returns></returns>
        public Result<List<IdeaContent>> SetData()
        {
            // Clears the previous output, checks the name and copies every cached item of the
            // current style into a new IdeaContent, using the same string for each slot's image
            // and path. It then stamps the shared fields and validates each entry by style,
            // returning the first failure at once. After a failure m_Values keeps the entries
            // built so far.
            this.m_Values.Clear();
            // Fails only when a CheckName callback exists and returns false; with no callback the
            // name check is skipped.
            if (CheckName?.Invoke(this.ideaContent.Name) == false)
            {
                return this.Result.Fail("名字不能重复");
            }
            // A style with a cache entry that holds no items passes this check and yields an empty
            // success, which SaveIdea_Click treats as a failure.
            if (!_materialCache.TryGetValue(this.ideaContent.IdeaTypeInt, out List<ImageItem> imgs))
            {
                return this.Result.Fail("请先添加图片");
            }
            foreach (var item in imgs)
            {
                this.m_Values.Add(new IdeaContent()
                {
                    Image1 = item.Image1,
                    Image1Name = item.Image1Name,
                    Image1Path = item.Image1,
                    Image2 = item.Image2,
                    Image2Name = item.Image2Name,
                    Image2Path = item.Image2,
                    Image3 = item.Image3,
                    Image3Name = item.Image3Name,
                    Image3Path = item.Image3,
                    Image4 = item.Image4,
                    Image4Name = item.Image4Name,
                    Image4Path = item.Image4,
                    Image5 = item.Image5,
                    Image5Name = item.Image5Name,
                    Image5Path = item.Image5,
                    Image6 = item.Image6,
                    Image6Name = item.Image6Name,
                    Image6Path = item.Image6,
                    Image7 = item.Image7,
                    Image7Name = item.Image7Name,
                    Image7Path = item.Image7,
                    Image8 = item.Image8,
                    Image8Name = item.Image8Name,
                    Image8Path = item.Image8,
                    Image9 = item.Image9,
                    Image9Name = item.Image9Name,
                    Image9Path = item.Image9,
                    Image10 = item.Image10,
                    Image10Name = item.Image10Name,
                    Image10Path = item.Image10,
                    Image11 = item.Image11,
                    Image11Name = item.Image11Name,
                    Image11Path = item.Image11,
                    Image12 = item.Image12,
                    Image12Name = item.Image12Name,
                    Image12Path = item.Image12,
                    Image13 = item.Image13,
                    Image13Name = item.Image13Name,
                    Image13Path = item.Image13,
                    VideoUri = item.VideoUri,
                    VideoID = item.VideoId
                }
                    );
            }
            for (int i = 0; i < this.m_Values.Count; i++)
            {
                // Every entry takes the first account; with an empty account list this indexer
                // throws ArgumentOutOfRangeException. SaveIdea_Click checks for accounts before
                // calling.
                this.m_Values[i].AccId = listAccId[0];
                // The enum description is set first and then replaced by the fixed label for
                // styles 0 to 3.
                this.m_Values[i].IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ProceduralIdeaType, this.ideaContent.IdeaTypeInt);
                this.m_Values[i].IdeaTypeInt = this.ideaContent.IdeaTypeInt;
                m_Values[i].HalfTitle = ideaContent.HalfTitle;
                m_Values[i].Poster = ideaContent.Poster;
                m_Values[i].Url = ideaContent.Url;
                m_Values[i].UserPortrait = ideaContent.UserPortrait;
                switch (m_Values[i].IdeaTypeInt)
                {
                    case 0:
                        // The limits compare the whole list's count, so the first pass decides the
                        // result: with a maximum of 3 and four items, the call fails when i is 0.
                        if (m_Values.Count > MaterialStyleHelper.ProgramIdeaSmallImageCountLimit.Max)
                        {
                            return this.Result.Fail(string.Format("{0}张小图创意个数已经过限制", MaterialStyleHelper.ProgramIdeaSmallImageCountLimit.Max));
                        }
                        if (string.IsNullOrEmpty(m_Values[i].Image1))
                        {
                            return this.Result.Fail("图片不能为空");
                        }
                        m_Values[i].IdeaType = "小图";
                        break;
                    case 1:
                        if (m_Values.Count > MaterialStyleHelper.ProgramIdeaBigImageCountLimit.Max)
                        {
                            return this.Result.Fail(string.Format("{0}张大图创意个数已经过限制", MaterialStyleHelper.ProgramIdeaBigImageCountLimit.Max));
                        }
                        if (string.IsNullOrEmpty(m_Values[i].Image1))
                        {
                            return this.Result.Fail("图片不能为空");
                        }
                        m_Values[i].IdeaType = "大图";
                        break;
                    case 2:
                        if (m_Values.Count > MaterialStyleHelper.ProgramIdeaThreeImageCountLimit.Max)
                        {
                            return this.Result.Fail(string.Format("{0}张三图创意个数已经过限制", MaterialStyleHelper.ProgramIdeaThreeImageCountLimit.Max));
                        }
                        if (string.IsNullOrEmpty(m_Values[i].Image1))
                        {
                            return this.Result.Fail("图片不能为空");
                        }
                        else if (string.IsNullOrEmpty(m_Values[i].Image2))
                        {
                            return this.Result.Fail("图片2不能为空");
                        }
                        else if (string.IsNullOrEmpty(m_Values[i].Image3))
                        {
                            return this.Result.Fail("图片3不能为空");
                        }
                        m_Values[i].IdeaType = "三图";
                        break;
                    case 3:
                        if (m_Values.Count > MaterialStyleHelper.ProgramIdeaVideoCountLimit.Max)
                        {
                            return this.Result.Fail(string.Format("{0}张视频创意个数已经过限制", MaterialStyleHelper.ProgramIdeaVideoCountLimit.Max));
                        }
                        // A video needs either a URI or a non-zero video id, and then a non-empty
                        // Image2; Image1 is not checked for this style.
                        if (string.IsNullOrEmpty(m_Values[i].VideoUri) && (m_Values[i].VideoID == null || m_Values[i].VideoID == 0))
                        {
                            return this.Result.Fail("视频地址不能为空");
                        }
                        else if (string.IsNullOrEmpty(m_Values[i].Image2))
                        {
                            return this.Result.Fail("图片不能为空");
                        }
                        m_Values[i].IdeaType = "视频";
                        // With no third image the entry gets the small-image video style,
                        // otherwise the three-image video style.
                        if (string.IsNullOrEmpty(m_Values[i].Image3))
                            m_Values[i].VStyleType = ((int)QuaveNor.EditExpand.VStyleType.VideoSmallImage).ToString();
                        else
                            m_Values[i].VStyleType = ((int)QuaveNor.EditExpand.VStyleType.VideoThreeImage).ToString();
                        break;
                    default:
                        break;
                }
                // These flags on the shared ideaContent are only ever set to true here and are not
                // reset between calls.
                if (!string.IsNullOrEmpty(m_Values[i].Image1))
                    ideaContent.Image1Visiable = true;
                if (!string.IsNullOrEmpty(m_Values[i].Image2))
                    ideaContent.Image2Visiable = true;
                if (!string.IsNullOrEmpty(m_Values[i].Image3))
                    ideaContent.Image3Visiable = true;
            }
            return this.Result.Success(m_Values);

        }
        #endregion


    }
}
