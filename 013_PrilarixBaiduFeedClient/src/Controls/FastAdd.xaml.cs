/*
 * Builds a popup that lists import rows in the DataGrid_Import grid, with columns built from saved
 * column settings. Construction runs InitFunc. InitFunc builds the columns, stores the
 * frozen-column count in gridColumnFreeze for the grid, wires button, grid and column-settings
 * events, and takes over a row list staged in the static mDataSour when tsmDataSour is set. When
 * RefreshCurrentGrid fires, the columns are rebuilt and the rows reloaded, and width changes are
 * saved to the Import settings group that GetColumnSet also reads. The outcome is exposed through
 * the Result property.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Login.V3;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// Setting groups passed to ColumnConfigHelper.GetColumnConfig; the models it returns
        /// decide which columns are built, in what order, and which count as frozen.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Link,
            ColumnConfigEnum.User,
            ColumnConfigEnum.Import,
            ColumnConfigEnum.IDeaCreative,
            ColumnConfigEnum.Keyword,
            ColumnConfigEnum.Area,
            ColumnConfigEnum.Schedule,
            ColumnConfigEnum.IsEnable,
        };

        public static Func<Controls.Models.ELocalMateriayType> GetCurrentType;

        private List<MFastAdd> mFastAdds = new List<MFastAdd>();

        /// <summary>
        /// 新增导入框
        /// </summary>
        public MFastAddInfo mFastAddInfo { get; set; } = new MFastAddInfo();

        /// <summary>
        /// Frozen-column count from the latest GetColumnSet; InitFunc applies it to the grid right
        /// after the columns are built.
        /// </summary>
        private int gridColumnFreeze;

        private MFastModel mFastModel;

        private int pageIndex = 1;
        private int pageSize = 3;

        private static List<char> charList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FastAdd()
        {
            InitializeComponent();
            InitFunc();
        }

        /// <summary>
        /// 构造函数(传参)
        /// </summary>
        public FastAdd(MFastModel mFastModel)
        {
            InitializeComponent();
            InitFunc();
            // mFastModel is assigned only after InitFunc has finished, so it is still null while
            // initialisation runs and nothing called from InitFunc can read it.
            this.mFastModel = mFastModel;
        }

        /// <summary>
        /// 设置列信息
        /// </summary>
        private void SetDataGridColumn()
        {
            try
            {
                // The freeze index is discarded here; InitFunc reads the same value from
                // gridColumnFreeze instead.
                var columns = GetColumnSet(out var freezeColumnIndex);
                DataGrid_Import.InitDataGrid(columns);
            }
            catch (Exception ex)
            {
                Log.Error("获取列设置异常", ex);
            }
        }

        /// <summary>
        /// Turns each configured column into a grid column and counts the frozen ones. On any
        /// exception it logs and returns an empty list with freezeColumnIndex 0, leaving
        /// gridColumnFreeze at its earlier value.
        /// </summary>
        private List<ExGridMemColumn> GetColumnSet(out int freezeColumnIndex)
        {
            var gridColumn = new List<ExGridMemColumn>();
            freezeColumnIndex = 0;
            try
            {
                var columnConfigModels =
                    ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out _);

                var columns = new List<ExGridMemColumn>();
                // Starts at 1 and grows by one for each config marked IsFixed, even when that
                // config yields no column; for example, two fixed configs give 3.
                var freezeFixedColumnIndex = 1;
                foreach (var columnConfigModel in columnConfigModels)
                {
                    SetDataColum(columnConfigModel, out var col);
                    // Only column names handled in SetDataColum produce a column; any other name
                    // gives null and is left out of the grid.
                    if (col != null)
                    {
                        // The width comes from the stored config model, not from the grid's
                        // current layout.
                        col.Width = columnConfigModel.Width;
                        columns.Add(col);
                    }

                    if (columnConfigModel.IsFixed)
                    {
                        freezeFixedColumnIndex++;
                    }
                }

                freezeColumnIndex = freezeFixedColumnIndex;
                gridColumnFreeze = freezeFixedColumnIndex;
                gridColumn = columns;
            }
            catch (Exception ex)
            {
                Log.Error("获取列设置异常", ex);
            }

            return gridColumn;
        }

        /// <summary>
        /// Maps a config's ColumnName to a grid column: the serial-number and Id names get a bound
        /// column with a help-icon header, while the account names and the import-type name get
        /// template columns. An unknown name or an exception leaves dataGrid null.
        /// </summary>
        private void SetDataColum(ExColumnConfigModel columnConfigModel, out ExGridMemColumn dataGrid)
        {
            dataGrid = null;
            try
            {
                DataTemplate dataTemplate = null;
                switch (columnConfigModel.ColumnName)
                {
                    case "序号":
                    case "Id":
                        dataGrid = new ExGridMemColumn(columnConfigModel.Name, columnConfigModel.ColumnName,
                            GetColumnBinding(columnConfigModel.ColumnName), true);
                        // Ico_Help is read with as, so a missing or non-bitmap resource gives a
                        // null Image instead of an exception.
                        var imgHeaderControl = new JwButtonImage
                        {
                            Image = Resources["Ico_Help"] as BitmapImage,
                        };
                        // ColumnheaderClick is given the column name and returns the handler
                        // attached to this header button.
                        imgHeaderControl.Click += ColumnheaderClick(columnConfigModel.ColumnName);
                        dataGrid.HeaderControl = imgHeaderControl;

                        break;
                    case "账户":
                    case "用户名":
                        //账户
                        InvokeHelper.Invoke(() =>
                        {
                            // The lambda fills the captured dataTemplate local; the column below
                            // is built from whatever it holds once Invoke returns, which is null
                            // if the resource is absent or not a DataTemplate.
                            dataTemplate = Resources["PublishControl_Account"] as DataTemplate;
                        }, this);
                        dataGrid = new ExGridMemColumn(columnConfigModel.Name, columnConfigModel.ColumnName,
                            dataTemplate, true);
                        break;
                    case "导入方式":
                        //导入方式
                        InvokeHelper.Invoke(() => { dataTemplate = Resources["PublishControl_ImportType"] as DataTemplate; },
                            this);
                        dataGrid = new ExGridMemColumn(columnConfigModel.Name, columnConfigModel.ColumnName,
                            dataTemplate, true);
                        var importHeaderControl = new JwButtonImage
                        {
                            Image = this.Resources["Ico_Help"] as BitmapImage,
                        };
                        // Unlike the serial and Id header, this header uses the fixed
                        // Publishcolumnheader_Click handler rather than one built per column name.
                        importHeaderControl.Click += new RoutedEventHandler(Publishcolumnheader_Click);
                        dataGrid.HeaderControl = importHeaderControl;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                dataGrid = null;
                Log.Error("列识别异常", ex);
            }
        }

        private bool AlwaysTrue()
        {
            return true;
        }

        private bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Action
        /// </summary>
        private void InitFunc()
        {
            // Columns must be built first, because the next line reads gridColumnFreeze, which
            // SetDataGridColumn sets.
            SetDataGridColumn();
            DataGrid_Import.FrozenColumnCount = gridColumnFreeze;
            //操作区域显隐 
            VisibilityControl(false);
            //下载计划模板
            JwButton_DownloadTemplate.Click += new RoutedEventHandler(JwButton_DownloadTemplate_Click);
            JwButton_Import.Click += new RoutedEventHandler(JwButton_Import_Click);
            DataGrid_Import.LoadDataDelegate = LoadImportData;
            this.Loaded += FastAdd_Loaded;
            // Staged rows are taken once: the flag is cleared so a later FastAdd does not pick
            // them up again, and mFastAdds then refers to the same list object as mDataSour.
            if (tsmDataSour == true)
            {
                tsmDataSour = false;
                mFastAdds = mDataSour;
                DataGrid_Import.SetDataSource(mFastAdds);
            }

            // RefreshCurrentGrid is reached through the ColumnConfig type rather than an instance,
            // so each FastAdd adds its own handler to it.
            ColumnSet.ColumnConfig.RefreshCurrentGrid += ColumnConfig_RefreshCurrentGrid;
            JwGroupBox_Subject.Selecting += JwGroupBox_Subject_Selecting;
            JwGroupBox_Subject.Selected += JwGroupBox_Subject_Selected;
            Button_ColumnSet.Click += Button_ColumnSet_Click;
            DataGrid_Import.ColumnHeaderChanged += DataGrid_Import_ColumnHeaderChanged;
            DataGrid_Import.TrackingSortChangedEvent += DataGrid_Import_TrackingSortChangedEvent;
        }

        private void ColumnConfig_RefreshCurrentGrid()
        {
            try
            {
                RefreshColumns();
            }
            catch (Exception ex)
            {
                Log.Error("学科-刷新列设置异常", ex);
            }
        }

        /// <summary>
        /// Rebuilds the columns from the current settings, reapplies the freeze count and reloads
        /// the rows; if GetColumnSet fails, the grid gets an empty column set and a freeze count of
        /// 0.
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                var columns = GetColumnSet(out var freezeColumnIndex);
                DataGrid_Import.ResetColumn(columns.ToArray(), freezeColumnIndex);
                DataGrid_Import.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("学科-刷新列设置异常", ex);
            }
        }

        private void DataGrid_Import_TrackingSortChangedEvent(object obj)
        {
            try
            {
                // Stays empty unless the argument is a JwDataGridColumnSort, in which case the
                // tracked label carries only its prefix text.
                string sortName = string.Empty;

                if (obj is JwDataGridColumnSort columnSort)
                {
                    sortName = columnSort.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.xg_btn_mr, 2003001L, "列名(英文)" + sortName, "");
            }
            catch (Exception ex)
            {
                Log.Error("新增计划-TrackingSortChangedEvent异常", ex);
            }
        }

        private void DataGrid_Import_ColumnHeaderChanged()
        {
            try
            {
                // Saves the grid's current column widths under the Import group, which is one of
                // the groups in ColumnConfigEnums that GetColumnSet reads.
                ColumnConfigHelper.SaveColumnWidth(ColumnConfigEnum.Import, DataGrid_Import.Columns);
            }
            catch (Exception ex)
            {
                Log.Error("新建计划SAVE异常", ex);
            }
        }

        private void UpdateSubjectCount()
        {
            var data = DataGrid_Import.ItemsSource;
            int web = 0, ios = 0, adnroid = 0, shop = 0;
            foreach (var item in data)
            {
                if ((item as MFastAdd).Plan.Subject == 1)
                {
                    web++;
                }
                else if ((item as MFastAdd).Plan.Subject == 2)
                {
                    ios++;
                }
                else if ((item as MFastAdd).Plan.Subject == 3)
                {
                    adnroid++;
                }
                else if ((item as MFastAdd).Plan.Subject == 7)
                {
                    shop++;
                }
            }
            InvokeHelper.Invoke(() =>
            {
            });
        }

        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.xg_btn_mr, 2006000L, "", "");
            // The settings dialog is shown for the Import type; the second tracking call is sent
            // only when the dialog returns true.
            var column = new ColumnSet.ColumnConfig(HasInitColumn: true);
            column.SetDataShow(Controls.Models.ELocalMateriayType.Import);
            if (Prilarix.ExControl.ShellWindow.PopupShowDialog("资源列表设置", column, Window.GetWindow(this))) //打开列设置窗口
            {
                TrackingManager.ClickAsync(ETrackCode.xg_btn_mr, 2006001L, "", "");
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public static List<MFastAdd> mDataSour = null;

        /// <summary>
        /// 数据源
        /// </summary>
        public static bool tsmDataSour = false;

        public static int app = 1;

        public static bool trues;

        public static bool bofs;

        private Result<MFastAddInfo> result = new Result<MFastAddInfo>();

        /// <summary>
        /// Result handed out through IResultFilter; only this class can replace it, and it starts
        /// as an empty Result instance.
        /// </summary>
        public Result<MFastAddInfo> Result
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
    }
}
