/*
 * Provides a popup editor for the videos of a creative. The user picks videos through a selector
 * dialog, up to MaxCount. Each pick becomes an ImageItem in items_videos and an ImageVideo tile in
 * WrapPanel_Images, and GetValue turns the items into a ProgramIdeaEdit photo list. SetValue works
 * the other way: it rebuilds both collections from saved PhotoList entries and looks up each
 * entry's video and cover files by account. Every add, delete and clear keeps items_videos and the
 * panel's children in the same order, and Label_Count shows the item count after each change.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client;
using Prilarix.KuaiShou.Client.Controls;
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleProgramIdeaContentNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleProgramIdeaContentNew : UserControlPopup, IResultFilter<ProgramIdeaEdit>
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public List<long> AccountIds { get; set; }
        /// <summary>
        /// 是否批量添加
        /// </summary>
        public bool IsBatchAdd { get; set; }
        /// <summary>
        /// 是否托管项目编辑
        /// </summary>
        public bool IsHostingProjectEdit { get; set; }
        /// <summary>
        /// Sets a default limit of 10 videos and an empty result, then wires the two buttons. Each
        /// click handler catches and logs any exception, so a failed add or clear goes no further
        /// than the log.
        /// </summary>
        public ModuleProgramIdeaContentNew()
        {
            MaxCount = 10;
            this.items_videos = new ObservableCollection<ImageItem>();
            Result = new Result<ProgramIdeaEdit>();
            InitializeComponent();
            JwButton_AddVideo.Click +=(a, b) =>
            {
                try { AddVideo(); } catch (Exception e){ Log.Hi.Error("添加视频异常", e); }
            };
            Button_VideoClear.Click += (a, b) =>
            {
                try { ClearAllVideo(); } catch (Exception e) { Log.Hi.Error( "视频列表清空异常", e); }
            };
        }
        /// <summary>
        /// 视频集合
        /// </summary>
        private ObservableCollection<ImageItem> items_videos;
        /// <summary>
        /// 清空所有
        /// </summary>
        private void ClearAllVideo()
        {
            // Choosing No leaves both collections untouched.
            if (JwMessageBox.Show("确定要清空所有数据？", "提示", Prilarix.Control.JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // In hosting-project edit, only enabled tiles are removed, and tiles that SetValue
                // disabled stay. The loop runs backwards so each RemoveAt leaves the indexes it
                // has not yet visited in place. It uses the same index in both collections because
                // they hold items in the same order.
                if (IsHostingProjectEdit)
                {
                    //删除未组合成功的
                    for (int i = WrapPanel_Images.Children.Count - 1; i >= 0; i--)
                    {
                        var ii = WrapPanel_Images.Children[i] as ImageVideo;
                        if (ii.IsEnabled)
                        {
                            this.items_videos.RemoveAt(i);
                            WrapPanel_Images.Children.RemoveAt(i);
                        }
                    }
                    // The count is re-read because some items may remain.
                    Label_Count.Number = this.items_videos.Count;
                }
                else
                {
                    WrapPanel_Images.Children.Clear();
                    this.items_videos.Clear();
                    Label_Count.Number = 0;
                }
            }
        }
        /// <summary>
        /// 添加视频文件
        /// </summary>
        private void AddVideo()
        {
            SelectVideo(System.Windows.Controls.SelectionMode.Multiple);
        }

        /// <summary>
        /// 删除视频数据
        /// </summary>
        /// <param name="a"></param>
        private void DeleteVideoData(IImageControl a)
        {
            // Removes the tile and its item, then renumbers Ids from 1 so they stay contiguous.
            // For example, deleting the second of three items turns Ids 1 and 3 into 1 and 2.
            this.WrapPanel_Images.Children.Remove(a as UserControl);
            this.items_videos.Remove(a.ImageItem);
            for (int i = 0; i < this.items_videos.Count; i++)
            {
                this.items_videos[i].Id = i + 1;
            }

            Label_Count.Number = this.items_videos.Count;

        }
        /// <summary>
        /// 验证账号
        /// </summary>
        /// <returns></returns>
        private bool AccountEmptyVaild()
        {
            // In batch-add mode, AccountIds is rebuilt from BatchAddManager.AccList on every call.
            // Each Aid that fails to convert becomes 0. A null or empty list sets AccountIds to
            // null, so the check below fails.
            if (IsBatchAdd)
            {
                if (BatchAddManager.AccList != null && BatchAddManager.AccList.Count > 0)
                {
                    this.AccountIds = BatchAddManager.AccList.Select(a => MyConvert.ToLong(a.Aid, 0L)).ToList();
                }
                else
                {
                    this.AccountIds = null;
                }

            }
            // Shows a prompt and returns false when no account is available, so callers stop
            // before opening any selector.
            if (this.AccountIds == null || this.AccountIds.Count == 0)
            {
                JwMessageBox.Show("提示", "请选择账户");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 选择本地视频
        /// </summary>
        private void SelectVideo(System.Windows.Controls.SelectionMode type = System.Windows.Controls.SelectionMode.Multiple)
        {
            // Stops before opening the selector when the list is already at MaxCount. The loop
            // below also stops at MaxCount, so picking 8 videos with 5 already present adds only 5
            // when the limit is 10.
            if (this.items_videos.Count == MaxCount)
            {
                JwMessageBox.Show($"最多只能添加{MaxCount}张视频！");
                return;
            }
            // The selector is given AccountIds, so they are validated first.
            if (!AccountEmptyVaild())
            {
                return;
            }
            var element = new ModuleVideoSelector { Width = 600, Height = 500 };
            element.ListView_LibVideoList.SelectionMode = type;
            element.ListView_VideoList.SelectionMode = type;
            if (type == System.Windows.Controls.SelectionMode.Single)
            {
                element.MySelectMaterial.IsSingle = true;
            }
            element.SetAccounts(this.AccountIds, null, new List<Size> { new Size(1280, 720), new Size(720, 1280) });
            // Items are added only when the dialog returns true.
            if (ShellWindow.PopupShowDialog("选择视频", element, Window.GetWindow(this)))
            {
                foreach (VideoSelectorItem item in element.Result.Data)
                {
                    ImageItem model = new ImageItem();
                    model.VideoAccountId = item.AccountId;
                    model.ImageAccountId = item.AccountId;
                    // Id is the item's 1-based position at the time it is added.
                    model.Id = this.items_videos.Count + 1;
                    model.Image1 = item.ThumbnailImagePath;
                    model.Image1Name = item.VideoName;
                    model.VideoId = item.PhotoId;
                    model.VideoUri = item.VideoUri;
                    model.VideoMD5 = item.Md5;
                    // The cover defaults to the video thumbnail.
                    model.Image2 = model.Image1;
                    model.Style = (int)item.Style;
                    this.items_videos.Add(model);
                    Build_Video(model);
                    if (this.items_videos.Count == MaxCount)
                    {
                        break;
                    }
                }
                Label_Count.Number = this.items_videos.Count;
            }

        }
        /// <summary>
        /// 添加视频
        /// </summary>
        /// <param name="a"></param>
        private void Build_Video(ImageItem a)
        {
            // An enabled item gets a tile whose DeleteEvent removes it through DeleteVideoData. A
            // disabled item gets a disabled tile with its delete and the two look images hidden
            // and no delete handler, so the user cannot remove it from the tile.
            var aa = new ImageVideo(this.AccountIds, a, this.SelectWidth, false, true, this.IsSmartCover);
            if (a.IsEnabled)
            {
                aa.DeleteEvent += DeleteVideoData;
            }
            else
            {
                aa.IsEnabled = false;
                aa.Image_Delete.Visibility = Visibility.Collapsed;
                aa.Image_Look1.Visibility = Visibility.Collapsed;
                aa.Image_Look2.Visibility = Visibility.Collapsed;
            }
            WrapPanel_Images.Children.Add(aa);
        }

        /// <summary>
        /// Width handed to each new ImageVideo tile.
        /// </summary>
        private int SelectWidth;

        public bool IsSmartCover { get; set; }

        /// <summary>
        /// 设置是否使用智能封面
        /// </summary>
        /// <param name="isSmartCover"></param>
        public void SetSmartCoverMode(bool isSmartCover)
        {
            // Acts only on a change and pushes the flag to every existing tile. The hard cast
            // throws if any child is not an ImageVideo.
            if (isSmartCover != this.IsSmartCover)
            {
                this.IsSmartCover = isSmartCover;
                foreach (var item in this.WrapPanel_Images.Children)
                {
                    var video = (ImageVideo)item;
                    video.IsSmartCover = isSmartCover;
                }
            }
        }

        #region
        /// <summary>
        /// 最大个数
        /// </summary>
        public int MaxCount { get; set; }
        private ProgramIdeaEdit IdeaEdit
        {
            get;
            set;
        }
        public Result<ProgramIdeaEdit> Result
        {
            get;
            private set;
        }
        /// <summary>
        /// 获取值
        /// </summary>
        public Result<ProgramIdeaEdit> GetValue()
        {
            // Fails with a message when there are no videos, so an empty creative is never
            // returned as a success.
            if (this.items_videos.Count == 0)
            {
                return this.Result.Fail("请添加创意内容");
            }

            // A new ProgramIdeaEdit is built on each call, so only PhotoList is filled and its
            // other members keep their defaults.
            this.IdeaEdit = new ProgramIdeaEdit();


            //创意项
            List<QuaveNor.Feed.Kuaishou.Model.PhotoList> list = new List<QuaveNor.Feed.Kuaishou.Model.PhotoList>();
            foreach (var item in this.items_videos)
            {
                // VideoId is converted with a fallback of 0. ImageToken comes from Image2Name,
                // which this code fills only when SetValue finds a cover through
                // GetCoverFileItems. A null token later makes SetValue reuse the video thumbnail
                // as the cover.
                var a = new QuaveNor.Feed.Kuaishou.Model.PhotoList
                {
                    CreativeMaterialType = item.Style,
                    PhotoId = MyConvert.ToLong(item.VideoId, 0L),
                    ImageToken = item.Image2Name,
                    VideoAccountId = item.VideoAccountId,
                    VideoPath = (string)item.VideoUri,
                    VideoName = item.Image1Name,
                    ImageAccountId = item.ImageAccountId,
                    ImagePath = item.Image2
                };
                list.Add(a);
            }
            this.IdeaEdit.PhotoList = list.ToArray();
            return this.Result.Success(this.IdeaEdit);
        }
        /// <summary>
        /// Filtering the result runs the same validation and building as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ProgramIdeaEdit data)
        {

            // Null data is ignored and the current items stay.
            if (data == null)
            {
                return;
            }
            // The data's AccountId is used only when no accounts have been set yet.
            if (this.AccountIds == null || this.AccountIds.Count == 0)
            {
                this.AccountIds = new List<long>() { data.AccountId };
            }
            //创意项
            if (data.PhotoList != null && data.PhotoList.Length > 0)
            {
                // Existing items are replaced only when the data has at least one photo. An empty
                // list keeps the current tiles.
                this.items_videos.Clear();
                WrapPanel_Images.Children.Clear();
                foreach (var item in data.PhotoList)
                {
                    //如果账户为空 则使用 data.AccountId
                    //视频
                    if (item.VideoAccountId == 0 && string.IsNullOrEmpty(item.VideoPath))
                    {
                        // The account is filled in only when both the account is 0 and the path is
                        // empty, so an entry with a path and account 0 keeps its account of 0 and
                        // is taken as a local file below.
                        item.VideoAccountId = data.AccountId;
                    }
                    //封面
                    if (item.ImageAccountId == 0 && string.IsNullOrEmpty(item.ImagePath))
                    {
                        item.ImageAccountId = data.AccountId;
                    }
                    ImageItem model = new ImageItem();
                    model.Id = this.items_videos.Count + 1;
                    model.Image1Name = item.VideoName;
                    model.VideoUri = (MyUriEx)item.VideoPath;
                    model.Style = item.CreativeMaterialType;
                    // 视频集合信息

                    //视频使用新上传的
                    if (item.VideoAccountId == 0 && !string.IsNullOrEmpty(item.VideoPath))
                    {
                        // For a local file, the thumbnail path is the video path with its
                        // extension changed, so clip.mp4 gives clip.jary.
                        model.Image1 = Path.ChangeExtension(item.VideoPath, ".jary");
                    }
                    else
                    {
                        //先组合数据
                        var a = BIdea.GetVideoFileItems(item.VideoAccountId, new List<string> { item.PhotoId.ToString() });
                        // Only the first match is used. When nothing is found, the model keeps
                        // just the name, path and style from the entry, with no thumbnail or video
                        // id.
                        if (a.Count > 0)
                        {
                            model.VideoAccountId = a[0].AccId;
                            model.Image1 = a[0].VideoThumbFullFile;
                            model.VideoId = a[0].VideoId;
                            model.VideoUri = (MyUriEx)a[0].VideoFullFile;
                            model.VideoMD5 = a[0].VideoFileMd5;
                        }
                    }
                    //封面集合信息
                    //封面使用视频封面
                    if (item.ImageToken == null)
                    {
                        // With no cover token, the cover reuses the video's account and thumbnail.
                        model.ImageAccountId = model.VideoAccountId;
                        model.Image2 = model.Image1;
                    }
                    else if (item.ImageAccountId == 0 && !string.IsNullOrEmpty(item.ImagePath))
                    {
                        // A cover with account 0 and a path is used directly as a local file.
                        model.Image2 = item.ImagePath;
                    }
                    else
                    {
                        // Looks up the cover by token. If none is found, it falls back to the
                        // video thumbnail.
                        var b = BIdea.GetCoverFileItems(item.ImageAccountId, new List<string> { item.ImageToken });
                        if (b.Count > 0)
                        {
                            model.ImageAccountId = b[0].AccId;
                            model.Image2 = b[0].CoverFullFile;
                            model.Image2Name = b[0].ImageToken;
                            model.Image2MD5 = b[0].CoverFileMd5;

                        }
                        else
                        {
                            //封面使用视频封面
                            model.ImageAccountId = model.VideoAccountId;
                            model.Image2 = model.Image1;
                        }
                    }
                    this.items_videos.Add(model);
                    // In hosting-project edit, loaded items are disabled before their tile is
                    // built, so Build_Video locks them and ClearAllVideo keeps them. Reversing
                    // these two steps would leave the tiles deletable.
                    if (this.IsHostingProjectEdit)
                    {
                        model.IsEnabled = false;
                    }
                    this.Build_Video(model);
                    // The count is refreshed after each entry.
                    Label_Count.Number = this.items_videos.Count;
                }
            }
        }
        #endregion
    }
}
