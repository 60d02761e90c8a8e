/*
 * Lists the image files of the accounts picked in the left tree and lets the user upload, download
 * or delete them from a grid. The grid pulls its rows through GetGridData, and RefreshData asks it
 * to reload. A download puts every chosen account into one ProgressGroup and shows that group's
 * progress as the button text. A delete runs on a worker thread and reloads the grid if any rows
 * were selected. The control also listens to the shared download pool, so a matching download
 * started elsewhere reloads the grid when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Material.Image.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using Prilarix.Common;
using Prilarix.Control;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.QianChuan.Client.Controls.Material.Image
{
    /// <summary>
    /// ImageControl.xaml 的交互逻辑
    /// </summary>
    public partial class ImageControl : MainControlContent
    {
        /// <summary>
        /// Static prefix shared by every instance; Down_AddCallbackEvent reacts only to pool
        /// progress keys that start with it.
        /// </summary>
        private static string _progressGroupKey = SDKTools.GetProgressKey(EPlatform.Qianchuan, EProgressKeyFlag.ImageDownloadGroup);
       
        public ImageControl()
        {
            // The newest instance replaces any earlier one in ControlManager.ImageControl.
            ControlManager.ImageControl = this;
            // SelectTreeItems starts as an empty list, so a load before any tree selection returns
            // an empty array rather than null.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            // Every progress added to the shared image download pool passes through
            // Down_AddCallbackEvent for as long as this instance is subscribed.
            AppConfig.DownMaterialImagePool.AddCallbackEvent += Down_AddCallbackEvent;

            JwDataGrid_Imgae.SearchUnique = "ImageControl_JwDataGrid_Imgae_离线素材图片" + 308.ToString();

            // Each grid load calls GetGridData to build its rows.
            JwDataGrid_Imgae.LoadDataSource = GetGridData;
            JwButton_Add.Click += JwButton_Add_Click;
            JwButton_Download.Click += JwButton_Download_Click;
            JwButton_Delete.Click += JwButton_Delete_Click;
        }

        /// <summary>
        /// 点击按钮，弹出上传图片弹窗
        /// </summary>
        void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            ModuleImageUpload img = new ModuleImageUpload();

            ShellWindow.PopupShowDialog("上传图片", img, Window.GetWindow(this));
        }

        /// <summary>
        /// 下载
        /// </summary>
        void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.AssetImgDownload, 1016000L, "", "");

            List<string> ckAccs = new List<string>();

            // Only tree-selected accounts that AppConfig.IsFilterAcc accepts are offered in the
            // account picker, passed as id strings.
            foreach (MLeftTreeFilter item in SelectTreeItems)
            {
                if (AppConfig.IsFilterAcc(item.plat, item.accId))
                {
                    ckAccs.Add(item.accId.ToString());
                }
            }

            ModuleSelectAccount slt = new ModuleSelectAccount();
            slt.SetAccList(ckAccs);
            slt.SetTitle("下载图片");
            slt.SetDesc("勾选需要下载图片的账户：");
            ShellWindow.PopupShowDialog("下载图片", slt, Window.GetWindow(this));

            // slt.Result is read as soon as PopupShowDialog returns, and a download starts only
            // for an OK result with at least one account ticked.
            if (slt.Result.State == Prilarix.QianChuan.Client.Controls.Models.ResultState.OK && slt.Result.Data != null && slt.Result.Data != null && slt.Result.Data.Count > 0)
            {
                List<long> accIds = new List<long>();

                foreach (var d in slt.Result.Data)
                {
                    // Each ticked Aid is turned back into a number with ToLong(0) before being
                    // handed to Download.
                    accIds.Add(d.Aid.ToLong(0));
                }

                Download(accIds);
            }
        }

        void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.AssetImgTable, 1008000L, "", "");
                             
                JwButton_Delete.IsLoading = true;
                // The deletes run on a pool thread, and the button keeps its loading state until
                // the worker resets it at the end.
                ThreadPoolHelper.Work(() =>
                {
                    TrackingManager.ClickAsync(ETrackCode.AssetImgTable, 1008001L, "", "");
                    bool isDelete = false;
                    foreach (MImageGridItem item in JwDataGrid_Imgae.GetSelectedDataFlow<MImageGridItem>())
                    {
                        item.Id.IndexOf("_");
                        // The image id is the text after the first underscore in the row id,
                        // parsed as a number; with no underscore IndexOf gives -1, so the whole id
                        // is parsed.
                        long imgId = item.Id.ToString().Substring(item.Id.IndexOf("_") + 1).ToLong(0);                        
                        if (File.DeleteImage(Auth.GetAuth(EPlatform.Qianchuan, item.AccId), new long[] { imgId }) > 0)
                        {                           
                            File.DeleteImage(Auth.GetAuth(EPlatform.Qianchuan, item.AccId), new long[] { imgId });
                        }
                        // The flag is set for every selected row, whatever DeleteImage returned,
                        // so any selection leads to one grid reload.
                        isDelete = true;
                    }

                    if (isDelete)
                    {
                        this.RefreshData();
                    }
                    // The button state is changed through InvokeHelper because this code runs on
                    // the worker thread.
                    InvokeHelper.Invoke(() =>
                    {
                        JwButton_Delete.IsLoading = false;
                    }, null, true, aPriority: DispatcherPriority.Normal);
                });
            }
            catch (Exception ex)
            {
               LogHelper.Log.Error("JwButton_Delete_Click出错", ex);
            }
        }


        /// <summary>
        /// 下载图片
        /// </summary>
        private void Download(List<long> accIds)
        {
            try
            {
                JwButton_Download.IsLoading = true;
                JwButton_Download.Content = "正在检索...";

                // All accounts share one group, so the percentage on the button covers the whole
                // batch, not one account.
                ProgressGroup progressGroup = new ProgressGroup("下载图片");

                progressGroup.ProgressCallback += ProgressGroup_ProgressCallback;
                progressGroup.CompleteCallback += ProgressGroup_CompleteCallback;
                
                foreach (var a in accIds)
                {
                    // Each call adds one account's download to the group, and nothing starts until
                    // RunAsync below.
                    QuaveNor.Feed.Qianchuan.Download.DownloadImage(a, progressGroup);
                }

                progressGroup.RunAsync();
            }
            catch (Exception ex)
            {
               LogHelper.Log.Error("素材图片,图片下载出错。", ex);
            }
        }

        private void ProgressGroup_CompleteCallback(ProgressNotice progress)
        {
            try
            {

                // The sleeps block the thread that raised the callback. The label shows "进度100%"
                // for about half a second before it goes back to "下载图片" and loading ends.
                Thread.Sleep(1500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_Download.Content = "进度" + "100%";
                }, this, true, aPriority: DispatcherPriority.Normal);
                Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_Download.Content = "下载图片";
                    this.JwButton_Download.IsLoading = false;
                }, this, true, aPriority: DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
               LogHelper.Log.Error("ProgressGroup_CompleteCallback", ex);
            }

        }
        private void ProgressGroup_ProgressCallback(ProgressNotice progress)
        {

            try
            {

                InvokeHelper.Invoke(() =>
                {
                    // For example, a ProgressValue of 42 shows "进度42%".
                    this.JwButton_Download.Content = (string.Format(("进度{0}%"), progress.ProgressValue));
                }, this, true, aPriority: DispatcherPriority.Normal);

            }
            catch (Exception ex)
            {
               LogHelper.Log.Error("MainWindow_ProgressCallback", ex);
            }

        }

        private void Down_AddCallbackEvent(IProgress iprogress = null)
        {
            try
            {
                // A null progress or a key from another download kind is ignored, so only image
                // download groups reload this grid.
                if (iprogress != null && iprogress.Key.StartsWith(_progressGroupKey))
                {
                    iprogress.CompleteCallback += Down_CompleteCallback;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Down_AddCallbackEvent素材图片", ex);
            }
        }


        private void Down_CompleteCallback(ProgressNotice progress)
        {
            // The grid is reloaded after each matching download completes, which picks up the
            // newly stored files.
            this.RefreshData();
        }

        private IExGridMemItem[] GetGridData()
        {

            // A null selection returns null to the grid instead of an empty array.
            if (SelectTreeItems == null)
            {
                return null;
            }

            List<MImageGridItem> dataSource = new List<MImageGridItem>();

            // Accounts whose image list is null, not OK, or empty add no rows. For example, two
            // accounts with 3 and 0 images give 3 rows.
            foreach (var treeItem in SelectTreeItems)
            {
                var imageFiles = File.ImageList(treeItem.accId);

                if (imageFiles != null && imageFiles.Status == EStatus.OK && imageFiles.Datas != null && imageFiles.Datas.Length > 0)
                {
                    // Find returns null for an account missing from AppConfig.AccountList, and
                    // the name is then left null.
                    string accName = AppConfig.AccountList.Find(c => c.Aid == treeItem.accId.ToString())?.AName;
                    foreach (var k in imageFiles.Datas)
                    {
                        MImageGridItem item = new MImageGridItem();
                        item.AccId = treeItem.accId;
                        item.AccName = accName;
                        item.Id = k.Id;
                        item.MaterialId = k.MaterialId;                       
                        item.Name = k.FileName;
                        // For example, a 800 by 600 image shows as "800*600".
                        item.WidthHeight = string.Format("{0}*{1}", k.Width, k.Height);
                        item.FilePath = k.FullFile;                        
                        dataSource.Add(item);
                    }
                }
            }

            return dataSource.ToArray();

        }

        public override void RefreshData()
        {
            // The reload goes back through LoadDataSource, which was set to GetGridData in the
            // constructor.
            JwDataGrid_Imgae.ToRefreshData();
        }

        
    }
}
