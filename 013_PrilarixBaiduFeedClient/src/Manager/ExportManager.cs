/*
 * Writes exported ad data to a CSV file through a producer and consumer pair. The constructor
 * shows a progress dialog and starts a background thread that opens the target path and writes
 * each list of strings it takes from a blocking queue as one CSV record, stopping at a null entry.
 * The group and idea exports build a header row from configured column keys mapped to display
 * names and queue it, and the group export also queues one row per group. Each public export then
 * queues null, and on its normal path polls a shared flag until the writer has finished before
 * closing the dialog. Data rows copy the leading cells of their parent level, kept per data type
 * in a dictionary, pad out to a fixed header width and then append report columns. The writer
 * thread exits after the first null it takes, so each instance serves a single export.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Custom;
using Prilarix.Baidu.Feed.Client.Manager;
using QuaveNor;
using Logging;
using StringResources;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;


namespace Prilarix.Baidu.Feed.Client.Manager
{
    /// <summary>
    /// (商务版)数据导出
    /// </summary>
    public class ExportManager
    {
        /// <summary>
        /// 列数
        /// </summary>
        int columnCount = 0;

        /// <summary>
        /// 递增
        /// </summary>
        int rowIndex = 0; 

        /// <summary>
        /// 进度条
        /// </summary>
        CustomProgressBar m_progressBar;

        private object m_lock = new Guid();
  
        /// <summary>
        /// 文件路径
        /// </summary>
        string m_exportPath = string.Empty;


        /// <summary>
        /// 客户版是否包含计划列
        /// </summary>
        bool IsIncludePlan = false;

        /// <summary>
        /// 属性名字典
        /// </summary>
        ConcurrentDictionary<EDataType, List<string>> dict_text = new ConcurrentDictionary<EDataType, List<string>>();

        /// <summary>
        /// 显示名字典
        /// </summary>
        ConcurrentDictionary<EDataType, string> dict_des = new ConcurrentDictionary<EDataType, string>();

        /// <summary>
        /// 帮助类
        /// </summary>
        ExportHelper helper = new ExportHelper();

        /// <summary>
        /// 列数
        /// </summary>
        int columnCountWithReportJiMuYu = 0;

        /// <summary>
        /// BlockingCollection
        /// </summary>
        BlockingCollection<List<string>> collection = null;
        /// <summary>
        /// Background consumer running IoProcess. It is created once in Init and ends after it
        /// takes the null entry.
        /// </summary>
        Thread threadIo;

        /// <summary>
        /// 是否已经输出完毕
        /// </summary>
        bool isFindshed = false;

        /// <summary>
        /// 后台输出是否失败
        /// </summary>
        bool isIoFailed = false;

        /// <summary>
        /// 后台输入
        /// </summary>
        void IoProcess()
        {
            // Any failure here, including failure to open the path, is logged. It sets isIoFailed,
            // and it also sets isFindshed, the flag the export methods poll.
            try
            {
                // FileMode.Create replaces any existing file at the path. A missing directory or a
                // locked file throws into the catch below.
                using (FileStream fs = new FileStream(m_exportPath, FileMode.Create))
                {
                    // The text is encoded with Encoding.Default, so the byte encoding of the CSV
                    // follows the runtime's default and is not fixed here.
                    using(StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        using (CsvWriter csvWriter = new CsvWriter(sw))
                        {
                            while (true)
                            {
                                // Take blocks until a producer adds a row. The queue is FIFO by
                                // default, so records are written in the order they were added,
                                // and the header, which is added first, becomes the first record.
                                List<string> tempList = collection.Take();
                                // A null entry is the end marker queued by the export methods.
                                // Leaving the loop lets the using blocks flush and close the file
                                // and ends the thread, which is never started again.
                                if (tempList == null)
                                {
                                    break;
                                }
                                // Each string becomes one field, and CsvWriter quotes values that
                                // contain separators or quotes. Rows are written at whatever
                                // length they arrive.
                                for (int i = 0; i < tempList.Count; i++)
                                {
                                    csvWriter.WriteField(tempList[i]);
                                }
                                csvWriter.NextRecord();
                            }
                            isFindshed = true;//在using快结束前设置结束状态
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ex);
                // ExportGroup and ExportIdea fold isIoFailed into their return value, so a write
                // failure makes them report false.
                isIoFailed = true;
                isFindshed = true;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aPath"></param>
        public ExportManager(string aPath)
        {
            // The path is stored before Init because the writer thread started there opens it
            // right away.
            m_exportPath = aPath;
            // The dialog is shown before Init; Show returns at once, so the writer thread
            // starts right after it.
            ShowProgress();
            // Init creates the queue and the writer thread, which then waits for rows. Rows can
            // only be added after this point.
            Init();
        }


        /// <summary>
        /// 导出账号
        /// </summary>
        /// <param name="aAccount"></param>
        /// <returns></returns>
        public bool ExportAccount(List<AccountItem> aAccount)
        {
            try
            {
                // Cleared before anything is queued, so the wait below ends only once the writer
                // thread sets it.
                isFindshed = false;
                bool ret = false;
                ret = ExportAccount_Empty(aAccount) ;
                // Queuing null tells the writer thread that no more rows follow.
                collection.Add(null);
                // 等缓冲池消费者处理完才可以进行其他操作
                while (!isFindshed)
                {
                    // Polls once per millisecond and keeps the calling thread blocked until the
                    // writer has finished.
                    Thread.Sleep(1);
                }
                HideProgress();
                return ret;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_D1vfJMZ7Ca, ex);
                // The end marker is also queued on the error path, so the writer thread leaves
                // Take and closes the file.
                collection.Add(null);
                HideProgress();
                return false;
            }
        }

        bool ExportAccount_Empty(List<AccountItem> aAccount) 
        {
            throw new Exception(Language.Srings.TestEmpty);
        }



        /// <summary>
        /// 导出计划
        /// </summary>
        /// <param name="aData"></param>
        /// <returns></returns>
        public bool ExportPlan(List<PlanItem> aData)
        {
            try
            {
                isFindshed = false;
                bool ret = false;
                collection.Add(null);
                // 等缓冲池消费者处理完才可以进行其他操作
                while (!isFindshed)
                {
                    Thread.Sleep(1);
                }
                HideProgress();
                return ret;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_ROWLNnIMGL, ex);
                return false;
            }
       
        }


        /// <summary>
        /// 导出单元
        /// </summary>
        /// <param name="aData"></param>
        /// <returns></returns>
        public bool ExportGroup(List<GroupItem> aData)
        {
            try
            {
                isFindshed = false;
                bool ret = false;
                // The header and group rows are queued here while the writer thread may already be
                // writing the earlier ones.
                ret = ExportGroup_Empty(aData);
                // Queued after ExportGroup_Empty returns, whichever result it gives, because
                // ExportGroup_Empty catches its own errors.
                collection.Add(null);
                // 等缓冲池消费者处理完才可以进行其他操作
                while (!isFindshed)
                {
                    Thread.Sleep(1);
                }
                HideProgress();
                // True only when building the rows and writing the file both succeeded.
                return ret && !isIoFailed;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_bvhS61swOU, ex);
                return false;
            }

        }

        /// <summary>
        /// 导出(商务版)单元
        /// </summary>
        /// <param name="aData"></param>
        /// <returns></returns>
        private bool ExportGroup_Empty(List<GroupItem> aData)
        {
            try
            {
                // The maximum is one step per group plus one. For example, 3 groups give a scale
                // of 0 to 4.
                SetProgress(0, aData.Count + 1);
                List<EDataType> typeList = new List<EDataType>();
                typeList.Add(EDataType.Group);
                typeList.Add(EDataType.Keyword);
                typeList.Add(EDataType.Idea);
                Dictionary<EDataType, List<string>> columnDict = new Dictionary<EDataType, List<string>>();
                // Each list from GetColumnnList is a fresh copy, so the inserts below change only
                // this export's column keys.
                foreach (EDataType type in typeList)
                {
                    columnDict[type] = GetColumnnList(type);
                }
                // Five keys are placed ahead of the configured group columns, at indexes 0 to 4 in
                // order. The same list gives the header names through GroupColumn and, in
                // Add_group, the cell values through Group_GetText, so the header and the rows
                // keep the same column order.
                columnDict[EDataType.Group].Insert(0, StringResources.StringTable.Get(960));
                columnDict[EDataType.Group].Insert(1, StringResources.StringTable.Get(976));
                columnDict[EDataType.Group].Insert(2, StringResources.StringTable.Get(998));
                columnDict[EDataType.Group].Insert(3, StringResources.StringTable.Get(1108));
                columnDict[EDataType.Group].Insert(4, StringResources.StringTable.Get(1682));

                List<string> header = new List<string>();
                // The first header cell heads the column that holds each row's level label, such
                // as the group label written by Add_group.
                header.Add(StringResources.StringTable.Get(1702));
                // Display names are appended one type at a time, in the order the dictionary
                // enumerates its keys.
                foreach (EDataType type in columnDict.Keys)
                {
                    header.AddRange(GetColumnnSource(type, columnDict[type]));
                }
                // Records the width before the report columns, and rows are padded with empty
                // cells up to this width so their report values line up. For example, 1 label cell
                // plus 8 group, 4 keyword and 2 idea names gives 15, so a group row of 1 label and
                // 8 values gets 6 empty cells.
                columnCountWithReportJiMuYu = header.Count;
                foreach (var item in ExportColumnConfig.Report_All)
                {
                    header.Add(ExportColumnSource.ReportColumn[item]);
                }
                // The JiMuYu columns are added only if at least one group has platid 0.
                // IsIncludePlan then makes each Add_* method append matching values, so rows stay
                // as wide as the header.
                if (aData.Find(g => g.platid == 0) != null)
                {
                    IsIncludePlan = true;
                    foreach (var item in ExportColumnConfig.JiMuYu_All)
                    {
                        header.Add(ExportColumnSource.JiMuYuColumn[item]);
                    }
                }
                // Group rows begin with dict_text[EDataType.Plan]. Storing an empty list gives
                // them no parent prefix and avoids a missing-key exception in Add_group.
                dict_text[EDataType.Plan] = new List<string>();
                // The header is queued before any data row, so it is the file's first record.
                collection.Add(header);
                foreach (GroupItem item in aData)
                {
                    if (item != null)
                    {
                        // The report argument is passed as null, so the report cells come from
                        // Report_GetText without a statistics object.
                        Add_group(item, null, columnDict[EDataType.Group]);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failure partway through can leave the header and some rows already queued. The
                // caller still queues the end marker afterwards.
                ExportLog.ErrorLog.Error(StringResources.StringTable.Get(1714), ex);
                return false;
            }
        }


        /// <summary>
        /// 导出创意
        /// </summary>
        /// <param name="aData"></param>
        /// <returns></returns>
        public bool ExportIdea(List<IdeaItem> aData)
        {
            try
            {
                isFindshed = false;
                bool ret = false;
                // Builds and queues the header before the end marker is added below.
                ret = ExportIdea_Empty(aData);
                collection.Add(null);
                // 等缓冲池消费者处理完才可以进行其他操作
                while (!isFindshed)
                {
                    Thread.Sleep(1);
                }
                HideProgress();
                // As in ExportGroup, a write failure on the background thread makes the result
                // false.
                return ret && !isIoFailed;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_Q3CGkAR0EK, ex);
                return false;
            }

        }

        /// <summary>
        /// 导出(商务版)创意
        /// </summary>
        /// <param name="aData"></param>
        /// <returns></returns>
        private bool ExportIdea_Empty(List<IdeaItem> aData)
        {
            try
            {
                SetProgress(0, aData.Count + 1);
                List<EDataType> typeList = new List<EDataType>();
                typeList.Add(EDataType.Keyword);
                typeList.Add(EDataType.Idea);
                Dictionary<EDataType, List<string>> columnDict = new Dictionary<EDataType, List<string>>();
                foreach (EDataType type in typeList)
                {
                    columnDict[type] = GetColumnnList(type);
                }
                // Seven keys go ahead of the configured keyword columns, at indexes 0 to 6. The
                // first five use the same string table ids as the group export.
                columnDict[EDataType.Keyword].Insert(0, StringResources.StringTable.Get(960));
                columnDict[EDataType.Keyword].Insert(1, StringResources.StringTable.Get(976));
                columnDict[EDataType.Keyword].Insert(2, StringResources.StringTable.Get(998));
                columnDict[EDataType.Keyword].Insert(3, StringResources.StringTable.Get(1108));
                columnDict[EDataType.Keyword].Insert(4, StringResources.StringTable.Get(1682));
                columnDict[EDataType.Keyword].Insert(5, StringResources.StringTable.Get(1216));
                columnDict[EDataType.Keyword].Insert(6, StringResources.StringTable.Get(1234));

                List<string> header = new List<string>();
                header.Add(StringResources.StringTable.Get(1702));
                foreach (EDataType type in columnDict.Keys)
                {
                    header.AddRange(GetColumnnSource(type, columnDict[type]));
                }
                // Same width rule as the group export: only the label and the keyword and idea
                // names count, and report columns come after.
                columnCountWithReportJiMuYu = header.Count;
                foreach (var item in ExportColumnConfig.Report_All)
                {
                    header.Add(ExportColumnSource.ReportColumn[item]);
                }
                // JiMuYu columns appear only when some idea has platid 0. This also switches
                // IsIncludePlan on for any rows built later.
                if (aData.Find(i => i.platid == 0) != null)
                {
                    IsIncludePlan = true;
                    foreach (var item in ExportColumnConfig.JiMuYu_All)
                    {
                        header.Add(ExportColumnSource.JiMuYuColumn[item]);
                    }
                }
                collection.Add(header);
                return true;
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(StringResources.StringTable.Get(1770), ex);
                return false;
            }
        }

      

        /// <summary>
        /// 参考ExportOld.GetColumnnSource
        /// </summary>
        /// <param name="aDataType"></param>
        /// <param name="aDataSource"></param>
        /// <returns></returns>
        List<string> GetColumnnSource(EDataType aDataType, List<string> aDataSource)
        {
            // Maps each column key to its display name through the lookup for that data type and
            // keeps the input order, giving one name per key. A type outside the five cases yields
            // an empty list.
            List<string> ret = new List<string>();
            switch (aDataType)
            {
                case EDataType.Account:
                    foreach (string item in aDataSource)
                    {
                        ret.Add(ExportColumnSource.AccountColumn[item]);
                    }
                    break;
                case EDataType.Plan:
                    foreach (string item in aDataSource)
                    {
                        ret.Add(ExportColumnSource.PlanColumn[item]);
                    }
                    break;
                case EDataType.Group:
                    foreach (string item in aDataSource)
                    {
                        ret.Add(ExportColumnSource.GroupColumn[item]);
                    }
                    break;
                case EDataType.Keyword:
                    foreach (string item in aDataSource)
                    {
                        ret.Add(ExportColumnSource.KeywordColumn[item]);
                    }
                    break;
                case EDataType.Idea:
                    foreach (string item in aDataSource)
                    {
                        ret.Add(ExportColumnSource.IdeaColumn[item]);
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 参考ExportOld.GetColumnnList
        /// </summary>
        /// <param name="aDataType"></param>
        /// <returns></returns>
        List<string> GetColumnnList(EDataType aDataType)
        {
            // Returns a new list filled from the configured column set, so callers can insert into
            // it without changing ExportColumnConfig. A type outside the five cases yields an
            // empty list.
            List<string> ret = new List<string>();
            switch (aDataType)
            {
                case EDataType.Account:
                    ret.AddRange(ExportColumnConfig.Account_All);
                    break;
                case EDataType.Plan:
                    ret.AddRange(ExportColumnConfig.Plan_All);
                    break;
                case EDataType.Group:
                    ret.AddRange(ExportColumnConfig.Group_All);
                    break;
                case EDataType.Keyword:
                    ret.AddRange(ExportColumnConfig.Keyword_All);
                    break;
                case EDataType.Idea:
                    ret.AddRange(ExportColumnConfig.Idea_All);
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        void ShowProgress()
        {
            try
            {
                // The dialog is created once and reused if this runs again on the same instance.
                if (m_progressBar == null)
                {
                    m_progressBar = new CustomProgressBar();
                }
                m_progressBar.SetContent(Language.Srings.Export_21);
                // Show is modeless and returns at once, so the export can proceed.
                m_progressBar.Show();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the export goes on without a dialog.
                ExportLog.ErrorLog.Error(ErrorCode.File_JW9ZO0MAke, ex);
            }
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        void HideProgress()
        {
            try
            {
                // If the dialog was never created, the null reference throws here and is caught
                // and logged below.
                m_progressBar.Close();
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_5O7WFlVQ8c, ex);
            }
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="nv"></param>
        /// <param name="max"></param>
        void SetProgress(double nv, double max)
        {
            try
            {
                // Unlike HideProgress, a missing dialog is checked for here, and the call then
                // does nothing.
                if (m_progressBar != null) {
                    m_progressBar.SetValue(nv, max);
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_7N8RjOMadF, ex);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            try
            {
                // The queue must exist before the thread starts, because IoProcess calls Take on
                // it at once.
                collection = new BlockingCollection<List<string>>();
                // The null check allows at most one writer thread per instance.
                if (threadIo == null)
                {
                    threadIo = new Thread(IoProcess);
                    // As a background thread it does not keep the process alive if the application
                    // exits during an export.
                    threadIo.IsBackground = true;
                    threadIo.Start();
                }
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ex);
            }

        }
        void Add_account(AccountItem aDto, MStatisBase rpt , List<string> aColumnSource)
        {
            try
            {
                // A null item adds no row and leaves the stored prefixes unchanged.
                if (aDto == null )
                {
                    return ;
                }
                List<string> temp = new List<string>();
                // The level label is stored per type on first use and reused for later rows.
                if (!dict_des.ContainsKey(EDataType.Account))
                {
                    dict_des[EDataType.Account] = Language.Srings.Export_43;
                }
                temp.Add(dict_des[EDataType.Account]);

                foreach (var item in aColumnSource)
                {
                    temp.Add(helper.Account_GetText(aDto, item));
                }
                // Stores this row's leading cells, without padding or report values, as the prefix
                // that Add_plan copies into each plan row.
                dict_text[EDataType.Account] = temp;
                List<string> list = new List<string>();
                list.AddRange(temp);
                // Starts at the current count, so a row already at or past the header width gets
                // no padding.
                for (int i = list.Count; i < columnCountWithReportJiMuYu; i++)
                {
                    list.Add("");
                }
                // Report values follow in the same Report_All order as the report names in the
                // header.
                foreach (var item in ExportColumnConfig.Report_All)
                {
                    list.Add(helper.Report_GetText(rpt, item));
                }
                if (IsIncludePlan)
                {
                    foreach (var item in ExportColumnConfig.JiMuYu_All)
                    {
                        list.Add(helper.Report_GetText(rpt, item));
                    }
                }
                collection.Add(list);
            }
            catch (Exception ex)
            {
                // An error drops only this row and is logged, and the export continues with the
                // next item.
                ExportLog.ErrorLog.Error(ErrorCode.Client_Q4GxgHxkUH, ex);
            }

        }
        void Add_plan(PlanItem aDto, MStatisBase rpt, List<string> aColumnSource)
        {
            try
            {
                if (aDto == null)
                {
                    return;
                }
                // Rows nest by prefix. An account row [A, a1] and a plan value p1 give the plan
                // row [A, a1, P, p1], where A and P are the level labels.
                List<string> temp = new List<string>();
                // Copies the stored account prefix first. If no account row has been stored, the
                // indexer throws and this row is dropped in the catch.
                temp.AddRange(dict_text[EDataType.Account]);
                if (!dict_des.ContainsKey(EDataType.Plan))
                {
                    dict_des[EDataType.Plan] = Language.Srings.Export_54;
                }
                temp.Add(dict_des[EDataType.Plan]);
                foreach (var item in aColumnSource)
                {
                    temp.Add(helper.Plan_GetText(aDto, item));
                }
                // Becomes the prefix for the group rows that follow, so a plan row has to be added
                // before the groups under it.
                dict_text[EDataType.Plan] = temp; 
                List<string> list = new List<string>();
                list.AddRange(temp);
                for (int i = list.Count; i < columnCountWithReportJiMuYu; i++)
                {
                    list.Add("");
                }
                foreach (var item in ExportColumnConfig.Report_All)
                {
                    list.Add(helper.Report_GetText(rpt, item));
                }
                if (IsIncludePlan)
                {
                    foreach (var item in ExportColumnConfig.JiMuYu_All)
                    {
                        list.Add(helper.Report_GetText(rpt, item));
                    }
                }
                collection.Add(list);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_8VvRjSobH3, ex);
            }

        }
        void Add_group(GroupItem aDto, MStatisBase rpt, List<string> aColumnSource)
        {
            try
            {
                if (aDto == null)
                {
                    return;
                }
                List<string> temp = new List<string>();
                // Each group row starts with the stored plan prefix, so that prefix must have
                // been stored before it.
                temp.AddRange(dict_text[EDataType.Plan]);
                if (!dict_des.ContainsKey(EDataType.Group))
                {
                    dict_des[EDataType.Group] = Language.Srings.Export_65;
                }
                temp.Add(dict_des[EDataType.Group]);
                foreach (var item in aColumnSource)
                {
                    temp.Add(helper.Group_GetText(aDto, item));
                }
                // Stored as the prefix that Add_idea copies into each idea row.
                dict_text[EDataType.Group] = temp;

                List<string> list = new List<string>();
                list.AddRange(temp);
                for (int i = list.Count; i < columnCountWithReportJiMuYu; i++)
                {
                    list.Add("");
                }
                foreach (var item in ExportColumnConfig.Report_All)
                {
                    list.Add(helper.Report_GetText(rpt, item));
                }
                if (IsIncludePlan)
                {
                    foreach (var item in ExportColumnConfig.JiMuYu_All)
                    {
                        list.Add(helper.Report_GetText(rpt, item));
                    }
                }
                collection.Add(list);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_odDrwRE2RQ, ex);
            }

        }
        void Add_idea(IdeaItem aDto, MStatisBase rpt, List<string> aColumnSource)
        {
            try
            {
                if (aDto == null)
                {
                    return;
                }
                List<string> temp = new List<string>();
                // Begins with the last stored group prefix. Idea rows are the lowest level, so no
                // prefix is stored for them.
                temp.AddRange(dict_text[EDataType.Group]);
                if (!dict_des.ContainsKey(EDataType.Idea))
                {
                    dict_des[EDataType.Idea] = Language.Srings.Export_76;
                }
                temp.Add(dict_des[EDataType.Idea]);
                foreach (var item in aColumnSource)
                {
                    temp.Add(helper.Idea_GetText(aDto, item));
                }
   
                List<string> list = new List<string>();
                list.AddRange(temp);
                for (int i = list.Count; i < columnCountWithReportJiMuYu; i++)
                {
                    list.Add("");
                }
                foreach (var item in ExportColumnConfig.Report_All)
                {
                    list.Add(helper.Report_GetText(rpt, item));
                }
                if (IsIncludePlan)
                {
                    foreach (var item in ExportColumnConfig.JiMuYu_All)
                    {
                        list.Add(helper.Report_GetText(rpt, item));
                    }
                }
                // Queued in FIFO order, so each idea row lands in the file after the group row it
                // was built from.
                collection.Add(list);
            }
            catch (Exception ex)
            {
                ExportLog.ErrorLog.Error(ErrorCode.Client_lOURzget4f, ex);
            }
        }
    }
}
