/*
 * Sets up the plan search grid of PlanControl. The grid's columns are built from the saved column
 * configuration for plan status and name, with a local-status column and an id column placed ahead
 * of them. The columns are then handed to the grid together with the VCachePlan cache and a
 * descending Tag sort. ExeDataGridColumn also refills the shared static ColumnConfig_PriceType
 * list as it builds the columns. Once the grid is set up, a search is queued on the thread pool.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {

        /// <summary>
        /// The configuration groups passed to GetColumnConfig each time the grid columns are built.
        /// </summary>
        static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum> {
            ColumnConfigEnum.PlanLocalStatus,
            ColumnConfigEnum.PlanName,
        };

        /// <summary>
        /// Static, so it is shared by every PlanControl instance; ExeDataGridColumn replaces it
        /// with a new list on each call and adds each non-null column type it meets.
        /// </summary>
        static List<MSearchColumnType> ColumnConfig_PriceType;
        static List<string> ShowZeroTipField;

        private readonly string NameOfPagbrilaVia;
        private Action<KeyValueItem> KeyValueItemAction;
        private SearchCache VCachePlan;
        private ExGridDataCondition GridDataCondition;
        private MEditPriceItem EditPriceItem;
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AGroupAdd;
        private RoutedCommand CommandCopy;
        private RoutedCommand CommandCopyName;
        private RoutedCommand CommandCut;
        private RoutedCommand CommandPaste;
        private RoutedCommand CommandDelete;
        private RoutedCommand CommandRestore;
        private RoutedCommand CommandUpload;
        private RoutedCommand CommandExport;
        private RoutedCommand CommandSelectAll;
        private WordEditModel WordEditModel;

        /// <summary>
        ///     列表网络推广 数据表格初始化
        /// </summary>
        private void InitDataGrid_Plan()
        {
            try
            {
                int fixedCount;
                List<ExGridDataColumn> columns = this.ExeDataGridColumn(out fixedCount);
                var sort = new ExGridDataSort(Data.V3.Sem.PlanEditor.Tag, System.ComponentModel.ListSortDirection.Descending);
                this.JwDataGrid_Plan.InitDataGrid(VCachePlan, columns, sort, fixedCount, 120, 50, 800);

                // The same three numbers given to the grid are formatted into the string passed
                // along with CallUIOutSearch, for example "<NameOfPagbrilaVia>.120,50,800", and
                // the work is queued only after the grid already holds its columns and sort.
                ThreadPoolHelper.Work(this.CallUIOutSearch, $"{NameOfPagbrilaVia}.{120},{50},{800}");
            }
            catch (Exception ex)
            {
                // If the failure happens before the queueing step, no search is started and the
                // exception goes only to the Error extension.
                ex.Error();
            }
        }

        /// <summary>
        /// 获取搜索表格列配置-网络推广
        /// </summary>
        List<ExGridDataColumn> ExeDataGridColumn(out int fixedCount)
        {
            // The static list is started afresh so that types from an earlier call do not remain;
            // it is replaced even when the rest of the method later fails.
            ColumnConfig_PriceType = new List<MSearchColumnType>();
            List<ExGridDataColumn> dataColumns = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                //如果是列，则附加列配置
                List<ExColumnConfigModel> config = Editor.BaiduSEM.Client.Common.ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out int lastAddCount);

                // Resulting order is the local-status column first, the id column second, then the
                // configured columns in configuration order.
                List<ExGridDataColumn> except = new List<ExGridDataColumn>();
                //操作列
                {
                    Data.V3.SqlColumn column = Data.V3.Sem.PlanEditor.LocalStatus;
                    this.GetSqlColumnExGridDataColumn(column, out ExGridDataColumn dataColumn, out MSearchColumnType _);
                    if (dataColumn != null)
                    {
                        except.Insert(0, dataColumn);
                    }
                }
                //序列号列
                {
                    // The id column is looked up by its Name, while configured columns are looked
                    // up by their lowercased ColumnName.
                    if (Editor.BaiduSEM.Bll.BPlan.DisplayColumn.TryGetValue(Data.V3.Sem.PlanEditor.Id.Name, out Data.V3.SqlColumn column))
                    {
                        this.GetSqlColumnExGridDataColumn(column, out ExGridDataColumn dataColumn, out MSearchColumnType _);
                        if (dataColumn != null)
                        {
                            except.Insert(1, dataColumn);
                        }
                    }
                }

                // Starts at 3 and adds one for each configured entry marked IsFixed that is found
                // in DisplayColumn, even when no grid column comes out of it; two such entries
                // give fixedCount 5.
                int tfixedCount = 3;
                foreach (var item in config)
                {
                    // Entries with no matching display column are skipped entirely, contributing
                    // no width, type or fixed count.
                    if (!Editor.BaiduSEM.Bll.BPlan.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out Data.V3.SqlColumn column))
                    {
                        continue;
                    }
                    this.GetSqlColumnExGridDataColumn(column, out ExGridDataColumn dataColumn, out MSearchColumnType cType);

                    if (cType != null)
                    {
                        ColumnConfig_PriceType.Add(cType);
                    }
                    if (dataColumn != null)
                    {
                        dataColumn.Width = item.Width;
                        except.Add(dataColumn);
                    }
                    if (item.IsFixed)
                    {
                        tfixedCount++;
                    }
                }
                fixedCount = tfixedCount;
                dataColumns = except;
                return dataColumns;
            }
            catch (Exception ex)
            {
                // The caller then gets an empty list and fixedCount 0, because both are
                // overwritten only after the loop completes.
                ex.Error();
                return dataColumns;
            }
        }
    }
}
