/*
 * Implements a popup control for picking images, read from the list of whichever tab index 0 to 4
 * is current: rows recorded per ad account in a database, a cached scan of the user's material
 * folder, files added from disk or by drag and drop, paths listed in a recent-use record file, and
 * frames extracted from videos. Four of these lists are built by execute methods bound to task
 * queues, and filter handlers and the Set methods call ResetTask on them to rebuild. SetImageSize,
 * SetAccounts and SetVideoIds supply the style-dependent size options, accounts, target sizes and
 * videos those methods read. GetValue collects the current tab's images into a Result, failing
 * with a message when nothing is chosen or a local image misses the target sizes.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Size = QuaveNor.Thumbnail.Size;
using DataManager = Prilarix.Data.V3.Baidufeed.DataManager;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;
using ImageFileInfo = QuaveNor.Baidu.Feed.Model.ImageFileInfo;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    public partial class ModuleImageSelector : UserControlPopup, IResultFilter<List<ImageSelectorItem>>
    {
        #region 属性

        #region 本地图片

        /// <summary>
        /// 最近使用图片列表
        /// </summary>
        private List<string> RecentFileNames = new List<string>();

        /// <summary>
        /// Path of the text file RecentImageTask_Execute reads, one image file path per line; when
        /// the file is missing the recent tab keeps whatever it showed before.
        /// </summary>
        private string RecentFilePath = AppConfig.GetRecentRecordPath(EForderType.Image);

        /// <summary>
        /// 上传图片列表
        /// </summary>
        private Dictionary<string, string> SelectedNames = new Dictionary<string, string>();

        /// <summary>
        /// 上传图片列表显示数据源
        /// </summary>
        private ObservableCollection<ImageSelectorItem> SelectImages = new ObservableCollection<ImageSelectorItem>();

        #region 素材库

        /// <summary>
        /// Filled by MaterialImageTask_Execute while scanning the material folder and then searched
        /// in memory. Each item uses the part of the file name before the first dot as both Md5 and
        /// ImageName.
        /// </summary>
        private List<ImageSelectorItem> materialLibrary = new List<ImageSelectorItem>();
        /// <summary>
        /// Becomes true only after a scan finishes the whole folder. A missing folder or a run
        /// cancelled mid-scan leaves it false, so the next run starts a fresh list and scans again.
        /// </summary>
        private bool materialLibraryInit = false;

        #endregion
        #region 推荐图

        /// <summary>
        /// Target image sizes set through SetAccounts; null or empty means no size rule. They
        /// filter the material and recent tabs, choose portrait or landscape frames on the video
        /// tab, and validate local images in GetValue.
        /// </summary>
        private List<Size> sizes = null;

        /// <summary>
        /// Accounts whose video frames RecommendedImageTask_Execute requests; it stays null until
        /// SetAccounts receives a non-null list.
        /// </summary>
        private List<long> accountIds = null;
        /// <summary>
        /// Videos whose frames are requested for each account. SetVideoIds replaces the reference
        /// and may set it to null, in which case the video task skips every account.
        /// </summary>
        private List<long> videoIds = new List<long>();

        #endregion


        #region 线程

        /// <summary>
        /// Each queue is bound in ModuleInit to one execute method below. Those methods poll
        /// TaskQueueState.TaskCancel inside their loops and return early when it is set.
        /// </summary>
        private Prilarix.ExControl.Models.ExLIFOTaskQueue SynImageTask;
        private Prilarix.ExControl.Models.ExLIFOTaskQueue MaterialImageTask;
        private Prilarix.ExControl.Models.ExLIFOTaskQueue RecentImageTask;
        private Prilarix.ExControl.Models.ExLIFOTaskQueue RecommendedImageTask;

        #endregion

        #endregion

        #region 外部访问

        /// <summary>
        /// Read-only to callers; nothing in this class assigns the property after its initializer.
        /// </summary>
        public Result<List<ImageSelectorItem>> Result { get; private set; } = new Result<List<ImageSelectorItem>>();

        #endregion

        #endregion

        #region 构造函数
        public ModuleImageSelector()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it subscribes to named controls that
            // only exist once the XAML tree has been built.
            ModuleInit();
        }

        #region 初始化

        /// <summary>
        /// Creates the four queues, then subscribes the filter, local-file, drag-and-drop and
        /// window events. Nothing here starts a load; loading begins when a handler or a Set method
        /// calls ResetTask.
        /// </summary>
        private void ModuleInit()
        {
            #region 线程

            SynImageTask = new Prilarix.ExControl.Models.ExLIFOTaskQueue(SynImageTask_Execute);
            MaterialImageTask = new Prilarix.ExControl.Models.ExLIFOTaskQueue(MaterialImageTask_Execute);
            RecentImageTask = new Prilarix.ExControl.Models.ExLIFOTaskQueue(RecentImageTask_Execute);
            RecommendedImageTask = new Prilarix.ExControl.Models.ExLIFOTaskQueue(RecommendedImageTask_Execute);

            #endregion

            #region 公共
           
            // Every filter on the database tab resets SynImageTask, and the task reads all filter
            // values itself, so these handlers pass nothing along.
            JwTextBoxSearch_SyncImage.TextChanged += JwTextBoxSearch_SyncImage_TextChanged;
            JwComboBox_SyncAccount.SelectionChanged += JwComBox_SyncAccount_SelectionChanged;
            JwComBox_SyncImageSize.SelectionChanged += JwComBox_SyncImageSize_SelectionChanged;
            JwComBox_SyncImageSouce.SelectionChanged += JwComBox_SyncImageSouce_SelectionChanged;
            JwComBox_SynImageOrderBy.SelectionChanged += JwComBox_SynImageOrderBy_SelectionChanged;

            #endregion

            #region 公共-本地图片

            // Local images arrive from the file dialog or from files dropped on either the list or
            // the empty-state panel, and both routes end in AddLocalImage.
            JwButton_LocalAddImage.Click += BtnAddLocalImage_Click;
            ListView_LocalImageList.Drop += FileDrop;
            ListView_LocalImageList.DragEnter += ListView_DragEnter;
            StackPanel_LocalAddImage.Drop += FileDrop;
            StackPanel_LocalAddImage.DragEnter += ListView_DragEnter;

            #endregion

            #region 公共-素材图片

            // Material filters only reset MaterialImageTask; once a full scan has completed, this
            // filters the cached list without reading the disk again.
            JwComBox_MaterialImageSize.SelectionChanged += JwComBox_MaterialSize_SelectionChanged;
            JwTextBoxSearch_MaterialImage.TextChanged += JwTextBoxSearch_MaterialImage_TextChanged;
           
            #endregion

            #region 公共-推荐图

            ListView_RecommendedImageList.SelectionChanged += ListView_RecommendedImageList_SelectionChanged;

            #endregion

            #region 公共-窗口事件

            JwTabControl_Image.SelectionChanged += TabControl_SelectionChanged;
            Loaded += ModuleImageSelector_Loaded;

            #endregion
        }

        /// <summary>
        /// 图片尺寸下拉选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComBox_SyncImageSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //投放样式变化，需要重新匹配数据
            SynImageTask?.ResetTask();
        }

        /// <summary>
        /// 搜索改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBoxSearch_SyncImage_TextChanged(object sender, TextChangedEventArgs e)
        {
            SynImageTask?.ResetTask();
        }

        /// <summary>
        /// 账户改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComBox_SyncAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SynImageTask?.ResetTask();
        }


        /// <summary>
        /// 推广图片来源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComBox_SyncImageSouce_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SynImageTask?.ResetTask();
        }

        /// <summary>
        /// The sort order is only applied when SynImageTask publishes its list, so changing it
        /// re-runs the whole query for every account.
        /// </summary>
        private void JwComBox_SynImageOrderBy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SynImageTask?.ResetTask();
        }

        /// <summary>
        /// 使用尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComBox_MaterialSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            MaterialImageTask?.ResetTask();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwTextBoxSearch_MaterialImage_TextChanged(object sender, TextChangedEventArgs e)
        {
            MaterialImageTask.ResetTask();
        }

        /// <summary>
        /// 添加本地图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddLocalImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Directory remembered from the last dialog under key 0; when it no longer exists
                // the dialog opens on the desktop instead.
                var path=DataManager.Methods.GetOpenPathEvent(0);
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory =Directory.Exists(path)? path: Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "图片|*.jpg;*.png;*.bmp;*.gif"
                };

                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Stores the folder of the first chosen file so the next dialog starts there.
                    if (ofd.FileNames.Length > 0)
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(ofd.FileNames[0]), 0);
                    foreach (var f in ofd.FileNames)
                    {
                        // AddLocalImage copies each file into the material folder and appends it
                        // to the bound local list.
                        AddLocalImage(f);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("选择本地图片", ex);
            }
        }

        /// <summary>
        /// 图片名修改
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void ImageName_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The rename and delete buttons carry their ImageSelectorItem in Tag; any other
                // sender or tag is ignored without error.
                var btn = a as JwButtonImage;
                if (btn == null)
                    return;

                var item = btn.Tag as ImageSelectorItem;
                if (item == null)
                    return;

                var config = new ModuleName();
                config.JwCheckBox_url.Visibility = Visibility.Collapsed;
                config.SetTipName("图片名称", 50, false);
                config.SetValue(item.ImageNameWithoutExtension);
                // The name changes only when the dialog returns true; cancelling leaves the item
                // untouched.
                if (ShellWindow.PopupShowDialog("修改图片名称", config, Window.GetWindow(this)))
                {
                    // The entered name is taken without extension and the item's Extension is
                    // re-appended after a dot, e.g. "banner" with Extension "png" gives
                    // "banner.png".
                    item.ImageName = config.GetValue().Data + "." + item.Extension;

                    //如果存在，则修改
                    SelectedNames[item.Image] = item.ImageNameWithoutExtension;
                }
            }
            catch (Exception ex)
            {
                Log.Error("图片名修改", ex);
            }
        }

        /// <summary>
        /// 删除本地图片
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void DelImage_Click(object a, RoutedEventArgs b)
        {
            try
            {
                var btn = a as JwButtonImage;
                if (btn == null)
                    return;

                var item = btn.Tag as ImageSelectorItem;
                if (item == null)
                    return;

                SelectedNames.Remove(item.Md5);
                SelectImages.Remove(item);
                // After removal only the placeholder may remain; this call then clears it and
                // shows the empty add panel again.
                ListView_LocalImageList_Visibility();
            }
            catch (Exception ex)
            {
                Log.Error("删除本地图片", ex);
            }
        }

        /// <summary>
        /// 拖动事件允许
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void ListView_DragEnter(object a, DragEventArgs b)
        {
            // Only file drops are accepted and show the Link cursor; any other dragged data shows
            // the no-drop cursor.
            if (b.Data.GetDataPresent(DataFormats.FileDrop))
            {
                b.Effects = DragDropEffects.Link;
            }
            else
            {
                b.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 文件拖放
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void FileDrop(object a, DragEventArgs b)
        {
            // FileDrop data is an array of full paths, one per dropped file.
            var data = b.Data.GetData(DataFormats.FileDrop) as Array;
            if (data == null || data.Length == 0)
                return;

            for (var i = 0; i < data.Length; i++)
            {
                var item = data.GetValue(i).ToString();

                if (!File.Exists(item))
                    return;

                var file = Cloud.GetFileInfo(item);
                if (SelectedNames.ContainsKey(file.MD5))
                    return;

                // Lower-casing lets ".JPG" or ".Png" pass; the accepted extensions are the same
                // four the open-file dialog filters on.
                var extension = file.Extension.ToLower();
                if (extension.Equals(".jpg") || extension.Equals(".png") || extension.Equals(".bmp") || extension.Equals(".gif"))
                    AddLocalImage(item);
            }
        }

        #endregion

        #region 窗口操作

        private void ListView_RecommendedImageList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles from this list up to the tab control, whose handler would
            // otherwise reset the video task each time an image is picked on that tab.
            e.Handled = true;
        }

        private void ModuleImageSelector_Loaded(object a, RoutedEventArgs b)
        {
            // The host window is only reachable once the control is loaded; its Closed event is
            // used to clear all four queues.
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.Closed += Window_Closed;
            }
        }

        private void Window_Closed(object a, EventArgs b)
        {
            // Clears the work held by each queue when the host window closes.
            SynImageTask.ClearTask();
            MaterialImageTask.ClearTask();
            RecentImageTask.ClearTask();
            RecommendedImageTask.ClearTask();
        }

        private void TabControl_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            // Index 4 is the video-frame tab, the same index at which GetValue reads
            // ListView_RecommendedImageList. That tab is rebuilt on each visit, since its frames
            // are downloaded each run rather than cached.
            if (JwTabControl_Image.SelectedIndex == 4)
            {
                RecommendedImageTask.ResetTask();
            }
        }
       

        #endregion

        #endregion

        #region 线程




        #region 公共-线程

        /// <summary>
        /// 执行线程-推广图
        /// </summary>
        /// <param name="a"></param>
        private void SynImageTask_Execute(TaskQueueState a)
        {
            // Filter values are taken at the start of the run. If any of the three combos has no
            // selected item, for example after SetImageSize got a style with no size list, the run
            // returns without touching the list.
            var accountIds = JwComboBox_SyncAccount.GetSelectedKeys<long>();
            var imageSize = JwComBox_SyncImageSize.GetSelectedItems().FirstOrDefault();
            var imageSouce = JwComBox_SyncImageSouce.GetSelectedItems().FirstOrDefault();
            var ImageOrberBy = JwComBox_SynImageOrderBy.GetSelectedItems().FirstOrDefault();
            if (imageSize == null|| imageSouce == null|| ImageOrberBy == null)
                return;
            InvokeHelper.Invoke(() =>
            {
                // Shows the loading panel and hides the empty panel until results are published at
                // the end.
                StackPanel_SyncRecommendedGenerating.Visibility = Visibility.Visible;
                StackPanel_SyncDataEmpty.Visibility = Visibility.Collapsed;
            });
            string searchText = null;
            // Trimmed search text; an empty string means no name condition.
            InvokeHelper.Invoke(() =>
            {
                searchText = JwTextBoxSearch_SyncImage.Text.Trim();
            });

            // Folder where image files are stored as md5.extension; each row's Image path is built
            // from it.
            var path = Prilarix.Data.V3.Baidufeed.DataManager.Methods.GetUserMaterialPathEvent(EPlatform.Baidu, EForderType.Image);

            var dataSource = new List<ImageSelectorItem>();
            // Each selected account is queried on its own database index from GetDBIndex, and all
            // rows are merged into one list in account order.
            foreach (var accountId in accountIds)
            {
                if (a.TaskCancel)
                    return;

                // The MD5, extension and id columns come from ImageManageMd5; dimensions, names,
                // url, source and times come from ImageManage.
                var cmd = ImageManage.Select(ImageManageMd5.ImageId, ImageManageMd5.MD5, ImageManageMd5.Extension,
                    ImageManage.Width,
                    ImageManage.Height,
                    ImageManage.AddTime,
                    ImageManage.ImageName,
                    ImageManage.Url,
                    ImageManage.Size,
                    ImageManage.SourceType,
                    ImageManage.ImageName,
                    ImageManage.ModTime
                    );

                // Without search text the builder starts empty. Otherwise the name is matched
                // against the text wrapped in % wildcards, e.g. "logo" becomes "%logo%".
                cmd.WhereBuilder = string.IsNullOrEmpty(searchText) ? new WhereBuilder() :
                     ImageManage.ImageName*("%" + searchText + "%");

                // Size options carry an operator and a size in Tag, and the same operator is
                // applied to width and height. For example Equal with 1140*640 keeps only rows
                // exactly 1140 wide and 640 high.
                if (imageSize.Tag is ValueTuple<Operator,Size> paramter)
                {
                    cmd.WhereBuilder &=
                       new Parameter(ImageManage.Width, paramter.Item1, paramter.Item2.Width)
                       & new Parameter(ImageManage.Height, paramter.Item1, paramter.Item2.Height);
                }

                // Source options carry an array of SourceType values; an empty array, as on the
                // first option, adds no condition.
                var types = imageSouce.Tag as int[];
                if (types != null&&types.Length>0)
                {
                    cmd.WhereBuilder &=
                       ImageManage.SourceType == types;
                }

                foreach (var data in cmd.ExecuteDataReader(accountId.GetDBIndex()).Read())
                {
                    if (a.TaskCancel)
                        return;

                    var md5 = (string)data[ImageManageMd5.MD5];
                    var extension = (string)data[ImageManageMd5.Extension];

                    // Width and Height are stored as strings and converted with ToInt, while
                    // SourceType is cast to int? so a null value passes through.
                    ImageSelectorItem item = new ImageSelectorItem
                    {
                        Plat = EPlatform.Baidu,
                        AccountId = accountId,
                        ImageId = (string)data[ImageManage.ImageId],
                        Md5 = md5,
                        Height = ((string)data[ImageManage.Height]).ToInt(),
                        Width = ((string)data[ImageManage.Width]).ToInt(),
                        Image = Path.Combine(path, md5 + "." + extension),
                        ImageUrl = data[ImageManage.Url].ToString(),
                        ImageName = (string)data[ImageManage.ImageName],
                        SourceType = (int?)data[ImageManage.SourceType],
                        ModTime = (DateTime)data[ImageManage.ModTime],
                    };

                    dataSource.Add(item);
                }
            }

            // The order combo's Key chooses the sort on ModTime; any other key keeps the merge
            // order of accounts, then rows.
            InvokeHelper.Invoke(() =>
            {
                if (ImageOrberBy.Key == "创建时间倒序")
                {
                    ListView_SyncImageList.ItemsSource = dataSource.OrderByDescending(_ => _.ModTime);
                }
                else if (ImageOrberBy.Key == "创建时间正序")
                {
                    ListView_SyncImageList.ItemsSource = dataSource.OrderBy(_ => _.ModTime);
                }
                else
                {
                    ListView_SyncImageList.ItemsSource = dataSource;
                }
                StackPanel_SyncRecommendedGenerating.Visibility = Visibility.Collapsed;
                // The empty panel shows only when no account returned any row.
                StackPanel_SyncDataEmpty.Visibility = dataSource.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            });
        }

        #endregion

        #region 公共-素材库

        /// <summary>
        /// 执行线程-素材图片库
        /// </summary>
        /// <param name="a"></param>
        private void MaterialImageTask_Execute(TaskQueueState a)
        {
            string searchText = null;
            InvokeHelper.Invoke(() =>
            {
                searchText = JwTextBoxSearch_MaterialImage.Text.Trim();
            });
            var materialViewSource = new ObservableCollection<ImageSelectorItem>();
            InvokeHelper.Invoke(() =>
            {
                // A fresh collection is bound first so that rows appear while the first scan is
                // still adding them; on the cached path it is then replaced by the filtered list.
                ListView_MaterialImageList.ItemsSource = materialViewSource;
            });

            //搜索条件
            var hasTextSearch = !string.IsNullOrEmpty(searchText);
            // Size filtering applies only when target sizes exist, and an image passes when both
            // its width and height equal one of them.
            var hasSizbrilaVia = sizes != null && sizes.Count > 0;

            bool exist = false;

            // After a completed scan the run only filters the cache with the same rules; the name
            // test is a case-sensitive Contains.
            if (materialLibraryInit)
            {
                var matched =
                    materialLibrary.FindAll(_ =>
                    {
                        if (hasTextSearch && !_.ImageName.Contains(searchText))
                            return false;

              
                        if (hasSizbrilaVia  && !sizes.Exist(size => size.Width == _.Width && size.Height == _.Height))
                            return false;

                        return true;
                    });
                // exist drives the empty panel at the end of the method.
                exist = matched.Count > 0;

                Prilarix.Control.InvokeHelper.Invoke(ListView_MaterialImageList, () =>
                {
                    ListView_MaterialImageList.ItemsSource = matched;
                });
            }
            else
            {
                // During the first scan every image file is stored, and only items that pass the
                // current text and size filters are shown. Later searches filter the cached list.
                materialLibrary = new List<ImageSelectorItem>();
                // The same material folder that AddLocalImage copies local files into.
                var path = Config.GetUserMaterialPath(EPlatform.Baidu, EForderType.Image);

                // A missing folder returns early, leaving the bound list empty and
                // materialLibraryInit false.
                if (!Directory.Exists(path))
                    return;

                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                FileInfo[] fileInfo = directoryInfo.GetFiles();

                foreach (FileInfo info in fileInfo)
                {
                    if (a.TaskCancel)
                        return;

                    // The condition keeps only files whose extension contains "jpg" or "png".
                    // For example, a ".png" is listed and a ".bmp" is not.
                    if (info.Extension.Contains("jpg") || info.Extension.Contains("png"))
                    {
                        var size = MaterialHelper.GetImageSize(info.FullName);

                        // The text before the first dot is used as Md5 and name, matching the
                        // md5-named copies AddLocalImage writes; e.g. "abc123.png" gives "abc123".
                        var imagemark = info.Name.Split('.')[0];

                        var imageItem = new ImageSelectorItem
                        {
                            Image = info.FullName,
                            Height = size.Height,
                            Width = size.Width,
                            Md5 = imagemark,
                            ImageName = imagemark
                        };

                        materialLibrary.Add(imageItem);

                        if (hasTextSearch && !imageItem.ImageName.Contains(searchText))
                            continue;

                        if (hasSizbrilaVia)
                        {
                            if (sizes.Exist(_ => imageItem.Width == _.Width && imageItem.Height == _.Height))
                            {
                                exist = true;

                                // Each match is added to the bound collection through
                                // InvokeHelper, so the view grows while the scan runs.
                                Prilarix.Control.InvokeHelper.Invoke(ListView_MaterialImageList,() =>
                                {
                                    materialViewSource.Add(imageItem);
                                });
                            }
                        
                        }
                        else
                        {
                            exist = true;

                            Prilarix.Control.InvokeHelper.Invoke(ListView_MaterialImageList, () =>
                            {
                                materialViewSource.Add(imageItem);
                            });
                        }

                    }
                }
                materialLibraryInit = true;
            }
            Prilarix.Control.InvokeHelper.Invoke(ListView_MaterialImageList, () =>
            {
                // The empty panel reflects whether any item matched in this run.
                StackPanel_MaterialDataEmpty.Visibility = exist ? Visibility.Collapsed : Visibility.Visible;
            });
        }

        #endregion

        #region 公共-推荐图

        /// <summary>
        /// 执行线程-最近使用图片
        /// </summary>
        /// <param name="a"></param>
        private void RecentImageTask_Execute(TaskQueueState a)
        {
            if (!File.Exists(RecentFilePath))
                return;

            var itemsSource = new List<ImageSelectorItem>();

            var RecentFilePaths = File.ReadAllLines(RecentFilePath);
            if (RecentFilePaths == null || RecentFilePaths.Length == 0)
                return;

            // The field is replaced with the record file's contents on each run.
            RecentFileNames = new List<string>(RecentFilePaths);

            // Files are taken in record order and size-filtered ones are skipped before the cap is
            // checked. Because the cap tests Count > 50 before adding, at most 51 items are
            // listed.
            foreach (var file in RecentFileNames)
            {
                if (a.TaskCancel)
                    return;

                // Dimensions are read from each recorded path and compared with every target size.
                var size = MaterialHelper.GetImageSize(file);

                if (sizes != null && sizes.Count > 0)
                {
                    bool exist = false;
                    foreach (var s in sizes)
                    {
                        if (size.Width == s.Width && size.Height == s.Height)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                        continue;
                }

                //加载50个左右图片就好
                if (itemsSource.Count > 50)
                    break;

                var imageName = Path.GetFileNameWithoutExtension(file);

                // Height and width are formatted with no decimals and converted back, e.g. 639.6
                // becomes 640. The Md5 comes from MyMD5.GetFileMD5 on the path.
                var selectorItem = new ImageSelectorItem
                {
                    Image = file,
                    Height = size.Height.ToString("F0").ToInt(),
                    Width = size.Width.ToString("F0").ToInt(),
                    Md5 = MyMD5.GetFileMD5(file),
                    ImageName = imageName
                };

                itemsSource.Add(selectorItem);
            }

            InvokeHelper.Invoke(()=> {
              
                ListView_RecentImageList.ItemsSource = itemsSource;
            }, ListView_RecentImageList);
        }

        /// <summary>
        /// 执行线程-推荐图
        /// </summary>
        /// <param name="a"></param>
        private void RecommendedImageTask_Execute(TaskQueueState a)
        {
            //生成第三方推广海报图
            InvokeHelper.Invoke(() =>
            {
                StackPanel_RecommendedGenerating.Visibility = Visibility.Visible;
            });

            // Collects frames for every account and video pair: GetVideoExtracImage lists the
            // frames, each url is downloaded, and width and height are taken from the listing
            // rather than from the file.
            List<ImageFileInfo> imageFiles = new List<ImageFileInfo>();

            foreach (var accountId in accountIds)
            {
                if (videoIds == null)
                    continue;


                foreach (var videoId in videoIds)
                {
                    if (a.TaskCancel)
                        return;

                    var imageeParameter = new GetVideoExtracImageModel()
                    {
                        VideoId = videoId
                    };

                    var returnParameter = ImageManagement.GetVideoExtracImage(accountId, imageeParameter);
                    // Null replies and empty frame lists are skipped.
                    if (returnParameter == null || returnParameter.Data.ListData.Length == 0)
                        continue;

                    foreach (var item in returnParameter.Data.ListData)
                    {
                        var file = QuaveNor.Baidu.Feed.Download.DownloadImageByUrl(item.Url);
                        file.Height = item.Height;
                        file.Width = item.Width;

                        imageFiles.Add(file);
                    }
                }
            }

            // hsHeight is true when any target size is taller than wide; then only portrait frames
            // are kept, otherwise only landscape ones, and square frames are dropped in both
            // cases. For example, sizes 1080*1920 keep portrait frames, while 120*120 alone keeps
            // only frames wider than high.
            var hsHeight = false;
            if (sizes != null && sizes.Count > 0)
            {
                foreach (var ss in sizes)
                {
                    if (ss.Height > ss.Width)
                    {
                        hsHeight = true;
                        break;
                    }
                }
            }

            var itemsSource = new List<ImageSelectorItem>();
            foreach (var imageFile in imageFiles)
            {
                if (a.TaskCancel)
                    return;

                if (hsHeight)
                {
                    if (imageFile.Height > imageFile.Width)
                    {
                        ImageSelectorItem item = new ImageSelectorItem
                        {
                            Image = imageFile.FullFile,
                            Md5 = imageFile.Md5,
                            Height = imageFile.Height,
                            Width = imageFile.Width,
                            ImageName = imageFile.ImageName,
                        };

                        itemsSource.Add(item);
                    }
                }
                else
                {
                    if (imageFile.Width > imageFile.Height)
                    {
                        ImageSelectorItem item = new ImageSelectorItem
                        {
                            Image = imageFile.FullFile,
                            Md5 = imageFile.Md5,
                            Height = imageFile.Height,
                            Width = imageFile.Width,
                            ImageName = imageFile.ImageName,
                        };

                        itemsSource.Add(item);
                    }
                }

            }

            //获取视频完成
            InvokeHelper.Invoke(() =>
            {
                // With no frames kept, the tip panel is shown instead of a list.
                if (itemsSource.Count > 0)
                {
                    StackPanel_RecommendedGenerating.Visibility = Visibility.Collapsed;
                    ListView_RecommendedImageList.ItemsSource = itemsSource;
                }
                else
                {
                    StackPanel_RecommendedTip.Visibility = Visibility.Visible;
                    StackPanel_RecommendedGenerating.Visibility = Visibility.Collapsed;
                }
            }, ListView_RecommendedImageList);
        }

        #endregion


        #endregion

        #region 方法


        #region 设置参数



        /// <summary>
        /// 设置立即生成的图片尺寸
        /// </summary>
        /// <param name="style"></param>
        /// <param name="viopic"></param>
        public void SetImageSize(int style, int viopic = -1)
        {
            // If style matches no branch, or viopic is neither 0 nor 1 in the video branch,
            // dataSourceSize stays null and the size combo is left empty.
            JwComBox_SyncImageSize.ItemsSource = null;

            List<JwComboBoxItem> dataSourceSize = null;

            //通用样式库
            if (style == 101 || style == 0 || style == 105 || style == 110)
            {
                // Each option's Tag is an (Operator, Size) tuple that SynImageTask_Execute turns
                // into its width and height conditions.
                dataSourceSize = new List<JwComboBoxItem>
                {
                    new JwComboBoxItem {Key = "匹配标的物尺寸",Value= "匹配标的物尺寸",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(370, 245)) },
                    new JwComboBoxItem {Key = "960*640",Value= "960*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(960, 640)) },
                    new JwComboBoxItem {Key = "640*1140",Value= "640*1140",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(640, 1140)) },
                    new JwComboBoxItem {Key = "1140*640",Value= "1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1140, 640)) },
                    new JwComboBoxItem {Key = "1280*720",Value= "1280*720",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1280, 720)) },
                    new JwComboBoxItem {Key = "1080*1920",Value= "1080*1920",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1080, 1920)) },
                    new JwComboBoxItem {Key = "通用拓展图尺寸",Value= "通用拓展图尺寸",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(370, 245)) }
                };
            }
            //信息流普通
            else if (style == 107 || style == 1 || style == 109 || style == 108 || style == 106)
            {
                dataSourceSize = new List<JwComboBoxItem>
                {
                    new JwComboBoxItem {Key = "1140*640",Value= "1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1140, 640)) },
                    new JwComboBoxItem {Key = "1280*720",Value= "1280*720",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1280, 720)) },
                    new JwComboBoxItem {Key = "小于等于1140*640",Value= "小于等于1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(1140, 640)) }
                };
            }
            //信息流优选
            else if (style == 102 || style == 2 || style == 104)
            {
                dataSourceSize = new List<JwComboBoxItem>
                {
                    new JwComboBoxItem {Key = "匹配标的物尺寸",Value= "匹配标的物尺寸",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(370, 245)) },
                    new JwComboBoxItem {Key = "960*640",Value= "960*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(960, 640)) },
                    new JwComboBoxItem {Key = "640*1140",Value= "640*1140",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(640, 1140)) },
                    new JwComboBoxItem {Key = "1140*640",Value= "1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1140, 640)) },
                    new JwComboBoxItem {Key = "1280*720",Value= "1280*720",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1280, 720)) },
                    new JwComboBoxItem {Key = "1080*1920",Value= "1080*1920",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1080, 1920)) },
                    new JwComboBoxItem {Key = "通用拓展图尺寸",Value= "通用拓展图尺寸",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(370, 245)) }
                };
            }
            //开屏
            else if (style == 401 || style == 403)
            {
                dataSourceSize = new List<JwComboBoxItem>
                {
                    new JwComboBoxItem {Key = "1080*1920",Value= "1080*1920",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1080, 1920)) },
                    new JwComboBoxItem {Key = "大于等于1080*1920",Value= "大于等于1080*1920",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(1080, 1920)) }
                };
            }
            //开屏-双图
            else if (style == 402 || style == 404)
            {
                dataSourceSize = new List<JwComboBoxItem>
                {
                    new JwComboBoxItem {Key = "800*120",Value= "800*120",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(800, 120)) },
                    new JwComboBoxItem {Key = "600*500",Value= "600*500",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(600, 500)) },
                    new JwComboBoxItem {Key = "960*640",Value= "960*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(960, 640)) },
                    new JwComboBoxItem {Key = "640*1140",Value= "640*1140",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(640, 1140)) },
                    new JwComboBoxItem {Key = "1140*640",Value= "1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1140, 640)) },
                    new JwComboBoxItem {Key = "1280*720",Value= "1280*720",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1280, 720)) },
                    new JwComboBoxItem {Key = "1080*1920",Value= "1080*1920",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1080, 1920)) },
                    new JwComboBoxItem {Key = "小于等于800*120",Value= "小于等于800*120",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(800, 120)) }
                };
            }
            //视频工具-首帧图
            //视频工具-贴片图
            //视频工具-视频关联
            else if (style == 3 || style == 111 || style == 112 || style == 405 || style == 406)
            {
                // Only viopic 0 and 1 have size lists; the default of -1 gives none.
                if (viopic == 0)
                {
                    dataSourceSize = new List<JwComboBoxItem>
                    {
                        new JwComboBoxItem {Key ="640*1140",Value= "640*1140",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(640, 1140)) },
                        new JwComboBoxItem {Key ="1080*1920",Value= "1080*1920",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1080, 1920)) },
                        new JwComboBoxItem {Key ="小于等于640*1140",Value= "小于等于640*1140",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(640, 1140)) }
                    };
                }
                else if (viopic == 1)
                {
                    dataSourceSize = new List<JwComboBoxItem>
                    {
                        new JwComboBoxItem {Key ="1140*640",Value= "1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1140, 640)) },
                        new JwComboBoxItem {Key ="1280*720",Value= "1280*720",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(1280, 720)) },
                        new JwComboBoxItem {Key ="小于等于1140*640",Value= "小于等于1140*640",Tag = new ValueTuple<Operator, Size>(Operator.Less, new Size(1140, 640)) }
                    };
                }
            }
            //播放器样式库
            else if (style == 4)
            {
                dataSourceSize = new List<JwComboBoxItem>
                {
                    new JwComboBoxItem {Key ="120*120",Value= "120*120",Tag = new ValueTuple<Operator, Size>(Operator.Equal, new Size(120, 120)) }
                };
            }

            // Source options for the database tab; the first carries an empty array, which
            // SynImageTask_Execute treats as no source condition.
            List<JwComboBoxItem> dataSourceSource = new List<JwComboBoxItem>
            {
                new JwComboBoxItem {Key ="SourceTypeAll",Value= "SourceTypeAll",Tag = new int[0] },
                new JwComboBoxItem {Key ="SourceType1",Value= "SourceType1",Tag = new int[] { 0, 1 } },
                new JwComboBoxItem {Key ="SourceType2",Value= "SourceType2",Tag = new int[] { 3, 4, 5, 6, 7, 8, 14, 16 } },
                new JwComboBoxItem {Key ="SourceType3",Value= "SourceType3",Tag = new int[] { 9 } },
                new JwComboBoxItem {Key ="SourceType4",Value= "SourceType4",Tag = new int[] { 10 } },
                new JwComboBoxItem {Key ="SourceType5",Value= "SourceType5",Tag = new int[] { 11 } }
            };

            // These keys must match the strings compared in SynImageTask_Execute, which chooses
            // the sort from them; the items carry no Tag.
            List<JwComboBoxItem> dataSourceOrderBy = new List<JwComboBoxItem>()
            {
               new JwComboBoxItem {Key ="创建时间倒序",Value= "创建时间倒序"},
               new JwComboBoxItem {Key ="创建时间正序",Value= "创建时间正序"}
            };

            // The first option of each list is preselected so SynImageTask finds a selected item
            // in each combo and does not return early.
            if (dataSourceSize != null)
            {
                dataSourceSize[0].IsSelected = true;
            }

            if (dataSourceSource != null)
            {
                dataSourceSource[0].IsSelected = true;
            }

            if (dataSourceOrderBy != null)
            {
                dataSourceOrderBy[0].IsSelected = true;
            }

            JwComBox_SyncImageSize.ItemsSource = dataSourceSize;
            JwComBox_SyncImageSouce.ItemsSource = dataSourceSource;
            JwComBox_SynImageOrderBy.ItemsSource = dataSourceOrderBy;


            // All four tabs are reloaded for the new style.
            SynImageTask?.ResetTask();
            RecommendedImageTask?.ResetTask();
            MaterialImageTask?.ResetTask();
            RecentImageTask?.ResetTask();
        }

        /// <summary>
        /// 设置账户
        /// </summary>
        /// <param name="accountIds"></param>
        public void SetAccounts(List<long> accountIds, List<Size> sizes = null)
        {
            // Null arguments keep the earlier values, so target sizes set once survive later calls
            // that pass only accounts.
            if (accountIds != null)
            {
                this.accountIds = accountIds;
            }

            if (sizes != null)
            {
                this.sizes = sizes;
            }

            
            // The account combo lists every account from DataManager and then preselects the
            // stored ids.
            JwComboBox_SyncAccount.SetDataSource(DataManager.Methods.GetAccountsEvent().Select(_ => new JwComboBoxItem(_)));
            // The stored field is used here, so a null argument keeps the previous selection.
            JwComboBox_SyncAccount.SetSelectedByKey(this.accountIds.Select(_ => _.ToString()).ToArray());

            SynImageTask?.ResetTask();
            RecommendedImageTask?.ResetTask();
            MaterialImageTask?.ResetTask();
            RecentImageTask?.ResetTask();
        }

        /// <summary>
        /// 设置视频id
        /// </summary>
        /// <param name="videoIds"></param>
        public void SetVideoIds(List<long> videoIds)
        {
            // Only stores the list without resetting any task. The video tab uses it the next time
            // its task runs, when index 4 is selected or SetImageSize or SetAccounts resets it.
            this.videoIds = videoIds;
        }

        #endregion
        #region 功能

        /// <summary>
        /// 添加本地图片
        /// </summary>
        /// <param name="f"></param>
        void AddLocalImage(string f)
        {
            // Cloud.GetFileInfo supplies the MD5, extension, path, name and url used below; a null
            // result adds nothing.
            var imageInfo = Cloud.GetFileInfo(f);
            if (imageInfo == null)
                return;

            if (SelectedNames.ContainsKey(imageInfo.MD5))
                return;

            // Files are copied into the material folder as MD5 plus extension, so the same content
            // dropped under different names is copied once and an existing copy is reused.
            var targetPath = Path.Combine(Config.GetUserMaterialPath(EPlatform.Baidu, EForderType.Image), imageInfo.MD5 + imageInfo.Extension);

            if (!File.Exists(targetPath))
            {
                File.Copy(imageInfo.FilePath, targetPath);
            }

            // Dimensions are read from the copy in the material folder.
            var size = MaterialHelper.GetImageSize(targetPath);
            SelectedNames[imageInfo.MD5] = imageInfo.MD5;
            ImageSelectorItem item = new ImageSelectorItem
            {
                Image = targetPath,
                Height = size.Height,
                Width = size.Width,
                Md5 = imageInfo.MD5,
                ImageName = imageInfo.FileName,
                ImageUrl = imageInfo.FileUrl
            };
            SelectedNames.Clear();

            // The first image added also gets an IsAdd placeholder at index 0, e.g. one file gives
            // [placeholder, image]. GetValue skips index 0, and ListView_LocalImageList_Visibility
            // clears the list when only the placeholder is left.
            SelectImages.Add(item);
            //第一次添加添加-增加虚拟添加层
            if (SelectImages.Count == 1)
                SelectImages.Insert(0, new ImageSelectorItem() { IsAdd = true });
            ListView_LocalImageList.ItemsSource = SelectImages;

            ListView_LocalImageList_Visibility();
        }

        void ListView_LocalImageList_Visibility()
        {
            // A count of 1 can only be the placeholder, so the list is emptied and the add panel
            // shown again.
            if (SelectImages.Count == 1)
                SelectImages.Clear();

            StackPanel_LocalAddImage.Visibility = SelectImages.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }



        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter() => GetValue();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<ImageSelectorItem>> GetValue()
        {
            try
            {
                var items = new List<ImageSelectorItem>();

                // Tab indices map to lists: 0 database, 1 material, 2 local, 3 recent, 4 video
                // frames. Any other index adds nothing and fails at the empty check below.
                if (JwTabControl_Image.SelectedIndex == 3)
                {
                    var selectedItems = ListView_RecentImageList.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return Result.Fail("请选择图片");

                    foreach (var item in selectedItems)
                    {
                        items.Add(item as ImageSelectorItem);
                    }
                }
                else if (JwTabControl_Image.SelectedIndex == 0)
                {
                    var selectedItems = ListView_SyncImageList.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return Result.Fail("请选择图片");

                    foreach (var item in selectedItems)
                    {
                        items.Add(item as ImageSelectorItem);
                    }
                }
                else if (JwTabControl_Image.SelectedIndex == 1)
                {
                    var selectedItems = ListView_MaterialImageList.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return Result.Fail("请选择图片");

                    foreach (var item in selectedItems)
                    {
                        items.Add(item as ImageSelectorItem);
                    }
                }
                else if (JwTabControl_Image.SelectedIndex == 4)
                {
                    var selectedItems = ListView_RecommendedImageList.SelectedItems;
                    if (selectedItems == null || selectedItems.Count == 0)
                        return Result.Fail("请选择图片");

                    foreach (var item in selectedItems)
                    {
                        var imageI = item as ImageSelectorItem;
                        // Each frame's path, height and width are passed to
                        // ImageCommon.GetImageFile, and the returned path is written back into the
                        // displayed item before it is returned.
                        imageI.Image = ImageCommon.GetImageFile(imageI.Image, imageI.Height, imageI.Width);
                        items.Add(item as ImageSelectorItem);
                    }
                }
                else if (JwTabControl_Image.SelectedIndex == 2)
                {
                    // Local images come from Items rather than the selection, so every added image
                    // is returned.
                    if (ListView_LocalImageList.Items.Count > 0)
                    {
                        bool isFirst = true;
                        foreach (ImageSelectorItem item in ListView_LocalImageList.Items)
                        {
                            // Index 0 is the placeholder that AddLocalImage inserts.
                            if (isFirst)
                            {
                                isFirst = false;
                                continue;
                            }

                            //判断是否匹配规则尺寸?

                            if (sizes != null && sizes.Count > 0)
                            {
                                bool exist = false;
                                foreach (var s in sizes)
                                {
                                    if (item.Width == s.Width && item.Height == s.Height)
                                    {
                                        exist = true;
                                        break;
                                    }
                                }
                                if (!exist)
                                {
                                    // With one target size of 1140*640, a 1280*720 image fails the
                                    // whole call with a message naming 1140 and 640, and no images
                                    // are returned.
                                    if (sizes.Count == 2)
                                        return Result.Fail("当前单元仅支持图片尺寸宽度" + sizes[0].Width + "x高度" + sizes[0].Height + "、宽度" + sizes[1].Width + "x高度" + sizes[1].Height + "，请更改后提交。");
                                    else if (sizes.Count == 1)
                                        return Result.Fail("当前单元仅支持图片尺寸宽度" + sizes[0].Width + "x高度" + sizes[0].Height + "，请更改后提交。");

                                }
                                    
                            }

                            items.Add(item);
                        }
                    }
                }

                // Reached when a tab yielded no items, including an unknown tab index.
                if (items.Count == 0)
                    return Result.Fail("请选择图片");

                return Result.Success(items);
            }
            catch (Exception ex)
            {
                Log.Error("获取图片异常", ex);
                // Exceptions are logged and turned into a failed result, so the caller receives a
                // Result instead of the exception.
                return Result.Fail("获取图片异常");
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<ImageSelectorItem> data)
        {
            // Passes data to Result.Success; the returned value is not used here.
            Result.Success(data);
        }

        #endregion


        #endregion
    }
}
