/*
 * Shows a grid of up to six rows by six columns of CrownListItem cells and turns the visible cells
 * into an MCrownList. The two combo boxes set how many rows and columns are shown. Their handlers
 * hide row models and template columns, update Row and Column and set the shared sUrlturnOn count,
 * which the text blocks display. GetValue later reads only the first Row rows and the visible
 * columns, so the combos decide what is returned. GetTreeMaterial is registered on CrownListItem's
 * static hook and forwards to this class's own static hook, where CrownListAdd registers its
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Model;
using log4net;
using UserControl = System.Windows.Controls.UserControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// CrownList.xaml 的交互逻辑
    /// </summary>
    public partial class CrownList : UserControl, IResultFilter<MCrownList>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CrownList));

        /// <summary>
        /// 设置模块列数可选性
        /// </summary>
        static List<int> Visiable = new List<int>() { 3, 4, 5, 6 };
        /// <summary>
        /// 设置模块行数可选性
        /// </summary>
        static List<int> RowVisiable = new List<int>() { 4, 5, 6 };

        /// <summary>
        /// Six row models bound to CrownListGrid. The field stays null until the first Loaded, and
        /// Rows_SelectionChanged treats null as "grid not built yet".
        /// </summary>
        private ObservableCollection<CrownListBindModel> mCrownListBindModel;

        /// <summary>
        /// 列数
        /// </summary>
        int Column = 3;
        /// <summary>
        /// Column and Row belong to each CrownList instance; sUrlturnOn is static and shared.
        /// InitEvent sets Column and Row to 3 and 4 when a new one is built.
        /// </summary>
        int Row = 4;
        /// <summary>
        /// Shown in TextBlock_MaxUrlCount: 2 when 4 to 6 columns are chosen, otherwise 1.
        /// </summary>
        static int sUrlturnOn = 1;

        /// <summary>
        /// Static hook shared by all instances; CrownListAdd adds its handler with += while it is
        /// loaded, and the last handler's result is used.
        /// </summary>
        public static Func<List<long>> GetMyTreeMaterial;

        /// <summary>
        /// 初始化皇冠卡片元素一个新的实例。
        /// </summary>
        public CrownList()
        {
            InitializeComponent();
            // InitEvent selects index 0 in both combos, so Columns_SelectionChanged already runs
            // here, before any grid rows exist.
            InitEvent();
        }

        #region Model

        public Result<MCrownList> Result { get; private set; } = new Result<MCrownList>();

        #endregion


        #region 方法
        #region 列表操作
        /// <summary>
        /// 添加行
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again after the control is unloaded and reattached; returning
                // here keeps the existing rows and what their cells hold.
                if (mCrownListBindModel != null)
                {
                    return;
                }
                mCrownListBindModel = new ObservableCollection<CrownListBindModel>();
                for (int i = 0; i < 6; i++)
                {
                    CrownListBindModel rowModel = new CrownListBindModel();
                    rowModel.ID = i + 1;
                    rowModel.RowName = "第" + (i + 1).ToString() + "行";
                    // Indices 4 and 5 (rows 5 and 6) start hidden, which matches the default of 4
                    // rows.
                    if (i > 3)
                    {
                        rowModel.Visiable = false;
                    }
                    mCrownListBindModel.Add(rowModel);
                }
                this.CrownListGrid.ItemsSource = mCrownListBindModel;
            }
            catch (Exception ex)
            {
                log.Error("UserControl_Loaded", ex);
            }
        }

        private void Rows_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // During construction the combo selects 4 before Loaded has built the rows, so
                // this returns and Row keeps the 4 set in InitEvent.
                if (mCrownListBindModel == null || mCrownListBindModel.Count == 0)
                {
                    return;
                }

                if (Combo_Rows.SelectedItem != null)
                {
                    int rowNumber = (int)Combo_Rows.SelectedItem;

                    foreach (var item in mCrownListBindModel)
                    {
                        item.Visiable = true;
                        // Rows are shown in ID order: choosing 5 leaves IDs 1 to 5 visible and
                        // hides ID 6.
                        if (item.ID > rowNumber)
                        {
                            item.Visiable = false;
                        }
                    }
                    // GetValue uses Row to decide how many grid rows to read.
                    Row = rowNumber;
                }
            }
            catch (Exception ex)
            {
                log.Error("Rows_SelectionChanged", ex);
            }
        }

        private void Columns_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (Combo_Columns.SelectedItem != null)
                {
                    int columnNumber = (int)Combo_Columns.SelectedItem;
                    // Columns 1 to 3 are never hidden here; each case shows the extra columns up
                    // to the chosen count. For example, 5 shows Column4 and Column5 and collapses
                    // Column6.
                    switch (columnNumber)
                    {
                        case 6:
                            Column4.Visibility = Visibility.Visible;
                            Column5.Visibility = Visibility.Visible;
                            Column6.Visibility = Visibility.Visible;
                            sUrlturnOn = 2;
                            break;
                        case 5:
                            Column4.Visibility = Visibility.Visible;
                            Column5.Visibility = Visibility.Visible;
                            Column6.Visibility = Visibility.Collapsed;
                            sUrlturnOn = 2;
                            break;
                        case 4:
                            Column4.Visibility = Visibility.Visible;
                            Column5.Visibility = Visibility.Collapsed;
                            Column6.Visibility = Visibility.Collapsed;
                            sUrlturnOn = 2;
                            break;
                        case 3:
                            Column4.Visibility = Visibility.Collapsed;
                            Column5.Visibility = Visibility.Collapsed;
                            Column6.Visibility = Visibility.Collapsed;
                            sUrlturnOn = 1;
                            break;
                        // A value outside the list leaves every column's visibility unchanged and
                        // only sets the count to 1.
                        default:
                            sUrlturnOn = 1;
                            break;
                    }
                    // Column is only displayed; GetValue checks each column's Visibility instead.
                    Column = columnNumber;
                    UpdatePropertyUrlCount();
                }

            }
            catch (Exception ex)
            {
                log.Error("Columns_SelectionChanged", ex);
            }
        }


        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            this.Loaded += UserControl_Loaded;
            Column = 3;
            Row = 4;
            // Static event; the handler is removed on unload and restored on load.
            CrownListItem.GetMyTreeMaterial += GetTreeMaterial;
            // The constructor has already added the handler once, so removing it before adding it
            // again leaves a single copy each time Loaded fires.
            Loaded += (s, e) => { CrownListItem.GetMyTreeMaterial -= GetTreeMaterial; CrownListItem.GetMyTreeMaterial += GetTreeMaterial; };
            Unloaded += (s, e) => CrownListItem.GetMyTreeMaterial -= GetTreeMaterial;

            #region 行

            Combo_Columns.ItemsSource = Visiable;
            Combo_Columns.SelectionChanged += Columns_SelectionChanged;
            // The handler is attached first, so setting the index raises SelectionChanged, which
            // applies the 3-column layout and fills both text blocks.
            Combo_Columns.SelectedIndex = 0;
            Combo_Rows.ItemsSource = RowVisiable;
            Combo_Rows.SelectionChanged += Rows_SelectionChanged;
            Combo_Rows.SelectedIndex = 0;
            #endregion
        }

        private List<long> GetTreeMaterial()
        {
            // Returns null when nothing is registered on CrownList.GetMyTreeMaterial, for example
            // after CrownListAdd has been unloaded.
            return GetMyTreeMaterial?.Invoke();
        }

        private void UpdatePropertyUrlCount()
        {
            try
            {
                // Any exception from the text update is logged here and not passed back to the
                // selection handler.
                Prilarix.Control.InvokeHelper.Invoke(this, UpdateUrlCountText, "", 0);
            }
            catch (Exception ex)
            {
                log.Error("UpdatePropertyUrlCount", ex);
            }
        }

        private void UpdateUrlCountText()
        {
            TextBlock_Columns.Text = Column.ToString();
            TextBlock_MaxUrlCount.Text = sUrlturnOn.ToString();
        }
        #endregion

        #region 赋值图片
        /// <summary>
        /// Builds an MCrownList with six row entries: the first Row rows come from the grid cells
        /// and the rest are left empty. For each visible template column from index 1 on, the
        /// cell's uc_upSY element is read, and its Text and Url go into the colN fields with the
        /// same number. Column 0 is not read. Exceptions are logged and give null, which callers
        /// must check.
        /// </summary>
        public Result<MCrownList> GetValue()
        {
            try
            {
                MCrownList model = new MCrownList();
                for (int i = 0; i < Row; i++)
                {
                    CrownListRowInfo rowModel = new CrownListRowInfo();
                    // j is both the grid column index and the colN field number, so reordering the
                    // grid columns changes which field a cell fills.
                    for (int j = 1; j < CrownListGrid.Columns.Count; j++)
                    {
                        // Collapsed columns are skipped, so with 3 columns the col4 to col6 fields
                        // keep their defaults.
                        if (CrownListGrid.Columns[j] is DataGridTemplateColumn && CrownListGrid.Columns[j].Visibility == Visibility.Visible)
                        {
                            // Items[i] is row model i, the row shown with ID i+1.
                            FrameworkElement columnCell = (CrownListGrid.Columns[j] as DataGridTemplateColumn).GetCellContent(CrownListGrid.Items[i]);
                            object content = (CrownListGrid.Columns[j] as DataGridTemplateColumn).CellTemplate.FindName("uc_upSY", columnCell);
                            if (content != null && content is CrownListItem)
                            {
                                CrownListItem GridItem = content as CrownListItem;
                                if (GridItem != null)
                                {
                                    var ColumnModel = GridItem.GetValue().Data;
                                    switch (j)
                                    {
                                        case 1:
                                            rowModel.col1Name = ColumnModel.Text;
                                            rowModel.col1Url = ColumnModel.Url;
                                            break;
                                        case 2:
                                            rowModel.col2Name = ColumnModel.Text;
                                            rowModel.col2Url = ColumnModel.Url;
                                            break;
                                        case 3:
                                            rowModel.col3Name = ColumnModel.Text;
                                            rowModel.col3Url = ColumnModel.Url;
                                            break;
                                        case 4:
                                            rowModel.col4Name = ColumnModel.Text;
                                            rowModel.col4Url = ColumnModel.Url;
                                            break;
                                        case 5:
                                            rowModel.col5Name = ColumnModel.Text;
                                            rowModel.col5Url = ColumnModel.Url;
                                            break;
                                        case 6:
                                            rowModel.col6Name = ColumnModel.Text;
                                            rowModel.col6Url = ColumnModel.Url;
                                            break;

                                    }
                                }
                            }
                        }


                    }
                    // The assignment by index needs crownListRowList to already hold six slots
                    // when a new MCrownList is created.
                    model.crownListRowList[i] = rowModel;
                }
                // Example: with Row = 4, indices 4 and 5 get empty rows even if their cells still
                // hold data from before the row count was lowered.
                for (int i = Row; i < 6; i++)
                {
                    model.crownListRowList[i] = new CrownListRowInfo();
                }
                return this.Result.Success(model);
            }
            catch (Exception ex)
            {
                log.Error("Getvalue 错误", ex);

                return null;
            }
        }

        /// <summary>
        /// Left empty: the grid is never filled from a model.
        /// </summary>
        public void SetValue(MCrownList data)
        {
        }
        #endregion
        #endregion
    }
}
