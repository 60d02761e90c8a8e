/*
 * Shows a popup where the user picks one or more accounts and queues MP4 videos, from a file
 * dialog or by drag and drop, then uploads every queued video to every picked account on submit.
 * Each file goes through AddItem, which records its MD5 in _allAdd so the same content is queued
 * once, and appends a VideoUploadItem to UploadItems, the collection bound to the items list.
 * Changes to that collection show or hide the empty-state panel. The submit handler disables the
 * inputs, reads the chosen accounts, uploads item by item and account by account while updating
 * each item's Status, refreshes the video list if any upload succeeded, and re-enables the inputs
 * in a finally block.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Interface;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleVideoUpload.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleVideoUpload : UserControlPopup, IResultFilter<bool>
    {

        /// <summary>
        /// Keys are the MD5 values of queued files. Key and value are the same string, so only key
        /// lookups matter. AddItem adds entries and the delete handler removes them, which lets a
        /// deleted file be queued again.
        /// </summary>
        private Dictionary<string, string> _allAdd = new Dictionary<string, string>();

        /// <summary>
        /// Bound as the ItemsSource of MyItemsControl in Init, so adding or removing items updates
        /// the list and fires the handler that toggles MyStackPanel.
        /// </summary>
        private ObservableCollection<VideoUploadItem> UploadItems = new ObservableCollection<VideoUploadItem>();
        /// <summary>
        /// Replaced with a new instance on every AddItem call, so each queued entry is its own
        /// object.
        /// </summary>
        private VideoUploadItem _uploadItem = new VideoUploadItem();


        #region 结果
        private Result<bool> _result = new Result<bool>();
        public Result<bool> Result
        {
            get => _result;
            private set => _result = value;
        }

        /// <summary>
        /// Rejects the popup when no account is selected or nothing is queued, and reports the
        /// first missing input as the failure message.
        /// </summary>
        public override IResult ResultFilter()
        {
            var accountItems = this.MyJwComboBox.GetSelectedItems();
            if (accountItems == null || accountItems.Count == 0)
            {
                return Result.Fail("请选择账户");
            }
            if (UploadItems == null || UploadItems.Count == 0)
            {
                return Result.Fail("请上传文件");
            }
            return Result.Success();
        }

        /// <summary>
        /// Always reports success with true, whatever the upload outcome was.
        /// </summary>
        public Result<bool> GetValue()
        {
            return Result.Success(true);
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
        #endregion

        public ModuleVideoUpload()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // The cancel button is hidden, so the submit button is the only popup button shown.
            SetButton(ButtonType.Submit, "确定");
            SetButton(ButtonType.Cancel, Visibility.Collapsed);
            ClickSubmitAsyn += OnClickSubmitAsyn;
            // The empty-state panel is visible only while the queue is empty, and it also accepts
            // drops, so files can be dropped before anything is listed.
            UploadItems.CollectionChanged += (sender, e) =>
            {
                if (UploadItems.Count == 0)
                {
                    MyStackPanel.Visibility = Visibility.Visible;
                }
                else
                {
                    MyStackPanel.Visibility = Visibility.Collapsed;
                }
            };
            this.MyItemsControl.ItemsSource = UploadItems;

            // Any change of account selection sets every queued item's Status back to 0. Items
            // already uploaded are then treated as pending again for the new accounts.
            this.MyJwComboBox.SelectionChanged += (sender, e) =>
            {
                //选择账户后待上传的全部设置成待上传状态， 
                if (UploadItems == null || UploadItems.Count == 0)
                {
                    return;
                }
                foreach (var item in UploadItems)
                {
                    item.Status = 0;
                }
            };
            // Each combo entry uses the account id as its key and keeps the account object in Tag.
            // The submit handler reads the account back from that Tag.
            var accountTtems = new List<Prilarix.Control.JwComboBoxItem>();
            foreach (var account in AppConfig.AccountList)
            {
                var jwComboBoxItem = new Prilarix.Control.JwComboBoxItem
                {
                    Key = account.Aid.ToString(),
                    Value = account.AName,
                    Tag = account
                };
                accountTtems.Add(jwComboBoxItem);
            }
            this.MyJwComboBox.ItemsSource = accountTtems;
            // Preselects the accounts whose ids match the filters chosen in the main control. The
            // match is by key, so it only works because keys are Aid strings.
            if (ControlManager.MainControl.SelectedFilters != null
                && ControlManager.MainControl.SelectedFilters.Count > 0)
            {
                this.MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.SelectedFilters.Select(c => c.accId.ToString()).ToArray());
            }
            // Both select buttons open the same multi-select file dialog.
            this.JwButton_Select1.Click += JwButton_Select_Click;
            this.JwButton_Select2.Click += JwButton_Select_Click;

            this.MyItemsControl.Drop += xg_ImageSelect_Drop;
            this.MyItemsControl.DragEnter += xg_ImageSelect_Drop_Enter;

            this.MyStackPanel.Drop += xg_ImageSelect_Drop;
            this.MyStackPanel.DragEnter += xg_ImageSelect_Drop_Enter;
        }
        /// <summary>
        /// Offers a link effect only when the drag carries files. Anything else is refused, so Drop
        /// only fires for file drops.
        /// </summary>
        private void xg_ImageSelect_Drop_Enter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            e.Effects = DragDropEffects.Link;
        }

        private void xg_ImageSelect_Drop(object sender, DragEventArgs e)
        {
            // File drop data is an array of path strings, read one by one through GetValue.
            System.Array array = (System.Array)e.Data.GetData(DataFormats.FileDrop);
            if (array == null || array.Length == 0)
            {
                return;
            }
            for (var i = 0; i < array.Length; i++)
            {
                var path = array.GetValue(i).ToString();
                // A missing path ends the whole drop, so files after it in the same drop are not
                // added; one already queued by MD5 is passed over.
                if (!File.Exists(path))
                {
                    return;
                }
                var fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(path);
                if (_allAdd.ContainsKey(fileInfo.MD5))
                {
                    //已上传
                    continue;
                }
                // Only files with an .mp4 extension are queued. ToLower makes the check
                // case-insensitive, so "clip.MP4" is accepted.
                if (fileInfo.Extension.ToLower().Equals(".mp4"))
                {
                    //添加视频
                    AddItem(path);
                }
            }
        }

        /// <summary>
        /// 修改文件名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickButtonImageEditName(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is JwButtonImage btn))
                {
                    return;
                }
                if (!(btn.Tag is VideoUploadItem uploadItem))
                {
                    return;
                }
                // Reuses the name dialog with its URL checkbox hidden and prefills the current
                // name. The name changes only when the dialog returns true.
                var input = new ModuleName();
                input.JwCheckBox_url.Visibility = Visibility.Collapsed;
                input.JwTextBox_Name.Text = uploadItem.Name;
                if (ShellWindow.PopupShowDialog("修改视频名称", input, Window.GetWindow(this)))
                {
                    uploadItem.Name = input.Result.Data;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("修改图片名称", ex);
            }
        }

        /// <summary>
        /// 上传素材
        /// </summary>
        private IResult OnClickSubmitAsyn(ButtonType btnType, UserControlPopup popup)
        {
            //状态设为上传中
            InvokeHelper.Invoke(() =>
            {
                // Locks the account picker, the first select button and the list while uploading,
                // so the queue and the account choice do not change mid-loop.
                MyJwComboBox.IsEnabled = false;
                JwButton_Select1.IsEnabled = false;
                MyItemsControl.IsEnabled = false;
            }, this);
            try
            {
                // The selected accounts are gathered inside InvokeHelper.Invoke, like the other
                // control access in this handler. If none are selected, accs stays empty and the
                // inner loop never uploads.
                AccItem _AccItem = null;
                var accs = new List<AccItem>();
                InvokeHelper.Invoke(() =>
                {
                    var accountItems = MyJwComboBox.GetSelectedItems();
                    if (accountItems == null || accountItems.Count == 0)
                    {
                        return;
                    }
                    foreach (var accountItem in accountItems)
                    {
                        _AccItem = accountItem.Tag as AccItem;
                        accs.Add(_AccItem);
                    }
                }, this);
                // Becomes true once any single upload to any account succeeds, even if others
                // fail.
                bool state = false;
                foreach (var item in UploadItems)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        // Status 1 marks the item as in progress and clears any earlier message
                        // before its uploads start.
                        item.Status = 1;
                        item.Message = string.Empty;
                    });

                    // An item's Status and Message are overwritten after each account, so they
                    // show the result of the last account tried. For example, a success on account
                    // A followed by a failure on account B leaves Status -1 with B's message.
                    foreach (var acc in accs)
                    {
                        var _Result = QuaveNor.Baidu.Feed.Video.UploadVideo(acc.Aid, item.FilePath, item.Name);
                        // The tracking call runs after every upload attempt, whether it failed or
                        // succeeded.
                        TrackingManager.ClickAsync(ETrackCode.BaiduFeedUpload, 1015001, "上传视频", "用户ID(未登录则记0):");
                        if (_Result.Status != EStatus.OK)
                        {
                            InvokeHelper.Invoke(() =>
                            {
                                item.Status = -1;
                                item.Message = _Result.Message;
                            });
                        }
                        else
                        {
                            InvokeHelper.Invoke(() =>
                            {
                                item.Status = 2;
                                item.Message = string.Empty;
                            });
                            state = true;
                        }

                    }

                }

                if (state)
                {
                    // The video list is refreshed only when at least one upload succeeded.
                    InvokeHelper.Invoke(ControlManager.VideoControl.RefreshData, this);
                }

                // The result data is false when no upload succeeded, but the call itself still
                // reports success. Only a thrown exception produces a failure result.
                return this.Result.Success(state);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("上传素材popup", ex);
                return this.Result.Fail("服务器错误");
            }
            finally
            {
                // Runs on success, failure and exception alike, so the inputs disabled at the
                // start are always re-enabled.
                InvokeHelper.Invoke(() =>
                {
                    //状态设为上传
                    MyJwComboBox.IsEnabled = true;
                    JwButton_Select1.IsEnabled = true;
                    MyItemsControl.IsEnabled = true;
                }, this);
            }
        }



        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                // Opens on the desktop and, through the filter, lists only .mp4 files. AddItem
                // itself does not check extensions.
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog.Multiselect = true;
                dialog.Filter = "视频文档|*.mp4";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var npath in dialog.FileNames)
                    {
                        AddItem(npath);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("选择视频", ex);
            }
        }

        /// <summary>
        /// 删除待上传的视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickButtonImageDelete(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButtonImage;
                if (btn == null)
                {
                    return;
                }
                var uploadItem = btn.Tag as VideoUploadItem;
                if (uploadItem == null)
                {
                    return;
                }
                // Removing the MD5 key along with the item lets the same file be queued again
                // later.
                _allAdd.Remove(uploadItem.Md5);
                UploadItems.Remove(uploadItem);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("删除素材", ex);
            }
        }
        /// <summary>
        /// 添加素材
        /// </summary>
        /// <param name="filePath"></param>
        private void AddItem(string filePath)
        {
            // Skips the file when its info cannot be read or its MD5 is already queued. Duplicate
            // content under a different path is caught here.
            var fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(filePath);
            if (fileInfo == null || _allAdd.ContainsKey(fileInfo.MD5))
            {
                return;
            }
            _uploadItem = new VideoUploadItem();
            // The thumbnail is used only for its pixel size and is disposed right after.
            using (var image = MaterialHelper.GetThumbnail(filePath))
            {
                _uploadItem.VideoWidth = image.Width;
                _uploadItem.VideoHeight = image.Height;
            }

            _allAdd[fileInfo.MD5] = fileInfo.MD5;
            //缓存路径
            _uploadItem.Video = System.IO.Path.Combine(QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.Platform_03, QuaveNor.EForderType.My_Image), fileInfo.MD5 + ".jpg");
            // The display name starts as the MD5 until the user renames the item.
            _uploadItem.Name = fileInfo.MD5;
            // Width and height are capped separately, so the aspect ratio is not kept. For
            // example, a 1920×1080 thumbnail becomes 600×600, and 400×900 becomes 400×600.
            if (_uploadItem.VideoWidth > 600.00)
            {
                _uploadItem.VideoWidth = 600.00;
            }
            if (_uploadItem.VideoHeight > 600.00)
            {
                _uploadItem.VideoHeight = 600.00;
            }
            _uploadItem.Md5 = fileInfo.MD5;
            _uploadItem.FilePath = filePath;
            UploadItems.Add(_uploadItem);
        }
    }
}
