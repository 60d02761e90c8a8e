/*
 * Lets the user add PNG and JPEG logo images by file dialog or drag and drop, previews them in a
 * list, and uploads them to the account chosen in a combo box when the popup's submit button is
 * pressed. Each added file is keyed by its MD5 in m_dicMd5, so the same content is listed once,
 * and deleting an entry frees that key again. SetLogo builds every LogoUploadItem, whichever way
 * the file arrives. The submit handler locks the inputs, uploads the items one by one and records
 * a status for each, then unlocks them; every control and item change goes through InvokeHelper.
 * ResultFilter reports failure when no account is selected or no logo is listed.
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using static QuaveNor.Ellanix.Cloud;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Login;
using Prilarix.HuiChuan.Client.Controls;
using System.IO;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using MFile = QuaveNor.FileManager;
using MFileInfo = QuaveNor.MFileInfo;
using Logger = Prilarix.HuiChuan.Client.LogManager;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleLogoUpload : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// Logo最大展示宽度
        /// </summary>
        private const double MODUTLE_LOGO_WIDTH = 600d;

        /// <summary>
        /// MD5 Dictionary
        /// </summary>
        private Dictionary<string, string> m_dicMd5 = new Dictionary<string, string>();

        /// <summary>
        /// Items bound to MyItemsControl; its CollectionChanged event toggles the empty-state
        /// panel, and the submit handler walks it in insertion order.
        /// </summary>
        private ObservableCollection<LogoUploadItem> m_Items = new ObservableCollection<LogoUploadItem>();

        public ModuleLogoUpload()
        {
            this.InitializeComponent();

            // Submit is relabelled as the upload button and Cancel is hidden, so the popup offers
            // only one button.
            this.SetButton(ButtonType.Submit, "上       传");
            this.SetButton(ButtonType.Cancel, Visibility.Collapsed);
            this.ClickSubmitAsyn += new UserControlPopup.ButtonClickEventHandler(ModuleLogoUpload_ClickSubmitAsyn);

            // Subscribed before the list becomes the items source, so every add or remove updates
            // MyStackPanel's visibility.
            this.m_Items.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_Items_CollectionChanged);
            this.MyItemsControl.ItemsSource = this.m_Items;

            this.MyJwComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(MyJwComboBox_SelectionChanged);

            // One combo entry per configured account: Key holds the account id as text so
            // SetSelectedByKey can match it, and Tag keeps the AccItem that the submit handler
            // reads back.
            List<JwComboBoxItem> lListItem = new List<JwComboBoxItem>();
            //添加项
            foreach (AccItem item in AppConfig.AccountList)
            {
                JwComboBoxItem jwItem = new JwComboBoxItem()
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                    Tag = item
                };
                lListItem.Add(jwItem);
            }

            this.MyJwComboBox.ItemsSource = lListItem;
            // Preselects the account of the first material in the main control, if there is one;
            // otherwise nothing is selected and ResultFilter reports that no account is chosen.
            if (ControlManager.MainControl.m_Materials != null && ControlManager.MainControl.m_Materials.Count > 0)
            {
                this.MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.m_Materials[0].accId.ToString());
            }

            this.JwButton_Select1.Click += new System.Windows.RoutedEventHandler(JwButton_Select_Click);
            this.JwButton_Select2.Click += new System.Windows.RoutedEventHandler(JwButton_Select_Click);

            // Drops are accepted on both the list and the empty-state panel, because the panel is
            // what shows while the list is empty.
            this.MyItemsControl.Drop += new DragEventHandler(MyItemsControl_Drop);
            this.MyItemsControl.DragEnter += new DragEventHandler(MyItemsControl_DragEnter);

            this.MyStackPanel.Drop += new DragEventHandler(MyItemsControl_Drop);
            this.MyStackPanel.DragEnter += new DragEventHandler(MyItemsControl_DragEnter);
        }

        /// <summary>
        /// 拖入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyItemsControl_DragEnter(object sender, DragEventArgs e)
        {
            // Link is offered only for file drops; any other data gets None, so the cursor shows
            // the drop is refused.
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
        /// 拖动控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyItemsControl_Drop(object sender, DragEventArgs e)
        {
            // FileDrop yields an array of paths; a null or empty array ends the handler with
            // nothing added.
            Array mFiles = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (mFiles == null || mFiles.Length == 0)
            {
                return;
            }

            for (int i = 0; i < mFiles.Length; i++)
            {
                string aFile = mFiles.GetValue(i).ToString();

                if (!File.Exists(aFile))
                {
                    return;
                }

                MFileInfo mFileInfo = MFile.GetFileInfo(aFile);

                if (m_dicMd5.ContainsKey(mFileInfo.MD5))
                {
                    return;
                }

                // The extension is lower-cased, so .PNG or .Jpg also pass; other file types are
                // ignored without a message.
                string aExtension = mFileInfo.Extension.ToLower();

                if (aExtension.Equals(".png") || aExtension.Equals(".jpg") || aExtension.Equals(".jpeg"))
                {
                    // SetLogo reads the file info and checks the MD5 again, and only there is the
                    // item actually added.
                    SetLogo(aFile);
                }
            }
        }

        /// <summary>
        /// 下拉框值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyJwComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changing the account resets every item's Status to 0, which clears the results of an
            // earlier upload from the list.
            if (this.m_Items == null || this.m_Items.Count == 0)
            {
                return;
            }

            foreach (LogoUploadItem item in this.m_Items)
            {
                item.Status = 0;
            }
        }

        /// <summary>
        /// 点击提交事件
        /// </summary>
        /// <param name="aButtonType"></param>
        /// <param name="aWindow"></param>
        /// <returns></returns>
        private IResult ModuleLogoUpload_ClickSubmitAsyn(UserControlPopup.ButtonType aButtonType, UserControlPopup aWindow)
        {
            // Records the click with the tracking service before any upload work starts.
            TrackingManager.ClickAsync(ETrackCode.首页, 1015001L, "素材上传Logo", "上        传");

            // The inputs stay locked for the whole batch and are re-enabled in finally, so the
            // account and the list cannot change while the loop runs.
            InvokeHelper.Invoke(new Action(() =>
            {
                //锁定操作
                this.MyJwComboBox.IsEnabled = false;
                this.JwButton_Select1.IsEnabled = false;
                this.MyItemsControl.IsEnabled = false;
            }), this, true, DispatcherPriority.Normal);

            try
            {
                AccItem aSelItem = null;
                // The combo is read inside the invoke, and the captured aSelItem carries the
                // chosen AccItem out of it.
                InvokeHelper.Invoke(new Action(() =>
                {
                    List<JwComboBoxItem> lList = this.MyJwComboBox.GetSelectedItems();
                    if (lList == null || lList.Count == 0)
                    {
                        return;
                    }

                    aSelItem = lList[0].Tag as AccItem;
                }), this, true, DispatcherPriority.Normal);

                bool bolRet = false;
                // Each item goes to Status 1 before its upload, then to -1 with the returned
                // message on failure or to 2 on success; a failed item moves on to the next one
                // rather than stopping the batch.
                foreach (LogoUploadItem item in this.m_Items)
                {
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        item.Status = 1;
                        item.Message = string.Empty;
                    }), null, true, DispatcherPriority.Normal);

                    Return<MFileInfo> _Result = SDK.Feed.Lanmenia.Material.UploadLogo(aSelItem.Aid, item.FilePath);
                    // Any EStatus other than none counts as a failed upload.
                    if (_Result.Status != EStatus.none)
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
                    // bolRet turns true once at least one upload succeeds; for example, three
                    // items where two fail still give true.
                    bolRet = true;
                }

                // The logo list in LogoControl is refreshed only when something was uploaded.
                if (bolRet)
                {
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        ControlManager.LogoControl.RefreshData();
                    }), this, true, DispatcherPriority.Normal);
                }
                // Success carries whether anything was uploaded, so a batch in which every upload
                // failed returns Success(false) rather than Fail.
                return Result.Success(bolRet);

            }
            catch (Exception ex)
            {
                // An exception ends the whole batch: the item in progress stays at Status 1 and
                // later items keep their earlier Status.
                Logger.Error("素材上传Logo异常", ex);
                return Result.Fail("素材上传Logo异常");
            }
            finally
            {
                InvokeHelper.Invoke(new Action(() =>
                {
                    //恢复操作
                    this.MyJwComboBox.IsEnabled = true;
                    this.JwButton_Select1.IsEnabled = true;
                    this.MyItemsControl.IsEnabled = true;
                }), this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 显示隐藏控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // MyStackPanel is visible only while the list is empty and collapses as soon as one
            // logo is added.
            if (this.m_Items.Count == 0)
            {
                this.MyStackPanel.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.MyStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 选择按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Select_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // The Windows Forms dialog is disposed by the using block once the selection is
                // handled.
                using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    openFileDialog.Multiselect = true;
                    // The filter lists .png and .jpg files, and multiple selection lets one pass
                    // add several logos.
                    openFileDialog.Filter = "Logo图扩展名(*.png,*.jpg)|*.png;*.jpg";

                    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        foreach (string aFilePath in openFileDialog.FileNames)
                        {
                            // Each chosen path goes through SetLogo, where content that is already
                            // listed is dropped.
                            SetLogo(aFilePath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or from loading an image are logged and swallowed, and
                // items added before the error stay in the list.
                Logger.Error("Logo选择按钮点击异常", ex);
            }
        }

        /// <summary>
        /// 删除点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The delete button carries its LogoUploadItem in Tag; a sender or Tag of another
                // type is ignored.
                JwButtonImage aBtn = sender as JwButtonImage;
                if (aBtn == null)
                {
                    return;
                }

                LogoUploadItem aItem = aBtn.Tag as LogoUploadItem;
                if (aItem == null)
                {
                    return;
                }

                // The MD5 key is removed together with the item, so the same file can be added
                // again later.
                this.m_dicMd5.Remove(aItem.Md5);
                this.m_Items.Remove(aItem);

            }
            catch (Exception ex)
            {
                Logger.Error("删除点击事件异常", ex);
            }
        }

        /// <summary>
        /// 设置Logo信息
        /// </summary>
        /// <param name="aFile"></param>
        private void SetLogo(string aFile)
        {
            // A null file info ends the method without adding anything.
            MFileInfo aFileInfo = MFile.GetFileInfo(aFile);
            if (aFileInfo == null)
            {
                return;
            }

            // Content already listed under another path or name is skipped, because the key is the
            // MD5 rather than the path.
            if (this.m_dicMd5.ContainsKey(aFileInfo.MD5))
            {
                return;
            }

            LogoUploadItem aItem = new LogoUploadItem();
            var aLogo = GraphicsHelper.LoadBitmapNoLock(aFile, true);

            // The MD5 is registered before the item is added; key and value are the same string,
            // so the dictionary serves only as a set.
            this.m_dicMd5[aFileInfo.MD5] = aFileInfo.MD5;
            aItem.Logo = aLogo;
            // The preview width follows the image width, capped at MODUTLE_LOGO_WIDTH: a 1080-wide
            // image shows at 600 and a 290-wide one at 290.
            aItem.LogoWidth = aLogo.Width;
            if (aItem.LogoWidth > MODUTLE_LOGO_WIDTH)
            {
                aItem.LogoWidth = MODUTLE_LOGO_WIDTH;
            }
            aItem.Md5 = aFileInfo.MD5;
            // FilePath is the path the upload reads later, so the file has to exist at submit
            // time.
            aItem.FilePath = aFile;
            this.m_Items.Add(aItem);
        }

        /// <summary>
        /// 验证logo图片尺寸
        /// </summary>
        /// <param name="aLogo"></param>
        /// <returns></returns>
        public bool CheckLogo(System.Windows.Media.Imaging.BitmapImage aLogo)
        {
            if (aLogo == null)
            {
                return false;
            }
            if (aLogo.Width == 640 && aLogo.Height == 300)
            {
                return true;
            }
            if (aLogo.Width == 640 && aLogo.Height == 360)
            {
                return true;
            }
            if (aLogo.Width == 720 && aLogo.Height == 1280)
            {
                return true;
            }
            if (aLogo.Width == 290 && aLogo.Height == 145)
            {
                return true;
            }

            if (aLogo.Width == 150 && aLogo.Height == 100)
            {
                return true;
            }

            if (aLogo.Width == 1080 && aLogo.Height == 1920)
            {
                return true;
            }
            return false;
        }

        #region IResultFilter<bool>

        /// <summary>
        /// Backing store for Result, created once so that ResultFilter, GetValue and SetValue all
        /// work on the same instance.
        /// </summary>
        private Result<bool> m_ReturnResult = new Result<bool>();
        /// <summary>
        /// 统一返回值
        /// </summary>
        public Result<bool> Result
        {
            get { return m_ReturnResult; }
            private set { m_ReturnResult = value; }
        }

        public override IResult ResultFilter()
        {
            // The checks run in order: a missing account fails first, then an empty list, so when
            // both are missing the message is about the account.
            List<JwComboBoxItem> lList = this.MyJwComboBox.GetSelectedItems();
            if (lList == null || lList.Count == 0)
            {
                return this.Result.Fail("当前没有选中账户");
            }

            if (this.m_Items == null || this.m_Items.Count == 0)
            {
                return this.Result.Fail("当前没有添加要上传的Logo");
            }

            return this.Result.Success();
        }

        /// <summary>
        /// GetValue ignores the upload outcomes and always reports success with true.
        /// </summary>
        public Result<bool> GetValue()
        {
            return this.Result.Success(true);
        }

        public void SetValue(bool data)
        {
            this.Result.Success(data);
        }

        #endregion

    }
}
