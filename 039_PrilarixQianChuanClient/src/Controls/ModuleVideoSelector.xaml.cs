/*
 * Presents a popup for picking videos from four sources: the video libraries of the given ad
 * accounts, the MP4 files in the user's material folder, one file that is dropped or browsed in,
 * and a list of recently picked videos. SetAccounts must be called first. It stores the
 * orientation and size limits that IsSuccess uses, fills the account combo box, and starts three
 * background loads that fill the observable collections bound to the lists. GetValue returns the
 * selection of the active tab. It also moves each picked video to the top of the recent-items
 * file, which LoadRecentData reads on the next SetAccounts.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Helper;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Models;
    using EPlatform = QuaveNor.EPlatform;
    /// <summary>
    /// ModuleVideoSelector.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleVideoSelector : UserControlPopup, IResultFilter<List<VideoSelectorItem>>
    {
        /// <summary>
        /// Shared by every instance; it records failures from the file dialog, deletion, thumbnail
        /// lookup, image decoding and GetValue.
        /// </summary>
        static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(ModuleVideoSelector));

        /// <summary>
        /// Account ids passed to SetAccounts. AddRange appends, so a second SetAccounts call on the
        /// same instance makes LoadNetWork query the earlier accounts again.
        /// </summary>
        List<long> m_AccsIds = new List<long>();
        /// <summary>
        /// Allowed exact width/height pairs. When the list is empty, IsSuccess and the
        /// main-material tab accept any size.
        /// </summary>
        List<Size> m_Sizes = new List<Size>();
        /// <summary>
        /// Last trimmed search text. Both search boxes write to this one field.
        /// </summary>
        string m_seachKeyword = string.Empty;
        /// <summary>
        /// Videos from the selected accounts, bound to ListView_VideoList. LoadNetWork and the
        /// account combo box both refill it.
        /// </summary>
        ObservableCollection<VideoSelectorItem> m_resources = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Filtered view of m_resources built by the resource search box; it is rebuilt from empty
        /// on every keystroke.
        /// </summary>
        ObservableCollection<VideoSelectorItem> m_resultForResource = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Local MP4 materials found by LoadLocalData, bound to ListView_VideoItems.
        /// </summary>
        ObservableCollection<VideoSelectorItem> m_localDataResource = new ObservableCollection<VideoSelectorItem>();
        // 本地查询结果
        ObservableCollection<VideoSelectorItem> m_resultForLocal = new ObservableCollection<VideoSelectorItem>();
        /// <summary>
        /// Lines of the recent-items file, with the newest pick first. GetValue reorders this list
        /// and writes it back.
        /// </summary>
        List<string> m_recentDataStrs = new List<string>();

        /// <summary>
        /// Plain string concatenation, so the file name is appended directly to whatever
        /// GetUserMaterialPath returns.
        /// </summary>
        string m_RecentSaveFilePath = QuaveNor.Config.GetUserMaterialPath(EPlatform.Qianchuan, EForderType.VideoSelectorItems) + @"recentItems.txt";
        /// <summary>
        /// Recently used videos shown in ListView_RecentVideoList (tab index 3), filled only by
        /// LoadRecentData.
        /// </summary>
        ObservableCollection<VideoSelectorItem> m_principalMaterialResource = new ObservableCollection<VideoSelectorItem>();

        /// <summary>
        /// GetThumbPath probes the video's folder for an entry with each of these exact names, in
        /// this order, and returns the first one that exists.
        /// </summary>
        List<string> m_jpgThumbList = new List<string>() { "jpg", "jpeg", "png", "image" };

        // / 横向还是纵向  / 横向是True，纵向是False
        bool? m_isHorizontal = null;

        // 保存查询结果
        Result<List<VideoSelectorItem>> m_Result = new Result<List<VideoSelectorItem>>();

        /// <summary>
        /// MD5 keys of the main-material item. Drop skips files whose MD5 is a key here, and
        /// MyDelete_Click removes the key.
        /// </summary>
        Dictionary<string, string> m_dragPhotosMd5 = new Dictionary<string, string>();
        /// <summary>
        /// Backs MyItemsControl. GetPathInfo clears it before adding, so it holds at most one
        /// video.
        /// </summary>
        ObservableCollection<VideoSelectorItem> m_dragPhotoList = new ObservableCollection<VideoSelectorItem>();
        public ModuleVideoSelector()
        {
            // InitializeComponent must run first, because Init uses the named XAML elements it
            // creates.
            InitializeComponent();
            Init();
        }
        void Init()
        {
            // JwButton_Select2 opens the same file dialog as the select handler, so both buttons
            // route picked files through GetPathInfo.
            JwButton_Select2.Click += JwButton_Select_Click;
            // Both the items control and the empty-state panel accept drops, so a file can be
            // dropped whether or not a main material is already shown.
            MyItemsControl.Drop += MyItemsControl_Drop;
            MyItemsControl.DragEnter += MyItemsControl_DragEnter;
            MyStackPanel.Drop += MyItemsControl_Drop;
            MyStackPanel.DragEnter += MyItemsControl_DragEnter;
            JwTextBoxSearch_Search_Resouce.TextChanged += JwTextBoxSearch_Search_Resouce_TextChanged;
            search_Load.TextChanged += Search_Load_TextChanged;
            JwComboBox_SelectAccount.SelectionChanged += JwComboBox_SelectAccount_SelectionChanged;
            // The keys Horizontal, Portrait and Square are what SetAccounts passes to
            // SetSelectedByKey, so they must stay in step with that method.
            JwComboBox_SelectMaterialType.ItemsSource = new List<JwComboBoxItem>()
            {
                new JwComboBoxItem() { Key="Horizontal",Value="横版"},
                new JwComboBoxItem() { Key="Portrait",Value="竖版"},
                new JwComboBoxItem() { Key="Square",Value="方版"},
            };
            JwComboBox_SelectMaterialType.Selected += e =>
            {
                if (e.Key == "Portrait")
                {
                    ListView_VideoList.ItemsSource = m_resources.FindAll((a) => a.Width > a.Height);
                }
                else if (e.Key == "Square")
                {
                    ListView_VideoList.ItemsSource = m_resources.FindAll((a) => a.Width < a.Height);
                }
                else
                {
                    ListView_VideoList.ItemsSource = m_resources;
                }
            };
        }
        // 点击账户
        private void JwComboBox_SelectAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reloads the account videos synchronously on the UI thread. The list is cleared first
            // so that videos of deselected accounts disappear.
            m_resources.Clear();
            // The keys are Aid strings built in SetAccounts, which is why long.Parse below expects
            // them to be numeric.
            List<string> tempSelectAids = JwComboBox_SelectAccount.GetSelectedKeys();

            if (tempSelectAids.Count > 0)
            {
                foreach (var tempAccount in tempSelectAids)
                {
                    // A null second argument requests the whole library of the account.
                    // LoadNetWork passes a video id here to fetch a single entry.
                    var result = QuaveNor.Feed.Qianchuan.File.VideoList(long.Parse(tempAccount), null);

                    if (result.Status == EStatus.Success && result.Datas != null)
                    {
                        foreach (var item in result.Datas)
                        {
                            VideoSelectorItem tempItem = new VideoSelectorItem()
                            {
                                VideoUri = new MyUriEx(EPlatform.Qianchuan, tempAccount.ToLong(), item.VideoUrl),
                                ThumbnailImagePath = item.ThumbnailImagePath,
                                Height = item.Height,
                                VideoSignature = item.Md5,
                                Id = item.Id,
                                VideoName = item.Name,
                                Width = item.Width
                            };
                            // Items that fail the orientation or size rules are dropped before
                            // they are added, so they never reach the list.
                            if (IsSuccess(tempItem))
                            {
                                m_resources.Add(tempItem);
                                // Image is set only for accepted items, and it is set after the
                                // Add.
                                tempItem.Image = tempItem.ThumbnailImagePath;
                            }
                        }
                    }
                }
                // The source is reassigned because a search or the material-type combo box may
                // have pointed the list at another collection.
                ListView_VideoList.ItemsSource = m_resources;
                if (m_resources.Count == 0)
                {
                    StackPanel_DataEmpty.Visibility = Visibility.Visible;
                }
                else
                {
                    StackPanel_DataEmpty.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                // Deselecting every account empties the list and shows the empty-state panel.
                ListView_VideoList.ItemsSource = null;
                StackPanel_DataEmpty.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Filters the local materials. Terms are comma separated and matched by case-sensitive
        /// substring. For "cat,dog", every name containing "cat" is listed first, then every name
        /// containing "dog", each group in reverse collection order. A trailing comma adds an empty
        /// term that matches every name.
        /// </summary>
        private void Search_Load_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The results collection is cleared on each keystroke, so it always reflects only the
            // current text.
            m_resultForLocal.Clear();
            m_seachKeyword = search_Load.Text.Trim();
            if (!string.IsNullOrEmpty(m_seachKeyword))
            {
                string[] keyValus = m_seachKeyword.Split(',');

                foreach (var item in keyValus)
                {
                    // Walking backwards lists later-loaded items first. A name that matches two
                    // terms appears twice.
                    for (int i = m_localDataResource.Count - 1; i >= 0; i--)
                    {
                        if (m_localDataResource[i].VideoName.Contains(item))
                        {
                            m_resultForLocal.Add(m_localDataResource[i]);
                        }
                    }
                }
                ListView_VideoItems.ItemsSource = m_resultForLocal;
            }
            else
            {
                // Empty or whitespace-only text restores the unfiltered collection.
                ListView_VideoItems.ItemsSource = m_localDataResource;
            }
        }
        /// <summary>
        /// Same comma-separated, case-sensitive filtering as the local search, applied to the
        /// account videos in m_resources and bound to ListView_VideoList.
        /// </summary>
        private void JwTextBoxSearch_Search_Resouce_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_resultForResource.Clear();
            m_seachKeyword = JwTextBoxSearch_Search_Resouce.Text.Trim();
            if (!string.IsNullOrEmpty(m_seachKeyword))
            {
                string[] keyValus = m_seachKeyword.Split(',');

                foreach (var item in keyValus)
                {
                    // An item matching several terms is added once per term. For example, with
                    // "ab" and the text "a,b", it appears twice.
                    for (int i = m_resources.Count - 1; i >= 0; i--)
                    {
                        if (m_resources[i].VideoName.Contains(item))
                        {
                            m_resultForResource.Add(m_resources[i]);
                        }
                    }
                }
                ListView_VideoList.ItemsSource = m_resultForResource;
            }
            else
            {
                ListView_VideoList.ItemsSource = m_resources;
            }
        }

        /// <summary>
        /// Entry point after construction. It stores the filters, builds the account combo box with
        /// the given accounts preselected, and starts the three background loads. IsSuccess reads
        /// m_isHorizontal and m_Sizes, so these are set before any load starts. A null
        /// _isHorizontal leaves the material-type combo box enabled and skips the orientation
        /// check.
        /// </summary>
        public void SetAccounts(List<long> _accsIds, bool? _isHorizontal = null, List<Size> sizes = null)
        {
            m_isHorizontal = _isHorizontal;
            // A fixed orientation also disables the material-type combo box, so the user cannot
            // change the preset view.
            if (m_isHorizontal != null && m_isHorizontal == true)
            {
                JwComboBox_SelectMaterialType.SetSelectedByKey("Portrait");
                JwComboBox_SelectMaterialType.IsEnabled = false;
            }
            else if (m_isHorizontal != null && m_isHorizontal == false)
            {
                JwComboBox_SelectMaterialType.SetSelectedByKey("Square");
                JwComboBox_SelectMaterialType.IsEnabled = false;
            }
            // sizes is optional. With null, m_Sizes keeps whatever earlier calls added, and stays
            // empty on the first call.
            m_AccsIds.AddRange(_accsIds);
            if (sizes != null)
                m_Sizes.AddRange(sizes);


            List<JwComboBoxItem> TempJwComboBoxItems = new List<JwComboBoxItem>();

            // Only accounts in AppConfig.AccountList whose Aid matches one of the given ids are
            // offered. An id that is not in AppConfig produces no combo item, but LoadNetWork
            // still queries it.
            foreach (var temp in AppConfig.AccountList)
            {
                if (_accsIds.Contains(MyConvert.ToLong(temp.Aid)))
                {
                    var tempJwcomboitem = new JwComboBoxItem()
                    {
                        Key = temp.Aid.ToString(),
                        Value = temp.AName ?? "",
                        Tag = temp,
                    };
                    // Every item that got past the Contains check above is marked selected here,
                    // so all offered accounts start out checked.
                    foreach (var tempAid in _accsIds)
                    {
                        if (tempAid == long.Parse(tempJwcomboitem.Key))
                        {
                            tempJwcomboitem.IsSelected = true;
                        }
                    }

                    TempJwComboBoxItems.Add(tempJwcomboitem);
                }
            }
            // Assigning the items may raise SelectionChanged, which reloads m_resources on the UI
            // thread while LoadNetWork fills the same collection in the background.
            JwComboBox_SelectAccount.ItemsSource = TempJwComboBoxItems;

            // The three loads run on separate pool work items, so they can finish in any order.
            LoadNetWork();

            LoadLocalData();
            LoadRecentData();
        }

        /// <summary>
        /// Queries each stored account on a pool thread. Any video whose thumbnail file is missing
        /// is downloaded first. The video is then fetched again by id so that the entry carries the
        /// new thumbnail path. Accepted items go into m_resources, and binding happens on the UI
        /// thread.
        /// </summary>
        void LoadNetWork()
        {
            ThreadPoolHelper.Work(() =>
            {
                foreach (long accId in m_AccsIds)
                {
                    var result = QuaveNor.Feed.Qianchuan.File.VideoList(accId, null);
                    if (result.Status == EStatus.Success && result.Datas != null)
                    {
                        foreach (var temp in result.Datas)
                        {
                            var tempitem = temp;
                            // When the thumbnail exists, the entry from the full listing is used
                            // as is, and no download happens.
                            if (!File.Exists(tempitem.ThumbnailImagePath))
                            {
                                QuaveNor.Feed.Qianchuan.File.DownloadVideo(accId, temp.Id);
                                // First() throws if the single-video query returns no data;
                                // nothing in this lambda catches that.
                                tempitem = QuaveNor.Feed.Qianchuan.File.VideoList(accId, temp.Id).Datas.First();
                            }
                            VideoSelectorItem temp2 = new VideoSelectorItem()
                            {
                                VideoUri = new MyUriEx(EPlatform.Qianchuan, accId, tempitem.VideoUrl),
                                ThumbnailImagePath = tempitem.ThumbnailImagePath,
                                Height = tempitem.Height,
                                Id = tempitem.Id,
                                VideoSignature = tempitem.Md5,
                                VideoName = tempitem.Name,
                                Width = tempitem.Width,
                            };
                            if (IsSuccess(temp2))
                            {
                                m_resources.Add(temp2);
                                temp2.Image = temp2.ThumbnailImagePath;
                            }
                        }
                    }
                }
                // Binding and visibility changes are dispatched to the list's dispatcher because
                // this code runs on a pool thread.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.ListView_VideoList.ItemsSource = m_resources;

                    // Only the empty case is handled here. A non-empty result leaves
                    // StackPanel_DataEmpty as it was.
                    if (m_resources.Count == 0)
                    {
                        StackPanel_DataEmpty.Visibility = Visibility.Visible;
                    }
                }, this.ListView_VideoList, true, DispatcherPriority.Normal);
            });
        }

        /// <summary>
        /// Scans the user's material folder for MP4 files on a pool thread. A file is listed only
        /// when MaterialHelper returns a frame bitmap and GetThumbPath finds a thumbnail. The
        /// bitmap supplies the width and height, and the file's MD5 becomes the signature. A
        /// missing folder leaves the list untouched and shows no empty state.
        /// </summary>
        void LoadLocalData()
        {
            ThreadPoolHelper.Work(() =>
            {
                var path = QuaveNor.Config.GetUserMaterialPath(EPlatform.Qianchuan, EForderType.VideoSelectorItems);
                if (!Directory.Exists(path))
                    return;

                // 清空材料列表
                m_localDataResource.Clear();
                // The list is bound before scanning, and the empty state is shown first. Each
                // later add hides it, so the panel stays visible only when no file qualifies.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.ListView_VideoItems.ItemsSource = m_localDataResource;
                    this.StackPanel_Generating.Visibility = Visibility.Collapsed;
                    this.StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                }, this.ListView_VideoItems, true, DispatcherPriority.Normal);

                // The search pattern matches only the top folder, not subfolders.
                var files = Directory.GetFiles(path, "*.mp4");
                if (files == null || files.Length == 0)
                {
                    return;
                }
                if (files != null || files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        var bitmap = QuaveNor.MaterialHelper.GetThumbnail(file);
                        if (bitmap != null)
                        {
                            // A null or empty thumbnail path excludes the file, even if a frame
                            // bitmap was obtained.
                            var thumb = GetThumbPath(file);
                            if (!string.IsNullOrEmpty(thumb))
                            {
                                var fileName = Path.GetFileNameWithoutExtension(file);
                                var videoSelector = new VideoSelectorItem()
                                {
                                    VideoUri = file,
                                    ThumbnailImagePath = thumb,
                                    Height = bitmap.Height,
                                    Width = bitmap.Width,
                                    VideoSignature = MyMD5.GetFileMD5(file),
                                    VideoName = fileName,
                                };
                                if (IsSuccess(videoSelector))
                                {
                                    videoSelector.Image = videoSelector.ThumbnailImagePath;
                                    // Each qualifying item is dispatched separately. The list
                                    // therefore grows one video at a time while the scan
                                    // continues.
                                    InvokeHelper.BeginInvoke(() =>
                                    {
                                        m_localDataResource.Add(videoSelector);
                                        if (m_localDataResource.Count > 0)
                                        {
                                            this.StackPanel_Generating.Visibility = Visibility.Collapsed;
                                            this.StackPanel_DatasEmpty.Visibility = Visibility.Collapsed;
                                        }
                                        else
                                        {
                                            this.StackPanel_Generating.Visibility = Visibility.Collapsed;
                                            this.StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                                        }
                                    }, this.ListView_VideoItems, true, DispatcherPriority.Normal);
                                }
                            }
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Rebuilds the recent list from the recent-items file. Each line is a video path. A line
        /// is kept when its thumbnail exists, decodes, and passes IsSuccess. The check runs before
        /// each add and breaks once the count exceeds 50, so at most 51 entries load.
        /// m_recentDataStrs is replaced by all lines of the file, including skipped ones, so
        /// GetValue keeps them when it rewrites the file.
        /// </summary>
        void LoadRecentData()
        {
            ThreadPoolHelper.Work(() =>
            {
                // No file means nothing was ever picked. The recent list then stays unbound.
                if (!File.Exists(m_RecentSaveFilePath))
                    return;

                // 清空材料列表
                m_principalMaterialResource.Clear();
                var files = File.ReadAllLines(m_RecentSaveFilePath);

                if (files == null || files.Length == 0)
                {
                    return;
                }
                if (files != null || files.Length > 0)
                {
                    m_recentDataStrs = new List<string>(files);
                    foreach (var file in m_recentDataStrs)
                    {
                        var thumb = GetThumbPath(file);
                        if (!string.IsNullOrEmpty(thumb))
                        {
                            // Width and height come from the decoded thumbnail, not from the video
                            // itself.
                            var bitmap = ReadImage(thumb);
                            if (bitmap != null)
                            {

                                // 预留数据
                                if (m_principalMaterialResource.Count > 50)
                                    break;

                                var fileName = Path.GetFileNameWithoutExtension(file);
                                var videoSelector = new VideoSelectorItem()
                                {
                                    Image = thumb,
                                    VideoUri = file,
                                    ThumbnailImagePath = thumb,
                                    Height = bitmap.PixelHeight,
                                    Width = ((int)bitmap.Width),
                                    VideoName = fileName,
                                };
                                if (IsSuccess(videoSelector))
                                {
                                    m_principalMaterialResource.Add(videoSelector);
                                }
                            }
                        }
                    }
                }
                // Binding waits until the loop finishes, so the recent list appears all at once.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.ListView_RecentVideoList.ItemsSource = m_principalMaterialResource;
                }, this.ListView_RecentVideoList, true, DispatcherPriority.Normal);
            });
        }

        /// <summary>
        /// 检验素材的宽高是否符合要求
        /// </summary>
        /// <param name="videoSelectorItem"></param>
        /// <returns></returns>
        bool IsSuccess(VideoSelectorItem videoSelectorItem)
        {
            // true 可以用，false 筛选
            bool isSuccess1 = false;
            // 横向、纵向
            if (m_isHorizontal != null)
            {
                // Example with m_isHorizontal true: 1920x1080 passes and 1080x1920 fails. With
                // false, the reverse holds. A square video fails either way, because both
                // comparisons are strict.
                if (m_isHorizontal == true)
                {
                    if (videoSelectorItem.Width > videoSelectorItem.Height)
                        isSuccess1 = true;
                }
                else
                {
                    if (videoSelectorItem.Height > videoSelectorItem.Width)
                        isSuccess1 = true;
                }
            }
            else
            {
                isSuccess1 = true;
            }
            bool isSuccess2 = false;
            // Sizes need an exact match on both sides. With m_Sizes = [1080x1920], a 720x1280
            // video fails even though its aspect ratio is the same.
            if (m_Sizes != null && m_Sizes.Count > 0)
            {
                isSuccess2 = false;
                foreach (var size in m_Sizes)
                {
                    if (videoSelectorItem.Width == size.Width && videoSelectorItem.Height == size.Height)
                    {
                        isSuccess2 = true;
                        break;
                    }
                }
            }
            else
            {
                isSuccess2 = true;
            }

            // Both rules must hold. With no orientation and no sizes given, every item passes.
            return isSuccess1 && isSuccess2;
        }

        // 拖入
        private void MyItemsControl_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // A link cursor is offered only for file drops; any other data shows the no-drop
            // cursor.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Link;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        // 拖进来
        private void MyItemsControl_Drop(object sender, System.Windows.DragEventArgs e)
        {
            // For FileDrop the data is an array of path strings. A drop of some other type yields
            // null and is ignored.
            Array arr = (Array)e.Data.GetData(System.Windows.DataFormats.FileDrop);
            if (arr == null || arr.Length == 0)
            {
                return;
            }

            for (int i = 0; i < arr.Length; i++)
            {
                string filePath = arr.GetValue(i).ToString();
                // A dropped path that is not an existing file stops processing of the rest of the
                // drop. A file whose MD5 is already present is passed over.
                if (!File.Exists(filePath))
                    return;
                // FileManager supplies the MD5 and the extension. GetPathInfo computes them again
                // for the same path.
                var fileInfo = FileManager.GetFileInfo(filePath);
                if (m_dragPhotosMd5.ContainsKey(fileInfo.MD5))
                    continue;
                // 视频
                if (fileInfo.Extension.ToLower().Equals(".mp4"))
                {
                    // Non-MP4 files are skipped silently. Because GetPathInfo replaces the shown
                    // item, only the last MP4 in a multi-file drop remains.
                    GetPathInfo(filePath);
                }
            }
        }


        // 点击（选择）
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            // Exceptions from the dialog or from GetPathInfo, such as File.Copy failing, are
            // logged and swallowed, so the popup stays open.
            try
            {
                // Multiselect is allowed, but each file replaces the previous one in GetPathInfo,
                // so the last file picked is what stays.
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "MP4Files(*.mp4)|*.mp4;",
                };

                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var filePath in openFileDialog.FileNames)
                    {
                        GetPathInfo(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("拖放以及点击（选择）出错", ex);
            }
        }
        // 主素材
        private void MyDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a JwButtonImage whose Tag holds the item can delete. Any other sender is
                // ignored.
                if (!(sender is JwButtonImage obj))
                    return;
                var itemImage = obj.Tag as VideoSelectorItem;
                if (itemImage == null)
                    return;
                m_dragPhotosMd5.Remove(itemImage.VideoSignature);
                m_dragPhotoList.Remove(itemImage);
                // Removing the last item makes the drop/empty panel visible again.
                CheckMaterialEmpty();
            }
            catch (Exception ex)
            {
                logger.Error("MyDelete_Click", ex);
            }
        }
        /// <summary>
        /// 处理元素
        /// </summary>
        /// <param name="itemPath"></param>
        void GetPathInfo(string itemPath)
        {
            var itemFileInfo = FileManager.GetFileInfo(itemPath);
            // A null file info ends processing with nothing shown.
            if (itemFileInfo == null)
                return;
            if (m_dragPhotosMd5.ContainsKey(itemFileInfo.MD5))
                return;
            var newPath = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.Qianchuan, EForderType.VideoSelectorItems), itemFileInfo.MD5 + itemFileInfo.Extension);
            if (!File.Exists(newPath))
            {
                File.Copy(itemFileInfo.FilePath, newPath);
            }
            var _bitmap = ReadImage(newPath);
            // When ReadImage returns null for the copied file, nothing is shown, but the copy
            // stays on disk.
            if (_bitmap == null)
                return;
            m_dragPhotosMd5[itemFileInfo.MD5] = itemFileInfo.MD5;
            var item = new VideoSelectorItem
            {
                VideoUri = newPath,
                Image = null,
                ThumbnailImagePath = GetThumbPath(newPath),
                Height = _bitmap.Height.ToString().ToInt(),
                Width = _bitmap.Width.ToString().ToInt(),
                VideoSignature = itemFileInfo.MD5,
                Id = itemFileInfo.Id,
                VideoName = itemFileInfo.FileName,
            };
            m_dragPhotosMd5.Clear();
            m_dragPhotoList.Clear();
            m_dragPhotoList.Add(item);
            // ItemsSource is reassigned on each call, so the control always shows m_dragPhotoList.
            MyItemsControl.ItemsSource = m_dragPhotoList;
            CheckMaterialEmpty();
        }

        /// <summary>
        /// Returns null when the video is missing or when an exception occurs, and an empty string
        /// when no candidate exists. Callers check with string.IsNullOrEmpty, so both mean no
        /// thumbnail. Only the video's own folder is searched.
        /// </summary>
        string GetThumbPath(string videoPath)
        {
            try
            {
                if (!File.Exists(videoPath))
                    return null;

                // FullName makes the path absolute, so the search for a backslash always finds the
                // folder part on Windows paths.
                var path = new FileInfo(videoPath).FullName;
                var part = path.Substring(0, path.LastIndexOf(@"\"));

                foreach (var exts in m_jpgThumbList)
                {
                    if (File.Exists(part + @"\" + exts))
                        return part + @"\" + exts;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("ModuleVideoSelector.GetThumbPath", ex);
                return null;
            }
        }
        /// <summary>
        /// Decodes an image fully into memory and returns null if the file is missing or decoding
        /// fails. OnLoad makes EndInit read the whole stream, so the MemoryStream can be disposed
        /// right after. Freeze lets the pool-thread loaders hand the bitmap to UI code.
        /// </summary>
        BitmapImage ReadImage(string imagePath)
        {
            try
            {
                if (!File.Exists(imagePath))
                    return null;
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                // Reading the bytes first means the file is not kept open or locked after the
                // call.
                using (Stream stream = new MemoryStream(File.ReadAllBytes(imagePath)))
                {
                    bitmap.StreamSource = stream;
                    bitmap.EndInit();
                    bitmap.Freeze();
                }
                return bitmap;
            }
            catch (Exception ex)
            {
                logger.Error("ModuleVideoSelector.GetThumbPath", ex);
                return null;
            }
        }
        void CheckMaterialEmpty()
        {
            // The empty-state panel doubles as the drop target. It is visible only when no main
            // material is shown.
            if (m_dragPhotoList.Count == 0)
            {
                MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }

        public Result<List<VideoSelectorItem>> Result
        {
            get { return m_Result; }
            private set { m_Result = value; }
        }

        /// <summary>
        /// Delegates to GetValue, so the popup's filter result is whatever the active tab currently
        /// has selected.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Gathers the selection of the active tab: 0 is the account videos, 1 the local materials,
        /// 2 the single main material, and 3 the recent list. Each picked item is then moved to the
        /// top of the recent-items file. Any failure, including a file-write error, is logged and
        /// returned as a failed result, not thrown.
        /// </summary>
        public Result<List<VideoSelectorItem>> GetValue()
        {
            try
            {
                List<VideoSelectorItem> datas = new List<VideoSelectorItem>();
                if (JwTabControl_Video.SelectedIndex == 3)
                {
                    var ImgPaths = this.ListView_RecentVideoList.SelectedItems;
                    if (ImgPaths == null || ImgPaths.Count == 0)
                    {
                        return Result.Fail("请选择一条材料");
                    }
                    else
                    {
                        foreach (var item in ImgPaths)
                        {
                            datas.Add(item as VideoSelectorItem);
                        }
                    }
                }
                else if (JwTabControl_Video.SelectedIndex == 0)
                {
                    var imgPaths = this.ListView_VideoList.SelectedItems;
                    if (imgPaths == null || imgPaths.Count == 0)
                    {
                        return Result.Fail("请选择一条材料");
                    }
                    else
                    {
                        foreach (var item in imgPaths)
                        {
                            datas.Add(item as VideoSelectorItem);
                        }
                    }
                }
                else if (JwTabControl_Video.SelectedIndex == 1)
                {
                    var imgPaths = this.ListView_VideoItems.SelectedItems;
                    if (imgPaths == null || imgPaths.Count == 0)
                    {
                        return Result.Fail("请选择一条材料");
                    }
                    else
                    {
                        foreach (var item in imgPaths)
                        {
                            datas.Add(item as VideoSelectorItem);
                        }
                    }
                }
                // 主素材
                else if (JwTabControl_Video.SelectedIndex == 2)
                {
                    if (this.MyItemsControl.Items.Count > 0)
                    {
                        // The main-material tab checks only the size rule here. Its orientation
                        // was never checked when the item was added.
                        VideoSelectorItem imgPath = this.MyItemsControl.Items[0] as VideoSelectorItem;
                        if (m_Sizes != null && m_Sizes.Count > 0)
                        {
                            bool flag = false;
                            foreach (var size in m_Sizes)
                            {
                                if (imgPath.Width == size.Width && imgPath.Height == size.Height)
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            // The failure message quotes only the first allowed size, even when
                            // several sizes are allowed.
                            if (!flag)
                                return Result.Fail("素材宽度为：" + m_Sizes[0].Width.ToString() + ",高度为：" + m_Sizes[0].Height.ToString() + "的视频素材,请重试!");
                            else
                                datas.Add(imgPath);
                        }
                        else
                            datas.Add(imgPath);
                    }
                    else
                        return Result.Fail("请选择一条材料");
                }

                if (datas.Count == 0)
                {
                    return Result.Fail("请选择一条材料");
                }

                foreach (var item in datas)
                {
                    // A null item (from an `as` cast) or an empty path fails the whole selection.
                    // Items already processed in this loop have been written to the file by then.
                    if (item == null || string.IsNullOrEmpty(item.VideoUri))
                    {
                        return Result.Fail("请选择一条材料");
                    }
                    // Paths are lower-cased and moved to the front. Example: a list of [b, a]
                    // becomes [a, b] after picking a. The file is rewritten after each item, so
                    // the last item of a multi-select ends up first.
                    m_recentDataStrs.Remove(item.VideoUri.ToString().ToLower());
                    m_recentDataStrs.Insert(0, item.VideoUri.ToString().ToLower());
                    File.WriteAllLines(m_RecentSaveFilePath, m_recentDataStrs);
                }
                return Result.Success(datas);
            }
            catch (Exception ex)
            {
                logger.Error("视频选择器出错", ex);
                return Result.Fail("操作失败！");
            }
        }

        public void SetValue(List<VideoSelectorItem> data)
        {
            Result.Success(data);
        }
    }
}
