// The export column lists of the SEM tables both editors share (Sem): the Sogou editor's ExportColumnConfig holds them.
using ExportColumnConfig = Prilarix.Editor.SogouSEM.ImportExport.Export.ExportColumnConfig;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Export
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows;
    using CsvHelper;
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.Sem;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.Editor.BaiduSEM.Bll;
    using Prilarix.Editor.BaiduSEM.Common;
    using Prilarix.Editor.BaiduSEM.Model;
    using Prilarix.Editor.BaiduSEM.Model.Export;
    using QuaveNor.Ellanix.V4;

    /// <summary>
    /// Writes the chosen accounts, plans, groups, keywords and ideas of an ExportSelectModel into
    /// one CSV file, one record per object, and each child row repeats its parent's cells as a
    /// prefix. The constructor starts a background thread running SaveFile, which takes rows from
    /// mDataQueue and writes them until it takes a null. Export runs ExportThreadStart on the
    /// calling thread. That method queues the header and walks account, plan and group in order,
    /// and the Write methods build each row from the parent prefix kept in mAttachData. After
    /// queuing the null, Export waits until the writer sets mIsEnd or the Progress is cancelled.
    /// The writer stops at its first null, so one instance serves one Export call.
    /// </summary>
    public class AccountExport
    {
        /// <summary>
        /// Drives the run: target path, data types, column set, ID flag, optional report config,
        /// and the ids to export keyed by account, each paired with plan ids and their group ids.
        /// </summary>
        private ExportSelectModel mExportSelectModel;
        /// <summary>
        /// Shared with the writer thread. It is ticked once per account, plan and group visited,
        /// and SaveFile cancels it when writing fails; Export and ExportThreadStart check it to
        /// stop early.
        /// </summary>
        private Progress mProgress;
        /// <summary>
        /// The writer thread sets this to true only after the file is closed, and Export polls it
        /// to know the CSV is complete.
        /// </summary>
        private bool mIsEnd;
        /// <summary>
        /// Header index of the report heading. Every row that carries report data is padded with
        /// blanks up to this index, so report values line up whatever the row's own length.
        /// </summary>
        private int mReportTitleIndex;
        /// <summary>
        /// These three dictionaries hold the column sets per object type for the Small, Basic and
        /// All choices. They are static and shared, so ExportThreadStart copies each list before
        /// use.
        /// </summary>
        private static Dictionary<ELocalMateriayType, List<SqlColumn>> mSmallExportColumn = new Dictionary<ELocalMateriayType, List<SqlColumn>>() { { ELocalMateriayType.Plan, ExportColumnConfig.Plan_Small }, { ELocalMateriayType.Group, ExportColumnConfig.Group_Small }, { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_Small }, { ELocalMateriayType.Idea, ExportColumnConfig.Idea_Small } };
        private static Dictionary<ELocalMateriayType, List<SqlColumn>> mBasicExportColumn = new Dictionary<ELocalMateriayType, List<SqlColumn>>() { { ELocalMateriayType.Plan, ExportColumnConfig.Plan_Basic }, { ELocalMateriayType.Group, ExportColumnConfig.Group_Basic }, { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_Basic }, { ELocalMateriayType.Idea, ExportColumnConfig.Idea_Basic } };
        private static Dictionary<ELocalMateriayType, List<SqlColumn>> mAllExportColumn = new Dictionary<ELocalMateriayType, List<SqlColumn>>() { { ELocalMateriayType.Plan, ExportColumnConfig.Plan_All }, { ELocalMateriayType.Group, ExportColumnConfig.Group_All }, { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_All }, { ELocalMateriayType.Idea, ExportColumnConfig.Idea_All } };
        /// <summary>
        /// Unbounded row queue between the producer (ExportThreadStart and the Write methods) and
        /// the consumer SaveFile; a null entry marks the end.
        /// </summary>
        private BlockingCollection<List<string>> mDataQueue;
        private Thread mWritingQueueDataThread;
        /// <summary>
        /// Holds the last row built for each level (Account, Plan, Group), used as the prefix of
        /// the next level's rows. It is replaced for each new account, plan and group, so it holds
        /// the current ancestor.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, List<string>> mAttachData = new ConcurrentDictionary<ELocalMateriayType, List<string>>();
        /// <summary>
        /// Caches the GetAttachBinderData value per type, so it is computed once per instance
        /// rather than once per row.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, string> mBinderName = new ConcurrentDictionary<ELocalMateriayType, string>();
        /// <summary>
        /// Lock for AddDataList, so callers wait for room and add one at a time.
        /// </summary>
        private string mObjFileLockKey = "ObjFileLockKey";
        /// <summary>
        /// Lock for AddProgress, so its read, add and write of the progress value happen as one
        /// step across threads.
        /// </summary>
        private object mObjKey = "Lock_Key";

        /// <summary>
        /// Consumer loop on the writer thread. Take blocks until a row arrives, each string becomes
        /// one CSV field, and NextRecord ends the record, so a row's list length is its field
        /// count. FileMode.Create replaces an existing file. On any failure it logs and cancels the
        /// progress, leaving mIsEnd false, so Export returns false through its cancel check.
        /// </summary>
        private void SaveFile()
        {
            try
            {
                using (FileStream fs = new FileStream(this.mExportSelectModel.FilePath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        using (CsvWriter csv = new CsvWriter(sw, CSVConfig.GetConfig()))
                        {
                            while (true)
                            {
                                List<string> list = this.mDataQueue.Take();
                                // Export queues this null after the last row. It ends the loop,
                                // and the using blocks then flush and close the file before mIsEnd
                                // is set.
                                if (list == null)
                                {
                                    break;
                                }

                                for (int i = 0; i < list.Count; i++)
                                {
                                    csv.WriteField(list[i]);
                                }

                                csv.NextRecord();
                            }
                        }
                    }
                }

                // Set only after the writer and the file are disposed, so when Export sees it the
                // file is complete on disk.
                this.mIsEnd = true;
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error(ex);
                this.mProgress.Cancel();
            }
        }

        /// <summary>
        /// The writer thread starts right away and blocks on the empty queue until Export adds
        /// rows.
        /// </summary>
        public AccountExport(Progress aProgress, ExportSelectModel aData)
        {
            this.mExportSelectModel = aData;
            this.mProgress = aProgress;
            this.Init();
        }

        /// <summary>
        /// The queue must exist before the thread starts, because SaveFile takes from it at once.
        /// The thread is a background thread, so it does not keep the process alive if the
        /// application exits during an export.
        /// </summary>
        private void Init()
        {
            try
            {
                this.mDataQueue = new BlockingCollection<List<string>>();
                if (this.mWritingQueueDataThread == null)
                {
                    this.mWritingQueueDataThread = new Thread(this.SaveFile);
                    this.mWritingQueueDataThread.IsBackground = true;
                    this.mWritingQueueDataThread.Start();
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error("记录日志时发生错误。", ex);
            }
        }

        /// <summary>
        /// Rows are produced here on the calling thread, so every row is already queued when the
        /// null goes in; the loop then only waits for the writer to drain them. Returns true only
        /// if ExportThreadStart finished and the writer ended without a cancel.
        /// </summary>
        public bool Export()
        {
            try
            {
                this.mIsEnd = false;
                bool isThrean = false;
                isThrean = this.ExportThreadStart();
                // Queued even when ExportThreadStart returned false, so the writer still closes
                // the file and ends.
                this.mDataQueue.Add(null);
                while (this.mIsEnd == false)
                {
                    if (this.mProgress.IsCancel == true)
                    {
                        // Returns without waiting for the writer; unless SaveFile itself
                        // cancelled, the background thread may still be finishing the file.
                        return false;
                    }

                    Thread.Sleep(1);
                    DoEventHelper.DoEvent();
                }

                // Catches a cancel that arrived just as the writer finished.
                if (this.mProgress.IsCancel == true)
                {
                    return false;
                }

                return isThrean;
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// Builds the header, then walks SelectGroupIds account by account, plan by plan and group
        /// by group. Each object is queried and its row queued before its children, so rows appear
        /// in tree order. Returns false when cancelled, which is checked before each account, plan
        /// and group, or on any exception, which is logged.
        /// </summary>
        private bool ExportThreadStart()
        {
            try
            {
                if (this.mProgress.IsCancel)
                {
                    return false;
                }

                var dataTypes = this.mExportSelectModel.DataTypes;
                List<SqlColumn> needNewColumns = new List<SqlColumn>();
                Dictionary<ELocalMateriayType, List<SqlColumn>> exportTypeColumns = new Dictionary<ELocalMateriayType, List<SqlColumn>>();
                // Each chosen type gets its own copy of the column list for the chosen size, and
                // ToArray().ToList() keeps edits off the shared static lists. If ExportType
                // matches none of the cases, the dictionary stays empty, a later lookup throws
                // into the catch, and the method returns false.
                switch (this.mExportSelectModel.ExportType)
                {
                    case EExportSelectType.Small:
                        foreach (var item in dataTypes)
                        {
                            List<SqlColumn> columns = mSmallExportColumn[item].ToArray().ToList();
                            exportTypeColumns[item] = columns;
                        }

                        break;
                    case EExportSelectType.Basic:
                        foreach (var item in dataTypes)
                        {
                            List<SqlColumn> columns = mBasicExportColumn[item].ToArray().ToList();
                            exportTypeColumns[item] = columns;
                        }

                        break;
                    case EExportSelectType.All:
                        foreach (var item in dataTypes)
                        {
                            List<SqlColumn> columns = mAllExportColumn[item].ToArray().ToList();
                            exportTypeColumns[item] = columns;
                        }

                        break;
                }

                // Header layout: a heading for the row-type column, an optional ID heading, the
                // account name, then each chosen type's columns in DataTypes order. Example with
                // NeedID, 3 plan, 2 group, 4 keyword and 2 idea columns: columns 0–2 are the
                // prefix, 3–5 plan, 6–7 group, 8–11 keyword and 12–13 idea, 14 in all.
                List<string> titles = new List<string>();
                titles.Add("推广计划名称");
                if (this.mExportSelectModel.NeedID)
                {
                    // One ID column serves every level, because each row overwrites it with its
                    // own object's id.
                    titles.Add("计划ID");
                }

                titles.Add(Prilarix.Data.V3.Sem.Account.AccountName.Title);
                
                foreach (var item in this.mExportSelectModel.DataTypes)
                {
                    foreach (var column in exportTypeColumns[item])
                    {
                        titles.Add(ExportHelper.GetTitle(item, column));
                    }
                }

                // Report columns follow all data columns. In the example above, mReportTitleIndex
                // is 14, the report heading sits at 14 and the Report_Full titles start at 15.
                if (this.mExportSelectModel.ReportConfig != null)
                {
                    this.mReportTitleIndex = titles.Count;
                    needNewColumns.AddRange(ExportColumnConfig.Report_Full);
                    titles.Add("报表列");
                    foreach (var item in needNewColumns)
                    {
                        titles.Add(item.Title);
                    }
                }

                // The header is the first row queued, so it is the file's first record.
                this.mDataQueue.Add(titles);

                if (this.mProgress.IsCancel)
                {
                    return false;
                }

                foreach (var account in this.mExportSelectModel.SelectGroupIds)
                {
                    if (this.mProgress.IsCancel)
                    {
                        return false;
                    }

                    this.AddProgress(this.mProgress);
                    // Account ids are compared as longs, and an Aid that cannot be parsed counts
                    // as 0. Accounts missing from AppConfig.AccountList are skipped with no row,
                    // though progress has already counted them.
                    var info = AppConfig.AccountList.Find(acc => MyConvert.ToLong(acc.Aid, 0) == account.Key);
                    if (info == null)
                    {
                        continue;
                    }

                    // The account row is queued before its plans are checked, so an account with
                    // no chosen plans still gets a row.
                    this.WriteAccount(MyConvert.ToLong(info.Aid, 0), info.AName);
                    if (account.Value == null || account.Value.Count == 0)
                    {
                        continue;
                    }

                    foreach (var plan in account.Value)
                    {
                        if (this.mProgress.IsCancel)
                        {
                            return false;
                        }

                        this.AddProgress(this.mProgress);
                        // A copy, so adding RegionType changes only this query. The region cells
                        // in WritePlan need the region type value, while the written columns,
                        // taken from exportTypeColumns, stay as chosen.
                        var columns = new List<SqlColumn>(exportTypeColumns[ELocalMateriayType.Plan]);
                        if (columns.Find(a => a.Column.Name.ToLower().Equals("zzregiontargetsecond")) != null)
                        {
                            columns.Add(PlanEditor.RegionType);
                        }

                        DataReaderItem? planItem = BPlan.SelectSingePlan(account.Key, plan.Key, columns, Prilarix.Common.EPlatform.PC);
                        // A plan that cannot be read is skipped together with its groups.
                        if (planItem == null)
                        {
                            continue;
                        }

                        this.WritePlan(planItem.Value, exportTypeColumns[ELocalMateriayType.Plan], needNewColumns);

                        if (plan.Value == null || plan.Value.Count == 0)
                        {
                            continue;
                        }

                        foreach (var group in plan.Value)
                        {
                            if (this.mProgress.IsCancel)
                            {
                                return false;
                            }

                            this.AddProgress(this.mProgress);

                            if (this.mExportSelectModel.DataTypes.Contains(ELocalMateriayType.Group))
                            {
                                var groupItem = BGroup.SelectSinge(account.Key, group, exportTypeColumns[ELocalMateriayType.Group]);
                                // A group that cannot be read also skips its keywords and ideas.
                                if (groupItem == null)
                                {
                                    continue;
                                }

                                this.WriteGroup(groupItem, exportTypeColumns[ELocalMateriayType.Group], needNewColumns);
                            }
                            else
                            {
                                // Without a group level the plan row stands in as the Group
                                // prefix. It is a copy because WriteDefault appends to the Group
                                // slot in place, which would otherwise grow the stored plan row on
                                // every group.
                                this.mAttachData[ELocalMateriayType.Group] = new List<string>(this.mAttachData[ELocalMateriayType.Plan]);
                            }

                            if (this.mExportSelectModel.DataTypes.Contains(ELocalMateriayType.Keyword))
                            {
                                DataReader dataReader = BKeyword.SelectByGroup(account.Key, group, exportTypeColumns[ELocalMateriayType.Keyword], Prilarix.Common.EPlatform.PC);
                                // Keyword rows build on mAttachData[Group], which holds this
                                // group's row, or the plan row when Group is not chosen.
                                this.WriteData(dataReader, exportTypeColumns[ELocalMateriayType.Keyword], needNewColumns, this.WriteKeyword);
                            }

                            // Ideas build on the Group slot. When keywords were written,
                            // WriteDefault has padded that slot with one blank per keyword column,
                            // so idea cells land under the idea headings: in the example the
                            // prefix grows from 8 to 12 cells and idea rows have 14.
                            if (this.mExportSelectModel.DataTypes.Contains(ELocalMateriayType.Idea))
                            {
                                DataReader dataReader = BIdea.SelectByGroup(account.Key, group, exportTypeColumns[ELocalMateriayType.Idea], Prilarix.Common.EPlatform.PC);
                                this.WriteData(dataReader, exportTypeColumns[ELocalMateriayType.Idea], needNewColumns, this.WriteIdea);
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error("创意数据提取时发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// The account row is the root prefix: type marker, account id when NeedID is set, and
        /// name, in the same places as the first header columns. It is queued as is, with no report
        /// padding.
        /// </summary>
        private void WriteAccount(long accountId, string accountName)
        {
            List<string> data = new List<string>();
            data.Add(ELocalMateriayType.Account.GetAttachBinderData());
            if (this.mExportSelectModel.NeedID)
            {
                data.Add(accountId.ToString());
            }
            data.Add(accountName);

            // 先保存Account数据，然后替换Account数据
            this.mAttachData[ELocalMateriayType.Account] = data;
            this.mDataQueue.Add(data);
        }

        /// <summary>
        /// Adds a row with back-pressure. While the queue holds more than 10000 rows the caller
        /// sleeps in 1 ms steps until SaveFile drains it, and the lock makes concurrent callers
        /// wait and add one at a time.
        /// </summary>
        private void AddDataList(List<string> list)
        {
            lock (mObjFileLockKey)
            {
                while (this.mDataQueue.Count > 10000)
                {
                    Thread.Sleep(1);
                }

                this.mDataQueue.Add(list);
            }
        }

        /// <summary>
        /// Builds a plan row from a copy of the account row. Cell 0 becomes the Plan marker, cell 1
        /// the plan id when NeedID is set, then one cell follows per plan column. The account name
        /// cell (2 with IDs, 1 without) stays, so each plan row names its account.
        /// </summary>
        private void WritePlan(DataReaderItem item, List<SqlColumn> columns, List<SqlColumn> aNewColumns)
        {
            try
            {
                List<string> data = new List<string>();
                data.AddRange(this.mAttachData[ELocalMateriayType.Account]);

                if (!this.mBinderName.ContainsKey(ELocalMateriayType.Plan))
                {
                    this.mBinderName[ELocalMateriayType.Plan] = ELocalMateriayType.Plan.GetAttachBinderData();
                }

                data[0] = this.mBinderName[ELocalMateriayType.Plan];
                if (this.mExportSelectModel.NeedID)
                {
                    data[1] = Prilarix.Control.DisplayHelper.Long(item[PlanEditor.PlanId]);
                }

                List<string> contentDatas;
                foreach (var column in columns)
                {
                    // Column names are compared in lower case. Both region columns are formatted
                    // with the plan's region type: regiontarget is given the region type value
                    // itself, and zzregiontargetsecond the region target value.
                    if (column.Name.ToLower().Equals("regiontarget"))
                    {
                        int regionType = MyConvert.ToInt(item[PlanEditor.RegionType], 0);
                        data.Add(ExportHelper.GetPlanContent(column, item[PlanEditor.RegionType], regionType));
                    }
                    else if (column.Name.ToLower().Equals("zzregiontargetsecond"))
                    {
                        int regionType = MyConvert.ToInt(item[PlanEditor.RegionType], 0);
                        data.Add(ExportHelper.GetPlanContent(column, item[PlanEditor.RegionTarget], regionType));
                    }
                    else
                    {
                        data.Add(ExportHelper.GetPlanContent(column, item[column], 0));
                    }
                }

                // Stored before report padding, so groups inherit only the data cells.
                this.mAttachData[ELocalMateriayType.Plan] = data;
                contentDatas = new List<string>();
                // With a report config, the queued row is the data cells, then blanks up to
                // mReportTitleIndex, then the GetDataRange value, then the report values. Example:
                // a 6-cell plan row with index 14 gets 8 blanks, the range at 14 and report values
                // from 15.
                if (this.mExportSelectModel.ReportConfig != null)
                {
                    contentDatas.AddRange(data);
                    for (int i = contentDatas.Count; i < mReportTitleIndex; i++)
                    {
                        contentDatas.Add("");
                    }

                    contentDatas.Add(this.mExportSelectModel.ReportConfig.GetDataRange());
                    foreach (var item2 in aNewColumns)
                    {
                        contentDatas.Add(ExportHelper.GetPlanContent(item2, item[item2.Name], 0));
                    }
                }

                if (this.mExportSelectModel.ReportConfig != null)
                {
                    this.mDataQueue.Add(contentDatas);
                }
                else
                {
                    this.mDataQueue.Add(data);
                }
            }
            catch (Exception ex)
            {
                // A plan that throws here is logged and queues no row, and the walk still goes on
                // to its groups.
                Log4NetHelper.LOG.Error("写入推广计划时发生错误", ex);
            }
        }

        /// <summary>
        /// Same scheme one level down: the prefix is the current plan row, cell 0 becomes the Group
        /// marker, cell 1 the group id when NeedID is set, then the group columns follow.
        /// </summary>
        private void WriteGroup(DataReaderItem? item, List<SqlColumn> columns, List<SqlColumn> aNewColumns)
        {
            try
            {
                if (item == null)
                {
                    return;
                }

                List<string> data = new List<string>();
                data.AddRange(this.mAttachData[ELocalMateriayType.Plan]);
                if (!this.mBinderName.ContainsKey(ELocalMateriayType.Group))
                {
                    this.mBinderName[ELocalMateriayType.Group] = ELocalMateriayType.Group.GetAttachBinderData();
                }

                data[0] = this.mBinderName[ELocalMateriayType.Group];
                if (this.mExportSelectModel.NeedID)
                {
                    data[1] = item.Value[GroupEditor.GroupId].ToString();
                }

                foreach (var column in columns)
                {
                    data.Add(ExportHelper.GetGroupContent(column, item.Value[column], item));
                }

                // Replaces the Group slot, so this group's keywords and ideas build on this row.
                this.mAttachData[ELocalMateriayType.Group] = data;
                List<string> contentDatas;
                contentDatas = new List<string>();
                // Same report padding as for plans, up to mReportTitleIndex.
                if (this.mExportSelectModel.ReportConfig != null)
                {
                    contentDatas.AddRange(data);
                    for (int i = contentDatas.Count; i < mReportTitleIndex; i++)
                    {
                        contentDatas.Add("");
                    }

                    contentDatas.Add(this.mExportSelectModel.ReportConfig.GetDataRange());
                    foreach (var column in aNewColumns)
                    {
                        contentDatas.Add(ExportHelper.GetGroupContent(column, item.Value[column.Name], item));
                    }
                }

                if (this.mExportSelectModel.ReportConfig != null)
                {
                    this.mDataQueue.Add(contentDatas);
                }
                else
                {
                    this.mDataQueue.Add(data);
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error(ex);
            }
        }

        /// <summary>
        /// Builds an idea row on the Group prefix with the Idea marker and the idea id. Idea rows
        /// are not stored in mAttachData, because no level builds on them.
        /// </summary>
        private void WriteIdea(DataReaderItem? item, List<SqlColumn> columns, List<SqlColumn> aNewColumns)
        {
            try
            {
                if (item == null)
                {
                    return;
                }

                List<string> data = new List<string>();
                data.AddRange(this.mAttachData[ELocalMateriayType.Group]);
                if (!this.mBinderName.ContainsKey(ELocalMateriayType.Idea))
                {
                    this.mBinderName[ELocalMateriayType.Idea] = ELocalMateriayType.Idea.GetAttachBinderData();
                }

                data[0] = this.mBinderName[ELocalMateriayType.Idea];
                if (this.mExportSelectModel.NeedID)
                {
                    data[1] = item.Value[IdeaEditor.IdeaId].ToString();
                }

                foreach (var column in columns)
                {
                    data.Add(ExportHelper.GetIdeaContent(column, item.Value[column]));
                }

                List<string> contentDatas;
                contentDatas = new List<string>();
                if (this.mExportSelectModel.ReportConfig != null)
                {
                    // Padding to the report heading, as for plans.
                    contentDatas.AddRange(data);
                    for (int i = contentDatas.Count; i < mReportTitleIndex; i++)
                    {
                        contentDatas.Add("");
                    }

                    contentDatas.Add(this.mExportSelectModel.ReportConfig.GetDataRange());
                    foreach (var column in aNewColumns)
                    {
                        contentDatas.Add(ExportHelper.GetIdeaContent(column, item.Value[column.Name]));
                    }
                }

                if (this.mExportSelectModel.ReportConfig != null)
                {
                    this.mDataQueue.Add(contentDatas);
                }
                else
                {
                    this.mDataQueue.Add(data);
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error(ex);
            }
        }

        /// <summary>
        /// Builds a keyword row on the Group prefix with the Keyword marker and the keyword id.
        /// Like ideas, keyword rows are not stored, because nothing builds on them.
        /// </summary>
        private void WriteKeyword(DataReaderItem? item, List<SqlColumn> columns, List<SqlColumn> aNewColumns)
        {
            try
            {
                if (item == null)
                {
                    return;
                }

                List<string> data = new List<string>();
                data.AddRange(this.mAttachData[ELocalMateriayType.Group]);
                if (!this.mBinderName.ContainsKey(ELocalMateriayType.Keyword))
                {
                    this.mBinderName[ELocalMateriayType.Keyword] = ELocalMateriayType.Keyword.GetAttachBinderData();
                }

                data[0] = this.mBinderName[ELocalMateriayType.Keyword];
                if (this.mExportSelectModel.NeedID)
                {
                    data[1] = item.Value[KeywordEditor.KeywordId].ToString();
                }

                foreach (var column in columns)
                {
                    data.Add(ExportHelper.GetKeywordContent(column, item.Value[column], item));
                }

                List<string> contentDatas;
                contentDatas = new List<string>();
                if (this.mExportSelectModel.ReportConfig != null)
                {
                    // Padding to the report heading, as for plans.
                    contentDatas.AddRange(data);
                    for (int i = contentDatas.Count; i < mReportTitleIndex; i++)
                    {
                        contentDatas.Add("");
                    }

                    contentDatas.Add(this.mExportSelectModel.ReportConfig.GetDataRange());
                    foreach (var column in aNewColumns)
                    {
                        contentDatas.Add(ExportHelper.GetKeywordContent(column, item.Value[column.Name], item));
                    }
                }

                if (this.mExportSelectModel.ReportConfig != null)
                {
                    this.mDataQueue.Add(contentDatas);
                }
                else
                {
                    this.mDataQueue.Add(data);
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.LOG.Error(ex);
            }
        }

        /// <summary>
        /// Appends one blank to the Group slot per column of the type just written, so the next
        /// type's cells start after that type's header span.
        /// </summary>
        private void WriteDefault(List<SqlColumn> aColumns)
        {
            foreach (var item in aColumns)
            {
                this.mAttachData[ELocalMateriayType.Group].Add("");
            }
        }

        /// <summary>
        /// Reads all rows of the reader at once and passes each to the row builder. It then pads
        /// the Group prefix by this type's column count. The padding runs even when the reader
        /// gives no rows, so column positions do not depend on whether any keywords were found.
        /// </summary>
        private void WriteData(DataReader dataReader, List<SqlColumn> columns, List<SqlColumn> aNewColumns, Action<DataReaderItem?, List<SqlColumn>, List<SqlColumn>> contentMethod)
        {
            var items = dataReader.Read();
            foreach (var item in items)
            {
                if (contentMethod != null)
                {
                    contentMethod.Invoke(item, columns, aNewColumns);
                }
            }

            this.WriteDefault(columns);
        }

        /// <summary>
        /// Adds one to the progress value. It reads the value as an int (0 if it cannot be
        /// converted), increments it and sets it back, all under mObjKey.
        /// </summary>
        private void AddProgress(Progress aProgress)
        {
            lock (this.mObjKey)
            {
                int tmp = MyConvert.ToInt(aProgress.Value, 0);
                Interlocked.Increment(ref tmp);
                aProgress.SetValue(tmp);
            }
        }
    }
}
