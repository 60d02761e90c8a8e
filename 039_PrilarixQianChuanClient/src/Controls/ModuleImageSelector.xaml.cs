/*
 * A popup that lets the user pick images from three sources: images fetched for the given
 * accounts, image files already stored in the user's local material folder, and files the user
 * drops or browses in, which are copied into that folder under their MD5 name. SetAccounts starts
 * everything: it fills the account combo box, then loads account images and local images on worker
 * threads and hands each result to the UI thread through InvokeHelper. SetImage is the shared size
 * rule that filters every source, and isCard switches it to a single square size, so isCard must
 * be set before SetAccounts. GetValue reads the selection of whichever tab is active, records the
 * chosen paths in a history file and returns them in a Result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using QuaveNor.Feed.Qianchuan;
using ImageFileInfo = QuaveNor.Toutiao.Model.ImageFileInfo;
using static QuaveNor.Ellanix.V4.Account;
using QuaveNor;
using Prilarix.Control;
using Prilarix.Common;
using System.IO;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Linq;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.Data.V3.Ellanix;
using EPlatform = Prilarix.Common.EPlatform;
using DataMethods = Prilarix.Data.V3.Ellanix.DataMethods;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 素材选择封装界面
    /// </summary>
    public partial class ModuleImageSelector : UserControlPopup, IResultFilter<List<ImageSelectorItem>>
    {
        /// <summary>
        /// Account ids handed in by SetAccounts; AddRange appends, so a second call keeps the
        /// earlier ids and GetImageFileList fetches images for all of them.
        /// </summary>
        public List<long> AccountIds = new List<long>();
        /// <summary>
        /// Read only by SetStyleType, which changes the style label only when this list has at
        /// least one entry; the shown code adds nothing to it.
        /// </summary>
        private List<Size> sizeTypes = new List<Size>();
        /// <summary>
        /// Shared by both search boxes: each TextChanged handler overwrites it, and
        /// GetImageFileList re-runs the account-image search only when it is not empty.
        /// </summary>
        private string searchImageSourceStr = string.Empty;//搜索关键字
        private long videoId;
        /// <summary>
        /// When true, SetImage accepts only 288x288 images, the material-type combo is hidden and
        /// the size error for uploads is not shown; it has to be set before SetAccounts runs.
        /// </summary>
        public bool isCard = false;

        private ObservableCollection<ImageSelectorItem> allSource = new ObservableCollection<ImageSelectorItem>();

        private ObservableCollection<ImageSelectorItem> sourceImage = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// 图片列表
        /// </summary>
        private ObservableCollection<ImageSelectorItem> imgeSource = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// 搜索图片列表结果
        /// </summary>
        private ObservableCollection<ImageSelectorItem> searchSource = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// 本地素材图片
        /// </summary>
        private ObservableCollection<ImageSelectorItem> localImages = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// 搜索本地素材图片结果
        /// </summary>
        private ObservableCollection<ImageSelectorItem> searchLocalSource = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// 已选择图片记录
        /// </summary>
        private List<string> imageList = new List<string>();

        /// <summary>
        /// History file inside the same material folder that EditorImages scans; EditorImages skips
        /// files whose extension contains "json", so this file is never loaded as an image.
        /// GetValue writes it as plain lines, one lower-cased path each.
        /// </summary>
        private string jsonPath = QuaveNor.Config.GetUserMaterialPath(EPlatform.QianChuan, EForderType.MIG) + "\\imageHistory.json";

        private ObservableCollection<ImageSelectorItem> historySource = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// MD5 values of the images currently in the upload list, each stored as both key and
        /// value; addImage and the drop handler use it to reject a file already added, and removing
        /// an item frees its hash again.
        /// </summary>
        private Dictionary<string, string> md5List = new Dictionary<string, string>();

        /// <summary>
        /// 本地上传图片
        /// </summary>
        private ObservableCollection<ImageSelectorItem> localLoadImage = new ObservableCollection<ImageSelectorItem>();

        /// <summary>
        /// InitializeComponent has to run first so the named controls exist when AddEvents wires
        /// their handlers.
        /// </summary>
        public ModuleImageSelector()
        {
            InitializeComponent();
            this.AddEvents();
        }

        private void AddEvents()
        {
            JwButton_Select2.Click += selectLocalImageBtnClick;
            MyItemsControl.Drop += new DragEventHandler(UCFileUpload_Drop);
            MyItemsControl.DragEnter += new DragEventHandler(UCFileUpload_DragEnter);
            MyStackPanel.Drop += new DragEventHandler(UCFileUpload_Drop);
            MyStackPanel.DragEnter += new DragEventHandler(UCFileUpload_DragEnter);
            JwTextBoxSearch_SearchImageSource.TextChanged += new TextChangedEventHandler(searchImageSource_TextChanged);
            searchImageLoad.TextChanged += new TextChangedEventHandler(searchImageSourceLocal_TextChanged);
            JwComboBox_SelectAccount.SelectionChanged += JwComboBox_SelectAccount_SelectionChanged;
            // Keys are compared as strings in JwComboBox_SelectMaterialType_Selected1; key "46"
            // matches none of its branches, so choosing it shows the unfiltered list.
            JwComboBox_SelectMaterialType.ItemsSource = new List<JwComboBoxItem>() {
                new JwComboBoxItem() { Key = "46", Value = "竖版9:16" },
                new JwComboBoxItem() { Key = "52", Value = "横版16:9" },
                new JwComboBoxItem() { Key = "1014", Value = "横版1.91:1" },
                new JwComboBoxItem() { Key = "946", Value = "横版3:1" }
            };
            JwComboBox_SelectMaterialType.Selected += JwComboBox_SelectMaterialType_Selected1; ;


        }

        /// <summary>
        /// Filters the account images by the chosen material type without changing imgeSource; it
        /// binds a filtered copy, while the search and account handlers bind imgeSource itself, so
        /// typing in the search box or changing accounts drops this filter.
        /// </summary>
        private void JwComboBox_SelectMaterialType_Selected1(JwComboBoxItem obj)
        {
            if (obj.Key == "52")
            {
                // The aspect ratio is rounded to two places before the exact comparison, so
                // 1920x1080 gives 1.777..., rounds to 1.78 and passes, while the bounds keep the
                // sides within 1280-2560 by 720-1440.
                ListView_ImageList.ItemsSource = imgeSource.FindAll(x => Math.Round(x.Width.Value / x.Height.Value, 2) == 1.78 && x.Width >= 1280 && x.Width <= 2560 && x.Height >= 720 && x.Height <= 1440);
            }
            else if (obj.Key == "1014")
            {
                // Same ratio test for upright images: 1080x1920 gives 0.5625, which rounds to
                // 0.56.
                ListView_ImageList.ItemsSource = imgeSource.FindAll(x => Math.Round(x.Width.Value / x.Height.Value, 2) == 0.56 && x.Width >= 720 && x.Width <= 1440 && x.Height >= 1280 && x.Height <= 2560);
            }
            else if (obj.Key == "946")
            {
                // Ratio 1.52 with bounds 456-1368 by 300-900, for example 912x600.
                ListView_ImageList.ItemsSource = imgeSource.FindAll(x => Math.Round(x.Width.Value / x.Height.Value, 2) == 1.52 && x.Width >= 456 && x.Width <= 1368 && x.Height >= 300 && x.Height <= 900);
            }
            else
            {
                ListView_ImageList.ItemsSource = imgeSource;
            }
        }

        /// <summary>
        /// 选择账户下拉框
        /// </summary>
        private void JwComboBox_SelectAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Rebuilds the account image list for the accounts now checked; clearing first means
            // an unchecked account's images never remain. Unlike GetImageFileList, the fetch here
            // runs on the calling thread.
            imgeSource.Clear();
            List<string> accountIdList = JwComboBox_SelectAccount.GetSelectedKeys();
            if (accountIdList.Count > 0)
            {
                foreach (var accountId in accountIdList)
                {
                    // Keys were built from Aid.ToString in SetAccounts, so long.Parse reads them
                    // back as account ids.
                    ReturnArray<ImageFileInfo> list = QuaveNor.Feed.Qianchuan.File.ImageList(long.Parse(accountId), null);
                    if (list.Status == EStatus.Success && list.Datas != null)
                    {
                        foreach (var data in list.Datas)
                        {
                            ImageSelectorItem item = new ImageSelectorItem()
                            {
                                Image = data.FullFile,
                                Height = data.Height,
                                Md5 = data.Md5,
                                ImageName = data.FileName,
                                Id = data.Id,
                                Width = data.Width,
                            };
                            // Only images that pass the current size rule are listed, so with
                            // isCard set only 288x288 images appear.
                            if (SetImage(data.Width, data.Height))
                            {
                                imgeSource.Add(item);
                            }
                        }
                    }
                }

                InvokeHelper.BeginInvoke(() =>
                {
                    ListView_ImageList.ItemsSource = imgeSource;
                }, ListView_ImageList, true);
            }
            else
            {
                // With no account checked the list is emptied by unbinding rather than by binding
                // an empty collection.
                ListView_ImageList.ItemsSource = null;
            }
        }


        private void searchImageSourceLocal_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchLocalSource.Clear();
            // Case-sensitive substring match on ImageName; results go into a separate collection
            // that is cleared on every keystroke, and an empty box rebinds the full local list.
            searchImageSourceStr = this.searchImageLoad.Text.Trim();
            if (!string.IsNullOrEmpty(searchImageSourceStr))
            {
                for (int i = 0; i < localImages.Count; i++)
                {
                    if (localImages[i].ImageName.Contains(searchImageSourceStr))
                    {
                        searchLocalSource.Add(localImages[i]);
                    }
                }
                this.ListView_ImageItems.ItemsSource = searchLocalSource;
            }
            else
            {
                this.ListView_ImageItems.ItemsSource = localImages;
            }
        }

        private void searchImageSource_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchSource.Clear();
            // Same search as the local tab but over imgeSource; clearing the box rebinds
            // imgeSource, which also discards any material-type filter. Sender and e are not read,
            // so GetImageFileList can call it with nulls.
            searchImageSourceStr = this.JwTextBoxSearch_SearchImageSource.Text.Trim();
            if (!string.IsNullOrEmpty(searchImageSourceStr))
            {
                for (int i = 0; i < imgeSource.Count; i++)
                {
                    if (imgeSource[i].ImageName.Contains(searchImageSourceStr))
                    {
                        searchSource.Add(imgeSource[i]);
                    }
                }
                this.ListView_ImageList.ItemsSource = searchSource;
            }
            else
            {
                this.ListView_ImageList.ItemsSource = imgeSource;
            }
        }
        /// <summary>
        /// 设置账户信息
        /// </summary>
        /// <param name="_accsIds">账户id列表</param>
        public void SetAccounts(List<long> _accsIds, List<Size> sizes = null)
        {
            AccountIds.AddRange(_accsIds);
            if (isCard)
            {
                this.JwComboBox_SelectMaterialType.Visibility = Visibility.Collapsed;
            }
            List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
            // Only accounts from AppConfig.AccountList whose Aid is in the given ids become combo
            // items, and since the inner loop matches against the same ids, every item added is
            // pre-selected.
            foreach (AccItem item in AppConfig.AccountList)
            {
                if (_accsIds.Contains(item.Aid.ToLong()))
                {
                    JwComboBoxItem jwItem = new JwComboBoxItem()
                    {
                        Key = item.Aid.ToString(),
                        Value = item.AName == null ? "" : item.AName,
                        Tag = item
                    };
                    foreach (long id in _accsIds)
                    {
                        if (id == long.Parse(jwItem.Key))
                        {
                            jwItem.IsSelected = true;
                        }
                    }
                    jwComboBoxItems.Add(jwItem);
                }
            }
            this.JwComboBox_SelectAccount.ItemsSource = jwComboBoxItems;
            // Account images and local images load on worker threads, then the style label is set
            // from sizeTypes.
            GetImageFileList();
            EditorImages();
            SetStyleType();
        }
        /// <summary>
        /// 视频封面改造
        /// </summary>
        /// <param name="videoId"></param>
        public long SetCoverContent(long videoId)
        {
            // Assignment and return in one expression: the value returned is the id passed in.
            return this.videoId = videoId;
        }
        /// <summary>
        /// 静态视频图片
        /// </summary>
        private void GetImageFileList()
        {
            // Runs on a worker thread; items are added to imgeSource there, and the list is bound
            // afterwards on the UI thread.
            ThreadPoolHelper.Work(() =>
            {
                foreach (var iId in AccountIds)
                {
                    ReturnArray<ImageFileInfo> list = QuaveNor.Feed.Qianchuan.File.ImageList(iId); // an empty id list: all of the account's images
                    if (list.Status == EStatus.Success && list.Datas != null)
                    {
                        foreach (var data in list.Datas)
                        {
                            ImageSelectorItem item = new ImageSelectorItem()
                            {
                                Image = data.FullFile,
                                Height = data.Height,
                                Md5 = data.Md5,
                                ImageName = data.FileName,
                                Id = data.Id,
                                Width = data.Width,
                            };
                            if (SetImage(data.Width, data.Height))
                            {
                                imgeSource.Add(item);
                            }
                        }
                    }
                }
                // Binding, the empty-state panel and re-applying a search typed during loading all
                // happen on the UI thread once every account has been fetched.
                InvokeHelper.BeginInvoke(() =>
                {
                    this.ListView_ImageList.ItemsSource = imgeSource;
                    if (imgeSource.Count == 0)
                    {
                        StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                    }
                    // If the user typed in the search box before loading finished, the search runs
                    // again so the visible list matches the text.
                    if (!string.IsNullOrEmpty(searchImageSourceStr))
                    {
                        searchImageSource_TextChanged(null, null);
                    }
                }, this.ListView_ImageList, true);
            }, "获取素材图片");
        }
        /// <summary>
        /// 本地上传图片
        /// </summary>
        private void EditorImages()
        {
            ThreadPoolHelper.Work(() =>
            {
                string image360MaterialDir = QuaveNor.Config.GetUserMaterialPath(EPlatform.QianChuan, EForderType.MIG);
                // Without the material folder nothing is bound or shown for the local tab.
                if (!Directory.Exists(image360MaterialDir))
                {
                    return;
                }
                // The collection is bound before scanning, so images appear one at a time as each
                // BeginInvoke below adds them.
                Prilarix.Control.InvokeHelper.BeginInvoke(this.ListView_ImageItems, () =>
                {
                    this.ListView_ImageItems.ItemsSource = localImages;
                }, "");
                DirectoryInfo dir = new DirectoryInfo(image360MaterialDir);
                foreach (System.IO.FileInfo f in dir.GetFiles())
                {
                    // Skips the history file written by GetValue, which sits in this folder.
                    if (!f.Extension.Contains("json"))
                    {
                        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(f.FullName);
                        // Files copied by addImage are named by their MD5, so the part before the
                        // first dot serves both as hash and display name.
                        string md5 = f.Name.Split('.')[0];
                        ImageSelectorItem imageSelectorItem = new ImageSelectorItem()
                        {
                            Image = f.FullName,
                            Height = bmp.Height,
                            Width = bmp.Width,
                            Md5 = md5,
                            ImageName = md5
                        };
                        // Adding to localImages happens on the UI thread because the collection is
                        // already bound; the generating and empty panels are updated after every
                        // file, so with no image files at all they are not touched here.
                        Prilarix.Control.InvokeHelper.BeginInvoke(this.ListView_ImageItems, () =>
                        {
                            if (SetImage(bmp.Width, bmp.Height))
                            {
                                localImages.Add(imageSelectorItem);
                            }
                            if (localImages.Count > 0)
                            {
                                StackPanel_Generating.Visibility = Visibility.Collapsed;
                                StackPanel_DatasEmpty.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                StackPanel_Generating.Visibility = Visibility.Collapsed;
                                StackPanel_DatasEmpty.Visibility = Visibility.Visible;
                            }
                        }, "");
                    }
                }
            }, "生成本地图片");
        }
        //拖动上传
        void UCFileUpload_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops show the link cursor; anything else is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effects = DragDropEffects.Link;
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }
        //拖动上传
        void UCFileUpload_Drop(object sender, DragEventArgs e)
        {
            // Files are handled in drop order; a missing path or an MD5 already in the upload list
            // ends the whole loop, so files after it in the same drop are not added.
            Array strArr = e.Data.GetData(DataFormats.FileDrop) as Array;
            if (strArr == null || strArr.Length == 0)
                return;
            for (int i = 0; i < strArr.Length; i++)
            {
                var fileName = strArr.GetValue(i).ToString();
                if (!System.IO.File.Exists(fileName))
                {
                    return;
                }
                MFileInfo fileInfo = FileManager.GetFileInfo(fileName);
                if (md5List.ContainsKey(fileInfo.MD5))
                {
                    return;
                }
                string extension = fileInfo.Extension.ToLower();
                // Only .jpg, .jpeg and .png go on to addImage, compared after lower-casing; other
                // files are skipped without a message.
                if (extension.Equals(".jpg") || extension.Equals(".jpeg") || extension.Equals(".png"))
                {
                    addImage(fileName);
                }
            }
        }
        /// <summary>
        /// 自动上传图片按钮
        /// </summary>
        private void selectLocalImageBtnClick(object sender, RoutedEventArgs e)
        {
            DataMethods dataMethods = new DataMethods();
            try
            {
                System.Windows.Forms.OpenFileDialog ofg = new System.Windows.Forms.OpenFileDialog();
                ofg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                ofg.Multiselect = true;
                ofg.Filter = "图片文件|*.jpg;*.jpeg;*.png";
                // The path remembered under index 0 replaces the desktop as start folder when set,
                // and is updated below after a successful pick.
                string path = dataMethods.GetOpenPathEvent(0);
                if (!string.IsNullOrEmpty(path))
                {
                    ofg.InitialDirectory = path;
                }
                if (ofg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Directory of the first selected file, taken up to its last backslash.
                    string directory = ofg.FileName.Substring(0, ofg.FileName.LastIndexOf('\\'));//获取修改全路径  
                    if (!string.IsNullOrEmpty(directory))
                    {
                        dataMethods.SetOpenPathEvent(directory, 0);
                    }
                    // The hash set is reset before adding the picked files, so the duplicate check
                    // in addImage only compares against files added from here on; the upload list
                    // itself is not cleared.
                    md5List.Clear();
                    foreach (string file in ofg.FileNames)
                    {
                        addImage(file);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ConfigLog.Error("素材选择怼窗-》上传图片失败:", ex);
            }
        }
        /// <summary>
        /// 单个删除图片
        /// </summary>
        private void rmImageSourceBtnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The delete button carries its item in Tag; any other sender or tag is ignored.
                var btn = sender as JwButtonImage;
                if (btn == null)
                {
                    return;
                }
                ImageSelectorItem itemV = btn.Tag as ImageSelectorItem;
                if (itemV == null)
                {
                    return;
                }
                // Removing the hash lets the same file be added again later.
                md5List.Remove(itemV.Md5);
                localLoadImage.Remove(itemV);
                // When only the add placeholder is left, this empties the list and shows the drop
                // area again.
                MyStackPanelIsVisible();
            }
            catch (Exception ex)
            {
                Log.ConfigLog.Error("素材选择怼窗-》移除图片失败:", ex);
            }
        }
        /// <summary>
        /// 本地生成图片
        /// </summary>
        /// <param name="file"></param>
        private void addImage(string file)
        {
            // Copies the file into the material folder under its MD5 name, then shows it in the
            // upload list, marked as an error when its size fails SetImage.
            MFileInfo fileInfo = FileManager.GetFileInfo(file);
            if (fileInfo == null)
            {
                return;
            }
            if (md5List.ContainsKey(fileInfo.MD5))
            {
                return;
            }
            // Copying is skipped when a file with that MD5 name already exists, so identical
            // content from differently named source files is stored once.
            string myIamgePath = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.QianChuan, EForderType.MIG), fileInfo.MD5 + fileInfo.Extension);
            if (!System.IO.File.Exists(myIamgePath))
            {
                System.IO.File.Copy(fileInfo.FilePath, myIamgePath);
            }
            BitmapImage bmp = Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.LoadBitmapImage(myIamgePath);
            // If the bitmap fails to load, the image is not listed and its hash is not recorded,
            // though the copy made above stays in the folder.
            if (bmp == null)
                return;
            // The hash is recorded only after a successful load, so a file that failed to load can
            // be tried again.
            md5List[fileInfo.MD5] = fileInfo.MD5;
            ImageSelectorItem imageSelectorItem = new ImageSelectorItem()
            {
                Image = myIamgePath,
                Height = bmp.PixelHeight.ToString().ToInt(),
                Width = bmp.PixelWidth.ToString().ToInt(),
                Md5 = fileInfo.MD5,
                ImageName = fileInfo.FileName,
            };
            // An image failing the size rule is still listed but flagged IsError, and GetValue
            // leaves it out of the result; the size message is shown only outside card mode.
            if (!SetImage(bmp.PixelWidth.ToString().ToInt(), bmp.PixelHeight.ToString().ToInt()))
            {
                imageSelectorItem.IsError = true;
                if (!isCard)
                {
                    SetError("图片尺寸不满足下列规格之一");
                }
            }
            localLoadImage.Add(imageSelectorItem);
            // On the first real image the add-button placeholder is inserted at index 0, so a
            // non-empty list always starts with it: one upload gives [placeholder, image].
            if (localLoadImage.Count == 1)
            {
                localLoadImage.Insert(0, new ImageSelectorItem
                {
                    IsAdd = true,
                });
            }
            this.MyItemsControl.ItemsSource = localLoadImage;
            MyStackPanelIsVisible();
        }
        /// <summary>
        /// 切换视图（选择素材的区域，添加按钮）
        /// </summary>
        private void MyStackPanelIsVisible()
        {
            // A count of 1 means only the placeholder remains after a removal, so the list is
            // cleared and the drop area shown instead.
            if (localLoadImage.Count == 1)
            {
                localLoadImage.Clear();
            }
            if (localLoadImage.Count == 0)
            {
                this.MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Shared size rule used by every source and by GetValue. Outside card mode an image passes
        /// when its width/height ratio, rounded to two decimals, is 1.78, 0.56 or 1.52 and both
        /// sides fall inside that ratio's bounds; in card mode only exactly 288x288 passes.
        /// </summary>
        public bool SetImage(double width, double height)
        {
            if (!isCard)
            {
                // Rounding before the exact comparison is what lets inexact ratios pass: 1280x720
                // is 1.777... and becomes 1.78, while 1200x720 gives 1.67 and fails.
                double d = Math.Round(width / height, 2);
                //横版1.78
                if (width >= 1280 && width <= 2560 && height >= 720 && height <= 1440 && d == 1.78)
                {
                    return true;
                }
                //竖版
                else if (width >= 720 && width <= 1440 && height >= 1280 && height <= 2560 && d == 0.56)
                {
                    return true;
                }
                //横版1.52
                else if (width >= 456 && width <= 1368 && height >= 300 && height <= 900 && d == 1.52)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (width == 288 && height == 288)
                {
                    return true;
                }
                return false;
            }
        }
        public void SetStyleType()
        {
            // Only the first size is read; the listed pairs set the label, and any other size
            // leaves it as it was.
            if (sizeTypes.Count > 0 && sizeTypes!= null)
            {
                if (sizeTypes[0].Width == 1080)
                {
                    if (sizeTypes[0].Height == 1920)
                    {
                        JwLabel_StyleType.Content = "竖版（9:16)";
                    }
                }
                if (sizeTypes[0].Width == 640)
                {
                    if (sizeTypes[0].Height == 360)
                    {
                        JwLabel_StyleType.Content = "横版（16:9)";
                    }
                }
                if (sizeTypes[0].Width == 150)
                {
                    if (sizeTypes[0].Height == 100)
                    {
                        JwLabel_StyleType.Content = "横版（1.52:1)";
                    }
                }
                if (sizeTypes[0].Width == 290)
                {
                    if (sizeTypes[0].Height == 145)
                    {
                        JwLabel_StyleType.Content = "横版（2:1)";
                    }
                }
                if (sizeTypes[0].Width == 200)
                {
                    if (sizeTypes[0].Height == 200)
                    {
                        JwLabel_StyleType.Content = "方形（1:1)";
                    }
                }
            }
        }
        public Result<List<ImageSelectorItem>> Result { get; private set; } = new Result<List<ImageSelectorItem>>();

        /// <summary>
        /// Delegates to GetValue, so the popup's result is whatever GetValue builds, including its
        /// failure messages.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取选择完成的内容
        /// </summary>
        /// <returns></returns>
        public Result<List<ImageSelectorItem>> GetValue()
        {
            try
            {
                List<ImageSelectorItem> selectedItems = new List<ImageSelectorItem>();
                // Tab 0 is the account image list, 1 the local material list, 2 the upload list;
                // any other index leaves the selection empty and falls to the failure below.
                if (JwTabControl_Image.SelectedIndex == 0)
                {
                    var selectedItem = this.ListView_ImageList.SelectedItems;
                    if (selectedItem == null || selectedItem.Count == 0)
                    {
                        return Result.Fail("请选择图片");
                    }
                    foreach (object item in selectedItem)
                    {
                        selectedItems.Add(item as ImageSelectorItem);
                    }
                }
                else if (JwTabControl_Image.SelectedIndex == 1)
                {
                    var selectedItem = this.ListView_ImageItems.SelectedItems;
                    if (selectedItem == null || selectedItem.Count == 0)
                    {
                        return Result.Fail("请选择图片");
                    }
                    foreach (object item in selectedItem)
                    {
                        selectedItems.Add(item as ImageSelectorItem);
                    }
                }
                else if (JwTabControl_Image.SelectedIndex == 2)
                {
                    if (this.MyItemsControl.Items.Count > 0)
                    {
                        var items = MyItemsControl.Items;
                        // Starts at 1 to skip the add placeholder at index 0, and keeps only items
                        // that pass SetImage, so uploads flagged IsError are not returned.
                        for (int i = 1; i < items.Count; i++)
                        {
                            var selectorItem = items[i] as ImageSelectorItem;
                            if (SetImage(selectorItem.Width.Value, selectorItem.Height.Value))
                            {
                                selectedItems.Add(selectorItem);
                            }
                        }
                    }
                }
                // Tab 2 can end up empty when every upload fails the size rule, which gives the
                // same message as no selection.
                if (selectedItems.Count == 0)
                {
                    return Result.Fail("请选择图片");
                }
                foreach (var selectedItem in selectedItems)
                {
                    if (selectedItem == null || string.IsNullOrEmpty(selectedItem.Image))
                    {
                        return Result.Fail("请选择图片");
                    }
                    // Paths are stored lower-cased and moved to the front, most recent first: with
                    // history [a, b], choosing b gives [b, a]. The file is rewritten after each
                    // item, one path per line.
                    if (imageList.Contains(selectedItem.Image.ToLower()))
                    {
                        imageList.Remove(selectedItem.Image.ToLower());
                    }
                    imageList.Insert(0, selectedItem.Image.ToLower());
                    System.IO.File.WriteAllLines(jsonPath, imageList);
                }
                return Result.Success(selectedItems);
            }
            catch (Exception ex)
            {
                Log.ConfigLog.Error("获取已选择图片错误:", ex);
                // Any exception, including a failed history write, is logged and reported as a
                // failure instead of returning the selection.
                return Result.Fail("处理错误请查看jwconifg.log");
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(List<ImageSelectorItem> data)
        {
            // Hands the list to Result.Success on the Result instance held by this control.
            Result.Success(data);
        }

        /// <summary>
        /// 单个修改名称
        /// </summary>
        private void rmImageNameBtnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButtonImage;
                if (btn == null)
                {
                    return;
                }
                ImageSelectorItem itemV = btn.Tag as ImageSelectorItem;
                if (itemV == null)
                {
                    return;
                }
                // Opens a name dialog capped at 255 characters with the URL checkbox hidden; on
                // confirm only the item's ImageName changes, and the file on disk keeps its name.
                ModuleName moduleName = new ModuleName();
                moduleName.SetTipName("请输入图片名称", 255, false);
                moduleName.SetValue(itemV.ImageName);
                moduleName.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                if (ShellWindow.PopupShowDialog("图片名称", moduleName, Window.GetWindow(this)))
                {
                    itemV.ImageName = moduleName.GetValue().Data;
                }
            }
            catch (Exception ex)
            {
                Log.ConfigLog.Error("素材选择怼窗-》修改图片名称imageNameBtnClick:", ex);
            }
        }
    }
}
