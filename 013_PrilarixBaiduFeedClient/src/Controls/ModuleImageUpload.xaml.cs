/*
 * A popup that gathers local image files, from a multi-select file dialog or from files dropped on
 * the list or the empty-state panel, and uploads every listed image to every account ticked in the
 * combo box. Each file's MD5 goes into fileMd5s when AddItem accepts it and leaves when its delete
 * button is clicked, so a file can appear only once. imageItems feeds the item list, and its
 * changes toggle the empty-state panel. The submit handler reads and writes controls through
 * InvokeHelper.Invoke, records a status for each item, and refreshes the image control after any
 * successful upload.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Common;
using static QuaveNor.Ellanix.Account;
using Prilarix.Baidu.Feed.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Baidu;
using static QuaveNor.Ellanix.Cloud;
// The feed's image upload (QuaveNor.Baidu.Feed.Image) and the client's image helper.
using Image = QuaveNor.Baidu.Feed.Image;
using ImageHelper = Prilarix.Baidu.Feed.Client.Common.ImageHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 图片上传控件
    /// </summary>
    public partial class ModuleImageUpload : UserControlPopup, IResultFilter<Boolean>
    {
        #region Members
        /// <summary>
        /// Holds the MD5 of every listed file, with the hash as both key and value, and is used
        /// only as a set to reject duplicates.
        /// </summary>
        private Dictionary<String, String> fileMd5s;

        /// <summary>
        /// Bound as the ItemsSource of MyItemsControl, so adding or removing here updates the list
        /// and raises the CollectionChanged handler that shows or hides MyStackPanel.
        /// </summary>
        private ObservableCollection<ImageUploadItem> imageItems;

        /// <summary>
        /// One shared result object: ResultFilter, the submit handler, GetValue and SetValue all
        /// call Success or Fail on this same instance.
        /// </summary>
        private Result<Boolean> result;
        #endregion

        #region Init
        /// <summary>
        /// 图片上传控件
        /// </summary>

        public ModuleImageUpload()
        {
            // The collections exist before InitModule runs, because it subscribes to imageItems
            // and binds it.
            this.fileMd5s = new Dictionary<String, String>();
            this.imageItems = new ObservableCollection<ImageUploadItem>();
            this.result = new Result<Boolean>();
            this.InitializeComponent();
            this.InitModule();
        }

        private void InitModule()
        {
            // The submit button is relabelled and the cancel button collapsed, so submit is the
            // only button shown.
            this.SetButton(UserControlPopup.ButtonType.Submit, """本地上传""");
            this.SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
            this.ClickSubmitAsyn += this.ModuleImageUpload_ClickSubmitAsyn;
            this.imageItems.CollectionChanged += this.ModuleImageUpload_CollectionChanged;
            this.MyItemsControl.ItemsSource = this.imageItems;

            // Each combo entry uses the account id as Key and stores the AccItem in Tag, which the
            // upload reads back later.
            var list = new List<JwComboBoxItem>();
            foreach (AccItem item in AppConfig.AccountList)
            {
                JwComboBoxItem combbItem = new JwComboBoxItem()
                {
                    Key = item.Aid.ToString(),
                    Value = String.Format("""{0} - {1}""", item.AName, item.Aid),
                    Tag = item,
                };
                list.Add(combbItem);
            }
            this.MyJwComboBox.ItemsSource = list;
            // Accounts already chosen in the main control are preselected by matching their accId
            // strings against the Key values.
            if (ControlManager.MainControl.accounts != null && ControlManager.MainControl.accounts.Count > 0)
            {
                this.MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.accounts.Select(a => a.accId.ToString()).ToArray());
            }
            // The status-reset handler is attached only after the preselection above.
            this.MyJwComboBox.SelectionChanged += this.MyJwComboBox_SelectionChanged;
            this.JwButton_Select2.Click += this.JwButton_Select2_Click;

            // Both the list and the empty-state panel accept drops, so files can be dropped
            // whether or not the list already has items.
            this.MyItemsControl.Drop += this.ModuleImageUpload_Drop;
            this.MyItemsControl.DragEnter += this.ModuleImageUpload_DragEnter;
            this.MyStackPanel.Drop += this.ModuleImageUpload_Drop;
            this.MyStackPanel.DragEnter += this.ModuleImageUpload_DragEnter;
        }

        /// <summary>
        /// 上传图片到所选账号
        /// </summary>
        /// <param name="buttonType">button类型</param>
        /// <param name="sourceControl">UserControlPopup</param>
        private IResult ModuleImageUpload_ClickSubmitAsyn(UserControlPopup.ButtonType buttonType, UserControlPopup sourceControl)
        {
            // Inputs are disabled on the UI thread for the whole upload, and the finally block
            // turns them back on even after an exception.
            InvokeHelper.Invoke(() =>
            {
                this.MyJwComboBox.IsEnabled = false;
                this.MyItemsControl.IsEnabled = false;
            });

            try
            {
                // If nothing is selected, accs stays empty: each item is still set to status 1, no
                // upload runs, bFlag stays false, and Success(false) is returned.
                AccItem _AccItem = null;
                List<AccItem> accs = new List<AccItem>();
                InvokeHelper.Invoke(() =>
                {
                    List<JwComboBoxItem> list = this.MyJwComboBox.GetSelectedItems();
                    if (list == null || list.Count == 0)
                    {
                        return;
                    }

                    foreach (var item in list)
                    {
                        _AccItem = item.Tag as AccItem;
                        accs.Add(_AccItem);
                    }
                });

                Boolean bFlag = false;
                foreach (var item in this.imageItems)
                {
                    // Before its uploads, each item is set to status 1 and its message is cleared.
                    InvokeHelper.Invoke(() =>
                    {
                        item.Status = 1;
                        item.Message = String.Empty;
                    });

                    foreach (var acc in accs)
                    {
                        // One upload and one tracking call run for each image and account pair,
                        // for example 2 images with 3 accounts gives 6 uploads.
                        var ret = Image.UploadImage(acc.Aid, item.FilePath);
                        TrackingManager.ClickAsync(ETrackCode.主功能模块, 1015001L, Adv.ActionIdUpload, Adv.ActionNameUpload);
                        // A failed upload marks the item -1 and moves on to the next account
                        // rather than stopping.
                        if (ret.Status != EStatus.Success)
                        {
                            InvokeHelper.Invoke(() =>
                            {
                                item.Status = -1;
                                item.Message = "上传失败";
                            });
                            continue;
                        }

                        InvokeHelper.Invoke(() =>
                        {
                            // A later success never overwrites -1, so an item that failed for any
                            // account ends at -1, and 2 means every account succeeded.
                            if (item.Status != -1)
                            {
                                item.Status = 2;
                                item.Message = String.Empty;
                            }
                        });

                        // bFlag becomes true as soon as any single upload succeeds, even if other
                        // uploads failed.
                        bFlag = true;
                    }
                }

                //刷新
                if (bFlag)
                {
                    // The image control reloads only when at least one upload succeeded.
                    InvokeHelper.Invoke(() =>
                    {
                        ControlManager.ImageControl.RefreshData();
                    });
                }
                return this.Result.Success(bFlag);
            }
            catch (Exception ex)
            {
                // Any exception during the upload loop is logged and turned into a failed result.
                // The finally block still re-enables the inputs.
                Log.Logger.Error("""ModuleImageUpload_DialogClosing""", ex);

                return this.Result.Fail("""处理失败""");
            }
            finally
            {
                InvokeHelper.Invoke(() =>
                {
                    this.MyJwComboBox.IsEnabled = true;
                    this.MyItemsControl.IsEnabled = true;
                });
            }
        }

        private void ModuleImageUpload_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The empty-state panel is visible only while no image is listed.
            if (this.imageItems.Count == 0)
            {
                this.MyStackPanel.Visibility = Visibility.Visible;
                return;
            }

            this.MyStackPanel.Visibility = Visibility.Collapsed;
        }

        private void JwButton_Select2_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog opens on the desktop with multi-select and four extension filters,
                // and each chosen file goes through AddItem, which rejects unreadable files and
                // duplicates.
                System.Windows.Forms.OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = """图片文件 (*.jpg)|*.jpg|图片文件 (*.png)|*.png|图片文件 (*.jpeg)|*.jpeg|图片文件 (*.bmp)|*.bmp""",
                };
                if (dlgOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (String filePath in dlgOpen.FileNames)
                    {
                        this.AddItem(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("""Button_Select2_Click""", ex);
            }
        }
        #endregion

        #region Events
        private void BntImageDelete_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // The clicked button's Tag carries its ImageUploadItem. Removing the MD5 as well
                // lets the same file be added again later.
                var btn = sender as JwButtonImage;
                if (btn == null)
                {
                    return;
                }
                var item = btn.Tag as ImageUploadItem;
                if (item == null)
                {
                    return;
                }

                this.fileMd5s.Remove(item.Md5);
                this.imageItems.Remove(item);
            }
            catch (Exception ex)
            {
                Log.Logger.Error("""BntImageDelete_Click""", ex);
            }
        }

        private void ModuleImageUpload_DragEnter(Object sender, DragEventArgs e)
        {
            // Files can be dropped only when the drag carries file-drop data, and the cursor then
            // shows a link effect.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            e.Effects = DragDropEffects.Link;
        }

        private void ModuleImageUpload_Drop(Object sender, DragEventArgs e)
        {
            Array a = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (a == null || a.Length == 0)
            {
                return;
            }

            for (int i = 0; i < a.Length; i++)
            {
                String filePath = a.GetValue(i).ToString();
                // A path that does not exist ends the whole drop with return, so files after it in
                // the same drop are not added.
                if (!File.Exists(filePath))
                {
                    return;
                }

                //任务需要处理的文件
                var MFileInfo = GetFileInfo(filePath);

                // The duplicate check here runs before the extension check. AddItem checks again.
                if (MFileInfo == null || this.fileMd5s.ContainsKey(MFileInfo.MD5))
                {
                    continue;
                }

                // The extension is lowercased first, so ".JPG" is accepted like ".jpg".
                String fileExt = MFileInfo.Extension.ToLower();
                //判断上传文件格式是否正确
                if (fileExt.Equals(".jpg") || fileExt.Equals(".png") || fileExt.Equals(".jpeg") || fileExt.Equals(".bmp"))
                {
                    this.AddItem(filePath);
                }
            }
        }
        private void MyJwComboBox_SelectionChanged(Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changing the account selection sets every listed item back to status 0.
            if (this.imageItems == null || this.imageItems.Count == 0)
            {
                return;
            }
            foreach (var item in imageItems)
            {
                item.Status = 0;
            }
        }

        /// <summary>
        /// 添加图片项
        /// </summary>
        /// <param name="file">文件完整路径</param>
        private void AddItem(String file)
        {
            //任务需要处理的文件
            var MFileInfo = GetFileInfo(file);
            // If no file info is returned, the file is skipped silently.
            if (MFileInfo == null)
            {
                return;
            }

            if (this.fileMd5s.ContainsKey(MFileInfo.MD5))
            {
                return;
            }

            ImageUploadItem imageUploadItem = new ImageUploadItem();
            // The bitmap loads before the MD5 is recorded, so a load that throws leaves no hash
            // behind to block a retry.
            BitmapImage bitmapImage1 = ImageHelper.LoadBitmapImage(file, isUploading: true);

            this.fileMd5s[MFileInfo.MD5] = MFileInfo.MD5;


            imageUploadItem.Image = bitmapImage1;
            imageUploadItem.ImageWidth = bitmapImage1.Width;
            // The display width is capped at 600, for example a 1080-wide image shows as 600 and a
            // 480-wide one stays 480.
            if (imageUploadItem.ImageWidth > 600)
            {
                imageUploadItem.ImageWidth = 600;
            }
            imageUploadItem.Md5 = MFileInfo.MD5;
            imageUploadItem.FilePath = file;
            this.imageItems.Add(imageUploadItem);
        }

        /// <summary>
        /// 检查图片是否合乎尺寸大小
        /// </summary>
        /// <param name="aImage">图片对象</param>
        /// <returns>是否通过校验</returns>
        public Boolean CheckImage(BitmapImage aImage)
        {
            // A null image fails the check.
            if (aImage == null)
            {
                return false;
            }

            // Only six exact width by height pairs pass, for example 640 by 360 passes and 640 by
            // 361 fails. BitmapImage Width and Height are WPF device-independent units, which
            // match pixel counts for 96 DPI images.
            if (aImage.Width == 640 && aImage.Height == 300)
            {
                return true;
            }
            if (aImage.Width == 640 && aImage.Height == 360)
            {
                return true;
            }
            if (aImage.Width == 720 && aImage.Height == 1280)
            {
                return true;
            }
            if (aImage.Width == 290 && aImage.Height == 145)
            {
                return true;
            }
            if (aImage.Width == 150 && aImage.Height == 100)
            {
                return true;
            }
            if (aImage.Width == 1080 && aImage.Height == 1920)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 获取结果
        /// </summary>
        public Result<Boolean> Result
        {
            get
            {
                return this.result;
            }
            private set
            {
                this.result = value;
            }
        }

        public override IResult ResultFilter()
        {
            // The account check comes first, so with no account and no image the message asks for
            // an account.
            List<JwComboBoxItem> list = this.MyJwComboBox.GetSelectedItems();
            if (list == null || list.Count == 0)
            {
                return this.Result.Fail("""请选择账号""");
            }

            if (this.imageItems == null || this.imageItems.Count == 0)
            {
                return this.Result.Fail("""请选择图片""");
            }

            return this.Result.Success();
        }
        public Result<Boolean> GetValue()
        {
            // This always reports success with true, whatever the last upload did.
            return this.Result.Success(true);
        }

        public void SetValue(Boolean data)
        {
            // The value is passed to Success on the shared result, and the returned result is
            // discarded.
            this.Result.Success(data);
        }
    }
}
