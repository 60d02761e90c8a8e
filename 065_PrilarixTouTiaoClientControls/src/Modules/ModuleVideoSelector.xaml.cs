/*
 * A WPF popup that lets the user pick videos from three tabs: videos fetched per account from the
 * Toutiao material library (tab 0), local mp4 files added through a file dialog or drag-and-drop
 * (tab 1), and a recent list read from a text file (tab 2). The constructor builds a LIFO task
 * queue whose task loads the remote videos on a worker thread. SetAccounts stores the account ids,
 * the orientation and the size bounds, then resets that queue. Filter applies the orientation and
 * size rules to remote and recent items, and GetValue runs its own size checks on local ones.
 * GetValue then writes the chosen files to the top of the recent file and returns them in Result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;

using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using log4net;
using File = System.IO.File;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using MyLIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;
using MSelectMaterialItem = Prilarix.Editor.BaiduSEM.Client.Controls.MSelectMaterialItem;
using SelectMaterial = Prilarix.Editor.BaiduSEM.Client.Controls.SelectMaterial;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using FileManager = QuaveNor.FileManager;

// ReSharper disable RedundantArgumentDefaultValue
// ReSharper disable AssignNullToNotNullAttribute
// ReSharper disable AsyncVoidLambda
// ReSharper disable CheckNamespace
// ReSharper disable HeapView.PossibleBoxingAllocation
// ReSharper disable PossiblePassingOfNullToNonNullableParameter

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 视频选择器
    /// </summary>
    public partial class ModuleVideoSelector : UserControlPopup,
                                               IResultFilter<List<VideoSelectorItem>>
    {
        #region 字段

        /// <summary>
        /// Accounts whose remote videos are loaded. Entries are only ever appended by SetAccounts,
        /// and AddVideo reads index 0, so at least one id must be set before a local file is added.
        /// </summary>
        private readonly List<long> _mAccIds;

        /// <summary>
        /// 最大宽高
        /// </summary>
        private readonly List<Size> _mSizes;

        /// <summary>
        /// 视频素材
        /// </summary>
        private readonly ObservableCollection<VideoSelectorItem> _mVideoList;

        /// <summary>
        /// 选择的素材字典
        /// </summary>
        private readonly Dictionary<string, bool> _mAddSelectMaterialDictionary;

        /// <summary>
        /// 选择的素材
        /// </summary>
        private readonly ObservableCollection<MSelectMaterialItem> _mSelectMaterials;

        /// <summary>
        /// 最近列表路径
        /// </summary>
        private List<string> _mRecentVideoList;

        /// <summary>
        /// 最近列表存储文件
        /// </summary>
        private readonly string _mRecentVideoListPath;

        /// <summary>
        /// Items shown in the recent tab. They are filled on a worker thread and bound to the list
        /// only after loading ends.
        /// </summary>
        private readonly ObservableCollection<VideoSelectorItem> _mRecentVideos =
            new ObservableCollection<VideoSelectorItem>();

        /// <summary>
        /// 选中的视频视频
        /// </summary>
        private readonly Dictionary<string, string> _mSelectedDictionary;

        /// <summary>
        /// Items in the local tab. Once any real video is present, index 0 holds a placeholder with
        /// IsAddButton set, so real videos start at index 1.
        /// </summary>
        private readonly ObservableCollection<VideoSelectorItem> _mLocalMaterials;

        /// <summary>
        /// Last-in-first-out queue whose single job loads the remote video list. The job's
        /// TaskCancel flag is checked before each account and each video, so a cancelled load stops
        /// partway.
        /// </summary>
        private readonly MyLIFOTaskQueue _mTaskQueue;

        /// <summary>
        /// When set, LoadRecentVideos stops before reading the next recent path.
        /// </summary>
        private bool _mCancel;

        /// <summary>
        /// True keeps only landscape videos and false only portrait ones; null applies no
        /// orientation rule in Filter. GetValue reads .Value on the local tab, so null there
        /// throws, which the catch turns into a failed result.
        /// </summary>
        private bool? _mHorizontal;

        #endregion

        #region 构造函数

        public ModuleVideoSelector()
        {
            InitializeComponent();

            this._mAccIds = new List<long>();
            this._mSizes = new List<Size>();
            this._mVideoList = new ObservableCollection<VideoSelectorItem>();
            this._mAddSelectMaterialDictionary = new Dictionary<string, bool>();
            this._mSelectMaterials = new ObservableCollection<MSelectMaterialItem>();
            this._mRecentVideoList = new List<string>();
            // Recent paths are stored one per line in the user's Toutiao video material folder.
            this._mRecentVideoListPath = Config.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Videos) +
                                         @"\RecentVideos.txt";
            this._mLocalMaterials = new ObservableCollection<VideoSelectorItem>();
            this._mSelectedDictionary = new Dictionary<string, string>();
            this.Result = new Result<List<VideoSelectorItem>>();

            // The queued job sets the list's ItemsSource on the UI thread first, so items appear
            // as they arrive. It then queries each account in turn, skipping accounts whose call
            // fails or returns no data, and posts each item that passes Filter back to the UI
            // thread.
            this._mTaskQueue = new MyLIFOTaskQueue(m =>
            {
                //加载视频
                ThreadPoolHelper.Work(() =>
                {
                    ListView_VideoList.BeginInvoke(() => { ListView_VideoList.ItemsSource = this._mVideoList; });
                    foreach (var accId in this._mAccIds)
                    {
                        if (m.TaskCancel)
                            return;

                        var rt = QuaveNor.Toutiao.Material.VideoList(accId);
                        if (rt.Status != EStatus.Success)
                            continue;

                        if (rt.Datas == null)
                            continue;

                        foreach (var info in rt.Datas)
                        {
                            if (m.TaskCancel)
                                return;

                            var listViewItem = new VideoSelectorItem
                            {
                                Height = info.Height,
                                Width = info.Width,
                                VideoSignature = info.Md5,
                                VideoName = info.Name,
                                Id = info.Id,
                                Duration = info.Duration,
                                Size = info.Size,
                                VideoUri = new MyUriEx(EPlatform.Toutiao, accId, info.VideoUrl),
                                PosterUrl = info.PosterUrl,
                                BitRate = info.BitRate,
                                Format = info.Format,
                                FileName = info.Name,
                                VideoFullFile = info.FullFile,
                                ThumbnailImagePath = info.ThumbnailImagePath
                            };
                            if (!this.Filter(listViewItem))
                                continue;

                            // The thumbnail path doubles as the displayed image.
                            listViewItem.Image = listViewItem.ThumbnailImagePath;
                            ListView_VideoList.BeginInvoke(() => { this._mVideoList.Add(listViewItem); });
                        }
                    }
                    // When nothing passed the filter for any account, the empty-data panel is
                    // shown.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        if (this._mVideoList.Count != 0)
                            return;

                        this.StackPanel_DataEmpty.Visibility = Visibility.Visible;
                    },
                        ListView_VideoList);
                });
            });
            // Files dropped on either the item list or the empty-state panel go through the same
            // handlers.
            this.JwButton_Select2.Click += JwButton_Select2_OnClick;
            this.MyItemsControl.Drop += this.MyItemsControl_Drop;
            this.MyItemsControl.DragEnter += this.MyItemsControl_DragEnter;
            this.MyStackPanel.Drop += this.MyItemsControl_Drop;
            this.MyStackPanel.DragEnter += this.MyItemsControl_DragEnter;

            this.JwTabControl_Video.SelectionChanged += JwTabControl_Video_OnSelectionChanged;
        }

        /// <summary>
        /// Tab 0 (remote videos) turns on the host popup's split line and every other tab turns it
        /// off. The control must be hosted in a JwWindowPopup for the cast to yield a window.
        /// </summary>
        private void JwTabControl_Video_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.JwTabControl_Video.SelectedIndex == 0)
            {
                var wnd = Window.GetWindow(this) as JwWindowPopup;
                wnd.ShowSplitLine = true;
            }
            else
            {
                var wnd = Window.GetWindow(this) as JwWindowPopup;
                wnd.ShowSplitLine = false;
            }
        }

        /// <summary>
        /// Drops pending load jobs from the queue.
        /// </summary>
        private void MiClear_Click(object sender, EventArgs e)
        {
            this._mTaskQueue.ClearTask();
        }

        /// <summary>
        /// Ids and sizes are appended, not replaced, so repeated calls add to earlier values. Sizes
        /// only constrain Filter when exactly two are present, the minimum first and then the
        /// maximum. Resetting the queue starts a fresh remote load with the new settings.
        /// </summary>
        public void SetAccounts(List<long> _accIds, bool? _isHorizontal, List<Size> sizes = null)
        {
            this._mHorizontal = _isHorizontal;
            this._mAccIds.AddRange(_accIds);
            if (sizes != null)
                this._mSizes.AddRange(sizes);
            this._mTaskQueue?.ResetTask();

            // False shows the height tip; true and null both show the width tip.
            if (this._mHorizontal is false)
                this.JwLabel_HightTips.Visibility = Visibility.Visible;
            else
                this.JwLabel_WitchTips.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Returns the chosen mp4 paths, or null when the dialog is cancelled or throws. The dialog
        /// opens in the last remembered folder when it still exists, and otherwise on the desktop.
        /// </summary>
        private List<string> SelectVideoFiles()
        {
            try
            {
                string initialDirectory = DataManager.Methods.GetOpenPathEvent(default);
                var openFileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(initialDirectory)
                        ? initialDirectory
                        : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect    = true,
                    Filter         = @"mp4 files (*.mp4)|*.mp4"
                };
                if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return default;

                return openFileDialog.FileNames.ToList();
            }
            catch (Exception e)
            {
                Log.m.Error("", e);
                return default;
            }
        }

        /// <summary>
        /// 加载最近记录
        /// </summary>
        private void LoadRecentVideos()
        {
            // Runs on a worker thread. A missing or empty recent file leaves the list unbound.
            ThreadPoolHelper.Work(() =>
            {
                if (!File.Exists(this._mRecentVideoListPath)) return;
                this._mRecentVideos.Clear();
                var array = File.ReadAllLines(this._mRecentVideoListPath);
                if (array is null || array.Length == 0) return;
                this._mRecentVideoList = new List<string>(array);
                foreach (var path in this._mRecentVideoList)
                {
                    if (this._mCancel)
                        return;

                    // Paths without a thumbnail, or whose thumbnail cannot be decoded, are
                    // skipped. The thumbnail's pixel size then stands in for the video's size.
                    var mp = FindThumbnailImagePath(path);
                    if (string.IsNullOrEmpty(mp))
                        continue;

                    BitmapImage bi = CreateBitmapImage(mp);
                    if (bi is null)
                        continue;
                    // The cap is checked before adding, so up to 51 items are kept. At 50 items
                    // one more is added, and the next pass sees 51 and stops.
                    if (this._mRecentVideos.Count > 50)
                        break;
                    var fileName = Path.GetFileNameWithoutExtension(path);
                    var info = new VideoSelectorItem
                    {
                        Image             = mp,
                        VideoFullFile     = path,
                        ThumbnailImagePath = mp,
                        Height            = bi.PixelHeight,
                        Width             = bi.PixelWidth,
                        VideoSignature    = MyMD5.GetFileMD5(path),
                        VideoName         = fileName
                    };
                    if (!this.Filter(info))
                        continue;

                    this._mRecentVideos.Add(info);
                }
                // The collection is bound only after loading, so adds made on the worker thread
                // happen before the UI observes it.
                InvokeHelper.BeginInvoke(() => { this.ListView_RecentVideoList.ItemsSource = this._mRecentVideos; },
                    ListView_RecentVideoList);
            });
        }

        /// <summary>
        /// 筛选视频符合横竖屏及大小要求
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool Filter(VideoSelectorItem info)
        {
            // A square video fails both orientation checks, so it passes only when _mHorizontal is
            // null.
            if (this._mHorizontal is true && info.Width <= info.Height)
                return false;

            if (this._mHorizontal is false && info.Height <= info.Width)
                return false;

            // With any count other than two sizes, only orientation is checked.
            if (this._mSizes == null || this._mSizes.Count != 2)
                return true;

            var size1 = this._mSizes[0];
            var size2 = this._mSizes[1];
            // Ratios are rounded to two decimals before comparing. With bounds 1280x720 and
            // 2560x1440, ratio1 is 1.78: a 1920x1080 video (1.78) inside both bounds passes, while
            // 1920x1200 (1.6) fails on ratio.
            double ratio1 = Math.Round(size1.Width / size1.Height, 2);
            double ratio2 = Math.Round(info.Width / (double)info.Height, 2);

            // ReSharper disable once LocalVariableHidesMember
            bool Satisfy() =>
                ratio1 == ratio2 && info.Width >= size1.Width && info.Height >= size1.Height &&
                info.Width <= size2.Width && info.Height <= size2.Height;

            return Satisfy();
        }

        #region 拖拽识别

        private void MyItemsControl_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; they show the link cursor, and anything else shows
            // none.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Link;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        private void MyItemsControl_Drop(object sender, DragEventArgs e)
        {
            // The dropped data is an array of file paths.
            var s = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (s == null || s.Length == 0)
                return;

            // Processing stops at the first path that is missing; a file whose MD5 is already
            // marked is passed over and the files after it are still added.
            for (var i = 0; i < s.Length; i++)
            {
                var str = s.GetValue(i).ToString();
                if (!File.Exists(str))
                    return;

                var fileInfo = FileManager.GetFileInfo(str);
                if (this._mSelectedDictionary.ContainsKey(fileInfo.MD5))
                    continue;

                // The extension check ignores case, so ".MP4" is accepted too.
                if (fileInfo.Extension.ToLower().Equals(".mp4"))
                    this.AddVideo(str);
            }
        }

        #endregion
        #endregion

        #region 添加视频

        /// <summary>
        /// The folder of the first chosen file is saved as the next starting folder. Each file then
        /// goes through AddVideo, and an exception stops the remaining files and is logged.
        /// </summary>
        private void JwButton_Select2_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                string initialDirectory = DataManager.Methods.GetOpenPathEvent(default);
                var openFileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(initialDirectory)
                        ? initialDirectory
                        : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect    = true,
                    Filter         = @"mp4 files (*.mp4)|*.mp4"
                };
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (openFileDialog.FileNames.Length != 0)
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(openFileDialog.FileNames[0]));
                    foreach (var path in openFileDialog.FileNames)
                    {
                        AddVideo(path);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.m.Error("SelectVideos", ex);
            }
        }

        private void AddVideo(string path)
        {
            // Files whose info cannot be read, or whose MD5 is already in the selected dictionary,
            // are ignored.
            var fileInfo = FileManager.GetFileInfo(path);
            if (fileInfo is null)
                return;

            if (this._mSelectedDictionary.ContainsKey(fileInfo.MD5))
                return;

            // The video is copied into the material folder under its MD5 plus extension, so
            // identical content from different paths maps to one copy. An existing copy is reused.
            var fileName = Path.Combine(Config.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Videos),
                fileInfo.MD5 + fileInfo.Extension);
            if (!File.Exists(fileName))
            {
                File.Copy(fileInfo.FilePath, fileName);
            }

            // Without a thumbnail the file is not added, though its copy stays in the material
            // folder. The thumbnail is saved as a new uniquely named jpg in the temp videos
            // folder.
            var thumbnail = MaterialHelper.GetThumbnail(fileName);
            if (thumbnail is null)
                return;

            var file = Path.Combine(Config.GetDownMaterialFilePath(@"Videos\temp"),
                Prilarix.Common.MyGuid.NewGuid() + ".jpg");
            MaterialHelper.SaveBitmap(thumbnail, file, ImageFormat.Jpeg);
            this._mSelectedDictionary[fileInfo.MD5] = fileInfo.MD5;

            // Looks the MD5 up in the first account's library to attach a remote Id when one
            // exists. Otherwise Id stays null.
            var returnArray = QuaveNor.Toutiao.Material.VideoList(this._mAccIds[0], new List<string> { fileInfo.MD5 });
            var rt = new VideoSelectorItem
            {
                Id            = returnArray.Datas.Length != 0 ? returnArray.Datas[0].Id : null,
                VideoFullFile = fileName,
                Image         = file,
                ThumbnailImagePath = file,
                Height        = MyConvert.ToInt(thumbnail.Height.ToString()),
                Width         = MyConvert.ToInt(thumbnail.Width.ToString()),
                VideoSignature= fileInfo.MD5,
                VideoName     = fileInfo.FileName,
                VideoUri      = fileName
            };
            this._mSelectedDictionary.Clear();
            this._mLocalMaterials.Add(rt);
            // The first real video makes the count 1, so the add-button placeholder is inserted
            // before it at index 0.
            if (this._mLocalMaterials.Count == 1)
                this._mLocalMaterials.Insert(0, new VideoSelectorItem { IsAddButton = true });
            this.MyItemsControl.ItemsSource = this._mLocalMaterials;
            SetTip();
        }

        /// <summary>
        /// A count of 1 means only the add-button placeholder is left, so the list is emptied. An
        /// empty list then shows the drop panel in place of the items.
        /// </summary>
        private void SetTip()
        {
            if (this._mLocalMaterials.Count == 1)
                this._mLocalMaterials.Clear();

            if (this._mLocalMaterials.Count == 0)
            {
                this.MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Takes the part of the full path before its last backslash and appends ".jpg". For
        /// example, C:\v\a.mp4 gives C:\v.jpg. If that file is absent, ".jpg" is replaced by a
        /// backslash and checked again. The result is an empty string when neither exists, and null
        /// when the video is missing or an error occurs.
        /// </summary>
        private string FindThumbnailImagePath(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return null;

                var fileName = new FileInfo(path).FullName;
                var thumbnailPath = fileName.Substring(0, fileName.LastIndexOf(@"\"));
                thumbnailPath += ".jpg";
                if (!File.Exists(thumbnailPath))
                {
                    thumbnailPath = thumbnailPath.Replace(".jpg", @"\");
                    if (!File.Exists(thumbnailPath))
                    {
                        return string.Empty;
                    }
                }
                return thumbnailPath;
            }
            catch (Exception e)
            {
                Log.m.Error("FindThumbnailImagePath", e);
                return null;
            }
        }

        /// <summary>
        /// The whole file is read into memory and decoded with the OnLoad cache during EndInit, so
        /// the stream can be disposed right away. Freezing lets an image built on a worker thread
        /// be used by the UI thread. Returns null for a missing or undecodable file.
        /// </summary>
        private BitmapImage CreateBitmapImage(string path)
        {
            try
            {
                if (!File.Exists(path))
                    return null;
                var bi = new BitmapImage();
                bi.BeginInit();
                bi.CacheOption = BitmapCacheOption.OnLoad;
                var buff = File.ReadAllBytes(path);
                using (var ms = new MemoryStream(buff))
                {
                    bi.StreamSource = ms;
                    bi.EndInit();
                    bi.Freeze();
                }
                return bi;
            }
            catch (Exception e)
            {
                Log.m.Error("FindThumbnailImagePath", e);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 移除选中的选中视频
        /// </summary>
        private void RemoveClick(object _, RoutedEventArgs __)
        {
            try
            {
                if (!(_ is JwButtonImage button))
                    return;
                if (!(button.Tag is VideoSelectorItem video))
                    return;
                this._mLocalMaterials.Remove(video);
                this._mSelectedDictionary.Remove(video.VideoSignature);
            }
            catch (Exception e)
            {
                Log.m.Error("RemoveClick", e);
            }
        }

        private void PlayAudio(object sender, RoutedEventArgs e)
        {
        }

        #region 选择素材

        /// <summary>
        /// 选择素材
        /// </summary>
        public Func<List<string>> SelectMaterialFiles { get; set; }

        /// <summary>
        /// Optional check run on each material file; returning false keeps the file out of the
        /// list.
        /// </summary>
        public Func<MFileInfo, bool> CheckMaterialFile { get; set; }

        /// <summary>
        /// Optional mapping from a material file to the image shown for it. Without it, the file's
        /// own path is used.
        /// </summary>
        public Func<MFileInfo, string> GetImagePath { get; set; }

        /// <summary>
        /// The first block matches JwButton_Select2_OnClick. The second block runs only when
        /// SelectMaterialFiles is set, and it uses that property only as a switch: it opens a
        /// second mp4 dialog through SelectVideoFiles and adds each chosen path as a material item.
        /// </summary>
        private void JwButton_Select_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                string initialDirectory = DataManager.Methods.GetOpenPathEvent(default);
                var openFileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(initialDirectory)
                        ? initialDirectory
                        : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect    = true,
                    Filter         = @"mp4 files (*.mp4)|*.mp4"
                };
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (openFileDialog.FileNames.Length != 0)
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(openFileDialog.FileNames[0]));
                    foreach (var path in openFileDialog.FileNames)
                    {
                        AddVideo(path);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.m.Error("SelectVideos", ex);
            }

            try
            {
                if (this.SelectMaterialFiles == null)
                    return;

                //加载选择列表
                var filePathS = this.SelectVideoFiles();
                if (filePathS is null || filePathS.Count == 0)
                    return;

                foreach (string filePath in filePathS)
                {
                    AddMaterial(filePath);
                }
            }
            catch (Exception exception)
            {
                Log.m.Error($"{nameof(this.JwButton_Select_OnClick)}", exception);
            }
        }

        /// <summary>
        /// 为列表添加素材
        /// </summary>
        /// <param name="a">素材文件路径</param>
        private void AddMaterial(string a)
        {
            // Missing files, files whose MD5 is already in the material dictionary, and files
            // rejected by CheckMaterialFile are dropped. Errors are logged, not thrown.
            try
            {
                if (!File.Exists(a))
                    return;

                var fileInfo = FileManager.GetFileInfo(a);
                if (this._mAddSelectMaterialDictionary.ContainsKey(fileInfo.MD5))
                    return;
                //素材过滤
                if (this.CheckMaterialFile != null)
                {
                    if (this.CheckMaterialFile.Invoke(fileInfo) is false)
                        return;
                }
                AddMaterial(fileInfo);
            }
            catch (Exception ex)
            {
                Log.m.Error("WindowMaterialSelect_OnDrop", ex);
            }
        }

        /// <summary>
        /// 添加素材至选择列表
        /// </summary>
        /// <param name="value">素材文件信息</param>
        private void AddMaterial(MFileInfo value)
        {
            try
            {
                // The MD5 is marked before the item is built, so a file stays marked even if
                // building the item fails.
                this._mAddSelectMaterialDictionary[value.MD5] = true;
                var info = new MSelectMaterialItem(new SelectMaterial());
                if (this.GetImagePath != null)
                {
                    info.ImagePath = this.GetImagePath.Invoke(value);
                }
                else
                {
                    info.ImagePath = value.FilePath;
                }

                // The maximum width and height are only set when the image loads. Otherwise they
                // keep their defaults.
                var bi = ImageHelper.LoadImageFile(info.ImagePath);
                if (bi != null)
                {
                    info.ImageMaxWidth  = bi.Width;
                    info.ImageMaxHeight = bi.Height;
                }
                info.MaterialExtension = value.Extension;
                info.MaterialMd5       = value.MD5;
                info.MaterialFile      = value.FilePath;
                info.MaterialName      = value.FileName;
                info.MaterialNameNoExtension = Path.GetFileNameWithoutExtension(value.FileName);
                this._mSelectMaterials.Add(info);
            }
            catch (Exception e)
            {
                Log.m.Error("AddMaterial", e);
            }
        }

        public Result<List<VideoSelectorItem>> Result { get; private set; }

        /// <summary>
        /// The popup's result is whatever GetValue yields for the current tab.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<VideoSelectorItem>> GetValue()
        {
            try
            {
                List<VideoSelectorItem> selects = new List<VideoSelectorItem>();
                // The branch follows the active tab: 2 is the recent list, 0 is the remote list
                // and 1 is the local list.
                if (this.JwTabControl_Video.SelectedIndex == 2)
                {
                    var video = this.ListView_RecentVideoList.SelectedItems;
                    if (video == null || video.Count == 0)
                    {
                        return this.Result.Fail("请选择视频！");
                    }
                    foreach (var item in video)
                    {
                        selects.Add((VideoSelectorItem)item);
                    }
                }
                else if (this.JwTabControl_Video.SelectedIndex == 0)
                {
                    var video = this.ListView_VideoList.SelectedItems;
                    if (video == null || video.Count == 0)
                    {
                        return this.Result.Fail("请选择视频！");
                    }
                    foreach (var item in video)
                    {
                        selects.Add((VideoSelectorItem)item);
                    }
                }
                else if (this.JwTabControl_Video.SelectedIndex == 1)
                {
                    // Local items are size-checked here instead of going through Filter. The first
                    // item is the add-button placeholder and is skipped.
                    if (this.MyItemsControl.Items.Count > 0)
                    {
                        bool isFirst = true;
                        string msg = "";
                        foreach (VideoSelectorItem video in this._mLocalMaterials)
                        {
                            if (isFirst)
                            {
                                isFirst = false;
                                continue;
                            }
                            bool isThan = false;
                            // Landscape needs width 1280–2560, height 720–1440 and a rounded ratio
                            // of 1.78; 1920x1080 passes. Portrait mirrors this with a ratio of
                            // 0.56, which 1080x1920 passes. The first failing video ends the check
                            // with its message.
                            if (this._mHorizontal.Value)
                            {
                                double suffix = Math.Round(video.Width / (double)video.Height, 2);
                                if (video.Width <= 2560 && video.Width >= 1280 && video.Height >= 720 && video.Height <= 1440)
                                {

                                    if (suffix != 1.78)
                                    {
                                        isThan = false;
                                        msg = "视频比例不为16:9！";
                                    }
                                    else
                                    {
                                        isThan = true;
                                    }
                                }
                                else
                                {
                                    msg = "视频大小不合适！";
                                }
                            }
                            else
                            {
                                double suffix = Math.Round(video.Width / (double)video.Height, 2);
                                if (video.Height <= 2560 && video.Height >= 1280 && video.Width >= 720 && video.Width <= 1440)
                                {
                                    if (suffix != 0.56)
                                    {
                                        isThan = false;
                                        msg = "视频比例不为9:16！";
                                    }
                                    else
                                    {
                                        isThan = true;
                                    }
                                }
                                else
                                {
                                    msg = "视频大小不合适！";
                                }
                            }
                            if (!isThan)
                            {
                                return this.Result.Fail("视频格式不正确." + msg);
                            }
                            selects.Add(video);
                        }
                    }
                }

                // An empty selection fails, including a local tab that holds no real videos.
                if (selects.Count == 0)
                {
                    return this.Result.Fail("请选择视频！");
                }

                //保存最近列表
                foreach (VideoSelectorItem item in selects)
                {
                    // Any item without a full file path fails the whole selection.
                    if (item == null || string.IsNullOrEmpty(item.VideoFullFile))
                    {
                        return this.Result.Fail("请选择视频！");
                    }

                    // Each path is lowercased and moved to the front, and the file is rewritten
                    // after every item. Selecting A then B leaves b before a at the top.
                    this._mRecentVideoList.Remove(item.VideoFullFile.ToLower());
                    this._mRecentVideoList.Insert(0, item.VideoFullFile.ToLower());
                    File.WriteAllLines(this._mRecentVideoListPath, this._mRecentVideoList);
                }

                return this.Result.Success(selects);
            }
            catch (Exception e)
            {
                Log.m.Error("GetValue", e);
                return this.Result.Fail("获取失败！");
            }
        }


        /// <summary>
        /// Stores the given list as a successful result without touching the tabs.
        /// </summary>
        public void SetValue(List<VideoSelectorItem> data)
        {
            this.Result.Success(data);
        }

        #endregion

        /// <summary>
        /// 移除选中的视频
        /// </summary>
        private void RemoveClick_(object _, RoutedEventArgs __)
        {
            try
            {
                if (!(_ is JwButtonImage button))
                    return;
                if (!(button.Tag is VideoSelectorItem video))
                    return;
                this._mSelectedDictionary.Remove(video.VideoSignature);
                this._mLocalMaterials.Remove(video);
                SetTip();
            }
            catch (Exception e)
            {
                Log.m.Error("RemoveClick", e);
            }
        }
    }
}
