/*
 * Collects local image files, either dropped onto the list area or picked in a file dialog, and
 * uploads them one at a time under the account chosen in the combo box. A dictionary of MD5 hashes
 * and an observable collection of upload items are kept in step: AddItem writes to both and the
 * delete button removes from both, so the same file content is never queued twice. ResultFilter
 * requires an account and at least one queued image. The submit handler moves each item's Status
 * through 1 (uploading) to -1 (failed) or 2 (done), and an account change sets every Status back
 * to 0.
 */
using System;
using System.Windows.Input;
using QuaveNor;
using Prilarix.KuaiShou.Client.Common;
using System.Windows.Media.Imaging;
using QuaveNor.Feed.Kuaishou;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Common;
using System.Collections.ObjectModel;
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;
using Image = QuaveNor.Feed.Kuaishou.Image;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleImageUpload.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleImageUpload : UserControlPopup, IResultFilter<bool>
    {
        //数据
        Dictionary<string, string> _ImageItemDict = new Dictionary<string, string>();
        ObservableCollection<ImageUploadItem> _ImageItems = new ObservableCollection<ImageUploadItem>();

        public ModuleImageUpload()
        {
            InitializeComponent();
            //按钮定义
            SetButton(ButtonType.Submit, "上传");
            SetButton(ButtonType.Cancel, Visibility.Collapsed);
            //事件
            this.ClickSubmitAsyn += OnClickSubmit;

            // Every add or remove re-evaluates whether the empty-list hint panel is shown.
            _ImageItems.CollectionChanged += _ImageItems_CollectionChanged;

            MyItemsControl.ItemsSource = _ImageItems;

            this.MyJwComboBox.SelectionChanged += MyJwComboBox_SelectionChanged;

            //账号选择器数据
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            // Each account becomes a combo item keyed by its Aid and displayed as name（aid）. Tag
            // keeps the AccItem itself, which the submit handler reads back to get the Aid.
            foreach (AccItem item in AppConfig.AccountList)
            {
                JwComboBoxItem comb = new JwComboBoxItem() { Key = item.Aid.ToString(), Value = item.AName + "（" + item.Aid + "）", Tag = item };
                list.Add(comb);
            }

            this.MyJwComboBox.ItemsSource = list;

            //默认选中
            if (ControlManager.MainControl.CusAccItems != null && ControlManager.MainControl.CusAccItems.Count > 0)
            {
                // Preselects the combo item whose key equals the accId of the first entry in
                // CusAccItems.
                this.MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.CusAccItems[0].accId.ToString());
            }

            //事件
            JwButton_Select1.Click += JwButton_Select_Click;
            // Both select buttons open the same file dialog.
            JwButton_Select2.Click += JwButton_Select_Click;

            MyItemsControl.Drop += MyItemsControl_Drop;
            MyItemsControl.DragEnter += MyItemsControl_DragEnter;

            // The hint panel is visible while the list is empty, so it takes the same drag
            // handlers and files can be dropped on it as well.
            MyStackPanel.Drop += MyItemsControl_Drop;
            MyStackPanel.DragEnter += MyItemsControl_DragEnter;
        }

        private void MyItemsControl_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                // Only a file drop is accepted; any other data shows the no-drop cursor.
                e.Effects = System.Windows.DragDropEffects.Link;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
        }

        private void MyItemsControl_Drop(object sender, System.Windows.DragEventArgs e)
        {
            System.Array fileNames = (System.Array)e.Data.GetData(System.Windows.DataFormats.FileDrop);
            if (fileNames == null || fileNames.Length == 0)
            {
                return;
            }

            foreach (var item in fileNames)
            {
                string path = item.ToString();
                if (!System.IO.File.Exists(path))
                {
                    continue;
                }

                MFileInfo info = FileManager.GetFileInfo(path);
                // Files already queued are skipped here, before the extension check. AddItem runs
                // the same MD5 check again, which also covers files coming from the dialog.
                if (info == null || _ImageItemDict.ContainsKey(info.MD5))
                {
                    continue;
                }

                // Dropped files are filtered by extension here; the dialog relies on its Filter
                // for the same four extensions.
                string ext = info.Extension.ToLower();
                //仅支持jpg、jpeg、png,注意度娘收录的扩展名是.jpe
                if (ext.Equals(".jpg") || ext.Equals(".jpeg") || ext.Equals(".png") || ext.Equals(".jpe"))
                {
                    AddItem(path);
                }
            }
        }

        //账号切换将所有任务重置
        private void MyJwComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Statuses set during an upload under the previous account are cleared, so the items
            // no longer show as uploaded or failed.
            if (_ImageItems == null || _ImageItems.Count == 0)
            {
                return;
            }

            foreach (ImageUploadItem item in _ImageItems)
            {
                item.Status = 0;
            }
        }

        /// <summary>
        /// 上传按钮执行事件
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="sender"></param>
        private IResult OnClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup sender)
        {
            // The combo, the first select button and the list are disabled for the duration of the
            // upload; the finally block re-enables them whether the upload succeeds, fails or
            // throws.
            InvokeHelper.Invoke(this, () =>
            {
                this.MyJwComboBox.IsEnabled = false;
                JwButton_Select1.IsEnabled = false;
                this.MyItemsControl.IsEnabled = false;
            }, "");

            try
            {
                AccItem _AccItem = null;
                //上传文件
                InvokeHelper.Invoke(this, () =>
                {
                    var list = this.MyJwComboBox.GetSelectedItems();
                    if (list == null || list.Count == 0)
                    {
                        return;
                    }
                    _AccItem = list[0].Tag as AccItem;
                }, "");

                // Becomes true once any single upload succeeds. It is returned as the result value
                // and also decides whether the image list is refreshed.
                bool flag = false;
                foreach (var item in _ImageItems)
                {
                    InvokeHelper.Invoke(this, () => { item.Status = 1; item.Message = string.Empty; }, "");
                    // Aid is converted to a long with 0 as the fallback, and every file is sent as
                    // the USER_AVATAR upload type.
                    Return<MFileInfo> _Result = Image.UploadImage(MyConvert.ToLong(_AccItem.Aid, 0), EUploadImageType.USER_AVATAR, item.Image);
                    if (_Result.Status != SDK.EStatus.OK)
                    {
                        // A failed upload keeps its error message on the item, and the loop
                        // carries on with the remaining files.
                        InvokeHelper.Invoke(this, () => { item.Status = -1; item.Message = _Result.Message; }, "");
                        continue;
                    }
                    InvokeHelper.Invoke(this, () => { item.Status = 2; item.Message = string.Empty; }, "");
                    flag = true;
                }

                if (flag)
                {
                    InvokeHelper.Invoke(this, () => {
                        ControlManager.ImageControl.RefreshData();
                    }, "");
                }
                return Result.Success(flag);
            }
            catch (Exception ex)
            {
                // An exception stops the remaining uploads. Items already marked 2 stay marked,
                // and the popup gets a failure result instead of the flag.
                Log.Selflogger.Error("ModuleImageUpload上传文件错误", ex);
                return Result.Fail("上传文件错误");
            }
            finally
            {
                InvokeHelper.Invoke(this, () =>
                {
                    this.MyJwComboBox.IsEnabled = true;
                    JwButton_Select1.IsEnabled = true;
                    this.MyItemsControl.IsEnabled = true;
                }, "");
            }

        }

        private void _ImageItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            MyStackPanel.Visibility = _ImageItems.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Slot 0 holds the last folder used; if that folder no longer exists, the dialog
                // opens on the Desktop.
                string path = DataManager.Methods.GetOpenPathEvent(0);
                OpenFileDialog fd = new OpenFileDialog
                {
                    InitialDirectory = System.IO.Directory.Exists(path) ? path : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "图片|*.jpg;*.jpeg;*.png;*.jpe",
                };
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (fd.FileNames.Length > 0)
                    {
                        // Only the folder of the first selected file is remembered for next time.
                        DataManager.Methods.SetOpenPathEvent(System.IO.Path.GetDirectoryName(fd.FileNames[0]), 0);
                    }

                    foreach (string item in fd.FileNames)
                    {
                        // Duplicates and undersized images are dropped inside AddItem, so a
                        // multi-selection can end up adding fewer items than were picked.
                        AddItem(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Selflogger.Error("JwButton_Select_Click选择文件错误", ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwButtonImage))
                {
                    return;
                }

                ImageUploadItem item = ((JwButtonImage)sender).Tag as ImageUploadItem;
                if (item == null)
                {
                    return;
                }

                // Removing the MD5 as well as the item allows the same file to be added again
                // later.
                _ImageItemDict.Remove(item.Md5);
                _ImageItems.Remove(item);
            }
            catch (Exception ex)
            {
                Log.Selflogger.Error("JwButtonImage_Click删除图片", ex);
            }
        }

        private void AddItem(string path)
        {
            MFileInfo info = FileManager.GetFileInfo(path);
            if (info == null || _ImageItemDict.ContainsKey(info.MD5))
            {
                return;
            }

            // Example of the size rule: a 600x500 image is rejected because its height is below
            // 540. The user is warned, and the MD5 is never recorded, so that file can be tried
            // again.
            BitmapImage image = ImageHelper.LoadImageFile(path);
            //标清的尺寸从540开始
            if (image.PixelWidth < 540 || image.PixelHeight < 540)
            {
                JwMessageBox.Show("建议用户头像尺寸大于等于540x540像素");
                return;
            }

            ImageUploadItem item = new ImageUploadItem();
            _ImageItemDict[info.MD5] = info.MD5;
            item.Image = path;
            // Width is the bitmap's size in device-independent units, not PixelWidth.
            item.ImageWidth = image.Width;
            item.Md5 = info.MD5;

            _ImageItems.Add(item);
        }

        public Result<bool> Result { get; private set; } = new Result<bool>();

        /// <summary>
        /// 基类用此函数检测是否可以提交
        /// </summary>
        /// <returns>检测通过返回结果对象(Success)，检测失败返回结果码(fail)</returns>
        public override IResult ResultFilter()
        {
            // An account must be selected, because the submit handler reads the account from the
            // combo's first selected item.
            List<JwComboBoxItem> items = this.MyJwComboBox.GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                return Result.Fail("请选择账号");
            }

            if (_ImageItems == null || _ImageItems.Count == 0)
            {
                return Result.Fail("请选择文件");
            }
            return Result.Success();
        }

        /// <summary>
        /// 提交成功返回值
        /// </summary>
        /// <returns></returns>
        public Result<bool> GetValue()
        {
            // Returns success carrying true, without reading the value passed to SetValue.
            return Result.Success(true);
        }

        public void SetValue(bool data)
        {
            // Passes the submitted flag to Success on the Result property.
            this.Result.Success(data);
        }
    }
}
