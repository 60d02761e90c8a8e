/*
 * Lets the user pick videos from four tabs and returns the picks as a result. The tabs are the
 * selected accounts' remote library, the local material folder, a single file dropped or browsed
 * in, and a recent list read from a text file. Remote and local loaders run off the UI thread and
 * push items into observable collections through the dispatcher. Every item must pass
 * IsSelectItem, so SetAccounts must set the orientation, sizes and accounts before any loading
 * starts. GetValue reads the selection of the active tab and writes the chosen URIs to the front
 * of the recent file.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using Application = System.Windows.Application;
using BItem = System.Windows.Controls.ListViewItem;
using MessageBox = System.Windows.MessageBox;
using Path = System.IO.Path;
using Size = System.Windows.Size;
using DragEventArgs = System.Windows.DragEventArgs;
using LIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;
using MyLIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using EPlatform = Prilarix.Common.EPlatform;
using Config = QuaveNor.Config;
using Material = QuaveNor.Feed.Lanmenia.Material;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
  /// <summary>
  /// ModuleVideoSelector.xaml 的交互逻辑
  /// </summary>
  public partial class ModuleVideoSelector : UserControlPopup, IResultFilter<List<VideoSelectorItem>>
  {
    #region Filed
    /// <summary>
    /// Account ids given to SetAccounts. AddRange appends them, so repeated calls add to the ids
    /// already held rather than replacing them.
    /// </summary>
    private List<long> _accsIds = new List<long>();
    /// <summary>
    /// Exact width×height pairs an item must match. When this is empty, IsSelectItem and GetValue
    /// accept any size.
    /// </summary>
    private List<Size> _sizes = new List<Size>();
    /// <summary>
    /// Both search boxes write this one field, so it holds the text of whichever box changed last.
    /// LoadResourceVideos reruns the resource search when it is non-empty.
    /// </summary>
    private string _keyword = string.Empty;
    /// <summary>
    /// When true, IsSelectItem skips the orientation test entirely.
    /// </summary>
    private bool _isProcedural;
    private ObservableCollection<VideoSelectorItem> _videoSelectorResource = new ObservableCollection<VideoSelectorItem>();
    private ObservableCollection<VideoSelectorItem> _videoSelectorResource_Search = new ObservableCollection<VideoSelectorItem>();
    private ObservableCollection<VideoSelectorItem> _videoSelectorLoad = new ObservableCollection<VideoSelectorItem>();
    private ObservableCollection<VideoSelectorItem> _videoSelectorLoad_Search = new ObservableCollection<VideoSelectorItem>();
    /// <summary>
    /// Recent video paths, lower-cased, with the most recent first. Read from vsPath by
    /// LoadRecentVideos and rewritten by GetValue.
    /// </summary>
    private List<string> vsheightKeys = new List<string>();
    /// <summary>
    /// Text file in the user's video material folder, holding one recent video path per line.
    /// </summary>
    private string vsPath = Config.GetUserMaterialPath(EPlatform.HuiChuanXiaoLu, EForderType.Video) + "ConfigVideo.txt";
    private ObservableCollection<VideoSelectorItem> _recentVideos = new ObservableCollection<VideoSelectorItem>();
    /// <summary>
    /// MD5 map used by the drop tab to reject duplicates. The key and the value are both the MD5.
    /// </summary>
    private Dictionary<string, string> localItemsMd5 = new Dictionary<string, string>();
    /// <summary>
    /// Backing list of the drop tab. VideoDropper leaves it with at most one item.
    /// </summary>
    private ObservableCollection<VideoSelectorItem> localItemsSource = new ObservableCollection<VideoSelectorItem>();
    private LIFOTaskQueue taskQueue;
    private MyLIFOTaskQueue taskQueue1;
    private MyLIFOTaskQueue taskQueue3;
    private bool? videoOrientation = null; //true 是横屏素材， false是竖屏 ，null不区分
    #endregion
    #region Constructor
    public ModuleVideoSelector()
    {
      InitializeComponent();
      AddEvents();
    }

    private void AddEvents()
    {
      // This queue's worker runs LoadResourceVideos. SetAccounts calls ResetTask on it once the
      // account combo has its items.
      taskQueue1 = new MyLIFOTaskQueue(new Action<TaskQueueState>(LoadResourceVideos));
      // Created with no action, so ClearTask on window close is the only work it is given here.
      taskQueue3 = new MyLIFOTaskQueue(null);
      this.JwButton_Select2.Click += JwButton_Select2_Click;
      //drag drop
      MyItemsControl.Drop += Local_Drop;
      MyItemsControl.DragEnter += Local_DragEnter;
      MyStackPanel.Drop += Local_Drop;
      MyStackPanel.DragEnter += Local_DragEnter;
      this.search_Resouce.TextChanged += search_Resouce_TextChanged;
      this.search_Load.TextChanged += search_Load_TextChanged;
      this.selectAccount.SelectionChanged += selectAccount_SelectionChanged;
      this.Loaded += ModuleVideoSelector_Loaded;
    }

    private void ModuleVideoSelector_Loaded(object sender, RoutedEventArgs e)
    {
      // The control may not be hosted in a window yet. In that case no close hook is attached and
      // the queues are not cleared on close.
      var window = Window.GetWindow(this);
      if(window==null)
      {
        return;
      }
      // Hooking the host window's Closed event lets the background queues be cleared when the
      // popup's window goes away.
      window.Closed += Window_Closed;
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      // Drops pending queue work so no loads run after the window has closed.
      this.taskQueue1?.ClearTask();
      this.taskQueue3?.ClearTask();

    }

    /// <summary>
    /// This runs on the task queue's worker, and when the account selection changes it also runs on
    /// the UI thread. The collection is refilled on the UI thread, and results appear only once
    /// every selected account has been queried.
    /// </summary>
    void LoadResourceVideos(TaskQueueState a)
    {
      var loaded = new List<VideoSelectorItem>();
      // The selected keys are copied on the UI thread, because the combo box cannot be read from
      // the worker.
      var selectedKeys = this.Dispatcher.Invoke(() => new List<Int64>(selectAccount.GetSelectedKeys<Int64>()));

      // Hides the empty-state panel while the query runs. The final dispatcher call sets it again
      // from the result count.
      InvokeHelper.Invoke(
          () => { StackPanel_DataEmpty.Visibility = Visibility.Collapsed; },
          null, true, DispatcherPriority.Normal);

      foreach (var key in selectedKeys)
      {
        // Each account is queried separately. A failed status or null data skips only that
        // account, and the rest are still listed.
        ReturnArray<VideoFileInfo> respons = Material.VideoList(key);
        if (respons.Status != EStatus.Success || respons.Datas == null)
          continue;

        foreach (var videoFileInfo in respons.Datas)
        {
          // The URI carries the platform and the account id along with the URL, so a later
          // consumer can tell which account owns the video.
          var vs = new VideoSelectorItem
          {
            VideoId = videoFileInfo.Id,
            VideoUri = new MyUriEx(EPlatform.HuiChuanXiaoLu, key, videoFileInfo.Url),
            ThumbnailImagePath = videoFileInfo.ThumbnailImagePath,
            Height = videoFileInfo.Height,
            Md5 = videoFileInfo.Md5,
            VideoName = videoFileInfo.Name,
            Width = videoFileInfo.Width,
            Image = videoFileInfo.ThumbnailImagePath,
          };
          // Items that fail the orientation or size filter never reach the list.
          if (IsSelectItem(vs))
            loaded.Add(vs);
        }
      }

      // The collection is cleared and refilled in a single UI call. The list therefore jumps from
      // the old results to the new ones with no partial state.
      InvokeHelper.Invoke(
          () =>
          {
            _videoSelectorResource.Clear();
            foreach (var loadedItem in loaded)
              _videoSelectorResource.Add(loadedItem);
            ListView_VideoList.ItemsSource = _videoSelectorResource;
            // Shows the empty-state panel only when no item survived the filter.
            StackPanel_DataEmpty.Visibility = (_videoSelectorResource.Count == 0) ? Visibility.Visible : Visibility.Collapsed;

            // 如果搜索条件不为空，执行搜索
            if (!string.IsNullOrEmpty(_keyword))
              search_Resouce_TextChanged(null, null);
          },
          null, true, DispatcherPriority.Normal);
    }

    void LoadLocalVideos(TaskQueueState a)
    {
      // Scans the local video folder on a pool thread and adds each matching .mp4 to
      // _videoSelectorLoad as it is found.
      ThreadPoolHelper.Work(() =>
       {
         string path = Config.GetUserMaterialPath(EPlatform.HuiChuanXiaoLu, EForderType.Video);
         if (!Directory.Exists(path))
           return;
         Prilarix.Control.InvokeHelper.BeginInvoke(
                           this.ListView_VideoItems,
                           () =>
                           {
                             // The ItemsSource is bound before any item is added, so each later
                             // BeginInvoke Add shows up right away.
                             ListView_VideoItems.ItemsSource = _videoSelectorLoad;
                           }, "");
         //获取路径下的视频： path
         var files = Directory.GetFiles(path, "*.mp4");
         if (files == null || files.Length == 0)
           return;

         bool exist = false;
         foreach (var file in files)
         {
           // Checked once per file, so a cancelled task stops between files while keeping the
           // items already posted.
           if (a.TaskCancel)
             return;

           // An empty or null result means no ConfigVideoThumbnail.png sits next to the video. A
           // PNG named after the video is then made from a frame of it and used instead.
           string sourceFile = GetSourceFile(file);
           if (string.IsNullOrEmpty(sourceFile))
           {
             // The assignment inside the argument list both names the new PNG and stores that path
             // in sourceFile for the checks below.
             MaterialHelper.SaveBitmap(MaterialHelper.GetThumbnail(file), sourceFile = Path.Combine(path, Path.GetFileNameWithoutExtension(file) + ".png"), System.Drawing.Imaging.ImageFormat.Png);
           }
           if (!string.IsNullOrEmpty(sourceFile))
           {
             // Width and height come from the thumbnail image, not from the video stream.
             var size = MaterialHelper.GetImageSize(sourceFile); 
                            string videoName = Path.GetFileNameWithoutExtension(sourceFile);
                            var vs = new VideoSelectorItem
             {
               VideoUri = file,
               ThumbnailImagePath = sourceFile,
               Height = size.Height,
               Width = size.Width,
               VideoName = videoName,
             };
             // exist turns true only when at least one file passes IsSelectItem. It decides the
             // empty-state panel at the end.
             if (IsSelectItem(vs))
             {
                                            exist = true;
                                            vs.Image = vs.ThumbnailImagePath;

               Prilarix.Control.InvokeHelper.BeginInvoke(
                               this.ListView_VideoItems,
                               () =>
                               {
                                 _videoSelectorLoad.Add(vs);
                               }, "");
             }
           }
         }
                        // Queued after all the Add calls with the same dispatcher, so it runs once
                        // the list has been filled.
                        Prilarix.Control.InvokeHelper.BeginInvoke(
                    this.ListView_VideoItems,
                    () => { StackPanel_DatasEmpty.Visibility = exist ? Visibility.Collapsed : Visibility.Visible; }, "");
       });


    }

    void LoadRecentVideos()
    {
      ThreadPoolHelper.Work(() =>
      {
        // A missing recent file leaves the recent list and vsheightKeys untouched.
        if (!File.Exists(vsPath))
          return;
        // Cleared before reading, so a second call rebuilds the list instead of appending to it.
        _recentVideos.Clear();
        var sources = File.ReadAllLines(vsPath);
        if (sources == null || sources.Length == 0)
          return;
        // Replaces the in-memory recent keys with the file's lines. GetValue later reorders them
        // and writes them back.
        vsheightKeys = new List<string>(sources);
        foreach (var file in vsheightKeys)
        {
          string sourceFile = GetSourceFile(file);
          if (!string.IsNullOrEmpty(sourceFile))
          {
            // GetBitmap freezes the image, which is what lets its pixel sizes be read on this pool
            // thread.
            var bitmap = GetBitmap(sourceFile);
            if (bitmap == null)
              continue;
                        string videoName = Path.GetFileNameWithoutExtension(file);
                        // Width takes BitmapImage.Width, which is in device-independent units,
                        // rounded through "f0", for example 1279.6 to "1280" to 1280. Height uses
                        // PixelHeight. The name is cut to 12 characters plus "..", so
                        // "holiday_clip_final" shows as "holiday_clip..".
                        var vs = new VideoSelectorItem
            {
              Image = sourceFile,
              VideoUri = file,
              ThumbnailImagePath = sourceFile,
              Height = bitmap.PixelHeight,
              Width = MyConvert.ToInt(bitmap.Width.ToString("f0"), 0),
              Md5 = Prilarix.Common.MyMD5.GetFileMD5(file),
              VideoName = videoName,
              SimpleVideoName = videoName.Length > 12 ? videoName.Substring(0, 12) + ".." : videoName,
                            };
            // The check runs before each add, so the list stops at 51 items: at a count of 50 one
            // more is added, and at 51 the loop breaks.
            if (this._recentVideos.Count > 50)
              break;
            if (IsSelectItem(vs))
              _recentVideos.Add(vs);
          }
        }
        InvokeHelper.BeginInvoke(
                () =>
                {
                  ListView_RecentVideoList.ItemsSource = _recentVideos;
                },
                this.ListView_RecentVideoList, true, DispatcherPriority.Normal);
      });
    }
    #endregion

    private void selectAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Calls the loader directly on the UI thread, so the account queries block the UI until they
      // finish.
      LoadResourceVideos(null);
    }

    private void search_Load_TextChanged(object sender, TextChangedEventArgs e)
    {
      _videoSelectorLoad_Search.Clear();
      // Shares _keyword with the resource search. See the field.
      _keyword = search_Load.Text.Trim();

      if (!string.IsNullOrEmpty(_keyword))
      {
        // Each comma-separated key is matched on its own with a case-sensitive Contains. A name
        // matching two keys is added twice: for "ab,b", the name "xab" appears twice. An empty
        // key, as in "a,", matches every item.
        string[] keys = _keyword.Split(',');
        foreach (var key in keys)
        {
          // Walks backward, so matches for each key appear newest-added first.
          for (int index = _videoSelectorLoad.Count - 1; index >= 0; index--)
          {
            if (_videoSelectorLoad[index].VideoName.Contains(key))
            {
              _videoSelectorLoad_Search.Add(_videoSelectorLoad[index]);
            }
          }
        }
        // Swaps the ItemsSource instead of filtering in place, which leaves _videoSelectorLoad
        // whole for when the box is cleared.
        ListView_VideoItems.ItemsSource = _videoSelectorLoad_Search;
      }
      else
        ListView_VideoItems.ItemsSource = _videoSelectorLoad;
    }

    private void search_Resouce_TextChanged(object sender, TextChangedEventArgs e)
    {
      _videoSelectorResource_Search.Clear();
      // Same split, duplicate and empty-key behavior as search_Load_TextChanged, applied to the
      // remote resource list.
      _keyword = search_Resouce.Text.Trim();

      if (!string.IsNullOrEmpty(_keyword))
      {
        string[] keys = _keyword.Split(',');
        foreach (var key in keys)
        {
          for (int index = _videoSelectorResource.Count - 1; index >= 0; index--)
          {
            if (_videoSelectorResource[index].VideoName.Contains(key))
            {
              _videoSelectorResource_Search.Add(_videoSelectorResource[index]);
            }
          }
        }
        ListView_VideoList.ItemsSource = _videoSelectorResource_Search;
      }
      else
        ListView_VideoList.ItemsSource = _videoSelectorResource;
    }
    #region Public Method
    // isHorizontal 视频横竖尺寸，传true横向
    public void SetAccounts(List<Int64> _accsIds, bool? _isHorizontal, List<Size> sizes = null, bool isProcedural = false)
    {
      // These settings are read by IsSelectItem, so they must be in place before any loader runs.
      this._isProcedural = isProcedural;
      this.videoOrientation = _isHorizontal;
      // Appends to the ids already held rather than replacing them.
      this._accsIds.AddRange(_accsIds);
      if (sizes != null)
      {
        this._sizes.AddRange(sizes);
      }
      List<JwComboBoxItem> items = new List<JwComboBoxItem>();
      foreach (var item in AppConfig.AccountList)
      {
        var combobox = new JwComboBoxItem
        {
          Key = item.Aid.ToString(),
          Value = item.AName == null ? "" : item.AName,
          Tag = item,
        };
        //默认队列选中所有
        foreach (var aidItem in _accsIds)
        {
          // Parses back the key built from Aid one line up. An account is pre-selected when its id
          // is among those passed in.
          if (aidItem == long.Parse(combobox.Key))
          {
            combobox.IsSelected = true;
          }
        }
        items.Add(combobox);
      }

      selectAccount.ItemsSource = items;
      // Runs after ItemsSource is set, so LoadResourceVideos on the queue sees the pre-selected
      // accounts.
      taskQueue1?.ResetTask();

    }
    #endregion

    #region private method
    internal void SetLocalVisible(bool visible)
    {
      // Shows or collapses the local video tab as a whole.
      TabItem_LocalVideo.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
    }

    // Load Resource Videos For Public /資源庫
    private void ProceduralLoadResourceVideos()
    {
      // Loads the remote list for every id in _accsIds, not the combo selection. Items are
      // appended to _videoSelectorResource without clearing it first.
      ThreadPoolHelper.Work(() =>
      {
          // A failed response or null data skips only that account.
          foreach (var key in _accsIds)
          {
            ReturnArray<VideoFileInfo> respons = Material.VideoList(key);
            if (respons.Status != EStatus.Success || respons.Datas == null)
              continue;

            foreach (var videoFileInfo in respons.Datas)
            {
              var vs = new VideoSelectorItem
              {
                VideoUri = videoFileInfo.Url,
                ThumbnailImagePath = videoFileInfo.ThumbnailImagePath,
                Height = videoFileInfo.Height,
                VideoId = videoFileInfo.Id,
                Md5 = videoFileInfo.Md5,
                VideoName = videoFileInfo.Name,
                SimpleVideoName = videoFileInfo.Name,
                Width = videoFileInfo.Width,
                VideoKey = videoFileInfo.Key
              };
              if (IsSelectItem(vs))
              {
                // The item is added before Image is set, so a bound thumbnail appears only if the
                // item raises change notification.
                _videoSelectorResource.Add(vs);
                vs.Image = vs.ThumbnailImagePath;
              }
            }
          }
          InvokeHelper.BeginInvoke(
                  () =>
                  {
                    ListView_VideoList.ItemsSource = _videoSelectorResource;
                    // Sets the empty-state panel visible when nothing matched, and leaves it as it
                    // was otherwise.
                    if (_videoSelectorResource.Count == 0)
                      StackPanel_DataEmpty.Visibility = Visibility.Visible;
                  },
                  this.ListView_VideoList, true, DispatcherPriority.Normal);
      });
    }

    //加载当前目录视频资源
    private void LoadVideos()
    {
      // Another folder scan on a pool thread. Unlike LoadLocalVideos, it takes sizes from a
      // generated frame, computes an MD5 and renames items from the material database.
      ThreadPoolHelper.Work(() =>
      {
        string path = Config.GetUserMaterialPath(EPlatform.HuiChuanXiaoLu, EForderType.Video);
        if (!Directory.Exists(path))
          return;
        // The collection is emptied before the UI call below rebinds it, so the list starts from
        // nothing.
        _videoSelectorLoad.Clear();
        // Names recorded for this platform. They let a file stored under an MD5 name show its
        // user-given name.
        var names = BAdmaterial.GetMaterialName((int)EPlatform.HuiChuanXiaoLu, null);
        InvokeHelper.BeginInvoke(
              () =>
              {
                ListView_VideoItems.ItemsSource = _videoSelectorLoad;
                // Shows the empty-state panel first. The first item added then collapses it.
                StackPanel_DatasEmpty.Visibility = Visibility.Visible;
              },
              this.ListView_VideoItems, true, DispatcherPriority.Normal);
        //获取路径下的视频： path
        var files = Directory.GetFiles(path, "*.mp4");
        if (files == null || files.Length == 0)
          return;

        foreach (var file in files)
        {
          // Files with no readable frame are skipped.
          System.Drawing.Bitmap bitmap = MaterialHelper.GetThumbnail(file);
          if (bitmap == null)
            continue;
          // Skips the file when no ConfigVideoThumbnail.png sits next to it. This loader does not
          // generate a PNG.
          string sourceFile = GetSourceFile(file);
          if (string.IsNullOrEmpty(sourceFile))
            continue;
          string videoName = Path.GetFileNameWithoutExtension(file);
          var vs = new VideoSelectorItem
          {
            VideoUri = file,
            ThumbnailImagePath = sourceFile,
            Height = bitmap.Height,
            Width = bitmap.Width,
            Md5 = Prilarix.Common.MyMD5.GetFileMD5(file),
            VideoName = videoName,
            SimpleVideoName = videoName.Length > 12 ? videoName.Substring(0, 12) + ".." : videoName,
          };
          if (IsSelectItem(vs))
          {
            vs.Image = vs.ThumbnailImagePath;
            // Compares the file MD5 with every stored name. When several match, the last one wins.
            if (names != null)
              foreach (var nameItem in names)
              {
                if (vs.Md5 == nameItem.MD5)
                  vs.VideoName = nameItem.Material_Name;
              }

            InvokeHelper.BeginInvoke(
                            () =>
                            {

                              _videoSelectorLoad.Add(vs);
                              // Always true just after an Add, so this collapses the empty-state
                              // panel.
                              if (_videoSelectorLoad.Count > 0)
                              {
                                StackPanel_DatasEmpty.Visibility = Visibility.Collapsed;
                              }
                              else
                              {
                                StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                              }
                            },
                            this.ListView_VideoItems, true, DispatcherPriority.Normal);
          }
        }
      });
    }

    /// <summary>
    /// Returns true only when the item passes both the orientation test and the size test.
    /// </summary>
    private bool IsSelectItem(VideoSelectorItem item)
    {
      bool horizontal = false;
      // Procedural mode and a null orientation both let any shape pass.
      if (this._isProcedural)
      {
        horizontal = true;
      }
      else if (this.videoOrientation != null)
      {
        // true wants width > height, and false wants height > width. With either set, a square
        // item (for example 720×720) fails.
        if (this.videoOrientation == true)
        {
          if (item.Width > item.Height)
            horizontal = true;
        }
        else
        {
          if (item.Height > item.Width)
            horizontal = true; ;
        }
      }
      else
      {
        horizontal = true;
      }

      // 判断尺寸
      bool isSize = false;
      // Exact match on both sides: with sizes [1280×720], a 1280×720 item passes and 720×1280
      // fails.
      if (this._sizes != null && this._sizes.Count > 0)
      {
        isSize = false;
        foreach (var vs in this._sizes)
        {
          if (item.Width == vs.Width && item.Height == vs.Height)
          {
            isSize = true;
            break;
          }
        }
      }
      else
      {
        isSize = true;
      }

      // Both tests must pass. For example, a landscape 1920×1080 clip fails when only 1280×720 is
      // allowed.
      return horizontal && isSize;
    }

    #endregion

    #region Event Handers
    #region LocalVideo
    private void Local_DragEnter(object sender, System.Windows.DragEventArgs e)
    {
      // Link is shown for any file drop. The extension is checked later, in Local_Drop.
      if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
      {
        e.Effects = System.Windows.DragDropEffects.Link;
      }
      else
      {
        e.Effects = System.Windows.DragDropEffects.None;
      }
    }

    private void Local_Drop(object sender, System.Windows.DragEventArgs e)
    {
      // FileDrop data is an array of path strings. A null or empty array is ignored.
      System.Array pathArray = e.Data.GetData(System.Windows.DataFormats.FileDrop) as System.Array;
      if (pathArray == null || pathArray.Length == 0)
      {
        return;
      }
      for (int i = 0; i < pathArray.Length; i++)
      {
        var path = pathArray.GetValue(i).ToString();

        // return, not continue, so a missing path stops processing of the remaining dropped paths.
        if (!File.Exists(path))
          return;

        Cloud.MFileInfo fileInfo = Cloud.GetFileInfo(path);

        // Likewise, a file whose MD5 is already in the map ends the loop.
        if (localItemsMd5.ContainsKey(fileInfo.MD5))
          return;

        // Case-insensitive, so ".MP4" is accepted. Other extensions are skipped without a message.
        if (fileInfo.Extension.ToLower().Equals(".mp4"))
          VideoDropper(path);
      }
    }

    private void JwButton_Select2_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      try
      {

        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        dialog.Multiselect = true;
        // The filter also lists image types, and every chosen path is handed to VideoDropper
        // without an extension check.
        dialog.Filter = "图片文 件(*.jpg;*.png;*.bmp;*.jpeg;*.mp4)|*.jpg;*.png;*.bmp;*.jpeg;*.mp4";
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          var paths = dialog.FileNames;
          // Because VideoDropper keeps only one item, picking several files leaves the last one
          // that loads.
          foreach (var path in paths)
            VideoDropper(path);
        }
      }
      catch (Exception ex)
      {
        LogHelper.Logger.Error("JwButton_Station2_Click 失败", ex);
      }
    }

    private void Removed(object sender, System.Windows.RoutedEventArgs e)
    {
      try
      {
        // The remove button carries its item in Tag. Any other sender, or a non-item Tag, is
        // ignored.
        JwButtonImage btnRemove = sender as JwButtonImage;
        if (btnRemove == null)
          return;
        VideoSelectorItem item = btnRemove.Tag as VideoSelectorItem;
        if (item == null)
          return;
        // Drops both the MD5 key and the item, then updates the empty-state panel.
        localItemsMd5.Remove(item.Md5);
        localItemsSource.Remove(item);
        VerifyViewState();
      }
      catch (Exception ex)
      {
        LogHelper.Logger.Error("VideoManager.VideoDropper 失败", ex);
      }
    }

    private void VideoDropper(string path)
    {
      // File info supplies the MD5, extension, name and id used below. A null result ends the
      // call.
      var fileInfo = Cloud.GetFileInfo(path);
      if (fileInfo == null)
        return;

      // A file whose MD5 is already held is not added again.
      if (localItemsMd5.ContainsKey(fileInfo.MD5))
        return;

      // The copy is named by MD5 plus extension, so the same content from two locations maps to
      // one file in the material folder.
      string fileName = System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.HuiChuanXiaoLu, EForderType.Video), fileInfo.MD5 + fileInfo.Extension);
      // An existing copy is reused, and a copy made here stays even if the thumbnail step below
      // fails.
      if (!System.IO.File.Exists(fileName))
        System.IO.File.Copy(fileInfo.FilePath, fileName);
      // No frame means nothing is added, and the MD5 is not recorded.
      Bitmap bitmap = MaterialHelper.GetThumbnail(fileName);
      if (bitmap == null)
        return;

      localItemsMd5[fileInfo.MD5] = fileInfo.MD5;
      var vs = new VideoSelectorItem
      {
        VideoUri = fileName,
        Image = VideoThumbnailHelper.GetThumbnailPath(fileName, null),
        ThumbnailImagePath = VideoThumbnailHelper.GetThumbnailPath(fileName, null),
        Height = MyConvert.ToInt(bitmap.Height.ToString("f0"), 0),
        Width = MyConvert.ToInt(bitmap.Width.ToString("f0"), 0),
        Md5 = fileInfo.MD5,
        VideoId = MyConvert.ToLong(fileInfo.Id, 0),
        VideoName = fileInfo.FileName
      };
      // The map and the list are both emptied before the new item goes in. The tab therefore shows
      // only the latest file, and the map holds no entries afterward.
      localItemsMd5.Clear();
      localItemsSource.Clear();
      localItemsSource.Add(vs);

      MyItemsControl.ItemsSource = localItemsSource;
      VerifyViewState();
    }

    /// <summary>
    /// Returns null when the file is missing or an error occurs, and an empty string when its
    /// folder has no ConfigVideoThumbnail.png. Otherwise it returns that PNG's path, which is the
    /// same for every file in one folder.
    /// </summary>
    private string GetSourceFile(string filePath)
    {
      try
      {
        if (!File.Exists(filePath))
          return null;
        string fileFullPath = new FileInfo(filePath).FullName;
        // Cuts the full path at its last backslash, leaving the folder, and appends the fixed
        // thumbnail name.
        string dirPath = fileFullPath.Substring(0, fileFullPath.LastIndexOf(@"\"));
        dirPath += @"\ConfigVideoThumbnail.png";
        // Empty, not null, marks a missing thumbnail, though callers treat the two alike through
        // IsNullOrEmpty.
        if (!File.Exists(dirPath))
          return string.Empty;
        return dirPath;
      }
      catch (Exception e)
      {
        LogHelper.Logger.Error("GetConfigThumbnail", e);
        return null;
      }
    }

    /// <summary>
    /// Loads an image fully into memory and returns it frozen, or null when the file is missing or
    /// decoding fails.
    /// </summary>
    private BitmapImage GetBitmap(string imgPath)
    {
      try
      {
        if (!File.Exists(imgPath))
          return null;
        BitmapImage bitmap = new BitmapImage();
        bitmap.BeginInit();
        // OnLoad decodes during EndInit, so the stream can be disposed at the end of the using
        // block and the file is not kept open.
        bitmap.CacheOption = BitmapCacheOption.OnLoad;
        using (Stream s = new MemoryStream(File.ReadAllBytes(imgPath)))
        {
          bitmap.StreamSource = s;
          bitmap.EndInit();
          // Freezing lets the bitmap be read and bound across threads, as LoadRecentVideos needs
          // on its pool thread.
          bitmap.Freeze();
        }
        return bitmap;
      }
      catch (System.Exception ex)
      {
        LogHelper.Logger.Error("GetConfigThumbnail", ex);
        return null;
      }
    }

    /// <summary>
    /// The drop hint panel shows only while the drop tab holds no item.
    /// </summary>
    void VerifyViewState()
    {
      if (localItemsSource.Count == 0)
        MyStackPanel.Visibility = Visibility.Visible;
      else
        MyStackPanel.Visibility = Visibility.Collapsed;
    }
    #endregion
    #endregion

    #region IResultFilter<VideoSelector>
    /// <summary>
    /// The same Result instance is returned on each call. Success and Fail set it from the current
    /// pick.
    /// </summary>
    public Result<List<VideoSelectorItem>> Result { get; private set; } = new Result<List<VideoSelectorItem>>();
    public override IResult ResultFilter()
    {
      return GetValue();
    }

    /// <summary>
    /// Tab index picks the source: 3 is the recent list, 0 the remote list, 1 the local folder and
    /// 2 the dropped item. Any failure returns Fail with a message, and exceptions are logged and
    /// turned into Fail.
    /// </summary>
    public Result<List<VideoSelectorItem>> GetValue()
    {
      try
      {
        List<VideoSelectorItem> items = new List<VideoSelectorItem>();
        // Multi-select lists are copied whole. An entry that is not a VideoSelectorItem becomes
        // null and fails the check further down.
        if (JwTabControl_Video.SelectedIndex == 3)
        {
          var selectItems = this.ListView_RecentVideoList.SelectedItems;
          if (selectItems == null || selectItems.Count == 0)
            return this.Result.Fail("请选择视频");
          foreach (var item in selectItems)
          {
            items.Add(item as VideoSelectorItem);
          }
        }
        else if (JwTabControl_Video.SelectedIndex == 0)
        {
          IList selects = this.ListView_VideoList.SelectedItems;
          if (selects == null || selects.Count == 0)
            return this.Result.Fail("请选择视频");
          foreach (var item in selects)
          {
            items.Add(item as VideoSelectorItem);
          }
        }
        else if (JwTabControl_Video.SelectedIndex == 1)
        {
          System.Collections.IList selects = this.ListView_VideoItems.SelectedItems;
          if (selects == null || selects.Count == 0)
            return this.Result.Fail("请选择视频");
          foreach (var item in selects)
          {
            items.Add(item as VideoSelectorItem);
          }
        }
        else if (JwTabControl_Video.SelectedIndex == 2 && MyItemsControl.Items.Count > 0)
        {
          // Only the dropped item gets a size check here. The error message names the first
          // allowed size, for example "请选择1280X720的视频".
          var item = MyItemsControl.Items[0] as VideoSelectorItem;
          //判断尺寸
          if (this._sizes != null && this._sizes.Count > 0)
          {
            bool isSize = false;
            foreach (var vs in this._sizes)
            {
              if (item.Width == vs.Width && item.Height == vs.Height)
              {
                isSize = true;
                break;
              }
            }
            // A size mismatch fails the whole result before anything is written to the recent
            // file.
            if (!isSize)
              return this.Result.Fail("请选择" + this._sizes[0].Width.ToString() + "X" + this._sizes[0].Height.ToString() + "的视频");
          }
          items.Add(item);
        }

        // Also reached when tab 2 is active with no dropped item, or when another tab index is
        // selected.
        if (items.Count == 0)
          return this.Result.Fail("请选择视频");
        foreach (var item in items)
        {
          // An item with a null or empty URI fails the whole result. Items checked before it have
          // already been written to the recent file.
          if (item == null || string.IsNullOrEmpty((string)item.VideoUri))
            return this.Result.Fail("请选择视频");
          // Removing and then inserting at index 0 moves the URI to the front without duplicates:
          // [b, a] with a chosen becomes [a, b].
          vsheightKeys.Remove(item.VideoUri.ToString().ToLower());
          vsheightKeys.Insert(0, item.VideoUri.ToString().ToLower());
          // The file is rewritten once per item, so it always matches vsheightKeys.
          File.WriteAllLines(this.vsPath, vsheightKeys);
        }

        return this.Result.Success(items);
      }
      catch (Exception e)
      {
        LogHelper.Logger.Error("视频选择器错误", e);
        return this.Result.Fail("视频选择器错误");
      }
    }

    public void SetValue(List<VideoSelectorItem> data)
    {
      // Marks the shared Result as a success with the given list and does not touch the tabs.
      this.Result.Success(data);
    }
    #endregion
  }
}
