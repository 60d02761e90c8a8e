/*
 * Writes a CSV export of the selected accounts and their plans, groups, keywords and ideas, using
 * a producer and a consumer. The constructor starts a background thread that takes rows from
 * _rowQueue and writes them to the file. Export runs ExportRows on the calling thread, which
 * queues a header and then walks account, plan, group and then keywords and ideas, queuing one row
 * per item. Export then queues a null end marker and polls _writeFinished. Each child row starts
 * as a copy of its parent's cells held in _parentRows, so the account row must be stored before
 * its plans, and a plan row before its groups.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Export;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.ImportExport.Export
{
  public class AccountExport
  {
    /// <summary>
    /// Supplies the target file path, the selected data types, the export width, the NeedID flag,
    /// the optional ReportConfig and the selected ID tree.
    /// </summary>
    private ExportSelectModel _selectModel;
    /// <summary>
    /// Its IsCancel flag is checked between steps, and StepProgress raises its value by one.
    /// </summary>
    private Progress _progress;
    /// <summary>
    /// Set to true by the writer thread only after the file is flushed and closed; Export waits on
    /// it.
    /// </summary>
    private bool _writeFinished;
    /// <summary>
    /// Number of header cells before the report section. Shorter rows are padded to this width so
    /// the report cells line up under their headers. It is only set when ReportConfig is not null;
    /// otherwise it stays 0 and no padding is added.
    /// </summary>
    private int _baseColumnCount;
    /// <summary>
    /// Maps each level to its column list for one export width. These three maps are filled once by
    /// the static constructor and have entries only for Plan, Group, Keyword and Idea.
    /// </summary>
    private static Dictionary<ELocalMateriayType, List<SqlColumn>> SmallColumns;
    private static Dictionary<ELocalMateriayType, List<SqlColumn>> BasicColumns;
    private static Dictionary<ELocalMateriayType, List<SqlColumn>> AllColumns;
    /// <summary>
    /// Carries finished rows to the writer thread. A null item tells the writer to stop.
    /// </summary>
    private BlockingCollection<List<string>> _rowQueue;
    private Thread _writerThread;
    /// <summary>
    /// For each level, holds the leading cells of the latest row at that level, without padding or
    /// report cells. Child rows copy these cells as their prefix.
    /// </summary>
    private ConcurrentDictionary<ELocalMateriayType, List<string>> _parentRows;
    /// <summary>
    /// Caches the display name of each level so it is computed once per instance.
    /// </summary>
    private ConcurrentDictionary<ELocalMateriayType, string> _typeNames;
    private object _progressLock;

    /// <summary>
    /// Runs on the writer thread. It creates or truncates the target file with Encoding.Default and
    /// writes each queued list as one CSV record, field by field. When the null marker arrives the
    /// loop ends, and leaving the using blocks flushes and closes the file before _writeFinished is
    /// set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void WriteRows()
    {
      try
      {
        using (FileStream fileStream = new FileStream(_selectModel.FilePath, FileMode.Create))
        {
          using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
          {
            using (CsvWriter csvWriter = new CsvWriter(streamWriter, CsvConfig.GetConfig()))
            {
              while (true)
              {
                // Take blocks while the queue is empty, so the thread idles until the producer
                // adds a row.
                List<string> source = this._rowQueue.Take();
                if (source != null)
                {
                  for (int index = 0; index < source.Count; ++index)
                    csvWriter.WriteField(source[index]);
                  csvWriter.NextRecord();
                }
                else
                  break;
              }
            }
          }
        }
        // Export polls this flag to know the writer has finished; it is set once the file is
        // flushed and closed.
        this._writeFinished = true;
      }
      catch (Exception ex)
      {
        LogEx.Error(ex);
        // When writing fails, _writeFinished never becomes true. Cancelling the progress is what
        // lets Export's wait loop end, and Export then returns false.
        this._progress.Cancel();
      }
    }

    /// <summary>
    /// Creates the shared dictionaries and starts the writer straight away, so the target file is
    /// opened as soon as the object is built and before Export runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AccountExport(Progress aProgress, ExportSelectModel aData)
    {
      this._parentRows = new ConcurrentDictionary<ELocalMateriayType, List<string>>();
      this._typeNames = new ConcurrentDictionary<ELocalMateriayType, string>();
      this._progressLock = "";
      this._selectModel = aData;
      this._progress = aProgress;
      this.StartWriter();
    }

    /// <summary>
    /// Creates a new row queue and starts the writer thread only when none exists yet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void StartWriter()
    {
      try
      {
        this._rowQueue = new BlockingCollection<List<string>>();
        if (this._writerThread != null)
          return;
        this._writerThread = new Thread(new ThreadStart(this.WriteRows));
        // As a background thread, the writer does not keep the process alive on exit.
        this._writerThread.IsBackground = true;
        this._writerThread.Start();
      }
      catch (Exception ex)
      {
        LogEx.Error("SaveLog", ex);
      }
    }

    /// <summary>
    /// Returns true only when ExportRows succeeds, the writer finishes, and nothing was cancelled.
    /// Exceptions are logged and give false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Export()
    {
      bool flag;
      try
      {
        this._writeFinished = false;
        flag = false;
        flag = this.ExportRows();
        // The end marker is queued even when ExportRows returned false, so the writer still closes
        // the file with the rows written so far.
        this._rowQueue.Add(null);
        // Waits for the writer in 1 ms sleeps and pumps UI events between them, so the calling
        // thread stays responsive. Cancelling stops the wait.
        while (!this._writeFinished)
        {
          if (this._progress.IsCancel)
            return false;
          Thread.Sleep(1);
          DoEventHelper.DoEvent();
        }
        if (this._progress.IsCancel)
          return false;
      }
      catch (Exception ex)
      {
        LogEx.Error(ex);
        return false;
      }
      return flag;
    }

    /// <summary>
    /// Chooses the column set, queues the header row, then walks the selected ID tree and queues a
    /// row for each item found. It returns false on cancel or on any exception, which is logged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ExportRows()
    {
      try
      {
        if (this._progress.IsCancel)
          return false;
        List<ELocalMateriayType> dataTypes = this._selectModel.DataTypes;
        List<SqlColumn> sqlColumnList1 = new List<SqlColumn>();
        Dictionary<ELocalMateriayType, List<SqlColumn>> dictionary = new Dictionary<ELocalMateriayType, List<SqlColumn>>();
        // For each selected data type, picks its column list according to the export width.
        switch (this._selectModel.ExportType)
        {
          case EExportSelectType.Small:
            foreach (ELocalMateriayType current in dataTypes)
              dictionary[current] = AccountExport.SmallColumns[current];
            break;
          case EExportSelectType.Basic:
            foreach (ELocalMateriayType current in dataTypes)
              dictionary[current] = AccountExport.BasicColumns[current];
            break;
          case EExportSelectType.All:
            foreach (ELocalMateriayType current in dataTypes)
              dictionary[current] = AccountExport.AllColumns[current];
            break;
        }
        // The header has a type column, an optional ID column and the account name column. Next
        // come the titles of each selected type in DataTypes order, then the optional report
        // section.
        List<string> stringList1 = new List<string>();
        stringList1.Add("类型");
        if (this._selectModel.NeedID)
          stringList1.Add("推广计划ID");
        stringList1.Add(Sem.Account.AccountName.Title);
        foreach (ELocalMateriayType current in this._selectModel.DataTypes)
        {
          foreach (SqlColumn current1 in dictionary[current])
            stringList1.Add(ExportHelper.GetTitle(current, current1));
        }
        // The base width is recorded before the report titles are added. For example, with NeedID
        // on and two types of 3 and 4 columns, it is 3 + 7 = 10. The report marker title and the
        // Report_Basic titles follow it.
        if (this._selectModel.ReportConfig != null)
        {
          this._baseColumnCount = stringList1.Count;
          // The report columns are Report_Basic whatever the export width. When ReportConfig is
          // null this list stays empty.
          sqlColumnList1.AddRange(ExportColumnConfig.Report_Basic);
          stringList1.Add("报告数据");
          foreach (SqlColumn current in sqlColumnList1)
            stringList1.Add(current.Title);
        }
        this._rowQueue.Add(stringList1);
        if (this._progress.IsCancel)
          return false;
        // SelectGroupIds maps account ID to a map from plan ID to the list of selected group IDs.
        foreach (KeyValuePair<long, ConcurrentDictionary<long, List<long>>> account in this._selectModel.SelectGroupIds)
        {
          if (this._progress.IsCancel)
            return false;
          // Finds the account by its Aid parsed to long, with 0 when parsing fails. An account
          // that is not found writes nothing, but progress still advances.
          AccItem accItem = AppConfig.AccountList.Find(_ => MyConvert.ToLong(_.Aid, 0L) == account.Key);
          this.StepProgress(this._progress);
          if (accItem != null)
          {
            this.OutItemAccount(MyConvert.ToLong(accItem.Aid, 0L), accItem.AName);
            if (account.Value != null && account.Value.Count != 0)
            {
              foreach (KeyValuePair<long, List<long>> keyValuePair in account.Value)
              {
                if (this._progress.IsCancel)
                  return false;
                // Copies the plan column list so that adding RegionType does not change the shared
                // static list. RegionType is fetched only when regiontarget is selected, because
                // OutItemPlan needs it to format the region. Plan must be among DataTypes for this
                // lookup to succeed.
                List<SqlColumn> sqlColumnList2 = new List<SqlColumn>(dictionary[ELocalMateriayType.Plan]);
                if (sqlColumnList2.Find(_ => _.Column.Name.ToLower().Equals("regiontarget")) != null)
                  sqlColumnList2.Add((SqlColumn) PlanEditor.RegionType);
                // When the plan is not found, no plan row is written and its groups are skipped.
                DataReaderItem? nullable1 = BPlan.SelectSingePlan(account.Key, keyValuePair.Key, sqlColumnList2, EPlatform.SouGouSEM);
                this.StepProgress(this._progress);
                if (nullable1.HasValue)
                {
                  this.OutItemPlan(nullable1.Value, dictionary[ELocalMateriayType.Plan], sqlColumnList1);
                  if (keyValuePair.Value != null && keyValuePair.Value.Count != 0)
                  {
                    foreach (long current in keyValuePair.Value)
                    {
                      if (this._progress.IsCancel)
                        return false;
                      // When groups are not exported, the group prefix becomes a fresh copy of the
                      // plan prefix, so keyword and idea rows still carry their plan's cells.
                      if (this._selectModel.DataTypes.Contains(ELocalMateriayType.Group))
                      {
                        DataReaderItem? nullable2 = BGroup.SelectSinge(account.Key, current, dictionary[ELocalMateriayType.Group]);
                        // A missing group advances progress and skips its keywords and ideas.
                        if (!nullable2.HasValue)
                        {
                          this.StepProgress(this._progress);
                          continue;
                        }
                        this.OutItemGroup(new DataReaderItem?(nullable2.Value), dictionary[ELocalMateriayType.Group], sqlColumnList1);
                      }
                      else
                        this._parentRows[ELocalMateriayType.Group] = new List<string>(this._parentRows[ELocalMateriayType.Plan]);
                      if (this._selectModel.DataTypes.Contains(ELocalMateriayType.Keyword))
                      {
                        DataReader dataReader = BKeyword.SelectByGroup(account.Key, current, dictionary[ELocalMateriayType.Keyword], EPlatform.SouGouSEM);
                        this.OutItems(dataReader, dictionary[ELocalMateriayType.Keyword], sqlColumnList1, new Action<DataReaderItem?, List<SqlColumn>, List<SqlColumn>>(this.OutItemKeyword));
                      }
                      // Keywords are always written before ideas for the same group.
                      if (this._selectModel.DataTypes.Contains(ELocalMateriayType.Idea))
                      {
                        DataReader dataReader = BIdea.SelectByGroup(account.Key, current, dictionary[ELocalMateriayType.Idea], EPlatform.SouGouSEM);
                        this.OutItems(dataReader, dictionary[ELocalMateriayType.Idea], sqlColumnList1, new Action<DataReaderItem?, List<SqlColumn>, List<SqlColumn>>(this.OutItemIdea));
                      }
                      // Progress advances once for each group processed.
                      this.StepProgress(this._progress);
                    }
                  }
                }
              }
            }
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        LogEx.Error("Sogou_SEM_ExportAccount", ex);
        return false;
      }
    }

    /// <summary>
    /// Builds the account row from the type name, the optional ID and the account name. It stores
    /// the row as the plans' prefix and queues it without padding, so this row is shorter than the
    /// header.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OutItemAccount(long aAccountId, string aAccountName)
    {
      List<string> stringList = new List<string>();
      stringList.Add(ELocalMateriayType.Account.GetAttachBinderData());
      if (this._selectModel.NeedID)
        stringList.Add(aAccountId.ToString());
      stringList.Add(aAccountName);
      this._parentRows[ELocalMateriayType.Account] = stringList;
      this._rowQueue.Add(stringList);
    }

    /// <summary>
    /// Copies the account prefix and replaces cell 0 with the plan type name. With NeedID on, it
    /// replaces cell 1 with the plan ID; otherwise cell 1 keeps the account name. The plan cells
    /// are appended after that. For example, with NeedID on the row is [plan type, plan ID, account
    /// name, plan cells…].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OutItemPlan(DataReaderItem aItem, List<SqlColumn> aDataColumns, List<SqlColumn> aReportDatasColumns)
    {
      try
      {
        List<string> stringList = new List<string>();
        stringList.AddRange(this._parentRows[ELocalMateriayType.Account]);
        if (!this._typeNames.ContainsKey(ELocalMateriayType.Plan))
          this._typeNames[ELocalMateriayType.Plan] = ELocalMateriayType.Plan.GetAttachBinderData();
        stringList[0] = this._typeNames[ELocalMateriayType.Plan];
        if (this._selectModel.NeedID)
          stringList[1] = DisplayHelper.Long((long?) aItem[(SqlColumn) PlanEditor.PlanId]);
        foreach (SqlColumn current in aDataColumns)
        {
          // The region target is formatted together with the RegionType read as an int, which is 0
          // when it cannot be parsed.
          if (current.Name.ToLower().Equals("regiontarget"))
          {
            int int32 = MyConvert.ToInt((string) aItem[(SqlColumn) PlanEditor.RegionType], 0);
            stringList.Add(ExportHelper.GetPlanContent(current, aItem[(SqlColumn) PlanEditor.RegionTarget], int32));
          }
          else
            stringList.Add(ExportHelper.GetPlanContent(current, aItem[current], 0));
        }
        // Stored before padding and report cells, so groups extend only the plan's real cells.
        this._parentRows[ELocalMateriayType.Plan] = stringList;
        List<string> collection = new List<string>();
        collection.AddRange(stringList);
        // Pads the row to the header's base width. When ReportConfig is null, _baseColumnCount is
        // 0 and nothing is added.
        for (int count = collection.Count; count < this._baseColumnCount; ++count)
          collection.Add("");
        // The report section holds the date range from ReportConfig, then each report column read
        // by name from the same plan item.
        if (this._selectModel.ReportConfig != null)
        {
          collection.Add(this._selectModel.ReportConfig.GetDataRange());
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add(ExportHelper.GetPlanContent(current, aItem[current.Name], 0));
        }
        else
        {
          // Reached only without ReportConfig. The report list is empty then, so only one empty
          // cell is added.
          collection.Add("");
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add("");
        }
        this._rowQueue.Add(collection);
      }
      catch (Exception ex)
      {
        LogEx.Error("OutItemPlan", ex);
      }
    }

    /// <summary>
    /// Copies the plan prefix, then sets the group type name and, with NeedID on, the group ID. The
    /// group cells come after the plan cells, so each group row also repeats its plan's values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OutItemGroup(DataReaderItem? aItem, List<SqlColumn> aDataColumns, List<SqlColumn> aReportDatasColumns)
    {
      try
      {
        if (!aItem.HasValue)
          return;
        List<string> stringList = new List<string>();
        stringList.AddRange(this._parentRows[ELocalMateriayType.Plan]);
        if (!this._typeNames.ContainsKey(ELocalMateriayType.Group))
          this._typeNames[ELocalMateriayType.Group] = ELocalMateriayType.Group.GetAttachBinderData();
        stringList[0] = this._typeNames[ELocalMateriayType.Group];
        if (this._selectModel.NeedID)
          stringList[1] = aItem.Value[(SqlColumn) GroupEditor.GroupId].ToString();
        foreach (SqlColumn current in aDataColumns)
          stringList.Add(ExportHelper.GetGroupContent(current, aItem.Value[current]));
        // Becomes the prefix for this group's keywords and ideas.
        this._parentRows[ELocalMateriayType.Group] = stringList;
        List<string> collection = new List<string>(stringList);
        for (int count = collection.Count; count < this._baseColumnCount; ++count)
          collection.Add("");
        if (this._selectModel.ReportConfig != null)
        {
          collection.Add(this._selectModel.ReportConfig.GetDataRange());
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add(ExportHelper.GetGroupContent(current, aItem.Value[current.Name]));
        }
        else
        {
          collection.Add("");
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add("");
        }
        this._rowQueue.Add(collection);
      }
      catch (Exception ex)
      {
        LogEx.Error(ex);
      }
    }

    /// <summary>
    /// Copies the group prefix and appends the idea cells. The row is not stored as a prefix,
    /// because nothing lies below ideas.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OutItemIdea(DataReaderItem? aItem, List<SqlColumn> aDataColumns, List<SqlColumn> aReportDatasColumns)
    {
      try
      {
        if (!aItem.HasValue)
          return;
        List<string> stringList = new List<string>();
        stringList.AddRange(this._parentRows[ELocalMateriayType.Group]);
        if (!this._typeNames.ContainsKey(ELocalMateriayType.Idea))
          this._typeNames[ELocalMateriayType.Idea] = ELocalMateriayType.Idea.GetAttachBinderData();
        stringList[0] = this._typeNames[ELocalMateriayType.Idea];
        if (this._selectModel.NeedID)
          stringList[1] = aItem.Value[(SqlColumn) IdeaEditor.IdeaId].ToString();
        foreach (SqlColumn current in aDataColumns)
          stringList.Add(ExportHelper.GetIdeaContent(current, aItem.Value[current]));
        List<string> collection = new List<string>(stringList);
        for (int count = collection.Count; count < this._baseColumnCount; ++count)
          collection.Add("");
        if (this._selectModel.ReportConfig != null)
        {
          collection.Add(this._selectModel.ReportConfig.GetDataRange());
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add(ExportHelper.GetIdeaContent(current, aItem.Value[current.Name]));
        }
        else
        {
          collection.Add("");
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add("");
        }
        this._rowQueue.Add(collection);
      }
      catch (Exception ex)
      {
        LogEx.Error(ex);
      }
    }

    /// <summary>
    /// Copies the group prefix and appends the keyword cells. Like ideas, keywords are leaf rows
    /// and are not stored as prefixes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OutItemKeyword(DataReaderItem? aItem, List<SqlColumn> aDataColumns, List<SqlColumn> aReportDatasColumns)
    {
      try
      {
        if (!aItem.HasValue)
          return;
        List<string> stringList = new List<string>();
        stringList.AddRange(this._parentRows[ELocalMateriayType.Group]);
        if (!this._typeNames.ContainsKey(ELocalMateriayType.Keyword))
          this._typeNames[ELocalMateriayType.Keyword] = ELocalMateriayType.Keyword.GetAttachBinderData();
        stringList[0] = this._typeNames[ELocalMateriayType.Keyword];
        if (this._selectModel.NeedID)
          stringList[1] = aItem.Value[(SqlColumn) KeywordEditor.KeywordId].ToString();
        foreach (SqlColumn current in aDataColumns)
          stringList.Add(ExportHelper.GetKeywordContent(current, aItem.Value[current]));
        List<string> collection = new List<string>(stringList);
        for (int count = collection.Count; count < this._baseColumnCount; ++count)
          collection.Add("");
        if (this._selectModel.ReportConfig != null)
        {
          collection.Add(this._selectModel.ReportConfig.GetDataRange());
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add(ExportHelper.GetKeywordContent(current, aItem.Value[current.Name]));
        }
        else
        {
          collection.Add("");
          foreach (SqlColumn current in aReportDatasColumns)
            collection.Add("");
        }
        this._rowQueue.Add(collection);
      }
      catch (Exception ex)
      {
        LogEx.Error(ex);
      }
    }

    /// <summary>
    /// Appends one empty cell per column of the level just written to the current group prefix.
    /// Later rows then start after those columns. For example, after keywords with 4 columns, idea
    /// cells begin 4 cells further right, lining up with the header when Keyword comes before Idea
    /// in DataTypes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PadGroupRow(List<SqlColumn> aDataColumns)
    {
      foreach (SqlColumn current in aDataColumns)
        this._parentRows[ELocalMateriayType.Group].Add("");
    }

    /// <summary>
    /// Passes each item the reader yields to the row builder. It then pads the group prefix once,
    /// even when the reader yields nothing, so the column offset does not depend on how many rows
    /// were found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OutItems(DataReader aReader, List<SqlColumn> aDataColumns, List<SqlColumn> aRepoerDatasColumns, Action<DataReaderItem?, List<SqlColumn>, List<SqlColumn>> aAction)
    {
      foreach (DataReaderItem current in aReader.Read())
      {
        if (aAction != null)
          aAction(new DataReaderItem?(current), aDataColumns, aRepoerDatasColumns);
      }
      this.PadGroupRow(aDataColumns);
    }

    /// <summary>
    /// Reads the current progress value, parsing it to int with 0 on failure, adds one and writes
    /// it back while holding _progressLock.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void StepProgress(Progress aProgress)
    {
      lock (this._progressLock)
      {
        int num = MyConvert.ToInt(aProgress.Value, 0);
        Interlocked.Increment(ref num);
        aProgress.SetValue(num);
      }
    }

    /// <summary>
    /// Builds the three column maps, one per export width, from ExportColumnConfig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static AccountExport()
    {
      AccountExport.SmallColumns = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
      {
        { ELocalMateriayType.Plan, ExportColumnConfig.Plan_Small },
        { ELocalMateriayType.Group, ExportColumnConfig.Group_Small },
        { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_Small },
        { ELocalMateriayType.Idea, ExportColumnConfig.Idea_Small }
      };
      AccountExport.BasicColumns = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
      {
        { ELocalMateriayType.Plan, ExportColumnConfig.Plan_Basic },
        { ELocalMateriayType.Group, ExportColumnConfig.Group_Basic },
        { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_Basic },
        { ELocalMateriayType.Idea, ExportColumnConfig.Idea_Basic }
      };
      AccountExport.AllColumns = new Dictionary<ELocalMateriayType, List<SqlColumn>>()
      {
        { ELocalMateriayType.Plan, ExportColumnConfig.Plan_All },
        { ELocalMateriayType.Group, ExportColumnConfig.Group_All },
        { ELocalMateriayType.Keyword, ExportColumnConfig.Keyword_All },
        { ELocalMateriayType.Idea, ExportColumnConfig.Idea_All }
      };
    }
  }
}
