/*
 * A popup for queueing local MP4 videos and uploading them to the Kuaishou account picked in the
 * combo box. Files arrive either by drag-and-drop or through a multi-select file dialog, and both
 * paths go through ShowFilePath. ShowFilePath skips files whose MD5 is already listed, rejects low
 * resolutions, saves a JPEG cover and appends a VideoUploadItem to the observable list. That list
 * drives both the item view and the visibility of the drop area. On submit, the items are uploaded
 * one by one with per-item status. Every control access in the submit handler goes through
 * InvokeHelper.Invoke.
 */
using Prilarix.Control;
using Prilarix.Common;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using QuaveNor;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Common;
using System.IO;
using QuaveNor.Ellanix.V4;
using WinForms = System.Windows.Forms;
using QuaveNor.Feed.Kuaishou;
using Prilarix.Data.V3.Ellanix;
using VideoUploadItem = Prilarix.Baidu.Feed.Client.Controls.VideoUploadItem;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;
using Feed = QuaveNor.Feed;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleVideoUpload.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleVideoUpload : UserControlPopup, IResultFilter<bool>
    {
        //保存已添加文件的md5
        Dictionary<string, string> MyDic = new Dictionary<string, string>();
        /// <summary>
        /// Bound as the ItemsSource of MyItemsControl. Entries are added only by ShowFilePath and
        /// removed only by the delete button, and each removal also clears the item's key from
        /// MyDic so the same file can be queued again.
        /// </summary>
        private ObservableCollection<VideoUploadItem> MyObservableCollection = new ObservableCollection<VideoUploadItem>();
        #region | 构造函数 |
        public ModuleVideoUpload()
        {
            InitializeComponent();

            // Labels the submit button and hides cancel, so the submit handler is the popup's only
            // action.
            SetButton(ButtonType.Submit, "UploadVideo");
            SetButton(ButtonType.Cancel, Visibility.Collapsed);
            // The base popup raises ClickSubmitAsyn with the button type and control;
            // ClickSubmitAsync returns the IResult for that click.
            this.ClickSubmitAsyn += ClickSubmitAsync;
            //监听文件集合是否由变化，决定是否显示拖拽区
            MyObservableCollection.CollectionChanged += ChangedCollectionChanged;
            //设置文件列表源
            MyItemsControl.ItemsSource = MyObservableCollection;
            //账号选择框值更改时
            MyJwComboBox.SelectionChanged += MyJwComboBox_SelectionChanged;
            //加载账号列表
            List<JwComboBoxItem> MyJwComboBoxItemList = new List<JwComboBoxItem>();
            // Each combo entry uses the account id as its key and "AName(Aid)" as its display
            // text. The AccItem itself sits in Tag, and ClickSubmitAsync reads the Aid back from
            // that Tag.
            foreach (var AccItem in AppConfig.AccountList)
            {
                JwComboBoxItem MyJwComboBoxItem = new JwComboBoxItem()
                {
                    Key = AccItem.Aid.ToString(),
                    Value = AccItem.AName + "(" + AccItem.Aid + ")",
                    Tag = AccItem
                };
                MyJwComboBoxItemList.Add(MyJwComboBoxItem);
            }
            this.MyJwComboBox.ItemsSource = MyJwComboBoxItemList;
            //选择主界面已选账号中的第一个
            if (ControlManager.MainControl.SelectedAccountList != null && ControlManager.MainControl.SelectedAccountList.Count > 0)
            {
                // Matches by key, so the main window's first selected accId must equal an Aid in
                // AppConfig.AccountList for anything to be preselected.
                this.MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.SelectedAccountList[0].accId.ToString()
                    );
            }
            //按钮事件
            this.JwButton_Select1.Click += SelectFileButton_Click;
            // Both browse buttons share one handler.
            this.JwButton_Select2.Click += SelectFileButton_Click;

            //拖拽文件事件
            this.MyItemsControl.Drop += AddDragFile;
            // Drop handlers sit on both the list and the empty-state panel, because only one of
            // them is visible at a time depending on whether the list is empty.
            this.MyItemsControl.DragEnter += Drop_DropEnterHandler;
            this.MyStackPanel.Drop += AddDragFile;
            this.MyStackPanel.DragEnter += Drop_DropEnterHandler;
        }

        private void Drop_DropEnterHandler(object sender, DragEventArgs e)//DragOver
        {
            // Shows a link cursor only for file-drop data; anything else gets None. AddDragFile
            // still filters each dropped path on its own.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true) == true)
            {
                e.Effects = DragDropEffects.Link; // 给鼠标指针设定一个视觉提示
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }
        private void AddDragFile(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of full paths, and it may mix files and folders.
            Array array = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (array == null || array.Length == 0)
            { return; }
            for (var i = 0; i < array.Length; i++)
            {
                string Path = array.GetValue(i).ToString();
                //如果是文件夹，则不处理
                if (!File.Exists(Path))
                {
                    continue;
                }
                // Folders fail the File.Exists check above, so only real files reach this MD5
                // lookup. Files already in MyDic are skipped before the extension test.
                var FileInfo = FileManager.GetFileInfo(Path);

                //如果MD5相同的不处理
                if (FileInfo == null || MyDic.ContainsKey(FileInfo.MD5))
                {
                    continue;
                }
                //只处理mp4文件
                if (FileInfo.Extension.ToLower().Equals(".mp4"))
                {
                    // The ".mp4" test runs after ToLower, so "A.MP4" is accepted too.
                    ShowFilePath(Path);
                }
            }
        }
        /// <summary>
        /// 账号选择框改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyJwComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the account resets every queued item's status to 0, so results from a
            // previous upload no longer show against the new account.
            if (MyObservableCollection == null || MyObservableCollection.Count == 0)
            {
                return;
            }
            foreach (var item in MyObservableCollection)
            {
                item.Status = 0;
            }
        }
        #endregion

        #region | 提交 |
        /// <summary>
        /// Disables the inputs, reads the selected account, then uploads each item in list order. A
        /// failure marks that item and moves on to the next one instead of stopping. The method
        /// returns Success(true) if at least one upload succeeded and Success(false) if none did.
        /// </summary>
        private IResult ClickSubmitAsync(ButtonType type, UserControlPopup control)
        {
            //禁用控件
            InvokeHelper.Invoke(this, () =>
            {
                MyJwComboBox.IsEnabled = false;
                this.JwButton_Select1.IsEnabled = false;
                this.MyItemsControl.IsEnabled = false;
            });
            try
            {
                //在界面线程中获取值
                AccItem _AccItem = null;
                // Reads the selection through InvokeHelper, matching every other control access in
                // this handler. _AccItem stays null when nothing is selected.
                InvokeHelper.Invoke(this, () =>
                {
                    List<JwComboBoxItem> MyJwComboBoxItemList = MyJwComboBox.GetSelectedItems();
                    if (MyJwComboBoxItemList == null || MyJwComboBoxItemList.Count == 0)
                    {
                        return;
                    }
                    _AccItem = MyJwComboBoxItemList[0].Tag as AccItem;
                });

                bool IsCommited = false;
                //循环上传文件列表
                foreach (VideoUploadItem item in MyObservableCollection)
                {
                    // Status 1 is set just before the upload call. Status -1 with the service
                    // message marks a failed item, and status 2 marks a successful one.
                    InvokeHelper.Invoke(this, () =>
                    {
                        item.Status = 1;
                        item.Message = string.Empty;
                    });
                    // The orientation comes from the cover size stored by ShowFilePath. For
                    // example, 1080x1920 has height greater than width, so it uploads as Vertical.
                    // Both 1920x1080 and a square 1080x1080 upload as Normal.
                    var _Result = Feed.Kuaishou.Video.UploadVideo(_AccItem.Aid.ToLong(), item.VideoHeight > item.VideoWidth ? EUploadVideoType.Vertical : EUploadVideoType.Normal, item.FilePath);
                    if (_Result.Status != EStatus.Success)
                    {
                        InvokeHelper.Invoke(this, () =>
                        {
                            item.Status = -1;
                            item.Message = _Result.Message;
                        });
                        continue;
                    }
                    InvokeHelper.Invoke(this, () =>
                    {
                        item.Status = 2;
                        item.Message = string.Empty;
                    });
                    //只要有一个上传成功，就返回成功
                    IsCommited = true;
                }
                //刷新
                if (IsCommited)
                {
                    InvokeHelper.Invoke(this, () =>
                    {
                        // The video list elsewhere is reloaded only when something was actually
                        // uploaded.
                        ControlManager.VideoControl.RefreshData();
                    });
                }
                return Result.Success(IsCommited);
            }
            catch (Exception ex)
            {
                LogHelper.Error(nameof(ClickSubmitAsync), ex);
                // Any exception ends the loop early. Items after the failing one keep their
                // previous status, and the error is logged.
                return Result.Fail("程序错误");
            }finally {
                //启用控件
                InvokeHelper.Invoke(this, () =>
                {
                    // Runs on success, failure and exception alike, so the combo box, the first
                    // browse button and the list are always re-enabled.
                    MyJwComboBox.IsEnabled = true;
                    this.JwButton_Select1.IsEnabled = true;
                    this.MyItemsControl.IsEnabled = true;
                });
            }
        }
        #endregion

        #region | 列表变化触发控件 |
        private void ChangedCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The drop/browse panel is shown only while the list is empty and collapses as soon as
            // one item is added.
            if (MyObservableCollection.Count == 0)
            {
                this.MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }
		#endregion

		#region | 浏览按钮 |
		private void SelectFileButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the dialog in the last directory used, falling back to the Desktop when
                // the stored path no longer exists.
                var FilePath = DataManager.Methods.GetOpenPathEvent();
                WinForms.OpenFileDialog FileDialog = new WinForms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(FilePath) ? FilePath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "视频文件|*.mp4"
                };
                if (FileDialog.ShowDialog() == WinForms.DialogResult.OK)
                {
                    //记录打开的路径
                    if (FileDialog.FileNames.Length > 0)
                    {
                        // Only the first selected file's folder is remembered; all files picked in
                        // one dialog share a folder anyway.
                        DataManager.Methods.SetOpenPathEvent(System.IO.Path.GetDirectoryName(FileDialog.FileNames[0]));
                    }
                    foreach (var _FilePath in FileDialog.FileNames)
                    {
                        // This path relies on the dialog's "*.mp4" filter and does no extension
                        // check of its own.
                        ShowFilePath(_FilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(nameof(SelectFileButton_Click), ex);
            }
        }
        #endregion

        #region | 删除表中的项 |
        private void MyPictureDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage _JwButtonImage = sender as JwButtonImage;
                if (_JwButtonImage == null)
                {
                    return;
                }
                // The delete button carries its VideoUploadItem in Tag.
                var Model = _JwButtonImage.Tag as VideoUploadItem;
                if (Model == null)
                {
                    return;
                }
                this.MyDic.Remove(Model.Md5);
                this.MyObservableCollection.Remove(Model);
            }
            catch (Exception ex)
            {
                LogHelper.Error(nameof(MyPictureDeleteButton_Click), ex);
            }
        }
        #endregion

        #region | 显示文件路径 |
        /// <summary>
        /// 显示文件
        /// </summary>
        private void ShowFilePath(string _FilePath)
        {
            // Repeats the MD5 duplicate check, so both the drop and the browse paths are protected
            // against adding the same file twice.
            var FileInfo = FileManager.GetFileInfo(_FilePath);
            if (FileInfo == null || this.MyDic.ContainsKey(FileInfo.MD5))
            {
                return;
            }
            VideoUploadItem m = new VideoUploadItem();
            //获取视频的封面
            var MyBitmap = MaterialHelper.GetThumbnail(_FilePath);
            // Portrait needs at least 720 wide and 1280 high, and landscape needs at least 1280
            // wide and 720 high. For example, 540x960 is rejected, while 720x1280 and 1920x1080
            // pass. When width equals height, neither branch applies, so any square size is
            // accepted.
            if ((MyBitmap.Width < MyBitmap.Height && (MyBitmap.Width < 720 || MyBitmap.Height < 1280)) ||
                    (MyBitmap.Width > MyBitmap.Height && (MyBitmap.Width < 1280 || MyBitmap.Height < 720)))
            {
                JwMessageBox.Show("分辨率最低支持 720 x 1280");
                return;
            }
            // The cover is saved as "<md5>.jpg" under the Kuaishou video material folder, so the
            // same content always maps to the same file name.
            var ImageFullName = System.IO.Path.Combine(Config.GetUserMaterialPath(EPlatform.Kuaishou, EForderType.Video), FileInfo.MD5 + ".jpg");
            MaterialHelper.SaveBitmap(MyBitmap, ImageFullName, ImageFormat.Jpeg);
            // The MD5 is recorded only after the resolution check passes, so a rejected file is
            // not remembered and can be tried again.
            this.MyDic[FileInfo.MD5] = FileInfo.MD5;
            m.Video = ImageFullName;
            m.VideoWidth = MyBitmap.Width;
            m.VideoHeight = MyBitmap.Height;
            m.Md5 = FileInfo.MD5;
            m.FilePath = _FilePath;
            this.MyObservableCollection.Add(m);
        }
		#endregion

		#region | VerifyResult 验证并返回结果 |

		private Result<bool> MyResult = new Result<bool>();

        public Result<bool> Result
        {
            get
            {
                return MyResult;
            }
            private set
            {
                MyResult = value;
            }
        }

        /// <summary>
        /// Fails if no account is selected or the list is empty, each case with its own message;
        /// otherwise it returns success.
        /// </summary>
        public override IResult ResultFilter()
        {
            List<JwComboBoxItem> MyJwComboBoxItemList = this.MyJwComboBox.GetSelectedItems();
            if (MyJwComboBoxItemList == null || MyJwComboBoxItemList.Count == 0)
            {
                return Result.Fail("请先选择供应商");
            }
            if (MyObservableCollection == null || MyObservableCollection.Count == 0)
            {
                return Result.Fail("请先选择视频");
            }
            return Result.Success();
        }

        public Result<bool> GetValue()
        {
            // Always returns Success(true), whatever the list or the upload outcome.
            return Result.Success(true);
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
        #endregion
    }
}
