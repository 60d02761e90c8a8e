/*
 * Lets the user pick images from several tabs and returns the chosen items: images fetched per
 * account through the FilterImagesByAccountAndSize delegate, files in the platform's RecentUpload
 * folder, paths remembered in ComPath.ini, video covers from GetVideoConvers, and files added by
 * dialog or drag-and-drop. Each tab's loader runs through its own ExLIFOTaskQueue, checks
 * TaskCancel between steps, and hands results to the UI thread, where they go into the
 * ObservableCollection bound to that tab's list. Allowed pixel sizes reach _sizes only through
 * SetAccounts, and the size filters match nothing while it is empty. GetValue reads the current
 * tab's selection and moves the chosen paths to the front of ComPath.ini.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl.Models;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;

using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.ExControl.Controls.ExSelector
{

    /// <summary>
    /// 资源库（包含图库、视频下来的封面、视频链接中的封面）
    /// </summary>
    public partial class ImageSelector : ExUserControlPopup, IExResultFilter<List<ExImageSelectorItem>>
    {
        #region 变量参数

        /// <summary>
        /// One logger shared by every instance; each handler catches its own exceptions and logs
        /// them here instead of letting them reach the dispatcher.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(ImageSelector));

        /// <summary>
        /// Account ids passed to the image and cover delegates. SetAccounts appends and then
        /// deduplicates, so ids from earlier calls stay; the account combo builds its own list and
        /// does not change this one.
        /// </summary>
        List<long> _accountIds = new List<long>();

        /// <summary>
        /// Supplied by the host. It receives account ids, allowed sizes, Bytes and the task state,
        /// which is null when called from the account combo. An unset delegate yields null, which
        /// the callers treat as an empty result.
        /// </summary>
        public Func<List<long>, List<System.Windows.Size>, int, TaskQueueState, List<ExImageSelectorItem>> FilterImagesByAccountAndSize;

        /// <summary>
        /// Supplied by the host and called with the account ids, the id stored by SetCoverContent
        /// and the allowed sizes.
        /// </summary>
        public Func<List<long>, long, List<System.Windows.Size>, List<ExImageSelectorItem>> GetVideoConvers;

        /// <summary>
        /// Called with the platform cast to int; the returned names replace MD5 file names as
        /// display names in the RecentUpload folder scan.
        /// </summary>
        public Func<int, TaskQueueState, List<MaterialName>> GetMaterialNameByPlat;


        /// <summary>
        /// Acceptance test for every remembered path and for each GIF in the folder scan. Both
        /// callers compare the result with true, so when the delegate is unset no remembered image
        /// and no folder GIF is shown.
        /// </summary>
        public Func<ExImageSelectorItem, List<System.Windows.Size>, bool> IsImageCanShow;

        /// <summary>
        /// Allowed pixel sizes, matched exactly against width and height. Filled only by
        /// SetAccounts, which appends, so repeated calls can add duplicates; these do not change
        /// any match.
        /// </summary>
        readonly List<System.Windows.Size> _sizes = new List<System.Windows.Size>();
        /// <summary>
        /// Passed unchanged as the int argument of FilterImagesByAccountAndSize; SetBytes replaces
        /// the default of 100.
        /// </summary>
        int Bytes = 100;

        /// <summary>
        /// Shared by both search boxes, so the box typed in last sets it; loaders re-run the
        /// account-tab search while it is non-empty.
        /// </summary>
        string searchText = string.Empty;
        /// <summary>
        /// Source of the cover list; BeginGetVideoConver only appends to it.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _listsourceByAnzu = new ObservableCollection<ExImageSelectorItem>();
        ObservableCollection<ExImageSelectorItem> _fileItemAll = new ObservableCollection<ExImageSelectorItem>();
        /// <summary>
        /// Full result of the account tab; cleared on a tab switch and on each account change.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _listsourceByFileItemSearch = new ObservableCollection<ExImageSelectorItem>();
        /// <summary>
        /// Subset of the account-tab images shown while search text is present; it is rebuilt from
        /// scratch on every keystroke.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _fileItemSearch = new ObservableCollection<ExImageSelectorItem>();
        /// <summary>
        /// Full result of the RecentUpload folder scan; cleared on every tab switch.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _datasourceByAnzu = new ObservableCollection<ExImageSelectorItem>();
        /// <summary>
        /// Subset of the folder images shown while the folder search box holds text.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _anzusfilter = new ObservableCollection<ExImageSelectorItem>();


        /// <summary>
        /// Remembered image paths with the most recent first. BeginGetLocalUploadImage fills it, or
        /// GetValue reads the ini lazily, and GetValue reorders it and writes it back.
        /// </summary>
        List<string> _tempCacheImage = new List<string>();


        /// <summary>
        /// 常用路径信息
        /// </summary>
        string _strComPathIni = "";

        /// <summary>
        /// Source of the remembered-path list; cleared on every tab switch before the loader
        /// refills it.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _listDB = new ObservableCollection<ExImageSelectorItem>();

        /// <summary>
        /// 是否为单选上传
        /// </summary>
        bool _isSingleUploadMode = false;

        /// <summary>
        /// MD5 keys of images already added to the upload tab, used to skip repeats. The dialog
        /// clears it, and removing an item drops its key.
        /// </summary>
        Dictionary<string, string> _currentImage = new Dictionary<string, string>();

        /// <summary>
        /// Items shown on the upload tab. In multi mode index 0 holds an IsAdd placeholder inserted
        /// with the first real item, so real items start at index 1.
        /// </summary>
        ObservableCollection<ExImageSelectorItem> _miniPmemorys = new ObservableCollection<ExImageSelectorItem>();

        /// <summary>
        /// 账户列表
        /// </summary>
        List<AccItem> _accounts = new List<AccItem>();

        private Prilarix.Common.EPlatform _platform;
        /// <summary>
        /// One queue per loader. A tab switch calls ResetTask on three of them, SetAccounts calls
        /// CancelTask on all four, and closing the window calls ClearTask on all four.
        /// </summary>
        ExLIFOTaskQueue taskGetRecentImage;
        ExLIFOTaskQueue taskGetAnzuImage;
        ExLIFOTaskQueue taskGetNoCloudImage;
        ExLIFOTaskQueue taskGetVideoConver;

        #endregion





        /// <summary>
        /// 构造
        /// </summary>
        public ImageSelector(Prilarix.Common.EPlatform aPlat, List<AccItem> aAccs) : base()
        {
            // Must come first, because BindTask hooks events on named XAML elements that exist
            // only after InitializeComponent.
            InitializeComponent();

            _platform = aPlat;
            _accounts = aAccs;
            // Plain-text list of remembered image paths, one per line, stored inside the same
            // RecentUpload folder that SetItemSource copies into.
            _strComPathIni = QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)aPlat, QuaveNor.EForderType.RecentUpload) + "\\ComPath.ini";
            // The queues are created here, so they exist before any public setter such as
            // SetAccounts calls CancelTask on them.
            BindTask();
        }




        private void BindTask()
        {
            // Each queue calls its Begin* method with a TaskQueueState whose TaskCancel flag the
            // loaders poll.
            taskGetRecentImage = new ExLIFOTaskQueue(BeginGetRecentImage);
            taskGetAnzuImage = new ExLIFOTaskQueue(BeginGetAnzuImage);
            taskGetNoCloudImage = new ExLIFOTaskQueue(BeginGetLocalUploadImage);
            taskGetVideoConver = new ExLIFOTaskQueue(BeginGetVideoConver);
            JwButton_Select2.Click += JwButton_Select_Click;

            // Both the item list and the empty-state panel accept drops, so files can be dropped
            // whether or not the upload list is empty.
            MyItemsControl.Drop += Item_Drop;
            MyItemsControl.DragEnter += Item_DragEnter;
            MyStackPanel.Drop += Item_Drop;
            MyStackPanel.DragEnter += Item_DragEnter;


            searchImageSource.TextChanged += SearchImageSource_TextChanged;
            searchImageLoad.TextChanged += SearchImageLoad_TextChanged;

            selectAccount.SelectionChanged += SelectAccount_SelectionChanged;
            JwTabControl_Image.SelectionChanged += JwTabControl_Image_SelectionChanged;
            CloseCancle += ImageSelector_CloseCancle;

            // The Closed hook is attached on Loaded because GetWindow finds a window only once the
            // control is in its visual tree.
            this.Loaded += This_Loaded;
        }

        private void ImageSelector_CloseCancle()
        {
            // A cancel only forces a collection; the cached collections and the queues are left as
            // they are.
            try
            {
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                Log.Error("切换销毁资源出现问题", ex);
            }
        }

        private void JwTabControl_Image_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectionChanged bubbles up from the lists nested inside the tabs, so events
                // that do not come from the tab control itself are ignored; otherwise selecting an
                // image would clear the data.
                if (e == null || e.OriginalSource == null)
                {
                    return;
                }
                if (!(e.OriginalSource is JwTabControl))
                {
                    return;
                }
                int sindex = JwTabControl_Image.SelectedIndex;
                //关闭“同步素材”和“最近视频”的数据缓存
                _listsourceByFileItemSearch.Clear();
                // Only the account, folder and remembered-path sources are cleared; the upload
                // list and cover list keep their items across switches.
                _datasourceByAnzu.Clear();
                _listDB.Clear();
                System.GC.Collect();
                // Tab 0 loads account images, tab 1 the RecentUpload folder and tab 3 remembered
                // paths; tabs 2 (upload) and 4 (covers) start no load here.
                switch (sindex)
                {
                    case 0:
                        taskGetRecentImage.ResetTask();
                        break;
                    case 1:
                        taskGetAnzuImage.ResetTask();
                        break;
                    case 3:
                        taskGetNoCloudImage.ResetTask();
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error("TabControl切换出现问题", ex);

            }
        }

        private void This_Loaded(object sender, RoutedEventArgs e)
        {
            var findWin = System.Windows.Window.GetWindow(this);
            if (findWin != null)
            {
                findWin.Closed += FindWin_Closed;
            }
        }

        private void FindWin_Closed(object sender, EventArgs e)
        {
            taskGetRecentImage.ClearTask();
            taskGetAnzuImage.ClearTask();
            taskGetNoCloudImage.ClearTask();
            taskGetVideoConver.ClearTask();
        }


        #region 加载数据

        /// <summary>
        /// Loads the paths in ComPath.ini, reads each image into memory, keeps those IsImageCanShow
        /// accepts, and appends them to _listDB on the UI thread. The limit check runs after each
        /// add, so the list stops at 51 items.
        /// </summary>
        private void BeginGetLocalUploadImage(TaskQueueState obj)
        {
            try
            {
                // TaskCancel is checked before the file read, after it, per path, and again on the
                // UI thread, so a superseded run drops its results.
                if (obj.TaskCancel)
                {
                    return;
                }

                // Without the ini the loader returns without touching ItemsSource; the tab switch
                // has already emptied _listDB.
                if (!File.Exists(_strComPathIni))
                {
                    return;
                }
                string[] _imagePaths = File.ReadAllLines(_strComPathIni);
                if (_imagePaths == null || _imagePaths.Length == 0)
                {
                    return;
                }
                if (obj.TaskCancel)
                {
                    return;
                }
                // Kept so that GetValue can reorder the same list without reading the file again.
                _tempCacheImage = new List<string>(_imagePaths);
                List<ExImageSelectorItem> _Source = new List<ExImageSelectorItem>();
                foreach (var imgPath in _tempCacheImage)
                {
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    // A null result skips the path without stopping the loop.
                    var _iamgeSource = ImageHelper.ReadImageToMemory(imgPath);
                    if (_iamgeSource == null)
                    {
                        continue;
                    }
                    string _gName = Path.GetFileNameWithoutExtension(imgPath);
                    ExImageSelectorItem _impdata = new ExImageSelectorItem()
                    {
                        Image = imgPath,
                        Height = _iamgeSource.PixelHeight,
                        Width = _iamgeSource.PixelWidth,
                        Md5 = MyMD5.GetFileMD5(imgPath),
                        ImageName = _gName,
                        SimpleImageName = _gName.Length > 12 ? _gName.Substring(0, 12) + "..." : _gName,
                    };

                    if (IsImageCanShow?.Invoke(_impdata, _sizes) == true)
                    {
                        _Source.Add(_impdata);
                        if (_Source.Count > 50)
                        {
                            break;
                        }

                    }

                }
                // BeginInvoke queues the UI work and returns at once; the cancel check inside it
                // covers a cancel that arrives after the scan ends.
                InvokeHelper.BeginInvoke(this.ListView_RecentImageList, () =>
                {
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    if (_Source != null && _Source.Count > 0)
                    {
                        foreach (var item in _Source)
                        {
                            _listDB.Add(item);
                        }
                    }
                    // ItemsSource is set even when nothing was found, so the list binds to the
                    // empty collection.
                    ListView_RecentImageList.ItemsSource = _listDB;
                });
            }
            catch (Exception ex)
            {
                Log.Error(nameof(BeginGetLocalUploadImage), ex);
            }
        }

        /// <summary>
        /// （异步）从素材库加载
        /// </summary>
        private void BeginGetAnzuImage(TaskQueueState obj)
        {
            // Shows the spinner, fetches material names, scans the RecentUpload folder, keeps
            // files whose exact pixel size is in _sizes, and appends them to _datasourceByAnzu on
            // the UI thread.
            try
            {
                // Invoke is synchronous, so the spinner is visible before the scan starts.
                InvokeHelper.Invoke(this.ListView_ImageItems, () =>
                {
                    StackPanel_Generating.Visibility = Visibility.Visible;
                });
                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                List<MaterialName> cainfo = null;
                if (GetMaterialNameByPlat != null)
                {
                    cainfo = GetMaterialNameByPlat?.Invoke((int)_platform, obj);
                }
                if (obj.TaskCancel)
                {
                    return;
                }
                // This is the folder SetItemSource copies uploads into, named by MD5, and it also
                // holds ComPath.ini.
                var anzusDir = QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)_platform, QuaveNor.EForderType.RecentUpload);
                if (obj.TaskCancel)
                {
                    return;
                }
                if (!Directory.Exists(anzusDir))
                {
                    return;
                }
                List<ExImageSelectorItem> _Source = new List<ExImageSelectorItem>();
                DirectoryInfo folder = new DirectoryInfo(anzusDir);
                int cnt = 0;
                foreach (FileInfo file in folder.EnumerateFiles())
                {
                    cnt++;
                    // Forces a collection every 100 files.
                    if (cnt >= 100)
                    {
                        System.GC.Collect();
                        cnt = 0;
                    }
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    // Any extension that contains ".ini" is skipped, which excludes ComPath.ini
                    // from the scan.
                    if (!file.Extension.Contains(".ini"))
                    {
                        // A file GDI+ cannot open as an image is logged and skipped.
                        int bmpWidth, bmpHeight;
                        try
                        {
                            // The bitmap is opened only to read its size, and the using block
                            // releases the file at once.
                            using (Bitmap bitmap = new Bitmap(file.FullName))
                            {
                                bmpWidth = bitmap.Width;
                                bmpHeight = bitmap.Height;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error("BeginGetAnzuImage", ex);
                            continue;
                        }
                        bool ishas = false;

                        // With _sizes empty no file matches, so the tab shows the empty panel.
                        foreach (var s in _sizes)
                        {
                            if (s.Width == bmpWidth && s.Height == bmpHeight)
                            {
                                ishas = true;
                                break;
                            }
                        }
                        if (ishas)
                        {
                            // The text before the first dot is treated as the MD5, matching the
                            // "{MD5}{ext}" names SetItemSource writes: "ab12cd.png" gives
                            // "ab12cd".
                            var md5 = file.Name.Split('.')[0];
                            var m = new ExImageSelectorItem()
                            {
                                Image = file.FullName,
                                Height = bmpHeight,
                                Width = bmpWidth,
                                Md5 = md5,
                                ImageName = md5,
                                SimpleImageName = md5.Length > 12 ? md5.Substring(0, 12) + "..." : md5
                            };
                            if (cainfo != null)
                            {
                                // A linear Find runs for each file. A matching name replaces
                                // ImageName only; SimpleImageName stays the truncated MD5.
                                var _cacheName = cainfo.Find(c => c.MD5 == md5);
                                if (_cacheName != null)
                                {
                                    m.ImageName = _cacheName.Material_Name;
                                }
                            }
                            // Only GIFs go through IsImageCanShow in addition to the size match;
                            // other formats pass on size alone.
                            if (!string.IsNullOrEmpty(file.Extension) && file.Extension.ToLower().Equals(".gif"))
                            {
                                if (IsImageCanShow?.Invoke(m, _sizes) != true)
                                {
                                    continue;
                                }
                            }
                            _Source.Add(m);
                        }
                    }
                }
                stopwatch.Stop();
                //获取当前实例测量得出的总时间
                Console.WriteLine(string.Format(@"【{0}--cost:{1}】", _Source.Count, stopwatch.Elapsed));
                System.GC.Collect();
                // Invoke, unlike the other loaders, blocks the worker until the list is updated.
                InvokeHelper.Invoke(this.ListView_ImageItems, () =>
                {
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    // Appends to the collection that the tab switch emptied before the queue
                    // started.
                    if (_Source.Count > 0)
                    {
                        foreach (var item in _Source)
                        {
                            _datasourceByAnzu.Add(item);
                        }
                    }
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    ListView_ImageItems.ItemsSource = _datasourceByAnzu;
                    StackPanel_Generating.Visibility = Visibility.Collapsed;
                    // Toggles the empty panel on the final count, after the spinner is hidden.
                    if (_datasourceByAnzu.Count > 0)
                    {
                        StackPanel_DatasEmpty.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("BeginGetAnzuImage", ex);
            }
        }


        /// <summary>
        /// Account tab loader: asks FilterImagesByAccountAndSize for images of the ids stored by
        /// SetAccounts, then fills _listsourceByFileItemSearch on the UI thread and re-applies any
        /// active search.
        /// </summary>
        private void BeginGetRecentImage(TaskQueueState obj)
        {

            try
            {
                InvokeHelper.Invoke(this.ListView_ImageList, () =>
                {
                    StackPanel_Source.Visibility = Visibility.Visible;
                });
                if (obj.TaskCancel)
                {
                    return;
                }
                //数据加载
                var _Source = FilterImagesByAccountAndSize?.Invoke(_accountIds, _sizes, Bytes, obj);
                if (obj.TaskCancel)
                {
                    return;
                }
                InvokeHelper.BeginInvoke(this.ListView_ImageList, () =>
                {
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    if (_Source != null && _Source.Count > 0)
                    {
                        foreach (var item in _Source)
                        {
                            _listsourceByFileItemSearch.Add(item);
                        }
                    }

                    ListView_ImageList.ItemsSource = _listsourceByFileItemSearch;
                    if (_listsourceByFileItemSearch.Count == 0)
                    {
                        StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                    }
                    // The search handler reads the text from searchImageSource itself, so it
                    // re-filters with that box's text even when searchText came from the other
                    // box.
                    if (!string.IsNullOrEmpty(searchText))
                    {
                        SearchImageSource_TextChanged(null, null);
                    }
                    StackPanel_Source.Visibility = Visibility.Collapsed;

                });
            }
            catch (Exception ex)
            {
                Log.Error("BeginGetRecentImage", ex);
            }
        }


        /// <summary>
        /// 视频截图
        /// </summary>
        private void BeginGetVideoConver(TaskQueueState obj)
        {
            // Cover loader: asks GetVideoConvers for covers of _videoId, then appends them to
            // _listsourceByAnzu on the UI thread, checking TaskCancel per item.
            try
            {
                InvokeHelper.Invoke(this.ListView_CoverList, () =>
                {
                    StackPanel_CoverGenerating.Visibility = Visibility.Visible;
                });

                // Cancellation is checked only after the delegate returns; a cancel during the
                // call is seen afterwards.
                var _Source = GetVideoConvers?.Invoke(_accountIds, _videoId, _sizes);
                if (obj.TaskCancel)
                {
                    return;
                }
                InvokeHelper.BeginInvoke(this.ListView_CoverList, () =>
                {
                    if (_Source != null && _Source.Count > 0)
                    {
                        foreach (var item in _Source)
                        {
                            // Returning inside the loop keeps the items already appended and skips
                            // the binding and the spinner update.
                            if (obj.TaskCancel)
                            {
                                return;
                            }
                            _listsourceByAnzu.Add(item);
                        }
                    }
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    ListView_CoverList.ItemsSource = _listsourceByAnzu;
                    StackPanel_CoverGenerating.Visibility = Visibility.Collapsed;
                    if (_listsourceByAnzu.Count == 0)
                    {
                        // This panel is StackPanel_DataEmpty, not the StackPanel_DatasEmpty used
                        // by the other loaders.
                        StackPanel_DataEmpty.Visibility = Visibility.Visible;
                    }
                    if (obj.TaskCancel)
                    {
                        return;
                    }
                    // The search handler filters ListView_ImageList with the account-tab source,
                    // so this call updates that list, not the covers.
                    if (!string.IsNullOrEmpty(searchText))
                    {
                        SearchImageSource_TextChanged(null, null);
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Error("BeginGetVideoConver", ex);
            }

        }
        #endregion


        /// <summary>
        /// Reloads the account tab on the UI thread for the ids ticked in the combo, passing a null
        /// task state. Keys that fail to parse become 0, and an empty selection unbinds the list.
        /// </summary>
        private void SelectAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                _listsourceByFileItemSearch.Clear();
                System.GC.Collect();
                List<string> _aids = selectAccount.GetSelectedKeys();
                if (_aids.Count > 0)
                {
                    List<long> _accIds = new List<long>();
                    _aids.ForEach(new Action<string>(item =>
                    {
                        _accIds.Add(MyConvert.ToLong(item, 0));
                    }));
                    // The ids from the combo are used only for this call; _accountIds is not
                    // updated, so later queued loads still use the ids from SetAccounts.
                    var _Source = FilterImagesByAccountAndSize?.Invoke(_accIds, _sizes, Bytes, null);
                    if (_Source == null || _Source.Count == 0)
                    {
                        StackPanel_DataEmpty.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        StackPanel_DataEmpty.Visibility = System.Windows.Visibility.Collapsed;
                        foreach (var item in _Source)
                        {
                            _listsourceByFileItemSearch.Add(item);
                        }
                    }

                    ListView_ImageList.ItemsSource = _listsourceByFileItemSearch;
                }
                else
                {
                    ListView_ImageList.ItemsSource = null;
                    StackPanel_DataEmpty.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Log.Error("SelectAccount_SelectionChanged", ex);
            }
        }

        /// <summary>
        /// Filters the folder tab by a case-sensitive substring of ImageName, rebuilt from the full
        /// source each time; "ban" matches "banner" but not "Banner". Clearing the box rebinds the
        /// full list.
        /// </summary>
        private void SearchImageLoad_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                _anzusfilter.Clear();
                searchText = searchImageLoad.Text.Trim();
                if (!string.IsNullOrEmpty(searchText))
                {
                    for (int i = 0; i < _datasourceByAnzu.Count; i++)
                    {
                        if (_datasourceByAnzu[i].ImageName.Contains(searchText))
                        {
                            _anzusfilter.Add(_datasourceByAnzu[i]);
                        }
                    }
                    ListView_ImageItems.ItemsSource = _anzusfilter;
                }
                else
                {

                    ListView_ImageItems.ItemsSource = _datasourceByAnzu;
                }
            }
            catch (Exception ex)
            {
                Log.Error("SearchImageLoad_TextChanged", ex);
            }
        }

        /// <summary>
        /// Same filter for the account tab. The loaders also call it with null arguments, which is
        /// safe because it reads only the text box.
        /// </summary>
        private void SearchImageSource_TextChanged(object sender, TextChangedEventArgs e)
        {

            try
            {
                _fileItemSearch.Clear();
                System.GC.Collect();
                searchText = searchImageSource.Text.Trim();
                if (!string.IsNullOrEmpty(searchText))
                {
                    for (int i = 0; i < _listsourceByFileItemSearch.Count; i++)
                    {
                        if (_listsourceByFileItemSearch[i].ImageName.Contains(searchText))
                        {
                            _fileItemSearch.Add(_listsourceByFileItemSearch[i]);
                        }
                    }
                    ListView_ImageList.ItemsSource = _fileItemSearch;
                }
                else
                {

                    ListView_ImageList.ItemsSource = _listsourceByFileItemSearch;
                }
            }
            catch (Exception ex)
            {
                Log.Error("SearchImageSource_TextChanged", ex);
            }
        }


        #region 拖拽

        private void Item_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Link is offered only when the data carries file paths, so other drags show the
            // no-drop cursor.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Link;
            }
            else
                e.Effects = System.Windows.DragDropEffects.None;
        }

        /// <summary>
        /// Adds each dropped file that exists, has not been added by MD5 and ends in .png, .jpg or
        /// .gif in any case. Unlike the dialog, a drop does not clear the MD5 keys, so drops build
        /// on earlier additions.
        /// </summary>
        private void Item_Drop(object sender, System.Windows.DragEventArgs e)
        {
            try
            {
                // For FileDrop data WPF returns a string array, so the cast to Array and GetValue
                // read the paths.
                var fromFiles = (Array)e.Data.GetData(System.Windows.DataFormats.FileDrop);
                if (fromFiles == null || fromFiles.Length == 0)
                {
                    return;
                }


                for (int i = 0; i < fromFiles.Length; i++)
                {
                    var sourcePath = fromFiles.GetValue(i).ToString();
                    if (!File.Exists(sourcePath))
                        continue;

                    var file = Cloud.GetFileInfo(sourcePath);
                    if (_currentImage.ContainsKey(file.MD5))
                        continue;
                    string ext = file.Extension.ToLower();
                    if (ext.Equals(".png") || ext.Equals(".jpg") || ext.Equals(".gif"))
                    {
                        SetItemSource(sourcePath);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("Item_Drop", ex);
            }
        }

        private void JwButton_Select_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Used to read and save the last-opened folder under slot 0.
            Prilarix.Data.V3.Ellanix.DataMethods dataMethods = new Prilarix.Data.V3.Ellanix.DataMethods();
            try
            {
                System.Windows.Forms.OpenFileDialog Dialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "Image Files(*.PNG;*.JPG;*.GIF)|*.PNG;*.JPG;*.GIF"
                };
                // Overrides the initializer, so multi-select follows the upload mode.
                Dialog.Multiselect = !_isSingleUploadMode;
                string openPath = dataMethods.GetOpenPathEvent(0);
                if (!string.IsNullOrEmpty(openPath))
                {
                    Dialog.InitialDirectory = openPath;
                }

                if (Dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The folder is cut from the first chosen file at its last backslash:
                    // "C:\img\a.png" gives "C:\img", which is saved for the next dialog.
                    string dirPath = Dialog.FileName.Substring(0, Dialog.FileName.LastIndexOf("\\"));
                    if (!string.IsNullOrEmpty(dirPath))
                    {
                        dataMethods.SetOpenPathEvent(dirPath, 0);
                    }
                    // Only the MD5 keys are cleared; items already in _miniPmemorys stay listed.
                    _currentImage.Clear();
                    foreach (var sourcePath in Dialog.FileNames)
                    {
                        SetItemSource(sourcePath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("JwButton_Select_Click", ex);
            }
        }

        /// <summary>
        /// Handles a remove button whose Tag holds the item; it drops the item's MD5 key and the
        /// item, then lets RefreshListView remove a lone placeholder.
        /// </summary>
        private void Miam_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var target = sender as JwButtonImage; //最外层得到的对象
                if (target == null)
                    return;
                var data_target = target.Tag as ExImageSelectorItem; //最外层得到的对象
                if (data_target == null)
                    return;
                _currentImage.Remove(data_target.Md5);
                _miniPmemorys.Remove(data_target);
                RefreshListView();
            }
            catch (Exception ex)
            {
                Log.Error("Miam_Click", ex);
            }
        }
        #endregion


        #region Private方法

        /// <summary>
        /// Hashes the file, copies it into RecentUpload as "{MD5}{ext}", records its original name
        /// in the per-user Config.ini, then adds it to the upload list if its pixel size matches an
        /// allowed size.
        /// </summary>
        private void SetItemSource(string sourcePath)
        {
            try
            {
                var file = Cloud.GetFileInfo(sourcePath);
                if (file == null) return;
                // A repeat of an already-added MD5 stops here, before any copy or ini write.
                if (_currentImage.ContainsKey(file.MD5))
                    return;

                string outimage = Path.Combine(QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)_platform, QuaveNor.EForderType.RecentUpload), $"{file.MD5}{file.Extension}");
                // An existing copy is not overwritten, so identical content picked from two paths
                // shares one file.
                if (!File.Exists(outimage))
                {
                    File.Copy(file.FilePath, outimage);
                }

                // The per-user Config.ini holds, in section UploadImages, key Content, a JSON map
                // from MD5 to original name.
                MyIniFile minifile = new MyIniFile(getConfigIniPath(DataCache.UserId));
                string _storeData = "";
                string _stroreContent = minifile.ReadString("UploadImages", "Content", string.Empty);

                ExImageMd5AndName _currentUpload = new ExImageMd5AndName();
                // Replace removes every occurrence of the extension text: "x.jpg.jpg" becomes "x".
                _currentUpload.ImageName = file.FileName.Replace(file.Extension, "");
                _currentUpload.Md5 = file.MD5;
                Dictionary<string, string> _nameCatch = MyJson.Deserialize<Dictionary<string, string>>(_stroreContent);
                // Missing or empty content starts a new map.
                if (_nameCatch == null)
                {
                    _nameCatch = new Dictionary<string, string>();
                }
                string find;
                // A later upload of the same MD5 overwrites the stored name, so the last name
                // wins.
                if (_nameCatch.TryGetValue(_currentUpload.Md5, out find))
                {
                    _nameCatch[_currentUpload.Md5] = _currentUpload.ImageName;
                }
                else
                {
                    _nameCatch.Add(_currentUpload.Md5, _currentUpload.ImageName);
                }
                _storeData = MyJson.SerializeObject(_nameCatch, "");
                minifile.WriteString("UploadImages", "Content", _storeData);

                BitmapImage _bitmapSource = ImageHelper.ReadImageToMemory(outimage);
                // If the copy cannot be read, the ini entry stays written but the MD5 is not
                // marked, so the same file can be tried again.
                if (_bitmapSource == null)
                    return;
                // The MD5 is marked even when the size check below fails, so a rejected image is
                // also skipped on a later drop.
                _currentImage[file.MD5] = file.MD5;
                ExImageSelectorItem _impdata = new ExImageSelectorItem() { Image = outimage, Height = MyConvert.ToInt((_bitmapSource.PixelHeight).ToString("0"), 0), Width = MyConvert.ToInt((_bitmapSource.PixelWidth).ToString("0"), 0), Md5 = file.MD5, ImageName = file.FileName };
                var c = false;
                // The match must be exact. A 290x145 match counts only when the extension is
                // exactly ".gif" (case-sensitive); otherwise the loop keeps looking at other
                // sizes.
                foreach (var s in _sizes)
                {
                    if (_impdata.Width == s.Width && _impdata.Height == s.Height)
                    {
                        //分享链接暂时不限制
                        if (s.Width == 290 && s.Height == 145 && Path.GetExtension(_impdata.Image) != ".gif")
                        {
                            continue;
                        }
                        c = true;
                        break;
                    }
                }
                if (c)
                {
                    // Single mode keeps just the newest image. Multi mode inserts the IsAdd
                    // placeholder at index 0 when the first real item arrives, which GetValue
                    // relies on.
                    if (_isSingleUploadMode)
                    {
                        _miniPmemorys.Clear();
                        _miniPmemorys.Add(_impdata);
                    }
                    else
                    {
                        _miniPmemorys.Add(_impdata);
                        if (_miniPmemorys.Count == 1)
                        {
                            _miniPmemorys.Insert(0, new ExImageSelectorItem() { IsAdd = true });
                        }
                    }
                }

                // Rebinding the same collection is harmless; RefreshListView then toggles the drop
                // panel.
                MyItemsControl.ItemsSource = _miniPmemorys;
                RefreshListView();
            }
            catch (Exception ex)
            {
                Log.Error("SetItemSource", ex);
            }
        }

        private void RefreshListView()
        {
            // In multi mode a count of 1 means only the placeholder is left: with placeholder plus
            // one image, removing the image leaves 1, so the list is emptied and the drop panel
            // shows.
            if (!_isSingleUploadMode && _miniPmemorys.Count == 1)
            {
                _miniPmemorys.Clear();
            }
            if (_miniPmemorys.Count == 0)
            {
                MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// 检查图片是否符合样式规范
        /// </summary>
        public bool CheckImage(BitmapImage aImage)
        {
            // Accepts six fixed sizes using BitmapImage.Width and Height, which are
            // device-independent units and equal pixels only at 96 DPI.
            if (aImage == null)
            {
                return false;
            }
            if (aImage.Width == 640 && aImage.Height == 300)
                return true;
            if (aImage.Width == 640 && aImage.Height == 360)
                return true;
            if (aImage.Width == 720 && aImage.Height == 1280)
                return true;
            if (aImage.Width == 290 && aImage.Height == 145)
                return true;
            if (aImage.Width == 150 && aImage.Height == 100)
                return true;
            if (aImage.Width == 1080 && aImage.Height == 1920)
                return true;
            return false;
        }

        public void SetStyleType()
        {
            // Only the first allowed size is shown in the label.
            if (_sizes == null || _sizes.Count == 0)
                return;
            JwLabel_StyleType.Content = $"样式尺寸：{_sizes[0].Width}*{_sizes[0].Height}";
        }


        #endregion

        #region 保持结果【图片的信息】



        /// <summary>
        /// One result object per control, which every GetValue call uses for its Success or Fail
        /// return.
        /// </summary>
        public ExResult<List<ExImageSelectorItem>> ExResult { get; private set; } = new ExResult<List<ExImageSelectorItem>>();

        /// <summary>
        /// 获得当前值
        /// </summary>
        public ExResult<List<ExImageSelectorItem>> GetValue()
        {
            // Collects the selected items of the current tab, fails on an empty selection, then
            // moves every chosen path to the front of ComPath.ini before returning success.
            try
            {
                var _result = new List<ExImageSelectorItem>();
                // The tab indices follow the loaders: 0 account images, 1 RecentUpload folder, 2
                // upload list, 3 remembered paths, 4 covers.
                var _tabindex = JwTabControl_Image.SelectedIndex;
                switch (_tabindex)
                {
                    case 0: //图片素材
                        var _source0 = ListView_ImageList.SelectedItems;
                        if (_source0 == null || _source0.Count == 0)
                        {
                            return this.ExResult.Fail("UI_055");
                        }
                        foreach (var item in _source0)
                        {
                            _result.Add(item as ExImageSelectorItem);
                        }
                        break;
                    case 1://资源库
                        var _source1 = ListView_ImageItems.SelectedItems;
                        if (_source1 == null || _source1.Count == 0)
                        {
                            return this.ExResult.Fail("UI_055");
                        }
                        foreach (var item in _source1)
                        {
                            _result.Add(item as ExImageSelectorItem);
                        }
                        break;
                    case 2:
                        {
                            if (MyItemsControl.Items != null && MyItemsControl.Items.Count > 0)
                            {
                                //判断图片是否匹配
                                var index = 1;
                                // Start at 1 to skip the placeholder in multi mode; single mode
                                // has none.
                                if (_isSingleUploadMode)
                                {
                                    index = 0;
                                }
                                var items = MyItemsControl.Items;
                                for (int i = index; i < items.Count; i++)
                                {
                                    var image = items[i] as ExImageSelectorItem;
                                    // With no allowed sizes nothing is added, so the upload tab
                                    // then fails with the empty-result code below.
                                    if (_sizes != null && _sizes.Count != 0)
                                    {
                                        // One 290x145 item without the exact ".gif" extension
                                        // fails the whole result.
                                        if (image.Width == 290 && image.Height == 145 && Path.GetExtension(image.Image) != ".gif")
                                        {
                                            return this.ExResult.Fail("分享链接暂时不支持jpg/png");
                                        }
                                        _result.Add(image);
                                    }
                                }
                            }
                            break;
                        }
                    case 3: //RecentImageList
                        var _source4 = ListView_RecentImageList.SelectedItems;
                        if (_source4 == null || _source4.Count == 0)
                        {
                            return this.ExResult.Fail("UI_055");
                        }
                        foreach (var item in _source4)
                        {
                            _result.Add(item as ExImageSelectorItem);
                        }
                        break;
                    case 4:
                        var _source3 = ListView_CoverList.SelectedItems;
                        if (_source3 == null || _source3.Count == 0)
                        {
                            return this.ExResult.Fail("UI_055");
                        }
                        foreach (var item in _source3)
                        {
                            _result.Add(item as ExImageSelectorItem);
                        }
                        break;
                }
                if (_result.Count == 0)
                {
                    return this.ExResult.Fail("UI_055");
                }


                // Loads the remembered list if tab 3 was never opened, so the reordering keeps
                // earlier entries.
                if (_tempCacheImage.Count == 0 && File.Exists(_strComPathIni))
                {
                    _tempCacheImage = new List<string>(File.ReadAllLines(_strComPathIni));
                }
                foreach (var item in _result)
                {
                    // A null item or one with an empty path fails the result, even though earlier
                    // items have already been written to the file.
                    if (item == null || string.IsNullOrEmpty(item.Image))
                    {
                        return this.ExResult.Fail("UI_055");
                    }

                    // Lower-cased paths move to the front and the file is rewritten after each
                    // item: with [b, a] and a chosen, the list becomes [a, b]; choosing x then y
                    // leaves y first.
                    _tempCacheImage.Remove(item.Image.ToLower());
                    _tempCacheImage.Insert(0, item.Image.ToLower());
                    File.WriteAllLines(_strComPathIni, _tempCacheImage);
                }

                return this.ExResult.Success(_result);
            }
            catch (Exception ex)
            {
                Log.Error("获取素材数据失败", ex);
                // Any exception during collection or file writing becomes a failure carrying a
                // fixed message.
                return this.ExResult.Fail("请选择素材资源2");
            }
        }

        public void SetValue(List<ExImageSelectorItem> data)
        {

        }

        public override IExResult ResultFilter()
        {
            // The popup's result filter is the same as GetValue.
            return GetValue();
        }

        /// <summary>
        /// Appends and deduplicates the account ids, appends the sizes, rebuilds the account combo
        /// from the constructor's accounts with the given ids ticked, cancels all four queues and
        /// updates the size label. A null id list throws inside AddRange and is only logged.
        /// </summary>
        public void SetAccounts(List<long> _accsIds, List<System.Windows.Size> sizes = null)
        {

            try
            {
                _accountIds.AddRange(_accsIds);
                _accountIds = _accountIds.Distinct().ToList();
                if (sizes != null)
                {
                    _sizes.AddRange(sizes);

                }
                List<JwComboBoxItem> comboxItems = new List<JwComboBoxItem>();
                foreach (var acc in _accounts)
                {
                    var jw = new JwComboBoxItem()
                    {
                        Key = acc.Aid.ToString(),
                        Value = acc.AName == null ? "" : acc.AName,
                        Tag = acc,

                    };
                    // Only ids passed in this call are ticked, even though _accountIds keeps
                    // earlier ones.
                    if (_accsIds.Contains(acc.Aid))
                    {
                        jw.IsSelected = true;
                    }
                    comboxItems.Add(jw);
                }
                selectAccount.ItemsSource = comboxItems;
                taskGetAnzuImage.CancelTask();
                taskGetVideoConver.CancelTask();
                taskGetRecentImage.CancelTask();
                taskGetNoCloudImage.CancelTask();
                SetStyleType();
            }
            catch (Exception ex)
            {
                Log.Error("err", ex);
            }
        }

        private long _videoId;
        /// <summary>
        /// Stores the cover video id, turning null into 0, and returns it; BeginGetVideoConver
        /// reads it when the queue runs.
        /// </summary>
        public long SetCoverContent(long? videoId)
        {
            if (videoId == null)
            {
                videoId = 0;
            }
            _videoId = videoId.Value;
            return _videoId;
        }

        /// <summary>
        /// Applies one selection mode to all five lists, which sets how many items GetValue can
        /// collect.
        /// </summary>
        public void SetSelectionMode(System.Windows.Controls.SelectionMode aMode)
        {
            ListView_ImageList.SelectionMode = aMode;
            ListView_ImageItems.SelectionMode = aMode;
            MyItemsControl.SelectionMode = aMode;
            ListView_RecentImageList.SelectionMode = aMode;
            ListView_CoverList.SelectionMode = aMode;

        }

        /// <summary>
        /// Placeholder presence is decided when items are added, but GetValue reads the mode when
        /// called, so the mode should be set before any image is added.
        /// </summary>
        public void SetUploadSingle(bool IsSingle = false)
        {
            _isSingleUploadMode = IsSingle;
        }

        /// <summary>
        /// Replaces the int passed to FilterImagesByAccountAndSize on later loads.
        /// </summary>
        public void SetBytes(int aBytes) => Bytes = aBytes;

        /// <summary>
        /// 设置隐藏
        /// </summary>
        public void SetHiddenTabItem(List<int> list)
        {
            // Codes 1, 2 and 3 hide three tabs and other values are ignored. The first
            // still-visible tab in that order is then selected; if all three are hidden, the
            // selection is left as it was.
            foreach (var item in list)
            {
                if (item == 1)
                {
                    TabItem_SyncMaterial.Visibility = Visibility.Collapsed;
                }
                if (item == 2)
                {
                    TabItem_MaterialLibrary.Visibility = Visibility.Collapsed;
                }
                if (item == 3)
                {
                    TabItem_LocalUpload.Visibility = Visibility.Collapsed;
                }
            }
            var _Images = TabItem_SyncMaterial.Visibility == Visibility.Visible;
            var _ImageResource = TabItem_MaterialLibrary.Visibility == Visibility.Visible;
            var _RecentImage = TabItem_LocalUpload.Visibility == Visibility.Visible;

            if (_Images)
            {
                JwTabControl_Image.SelectedIndex = 0;
            }
            else if (_ImageResource)
            {
                JwTabControl_Image.SelectedIndex = 1;
            }
            else if (_RecentImage)
            {
                JwTabControl_Image.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// 设置当前选中的tab
        /// </summary>
        public void SetSelectedTabItem(int? index)
        {
            // Null leaves the tab as it is; an index triggers the tab switch handler, which starts
            // that tab's loader.
            if (index != null)
            {
                JwTabControl_Image.SelectedIndex = index.Value;
            }
        }
        #endregion

        #region Other
        /// <summary>
        /// Builds the per-user config path under ConfigFileDirectory and creates the user's folder
        /// if needed, so callers can open the ini right away.
        /// </summary>
        public static string getConfigIniPath(long uid)
        {
            var userpath = Path.Combine(Prilarix.Control.Config.ConfigFileDirectory, uid.ToString());
            if (!Directory.Exists(userpath))
            {
                Directory.CreateDirectory(userpath);
            }
            return Path.Combine(userpath, "Config.ini");
        }

        #endregion
    }
}
