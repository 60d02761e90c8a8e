/*
 * A WPF popup control for picking images. The images come either from those already stored locally
 * for each account, which are read from the data layer on a pool thread, or from files the user
 * adds through a file dialog or by drag-and-drop. Stored images collect in _imageSelectorItems and
 * are filtered by image type, account and size selection into _loaclImage, which
 * ListView_ImageItems shows. Added files are copied into the user material folder and kept in
 * crUpload_List, with their MD5s tracked in lastSetMd5. SetAccounts reads _type, so calling
 * setImageType first lets the size options and defaults match the type. GetValue then builds
 * ImageItem results from whichever tab is selected.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using Microsoft.Win32;
using Config = QuaveNor.Config;
using MessageBox = System.Windows.MessageBox;
using EPlatform = Prilarix.Common.EPlatform;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;
using ImageSelectorItem = Prilarix.Editor.BaiduSEM.Model.ImageSelectorItem;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 图片选择
    /// </summary>
    public partial class ModuleImageSelector : UserControlPopup, IResultFilter<List<ImageItem>>
    {
        /// <summary>
        /// Account ids appended by SetAccounts, so repeated calls accumulate. LoadImageHandle reads
        /// the first entry, so adding a file before any id has been supplied throws at that index.
        /// </summary>
        List<long> _accids = new List<long>();
        List<Size> _sizes = new List<Size>();

        /// <summary>
        /// 注入图片的方法
        /// 
        /// 子模块
        /// </summary>
        public Func<ObservableCollection<ImageSelectorItem>> GetImageList;

        /// <summary>
        /// Image type code from setImageType. The code branches on 100, which keeps images wider
        /// than tall with default size key "500", and on 101, which keeps square images with
        /// default size key "1200".
        /// </summary>
        int _type;
        /// <summary>
        /// Idea ids from setImageType, attached unchanged to every ImageItem that GetValue returns.
        /// </summary>
        List<long> _ideaids = new List<long>();

        //本地图片
        ObservableCollection<ImageSelectorItem> _loaclImage = new ObservableCollection<ImageSelectorItem>();
        //绑定组合器
        ObservableCollection<ImageSelectorItem> _lastBuildSouce = new ObservableCollection<ImageSelectorItem>();

        //全部账户列表
        List<AccItem> _accItems = new List<AccItem>();

        /// <summary>
        /// 新增账户事件 AccountItemAddEvent , 参数有 新增账户的 Key 和 Value
        /// </summary>
        public event Action<long,string> AccountItemAddEvent;

        /// <summary>
        /// 账户被项目移除事件 AccountItemRemoveEvent, 参数有 账户的 Key 和 Value
        /// </summary>
        public event Action<long,string> AccountItemRemoveEvent;
        string SelectorPath = string.Empty;
        ObservableCollection<ImageSelectorItem> _selectedItem = new ObservableCollection<ImageSelectorItem>();
        List<string> DataPdfSelcte = new List<string>();
        string _localMaterialPath = QuaveNor.Config.GetUserMaterialPath(EPlatform.Baidu,EForderType.Image) + @"\";
        /// <summary>
        /// MD5s of files added through the upload tab, used as a set since key and value are the
        /// same. It stops the same file content from being added twice, and DelteItemClick removes
        /// the key so the file can be added again.
        /// </summary>
        Dictionary<string, string> lastSetMd5 = new Dictionary<string, string>();
        //私有自建列表
        ObservableCollection<ImageSelectorItem> crUpload_List = new ObservableCollection<ImageSelectorItem>();
        long _groupId;

        public ModuleImageSelector()
        {
            InitializeComponent();
            // Handlers are wired only after InitializeComponent, because the named controls it
            // uses are created there.
            Do();
        }

        void Do()
        {
            // The second select button shares the first one's handler. Both the item list and the
            // empty-state panel accept file drops, so files can be dropped whether or not anything
            // has been added yet.
            JwButton_Select2.Click += JwButton_Select1_Click;
            MyItemsControl.Drop += Image_Main_Drop;
            MyItemsControl.DragEnter += Image_Main_DragEnter;
            MyStackPanel.Drop += Image_Main_Drop;
            MyStackPanel.DragEnter += Image_Main_DragEnter;
            // The window lookup waits for Loaded because Window.GetWindow needs the control to be
            // placed in a window. Closing that window sets IsClose, which stops ReadLocalImageData
            // from starting a new load.
            Loaded += (a, b) =>
            {

                Window win = Window.GetWindow(this);
                if (win != null)
                {
                    win.Closed += (a1, b1) =>
                    {
                        IsClose = true;
                    };
                }
            };
            JwComboBox_Account.SelectionChanged += JwComboBox_Account_SelectionChanged;

            //切换账户或尺寸
            JwComboBox_Size.Selected += (a) =>
            {
                // A size change reruns MyChooseAccount with the current type and the selected size
                // key, parsed to int with 0 when it is not numeric. Only images whose AccountId
                // matches a selected account key are then kept. For example, with type 101 and
                // accounts 11 and 12 selected, the square images of account 11 are added first,
                // then those of account 12.
                try
                {
                    ObservableCollection<ImageSelectorItem> ires = new ObservableCollection<ImageSelectorItem>();
                    //当前选中的账户
                    var curracts = JwComboBox_Account.GetSelectedKeys();

                    _loaclImage.Clear();
                    ires = MyChooseAccount(_type, JwComboBox_Size.GetSelectedKey().ToInt(0));
                    _loaclImage.Clear();
                    foreach (var item in curracts)
                    {
                        foreach (var image in ires.FindAll(x => x.AccountId == item.ToLong(0)))
                        {
                            _loaclImage.Add(image);
                        }
                        if (item.ToLong(0) == 0)
                        {
                            ListView_ImageItems.ItemsSource = new List<ImageSelectorItem>();
                        }
                    }
                    // The ItemsSource assignment is queued on the list's dispatcher instead of
                    // being made directly.
                    InvokeHelper.BeginInvoke(ListView_ImageItems, () =>
                    {
                        ListView_ImageItems.ItemsSource = _loaclImage;
                    }, "");
                }
                catch (Exception exc)
                {
                    LogHelper.Ic.Error("来自本地图片账户列表切换", exc);
                }
            };
        }

        /// <summary>
        /// 本地图片账户列表切换
        /// </summary>
        private void JwComboBox_Account_SelectionChanged(object a, System.Windows.Controls.SelectionChangedEventArgs b)
        {
            try
            {
                if (JwComboBox_Size.GetSelectedKey() == null)
                {
                    return;
                }
                //当前选中的账户
                var curracts = JwComboBox_Account.GetSelectedKeys<long>();

                _loaclImage.Clear();

                foreach (var item in curracts)
                {
                    if (JwComboBox_Size.GetSelectedKey() != null && JwComboBox_Size.GetSelectedKey().Equals("0"))
                    {
                        foreach (var image in _imageSelectorItems.FindAll(x => x.AccountId == item))
                        {
                            _loaclImage.Add(image);
                        }
                        if (item == 0)
                        {
                            ListView_ImageItems.ItemsSource = new List<ImageSelectorItem>();
                        }
                    }
                    else
                    {
                        // Example: with key "500" and account 5 selected, an 800x400 image of
                        // account 5 is added, while a 400x400 one is not.
                        foreach (var image in _imageSelectorItems.FindAll(x => x.AccountId == item && MyFind(x.Width, x.Height, JwComboBox_Size.GetSelectedKey())))
                        {
                            _loaclImage.Add(image);
                        }
                        if (item == 0)
                        {
                            ListView_ImageItems.ItemsSource = new List<ImageSelectorItem>();
                        }
                    }
                }

                if (ListView_ImageItems.ItemsSource != new List<ImageSelectorItem>())
                {
                    ListView_ImageItems.ItemsSource = _loaclImage;
                }

            }
            catch (Exception exc)
            {
                LogHelper.Ic.Error("搜索器", exc);
            }
        }

        /// <summary>
        /// 切换账户
        /// </summary>
        /// <param name="accType">图片类型</param>
        /// <param name="stype">具体尺寸参数</param>
        /// <returns></returns>
        ObservableCollection<ImageSelectorItem> MyChooseAccount(int accType, int stype)
        {
            ObservableCollection<ImageSelectorItem> lastImageSelectorItems = new ObservableCollection<ImageSelectorItem>();
            bool rmSource = false;

            InvokeHelper.Invoke(() =>
            {
                _loaclImage.Clear();
                if (accType == 100)
                {
                    if (stype == 0)
                    {
                        rmSource = true;
                    }
                    foreach (var image in _imageSelectorItems.FindAll(x => x.Width > x.Height))
                    {
                        _loaclImage.Add(image);
                        lastImageSelectorItems.Add(image);
                    }
                    rmSource = false;
                }
                if (accType == 101)
                {
                    if (stype == 0)
                    {
                        rmSource = true;
                    }
                    foreach (var image in _imageSelectorItems.FindAll(x => x.Height == x.Width))
                    {
                        _loaclImage.Add(image);
                        lastImageSelectorItems.Add(image);
                    }
                    rmSource = false;
                }
            }, null, true, DispatcherPriority.Normal);

            if (!rmSource)
            {
                return lastImageSelectorItems;
            }
            return _imageSelectorItems;
        }

        /// <summary>
        /// 传入当前可用账户
        /// 
        /// 子模块-初始化方法
        /// </summary>
        /// <param name="_accsIds"></param>
        public void SetAccounts(List<long> _accsIds, List<Size> sizes = null)
        {
            _accids.AddRange(_accsIds);
            if (sizes != null)
            {
                _sizes.AddRange(sizes);
            }
            JwComboBox_Size.SetDataSource(CommonDataSource.GetImageType(_type));
            if (_type == 100)
            {
                JwComboBox_Size.SetSelectedByKey(new string[] { "500" });
            }
            if (_type == 101)
            {
                JwComboBox_Size.SetSelectedByKey(new string[] { "1200" });
            }
            ReadLocalImageData(_accsIds);
        }

        /// <summary>
        /// Set when the hosting window closes. It is checked only when ReadLocalImageData starts,
        /// so a load that is already running carries on.
        /// </summary>
        bool IsClose = false;
        /// <summary>
        /// 从数据库获取本地图片
        ///  
        /// 绑定到内存 _imageSelectorItems
        /// </summary>
        void ReadLocalImageData(List<long> accs)
        {
            if (IsClose)
            {
                return;
            }
            ObservableCollection<ImageSelectorItem> soure = new ObservableCollection<ImageSelectorItem>();

            //异步
            ThreadPoolHelper.Work(() =>
            {
                foreach (var accid in accs)
                {
                    foreach (DataReaderItem item in BImage.GetLoaclImage(accid).Read())
                    {
                        _imageSelectorItems.Add(new ImageSelectorItem
                        {
                            AccountId = (long)item[Prilarix.Data.V3.Sem.Image.AccountId],
                            Desc = "",
                            Id = (long)item[Prilarix.Data.V3.Sem.Image.ImageId],
                            Md5 = (string)item[Prilarix.Data.V3.Sem.Image.Signature],
                            ImageUrl = (string)item[Prilarix.Data.V3.Sem.Image.Url],
                            LocalPath = (string)item[Prilarix.Data.V3.Sem.Image.ImageLocalpath],
                            Width = (int)item[Prilarix.Data.V3.Sem.Image.Width],
                            Height = (int)item[Prilarix.Data.V3.Sem.Image.Height]
                        });
                    }
                }


                // The size combo is read here from the worker thread, and MyChooseAccount marshals
                // its own filtering to the UI thread.
                soure = MyChooseAccount(_type, JwComboBox_Size.GetSelectedKey().ToInt(0));//分析用

                InvokeHelper.BeginInvoke(ListView_ImageItems, () =>
                {
                    ListView_ImageItems.ItemsSource = soure;

                    //初始值 为  高：普通图片 ； 宽：特色图片
                    if (_type == 100)
                    {
                        JwComboBox_Size.SetSelectedByKey(new string[] { "500" });
                    }
                    if (_type == 101)
                    {
                        JwComboBox_Size.SetSelectedByKey(new string[] { "1200" });
                    }
                },"");


                InvokeHelper.BeginInvoke(ListView_ImageItems, () =>
                {
                    if (soure.Count > 0)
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
            }, "读取本地图片");

        }


        #region  自定义图片
        private void Image_Main_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Only file drops get the Link effect. Any other dragged data gets None, so WPF shows
            // the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effects = DragDropEffects.Link;
            else
                e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Each dropped path with a .jpg, .png, .jpe or .jpeg extension, in any letter case since
        /// it is lowercased, is passed to LoadImageHandle. Files with other extensions are skipped
        /// one by one.
        /// </summary>
        private void Image_Main_Drop(object sender, System.Windows.DragEventArgs e)
        {
            Array arr = e.Data.GetData(DataFormats.FileDrop) as Array;
            if (arr == null || arr.Length == 0) return;
            for (int i = 0; i < arr.Length; i++)
            {

                string path = arr.GetValue(i).ToString();
                // A missing file, or an MD5 already added, returns from the whole handler, so the
                // files after it in the same drop are not processed. For example, when a.png and
                // b.png are dropped and a.png is already in the list, b.png is not loaded.
                if (!File.Exists(path))
                {
                    return;
                }
                MFileInfo info = FileManager.GetFileInfo(path);
                if (lastSetMd5.ContainsKey(info.MD5))
                {
                    return;
                }
                string suffix = info.Extension.ToLower();
                if (suffix.Equals(".jpg") || suffix.Equals(".png") || suffix.Equals(".jpe") || suffix.Equals(".jpeg"))
                {
                    LoadImageHandle(path);
                }
            }
        }


        /// <summary>
        /// Opens a ModuleName dialog for the tagged item. The names it returns are joined with
        /// GetTag and become the description of the upload item with the same LocalPath. An empty
        /// join leaves the description as it was. Desc is set to a non-empty value only here, and
        /// GetValue requires one for each upload.
        /// </summary>
        private void UploadButton1_Click(object a, RoutedEventArgs b)
        {
            try
            {
                var butt = a as JwButtonImage;
                var item = butt.Tag as ImageSelectorItem;
                if (item == null) return;

                ModuleName editor = new ModuleName();
                ShellWindow.PopupShowDialog("自定义文字", editor, Window.GetWindow(this));


                string fd = GetTag(editor.Result.Data);

                if (!string.IsNullOrEmpty(fd))
                {
                    var current = crUpload_List.Find(x => x.LocalPath == item.LocalPath);
                    current.Desc = fd;
                }

            }
            catch (Exception exc)
            {
                LogHelper.Ic.Error("生成基础信息失败！", exc);
            }
        }

        private void JwButton_Select1_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // A multi-select WinForms file dialog opens on the desktop folder. Every chosen
                // file then goes through LoadImageHandle, and any exception, including one from
                // there, is logged.
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog.Multiselect = true;
                dialog.Filter = "JPG(*.jpg)|*.jpg|PNG(*.png)|*.png|JPEG(*.jpe*.jpeg)|*.jpe;*.jpeg";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var file in dialog.FileNames)
                    {
                        LoadImageHandle(file);
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.Ic.Error("生成基础信息失败！", exc);
            }
        }


        /// <summary>
        /// Removing the MD5 as well as the item lets the same file be added again later. ShowPannel
        /// then refreshes the empty-state panel.
        /// </summary>
        private void DelteItemClick(object a, RoutedEventArgs b)
        {
            try
            {
                var btn = a as JwButtonImage;
                if (btn == null) return;

                var item = btn.Tag as ImageSelectorItem;
                if (item == null) return;

                lastSetMd5.Remove(item.Md5);
                crUpload_List.Remove(item);
                ShowPannel();

            }
            catch (Exception exc)
            {
                LogHelper.Ic.Error("代码执行出错", exc);
            }
        }
        /// <summary>
        /// The file is copied into the user material folder under its MD5 followed by its
        /// extension. Files with identical content therefore share one copy, and an existing copy
        /// is reused rather than overwritten. The copy is decoded to read its pixel size. Its MD5
        /// is recorded only after a successful decode, so a file that fails to decode can be tried
        /// again.
        /// </summary>
        void LoadImageHandle(string path)
        {
            MFileInfo info = FileManager.GetFileInfo(path);
            if (info == null) return;
            if (lastSetMd5.ContainsKey(info.MD5))
            {
                return;
            }
            string desFile = System.IO.Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.Baidu, EForderType.Image), info.MD5 + info.Extension);
            if (!File.Exists(desFile))
            {
                File.Copy(info.FilePath, desFile);
            }
            var bit = GetImage(desFile);
            if (bit == null) return;

            //插入数据
            lastSetMd5[info.MD5] = info.MD5;
            // _accids[0] throws when SetAccounts has supplied no id.
            AddMaterialID.GetAddID(_accids[0], ELocalMateriayType.Image);

            var item = new ImageSelectorItem
            {
                LocalPath = desFile,
                Height = (bit.PixelHeight).ToString().ToInt(0),
                Width = (bit.PixelWidth).ToString().ToInt(0),
                Md5 = info.MD5,
                Desc = "",
                Status = "1"
            };
            crUpload_List.Add(item);

            // A placeholder with IsAdd set goes to index 0 only when the first real item arrives,
            // and later items are appended after the placeholder. GetValue skips the placeholder
            // because its LocalPath is null.
            if (crUpload_List.Count == 1)
            {
                crUpload_List.Insert(0, new ImageSelectorItem { IsAdd = true });
            }
            MyItemsControl.ItemsSource = crUpload_List;

            ShowPannel();
        }

        /// <summary>
        /// 设置账户列表，默认全部选中
        /// </summary>
        public void SetAccountItems(List<AccItem> items, long groupid = 0)
        {
            _groupId = groupid;
            List<string> keys = new List<string>();
            _accItems = items;
            if (items == null || items.Count <= 0)
            {
                return;
            }
            List<JwComboBoxItem> comboItems = new List<JwComboBoxItem>();
            foreach (var acc in items)
            {
                KeyValueItem keyValue = new KeyValueItem { Key = acc.Aid.ToString(), Value = acc.AName };
                JwComboBoxItem comboItem = new JwComboBoxItem
                {
                    Key = acc.Aid.ToString(),
                    Value = acc.AName,
                    Content = acc.Aid + "(" + acc.AName + ")",
                    Tag = keyValue
                };
                comboItems.Add(comboItem);
            }
            JwComboBox_Account.ItemsSource = comboItems;
            if (comboItems.Count > 0)
            {
                // keys grows on each pass, and SetSelectedByKey is called with the growing array.
                // For accounts 7 and 9 it is called with ["7"] and then with ["7","9"], so the
                // last call selects all accounts.
                foreach (var comboItem in comboItems)
                {
                    keys.Add(comboItem.Key);
                    JwComboBox_Account.SetSelectedByKey(keys.ToArray());
                }
            }
        }


        /// <summary>
        /// The empty-state drop panel is visible only while the upload list holds no items.
        /// </summary>
        void ShowPannel()
        {
            if (crUpload_List.Count == 0)
            {
                MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }

        #endregion

        /// <summary>
        /// Returns the shared _selectedItem collection whatever item is passed.
        /// </summary>
        public ObservableCollection<ImageSelectorItem> Choose(JwComboBoxItem obj)
        {
            string name = obj.Content;
            return _selectedItem;
        }

        /// <summary>
        /// Joins the names with a full-width semicolon. For example, ["a","b","c"] gives "a；b；c",
        /// and a null or empty list gives "".
        /// </summary>
        public string GetTag(List<string> Names)
        {
            string currecttag = "";

            if (Names != null && Names.Count > 0)
            {
                int forcount = 0;
                foreach (string item in Names)
                {
                    if (forcount != 0)
                    {
                        currecttag = currecttag + "；" + item;
                    }
                    else
                    {
                        currecttag = item;
                    }
                    ++forcount;
                }
            }
            return currecttag;
        }

        /// <summary>
        /// The whole file is read into memory and decoded with OnLoad, so decoding finishes before
        /// the stream is disposed and the file is not held open. Freeze makes the bitmap usable
        /// from other threads. A missing file returns null, and a decode failure is logged and also
        /// returns null.
        /// </summary>
        internal static BitmapImage GetImage(string path)
        {
            try
            {

                if (!File.Exists(path))
                {
                    return null;
                }
                BitmapImage img = new BitmapImage();
                img.BeginInit();
                img.CacheOption = BitmapCacheOption.OnLoad;
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                {
                    img.StreamSource = stream;
                    img.EndInit();
                    img.Freeze();
                }
                return img;
            }
            catch (Exception ex)
            {
                LogHelper.Ic.Error("选择图片失败", ex);
                return null;
            }
        }

        public void setImageType(int type, List<long> ideaid)
        {
            _type = type;
            _ideaids = ideaid;
        }

        /// <summary>
        /// Every stored image read for the accounts passed to SetAccounts. The account, size and
        /// type filters all read from it.
        /// </summary>
        ObservableCollection<ImageSelectorItem> _imageSelectorItems = new ObservableCollection<ImageSelectorItem>();

        public Result<List<ImageItem>> Result { get; private set; } = new Result<List<ImageItem>>();

        /// <summary>
        /// The popup base calls this to collect the control's result, which is whatever GetValue
        /// builds.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Tab index 0 takes the items selected in the stored-image list, and any other tab takes
        /// the uploaded files. In both branches, an item with the same MD5 and the same type as an
        /// item from GetImageList, whose Type is parsed to int, fails the whole call. A null item
        /// source or selection returns null rather than a Result. Exceptions are logged and turned
        /// into a failed Result.
        /// </summary>
        public Result<List<ImageItem>> GetValue()
        {
            try
            {

                //注入的外界图片集合
                var _imgs = GetImageList?.Invoke();

                //从账户中选择图片
                if (JwTabControl_Image.SelectedIndex == 0)
                {

                    var imageList = new List<ImageItem>();
                    if (ListView_ImageItems.SelectedItems == null) return null;
                    foreach (ImageSelectorItem item in ListView_ImageItems.SelectedItems)
                    {
                        if (item == null) continue;

                        if (_imgs != null && _imgs.Count > 0)
                        {
                            foreach (var old in _imgs)
                            {
                                if (item.Md5 == old.Md5 && _type == old.Type.ToInt(0))
                                {
                                    return Result.Fail("入参部分图片重复，请不要重复选择！");
                                }
                            }
                        }

                        imageList.Add(new ImageItem()
                        {
                            Desc = item.Desc,
                            Height = item.Height,
                            ImageSegmentID = item.Id,
                            Md5 = item.Md5,
                            ImageSegmentLocalPath = item.LocalPath,
                            ImageType = _type,
                            Width = item.Width,
                            IdeaId = _ideaids
                        });
                    }
                    return Result.Success(imageList);
                }
                else//上传图片
                {
                    var imageList = new List<ImageItem>();
                    if (MyItemsControl.ItemsSource == null) return null;
                    foreach (ImageSelectorItem item in MyItemsControl.ItemsSource)
                    {
                        // The IsAdd placeholder has no LocalPath, so this check skips it.
                        if (item.LocalPath != null)
                        {
                            if (_imgs != null && _imgs.Count > 0)
                            {
                                foreach (var old in _imgs)
                                {
                                    if (item.Md5 == old.Md5 && _type == old.Type.ToInt(0))
                                    {
                                        return Result.Fail("入参部分图片重复，请不要重复选择！");
                                    }
                                }
                            }

                            //判断大小是否符合系统现行的要求
                            FileInfo fileInfo = new FileInfo(item.LocalPath);
                            // Integer division yields whole megabytes. A 2.9 MB file of 3,040,870
                            // bytes becomes 2969 and then 2, so it passes the check below, while 3
                            // MB or more gives 3 and fails.
                            long kb = fileInfo.Length / 1024 / 1024;
                            // An image narrower or shorter than 100 pixels is rejected before the
                            // size and description checks.
                            if (item.Height < 100 || item.Width < 100)
                            {
                                return Result.Fail("图片尺寸小于系统要求的最小宽高，请确认！");
                            }
                            if (kb > 2)
                            {
                                return Result.Fail("所提交文件超过2MB,请重新调整文件大小！");
                            }
                            if (item.Desc.Trim().Equals(""))
                            {
                                return Result.Fail("请您选择图片后添加描述，图片描述是必须的！");
                            }

                            imageList.Add(new ImageItem()
                            {
                                Desc = item.Desc,
                                Height = item.Height,
                                ImageSegmentID = item.Id,
                                Md5 = item.Md5,
                                ImageSegmentLocalPath = item.LocalPath,
                                ImageType = _type,
                                IdeaId = _ideaids,
                                Width = item.Width
                            });
                        }
                    }
                    return Result.Success(imageList);
                }

            }
            catch (Exception ex)
            {
                LogHelper.Ic.Error("图片解析失败", ex);
                return Result.Fail("图片解析失败");
            }
        }

        public void SetValue(List<ImageItem> data)
        {
            Result.Success(data);
        }


        /// <summary>
        /// A null key or key "0" matches every image. Key "500" matches images wider than tall, key
        /// "1200" matches square images, and any other key matches none. For example, a 640x480
        /// image matches "500" but not "1200".
        /// </summary>
        bool MyFind(int width, int height, string select)
        {
            // 设置为所有模式时，所有图片都需要显示
            if (select == null)
            {
                return true;
            }
            if (select.Equals("0"))
            {
                return true;
            }
            if (select.Equals("500"))
            {
                if (width > height)
                {
                    return true;
                }
                return false;
            }
            else if (select.Equals("1200"))
            {
                if (width == height)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}
