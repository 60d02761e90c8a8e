/*
 * Implements a popup for picking videos from four sources: the selected accounts' remote lists,
 * thumbnail files in the local material folder, a recent-record file, and files added by dialog or
 * drag and drop. Each source fills its own collection, and every candidate passes ItemFilter,
 * which applies the orientation and exact sizes set by SetAccounts plus extra limits when typeInt
 * is 405 or 406. Account and material loading run through two LIFO task queues made in Init and
 * cleared when the host window closes, with UI updates sent through InvokeHelper. GetValue reads
 * the active tab's selection into Result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using static QuaveNor.Ellanix.Account;
using static QuaveNor.Ellanix.Cloud;
using Size = QuaveNor.Thumbnail.Size;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleVideoSelector : UserControlPopup, IResultFilter<List<VideoSelectorItem>>
    {
        /// <summary>
        /// Receives the account ids from every SetAccounts call; ids are appended and never
        /// removed, so repeated calls accumulate.
        /// </summary>
        private List<long> accs_Sizes = new List<long>();
        /// <summary>
        /// Exact width and height pairs an item must match in ItemFilter and in the tab 2 check of
        /// GetValue; when empty, every size passes. Like accs_Sizes it only grows.
        /// </summary>
        private List<Size> sizes = new List<Size>();
        private bool isFrameExtraction;
        /// <summary>
        /// Holds the matches that search_Resouce_TextChanged finds in structsOfWangpan; it is bound
        /// to ListView_VideoList only while that search box has text.
        /// </summary>
        private ObservableCollection<VideoSelectorItem> structsOfAccount = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Account-list items gathered by LoadVideosFromLocal after ItemFilter, and the unfiltered
        /// source that search_Resouce searches.
        /// </summary>
        private ObservableCollection<VideoSelectorItem> structsOfWangpan = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Material-folder items appended by ReloadVideoFromAccount on the UI thread; search_Load
        /// searches it and puts its matches in listPages.
        /// </summary>
        private ObservableCollectionHelper<VideoSelectorItem> listAll = new ObservableCollectionHelper<VideoSelectorItem>();
        private ObservableCollectionHelper<VideoSelectorItem> listPages = new ObservableCollectionHelper<VideoSelectorItem>();
        /// <summary>
        /// Replaced with the lines of the record file on each loadFromRecord run.
        /// </summary>
        private List<string> listLoadFiles = new List<string>();
        /// <summary>
        /// Text file read by loadFromRecord, one video path per line.
        /// </summary>
        private string filePath = AppConfig.GetRecentRecordPath(EForderType.Video);
        /// <summary>
        /// Recent-video items built by loadFromRecord and bound to ListView_RecentVideoList once
        /// the loop ends.
        /// </summary>
        private ObservableCollection<VideoSelectorItem> localData = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Used as a set of MD5 values for files on the drag-and-drop tab so the same content is
        /// not added twice; removing an item drops its entry so the file can be added again.
        /// </summary>
        private Dictionary<string, string> dicMd5 = new Dictionary<string, string>();
        /// <summary>
        /// Items of the drag-and-drop tab: once it holds a real item, index 0 is an IsAdd
        /// placeholder and the real items follow it.
        /// </summary>
        private ObservableCollection<VideoSelectorItem> myItemsSource = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Orientation rule for ItemFilter: null accepts any shape, true needs width greater than
        /// height, false needs height greater than width.
        /// </summary>
        private bool? isHorizontal;
        /// <summary>
        /// Starts at 101; only 405 and 406 change behaviour, adding a default size in SetAccounts
        /// and extra limits in ItemFilter and GetValue.
        /// </summary>
        private int typeInt = 101;
        /// <summary>
        /// Shared by both search boxes, so it holds the trimmed text of whichever box changed last.
        /// </summary>
        private string searchStr = string.Empty;
        /// <summary>
        /// Tried in this order by GetvideoByIamge, and the first existing match wins.
        /// </summary>
        private List<string> imageExtensionsWantToLoad = new List<string>() { ".video-thumb", ".jpg", ".png", ".jpeg" };
        private Prilarix.ExControl.Models.ExLIFOTaskQueue taskQueue = new Prilarix.ExControl.Models.ExLIFOTaskQueue();
        /// <summary>
        /// Checked before each record line in loadFromRecord; when true that loop returns without
        /// binding the list.
        /// </summary>
        private bool videoLoadCancel;
        /// <summary>
        /// Runs LoadVideosFromLocal as queued work.
        /// </summary>
        private Prilarix.ExControl.Models.ExLIFOTaskQueue loadThumbnailTaskQueue;
        /// <summary>
        /// Runs LoadMaterialVideos as queued work; SetAccounts calls ResetTask on it after changing
        /// the account selection.
        /// </summary>
        private Prilarix.ExControl.Models.ExLIFOTaskQueue loadVideoAllTaskQueue;

        public ModuleVideoSelector()
        {
            // Init wires handlers onto the named controls, so InitializeComponent must run first
            // to create them.
            this.InitializeComponent();
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTypeInt(int typeInt)
        {
            // Call this before SetAccounts: the default size for 405 or 406 is chosen there, while
            // ItemFilter and GetValue read typeInt on every check.
            this.typeInt = typeInt;
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="_isHorizontal">传null就是全部</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccounts(List<long> _accsIds, bool? _isHorizontal = null, List<Size> sizes = null)
        {
            isHorizontal = _isHorizontal;
            accs_Sizes.AddRange(_accsIds);
            // When sizes is null and typeInt is already 405 or 406, one 720 by 1280 size is added,
            // so ItemFilter then accepts only that exact size.
            if (sizes != null)
                this.sizes.AddRange(sizes);
            else if (typeInt == 405 || typeInt == 406)
                this.sizes.Add(new Size(720, 1280));

            // Offers every configured account in the combo box and pre-selects the ones whose Aid
            // appears in _accsIds.
            List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
            foreach (AccItem accItem in AppConfig.AccountList)
            {
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Key = accItem.Aid.ToString(),
                    Value = accItem.AName ?? "",
                    Tag = accItem
                };
                foreach (long _accsId in _accsIds)
                {
                    // Key holds the Aid as text and is parsed back to long here; an id in _accsIds
                    // with no matching account selects nothing.
                    if (_accsId == long.Parse(jwComboBoxItem.Key))
                        jwComboBoxItem.IsSelected = true;
                }
                jwComboBoxItems.Add(jwComboBoxItem);
            }
            this.selectAccount.ItemsSource = jwComboBoxItems;
            // The null-conditional call never skips here, because the constructor runs Init, which
            // creates the queue.
            loadVideoAllTaskQueue?.ResetTask();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFrameExtraction(bool isFrameExtraction = false)
        {
            this.isFrameExtraction = isFrameExtraction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            // Each queue is built with the method it runs as its work, and both receive a
            // TaskQueueState that ReloadVideoFromAccount polls for cancellation.
            loadThumbnailTaskQueue = new Prilarix.ExControl.Models.ExLIFOTaskQueue(new Action<TaskQueueState>(LoadVideosFromLocal));
            loadVideoAllTaskQueue = new Prilarix.ExControl.Models.ExLIFOTaskQueue(new Action<TaskQueueState>(LoadMaterialVideos));
            this.search_Resouce.TextChanged += new TextChangedEventHandler(search_Resouce_TextChanged);
            this.JwButton_Select2.Click += new RoutedEventHandler(JwButton_Select_Click);
            // Drops are accepted both on the item list and on the empty-state panel, so files can
            // be dropped whichever one is showing.
            this.MyItemsControl.Drop += new DragEventHandler(MyStackPanel_Drop);
            this.MyItemsControl.DragEnter += new DragEventHandler(MyStackPanel_DragEnter);
            this.MyStackPanel.Drop += new DragEventHandler(MyStackPanel_Drop);
            this.MyStackPanel.DragEnter += new DragEventHandler(MyStackPanel_DragEnter);
            this.JwComBox_SyncVideoOrderBy.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(JwComBox_SyncVideoOrderBy_SelectionChanged);
            this.selectAccount.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(SelectAccount_SelectionChanged);
            this.search_Load.TextChanged += new TextChangedEventHandler(search_Load_TextChanged);
            this.Loaded += ModuleVideoSelector_Loaded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwComBox_SyncVideoOrderBy_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changing the sort order runs the whole account query again instead of re-sorting the
            // list already loaded.
            LoadVideosFromLocal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModuleVideoSelector_Loaded(object sender, RoutedEventArgs e)
        {
            // If the control is not yet inside a window, no Closed handler is attached and the
            // queues are not cleared on close.
            Window window = Window.GetWindow(this);
            if (window != null)
                window.Closed += new EventHandler(Window_Closed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_Closed(object sender, EventArgs e)
        {
            // Clears pending work from both queues when the host window closes.
            this.loadThumbnailTaskQueue.ClearTask();
            this.loadVideoAllTaskQueue.ClearTask();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAccount_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Any change to the account selection reloads the account list for all selected
            // accounts.
            LoadVideosFromLocal(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void search_Load_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.listPages.Clear();
            // Splits the trimmed text on commas and keeps an item when its VideoName or its
            // VideoId text contains a term, using case-sensitive Contains. Example: "ab,12" keeps
            // an item named "xabx" and an item whose id is 3120. The loop walks from the end, so
            // matches appear in reverse list order.
            this.searchStr = this.search_Load.Text.Trim();
            if (!string.IsNullOrEmpty(this.searchStr))
            {
                foreach (string str in this.searchStr.Split(new char[1] { ',' }))
                {
                    for (int index = this.listAll.Count - 1; index >= 0; --index)
                    {
                        if (this.listAll[index].VideoName.Contains(str) || this.listAll[index].VideoId.ToString().Contains(str))
                            this.listPages.Add(this.listAll[index]);
                    }
                }
                this.ListView_VideoItems.ItemsSource = listPages;
            }
            else
                this.ListView_VideoItems.ItemsSource = listAll;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void search_Resouce_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Does the same filtering as search_Load_TextChanged, but over structsOfWangpan.
            // LoadVideosFromLocal also calls it with null arguments, which works because neither
            // argument is read.
            this.structsOfAccount.Clear();
            this.searchStr = this.search_Resouce.Text.Trim();
            if (!string.IsNullOrEmpty(this.searchStr))
            {
                foreach (string str in this.searchStr.Split(new char[1] { ',' }))
                {
                    for (int index = this.structsOfWangpan.Count - 1; index >= 0; --index)
                    {
                        if (this.structsOfWangpan[index].VideoName.Contains(str) || this.structsOfWangpan[index].VideoId.ToString().Contains(str))
                            this.structsOfAccount.Add(this.structsOfWangpan[index]);
                    }
                }
                this.ListView_VideoList.ItemsSource = structsOfAccount;
            }
            else
                this.ListView_VideoList.ItemsSource = structsOfWangpan;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Slot 0 of the stored open paths sets the dialog's start folder; the Desktop is
                // used when that folder no longer exists.
                string openPath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetOpenPathEvent(0);
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory = Directory.Exists(openPath) ? openPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = LanguageHelper.Language["page_ImageSelector_JwFileChoice_OpenFileDiadlog_Filter"]
                };
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Stores the folder of the first chosen file as the next start folder.
                    if (openFileDialog1.FileNames.Length != 0)
                        Prilarix.Data.V3.Ellanix.DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(openFileDialog1.FileNames[0]), 0);
                    // Only the dialog filter limits file types here; AddVideoToMyControl skips
                    // content already added, by MD5.
                    foreach (string fileName in openFileDialog1.FileNames)
                        AddVideoToMyControl(fileName);
                }
            }
            catch (Exception ex)
            {
                ApplicationModel.ModelLocator.logger.Error(LanguageHelper.Language["common_AddVideo_Error"], ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButtonSubstract_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The remove button carries its item in Tag; a missing or wrong Tag makes the
                // click do nothing.
                JwButtonImage jwButtonImage = sender as JwButtonImage;
                if (jwButtonImage == null)
                    return;
                VideoSelectorItem tag = jwButtonImage.Tag as VideoSelectorItem;
                if (tag == null)
                    return;
                string removedName;
                // Drops the cached name keyed by the URI text and frees the MD5 so the same file
                // can be added again.
                VideoCache.m_VideoInfoCacheDic.TryRemove((string)tag.VideoUri, out removedName);
                this.dicMd5.Remove(tag.Md5);
                this.myItemsSource.Remove(tag);
                // Removing the last real item leaves only the placeholder, which
                // StackPanelVisibility then clears.
                StackPanelVisibility();
            }
            catch (Exception ex)
            {
                ApplicationModel.ModelLocator.logger.Error(LanguageHelper.Language["common_Remove_Video_Error"], ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyStackPanel_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Only file drops get the Link effect; any other data is refused.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
                e.Effects = DragDropEffects.Link;
            else
                e.Effects = DragDropEffects.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyStackPanel_Drop(object sender, System.Windows.DragEventArgs e)
        {
            // The FileDrop payload is taken as an array of paths; an empty or absent payload does
            // nothing.
            Array data = (Array)e.Data.GetData(System.Windows.DataFormats.FileDrop);
            if (data == null || data.Length == 0)
                return;
            for (int index = 0; index < data.Length; ++index)
            {
                string str = data.GetValue(index).ToString();
                // Processing of dropped files stops at the first path that does not exist; a file
                // whose MD5 is already present is passed over.
                if (!File.Exists(str))
                    break;
                var fileInfo = GetFileInfo(str);
                if (this.dicMd5.ContainsKey(fileInfo.MD5))
                    continue;
                // Only files whose extension is ".mp4", in any letter case, are added from a drop.
                if (fileInfo.Extension.ToLower().Equals(".mp4"))
                    AddVideoToMyControl(str);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButtonEditor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage jwButtonImage = sender as JwButtonImage;
                if (jwButtonImage == null)
                    return;
                VideoSelectorItem tag = jwButtonImage.Tag as VideoSelectorItem;
                if (tag == null)
                    return;
                // The rename dialog hides its URL checkbox and is seeded with the current name
                // without its extension.
                ModuleName moduleSetValue = new ModuleName();
                moduleSetValue.JwCheckBox_url.Visibility = Visibility.Collapsed;
                moduleSetValue.SetTipName(LanguageHelper.Language["page_image_DialogModuleSetValue_TipName_Edit"], 50, false);
                moduleSetValue.SetValue(tag.VideoNameWithoutExtension);
                if (ShellWindow.PopupShowDialog(LanguageHelper.Language["page_image_JwButtonEdit_Title"], moduleSetValue, Window.GetWindow(this))) {
                   // The entered name gets the item's Extension back, and the cache entry keyed by
                   // the URI text is overwritten with the new full name.
                   tag.VideoName = moduleSetValue.GetValue().Data+ "." + tag.Extension;
                    VideoCache.m_VideoInfoCacheDic[(string)tag.VideoUri] = tag.VideoName;
                }
            }
            catch (Exception ex)
            {
                ApplicationModel.ModelLocator.logger.Error(LanguageHelper.Language["common_Edit_Video_Error"], ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVideoToMyControl(string filepath)
        {
            // Returns early for a file GetFileInfo cannot describe or whose MD5 is already in
            // dicMd5.
            var fileInfo = GetFileInfo(filepath);
            if (fileInfo == null || this.dicMd5.ContainsKey(fileInfo.MD5))
                return;
            // Copies the file into the user material folder under its MD5 plus extension, so
            // identical content maps to one file name and an existing copy is reused.
            string path = System.IO.Path.Combine(QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.Feed_Baidu, EForderType.Video), fileInfo.MD5 + fileInfo.Extension);
            if (!File.Exists(path))
                File.Copy(fileInfo.FilePath, path);
            // When no thumbnail can be made, the method returns before recording the MD5, so no
            // item is added, though the copied file stays.
            using (Bitmap thumbnail = MaterialHelper.GetThumbnail(path))
            {
                if (thumbnail == null)
                    return;
                // Each thumbnail is saved as a JPEG under a new GUID name, so repeated adds never
                // overwrite one another.
                string str = System.IO.Path.Combine(QuaveNor.Config.GetDownMaterialFilePath(LanguageHelper.Language["page_ImageSelector_JwGallery_Thumbnail_DownloadPath"]), MyGuid.NewGuid() + LanguageHelper.Language["page_ImageSelector_JwGallery_Thumbnail_DownloadPathExtension"]);
                MaterialHelper.SaveBitmap(thumbnail, str, ImageFormat.Jpeg);
                this.dicMd5[fileInfo.MD5] = fileInfo.MD5;
                VideoSelectorItem videoSelectorItem = new VideoSelectorItem()
                {
                    VideoUri = (MyUriEx)path,
                    Image = str,
                    ThumbnailImagePath = str,
                    Height = MyConvert.ToInt(thumbnail.Height.ToString(LanguageHelper.Language["CultrureInfo"]), 0),
                    Width = MyConvert.ToInt(thumbnail.Width.ToString(LanguageHelper.Language["CultrureInfo"]), 0),
                    Md5 = fileInfo.MD5,
                    VideoName = fileInfo.FileName
                };
                this.myItemsSource.Add(videoSelectorItem);
                // When the first real item goes in, the IsAdd placeholder is put in front of it.
                // Example: Count becomes 1 after the Add, the Insert makes it 2, and later adds
                // only append.
                if (this.myItemsSource.Count == 1)
                    this.myItemsSource.Insert(0, new VideoSelectorItem()
                    {
                        IsAdd = true
                    });
                // Binds the list again and updates the empty-state panel after every add.
                this.MyItemsControl.ItemsSource = myItemsSource;
                StackPanelVisibility();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetvideoByIamge(string fileName)
        {
            try
            {
                // Returns null when the file is missing or an error occurs, an empty string when
                // no companion file exists, and otherwise the first existing companion path.
                if (!File.Exists(fileName))
                    return null;
                string fullName = new FileInfo(fileName).FullName;
                // Cuts the path at its last '.'; a path with no dot makes Substring throw, which
                // the catch turns into a logged null.
                string str1 = fullName.Substring(0, fullName.LastIndexOf("."));
                foreach (string str2 in this.imageExtensionsWantToLoad)
                {
                    // Each extension in imageExtensionsWantToLoad is joined to the cut path by a
                    // '.' and tested in list order.
                    if (File.Exists(str1 + "." + str2))
                        return str1 + "." + str2;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                ApplicationModel.ModelLocator.logger.Error(LanguageHelper.Language["common_GetLoadThumbnailImage_Error"], ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StackPanelVisibility()
        {
            // A count of 1 can only be the placeholder left after removals, so it is cleared.
            // Example: with the placeholder and one video, removing the video leaves 1, the clear
            // makes it 0, and MyStackPanel becomes visible.
            if (this.myItemsSource.Count == 1)
                this.myItemsSource.Clear();
            if (this.myItemsSource.Count == 0)
                this.MyStackPanel.Visibility = Visibility.Visible;
            else
                this.MyStackPanel.Visibility = Visibility.Collapsed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadMaterialVideos(TaskQueueState taskQueueState)
        {
            // Runs the scan on the thread pool so the queue's caller is not blocked; the queue
            // state goes along so the scan can stop early.
            ThreadPoolHelper.Work(new Action(() => ReloadVideoFromAccount(taskQueueState)), "LoadMaterialVideos");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadVideoFromAccount(TaskQueueState TaskQueueState)
        {
            // Returns at once, with no UI change, when the material folder does not exist.
            string path = QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.Feed_Baidu, EForderType.Video);
            if (!Directory.Exists(path))
                return;
            // Binds listAll before scanning so items appear as they arrive, which also replaces
            // any search view from search_Load.
            Prilarix.Control.InvokeHelper.BeginInvoke((DispatcherObject)this.ListView_VideoItems,new Action(delegate ()
            {
                this.ListView_VideoItems.ItemsSource = this.listAll;
            }), "");
            // Only ".video-thumb" files are scanned, and each one becomes the item's VideoUri.
            string[] files = Directory.GetFiles(path, "*.video-thumb");
            if (files == null || files.Length == 0)
                return;
            bool exist = false;
            foreach (string item_p in files)
            {
                // Checked once per file, so a cancel stops the scan before the next file and skips
                // the final visibility update.
                if (TaskQueueState.TaskCancel)
                    return;
                string videoPath = GetvideoByIamge(item_p);
                // When no companion image is found, a PNG is made from the thumb file next to it
                // under the same base name and used as the thumbnail path.
                if (string.IsNullOrEmpty(videoPath))
                {
                    using (Bitmap thumbnail = MaterialHelper.GetThumbnail(item_p))
                        MaterialHelper.SaveBitmap(thumbnail, videoPath = System.IO.Path.Combine(path, System.IO.Path.GetFileNameWithoutExtension(item_p) + ".png"), ImageFormat.Png);
                }
                if (!string.IsNullOrEmpty(videoPath))
                {
                    // Item dimensions come from the image on disk, and the name is the image's
                    // file name without its extension.
                    Size imageSize = MaterialHelper.GetImageSize(videoPath);
                    string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(videoPath);
                    VideoSelectorItem _v = new VideoSelectorItem()
                    {
                        VideoUri = (MyUriEx)item_p,
                        ThumbnailImagePath = videoPath,
                        Height = imageSize.Height,
                        Width = imageSize.Width,
                        VideoName = fileNameWithoutExtension
                    };
                    // Only items that pass ItemFilter are shown, and any one of them hides the
                    // empty-state panel.
                    if(ItemFilter(_v))
                    {
                        exist = true;
                        _v.Image = _v.ThumbnailImagePath;
                        // Each add is posted to the UI thread, because listAll is bound to the
                        // list view.
                        Prilarix.Control.InvokeHelper.BeginInvoke(ListView_VideoItems, new Action(() => this.listAll.Add(_v)), "");
                    }
                }
            }
            // This update is skipped when the folder is missing, holds no thumb files, or the scan
            // is cancelled.
            Prilarix.Control.InvokeHelper.BeginInvoke(ListView_VideoItems, new Action(delegate ()
            {
                this.StackPanel_MederliaDatasEmpty.Visibility = exist ? Visibility.Collapsed : Visibility.Visible;
            }), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRecentVideos()
        {
            // Runs loadFromRecord on the thread pool.
            ThreadPoolHelper.Work(new Action(loadFromRecord), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ItemFilter(VideoSelectorItem videoItem)
        {
            bool IsHor = false;

            // Example: with isHorizontal true, 1280 by 720 passes and 720 by 1280 fails; a square
            // 720 by 720 fails whenever isHorizontal has a value.
            if (isHorizontal.HasValue)
            {
                if (isHorizontal.Value)
                {
                    if (videoItem.Width > videoItem.Height)
                        IsHor = true;
                }
                else
                {
                    if (videoItem.Height > videoItem.Width)
                        IsHor = true;
                }
            }
            else
                IsHor = true;

            //sizes
            bool SizeAllow = false;

            // The item must equal one listed size exactly in both width and height; any break
            // before SizeAllow is set leaves it false and rejects the item.
            if (sizes != null && sizes.Count > 0)
            {
                SizeAllow = false;
                foreach (Size size in sizes)
                {
                    if (videoItem.Width == size.Width && videoItem.Height == size.Height)
                    {
                        // For 405 and 406 a size match alone is not enough, and the item must also
                        // meet the limits below.
                        if (typeInt == 405 || typeInt == 406)
                        {
                            // Items whose URI contains this marker text are checked against their
                            // own Duration and Capacity fields: Duration must be from 3 to 5
                            // inclusive and Capacity at most 20.
                            if (videoItem.VideoUri.Uri.Contains("百度激励视频"))
                            { 
                                if (videoItem.Duration < 3)
                                {
                                    break;
                                }
                                if (videoItem.Duration > 5)
                                {
                                    break;
                                }
                                if (videoItem.Capacity > 20)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                // For other items the values are read from the file through
                                // MaterialHelper.GetDetailsOf at indices 27 and 1, and any break
                                // rejects the item.
                                List<string> videoDetail = new List<string>();
                                videoDetail.Add(MaterialHelper.GetDetailsOf(videoItem.VideoUri.Uri, 27));
                                videoDetail.Add(MaterialHelper.GetDetailsOf(videoItem.VideoUri.Uri, 1));
                                string[] Duration = videoDetail[0].Split(':');
                                if (Duration[0] + Duration[1] != "00:00")
                                {
                                    break;
                                }
                                else
                                {
                                    if (System.Convert.ToInt32(Duration[2]) < 3)
                                    {
                                        break;
                                    }
                                    if (System.Convert.ToInt32(Duration[2]) > 5)
                                    {
                                        break;
                                    }
                                }
                                // Takes the text before the last "M" of the second detail as a
                                // number; a value without "M" makes Substring throw, and
                                // ItemFilter does not catch it.
                                if (System.Convert.ToDouble(videoDetail[1].Substring(0, videoDetail[1].LastIndexOf("M"))) > 20)
                                {
                                    break;
                                }
                            }
                        }
                        SizeAllow = true;
                        break;
                    }
                }
            }
            else
                SizeAllow = true;
             
            // The item must pass both the orientation rule and the size rule.
            return IsHor && SizeAllow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadVideosFromLocal(TaskQueueState TaskQueueState = null)
        {
            // Without a sort selection nothing is loaded and the current list stays as it is.
            JwComboBoxItem orderByVideo= JwComBox_SyncVideoOrderBy.GetSelectedItems().FirstOrDefault();
            if (orderByVideo == null) return;
             
            this.structsOfWangpan.Clear();
            // Shows the loading panel and hides the empty panel while the accounts are queried.
            InvokeHelper.Invoke(new Action(delegate
            {
                this.StackPanel_SyncGenerating.Visibility = Visibility.Visible;
                this.StackPanel_SyncDataEmpty.Visibility = Visibility.Collapsed;
            }));
            // Queries each selected account in turn; an account whose call fails or returns no
            // data adds nothing.
            foreach (long acc_id in this.selectAccount.GetSelectedKeys<long>())
            {
                var source = QuaveNor.Baidu.Feed.Video.VideoList(acc_id, QuaveNor.Feed.Baidu.EGetMaterialColumnType.vid, null);
                if (source.Status == EStatus.Success && source.Datas != null)
                {
                    foreach (var obj in source.Datas)
                    {
                        VideoSelectorItem _v = new VideoSelectorItem()
                        {
                            VideoId = obj.VideoId,
                            VideoUri = new MyUriEx(Prilarix.Common.EPlatform.Feed_Baidu, acc_id, obj.Url),
                            ThumbnailImagePath = obj.ThumbnailImagePath,
                            Height = obj.Height,
                            Md5 = obj.Md5,
                            VideoName = obj.Name,
                            Width = obj.Width,
                            Image = obj.ThumbnailImagePath,
                            Duration = obj.Duration,
                            Capacity = obj.Capacity.ToDouble(),
                            ModTime = obj.ModTime
                        };
                        if (ItemFilter(_v))
                            this.structsOfWangpan.Add(_v);
                    }
                }
            }
            InvokeHelper.Invoke(new Action(delegate
            {
                // "time_desc" and "time_asc" bind a sorted query over structsOfWangpan by ModTime;
                // any other key binds the collection in load order.
                if(orderByVideo.Key == "time_desc")
                    this.ListView_VideoList.ItemsSource = structsOfWangpan.OrderByDescending(a=>a.ModTime);
                else if(orderByVideo.Key == "time_asc")
                    this.ListView_VideoList.ItemsSource = structsOfWangpan.OrderBy(a => a.ModTime);
                else
                    this.ListView_VideoList.ItemsSource = this.structsOfWangpan;
                this.StackPanel_SyncGenerating.Visibility = Visibility.Collapsed;
                // The empty panel shows only when no item from any selected account passed
                // ItemFilter.
                this.StackPanel_SyncDataEmpty.Visibility = this.structsOfWangpan.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            }));
            // When a search string is set, the search filter runs again over the fresh results.
            if (string.IsNullOrEmpty(this.searchStr))
                return;
            this.search_Resouce_TextChanged(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
           // The popup's result is whatever GetValue builds from the current tab.
           return this.GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadFromRecord()
        {
            // A missing or empty record file leaves localData unchanged and binds nothing.
            if (!File.Exists(filePath))
                return;
            localData.Clear();
            string[] strArray = File.ReadAllLines(filePath);
            if (strArray == null || strArray.Length == 0)
                return;
            listLoadFiles = new List<string>(strArray);
            foreach (string videoPath in listLoadFiles)
            {
                if (this.videoLoadCancel)
                    return;
                // A record line is used only when a companion thumbnail exists and VideoCache can
                // load it.
                string thumbnail = GetvideoByIamge(videoPath);
                if (!string.IsNullOrEmpty(thumbnail))
                {
                    BitmapImage image=VideoCache.GetThumbnail(thumbnail); 
                    if (image != null)
                    {
                        // Checked before each add, so at most 51 items are kept: when the count
                        // reaches 51 the loop stops.
                        if (this.localData.Count > 50)
                            break;
                        string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(videoPath);
                        VideoSelectorItem _v = new VideoSelectorItem()
                        {
                            Image = thumbnail,
                            VideoUri = (MyUriEx)videoPath,
                            ThumbnailImagePath = thumbnail,
                            Height = image.PixelHeight,
                            Width = image.PixelWidth,
                            Md5 = MyMD5.GetFileMD5(videoPath),
                            VideoName = fileNameWithoutExtension
                        };
                        if (ItemFilter(_v))
                            localData.Add(_v);
                    }
                }
            }
            // The list is bound on the UI thread only after the loop completes.
            InvokeHelper.BeginInvoke(new Action(delegate ()
            {
                ListView_RecentVideoList.ItemsSource = localData;
            }), ListView_RecentVideoList);
        }

      
        /// <summary>
        /// One Result instance serves every call, and GetValue and SetValue return or fill it.
        /// </summary>
        public Result<List<VideoSelectorItem>> Result { get; private set; }= new Result<List<VideoSelectorItem>>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<VideoSelectorItem>> GetValue()
        {
            try
            {
                List<VideoSelectorItem> videoSelectorItemList = new List<VideoSelectorItem>();
                // Tab 3 is the recent list, 0 the account list, 1 the material list, and 2 the
                // drag-and-drop list.
                if (this.JwTabControl_Video.SelectedIndex == 3)
                {
                    System.Collections.IList selectedItems = this.ListView_RecentVideoList.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return this.Result.Fail(LanguageHelper.Language["page_ImageSelector_JwDialog_Info_NotSelectMaterial"]);
                    foreach (VideoSelectorItem recentVideo in selectedItems)
                        videoSelectorItemList.Add(recentVideo);
                }
                else if (this.JwTabControl_Video.SelectedIndex == 0)
                {
                    System.Collections.IList selectedItems = this.ListView_VideoList.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return this.Result.Fail(LanguageHelper.Language["page_ImageSelector_JwDialog_Info_NotSelectMaterial"]);
                    foreach (VideoSelectorItem account in selectedItems)
                        videoSelectorItemList.Add(account);
                }
                else if (this.JwTabControl_Video.SelectedIndex == 1)
                {
                    System.Collections.IList selectedItems = this.ListView_VideoItems.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return this.Result.Fail(LanguageHelper.Language["page_ImageSelector_JwDialog_Info_NotSelectMaterial"]);
                    foreach (VideoSelectorItem videoMedelia in selectedItems)
                        videoSelectorItemList.Add(videoMedelia);
                }
                else if (this.JwTabControl_Video.SelectedIndex == 2 && this.MyItemsControl.Items.Count > 0)
                {
                    // Skips the first entry, which is the IsAdd placeholder, so only real items
                    // are checked and returned.
                    bool flag = true;
                    foreach (VideoSelectorItem myItem in MyItemsControl.Items)
                    {
                        if (flag)
                            flag = false;
                        else
                        {
                            if (this.sizes != null && this.sizes.Count > 0)
                            {
                                bool SizeAllow = false;
                                foreach (Size size in this.sizes)
                                {
                                    if (myItem.Width == size.Width && myItem.Height == size.Height)
                                    {
                                        SizeAllow = true;
                                        break;
                                    }
                                }
                                // The failure message quotes only the first allowed size, even
                                // when several are configured.
                                if (!SizeAllow)
                                    return this.Result.Fail(LanguageHelper.Language["page_ImageSelector_JwDialog_Info_MaterialMustEqual"] + this.sizes[0].Width.ToString() + LanguageHelper.Language["common_Cross"] + this.sizes[0].Height.ToString() + LanguageHelper.Language["common_Pixel"]);
                                // For 405 and 406 the same GetDetailsOf values that ItemFilter
                                // reads are checked again, and the first item that fails ends the
                                // whole call.
                                if (typeInt == 405 || typeInt == 406)
                                {
                                    List<string> videoDetail = new List<string>();
                                    videoDetail.Add(MaterialHelper.GetDetailsOf(myItem.VideoUri.Uri, 27));
                                    videoDetail.Add(MaterialHelper.GetDetailsOf(myItem.VideoUri.Uri, 1));
                                    string[] Duration = videoDetail[0].Split(':');
                                    if (Duration[0] + Duration[1] != "00:00" || System.Convert.ToInt32(Duration[2]) < 3 || System.Convert.ToInt32(Duration[2]) > 5)
                                        return this.Result.Fail(LanguageHelper.Language["page_Shuangmei_MaterialTime"]);
                                    if (System.Convert.ToDouble(videoDetail[1].Substring(0, videoDetail[1].LastIndexOf("M"))) > 20)
                                        return this.Result.Fail(LanguageHelper.Language["page_Shuangmei_MaterialCapacity"]);
                                }
                            }
                            videoSelectorItemList.Add(myItem);
                        }
                    }
                }
                // An empty selection, or a null entry in it, returns the same not-selected
                // failure.
                if (videoSelectorItemList.Count == 0)
                    return this.Result.Fail(LanguageHelper.Language["page_ImageSelector_JwDialog_Info_NotSelectMaterial"]);
                foreach (VideoSelectorItem videoSelectorItem in videoSelectorItemList)
                {
                    if (videoSelectorItem == null)
                        return this.Result.Fail(LanguageHelper.Language["page_ImageSelector_JwDialog_Info_NotSelectMaterial"]);
                }
                return this.Result.Success(videoSelectorItemList);
            }
            catch (Exception ex)
            {
                // Any exception is logged and returned as a failure instead of being thrown to the
                // caller.
                ApplicationModel.ModelLocator.logger.Error(LanguageHelper.Language["common_GetVideoPath_Error"], ex);
                return this.Result.Fail(LanguageHelper.Language["resultFilter_image_fail"]);
            }
        }

       [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(List<VideoSelectorItem> data)
        {
            // Passes the given list to Result.Success without checking it and without changing any
            // list shown.
            this.Result.Success(data);
        }
    }

}
