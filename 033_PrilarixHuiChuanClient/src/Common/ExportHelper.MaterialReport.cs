/*
 * Writes account, group, plan, idea and keyword data to CSV files while a progress dialog runs,
 * through three entry points: ExportMaterialHierarchy, ExportReport and Export.
 * ExportMaterialHierarchy resolves each selected key through group, plan, idea and procedural-idea
 * queries chosen by the export type. It fills MImport rows through AddGroup, AddPlan, AddIdea,
 * AddSmart and AddMaterial, then writes each public property of each row as a CSV field.
 * ExportReport fetches report rows per key for one of five hierarchy levels, writes the chosen
 * columns through an optional converter, and spreads very large key lists over several files.
 * Export hands a grid to Export_ProccessByPage inside the progress dialog.
 */
using CsvHelper;
using CsvHelper.Configuration.Attributes;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using static Prilarix.Data.V3.HuiChuan;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// 导出投放层级数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="aTable"></param>
        /// <param name="count"></param>
        /// <param name="_selectedKeys"></param>
        /// <param name="_List"></param>
        /// <param name="_FileName"></param>
        public static void ExportMaterialHierarchy(ELocalMateriayType type, Table aTable, int count, List<SearchKey> _selectedKeys, List<MImport> _List, string _FileName)
        {
            // Builds one CSV file inside a progress dialog. The first two entries of _List become
            // header rows, then each key in _selectedKeys yields zero or more MImport rows
            // depending on type, and progress advances by one per key. Any exception that reaches
            // this try is shown in an error message box with its message instead of being
            // rethrown.
            try
            {
                //进度条
                CustomProgress.ShowProgress((progress) =>
                {
                    // allCount comes from the caller's count, not from _selectedKeys.Count.
                    // currentCount counts keys, not rows, so with count 10 and 10 keys the dialog
                    // ends at 10 done and 0 remaining. A key that yields no rows still counts as
                    // done.
                    int allCount = count;
                    int currentCount = 0;

                    progress.ReportProgress(0, allCount);
                    int progressCount = 0;

                    FileInfo fileInfo = new FileInfo(_FileName);
                    // Gets the base name without its extension: Replace removes every occurrence
                    // of the extension text, so "data.csv" becomes "data", and "a.csv.csv" would
                    // also become "a".
                    string fileName = fileInfo.Name.Replace(fileInfo.Extension, "");
                    string filePath = fileInfo.DirectoryName;
                    //文件附加数字后缀
                    var fileNameLocal = Prilarix.Common.FileHelper.FileAttachNum_FileName(filePath, fileName, fileInfo.Extension);
                    // FileAttachNum_FileName returns only a file name built from the folder, base
                    // name and extension, so it is joined back onto the folder here. This full
                    // path is both the file opened below and the location reported on completion.
                    fileNameLocal = Path.Combine(filePath, fileNameLocal);

                    // FileMode.Create truncates an existing file of that name. The nested usings
                    // dispose in reverse order, so CSV data is flushed into the stream before the
                    // file closes.
                    using (FileStream _FileStream = new FileStream(fileNameLocal, FileMode.Create))
                    {
                        // Text is written with the platform's default encoding rather than a fixed
                        // one, and the false passed to CsvWriter means it does not leave this
                        // StreamWriter open when disposed.
                        using (StreamWriter _StreamWriter = new StreamWriter(_FileStream, Encoding.Default))
                        {
                            using (CsvWriter _CsvWriter = new CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false))
                            {
                                //注入列头
                                for (int i = 0; i < 2; i++)
                                {
                                    // Runs twice. Each pass writes the property values of _List[0]
                                    // as one header line and then removes that entry, so the
                                    // caller's list loses its first two items and must hold at
                                    // least two. Data rows use the same GetProperties order on
                                    // MImport, which keeps header cells and data cells in the same
                                    // columns.
                                    foreach (var proeryInfo in _List[0].GetType().GetProperties())
                                    {
                                        _CsvWriter.WriteField(proeryInfo.GetValue(_List[0]));
                                    }
                                    _CsvWriter.NextRecord();
                                    _List.RemoveAt(0);
                                }
                                // Caches account names by account id across keys, so
                                // AppConfig.AccountList is searched once per distinct account. An
                                // id with no matching account is cached as null, and that null
                                // AccName is later written as an empty field.
                                Dictionary<long, string> accCache = new Dictionary<long, string>();
                                foreach (var item in _selectedKeys)
                                {
                                    // item.DBIndex.ID serves as the account id for every query
                                    // made for this key.
                                    long accId = item.DBIndex.ID;
                                    if (!accCache.TryGetValue(accId, out string accName))
                                    {
                                        var acc = AppConfig.AccountList.Find((a) => a.Aid == accId);
                                        if (acc != null)
                                        {
                                            accName = acc.AName;
                                        }
                                        accCache[accId] = accName;
                                    }

                                    // Holds the rows for this key only. Each case below adds to
                                    // it, and it is written out after the switch. A type matching
                                    // no case leaves it empty, so the key writes nothing but still
                                    // advances progress.
                                    List<MImport> ImportList = new List<MImport>();
                                    switch (type)
                                    {
                                        //导出素材层级> 创意拆分层级
                                        case ELocalMateriayType.IdeaSplit:
                                            {
                                                // The key's first element is passed both to
                                                // BGroup.Select and as the idea filter of
                                                // BPlan.FeedSelect. First() requires the group query
                                                // to return at least one row.
                                                var ideaId = (long)item.Key[0];
                                                var group = BGroup.Select(accId, ideaId).First();
                                                var plans = BPlan.FeedSelect(accId, iIdeaId: ideaId);
                                                if (plans != null && plans.Any())
                                                {
                                                    // For each plan, the seven picture and video kinds
                                                    // are tried through BIdea.SelectExportIdea. The |=
                                                    // runs every AddMaterial call even after one returns
                                                    // true, and addSuccess1 ends true if any of them
                                                    // did. The procedural-idea call at the end receives
                                                    // !addSuccess1, which is true only when none of the
                                                    // seven reported success for this plan.
                                                    foreach (var plan in plans)
                                                    {
                                                        // planId comes from each plan row's
                                                        // PlanEditor.PlanId column and is passed, with the
                                                        // shared group and the plan row, to every
                                                        // AddMaterial call for that plan.
                                                        var planId = (long)plan[PlanEditor.PlanId];
                                                        //大图
                                                        var addSuccess1 = AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea, 
                                                            IdeaBigPicEditor, ref ImportList);
                                                        //小图
                                                        addSuccess1 |= AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea,
                                                            IdeaSmallPicEditor, ref ImportList);
                                                        //竖版图片
                                                        addSuccess1 |= AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea, 
                                                            IdeaVerPicEditor, ref ImportList);
                                                        //三图
                                                        addSuccess1 |= AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea,
                                                            IdeaThreePicEditor, ref ImportList);
                                                        //横版视频
                                                        addSuccess1 |= AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea, 
                                                            IdeaHorVideoEditor, ref ImportList);
                                                        //竖版视频
                                                        addSuccess1 |= AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea, 
                                                            IdeaVerVideoEditor, ref ImportList);
                                                        //topview竖版视频
                                                        addSuccess1 |= AddMaterial(accId, planId, group, plan, BIdea.SelectExportIdea,
                                                            IdeaTopViewVerVideoEditor, ref ImportList);
                                                        //Smart1
                                                        AddMaterial(accId, planId, group, plan, BProceduralIdea.GetSelectedItem, ProceduralIdeaEditor, ref ImportList, !addSuccess1);
                                                    }
                                                }
                                                else
                                                {
                                                    //添加素材数据
                                                    var mItem = new MImport();
                                                    // With no plans found, a single row carrying only
                                                    // account and group fields is still written, so the
                                                    // group still appears in the file.
                                                    mItem.AccountId = accId.ToString();
                                                    mItem.AccName = accName;
                                                    AddGroup(group, mItem);
                                                    ImportList.Add(mItem);
                                                }
                                            }
                                            break;

                                        //导出素材层级> 计划拆分层级
                                        case ELocalMateriayType.PlanSplit:
                                            // The key's first element is the plan id, and the
                                            // first plan row's GroupId selects the group. If
                                            // either query comes back empty, groupItem or planItem
                                            // stays null and this key adds no rows.
                                            var planIdPlan = (long)item.Key[0];
                                            var feedSelectPlan = BPlan.FeedSelect(accId, iPlanId: planIdPlan);
                                            DataReaderItem? groupItem = null;
                                            DataReaderItem? planItem = null;
                                            if (feedSelectPlan != null && feedSelectPlan.Any())
                                            {
                                                planItem = feedSelectPlan.First();
                                                var groupSelect = BGroup.Select(accId, (long)planItem.Value[PlanList.GroupId]);
                                                if (groupSelect != null && groupSelect.Any())
                                                {
                                                    groupItem = groupSelect.First();
                                                }
                                            }
                                            if (groupItem != null && planItem != null)
                                            {
                                                var group = groupItem.Value;
                                                var plan = planItem.Value;
                                                // Same accumulation as the idea case, written as
                                                // AddMaterial(...) | addSuccess. The
                                                // non-short-circuit | calls AddMaterial on every
                                                // line, and the final procedural-idea call receives
                                                // true only when none of the seven returned true.
                                                var addSuccess = false;
                                                //大图
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaBigPicEditor, ref ImportList) | addSuccess;
                                                //小图
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaSmallPicEditor, ref ImportList) | addSuccess;
                                                //竖版图片
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaVerPicEditor, ref ImportList) | addSuccess;
                                                //三图
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaThreePicEditor, ref ImportList) | addSuccess;
                                                //横版视频
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaHorVideoEditor, ref ImportList) | addSuccess;
                                                //竖版视频
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaVerVideoEditor, ref ImportList) | addSuccess;
                                                //topview竖版视频
                                                addSuccess = AddMaterial(accId, planIdPlan, group, plan, BIdea.SelectExportIdea,
                                                    IdeaTopViewVerVideoEditor, ref ImportList) | addSuccess;
                                                //Smart1
                                                AddMaterial(accId, planIdPlan, group, plan, BProceduralIdea.GetSelectedItem, ProceduralIdeaEditor, ref ImportList, !addSuccess);
                                            }
                                            break;

                                        //导出素材层级
                                        case ELocalMateriayType.PlanIdeaSplit:
                                        case ELocalMateriayType.Product:
                                        case ELocalMateriayType.Crowd:
                                        case ELocalMateriayType.InfoFlow:
                                        case ELocalMateriayType.Place:
                                        case ELocalMateriayType.Smart2:
                                        case ELocalMateriayType.DPA:
                                            // These seven types share one path. The key's first
                                            // element is the group filter for SelectExportIdea on
                                            // aTable, only the first idea row is used, and that
                                            // row's own GroupId and PlanId fetch the group and
                                            // plan. The key yields exactly one row when the idea,
                                            // group and plan queries all return data, otherwise
                                            // none.
                                            var dataRowIdea = BIdea.SelectExportIdea(accId, iGroupId: (long)item.Key[0], aTable: aTable);
                                            DataReaderItem? dataRowIdeaItem = null;
                                            if (dataRowIdea != null && dataRowIdea.Count() > 0)
                                            {
                                                dataRowIdeaItem = dataRowIdea.First();
                                            }

                                            if (dataRowIdeaItem != null)
                                            {
                                                var dataIdeaGroup = BGroup.Select(accId, (long)dataRowIdeaItem.Value[IdeaList.GroupId]);
                                                var dataIdeaPlan = BPlan.FeedSelect(accId, iPlanId: (long)dataRowIdeaItem.Value[IdeaList.PlanId]);
                                                if (dataIdeaPlan != null && dataIdeaPlan.Any() && dataIdeaGroup != null && dataIdeaGroup.Any())
                                                {
                                                    var group = dataIdeaGroup.First();
                                                    var plan = dataIdeaPlan.First();
                                                    //添加素材数据
                                                    var mImport = new MImport();
                                                    mImport.AccountId = accId.ToString();
                                                    mImport.AccName = accName;
                                                    AddGroup(group, mImport);
                                                    AddPlan(accId, plan, mImport);
                                                    AddIdea(accId, dataRowIdeaItem.Value, mImport);
                                                    // Rows from this path are tagged with the binder
                                                    // data of EIdeaType.Common, while the LmSmart1 path
                                                    // tags its rows with EIdeaType.Smart.
                                                    mImport.IdeaType = ((EIdeaType.Common).GetAttachBinderData());
                                                    ImportList.Add(mImport);
                                                }
                                            }
                                            break;

                                        case ELocalMateriayType.LmSmart1:
                                            // The id is read through the item's indexer with
                                            // ProceduralIdeaEditor.PlanId rather than from Key[0].
                                            // When GetSelectedItem returns null, groupLmSmart
                                            // stays 0 and datarowSmart stays null. The group query
                                            // then runs with 0, and the combined check below drops
                                            // the key.
                                            var ideaIdLmSmart = (long)item[ProceduralIdeaEditor.PlanId];
                                            var selected = BProceduralIdea.GetSelectedItem(accId, ideaIdLmSmart);
                                            long groupLmSmart = 0;
                                            DataReaderItem? datarowSmart = null;
                                            if (selected != null)
                                            {
                                                datarowSmart = selected.Value;
                                                groupLmSmart = (long)datarowSmart.Value[PlanList.GroupId];
                                            }
                                            // The id goes in as the third positional argument of
                                            // FeedSelect, with the second given explicitly as
                                            // null.
                                            var dataLmSmart = BPlan.FeedSelect(accId, default(long?), ideaIdLmSmart);
                                            var dataRowIdeaGroupLmSmart = BGroup.Select(accId, groupLmSmart);
                                            // A row is added only when the plan query, the group
                                            // query and the selected procedural item all returned
                                            // data. The first plan and first group are used.
                                            if (dataLmSmart != null && dataLmSmart.Any() && dataRowIdeaGroupLmSmart != null && dataRowIdeaGroupLmSmart.Any()
                                                && datarowSmart != null)
                                            {
                                                var group = dataRowIdeaGroupLmSmart.First();
                                                var plan = dataLmSmart.First();
                                                //添加素材数据
                                                var mImport = new MImport();
                                                mImport.AccountId = accId.ToString();
                                                mImport.AccName = accName;
                                                AddGroup(group, mImport);
                                                AddPlan(accId, plan, mImport);
                                                // AddSmart fills the procedural-idea fields from the
                                                // selected item, in place of the AddIdea call used
                                                // by the common path.
                                                AddSmart(accId, datarowSmart.Value, mImport);
                                                mImport.IdeaType = ((EIdeaType.Smart).GetAttachBinderData());
                                                ImportList.Add(mImport);
                                            }
                                            break;
                                    }
                                    // Each MImport property is written in the same GetProperties
                                    // order as the header rows, with null values replaced by empty
                                    // fields.
                                    foreach (var mItem in ImportList)
                                    {
                                        //注入数据
                                        foreach (var proeryInfo in mItem.GetType().GetProperties())
                                        {
                                            _CsvWriter.WriteField(proeryInfo.GetValue(mItem) ?? string.Empty);
                                        }
                                        _CsvWriter.NextRecord();
                                    }
                                    // Both counters advance once per key, after all of that key's
                                    // rows are written. The third argument reports currentCount.
                                    progress.ReportProgress(++progressCount, allCount, ++currentCount);
                                }
                            }
                        }
                    }
                    // Reports currentCount as done and allCount - currentCount as the remainder,
                    // together with the full path of the file that was written.
                    progress.ExportComplete(currentCount, allCount - currentCount, fileNameLocal,
                        GetFieldSource(), ControlSource_FileButton);
                });
            }
            catch (Exception ex)
            {
                // Only the exception's message text is shown, and the method returns without
                // reaching ExportComplete.
                MessageContext.GetMessageContext(ErrorView_Name,ErrorView_Key).ShowMessageBox(ex.Message);
                return;
            }
        }

        /// <summary>
        /// 导出专业报表数据
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="_Hierarchy"></param>
        /// <param name="_FileName"></param>
        /// <param name="_title"></param>
        /// <param name="_keys"></param>
        /// <param name="sqlColumns"></param>
        public static void ExportReport(DateTime bdate, DateTime edate, int _Hierarchy, string _FileName, string _title, List<SelectedIndex<long>> _keys, List<SqlColumn> sqlColumns,
            Func<DataReaderItem, SqlColumn, object> getExportConvertValue = null)
        {
            // Writes report rows for each key to one or more CSV files inside a progress dialog.
            // _Hierarchy picks the report source: 1 account, 2 group, 3 plan, 4 idea, 5 keyword.
            // sqlColumns gives both the header titles and the cell order. keyCount and rows are
            // declared outside the progress callback, and rows is overwritten for each key.
            int keyCount = _keys.Count;
            DataReader rows = null;
            //进度条
            CustomProgress.ShowProgress((progress) =>
            {
                FileInfo fileInfo = new FileInfo(_FileName);
                string fileName = fileInfo.Name.Replace(fileInfo.Extension, "");
                string filePath = fileInfo.DirectoryName;

                int allCount = keyCount;
                int currentCount = 0;

                progress.ReportProgress(0, allCount);
                int progressCount = 0;
                //对超过100w条的进行切片
                var chipkeys = new List<List<SelectedIndex<long>>>();
                // A key list of up to 1,000,000 entries goes to one file named exactly as
                // _FileName, and that single chunk is _keys itself. A longer list is split by
                // SplitByCount with a count of 1,000,000, and each resulting list is written to
                // its own file.
                if (_keys.Count <= 1000000)
                {
                    chipkeys = new List<List<SelectedIndex<long>>> { _keys };
                }
                else
                {
                    chipkeys = ListSplitHelper<SelectedIndex<long>>.SplitByCount(_keys, 1000000);
                }
                // Each chunk opens, fills and closes its own file before the next one begins, so
                // every file gets its own header row.
                foreach (var chip in chipkeys)
                {
                    //文件附加数字后缀
                    var fileNameLocal = (chipkeys.Count > 1) ? ExportHelper.FullfileNameAttachNum(filePath, fileName, fileInfo.Extension) : fileInfo.Name;
                    // With more than one chunk, FullfileNameAttachNum is called once per chunk to
                    // get a numbered name. With a single chunk the original name is reused, and
                    // FileMode.Create below truncates any existing file of that name.
                    fileNameLocal = Path.Combine(filePath, fileNameLocal);
                    //设置写入DataReader
                    using (FileStream _FileStream = new FileStream(fileNameLocal, FileMode.Create))
                    {
                        using (StreamWriter _StreamWriter = new StreamWriter(_FileStream, Encoding.Default))
                        {
                            using (CsvWriter _CsvWriter = new CsvWriter(_StreamWriter, CultureInfo.InvariantCulture, false))
                            {
                                //注入列头
                                foreach (var column in sqlColumns)
                                {
                                    // The header row has one cell per SqlColumn title, in the same
                                    // order the cells of each data row are written.
                                    _CsvWriter.WriteField(column.Title);
                                }
                                _CsvWriter.NextRecord();
                                foreach (var item in chip)
                                {
                                    if (_Hierarchy == 1)
                                    {
                                        // Each hierarchy level passes its own ColumnsReportDetails
                                        // as the columns to fetch. These are separate from
                                        // sqlColumns, which only decide what is written.
                                        rows = BAccount.GetAccountReport(bdate, edate, item, BAccount.ColumnsReportDetails.ToArray());
                                    }
                                    else if (_Hierarchy == 2)
                                    {
                                        rows = BGroup.GetGroupReport(bdate, edate, item, BGroup.ColumnsReportDetails.ToArray());
                                    }
                                    else if (_Hierarchy == 3)
                                    {
                                        rows = BPlan.GetPlanReport(bdate, edate, item, BPlan.ColumnsReportDetails.ToArray());
                                    }
                                    else if (_Hierarchy == 4)
                                    {
                                        rows = BIdea.GetIdeaReport(bdate, edate, item, BIdea.ColumnsReportDetails.ToArray());
                                    }
                                    else if (_Hierarchy == 5)
                                    {
                                        rows = BKeyword.GetKeywordReport(bdate, edate, item, BKeyword.ColumnsReportDetails.ToArray());
                                    }

                                    // allCount starts as one expected row per key and is adjusted
                                    // by each key's actual row count, so it stays in the same
                                    // unit as currentCount, which counts rows.
                                    if (rows.Datas.Count != 1)
                                    {
                                        // For example, with 3 keys allCount starts at 3. A first
                                        // key returning 4 rows raises it to 6, a second key
                                        // returning 0 rows lowers it to 5, and a third key
                                        // returning 1 row leaves it at 5, matching the 5 rows
                                        // returned.
                                        allCount += rows.Datas.Count - 1;
                                    }
                                    foreach (var row in rows.Read())
                                    {
                                        progressCount++;
                                        currentCount++;
                                        foreach (var column in sqlColumns)
                                        {
                                            // Only the converter produces cell text. If
                                            // getExportConvertValue is null, or returns null for a
                                            // column, that cell is written empty, so with no
                                            // converter every data cell is empty while the header
                                            // is still written.
                                            string cText = getExportConvertValue?.Invoke(row, column)?.ToString();

                                            if (cText == null)
                                            {
                                                _CsvWriter.WriteField(string.Empty);
                                            }
                                            else
                                            {
                                                _CsvWriter.WriteField(cText);
                                            }
                                        }
                                        // progressCount and currentCount advance together once per
                                        // written row, and progress is reported before the record
                                        // is ended.
                                        progress.ReportProgress(progressCount, allCount, currentCount);
                                        _CsvWriter.NextRecord();
                                    }
                                }
                            }
                        }
                    }
                }
                // A tracking click tagged as a report export, carrying the title, is sent once
                // after all files are written and before the completion message is shown.
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.Export_Data, (long)ExportClickDataType.ExportReport, "",
                    _title);
                // With several files the completion message points to the folder and states how
                // many files were written. With a single file it points to the file written.
                if (chipkeys.Count > 1)
                {
                    progress.ExportComplete(currentCount, allCount - currentCount, filePath, _title,
                        $"导出了{chipkeys.Count}个文件");
                }
                else
                {
                    progress.ExportComplete(currentCount, allCount - currentCount, Path.Combine(filePath, fileInfo.Name), _title,
                        ControlSource_FileButton);
                }
            });
        }

        /// <summary>
        /// 导出表格数据
        /// </summary>
        public static void Export(ExGridData datagrid, string _title, string _FileName, List<ExGridDataColumn> _ColumnsList, Func<DataReaderItem, SqlColumn, object> getExportConvertValue = null)
        {
            //进度条
            CustomProgress.ShowProgress((progress) =>
            {
                // All the grid work happens in Export_ProccessByPage, which receives the progress
                // object from this callback along with the columns, file name and optional
                // converter.
                Export_ProccessByPage(datagrid, _title, _FileName, _ColumnsList, progress, getExportConvertValue);
            });
        }
    }
}
