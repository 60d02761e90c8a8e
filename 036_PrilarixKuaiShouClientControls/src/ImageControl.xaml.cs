/*
 * A WPF control that lists the images of each account picked in the left tree, lets the user
 * upload images to an account or to a library through popups, and exports the image list of chosen
 * accounts while the download button shows progress. The grid pulls its rows through
 * JwDataGrid_Image_LoadDataSource, which reads SelectTreeItems and asks Image.ImageList for each
 * account; RefreshData only asks the grid to run that loader again. Tasks added to
 * AppConfig.DownMaterialImagePool whose key starts with ProgressKey also trigger a reload when
 * they complete. The constructor wires all of this, so the control works only after it has run.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Client.Controls.Material.Image.Models;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// The Kuaishou image of 008 (as Image.ImageList answers it); EResult is the popup's ResultState.
using ImageFileInfo = QuaveNor.Kuaishou.Model.ImageFileInfo;
using EResult = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ImageControl.xaml 的交互逻辑
    /// </summary>
    public partial class ImageControl : MainControlContent
    {
        /// <summary>
        /// Built once for the Android platform with the Login, Publish, Set and Action flags
        /// combined; pool_ItemStatusChange compares pool task keys against it as a prefix.
        /// </summary>
        private static string ProgressKey = SDKTools.GetProgressKey(EPlatform.Android, EProgressKeyFlag.Login | EProgressKeyFlag.Publish | EProgressKeyFlag.Set | EProgressKeyFlag.Action, 0L);
        public ImageControl()
        {
            // Each new ImageControl replaces the instance held in ControlManager.ImageControl.
            ControlManager.ImageControl = this;
            // Starts as an empty list, so a grid load before any tree selection yields an empty
            // array rather than null.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            this.InitializeComponent();
            // Every task added to the download pool is passed to pool_ItemStatusChange, which
            // picks the ones that concern this control.
            AppConfig.DownMaterialImagePool.AddCallbackEvent += pool_ItemStatusChange;
            this.JwDataGrid_Image.SearchUnique = "ImageControl" + 302.ToString();
            // The grid calls this loader on every reload, including the ones started by
            // RefreshData.
            this.JwDataGrid_Image.LoadDataSource = this.JwDataGrid_Image_LoadDataSource;
            this.JwButton_Add_Acc.Click += this.JwButton_Add_Acc_Click;
            this.JwButton_Add_Lib.Click += this.JwButton_Add_Lib_Click;
            this.JwButton_Delete.Click += this.JwButton_Delete_Click;
            this.JwButton_Download.Click += this.JwButton_Download_Click;
            this.JwDataGrid_Image.TrackingFilterEvent += this.JwDataGrid_Image_TrackingFilterEvent;
            this.JwDataGrid_Image.TrackingSortChangedEvent += this.JwDataGrid_Image_TrackingSortChangedEvent;
            this.JwDataGrid_Image.TrackingTextSearchEvent += this.JwDataGrid_Image_TrackingTextSearchEvent;
        }

        /// <summary>
        /// The ids of the accounts picked in the tree are passed as strings to the account picker
        /// popup; only a Success result with at least one account starts a download.
        /// </summary>
        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            List<string> accIds = new List<string>();
            foreach(var item in this.SelectTreeItems)
            {
                accIds.Add(item.accId.ToString());
            }
            ModuleSelectAccount select = new ModuleSelectAccount();
            select.SetAccList(accIds);
            select.SetTitle("Excel下载");
            select.SetDesc("先选择账号，再导出该账号下素材列表。");
            // The popup is modal, so Result is read only after the user has closed it.
            ShellWindow.PopupShowDialog("Excel下载", select, Window.GetWindow(this));
            if (select.Result.State == EResult.Success)
            {
                if (select.Result.Data != null && select.Result.Data != null && select.Result.Data.Count > 0)
                {
                    List<long> aAccIds = new List<long>();
                    foreach(AccItem item in select.Result.Data)
                    {
                        // The picker returns string Aid values, while the download takes long ids.
                        aAccIds.Add(MyConvert.ToLong(item.Aid, 0));
                    }
                    this.DownloadMaterial(aAccIds);
                }
            }
        }

        private void JwButton_Add_Lib_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The library upload popup is shown without a grid refresh afterwards, unlike the
                // account upload.
                UploadImageToLibrary window = new UploadImageToLibrary();
                ShellWindow.PopupShowDialog("封面排期", window, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("删除文件失败", ex);
                return;
            }
        }

        private void JwButton_Add_Acc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UploadImageToAcc window = new UploadImageToAcc();
                // The grid reloads only when the popup returns true and the window reports that at
                // least one upload succeeded.
                if (ShellWindow.PopupShowDialog("封面排期", window, Window.GetWindow(this)) && window.HasSuccess)
                {
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("删除文件失败", ex);
                return;
            }
        }

        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// 下载素材
        /// </summary>
        private void DownloadMaterial(List<long> aAccIds)
        {
            try
            {
                // The button stays in its loading state until CompletedCallback restores it.
                this.JwButton_Download.IsLoading = true;
                this.JwButton_Download.Content = "下载中.";
                // The group starts with no child tasks; DownloadImage receives it together with
                // the account ids, and the callbacks are attached before RunAsync so no notice is
                // raised before a handler exists.
                ProgressGroup progress = new ProgressGroup("导出Excel", new IProgress[0]);
                progress.ProgressCallback += this.OnProgressCallback;
                progress.CompleteCallback += this.CompletedCallback;
                QuaveNor.Kuaishou.Download.DownloadImage(aAccIds.ToArray(), progress);
                progress.RunAsync();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("批量下载数字人列表信息失败！", ex);
            }
        }

        /// <summary>
        /// 下载完
        /// </summary>
        private void CompletedCallback(ProgressNotice e)
        {
            try
            {
                // The two pauses add up to about two seconds on the thread that raises the
                // callback; the button text and loading state are changed through InvokeHelper
                // rather than directly.
                System.Threading.Thread.Sleep(1500);
                InvokeHelper.Invoke(this, () =>
                {
                    this.JwButton_Download.Content = "下载中.";
                }, string.Empty, 0);
                System.Threading.Thread.Sleep(500);
                InvokeHelper.Invoke(this, () =>
                {
                    this.JwButton_Download.Content = "导出Excel";
                    this.JwButton_Download.IsLoading = false;
                }, string.Empty, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("下载完成回调处理异常！", ex);
            }
        }

        private void OnProgressCallback(ProgressNotice progress)
        {
            try
            {
                InvokeHelper.Invoke(this, () =>
                {
                    // A notice with ProgressValue 40, for example, shows the text "下载中: 40" on the
                    // button.
                    this.JwButton_Download.Content = string.Format("下载中: {0}", progress.ProgressValue);
                }, string.Empty, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("OnProgressCallback", ex);
            }
        }

        /// <summary>
        /// A null argument is ignored; a task whose key starts with ProgressKey gets
        /// pool_ItemComplete attached, so its completion reloads the grid and other tasks are left
        /// alone.
        /// </summary>
        private void pool_ItemStatusChange(IProgress progress = null)
        {
            try
            {
                if (progress != null)
                {
                    if (progress.Key.StartsWith(ProgressKey))
                    {
                        progress.CompleteCallback += this.pool_ItemComplete;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("pool_ItemStatusChange", ex);
            }
        }

        private void pool_ItemComplete(ProgressNotice progress)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Builds one row per image of each selected account; an account is skipped when ImageList
        /// returns null, a non-success status or no images. A null SelectTreeItems gives null
        /// instead of an array.
        /// </summary>
        private MImageGridItem[] JwDataGrid_Image_LoadDataSource()
        {
            if (this.SelectTreeItems == null)
            {
                return null;
            }
            List<MImageGridItem> jsonObjects = new List<MImageGridItem>();
            foreach (var _TreeItem in this.SelectTreeItems)
            {
                // Called once per selected account in sequence, so the load takes longer as more
                // accounts are selected.
                ReturnArray<ImageFileInfo> feedList = QuaveNor.Feed.Kuaishou.Image.ImageList(_TreeItem.accId, null);
                if (feedList == null || feedList.Status != EStatus.Success)
                {
                    continue;
                }
                if (feedList.Datas == null || feedList.Datas.Length <= 0)
                {
                    continue;
                }
                // A selected account missing from AccountList makes Find return null, and the
                // name is then left null.
                string AName = AppConfig.AccountList.Find(c => c.Aid == _TreeItem.accId.ToString())?.AName;
                foreach (var feed in feedList.Datas)
                {
                    MImageGridItem addfeed = new MImageGridItem();
                    addfeed.AccId = _TreeItem.accId;
                    addfeed.AccName = AName;
                    // Both Id and Name take the image token.
                    addfeed.Id = feed.ImageToken;
                    addfeed.Name = feed.ImageToken;
                    // A 1080 by 1920 image, for example, shows as "1080 x 1920".
                    addfeed.WidthHeight = string.Format("{0} x {1}", feed.Width, feed.Height);
                    addfeed.FilePath = feed.FullFile;
                    jsonObjects.Add(addfeed);
                }
            }
            return jsonObjects.ToArray();
        }

        public override void RefreshData()
        {
            this.JwDataGrid_Image.ToRefreshData();
        }

        /// <summary>
        /// Returns without a message when the sender is not a MenuItem, its Tag is not an
        /// MImageGridItem, the path is empty or the file no longer exists.
        /// </summary>
        private void JwMenuItem_XT_Open_File_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.Tag == null)
            {
                return;
            }
            MImageGridItem editData = menuItem.Tag as MImageGridItem;
            if (editData == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(editData.FilePath))
            {
                return;
            }
            if (!File.Exists(editData.FilePath))
            {
                return;
            }
            FileHelper.OpenFile(editData.FilePath);
        }

        /// <summary>
        /// Unlike opening the file, this does not check that the file still exists; only an empty
        /// path stops it.
        /// </summary>
        private void JwMenuItem_XT_Open_Dir_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.Tag == null)
            {
                return;
            }
            MImageGridItem editData = menuItem.Tag as MImageGridItem;
            if (editData == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(editData.FilePath))
            {
                return;
            }
            // Path.GetDirectoryName strips the file name, so the folder that contains the image is
            // opened.
            FileHelper.OpenDirectory(Path.GetDirectoryName(editData.FilePath));
        }

        private void JwDataGrid_Image_TrackingTextSearchEvent(object sender)
        {

        }

        private void JwDataGrid_Image_TrackingSortChangedEvent(object sender)
        {
            string columnSortName = string.Empty;
            JwDataGridColumnSort JwDataGridSender = sender as JwDataGridColumnSort;
            if (JwDataGridSender != null)
            {
                columnSortName = JwDataGridSender.ColumnSortName;
            }
        }

        private void JwDataGrid_Image_TrackingFilterEvent(object sender)
        {
            
        }
    }
}
