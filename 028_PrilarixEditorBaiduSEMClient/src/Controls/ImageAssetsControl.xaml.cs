/*
 * Lists image assets joined with their accounts in a grid, and lets the user upload, delete and
 * download images for the accounts selected in the left tree. The constructor wires button and
 * grid events, builds a SearchCache over an image-to-account inner join keyed by account id and
 * image id, then builds the grid columns from the saved column configuration. Each grid load asks
 * JwDataGrid_GetSearchIndex for one SearchIndex per selected tree item and reads rows from the
 * cache. Delete and download work on the thread pool, send button state changes through
 * InvokeHelper and refresh the grid when they finish.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ImageInfo = QuaveNor.SEM.Baidu.ImageInfo;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ImageAssetsControl.xaml 的交互逻辑
    /// </summary>
    public partial class ImageAssetsControl : MainControlContent
    {
        /// <summary>
        /// Column configuration group this view reads, passed to ColumnConfigHelper.GetColumnConfig
        /// when the columns are built.
        /// </summary>
        private static readonly List<ColumnConfigEnum> mColumnEnum = new List<ColumnConfigEnum> { ColumnConfigEnum.图片库管理 };
        /// <summary>
        /// Static, so every instance of the control shares it; GetDataGridColumns replaces it with
        /// a new empty list each time it runs.
        /// </summary>
        private static List<MSearchColumnType> mSearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Source name written with every logged exception from this control.
        /// </summary>
        private readonly string mClassName = "ImageAssetsControl";
        /// <summary>
        /// Object locked around the download progress counter so its increment, compare and reset
        /// happen as one step.
        /// </summary>
        private string _Lock = "abc";
        /// <summary>
        /// Progress steps reported so far in the current download; Download_Click resets it to zero
        /// and the button shows it as a percentage.
        /// </summary>
        private int _runCount = 0;
        /// <summary>
        /// Files counted since the last progress step; set back to zero each time it reaches
        /// _ExecutableFileCount.
        /// </summary>
        private int _FileCount = 0;
        /// <summary>
        /// Files per progress step: the image count divided by 100, rounded up. For example, 250
        /// images give 3, so every third file moves the displayed number on by one.
        /// </summary>
        private double _ExecutableFileCount = 0;
        /// <summary>
        /// Set to the total number of images collected for the current download.
        /// </summary>
        private int _ThreadCount = 0;
        /// <summary>
        /// 当前选中的搜索条件
        /// </summary>
        private ExGridDataCondition _currentCondition;
        /// <summary>
        /// Holds the select command and the key columns; it must exist before LoadDataGridColumns,
        /// because InitDataGrid receives it.
        /// </summary>
        private SearchCache _searchCache;

        #region 加载列表

        /// <summary>
        /// Builds the column list and hands it to the grid with the cache; an exception is only
        /// logged and leaves the grid without columns.
        /// </summary>
        private void LoadDataGridColumns()
        {
            // 初始化DATAGRID
            try
            {
                int lastFixedColumn;
                List<ExGridDataColumn> columns = GetDataGridColumns(out lastFixedColumn);
                JwDataGrid_ImageAssets.InitDataGrid(_searchCache, columns, null, lastFixedColumn, 120, 50, 800);
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
            }
        }

        /// <summary>
        /// 动态生成列表的列
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumns(out int lastFixedColumn)
        {
            // Default results, an empty list and zero, which are returned if the configuration
            // lookup throws.
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            lastFixedColumn = 0;
            try
            {
                int iCount;
                // 获取要显示的配置列表
                List<ExColumnConfigModel> configList = ColumnConfigHelper.GetColumnConfig(mColumnEnum, out iCount);
                mSearchColumnTypes = new List<MSearchColumnType>();
                List<ExGridDataColumn> list = new List<ExGridDataColumn>();
                int num = 1;
                // Configuration entries keep their order, and only names found in
                // BImageAssets.DisplayColumn produce a column; unknown names are skipped.
                foreach (ExColumnConfigModel columnModel in configList)
                {
                    SqlColumn sqlColumn;
                    // The configured name is lowercased before the lookup, so only lowercase
                    // DisplayColumn keys can match.
                    bool flag = BImageAssets.DisplayColumn.TryGetValue(columnModel.ColumnName.ToLower(), out sqlColumn);
                    if (flag)
                    {
                        ExGridDataColumn item;
                        CreateDataGridColumn(sqlColumn, out item);
                        // item stays null when CreateDataGridColumn catches an exception, and then
                        // nothing is added for that entry.
                        if (item != null)
                        {
                            list.Add(item);
                        }
                        // Only matched entries are counted as fixed. Because num starts at 1, two
                        // fixed matched columns give a lastFixedColumn of 3.
                        bool isFixed = columnModel.IsFixed;
                        if (isFixed)
                        {
                            num++;
                        }
                    }
                }
                lastFixedColumn = num;
                columns = list;
                return columns;
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
                return columns;
            }
        }

        /// <summary>
        /// 创建列表控件
        /// </summary>
        private void CreateDataGridColumn(SqlColumn column, out ExGridDataColumn jwDataGridColumn)
        {
            // Captured by the delegate in the default branch, which fills it from the control's
            // resources.
            DataTemplate template = null;
            jwDataGridColumn = null;
            try
            {
                //如果设置列名 则显示设置的列名
                string text = column.Name;
                // A non-empty AsName takes priority over Name when choosing the column kind; for
                // example, an AsName of "ct" selects the creation-time case whatever Name holds.
                bool flag = !string.IsNullOrEmpty(column.AsName);
                if (flag)
                {
                    text = column.AsName;
                }
                string key;
                // The name is lowercased, so matching is case-insensitive.
                switch (key = text.ToLower())
                {
                    case "image":
                        // Image column: index and filter flags both on, with a string filter and
                        // no header override.
                        jwDataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilter(JwDataGridFilterType.String, null, null), null, null, null, null, ExTemplateType.DataGridTemplateColumn);
                        break;
                    // Account name column: the same flags and string filter as the image column,
                    // with no width limits set.
                    case "accountname":
                        {
                            SqlColumn column2 = column;
                            bool index = true;
                            bool filter = true;
                            ExGridDataFilter filter2 = new ExGridDataFilter(JwDataGridFilterType.String, null, null);
                            double? minWidth = null;
                            double? width = null;
                            double? maxWidth = null;
                            jwDataGridColumn = new ExGridDataColumn(column2, index, filter, filter2, null, minWidth, width, maxWidth, ExTemplateType.DataGridTemplateColumn);
                            break;
                        }
                    // Update column: index flag off, filter on with a string filter.
                    case "upt":
                        {
                            SqlColumn column3 = column;
                            bool index2 = false;
                            bool filter3 = true;
                            ExGridDataFilter filter4 = new ExGridDataFilter(JwDataGridFilterType.String, null, null);
                            double? minWidth = null;
                            double? width = null;
                            double? maxWidth = null;
                            jwDataGridColumn = new ExGridDataColumn(column3, index2, filter3, filter4, null, minWidth, width, maxWidth, ExTemplateType.DataGridTemplateColumn);
                            break;
                        }
                    // Creation column: the same flags as the update column, but with an explicit
                    // header.
                    case "ct":
                        {
                            SqlColumn column4 = column;
                            string header = "生成时间";
                            bool index3 = false;
                            bool filter5 = true;
                            ExGridDataFilter filter6 = new ExGridDataFilter(JwDataGridFilterType.String, null, null);
                            double? minWidth = null;
                            double? width = null;
                            double? maxWidth = null;
                            jwDataGridColumn = new ExGridDataColumn(column4, header, index3, filter5, filter6, null, minWidth, width, maxWidth, ExTemplateType.DataGridTemplateColumn);
                            break;
                        }
                    // Any other name becomes a fixed-width (150) column with the "拥有图片数" header
                    // and the cell template of the "ImageProxy" resource, read inside
                    // InvokeHelper.Invoke as the other UI access in this control is.
                    default:
                        InvokeHelper.Invoke(delegate
                        {
                            template = (Resources["ImageProxy"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                        jwDataGridColumn = new ExGridDataColumn(column, "拥有图片数", template, false, true, new ExGridDataFilter(JwDataGridFilterType.String, null, null), null, 150, null, null);
                        break;
                }
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
            }
        }
        #endregion
        #region 构造函数

        /// <summary>
        /// InitializeComponent must come first, because InitEvents uses the named controls; the
        /// cache must exist before LoadDataGridColumns passes it to the grid.
        /// </summary>
        public ImageAssetsControl()
        {
            InitializeComponent();
            InitEvents();
            // Key column order matters: DeleteImage_Click reads Key[0] as the account id and
            // Key[1] as the image id.
            _searchCache = new SearchCache(CreateCommand(), new Column[]  {
                    Prilarix.Data.V3.Sem.Account.AccountId,
                    Prilarix.Data.V3.Sem.Image.ImageId});
            LoadDataGridColumns();
        }

        #endregion

        #region 初始化事件

        private void InitEvents()
        {
            this.JwButton_Add.Click += this.View_Add;
            this.JwButton_Download.Click += this.Download_Click;
            this.JwButton_Delete.Click += this.DeleteImage_Click;
            JwDataGrid_ImageAssets.LoadData += JwDataGrid_ImageAssets_LoadData;

            // The grid asks for its search indexes through this delegate, which forwards to
            // JwDataGrid_GetSearchIndex.
            JwDataGrid_ImageAssets.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(this.JwDataGrid_ImageAssets_GetSearchIndex);
            JwDataGrid_ImageAssets.SearchWatermark = "搜索图片";
            JwDataGrid_ImageAssets.SearchUnique = "BaiduUnitSearch" + 154.ToString();
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        private void DeleteImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Keys of the selected rows, one SearchKey per row in the cache's key column
                // order.
                List<SearchKey> keys = JwDataGrid_ImageAssets.GetSelectedKeys();
                if (keys == null || keys.Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择一个图片。", "提示", false);
                    return;
                }
                // The delete button shows its loading state before the background work starts.
                InvokeHelper.Invoke(SetDeleteLoading, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                ThreadPoolHelper.Work(delegate
                {
                    // Images are deleted one call at a time; a failure is logged and the loop goes
                    // on with the next key.
                    foreach (SearchKey item in keys)
                    {
                        try
                        {
                            // Each call deletes one image id under its account id, both cast from
                            // the key values.
                            QuaveNor.SEM.Baidu.Image.Delete((long)item.Key[0], new long[] { (long)item.Key[1] });
                        }
                        catch (Exception exp)
                        {
                            LogHelper.Instance.Log.Error(mClassName, exp);
                        }
                    }
                    // The button is restored and the grid refreshed only after every delete call
                    // has finished.
                    InvokeHelper.Invoke(ResetDeleteButton, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                    // Called from the worker thread directly, not through InvokeHelper.
                    RefreshData();
                }, "");
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        private void View_Add(object sender, RoutedEventArgs e)
        {
            try
            {
                UploadImageToAcc win = new UploadImageToAcc();
                ShellWindow.PopupShowDialog("上传图片", win, Window.GetWindow(this));
                // Runs after the dialog call returns, so the grid reloads with anything that was
                // uploaded.
                RefreshData();
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
            }
        }
        #region 下载图片
        /// <summary>
        /// 下载图片
        /// </summary>
        private void Download_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Resets the progress count for this run; the file counter and step size are left
                // as the last run set them until the worker recomputes the step.
                this._runCount = 0;
                string format = "{0}%";
                // Snapshot of the selected tree items taken on the calling thread before the
                // worker starts.
                List<Prilarix.Editor.BaiduSEM.Model.MLeftTreeFilter> selectItems = this.SelectTreeItems;
                List<ImageInfo> images = new List<ImageInfo>();
                ThreadPoolHelper.Work(delegate
                {
                    InvokeHelper.Invoke(SetDownloadLoading, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                    foreach (Prilarix.Editor.BaiduSEM.Model.MLeftTreeFilter item in selectItems)
                    {
                        // Pages start at 1 with 800 items each, and the loop goes on while a page
                        // comes back full. For example, 1700 images fetch pages of 800, 800 and
                        // 100; exactly 1600 need a third request that returns none.
                        int num = 1;
                        ReturnArray<ImageInfo> list;
                        do
                        {
                            list = QuaveNor.SEM.Baidu.Image.List(item.accId, num, 800, null);
                            num++;
                            foreach (ImageInfo info in list.Datas)
                            {
                                images.Add(info);
                            }
                        }
                        while (list.Datas.Length == 800);
                    }
                    this._ThreadCount = images.Count;
                    // Derives the files-per-step count from the full image list, before any file
                    // is fetched.
                    this._ExecutableFileCount = Math.Ceiling(images.Count * 1.0 / 100.0);

                    // The target folder is created up front; the temp folder is created per file
                    // when missing.
                    string materialPath = QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.百度SEM, QuaveNor.EForderType.图片);
                    string materialTmpPath = QuaveNor.Config.GetDownMaterialFilePath("DownloadTemp");
                    System.IO.Directory.CreateDirectory(materialPath);
                    // At most three images download at once; the images list is fully filled
                    // before this point and only read here.
                    System.Threading.Tasks.Parallel.ForEach(
                        images,
                        new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 3 },
                        image =>
                        {
                            try
                            {
                                // Thread.Sleep runs inside the lock, so each progress step also
                                // pauses the other workers for 100 ms.
                                lock (_Lock)
                                {
                                    Interlocked.Increment(ref _FileCount);
                                    if (_FileCount == _ExecutableFileCount)
                                    {
                                        Interlocked.Exchange(ref _FileCount, 0);
                                        this._runCount = this._runCount + 1;
                                        InvokeHelper.Invoke(delegate
                                        {
                                            JwButton_Download.Content = string.Format(format, _runCount);
                                        }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                                        Thread.Sleep(100);
                                    }
                                }
                                // Images whose file already exists under the signature-based name
                                // are skipped without a request.
                                if (!System.IO.File.Exists(System.IO.Path.Combine(materialPath, image.Signature + ".zip" + image.Format)))
                                {
                                    int iEatageFileSize = 0;
                                    System.Net.WebRequest httpReq = System.Net.WebRequest.Create(image.Url);
                                    httpReq.Method = "GET";
                                    // The timeout applies only when the configured value is
                                    // positive, and the configured proxy replaces the default
                                    // unless the system proxy is chosen.
                                    if (QuaveNor.Config.TimeOut > 0) httpReq.Timeout = QuaveNor.Config.TimeOut;
                                    if (!QuaveNor.Config.IsSysProxy) httpReq.Proxy = QuaveNor.Config.Proxy;
                                    System.IO.Stream networkStream = httpReq.GetResponse().GetResponseStream();
                                    // A new guid for each temp file keeps parallel downloads from
                                    // writing to the same path.
                                    string tmpFilePath = System.IO.Path.Combine(materialTmpPath, Prilarix.Common.MyGuid.NewGuid() + ".zip" + image.Format.ToLower());
                                    System.IO.FileInfo tmpFileInfo = new System.IO.FileInfo(tmpFilePath);
                                    if (!tmpFileInfo.Exists && !System.IO.Directory.Exists(tmpFileInfo.DirectoryName))
                                    {
                                        System.IO.Directory.CreateDirectory(tmpFileInfo.DirectoryName);
                                    }
                                    // Both streams are disposed when the copy ends; the 100 KB
                                    // buffer is filled until Read returns zero, which marks the
                                    // end of the response.
                                    using (networkStream)
                                    using (System.IO.FileStream fs = new System.IO.FileStream(tmpFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                                    {
                                        byte[] buffer = new byte[1024 * 100];
                                        while (true)
                                        {
                                            int readNum = networkStream.Read(buffer, 0, buffer.Length);
                                            if (readNum <= 0) break;
                                            // Running count of bytes written for this image.
                                            iEatageFileSize += readNum;
                                            fs.Write(buffer, 0, readNum);
                                        }
                                    }
                                    string localFilePath = System.IO.Path.Combine(materialPath, image.Signature + ".zip" + image.Format.ToLower());
                                    // Checked again because another worker may have saved the same
                                    // signature meanwhile, and File.Copy throws when the
                                    // destination exists.
                                    if (!System.IO.File.Exists(localFilePath))
                                    {
                                        System.IO.File.Copy(tmpFilePath, localFilePath);
                                    }
                                    // The temp file is deleted only after the copy, through
                                    // FileManager.
                                    FileManager.AsynDeleteFile(new string[] { tmpFilePath });
                                }
                            }
                            catch (Exception exp)
                            {
                                // A failure affects only this image; the other images keep
                                // downloading.
                                LogHelper.Instance.Log.Error(mClassName, exp);
                            }

                        });
                    // Runs after Parallel.ForEach returns, that is after every image is processed;
                    // ResetDownloadButton also refreshes the grid.
                    InvokeHelper.Invoke(ResetDownloadButton, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                }, "");
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
            }
        }
        #endregion


        /// <summary>
        /// 获取数据回调函数
        /// </summary>
        private ImageAssetsControlItem[] JwDataGrid_ImageAssets_LoadData(ExGridDataCondition e)
        {
            // Builds the search indexes for the grid's condition and reads matching rows from the
            // cache as ImageAssetsControlItem.
            return _searchCache.GetIndexs<ImageAssetsControlItem>(JwDataGrid_GetSearchIndex(e));
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which calls back into JwDataGrid_ImageAssets_LoadData.
            this.JwDataGrid_ImageAssets.ToRefreshData();
        }

        #endregion

        #region 底层依赖

        private Command CreateCommand()
        {
            // Selects every DisplayColumn column from the image table and inner-joins accounts on
            // the account id, so only images with a matching account row are listed.
            Command command = Prilarix.Data.V3.Sem.Image.Select(BImageAssets.DisplayColumn.Values.ToArray());
            command.InnerJoin(Prilarix.Data.V3.Sem.Account, new ColumnPair(Prilarix.Data.V3.Sem.Image.AccountId, Prilarix.Data.V3.Sem.Account.AccountId));
            return command;
        }

        private SearchIndex[] JwDataGrid_GetSearchIndex(ExGridDataCondition e)
        {
            try
            {
                // Remembers the latest condition so its Where clause is applied to every index
                // built below.
                this._currentCondition = e;
                List<SearchIndex> list = new List<SearchIndex>();
                //遍历选中类型的树形数据库索引
                foreach (Prilarix.Editor.BaiduSEM.Model.MLeftTreeFilter item in this.SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                    if (this._currentCondition != null && this._currentCondition.Where != null)
                    {
                        // Each index gets the same Where object; without a condition or Where, the
                        // index is left unfiltered.
                        index.Where = this._currentCondition.Where;
                    }
                    list.Add(index);
                }

                // The sort goes onto the shared cache, not onto each index.
                _searchCache.Sort = e.Sort;

                return list.ToArray();
            }
            catch (Exception exp)
            {
                LogHelper.Instance.Log.Error(mClassName, exp);
                // On error the caller gets null instead of an array.
                return null;
            }
        }

        #endregion

        #region 方法

        #region 刷新

        /// <summary>
        /// Same step logic as the download loop, but without the lock and with a one-second pause;
        /// any exception is swallowed.
        /// </summary>
        private void UpdateProgress(string format)
        {
            try
            {
                Interlocked.Increment(ref _FileCount);
                if (_FileCount == _ExecutableFileCount)
                {
                    _FileCount = 0;
                    this._runCount = this._runCount + 1;
                    InvokeHelper.Invoke(delegate
                    {
                        JwButton_Download.Content = string.Format(format, _runCount);
                    }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                    Thread.Sleep(1000);
                }
            }
            catch { }
        }
        #endregion

        #endregion
        /// <summary>
        /// 获取搜索索引
        /// </summary>
        private SearchIndex[] JwDataGrid_ImageAssets_GetSearchIndex(ExGridDataCondition a)
        {
            // Passes the grid's condition straight to JwDataGrid_GetSearchIndex.
            return JwDataGrid_GetSearchIndex(a);
        }
        /// <summary>
        /// Puts the delete button into its loading state, with a progress caption.
        /// </summary>
        private void SetDeleteLoading()
        {
            JwButton_Delete.IsLoading = true;
            JwButton_Delete.Content = "正在删除...";
        }

        /// <summary>
        /// Restores the delete button's normal caption and ends its loading state.
        /// </summary>
        private void ResetDeleteButton()
        {
            JwButton_Delete.IsLoading = false;
            JwButton_Delete.Content = "删除";
        }
        /// <summary>
        /// Puts the download button into its loading state, with a progress caption.
        /// </summary>
        private void SetDownloadLoading()
        {
            JwButton_Download.IsLoading = true;
            JwButton_Download.Content = "正在下载...";
        }

        /// <summary>
        /// Restores the download button and then reloads the grid, so newly downloaded images are
        /// reflected.
        /// </summary>
        private void ResetDownloadButton()
        {
            JwButton_Download.Content = "下载图片";
            JwButton_Download.IsLoading = false;
            RefreshData();
        }
    }
}
