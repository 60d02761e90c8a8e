/*
 * Lists creative-recommendation material rows in a filterable data grid. From there the user can
 * export selected rows to CSV, batch-add the selected recommendations per account, open a
 * multi-account detail view, or start a background pull of recommendation pages for chosen
 * accounts. The constructor builds a SearchCache over the joined query from GetCommand and then
 * initialises the grid with columns derived from the saved column configuration. Whenever the grid
 * loads, LoadGridData turns the selected tree items plus the grid's filter condition into one
 * SearchIndex per tree item and asks the cache for matching rows. Selection handling reads the
 * account from DBIndex.ID and the recommendation key from Key[1], and the tip panel's hidden state
 * persists in an ini file under _TipsKey.
 */
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using QuaveNor.SEM.Model;
using Prilarix.Editor.BaiduSEM.Client.Controls.Add;
using Prilarix.Data.V3;
// The tip box with a caption (Show(tip, caption, isYesNo)) is the client's MessageTip.
using PopupMessageBoxPlus = Prilarix.Editor.BaiduSEM.Client.Controls.MessageTip;
using ProgressHelper = Prilarix.Editor.BaiduSEM.Client.Controls.Progress.ProgressHelper;
using IdeaRecommendInfo = QuaveNor.Model.IdeaRecommendInfo;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// IdeaRecommendControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaRecommendControl : MainControlContent
    {
        #region Figld

        /// <summary>
        /// 显示列配置
        /// </summary>
        static readonly List<ColumnConfigEnum> ExportColumn = new List<ColumnConfigEnum>() {
            ColumnConfigEnum.IdeaRecommend
        };

        /// <summary>
        /// 查询列
        /// </summary>
        private static List<MSearchColumnType> EColumnConnect = new List<MSearchColumnType>();

        /// <summary>
        /// 提示Key
        /// </summary>
        readonly string _TipsKey = "SEM_IdeaRecommend_Tips";

        public Action SetTipsMargin;


        /// <summary>
        /// 缓存ID
        /// </summary>
        SearchCache _SearchCache;
        /// <summary>
        /// 已读取配置
        /// </summary>
        private bool _IsLoadedConfig = false;

        /// <summary>
        /// 最近一次查询条件
        /// </summary>
        private ExGridDataCondition _ExGridDataCondition;

        #endregion

        #region Init

        /// <summary>
        /// 初始化
        /// </summary>
        public IdeaRecommendControl() : base()
        {
            // InitializeComponent has to run before anything else here, because the cache setup,
            // bindData and InitDataGrid all touch named controls and resources that the XAML
            // defines.
            InitializeComponent();
            // The cache is created before InitDataGrid because that method hands _SearchCache to
            // the grid. Rows are keyed by the two columns in this array, in this order: account id
            // first, creative MD5 second.
            _SearchCache = new SearchCache(GetCommand(), new Prilarix.Data.V3.Column[] { Prilarix.Data.V3.Sem.Account.AccountId, Prilarix.Data.V3.Sem.IdeaRecommendMateria.CreativeMd5 });
            // Event handlers and the grid's LoadData and GetSearchIndex callbacks are attached
            // before the grid is initialised with its columns.
            this.bindData();
            InitDataGrid();

        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                int fixedCount;
                List<ExGridDataColumn> columns = GetColumns(out fixedCount);
                // fixedCount comes from GetColumns and is passed as the grid's frozen-column
                // count. If GetColumns fails early, this passes an empty column list and a count
                // of 0.
                JwDataGrid_IdeaRecommend.InitDataGrid(_SearchCache, columns, null, fixedCount, 120, 50, 800);
            }
            catch (Exception ex)
            { ErrorLog(ex); }
        }

        /// <summary>
        /// 根据列配置获取表格列
        /// </summary>
        /// <param name="fixedCount">固定列数</param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int fixedCount)
        {
            // The result starts empty and fixedCount starts at 0, so a failure before the loop
            // finishes still returns usable, empty values through the catch.
            List<ExGridDataColumn> result = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                int configCount;
                // Reads the user's saved column configuration for the IdeaRecommend group; the
                // order of configs here becomes the grid's column order.
                List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(ExportColumn, out configCount);
                // EColumnConnect is static and is rebuilt on every call, so all instances of this
                // control share the search columns from whichever instance built its columns last.
                EColumnConnect = new List<MSearchColumnType>();
                List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
                // The count starts at 1, not 0, so the frozen count is one more than the number of
                // fixed configs. For example, two configs with IsFixed set give a fixedCount of 3.
                int frozenCount = 1;
                foreach (var config in configs)
                {
                    SqlColumn sqlColumn;
                    // Configs are matched case-insensitively against BIdeaRecommend.DisplayColumn
                    // keys. A config with no matching key is skipped entirely, and its IsFixed
                    // flag is not counted.
                    if (BIdeaRecommend.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                    {
                        ExGridDataColumn gridColumn;
                        MSearchColumnType searchColumn;
                        CreateColumn(sqlColumn, out gridColumn, out searchColumn);
                        // CreateColumn leaves both outputs null for names outside its switch. Such
                        // a column is then neither shown nor searchable, yet its IsFixed flag
                        // still counts toward frozenCount below.
                        if (gridColumn != null)
                        {
                            columns.Add(gridColumn);
                        }
                        if (searchColumn != null)
                        {
                            EColumnConnect.Add(searchColumn);
                        }
                        if (config.IsFixed)
                        {
                            frozenCount++;
                        }
                    }
                }
                fixedCount = frozenCount;
                result = columns;
                return result;
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return result;
            }
        }

        /// <summary>
        /// 创建表格列和查询列
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="gridColumn"></param>
        /// <param name="searchColumn"></param>
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn gridColumn, out MSearchColumnType searchColumn)
        {
            // Both outputs start as null so that an unmatched name, or an exception inside the
            // switch, returns nulls that GetColumns skips.
            gridColumn = null;
            searchColumn = null;
            try
            {
                // The alias is preferred when present, so the switch matches the name the query
                // exposes rather than the underlying column name.
                string name = sqlColumn.Name;
                if (!string.IsNullOrEmpty(sqlColumn.AsName))
                {
                    name = sqlColumn.AsName;
                }
                switch (name.ToLower())
                {
                    case "materialid":
                        // Material ID is the only column given an explicit header text; the others
                        // take their title from the SqlColumn itself.
                        gridColumn = new ExGridDataColumn(sqlColumn, "素材ID", false, true, new ExGridDataFilter(JwDataGridFilterType.Number, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, "", "", true);
                        break;
                    case "settlementratio":
                        // Settlement ratio uses FilterPercent as a custom filter delegate, so the
                        // percentage the user types is converted to the stored fraction before the
                        // query is built.
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Number, null, new ExGridDataFilterCustomDelegate(this.FilterPercent)));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, "", "", true);
                        break;
                    // These columns all get a plain text filter in the grid and a matching text
                    // search column.
                    case "planname":
                    case "adshowdomain":
                    case "adurl":
                    case "adurlpage":
                    case "mobileadurl":
                    case "mobileurlpage":
                    case "description1":
                    case "description2":
                    case "groupname":
                    case "accountname":
                    case "username":
                        gridColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                    case "title":
                        DataTemplate _Template = null;
                        // The title column's cell template is read from this control's
                        // IdeaTitleTemplateColumn resource, so titles render with that template
                        // instead of a plain text cell.
                        InvokeHelper.Invoke(delegate
                        {
                            _Template = (this.Resources["IdeaTitleTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                        });
                        // Title is the only column created with the third constructor argument set
                        // to true.
                        gridColumn = new ExGridDataColumn(sqlColumn, _Template, true, true, new ExGridDataFilter(JwDataGridFilterType.Text, null, null));
                        searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                        break;
                }
            }
            catch (Exception ex)
            { ErrorLog(ex); }
        }

        /// <summary>
        /// 百分比列的筛选条件（界面输入值除以100）
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder FilterPercent(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // An empty WhereBuilder is the fallback result for unsupported filter signs and for
            // any exception, such as a value list shorter than the chosen sign needs.
            WhereBuilder where = new WhereBuilder();
            try
            {
                Column column = sqlColumn.Column;
                List<object> values = filter.FilterItem.ValueList;
                switch (filter.FilterItem.FilterSign)
                {
                    // Example: the user enters 25 with Equal, and the condition becomes column ==
                    // 0.25.
                    case EFilterSign.Equal:
                        where.And(column == new Value[] { new Value(MyConvert.ToDouble(values[0], 0.0) / 100.0) });
                        break;
                    case EFilterSign.NotEqual:
                        where.And(column != new Value[] { new Value(MyConvert.ToDouble(values[0], 0.0) / 100.0) });
                        break;
                    // Example: a Between filter of 10 to 20 produces column > 0.1 and column <
                    // 0.2. Both comparisons are strict, so the endpoints themselves are excluded,
                    // and the bounds are passed as strings.
                    case EFilterSign.Between:
                        double min = MyConvert.ToDouble(values[0], 0.0) / 100.0;
                        double max = MyConvert.ToDouble(values[1], 0.0) / 100.0;
                        where.Or(column > (Value)min.ToString() & column < (Value)max.ToString());
                        break;
                    // Greater, GreaterEqual, Less and LessEqual each divide the single input by
                    // 100 before comparing, so entering 5 compares against 0.05.
                    case EFilterSign.Greater:
                        where.And(column > (Value)(MyConvert.ToDouble(values[0], 0.0) / 100.0));
                        break;
                    case EFilterSign.GreaterEqual:
                        where.And(column >= (Value)(MyConvert.ToDouble(values[0], 0.0) / 100.0));
                        break;
                    case EFilterSign.Less:
                        where.And(column < (Value)(MyConvert.ToDouble(values[0], 0.0) / 100.0));
                        break;
                    case EFilterSign.LessEqual:
                        where.And(column <= (Value)(MyConvert.ToDouble(values[0], 0.0) / 100.0));
                        break;
                    default:
                        return where;
                }
                return where;
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return where;
            }
        }

        //绑定事件
        private void bindData()
        {


            // The dropdown items for batch add and detail are wired here alongside the toolbar
            // buttons; the handlers read the grid selection themselves when clicked.
            ButtonBoxItem_BatchAdd.Click += this.Button_BatchAdd_Click;
            ButtonBoxItem_Detail.Click += this.Button_Detail_Click;



            Button_Refresh.Click += this.Button_Refresh_Click;
            Button_Export.Click += this.Button_Export_Click;
            Button_NOShow.Click += new RoutedEventHandler(this.Button_No_Show);
            this.Button_CloseTips.Click += new RoutedEventHandler(this.Button_CloseTips_Click);
            this.setTips();
            // Both grid callbacks lead into GetSearchIndexs, so every load stores the latest
            // condition in _ExGridDataCondition and sets the cache's sort.
            this.JwDataGrid_IdeaRecommend.LoadData += new ExGridData.LoadDataDelegate(this.LoadGridData);
            JwDataGrid_IdeaRecommend.GetSearchIndex = new ExGridData.GetSearchIndexDelegate(this.GetSearchIndexs);
            // The watermark lists the text fields the grid's search box is meant to cover.
            JwDataGrid_IdeaRecommend.SearchWatermark = "原始方案名称／原始单元名称／标题／描述1／描述2（PC）／描述2（WAP）／访问URL（PC）／移动访问URL";
            JwDataGrid_IdeaRecommend.SearchUnique = "SEM_IdeaRecommendControl" + 154.ToString();
        }


        #endregion

        #region Event


        /// <summary>
        /// Closing hides the tips only for the current session; nothing is written to the ini file,
        /// so setTips shows them again the next time the control loads.
        /// </summary>
        private void Button_CloseTips_Click(object obj, RoutedEventArgs e)
        {
            sp_Tips.Visibility = Visibility.Collapsed;
            _IsLoadedConfig = true;
        }
        /// <summary>
        /// 不再提示
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Button_No_Show(object obj, RoutedEventArgs e)
        {
            // Unlike the close button, this one persists the choice, so later loads keep the tips
            // hidden.
            sp_Tips.Visibility = Visibility.Collapsed;
            _IsLoadedConfig = true;
            IniFileHelper ini = new IniFileHelper(AppConfig.IniLocalizationFilePath);
            if (ini == null) { return; }
            string sValue = Visibility.Collapsed.ToString();
            // Writes "Collapsed" using _TipsKey as both section and key, the same pair that
            // setTips reads.
            ini.WriteString(this._TipsKey, this._TipsKey, sValue);
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object obj, RoutedEventArgs e)
        {
            try
            {
                // Only rows selected in the grid are exported; with no selection, a tip is shown
                // and nothing else happens.
                List<SearchKey> _Keys = JwDataGrid_IdeaRecommend.GetSelectedKeys();
                if (_Keys == null || _Keys.Count == 0)
                {
                    PopupMessageBoxPlus.Show("未选中任何数据！", "操作提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1012000, "触发点击-导出 IdeaRecommendControl", MenuNames.SemCreativeIdea);

                #region  选择保存路径

                // The dialog opens in the last export directory, and the suggested file name is
                // built for that directory.
                var tempUrl = AppConfig.Method.GetExportPathEvent(); ;
                string _FileName = string.Empty;
                SaveFileDialog sfd = new SaveFileDialog();//构造一个sfd的对象
                sfd.InitialDirectory = tempUrl; //设置默认打开路径
                sfd.FileName = FileHelper.FileAttachNum_FileName(tempUrl, "创意推荐明细数据", ".csv");
                sfd.DefaultExt = ".csv";
                sfd.Filter = "(*.csv)|*.csv";
                sfd.RestoreDirectory = true;
                // Cancelling the dialog ends the export before any tracking of success or file
                // creation.
                if (sfd.ShowDialog() == false)
                {
                    return;
                }

                FileInfo fi = new FileInfo(sfd.FileName);
                // The chosen directory is saved as the export path, so the next export's dialog
                // starts there.
                AppConfig.Method.SetExportPathEvent(fi.DirectoryName);

                #endregion

                _FileName = sfd.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                var columns = JwDataGrid_IdeaRecommend.GetJwColumns();
                if (columns == null && columns.Count <= 0)
                {
                    return;
                }
                // Only columns visible in the grid are exported, in the grid's column order;
                // hidden columns are left out of both the header and the rows.
                foreach (var item in columns)
                {
                    if (item.Visibility == Visibility.Visible)
                    {
                        _ColumnsList.Add(item);
                    }

                }
                string title = "创意推荐明细数据";
                // The whole write happens inside the progress callback, with the file name, keys
                // and column list captured from the UI thread beforehand.
                ProgressHelper.ShowProgress(title, "正在导出中...", progress =>
                {
                    int _MaxCount = _Keys.Count;
                    int _ExportCount = 0;
                    int _Error = 0;
                    progress.ReportProgress(0, _MaxCount);
                    // FileMode.Create replaces any existing file at the chosen path.
                    using (FileStream fs = new FileStream(_FileName, FileMode.Create))
                    {
                        // The file is written in Encoding.Default, the platform's default
                        // encoding, not in an explicitly chosen one.
                        using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                        {
                            // The invariant culture keeps CsvHelper's formatting independent of
                            // the user's regional settings.
                            CsvConfiguration _CsvConfiguration = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture);
                            _CsvConfiguration.ReadingExceptionOccurred += new CsvHelper.ReadingExceptionOccurred(this.OnReadingException);
                            using (var csv = new CsvHelper.CsvWriter(sw, _CsvConfiguration))
                            {
                                if (_ColumnsList == null || _ColumnsList.Count == 0) return;
                                foreach (var item in _ColumnsList)
                                {
                                    // The header row uses each column's grid title, so the CSV
                                    // headers match what the user sees.
                                    csv.WriteField(item.ColumnTitle);
                                }
                                csv.NextRecord();
                                // Rows are fetched from the grid for the selected keys only. Each
                                // row is indexed by the grid column's SqlColumn.
                                var rows = JwDataGrid_IdeaRecommend.GetDataRow(_Keys.ToArray());
                                foreach (var item in rows)
                                {
                                    _ExportCount++;
                                    _Error++;
                                    foreach (var column in _ColumnsList)
                                    {
                                        // A null cell becomes an empty field, keeping every row
                                        // aligned with the header.
                                        var content = item[column.Column];
                                        if (content == null)
                                        {
                                            csv.WriteField(string.Empty);
                                            continue;
                                        }

                                        // Values go through FormatExportValue, so ratios,
                                        // platforms and decimals are written in display form
                                        // rather than as raw stored values.
                                        var contentString = this.FormatExportValue(column.Column.Column, content);

                                        csv.WriteField(contentString);
                                    }
                                    progress.ReportProgress(_ExportCount, _MaxCount, _Error);
                                    csv.NextRecord();
                                }
                            }
                        }
                    }
                    progress.ReportComplete(_Error, _MaxCount - _Error, _FileName, title, "文件导出完成ITC");
                    TrackingManager.ClickAsync(ETrackCode.按钮点击, 1012001, "导出 IdeaRecommendControl 成功", MenuNames.SemCreativeIdea);
                }, null);




            }
            catch (Exception ex)
            { ErrorLog(ex); }

        }
        /// <summary>
        /// 读取异常
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool OnReadingException(CsvHelper.ReadingExceptionOccurredArgs args)
        {
            // Logs the message and returns false; in CsvHelper, that return value means the
            // reading exception is not rethrown.
            ErrorLog(args.Exception.Message);
            return false;
        }


        private object FormatExportValue(Column column, object content)
        {
            string name;
            try
            {
                // A null value becomes an empty string. The export loop already writes an empty
                // field for nulls before calling this method.
                if (content == null)
                {
                    return string.Empty;
                }
                // The switch uses the column's Name in lowercase, not its alias. CreateColumn, by
                // contrast, prefers the alias.
                name = column.Name.ToLower();
                switch (name)
                {
                    case "platid":
                        // The platform id becomes its display name through
                        // EnumFilterManager.PlatformName. Unknown or unconvertible ids give an
                        // empty string.
                        int plat = MyConvert.ToInt(content, 0);
                        if (EnumFilterManager.PlatformName.TryGetValue(plat, out var value2))
                        {
                            return value2;
                        }
                        return string.Empty;
                    // Identifiers, URLs and texts are written as their plain string form, with no
                    // numeric formatting.
                    case "materialid":
                    case "adshowdomain":
                    case "adurl":
                    case "adurlpage":
                    case "mobileadurl":
                    case "mobileurlpage":
                    case "description1":
                    case "description2":
                    case "title":
                        return content.ToString();
                    case "settlementratio":
                        // The stored fraction is scaled to a percentage; for example, 0.125 is
                        // written as "12.5%".
                        return (MyConvert.ToDouble(content, 0.0) * 100.0).ToString() + "%";
                    default:
                        // Other decimal columns are formatted through DisplayHelper: as a
                        // percentage when the title contains 消费 or 转化率, and as a plain double
                        // otherwise.
                        if (column.Type == DataType.Decimal)
                        {
                            double d = MyConvert.ToDouble(content, 0.0);
                            if (column.Title.IndexOf("消费") >= 0 || column.Title.IndexOf("转化率") >= 0)
                            {
                                return DisplayHelper.DoublePercent(d);
                            }
                            return DisplayHelper.Double(d);
                        }
                        // Non-decimal values are returned unchanged, and the CSV writer writes
                        // their default string form.
                        return content;
                }
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return content;
            }
        }

        /// <summary>
        /// 同步优先级
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Button_Refresh_Click(object obj, RoutedEventArgs e)
        {
            // The refresh dialog starts from every configured account plus the current tree
            // selection, so the user can choose which accounts to sync.
            List<QuaveNor.Ellanix.V4.Account.AccItem> dataSource = AppConfig.AccountList;
            List<MLeftTreeFilter> selectTreeItems = this.SelectTreeItems;
            
            ModulesRefresh temp = new ModulesRefresh() { 
                Width = 444,
                Height = 75
            };
            temp.SetAccountItems(dataSource,selectTreeItems);
            // The dialog is shown modally, so temp.Result is read only after it closes; a null
            // Data result means nothing is refreshed.
            ShellWindow.PopupShowDialog("优先级同步", temp, Window.GetWindow(this));
            if (temp.Result.Data == null) { return; }
            var accids = temp.Result.Data.accid;
            this.RefreshPriority(accids);
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object obj, RoutedEventArgs e)
        {
            try
            {
                // The add window gets the selection both ways: as an immediate snapshot through
                // LoadData, and as a callback it can call again later through GetSelectedKey.
                IdeaRecommendAdd win = new IdeaRecommendAdd();
                win.GetSelectedKey += new Func<List<SelectedIndex<string>>>(this.GetSelectedIndex);
                List<SelectedIndex<string>> index = this.GetSelectedIndex();
                win.LoadData(index);
                ShellWindow.PopupShowDialog("新增创意推荐", win, Window.GetWindow(this));
            }
            catch (Exception ex)
            { ErrorLog(ex); }
        }

        /// <summary>
        /// 添加的下拉菜单，本方法为批量添加创意推荐
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Button_BatchAdd_Click(object obj, RoutedEventArgs e)
        {
            try
            {
                // Batch add works on the grid's current selection; with nothing selected it shows
                // a tip and starts no background work.
                var _Keys = JwDataGrid_IdeaRecommend.GetSelectedKeys();
                if (_Keys == null || _Keys.Count == 0)
                {
                    PopupMessageBoxPlus.Show("未选中任何数据！", "操作提示", false);
                    return;
                }
                BatchAddIdeaRecommend(_Keys);
            }
            catch (Exception ex)
            { ErrorLog(ex); }
        }

        /// <summary>
        /// 点击查看创意推荐明细
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void Button_Detail_Click(object obj, RoutedEventArgs e)
        {
            try
            {
                var _Keys = JwDataGrid_IdeaRecommend.GetSelectedKeys();
                if (_Keys == null || _Keys.Count == 0)
                {
                    PopupMessageBoxPlus.Show("未选中任何数据！", "操作提示", false);
                    return;
                }
                // The detail window is not given the keys directly. It pulls them through the
                // GetSelectedKey callback, grouped by platform and account as GetSelectedIndex
                // builds them.
                ModuleSelectorGroup win = new ModuleSelectorGroup()
                {
                    Width = 1024,
                    Height = 500
                };
                win.GetSelectedKey += new Func<List<SelectedIndex<string>>>(this.GetSelectedIndex);
                ShellWindow.PopupShowDialog("创意推荐明细（多账户）", win, Window.GetWindow(this));
            }
            catch (Exception ex)
            { ErrorLog(ex); }
        }

        #endregion

        #region Action
        //同步各账户的创意推荐
        private void RefreshPriority(List<long> accid)
        {
            // {0} is replaced with the percentage of accounts finished and shown as the button's
            // text while the refresh runs.
            string _Format = "[刷新数据：{0}%]";
            // The button text shows progress during the background work and is set back to its
            // normal label once all accounts are done.
            Button_Refresh.Content = "正在推送中...";
            ThreadPoolHelper.Work(delegate
            {
                int _MaxCount = accid.Count;
                int _Current = 0;
                string _Lock = "AccountAndPlan_DataGridHelper_Lock";
                // At most four accounts are processed at the same time; each account pages through
                // its recommendations independently.
                Parallel.ForEach(accid, new ParallelOptions { MaxDegreeOfParallelism = 4 }, delegate (long acc)
                {
                    int _Offset = 0;
                    ReturnArray<IdeaRecommendInfo> data;
                    while (true)
                    {

                        var _AccountId = acc;
                        // Each request asks for 100 items starting at _Offset, and the offset
                        // moves forward by 100 after every request.
                        var _Condton = new IdeaRecommendList() { AdviceKey = "IdeaRecommendControl(更新方案ByAccountIdAndPlanIds)", Condition = new DetailQueryCondition() { limit = new int[] { _Offset, 100 } } };
                        data = QuaveNor.SEM.Baidu.IdeaRecommend.List(_AccountId, _Condton);
                        _Offset += 100;


                        // Every page request is followed by a one-second pause, so an account with
                        // n pages takes at least n seconds.
                        Thread.Sleep(1000);
                        // Paging stops on an empty result or when the first item's material list
                        // is not exactly 100 long. Example: lists of 100, 100 and 37 mean three
                        // requests, at offsets 0, 100 and 200.
                        if (data == null || data.Datas == null || !data.Datas.Any() || data.Datas[0].content == null || data.Datas[0].content.materialList == null || data.Datas[0].content.materialList.Length != 100)
                            break;

                    }
                    //更新进度
                    lock (_Lock)
                    {
                        // Progress counts finished accounts. Example: 3 of 8 accounts done gives
                        // Math.Round(37.5, 2), shown as [刷新数据：37.5%].
                        Interlocked.Increment(ref _Current);
                        double _CurrentDouble = Math.Round(_Current * 100.0 / _MaxCount, 2);
                        // The button lives on the UI thread, so each progress update is marshalled
                        // there from the worker thread.
                        InvokeHelper.Invoke(delegate
                        {
                            Button_Refresh.Content = string.Format(_Format, _CurrentDouble);
                        });
                    }
                });

                // Runs after Parallel.ForEach returns, which means every account's paging has
                // finished.
                InvokeHelper.Invoke(() =>
                {
                    Button_Refresh.Content = "同步优先级";
                });
            }, "");
        }
        //如果用户设置了，不再提示，所以加载时隐藏
        private void setTips()
        {
            // Reads the same section/key pair that Button_No_Show writes to.
            Prilarix.Common.IniFileHelper fileHelper = new IniFileHelper(AppConfig.IniLocalizationFilePath);
            string str2 = Visibility.Visible.ToString();
            // "Visible" is the default when no entry exists, so the tips show until the user
            // chooses not to show them again.
            string st = fileHelper.ReadString(this._TipsKey, this._TipsKey, str2);
            InvokeHelper.Invoke(delegate
            {
                // Only the exact text "Visible" shows the panel; any other stored value hides it.
                if (st.Equals(Visibility.Visible.ToString()))
                {
                    sp_Tips.Visibility = Visibility.Visible;
                }
                else
                {
                    sp_Tips.Visibility = Visibility.Collapsed;
                }
            });
        }



        /// <summary>
        /// 通过DataGrid中已经选择的创意推荐，生成SelectedIndex
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<string>> GetSelectedIndex()
        {
            // Flattens GetIndexPath into one SelectedIndex per platform and account pair, each
            // carrying that account's recommendation keys. Example: keys for accounts 10, 10 and
            // 20 on one platform give two entries.
            List<SelectedIndex<string>> _SelectedIndex = new List<SelectedIndex<string>>();
            try
            {

                // An exception is logged, and whatever entries were built so far are returned.
                var indexPath = GetIndexPath(JwDataGrid_IdeaRecommend.GetSelectedKeys());
                foreach (var item in indexPath)
                {
                    foreach (var item2 in item.Value)
                    {
                        _SelectedIndex.Add(new SelectedIndex<string>(item.Key, item2.Key, item2.Value, 0));
                    }
                }

            }
            catch (Exception ex)
            { ErrorLog(ex); }
            return _SelectedIndex;
        }
        /// <summary>
        /// 按平台和ID对已选择的创意推荐分组
        /// </summary>
        /// <param name="_Keys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<string>>> GetIndexPath(List<SearchKey> _Keys)
        {
            //into指的是plat，accId是索引ID，List<string>是推荐冗余key
            Dictionary<int, Dictionary<long, List<string>>> indexPath = new Dictionary<int, Dictionary<long, List<string>>>();
            // An empty selection returns an empty dictionary.
            var keys = _Keys.ToArray();
            if (keys == null || keys.Length == 0) { return indexPath; }

            foreach (var item in keys)
            {
                // A platform value that cannot be converted to an int falls into group 0.
                var into = MyConvert.ToInt(item.DBIndex.Plat, 0);
                var accId = item.DBIndex.ID;
                // Key[1] is cast to string and appended without de-duplication, so each selected
                // key adds exactly one entry.
                var adviceKey = (string)item.Key[1];
                if (!indexPath.ContainsKey(into))
                {
                    indexPath[into] = new Dictionary<long, List<string>>();
                }
                if (!indexPath[into].ContainsKey(accId))
                {
                    indexPath[into][accId] = new List<string>();
                }
                indexPath[into][accId].Add(adviceKey);
            }
            return indexPath;
        }
        /// <summary>
        /// 批量添加创意推荐
        /// </summary>
        /// <param name="_SelectedKeys"></param>
        private void BatchAddIdeaRecommend(List<SearchKey> _SelectedKeys)
        {
            // The work runs on a pool thread, and the progress window it opens offers a cancel
            // option.
            ThreadPoolHelper.Work(delegate
            {
                string title = "批量添加创意推荐";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title, null);
                ProgressHelper.ShowCancelableProgress(_Progress, title, "正在批量添加中...", customProgress =>
                {
                    int _MaxCount = _SelectedKeys.Count;
                    // Groups keys by DBIndex.ID alone; unlike GetIndexPath, the platform is not
                    // part of the grouping.
                    Dictionary<long, List<string>> _Dic = new Dictionary<long, List<string>>();
                    for (int i = 0; i < _SelectedKeys.Count; i++)
                    {
                        if (!_Dic.ContainsKey(_SelectedKeys[i].DBIndex.ID))
                        {
                            _Dic[_SelectedKeys[i].DBIndex.ID] = new List<string>();
                        }
                        _Dic[_SelectedKeys[i].DBIndex.ID].Add((string)_SelectedKeys[i].Key[1]);
                    }
                    customProgress.ReportProgress(0, _MaxCount);
                    _Progress.SetValue(0);
                    // Up to four accounts are added at once. Cancel is checked before each account
                    // starts, so an account already inside BIdeaRecommend.Add is not interrupted.
                    Parallel.ForEach(_Dic.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, delegate (long acc)
                    {
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return;
                        }
                        List<string> adviceKeys = _Dic[acc];
                        BIdeaRecommend.Add(_Progress, acc, adviceKeys);
                    });
                    // After a cancel, Complete is not called on the progress window.
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    customProgress.Complete();
                }, null, 0);
            }, "");
        }
        #endregion

        #region Base
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload, which goes back through LoadGridData and GetSearchIndexs
            // with the grid's current condition.
            JwDataGrid_IdeaRecommend.ToRefreshData();
        }

        #endregion

        #region GetData
        /// <summary>
        /// 获取数据的命令
        /// </summary>
        /// <returns></returns>
        private Prilarix.Data.V3.Command GetCommand()
        {
            
            // Selects every column in BIdeaRecommend.DisplayColumn, so any configured column that
            // GetColumns maps must come from this query.
            var command = Prilarix.Data.V3.Sem.IdeaRecommendMateriaList.Select(Prilarix.Editor.BaiduSEM.Bll.BIdeaRecommend.DisplayColumn.Values.ToArray());
            // All joins are inner joins. A material row with no matching material, group, plan,
            // group or plan editor row, or account is left out of the grid.
            command.InnerJoin(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList, Prilarix.Data.V3.Sem.IdeaRecommendMateria, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList.CreativeMd5, Prilarix.Data.V3.Sem.IdeaRecommendMateria.CreativeMd5));
            command.InnerJoin(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList, Prilarix.Data.V3.Sem.GroupList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId));
            command.InnerJoin(Prilarix.Data.V3.Sem.GroupList, Prilarix.Data.V3.Sem.PlanList, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.GroupList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId));
            command.InnerJoin(Prilarix.Data.V3.Sem.GroupList, Prilarix.Data.V3.Sem.GroupEditor, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.GroupList.GroupId, Prilarix.Data.V3.Sem.GroupEditor.GroupId));
            command.InnerJoin(Prilarix.Data.V3.Sem.PlanList, Prilarix.Data.V3.Sem.PlanEditor, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.PlanList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
            command.InnerJoin(Prilarix.Data.V3.Sem.PlanList, Prilarix.Data.V3.Sem.Account, new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.PlanList.AccountId, Prilarix.Data.V3.Sem.Account.AccountId));
            return command;
        }
        /// <summary>
        /// JwDataGrid请求数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IdeaRecommendItem[] LoadGridData(Prilarix.ExControl.ExGridDataCondition condition)
        {
            // GetSearchIndexs returns null after an error, and that null is passed straight to the
            // cache.
            return _SearchCache.GetIndexs<IdeaRecommendItem>(this.GetSearchIndexs(condition));
        }
        /// <summary>
        /// 获取根据tree和查询框得到的索引
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition a)
        {
            try
            {
                // The condition is stored first so it is recorded even if building the indexes
                // fails.
                _ExGridDataCondition = a;//记录条件
                List<SearchIndex> searchIndexs = new List<SearchIndex>();
                foreach (var seleftTree in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // One index is built for each selected tree item, targeting that item's
                    // platform and account table.
                    index.Index = DBKeyHelper.GetTableIndex(seleftTree.plat, seleftTree.accId);
                    if (_ExGridDataCondition != null && _ExGridDataCondition.Where != null)
                    {
                        // The grid's filter is copied into a new builder, so And-ing the tree
                        // filter below does not change the grid's own condition.
                        index.Where = new WhereBuilder();
                        index.Where.And(_ExGridDataCondition.Where);
                    }
                    WhereBuilder treeWhere = null;
                    // Group ids and plan ids are joined with Or, so a row matches if it is in a
                    // listed group or a listed plan.
                    if (seleftTree.Ids != null && seleftTree.Ids.Count > 0)
                    {
                        treeWhere = (WhereBuilder)(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList.GroupId == seleftTree.Ids.ToArray());
                    }
                    if (seleftTree.PlanIds != null && seleftTree.PlanIds.Count > 0)
                    {
                        if (treeWhere == null)
                        {
                            treeWhere = (WhereBuilder)(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList.PlanId == seleftTree.PlanIds.ToArray());
                        }
                        else
                        {
                            treeWhere.Or(Prilarix.Data.V3.Sem.IdeaRecommendMateriaList.PlanId == seleftTree.PlanIds.ToArray());
                        }
                    }
                    // If the grid has no filter, the tree filter alone is used. With neither
                    // filter, the index has no Where and covers the whole table.
                    if (index.Where == null)
                    {
                        index.Where = treeWhere;
                    }
                    else
                    {
                        index.Where.And(treeWhere);
                    }
                    searchIndexs.Add(index);
                }
                // The grid's sort is stored on the shared cache, and the next GetIndexs call uses
                // it.
                _SearchCache.Sort = a.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                ErrorLog(ex);
                return null;
            }
        }




        #endregion
    }
}
