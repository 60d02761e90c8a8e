/*
 * Shows the logo images of the accounts picked in the left tree in a grid, and lets the user add,
 * download, delete and open them. The constructor points the grid's data loader at LoadDatasource,
 * which calls LogoList once per selected account and turns each returned file into a grid row.
 * Download runs from an account dialog to DownFile, which builds a ProgressGroup whose progress
 * and completion callbacks update the download button on the UI thread through InvokeHelper.
 * Delete runs on a pool thread and then refreshes the grid. Each time the shared image pool
 * registers a picture download, the grid is refreshed again when that download completes.
 */
using Prilarix.LanmeNia;
using Prilarix.Control;
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using EShellStatus = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Logo库控件 
    /// </summary>
    public partial class LogoControl : MainControlContent
    {
        

        public LogoControl()
        {
            // Registers this instance in ControlManager before the visual tree exists.
            // SelectTreeItems starts empty, so a load before any tree selection yields an empty
            // array rather than null.
            Prilarix.HuiChuan.Client.Common.ControlManager.LogoControl = this;
            SelectTreeItems = new List<Prilarix.HuiChuan.Model.MLeftTreeFilter>();

            // Must run before any handler wiring below, because the named grid and buttons exist
            // only after InitializeComponent.
            this.InitializeComponent();

            // 添加下载完成回调 
            AppConfig.DownMaterialImagePool.AddCallbackEvent += MaterialImagePool_AddCallbackEvent;


            // 查询表达式键 
            this.JwDataGrid_Logo.SearchUnique = "Prilarix.Client.LogoControl1.1.3.1" + 307.ToString();

            // 绑定数据 
            this.JwDataGrid_Logo.LoadDataSource = this.LoadDatasource;

            // 上传
            this.JwButtonBoxItem_Acc.Click += JwButton_Add_Click;
            this.JwButtonBoxItem_LogoAcc.Click += JwButtonBoxItem_LogoAcc_Click;
          
            // 下载
            this.JwButton_Download.Click += JwButton_Download_Click;

            // 删除
            this.JwButton_Delete.Click += JwButton_Delete_Click;

            // 绑定埋点事件 
            this.JwDataGrid_Logo.TrackingFilterEvent += JwDataGrid_Logo_TrackingFilterEvent;
            this.JwDataGrid_Logo.TrackingSortChangedEvent += JwDataGrid_Logo_TrackingSortChangedEvent;
            this.JwDataGrid_Logo.TrackingTextSearchEvent += JwDataGrid_Logo_TrackingTextSearchEvent;
        }

        /// <summary>
        /// Computed once per process from the session platform and the material-picture flag, then
        /// used only as a key prefix filter in MaterialImagePool_AddCallbackEvent.
        /// </summary>
        private static string ProgressKeyDownImage = QuaveNor.SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Session, QuaveNor.EProgressKeyFlag.MaterialPicture, 0);

        #region // 埋点事件 
        /// <summary>
        /// 筛选条件
        /// </summary>
        private void JwDataGrid_Logo_TrackingFilterEvent(object filterColumn)
        {
            // Anything that is not a grid column produces no tracking call at all.
            Prilarix.ExControl.ExGridDataColumn column = filterColumn as Prilarix.ExControl.ExGridDataColumn;
            if (column == null) return;
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Click, 2002001, "列表过滤条件（" + column.ColumnName + "）", LogName);
        }

        /// <summary>
        /// 排序埋点
        /// </summary>
        private void JwDataGrid_Logo_TrackingSortChangedEvent(object sortObj)
        {
            string sortName = string.Empty;
            // If the argument is not a sort column, the event is still tracked, with an empty
            // name, giving "列表排序（）".
            if (sortObj is Prilarix.Control.JwDataGridColumnSort sortColumn)
            {
                sortName = sortColumn.ColumnSortName;
            }
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Click, 2003001, "列表排序（" + sortName + "）", LogName);
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        private void JwDataGrid_Logo_TrackingTextSearchEvent(object obj)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Click, 2001001, "列表模糊查询", LogName);
        }
        #endregion

        #region // 相关事件 
        
        //下载  
        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Click, 1016000, "Logo库入口——下载", LogName);
            // The account ids of the current tree selection are passed as strings so the dialog
            // can show them as the initial choice.
            List<string> listSelected = new List<string>();
            foreach (Prilarix.HuiChuan.Model.MLeftTreeFilter treeFilter in this.SelectTreeItems)
            {
                listSelected.Add(treeFilter.accId.ToString());
            }
            ModuleSelectAccount module = new ModuleSelectAccount();
            module.SetAccList(listSelected);
            module.SetTitle("下载logo");
            module.SetDesc("请选择账户");

            ShellWindow.PopupShowDialog("Logo", module, Window.GetWindow(this));
            // Only a successful result with at least one account starts a download. Cancel,
            // failure or an empty choice does nothing.
            if (module.Result.State == EShellStatus.Success &&
                 module.Result.Data != null &&
                 module.Result.Data != null &&
                 module.Result.Data.Count > 0)
            {
                List<long> aidList = new List<long>();
                foreach (var item in module.Result.Data)
                {
                    aidList.Add(item.Aid);
                }

                DownFile(aidList);
            }
        }

        //添加账户Logo 上传 
        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Operate, 1015000, "Logo库入口——添加", LogName);
                UploadLogoToAcc addLogoControl = new UploadLogoToAcc();
                // The grid is refreshed only when the dialog returns true.
                if (ShellWindow.PopupShowDialog("上传Logo", addLogoControl, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("JwButton_Add_Click", ex);
            }

        }

        //添加推广创意Logo 上传
        private void JwButtonBoxItem_LogoAcc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Operate, 1015000, "Logo库入口——添加", LogName);
                UploadLogoToLibrary addLogoControl = new UploadLogoToLibrary();
                // Unlike the account upload, the dialog's result is ignored and the grid is not
                // refreshed afterwards.
                ShellWindow.PopupShowDialog("上传Logo", addLogoControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("JwButtonBoxItem_LogoAcc_Click", ex);
            }

        }

        // 删除
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Operate, 1008000, "Logo库——删除", LogName);
                // The loading state is set on the UI thread before the work is queued. It is
                // cleared at the end of the worker through InvokeHelper, because the worker runs
                // off the UI thread.
                this.JwButton_Delete.IsLoading = true;
                ThreadPoolHelper.Work(delegate
                {
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Operate, 1008001, "Logo库入口——删除", LogName);
                    bool change = false;
                    // Each selected row is deleted with its own call, passing a one-element id
                    // array. The result of DeleteLogo is not examined, so change only means at
                    // least one row was selected.
                    foreach (MLogoGridItem item in this.JwDataGrid_Logo.GetSelectedDataFlow<MLogoGridItem>())
                    {
                        QuaveNor.Feed.Lanmenia.Material.DeleteLogo(item.AccId, new long[] { item.Id });
                        change = true;
                    }

                    // Refreshes only when something was selected, so deleting with no selection
                    // leaves the grid as it is.
                    if (change) this.RefreshData();
                    Action resetLoading = delegate ()
                    {
                        this.JwButton_Delete.IsLoading = false;
                    };
                    InvokeHelper.Invoke(resetLoading, null, true, DispatcherPriority.Normal);
                }, "");
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("JwButton_Delete_Click", ex);
            }
        }

        #endregion

        /// <summary>
        ///  下载文件
        /// </summary>
        private void DownFile(List<long> aidList)
        {
            // Any exception while building or starting the group is only logged. In that case the
            // button may keep its "准备下载" text and its loading state.
            try
            {
                // 设置加载框 
                this.JwButton_Download.IsLoading = true;
                this.JwButton_Download.Content = "准备下载";

                // 获取下载材料请求 
                Prilarix.Common.ProgressGroup group = new Prilarix.Common.ProgressGroup("Logo库", Array.Empty<Prilarix.Common.IProgress>());
               
                {
                    // Both handlers are attached before DownloadImage fills the group and before
                    // RunAsync starts it, so notices raised while the work starts still reach this
                    // control.
                    group.ProgressCallback += Group_ProgressCallback;
                    group.CompleteCallback += Group_CompleteCallback;
                }

                // 添加组中 
                QuaveNor.Feed.Lanmenia.Download.DownloadImage(aidList.ToArray(), group);

                // 执行任务 
                group.RunAsync();
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("DownFile", ex);
            }

        }

        /// <summary>
        /// Sleeps on the thread that raises the completion, so the pauses never block the UI. Each
        /// button change is marshaled through InvokeHelper. The order is: wait 1500 ms, show the
        /// refresh text, track completion, wait 500 ms, then restore the button and reload the
        /// grid.
        /// </summary>
        private void Group_CompleteCallback(Prilarix.Common.ProgressNotice e)
        {
            try
            {
                // 等待最后一个小文件下载完成 
                Thread.Sleep(1500);
                Action aa = delegate ()
                {
                    this.JwButton_Download.Content = "正在刷新中";
                };
                InvokeHelper.Invoke(aa, this, true, DispatcherPriority.Normal);

                // 埋点
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.Click, 1016001, "Logo库下载完成", LogName);

                // 活动进度 
                Thread.Sleep(500);
                Action aa2 = delegate ()
                {
                    // 重置按钮状态 
                    this.JwButton_Download.Content = "Logo库";
                    this.JwButton_Download.IsLoading = false;
                    // Reloads the grid the same way RefreshData does, but inside the UI-thread
                    // delegate.
                    this.JwDataGrid_Logo.ToRefreshData();
                };
                InvokeHelper.Invoke(aa2, this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("下载文件", ex);
            }
        }

        /// <summary>
        /// Rewrites the button text on every progress notice. For example, a ProgressValue of 42
        /// shows "正在下载 42%".
        /// </summary>
        private void Group_ProgressCallback(Prilarix.Common.ProgressNotice progress)
        {
            try
            {
                Action aa = delegate ()
                {
                    this.JwButton_Download.Content = $"正在下载 {progress.ProgressValue}%";
                };
                InvokeHelper.Invoke(aa, this, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("下载文件", ex);
            }
        }

        /// <summary>
        /// 图片下载完成回调 
        /// </summary>
        private void MaterialImagePool_AddCallbackEvent(Prilarix.Common.IProgress progress = null)
        {
            try
            {
                // Null notifications and items whose key does not start with ProgressKeyDownImage
                // are ignored. Each matching item gets its own completion handler, so a batch of N
                // images triggers N refreshes.
                if (progress != null && progress.Key.StartsWith(ProgressKeyDownImage))
                {
                    // 添加通知事件 
                    progress.CompleteCallback += Progress_CompleteCallback;
                }
            }
            catch (Exception ex)
            {
                CacheGlobal.Log.Error("下载文件", ex);
            }
        }

        /// <summary>
        /// 图片下载完成 
        /// </summary>
        private void Progress_CompleteCallback(Prilarix.Common.ProgressNotice e)
        {
            // Reloads the whole grid for every single completed image, not once per batch.
            this.RefreshData();
        }

        /// <summary>
        /// 加载数据 
        /// </summary>
        private MLogoGridItem[] LoadDatasource()
        {
            // A null selection returns null, while an empty selection returns an empty array. The
            // grid therefore receives two different values for "nothing to show".
            if (this.SelectTreeItems == null) return null;
            List<MLogoGridItem> listModel = new List<MLogoGridItem>();
            foreach (Prilarix.HuiChuan.Model.MLeftTreeFilter _TreeItem in this.SelectTreeItems)
            {
                // Accounts are queried one after another on the calling thread, so load time grows
                // with the number of selected accounts.
                QuaveNor.ReturnArray<QuaveNor.Feed.Lanmenia.Model.ImageFileInfo> resultFileList = QuaveNor.Feed.Lanmenia.Material.LogoList(_TreeItem.accId);

                // A failed status, a null result or an empty list for an account is skipped
                // silently. The other accounts still load.
                if (resultFileList != null && resultFileList.Status == QuaveNor.EStatus.Success && resultFileList.Datas != null && resultFileList.Datas.Length > 0)
                {
                    // 获取账户名称 
                    string AName = AppConfig.AccountList.Find(c => c.Aid == _TreeItem.accId)?.AName;

                    // 文件列表 
                    foreach (var item in resultFileList.Datas)
                    {
                        MLogoGridItem item2 = new MLogoGridItem();
                        item2.AccId = _TreeItem.accId;
                        item2.AccName = AName;
                        item2.Id = item.Id;
                        item2.Name = item.Name;
                        // Width 200 and Height 100 become "200*100".
                        item2.WidthHeight = string.Format("{0}*{1}", item.Width, item.Height);
                        item2.FilePath = item.FullFile;
                        listModel.Add(item2);
                    }

                }
            }
            return listModel.ToArray();
        }


        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Logo.ToRefreshData();
        }


        /// <summary>
        /// 打开文件
        /// </summary>
        private void MenuItem_FileName_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem menu = sender as System.Windows.Controls.MenuItem;
            // The context menu's Tag carries the grid row, and a missing or non-row Tag is
            // ignored.
            if (menu == null || menu.Tag == null) return;
            MLogoGridItem item = menu.Tag as MLogoGridItem;
            // Nothing happens when the path is empty or the file no longer exists on disk, for
            // example when the logo was never downloaded.
            if (item == null || string.IsNullOrEmpty(item.FilePath)) return;
            // 检测是否存在文件
            if (!File.Exists(item.FilePath)) return;

            // 打开文件
            Prilarix.Common.FileHelper.OpenFile(item.FilePath);
        }

        /// <summary>
        /// 打开文件夹 
        /// </summary>
        private void MenuItem_FileOpenFolder_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.MenuItem menu = sender as System.Windows.Controls.MenuItem;
            if (menu == null || menu.Tag == null) return;
            MLogoGridItem item = menu.Tag as MLogoGridItem;
            // Unlike opening the file, the file is not checked for existence here. Only the
            // directory part of FilePath is passed on.
            if (item == null || string.IsNullOrEmpty(item.FilePath)) return;

            // 打开文件夹
            Prilarix.Common.FileHelper.OpenDirectory(Path.GetDirectoryName(item.FilePath));
        }
    }
}
