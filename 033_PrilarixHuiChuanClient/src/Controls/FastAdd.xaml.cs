/*
 * Backs a popup control that collects MFastAdd rows, either from the drawer's Tag when it is built
 * or from a CSV/xlsx file the user picks, and shows them in DataGrid_Import. New rows are staged
 * in mDelayImport and then handed to ImportResource on the UI thread, while the grid reads its
 * rows back from DataSource. GetValue, reached through ResultFilter, copies the rows on the UI
 * thread, checks each Status, may ask whether to ignore LocalErro rows, and returns mFastAddInfo
 * only when AllowSubmit accepts the rows. Toolbar and per-row buttons pass their Tag and the
 * affected rows to OpenBatchAddBtn.
 */
using Prilarix.HuiChuan.Client.Logging;
using Logger = Prilarix.HuiChuan.Client.Logging.Logger;
using ThreadPoolHelper = Prilarix.Baidu.Feed.ThreadPoolHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        public static int app = 0;
        public bool trues = false;
        public static bool bofs = false;
        public static bool tsmDataSour = false;
        /// <summary>
        /// Key 帐户id，Value：推送对象
        /// </summary>
        private static Dictionary<long, List<Prilarix.Common.KeyValueItem>> AccountIdTargetObjectDictionary = new Dictionary<long, List<Prilarix.Common.KeyValueItem>>();
        /// <summary>
        /// Staging list that LoadPageData and the import button append to before ImportResource is
        /// invoked.
        /// </summary>
        private List<MFastAdd> mDelayImport = new List<MFastAdd>();
        /// <summary>
        /// Both the grid's LoadDataSource callback and GetData read this collection through
        /// ToArray, so each reader gets its own array.
        /// </summary>
        private ObservableCollectionHelper<MFastAdd> DataSource = new ObservableCollectionHelper<MFastAdd>();
        private VideoIdeaManagement mVManagement = new VideoIdeaManagement();

        private EObjectiveType? mSelectedObjective = null;
        private MFastAddInfo _mFastAddInfo = new MFastAddInfo();
        /// <summary>
        /// The setter skips the assignment when the same reference is passed; on success GetValue
        /// sets IsAllSucceed on this object and returns it.
        /// </summary>
        public MFastAddInfo mFastAddInfo
        {
            get
            {
                return _mFastAddInfo;
            }
            set
            {
                if (_mFastAddInfo == value)
                {
                    return;
                }
                _mFastAddInfo = value;

            }
        }
        private List<MFastAdd> mErrorResource = null;
        private FastAddManager mFastAddManager = null;

        public System.Action<bool> VisiblePublishButton;
        /// <summary>
        /// Both constructors run the same steps in this order: columns are configured first, then
        /// InitializeGrid freezes columns, loads data and wires the handlers.
        /// </summary>
        public FastAdd()
        {
            InitializeComponent();
            InitializeControl();
            InitializeGrid();
        }


        /// <summary>
        /// Same setup as the parameterless constructor, plus an import of rows carried by the
        /// drawer's Tag.
        /// </summary>
        public FastAdd(JwDrawer drawer)
        {
            InitializeComponent();
            InitializeControl();
            InitializeGrid();
            LoadPageData(drawer);
        }

        private void InitializeControl()
        {
            try
            {
                // Column codes for which GetExColumnByCode returns null are skipped; if anything
                // throws, the error is logged and the grid is not initialised with columns.
                List<ExGridMemColumn> relt = new List<ExGridMemColumn>();
                foreach (var item in FastAddColumns.mImportColumn)
                {
                    var i = GetExColumnByCode(item);
                    if (i != null) relt.Add(i);
                }
                this.DataGrid_Import.InitDataGrid(relt, null, 0);
            }
            catch (Exception ex)
            {
                Logger.Log.Error(CLanguage.本地数据更新失败, ex);
            }
        }

        private void InitializeGrid()
        {

            // Keeps the first four grid columns frozen.
            this.DataGrid_Import.FrozenColumnCount = 4;
            LoadData(false);
            InitDropList();
            // The grid pulls a fresh array from DataSource whenever it asks for data.
            this.DataGrid_Import.LoadDataSource += () => DataSource.ToArray();

            this.JwGroupBox_Objective.Selected += JwGroupBox_Objective_Selected;
            this.JwButton_Import.Click += JwButton_Import_Click;
            mFastAddManager = new FastAddManager();
        }
        private void LoadPageData(JwDrawer a)
        {
            var list = new List<MFastAdd>();
            // Tag must be a Dictionary<ELocalMateriayType, object>; any other Tag gives null and
            // nothing is imported, and a value that is not ExGridData makes the cast below throw
            // inside the constructor.
            var dic = a.Tag as Dictionary<ELocalMateriayType, Object>;
            //local
            if (dic != null && dic.Count > 0)
            {
                foreach (var item in dic)
                {
                    list.AddRange(ExportHelper.GetFastAdd(item.Key, (ExGridData)item.Value));
                }
            }
            // ImportResource is queued once, and only when rows were produced; for example, two
            // dictionary entries yielding 3 and 0 rows stage 3 rows and queue one call.
            if (list.Count > 0)
            {
                mDelayImport.AddRange(list);
                InvokeHelper.Invoke(() => ImportResource(), null, true, DispatcherPriority.Normal);
            }
        }

        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                HuiChuan.Common.TrackingManager.ClickAsync(HuiChuan.Common.ETrackCode.EnterOptions_MaterialLibrary, 3001005L, "脚本启动", "");
                OpenFileDialog dialog = new OpenFileDialog();
                // With DereferenceLinks off, picking a shortcut returns the shortcut file's own
                // path rather than its target.
                dialog.DereferenceLinks = false;
                dialog.InitialDirectory = AppConfig.Method.GetOpenPathEvent();
                dialog.DefaultExt = ".xlsx";
                // CSV is listed first, so it is the filter selected when the dialog opens, even
                // though DefaultExt is .xlsx.
                dialog.Filter = "csv files (*.csv)|*.csv|Excel文件|*.xlsx";

                var result = dialog.ShowDialog();
                // ShowDialog returns bool?, and only an explicit false cancels here.
                if (result == false) return;

                // The buttons stay disabled while the file is parsed; in this method only the
                // parse-failure path below turns them back on.
                SetButtonEnabled(false);

                // The file is parsed on a pool thread so the UI stays responsive; ImportResource
                // must run back on the UI thread because it changes grid data. If parsing throws
                // there, the error is logged and the buttons are enabled again.
                ThreadPoolHelper.Work(
                    () =>
                    {
                        List<MFastAdd> list;
                        try
                        {
                            list = ExportHelper.GetFastAdd(dialog.FileName);
                        }
                        catch (Exception parseEx)
                        {
                            Logger.Log.Error(CLanguage.无法导入关键词, parseEx);
                            this.Invoke(() =>
                            {
                                SetButtonEnabled(true);
                            });
                            return;
                        }

                        mDelayImport.AddRange(list);
                        this.Invoke(() =>
                        {
                            ImportResource();
                        });
                    });
            }
            catch (Exception ex)
            {
                Logger.Log.Error(CLanguage.无法导入关键词, ex);
            }
        }

        private MFastAdd[] GetData()
        {
            return DataSource.ToArray();
        }

        public Result<MFastAddInfo> Result { get; private set; } = new Result<MFastAddInfo>();

        public Result<MFastAddInfo> GetValue()
        {
            try
            {
                Boolean IsErr = false;
                Boolean IsSuccess = true;
                var _SelectedData = new List<MFastAdd>();
                // The copy is taken through InvokeHelper on the dispatcher, and the checks below
                // read _SelectedData after that call returns.
                InvokeHelper.Invoke(() =>
                {
                    _SelectedData = GetData().ToList();
                }, null, true, DispatcherPriority.Normal);

                // An empty grid fails with an empty message.
                if (_SelectedData ==  null || _SelectedData.Count == 0)
                {
                    return Result.Fail("");
                }
                // For example, statuses LocalErro, Published and any other value give IsErr true
                // and IsSuccess false, while rows that are all Published leave IsErr false and
                // IsSuccess true.
                foreach (var item in _SelectedData)
                {
                    EBachAddState status = (EBachAddState)item.Status;
                    if (status == EBachAddState.LocalErro)
                    {
                        IsErr = true;
                    }
                    else if (status != EBachAddState.Published)
                    {
                        IsSuccess = false;
                    }
                }

                Boolean isContinue = false;
                // The question is asked only when error rows coexist with rows that are neither
                // error nor published; rows that are only LocalErro and Published skip it, so
                // isContinue stays false and the next check fails.
                if (IsErr && !IsSuccess)
                {
                    Prilarix.Control.InvokeHelper.Invoke(this, () =>
                    {
                        var msg = CLanguage.是否忽略这些非法数据;
                        isContinue = Prilarix.Control.JwMessageBox.Show(msg, IsShowCancel: true, MessageBoxImage.Question);
                    }, "", 0);
                }

                // Choosing to continue does not drop the error rows: AllowSubmit still receives
                // the full list.
                if (IsErr && !isContinue)
                {
                    return Result.Fail(string.Empty);
                }
                else if (AllowSubmit(_SelectedData))
                {
                    Logger.Log.Error(CLanguage.通过执行成功);
                    mFastAddInfo.IsAllSucceed = true;
                    return Result.Success(mFastAddInfo);
                }
                else
                {
                    Logger.Log.Error(CLanguage.通过执行失败);
                    return Result.Fail("");
                }
            }
            catch (Exception ex)
            {
                Logger.Log.Error(CLanguage.获取值执行失败, ex);
                return Result.Fail(CLanguage.获取值执行失败);
            }
        }
        /// <summary>
        /// 重写此方法过滤条件
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MFastAddInfo data)
        {
            // A null argument keeps the current mFastAddInfo.
            if (data == null) return;

            this.mFastAddInfo = data;
        }

        private void OpenBatchAdd(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButton;
                if (btn == null) return;

                // The button's Tag selects the batch action, applied to the rows currently
                // selected in the grid.
                string tag = MyConvert.ToString(btn.Tag);
                var allList = this.DataGrid_Import.GetSelectedDataList<MFastAdd>();

                OpenBatchAddBtn(tag, allList);
            }
            catch (Exception ex)
            {
                Logger.Log.Error($"打开批量添加异常", ex);
            }
        }
        public void updataData()
        {
            try
            {
                // Any exception is logged and not rethrown.
                UpdatebtnBachAddfd();
            }
            catch (Exception ex)
            {
                Logger.Log.Error(CLanguage.Api请求失败, ex);
            }
        }
        private void deleteRow(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButtonImage;
                if (btn == null) return;
                // The row button sits in a Grid whose Tag holds that row's MFastAdd; a missing Tag
                // returns silently, and a Tag of another type shows a message box.
                var grid = btn.Parent as Grid;
                if (grid == null || grid.Tag == null) return;
                var data = grid.Tag as MFastAdd;
                string tag = MyConvert.ToString(btn.Tag);
                if (data == null)
                {
                    JwMessageBox.Show(CLanguage.缺少数据ID);
                    return;
                }
                // The single row is wrapped in a one-item list so it goes through the same path as
                // a multi-row selection.
                OpenBatchAddBtn(tag, new List<MFastAdd>() { data });
            }
            catch (Exception ex)
            {
                Logger.Log.Error("批量批量添加按钮报错", ex);
            }
        }
        /// <summary>
        /// 初始化下拉
        /// </summary>
        private void InitDropList()
        {
        }

    }
}
