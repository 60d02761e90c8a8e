/*
 * Shows iOS app component details in a grid and edits them through a side editor and toolbar
 * commands. The grid pulls rows through GetIndex and LoadData from a SearchCache built over
 * CommandData's joined query, with one search index per selected tree item. Columns come from the
 * user's column configuration through GetColumns and AddColumn, which also fill the shared
 * ColumnTypes that the advanced-search templates use. Toolbar handlers record a tracking click,
 * check permission and mostly require a selection, then pass selection delegates and
 * BComponentIosAppDetail routines to the copy, delete, restore, upload and edit managers. The
 * AutoEdit editor is filled by AutoEdit_SetEditValue and writes changes back through EditManager,
 * matching its control names to columns through the lazily built dic_columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.Data.V3;
using QuaveNor.Ellanix;
using SentinelClient = Prilarix.HuiChuan.Client.Common.SentinelClient;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentIosAppDetailControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentIosAppDetailControl : MainControlContent
    {
        /// <summary>
        /// Configurable columns handed to ColumnConfigHelper.GetColumnConfig. The returned
        /// configuration, not this list, decides which of them appear and in what order. Each
        /// returned name is then looked up in BComponentIosAppDetail.DisplayColumn, so an entry
        /// here with no DisplayColumn match never reaches the grid.
        /// </summary>
        static private readonly List<Prilarix.HuiChuan.ColumnConfigEnum> _Columns = new List<Prilarix.HuiChuan.ColumnConfigEnum>
            {
                ColumnConfigEnum.IosApp_Link,
                ColumnConfigEnum.MaterialEdit_Tag,
                ColumnConfigEnum.MaterialEdit_Headline_偶,
                ColumnConfigEnum.MaterialEdit_Headline_基,
                ColumnConfigEnum.MaterialEdit_Title_1,
                ColumnConfigEnum.MaterialEdit_Title_2,
                ColumnConfigEnum.MaterialEdit_Title_3,
                ColumnConfigEnum.MaterialEdit_Content};

        /// <summary>
        /// Search column types offered by the advanced-search dialogs. The list is static, so all
        /// instances of this control share it. GetColumns and InitColumn each replace it with a new
        /// list, and whichever ran last decides what every instance's dialog shows.
        /// </summary>
        static private List<Prilarix.ExControl.MSearchColumnType> ColumnTypes = new List<Prilarix.ExControl.MSearchColumnType>();




        #region Member
        /// <summary>
        /// Key under which this control's advanced-search templates are loaded and saved for the
        /// current user; Locate also uses it as the prefix of its filter key.
        /// </summary>
        private readonly string TemplateType = "ComponentIosApp_AdvSearch";

        #region Member Var

        /// <summary>
        /// Maps AutoEdit control names to editor columns of the same name. It stays null until the
        /// first editor callback calls InitControlSqlColumn, which is why each of those callbacks
        /// checks for null first.
        /// </summary>
        Dictionary<string, Prilarix.Data.V3.SqlColumn> dic_columns;

        /// <summary>
        /// Data cache behind the grid. The constructor builds it over CommandData with ComponentID
        /// as the row key, and GetIndex copies the grid's current sort into it on every search.
        /// </summary>
        private SearchCache _SearchDGList = null;
        /// <summary>
        /// Last condition the grid passed to GetIndex, kept so its Where can be attached to each
        /// search index.
        /// </summary>
        private Prilarix.ExControl.ExGridDataCondition searchCondition;
        /// <summary>
        /// Material type of this control. It configures AutoEdit, is handed to every dialog and
        /// manager, guards Paste against clipboard content of another type, and its bound text is
        /// added to each tracking click.
        /// </summary>
        private Prilarix.HuiChuan.Model.ELocalMateriayType _Type = Prilarix.HuiChuan.Model.ELocalMateriayType.素材编辑_微信IOS应用;

        /// <summary>
        /// App picks per account id from the auto-create dialog. Component_SetSelecteApps stores
        /// them, Component_GetApp reads them to preset each account's picker, and Button_Add_Click
        /// replaces the dictionary with an empty one once the dialog closes.
        /// </summary>
        private Dictionary<long, ModuleAndroidIOSAppItem> _AppInfo = new Dictionary<long, ModuleAndroidIOSAppItem>();
        #endregion
        #endregion

        #region func

        /// <summary>
        /// Builds the column list and hands it to the grid with a default descending sort on
        /// EditorTag, together with the index GetColumns derived from the fixed columns. Errors are
        /// logged and the grid keeps whatever columns it had.
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int index = 0;
                var list = GetColumns(out index);

                ExGridDataSort sort = new ExGridDataSort(ComponentIosAppDetailEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                JwDataGrid_Content.InitDataGrid(_SearchDGList, list, sort, index, 100, 50, 2000);

            }
            catch (Exception e)
            {
                LogHelper.Error("ComponentIosAppList-InitGridColoumn-初始化", e);
            }
        }

        /// <summary>
        /// Builds the grid columns: LocalStatus at position 0, EditorTag at position 1, then every
        /// configured column found in DisplayColumn, each with its configured width. The out index
        /// starts at 3 and grows by one for each configured column marked IsFixed. For example, a
        /// configuration with two fixed columns yields 5. A configured column that is missing from
        /// DisplayColumn adds nothing, even if it is fixed. The shared ColumnTypes is rebuilt along
        /// the way from the search types AddColumn returns.
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out  int index)
        {

            int _configIndex;
            List<Prilarix.ExControl.ExColumnConfigModel> exGridDataColumns = Prilarix.HuiChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(_Columns, out _configIndex);


            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            // Reset here so that the search types reflect only the columns built in this pass.
            ColumnTypes = new List<Prilarix.ExControl.MSearchColumnType>();

            ExGridDataColumn _LocalStatus;
            Prilarix.ExControl.MSearchColumnType typeLocalStatus;
            AddColumn(ComponentIosAppDetailEditor.LocalStatus, out _LocalStatus, out typeLocalStatus);
            if (_LocalStatus != null)
            {
                list.Insert(0, _LocalStatus);
            }
            if (typeLocalStatus != null)
            {
                // AddColumn returns no search type for LocalStatus or EditorTag, so these two
                // branches add nothing to ColumnTypes.
                ColumnTypes.Add(typeLocalStatus);
            }
            //本地状态是必须加的，所以要插入到第一个位置


            ExGridDataColumn _Tag;
            Prilarix.ExControl.MSearchColumnType type;
            AddColumn(ComponentIosAppDetailEditor.EditorTag, out _Tag, out type);
            if (_Tag != null)
            {
                list.Insert(1, _Tag);
            }
            if (type != null)
            {
                ColumnTypes.Add(type);
            }
            //素材标识也是必须加的，所以要插入到第二个位置
            index = 3;
            foreach (Prilarix.ExControl.ExColumnConfigModel exGridDataColumn in exGridDataColumns)
            {
                SqlColumn _column = null;

                // Configured names are lowered before the lookup, so they match only if
                // DisplayColumn's keys are lower case. Unmatched names are skipped silently.
                if (BComponentIosAppDetail.DisplayColumn.TryGetValue(exGridDataColumn.ColumnName.ToLower(), out _column))
                {
                    ExGridDataColumn column;
                    Prilarix.ExControl.MSearchColumnType type2;

                    this.AddColumn(_column, out column, out type2);

                    if (column != null)
                    {
                        // The width saved in the user's configuration replaces whatever width
                        // AddColumn gave the column.
                        column.Width = exGridDataColumn.Width;
                        list.Add(column);
                    }

                    if (type2 != null)
                    {
                        ColumnTypes.Add(type2);
                    }

                    if (exGridDataColumn.IsFixed)
                    {
                        index += 1;
                    }
                }
            }



            return list;
        }

        /// <summary>
        /// Chooses the grid column and the optional search type for one column by its name.
        /// Template columns take their cell template from this control's resources. Text and enum
        /// columns get a grid filter and a search type of the same kind. Display-only template
        /// columns get no search type, and every unnamed column falls to a digit filter. If
        /// anything throws, both outputs come back null and callers skip them.
        /// </summary>
        private void AddColumn(SqlColumn column, out ExGridDataColumn column1, out Prilarix.ExControl.MSearchColumnType type)
        {
            try
            {
                column1 = null;
                type = null;
                // The case labels are nameof values, matched against the column name as it is.
                // Other columns fall to the digit-filtered default.
                string columnname = column.Name;
                switch (columnname)
                {
                    
                    case nameof(ComponentIosAppDetailEditor.LocalStatus):
                        {
                            DataTemplate _template = null;
                            // Application.Current.Dispatcher.Invoke runs the lookup synchronously
                            // on the UI thread, so reading Resources works whichever thread calls
                            // AddColumn. If the resource is missing or is not a
                            // DataGridTemplateColumn, the as cast yields null, .CellTemplate
                            // throws, and the catch clears both outputs.
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                _template = (this.Resources["DataTemplate_LocalStatus"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            }); 
                            // LocalStatus gets an enum grid filter with
                            // CommonFilterHelper.ErrorFilter as its options and SearchWhere_Error
                            // as its where builder. It is the only column that supplies its own
                            // where builder.
                            column1 = new ExGridDataColumn(column.Name, column, _template, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, Common.CommonFilterHelper.ErrorFilter, SearchWhere_Error), null, 30);

                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.EditorTag):
                        {
                            DataTemplate _template = null;
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {
                                _template = (this.Resources["DataTemplate_Tag"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            // EditorTag has the same shape as LocalStatus, with TagFilter as its
                            // options and no custom where builder, so the grid's default handling
                            // builds its clause.
                            column1 = new ExGridDataColumn(column.Name, column, _template, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, Common.CommonFilterHelper.TagFilter, null), null, 30);
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Appname):
                        {
                            // Appname and IosDeeplink are plain text columns: a text grid filter
                            // plus a TextEx search type, so both the grid and the advanced search
                            // can filter them.
                            column1 = new ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterText(), null);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.TextEx);

                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Apppic):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                 dataTemplate = (this.Resources["DataTemplate_Appic"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });

                            // The picture, download url, app id, library relation, landing page,
                            // deep link and install guide columns only render a template. Each has
                            // no grid filter and no search type, so none of them is offered in the
                            // advanced search.
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }

                    case nameof(ComponentIosAppDetailEditor.Appdownloadurl):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["DataTemplate_downloadurl"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Appid):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["DataTemplate_Appid"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.MaterialLibRelations):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["DataTemplate_MaterialLibRelations"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.LandingPage):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["DataTemplate_LandingPage"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Deeplink):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["DataTemplate_Deeplink"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.ClickInstallGuideUrl):
                        {
                            DataTemplate dataTemplate = null;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                dataTemplate = (this.Resources["DataTemplate_ClickInstallGuideUrl"] as System.Windows.Controls.DataGridTemplateColumn).CellTemplate;
                            });
                            column1 = new ExGridDataColumn(column, dataTemplate, false, true, null, null);
                            type = null;
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.IosDeeplink):
                        {
                            column1 = new ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterText(), null);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.TextEx);

                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Status):
                        {

                            // Status also searches as text, but it passes true as the first flag
                            // and ExTemplateType.AppLanguge as its template type, unlike the other
                            // text columns.
                            column1 = new ExGridDataColumn(column, true, true, new Prilarix.ExControl.ExGridDataFilterText(), null, null, null, null, ExTemplateType.AppLanguge);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.TextEx);



                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.ComponentLevel):
                        {
                            // Level, Pause and Reason use enum filters. The same option set goes
                            // to the grid filter and to the search type, so both offer identical
                            // choices. BindLevel and ComponentStatus are called once for each use.
                            column1 = new ExGridDataColumn(column, true, true, new Prilarix.ExControl.ExGridDataFilterEnum(Prilarix.HuiChuan.EnumFilterManager.BindLevel()), null);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.Enum, Prilarix.HuiChuan.EnumFilterManager.BindLevel());
                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Pause):
                        {
                            column1 = new ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterEnum(Prilarix.HuiChuan.EnumFilterManager.Pause), null);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.Enum, Prilarix.HuiChuan.EnumFilterManager.Pause);


                            break;
                        }
                    case nameof(ComponentIosAppDetailEditor.Reason):
                        {
                            column1 = new ExGridDataColumn(column, false, true, new Prilarix.ExControl.ExGridDataFilterEnum(Prilarix.HuiChuan.EnumFilterManager.ComponentStatus()), null);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.Enum, Prilarix.HuiChuan.EnumFilterManager.ComponentStatus());



                            break;
                        }
                    default:
                        {

                            // Any other column is treated as numeric and searchable with a digit
                            // filter. Its title gets a suffix by name ending: _1 adds (标题), _2
                            // adds (副标题) and _3 adds (长标题). For example, a column titled X whose
                            // name ends in _2 shows as X(副标题) in both the grid header and the
                            // search dialog. Other names keep their plain title.
                            string title = column.Title;
                            if (column.Name.EndsWith("_1"))
                            {
                                title += "(标题)";
                            }
                            else if (column.Name.EndsWith("_2"))
                            {
                                title += "(副标题)";
                            }
                            else if (column.Name.EndsWith("_3"))
                            {
                                title += "(长标题)";
                            }

                            column1 = new ExGridDataColumn(column, title, false, true, new Prilarix.ExControl.ExGridDataFilterDigit(), null);
                            type = new Prilarix.ExControl.MSearchColumnType(column, FilterEnum.Digit, null, title);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // Clears any output that was set before the failure, so the caller never receives
                // one half of a pair.
                column1 = null;
                type = null;
                LogHelper.Error("ComponentIosAppDetail-AddColumn-初始化", e);
            }
        }



        /// <summary>
        /// Adapter for the grid filter callback: it takes the filter item out of the MSearchFilter
        /// and delegates to the overload below.
        /// </summary>
        private Prilarix.Data.V3.WhereBuilder SearchWhere_Error(SqlColumn arg1, MSearchFilter arg2)
        {
            Prilarix.Data.V3.WhereBuilder wherebuilder = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Control.MSearchFilterItem fitem = arg2.FilterItem;

            wherebuilder = this.SearchWhere_Error(arg1, fitem);
            return wherebuilder;
        }

        /// <summary>
        /// Turns the LocalStatus filter selection into a where clause. With two selected values it
        /// builds non-empty OR empty, which matches every row, and sets eum to null so that neither
        /// branch below adds to it. With one value it parses that value: 0 keeps rows whose
        /// LocalStatus is non-empty, 1 keeps rows whose LocalStatus is empty, DBNull or null, and
        /// other numbers add nothing. A null or empty ValueList leaves eum at 0 and so filters to
        /// non-empty rows. On error the clause built so far is returned.
        /// </summary>
        private Prilarix.Data.V3.WhereBuilder SearchWhere_Error(SqlColumn column, MSearchFilterItem filterItem)
        {
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Data.V3.WhereBuilder localwhere = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Data.V3.WhereBuilder localwhere1 = new Prilarix.Data.V3.WhereBuilder();

            try
            {

                Prilarix.Data.V3.Column c = column.Column;
                // Starting at 0 means the non-empty branch applies unless the selection chooses
                // otherwise.
                int? eum = 0; //正常

                //多选

                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    localwhere = ComponentIosAppDetailEditor.LocalStatus != "" & ComponentIosAppDetailEditor.LocalStatus != DBNull.Value & ComponentIosAppDetailEditor.LocalStatus != (string)null;
                    localwhere1 = ComponentIosAppDetailEditor.LocalStatus == "" | ComponentIosAppDetailEditor.LocalStatus == DBNull.Value | ComponentIosAppDetailEditor.LocalStatus == (string)null;
                    where = localwhere | localwhere1;
                    eum = null;
                }



                if (filterItem.ValueList != null && filterItem.ValueList.Count == 1)
                {
                    // MyConvert.ToInt is given 0 as its fallback, so a value that cannot be parsed
                    // selects the non-empty branch, the same as choosing 0.
                    eum = Prilarix.Common.MyConvert.ToInt(filterItem.ValueList[0], 0);
                }


                if (eum == 0)
                {
                    where.And(ComponentIosAppDetailEditor.LocalStatus != "" & ComponentIosAppDetailEditor.LocalStatus != DBNull.Value & ComponentIosAppDetailEditor.LocalStatus != (string)null);
                }

                if (eum == 1)
                {
                    where.And(ComponentIosAppDetailEditor.LocalStatus == "" | ComponentIosAppDetailEditor.LocalStatus == DBNull.Value | ComponentIosAppDetailEditor.LocalStatus == (string)null);
                }





                return where;

            }
            catch (Exception e)
            {
                LogHelper.Error("SearchWhere_Error", e);
                return where;
            }

        }


        /// <summary>
        /// Rebuilds the shared ColumnTypes from every column in BIdea.DisplayColumn through
        /// AddColumn. Only the search types are kept; the grid columns AddColumn produces are
        /// discarded.
        /// </summary>
        private void InitColumn()
        {
            try
            {
                ColumnTypes = new List<Prilarix.ExControl.MSearchColumnType>();
                foreach (var item in Prilarix.HuiChuan.Bll.BIdea.DisplayColumn)
                {
                    ExGridDataColumn o;
                    Prilarix.ExControl.MSearchColumnType type;
                    AddColumn(item.Value, out o, out type);
                    if (type != null)
                    {
                        ColumnTypes.Add(type);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("ComponentIosAppDetail-InitColumn-初始化", e);
            }
        }

        #region Grid 回调函数

        /// <summary>
        /// Grid callback that supplies the indexes to search. It saves the condition and builds one
        /// SearchIndex per selected tree item, using that item's account DB index and the grid's
        /// Where when there is one. It calls ReportStatis for each index and copies the grid's sort
        /// into the cache. With no tree items it returns an empty array; on error it returns null.
        /// </summary>
        SearchIndex[] GetIndex(Prilarix.ExControl.ExGridDataCondition where)
        {
            try
            {
                searchCondition = where;
                List<SearchIndex> indexs = new List<SearchIndex>();

                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (searchCondition != null && searchCondition.Where != null)
                    {
                        index.Where = searchCondition.Where;
                    }
                    indexs.Add(index);


                    // Runs once per index with ComponentReportStatis, the same table that
                    // CommandData left-joins for the statistics columns.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.HuiChuan.ComponentReportStatis, index.Index);
                }

                _SearchDGList.Sort = where.Sort;


                return indexs.ToArray();
            }
            catch (Exception e)
            {
                LogHelper.Error("ComponentIosAppDetail-GetIndex", e);
                return null;
            }
        }

        /// <summary>
        /// Grid callback for rows. GetIndex runs first inside this call, and the cache then fetches
        /// ComponentIosAppDetailItem rows for the indexes it returns.
        /// </summary>
        IJwDataGridItem[] LoadData(Prilarix.ExControl.ExGridDataCondition where)
        {


            IJwDataGridItem[] items = _SearchDGList.GetIndexs<ComponentIosAppDetailItem>(GetIndex(where));



            return items;

        }

        #endregion


        /// <summary>
        /// Loads the user's templates for TemplateType on a pool thread, then assigns them to the
        /// combo box through InvokeHelper.BeginInvoke, keeping the storage read off the UI thread.
        /// It runs at construction and again after any template is added, edited or deleted.
        /// </summary>
        private void InitAdvSearch()
        {
            Prilarix.LanmeNia.ThreadPoolHelper.Work(() =>
            {
                Prilarix.ExControl.MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(TemplateType, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
                
                InvokeHelper.BeginInvoke(()=>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }, "");

        }



        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// After-edit callback handed to the managers. It refreshes the grid's search index first,
        /// then reloads the side editor with the current selection so that the editor shows the
        /// saved values.
        /// </summary>
        private void RefreshEditData()
        {
            RefreshSearchIndex();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        private void RefreshSearchIndex()
        {
            JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// Rebuilds the columns from the current configuration, swaps them into the grid with the
        /// new fixed index and refetches the data. Errors are logged and the previous columns stay
        /// in place.
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                int index = 0;
                var list = GetColumns(out index);
                JwDataGrid_Content.ResetColumn(_SearchDGList, list, index);
                RefreshData();
            }
            catch (Exception e)
            {
                LogHelper.Error("ComponentIosAppDetail-ResetColumns", e);
            }
        }

        private int GetSelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Groups the selection by DB index through Convert and wraps each group as a
        /// SelectedIndex&lt;long&gt; with 8 as its first argument, the DB id and that group's
        /// component ids. Errors are logged and the list built so far is returned, so the result is
        /// never null.
        /// </summary>
        private List<SelectedIndex<long>> GetSearchKeys()
        {
            List<SelectedIndex<long>> _list = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(JwDataGrid_Content.GetSelectedKeys()))
                {
                    _list.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("ComponentIosAppDetail-GetSearchKeys", e);
            }
            return _list;
        }

        /// <summary>
        /// Returns the single selected row. It returns null when nothing or several rows are
        /// selected, or when the key is not a ComponentIosAppDetailItem.
        /// </summary>
        private ComponentIosAppDetailItem GetSelectedItem()
        {
            List<SearchKey> _keys = JwDataGrid_Content.GetSelectedKeys();
            if (_keys == null || _keys.Count != 1)
            {
                return null;
            }
            return (object)_keys[0] as ComponentIosAppDetailItem;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected. Selected keys that are not
        /// ComponentIosAppDetailItem are added as null entries.
        /// </summary>
        private List<ComponentIosAppDetailItem> GetSelectedItems()
        {
            List<SearchKey> _keys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentIosAppDetailItem> _items = new List<ComponentIosAppDetailItem>();
            if (_keys == null || _keys.Count == 0)
            {
                return null;
            }
            foreach (SearchKey key in _keys)
            {
                _items.Add((object)key as ComponentIosAppDetailItem);
            }
            return _items;
        }

        private List<SearchKey> GetSelectedSearchKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Gives the same grouping as Convert on the selection, but reads the grid through
        /// InvokeHelper.Invoke at Normal priority. This is the delegate handed to the delete,
        /// restore, upload, bind-type and word-edit managers, and it is also called from
        /// AutoEdit_SelecteApps.
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedKeys()
        {
            List<SearchKey> _Keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
            return Convert(_Keys);
        }

        /// <summary>
        /// Groups search keys by DB id, keeping the first key value of each as a long. For example,
        /// keys (db 5, 11), (db 5, 12) and (db 7, 3) give {5: [11, 12], 7: [3]}. An empty list
        /// gives an empty dictionary; a null list throws.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> _dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!_dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    _dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Only Key[0] is kept, and it is cast to long, so each key must hold the component
                // id as its first element.
                _dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return _dic;
        }


        #endregion


        public ComponentIosAppDetailControl()
        {
            // Set before InitializeComponent and before any grid callback is wired, so GetIndex
            // always has a list to enumerate, even an empty one.
            SelectTreeItems = new List<Prilarix.HuiChuan.Model.MLeftTreeFilter>();
            InitializeComponent();
            // The cache is built over the joined command, with ComponentID as the key column and
            // Account.AccountId as the account column.
            _SearchDGList = new SearchCache(CommandData(), ComponentIosAppDetailEditor.ComponentID, Prilarix.Data.V3.HuiChuan.Account.AccountId);

            #region ui event
            Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);


            Button_Delete.Click += new RoutedEventHandler(Button_Delete_Click);
            Button_DeleteReAdd.Click += new RoutedEventHandler(Button_ReAdd_Click);


            Button_Restore.Click += new RoutedEventHandler(Button_Restore_Click);

            Button_Copy.Click += new RoutedEventHandler(Button_Copy_Click);


            Button_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            Button_Cut.Click += new RoutedEventHandler(Button_Cut_Click);

            Edvance_BatchEdit.Click += Edvance_BatchEdit_Click;


            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;

            // The grid pulls all of its data through these two callbacks; nothing in this control
            // pushes rows into it directly.
            JwDataGrid_Content.GetSearchIndex = this.GetIndex;
            JwDataGrid_Content.LoadData = this.LoadData;
            JwDataGrid_Content.SearchWatermark = "IOS应用+素材+方案";

            // Unique search key for this grid: CommonSearchEvent.GridSearch followed by 307.
            JwDataGrid_Content.SearchUnique = CommonSearchEvent.GridSearch + 307.ToString();

            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;

            this.JwDataGrid_Content.TrackingFilterEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Content_TrackingFilterEvent);
            this.JwDataGrid_Content.TrackingSortChangedEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Content_TrackingSortChangedEvent);
            this.JwDataGrid_Content.TrackingTextSearchEvent += new Prilarix.Control.TrackingHandler(JwDataGrid_Content_TrackingTextSearchEvent);



            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ItemBorderMouseDown);
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonAddClick);
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick);
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(this.JwComboBoxSearch_AdvSearch_ButtonEditClick);
            // Templates load asynchronously, so the combo box stays empty until the worker
            // finishes.
            InitAdvSearch();
            #endregion


            #region Edit

            // SetControl configures the editor for this material type before its events are wired
            // and before LoadData(null) starts it with no selection.
            this.AutoEdit.SetControl(this._Type);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;
            this.AutoEdit.GetSize += AutoEdit_GetSize;

            this.AutoEdit.GetApp += AutoEdit_GetApp;//批量编辑
            this.AutoEdit.SelecteApps += AutoEdit_SelecteApps;

            this.AutoEdit.TypeChangedEvent += AutoEdit_TypeChangedEvent;
            this.AutoEdit.LoadData(null);
            #endregion
        }

        /// <summary>
        /// When the editor reports type 0, it passes MaterialLibRelations with an empty value to
        /// EditManager.EditorMethod, together with the selection count, the key and refresh
        /// callbacks, and BComponentIosAppDetail.UpdataEditor. Any other type does nothing.
        /// </summary>
        private void AutoEdit_TypeChangedEvent(int obj)
        {
            if (obj == 0)
            {
                Prilarix.HuiChuan.Client.Controls.CommandManager.EditManager.EditorMethod(ComponentIosAppDetailEditor.MaterialLibRelations, "", GetSelectedCount, GetSearchKeys, RefreshEditData, BComponentIosAppDetail.UpdataEditor, null);
            }
            
                
        }

        /// <summary>
        /// Select over DisplayColumn, inner-joined to ComponentList on ComponentID and to Account
        /// on AccountId, so only components with both a list row and an account row appear.
        /// </summary>
        Prilarix.Data.V3.Command CommandData()
        {

            var _command = ComponentIosAppDetailEditor.Select(BComponentIosAppDetail.DisplayColumn.Values.ToArray());


            _command.InnerJoin(ComponentList, new ColumnPair(ComponentIosAppDetailEditor.ComponentID, ComponentList.ComponentId));
            _command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            // The left join keeps components that have no report statistics row; their statistics
            // columns come back empty.
            _command.LeftJoin(ComponentReportStatis, new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            return _command;
        }



        

        #region Method
        #region Event

        /// <summary>
        /// Opens the bind-type editor for the current selection.
        /// BComponentIosAppDetail.UpdateBindType performs the update, GetSelectedKeys supplies the
        /// ids and RefreshEditData runs afterwards.
        /// </summary>
        private void AutoEdit_JwButtonClick(string obj)
        {
            try
            {
                EditManager.ShowEditBindType(GetSelectedCount(), this._Type, RefreshEditData, System.Windows.Window.GetWindow(this), GetSelectedKeys, BComponentIosAppDetail.UpdateBindType);
            }
            catch (Exception e)
            {
                LogHelper.Error("设置绑定层级出错", e);
            }
        }

        /// <summary>
        /// Most toolbar handlers below follow the same order: record a tracking click, stop if
        /// SentinelClient refuses permission, then stop with a prompt when nothing is selected, and
        /// only then open a dialog or call a manager.
        /// </summary>
        void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1001000, "导入", _Type.GetAttachBinderData());


                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }

                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }



                // The upload window gets GetSelectedKeys as a delegate, so it reads the selection
                // itself instead of receiving a copy taken now.
                Prilarix.HuiChuan.Client.Controls.Upload.UploadWindow up = new Controls.Upload.UploadWindow(GetSelectedKeys, _Type, false);
                ShellWindow.PopupShowDialog("导入", up, System.Windows.Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Error("点击导入文件", ex);
            }
        }

        /// <summary>
        /// Batch create needs no selection. The dialog is set up for this type with the drop-down
        /// tree mode and text batch type.
        /// </summary>
        void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1004000, "批量创建", _Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }


                Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchAddAction mba = new Controls.Modules.ModuleBatchAddAction();
                mba.SetType(_Type, Prilarix.ExControl.EExBatchTreeType.下拉表选项, Prilarix.HuiChuan.Common.EPlanBatchAddType.文字, true);

                ShellWindow.PopupShowDialog("批量创建", mba, System.Windows.Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Error("点击批量增加命令", ex);
            }
        }

        /// <summary>
        /// Opens the word-edit dialog for the selection. The tracking data here is prefixed with
        /// BComponentIosAppDetail, unlike the other buttons.
        /// </summary>
        void Edvance_BatchEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮,
                    1010000,
                    "批量编辑", "BComponentIosAppDetail" + this._Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }

                int _Count = GetSelectedCount();

                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }

                // Maps each word-edit kind to its BComponentIosAppDetail routine. Each routine
                // receives a progress, a DB id, that DB's component ids and an argument, the same
                // shape GetSelectedKeys produces.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> _actions =
                       new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                       {
                           {EWordEditType.封装,BComponentIosAppDetail.WordEditCommon},
                           {EWordEditType.替换,BComponentIosAppDetail.WordEditReplace },
                           {EWordEditType.创意插词,BComponentIosAppDetail.WordEditInsert },
                           {EWordEditType.删除,BComponentIosAppDetail.WordEditDelete }
                       };

                Prilarix.HuiChuan.Client.Controls.SeniorEditor.ModuleWordEdit _this = new Controls.SeniorEditor.ModuleWordEdit(
                _Type, _Count, this.GetSelectedKeys, _actions, this.RefreshEditData, null);


                ShellWindow.PopupShowDialog("创意编辑", _this, System.Windows.Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogHelper.Error("点击复制命令", ex);
            }
        }

        void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮,
                    1006000,
                    "复制", _Type.GetAttachBinderData());


                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }

                int _Count = JwDataGrid_Content.SelectedCount;

                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }

                // Copy passes GetSelectedSearchKeys and Convert as delegates with
                // BComponentIosAppDetail.mCopyColumn and Copy; cut below differs only in
                // CopyCutPasteType.剪切.
                CopyManager.CopyMateriay(this.GetSelectedSearchKeys, this.Convert, _Count, BComponentIosAppDetail.mCopyColumn, _Type, CopyCutPasteType.复制, BComponentIosAppDetail.Copy);


            }
            catch (Exception ex)
            {
                LogHelper.Error("点击复制命令", ex);
            }
        }

        void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1008000,
                    "粘贴", _Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }


                // Paste accepts only clipboard content whose DataType equals this control's type.
                // Anything else returns without a message.
                if (CopyCutPasteHelper.GetModel().DataType != this._Type)
                {
                    return;
                }

                Controls.Modules.ModuleBatchCopy mba = new Controls.Modules.ModuleBatchCopy();
                mba.setmdeliveryMode(1);
                mba.SetType(_Type, ELocalMateriayType.方案);
                mba.ClickSubmit += Mba_ClickSubmit;


                // A true result from the dialog triggers a grid refresh and a second tracking
                // click marking completion.
                if (ShellWindow.PopupShowDialog("粘贴", mba, System.Windows.Window.GetWindow(this)))
                {
                    RefreshData();
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1008001, "粘贴完成,提示刷新数据", _Type.GetAttachBinderData());

                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("点击复制命令", ex);
            }
        }

        /// <summary>
        /// Submit handler of the paste dialog. It reads the targets from the dialog's Result,
        /// groups the clipboard's source keys by DB, and runs one paste task per target key with a
        /// shared progress.
        /// </summary>
        private IResult Mba_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup userControlPopup)
        {
            //粘贴数据
            var _this = userControlPopup as Controls.Modules.ModuleBatchCopy;

            Dictionary<long, Dictionary<long, List<long>>> obj = _this.Result.Data;


            CopyCutPasteModel _model = CopyCutPasteHelper.GetModel();
            var _SourceDic = this.Convert(_model.Indexs);
            string _title = "粘贴";

            Progress _Progress = new Progress(_title);


            // Total work is source rows times target keys. For example, 3 copied rows pasted into
            // 2 targets gives 6.
            int _allCount = _model.Indexs.Count * obj.Keys.Count;

            _Progress.TotalValue = _allCount;
            _Progress.SetValue(0);
            // Each task calls BComponentIosAppDetail.Paste with its target key, the clipboard's
            // edit type, the grouped source ids and the shared progress, and then reports End.
            var results = Parallel2.AsyncForeachs(obj.Keys.ToList(), (item) =>
            {
                return new Prilarix.Common.Progress()
                {
                    StartRunFunction = new ProgressRunEventHandler((p, parent) =>
                    {
                        BComponentIosAppDetail.Paste(item, _model.EditType, _SourceDic, _Progress);
                        return ProgressState.End;
                    })
                };
            }, _title, "");

            // On success the dialog's own Result is returned; otherwise the result of the parallel
            // run is returned, carrying its state.
            if (results.State == ResultState.Success)
            {
                return _this.Result;
            }
            return results;
        }

        void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1007000,
                    "剪切", _Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }


                int _Count = JwDataGrid_Content.SelectedCount;

                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }
                CopyManager.CopyMateriay(this.GetSelectedSearchKeys, this.Convert, _Count, BComponentIosAppDetail.mCopyColumn, _Type, CopyCutPasteType.剪切, BComponentIosAppDetail.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Error("点击剪切命令", ex);
            }
        }

        void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1009000,
                    "还原", _Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }
                int _Count = JwDataGrid_Content.SelectedCount;
                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }

                // Restore receives RefreshData as a callback, whereas delete and delete-then-copy
                // below pass no refresh.
                RestoreManager.Restore(this.GetSelectedKeys, _Count, _Type, BComponentIosAppDetail.Restore,RefreshData);
            }
            catch (Exception ex)
            {
                LogHelper.Error("点击还原回收站内容", ex);
            }
        }


        void Button_ReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮,
                    1005001,
                    "删除后复制", this._Type.GetAttachBinderData());


                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }
                int _Count = JwDataGrid_Content.SelectedCount;

                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }
                DeleteManager.DeleReAdd(this.GetSelectedKeys, _Count, _Type, BComponentIosAppDetail.DeleteReAdd);

            }
            catch (Exception ex)
            {
                LogHelper.Error("点击删除后复制", ex);
            }
        }

        void Button_Delete_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1005000,
                    "删除", _Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }

                int _Count = JwDataGrid_Content.SelectedCount;

                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }
                DeleteManager.Delete(this.GetSelectedKeys, _Count, _Type, BComponentIosAppDetail.Delete);
            }
            catch (Exception ex)
            {
                LogHelper.Error("点击删除项目", ex);
            }
        }


        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮, 1003000,
                    "增加", _Type.GetAttachBinderData());

                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }

                // The auto-create dialog calls AutoEdit_GetSelecteApps to save each entry.
                // Component_GetApp and Component_SetSelecteApps let it show and keep the app picks
                // per account.
                ComponentAutoAdd component = new ComponentAutoAdd(this._Type, this.AutoEdit_GetSelecteApps);

                component.GetSize += AutoEdit_GetSize;
                component.GetApp += Component_GetApp;
                component.SetSelecteApps += Component_SetSelecteApps;

                if (ShellWindow.PopupShowDialog($"{this._Type.GetAttachBinderData()}自动创建", component, System.Windows.Window.GetWindow(this)))
                {
                    // Only a confirmed dialog refreshes the search index.
                    RefreshSearchIndex();
                }

                // Cleared whatever the dialog returned, so the next auto-create starts without
                // earlier app picks.
                this._AppInfo = new Dictionary<long, ModuleAndroidIOSAppItem>();

            }
            catch (Exception ex)
            {
                LogHelper.Error("点击增加项目", ex);
            }

        }


        /// <summary>
        /// Wraps the two numbers as one Size, with arg1 as the width and arg2 as the height. For
        /// example, (640, 360) gives a single 640×360 entry. On error it returns null.
        /// </summary>
        private List<System.Windows.Size> AutoEdit_GetSize(double arg1, double arg2)
        {
            try
            {
                return new List<System.Windows.Size>() { new System.Windows.Size() { Width = arg1, Height = arg2 } };

            }
            catch (Exception e)
            {
                Log.Error("hc-Idea-添加素材-处理尺寸数据", e);
                return null;
            }
        }

        /// <summary>
        /// Builds one iOS app picker per account id for the auto-create dialog. Each picker has the
        /// link box hidden, the app type fixed to IOS, the account set, and the earlier pick from
        /// _AppInfo preset; an account with no pick gets null. On error it returns null.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> Component_GetApp(List<long> arg1)
        {
            try
            {
                Dictionary<long, Dictionary<string, object>> _dic = new Dictionary<long, Dictionary<string, object>>();
                foreach (var item in arg1)
                {
                    //构造账户名称
                    string _accountName = BAccount.GetAccountName(item, true);

                    //构造控件出来
                    Controls.ModuleAndroidIOSApp moduleApp = new Controls.ModuleAndroidIOSApp();
                    moduleApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    moduleApp.JwGroupBox_AppType.SetSelectedByKey(new string[] { "IOS" });
                    moduleApp.JwGroupBox_AppType.IsEnabled = false; //IOS的应用不能修改
                    moduleApp.SetAccId(item, QuaveNor.Feed.Lanmenia.EObjectiveType.APP_IOS);

                    ModuleAndroidIOSAppItem v;

                    this._AppInfo.TryGetValue(item, out v);

                    moduleApp.SetValue(v, true);

                    // The label key is the account name, then ,ID and the id, then a colon. For
                    // example, account A with id 42 gives A,ID42:.
                    _dic[item] = new Dictionary<string, object> { { _accountName + ",ID" + item.ToString() + ":", moduleApp } };


                }


                return _dic;
            }
            catch (Exception e)
            {
                LogHelper.Error("获取App出现错误", e);
                return null;
            }
        }


        private void Component_SetSelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> obj)
        {
            this._AppInfo = obj;
        }

        /// <summary>
        /// Saves one new component for account arg1. arg3 holds control values by column name, arg2
        /// holds the selected ids grouped by key, and arg4 picks the binding level. App fields are
        /// filled first from the Appid entry, then the other control values are copied, then the
        /// level and bindings are added, and BComponentIosAppDetail.AddNew stores the row and
        /// returns its result.
        /// </summary>
        private bool AutoEdit_GetSelecteApps(long arg1, Dictionary<long, List<long>> arg2, Dictionary<string, object> arg3, int arg4)
        {
            Dictionary<SqlColumn, object> _values = new Dictionary<SqlColumn, object>();


            List<Prilarix.Data.V3.Column> asqlColumns = ComponentIosAppDetailEditor.GetColumns().ToList();

            // The Appid entry carries the app selector's state, which is deserialized into
            // IosAppSelectorModel. The later copy loop skips Appid, so this block is its only way
            // into the row.
            if (arg3.TryGetValue(ComponentIosAppDetailEditor.Appid.Name, out object _control))
            {
                var _model = Prilarix.Common.MyJson.Deserialize<Prilarix.HuiChuan.Client.Controls.Edit.IosAppSelectorModel>(_control);
                if (_model != null)
                {
                    if (_model.ColumnDic != null)
                    {
                        // When ColumnDic is set, each of its entries is copied to the column of
                        // the same name, and AppInfoDic is then ignored. Names without a column
                        // are logged and skipped.
                        foreach (var item in _model.ColumnDic.Keys)
                        {
                            var col = asqlColumns.Find(delegate (Column n)
                            {
                                return n.Name.Equals(item);
                            });
                            if (col is null)
                            {

                                Log.Error($"具体{item}没有找到对应列");

                                continue;
                            }

                            _values[col] = _model.ColumnDic[item];
                            if (_model.MuiltyUrlDic != null)
                            {
                                // A per-account value in MuiltyUrlDic overrides the shared one.
                                // For example, with ColumnDic[X] = a and MuiltyUrlDic[X][arg1] = b
                                // the column gets b, while accounts without an entry keep a.
                                if (_model.MuiltyUrlDic.TryGetValue(item, out Dictionary<long, string> dic))
                                {
                                    if (dic.TryGetValue(arg1, out string value))
                                    {
                                        _values[col] = value;
                                    }
                                }
                            }
                        }

                    }
                    else if (_model.AppInfoDic != null)
                    {
                        if (_model.AppInfoDic.TryGetValue(arg1, out ModuleAndroidIOSAppItem value))
                        {

                            if (value != null)
                            {
                                // Without ColumnDic, the pick for this account sets Appid to the
                                // app key, and the name, picture and download url then come from
                                // the local app table.
                                _values[ComponentIosAppDetailEditor.Appid] = value.appKey;

                                var _sql = Prilarix.Data.V3.HuiChuan.MaterialIosApp.Select();
                                _sql.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppId == value.appKey;
                                // Looks up the app in this account's MaterialIosApp table by app
                                // id, in the DB that belongs to arg1.
                                var _dataReader = _sql.ExecuteDataReader(DBKeyHelper.GetDBIndex(arg1));

                                // With no local record, the name comes from the picked app and the
                                // picture and download url are set to null.
                                if (_dataReader.Count == 0)
                                {
                                    _values[ComponentIosAppDetailEditor.Appname] = value.appName;
                                    _values[ComponentIosAppDetailEditor.Apppic] = null;
                                    _values[ComponentIosAppDetailEditor.Appdownloadurl] = null;
                                }
                                // If several rows match, each one overwrites the previous, so the
                                // last row read wins.
                                foreach (Prilarix.Data.V3.DataReaderItem reader in _dataReader.Read())
                                {
                                    _values[ComponentIosAppDetailEditor.Appname] = reader[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppName];
                                    _values[ComponentIosAppDetailEditor.Apppic] = reader[Prilarix.Data.V3.HuiChuan.MaterialIosApp.AppIcon];
                                    _values[ComponentIosAppDetailEditor.Appdownloadurl] = reader[Prilarix.Data.V3.HuiChuan.MaterialIosApp.IosDownloadUrl];
                                }


                            }
                            else
                            {

                                // A null pick, an account missing from AppInfoDic, or a model with
                                // neither dictionary sets name, picture and download url to null;
                                // Appid is left unset in these cases.
                                _values[ComponentIosAppDetailEditor.Appname] = null;
                                _values[ComponentIosAppDetailEditor.Apppic] = null;
                                _values[ComponentIosAppDetailEditor.Appdownloadurl] = null;


                            }
                        }
                        else
                        {
                            _values[ComponentIosAppDetailEditor.Appname] = null;
                            _values[ComponentIosAppDetailEditor.Apppic] = null;
                            _values[ComponentIosAppDetailEditor.Appdownloadurl] = null;


                        }
                    }
                    else
                    {
                        _values[ComponentIosAppDetailEditor.Appname] = null;
                        _values[ComponentIosAppDetailEditor.Apppic] = null;
                        _values[ComponentIosAppDetailEditor.Appdownloadurl] = null;


                    }
                }
            }



            // Copies every other control value to its column by exact name. Because this runs
            // after the app block, a value here for Appname, Apppic or Appdownloadurl replaces the
            // one set above. Names with no column are logged and skipped.
            foreach (var item in arg3.Keys)
            {
                var col = asqlColumns.Find(delegate (Column n)
                {
                    return n.Name.Equals(item);
                });

                if (col is null)
                {

                    Log.Error($"具体{item}没有找到对应列");

                    continue;
                }
                else
                {

                    if (!item.Equals(ComponentIosAppDetailEditor.Appid.Name))
                    {
                        _values[col] = arg3[item];
                    }
                }
            }


            // arg4 selects the binding level: 0 is the group level bound to arg1, 1 binds to
            // arg2's keys, and 2 binds to all ids in arg2's lists. Any other value adds neither
            // level nor bindings.
            switch (arg4)
            {
                case 0:
                    {
                        // Dictionary.Add requires that ComponentLevel and ComponentBindings were
                        // not already set from arg3 above.
                        _values.Add(ComponentIosAppDetailEditor.ComponentLevel, (int)EComponentBindLevel.层级组);
                        _values.Add(ComponentIosAppDetailEditor.ComponentBindings, arg1);
                        break;
                    }
                case 1:
                    {
                        _values.Add(ComponentIosAppDetailEditor.ComponentLevel, (int)EComponentBindLevel.方案);

                        // The bindings are arg2's keys serialized with MyJson. For example, keys
                        // {101, 102} store the serialized list [101, 102].
                        _values.Add(ComponentIosAppDetailEditor.ComponentBindings, Prilarix.Common.MyJson.SerializeObject(arg2.Keys.ToList(), ""));

                        break;

                    }
                case 2:
                    {
                        _values.Add(ComponentIosAppDetailEditor.ComponentLevel, (int)EComponentBindLevel.单元);

                        List<long> ads_ = new List<long>();

                        // Flattens every non-null list in arg2's values. For example, {101: [1,
                        // 2], 102: null} gives [1, 2], which is then serialized.
                        foreach (var item in arg2.Values)
                        {
                            if (item != null)
                            {
                                ads_.AddRange(item);
                            }

                        }
                        _values.Add(ComponentIosAppDetailEditor.ComponentBindings, Prilarix.Common.MyJson.SerializeObject(ads_, ""));
                        break;
                    }
            }

            return BComponentIosAppDetail.AddNew(arg1, _values);
        }

        /// <summary>
        /// Exports the selected rows to a CSV file the user chooses, writing the visible grid
        /// columns except EditorTag and LocalStatus. Progress and the final count are shown in a
        /// progress box, and the chosen folder is remembered for the next export.
        /// </summary>
        void Button_Export_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                if (!SentinelClient.ValidatePermission())
                {
                    return;
                }

                var _Count = GetSelectedCount();

                if (_Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择方案", "hc提示", false);
                    return;
                }

                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮_导出,
                    1012000, "导出",
                                                this._Type.GetAttachBinderData());

                string _pathDirectory = AppConfig.Method.GetExportPathEvent();
                string _FileName = String.Empty;



                Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.InitialDirectory = _pathDirectory;

                dialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(_pathDirectory, "素材", ".csv");
                dialog.DefaultExt = ".csv";
                dialog.Filter = "Csv文件 (.csv)|*.csv";
                dialog.RestoreDirectory = true;
                var result = dialog.ShowDialog();
                // Cancelling the dialog returns before any file is touched; a null result from
                // ShowDialog also continues, because only false is checked.
                if (result == false)
                {
                    return;
                }



                FileInfo finfo = new FileInfo(dialog.FileName);
                // Stores the chosen folder so the next export dialog opens there.
                AppConfig.Method.SetExportPathEvent(finfo.DirectoryName);

                _FileName = dialog.FileName;

                List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
                var _this = JwDataGrid_Content.GetJwColumns();
                if (_this == null || _this.Count <= 0)
                {
                    return;
                }
                foreach (var item in _this)
                {
                    if (item.Visibility == System.Windows.Visibility.Visible)
                    {
                        // EditorTag and LocalStatus, compared case-insensitively, are kept out of
                        // the file, and so is every hidden column.
                        if (item.Column.Name.ToLower().Equals(ComponentIosAppDetailEditor.EditorTag.Name.ToLower())
                            || item.Column.Name.ToLower().Equals(ComponentIosAppDetailEditor.LocalStatus.Name.ToLower()))
                        {

                        }
                        else
                        {
                            _ColumnsList.Add(item);
                        }
                    }
                }




                string _title = "导出素材";
                // The export runs inside the progress box callback. It reports against the
                // selection count taken before the dialog opened.
                CustomProgressBox.DisplayBox(_title, "导出", p =>
                {
                    int _allCount = _Count;
                    int _exportCount = 0;
                    p.ReportProgress(0, _allCount);

                    int _currentCount = 0;
                    using (var fs = new FileStream(_FileName, FileMode.Create))
                    {
                        // Text is written with Encoding.Default, whose code page depends on the
                        // runtime and the machine's settings.
                        using (var sw = new StreamWriter(fs, System.Text.Encoding.Default))
                        {
                            //导出csv
                            using (var cw = new CsvWriter(sw, Common.CSVConfig.GetConfig(CommandIdeaEnum.Other_8.GetValue())))
                            {


                                //判断数据
                                if (_ColumnsList == null || _ColumnsList.Count == 0)
                                {
                                    // Returning here leaves the newly created file empty and skips
                                    // ShowResult and the completion tracking click.
                                    return;
                                }
                                //写首行
                                foreach (var column in _ColumnsList)
                                {
                                    // The header row uses AccountExportHelper.GetTitleIgnoreReport
                                    // for this material type, one field per exported column.
                                    cw.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.素材编辑_微信IOS应用, column));
                                }
                                cw.NextRecord();

                                //写入数据

                                foreach (DataReaderItem item in JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()))
                                {
                                    _currentCount++;


                                    _exportCount++;
                                    foreach (ExGridDataColumn column in _ColumnsList)
                                    {
                                        // A null cell becomes an empty field; any other value is
                                        // formatted by AccountExportHelper.GetIdeaContent for its
                                        // column.
                                        var _value = item[column.Column];
                                        if (_value == null)
                                        {
                                            cw.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            var _str = AccountExportHelper.GetIdeaContent(column.Column.Column, _value);
                                            cw.WriteField(_str);
                                        }
                                    }
                                    p.ReportProgress(_currentCount, _allCount, _exportCount);
                                    cw.NextRecord();

                                }

                            }
                        }
                    }
                    p.ShowResult(_exportCount, _allCount - _exportCount, _FileName, _title, "("+this._Type.GetAttachBinderData()+")");
                    Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮_导出,
                   1012001, "导出",
                                               this._Type.GetAttachBinderData());
                }, null, 0);





            }
            catch (Exception ex)
            {
                LogHelper.Error("导出素材", ex);
            }

        }





        #endregion




        #endregion


        #region Grid事件



        void JwDataGrid_Content_SelectedKeysChanged(List<string> list)
        {
            try
            {
                // Each selection change reloads the side editor with the new keys, which leads to
                // AutoEdit_SetEditValue for the row.
                AutoEdit.LoadData(list);
            }
            catch (Exception e)
            {
                Log.Error("hc-ComponentIOSApp-单击数据源", e);
            }
        }


        void JwDataGrid_Content_TrackingTextSearchEvent(object arg)
        {
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮,
                2001001, "全文检索",
                                            this._Type.GetAttachBinderData());
        }

        /// <summary>
        /// The sort tracking click adds the sorted column's name when the argument is a
        /// JwDataGridColumnSort; otherwise the name part is empty.
        /// </summary>
        void JwDataGrid_Content_TrackingSortChangedEvent(object arg)
        {
            string content = string.Empty;
            var item = arg as Prilarix.Control.JwDataGridColumnSort;
            if (item != null)
            {
                content = item.ColumnSortName;
            }

            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮,
                2003001, "列排序" + content,
                                            this._Type.GetAttachBinderData());
        }

        /// <summary>
        /// The filter tracking click is sent only when the argument is an ExGridDataColumn.
        /// </summary>
        void JwDataGrid_Content_TrackingFilterEvent(object arg)
        {
            var item = arg as Prilarix.ExControl.ExGridDataColumn;
            if (item != null)
            {
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.表格按钮,
               2002001, "列过滤" + item.ColumnName,
                                           this._Type.GetAttachBinderData());
            }

        }
        #endregion

        #region Adv search

        /// <summary>
        /// Applies a template when its row in the combo box is clicked; the template item sits in
        /// the Border's Tag. A template whose conditions build no clause is ignored, so the current
        /// filter stays.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            Prilarix.ExControl.MAdvSearchTemplateItem item = null;
            if (sender is Border)
            {
                item = (sender as Border).Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            Prilarix.Data.V3.WhereBuilder wherebuilder = GetAdvSearchWhere(item.Conditions);
            if (wherebuilder.WhereCount <= 0)
            {
                return;
            }

            JwDataGrid_Content.SetFilterCustomWhere(CommonSearchEvent.AdvSearchClick, item.TemplateName, wherebuilder);
        }


        /// <summary>
        /// 获取高级搜索的条件
        /// </summary>
        public Prilarix.Data.V3.WhereBuilder GetAdvSearchWhere(List<Prilarix.ExControl.MAdvSearchColumnCondition> conditions)
        {


            // ANDs together one clause per condition. A null or empty list gives an empty builder,
            // which callers test through WhereCount.
            Prilarix.Data.V3.WhereBuilder mainWhere = new Prilarix.Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return mainWhere;
            }
            foreach (Prilarix.ExControl.MAdvSearchColumnCondition con in conditions)
            {

                string columnName = con.Column.Name.ToString().ToLower();

                if (con.Column.Type == Prilarix.Data.V3.DataType.Enum)
                {
                    // Empty filters on enum columns are rewritten in place: EnumEmpty becomes
                    // EnumEqual and BitmapEmpty becomes BitmapIn, each with a single empty-string
                    // value and text, before FilterValue builds the clause. The template's
                    // condition objects keep the rewritten sign afterwards.
                    if (con.Filter.FilterSign == EFilterSign.EnumEmpty || con.Filter.FilterSign == EFilterSign.BitmapEmpty)
                    {
                        if (con.Filter.FilterSign == EFilterSign.EnumEmpty)
                        {
                            con.Filter.FilterSign = EFilterSign.EnumEqual;
                            con.Filter.TextList = new List<string>() { "" };
                            con.Filter.ValueList = new List<object>() { "" };
                        }
                        if (con.Filter.FilterSign == EFilterSign.BitmapEmpty)
                        {
                            con.Filter.FilterSign = EFilterSign.BitmapIn;
                            con.Filter.TextList = new List<string>() { "" };
                            con.Filter.ValueList = new List<object>() { "" };
                        }
                        Prilarix.Data.V3.WhereBuilder where1 = AdvSearchManager.FilterValue(con.Column, con.Filter);
                        if (where1.WhereCount <= 0)
                        {
                            continue;
                        }
                        mainWhere.And(where1);
                        continue;
                    }
                }

                // Every other condition goes to FilterValue unchanged, and clauses that come back
                // empty are dropped.
                var valueWhere = AdvSearchManager.FilterValue(con.Column, con.Filter);

                if (valueWhere.WhereCount > 0)
                {
                    mainWhere.And(valueWhere);
                }



            }

            return mainWhere;
        }


        /// <summary>
        /// 编辑模板
        /// </summary>

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            // Opens the template editor for the template in the button's Tag, with the shared
            // ColumnTypes and TrackingAdvSearch as its callback. A sender that is not a Button, or
            // a Tag that is not a template, does nothing.
            try
            {
                Button btn = sender as Button;
                Prilarix.ExControl.MAdvSearchTemplateItem item;
                if (btn != null)
                {
                    item = btn.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(TemplateType, ColumnTypes, TrackingAdvSearch, item);

                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception exc)
            {
                Log.Error(TemplateType + " 设置高级搜索的模板错误", exc);
            }
        }


        /// <summary>
        /// 删除模板
        /// </summary>

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                Prilarix.ExControl.MAdvSearchTemplateItem item;
                if (btn != null)
                {
                    item = btn.Tag as Prilarix.ExControl.MAdvSearchTemplateItem;
                    if (item == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                // Deletion goes ahead only after the user confirms with Yes.
                if (Prilarix.Control.JwMessageBox.Show("确认删除'" + item.TemplateName + "'模板?", "hc提示", Prilarix.Control.JwMessageBoxButton.YesNo) != System.Windows.MessageBoxResult.Yes)
                {
                    return;
                }

                // Reloads the templates from storage rather than using the combo box's copy,
                // removes the first one with the same UUID and saves. If none matches, the
                // unchanged list is saved again. InitAdvSearch then reloads the combo box.
                Prilarix.ExControl.MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(TemplateType, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);

                Prilarix.ExControl.MAdvSearchTemplateItem removeItem = null;
                foreach (Prilarix.ExControl.MAdvSearchTemplateItem check in templates)
                {
                    if (item.UUID == check.UUID)
                    {
                        removeItem = check;
                        break;
                    }
                }
                if (removeItem != null)
                {
                    templates.Remove(removeItem);
                }
                Prilarix.ExControl.AdvSearchManager.SaveTemplates(TemplateType, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                InitAdvSearch();
            }
            catch (Exception exc)
            {
                Log.Error(TemplateType + " 设置高级搜索的模板错误", exc);
            }
        }


        /// <summary>
        /// 新建模板
        /// </summary>

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(TemplateType, ColumnTypes, TrackingAdvSearch, null);

                ShellWindow.PopupShowDialog("高级搜索", advSearch, Window.GetWindow(this));
            }
            catch (Exception exc)
            {
                Log.Error(TemplateType + " 设置高级搜索的模板错误", exc);
            }
        }

        /// <summary>
        /// Callback from the template dialog. It always reloads the list, and a null template means
        /// nothing is applied. Unlike a template click, an empty clause is still applied here, and
        /// the data is then refreshed.
        /// </summary>
        private void TrackingAdvSearch(Prilarix.ExControl.MAdvSearchTemplateItem obj)
        {
            InitAdvSearch();
            if (obj == null)
            {

                return;
            }
            Prilarix.Data.V3.WhereBuilder wherebuilder = GetAdvSearchWhere(obj.Conditions);



            JwDataGrid_Content.SetFilterCustomWhere(CommonSearchEvent.AdvSearchClick, obj.TemplateName, wherebuilder);
            RefreshData();
        }
        #endregion



        /// <summary>
        /// Filters the grid to rows whose PlanList.PlanId equals the id in item.Tag, labelled with
        /// item.Key. A Tag that is not a positive number does nothing. Errors are logged.
        /// </summary>
        internal void Locate(Prilarix.Common.KeyValueItem item)
        {
            try
            {
                long _id = Prilarix.Common.MyConvert.ToLong(item.Tag, 0);
                if (_id > 0)
                {
                    string _name = item.Key;

                    Prilarix.Data.V3.WhereBuilder wherebuilder = new Prilarix.Data.V3.WhereBuilder();

                    wherebuilder.And(Prilarix.Data.V3.HuiChuan.PlanList.PlanId == _id);
                    JwDataGrid_Content.SetFilterAttach(TemplateType + CommonSearchEvent.Locate, CommonSearchEvent.LocateClick, _name, wherebuilder);
                }
            }
            catch (Exception e)
            {
                Log.Error("跳转方出现错误", e);
            }
        }

        #region AddEditBind--编辑
        /// <summary>
        /// Fills the side editor for one row. arg1 is DB key and component id joined by an
        /// underscore. For example, 5_9001 reads component 9001 from DB 5. Any other shape returns
        /// without changing the editor.
        /// </summary>
        private void AutoEdit_SetEditValue(string arg1)
        {
            try
            {
                if (this.dic_columns == null)
                {
                    this.InitControlSqlColumn();
                }

                List<SqlColumn> columns = this.dic_columns.Values.ToList();


                List<string> chekList = new List<string>() { ComponentIosAppDetailEditor.EditorTag.Name ,
                                                             ComponentIosAppDetailEditor.Apppic.Name, 
                                                             ComponentIosAppDetailEditor.Appdownloadurl.Name ,
                                                             ComponentIosAppDetailEditor.MaterialLibRelations.Name };




                // These three are read in addition to the editor's columns because the
                // value-building below needs them even when no control shows them.
                columns.Add(ComponentIosAppDetailEditor.EditorTag);
                columns.Add(ComponentIosAppDetailEditor.LocalStatus);
                columns.Add(ComponentIosAppDetailEditor.ComponentBindings);


                Prilarix.Data.V3.Command _command = null;
                _command = ComponentIosAppDetailEditor.Select(columns.ToArray());



                var _indexes = arg1.Split('_');
                if (_indexes == null || _indexes.Length != 2)
                {
                    return;
                }

                long _dbKey = Prilarix.Common.MyConvert.ToLong(_indexes[0], 0);
                long _componentID = Prilarix.Common.MyConvert.ToLong(_indexes[1], 0);


                _command.WhereBuilder = ComponentIosAppDetailEditor.ComponentID == _componentID;


                DataReader reader = _command.ExecuteDataReader(DBKeyHelper.GetDBIndex(_dbKey));
                // Anything other than exactly one row clears the editor.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }

                DataReaderItem _reader = reader.Read().First();

                List<string> array = new List<string>();

                // Builds one text per editor column, in dic_columns order, for AutoEdit.SetValue.
                foreach (SqlColumn item in this.dic_columns.Values)
                {

                    if (item.Column.Name.Equals(ComponentIosAppDetailEditor.Status.Name))
                    {
                        object _status = _reader[item.Column];
                        // Status is shown as the bound text of its EComponentStatus value; a null
                        // status shows an empty string.
                        array.Add(_status == null ? "" : ((EComponentStatus)Prilarix.Common.MyConvert.ToInt(_status, 0)).GetAttachBinderData());

                        continue;
                    }


                    if (item.Column.Name.Equals(ComponentIosAppDetailEditor.ComponentLevel.Name))
                    {

                        // The level is cast straight to int, so a null level throws into the catch
                        // and the editor keeps its old values.
                        int envalue = (int)_reader[item.Column];



                        // Level 0 shows 未初始化 and the group level shows its own text. Other levels
                        // count the serialized bindings. For example, bindings [1, 2, 3] at any
                        // other level show 层级共3个 followed by that level's text, and an empty list
                        // shows 没有绑定关系.
                        if (envalue == 0)
                        {
                            array.Add("未初始化");
                            continue;
                        }

                        if (envalue == (int)EComponentBindLevel.层级组)
                        {
                            array.Add(EComponentBindLevel.层级组.GetAttachBinderData());
                            continue;
                        }



                        List<long> obj = Prilarix.Common.MyJson.Deserialize<List<long>>((string)_reader[ComponentIosAppDetailEditor.ComponentBindings], new List<long>());

                        if (obj.Count == 0)
                        {
                            array.Add("没有绑定关系");
                            continue;
                        }
                        else
                        {
                            array.Add($"层级共{obj.Count}个{((EComponentBindLevel)envalue).GetAttachBinderData()}");
                            continue;
                        }
                    }

                    // Columns in chekList produce no entry, so the array follows dic_columns'
                    // order with those columns left out.
                    if (chekList.Contains(item.Column.Name))
                    {

                        continue;

                    }

                    else
                    {
                        // The Appid entry is a serialized dictionary of tag, name, picture,
                        // download url and app id, read by the app control instead of a plain
                        // value.
                        if (item.Column.Name.Equals(ComponentIosAppDetailEditor.Appid.Name))
                        {
                            object value = _reader[item.Column];


                            Dictionary<string, string> dd = new Dictionary<string, string>();

                            dd[ComponentIosAppDetailEditor.EditorTag.Name] = (string)_reader[ComponentIosAppDetailEditor.EditorTag];
                           
                            dd[ComponentIosAppDetailEditor.Appname.Name] = (string)_reader[ComponentIosAppDetailEditor.Appname];
                            dd[ComponentIosAppDetailEditor.Apppic.Name] = (string)_reader[ComponentIosAppDetailEditor.Apppic];


                            dd[ComponentIosAppDetailEditor.Appdownloadurl.Name] = (string)_reader[ComponentIosAppDetailEditor.Appdownloadurl];
                            dd[ComponentIosAppDetailEditor.Appid.Name] = (string)_reader[ComponentIosAppDetailEditor.Appid];

                            array.Add(Prilarix.Common.MyJson.SerializeObject(dd, ""));//增加的结构
                        }
                        else
                        {
                            // Other values are cast to string, so a column that holds a non-string
                            // value throws into the catch.
                            array.Add((string)_reader[item.Column]);
                        }

                    }
                }

                this.AutoEdit.SetValue(array);

                // LocalStatus is passed as the editor's error text at position 0.
                this.AutoEdit.SetError(0, (string)_reader[ComponentIosAppDetailEditor.LocalStatus]);
            }
            catch (Exception e)
            {
                LogHelper.Error("通过id获取应用出现错误", e);
            }
        }

        /// <summary>
        /// Applies per-row values from the editor to one column. The control name arg1 is mapped to
        /// its column through ControlHelper.GetName and dic_columns, and the values go to
        /// EditManager.EditBatchMethod. Empty input or an unmapped name returns, the latter with a
        /// log entry.
        /// </summary>
        private void AutoEdit_DicValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                if (dic_columns == null)
                {
                    this.InitControlSqlColumn();
                }

                // dic_columns is checked again after the lazy build, because InitControlSqlColumn
                // can fail before it assigns the dictionary.
                if (dic_columns == null || arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1))
                {
                    return;
                }

                string _columnName = ControlHelper.GetName(arg1);
                if (!this.dic_columns.TryGetValue(_columnName, out Prilarix.Data.V3.SqlColumn column))
                {
                    LogHelper.Error($"没有找到对应控件{_columnName}映射的列");
                    return;
                }

                EditManager.EditBatchMethod(column.Column, arg2, GetSelectedCount, GetSearchKeys, RefreshEditData, BComponentIosAppDetail.UpdataEditor, null);

            }
            catch (Exception e)
            {
                LogHelper.Error("批量编辑时出错", e);
            }
        }

        /// <summary>
        /// Applies one edited value to the selection through EditManager.EditorMethod, after
        /// mapping the control name to its column. Unchanged values are ignored, and an unmapped
        /// name is logged and skipped.
        /// </summary>
        private void AutoEdit_ChangedEvent(string arg1, JwReturnData arg2)
        {
            try
            {
                if (dic_columns == null)
                {
                    this.InitControlSqlColumn();
                }

                if (!arg2.IsChanged)
                {
                    return;
                }


                if (string.IsNullOrEmpty(arg2.Value) && this.GetSelectedCount() > 1)
                {
                    return; //如果是批量编辑，编辑内容为空时，不更改
                }


                string _columnName = ControlHelper.GetName(arg1);
                if (!this.dic_columns.TryGetValue(_columnName, out Prilarix.Data.V3.SqlColumn column))
                {
                    LogHelper.Error($"没有找到对应控件{_columnName}映射的列");
                    return;
                }

                object _value = arg2.Value;

                EditManager.EditorMethod(column.Column, _value, GetSelectedCount, GetSearchKeys, RefreshEditData, BComponentIosAppDetail.UpdataEditor, null);


            }
            catch (Exception e)
            {
                LogHelper.Error("多于编辑数据刷新时出错", e);
            }
        }

        /// <summary>
        /// Maps each editor control name to the editor column with exactly the same name. Names
        /// without such a column are left out, so later lookups on them fail and are logged. On
        /// error the dictionary may hold only the names processed so far.
        /// </summary>
        private void InitControlSqlColumn()
        {

            try
            {
                List<string> items = this.AutoEdit.GetControlNames();

                this.dic_columns = new Dictionary<string, SqlColumn>();
                List<Prilarix.Data.V3.Column> list3 = ComponentIosAppDetailEditor.GetColumns().ToList();
                foreach (string item in items)
                {
                    Prilarix.Data.V3.Column onecolumn = list3.Find(delegate (Column i)
                    {
                        return i.Name.Equals(item);
                    });

                    if (onecolumn is not null)
                    {
                        dic_columns[item] = onecolumn;
                    }

                }
            }
            catch (Exception e)
            {
                LogHelper.Error("获取组件列出现错误", e);
            }

        }


        /// <summary>
        /// Builds an app picker for each DB group in the selection, for the editor's batch app
        /// change. Account names are cached per account id so that each is fetched once. On error
        /// it returns null.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> AutoEdit_GetApp()
        {
            try
            {
                List<SelectedIndex<long>> obj = GetSearchKeys();
                if (obj == null)
                {
                    return null;
                }

                Dictionary<long, Dictionary<string, object>> _dic = new Dictionary<long, Dictionary<string, object>>();


                Dictionary<long, string> _objective = new Dictionary<long, string>();

                foreach (var item in obj)
                {
                    if (!_objective.TryGetValue(item.accId, out string _objectiveName))
                    {
                        _objectiveName = Prilarix.HuiChuan.Bll.BAccount.GetAccountName(item.accId, true);

                        _objective[item.accId] = _objectiveName;
                    }


                    // Only the first component id of each group is read, so each group's picker
                    // shows that one row's app. Groups whose row is not found are skipped.
                    var _row = BComponentIosAppDetail.GetIOSApps(item.accId, item.keys[0]);

                    if (_row == null)
                    {
                        continue;
                    }



                    Controls.ModuleAndroidIOSApp moduleApp = new Controls.ModuleAndroidIOSApp();

                    moduleApp.JwGroupBox_Link.Visibility = Visibility.Collapsed;

                    moduleApp.SetAccId(item.accId, QuaveNor.Feed.Lanmenia.EObjectiveType.APP_IOS);

                    // The second argument is true only when the row's EditorTag parses to 1.
                    moduleApp.SetValue(ConvertModel(_row), Prilarix.Common.MyConvert.ToInt((string)_row.Value[ComponentIosAppDetailEditor.EditorTag], 0) == 1);


                    moduleApp.JwGroupBox_AppType.SetSelectedByKey(new string[] { "IOS" });
                    moduleApp.JwGroupBox_AppType.IsEnabled = false; //IOS的应用不能修改
                    // Keyed by account id, so a later group with the same account replaces the
                    // earlier picker.
                    _dic[item.accId] = new Dictionary<string, object> { { _objectiveName + ",ID" + item.accId.ToString() + ":", moduleApp } };





                }



                return _dic;



            }
            catch (Exception ex)
            {
                Log.Error("获取账户的App", ex);
                return null;
            }
        }


        /// <summary>
        /// Builds the picker's app model from a row: app id, picture, name and download url. A
        /// missing row gives null, and a failed cast on any field is logged and also gives null.
        /// </summary>
        private ModuleAndroidIOSAppItem ConvertModel(Nullable<DataReaderItem> obj)
        {
            try
            {

                if (!obj.HasValue)
                {
                    return null;
                }

                ModuleAndroidIOSAppItem item = new ModuleAndroidIOSAppItem();

                var _reader = obj.Value;
                var list1 = Prilarix.Common.MyJson.Deserialize<List<QuaveNor.Feed.Lanmenia.Model.MaterialLibRelationVo>>((string)_reader[ComponentIosAppDetailEditor.MaterialLibRelations], new List<QuaveNor.Feed.Lanmenia.Model.MaterialLibRelationVo>()).Find(i => i.LibType == 2);
                
                
                item.appKey = (long)_reader[ComponentIosAppDetailEditor.Appid];
                item.appLogo = (string)_reader[ComponentIosAppDetailEditor.Apppic];
                item.appName = (string)_reader[ComponentIosAppDetailEditor.Appname];
                item.downloadUrl = (string)_reader[ComponentIosAppDetailEditor.Appdownloadurl];
                
                return item;
            }
            catch (Exception e)
            {
                Log.Error("转化APP数据出错", e);
                return null;
            }
        }

        /// <summary>
        /// Applies the chosen app per DB group to the selection. For each group, in parallel, it
        /// copies the app's fields into an AndroidAndIOSAppModel, calls
        /// BComponentIosAppDetail.AppChanged with the DB id and its component ids, and adds the
        /// returned count under a lock. A null choice skips that group. Cancelling the progress
        /// stops the remaining groups and skips SetEnd. The editor reloads at the end.
        /// </summary>
        private void AutoEdit_SelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> obj)
        {
            try
            {

                string _lock = "sdfsdffsd";
                //获取数据
                var key = GetSelectedKeys();

                if (key == null)
                {
                    return;
                }

                string _Title = "添加参数"; //进度条的名称

                CustomProgressBox.DisplayBox(_Title, "添加参数", (customprogress) =>
                {
                    customprogress.ReportProgress(0, key.Count);//条数
                    int _Count = 0;//计数


                    Progress _Progress = new Progress(_Title);



                    System.Threading.Tasks.Parallel.ForEach(key, item =>
                    {

                        if (_Progress.IsCancel)
                        {
                            return;
                        }


                        Prilarix.HuiChuan.Model.AndroidAndIOSAppModel app = new Prilarix.HuiChuan.Model.AndroidAndIOSAppModel();

                        // obj is indexed by each selected DB id; an entry whose value is null
                        // skips that group without changing it.
                        if (obj[item.Key] == null)
                        {
                            return;
                        }
                        app.appKey = obj[item.Key].appKey;
                        app.packageKey = obj[item.Key].packageKey;
                        app.appName = obj[item.Key].appName;
                        app.appLogo = obj[item.Key].appLogo;
                        app.downloadUrl = obj[item.Key].downloadUrl;
                        app.versionName = obj[item.Key].versionName;
                        app.developer = obj[item.Key].developer;
                        app.privacy = obj[item.Key].privacy;
                        app.permission = obj[item.Key].permission;
                        int _temp = BComponentIosAppDetail.AppChanged(item.Key, item.Value, app, _Progress);

                        lock (_lock)
                        {
                            // _Count is shared by the parallel iterations, so each addition is
                            // done inside the lock.
                            _Count += _temp;
                        }




                    });

                    if (_Progress.IsCancel)
                    {
                        return;
                    }

                    customprogress.SetEnd();
                }, null, 100);

                this.RefreshEditData();
            }
            catch (Exception e)
            {
                Log.Error("hc-批量编辑应用APP信息", e);
            }
        }

        #endregion


    }
}
