/*
 * Builds a popup that gathers MP4 files, dropped in or picked in a file dialog, into a list with a
 * PNG thumbnail per file, then uploads them one by one to the account chosen in a combo box when
 * the submit button is pressed. FileDict and VideoUploadItems are kept in step: Load adds to both
 * and a row's remove button takes from both, so the same content can't be listed twice. Each row's
 * Status becomes 1 while uploading, then 2 on success or -1 with the returned message on failure,
 * and changing the account sets it back to 0. A successful upload also refreshes the video list
 * control.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
// The names this screen meets twice among its usings, and its log: the QuaveNor config and file readers, the
// common platform, the TouTiao log.
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;
using FileManager = QuaveNor.FileManager;
using MyLogManager = Prilarix.TouTiao.Log;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// One row of the upload list. Video, the sizes, Message and Status raise PropertyChanged so a
    /// bound row redraws. Md5 and FilePath don't, because Load sets them before the item is added.
    /// </summary>
    public class VideoUploadItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there is a subscriber. The name passed must match the
        /// property name for a binding to react.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// Holds the path of the PNG thumbnail that Load saved, not the video itself; FilePath
        /// holds the video's path.
        /// </summary>
        private string _Video;
        public string Video
        {
            get { return _Video; }
            set
            {
                _Video = value;
                NotifyPropertyChanged("Video");
            }
        }

        private double _VideoWidth;
        public double VideoWidth
        {
            get { return _VideoWidth; }
            set
            {
                _VideoWidth = value;
                NotifyPropertyChanged("VideoWidth");
            }
        }

        private double _VideoHeight;
        public double VideoHeight
        {
            get { return _VideoHeight; }
            set
            {
                _VideoHeight = value;
                NotifyPropertyChanged("VideoHeight");
            }
        }

        private string _Md5;
        public string Md5
        {
            get { return _Md5; }
            set
            {
                _Md5 = value;
            }
        }


        private string _FilePath;
        public string FilePath
        {
            get { return _FilePath; }
            set
            {
                _FilePath = value;
            }
        }
        private string _Message;
        public string Message
        {
            get { return _Message; }
            set
            {
                _Message = value;
                NotifyPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Takes 0 at first and after an account change, 1 while uploading, 2 when uploaded and -1
        /// when the upload failed, as set in OnButtonSubmitClickAsyn.
        /// </summary>
        private int _Status;
        public int Status
        {
            get { return _Status; }
            set
            {
                _Status = value;
                NotifyPropertyChanged("Status");
            }
        }
    }

    /// <summary>
    /// ModuleVideoUpload.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleVideoUpload : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// Maps the MD5 of each listed file to itself and serves only as a set. A second file with
        /// the same content is rejected even if it has another path.
        /// </summary>
        private Dictionary<string, string> FileDict = new Dictionary<string, string>();
        /// <summary>
        /// Bound as MyItemsControl's ItemsSource. Its CollectionChanged event toggles the panel
        /// shown for an empty list.
        /// </summary>
        private ObservableCollection<VideoUploadItem> VideoUploadItems = new ObservableCollection<VideoUploadItem>();
        public ModuleVideoUpload()
        {
            InitializeComponent();
            // Run comes after InitializeComponent because it wires the named XAML elements.
            Run();
        }
        private void Run()
        {
            this.SetButton(ButtonType.Submit, "上传视频");
            this.SetButton(ButtonType.Cancel, Visibility.Collapsed, "");
            this.ClickSubmitAsyn += OnButtonSubmitClickAsyn;
            VideoUploadItems.CollectionChanged += VideoUploadItems_CollectionChanged;
            MyItemsControl.ItemsSource = VideoUploadItems;
            MyJwComboBox.SelectionChanged += MyJwComboBox_SelectionChanged;
            List<JwComboBoxItem> _JwComboBoxItems = new List<JwComboBoxItem>();
            // Adds one entry per configured account. The key is the Aid text, so the preselection
            // below can match by key, and Tag keeps the AccItem for the upload.
            foreach (AccItem m in AppConfig.AccountList)
            {
                JwComboBoxItem jw = new JwComboBoxItem()
                {
                    Key = m.Aid.ToString(),
                    Value = m.AName,
                    Tag = m,
                };
                _JwComboBoxItems.Add(jw);
            }
            MyJwComboBox.ItemsSource = _JwComboBoxItems;
            // Preselects the account of the first client info, if there is one. Otherwise nothing
            // is selected and ResultFilter refuses the submit.
            if (ControlManager.MainControl.ClientInfos != null && ControlManager.MainControl.ClientInfos.Count > 0)
            {
                MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.ClientInfos[0].accId.ToString());
            }
            JwButton_Select1.Click += new System.Windows.RoutedEventHandler(JwButton_Select_Click);
            JwButton_Select2.Click += new System.Windows.RoutedEventHandler(JwButton_Select_Click);
            MyItemsControl.Drop += MyItemsControl_Drop;
            MyItemsControl.DragEnter += MyItemsControl_DragEnter;
            // MyStackPanel takes drops as well, since it shows in place of the list while the list
            // is empty.
            MyStackPanel.Drop += MyItemsControl_Drop;
            MyStackPanel.DragEnter += MyItemsControl_DragEnter;
        }

        /// <summary>
        /// Offers a link effect only for file drops, so any other dragged data gets the no-drop
        /// cursor.
        /// </summary>
        private void MyItemsControl_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Link;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Only .mp4 files reach Load, with the extension compared after lower-casing. A file whose
        /// MD5 is already listed is skipped.
        /// </summary>
        private void MyItemsControl_Drop(object sender, DragEventArgs e)
        {
            Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (files == null)
                return;
            int fileCount = files.Length;
            if (fileCount == 0)
                return;
            foreach (var m in files)
            {
                string fs = m.ToString();
                // A path that is not an existing file, such as a folder, leaves the handler at
                // once, so entries after it in the same drop are not looked at.
                if (!System.IO.File.Exists(fs))
                    return;
                var mFileInfo = FileManager.GetFileInfo(fs);
                if (FileDict.ContainsKey(mFileInfo.MD5))
                {
                    continue;
                }
                if (mFileInfo.Extension.ToLower().Equals(".mp4"))
                {
                    Load(fs);
                }
            }
        }

        /// <summary>
        /// Returns before any work on null file info or a known MD5. Otherwise it makes a
        /// thumbnail, saves it as the MD5 plus .png in the user's Toutiao Catch material folder,
        /// records the MD5 and appends the item. Because the file is named by MD5, the same content
        /// always maps to the same thumbnail file.
        /// </summary>
        private void Load(string aVideoFile)
        {
            var mFileInfo = FileManager.GetFileInfo(aVideoFile);
            if (mFileInfo == null || FileDict.ContainsKey(mFileInfo.MD5))
            {
                return;
            }
            VideoUploadItem item = new VideoUploadItem();
            Bitmap bmp = MaterialHelper.GetThumbnail(aVideoFile);
            string video_name = Path.Combine(Config.GetUserMaterialPath(EPlatform.Toutiao, EForderType.Catch), mFileInfo.MD5 + ".png");
            MaterialHelper.SaveBitmap(bmp, video_name, System.Drawing.Imaging.ImageFormat.Png);
            // The MD5 is recorded only after the thumbnail is saved, so an exception in the
            // thumbnail steps leaves no entry in FileDict.
            FileDict[mFileInfo.MD5] = mFileInfo.MD5;
            item.Video = video_name;
            // The row takes the thumbnail bitmap's own pixel size.
            item.VideoWidth = bmp.Width;
            item.VideoHeight = bmp.Height;
            item.Md5 = mFileInfo.MD5;
            item.FilePath = aVideoFile;
            VideoUploadItems.Add(item);
        }

        /// <summary>
        /// Opens a multi-select MP4 dialog in the folder given by GetOpenPathEvent(0), or on the
        /// desktop when that folder doesn't exist. Each chosen file goes through Load, which skips
        /// duplicates. Errors are logged and not shown.
        /// </summary>
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fs = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetOpenPathEvent(0);
                var fileDialog = new System.Windows.Forms.OpenFileDialog();
                fileDialog.InitialDirectory = Directory.Exists(fs) ? fs : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                fileDialog.Multiselect = true;//该值确定是否可以选择多个文件
                fileDialog.Filter = "MP4视频文件(*.mp4)|*.mp4";
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string[] aVdoSelect = fileDialog.FileNames; //选中的多个文件
                    foreach (string m in aVdoSelect)
                    {
                        Load(m);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLogManager.Logger.Error("选择视频出错", ex);
            }
        }
        /// <summary>
        /// Remove button on a row, whose item comes from the button's Tag. Taking the MD5 out of
        /// FileDict too lets the same file be added again later.
        /// </summary>
        private void JwButtonImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage btn = sender as JwButtonImage;
                if (btn == null)
                {
                    return;
                }
                VideoUploadItem _VideoUploadItem = btn.Tag as VideoUploadItem;
                if (_VideoUploadItem == null)
                {
                    return;
                }
                FileDict.Remove(_VideoUploadItem.Md5);
                VideoUploadItems.Remove(_VideoUploadItem);
            }
            catch (Exception ex)
            {
                MyLogManager.Logger.Error("移除视频出错", ex);
            }
        }
        /// <summary>
        /// Sets every row back to Status 0 so the results shown for the old account are cleared.
        /// Message is left as it was.
        /// </summary>
        private void MyJwComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (VideoUploadItems == null || VideoUploadItems.Count == 0)
            {
                return;
            }
            foreach (VideoUploadItem m in VideoUploadItems)
            {
                m.Status = 0;
            }
        }

        /// <summary>
        /// Runs on every add or remove and shows MyStackPanel only while the list is empty.
        /// </summary>
        private void VideoUploadItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (VideoUploadItems.Count == 0)
            {
                MyStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                MyStackPanel.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Disables the inputs first, uploads each listed file in order and re-enables the inputs
        /// in finally, whatever the outcome. Combo box reads and row updates are wrapped in
        /// InvokeHelper.Invoke, while UploadVideo is called directly between those calls.
        /// </summary>
        private IResult OnButtonSubmitClickAsyn(UserControlPopup.ButtonType buttonType, UserControlPopup aThis)
        {
            InvokeHelper.Invoke(new Action(() =>
            {
                this.MyJwComboBox.IsEnabled = false;
                this.JwButton_Select1.IsEnabled = false;
                this.MyItemsControl.IsEnabled = false;
            }), this, true, DispatcherPriority.Normal);
            try
            {
                // Set inside the invoked action, from the Tag of the first selected combo entry.
                AccItem _AccItem = null;
                InvokeHelper.Invoke(new Action(() =>
                {
                    var iterms = this.MyJwComboBox.GetSelectedItems();
                    if (iterms != null && iterms.Count != 0)
                    {
                        _AccItem = iterms[0].Tag as AccItem;
                    }
                }), this, true, DispatcherPriority.Normal);

                bool ishave = false;
                // Each file is tried even after an earlier one failed. A failing row gets Status
                // -1 and the returned Message; a successful one gets Status 2.
                foreach (var item in VideoUploadItems)
                {
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        item.Status = 1;
                        item.Message = string.Empty;
                    }), null, true, DispatcherPriority.Normal);
                    var _Result = QuaveNor.Toutiao.Material.UploadVideo(MyConvert.ToLong(_AccItem.Aid), item.FilePath);
                    if (_Result.Status != EStatus.SUCCEED)
                    {
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            item.Status = -1;
                            item.Message = _Result.Message;
                        }), null, true, DispatcherPriority.Normal);
                        continue;
                    }
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        item.Status = 2;
                        item.Message = string.Empty;
                    }), null, true, DispatcherPriority.Normal);
                    ishave = true;
                }
                // Refreshes the video list control only when at least one upload succeeded.
                if (ishave)
                {
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        ControlManager.VideoControl.RefreshData();
                    }), this, true, DispatcherPriority.Normal);
                }
                // For example, three files with one failure give Success(true), and three failures
                // give Success(false).
                return Result.Success(ishave);
            }
            catch (Exception ex)
            {
                MyLogManager.Logger.Error("上传视频出错", ex);
                return Result.Fail("上传视频出错");
            }
            finally
            {
                InvokeHelper.Invoke(new Action(() =>
                {
                    this.MyJwComboBox.IsEnabled = true;
                    this.JwButton_Select1.IsEnabled = true;
                    this.MyItemsControl.IsEnabled = true;
                }), this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// A single shared result object: the submit handler, ResultFilter, GetValue and SetValue
        /// all call Success or Fail on it.
        /// </summary>
        public Models.Result<bool> Result { get; private set; } = new Models.Result<bool>();

        /// <summary>
        /// Fails with a message when no account is selected or the list is empty, and succeeds
        /// otherwise.
        /// </summary>
        public override IResult ResultFilter()
        {
            var iterms = this.MyJwComboBox.GetSelectedItems();
            if (iterms == null || iterms.Count == 0)
            {
                return Result.Fail("请选择要操作的账户");
            }
            if (this.VideoUploadItems == null || this.VideoUploadItems.Count == 0)
            {
                return Result.Fail("请选择要上传的视频");
            }
            return Result.Success();
        }

        /// <summary>
        /// Returns Success(true) whatever the uploads did.
        /// </summary>
        public Models.Result<bool> GetValue()
        {
            return Result.Success(true);
        }
        /// <summary>
        /// Passes the value to Result.Success and discards what that returns.
        /// </summary>
        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
