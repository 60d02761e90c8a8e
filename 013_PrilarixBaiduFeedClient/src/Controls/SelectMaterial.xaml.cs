/*
 * Collects image material files, either dropped onto the control or picked through a
 * caller-supplied callback, and shows them in a bound list. Every incoming path goes through
 * SelectMaterialHandle. That method applies the single-item limit, checks that the file exists,
 * skips MD5s already present and runs the CheckMaterialFile callback. It then hands the file to
 * AddMaterial, which picks a preview path, loads the bitmap, runs ReCheckMaterialFile, caps the
 * preview size and appends the item. The MD5 dictionary and mDataList are kept in step by adding
 * and deleting together. The list also holds one placeholder add-button item, inserted on Loaded,
 * which GetValue leaves out.
 */
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.Cloud;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// SelectMaterial.xaml 的交互逻辑
    /// </summary>
    public partial class SelectMaterial : UserControl
    {
        #region 自定义属性

        /// <summary>
        /// The add-button text and tooltip both default to an empty string and are read only when
        /// the placeholder item is created.
        /// </summary>
        public static readonly DependencyProperty AddButtonTextProperty = DependencyProperty.Register
        (
            nameof(AddButtonText),
            typeof(string),
            typeof(SelectMaterial),
            new PropertyMetadata(string.Empty)
        );

        public string AddButtonText
        {
            get { return (string)GetValue(AddButtonTextProperty); }
            set { SetValue(AddButtonTextProperty, value); }
        }

        public static readonly DependencyProperty AddButtonToolTipProperty = DependencyProperty.Register
        (
            nameof(AddButtonToolTip),
            typeof(string),
            typeof(SelectMaterial),
            new PropertyMetadata(string.Empty)
        );

        public string AddButtonToolTip
        {
            get { return (string)GetValue(AddButtonToolTipProperty); }
            set { SetValue(AddButtonToolTipProperty, value); }
        }
        #endregion

        /// <summary>
        /// 是否有效的素材md5字典
        /// </summary>
        private Dictionary<string, bool> mCheckedMaterailMd5Dict = new Dictionary<string, bool>();

        /// <summary>
        /// 元素列表
        /// </summary>
        ObservableCollection<MSelectMaterialItem> mDataList = new ObservableCollection<MSelectMaterialItem>();

        /// <summary>
        /// 是否单图片
        /// </summary>
        public bool IsSingle { get; set; } = false;

        /// <summary>
        /// 初始化
        /// </summary>
        public SelectMaterial()
        {
            InitializeComponent();
            this.MyLoad();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void MyLoad()
        {
            try
            {
                this.MyItemsControl.Drop += this.MyItemsControl_Drop;
                this.MyItemsControl.DragEnter += this.MyItemsControl_DragEnter;
                this.MyStackPanel.Drop += this.MyItemsControl_Drop;
                this.MyStackPanel.DragEnter += this.MyItemsControl_DragEnter;
                // The list is bound and its CollectionChanged handler is attached before Loaded
                // fires, so the placeholder that Loaded adds also updates the stack panel's
                // visibility.
                this.MyItemsControl.ItemsSource = this.mDataList;
                this.mDataList.CollectionChanged += this.mDataList_CollectionChanged;
                this.Loaded += this.SelectMaterial_Loaded;
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("初始化事件", ex);
            }
        }

        /// <summary>
        /// 添加素材
        /// </summary>
        private void AddMaterial(MFileInfo fileInfo)
        {
            try
            {
                // The MD5 is recorded first, marking this file as present so that later drops or
                // picks of the same content are skipped in SelectMaterialHandle.
                this.mCheckedMaterailMd5Dict[fileInfo.MD5] = true;

                // 创建数据
                MSelectMaterialItem data = new MSelectMaterialItem(this);
                if (this.GetImagePath != null)
                {
                    // A caller-supplied GetImagePath can point the preview at a different file
                    // than the material itself; otherwise the material file is shown directly.
                    data.ImagePath = this.GetImagePath(fileInfo);
                }
                else
                {
                    data.ImagePath = fileInfo.FilePath;
                }
                // 加载图片
                BitmapImage btm = ImageHelper.LoadImageFile(data.ImagePath);
                if (btm != null)
                {
                    // 如果图片规范校验不通过则退出
                    if (this.ReCheckMaterialFile != null && !this.ReCheckMaterialFile(btm))
                    {
                        return;
                    }
                    data.ImageMaxWidth = btm.Width;
                    // Width and height are capped to 600 independently, without keeping the aspect
                    // ratio; for example, a 1200x400 image gets max sizes of 600 and 400.
                    if (data.ImageMaxWidth > 600)
                    {
                        data.ImageMaxWidth = 600;
                    }

                    data.ImageMaxHeight = btm.Height;
                    if (data.ImageMaxHeight > 600)
                    {
                        data.ImageMaxHeight = 600;
                    }
                }
                else
                {
                    // When the image cannot be loaded, a fixed 300x300 preview box is used and no
                    // image re-check is done.
                    data.ImageMaxWidth = 300;
                    data.ImageMaxHeight = 300;
                }
                data.MaterialExtension = fileInfo.Extension;
                data.MaterialMd5 = fileInfo.MD5;
                data.MaterialFile = fileInfo.FilePath;
                data.MaterialName = fileInfo.FileName;
                data.MaterialNameNoExtension = Path.GetFileNameWithoutExtension(fileInfo.FileName);
                this.mDataList.Add(data);
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("加载失败", ex);
            }
        }

        /// <summary>
        /// 选中素材
        /// </summary>
        /// <param name="filePath"></param>
        private void SelectMaterialHandle(string filePath)
        {
            try
            {
                // 单图片时不允许再添加
                if (this.mDataList.Count > 1 && this.IsSingle)
                {
                    JwMessageBox.Show("不可以再添加素材了", "提示");
                    return;
                }
                // 文件存在否
                if (!File.Exists(filePath))
                {
                    return;
                }
                // The file info, including the MD5 used for de-duplication, comes from the Cloud
                // helper for this path.
                var fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(filePath);
                // 进行md5是否存在
                if (this.mCheckedMaterailMd5Dict.ContainsKey(fileInfo.MD5))
                {
                    return;
                }

                // 检查是否合格素材
                if (this.CheckMaterialFile != null && !this.CheckMaterialFile(fileInfo))
                {
                    return;
                }

                // 合格就可以加入了
                this.AddMaterial(fileInfo);
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("选中素材", ex);
            }
        }

        /// <summary>
        /// 出现事件
        /// </summary>
        private void SelectMaterial_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.mDataList.Count == 0)
            {
                // The placeholder copies AddButtonText and AddButtonToolTip as they are at load
                // time; setting those properties later does not change this item.
                this.mDataList.Add(new MSelectMaterialItem(this) { IsAddButton = true, AddButtonText = this.AddButtonText, AddButtonToolTip= this.AddButtonToolTip});
            }
        }

        /// <summary>
        /// 发生改变事件
        /// </summary>
        private void mDataList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Once the placeholder exists, a count of 1 means no materials are listed, and only
            // then is the stack panel (also a drop target) shown.
            this.MyStackPanel.Visibility = this.mDataList.Count == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 拖拽进入事件
        /// </summary>
        private void MyItemsControl_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // File drops get the Link effect; any other data gets None, so only file lists
                    // are accepted.
                    e.Effects = DragDropEffects.Link;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("拖拽进入事件", ex);
            }
        }


        /// <summary>
        /// 拖拽事件
        /// </summary>
        private void MyItemsControl_Drop(object sender, DragEventArgs e)
        {
            try
            {
                var files = e.Data.GetData(DataFormats.FileDrop) as Array;
                if (files == null || files.Length == 0)
                {
                    return;
                }
                // Each dropped path is handled on its own, and SelectMaterialHandle catches its
                // own errors, so a rejected or failing file does not stop the rest.
                for (int i = 0; i < files.Length; i++)
                {
                    var pathname = files.GetValue(i).ToString();
                    this.SelectMaterialHandle(pathname);
                }
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("拖拽事件", ex);
            }
        }

        /// <summary>
        /// 添加点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 单图片时不允许再添加
                if (this.mDataList.Count > 1 && this.IsSingle)
                {
                    JwMessageBox.Show("不可以再添加素材了", "提示");
                    return;
                }
                // 选择文件
                if (this.SelectMaterialFile == null)
                {
                    return;
                }
                // The caller's callback supplies the chosen paths; a null or empty result is
                // treated as nothing selected.
                var pathnames = this.SelectMaterialFile();
                // 是不是选文件
                if (pathnames == null || pathnames.Count == 0)
                {
                    return;
                }
                foreach (var path in pathnames)
                {
                    this.SelectMaterialHandle(path);
                }
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("添加点击事件", ex);
            }
        }

        /// <summary>
        /// 删除点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaterialDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Prilarix.Control.JwButtonImage;
                if (button == null)
                {
                    return;
                }
                var data = button.Tag as MSelectMaterialItem;
                if (data == null)
                {
                    return;
                }
                // Removing the MD5 along with the item lets the same file be added again later.
                this.mCheckedMaterailMd5Dict.Remove(data.MaterialMd5);
                this.mDataList.Remove(data);
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("标题编辑", ex);
            }
        }

        /// <summary>
        /// 标题编辑点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaterialNameEditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Prilarix.Control.JwButtonImage;
                if (button == null)
                {
                    return;
                }
                var data = button.Tag as MSelectMaterialItem;
                if (data == null)
                {
                    return;
                }
                // 创建编辑弹窗
                var openctrl = new ModuleName();
                openctrl.JwCheckBox_url.Visibility = Visibility.Collapsed;
                openctrl.SetTipName("输入素材标题", 50, false);
                openctrl.SetValue(data.MaterialNameNoExtension);
                // The title is changed only when the dialog returns true; any other result leaves
                // the item as it was.
                if (ShellWindow.PopupShowDialog("素材标题", openctrl, Window.GetWindow(this)) == true)
                {
                    data.MaterialNameNoExtension = openctrl.GetValue().Data;
                    // The stored extension is appended as it is, with nothing added between; for
                    // example, "banner" plus ".png" gives "banner.png" when the extension includes
                    // its dot.
                    data.MaterialName = data.MaterialNameNoExtension + data.MaterialExtension;
                }
            }
            catch (Exception ex)
            {
                BaseApp.Logger.Error("标题编辑", ex);
            }
        }
        /// <summary>
        /// 得到值
        /// </summary>
        /// <returns></returns>
        public List<MSelectMaterialItem> GetValue()
        {
            // Returns a new list in display order with the placeholder left out, so it is empty
            // when no materials have been added.
            var results = new List<MSelectMaterialItem>();
            foreach (var item in this.mDataList)
            {
                if (!item.IsAddButton)
                {
                    results.Add(item);
                }
            }
            return results;
        }

        #region 外部设置属性
        /// <summary>
        /// 素材是否合格  Func<MFileInfo, bool>
        /// </summary>
        public Func<MFileInfo, bool> CheckMaterialFile { get; set; }

        /// <summary>
        /// 重校是否合格，图片  Func<BitmapImage, bool>
        /// </summary>
        public Func<BitmapImage, bool> ReCheckMaterialFile { get; set; }

        /// <summary>
        /// 得到素材预览路径  Func<MFileInfo, string>
        /// </summary>
        public Func<MFileInfo, string> GetImagePath { get; set; }

        /// <summary>
        /// 选择新素材  Func<List<string>>
        /// </summary>
        public Func<List<string>> SelectMaterialFile { get; set; }
        #endregion
    }
}
