/*
 * Drives a popup that lets the user pick images from three tabs: index 0 lists images returned by
 * the Toutiao material API for every stored account, index 1 holds files added through a file
 * dialog or drag and drop, and index 2 lists recently used files read from a text file of paths.
 * SetAccounts stores account ids and an optional size rule, resets both task queues, whose work
 * callbacks are CreateImageTask and CreateImageNewTask, and updates the style hint. Those
 * callbacks filter images by the size rule and assign finished collections to the list views
 * through InvokeHelper. GetValue gathers the active tab's selection, validates it, moves the
 * chosen paths to the front of the recent file and returns a Result.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Tools;
using Prilarix.Data.V3.Toutiao;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Thumbnail;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using log4net;
using Path = System.IO.Path;
using Window = System.Windows.Window;
using File = System.IO.File;
using Size = System.Windows.Size;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using MyLIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;

namespace Prilarix.TouTiao.Client.Controls.Modules;
using QuaveNor.Toutiao;
using Config = QuaveNor.Config;
using File = System.IO.File;
using FileManager = QuaveNor.FileManager;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using EPlatform = Prilarix.Common.EPlatform;
using BitmapExt = Prilarix.Control.ImageHelper;

/// <summary>
///     ModuleImageSelector.xaml 的交互逻辑
/// </summary>
public partial class ModuleImageSelector : UserControlPopup, IResultFilter<List<ImageSelectorItem>>
{
    private static readonly ILog log = LogManager.GetLogger(typeof(ModuleImageSelector));

    /// <summary>
    /// Filled only by SetAccounts through AddRange and never cleared; CreateImageNewTask reads
    /// entry 0, so at least one id must be stored before that task runs.
    /// </summary>
    private List<long> _accIds = new();
    /// <summary>
    /// Either empty, one exact size, or a pair whose index 0 is the smallest and index 1 the
    /// largest accepted size; every filter branches on Count being 1 or 2 and treats any other
    /// count as no size rule.
    /// </summary>
    private List<Size> sizes = new List<Size>();

    /// <summary>
    ///     最近使用的图片路径
    /// </summary>
    private List<string> md5list = new List<string>();

    /// <summary>
    /// Despite the .json name, the file is read and written as plain lines, one image path per
    /// line, most recently used first.
    /// </summary>
    private string imageListJson = Config.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Picture) + "\\ImageList.json";

    /// <summary>
    ///     本地添加的图片
    /// </summary>
    private ObservableCollection<ImageSelectorItem> AddList = new();

    /// <summary>
    /// When set to ImageAndText, GetValue accepts only a multiple of three images; null skips that
    /// check.
    /// </summary>
    public EMaterialType1? IdeaType { get; set; } = null;

    public ModuleImageSelector()
    {
        // Must run before InitTask, which wires handlers onto the named XAML elements.
        InitializeComponent();

        InitTask();
    }

    /// <summary>
    ///     初始化
    /// </summary>
    private void InitTask()
    {
        // Each queue is built around the method it runs: CreateImageTask fills tab 0 and
        // CreateImageNewTask fills tab 2.
        imageQueueTask = new MyLIFOTaskQueue(CreateImageTask);
        imageNewQueueTask = new MyLIFOTaskQueue(CreateImageNewTask);
        
        JwButton_Select2.Click += SelectImages_Click;
        // Both the item list and the empty-state panel accept drops, so files can be dropped
        // whether or not any image has been added yet.
        MyItemsControl.Drop += OnFileDropped;
        MyItemsControl.DragEnter += new DragEventHandler(DragEnterHandle);
        
        MyStackPanel.Drop+=OnFileDropped;
        MyStackPanel.DragEnter += new DragEventHandler(DragEnterHandle);

        JwTabControl_Image.SelectionChanged += OnSelectionChanged;
        
        // Hooking the window's Closed event waits for Loaded, because Window.GetWindow returns
        // null until the control is placed inside a window.
        Loaded+=OnFrameworkElement_Loaded;
       
    }

    /// <summary>
    /// TAB_选项卡切换
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selectedIndex = JwTabControl_Image.SelectedIndex;
        // Tabs 0 and 2 are the list tabs and show the host popup's split line; the upload tab 1
        // hides it.
        if (selectedIndex == 0 || selectedIndex == 2)
        {
            (Window.GetWindow(this) as JwWindowPopup).ShowSplitLine = true;
        }
        else
        {
            (Window.GetWindow(this) as JwWindowPopup).ShowSplitLine = false;
        }
    }
    /// <summary>
    /// 关闭窗口时取消任务
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFrameworkElement_Loaded(object sender, RoutedEventArgs e)
    {
        Window window = Window.GetWindow(this);
            if (window != null)
            {
                window.Closed += Window_Closed;
            }
    }
    /// <summary>
    /// The loops in CreateImageTask and CreateImageNewTask check state.TaskCancel between items and
    /// return without touching the UI, so clearing the queues here keeps background loading from
    /// outliving the window.
    /// </summary>
    private void Window_Closed(object sender, EventArgs e)
    {
        // 监听窗口关闭事件，并清除任务
        imageQueueTask.ClearTask();
        imageNewQueueTask.ClearTask();
    }

    /// <summary>
    /// 设置图片的样式
    /// </summary>
    public void SetStyleType()
    {

        // 设置前景色
        JwLabel_StyleType.Foreground = new SolidColorBrush(Color.FromArgb(255, 110, 110, 110));
        // The hint is set only for a two-size pair, and a style matches when either its small size
        // or its large size equals the listed values. The tests have no else, so the last match
        // wins, and with no match the label keeps its previous content. Example: sizes 1280x720
        // and 2560x1440 match only the large-image test.
        if (sizes != null && sizes.Count > 0)
        {
            if (sizes.Count==2 )
            {
                if ((sizes[0].Width==456&& sizes[0].Height==300) || (sizes[1].Width==1368&& sizes[1].Height==900))
                {
                    JwLabel_StyleType.Content = "【建议图片样式：小图】";
                }
                if ((sizes[0].Width == 1280 && sizes[0].Height == 720) || (sizes[1].Width == 2560 && sizes[1].Height == 1440))
                {
                    JwLabel_StyleType.Content = "【建议图片样式：大图】";
                }
                if ((sizes[0].Width == 720 && sizes[0].Height == 1280) || (sizes[1].Width == 1440 && sizes[1].Height == 2560))
                {
                    JwLabel_StyleType.Content = "【建议图片样式：全屏长图】";
                }
                if ((sizes[0].Width == 1080 && sizes[0].Height == 1920) || (sizes[1].Width == 2160 && sizes[1].Height == 3840))
                {
                    JwLabel_StyleType.Content = "【建议图片样式：卡片图】";
                }
                if ((sizes[0].Width == 108 && sizes[0].Height == 72) || (sizes[1].Width == 432 && sizes[1].Height == 288))
                {
                    JwLabel_StyleType.Content = "【建议图片样式：三小图】";
                }
                if ((sizes[0].Width == 345 && sizes[0].Height == 138) || (sizes[1].Width == 690 && sizes[1].Height == 276))
                {
                    JwLabel_StyleType.Content = "【建议图片样式：横幅】";
                }
            }
        }

    }
    /// <summary>
    ///     设置账号
    /// </summary>
    /// <param name="_accIds"></param>
    public void SetAccounts(List<long> _accIds,List<Size> sizes=null)
    {
        // Ids and sizes are appended to what is already stored; a second call with sizes makes
        // Count exceed 2, which every size filter treats as no size rule.
        this._accIds.AddRange(_accIds);
        if (sizes != null)
        {
            this.sizes.AddRange(sizes);
        }
        // The resets happen after the new ids and sizes are stored, so work started by the queues
        // reads the updated lists.
        imageQueueTask?.ResetTask();
        imageNewQueueTask?.ResetTask();
        SetStyleType();
    }

    private MyLIFOTaskQueue imageQueueTask;
    private MyLIFOTaskQueue imageNewQueueTask;
    /// <summary>
    /// Builds the recent tab: each stored path is loaded as a bitmap, skipped if it cannot be
    /// loaded or fails the size rule, looked up by file name through the material API for the first
    /// account to obtain an Id, and collected until the count check stops the loop.
    /// </summary>
    private void CreateImageNewTask(TaskQueueState state)
    {
        //需要显示的图片
        ThreadPoolHelper.Work(() =>
        {
            if (!File.Exists(imageListJson))
            {
                return;
            }

            var newItems = new ObservableCollection<ImageSelectorItem>();
            var lines = File.ReadAllLines(imageListJson);
            if (lines is null || lines.Length == 0)
            {
                return;
            }

            // md5list is replaced by the file's lines here, and GetValue later reorders this list;
            // if the file is missing or empty, md5list keeps its previous content.
            md5list = new List<string>(lines);
            foreach (var file in md5list)
            {
                if (state.TaskCancel)
                {
                    return;
                }

                var bis = BitmapExt.GetImage(file);
                if (bis is null)
                {
                    continue;
                }
                #region 素材尺寸判断
                // The rounded aspect ratio must equal the small size's ratio, and pixel dimensions
                // must lie between the small and large sizes inclusive. Example: small 1280x720
                // gives 1.78; a 1920x1080 bitmap also gives 1.78 and lies within 1280..2560 by
                // 720..1440, so it is kept.
                if (this.sizes != null && this.sizes.Count == 2)
                {
                    var smallSize = this.sizes[0];
                    var bigSize = this.sizes[1];
                    var smallleft = Math.Round(smallSize.Width / smallSize.Height, 2);
                    var bigleft = Math.Round(bis.Width / bis.Height, 2);
                    if (smallleft != bigleft || bis.PixelWidth < smallSize.Width || bis.PixelHeight < smallSize.Height || bis.PixelWidth > bigSize.Width || bis.PixelHeight > bigSize.Height)
                    {
                        continue;
                    }
                }
                #endregion

                //最大可显示的个数为 50
                if (newItems.Count > 50)
                    break;
                var fileName = Path.GetFileNameWithoutExtension(file);

                // The file name without extension is the query; when no data comes back, the
                // item's Id stays null.
                var d = QuaveNor.Toutiao.Material.ImageList(_accIds[0], new List<string> { fileName });

                var r = new ImageSelectorItem
                {
                    Id = d.Datas.Length == 0 ? null : d.Datas[0].Id,
                    Image = file,
                    FullFile = file,
                    Height = bis.PixelHeight,
                    Width = bis.PixelWidth,
                    Signature = MyMD5.GetFileMD5(file),
                    Filename = fileName
                };
                newItems.Add(r);

            }

            // The collection is assigned once as ItemsSource through BeginInvoke on the list view,
            // instead of the list being updated item by item.
            InvokeHelper.BeginInvoke(() =>
            {
                ListView_RecentImageList.ItemsSource = newItems;
            },
                ListView_RecentImageList);
        }, "");
    }
    /// <summary>
    /// Queries the material API once per stored account with no id filter, converts each returned
    /// image into an ImageSelectorItem and merges items from all accounts into one collection; a
    /// response is used only when its status is Success and Datas is not null.
    /// </summary>
    private void CreateImageTask(TaskQueueState state)
    {
        ThreadPoolHelper.Work(() =>
        {
            var items = new ObservableCollection<ImageSelectorItem>();
            foreach (var acc in _accIds)
            {
                if (state.TaskCancel)
                {
                    return;
                }

                var images = QuaveNor.Toutiao.Material.ImageList(acc, (List<long>)null);

                if (images.Status == EStatus.Success && images.Datas != null)
                {
                    foreach (var image in images.Datas)
                    {
                        //任务取消
                        if (state.TaskCancel)
                        {
                            return;
                        }

                        var ims = new ImageSelectorItem()
                        {
                            Id = image.Id,
                            Height = image.Height,
                            Width = image.Width,
                            Signature = image.Md5,
                            FullFile = image.FullFile,
                            Size = image.Size,
                            Format = image.Extension,
                        };
                        ims.ImageName = Path.GetFileNameWithoutExtension(image.FullFile);
                        // With two sizes, the three-small-image (108x72) and banner (345x138)
                        // styles require exact 3:2 or 5:2 proportions plus a height range; other
                        // styles compare rounded aspect ratios and require both dimensions within
                        // range. One size demands an exact match, and any other count accepts
                        // every image.
                        if (this.sizes != null && this.sizes.Count == 2)
                        {
                            //样式 3 
                            if ((sizes[0].Width == 108 && sizes[0].Height == 72) || (sizes[0].Width == 345 && sizes[0].Height == 138))
                            {
                                if (sizes[0].Width == 108 && sizes[0].Height == 72)
                                {
                                    // Example: a 432x288 image gives 432/3*2 = 288, equal to its
                                    // height, and 288 lies between 72 and 288, so it is added.
                                    if (image.Width / 3 * 2 == image.Height)
                                    {
                                        if (image.Height <= sizes[1].Height && image.Height >= sizes[0].Height)
                                        {
                                            items.Add(ims);
                                        }
                                    }
                                }
                                else if (sizes[0].Width == 345 && sizes[0].Height == 138)
                                {
                                    if (image.Width / 5 * 2 == image.Height && image.Height <= sizes[1].Height && image.Height >= sizes[0].Height)
                                    {
                                        items.Add(ims);
                                    }
                                }
                            }
                            else
                            {

                                // Example: small 456x300 gives 1.52; a 912x600 image also gives
                                // 1.52 and lies within 456..1368 by 300..900, so it is accepted.
                                var smallleft = Math.Round((double)sizes[0].Width / sizes[0].Height, 2);
                                var bigleft = Math.Round((double)image.Width / image.Height, 2);
                                if (smallleft == bigleft)   //图片的宽高的比例，的超过小尺寸素材的时候
                                {
                                    if (image.Width >= sizes[0].Width && image.Height >= sizes[0].Height && image.Width <= sizes[1].Width && image.Height <= sizes[1].Height)
                                    {
                                        items.Add(ims);
                                    }
                                }

                            }

                        }
                        else if (this.sizes != null && this.sizes.Count == 1)
                        {
                            if (image.Width == this.sizes[0].Width)
                            {
                                if (image.Height == this.sizes[0].Height)
                                {
                                    items.Add(ims);
                                }
                            }
                        }
                        else
                        {
                            items.Add(ims);
                        }

                        ims.Image = ims.FullFile;
                    }
                }
            }

            InvokeHelper.BeginInvoke(() =>
            {
                ListView_ImageList.ItemsSource = items;
                // An empty merged result shows the empty-state panel.
                if (items.Count == 0)
                {
                    StackPanel_DataEmpty.Visibility = Visibility.Visible;
                }
            }, ListView_ImageList);
        }, "CreateImageTask");
    }

    /// <summary>
    /// Keyed by MD5 and checked by OnFileDropped and AddImage before adding a file; Delete_Click
    /// removes an item's entry.
    /// </summary>
    Dictionary<string, string> fileDic = new();

    /// <summary>
    ///  拖接文件,拖拽事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DragEnterHandle(object sender, DragEventArgs e)
    {
        // Only file drops get a drop effect; any other data is given None.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effects = DragDropEffects.Link;
        }
        else
        {
            e.Effects = DragDropEffects.None;
        }
    }

    private void OnFileDropped(object sender, DragEventArgs e)
    {
        // FileDrop data is an array of paths; each path must exist, have an MD5 not in fileDic and
        // one of four extensions compared in lower case before AddImage is called.
        var files = (Array)e.Data.GetData(DataFormats.FileDrop);
        if (files == null || files.Length == 0)
        {
            return;
        }

        foreach (var f in files)
        {
            var file = f.ToString();
            if (!File.Exists(file))
            {
                return;
            }

            var info = FileManager.GetFileInfo(file);

            if (fileDic.ContainsKey(info.MD5))
            {
                return;
            }

            var ext = info.Extension.ToLower();
            if (ext.Equals(".jpg") ||
                ext.Equals(".jpeg") ||
                ext.Equals(".png") ||
                ext.Equals(".bmp")
               )
            {
                AddImage(file);
            }
        }

    }

    /// <summary>
    ///  选择图片
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SelectImages_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The last folder is read and later stored with argument 0, so the dialog reopens
            // where the previous pick was made; the desktop is used when that folder no longer
            // exists.
            var folder = DataManager.Methods.GetOpenPathEvent(0);
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                InitialDirectory = Directory.Exists(folder) ? folder : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Multiselect = true,
                Filter = "JPG/PNG图片|*.jpg;*.jpeg;*.png"
            };

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (openFileDialog.FileNames.Length > 0)
                {
                    // The folder of the first chosen file is remembered for the next dialog.
                    DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(openFileDialog.FileNames[0]), 0);
                }

                // The loop is inside the try, so an exception from AddImage is logged and the
                // remaining selected files are not added.
                foreach (var file in openFileDialog.FileNames)
                {
                    AddImage(file);
                }
            }
        }
        catch (Exception exception)
        {
            log.Error("open path error", exception);
        }
    }

    /// <summary>
    ///  删除图片
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Delete_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The delete button carries its item in Tag; a click from anything else is ignored.
            if ((sender as JwButtonImage) is not { } btn)
            {
                return;
            }

            if (btn.Tag is not ImageSelectorItem r)
            {
                return;
            }

            fileDic.Remove(r.Signature);
            AddList.Remove(r);
            // Removing the last real image leaves only the placeholder, which SetMyImageHide then
            // clears.
            SetMyImageHide();
        }
        catch (Exception exception)
        {
            log.Error("delete error", exception);
        }
    }


    /// <summary>
    ///  添加要显示图片到列表中
    /// </summary>
    /// <param name="file"></param>
    private void AddImage(string file)
    {
        // The file is copied into the user picture library as its MD5 plus original extension, so
        // identical content maps to one library file and an existing copy is reused.
        var info = FileManager.GetFileInfo(file);

        if (info == null)
        {
            return;
        }

        if (fileDic.ContainsKey(info.MD5))
        {
            return;
        }

            //图片复制到图片库
            var path = Path.Combine(Config.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Picture), info.MD5+info.Extension);

            if (!File.Exists(path))
            {
                File.Copy(info.FilePath,path);
            }

            //获得图片的尺寸
            var itemsize = MaterialHelper.GetImageSize(path);

            fileDic[info.MD5] = info.MD5;
            var image = new ImageSelectorItem
            {
                Image = path,
                Height = itemsize.Height,
                Width =itemsize.Width,
                Md5 =info.MD5,
                ImageName = info.FileName,
                ImageUrl = info.FileUrl,
                FullFile =path,
                Signature = info.MD5,
            };

            fileDic.Clear();

            AddList.Add(image);

            // When the first real image arrives, an IsAdd placeholder is inserted at index 0,
            // giving [add button, image]; later images are appended after it.
            if (AddList.Count == 1)
            {
                AddList.Insert(0,new ImageSelectorItem { IsAdd = true });
            }

            // ItemsSource points at AddList itself, so later Add and Remove calls reach the
            // control through ObservableCollection change notifications.
            MyItemsControl.ItemsSource = AddList;

            SetMyImageHide();
    }

    /// <summary>
    ///  修改界面显示
    ///  图片少于一个 就删除添加按钮
    ///  没有图片则界面显示添加按钮
    /// </summary>
    private void SetMyImageHide()
    {
        // Count 1 means only the placeholder remains, so it is removed as well; with zero items
        // the empty drop panel replaces the list.
        if (AddList.Count == 1)
        {
            AddList.Clear();
        }
        //只有一种情况，加号按钮的时候需要显示
        if (AddList.Count == 0)
        {
            MyStackPanel.Visibility = Visibility.Visible;
        }
        else
        {
            MyStackPanel.Visibility = Visibility.Collapsed;
        }
    }


    public Result<List<ImageSelectorItem>> Result { get; private set; } = new();
    /// <summary>
    /// The popup host's result comes from GetValue, including its failure messages.
    /// </summary>
    public override IResult ResultFilter()
    {
        return GetValue();
    }

    /// <summary>
    /// Tabs 2 and 0 take the list view's selected items and fail when none are selected; tab 1
    /// walks the added items instead. Every path then checks for an empty or path-less selection,
    /// updates the recent file, and applies the three-image rule.
    /// </summary>
    public Result<List<ImageSelectorItem>> GetValue()
    {
        try
        {
            var value = new List<ImageSelectorItem>();

            if (JwTabControl_Image.SelectedIndex == 2)
            {
                var item = ListView_RecentImageList.SelectedItems;
                if (item == null || item.Count == 0)
                {
                    return Result.Fail("请选择要使用的图片或上传新的图片");
                }

                foreach (var dataList in item)
                {
                    value.Add(dataList as ImageSelectorItem);
                }
            }
            else if (JwTabControl_Image.SelectedIndex == 0)
            {
                var item = ListView_ImageList.SelectedItems;
                if (item == null || item.Count == 0)
                {
                    return Result.Fail("请选择要使用的图片或上传新的图片");
                }

                foreach (var dataList in item)
                {
                    value.Add(dataList as ImageSelectorItem);
                }
            }
            else if (JwTabControl_Image.SelectedIndex == 1)
            {
                //判断素材是否为空
                if (MyItemsControl.Items.Count > 0)
                {
                    //获取素材
                    foreach (ImageSelectorItem addList2 in MyItemsControl.Items)
                    {
                    // The IsAdd placeholder is not an image and is skipped.
                    if (addList2.IsAdd == true)
                    {
                        continue;
                    }
                    //建议的素材尺寸
                    if (this.sizes != null && this.sizes.Count == 2)
                    {
                        var smallSize = this.sizes[0];
                        var bigSize = this.sizes[1];
                        //样式 3 
                        if (smallSize.Width == 345 && smallSize.Height == 138|| smallSize.Width == 108 && smallSize.Height == 72)
                        {
                            if (smallSize.Width == 108 && smallSize.Height == 72)
                            {
                                if (addList2.Width/3*2 == addList2.Height)
                                {
                                    if (addList2.Width >= smallSize.Width && addList2.Height >= smallSize.Height && addList2.Width <= bigSize.Width && addList2.Height <= bigSize.Height)
                                    {
                                        value.Add(addList2);
                                    }
                                }
                            }
                            else if (smallSize.Width == 345 && smallSize.Height == 138 )
                            {
                                // Example: a 690x276 image gives 690/5*2 = 276 and lies within
                                // 345..690 by 138..276, so it is accepted.
                                if (addList2.Width / 5 * 2 == addList2.Height && addList2.Width >= smallSize.Width && addList2.Height >= smallSize.Height && addList2.Width <= bigSize.Width && addList2.Height <= bigSize.Height)
                                {
                                    value.Add(addList2);
                                }
                            }
                        }
                        else
                        {
                            if (addList2.Width>= smallSize.Width && addList2.Height>= smallSize.Height && addList2.Width<= bigSize.Width && addList2.Height <= bigSize.Height)
                            {
                                value.Add(addList2);
                            }
                            else
                            {
                                return Result.Fail($"要求的宽高比必须是【{smallSize.Width}-{smallSize.Height}】和【{bigSize.Width}-{bigSize.Height}】之间的【9】宽高比图片");
                            }
                        }


                    }
                    else
                    {
                        value.Add(addList2);
                    }
                    }

                }
            }

            // Also reached when tab 1 filtered out every image, which gives the same message as an
            // empty selection.
            if (value.Count == 0)
            {
                return Result.Fail("请选择要使用的图片或上传新的图片");
            }

            foreach (var item in value)
            {
                if (item == null || string.IsNullOrEmpty(item.FullFile))
                {
                    return Result.Fail("请选择要使用的图片或上传新的图片");
                }

                // Remove then Insert(0) moves an already listed path to the front without
                // duplicating it, and the file is rewritten after each item. Example: choosing [A,
                // B] leaves B first and A second.
                md5list.Remove(item.FullFile.ToLower());
                md5list.Insert(0, item.FullFile.ToLower());
                File.WriteAllLines(imageListJson, md5list);
            }

            if (IdeaType is EMaterialType1.ImageAndText)
            {
                // Counts 3, 6 or 9 pass and 4 fails; the recent file has already been rewritten by
                // then, so a rejected selection is still recorded as recent.
                if (value.Count % 3 != 0)
                {
                    return Result.Fail("必须是3张图片");
                }
            }
            return Result.Success(value);
        }
        catch (Exception e)
        {
            // Any exception, such as a failed file write, is logged and returned as a generic
            // failure instead of being rethrown.
            log.Error("GetValue1 error", e);
            return Result.Fail("图片选择出错！");
        }
    }

    public void SetValue(List<ImageSelectorItem> data)
    {
        // Passes the data to Result.Success on the stored Result; the tabs and list views are not
        // changed.
        Result.Success(data);
    }
}
