/*
 * Imports one CSV file of plans, groups, keywords and ideas into one account's local database,
 * using a producer thread and a consumer thread. Import maps header cells to material columns,
 * classifies each row and queues packages of raw cell text, queuing one-off parent packages first
 * so a plan and a group reach the consumer before their children. ImportDataThread takes packages
 * from the blocking queue and hands each to a per-type handler that parses, validates, looks the
 * item up by a text-derived key, then inserts or updates it and adds a Tag row. Plans and groups
 * are cached by name so children can find their parent ids, and a null package ends the run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Auth = QuaveNor.Auth;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
    /// <summary>
    /// The consumer thread is created only in the constructor and exits on the first null sentinel,
    /// so one instance serves one call to Import.
    /// </summary>
    public class QH360CsvImport
    {
        #region 联合初始化
        /// <summary>
        /// 进度条
        /// </summary>
        Progress ourProgress;
        /// <summary>
        /// 导入前 进度条设置,选择文件
        /// </summary>
        ImportSelectResult myImportSelect;
        /// <summary>
        /// 数据库索引
        /// </summary>
        DBIndex dbIndex;
        /// <summary>
        /// 账户编号，账户名称
        /// </summary>
        long accID;
        /// <summary>
        /// 账户名称
        /// </summary>
        string accName;
        /// <summary>
        /// 导入格式转换帮助类
        /// </summary>
        CsvImportHelperQH360 convertHelper;
        /// <summary>
        /// Extra columns per material type that the lookups GetPlanEditItem, GetSameGroup,
        /// CheckKeywordExist and FindIdeaByRepeat are asked to return; when a type has no entry,
        /// the handlers pass an empty list instead.
        /// </summary>
        Dictionary<ELocalMateriayType, List<SqlColumn>> dicMaterialColumn = new Dictionary<ELocalMateriayType, List<SqlColumn>>();
        /// <summary>
        /// Overall outcome shared by both threads. It starts as success; either thread sets Result
        /// to false with a message on a fatal error, and both the reading loop and the consuming
        /// loop check it on every pass and stop once it is false.
        /// </summary>
        ImportResult importThreadResult = new ImportResult { Result = true };
        /// <summary>
        /// Raised in the consumer's finally block however its loop ends; Import polls it after
        /// queuing the sentinel, so Import returns only after the consumer's last write and the
        /// post-import tag updates are done.
        /// </summary>
        bool mThreadImportStop = false;
        /// <summary>
        ///  物料 与 （列名 与 列索引）<br />
        ///  物料-> 列名-> 列索引<br />
        /// </summary>
        ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> DicHeaderRelation = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();
        /// <summary>
        /// 读取的  文件，读取方式
        /// </summary>
        Encoding readCSVModel = Encoding.Default;
        /// <summary>
        /// 默认编码
        /// </summary>
        string readCSVConfig = HyphenKeyWords.Encoding_CSV_DEFAULT;
        /// <summary>
        ///  账户下所有<b>有权限</b>的 <计划名称<组名称，客户端数据行>>
        /// </summary>
        ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>> allPackage = new ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>>();
        /// <summary>
        ///  账户下所有 <计划名称-客户端数据行>
        /// </summary>
        ConcurrentDictionary<string, Dictionary<Column, object>> AllPackage = new ConcurrentDictionary<string, Dictionary<Column, object>>();
        /// <summary>
        ///  账户下所有<b>有权限</b>的 <计划名称-组名称>
        /// </summary>
        ConcurrentDictionary<string, ConcurrentDictionary<string, string>> planGroupRelation = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        /// <summary>
        /// These four maps are used as sets of ids, where key and value hold the same id. After a
        /// run that ends in Success, the consumer calls the matching UpdateTagRepeat for each map
        /// that holds any entry; KeywordInsertSQL adds each target group id to
        /// repeatIdeaKeyKeyword.
        /// </summary>
        ConcurrentDictionary<long, long> repeatKeyword = new ConcurrentDictionary<long, long>();
        ConcurrentDictionary<long, long> repeatKeywordKeyKeyword = new ConcurrentDictionary<long, long>();
        ConcurrentDictionary<long, long> repeatIdeaKeyKeyword = new ConcurrentDictionary<long, long>();
        ConcurrentDictionary<long, long> repeatIdeaKeyIdea = new ConcurrentDictionary<long, long>();


        /// <summary>
        /// 线程参数 数据列
        /// </summary>
        BlockingCollection<ImportPackageModel> collectionModel;
        /// <summary>
        /// 处理数据的线程
        /// </summary>
        Thread threadImportData = null;
        #endregion
        /// <summary>
        /// 处理数据的线程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportDataThread()
        {
            // Any exception ends the consumer's work: it is logged, the shared result is marked
            // failed with the exception message, and the finally block still raises the stop flag
            // so Import does not wait forever.
            try
            {
                // Loops until the sentinel, a cancel or a failed shared result. The checks run
                // both before and after Take because Take blocks: a cancel raised while waiting is
                // noticed only once something arrives, and CommitCollection still queues the null
                // sentinel after a cancel.
                while (true)
                {
                    if (ourProgress.IsCancel || !importThreadResult.Result)
                    {
                        break;

                    }
                    ImportPackageModel model = collectionModel.Take();
                    if (ourProgress.IsCancel || !importThreadResult.Result || model == null)
                    {
                        break;
                    }
                    // A package without a material type is logged together with its source cells
                    // and skipped; it reaches no handler and does not move the progress bar.
                    if (model.DataType == ELocalMateriayType.NONE)
                    {
                        ProgressWriteLog(LanguageHelper.CsvDataTypeNoSupport, model.OriSource);
                        continue;
                    }

                    ImportResult result = new ImportResult();
                    // Each handler returns its own ImportResult; a failed row is logged below and
                    // the loop goes on, whereas only a failed shared importThreadResult stops it.
                    switch (model.DataType)
                    {
                        case ELocalMateriayType.Plan:
                            result = ImportPlan(model);
                            break;
                        case ELocalMateriayType.Group:
                            result = ImportGroup(model);
                            break;
                        case ELocalMateriayType.Idea:

                            result = ImportIdea(model);
                            break;
                        case ELocalMateriayType.Keyword:

                            result = ImportKeyword(model);
                            break;
                    }
                    // Parent packages that Import builds for a plan or group first met on a child
                    // row carry IgnoreProgress, so the bar advances once per CSV row and not once
                    // per queued package.
                    if (!model.IgnoreProgress)
                    {
                        ProgressValue();
                    }
                    // The row's failure message and the account name are put in front of its
                    // source cells before logging; this path writes the log directly and leaves
                    // the progress Tag counter unchanged, which ProgressWriteLog would increment.
                    if (!result.Result)
                    {
                        List<string> oriSource = model.OriSource ?? new List<string>();
                        oriSource.Insert(0, result.Message);
                        oriSource.Insert(1, accName);
                        ourProgress.WriteLog(oriSource.ToArray());
                    }
                }
                // After the loop, a cancel or any progress state other than Success marks the
                // whole import failed and skips the repeat-tag updates, so only a run that ended
                // in Success state runs them.
                if (ourProgress.IsCancel || ourProgress.State != ProgressState.Success)
                {
                    importThreadResult.Result = false;
                }
                else
                {
                    // Each UpdateTagRepeat runs only when its id set collected something during
                    // this run; the plan-level call takes just the database index, the other three
                    // take the collected ids as a list.
                    if (repeatKeyword.Count > 0)
                    {
                        BPlanEditor.UpdateTagRepeat(dbIndex);
                    }

                    if (repeatKeywordKeyKeyword.Count > 0)
                    {
                        BGroupEditor.UpdateTagRepeat(dbIndex, repeatKeywordKeyKeyword.Keys.ToList());

                    }
                    if (repeatIdeaKeyKeyword.Count > 0)
                    {
                        BKeywordEditor.UpdateTagRepeat(dbIndex, repeatIdeaKeyKeyword.Keys.ToList());

                    }
                    if (repeatIdeaKeyIdea.Count > 0)
                    {
                        BIdeaEditor.UpdateTagRepeat(dbIndex, repeatIdeaKeyIdea.Keys.ToList());

                    }
                }


            }
            catch (Exception ex)
            {
                importThreadResult.Result = false;
                importThreadResult.Message = ex.Message;
                LogHelper.ILog.Error(ex);
            }
            finally
            {
                mThreadImportStop = true;
            }

        }
        /// <summary>
        /// 构建导入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aAcc"></param>
        /// <param name="aAccName"></param>
        /// <param name="aResult"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QH360CsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            ourProgress = aProgress;
            myImportSelect = aResult;

            // dbIndex is derived from the account id and selects the database that every lookup
            // and command in this class targets.
            dbIndex = DBKeyHelper.GetTableIndex(0, aAcc);
            accID = aAcc;
            accName = aAccName;

            // The queue is created without a capacity bound; CommitCollection keeps its length
            // near AppConfig.QueueMaxCount by polling instead.
            collectionModel = new BlockingCollection<ImportPackageModel>();
            convertHelper = new CsvImportHelperQH360();
            // The thread starts at once and blocks in Take until Import queues the first package;
            // as a background thread it does not keep the process alive if the import is
            // abandoned.
            if (threadImportData == null)
            {
                threadImportData = new Thread(ImportDataThread);
                threadImportData.IsBackground = true;
                threadImportData.Start();
            }
        }



        /// <summary>
        /// 导入方法
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImportResult Import()
        {

            try
            {
                // The encoding is detected from the file before the reader opens it, replacing the
                // Encoding.Default starting value of readCSVModel.
                readCSVModel = FileHelper.GetFileType(myImportSelect.CsvPath);
                using (StreamReader sr = new StreamReader(myImportSelect.CsvPath, readCSVModel))
                {
                    using (CsvReader reader = new CsvReader(sr, CSVConfig.GetConfig(readCSVConfig)))
                    {
                        // CsvHelper needs Read before ReadHeader to load a record; this first
                        // record is taken as the header, and HeaderRecord holds its cells.
                        reader.Read();
                        reader.ReadHeader();
                        string[] strlist = reader.HeaderRecord;
                        // With no header there is nothing to map, so the sentinel is queued to let
                        // the consumer exit, and the method returns at once without waiting on the
                        // stop flag.
                        if (strlist == null || strlist.Length == 0)
                        {
                            importThreadResult.Result = false;
                            importThreadResult.Message = LanguageHelper.MessageCsvNoData;
                            CommitCollection(null);
                            return importThreadResult;
                        }

                        // A header cell is mapped only when it is both among the columns the user
                        // selected and known to ImportColumnSource.QH360Column. The mapping is
                        // stored as DicHeaderRelation[material type][column name] with the cell's
                        // index; if two header cells map to the same column, the later index wins.
                        // Example: a selected header at position 3 mapping to a keyword column
                        // gives DicHeaderRelation[Keyword][that column's name].Index equal to 3.
                        for (int _i = 0; _i < strlist.Length; _i++)
                        {
                            string csvColumn = strlist[_i].Trim();
                            if (myImportSelect.CsvColumns.ContainsKey(csvColumn))
                            {
                                if (ImportColumnSource.QH360Column.ContainsKey(csvColumn))
                                {
                                    ImportColumnItem eType = ImportColumnSource.QH360Column[csvColumn];

                                    // The inner dictionary for a material type is created on the
                                    // first header cell of that type, so a type with no mapped
                                    // header has no entry at all, which the checks below rely on.
                                    if (!DicHeaderRelation.ContainsKey(eType.DataType))
                                    {
                                        DicHeaderRelation[eType.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                    }
                                    ImportHeaderModel oriModel = new ImportHeaderModel();
                                    oriModel.Index = _i;
                                    oriModel.Column = eType.Column;
                                    oriModel.Title = eType.Column.Title;
                                    oriModel.DataType = eType.DataType;
                                    DicHeaderRelation[eType.DataType][eType.Column.Name] = oriModel;
                                }
                            }
                        }

                        // line counts data rows from 1 and is copied into each package so error
                        // messages can name the row; it grows after each queued row.
                        int line = 1;

                        while (reader.Read())
                        {

                            // Reading stops early on cancel or when the consumer has failed the
                            // shared result; the sentinel is still queued after the loop so the
                            // consumer can exit.
                            if (ourProgress.IsCancel || !importThreadResult.Result)
                            {
                                break;
                            }
                            // The row's type comes from which name cell is filled, checked from
                            // idea down to plan in GetDataType.
                            ELocalMateriayType materialType = GetDataType(reader);
                            if (materialType == ELocalMateriayType.NONE)
                            {
                                // While line is still 1, a row with no recognised type only
                                // advances the progress bar and line; later such rows are logged
                                // as unsupported and skipped with line unchanged.
                                if (line == 1)
                                {
                                    ProgressValue();
                                    line++;
                                    continue;

                                }
                                ProgressWriteLog(LanguageHelper.CsvDataTypeNoSupport);
                                continue;
                            }

                            // isSave turns false when a mapped parent name reads as null; the row
                            // is still queued, but with an empty Package, which ImportPlan,
                            // ImportKeyword and ImportIdea return from without writing.
                            bool isSave = true;
                            switch (materialType)
                            {
                                // A plan row needs no extra package because the row itself becomes
                                // the plan package; its name is only recorded in planGroupRelation
                                // so later child rows under the same plan do not queue a second
                                // plan package.
                                case ELocalMateriayType.Plan:
                                    if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Plan) && DicHeaderRelation[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        string tempPlan = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);

                                        if (tempPlan != null && !planGroupRelation.ContainsKey(tempPlan))
                                        {
                                            planGroupRelation[tempPlan] = new ConcurrentDictionary<string, string>();
                                        }
                                    }

                                    break;
                                // For a group row the plan name in the same row is read first; if
                                // that plan has not been seen yet, a one-cell plan package is
                                // queued ahead of the group row so the consumer creates or caches
                                // the plan before the group looks for it.
                                case ELocalMateriayType.Group:
                                    ImportDataModel planGroup = new ImportDataModel();
                                    if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Plan) && DicHeaderRelation[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {
                                        planGroup.Column = DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        planGroup.Title = DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        planGroup.Data = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        planGroup.DataType = ELocalMateriayType.Plan;

                                        if (planGroup.Data != null)
                                        {
                                            if (!planGroupRelation.ContainsKey(planGroup.Data))
                                            {
                                                planGroupRelation[planGroup.Data] = new ConcurrentDictionary<string, string>();


                                                ImportPackageModel package = new ImportPackageModel();
                                                package.ParentPlanName = planGroup.Data;
                                                package.Line = line;
                                                package.DataType = ELocalMateriayType.Plan;
                                                package.Package = new List<ImportDataModel>();
                                                package.Package.Add(planGroup);
                                                package.IgnoreProgress = true;
                                                //保存数据以便下次对比
                                                CommitCollection(package);
                                            }
                                        }
                                        else
                                        {
                                            isSave = false;
                                        }
                                    }
                                    // The group name is recorded under its plan so keyword or idea
                                    // rows naming the same pair do not queue an extra group
                                    // package; the group row itself is queued below as the group
                                    // package.
                                    if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Group) && DicHeaderRelation[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {
                                        string tempGroup = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        if (tempGroup != null && planGroup.Data != null && planGroupRelation.ContainsKey(planGroup.Data))
                                        {
                                            if (!planGroupRelation[planGroup.Data].ContainsKey(tempGroup))
                                            {
                                                planGroupRelation[planGroup.Data][tempGroup] = "";
                                            }
                                        }
                                    }
                                    break;
                                // Keyword and idea rows may name a plan and group that have no row
                                // of their own, so each new pair is queued as parent packages the
                                // first time it appears: plan, then group, then the row. Example:
                                // two keyword rows under plan P and group G queue P, G and keyword
                                // 1 for the first row, and only keyword 2 for the second.
                                default:
                                    ImportDataModel planOri = new ImportDataModel();
                                    if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Plan) && DicHeaderRelation[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                    {

                                        planOri.Column = DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        planOri.Title = DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        planOri.Data = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        planOri.DataType = ELocalMateriayType.Plan;

                                        if (planOri.Data != null)
                                        {
                                            if (!planGroupRelation.ContainsKey(planOri.Data))
                                            {
                                                planGroupRelation[planOri.Data] = new ConcurrentDictionary<string, string>();


                                                ImportPackageModel package = new ImportPackageModel();
                                                package.Line = line;
                                                package.DataType = ELocalMateriayType.Plan;
                                                package.Package = new List<ImportDataModel>();
                                                package.Package.Add(planOri);
                                                package.IgnoreProgress = true;
                                                //保存数据以便下次对比
                                                CommitCollection(package);
                                            }
                                        }
                                        else
                                        {
                                            isSave = false;
                                        }
                                    }
                                    ImportDataModel groupOri = new ImportDataModel();

                                    if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Group) && DicHeaderRelation[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                    {

                                        groupOri.Column = DicHeaderRelation[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                        groupOri.Title = DicHeaderRelation[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                        groupOri.Data = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        groupOri.DataType = ELocalMateriayType.Group;

                                        // A group package is queued only when its plan is known in
                                        // planGroupRelation and the group is new under it; a null
                                        // plan or group name marks the row as not savable.
                                        if (groupOri.Data != null && planOri.Data != null)
                                        {
                                            if (planGroupRelation.ContainsKey(planOri.Data) && !planGroupRelation[planOri.Data].ContainsKey(groupOri.Data))
                                            {
                                                planGroupRelation[planOri.Data][groupOri.Data] = "";

                                                ImportPackageModel package = new ImportPackageModel();
                                                package.ParentPlanName = planOri.Data;
                                                package.Line = line;
                                                package.DataType = ELocalMateriayType.Group;
                                                package.Package = new List<ImportDataModel>();
                                                package.Package.Add(groupOri);
                                                package.IgnoreProgress = true;

                                                //保存数据以便下次对比
                                                CommitCollection(package);
                                            }
                                        }
                                        else
                                        {
                                            isSave = false;
                                        }
                                    }
                                    break;
                            }

                            // Every classified row is queued, including rows whose Package stays
                            // empty because isSave is false or because the row's own type has no
                            // mapped columns.
                            ImportPackageModel model = new ImportPackageModel();
                            model.Line = line;
                            model.DataType = materialType;
                            model.Package = new List<ImportDataModel>();
                            if (isSave)
                            {
                                // Parent names are attached so the handlers can find the plan, and
                                // for keywords and ideas also the group, in the consumer's caches;
                                // plan rows carry no parent name.
                                if (materialType != ELocalMateriayType.NONE && DicHeaderRelation.ContainsKey(materialType))
                                {
                                    switch (materialType)
                                    {
                                        case ELocalMateriayType.Group:
                                            if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Plan) && DicHeaderRelation[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                model.ParentPlanName = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            }
                                            break;
                                        case ELocalMateriayType.Idea:

                                        case ELocalMateriayType.Keyword:
                                            if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Plan) && DicHeaderRelation[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                model.ParentPlanName = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            }
                                            if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Group) && DicHeaderRelation[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                            {
                                                model.ParentGroupName = reader.GetField<string>(DicHeaderRelation[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            }
                                            break;
                                        default:
                                            break;
                                    }

                                    // Every mapped column of the row's own type becomes one
                                    // ImportDataModel holding the raw cell text; the handlers
                                    // decide which of these they understand and ignore the rest.
                                    foreach (ImportHeaderModel item in DicHeaderRelation[materialType].Values)
                                    {
                                        ImportDataModel columnModel = new ImportDataModel();
                                        columnModel.Column = item.Column;
                                        columnModel.Title = item.Title;
                                        columnModel.Data = reader.GetField<string>(item.Index);
                                        columnModel.DataType = materialType;
                                        model.Package.Add(columnModel);
                                    }
                                }
                            }


                            // The row is queued after any parent packages from the switch above,
                            // so the consumer, which works through the queue in order, always
                            // meets the parents first.
                            CommitCollection(model);
                            line++;
                        }
                    }
                }
                // The null sentinel tells the consumer that input has ended; the 1 ms polling loop
                // then waits until the consumer raises mThreadImportStop.
                CommitCollection(null);
                while (!mThreadImportStop)
                {
                    //等待保存数据的线程执行完毕
                    Thread.Sleep(1);
                }
                return importThreadResult;
            }
            catch (Exception ex)
            {
                // Errors opening or parsing the file are logged and turned into a failed result
                // carrying the exception message.
                LogHelper.ILog.Error(LanguageHelper.MessageCsvError, ex);
                importThreadResult.Result = false;
                importThreadResult.Message = ex.Message;
            }
            return importThreadResult;
        }
        #region SQL执行

        #region 计划

        /// <summary>
        /// 导入计划
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportPlan(ImportPackageModel model)
        {
            // Handles one plan package on the consumer thread: parses the cells, validates them,
            // looks the plan up by a key derived from its name, then inserts or updates according
            // to ImportOpt; an empty package is a success with no write.
            ImportResult result = new ImportResult { Result = true };

            try
            {
                if (model.Package == null || model.Package.Count == 0)
                {
                    return result;
                }

                Dictionary<Column, object> dic;
                result = PackageToPlanParameter(model, out dic);


                if (!result.Result)
                {
                    return result;
                }



                // Validation errors do not stop the import: they are serialized to JSON into
                // LocalStatus and stored with the plan, while an error-free plan gets an empty
                // LocalStatus.
                List<ValidResult> validResults = PlanValid.ValidColumns(dic, accID);
                dic[PlanEditor.Status] = BTag.GetEffectStatus(EMaterialType.Plan);
                dic[PlanEditor.LocalStatus] = (validResults == null || validResults.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");

                // onlyCol is the tag key derived from the plan name; it is both the lookup key for
                // an existing plan and, on insert, the value written to the Repeat column.
                long onlyCol = BTag.GetTagKey(MyConvert.ToString(dic[PlanEditor.PlanName]));
                List<SqlColumn> keyCol;
                if (!dicMaterialColumn.TryGetValue(ELocalMateriayType.Plan, out keyCol))
                {
                    keyCol = new List<SqlColumn>();
                }
                DataReaderItem? model1 = BPlan.GetPlanEditItem(dbIndex, onlyCol, keyCol);

                // With no existing plan, it is inserted only under Insert or InsertOrUpdate. Under
                // Update alone nothing is written or cached, so groups, keywords and ideas under
                // that plan later find no parent and are skipped with a success result.
                if (model1 == null)
                {

                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Insert || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {
                        // With NoWord1Opt set to Ignore, the file's negative and exact negative
                        // words are discarded for a new plan and both counts become 0.
                        if (myImportSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {

                            dic[PlanEditor.NegativeWords] = null;
                            dic[PlanEditor.NegativeWordsCount] = 0;
                            dic[PlanEditor.ExactNegativeWords] = null;
                            dic[PlanEditor.ExactNegativeWordsCount] = 0;

                        }
                        result = PlanInsertSQL(model, onlyCol, dic);
                    }
                }
                else
                {
                    // An existing plan keeps its stored BidPrefer and PlanId. PlanId is what
                    // children read from the cache, and the plan is cached here before the
                    // ImportOpt check, so children can attach even when updates are not allowed.
                    dic[PlanEditor.BidPrefer] = model1.Value[PlanEditor.BidPrefer];
                    dic[PlanEditor.PlanId] = model1.Value[PlanEditor.PlanId];

                    DicAllPlan(PackageToString(PlanEditor.PlanName, dic), dic);
                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Update || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {
                        // Ignore keeps the stored negative-word lists and counts; Sum merges
                        // stored and imported lists through SumNegativeWords, which also returns
                        // the merged count. Any other option keeps the imported values and counts
                        // from parsing.
                        switch (myImportSelect.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                dic[PlanEditor.NegativeWords] = model1.Value[PlanEditor.NegativeWords];
                                dic[PlanEditor.ExactNegativeWords] = model1.Value[PlanEditor.ExactNegativeWords];
                                dic[PlanEditor.NegativeWordsCount] = model1.Value[PlanEditor.NegativeWordsCount];
                                dic[PlanEditor.ExactNegativeWordsCount] = model1.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int nklength;
                                dic[PlanEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)model1.Value[PlanEditor.NegativeWords], MyConvert.ToString(PackageToString(PlanEditor.NegativeWords, dic)), out nklength);
                                dic[PlanEditor.NegativeWordsCount] = nklength;

                                int eklength;
                                dic[PlanEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)model1.Value[PlanEditor.ExactNegativeWords], MyConvert.ToString(PackageToString(PlanEditor.ExactNegativeWords, dic)), out eklength);
                                dic[PlanEditor.ExactNegativeWordsCount] = eklength;
                                break;
                        }
                        result = PlanUpdateSQL(model, dic, model1.Value);

                    }
                }


                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.ImportPlan + LanguageHelper.OperatException, ex);
                return new ImportResult { Result = false, Message = ex.Message };
            }
        }


        /// <summary>
        /// 更新计划sql
        /// </summary>
        /// <param name="model"></param>
        /// <param name="dic"></param>
        /// <param name="tagModel"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult PlanUpdateSQL(ImportPackageModel model, Dictionary<Column, object> dic, DataReaderItem tagModel)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {

                List<Command> commands = new List<Command>();
                DicAllPlan(PackageToString(PlanEditor.PlanName, dic), dic);

                // GetLocalError combines the stored local status with the one from this import;
                // the result is written back into dic, the same dictionary instance already cached
                // for this plan.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(tagModel[PlanEditor.LocalStatus].Value), MyConvert.ToString(dic[PlanEditor.LocalStatus]));
                dic[PlanEditor.LocalStatus] = localStatus;

                // Update parameters are built from the new values against the stored row in
                // tagModel.
                ParameterArray Paras = CsvImportHelper.GetUpdateParameter(dic, model, tagModel, null, false);
                string localStatusOri = (string)tagModel[PlanEditor.LocalStatus];
                // LocalStatus is added separately when it differs from the stored text, so a
                // change in errors alone still gives a parameter to write.
                if (!localStatus.Equals(localStatusOri))
                {
                    Paras.Add(PlanEditor.LocalStatus, localStatus, false);
                }
                // No parameters means there is nothing to write, and no tag row is added either.
                if (Paras.Count == 0)
                {
                    return result;
                }

                // The update targets the stored plan by its PlanId, read from the stored row.
                commands.Add(PlanEditor.Update(Paras.ToArray(), PlanEditor.PlanId == (string)tagModel[PlanEditor.PlanId]));
                // A stored Tag of 0 gets a tag row of type Update for this plan; a plan whose Tag
                // is already non-zero gets no new tag row here.
                if ((int)tagModel[PlanEditor.Tag] == 0)
                {
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)tagModel[PlanEditor.PlanId], 0L, 0L, ETagType.Update, ELocalMateriayType.Plan, localStatus, "")));
                }

                // The update and the optional tag row go to the database in one ExecuteNonQuery
                // call.
                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.ImportPlan + LanguageHelper.OperatException, ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }



        /// <summary>
        /// 创建计划sql
        /// </summary>
        /// <param name="model"></param>
        /// <param name="onlyCol"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult PlanInsertSQL(ImportPackageModel model, long onlyCol, Dictionary<Column, object> dic)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // Defaults fill only the columns the file did not give, before the new id is
                // assigned.
                CommonInsertPlanColumn(ref dic);

                List<Command> commands = new List<Command>();
                // A new local id comes from AddMaterialID for this account, and Tag 1 is stored
                // with the new plan.
                long planId = AddMaterialID.GetAddID(accID, ELocalMateriayType.Plan);
                dic[PlanEditor.PlanId] = planId;
                dic[PlanEditor.Tag] = 1;
                // For an explicit RegionType of 0, the account's RegionTarget is read and replaces
                // whatever the row supplied. When the row gave no region column,
                // CommonInsertPlanColumn has already set RegionType to 1 and this query is
                // skipped.
                if (MyConvert.ToInt(dic[PlanEditor.RegionType], 0) == 0)//需查询账户地域设置
                {
                    Command comm1 = Sem.Account.Select(new SqlColumn[] { Sem.Account.RegionTarget });
                    comm1.WhereBuilder = Sem.Account.AccountId == accID;
                    foreach (var item in comm1.ExecuteDataReader(dbIndex).Read())
                    {
                        dic[PlanEditor.RegionTarget] = item[Sem.Account.RegionTarget];
                    }
                }

                // The plan, now holding its new PlanId, is cached under its name so groups queued
                // after it can read that id.
                DicAllPlan(PackageToString(PlanEditor.PlanName, dic), dic);

                ParameterArray Paras = CsvImportHelper.GetParameter(dic);
                // The Repeat column receives the tag key computed from the plan name in
                // ImportPlan.
                Paras.Add(PlanEditor.Repeat, (long?)onlyCol, false);


                // Three commands go in one call: the editor row, the name list row from BPlanList,
                // and an Add tag row carrying the local status.
                commands.Add(PlanEditor.Insert(Paras.ToArray()));
                commands.Add(BPlanList.InsertCommand(dbIndex, planId, MyConvert.ToString(dic[PlanEditor.PlanName])));
                commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter(planId, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, MyConvert.ToString(dic[PlanEditor.LocalStatus]), "")));


                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.ImportPlan + LanguageHelper.OperatException, ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }

        #region 把行数据（key）装换成参数


        /// <summary>
        /// 解析添加计划时的参数
        /// </summary>
        /// <param name="rowParameter"></param>
        /// <param name="dicParameter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult PackageToPlanParameter(ImportPackageModel rowParameter, out Dictionary<Column, object> dicParameter)
        {
            // Translates each cell of a plan package into typed column values. The first cell that
            // fails to parse ends the method with a failed result naming that column's title, and
            // cells whose column name matches none of the branches are skipped.
            ImportResult result = new ImportResult
            {
                Result = true
            };
            //返回的参数
            dicParameter = new Dictionary<Column, object>();
            string lower;
            EPause _pause;

            try
            {
                foreach (ImportDataModel model in rowParameter.Package)
                {
                    // Column names are compared in lower case against the HyphenKeyWords names.
                    lower = model.Column.Name.ToLower();
                    if (lower == HyphenKeyWords.PlanName_Name)
                    {
                        // A leading Mark0 is dropped by removing the first character, so the
                        // stored name, its tag key and the cache key all use the text without it.
                        if (model.Data.StartsWith(HyphenKeyWords.Mark0))
                        {
                            model.Data = model.Data.Remove(0, 1);
                        }
                        dicParameter[model.Column.Column] = model.Data;

                        continue;
                    }
                    else if (lower == HyphenKeyWords.Pause_Name)
                    {
                        // GetPause turns the cell text into an EPause value, stored as its
                        // integer.
                        if (convertHelper.GetPause(model.Data, out _pause))
                        {
                            dicParameter[model.Column.Column] = (int)_pause;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Budget_Name)
                    {
                        // The budget is parsed to a double by GetBudget and stored under the
                        // cell's own column.
                        double _budget;
                        if (convertHelper.GetBudget(model.Data, out _budget))
                        {
                            dicParameter[model.Column.Column] = _budget;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Customer_Name || lower == HyphenKeyWords.Region_Name)
                    {
                        // Customer and region columns are both read as region text.
                        // GetRegionTypeCN yields a region type number and a region text; types 0
                        // and 1 store RegionAll as the target, other types store the returned
                        // text. These write RegionTarget and RegionType rather than the cell's own
                        // column.
                        string _accname = null;
                        int _cityint = 0;
                        if (convertHelper.GetRegionTypeCN(model.Data, accID, out _accname, out _cityint))
                        {
                            if (_cityint == 0 || _cityint == 1)
                            {
                                dicParameter[PlanEditor.RegionTarget] = HyphenKeyWords.RegionAll;
                            }
                            else
                            {
                                dicParameter[PlanEditor.RegionTarget] = _accname;
                            }
                            dicParameter[PlanEditor.RegionType] = _cityint;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;

                        }
                    }
                    else if (lower == HyphenKeyWords.Schedule_Name)
                    {
                        // GetSchedule converts the cell text into the schedule string that is
                        // stored.
                        string _schedule;
                        if (convertHelper.GetSchedule(model.Data, out _schedule))
                        {
                            dicParameter[model.Column.Column] = _schedule;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Negative_Name)
                    {
                        // Negative words: the Remove, Unknown and Mark0 values pass parsing but
                        // store nothing, so the column and its count stay absent. Otherwise text
                        // with no comma that starts with QuotationMark and parses to something
                        // non-empty is kept as typed, and anything else is stored in its parsed
                        // form; the count comes from whichever text is stored.
                        string No;
                        if (convertHelper.GetKeyWords(model.Data, out No))
                        {
                            if (model.Data != HyphenKeyWords.Remove && model.Data != HyphenKeyWords.Unknown && model.Data != HyphenKeyWords.Mark0)
                            {
                                //普通非空 额外的判断
                                if (!model.Data.Contains(HyphenKeyWords.Comma) && No != string.Empty && model.Data.StartsWith(HyphenKeyWords.QuotationMark))
                                {
                                    dicParameter[model.Column.Column] = model.Data;
                                    dicParameter[PlanEditor.NegativeWordsCount] = convertHelper.GetKeyWordsCount(model.Data);
                                }
                                else
                                {
                                    dicParameter[model.Column.Column] = No;
                                    dicParameter[PlanEditor.NegativeWordsCount] = convertHelper.GetKeyWordsCount(No);
                                }
                            }

                            continue;

                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Exact_Name)
                    {
                        // Exact negative words follow the same rules as the negative words above,
                        // writing ExactNegativeWordsCount.
                        string No;
                        if (convertHelper.GetKeyWords(model.Data, out No))
                        {
                            if (model.Data != HyphenKeyWords.Remove && model.Data != HyphenKeyWords.Unknown && model.Data != HyphenKeyWords.Mark0)
                            {
                                //普通非空 额外的判断
                                if (!model.Data.Contains(HyphenKeyWords.Comma) && No != string.Empty && model.Data.StartsWith(HyphenKeyWords.QuotationMark))
                                {
                                    dicParameter[model.Column.Column] = model.Data;
                                    dicParameter[PlanEditor.ExactNegativeWordsCount] = convertHelper.GetKeyWordsCount(model.Data);
                                }
                                else
                                {
                                    dicParameter[model.Column.Column] = No;
                                    dicParameter[PlanEditor.ExactNegativeWordsCount] = convertHelper.GetKeyWordsCount(No);
                                }
                            }


                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.MPriceRatio_Name || lower == HyphenKeyWords.PcPriceRatio_Name)
                    {
                        double _ratio;
                        if (convertHelper.GetPriceRatio(model.Data, out _ratio))
                        {
                            dicParameter[model.Column.Column] = _ratio;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }

                }

                return result;
            }
            catch (Exception ex)
            {
                // An exception while parsing is logged and returned as a failure whose message
                // includes the row number.
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(rowParameter.Line, ex.Message);
                return result;
            }
        }

        #endregion
        #endregion
        #region 推广组
        /// <summary>
        /// 导入推广组
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportGroup(ImportPackageModel model)
        {
            try
            {
                // Handles one group package: finds the parent plan in the plan cache, parses and
                // validates the cells, looks the group up by plan id and a key from its name, then
                // inserts or updates. A plan missing from the cache ends with a success result and
                // no write or log entry.
                ImportResult result = new ImportResult();
                result.Result = true;

                Dictionary<Column, object> planDic = PackageToPlan(model.ParentPlanName);
                if (planDic == null)
                {
                    return result;
                }


                Dictionary<Column, object> dic = new Dictionary<Column, object>();
                result = PackageToGroupParameter(model, out dic);
                // LocalStatus and Status are set before the parse result is checked; on a failed
                // parse they are discarded together with dic.
                dic[GroupEditor.LocalStatus] = "";
                dic[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.Group);

                if (!result.Result)
                {
                    return result;
                }


                // onlyGroup is the tag key of the group name and is matched only within the parent
                // plan's id, so the same group name under two plans gives two groups.
                long onlyGroup = BTag.GetTagKey(MyConvert.ToString(dic[GroupEditor.GroupName]));
                List<SqlColumn> keyCol;
                if (!dicMaterialColumn.TryGetValue(ELocalMateriayType.Group, out keyCol))
                {
                    keyCol = new List<SqlColumn>();
                }
                //获取组信息
                DataReaderItem? model1 = BGroup.GetSameGroup(dbIndex, MyConvert.ToLong(planDic[PlanEditor.PlanId], 0L), onlyGroup, keyCol);

                if (model1 == null)
                {
                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Insert || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {
                        // As with plans, Ignore discards the imported negative words for a new
                        // group and zeroes both counts.
                        if (myImportSelect.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            dic[GroupEditor.NegativeWords] = null;
                            dic[GroupEditor.NegativeWordsCount] = 0;
                            dic[GroupEditor.ExactNegativeWords] = null;
                            dic[GroupEditor.ExactNegativeWordsCount] = 0;

                        }
                        // Validation runs after the negative-word adjustment, so it sees the
                        // values that will be written; any errors become the JSON LocalStatus.
                        List<ValidResult> validResults = GroupValid.ValidColumns(dic, accID);
                        if (validResults != null && validResults.Count > 0)
                        {
                            dic[GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                        }

                        // The insert needs the cached plan dictionary to read the plan's name and
                        // id.
                        result = GroupInsertSQL(dic, onlyGroup, model, planDic);
                    }
                }
                else
                {
                    // The existing group's id is copied in and the group is cached under its plan
                    // before the ImportOpt check, so keywords and ideas can attach even when
                    // updates are off.
                    dic[GroupEditor.GroupId] = model1.Value[GroupEditor.GroupId];
                    dic[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.Group);
                    DicAllPackage(PackageToString(PlanEditor.PlanName, planDic), PackageToString(GroupEditor.GroupName, dic), dic);

                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Update || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {
                        switch (myImportSelect.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                dic[GroupEditor.NegativeWords] = model1.Value[GroupEditor.NegativeWords];
                                dic[GroupEditor.ExactNegativeWords] = model1.Value[GroupEditor.ExactNegativeWords];
                                dic[GroupEditor.NegativeWordsCount] = model1.Value[GroupEditor.NegativeWordsCount];
                                dic[GroupEditor.ExactNegativeWordsCount] = model1.Value[GroupEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int nklength;
                                // Sum merges the stored list with the imported one read directly
                                // from dic, taking the merged count from SumNegativeWords.
                                dic[GroupEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)model1.Value[GroupEditor.NegativeWords], MyConvert.ToString(dic[GroupEditor.NegativeWords]), out nklength);
                                dic[GroupEditor.NegativeWordsCount] = nklength;
                                int eklength;
                                dic[GroupEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)model1.Value[GroupEditor.ExactNegativeWords], MyConvert.ToString(dic[GroupEditor.ExactNegativeWords]), out eklength);
                                dic[GroupEditor.ExactNegativeWordsCount] = eklength;
                                break;
                        }

                        List<ValidResult> validResults = GroupValid.ValidColumns(dic, accID);
                        if (validResults != null && validResults.Count > 0)
                        {
                            dic[GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                        }
                        // The update receives the stored row so it can compare against it and read
                        // the stored Tag.
                        result = GroupUpdateSQL(dic, model1.Value, model, planDic);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.ImportGroup + LanguageHelper.OperatException, ex);
                return new ImportResult { Result = false, Message = ex.Message };
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult PackageToGroupParameter(ImportPackageModel rowParameter, out Dictionary<Column, object> dicParameter)
        {
            // Same pattern as PackageToPlanParameter for group columns: max price, pause, both
            // ratios and both negative-word lists; the first parse failure returns the column
            // title followed by ValueError.
            ImportResult result = new ImportResult
            {
                Result = true
            };
            dicParameter = new Dictionary<Column, object>();
            string lower;
            EPause _pause;
            try
            {
                foreach (ImportDataModel model in rowParameter.Package)
                {
                    lower = model.Column.Name.ToLower();
                    // As with plan names, a leading Mark0 is dropped before the group name is
                    // stored, so the stored name and its tag key use the stripped text.
                    if (lower == HyphenKeyWords.GroupName_Name)
                    {
                        if (model.Data.StartsWith(HyphenKeyWords.Mark0))
                        {
                            model.Data = model.Data.Remove(0, 1);
                        }
                        dicParameter[model.Column.Column] = model.Data;


                        continue;
                    }
                    else if (lower == HyphenKeyWords.Pause_Name)
                    {
                        if (convertHelper.GetPause(model.Data, out _pause))
                        {
                            dicParameter[model.Column.Column] = (int)_pause;

                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Price_Name)
                    {
                        // The maximum price is parsed by GetPrice and stored under the cell's own
                        // column.
                        double maxPrice;
                        if (convertHelper.GetPrice(model.Data, out maxPrice))
                        {
                            dicParameter[model.Column.Column] = maxPrice;

                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.PcPriceRatio_Name || lower == HyphenKeyWords.MPriceRatio_Name)
                    {
                        // When the ratio text contains RatioMark, the first and last characters are
                        // removed before parsing. After that, the value is parsed with the price parser.
                        if (model.Data.Contains(HyphenKeyWords.RatioMark))
                        {
                            model.Data = model.Data.Remove(0, 1);
                            model.Data = model.Data.Remove(model.Data.Length - 1);
                        }
                        double _ratio;

                        if (convertHelper.GetPrice(model.Data, out _ratio))
                        {
                            dicParameter[model.Column.Column] = _ratio;

                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Negative_Name)
                    {
                        // Negative and exact negative words follow the same rules as for plans,
                        // writing the group's count columns.
                        string No;
                        if (convertHelper.GetKeyWords(model.Data, out No))
                        {
                            if (model.Data != HyphenKeyWords.Remove && model.Data != HyphenKeyWords.Unknown && model.Data != HyphenKeyWords.Mark0)
                            {
                                //普通非空 额外的判断
                                if (!model.Data.Contains(HyphenKeyWords.Comma) && No != string.Empty && model.Data.StartsWith(HyphenKeyWords.QuotationMark))
                                {
                                    dicParameter[model.Column.Column] = model.Data;
                                    dicParameter[GroupEditor.NegativeWordsCount] = convertHelper.GetKeyWordsCount(model.Data);
                                }
                                else
                                {
                                    dicParameter[model.Column.Column] = No;
                                    dicParameter[GroupEditor.NegativeWordsCount] = convertHelper.GetKeyWordsCount(No);
                                }
                            }
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.Exact_Name)
                    {
                        string No;
                        if (convertHelper.GetKeyWords(model.Data, out No))
                        {
                            if (model.Data != HyphenKeyWords.Remove && model.Data != HyphenKeyWords.Unknown && model.Data != HyphenKeyWords.Mark0)
                            {
                                //普通非空 额外的判断
                                if (!model.Data.Contains(HyphenKeyWords.Comma) && No != string.Empty && model.Data.StartsWith(HyphenKeyWords.QuotationMark))
                                {
                                    dicParameter[model.Column.Column] = model.Data;
                                    dicParameter[GroupEditor.ExactNegativeWordsCount] = convertHelper.GetKeyWordsCount(model.Data);
                                }
                                else
                                {
                                    dicParameter[model.Column.Column] = No;
                                    dicParameter[GroupEditor.ExactNegativeWordsCount] = convertHelper.GetKeyWordsCount(No);
                                }
                            }
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(rowParameter.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 更新推广组sql
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="tagModel"></param>
        /// <param name="model"></param>
        /// <param name="planDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult GroupUpdateSQL(Dictionary<Column, object> dic, DataReaderItem tagModel, ImportPackageModel model, Dictionary<Column, object> planDic)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // The merged local status is written into dic, the same dictionary instance
                // ImportGroup already cached, so the cache sees it as well.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(tagModel[GroupEditor.LocalStatus].Value), MyConvert.ToString(dic[GroupEditor.LocalStatus]));
                dic[GroupEditor.LocalStatus] = localStatus;
                DicAllPackage(PackageToString(PlanEditor.PlanName, planDic), PackageToString(PlanEditor.PlanName, dic), dic);

                // Without update parameters the method returns before any Tag handling, so neither
                // the Tag column nor a tag row is written.
                ParameterArray Paras = CsvImportHelper.GetUpdateParameter(dic, model, tagModel, null, false);
                if (Paras.Count == 0)
                {
                    return result;
                }


                List<Command> commands = new List<Command>();
                // A stored Tag of 1 shows as 2 in the cached dictionary; a stored 0 becomes 2 in
                // both the cache and the update, and an Update tag row is added; other values stay
                // as stored. Past this point the cached Tag is never 1, so ImportIdea looks up
                // existing ideas for this group.
                dic[GroupEditor.Tag] = (int)tagModel[GroupEditor.Tag] == 1 ? 2 : tagModel[GroupEditor.Tag];
                if ((int)tagModel[GroupEditor.Tag] == 0)
                {
                    dic[GroupEditor.Tag] = 2;
                    Paras.Add(GroupEditor.Tag, (int?)2, false);
                }

                // The update targets the stored group by its GroupId.
                commands.Add(GroupEditor.Update(Paras.ToArray(), GroupEditor.GroupId == (string)tagModel[GroupEditor.GroupId]));
                if ((int)tagModel[GroupEditor.Tag] == 0)
                {
                    // The tag row records the group id together with its plan id, both read from
                    // the stored row.
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)tagModel[GroupEditor.GroupId], 0L
                        , (long)tagModel[PlanEditor.PlanId], ETagType.Update, ELocalMateriayType.Group, localStatus, "")));
                }
                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                // The message carries the row number in the same OriDataFormatContent format that
                // GetResultMessage produces.
                result.Message = string.Format(LanguageHelper.OriDataFormatContent, model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 创建推广组sql
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="onlyCol"></param>
        /// <param name="model"></param>
        /// <param name="planDic"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult GroupInsertSQL(Dictionary<Column, object> dic, long onlyCol, ImportPackageModel model, Dictionary<Column, object> planDic)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // Fills defaults for missing columns, assigns a new group id with Tag 1, caches
                // the group under its plan and group names, and writes editor, list and Add tag
                // rows in one call.
                CommonInsertGroupColumn(ref dic);

                long groupId = AddMaterialID.GetAddID(accID, ELocalMateriayType.Group);
                dic[GroupEditor.GroupId] = groupId;
                // Tag 1 in the cached dictionary marks a group created in this run; ImportIdea
                // then makes no database lookup for existing ideas in it.
                dic[GroupEditor.Tag] = 1;
                List<Command> commands = new List<Command>();
                DicAllPackage(MyConvert.ToString(planDic[PlanEditor.PlanName]), MyConvert.ToString(dic[GroupEditor.GroupName]), dic);

                ParameterArray Paras = CsvImportHelper.GetParameter(dic);
                commands.Add(GroupEditor.Insert(Paras.ToArray()));
                long planId = MyConvert.ToLong(planDic[PlanEditor.PlanId], 0L);
                // The list and tag rows both link the new group to the plan id taken from the
                // cached plan.
                commands.Add(BGroupList.InsertCommand(groupId, planId, MyConvert.ToString(dic[GroupEditor.GroupName])));
                commands.Add(BTag.InsertTagCommand(groupId, 0L, planId, ETagType.Add, ELocalMateriayType.Group, MyConvert.ToString(dic[GroupEditor.LocalStatus]), ""));

                // The call counts as failed when the affected-row total it reports is lower than
                // the number of commands sent, here three.
                if (Operation.ExecuteNonQuery(dbIndex, commands.ToArray()) < commands.Count)
                {
                    result.Result = false;
                    result.Message = LanguageHelper.OperatGroup;
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = string.Format(LanguageHelper.OriDataFormatContent, model.Line, ex.Message);
                return result;
            }
        }

        #endregion
        #region 关键词
        /// <summary>
        /// 导入关键词
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportKeyword(ImportPackageModel model)
        {
            // Handles one keyword package: strips Mark0 from the parent names, finds the plan and
            // group ids in the caches, parses the cells, adjusts both landing URLs, validates, and
            // inserts or updates the keyword found by its text key within the group.
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // Parent names come straight from the CSV cells, so the same leading Mark0
                // stripping used for stored plan and group names is applied before the cache
                // lookup.
                if (model.ParentPlanName.StartsWith(HyphenKeyWords.Mark0))
                {
                    model.ParentPlanName = model.ParentPlanName.Remove(0, 1);
                }

                if (model.ParentGroupName.StartsWith(HyphenKeyWords.Mark0))
                {
                    model.ParentGroupName = model.ParentGroupName.Remove(0, 1);
                }

                if (model.Package == null || model.Package.Count == 0)
                {
                    return result;
                }

                // Returns null when either the plan or the group is not cached; the keyword is
                // then dropped with a success result and no log entry.
                Dictionary<Column, object> planGroup = PackageToPlanSplitGroupAndStatus
                    (model.ParentPlanName, model.ParentGroupName, null, null);
                if (planGroup == null)
                {
                    return result;
                }



                long groupId = MyConvert.ToLong(planGroup[GroupEditor.GroupId], 0L);
                Dictionary<Column, object> dic = new Dictionary<Column, object>();

                result = PackageToKeywordParameter(model, out dic);


                // URL adjustment runs only when the row supplied both PC and mobile URLs. With
                // data linking open for the account and ParameterOpt set to Yes, fillUrlNone adds
                // the configured default parameters per device; otherwise fillUrl0 strips the
                // parameters starting with UrlNonePara.
                Auth auth = AuthHelper.GetAuth(accID);
                //添加 当有目标地址时候
                if (dic.ContainsKey(KeywordEditor.MobileDestinationUrl)
                    && dic.ContainsKey(KeywordEditor.PcDestinationUrl))
                {
                    if (TrackReport.IsOpenDataLink(auth))
                    {
                        if (myImportSelect.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            dic[KeywordEditor.MobileDestinationUrl] = fillUrlNone(MyConvert.ToString(dic[KeywordEditor.MobileDestinationUrl]), DafaultValueConfig.mMPara);
                            dic[KeywordEditor.PcDestinationUrl] = fillUrlNone(MyConvert.ToString(dic[KeywordEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
                        }
                        else
                        {
                            dic[KeywordEditor.PcDestinationUrl] = fillUrl0(MyConvert.ToString(dic[KeywordEditor.PcDestinationUrl]));
                            dic[KeywordEditor.MobileDestinationUrl] = fillUrl0(MyConvert.ToString(dic[KeywordEditor.MobileDestinationUrl]));
                        }
                    }
                    else
                    {
                        dic[KeywordEditor.PcDestinationUrl] = fillUrl0(MyConvert.ToString(dic[KeywordEditor.PcDestinationUrl]));
                        dic[KeywordEditor.MobileDestinationUrl] = fillUrl0(MyConvert.ToString(dic[KeywordEditor.MobileDestinationUrl]));
                    }
                }
                // This parse check comes after the URL step, which only changes dic, so a failed
                // parse still writes nothing.
                if (!result.Result)
                {
                    return result;
                }


                List<ValidResult> validResults = KeywordValid.ValidColumns(dic, accID);
                dic[KeywordEditor.Status] = BTag.GetEffectStatus(EMaterialType.Keyword);
                dic[KeywordEditor.LocalStatus] = (validResults == null || validResults.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                // KeyWordCount is the keyword's byte length under Encoding.Default, so the stored
                // number follows the platform's default encoding.
                dic[KeywordEditor.KeyWordCount] = Encoding.Default.GetByteCount(MyConvert.ToString(dic[KeywordEditor.Keyword]));

                // The tag key of the keyword text is matched inside the target group, and on
                // insert the same key is stored as Repeat.
                long onlyCol = BTag.GetTagKey(MyConvert.ToString(dic[KeywordEditor.Keyword]));
                List<SqlColumn> keyCol;
                if (!dicMaterialColumn.TryGetValue(ELocalMateriayType.Keyword, out keyCol))
                {
                    keyCol = new List<SqlColumn>();
                }
                DataReaderItem? model1 = BKeyword.CheckKeywordExist(dbIndex, groupId, onlyCol, keyCol);

                // Insert and update follow ImportOpt as for plans; a keyword that exists under
                // Insert alone, or is new under Update alone, returns the initial success result
                // with no write.
                if (model1 == null)
                {
                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Insert || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {
                        result = KeywordInsertSQL(dic, onlyCol, model, planGroup);
                        return result;
                    }
                }
                else
                {
                    dic[KeywordEditor.KeywordId] = model1.Value[KeywordEditor.KeywordId];
                    dic[KeywordEditor.Status] = BTag.GetEffectStatus(EMaterialType.Keyword);

                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Update || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {

                        result = KeywordUpdateSQL(dic, model1.Value, model, planGroup);
                        return result;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 转换关键词
        /// </summary>
        /// <param name="rowParameter"></param>
        /// <param name="dicParameter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult PackageToKeywordParameter(ImportPackageModel rowParameter, out Dictionary<Column, object> dicParameter)
        {
            ImportResult result = new ImportResult
            {
                Result = true
            };
            // Parses keyword cells into typed keyword columns; unlike the plan and group parsers
            // it writes fixed KeywordEditor columns rather than each cell's own column.
            dicParameter = new Dictionary<Column, object>();
            string strHeadName;
            EPause _pause;

            try
            {
                foreach (ImportDataModel model in rowParameter.Package)
                {
                    strHeadName = model.Column.Name.ToLower();
                    if (strHeadName == HyphenKeyWords.Keyword_Name)
                    {
                        if (model.Data.StartsWith(HyphenKeyWords.Mark0))
                        {
                            model.Data = model.Data.Remove(0, 1);
                        }
                        // The keyword is trimmed after the Mark0 strip, and the trimmed text is
                        // what the tag key, byte count and list row use.
                        dicParameter[KeywordEditor.Keyword] = model.Data.Trim();
                        continue;
                    }
                    else if (strHeadName == HyphenKeyWords.Pause_Name)
                    {
                        if (convertHelper.GetPause(model.Data, out _pause))
                        {
                            dicParameter[KeywordEditor.Pause] = (int)_pause;

                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (strHeadName == HyphenKeyWords.KeywordPrice_Name)
                    {
                        // The bid and both price-guide columns all go through GetKeywordPrice,
                        // each failing the row with its column title on bad text.
                        double _price;
                        if (convertHelper.GetKeywordPrice(model.Data, out _price))
                        {
                            dicParameter[KeywordEditor.Price] = _price;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (strHeadName == HyphenKeyWords.MPriceGuide_Name)
                    {
                        double _mPrice;
                        if (convertHelper.GetKeywordPrice(model.Data, out _mPrice))
                        {
                            dicParameter[KeywordEditor.MPriceGuide] = _mPrice;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (strHeadName == HyphenKeyWords.LeftPriceGuide_Name)
                    {
                        double _minPrice;
                        if (convertHelper.GetKeywordPrice(model.Data, out _minPrice))
                        {
                            dicParameter[KeywordEditor.LeftPriceGuide] = _minPrice;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (strHeadName == HyphenKeyWords.MatchType_Name)
                    {
                        // GetMatchType turns the cell text into an integer match type.
                        int _matchtype;
                        if (convertHelper.GetMatchType(model.Data, out _matchtype))
                        {
                            dicParameter[KeywordEditor.MatchType] = _matchtype;
                            continue;
                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (strHeadName == HyphenKeyWords.LinkToDestinationPage_Name)
                    {
                        // URLEmpty in a cell stands for an empty URL. Non-empty cells other than
                        // Mark0 go to HttpCheck, which can rewrite the text through its ref
                        // argument, and the result is stored as the PC URL.
                        string linkUrl = model.Data == HyphenKeyWords.URLEmpty ? "" : model.Data;
                        if (!string.IsNullOrEmpty(model.Data) && linkUrl != HyphenKeyWords.Mark0)
                        {
                            //不能为空：判断是否符合url
                            CsvImportHelper.HttpCheck(ref linkUrl);
                        }
                        dicParameter[KeywordEditor.PcDestinationUrl] = linkUrl;
                        continue;

                    }
                    else if (strHeadName == HyphenKeyWords.WapDestinationEquallyPC_Name)
                    {
                        // The mobile and mini program URL cells get the same URLEmpty and
                        // HttpCheck handling as the PC URL.
                        string Wapurl = model.Data == HyphenKeyWords.URLEmpty ? "" : model.Data;
                        if (!string.IsNullOrEmpty(model.Data) && Wapurl != HyphenKeyWords.Mark0)
                        {
                            CsvImportHelper.HttpCheck(ref Wapurl);
                        }
                        dicParameter[KeywordEditor.MobileDestinationUrl] = Wapurl;
                        continue;
                    }
                    else if (strHeadName == HyphenKeyWords.MiniProgramLink_Name)
                    {
                        string miniProgram = model.Data == HyphenKeyWords.URLEmpty ? "" : model.Data;
                        if (!string.IsNullOrEmpty(model.Data) && miniProgram != HyphenKeyWords.Mark0)
                        {
                            CsvImportHelper.HttpCheck(ref miniProgram);
                        }
                        dicParameter[KeywordEditor.MiniProgramUrl] = miniProgram;
                        continue;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(rowParameter.Line, ex.Message);
                return result;
            }


        }

        /// <summary>
        /// 更新关键词sql
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="tagModel"></param>
        /// <param name="model"></param>
        /// <param name="planGroup"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult KeywordUpdateSQL(Dictionary<Column, object> dic, DataReaderItem tagModel, ImportPackageModel model, Dictionary<Column, object> planGroup)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // Merges local errors, builds update parameters and sends the update, plus an
                // Update tag row when the stored Tag is 0; the keyword's Tag column itself is not
                // changed here.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(tagModel[KeywordEditor.LocalStatus].Value), MyConvert.ToString(dic[KeywordEditor.LocalStatus]));


                List<Command> commands = new List<Command>();
                dic[KeywordEditor.LocalStatus] = localStatus;
                ParameterArray Paras = CsvImportHelper.GetUpdateParameter(dic, model, tagModel, null, false);
                if (Paras == null || Paras.Count == 0)
                {
                    return result;
                }
                string localStatusOri = (string)tagModel[KeywordEditor.LocalStatus];
                if (!localStatus.Equals(localStatusOri))
                {
                    Paras.Add(KeywordEditor.LocalStatus, localStatus, false);
                }

                if (Paras == null || Paras.Count == 0)
                {
                    return result;
                }

                // The update targets the stored keyword by its KeywordId.
                commands.Add(KeywordEditor.Update(Paras.ToArray(), KeywordEditor.KeywordId == (string)tagModel[KeywordEditor.KeywordId]));
                if ((int)tagModel[KeywordEditor.Tag] == 0)
                {
                    // The tag row takes its group and plan ids from the lookup result built by
                    // PackageToPlanSplitGroupAndStatus.
                    long groupId = MyConvert.ToLong(planGroup[GroupEditor.GroupId], 0L);
                    long planId = MyConvert.ToLong(planGroup[PlanEditor.PlanId], 0L);
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)tagModel[KeywordEditor.KeywordId]
                        , groupId, planId, ETagType.Update, ELocalMateriayType.Keyword, localStatus, "")));
                }
                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 创建关键词sql
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="onlyCol"></param>
        /// <param name="model"></param>
        /// <param name="planGroup"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult KeywordInsertSQL(Dictionary<Column, object> dic, long onlyCol, ImportPackageModel model, Dictionary<Column, object> planGroup)
        {
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                // Defaults fill only the columns the file left out, before ids and keys are added.
                CommonInsertKeywordColumn(ref dic);

                List<Command> commands = new List<Command>();
                // The new keyword id comes from AddMaterialID for this account.
                long keywordID = AddMaterialID.GetAddID(accID, ELocalMateriayType.Keyword);
                long groupId = MyConvert.ToLong(planGroup[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planGroup[PlanEditor.PlanId], 0L);

                //进行中间数据保存 用于后面 清除关键词
                repeatIdeaKeyKeyword[groupId] = groupId;

                // The new id, Tag 1 and the Repeat key are set on dic before GetParameter turns it
                // into insert parameters, so all three reach the editor row.
                dic[KeywordEditor.KeywordId] = keywordID;
                dic[KeywordEditor.Tag] = 1;
                dic[KeywordEditor.Repeat] = onlyCol;

                ParameterArray Paras = CsvImportHelper.GetParameter(dic);
                commands.Add(KeywordEditor.Insert(Paras.ToArray()));
                // The list row keeps the keyword text with its group and plan ids, and the tag row
                // records an Add with the local status.
                commands.Add(KeywordList.Insert(BKeywordList.GetInsertPara(keywordID, groupId, planId, MyConvert.ToString(dic[KeywordEditor.Keyword]))));
                commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter(keywordID, groupId, planId, ETagType.Add, ELocalMateriayType.Keyword, MyConvert.ToString(dic[KeywordEditor.LocalStatus]), "")));

                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }
        #endregion
        #region 创意
        /// <summary>
        /// 导入创意
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult ImportIdea(ImportPackageModel model)
        {
            // Handles one idea package; its flow mirrors ImportKeyword, with the group's cached
            // Tag also fetched to decide whether to look for an existing idea.
            ImportResult result = new ImportResult();
            result.Result = false;

            try
            {
                if (model.Package == null || model.Package.Count == 0)
                {
                    return result;
                }

                // groupParts asks for the group's cached Tag alongside the plan and group ids.
                Dictionary<Column, object> planGroup = PackageToPlanSplitGroupAndStatus(model.ParentPlanName, model.ParentGroupName, null,
                    new List<Column> { GroupEditor.Tag });

                if (planGroup == null)
                {
                    return result;
                }



                long groupId = MyConvert.ToLong(planGroup[GroupEditor.GroupId], 0L);

                Dictionary<Column, object> dic = new Dictionary<Column, object>();
                result = PackageToIdeaParameter(model, out dic);

                if (!result.Result)
                {
                    return result;
                }


                Auth auth = AuthHelper.GetAuth(accID);
                //添加 当有目标地址时候
                if (dic.ContainsKey(IdeaEditor.MobileDestinationUrl)
                    && dic.ContainsKey(IdeaEditor.PcDestinationUrl))
                {
                    if (TrackReport.IsOpenDataLink(auth))
                    {
                        if (myImportSelect.Setting.ParameterOpt == ParameterOperat.Yes)
                        {
                            dic[IdeaEditor.MobileDestinationUrl] = fillUrlNone(MyConvert.ToString(dic[IdeaEditor.MobileDestinationUrl]), DafaultValueConfig.mMPara);
                            dic[IdeaEditor.PcDestinationUrl] = fillUrlNone(MyConvert.ToString(dic[IdeaEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
                        }
                        else
                        {
                            dic[IdeaEditor.PcDestinationUrl] = fillUrl0(MyConvert.ToString(dic[IdeaEditor.PcDestinationUrl]));
                            dic[IdeaEditor.MobileDestinationUrl] = fillUrl0(MyConvert.ToString(dic[IdeaEditor.MobileDestinationUrl]));
                        }
                    }
                    else
                    {
                        dic[IdeaEditor.PcDestinationUrl] = fillUrl0(MyConvert.ToString(dic[IdeaEditor.PcDestinationUrl]));
                        dic[IdeaEditor.MobileDestinationUrl] = fillUrl0(MyConvert.ToString(dic[IdeaEditor.MobileDestinationUrl]));
                    }
                }
                if (!result.Result)
                {
                    return result;
                }



                // Validation errors become the JSON LocalStatus, and an error-free idea gets an
                // empty one.
                List<ValidResult> validResults = IdeaValid.ValidColumns(dic, accID);
                dic[IdeaEditor.Status] = BTag.GetEffectStatus(EMaterialType.Idea);
                dic[IdeaEditor.LocalStatus] = (validResults == null || validResults.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                // The idea's tag key comes from Title and Description1 joined, so two ideas in one
                // group with the same joined text are treated as one. Example: title A with
                // description B gives the same key as title AB with an empty description.
                long onlyCol = BTag.GetTagKey(MyConvert.ToString(dic[IdeaEditor.Title]) + MyConvert.ToString(dic[IdeaEditor.Description1]));

                DataReaderItem? model1 = null;
                object tempObj;
                // When the group's cached Tag is 1, as GroupInsertSQL sets for groups created in
                // this run, no database lookup is made and the idea goes to the insert path; a
                // missing Tag or any other value triggers FindIdeaByRepeat.
                if (!planGroup.TryGetValue(GroupEditor.Tag, out tempObj) || MyConvert.ToInt(tempObj, 0) != 1)
                {
                    List<SqlColumn> keyCol;
                    if (!dicMaterialColumn.TryGetValue(ELocalMateriayType.Idea, out keyCol))
                    {
                        keyCol = new List<SqlColumn>();
                    }
                    model1 = BIdea.FindIdeaByRepeat(dbIndex, groupId, onlyCol, keyCol);
                }


                if (model1 == null)
                {
                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Insert || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {

                        // Insert and update follow ImportOpt in the same way as for keywords.
                        result = IdeaInsertSQL(dic, onlyCol, model, planGroup);
                        return result;
                    }
                }
                else
                {
                    dic[IdeaEditor.IdeaId] = model1.Value[IdeaEditor.IdeaId];
                    dic[IdeaEditor.Status] = BTag.GetEffectStatus(EMaterialType.Idea);
                    if (myImportSelect.Setting.ImportOpt == ImportOperat.Update || myImportSelect.Setting.ImportOpt == ImportOperat.InsertOrUpdate)
                    {
                        result = IdeaUpdateSQL(dic, model1.Value, model, planGroup);
                        return result;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 取的sql参数
        /// </summary>
        /// <param name="rowParameter"></param>
        /// <param name="dicParameter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult PackageToIdeaParameter(ImportPackageModel rowParameter, out Dictionary<Column, object> dicParameter)
        {
            ImportResult result = new ImportResult
            {
                Result = true
            };
            // Parses idea cells into their own columns; only the pause branch returns a parse
            // failure itself, while text and URL columns are stored as read or as adjusted here.
            dicParameter = new Dictionary<Column, object>();
            string lower;
            EPause _pause;

            try
            {
                foreach (ImportDataModel model in rowParameter.Package)
                {
                    lower = model.Column.Name.ToLower();
                    if (lower == HyphenKeyWords.Title_Name)
                    {
                        // Title and Description1 lose a leading Mark0 before storage, which
                        // changes the text the tag key is built from.
                        if (model.Data.StartsWith(HyphenKeyWords.Mark0))
                        {
                            model.Data = model.Data.Remove(0, 1);
                        }
                        dicParameter[model.Column.Column] = model.Data;

                        continue;
                    }
                    else if (lower == HyphenKeyWords.Description1_Name)
                    {
                        if (model.Data.StartsWith(HyphenKeyWords.Mark0))
                        {
                            model.Data = model.Data.Remove(0, 1);
                        }
                        dicParameter[model.Column.Column] = model.Data;

                        continue;
                    }
                    else if (lower == HyphenKeyWords.Description2_Name)
                    {

                        // Description2 is kept only under the Reserve option. Any other option
                        // stores it as empty.
                        if (myImportSelect.Setting.Desc2Opt == Desc2Operat.Reserve)
                        {

                            if (model.Data.StartsWith(HyphenKeyWords.Mark0))
                            {
                                model.Data = model.Data.Remove(0, 1);
                            }

                            dicParameter[model.Column.Column] = model.Data;
                            continue;
                        }
                        else
                        {
                            dicParameter[model.Column.Column] = "";
                            continue;
                        }


                    }
                    else if (lower == HyphenKeyWords.Pause_Name)
                    {
                        // GetPause turns the cell text into an EPause value stored as its integer;
                        // unreadable text fails the row with the column title.
                        if (convertHelper.GetPause(model.Data, out _pause))
                        {
                            dicParameter[model.Column.Column] = (int)_pause;

                            continue;

                        }
                        else
                        {
                            result.Result = false;
                            result.Message = model.Column.Title + LanguageHelper.ValueError;
                            return result;
                        }
                    }
                    else if (lower == HyphenKeyWords.LinkToDestinationPage_Name)
                    {
                        // Idea URLs always pass through HttpCheck, without the URLEmpty or Mark0
                        // exceptions used for keyword URLs.
                        string linkUrl = model.Data;
                        CsvImportHelper.HttpCheck(ref linkUrl);
                        dicParameter[model.Column.Column] = linkUrl;
                        continue;
                    }
                    else if (lower == HyphenKeyWords.WapDestinationEquallyPC_Name)
                    {
                        string Wapurl = model.Data;
                        CsvImportHelper.HttpCheck(ref Wapurl);
                        dicParameter[model.Column.Column] = Wapurl;
                        continue;
                    }
                    else if (lower == HyphenKeyWords.ShowUrl_Name)
                    {
                        // Display URLs are stored exactly as read from the cell.
                        dicParameter[model.Column.Column] = model.Data;
                        continue;
                    }
                    else if (lower == HyphenKeyWords.MobileShowUrl_Name)
                    {
                        dicParameter[model.Column.Column] = model.Data;
                        continue;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(rowParameter.Line, ex.Message);
                return result;
            }
        }



        /// <summary>
        /// 更新创意sql
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="tagModel"></param>
        /// <param name="model"></param>
        /// <param name="planGroup"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult IdeaUpdateSQL(Dictionary<Column, object> dic, DataReaderItem tagModel, ImportPackageModel model, Dictionary<Column, object> planGroup)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // Same update pattern as groups: merge local errors, return early with no
                // parameters, and for a stored Tag of 0 set Tag 2 in both dic and the update and
                // add an Update tag row.
                string localStatus = CsvImportHelper.GetLocalError(MyConvert.ToString(tagModel[IdeaEditor.LocalStatus]), MyConvert.ToString(dic[IdeaEditor.LocalStatus]));
                dic[IdeaEditor.LocalStatus] = localStatus;
                ParameterArray Paras = CsvImportHelper.GetUpdateParameter(dic, model, tagModel, null, false);
                if (Paras == null || Paras.Count == 0)
                {
                    return result;
                }


                List<Command> commands = new List<Command>();

                dic[IdeaEditor.Tag] = tagModel[IdeaEditor.Tag];
                if ((int)tagModel[IdeaEditor.Tag] == 0)
                {
                    dic[IdeaEditor.Tag] = 2;
                    Paras.Add(IdeaEditor.Tag, (int?)2, false);

                }
                long groupId = MyConvert.ToLong(planGroup[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planGroup[PlanEditor.PlanId], 0L);

                // The update targets the stored idea by its IdeaId.
                commands.Add(IdeaEditor.Update(Paras.ToArray(), IdeaEditor.IdeaId == (string)tagModel[IdeaEditor.IdeaId]));
                if ((int)tagModel[IdeaEditor.Tag] == 0)
                {
                    commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter((long)tagModel[IdeaEditor.IdeaId]
                        , groupId, planId, ETagType.Update, ELocalMateriayType.Idea, localStatus, "")));
                }
                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }

        /// <summary>
        /// 创建创意sql
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="onlyCol"></param>
        /// <param name="model"></param>
        /// <param name="planGroup"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ImportResult IdeaInsertSQL(Dictionary<Column, object> dic, long onlyCol, ImportPackageModel model, Dictionary<Column, object> planGroup)
        {
            ImportResult result = new ImportResult();
            result.Result = true;

            try
            {
                // Defaults, the new id and Tag 1 are set before GetParameter; the list row stores
                // the title and both descriptions with the group and plan ids, and the tag row
                // records an Add.
                CommonInsertIdeaColumn(ref dic);

                long ideaId = AddMaterialID.GetAddID(accID, ELocalMateriayType.Idea);

                List<Command> commands = new List<Command>();
                dic[IdeaEditor.IdeaId] = ideaId;
                dic[IdeaEditor.Tag] = 1;
                ParameterArray Paras = CsvImportHelper.GetParameter(dic);

                commands.Add(IdeaEditor.Insert(Paras.ToArray()));
                long groupId = MyConvert.ToLong(planGroup[GroupEditor.GroupId], 0L);
                long planId = MyConvert.ToLong(planGroup[PlanEditor.PlanId], 0L);
                commands.Add(IdeaList.Insert(BIdeaList.GetParameter(ideaId, groupId, planId, MyConvert.ToString(dic[IdeaEditor.Title])
                    , MyConvert.ToString(dic[IdeaEditor.Description1]), MyConvert.ToString(dic[IdeaEditor.Description2]), 0)));
                commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BTag.GetParameter(ideaId, groupId, planId, ETagType.Add, ELocalMateriayType.Idea, MyConvert.ToString(dic[IdeaEditor.LocalStatus]), "")));

                Operation.ExecuteNonQuery(dbIndex, commands.ToArray());

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                result.Result = false;
                result.Message = GetResultMessage(model.Line, ex.Message);
                return result;
            }
        }


        #endregion
        #endregion
        #region 取得值
        /// <summary>
        /// 补充0填补url
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string fillUrl0(string val)
        {
            // Returns the URL with every query parameter that starts with UrlNonePara removed.
            // Empty input and QuotesCharacters give an empty string, and a URL with neither
            // URLSign1 nor URLSign2, or with nothing after the sign, comes back unchanged.
            if (val == null || val.Equals(string.Empty) || val.Equals(HyphenKeyWords.QuotesCharacters))
            {
                return string.Empty;
            }
            else
            {
                string urlRst = val;
                string temp = string.Empty;
                string strBaseUrl = "";
                // Everything from the first EscapeCharacter on is cut off first and appended again
                // unchanged at the end, so it is never parsed as parameters.
                if (urlRst.Contains(HyphenKeyWords.EscapeCharacter))
                {
                    var index = urlRst.IndexOf(HyphenKeyWords.EscapeCharacter);
                    temp = urlRst.Substring(index);
                    urlRst = urlRst.Substring(0, index);
                }

                // URLSign1 is searched first and URLSign2 only when URLSign1 is absent; the first
                // occurrence marks where the parameters begin.
                int index1 = urlRst.IndexOf(HyphenKeyWords.URLSign1);
                if (index1 == -1)
                {
                    index1 = urlRst.IndexOf(HyphenKeyWords.URLSign2);
                }

                if (index1 == -1)
                {
                    strBaseUrl = urlRst;
                    return strBaseUrl;
                }

                string strUrl = urlRst.Substring(index1 + 1);
                if (string.IsNullOrEmpty(strUrl))
                {
                    strBaseUrl = urlRst;
                    return strBaseUrl;
                }
                // basePath excludes the sign; the rebuilt URL always uses URLSign1, so a URL split
                // at URLSign2 comes back with URLSign1 in its place when parameters remain, and
                // with no sign when none remain.
                string basePath = urlRst.Substring(0, index1);
                // The query is split on '&', kept parts are joined with URLParaSplit, and the
                // final character added after the last kept part is cut. Example: p1, p2, p3 where
                // only p2 starts with UrlNonePara give basePath + URLSign1 + p1 + URLParaSplit +
                // p3; if all three start with it, the result is basePath alone.
                string[] strPara = strUrl.Split(new char[] { '&' });
                string unKnowPara = string.Empty;
                for (int i = 0; i < strPara.Length; i++)
                {
                    if (!strPara[i].StartsWith(HyphenKeyWords.UrlNonePara) && !string.IsNullOrEmpty(strPara[i]))
                    {
                        unKnowPara += strPara[i];
                        unKnowPara += HyphenKeyWords.URLParaSplit;
                    }
                }
                if (unKnowPara.Length > 0)
                {
                    int idx = unKnowPara.Length - 1;
                    unKnowPara = unKnowPara.Substring(0, idx);
                }
                if (string.IsNullOrEmpty(unKnowPara))
                {
                    strBaseUrl = basePath;
                }
                else
                {
                    strBaseUrl = basePath + HyphenKeyWords.URLSign1 + unKnowPara;
                }
                if (!string.IsNullOrEmpty(temp))
                {
                    strBaseUrl += temp;
                }
                return strBaseUrl;

            }
        }

        /// <summary>
        ///  替换id?_=1&id2=2&_id3=1 =》 id?_=1&id2=2
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string fillUrlNone(string val, string DafaultPara)
        {
            // Like fillUrl0 it removes parameters starting with UrlNonePara, but then puts
            // DafaultPara first in the query. Empty input and QuotesCharacters give an empty
            // string, and an EscapeCharacter tail is split off and appended at the end as in
            // fillUrl0.
            if (val == null || val.Equals(string.Empty) || val.Equals(HyphenKeyWords.QuotesCharacters))
            {
                return "";
            }
            else
            {
                string urlRst = val;
                string defaultPara = DafaultPara;
                string temp = string.Empty;
                string strBaseUrl = "";
                if (urlRst.Contains(HyphenKeyWords.EscapeCharacter))
                {
                    var index = urlRst.IndexOf(HyphenKeyWords.EscapeCharacter);
                    temp = urlRst.Substring(index);
                    urlRst = urlRst.Substring(0, index);
                }
                int index1 = urlRst.IndexOf(HyphenKeyWords.URLSign1);
                if (index1 == -1)
                {
                    index1 = urlRst.IndexOf(HyphenKeyWords.URLSign2);
                }
                // With no sign at all, URLSign1 and the default parameters are appended; with a
                // sign but nothing after it, the default parameters follow the existing sign.
                if (index1 == -1)
                {
                    strBaseUrl = urlRst + HyphenKeyWords.URLSign1 + defaultPara;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        strBaseUrl += temp;
                    }
                    return strBaseUrl;
                }

                string strUrl = urlRst.Substring(index1 + 1);
                if (string.IsNullOrEmpty(strUrl))
                {
                    strBaseUrl = urlRst + defaultPara;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        strBaseUrl += temp;
                    }
                    return strBaseUrl;
                }
                string basePath = urlRst.Substring(0, index1 + 1);//带上?或者_
                string[] strPara = strUrl.Split(new char[] { '&' });
                string unKnowPara = string.Empty;
                for (int i = 0; i < strPara.Length; i++)
                {
                    if (!strPara[i].StartsWith(HyphenKeyWords.UrlNonePara) && !string.IsNullOrEmpty(strPara[i]))
                    {
                        unKnowPara += strPara[i];
                        unKnowPara += HyphenKeyWords.URLParaSplit;
                    }
                }
                if (unKnowPara.Length > 0)
                {
                    int idx = unKnowPara.Length - 1;
                    unKnowPara = unKnowPara.Substring(0, idx);
                }
                // Unlike fillUrl0, basePath keeps the original sign. Example: p1 and p2 where only
                // p2 starts with UrlNonePara give basePath + DafaultPara + URLParaSplit + p1; if
                // both start with it, basePath + DafaultPara.
                if (string.IsNullOrEmpty(unKnowPara))
                {
                    strBaseUrl = basePath + defaultPara;
                }
                else
                {
                    unKnowPara = defaultPara + HyphenKeyWords.URLParaSplit + unKnowPara;
                    strBaseUrl = basePath + unKnowPara;
                }
                if (!string.IsNullOrEmpty(temp))
                {
                    strBaseUrl += temp;
                }
                return strBaseUrl;


            }
        }

        /// <summary>
        /// 写入错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="OriSource"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProgressWriteLog(string message, List<string> OriSource = null)
        {
            // Both threads log through here, so the lock on ourProgress keeps the log write and
            // the Tag counter update together. The message and account name are inserted at the
            // front of the caller's list, which is changed in place; Tag is read as an int, 0 when
            // unset, and stored back one higher.
            lock (ourProgress)
            {
                if (OriSource == null)
                {
                    OriSource = new List<string>();
                }
                OriSource.Insert(0, message);
                OriSource.Insert(1, accName);
                ourProgress.WriteLog(OriSource.ToArray());
                int tags = MyConvert.ToInt(ourProgress.Tag, 0);
                Interlocked.Increment(ref tags);
                ourProgress.Tag = tags;


            }
        }
        /// <summary>
        /// 进度条输出
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProgressValue()
        {

            // Advances Value by one under the same lock as ProgressWriteLog; an unset or
            // non-numeric Value reads as 0 through the fallback, so the first call sets 1.
            lock (ourProgress)
            {
                int val = MyConvert.ToInt(ourProgress.Value, 0);
                Interlocked.Increment(ref val);
                ourProgress.SetValue(val);
            }
        }

        #endregion
        #region 判断值 

        /// <summary>
        /// 父类队列
        /// </summary>
        /// <param name="model"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommitCollection(ImportPackageModel model)
        {
            // Back-pressure for the unbounded queue: once it holds more than
            // AppConfig.QueueMaxCount packages, the producer sleeps 1 ms at a time until the
            // consumer drains it to that count or the import is cancelled.
            if (collectionModel != null)
            {
                if (collectionModel.Count > AppConfig.QueueMaxCount)
                {
                    while (true)
                    {
                        if (ourProgress.IsCancel || collectionModel.Count <= AppConfig.QueueMaxCount)
                        {
                            break;
                        }
                        Thread.Sleep(1);
                    }
                }
                // After a cancel, data packages are dropped, but the null sentinel is still added,
                // so a consumer blocked in Take wakes up and exits.
                if (ourProgress.IsCancel && model != null)
                {
                    return;
                }
                collectionModel.Add(model);

            }
        }

        /// <summary>
        /// 根据行数据获取数据类型
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ELocalMateriayType GetDataType(CsvReader reader)
        {
            // Classifies a row by the first filled name cell, checking idea title, keyword, group
            // name and plan name in that order. Example: plan, group and keyword cells filled with
            // an empty title give Keyword; only a plan name gives Plan. A type whose name column
            // was not mapped is never returned, and a read error is logged and gives NONE.
            try
            {
                if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Idea) && DicHeaderRelation[ELocalMateriayType.Idea].ContainsKey(IdeaEditor.Title.Name))
                {
                    int index = DicHeaderRelation[ELocalMateriayType.Idea][IdeaEditor.Title.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Idea;
                    }
                }

                if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Keyword) && DicHeaderRelation[ELocalMateriayType.Keyword].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    int index = DicHeaderRelation[ELocalMateriayType.Keyword][KeywordEditor.Keyword.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }


                if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Group) && DicHeaderRelation[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                {
                    int index = DicHeaderRelation[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Group;
                    }
                }

                if (DicHeaderRelation.ContainsKey(ELocalMateriayType.Plan) && DicHeaderRelation[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                {
                    int index = DicHeaderRelation[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index;
                    if (!string.IsNullOrEmpty(reader.GetField<string>(index)))
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(ex);
                return ELocalMateriayType.NONE;
            }

        }



        #endregion
        #region 取的共有的插入语句

        /// <summary>
        /// 只有添加的情况
        /// </summary>
        /// <param name="dic"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommonInsertKeywordColumn(ref Dictionary<Column, object> dic)
        {
            // Called only from KeywordInsertSQL; any key already parsed from the file is kept, so
            // these constants apply only to columns the CSV did not supply. An exception is logged
            // and swallowed, leaving dic as filled so far.
            try
            {
                if (!dic.ContainsKey(KeywordEditor.MatchType))
                {
                    dic[KeywordEditor.MatchType] = 1;
                }
                if (!dic.ContainsKey(KeywordEditor.Price))
                {
                    dic[KeywordEditor.Price] = 0.3;
                }
                if (!dic.ContainsKey(KeywordEditor.Pause))
                {
                    dic[KeywordEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(KeywordEditor.PcQuality))
                {
                    dic[KeywordEditor.PcQuality] = 6;
                }
                if (!dic.ContainsKey(KeywordEditor.MobileQuality))
                {
                    dic[KeywordEditor.MobileQuality] = 6;
                }

            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.CommonInsert, ex);
            }
        }

        /// <summary>
        /// 只有添加的情况
        /// </summary>
        /// <param name="dic"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommonInsertIdeaColumn(ref Dictionary<Column, object> dic)
        {
            // Insert-only defaults for ideas: an empty Description1, which the list row reads, and
            // a Pause value, each set only when absent.
            try
            {
                if (!dic.ContainsKey(IdeaEditor.Description1))
                {
                    dic[IdeaEditor.Description1] = string.Empty;
                }
                if (!dic.ContainsKey(IdeaEditor.Pause))
                {
                    dic[IdeaEditor.Pause] = 1;
                }

            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.CommonInsert, ex);
            }
        }
        /// <summary>
        /// 添加共有的属性
        /// </summary>
        /// <param name="dic"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommonInsertGroupColumn(ref Dictionary<Column, object> dic)
        {
            // Insert-only defaults for groups: max price, pause and both ratio columns are filled
            // only when the row left them out.
            try
            {
                if (!dic.ContainsKey(GroupEditor.MaxPrice))
                {
                    dic[GroupEditor.MaxPrice] = 0;
                }
                if (!dic.ContainsKey(GroupEditor.Pause))
                {
                    dic[GroupEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(GroupEditor.PriceRatio))
                {
                    dic[GroupEditor.PriceRatio] = 0;
                }
                if (!dic.ContainsKey(GroupEditor.PcPriceRatio))
                {
                    dic[GroupEditor.PcPriceRatio] = 0;
                }

            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.CommonInsert, ex);
            }
        }


        /// <summary>
        /// 添加共有的属性
        /// </summary>
        /// <param name="dic"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommonInsertPlanColumn(ref Dictionary<Column, object> dic)
        {
            // Insert-only defaults for plans. RegionType defaults to 1 here, which keeps
            // PlanInsertSQL from querying the account's region target unless the row itself gave
            // type 0.
            try
            {
                if (!dic.ContainsKey(PlanEditor.BidPrefer))
                {
                    dic[PlanEditor.BidPrefer] = 2;
                }
                if (!dic.ContainsKey(PlanEditor.Budget))
                {
                    dic[PlanEditor.Budget] = 0;
                }
                if (!dic.ContainsKey(PlanEditor.Pause))
                {
                    dic[PlanEditor.Pause] = 1;
                }
                if (!dic.ContainsKey(PlanEditor.Schedule))
                {
                    dic[PlanEditor.Schedule] = "11111111";
                }
                if (!dic.ContainsKey(PlanEditor.RegionTarget))
                {
                    dic[PlanEditor.RegionTarget] = "Unknown";
                }
                if (!dic.ContainsKey(PlanEditor.RegionType))
                {
                    dic[PlanEditor.RegionType] = 1;
                }
                if (!dic.ContainsKey(PlanEditor.PriceRatio))
                {
                    dic[PlanEditor.PriceRatio] = 0;
                }
                if (!dic.ContainsKey(PlanEditor.PcPriceRatio))
                {
                    dic[PlanEditor.PcPriceRatio] = 0;
                }


            }
            catch (Exception ex)
            {
                LogHelper.ILog.Error(LanguageHelper.CommonInsert, ex);
            }
        }
        #endregion
        #region 数据库数据
        /// <summary>
        /// 读取计划及推广组数据
        /// </summary>
        /// <param name="name1"></param>
        /// <param name="name2"></param>
        /// <param name="planParts"></param>
        /// <param name="groupParts"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> PackageToPlanSplitGroupAndStatus(string name1, string name2, List<Column> planParts = null, List<Column> groupParts = null)
        {
            // Builds a new dictionary holding the cached plan's PlanId and the cached group's
            // GroupId, then copies any requested plan or group columns present in the caches.
            // Returns null as soon as the plan or the group is not cached, and requested columns
            // absent from the cached dictionaries are skipped.
            Dictionary<Column, object> dicResult = new Dictionary<Column, object>();

            Dictionary<Column, object> dicPlan = PackageToPlan(name1);
            if (dicPlan == null)
                return null;
            // PlanId passes through text and back to long, falling back to 0 when missing or
            // unparseable.
            dicResult[PlanEditor.PlanId] = MyConvert.ToLong(PackageToString(PlanEditor.PlanId, dicPlan), 0L);

            Dictionary<Column, object> dicGroup = PackageToGroup(name1, name2);
            if (dicGroup == null)
                return null;
            dicResult[GroupEditor.GroupId] = MyConvert.ToLong(dicGroup[GroupEditor.GroupId], 0L);

            // Copied values are the cached objects themselves, so ImportIdea sees the group's Tag
            // as last set by the group handlers.
            if (planParts != null)
            {
                foreach (Column part in planParts)
                {
                    object value;
                    if (dicPlan.TryGetValue(part, out value))
                    {
                        dicResult[part] = value;
                    }
                }
            }
            if (groupParts != null)
            {
                foreach (Column part in groupParts)
                {
                    object value;
                    if (dicGroup.TryGetValue(part, out value))
                    {
                        dicResult[part] = value;
                    }
                }
            }
            return dicResult;

        }


        /// <summary>
        /// 把键和值加入到缓存
        /// </summary>
        /// <param name="head"></param>
        /// <param name="parameter"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DicAllPlan(string head, Dictionary<Column, object> parameter)
        {

            // Stores the dictionary by reference under the plan name, so later edits to it show in
            // the cache; a later call for the same name replaces the entry, and a null name is
            // ignored.
            if (head != null)
            {
                lock (AllPackage)
                {
                    AllPackage[head] = parameter;

                }
            }
        }

        /// <summary>
        ///  把键和值加入到缓存
        /// </summary>
        /// <param name="planHead"></param>
        /// <param name="grouHead"></param>
        /// <param name="parameter"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DicAllPackage(string planHead, string grouHead, Dictionary<Column, object> parameter)
        {

            // Creates the inner map the first time a plan name is used, then stores the group
            // dictionary by reference under its group name; both names must be non-null. The lock
            // makes the check-then-create step atomic with respect to PackageToGroup.
            if (planHead != null && grouHead != null)
            {
                lock (allPackage)
                {
                    if (!allPackage.ContainsKey(planHead))
                    {
                        allPackage[planHead] = new ConcurrentDictionary<string, Dictionary<Column, object>>();
                    }
                    allPackage[planHead][grouHead] = parameter;
                }
            }
        }

        /// <summary>
        /// 获得计划信息
        /// </summary>
        /// <param name="head"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> PackageToPlan(string head)
        {
            Dictionary<Column, object> planObj = null;
            // The name is normalized by HeadIsEmpty before lookup; an empty result or a name that
            // is not cached gives null.
            string allPlanName = CsvImportHelper.HeadIsEmpty(head);
            if (!string.IsNullOrEmpty(allPlanName))
            {
                lock (AllPackage)
                {
                    AllPackage.TryGetValue(allPlanName, out planObj);
                }
            }
            return planObj;
        }

        /// <summary>
        /// 获得组信息
        /// </summary>
        /// <param name="head"></param>
        /// <param name="headGroup"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Column, object> PackageToGroup(string head, string headGroup)
        {
            Dictionary<Column, object> groupObj = null;
            // Both names are normalized the same way; a missing plan entry or an empty group name
            // gives null.
            string _tempplan = CsvImportHelper.HeadIsEmpty(head);
            string _tempgroup = CsvImportHelper.HeadIsEmpty(headGroup);
            if (!string.IsNullOrEmpty(_tempgroup))
            {
                lock (allPackage)
                {
                    if (allPackage.ContainsKey(_tempplan))
                    {
                        allPackage[_tempplan].TryGetValue(_tempgroup, out groupObj);
                    }
                }
            }
            return groupObj;
        }

        /// <summary>
        /// 取得列的字符串值
        /// </summary>
        /// <param name="column"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string PackageToString(Column column, Dictionary<Column, object> parameter)
        {
            // Null for a null dictionary or a missing column, otherwise the value converted by
            // MyConvert.ToString.
            if (parameter == null)
            {
                return null;
            }
            object value;
            if (parameter.TryGetValue(column, out value))
            {
                return MyConvert.ToString(value);
            }
            return null;
        }
        #endregion
        #region 错误信息提示

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <param name="line"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetResultMessage(int line, string message)
        {
            // Formats the row number and message with OriDataFormatContent, the same format
            // GroupUpdateSQL and GroupInsertSQL build inline.
            return string.Format(LanguageHelper.OriDataFormatContent, line, message);
        }

        #endregion
    }
}
