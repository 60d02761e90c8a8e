/*
 * Imports plan, group, keyword and idea rows from one CSV file into an account's local database.
 * The constructor starts a background worker. Import maps the header to per-type column positions,
 * classifies each row and queues it as a package, first queuing a parent plan or group package
 * when a name is new. The worker validates each package, finds any existing record by a tag of its
 * name, and buffers insert or update commands that run in batches. A null package ends the worker,
 * and Import waits on _Finish before returning the shared result.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using Prilarix.Editor.SogouSEM.Valid;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class VelsalixCsvImport
    {
        /// <summary>
        /// Shared by the reading thread and the worker. Its cancel flag stops both loops, it
        /// receives error log lines and the progress count, and it is the lock object used by
        /// _LogWrite and _logProgress.
        /// </summary>
        private Progress _progress;

        /// <summary>
        /// The user's import choices: the CSV path, the columns picked for import, and the settings
        /// read here (ImportOpt, NoWord1Opt, ParameterOpt, Desc2Opt). These settings decide, record
        /// by record, between insert, update, merge and skip.
        /// </summary>
        private ImportSelectResult _Result;

        /// <summary>
        /// Table index derived from the account in the constructor. Every existence lookup, batch
        /// execution and repeat refresh in this class goes to this index.
        /// </summary>
        private DBIndex _dbIndex;

        /// <summary>
        /// Account ID, passed to ID allocation, validation, region checks and the auth lookup used
        /// for URL parameters.
        /// </summary>
        private long _acc;

        /// <summary>
        /// Region list of the account as returned by BAccount, handed to RegionCheck for plan rows.
        /// The constructor replaces it with the string under key 15724 when the list holds
        /// 10009999.
        /// </summary>
        private string _accReg = "";

        /// <summary>
        /// Put in as the second element of every log line, right after the message, so each logged
        /// row names its account.
        /// </summary>
        private string _accName;

        private CsvImportHelperVelsalix _csvHelperVelsalix;

        private CsvImportHelperCommon _csvHelperCommon;

        /// <summary>
        /// Pending commands from every processed row. _LocalCmdSave appends under a lock and runs
        /// the buffer once it reaches AppConfig.CommandMaxCount. The worker runs whatever is left
        /// after the queue ends, and only when the import was neither cancelled nor failed;
        /// otherwise the leftover is never run.
        /// </summary>
        private List<Command> _Cmds = new List<Command>();

        /// <summary>
        /// Outcome of the whole import, starting as success. Setting Result to false stops the
        /// reading loop and the worker loop. A single failed row does not touch it; that row is
        /// only logged.
        /// </summary>
        private ImportResult _importResult = new ImportResult { Result = true };

        /// <summary>
        /// Set by the worker in its finally block. Import polls it after queuing the end signal, so
        /// it is the only sign that every queued package has been handled.
        /// </summary>
        private bool _Finish;

        /// <summary>
        /// Header map filled by Import before any data row is read: material type, then column
        /// name, then the model holding the CSV index. Both threads read it afterwards and treat a
        /// missing type or column as that data being absent from the file.
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> _HeaderPos = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();

        private Encoding _FileEncoding = Encoding.Default;

        private string charset = ConstValue.Strings.Get(20248);

        /// <summary>
        /// Groups met during the import, keyed by plan name and then group name, with the leading
        /// string under key 19838 removed. Keyword and idea packages find their parent group, and
        /// through it the group ID and plan ID, only through this map.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>> _PlanGroup = new ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>>();

        /// <summary>
        /// Plans met during the import, keyed by name without the leading string under key 19838. A
        /// group package whose plan is not in this map is skipped without an error.
        /// </summary>
        private ConcurrentDictionary<string, MPlan> _Plan = new ConcurrentDictionary<string, MPlan>();

        /// <summary>
        /// Touched only by the reading thread. It holds each plan name seen and, under it, each
        /// group name seen. This lets the reader queue a parent plan or group package once per name
        /// instead of once per row.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> _PlanGroupRel = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

        /// <summary>
        /// Used as sets, so only the keys matter. This one gets each newly inserted plan ID.
        /// _GroupUpdateRepeat gets the plan ID of each new group, and the keyword and idea sets get
        /// the group ID of each new keyword or idea. After a successful run, a non-empty set
        /// triggers the matching repeat refresh.
        /// </summary>
        private ConcurrentDictionary<long, long> _PlanUpdateRepeat = new ConcurrentDictionary<long, long>();

        private ConcurrentDictionary<long, long> _GroupUpdateRepeat = new ConcurrentDictionary<long, long>();

        private ConcurrentDictionary<long, long> _KeywordUpdateRepeat = new ConcurrentDictionary<long, long>();

        private ConcurrentDictionary<long, long> _IdeaUpdateRepeat = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// Queue from the reading thread to the worker. It is created before the worker starts, and
        /// a null item marks the end of input.
        /// </summary>
        private BlockingCollection<ImportPackageModel> _ImportDataModels;

        private Thread _Import;

        /// <summary>
        /// Worker loop run on the background thread. It takes packages in queue order and sends
        /// each to the import method for its type. Failed rows are logged with their source fields.
        /// At the end it runs the remaining commands and the repeat refreshes.
        /// </summary>
        private void _MainLoop()
        {
            try
            {
                while (!this._progress.IsCancel && this._importResult.Result)
                {
                    // Take blocks until an item arrives, so the worker idles between rows. The
                    // null that Import sends after the last row, or on an empty header, ends the
                    // loop.
                    ImportPackageModel importPackageModel = this._ImportDataModels.Take();
                    // Checked again after Take returns, because a cancel or a failure can happen
                    // while the worker is blocked.
                    if (this._progress.IsCancel || !this._importResult.Result || importPackageModel == null)
                    {
                        break;
                    }
                    if (importPackageModel.DataType == ELocalMateriayType.NONE)
                    {
                        this._LogWrite(ConstValue.Strings.Get(20226), importPackageModel.OriSource);
                    }
                    else
                    {
                        ImportResult importResult = new ImportResult();
                        switch (importPackageModel.DataType)
                        {
                            case ELocalMateriayType.Plan:
                                importResult = this._importPlan(importPackageModel);
                                break;
                            case ELocalMateriayType.Group:
                                importResult = this._importGroup(importPackageModel);
                                break;
                            case ELocalMateriayType.Keyword:
                                importResult = this._importKeyword(importPackageModel);
                                break;
                            case ELocalMateriayType.Idea:
                                importResult = this._importIdea(importPackageModel);
                                break;
                        }
                        // Parent packages queued by the reader have IgnoreProgress set, so
                        // progress moves once per CSV row and not once per parent.
                        if (!importPackageModel.IgnoreProgress)
                        {
                            this._logProgress();
                        }
                        // A failed row is logged and the loop goes on with the next package. The
                        // message and account name are placed ahead of the row's source fields; a
                        // package without source fields logs only those two.
                        if (!importResult.Result)
                        {
                            List<string> list = importPackageModel.OriSource;
                            if (list == null)
                            {
                                list = new List<string>();
                            }
                            list.Insert(0, importResult.Message);
                            list.Insert(1, this._accName);
                            this._progress.WriteLog(list.ToArray());
                        }
                    }
                }
                // After the loop, a cancel or any progress state other than success fails the
                // import, and the buffered commands are not run.
                if (this._progress.IsCancel || this._progress.State != ProgressState.success)
                {
                    this._importResult.Result = false;
                }
                else
                {
                    // Runs the commands still in the buffer, below the batch size at which
                    // _LocalCmdSave flushes.
                    if (this._Cmds.Count > 0)
                    {
                        Operation.ExecuteNonQuery(this._dbIndex, this._Cmds.ToArray());
                    }
                    // Plan repeats are refreshed for the whole table index. Groups, keywords and
                    // ideas are refreshed only for the parent IDs collected while inserting.
                    if (this._PlanUpdateRepeat.Count > 0)
                    {
                        BPlanEditor.SetRepeat(this._dbIndex);
                    }
                    if (this._GroupUpdateRepeat.Count > 0)
                    {
                        BGroupEditor.UpdateTagRepeat(this._dbIndex, this._GroupUpdateRepeat.Keys.ToList());
                    }
                    if (this._KeywordUpdateRepeat.Count > 0)
                    {
                        BKeywordEditor.UpdateTagRepeat(this._dbIndex, this._KeywordUpdateRepeat.Keys.ToList());
                    }
                    if (this._IdeaUpdateRepeat.Count > 0)
                    {
                        BIdeaEditor.UpdateTagRepeat(this._dbIndex, this._IdeaUpdateRepeat.Keys.ToList());
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception here fails the whole import and keeps its message as the result
                // message.
                this._importResult.Result = false;
                this._importResult.Message = exception.Message;
                LogHelper.Instance.Error(exception);
            }
            finally
            {
                // Set even after an exception, so the wait loop in Import ends once this method
                // returns.
                this._Finish = true;
            }
        }

        /// <summary>
        /// Reads account data and starts the worker straight away. The worker then blocks on the
        /// empty queue until Import sends packages.
        /// </summary>
        public VelsalixCsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            this._progress = aProgress;
            this._Result = aResult;
            this._dbIndex = DBKeyHelper.GetTableIndex(aAcc);
            this._acc = aAcc;
            // The stored region is parsed as a JSON list of integers. When the list contains
            // 10009999, the string under key 15724 is used in its place before RegionCheck sees
            // it.
            string accountRegion = BAccount.GetAccountRegion(aAcc);
            if (((IEnumerable<int>)MyJson.Deserialize<List<int>>(accountRegion)).Exist((int m) => m == 10009999))
            {
                accountRegion = ConstValue.Strings.Get(15724);
            }
            this._accReg = accountRegion;
            this._accName = aAccName;
            // Created before the thread starts, so the worker's first Take already has a
            // collection to wait on.
            this._ImportDataModels = new BlockingCollection<ImportPackageModel>();
            this._csvHelperVelsalix = new CsvImportHelperVelsalix();
            this._csvHelperCommon = new CsvImportHelperCommon();
            if (this._Import == null)
            {
                // A background thread, so a worker still waiting on the queue does not keep the
                // process alive.
                this._Import = new Thread(new ThreadStart(this._MainLoop))
                {
                    IsBackground = true
                };
                this._Import.Start();
            }
        }

        /// <summary>
        /// Reads the CSV on the calling thread and feeds the worker in row order. It returns only
        /// after the worker has finished every queued package, and it returns the shared result the
        /// worker also writes to.
        /// </summary>
        public ImportResult Import()
        {
            try
            {
                // The encoding is detected from the file first, and the reader is then opened with
                // that encoding.
                this._FileEncoding = FileHelper.GetFileType(this._Result.CsvPath);
                using (StreamReader streamReader = new StreamReader(this._Result.CsvPath, this._FileEncoding))
                {
                    using (CsvReader csvReader = new CsvReader(streamReader, CsvConfig.GetConfig(ConstValue.Strings.Get(20248))))
                    {
                        // The first record is taken as the header row.
                        csvReader.Read();
                        csvReader.ReadHeader();
                        string[] headerRecord = csvReader.HeaderRecord;
                        // With no header the import fails. The null end signal is still sent, so
                        // the worker leaves its loop.
                        if (headerRecord == null || headerRecord.Length == 0)
                        {
                            this._importResult.Result = false;
                            this._importResult.Message = ConstValue.Strings.Get(20254);
                            this._SendPackage(null);
                            ImportResult importResult = this._importResult;
                            return importResult;
                        }
                        // Builds _HeaderPos. A header is kept only when its trimmed text is both
                        // among the user's chosen columns and a known column in VelsalixColumn.
                        // When two headers map to the same type and column, the later index
                        // remains, because the indexer overwrites.
                        for (int i = 0; i < headerRecord.Length; i++)
                        {
                            string text = headerRecord[i].Trim();
                            if (this._Result.CsvColumns.ContainsKey(text) && ImportColumnSource.VelsalixColumn.ContainsKey(text))
                            {
                                ImportColumnItem importColumnItem = ImportColumnSource.VelsalixColumn[text];
                                if (!this._HeaderPos.ContainsKey(importColumnItem.DataType))
                                {
                                    this._HeaderPos[importColumnItem.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                }
                                ImportHeaderModel value = new ImportHeaderModel
                                {
                                    Index = i,
                                    Column = importColumnItem.Column,
                                    Title = importColumnItem.Column.Title,
                                    DataType = importColumnItem.DataType
                                };
                                this._HeaderPos[importColumnItem.DataType][importColumnItem.Column.Name] = value;
                            }
                        }
                        int num = 1;
                        while (csvReader.Read())
                        {
                            if (this._progress.IsCancel || !this._importResult.Result)
                            {
                                break;
                            }
                            // The row's type comes from the deepest level whose name field is
                            // filled; see _getLineType.
                            ELocalMateriayType lineType = this._getLineType(csvReader);
                            if (lineType == ELocalMateriayType.NONE)
                            {
                                // Only an untyped first data row is passed over quietly, with
                                // progress counted. Any later untyped row is logged as an error
                                // and adds to the error count.
                                if (num != 1)
                                {
                                    this._LogWrite(ConstValue.Strings.Get(20270), null);
                                    continue;
                                }
                                this._logProgress();
                                num++;
                                continue;
                            }
                            // Set to false when a parent name column exists in the header but the
                            // row's field comes back null. The row's own package is then sent with
                            // no columns.
                            bool flag = true;
                            switch (lineType)
                            {
                                // A plan row queues no extra package; it only records its name, so
                                // later child rows do not queue the plan again. The row itself
                                // goes out below as the plan package.
                                case ELocalMateriayType.Plan:
                                    {
                                        if (this._HeaderPos.ContainsKey(ELocalMateriayType.Plan) && this._HeaderPos[ELocalMateriayType.Plan].ContainsKey(Sem.PlanEditor.PlanName.Name))
                                        {
                                            int index = this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Index;
                                            string field = csvReader.GetField<string>(index);
                                            if (field != null && !this._PlanGroupRel.ContainsKey(field))
                                            {
                                                this._PlanGroupRel[field] = new ConcurrentDictionary<string, string>();
                                            }
                                            break;
                                        }
                                        break;
                                    }
                                // A group row first queues its plan as a parent package when that
                                // plan name is new, then records the group under the plan. No
                                // separate group package is queued, since the row itself becomes
                                // the group package below.
                                case ELocalMateriayType.Group:
                                    {
                                        ImportDataModel importDataModel = new ImportDataModel();
                                        if (this._HeaderPos.ContainsKey(ELocalMateriayType.Plan) && this._HeaderPos[ELocalMateriayType.Plan].ContainsKey(Sem.PlanEditor.PlanName.Name))
                                        {
                                            importDataModel.Column = this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Column;
                                            importDataModel.Title = this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Title;
                                            importDataModel.Data = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Index);
                                            importDataModel.DataType = ELocalMateriayType.Plan;
                                            if (importDataModel.Data != null)
                                            {
                                                if (!this._PlanGroupRel.ContainsKey(importDataModel.Data))
                                                {
                                                    this._PlanGroupRel[importDataModel.Data] = new ConcurrentDictionary<string, string>();
                                                    ImportPackageModel importPackageModel = new ImportPackageModel
                                                    {
                                                        ParentPlanName = importDataModel.Data,
                                                        Line = num,
                                                        DataType = ELocalMateriayType.Plan
                                                    };
                                                    importPackageModel.Package = new List<ImportDataModel>();
                                                    importPackageModel.Package.Add(importDataModel);
                                                    importPackageModel.IgnoreProgress = true;
                                                    this._SendPackage(importPackageModel);
                                                }
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                        }
                                        if (this._HeaderPos.ContainsKey(ELocalMateriayType.Group) && this._HeaderPos[ELocalMateriayType.Group].ContainsKey(Sem.GroupEditor.GroupName.Name))
                                        {
                                            string field2 = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Group][Sem.GroupEditor.GroupName.Name].Index);
                                            if (field2 != null && importDataModel.Data != null && this._PlanGroupRel.ContainsKey(importDataModel.Data) && !this._PlanGroupRel[importDataModel.Data].ContainsKey(field2))
                                            {
                                                this._PlanGroupRel[importDataModel.Data][field2] = "";
                                            }
                                            break;
                                        }
                                        break;
                                    }
                                // Keyword and idea rows queue a parent plan package and then a
                                // parent group package, each only the first time its name or name
                                // pair is met. The queue is first in, first out, so the worker
                                // creates or finds the parents before it reaches the child.
                                // Example: two keyword rows under plan P and group G queue plan P,
                                // group G, keyword, keyword.
                                default:
                                    {
                                        ImportDataModel importDataModel = new ImportDataModel();
                                        if (this._HeaderPos.ContainsKey(ELocalMateriayType.Plan) && this._HeaderPos[ELocalMateriayType.Plan].ContainsKey(Sem.PlanEditor.PlanName.Name))
                                        {
                                            importDataModel.Column = this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Column;
                                            importDataModel.Title = this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Title;
                                            importDataModel.Data = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Index);
                                            importDataModel.DataType = ELocalMateriayType.Plan;
                                            if (importDataModel.Data != null)
                                            {
                                                if (!this._PlanGroupRel.ContainsKey(importDataModel.Data))
                                                {
                                                    this._PlanGroupRel[importDataModel.Data] = new ConcurrentDictionary<string, string>();
                                                    ImportPackageModel importPackageModel2 = new ImportPackageModel
                                                    {
                                                        Line = num,
                                                        DataType = ELocalMateriayType.Plan
                                                    };
                                                    importPackageModel2.Package = new List<ImportDataModel>();
                                                    importPackageModel2.Package.Add(importDataModel);
                                                    importPackageModel2.IgnoreProgress = true;
                                                    this._SendPackage(importPackageModel2);
                                                }
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                        }
                                        ImportDataModel importDataModel2 = new ImportDataModel();
                                        if (this._HeaderPos.ContainsKey(ELocalMateriayType.Group) && this._HeaderPos[ELocalMateriayType.Group].ContainsKey(Sem.GroupEditor.GroupName.Name))
                                        {
                                            importDataModel2.Column = this._HeaderPos[ELocalMateriayType.Group][Sem.GroupEditor.GroupName.Name].Column;
                                            importDataModel2.Title = this._HeaderPos[ELocalMateriayType.Group][Sem.GroupEditor.GroupName.Name].Title;
                                            importDataModel2.Data = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Group][Sem.GroupEditor.GroupName.Name].Index);
                                            importDataModel2.DataType = ELocalMateriayType.Group;
                                            // A parent group package needs both names. If either
                                            // is null, no parent is queued and the row's own
                                            // package goes out empty.
                                            if (importDataModel2.Data != null && importDataModel.Data != null)
                                            {
                                                // The pair can only be recorded under a plan that
                                                // was recorded, which the block above does whenever
                                                // the plan name is not null.
                                                if (this._PlanGroupRel.ContainsKey(importDataModel.Data) && !this._PlanGroupRel[importDataModel.Data].ContainsKey(importDataModel2.Data))
                                                {
                                                    this._PlanGroupRel[importDataModel.Data][importDataModel2.Data] = "";
                                                    ImportPackageModel importPackageModel3 = new ImportPackageModel
                                                    {
                                                        ParentPlanName = importDataModel.Data,
                                                        Line = num,
                                                        DataType = ELocalMateriayType.Group
                                                    };
                                                    importPackageModel3.Package = new List<ImportDataModel>();
                                                    importPackageModel3.Package.Add(importDataModel2);
                                                    importPackageModel3.IgnoreProgress = true;
                                                    this._SendPackage(importPackageModel3);
                                                }
                                            }
                                            else
                                            {
                                                flag = false;
                                            }
                                        }
                                        break;
                                    }
                            }
                            // The row's own package. Its columns are filled only when the parent
                            // names were usable and the header has columns for the row's type.
                            ImportPackageModel importPackageModel4 = new ImportPackageModel
                            {
                                Line = num,
                                DataType = lineType
                            };
                            importPackageModel4.Package = new List<ImportDataModel>();
                            if (flag && lineType != ELocalMateriayType.NONE && this._HeaderPos.ContainsKey(lineType))
                            {
                                switch (lineType)
                                {
                                    // A group package carries its plan name, so the worker can
                                    // find the cached plan and its ID.
                                    case ELocalMateriayType.Group:
                                        {
                                            if (!this._HeaderPos.ContainsKey(ELocalMateriayType.Plan) || !this._HeaderPos[ELocalMateriayType.Plan].ContainsKey(Sem.PlanEditor.PlanName.Name))
                                            {
                                                break;
                                            }
                                            importPackageModel4.ParentPlanName = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Index);
                                            break;
                                        }
                                    case ELocalMateriayType.NONE:
                                    case ELocalMateriayType.Account:
                                    case ELocalMateriayType.Plan:
                                        break;
                                    // Keyword and idea packages carry both parent names, which
                                    // _getGroup uses to find the cached group.
                                    default:
                                        {
                                            if (this._HeaderPos.ContainsKey(ELocalMateriayType.Plan) && this._HeaderPos[ELocalMateriayType.Plan].ContainsKey(Sem.PlanEditor.PlanName.Name))
                                            {
                                                importPackageModel4.ParentPlanName = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Plan][Sem.PlanEditor.PlanName.Name].Index);
                                            }
                                            if (this._HeaderPos.ContainsKey(ELocalMateriayType.Group) && this._HeaderPos[ELocalMateriayType.Group].ContainsKey(Sem.GroupEditor.GroupName.Name))
                                            {
                                                importPackageModel4.ParentGroupName = csvReader.GetField<string>(this._HeaderPos[ELocalMateriayType.Group][Sem.GroupEditor.GroupName.Name].Index);
                                            }
                                            break;
                                        }
                                }
                                // Every mapped column of the row's type becomes one data item
                                // holding the raw field text. Nothing is parsed at this point;
                                // parsing happens on the worker.
                                foreach (ImportHeaderModel value2 in this._HeaderPos[lineType].Values)
                                {
                                    ImportDataModel item = new ImportDataModel
                                    {
                                        Column = value2.Column,
                                        Title = value2.Title,
                                        Data = csvReader.GetField<string>(value2.Index),
                                        DataType = lineType
                                    };
                                    importPackageModel4.Package.Add(item);
                                }
                            }
                            this._SendPackage(importPackageModel4);
                            num++;
                        }
                    }
                }
                // End signal for the worker, sent after the reader leaves its loop for any reason,
                // including cancel or failure.
                this._SendPackage(null);
                // Polls every millisecond until the worker's finally block runs, so the returned
                // result covers every queued row.
                while (!this._Finish)
                {
                    Thread.Sleep(1);
                }
                ImportResult importResult2 = this._importResult;
                return importResult2;
            }
            catch (Exception ex)
            {
                // A reading error is logged and fails the import, with its message placed in the
                // shared result.
                LogHelper.Instance.Error(ConstValue.Strings.Get(15682), ex);
                this._importResult.Result = false;
                this._importResult.Message = ex.Message;
                ImportResult importResult3 = this._importResult;
                return importResult3;
            }
        }

        /// <summary>
        /// Handles one plan package. It parses the package, looks the plan up by the tag of its
        /// name, then inserts, updates or only caches it according to ImportOpt. A plan that is
        /// neither inserted nor found is not cached, so the groups, keywords and ideas under it are
        /// skipped later.
        /// </summary>
        private ImportResult _importPlan(ImportPackageModel model)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                // An empty package, which comes from a row without usable columns, succeeds
                // without any work.
                if (model.Package == null || model.Package.Count == 0)
                {
                    ImportResult result = importResult;
                    return result;
                }
                MPlan plan = new MPlan();
                List<SqlColumn> addColumn = new List<SqlColumn>();
                importResult = this._checkPlanPackage(model, out plan, out addColumn);
                if (!importResult.Result)
                {
                    ImportResult result2 = importResult;
                    return result2;
                }
                // Lookup key derived from the plan name. The same value is stored as Repeat when
                // the plan is inserted.
                long tag = BTag.GetTag(plan.PlanName);
                List<SqlColumn> list = new List<SqlColumn>();
                // The lookup also fetches every column in the package, so the update step can
                // compare each new value with the stored one.
                list.AddRange(CsvImportHelper.PlanExistColumns);
                list.AddRange(addColumn);
                DataReaderItem? planExist = BPlan.GetPlanExist(this._dbIndex, tag, list);
                if (!planExist.HasValue)
                {
                    // A new plan is inserted only under Insert or Ignore. Under Update it is
                    // neither written nor cached, and the result is still success.
                    if (this._Result.Setting.ImportOpt == ImportOperat.Insert || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                    {
                        // With NoWord1Opt set to Ignore, the negative words from the file are
                        // dropped for new plans and their counts set to zero.
                        if (this._Result.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            plan.NegativeWords = null;
                            plan.NegativeCount = 0;
                            plan.ExactNegativeWords = null;
                            plan.ExactNegatieCount = 0;
                        }
                        if (model.Package.Find((ImportDataModel m) => m.Column.Name == Sem.PlanEditor.PriceRatio.Name) == null)
                        {
                            ImportDataModel item = new ImportDataModel
                            {
                                Column = (SqlColumn)Sem.PlanEditor.PriceRatio
                            };
                            model.Package.Add(item);
                        }
                        // Validation for inserts uses the common plan rule list rather than the
                        // package columns. Its result replaces any LocalStatus set during parsing.
                        List<ValidResult> list2 = PlanValid.CsvImportValid(plan, this._csvHelperCommon._PlanCsvValids, this._acc);
                        plan.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list2));
                        importResult = this._planAllInsert(plan, tag, model);
                    }
                    ImportResult result3 = importResult;
                    return result3;
                }
                // An existing plan is updated only under Update or Ignore. Under Insert an
                // existing plan is left untouched, but it is cached so its child rows find it.
                plan.PlanId = (long)planExist.Value[Sem.PlanEditor.PlanId];
                this._setPlan(plan.PlanName, plan);
                if (this._Result.Setting.ImportOpt == ImportOperat.Update || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                {
                    // For an existing plan, Ignore keeps the stored negative words and counts. Sum
                    // merges the stored and imported words and takes the counts from
                    // SumNegativeWords. Any other setting keeps the words from the file.
                    switch (this._Result.Setting.NoWord1Opt)
                    {
                        case NoWordOperat.Ignore:
                            plan.NegativeWords = (string)planExist.Value[Sem.PlanEditor.NegativeWords];
                            plan.ExactNegativeWords = (string)planExist.Value[Sem.PlanEditor.ExactNegativeWords];
                            plan.NegativeCount = (int)planExist.Value[Sem.PlanEditor.NegativeWordsCount];
                            plan.ExactNegatieCount = (int)planExist.Value[Sem.PlanEditor.ExactNegativeWordsCount];
                            break;
                        case NoWordOperat.Sum:
                            {
                                int negativeCount;
                                plan.NegativeWords = CsvImportHelper.SumNegativeWords((string)planExist.Value[Sem.PlanEditor.NegativeWords], plan.NegativeWords, out negativeCount);
                                plan.NegativeCount = negativeCount;
                                int exactNegativeCount;
                                plan.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)planExist.Value[Sem.PlanEditor.ExactNegativeWords], plan.ExactNegativeWords, out exactNegativeCount);
                                plan.ExactNegatieCount = exactNegativeCount;
                                break;
                            }
                    }
                    // Update validation runs against the package columns only, so columns missing
                    // from the file are not validated.
                    List<ValidResult> list3 = PlanValid.CsvImportValid(plan, model.Package, this._acc);
                    plan.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list3));
                    importResult = this._planAllUpdate(plan, planExist.Value, model);
                    ImportResult result4 = importResult;
                    return result4;
                }
                // Reached under Insert for a plan that already exists. The plan is cached for
                // child rows and no command is built.
                return importResult;
            }
            catch (Exception ex)
            {
                // An exception fails this row only; the worker logs it and goes on.
                LogHelper.Instance.Error(ConstValue.Strings.Get(20292), ex);
                ImportResult result5 = new ImportResult
                {
                    Result = false,
                    Message = ex.Message
                };
                ImportResult result6 = result5;
                return result6;
            }
        }

        /// <summary>
        /// Builds the update for an existing plan from the columns whose values differ, plus the
        /// merged local status. It buffers the update, and also a tag command when the stored row
        /// has no tag yet.
        /// </summary>
        private ImportResult _planAllUpdate(MPlan plan, DataReaderItem dr, ImportPackageModel model)
        {
            ImportResult importResult = new ImportResult
            {
                Result = true
            };
            try
            {
                // The cached plan is replaced by this model marked Update, so child lookups get
                // the stored PlanId.
                plan.Tag = ETagType.Update;
                plan.PlanId = (long)dr[Sem.PlanEditor.PlanId];
                this._setPlan(plan.PlanName, plan);
                // Merges the stored local status with the new validation errors for the package's
                // columns.
                string localError = CsvImportHelper.GetLocalError((string)dr[Sem.PlanEditor.LocalStatus], plan.LocalStatus, model.Package);
                ParameterArray cmdPara = this._getPlanAllColumnPara(plan, model, dr);
                // LocalStatus joins the parameters when CheckErrors returns false for the stored
                // and merged values.
                if (!CsvImportHelper.CheckErrors((string)dr[Sem.PlanEditor.LocalStatus], localError))
                {
                    cmdPara.Add(Sem.PlanEditor.LocalStatus, localError, false);
                }
                // Nothing differs and the status needs no write, so no command is buffered.
                if (cmdPara.Count == 0)
                {
                    ImportResult result = importResult;
                    return result;
                }
                List<Command> list = new List<Command>();
                Command item = Sem.PlanEditor.Update(cmdPara.ToArray(), Sem.PlanEditor.PlanId == (string)dr[Sem.PlanEditor.PlanId]);
                list.Add(item);
                // Only a row whose stored Tag is 0 gets a new tag record. In the same case,
                // _getPlanAllColumnPara sets Tag to 2.
                if ((int)dr[Sem.PlanEditor.Tag] == 0)
                {
                    Command item2 = BPlanEditor.InsertTagCommand((long)dr[Sem.PlanEditor.PlanId], ETagType.Update, localError, 0);
                    list.Add(item2);
                }
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ConstValue.Strings.Get(20438), ex);
                importResult.Result = false;
                importResult.Message = string.Format(ConstValue.Strings.Get(20474), model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Inserts a new plan with a newly allocated ID. The plan row, its list entry and its tag
        /// record are buffered together as one list of commands.
        /// </summary>
        private ImportResult _planAllInsert(MPlan plan, long rep, ImportPackageModel model)
        {
            ImportResult importResult = new ImportResult
            {
                Result = true
            };
            try
            {
                // The new ID goes into _PlanUpdateRepeat, so the plan repeat refresh runs after a
                // successful import.
                long addID = AddMaterialID.GetAddID(this._acc, ELocalMateriayType.Plan);
                this._PlanUpdateRepeat[addID] = addID;
                plan.PlanId = addID;
                plan.Tag = ETagType.Add;
                List<Command> list = new List<Command>();
                // Missing values fall back as follows: an empty schedule to the string under key
                // 54, and an empty region to the string under key 15724 with RegionType 1.
                // JoinUnion defaults to join and Pause to run. Repeat holds the name tag passed in
                // as rep.
                Command item = Sem.PlanEditor.Insert(Sem.PlanEditor.PlanId == addID, Sem.PlanEditor.PlanName == plan.PlanName, Sem.PlanEditor.Budget == plan.PlanBudget, Sem.PlanEditor.NegativeWords == plan.NegativeWords, Sem.PlanEditor.NegativeWordsCount == plan.NegativeCount, Sem.PlanEditor.ExactNegativeWords == plan.ExactNegativeWords, Sem.PlanEditor.ExactNegativeWordsCount == plan.ExactNegatieCount, Sem.PlanEditor.Schedule == (string.IsNullOrEmpty(plan.Schedule) ? ConstValue.Strings.Get(54) : plan.Schedule), Sem.PlanEditor.RegionTarget == (string.IsNullOrEmpty(plan.Region) ? ConstValue.Strings.Get(15724) : plan.Region), Sem.PlanEditor.RegionType == (string.IsNullOrEmpty(plan.Region) ? 1 : plan.RegionType), Sem.PlanEditor.JoinUnion == (int)(plan.JoinUnion ?? EJoinUnion.join), Sem.PlanEditor.Pause == (short)(plan.Pause ?? EPause.run), Sem.PlanEditor.Tag == (short)ETagType.Add, Sem.PlanEditor.RepeatTag == 0, Sem.PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.计划), Sem.PlanEditor.Repeat == rep, Sem.PlanEditor.LocalStatus == plan.LocalStatus, Sem.PlanEditor.PriceRatio == plan.PriceRatio);
                list.Add(item);
                // Cached before the commands run, so groups of this plan find its new ID at once.
                this._setPlan(plan.PlanName, plan);
                Command item2 = BPlanList.InsertCommand(this._dbIndex, addID, plan.PlanName);
                list.Add(item2);
                Command item3 = BPlanEditor.InsertTagCommand(addID, ETagType.Add, plan.LocalStatus, 0);
                list.Add(item3);
                AddMaterialID.SetUUID(this._acc);
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ConstValue.Strings.Get(20438), ex);
                importResult.Result = false;
                importResult.Message = string.Format(ConstValue.Strings.Get(20474), model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Parses a plan package into an MPlan. Each item is matched by its lower-case column name.
        /// The first value that fails its check fails the whole row with the column title followed
        /// by the string under key 20582. Items with other names add nothing to the model but still
        /// join addColumn, which widens the existence lookup.
        /// </summary>
        private ImportResult _checkPlanPackage(ImportPackageModel model, out MPlan mPlan, out List<SqlColumn> addColumn)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            mPlan = new MPlan();
            addColumn = new List<SqlColumn>();
            List<ValidResult> list = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in model.Package)
                {
                    ValidResult validResult = null;
                    addColumn.Add(item.Column);
                    string text = item.Column.Name.ToLower();
                    if (text == ConstValue.Strings.Get(3576))
                    {
                        // HeadIsEmpty cleans the name before it is stored. The cleaned text is
                        // written back into the item, so later steps see the same value.
                        item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                        mPlan.PlanName = item.Data;
                        validResult = PlanValid.ValidColumn(item.Column.Column, item.Data, null, null);
                    }
                    else if (text == ConstValue.Strings.Get(3540))
                    {
                        EPause pause = default(EPause);
                        // Pause, region, schedule, negative words and price ratio produce no
                        // validation result here; each either parses or fails the row.
                        if (this._csvHelperVelsalix.PauseCheck(item.Data, out pause))
                        {
                            mPlan.Pause = pause;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result = importResult;
                            return result;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(3464))
                    {
                        double budget = default(double);
                        if (this._csvHelperVelsalix.BudgetCheck(item.Data, out budget))
                        {
                            mPlan.PlanBudget = budget;
                            // Only the name, the budget and the combined negative words add
                            // validation results in this method.
                            validResult = PlanValid.ValidColumn(item.Column.Column, budget, null, null);
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result2 = importResult;
                            return result2;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(28206))
                    {
                        string region = default(string);
                        int regionType = default(int);
                        // The region check uses the account and its region list, and yields the
                        // region text and its type.
                        if (this._csvHelperVelsalix.RegionCheck(item.Data, this._acc, this._accReg, out region, out regionType))
                        {
                            mPlan.Region = region;
                            mPlan.RegionType = regionType;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result3 = importResult;
                            return result3;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(3520))
                    {
                        string schedule = default(string);
                        if (this._csvHelperCommon.ScheduleCheck(item.Data, out schedule))
                        {
                            mPlan.Schedule = schedule;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result4 = importResult;
                            return result4;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(2506))
                    {
                        string negativeWords = default(string);
                        if (this._csvHelperVelsalix.NegsCheck(item.Data, out negativeWords))
                        {
                            mPlan.NegativeWords = negativeWords;
                            // The count is taken from the parsed negative words, not from the raw
                            // field.
                            mPlan.NegativeCount = this._csvHelperVelsalix.NegsCount(negativeWords);
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result5 = importResult;
                            return result5;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(2536))
                    {
                        string negativeWords2 = default(string);
                        if (this._csvHelperVelsalix.NegsCheck(item.Data, out negativeWords2))
                        {
                            mPlan.ExactNegativeWords = negativeWords2;
                            mPlan.ExactNegatieCount = this._csvHelperVelsalix.NegsCount(negativeWords2);
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result6 = importResult;
                            return result6;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(3624))
                    {
                        double priceRatio = default(double);
                        if (this._csvHelperVelsalix.PriceRatioCheck(item.Data, out priceRatio))
                        {
                            mPlan.PriceRatio = priceRatio;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result7 = importResult;
                            return result7;
                        }
                    }
                    if (validResult != null)
                    {
                        list.Add(validResult);
                    }
                }
                // Normal and exact negative words are validated together, once either of them is
                // filled.
                if (!string.IsNullOrEmpty(mPlan.NegativeWords) || !string.IsNullOrEmpty(mPlan.ExactNegativeWords))
                {
                    ValidResult validResult2 = PlanValid.ValidColumn(Sem.PlanEditor.NegativeWords, mPlan.NegativeWords, mPlan.ExactNegativeWords, this._acc);
                    if (validResult2 != null)
                    {
                        list.Add(validResult2);
                    }
                }
                // LocalStatus is written only when some check reported a problem; otherwise it
                // keeps the value MPlan was built with.
                if (list.Count > 0)
                {
                    mPlan.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list));
                }
                ImportResult result8 = importResult;
                return result8;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                ImportResult result9 = importResult;
                return result9;
            }
        }

        /// <summary>
        /// Builds the SET list for a plan update. Each package column is compared with the stored
        /// value through CheckParameter, and only a non-null result is added, through BTag.AddPara.
        /// </summary>
        private ParameterArray _getPlanAllColumnPara(MPlan plan, ImportPackageModel model, DataReaderItem dr)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (ImportDataModel item in model.Package)
            {
                object obj = null;
                string text = item.Column.Name.ToLower();
                if (text == ConstValue.Strings.Get(3576))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, plan.PlanName, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3540))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, (int)plan.Pause, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3464))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, plan.PlanBudget, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(28206))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, plan.Region, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3520))
                {
                    // The schedule is compared through CheckSchedule, with the stored value read
                    // as text.
                    obj = CsvImportHelper.CheckSchedule(plan.Schedule, (string)dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(2506))
                {
                    // Negative words are added directly together with their count, so the words
                    // and count columns change together.
                    if (CsvImportHelper.CheckParameter(item.Column, plan.NegativeWords, dr[item.Column]) != null)
                    {
                        parameterArray.Add(item.Column.Column, plan.NegativeWords, false);
                        parameterArray.Add(Sem.PlanEditor.NegativeWordsCount, plan.NegativeCount, false);
                    }
                }
                else if (text == ConstValue.Strings.Get(2536))
                {
                    if (CsvImportHelper.CheckParameter(item.Column, plan.ExactNegativeWords, dr[item.Column]) != null)
                    {
                        parameterArray.Add(item.Column.Column, plan.ExactNegativeWords, false);
                        parameterArray.Add(Sem.PlanEditor.ExactNegativeWordsCount, plan.ExactNegatieCount, false);
                    }
                }
                else if (text == ConstValue.Strings.Get(3624))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, plan.PriceRatio, dr[item.Column]);
                }
                if (obj != null)
                {
                    BTag.AddPara(item.Column.Column, obj, ref parameterArray);
                }
            }
            // When anything changes on a row whose stored Tag is 0, Tag is set to 2 as well.
            if (parameterArray.Count > 0 && (int)dr[Sem.PlanEditor.Tag] == 0)
            {
                parameterArray.Add(Sem.PlanEditor.Tag, 2, false);
            }
            return parameterArray;
        }

        /// <summary>
        /// Handles one group package under the cached plan named in the package. A missing plan,
        /// from a plan row skipped or failed earlier, makes this a silent success. The group is
        /// looked up by its name tag within that plan, then inserted, updated or only cached as
        /// ImportOpt allows.
        /// </summary>
        private ImportResult _importGroup(ImportPackageModel model)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                MPlan plan = this._getPlan(model.ParentPlanName);
                if (model.Package == null || model.Package.Count == 0 || plan == null)
                {
                    ImportResult result = importResult;
                    return result;
                }
                MGroup group = new MGroup();
                List<SqlColumn> addColumn = new List<SqlColumn>();
                importResult = this._checkGroupPackage(model, out group, out addColumn);
                if (!importResult.Result)
                {
                    ImportResult result2 = importResult;
                    return result2;
                }
                long tag = BTag.GetTag(group.GroupName);
                List<SqlColumn> list = new List<SqlColumn>();
                list.AddRange(addColumn);
                list.AddRange(CsvImportHelper.GroupExistColumns);
                // The lookup is scoped to the plan ID, so the same group name under two plans
                // gives two separate groups.
                DataReaderItem? groupExist = BGroup.GetGroupExist(this._dbIndex, plan.PlanId, tag, list);
                if (!groupExist.HasValue)
                {
                    // A new group is inserted only under Insert or Ignore. Under Update it is not
                    // cached either, so its keywords and ideas are skipped.
                    if (this._Result.Setting.ImportOpt == ImportOperat.Insert || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                    {
                        // Same negative-word rule as for plans: Ignore drops them for a new group.
                        if (this._Result.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            group.NegativeWords = null;
                            group.NegativeCount = 0;
                            group.ExactNegativeWords = null;
                            group.ExactNegatieCount = 0;
                        }
                        if (model.Package.Find((ImportDataModel m) => m.Column.Name == Sem.GroupEditor.MaxPrice.Name) == null)
                        {
                            ImportDataModel item = new ImportDataModel
                            {
                                Column = (SqlColumn)Sem.GroupEditor.MaxPrice
                            };
                            model.Package.Add(item);
                        }
                        // Insert validation uses the common group rule list and replaces any
                        // status set while parsing.
                        List<ValidResult> list2 = GroupValid.CsvImportValid(group, this._csvHelperCommon._GroupCsvValids, this._acc);
                        group.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list2));
                        importResult = this._groupAllInsert(model, tag, group, plan);
                    }
                    ImportResult result3 = importResult;
                    return result3;
                }
                // An existing group is cached with its IDs whatever ImportOpt is, so the keywords
                // and ideas under it can still be imported. Under Insert nothing else happens to
                // it.
                group.PlanId = plan.PlanId;
                group.GroupId = (long)groupExist.Value[Sem.GroupEditor.GroupId];
                this._setGroup(plan.PlanName, group.GroupName, group);
                if (this._Result.Setting.ImportOpt == ImportOperat.Update || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                {
                    // Negative words follow NoWord1Opt as for plans: keep the stored ones, sum
                    // them with the stored ones, or take the file's.
                    switch (this._Result.Setting.NoWord1Opt)
                    {
                        case NoWordOperat.Ignore:
                            group.NegativeWords = (string)groupExist.Value[Sem.GroupEditor.NegativeWords];
                            group.ExactNegativeWords = (string)groupExist.Value[Sem.GroupEditor.ExactNegativeWords];
                            group.NegativeCount = (int)groupExist.Value[Sem.GroupEditor.NegativeWordsCount];
                            group.ExactNegatieCount = (int)groupExist.Value[Sem.GroupEditor.ExactNegativeWordsCount];
                            break;
                        case NoWordOperat.Sum:
                            {
                                int negativeCount;
                                group.NegativeWords = CsvImportHelper.SumNegativeWords((string)groupExist.Value[Sem.GroupEditor.NegativeWords], group.NegativeWords, out negativeCount);
                                group.NegativeCount = negativeCount;
                                int exactNegativeCount;
                                group.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)groupExist.Value[Sem.GroupEditor.ExactNegativeWords], group.ExactNegativeWords, out exactNegativeCount);
                                group.ExactNegatieCount = exactNegativeCount;
                                break;
                            }
                    }
                    List<ValidResult> list3 = GroupValid.CsvImportValid(group, model.Package, this._acc);
                    group.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list3));
                    importResult = this._groupAllUpdate(model, group, groupExist.Value, plan);
                    ImportResult result4 = importResult;
                    return result4;
                }
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Parses a group package into an MGroup, the same way _checkPlanPackage does. Known
        /// columns are parsed, the first failed parse fails the row with the string under key
        /// 20582, and every column joins addColumn.
        /// </summary>
        private ImportResult _checkGroupPackage(ImportPackageModel model, out MGroup mGroup, out List<SqlColumn> addColumn)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            mGroup = new MGroup();
            addColumn = new List<SqlColumn>();
            List<ValidResult> list = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in model.Package)
                {
                    ValidResult validResult = null;
                    addColumn.Add(item.Column);
                    string text = item.Column.Name.ToLower();
                    if (text == ConstValue.Strings.Get(2484))
                    {
                        item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                        mGroup.GroupName = item.Data;
                        // The name and the maximum price are validated one by one; negative words
                        // are validated once, together, after the loop.
                        validResult = GroupValid.ValidColumn(item.Column.Column, item.Data, null, null, null);
                    }
                    else if (text == ConstValue.Strings.Get(3540))
                    {
                        EPause pause = default(EPause);
                        if (this._csvHelperVelsalix.PauseCheck(item.Data, out pause))
                        {
                            mGroup.Pause = pause;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result = importResult;
                            return result;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(2576))
                    {
                        double maxPrice = default(double);
                        if (this._csvHelperVelsalix.MaxPriceCheck(item.Data, out maxPrice))
                        {
                            mGroup.MaxPrice = maxPrice;
                            validResult = GroupValid.ValidColumn(item.Column.Column, item.Data, null, null, null);
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result2 = importResult;
                            return result2;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(2506))
                    {
                        string negativeWords = default(string);
                        if (this._csvHelperVelsalix.NegsCheck(item.Data, out negativeWords))
                        {
                            mGroup.NegativeWords = negativeWords;
                            mGroup.NegativeCount = this._csvHelperVelsalix.NegsCount(negativeWords);
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result3 = importResult;
                            return result3;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(2536))
                    {
                        string negativeWords2 = default(string);
                        if (this._csvHelperVelsalix.NegsCheck(item.Data, out negativeWords2))
                        {
                            mGroup.ExactNegativeWords = negativeWords2;
                            mGroup.ExactNegatieCount = this._csvHelperVelsalix.NegsCount(negativeWords2);
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20582);
                            ImportResult result4 = importResult;
                            return result4;
                        }
                    }
                    if (validResult != null)
                    {
                        list.Add(validResult);
                    }
                }
                if (!string.IsNullOrEmpty(mGroup.NegativeWords) || !string.IsNullOrEmpty(mGroup.ExactNegativeWords))
                {
                    ValidResult validResult2 = GroupValid.ValidColumn(Sem.GroupEditor.NegativeWords, mGroup.NegativeWords, mGroup.ExactNegativeWords, this._acc, null);
                    if (validResult2 != null)
                    {
                        list.Add(validResult2);
                    }
                }
                if (list.Count > 0)
                {
                    mGroup.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list));
                }
                ImportResult result5 = importResult;
                return result5;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                ImportResult result6 = importResult;
                return result6;
            }
        }

        /// <summary>
        /// Updates an existing group with its changed columns and merged status, following the same
        /// steps as _planAllUpdate.
        /// </summary>
        private ImportResult _groupAllUpdate(ImportPackageModel model, MGroup group, DataReaderItem drGroup, MPlan plan)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                group.Tag = ETagType.Update;
                group.PlanId = plan.PlanId;
                group.GroupId = (long)drGroup[Sem.GroupEditor.GroupId];
                // The cache entry becomes this model marked Update with the stored IDs, so later
                // keyword and idea rows under it use those IDs.
                this._setGroup(plan.PlanName, group.GroupName, group);
                string localError = CsvImportHelper.GetLocalError((string)drGroup[Sem.GroupEditor.LocalStatus], group.LocalStatus, model.Package);
                ParameterArray cmdPara = this._getGroupAllColumnPara(group, model, drGroup);
                if (!CsvImportHelper.CheckErrors((string)drGroup[Sem.GroupEditor.LocalStatus], localError))
                {
                    cmdPara.Add(Sem.GroupEditor.LocalStatus, localError, false);
                }
                if (cmdPara == null || cmdPara.Count == 0)
                {
                    ImportResult result = importResult;
                    return result;
                }
                List<Command> list = new List<Command>();
                Command item = Sem.GroupEditor.Update(cmdPara.ToArray(), Sem.GroupEditor.GroupId == (string)drGroup[Sem.GroupEditor.GroupId]);
                list.Add(item);
                // A tag record, which also carries the plan ID, is added only for a group whose
                // stored Tag is 0.
                if ((int)drGroup[Sem.GroupEditor.Tag] == 0)
                {
                    Command item2 = BGroupEditor.InsertTagCommand((long)drGroup[Sem.GroupEditor.GroupId], plan.PlanId, ETagType.Update, localError, 0);
                    list.Add(item2);
                }
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Inserts a new group under the given plan and buffers its row, its list entry and its tag
        /// record.
        /// </summary>
        private ImportResult _groupAllInsert(ImportPackageModel model, long rep, MGroup group, MPlan mPlan)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                long addID = AddMaterialID.GetAddID(this._acc, ELocalMateriayType.Group);
                group.GroupId = addID;
                group.Tag = ETagType.Add;
                group.PlanId = mPlan.PlanId;
                // Cached with its new ID before the commands run, so the keyword and idea rows
                // that follow can attach to it.
                this._setGroup(mPlan.PlanName, group.GroupName, group);
                // Keyed by plan ID, so one group refresh entry covers all new groups of a plan.
                this._GroupUpdateRepeat[group.PlanId] = group.PlanId;
                List<Command> list = new List<Command>();
                // Pause falls back to run, and Repeat holds the group name tag.
                Command item = Sem.GroupEditor.Insert(Sem.GroupEditor.GroupId == addID, Sem.GroupEditor.GroupName == group.GroupName, Sem.GroupEditor.Pause == (short)(group.Pause ?? EPause.run), Sem.GroupEditor.MaxPrice == group.MaxPrice, Sem.GroupEditor.NegativeWords == group.NegativeWords, Sem.GroupEditor.NegativeWordsCount == group.NegativeCount, Sem.GroupEditor.ExactNegativeWords == group.ExactNegativeWords, Sem.GroupEditor.ExactNegativeWordsCount == group.ExactNegatieCount, Sem.GroupEditor.Tag == (int)ETagType.Add, Sem.GroupEditor.Repeat == rep, Sem.GroupEditor.LocalStatus == group.LocalStatus, Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.单元));
                list.Add(item);
                Command item2 = BGroupList.InsertCommand(addID, mPlan.PlanId, group.GroupName);
                list.Add(item2);
                Command item3 = BGroupEditor.InsertTagCommand(addID, mPlan.PlanId, ETagType.Add, group.LocalStatus, 0);
                list.Add(item3);
                AddMaterialID.SetUUID(this._acc);
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Builds the SET list for a group update by comparing package columns with stored values,
        /// as for plans. Negative words are added together with their counts.
        /// </summary>
        private ParameterArray _getGroupAllColumnPara(MGroup group, ImportPackageModel model, DataReaderItem dr)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (ImportDataModel item in model.Package)
            {
                object obj = null;
                string text = item.Column.Name.ToLower();
                if (text == ConstValue.Strings.Get(2484))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, group.GroupName, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3540))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, (int)group.Pause, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(2576))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, group.MaxPrice, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(2506))
                {
                    if (CsvImportHelper.CheckParameter(item.Column, group.NegativeWords, dr[item.Column]) != null)
                    {
                        parameterArray.Add(item.Column.Column, group.NegativeWords, false);
                        parameterArray.Add(Sem.GroupEditor.NegativeWordsCount, group.NegativeCount, false);
                    }
                }
                else if (text == ConstValue.Strings.Get(2536) && CsvImportHelper.CheckParameter(item.Column, group.ExactNegativeWords, dr[item.Column]) != null)
                {
                    parameterArray.Add(item.Column.Column, group.ExactNegativeWords, false);
                    parameterArray.Add(Sem.GroupEditor.ExactNegativeWordsCount, group.ExactNegatieCount, false);
                }
                if (obj != null)
                {
                    BTag.AddPara(item.Column.Column, obj, ref parameterArray);
                }
            }
            // Tag becomes 2 when something changes and the stored Tag was 0.
            if (parameterArray.Count > 0 && (int)dr[Sem.GroupEditor.Tag] == 0)
            {
                parameterArray.Add(Sem.GroupEditor.Tag, 2, false);
            }
            return parameterArray;
        }

        /// <summary>
        /// Handles one keyword package under the cached group named by its plan and group names.
        /// The keyword is looked up by its text tag within that group, then inserted or updated as
        /// ImportOpt allows.
        /// </summary>
        private ImportResult _importKeyword(ImportPackageModel model)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                MGroup group = this._getGroup(model.ParentPlanName, model.ParentGroupName);
                // A missing group, whose package was skipped or failed earlier, makes this a
                // silent success.
                if (model.Package == null || model.Package.Count == 0 || group == null)
                {
                    ImportResult result = importResult;
                    return result;
                }
                MKeyword keyword = new MKeyword();
                List<SqlColumn> addColumn = new List<SqlColumn>();
                importResult = this._checkKeywordPackage(model, out keyword, out addColumn);
                SDK.Auth auth = AuthHelper.GetAuth(this._acc);
                // Both URLs are cleaned with GetDelNewUrl. When the account's data link is open
                // and ParameterOpt is Yes, the mobile and PC parameter strings from
                // DefaultValueConfig are added as well.
                keyword.VisitUrl = CsvImportHelper.GetDelNewUrl(keyword.VisitUrl);
                keyword.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(keyword.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(auth) && this._Result.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    keyword.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(keyword.MobileVisitUrl, DefaultValueConfig.mMPara);
                    keyword.VisitUrl = CsvImportHelper.GetAddPerUrl(keyword.VisitUrl, DefaultValueConfig.mPCPara);
                }
                // The parse result is checked after the URL step. A failed parse ends the row here
                // with its parse message.
                if (!importResult.Result)
                {
                    ImportResult result2 = importResult;
                    return result2;
                }
                long tag = BTag.GetTag(keyword.Keyword);
                List<SqlColumn> list = new List<SqlColumn>();
                list.AddRange(addColumn);
                list.AddRange(CsvImportHelper.KeywordExistColumns);
                // The lookup is scoped to the group ID and keyed by the tag of the keyword text.
                DataReaderItem? keywordExist = BKeyword.GetKeywordExist(this._dbIndex, group.GroupId, tag, list);
                if (!keywordExist.HasValue)
                {
                    // A new keyword is inserted only under Insert or Ignore. Under Update it is
                    // dropped and the result is the parse result.
                    if (this._Result.Setting.ImportOpt == ImportOperat.Insert || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                    {
                        List<ValidResult> list2 = KeywordValid.CsvImportValid(keyword, this._csvHelperCommon._KeywordCsvValids, this._acc);
                        keyword.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list2));
                        importResult = this._keywordAllInsert(model, tag, keyword, group);
                    }
                    ImportResult result3 = importResult;
                    return result3;
                }
                // An existing keyword is updated only under Update or Ignore. Under Insert it is
                // left as stored and nothing is written.
                if (this._Result.Setting.ImportOpt == ImportOperat.Update || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                {
                    List<ValidResult> list3 = KeywordValid.CsvImportValid(keyword, model.Package, this._acc);
                    keyword.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list3));
                    importResult = this._keywordAllUpdate(model, keyword, keywordExist.Value, group);
                    ImportResult result4 = importResult;
                    return result4;
                }
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Parses a keyword package into an MKeyword. A failed pause, price or match type parse
        /// fails the row with the column title and the string under key 20918. URLs are only passed
        /// through HttpCheck.
        /// </summary>
        private ImportResult _checkKeywordPackage(ImportPackageModel model, out MKeyword mKeyword, out List<SqlColumn> addColumn)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            mKeyword = new MKeyword();
            addColumn = new List<SqlColumn>();
            List<ValidResult> list = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in model.Package)
                {
                    ValidResult validResult = null;
                    addColumn.Add(item.Column);
                    string text = item.Column.Name.ToLower();
                    if (text == ConstValue.Strings.Get(3282))
                    {
                        item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                        // The stored keyword is trimmed, while validation sees the cleaned but
                        // untrimmed text.
                        mKeyword.Keyword = item.Data.Trim();
                        validResult = KeywordValid.ValidColumn(item.Column.Column, item.Data, null);
                    }
                    else if (text == ConstValue.Strings.Get(3540))
                    {
                        EPause pause = default(EPause);
                        if (this._csvHelperVelsalix.PauseCheck(item.Data, out pause))
                        {
                            mKeyword.Pause = pause;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20918);
                            ImportResult result = importResult;
                            return result;
                        }
                    }
                    else
                    {
                        if (text == ConstValue.Strings.Get(3300))
                        {
                            // A price column also adds PriceType to the lookup columns, so the
                            // update can compare the stored price type.
                            addColumn.Add((SqlColumn)Sem.KeywordEditor.PriceType);
                            double price = default(double);
                            EPriceType priceType = default(EPriceType);
                            if (this._csvHelperVelsalix.PriceCheck(item.Data, out price, out priceType))
                            {
                                mKeyword.Price = price;
                                mKeyword.PriceType = priceType;
                            }
                            else
                            {
                                importResult.Result = false;
                                importResult.Message = item.Column.Title + ConstValue.Strings.Get(20918);
                                ImportResult result2 = importResult;
                                return result2;
                            }
                        }
                        if (text == ConstValue.Strings.Get(3422))
                        {
                            int matchType = default(int);
                            if (this._csvHelperVelsalix.MatchCheck(item.Data, out matchType))
                            {
                                mKeyword.MatchType = matchType;
                            }
                            else
                            {
                                importResult.Result = false;
                                importResult.Message = item.Column.Title + ConstValue.Strings.Get(20918);
                                ImportResult result3 = importResult;
                                return result3;
                            }
                        }
                        else if (text == ConstValue.Strings.Get(3342))
                        {
                            string text2 = item.Data;
                            // HttpCheck works on a copy passed by ref; the resulting string, not
                            // item.Data, becomes the URL.
                            CsvImportHelper.HttpCheck(ref text2);
                            mKeyword.VisitUrl = text2;
                        }
                        else if (text == ConstValue.Strings.Get(3378))
                        {
                            string text3 = item.Data;
                            CsvImportHelper.HttpCheck(ref text3);
                            mKeyword.MobileVisitUrl = text3;
                        }
                    }
                    if (validResult != null)
                    {
                        list.Add(validResult);
                    }
                }
                // Only the keyword text adds a validation result here; LocalStatus is written only
                // when that result exists.
                if (list.Count > 0)
                {
                    mKeyword.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list));
                }
                ImportResult result4 = importResult;
                return result4;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                ImportResult result5 = importResult;
                return result5;
            }
        }

        /// <summary>
        /// Updates an existing keyword with its changed columns and merged status. The tag record
        /// carries the group's plan and group IDs.
        /// </summary>
        private ImportResult _keywordAllUpdate(ImportPackageModel model, MKeyword keyword, DataReaderItem drKeyword, MGroup group)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                string localError = CsvImportHelper.GetLocalError((string)drKeyword[Sem.KeywordEditor.LocalStatus], keyword.LocalStatus, model.Package);
                ParameterArray cmdPara = this._getKeywordAllColumnPara(keyword, model, drKeyword);
                if (!CsvImportHelper.CheckErrors((string)drKeyword[Sem.KeywordEditor.LocalStatus], localError))
                {
                    cmdPara.Add(Sem.KeywordEditor.LocalStatus, localError, false);
                }
                if (cmdPara == null || cmdPara.Count == 0)
                {
                    ImportResult result = importResult;
                    return result;
                }
                List<Command> list = new List<Command>();
                Command item = Sem.KeywordEditor.Update(cmdPara.ToArray(), Sem.KeywordEditor.KeywordId == (string)drKeyword[Sem.KeywordEditor.KeywordId]);
                list.Add(item);
                if ((int)drKeyword[Sem.KeywordEditor.Tag] == 0)
                {
                    Command item2 = BKeywordEditor.InsertTagCommand((long)drKeyword[Sem.KeywordEditor.KeywordId], group.PlanId, group.GroupId, ETagType.Update, localError, 0);
                    list.Add(item2);
                }
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Inserts a new keyword under the group. The match type is 1 when none was parsed, and
        /// both quality columns are set to 5.
        /// </summary>
        private ImportResult _keywordAllInsert(ImportPackageModel model, long rep, MKeyword keyword, MGroup group)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                long addID = AddMaterialID.GetAddID(this._acc, ELocalMateriayType.Keyword);
                // The group ID goes into the keyword repeat set, for the refresh after a
                // successful import.
                this._KeywordUpdateRepeat[group.GroupId] = group.GroupId;
                List<Command> list = new List<Command>();
                Command item = Sem.KeywordEditor.Insert(Sem.KeywordEditor.KeywordId == addID, Sem.KeywordEditor.Keyword == keyword.Keyword, Sem.KeywordEditor.Pause == (short)keyword.Pause, Sem.KeywordEditor.Price == keyword.Price, Sem.KeywordEditor.PriceType == (int)keyword.PriceType, Sem.KeywordEditor.MatchType == (keyword.MatchType ?? 1), Sem.KeywordEditor.PcDestinationUrl == keyword.VisitUrl, Sem.KeywordEditor.MobileDestinationUrl == keyword.MobileVisitUrl, Sem.KeywordEditor.PcQuality == 5, Sem.KeywordEditor.MobileQuality == 5, Sem.KeywordEditor.Tag == (int)ETagType.Add, Sem.KeywordEditor.Repeat == rep, Sem.KeywordEditor.LocalStatus == keyword.LocalStatus);
                list.Add(item);
                Command item2 = BKeywordList.InsertCommand(addID, group.GroupId, group.PlanId, keyword.Keyword);
                list.Add(item2);
                Command item3 = BKeywordEditor.InsertTagCommand(addID, group.PlanId, group.GroupId, ETagType.Add, keyword.LocalStatus, 0);
                list.Add(item3);
                AddMaterialID.SetUUID(this._acc);
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Builds the SET list for a keyword update. A price column also compares the price type
        /// and, when it differs, writes it directly.
        /// </summary>
        private ParameterArray _getKeywordAllColumnPara(MKeyword keyword, ImportPackageModel model, DataReaderItem dr)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (ImportDataModel item in model.Package)
            {
                object obj = null;
                string text = item.Column.Name.ToLower();
                if (text == ConstValue.Strings.Get(3282))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, keyword.Keyword, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3540))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, (int)keyword.Pause, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3300))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, keyword.Price, dr[item.Column]);
                    if (CsvImportHelper.CheckParameter((SqlColumn)Sem.KeywordEditor.PriceType, keyword.PriceType, dr[Sem.KeywordEditor.PriceType]) != null)
                    {
                        parameterArray.Add(Sem.KeywordEditor.PriceType, (int)keyword.PriceType, false);
                    }
                }
                else if (text == ConstValue.Strings.Get(3422))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, keyword.MatchType, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3342))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, keyword.VisitUrl, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3378))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, keyword.MobileVisitUrl, dr[item.Column]);
                }
                if (obj != null)
                {
                    BTag.AddPara(item.Column.Column, obj, ref parameterArray);
                }
            }
            if (parameterArray.Count > 0 && (int)dr[Sem.KeywordEditor.Tag] == 0)
            {
                parameterArray.Add(Sem.KeywordEditor.Tag, 2, false);
            }
            return parameterArray;
        }

        /// <summary>
        /// Handles one idea package under its cached group. The idea is identified by a tag of its
        /// title, first description and second description joined, then inserted or updated as
        /// ImportOpt allows.
        /// </summary>
        private ImportResult _importIdea(ImportPackageModel model)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = false;
            try
            {
                MGroup group = this._getGroup(model.ParentPlanName, model.ParentGroupName);
                if (model.Package == null || model.Package.Count == 0 || group == null)
                {
                    ImportResult result = importResult;
                    return result;
                }
                MIdea idea = new MIdea();
                List<SqlColumn> addColumn = new List<SqlColumn>();
                importResult = this._checkIdeaPackage(model, out idea, out addColumn);
                SDK.Auth auth = AuthHelper.GetAuth(this._acc);
                // URLs are cleaned and may receive the parameter strings, exactly as for keywords.
                idea.VisitUrl = CsvImportHelper.GetDelNewUrl(idea.VisitUrl);
                idea.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(idea.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(auth) && this._Result.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    idea.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(idea.MobileVisitUrl, DefaultValueConfig.mMPara);
                    idea.VisitUrl = CsvImportHelper.GetAddPerUrl(idea.VisitUrl, DefaultValueConfig.mPCPara);
                }
                if (!importResult.Result)
                {
                    ImportResult result2 = importResult;
                    return result2;
                }
                // The three texts are joined in order before tagging. Example: title A and
                // description1 B with a null Desc2 give the tag of AB, since a null string joins
                // as empty. With Desc2Opt not Yes the parser never sets Desc2.
                long tag = BTag.GetTag(idea.IdeaTitle + idea.Desc1 + idea.Desc2);
                DataReaderItem? ideaExist = null;
                // A group marked Add was inserted during this run and has no stored ideas, so the
                // lookup is skipped and the idea goes straight to insert.
                if (group.Tag != ETagType.Add)
                {
                    List<SqlColumn> list = new List<SqlColumn>();
                    list.AddRange(addColumn);
                    list.AddRange(CsvImportHelper.IdeaExistColumns);
                    ideaExist = BIdea.GetIdeaExist(this._dbIndex, group.GroupId, tag, list);
                }
                // No existing idea, or the lookup was skipped: insert under Insert or Ignore.
                // Under Update nothing is written.
                if (!ideaExist.HasValue)
                {
                    if (this._Result.Setting.ImportOpt == ImportOperat.Insert || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                    {
                        List<ValidResult> list2 = IdeaValid.CsvImportValid(idea, this._csvHelperCommon._IdeaCsvValids, this._acc);
                        idea.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list2));
                        importResult = this._ideaAllInsert(model, idea, tag, group);
                    }
                    ImportResult result3 = importResult;
                    return result3;
                }
                // An existing idea is updated only under Update or Ignore; under Insert it is left
                // as stored.
                if (this._Result.Setting.ImportOpt == ImportOperat.Update || this._Result.Setting.ImportOpt == ImportOperat.Ignore)
                {
                    List<ValidResult> list3 = IdeaValid.CsvImportValid(idea, model.Package, this._acc);
                    idea.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list3));
                    importResult = this._ideaAllUpdate(model, idea, ideaExist.Value, group);
                    ImportResult result4 = importResult;
                    return result4;
                }
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Parses an idea package into an MIdea. Only a failed pause parse fails the row; titles,
        /// descriptions and URLs are taken as given, with the two destination URLs passed through
        /// HttpCheck. The second description is read only when Desc2Opt is Yes.
        /// </summary>
        private ImportResult _checkIdeaPackage(ImportPackageModel model, out MIdea mIdea, out List<SqlColumn> addColumn)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            mIdea = new MIdea();
            addColumn = new List<SqlColumn>();
            List<ValidResult> list = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in model.Package)
                {
                    addColumn.Add(item.Column);
                    string text = item.Column.Name.ToLower();
                    if (text == ConstValue.Strings.Get(2952))
                    {
                        item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                        mIdea.IdeaTitle = item.Data;
                        IdeaValid.ValidColumn(item.Column.Column, item.Data, null);
                    }
                    else if (text == ConstValue.Strings.Get(2988))
                    {
                        mIdea.Desc1 = item.Data;
                        IdeaValid.ValidColumn(item.Column.Column, item.Data, null);
                    }
                    else if (text == ConstValue.Strings.Get(3016))
                    {
                        if (this._Result.Setting.Desc2Opt == Desc2Operat.Yes)
                        {
                            mIdea.Desc2 = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, null);
                        }
                    }
                    else if (text == ConstValue.Strings.Get(3540))
                    {
                        EPause pause = default(EPause);
                        if (this._csvHelperVelsalix.PauseCheck(item.Data, out pause))
                        {
                            mIdea.Pause = pause;
                        }
                        else
                        {
                            importResult.Result = false;
                            importResult.Message = item.Column.Title + ConstValue.Strings.Get(20918);
                            ImportResult result = importResult;
                            return result;
                        }
                    }
                    else if (text == ConstValue.Strings.Get(3342))
                    {
                        string text2 = item.Data;
                        CsvImportHelper.HttpCheck(ref text2);
                        mIdea.VisitUrl = text2;
                        IdeaValid.ValidColumn(item.Column.Column, item.Data, this._acc);
                    }
                    else if (text == ConstValue.Strings.Get(21288))
                    {
                        mIdea.ShowUrl = item.Data;
                        IdeaValid.ValidColumn(item.Column.Column, item.Data, this._acc);
                    }
                    else if (text == ConstValue.Strings.Get(3378))
                    {
                        string text3 = item.Data;
                        CsvImportHelper.HttpCheck(ref text3);
                        mIdea.MobileVisitUrl = text3;
                        IdeaValid.ValidColumn(item.Column.Column, item.Data, this._acc);
                    }
                    else if (text == ConstValue.Strings.Get(21316))
                    {
                        mIdea.MobileShowUrl = item.Data;
                        IdeaValid.ValidColumn(item.Column.Column, item.Data, this._acc);
                    }
                }
                if (list.Count > 0)
                {
                    mIdea.LocalStatus = Prilarix.Common.MyJson.SerializeObject(CsvImportHelper.GetErrorModels(list));
                }
                ImportResult result2 = importResult;
                return result2;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                ImportResult result3 = importResult;
                return result3;
            }
        }

        /// <summary>
        /// Updates an existing idea with its changed columns and merged status, following the
        /// keyword update steps.
        /// </summary>
        private ImportResult _ideaAllUpdate(ImportPackageModel model, MIdea idea, DataReaderItem drIdea, MGroup group)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                string localError = CsvImportHelper.GetLocalError((string)drIdea[Sem.IdeaEditor.LocalStatus], idea.LocalStatus, model.Package);
                ParameterArray cmdPara = this._getIdeaAllColumnPara(idea, model, drIdea);
                if (!CsvImportHelper.CheckErrors((string)drIdea[Sem.IdeaEditor.LocalStatus], localError))
                {
                    cmdPara.Add(Sem.IdeaEditor.LocalStatus, localError, false);
                }
                if (cmdPara == null || cmdPara.Count == 0)
                {
                    ImportResult result = importResult;
                    return result;
                }
                List<Command> list = new List<Command>();
                Command item = Sem.IdeaEditor.Update(cmdPara.ToArray(), Sem.IdeaEditor.IdeaId == (string)drIdea[Sem.IdeaEditor.IdeaId]);
                list.Add(item);
                if ((int)drIdea[Sem.IdeaEditor.Tag] == 0)
                {
                    Command item2 = BIdeaEditor.InsertTagCommand((long)drIdea[Sem.IdeaEditor.IdeaId], group.PlanId, group.GroupId, ETagType.Update, localError, 0);
                    list.Add(item2);
                }
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Inserts a new idea under the group. Its list entry also stores the title and both
        /// descriptions.
        /// </summary>
        private ImportResult _ideaAllInsert(ImportPackageModel model, MIdea idea, long rep, MGroup group)
        {
            ImportResult importResult = new ImportResult();
            importResult.Result = true;
            try
            {
                long addID = AddMaterialID.GetAddID(this._acc, ELocalMateriayType.Idea);
                // The group ID joins the idea repeat set, for the refresh after a successful
                // import.
                this._IdeaUpdateRepeat[group.GroupId] = group.GroupId;
                List<Command> list = new List<Command>();
                Command item = Sem.IdeaEditor.Insert(Sem.IdeaEditor.IdeaId == addID, Sem.IdeaEditor.Title == idea.IdeaTitle, Sem.IdeaEditor.Description1 == idea.Desc1, Sem.IdeaEditor.Description2 == idea.Desc2, Sem.IdeaEditor.Pause == (short)idea.Pause, Sem.IdeaEditor.PcDestinationUrl == idea.VisitUrl, Sem.IdeaEditor.PcDisplayUrl == idea.ShowUrl, Sem.IdeaEditor.MobileDestinationUrl == idea.MobileVisitUrl, Sem.IdeaEditor.MobileDisplayUrl == idea.MobileShowUrl, Sem.IdeaEditor.Tag == (int)ETagType.Add, Sem.IdeaEditor.Repeat == rep, Sem.IdeaEditor.LocalStatus == idea.LocalStatus, Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.创意));
                list.Add(item);
                Command item2 = BIdeaList.InsertCommand(addID, group.GroupId, group.PlanId, idea.IdeaTitle, idea.Desc1, idea.Desc2, 0);
                list.Add(item2);
                Command item3 = BIdeaEditor.InsertTagCommand(addID, group.PlanId, group.GroupId, ETagType.Add, idea.LocalStatus, 0);
                list.Add(item3);
                AddMaterialID.SetUUID(this._acc);
                this._LocalCmdSave(list);
                return importResult;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                importResult.Result = false;
                importResult.Message = this._Error(model.Line, ex.Message);
                return importResult;
            }
        }

        /// <summary>
        /// Builds the SET list for an idea update. The second description is compared only when
        /// Desc2Opt is Yes, so with it off the stored value stays.
        /// </summary>
        private ParameterArray _getIdeaAllColumnPara(MIdea idea, ImportPackageModel model, DataReaderItem dr)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (ImportDataModel item in model.Package)
            {
                object obj = null;
                string text = item.Column.Name.ToLower();
                if (text == ConstValue.Strings.Get(2952))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, idea.IdeaTitle, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(2988))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, idea.Desc1, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3016))
                {
                    if (this._Result.Setting.Desc2Opt == Desc2Operat.Yes)
                    {
                        obj = CsvImportHelper.CheckParameter(item.Column, idea.Desc2, dr[item.Column]);
                    }
                }
                else if (text == ConstValue.Strings.Get(3540))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, (int)idea.Pause, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3342))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, idea.VisitUrl, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(21288))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, idea.ShowUrl, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(3378))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, idea.MobileVisitUrl, dr[item.Column]);
                }
                else if (text == ConstValue.Strings.Get(21316))
                {
                    obj = CsvImportHelper.CheckParameter(item.Column, idea.MobileShowUrl, dr[item.Column]);
                }
                if (obj != null)
                {
                    BTag.AddPara(item.Column.Column, obj, ref parameterArray);
                }
            }
            if (parameterArray.Count > 0 && (int)dr[Sem.IdeaEditor.Tag] == 0)
            {
                parameterArray.Add(Sem.IdeaEditor.Tag, 2, false);
            }
            return parameterArray;
        }

        /// <summary>
        /// Writes one error line under the progress lock and counts it in progress.Tag. The given
        /// list is changed in place: the message and account name are inserted at its front.
        /// </summary>
        private void _LogWrite(string err, List<string> line)
        {
            lock (this._progress)
            {
                if (line == null)
                {
                    line = new List<string>();
                }
                line.Insert(0, err);
                line.Insert(1, this._accName);
                this._progress.WriteLog(line.ToArray());
                // Tag holds the running error count; a value that does not convert starts from 0.
                int num = MyConvert.ToInt(this._progress.Tag, 0);
                Interlocked.Increment(ref num);
                this._progress.Tag = num;
            }
        }

        /// <summary>
        /// Raises the progress value by one under the progress lock, so calls from the reader and
        /// the worker do not lose counts.
        /// </summary>
        private void _logProgress()
        {
            lock (this._progress)
            {
                int num = MyConvert.ToInt(this._progress.Value, 0);
                Interlocked.Increment(ref num);
                this._progress.SetValue(num);
            }
        }

        /// <summary>
        /// Queues a package for the worker. While the queue holds more than AppConfig.QueueMaxCount
        /// items, the reader waits in 1 ms sleeps, which bounds memory on large files. A cancel
        /// ends that wait.
        /// </summary>
        private void _SendPackage(ImportPackageModel importData)
        {
            if (this._ImportDataModels != null)
            {
                if (this._ImportDataModels.Count > AppConfig.QueueMaxCount)
                {
                    while (!this._progress.IsCancel && this._ImportDataModels.Count > AppConfig.QueueMaxCount)
                    {
                        Thread.Sleep(1);
                    }
                }
                // After a cancel only the null end signal is queued, so a worker blocked on an
                // empty queue wakes and leaves through its own cancel check.
                if (!this._progress.IsCancel || importData == null)
                {
                    this._ImportDataModels.Add(importData);
                }
            }
        }

        /// <summary>
        /// Picks the row's type by checking name columns from the deepest level up: idea title,
        /// keyword, group name, then plan name. A field counts when it is non-empty and not equal
        /// to the string under key 19838. Example: a row with plan, group and keyword filled and an
        /// empty idea title is a keyword row. A row with none of these, or a read error, is NONE.
        /// </summary>
        private ELocalMateriayType _getLineType(CsvReader csv)
        {
            try
            {
                ELocalMateriayType eLocalMateriayType = ELocalMateriayType.Idea;
                if (this._HeaderPos.ContainsKey(eLocalMateriayType) && this._HeaderPos[eLocalMateriayType].ContainsKey(Sem.IdeaEditor.Title.Name))
                {
                    int index = this._HeaderPos[eLocalMateriayType][Sem.IdeaEditor.Title.Name].Index;
                    string field = csv.GetField<string>(index);
                    if (!string.IsNullOrEmpty(field) && field != ConstValue.Strings.Get(19838))
                    {
                        return ELocalMateriayType.Idea;
                    }
                }
                ELocalMateriayType eLocalMateriayType2 = ELocalMateriayType.Keyword;
                if (this._HeaderPos.ContainsKey(eLocalMateriayType2) && this._HeaderPos[eLocalMateriayType2].ContainsKey(Sem.KeywordEditor.Keyword.Name))
                {
                    int index2 = this._HeaderPos[eLocalMateriayType2][Sem.KeywordEditor.Keyword.Name].Index;
                    string field2 = csv.GetField<string>(index2);
                    if (!string.IsNullOrEmpty(field2) && field2 != ConstValue.Strings.Get(19838))
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }
                ELocalMateriayType eLocalMateriayType3 = ELocalMateriayType.Group;
                if (this._HeaderPos.ContainsKey(eLocalMateriayType3) && this._HeaderPos[eLocalMateriayType3].ContainsKey(Sem.GroupEditor.GroupName.Name))
                {
                    int index3 = this._HeaderPos[eLocalMateriayType3][Sem.GroupEditor.GroupName.Name].Index;
                    string field3 = csv.GetField<string>(index3);
                    if (!string.IsNullOrEmpty(field3) && field3 != ConstValue.Strings.Get(19838))
                    {
                        return ELocalMateriayType.Group;
                    }
                }
                ELocalMateriayType eLocalMateriayType4 = ELocalMateriayType.Plan;
                if (this._HeaderPos.ContainsKey(eLocalMateriayType4) && this._HeaderPos[eLocalMateriayType4].ContainsKey(Sem.PlanEditor.PlanName.Name))
                {
                    int index4 = this._HeaderPos[eLocalMateriayType4][Sem.PlanEditor.PlanName.Name].Index;
                    string field4 = csv.GetField<string>(index4);
                    if (!string.IsNullOrEmpty(field4) && field4 != ConstValue.Strings.Get(19838))
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error(ex);
                return ELocalMateriayType.NONE;
            }
        }

        /// <summary>
        /// Formats a row error from the string under key 20474, the line number and the message.
        /// </summary>
        private string _Error(int line, string Error)
        {
            return string.Format(ConstValue.Strings.Get(20474), line, Error);
        }

        /// <summary>
        /// Caches a plan by name. A name starting with the string under key 19838 loses its first
        /// character, so both forms of the name share one entry. A null name is not cached.
        /// </summary>
        private void _setPlan(string PlanName, MPlan plan)
        {
            if (PlanName != null)
            {
                if (PlanName.StartsWith(ConstValue.Strings.Get(19838)))
                {
                    PlanName = PlanName.Remove(0, 1);
                }
                lock (this._Plan)
                {
                    this._Plan[PlanName] = plan;
                }
            }
        }

        /// <summary>
        /// Caches a group under its plan, with both names stripped of the same leading string,
        /// creating the plan's inner map on first use. Nothing is stored when either name is null.
        /// </summary>
        private void _setGroup(string PlanName, string GroupName, MGroup group)
        {
            if (PlanName != null && GroupName != null)
            {
                if (PlanName.StartsWith(ConstValue.Strings.Get(19838)))
                {
                    PlanName = PlanName.Remove(0, 1);
                }
                if (GroupName.StartsWith(ConstValue.Strings.Get(19838)))
                {
                    GroupName = GroupName.Remove(0, 1);
                }
                lock (this._PlanGroup)
                {
                    if (!this._PlanGroup.ContainsKey(PlanName))
                    {
                        this._PlanGroup[PlanName] = new ConcurrentDictionary<string, MGroup>();
                    }
                    this._PlanGroup[PlanName][GroupName] = group;
                }
            }
        }

        /// <summary>
        /// Looks up a cached plan after the same prefix removal as _setPlan. A null name or an
        /// unknown plan gives null.
        /// </summary>
        private MPlan _getPlan(string PlanName)
        {
            MPlan result = null;
            if (PlanName != null)
            {
                if (PlanName.StartsWith(ConstValue.Strings.Get(19838)))
                {
                    PlanName = PlanName.Remove(0, 1);
                }
                lock (this._Plan)
                {
                    this._Plan.TryGetValue(PlanName, out result);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up a cached group by plan and group name after the same prefix removal as
        /// _setGroup. An empty group name or an unknown pair gives null.
        /// </summary>
        private MGroup _getGroup(string PlanName, string GroupName)
        {
            MGroup result = null;
            if (!string.IsNullOrEmpty(GroupName))
            {
                if (PlanName.StartsWith(ConstValue.Strings.Get(19838)))
                {
                    PlanName = PlanName.Remove(0, 1);
                }
                if (GroupName.StartsWith(ConstValue.Strings.Get(19838)))
                {
                    GroupName = GroupName.Remove(0, 1);
                }
                lock (this._PlanGroup)
                {
                    if (this._PlanGroup.ContainsKey(PlanName))
                    {
                        this._PlanGroup[PlanName].TryGetValue(GroupName, out result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Adds one row's commands to the shared buffer. When the buffer reaches
        /// AppConfig.CommandMaxCount, it runs the buffer against the table index and empties it.
        /// </summary>
        private void _LocalCmdSave(List<Command> cmds)
        {
            try
            {
                // The lock is taken on the string under key 21666, which serializes buffer access
                // for every caller locking the same instance.
                lock (ConstValue.Strings.Get(21666))
                {
                    this._Cmds.AddRange(cmds);
                    if (this._Cmds.Count >= AppConfig.CommandMaxCount)
                    {
                        // When ExecuteNonQuery returns less than the command count, the whole
                        // batch is logged as JSON. The buffer is emptied in either case.
                        if (Operation.ExecuteNonQuery(this._dbIndex, this._Cmds.ToArray()) < this._Cmds.Count)
                        {
                            LogHelper.Instance.Error(ConstValue.Strings.Get(21692) + Prilarix.Common.MyJson.SerializeObject(this._Cmds));
                        }
                        this._Cmds.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged, the buffer is cleared and the error passed on, so the calling
                // row reports it as failed.
                LogHelper.Instance.Error(ConstValue.Strings.Get(21736), exception);
                this._Cmds.Clear();
                throw;
            }
        }
    }
}
