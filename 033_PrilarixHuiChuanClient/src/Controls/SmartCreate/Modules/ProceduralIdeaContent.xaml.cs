/*
 * Edits one procedural creative: a group box that picks the material kind, a panel of material
 * controls and a rich-text box of title lines, and turns them into a ProceduralIdeaGridItem.
 * Material controls live in three per-kind lists that outlast kind switches. The Selected handler
 * refills WrapPanel_Content from the chosen kind's list. AddMaterial_Click opens an image or video
 * selector, and createImages or createVideos wrap the picks in controls that go into both the
 * panel and the list. Deletes, title edits and loading all end in GetCreativeIdeasCount, which
 * refreshes the count label and the group box summary; GetValue and GetValuePro validate and build
 * the result, SetValue loads a saved item and ClearDataSource empties everything.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    using ResultFail = Prilarix.ExControl.ResultFail;

    /// <summary>
    /// 硬广创意内容
    /// </summary>
    public partial class ProceduralIdeaContent: UserControlPopup, IResultFilter<ProceduralIdeaGridItem>
    {
        #region 属性字段
        /// <summary>
        /// Supplied by the host and invoked whenever selectors or material controls are built; when
        /// it is unset, a null id list is passed on to them.
        /// </summary>
        public Func<List<long>> GetAccIdsFunc;
        /// <summary>
        /// Per-kind stores of material controls. Each keeps its controls while another kind is
        /// shown, so the panel can be refilled from it on every kind switch. Each stays null until
        /// its kind first gets material.
        /// </summary>
        private List<ImageSingle> _listSingle;
        private List<ImageThree> _listThree;
        private List<ImageVideoNew> _listVideo;
        /// <summary>
        /// SetValue assigns the caller's own title list here, not a copy, so the Clear in
        /// ClearDataSource also empties that caller-held list.
        /// </summary>
        private List<string> _listTitles;
        /// <summary>
        /// Last kind picked in the group box. Only the Selected handler sets it; createImages,
        /// createVideos and GetCreativeIdeasCount read it to choose their branch or prompt
        /// template.
        /// </summary>
        private EMaterialEditType _modelType;
        /// <summary>
        /// True while GetCreativeIdeasCount writes the group box's ItemsText. If that write raises
        /// Selected, the handler returns early instead of clearing and refilling the panel.
        /// </summary>
        private bool isSkipEditValue;

        /// <summary>
        /// One instance is created in the constructor and reused by every GetValue and GetValuePro
        /// call, which all report through it.
        /// </summary>
        private Result<ProceduralIdeaGridItem> _result;
        public Result<ProceduralIdeaGridItem> Result
        {
            get
            {
                return _result;
            }
            private set
            {
                _result = value;
            }
        }
        #endregion

        public ProceduralIdeaContent()
        {
            // Created before InitializeComponent so Result is never null, even if ResultFilter
            // runs before any edit.
            this.Result = new Result<ProceduralIdeaGridItem>();

            InitializeComponent();

            // Handlers are hooked after InitializeComponent because the named WPF elements are
            // only assigned there.
            this.Init_EventHandles();
                
        }

        #region 加载事件
        private void Init_EventHandles()
        {
            this.AddMaterial.Click += AddMaterial_Click;
            this.JwGroupBox_ProceduralIdea.Selected += JwGroupBox_ProceduralIdea_Selected;
            this.MyRichText.TextChanged += MyRichText_TextChanged;
        }

        /// <summary>
        /// 素材类型组选中事件
        /// </summary>
        /// <param name="a"></param>
        private void JwGroupBox_ProceduralIdea_Selected(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                if (this.isSkipEditValue)
                {
                    return;
                }

                int typeInt = JwGroupBox_ProceduralIdea.GetSelectedKey<int>();
                _modelType = (EMaterialEditType)typeInt;
                // The titles-and-tool kind shows only the titles grid and returns before the panel
                // is touched, so the panel and count label keep what the previous kind put there.
                if (_modelType == EMaterialEditType.TitlesAndSuperTool)
                {
                    //超级创意工具
                    this.Grid_Materials.Visibility = Visibility.Collapsed;
                    this.DockPanel_Materials.Visibility = Visibility.Collapsed;
                    this.Grid_Titles.Visibility = Visibility.Visible;
                    return;
                }

                this.Grid_Materials.Visibility = Visibility.Visible;
                this.DockPanel_Materials.Visibility = Visibility.Visible;
                this.Grid_Titles.Visibility = Visibility.Collapsed;

                // Controls leave the panel but stay in their lists. Example: going from Video with
                // 3 controls to SingleImage with 2 clears the panel, adds the 2 single controls
                // and sets the label to 2; switching back re-adds the same 3 video controls.
                WrapPanel_Content.Children.Clear();

                // Stays 0 when the kind's list is null or empty, or the kind is none of the three
                // cases, so the label then shows 0.
                int count = 0;
                switch (_modelType)
                {
                    case EMaterialEditType.Video:
                        if (_listVideo != null && _listVideo.Count > 0)
                        {
                            count = _listVideo.Count;
                            foreach (var item in _listVideo)
                            {
                                WrapPanel_Content.Children.Add(item);
                            }
                        }
                        break;
                    case EMaterialEditType.SingleImage:
                        if (_listSingle != null && _listSingle.Count > 0)
                        {
                            count = _listSingle.Count;
                            foreach (var item in _listSingle)
                            {
                                WrapPanel_Content.Children.Add(item);
                            }
                        }
                        break;
                    case EMaterialEditType.ShortTitleImageGroup:
                        if (_listThree != null && _listThree.Count > 0)
                        {
                            count = _listThree.Count;
                            foreach (var item in _listThree)
                            {
                                WrapPanel_Content.Children.Add(item);
                            }
                        }
                        break;
                }

                this.JwLabel_MaterialCount.Content = count;

            }
            catch (Exception e)
            {
                // Each catch in this control logs with its own code and swallows the exception, so
                // the UI keeps running with whatever state was reached.
                L.Log.Error($"{Constant.Global.产生错误}：17A7D7", e);
            }
        }


        /// <summary>
        /// 创意标题文本改变事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void MyRichText_TextChanged(object a, EventArgs b)
        {
            try
            {
                // Only refreshes counts and the summary; title lines are validated later, in
                // GetValue or GetValuePro.
                GetCreativeIdeasCount();
            }
            catch (Exception ea)
            {
                L.Log.Error($"{Constant.Global.产生错误}：0544A6", ea);
            }
        }

        /// <summary>
        /// 创意数量统计
        /// </summary>
        private void GetCreativeIdeasCount()
        {
            try
            {
                // Set before the label and ItemsText are written and reset in finally, so the
                // guard is lifted even when formatting throws.
                this.isSkipEditValue = true;

                // The label shows the panel count, meaning the controls of the kind currently
                // shown, while the templates below get all three list counts.
                int materialCount = WrapPanel_Content.Children.Count;
                JwLabel_MaterialCount.Content = materialCount;

                string newText = "";
                int videoQuantity = GetValueCount(_listVideo);
                int imageQuantity = GetValueCount(_listSingle);
                int filmStripQuantity = GetValueCount(_listThree);                
                // Number of lines returned by GetLinesText(true); it is the fourth format
                // argument.
                int headContent = MyRichText.GetLinesText(true).Count;
                // Every template gets the same four arguments in the same order: video,
                // single-image and group counts, then title lines. Example: 2 videos, no singles,
                // 1 group and 3 lines give 2, 0, 1, 3 whichever kind is selected. For a kind
                // outside the four cases, newText stays empty and ItemsText is cleared.
                switch (_modelType)
                {
                    case EMaterialEditType.Video:
                        newText = string.Format(Constant.Project.手动创建视频提示, videoQuantity, imageQuantity, filmStripQuantity, headContent);

                        break;
                    case EMaterialEditType.SingleImage:
                        newText = string.Format(Constant.Project.手动创建单图提示, videoQuantity, imageQuantity, filmStripQuantity, headContent);
                        break;
                    case EMaterialEditType.ShortTitleImageGroup:
                        newText = string.Format(Constant.Project.手动创建图片组合提示, videoQuantity, imageQuantity, filmStripQuantity, headContent);
                        break;
                    case EMaterialEditType.TitlesAndSuperTool:
                        newText = string.Format(Constant.Project.手动创建超级创意工具提示, videoQuantity, imageQuantity, filmStripQuantity, headContent);
                        break;

                }
                JwGroupBox_ProceduralIdea.ItemsText = newText;
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：37E130", e);
            }
            finally
            {
                this.isSkipEditValue = false;
            }
        }

        /// <summary>
        /// A list that was never filled counts as 0, so callers need no null checks.
        /// </summary>
        private int GetValueCount<T>(List<T> t)
        {
            if (t != null)
            {
                return t.Count;
            }
            return 0;
        }
        #endregion

        #region 添加素材事件
        /// <summary>
        /// 添加素材按钮事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void AddMaterial_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The kind is read from the group box at click time, not from _modelType.
                EMaterialEditType type = (EMaterialEditType)JwGroupBox_ProceduralIdea.GetSelectedKey<int>();
                var accIds = this.GetAccIdsFunc?.Invoke();
                // Only the two image kinds open the image selector; every other kind,
                // TitlesAndSuperTool included, takes the video branch.
                if (type == EMaterialEditType.SingleImage || type == EMaterialEditType.ShortTitleImageGroup)
                {
                    #region 图片
                    var moduleSelecter = new ModuleImageSelector { Width = 600, Height = 500 };
                    moduleSelecter.SetAccounts(accIds, IdeaRuleLimit221[type]);
                    moduleSelecter.SmartCovers.Visibility = Visibility.Collapsed;
                    moduleSelecter.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                    // True only for the group kind; the single kind passes false.
                    moduleSelecter.EnterPreview(type == EMaterialEditType.ShortTitleImageGroup);
                    //直接打开模块
                    if (!ShellWindow.PopupShowDialog(
                        Constant.Project.从素材库添加素材, moduleSelecter, Window.GetWindow(this)))
                    {
                        // Closing the dialog without confirming leaves the lists and the panel
                        // unchanged.
                        return;
                    }
                    var result = moduleSelecter.Result;
                    var datas = result.Data;
                    if (datas == null)
                    {
                        // A null selection ends the click with nothing added.
                        return;
                    }
                    createImages(datas);
                    #endregion
                }
                else
                {
                    #region 视频
                    var moduleSelecter = new ModuleVideoSelector { Width = 600, Height = 500 };
                    moduleSelecter.SetAccounts(accIds, null, GetSearchAccessPermission(IdeaRuleLimit221[type]), false);
                    moduleSelecter.ListView_VideoList.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
                    if (!ShellWindow.PopupShowDialog(
                        Constant.Project.从素材库添加素材, moduleSelecter, Window.GetWindow(this)))
                    {
                        return;
                    }
                    var result = moduleSelecter.Result;
                    var datas = result.Data;

                    createVideos(datas);
                    #endregion
                }
            }
            catch (Exception eD)
            {
                L.Log.Error($"{Constant.Global.产生错误}：027449", eD);
            }
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="images"></param>
        private void createImages(List<ImageSelectorItem> images)
        {
            try
            {
                var accIds = this.GetAccIdsFunc?.Invoke();
                // Ids continue after the controls already shown. Example: with 2 controls in the
                // panel and 3 picked images, index is 3 and the new controls get Ids 3, 4 and 5.
                int index = this.WrapPanel_Content.Children.Count + 1;
                // The branch follows _modelType, so any kind other than SingleImage builds groups
                // of three.
                if (_modelType == EMaterialEditType.SingleImage)
                {
                    #region 单图
                    if (this._listSingle == null)
                    {
                        this._listSingle = new List<ImageSingle>();
                    }
                    for (int i = 0; i < images.Count; i++)
                    {
                        var imageData = images[i];
                        // Style is chosen by pixel width alone: 640 maps to 图片_横版, 1080 to
                        // 图片_竖版媒体, and anything else, say 800, to 图片_方图. SetValue rebuilds widths
                        // of 640, 1080 or 150 from these styles, so a reload maps each one back to
                        // the same style.
                        EIdeaStyle style = imageData.Width == 640 ? EIdeaStyle.图片_横版
                                          : imageData.Width == 1080 ? EIdeaStyle.图片_竖版媒体 : EIdeaStyle.图片_方图;
                        var imageSingle = new ImageSingle(accIds, new ModuleIdeaContentNew.ImageItem()
                        {
                            Image1 = imageData.Image,
                            Style = style,
                            Id = i + index
                        })
                        {
                            Tag = images[i],
                        };
                        imageSingle.SetSizes(IdeaRuleLimit221[EMaterialEditType.SingleImage]);
                        imageSingle.DeleteEvent += ImageSingle_DeleteEvent;
                        this.WrapPanel_Content.Children.Add(imageSingle);
                        this._listSingle.Add(imageSingle);
                    }
                    // Counts the whole single list, which matches the panel while the single kind
                    // is shown.
                    JwLabel_MaterialCount.Content = this._listSingle.Count;


                    #endregion
                }
                else
                {
                    #region 组图

                    if (this._listThree == null)
                    {
                        this._listThree = new List<ImageThree>();
                    }

                    // Steps three selector items at a time, reading j+1 and j+2. Only complete
                    // groups of three are built; items after the last full group are not used.
                    for (int j = 0; j + 2 < images.Count; j += 3)
                    {
                        // Group Ids rise by one per group from the first free position. Example:
                        // with 2 controls shown and 7 picked images, two groups are built with Ids
                        // 3 and 4.
                        var imageThree = new ImageThree(accIds, new ModuleIdeaContentNew.ImageItem()
                        {
                            Id = index,
                            Image1 = images[j].Image,
                            Image2 = images[j + 1].Image,
                            Image3 = images[j + 2].Image,

                        })
                        {
                            // Tag keeps the three source items in the order they fill Image1 to
                            // Image3.
                            Tag = new List<ImageSelectorItem>() { images[j], images[j + 1], images[j + 2] }
                        };
                        imageThree.DeleteEvent += ImageThree_DeleteEvent;
                        this.WrapPanel_Content.Children.Add(imageThree);
                        index++;

                        this._listThree.Add(imageThree);
                    }
                    JwLabel_MaterialCount.Content = this._listThree.Count;
                    #endregion
                }
                // Refreshes the label from the panel and rebuilds ItemsText with the new list
                // counts.
                GetCreativeIdeasCount();
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：05CC52", e);
                return;
            }
        }

        private void ImageSingle_DeleteEvent(IImageControl obj)
        {
            try
            {
                // Delete events from other control types are ignored.
                if (obj is not ImageSingle image)
                {
                    return;
                }
                this.WrapPanel_Content.Children.Remove(image);
                // Removed from both the panel and the list, so a later kind switch does not re-add
                // it.
                this._listSingle.Remove(image);

                //升序序号                
                for (int k = 0; k < this.WrapPanel_Content.Children.Count; k++)
                {
                    // No is renumbered by panel position. Example: deleting the second of three
                    // single controls leaves the other two with No 1 and 2. The Ids set at
                    // creation stay as they were.
                    if (this.WrapPanel_Content.Children[k] is ImageSingle imageDelete)
                    {
                        imageDelete.No = k + 1;
                    }
                }
                GetCreativeIdeasCount();
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：520443", e);
            }
        }

        private void ImageThree_DeleteEvent(IImageControl obj)
        {
            try
            {
                if (obj is not ImageThree imageThree)
                {
                    return;
                }
                this.WrapPanel_Content.Children.Remove(imageThree);
                // Same removal as for single images: the control leaves both the panel and the
                // group list before the survivors are renumbered.
                this._listThree.Remove(imageThree);

                //升序序号                
                for (int k = 0; k < this.WrapPanel_Content.Children.Count; k++)
                {
                    if (this.WrapPanel_Content.Children[k] is ImageThree imageThreeDelete)
                    {
                        // Renumbered by panel position, one-based, as for the other kinds.
                        imageThreeDelete.No = k + 1;
                    }
                }
                GetCreativeIdeasCount();
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：CF9033", e);
            }
        }

        private void createVideos(List<VideoSelectorItem> videos)
        {
            try
            {
                if (this._listVideo == null)
                {
                    this._listVideo = new List<ImageVideoNew>();
                }
                var accIds = this.GetAccIdsFunc?.Invoke();
                // index is incremented before each use, so numbering starts one past the panel
                // count: with 4 controls shown, the first new video gets Id 5.
                int index = WrapPanel_Content.Children.Count;
                foreach (var item in videos)
                {
                    // Acts on a local, so it simply adds one.
                    Interlocked.Increment(ref index);
                    // Style compares the video's width and height: wider than tall gives 创意视频, and
                    // equal or taller gives 创意视频_竖版媒体, so a 1080x1080 video counts as 竖版媒体.
                    var itemData = new ModuleIdeaContentNew.ImageItem()
                    {
                        Id = index,
                        videoId = item.VideoId,
                        Image1 = item.Image,
                        image1Name = item.VideoName,
                        Image2 = item.ThumbnailImagePath,
                        image2Name = item.VideoName,
                        VideoUri = item.VideoUri,
                        Style = item.Width > item.Height ? EIdeaStyle.创意视频 : EIdeaStyle.创意视频_竖版媒体
                    };

                    // The rule lookup uses _modelType, the kind last selected. The same ImageItem
                    // object is passed in and also stored as Tag.
                    var imageVideo = new ImageVideoNew(accIds, itemData, GetSearchAccessPermission(IdeaRuleLimit221[_modelType]), true)
                    {
                        Tag = itemData
                    };
                    imageVideo.JwButton_Replace1.Content = Constant.Project.替换;
                    imageVideo.DeleteEvent += ImageVideo_DeleteEvent;
                    this.WrapPanel_Content.Children.Add(imageVideo);
                    this._listVideo.Add(imageVideo);

                }
                JwLabel_MaterialCount.Content = this._listVideo.Count;
                GetCreativeIdeasCount();
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：F3A1B0", e);
                return;
            }
        }

        private void ImageVideo_DeleteEvent(IImageControl obj)
        {
            try
            {
                if (obj is not ImageVideoNew imageVideo)
                {
                    return;
                }
                this.WrapPanel_Content.Children.Remove(imageVideo);
                // Leaving the video list matters: GetValue builds materials from the lists, not
                // from the panel.
                this._listVideo.Remove(imageVideo);

                //升序序号                
                for (int k = 0; k < this.WrapPanel_Content.Children.Count; k++)
                {
                    if (this.WrapPanel_Content.Children[k] is ImageVideoNew imageDelete)
                    {
                        imageDelete.No = k + 1;
                    }
                }
                GetCreativeIdeasCount();
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：B07EFD", e);
            }
        }
        #endregion

        #region 结果构建
        /// <summary>
        /// 获取内容值
        /// </summary>
        /// <returns></returns>
        public Result<ProceduralIdeaGridItem> GetValue()
        {
            try
            {
                #region 标题组
                // In GetValue the first failing rule returns at once, so only one message is
                // reported.
                var titlesContent = MyRichText.GetLinesText(true);
                // 1 to 8 title lines are allowed.
                if (titlesContent == null || titlesContent.Count == 0 || titlesContent.Count > 8)
                {
                    return this.Result.Fail(Constant.Project.创意标题必须是1到8个);
                }
                int count = 0;
                for (int i = 0; i < titlesContent.Count; i++)
                {
                    // Each line is measured in bytes under Encoding.Default and must fall between
                    // 10 and 70. Encoding.Default is the system ANSI code page on .NET Framework
                    // and UTF-8 on .NET Core and later. Under UTF-8 a CJK character is 3 bytes, so
                    // 4 such characters (12 bytes) pass and 24 (72 bytes) fail, while ASCII text
                    // needs 10 to 70 characters. The reported line number is one-based.
                    count = System.Text.Encoding.Default.GetByteCount(titlesContent[i]);
                    if (count < 10 || count > 70)
                    {
                        return this.Result.Fail(
                              string.Format(Constant.Project.第多少行创意标题要达到0到25, i + 1));
                    }
                }
                #endregion

                #region 素材数据
                // Counts come from all three lists, not the panel, so materials of kinds not
                // currently shown are validated and included too.
                int videoCount = GetValueCount(_listVideo);
                int imageCount = GetValueCount(_listSingle);
                int imageThreeCount = GetValueCount(_listThree);
                // Only the total must be non-zero; any single kind may be empty.
                if (videoCount == 0 && imageCount == 0 && imageThreeCount == 0)
                {
                    return this.Result.Fail(Constant.Project.至少上传一个素材);
                }
                #endregion

                //视频不能超过10个
                if (videoCount > 10)
                {
                    // Caps are checked in order: videos at most 10, singles at most 10, groups at
                    // most 5.
                    return this.Result.Fail(Constant.Project.视频素材数量不能超过10个);
                }
                //图片不能超过10个
                if (imageCount > 10)
                {
                    return this.Result.Fail(Constant.Project.单图素材数量不能超过10个);
                }
                //组图不能超过5个
                if (imageThreeCount > 5)
                {
                    return this.Result.Fail(Constant.Project.图片组合素材数量不能大于5个);
                }
                // Materials are appended as videos, then singles, then groups, and IdeaSource
                // keeps that order.
                var materials = new List<IdeaGridItem>();
                #region 创意
                #region 视频素材构建
                if (videoCount > 0)
                {
                    foreach (var item in _listVideo)
                    {
                        // A video control whose DataContext is not an ImageItem is skipped without
                        // a message.
                        if (item.DataContext is ModuleIdeaContentNew.ImageItem data)
                        {
                            // AccId comes from the video's VideoUri and is the default value when
                            // VideoUri is null.
                            var itGrid = new IdeaGridItem()
                            {
                                Image1 = data.Image1,
                                Image2 = data.Image2,
                                VideoUri = data.VideoUri,
                                Style = data.Style,
                                IdeaContent = new ModuleIdeaContentValue()
                                {
                                    AccId = data.VideoUri?.AccountId ?? default,
                                    VideoId = data.videoId,
                                    VideoUri = data.VideoUri
                                }
                            };
                            materials.Add(itGrid);
                        }
                    }
                }
                #endregion

                #region 图片素材构建
                if (imageCount > 0)
                {
                    foreach (var item in _listSingle)
                    {
                        if (item.DataContext is ModuleIdeaContentNew.ImageItem data)
                        {
                            //单图 640*360、1080*1920，素材数量大于等于1小于等于10。
                            var itGrid = new IdeaGridItem()
                            {
                                Image1 = data.Image1,
                                Style = data.Style,
                            };
                            materials.Add(itGrid);
                        }
                    }
                }
                #endregion

                #region 组图素材构建
                if (imageThreeCount > 0)
                {
                    foreach (var item in _listThree)
                    {
                        var data = item.DataContext as ModuleIdeaContentNew.ImageItem;
                        // Groups always get Style 图片组合, which is how SetValue recognises them on
                        // reload.
                        var itGrid = new IdeaGridItem()
                        {
                            Image1 = data.Image1,
                            Image2 = data.Image2,
                            Image3 = data.Image3,
                            Style = EIdeaStyle.图片组合,
                        };
                        materials.Add(itGrid);
                    }
                }
                #endregion
                #endregion
                // TitlesContent is the same list GetLinesText returned.
                var result = new ProceduralIdeaGridItem
                {
                    IdeaSource = materials,
                    TitlesContent = titlesContent,
                };
                return this.Result.Success(result);
            }
            catch (Exception mException)
            {
                L.Log.Error($"{Constant.Global.产生错误}：4CB562", mException);
                // Any exception is logged and reported as a failure carrying its message.
                return this.Result.Fail(mException.Message);
            }
        }
        /// <summary>
        /// Applies the same rules as GetValue, but gathers every failing message into fails instead
        /// of stopping at the first one, and builds the item in any case.
        /// </summary>
        public Result<ProceduralIdeaGridItem> GetValuePro()
        {
            try
            {
                #region 标题组
                var titlesContent = MyRichText.GetLinesText(true);
                var fails = new List<ResultFail>();
                if (titlesContent == null || titlesContent.Count == 0 || titlesContent.Count > 8)
                {
                    fails.Add(new ResultFail() { Message = Constant.Project.创意标题必须是1到8个 });
                }
                int count = 0;
                // Runs even after the line-count check has failed. Example: 9 lines, one of them 5
                // bytes long, give two messages.
                for (int i = 0; i < titlesContent.Count; i++)
                {
                    count = System.Text.Encoding.Default.GetByteCount(titlesContent[i]);
                    if (count < 10 || count > 70)
                    {
                        fails.Add(new ResultFail() { Message =
                              string.Format(Constant.Project.第多少行创意标题要达到0到25, i + 1) });
                    }
                }
                #endregion

                #region 素材数据
                int videoCount = GetValueCount(_listVideo);
                int imageCount = GetValueCount(_listSingle);
                int imageThreeCount = GetValueCount(_listThree);
                if (videoCount == 0 && imageCount == 0 && imageThreeCount == 0)
                {
                    fails.Add(new ResultFail() { Message = Constant.Project.至少上传一个素材 });
                }
                #endregion

                //视频不能超过10个
                if (videoCount > 10)
                {
                    fails.Add(new ResultFail() { Message = Constant.Project.视频素材数量不能超过10个 });
                }
                //图片不能超过10个
                if (imageCount > 10)
                {
                    fails.Add(new ResultFail() { Message = Constant.Project.单图素材数量不能超过10个 });
                }
                //组图不能超过5个
                if (imageThreeCount > 5)
                {
                    fails.Add(new ResultFail() { Message = Constant.Project.图片组合素材数量不能大于5个 });
                }
                var materials = new List<IdeaGridItem>();
                #region 创意
                #region 视频素材构建
                if (videoCount > 0)
                {
                    foreach (var item in _listVideo)
                    {
                        if (item.DataContext is ModuleIdeaContentNew.ImageItem data)
                        {
                            var itGrid = new IdeaGridItem()
                            {
                                Image1 = data.Image1,
                                Image2 = data.Image2,
                                VideoUri = data.VideoUri,
                                Style = data.Style,
                                IdeaContent = new ModuleIdeaContentValue()
                                {
                                    AccId = data.VideoUri?.AccountId ?? default,
                                    VideoId = data.videoId,
                                    VideoUri = data.VideoUri
                                }
                            };
                            materials.Add(itGrid);
                        }
                    }
                }
                #endregion

                #region 图片素材构建
                if (imageCount > 0)
                {
                    foreach (var item in _listSingle)
                    {
                        if (item.DataContext is ModuleIdeaContentNew.ImageItem data)
                        {
                            //单图 640*360、1080*1920，素材数量大于等于1小于等于10。
                            var itGrid = new IdeaGridItem()
                            {
                                Image1 = data.Image1,
                                Style = data.Style,
                            };
                            materials.Add(itGrid);
                        }
                    }
                }
                #endregion

                #region 组图素材构建
                if (imageThreeCount > 0)
                {
                    foreach (var item in _listThree)
                    {
                        var data = item.DataContext as ModuleIdeaContentNew.ImageItem;
                        var itGrid = new IdeaGridItem()
                        {
                            Image1 = data.Image1,
                            Image2 = data.Image2,
                            Image3 = data.Image3,
                            Style = EIdeaStyle.图片组合,
                        };
                        materials.Add(itGrid);
                    }
                }
                #endregion
                #endregion
                var result = new ProceduralIdeaGridItem
                {
                    IdeaSource = materials,
                    TitlesContent = titlesContent,
                };
                // The collected failures go to Fail on the shared Result; then Success is called
                // on it with the built item, and that is returned.
                this.Result.Fail(fails.ToArray());
                return this.Result.Success(result);
            }
            catch (Exception mException)
            {
                L.Log.Error($"{Constant.Global.产生错误}：4CB562", mException);
                return this.Result.Fail(mException.Message);
            }
        }
        /// <summary>
        /// 设置内容值
        /// </summary>
        public void SetValue(ProceduralIdeaGridItem data)
        {
            try
            {
                // Null data leaves the control unchanged.
                if (data.Null())
                {
                    return;
                }
                // Clears the group box selection before the lists are rebuilt; _modelType is not
                // changed here.
                this.JwGroupBox_ProceduralIdea.SetSelectedNone();
                var accIds = this.GetAccIdsFunc?.Invoke();
                #region 素材
                if (data.IdeaSource != null)
                {
                    // Sources are split by Style, and items with any other style are not loaded.
                    var sources = data.IdeaSource;
                    //单图
                    var source_singles = sources.FindAll(a => a.Style == EIdeaStyle.图片_横版
                               || a.Style == EIdeaStyle.图片_方图
                               || a.Style == EIdeaStyle.图片_竖版媒体);
                    if (source_singles != null && source_singles.Count > 0)
                    {
                        // Each kind that has sources gets a fresh list in place of the old one; a
                        // kind with none keeps its previous list and controls.
                        this._listSingle = new List<ImageSingle>();
                        int index = 0;
                        foreach (var item in source_singles)
                        {
                            // Ids restart at 1 for each kind.
                            Interlocked.Increment(ref index);
                            var itemData = new ModuleIdeaContentNew.ImageItem()
                            {
                                Image1 = item.Image1,
                                Style = item.Style,
                                Id = index
                            };
                            // Tag is rebuilt with fixed sizes per style: 图片_横版 is 640x360, 图片_竖版媒体
                            // is 1080x1920, and any other style 150x100.
                            var imageSingle = new ImageSingle(accIds, itemData)
                            {
                                Tag = new ImageSelectorItem
                                {
                                    Image = item.Image1,
                                    Width = item.Style == EIdeaStyle.图片_横版 ? 640 :
                                     item.Style == EIdeaStyle.图片_竖版媒体 ? 1080 : 150,
                                    Height = item.Style == EIdeaStyle.图片_横版 ? 360 :
                                     item.Style == EIdeaStyle.图片_竖版媒体 ? 1920 : 100,
                                }
                            };
                            imageSingle.SetSizes(IdeaRuleLimit221[EMaterialEditType.SingleImage]);
                            imageSingle.DeleteEvent += ImageSingle_DeleteEvent;
                            // Single and group controls go only into their lists here. They reach
                            // the panel when their kind is selected, and the Selected handler
                            // refills the panel from the list.
                            _listSingle.Add(imageSingle);
                        }
                    }

                    //图片组合
                    var imageThrees = sources.FindAll(a => a.Style == EIdeaStyle.图片组合);
                    if (imageThrees != null && imageThrees.Count > 0)
                    {
                        this._listThree = new List<ImageThree>();
                        int index = 0;
                        foreach (var item in imageThrees)
                        {
                            Interlocked.Increment(ref index);
                            var itemData = new ModuleIdeaContentNew.ImageItem()
                            {
                                Image1 = item.Image1,
                                Image2 = item.Image2,
                                Image3 = item.Image3,
                                Id = index
                            };
                            var imageThree = new ImageThree(accIds, itemData)
                            {
                                Tag = new List<ImageSelectorItem>{
                                     new ImageSelectorItem{ Image = item.Image1 } ,
                                     new ImageSelectorItem{ Image = item.Image2 },
                                     new ImageSelectorItem{ Image = item.Image3 }
                                    }
                            };
                            imageThree.DeleteEvent += ImageThree_DeleteEvent;
                            _listThree.Add(imageThree);
                        }
                    }


                    var videos = sources.FindAll(a => a.Style == EIdeaStyle.创意视频
                             || a.Style == EIdeaStyle.创意视频_竖版媒体);
                    if (videos != null && videos.Count > 0)
                    {
                        this._listVideo = new List<ImageVideoNew>();
                        int index = 0;
                        foreach (var item in videos)
                        {
                            Interlocked.Increment(ref index);
                            // VideoId comes from IdeaContent and is the default value when
                            // IdeaContent is null.
                            var itemData = new ModuleIdeaContentNew.ImageItem()
                            {
                                Id = index,
                                Image1 = item.Image1,
                                image1Name=item.VideoName,
                                Image2 = item.Image2,
                                image2Name=item.VideoName,
                                VideoUri = item.VideoUri,
                                Style = item.Style,
                                videoId=item.IdeaContent?.VideoId??default
                            };

                            // The rule lookup always uses the video kind, whatever kind was last
                            // selected.
                            var imageVideo = new ImageVideoNew(accIds, itemData, GetSearchAccessPermission(IdeaRuleLimit221[EMaterialEditType.Video]), true)
                            {
                                Tag = itemData
                            };
                            imageVideo.JwButton_Replace1.Content = Constant.Project.替换;
                            imageVideo.DeleteEvent += ImageVideo_DeleteEvent;

                            _listVideo.Add(imageVideo);
                        }
                        // Only video controls are added to the panel here. They go after whatever
                        // the panel already holds, since SetValue does not clear it.
                        foreach (var itemc in _listVideo)
                        {
                            this.WrapPanel_Content.Children.Add(itemc);
                        }
                    }
                }
                #endregion

                #region 创意标题
                if (data.TitlesContent != null)
                {
                    _listTitles = data.TitlesContent;
                    // Lines are joined with \r\n. If setting Text raises TextChanged,
                    // GetCreativeIdeasCount runs then as well as in the explicit call below.
                    MyRichText.Text = string.Join("\r\n", data.TitlesContent);
                }
                #endregion
                GetCreativeIdeasCount();
            }
            catch (Exception ex)
            {
                L.Log.Error($"{Constant.Global.产生错误}：538D7F", ex);
            }
        }

        /// <summary>
        /// 返回结果值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The filter path uses GetValue, so it reports only the first failure.
            return this.GetValue();
        }
        #endregion

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                // Lists are emptied in place rather than set to null, so later additions go into
                // the same list objects.
                this._listSingle?.Clear();
                this._listThree?.Clear();
                this._listVideo?.Clear();
                this._listTitles?.Clear();
                this.WrapPanel_Content.Children?.Clear();
                this.MyRichText.Clear();
                // The recount runs first; the label is then overwritten with the string "0".
                GetCreativeIdeasCount();

                JwLabel_MaterialCount.Content = "0";
                // Resets the group box to the item keyed "0"; _modelType changes only if this
                // raises Selected.
                JwGroupBox_ProceduralIdea.SetSelectedByKey("0");
            }
            catch (Exception e)
            {
                L.Log.Error($"{Constant.Global.产生错误}：EAE0E2", e);
            }
        }
    }
}
