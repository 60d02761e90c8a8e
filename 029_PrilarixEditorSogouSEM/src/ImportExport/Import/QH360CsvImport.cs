/*
 * Imports plans, groups, keywords and ideas from a CSV export into the account's local database,
 * using one producer thread and one consumer thread. Import runs on the caller's thread and reads
 * and classifies each row. The first time a row needs a plan or group, it queues a package holding
 * only that parent's name ahead of the row's own package, and it ends with a null marker. The
 * background importList takes packages in order, validates each, looks the record up by a key made
 * from its name, and adds insert or update commands to a shared batch. Plan and group caches give
 * child rows their parent ids before the batch reaches the database.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport;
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
using System.Windows.Forms;
using EPlatform = Prilarix.Common.EPlatform;
using NoDesc2Operat = Prilarix.Editor.SogouSEM.Model.Import.Desc2Operat;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// csv表格导入
    /// </summary> 
    public class QH360CsvImport
    {
        /// <summary>
        /// 进度器
        /// </summary>
        private Progress progress;
        /// <summary>
        /// 导入选择结果（csv路径、列、设置）
        /// </summary>
        private ImportSelectResult result;
        /// <summary>
        /// 数据库表DBIndex对象
        /// </summary>
        private DBIndex db;
        /// <summary>
        /// 数据库表名后缀
        /// </summary>
        private Int64 dbAccount;
        //地域
        private string region;
        //账户名称
        private string accountName;
        /// <summary>
        /// Parses the cell formats used during validation: pause state, budget, group max price,
        /// keyword price with its price type, match type, price ratio and negative word lists with
        /// their counts.
        /// </summary>
        private CsvImportHelperQH360 csvImportHelper;
        /// <summary>
        /// Parses region and schedule cells and supplies the full plan, group, keyword and idea
        /// column lists. New records are validated against these lists because an insert writes a
        /// value for every column, not only the mapped ones.
        /// </summary>
        private CsvImportHelperCommon csvImportHelperCommon;
        /// <summary>
        /// Pending database commands from every handler. ImportAddCommands appends to it and
        /// executes it in batches of AppConfig.CommandMaxCount, and importList runs whatever is
        /// left once the queue has ended.
        /// </summary>
        private List<Command> commands;
        /// <summary>
        /// 导入结果
        /// </summary>
        private ImportResult importResult;
        /// <summary>
        /// 执行完的线程
        /// </summary>
        private bool threadstop;
        //导入表格设置的列
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> dicImport;
        /// <summary>
        /// 文件流编码
        /// </summary>
        private Encoding mEncoding = System.Text.Encoding.Default;
        //标题缓存
        private string title = StringResource.Get(20248);
        //计划缓存
        private ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>> planGrouprDic;
        //计划缓存
        private ConcurrentDictionary<string, MPlan> planCacheDic;
        //该计划有导的分组
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> dicPlanHasGroup;
        /// <summary>
        /// 需要更新标签的计划
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> dicPlanHasUpdateRepeat;
        /// <summary>
        /// 需要更新标签的单元
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> dicGroupHasUpdateRepeat;
        /// <summary>
        /// 需要更新标签的关键词
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> dicKeywordHasUpdateRepeat;
        /// <summary>
        /// 需要更新标签的创意
        /// </summary>
        private ConcurrentDictionary<Int64, Int64> dicIdeaHasUpdateRepeat;

        /// <summary>
        /// First-in, first-out hand-off from Import to importList, with a null entry as the end
        /// marker. Parent packages are queued before the child row that caused them, and there is
        /// one consumer, so a plan is handled before its groups and a group before its keywords and
        /// ideas.
        /// </summary>
        BlockingCollection<ImportPackageModel> QueueImport;
        /// <summary>
        /// Consumer thread running importList, started in the constructor. It is a background
        /// thread, so it does not keep the process alive on its own.
        /// </summary>
        private Thread importThread;
        /// <summary>
        /// 导入线程
        /// </summary>
        void importList() {
            // Runs on the background thread for the whole import. It takes packages in queue
            // order, sends each to the handler for its type, logs failed rows, and after the null
            // end marker writes the remaining batch and the repeat-tag updates. Any exception
            // stops the consumer and fails the whole import. threadstop is set on every exit path
            // so that Import can stop waiting.
            try
            {
                while (true)
                {
                    //判断是否取消，如果取消，跳出循环
                    if (progress.IsCancel||!importResult.Result)
                        break;
                    // Blocks until Import queues something. The checks before and after the take
                    // let a cancel or an earlier failure end the loop without handling another
                    // package.
                    ImportPackageModel errItem = QueueImport.Take();
                    //判断是否取消，如果取消，跳出循环
                    if (progress.IsCancel || !importResult.Result || errItem==null)
                        break;
                    // A package without a type is logged with its source cells and skipped,
                    // without advancing progress.
                    if (errItem.DataType == ELocalMateriayType.NONE)
                    {
                        // Log inserts the message and the account name at the front of the list it
                        // is given, so OriSource itself gains those two entries.
                        Log(StringResource.Get(20226), errItem.OriSource);
                        continue;
                    }

                    // Only the four material types have handlers. Any other type keeps this
                    // freshly constructed result as it is.
                    ImportResult result = new ImportResult();
                    switch (errItem.DataType)
                    {
                        case ELocalMateriayType.Plan:
                            result = ImportPlan(errItem);
                            break;
                        case ELocalMateriayType.Group:
                            result = ImportGroup(errItem);
                            break;
                        case ELocalMateriayType.Idea:
                            result = ImportIdeaV4(errItem);
                            break;
                        case ELocalMateriayType.Keyword:
                            result = ImportKeyword(errItem);
                            break;
                        default:
                            break;
                    }
                    // Parent plan and group packages built from a child row carry IgnoreProgress.
                    // Progress therefore moves once per row package and not for each parent
                    // generated on the row's behalf.
                    if (!errItem.IgnoreProgress)
                    {
                        ProgressPlus();
                    }
                    // A failed row goes to the progress log with the handler's message first and
                    // the account name second, ahead of the row's original cells when the package
                    // carries them. Processing then continues with the next package, so one bad
                    // row does not stop the import.
                    if (result.Result == false)
                    {
                        var ori = errItem.OriSource;
                        if (ori == null)
                        {
                            // A package without source cells still produces a log row holding just
                            // the message and the account.
                            ori = new List<string>();
                        }
                        ori.Insert(0, result.Message);
                        ori.Insert(1, accountName);
                        progress.WriteLog(ori.ToArray());
                    }
                }
                // The pending batch and the repeat updates run only after a normal end. If the
                // import was cancelled, or the progress object does not report FINISHED, nothing
                // more is written and the import is reported as failed.
                if (progress.IsCancel || progress.State != ProgressState.FINISHED)
                {
                    importResult.Result = false;
                    return;
                }
                // Commands that stayed below the batch threshold are still pending here and are
                // executed in a single call. Without this step the last partial batch would never
                // reach the database.
                if (commands.Count > 0)
                    Operation.ExecuteNonQuery(db, commands.ToArray());
                // The repeat dictionaries are filled only by the insert handlers, so each pass
                // runs only when at least one new record of that kind was added. Plans use one
                // account-wide call; the other kinds pass their collected ids.
                if (dicPlanHasUpdateRepeat.Count > 0)
                    BPlanEditor.SetRepeat(db);
                // The keys here are parent plan ids, recorded by ImportGroupInsert for each new
                // group.
                if (dicGroupHasUpdateRepeat.Count > 0)
                    Prilarix.Editor.SogouSEM.Bll.BGroupEditor.UpdateTagRepeat(db, dicGroupHasUpdateRepeat.Keys.ToList());
                // The keys are parent group ids, recorded by ImportKeywordInsert for each new
                // keyword.
                if (dicKeywordHasUpdateRepeat.Count > 0)
                    BKeywordEditor.UpdateTagRepeat(db, dicKeywordHasUpdateRepeat.Keys.ToList());
                // The keys are parent group ids, recorded by ImportIdeaInsertV4 for each new idea.
                if (dicIdeaHasUpdateRepeat.Count > 0)
                    BIdeaEditor.UpdateTagRepeat(db, dicIdeaHasUpdateRepeat.Keys.ToList());
            }
            catch (Exception ex)
            {
                // Setting the shared result to false also stops Import's read loop at its next row
                // check, because that loop tests the same flag.
                importResult.Result = false;
                importResult.Message = ex.Message;
                // The message is kept on importResult, which Import returns after its wait ends.
                AppLog.Error(ex);
                return;
            }
            finally
            {
                // Import polls this flag after queueing the end marker, so it has to be set
                // however the loop exits, including through the exception path.
                threadstop = true;
            }
        }
        /// <summary>
        /// csv表格导入
        /// </summary>
        /// <param name="aProgress">进度器</param>
        /// <param name="aAcc">账户</param>
        /// <param name="aAccName">账户名称</param>
        /// <param name="aResult">导入选择结果</param>
        public QH360CsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
        {
            // Builds all the shared state and starts the consumer thread. The consumer then blocks
            // in Take until Import queues the first package, and Import is the only caller that
            // queues anything.
            progress = aProgress;
            result = aResult;
            // The account id selects the table index used by every lookup and command. The raw id
            // is also kept for id generation, validation and authorisation lookups.
            db = DBKeyHelper.GetTableIndex(aAcc);
            dbAccount = aAcc;
            // The account region is stored as a JSON list of integers and is read once per import.
            string area = BAccount.GetAccountRegion(aAcc);
            List<int> areals = MyJson.Deserialize<List<int>>(area);
            // When that list contains 10009999, the region text becomes resource 15724 instead of
            // the raw JSON. Resource 15724 is also the default region written for a new plan whose
            // region cell is empty.
            if (areals.Exist(a => a == 10009999))
            {
                area = StringResource.Get(15724);
            }
            // This account-level region is passed to TryGetRegion as the fallback when a plan's
            // region cell is parsed.
            region = area;
            // The account name is the second entry of every error row written to the progress log.
            accountName = aAccName;
            commands = new List<Command>();
            importResult = new ImportResult();
            // Starts as true. Either thread sets it to false on a fatal error, and both loops stop
            // as soon as they see false.
            importResult.Result = true;
            dicImport = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();
            // Unbounded collection; AddImportPackage applies the size limit by making the producer
            // wait.
            QueueImport = new BlockingCollection<ImportPackageModel>();
            csvImportHelper = new CsvImportHelperQH360();
            csvImportHelperCommon = new CsvImportHelperCommon();
            // Plan name to group name to MGroup, filled by the group handlers and read by keyword
            // and idea rows to find their parent group.
            planGrouprDic = new ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>>();
            // Plan name to MPlan with its PlanId, filled by the plan handlers and read by
            // ImportGroup to find the parent plan.
            planCacheDic = new ConcurrentDictionary<string, MPlan>();
            // Used only on the producer thread, to remember which plan names and plan/group pairs
            // already had a package queued.
            dicPlanHasGroup = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

            // These four dictionaries are used as sets: the key and the value are the same id.
            dicPlanHasUpdateRepeat = new ConcurrentDictionary<Int64, Int64>();
            dicGroupHasUpdateRepeat = new ConcurrentDictionary<Int64, Int64>();
            dicKeywordHasUpdateRepeat = new ConcurrentDictionary<Int64, Int64>();
            dicIdeaHasUpdateRepeat = new ConcurrentDictionary<Int64, Int64>();
            // The field is always null in a new instance, so each instance starts exactly one
            // consumer.
            if (importThread == null)
            {
                importThread = new Thread(importList);
                //线程设置为后台线程
                importThread.IsBackground = true;
                // The thread starts before Import is called, so it is already waiting when the
                // first package arrives.
                importThread.Start();
            }
        }
        /// <summary>
        /// csv导入
        /// </summary>
        /// <returns></returns>
        public ImportResult Import()
        {
            // Producer side, run on the caller's thread. It maps the header, classifies each row,
            // queues packages, then waits until the consumer has finished and returns the shared
            // result. The consumer stops at the first end marker, so a second call on the same
            // instance finds it already stopped.
            try
            {
                // The encoding is detected from the file before the reader opens it.
                mEncoding = FileHelper.GetFileType(result.CsvPath);
                using (var reader = new StreamReader(result.CsvPath, mEncoding))
                {
                    // The CSV configuration comes from CsvConfig.GetConfig with resource 20248,
                    // the same resource that fills the title field.
                    using (var csv = new CsvReader(reader, CsvConfig.GetConfig(StringResource.Get(20248))))
                    {
                        //反序列化，读取表头
                        csv.Read();
                        // The first record read becomes the header row, and HeaderRecord then
                        // holds its cells.
                        csv.ReadHeader();
                        //判断表头是否有内容
                        var headers = csv.HeaderRecord;
                        // With no header cells nothing can be mapped. The import fails, and the
                        // end marker together with the false result releases the consumer. This
                        // early return does not wait for threadstop.
                        if (headers == null || headers.Length == 0)
                        {
                            importResult.Result = false;
                            importResult.Message = StringResource.Get(20254);
                            AddImportPackage(null);
                            return importResult;
                        }
                        //根据设置的列找要导入的列
                        for (int i = 0; i < headers.Length; i++)
                        {
                            // Each header is trimmed, so a cell with surrounding spaces still
                            // matches.
                            string header = headers[i].Trim();
                            // A header is used only when the user selected it and the column table
                            // knows it. Any other header is ignored even if it holds data.
                            if (result.CsvColumns.ContainsKey(header) && ImportColumnSource.QH360Column.ContainsKey(header))
                            {
                                // The table entry supplies the material type and the column
                                // definition that the handlers later compare by lower-cased Name.
                                var impCol = ImportColumnSource.QH360Column[header];
                                if (!dicImport.ContainsKey(impCol.DataType))
                                {
                                    // dicImport groups the mapped columns by material type and
                                    // then by column Name, with Index holding the header position.
                                    // If two headers map to the same column, the later one wins
                                    // because it overwrites the earlier entry.
                                    dicImport[impCol.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                }
                                ImportHeaderModel model = new ImportHeaderModel();
                                model.Index = i;
                                model.Column = impCol.Column;
                                model.Title = impCol.Column.Title;
                                model.DataType = impCol.DataType;
                                dicImport[impCol.DataType][impCol.Column.Name] = model;
                            }
                        }
                        // The line counter numbers the packages for error messages. It advances
                        // once per typed row and once for an untyped row met before any typed row,
                        // but not for later untyped rows. Example: for untyped, typed, untyped,
                        // typed rows, the typed rows get 2 and 3.
                        int line = 1;
                        // Each loop pass reads one data row; the header row was consumed above.
                        while (csv.Read())
                        {
                            //判断是否取消，如果取消，跳出循环
                            if (progress.IsCancel || !importResult.Result)
                                break;
                            // A row's type is decided by its first non-empty key cell, in the
                            // order idea title, keyword, group name, plan name (see
                            // GetLocalMateriayType).
                            ELocalMateriayType type = GetLocalMateriayType(csv);
                            if (type == ELocalMateriayType.NONE)
                            {
                                // Only an untyped row met while the line counter is still 1 counts
                                // toward progress. Every later untyped row is logged and skipped
                                // without touching progress or the counter.
                                if (line == 1)
                                {
                                    ProgressPlus();
                                    line++;
                                }
                                else
                                {
                                    // The log row for a skipped untyped row holds only the message
                                    // and the account name, not the row's cells.
                                    Log(StringResource.Get(20270), null);
                                    continue;//跳出当前循环，继续下次循环
                                }
                            }
                            else
                            {
                                // canAdd turns false when a parent name this row needs reads as
                                // null. The row's package is then still queued, but with no cells,
                                // so no record is written for it while the row still counts toward
                                // progress.
                                bool canAdd = true;
                                switch (type)
                                {
                                    // A plan row only registers its name; the row itself becomes
                                    // the plan package, so no extra plan package is queued. If a
                                    // child row already registered the name, this plan row is
                                    // still queued and handled again with its full cells.
                                    case ELocalMateriayType.Plan:
                                        if (dicImport.ContainsKey(ELocalMateriayType.Plan) && dicImport[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            // The plan name is read from the mapped plan-name
                                            // column; a plan row without that column leaves the
                                            // registry untouched.
                                            string planName = csv.GetField<string>(dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            if (planName != null && !dicPlanHasGroup.ContainsKey(planName))
                                            {
                                                dicPlanHasGroup[planName] = new ConcurrentDictionary<string, string>();
                                            }
                                        }
                                        break;
                                    // A group row needs its plan handled first. The first time a
                                    // plan name appears, a plan package holding only that name is
                                    // queued ahead of the row, and the name is registered so later
                                    // rows skip this step.
                                    case ELocalMateriayType.Group:
                                        // tplan keeps the plan-name cell. The block below reuses
                                        // it to register the group under that plan.
                                        ImportDataModel tplan = new ImportDataModel();
                                        if (dicImport.ContainsKey(ELocalMateriayType.Plan) && dicImport[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            tplan.Column = dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                            tplan.Title = dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                            tplan.Data = csv.GetField<string>(dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            tplan.DataType = ELocalMateriayType.Plan;
                                            // When the plan cell reads as null, the group cannot
                                            // be attached to a plan, so the row's own package is
                                            // queued without cells.
                                            if (tplan.Data != null)
                                            {
                                                if (!dicPlanHasGroup.ContainsKey(tplan.Data))
                                                {
                                                    dicPlanHasGroup[tplan.Data] = new ConcurrentDictionary<string, string>();
                                                    //生成计划包
                                                    ImportPackageModel je = new ImportPackageModel();
                                                    je.ParentPlanName = tplan.Data;
                                                    je.Line = line;
                                                    je.DataType = ELocalMateriayType.Plan;
                                                    je.Package = new List<ImportDataModel>();
                                                    je.Package.Add(tplan);
                                                    je.IgnoreProgress = true;
                                                    // The generated plan package carries only the name.
                                                    // ImportPlan validates it, then finds or creates the
                                                    // plan and caches its id for the group row that
                                                    // follows.
                                                    AddImportPackage(je);
                                                }
                                            }
                                            else
                                            {
                                                canAdd = false;
                                            }
                                        }
                                        // The group is only registered here. The row's own package
                                        // carries the group data, so no separate group package is
                                        // queued.
                                        if (dicImport.ContainsKey(ELocalMateriayType.Group) && dicImport[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                        {
                                            string group = csv.GetField<string>(dicImport[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            if (group != null && tplan.Data != null)
                                            {
                                                // Registering the pair means later keyword or idea
                                                // rows of this group will not queue a name-only
                                                // group package ahead of themselves.
                                                if (dicPlanHasGroup.ContainsKey(tplan.Data) && !dicPlanHasGroup[tplan.Data].ContainsKey(group))
                                                {
                                                    dicPlanHasGroup[tplan.Data][group] = "";
                                                }
                                            }
                                        }
                                        break;
                                    // Keyword and idea rows need both parents. The plan package is
                                    // queued as in the group case, then, the first time this group
                                    // name appears under this plan, a group package holding only
                                    // the name. Example: rows K1 and K2, both under plan P and
                                    // group G, queue P, G, K1, then only K2.
                                    default:
                                        ImportDataModel jbz = new ImportDataModel();
                                        if (dicImport.ContainsKey(ELocalMateriayType.Plan) && dicImport[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            jbz.Column = dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                            jbz.Title = dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                            jbz.Data = csv.GetField<string>(dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            jbz.DataType = ELocalMateriayType.Plan;
                                            if (jbz.Data != null)
                                            {
                                                if (!dicPlanHasGroup.ContainsKey(jbz.Data))
                                                {
                                                    dicPlanHasGroup[jbz.Data] = new ConcurrentDictionary<string, string>();
                                                    //生成计划包
                                                    ImportPackageModel jbzPlan = new ImportPackageModel();
                                                    jbzPlan.Line = line;
                                                    jbzPlan.DataType = ELocalMateriayType.Plan;
                                                    jbzPlan.Package = new List<ImportDataModel>();
                                                    jbzPlan.Package.Add(jbz);
                                                    jbzPlan.IgnoreProgress = true;
                                                    AddImportPackage(jbzPlan);
                                                }
                                            }
                                            else
                                            {
                                                canAdd = false;
                                            }
                                        }
                                        // jbz1 holds the group-name cell used for the generated
                                        // group package.
                                        ImportDataModel jbz1 = new ImportDataModel();
                                        if (dicImport.ContainsKey(ELocalMateriayType.Group) && dicImport[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                        {
                                            jbz1.Column = dicImport[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                            jbz1.Title = dicImport[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                            jbz1.Data = csv.GetField<string>(dicImport[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            jbz1.DataType = ELocalMateriayType.Group;
                                            // Both names are needed. When either cell is null, or
                                            // the plan column is unmapped so jbz.Data stays null,
                                            // the row is queued without cells.
                                            if (jbz1.Data != null && jbz.Data != null)
                                            {
                                                // Group names are tracked per plan, so the same
                                                // group name under two plans produces two group
                                                // packages.
                                                if (dicPlanHasGroup.ContainsKey(jbz.Data) && !dicPlanHasGroup[jbz.Data].ContainsKey(jbz1.Data))
                                                {
                                                    dicPlanHasGroup[jbz.Data][jbz1.Data] = "";
                                                    //生成分组包
                                                    ImportPackageModel jbzGroup = new ImportPackageModel();
                                                    jbzGroup.ParentPlanName = jbz.Data;
                                                    jbzGroup.Line = line;
                                                    jbzGroup.DataType = ELocalMateriayType.Group;
                                                    jbzGroup.Package = new List<ImportDataModel>();
                                                    jbzGroup.Package.Add(jbz1);
                                                    jbzGroup.IgnoreProgress = true;
                                                    // The generated group package carries its plan name,
                                                    // so ImportGroup can find the parent plan in the
                                                    // cache.
                                                    AddImportPackage(jbzGroup);
                                                }
                                            }
                                            else
                                            {
                                                canAdd = false;
                                            }
                                        }
                                        break;
                                }
                                // The row's own package. Its Line is the number quoted in any
                                // error message for this row.
                                ImportPackageModel package = new ImportPackageModel();
                                package.Line = line;
                                package.DataType = type;
                                package.Package = new List<ImportDataModel>();
                                // Cells are copied only for a row that passed the parent checks
                                // and whose type has mapped columns.
                                if (canAdd && type != ELocalMateriayType.NONE && dicImport.ContainsKey(type))
                                {
                                    // Parent names are taken from the raw plan and group cells;
                                    // the consumer resolves them through the plan and group
                                    // caches.
                                    switch (type)
                                    {
                                        case ELocalMateriayType.Group:
                                            if (dicImport.ContainsKey(ELocalMateriayType.Plan) && dicImport[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                package.ParentPlanName = csv.GetField<string>(dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            }
                                            break;
                                        // Plan rows have no parent to record.
                                        case ELocalMateriayType.NONE:
                                        case ELocalMateriayType.Account:
                                        case ELocalMateriayType.Plan:
                                            break;
                                        default:
                                            if (dicImport.ContainsKey(ELocalMateriayType.Plan) && dicImport[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                            {
                                                package.ParentPlanName = csv.GetField<string>(dicImport[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                            }
                                            if (dicImport.ContainsKey(ELocalMateriayType.Group) && dicImport[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
                                            {
                                                package.ParentGroupName = csv.GetField<string>(dicImport[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                            }
                                            break;
                                    }
                                    // Every mapped column of the row's type becomes one
                                    // ImportDataModel holding the raw cell text, in the
                                    // dictionary's enumeration order.
                                    foreach (var item in dicImport[type].Values)
                                    {
                                        ImportDataModel model = new ImportDataModel();
                                        model.Column = item.Column;
                                        model.Title = item.Title;
                                        model.Data = csv.GetField<string>(item.Index);
                                        model.DataType = type;
                                        package.Package.Add(model);
                                    }
                                }
                                // AddImportPackage may block here while the queue is over its
                                // limit, which keeps memory use bounded when the consumer falls
                                // behind.
                                AddImportPackage(package);
                                line++;
                            }
                        }
                    }
                }
                // The null package tells the consumer that reading is complete. It is also sent
                // after a cancel, so that the consumer leaves its blocking Take.
                AddImportPackage(null);
                // Polls in 1 ms steps until the consumer's finally block sets threadstop. The
                // returned result therefore includes the final batch write and any consumer
                // failure.
                while (!threadstop)
                {
                    Thread.Sleep(1);
                }
                // The result holds the consumer's outcome: true unless a fatal error, a cancel or
                // an unfinished progress state turned it false.
                return importResult;
            }
            catch (Exception ex)
            {
                // An exception while reading the file fails the whole import with that exception's
                // message.
                AppLog.Error(StringResource.Get(15682), ex);
                importResult.Result = false;
                importResult.Message = ex.Message;
                return importResult;
            }
        }
        /// <summary>
        /// 导入计划
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportPlan(ImportPackageModel package)
        {
            // Handles one plan package. It validates the cells into an MPlan, looks the plan up by
            // a key made from its name, then inserts or updates it according to ImportOpt. The
            // plan ends up in planCacheDic with its PlanId for the rows that follow, except when
            // validation fails or when the plan is new and the setting does not allow inserts.
            try
            {
                //初始化返回结果为真
                ImportResult result = new ImportResult();
                result.Result = true;
                // A plan package with no cells, because its row lacked a plan name, succeeds
                // without doing anything.
                if (package.Package == null || package.Package.Count == 0)
                {
                    return result;
                }
                //校验完成的包
                MPlan plan = new MPlan();
                //校验完成的列
                List<SqlColumn> columns = new List<SqlColumn>();
                //校验包是否正确
                result = ValidPackage(package, out plan, out columns);
                if (!result.Result)
                {
                    return result;
                }
                //根据名字获取计划Id
                Int64 plan_id = BTag.GetKey(plan.PlanName);
                //导入时查询计划的列组合，格式是；导入列+固定列
                List<SqlColumn> cols = new List<SqlColumn>();
                // The name key from BTag.GetKey drives the existence lookup and, on insert, fills
                // the Repeat column. The lookup reads the fixed existence columns plus every
                // imported column, so the update path can compare each imported value with the
                // stored one.
                cols.AddRange(CsvImportHelper.PlanExistColumns);
                cols.AddRange(columns);
                DataReaderItem? planReader = BPlan.CsvImportExist(db, plan_id, cols);
                // No stored plan has this key. Only Insert or All creates it; otherwise the row
                // ends here, and its groups will find no cached parent.
                if (planReader == null)
                {
                    //抢先一步，校验设置的无词处理方式
                    if (this.result.Setting.ImportOpt == ImportOperat.Insert || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        // With Ignore, the imported negative word lists are not applied to a new
                        // plan, and both counts become 0.
                        if (this.result.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            plan.NegativeWords = null;
                            plan.NegativeCount = 0;
                            plan.ExactNegativeWords = null;
                            plan.ExactNegatieCount = 0;
                        }
                        //校验设置的出价系数
                        if (package.Package.Find(Pack => Pack.Column.Name == PlanEditor.PriceRatio.Name)==null)
                        {
                            ImportDataModel item = new ImportDataModel();
                            item.Column = PlanEditor.PriceRatio;
                            package.Package.Add(item);
                        }
                        // A new plan is validated against the full plan column list, and the
                        // serialised errors replace whatever ValidPackage put in LocalStatus.
                        List<ValidResult> result2 = PlanValid.CsvImportValid(plan, csvImportHelperCommon.PlanColumns, dbAccount);
                        plan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(result2), "");
                        // The name key is passed on so that ImportPlanInsert stores it as Repeat.
                        result = ImportPlanInsert(plan, plan_id, package);
                    }
                }
                else
                {
                    // The stored id and the cache entry are set before the option check. Child
                    // rows can therefore attach to an existing plan even when the setting allows
                    // only inserts.
                    plan.PlanId = (Int64)planReader.Value[PlanEditor.PlanId];
                    AddPlanCache(plan.PlanName, plan);
                    if (this.result.Setting.ImportOpt == ImportOperat.Update || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        //抢先一步，校验设置的无词处理方式
                        switch (this.result.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                plan.NegativeWords = (string)planReader.Value[PlanEditor.NegativeWords];
                                plan.ExactNegativeWords = (string)planReader.Value[PlanEditor.ExactNegativeWords];
                                plan.NegativeCount = (int)planReader.Value[PlanEditor.NegativeWordsCount];
                                plan.ExactNegatieCount = (int)planReader.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int ws1;
                                plan.NegativeWords = CsvImportHelper.SumNegativeWords((string)planReader.Value[PlanEditor.NegativeWords], plan.NegativeWords, out ws1);
                                plan.NegativeCount = ws1;
                                int ws2;
                                plan.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)planReader.Value[PlanEditor.ExactNegativeWords], plan.ExactNegativeWords, out ws2);
                                plan.ExactNegatieCount = ws2;
                                break;
                            default:
                                break;
                        }
                        // An update is validated only on the columns the package brings.
                        List<ValidResult> result2 = PlanValid.CsvImportValid(plan, package.Package, dbAccount);
                        plan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(result2), "");
                        // The row read by the lookup supplies the old values for comparison and
                        // the stored LocalStatus and Tag.
                        result = ImportPlanUpdate(plan, planReader.Value, package);
                    }
                }
                // When the plan exists but the setting allows only inserts, the result from
                // ValidPackage is returned unchanged and nothing is written.
                return result;
            }
            catch (Exception ex)
            {
                // Any unexpected error becomes a failed row carrying the exception message.
                AppLog.Error(StringResource.Get(20292), ex);
                return new ImportResult() { Result = false, Message = ex.Message };
            }

        }
        /// <summary>
        /// 计划更新
        /// </summary>
        /// <param name="plan">校验过更新时修改的数据</param>
        /// <param name="dbData">数据库里的旧数据</param>
        /// <param name="package">包</param>
        /// <returns></returns>
        private ImportResult ImportPlanUpdate(MPlan plan, DataReaderItem dbData, ImportPackageModel package)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Builds an update for an existing plan. Only changed columns are written, plus
            // LocalStatus unless CheckErrors accepts the stored text against the new one, plus a
            // tag row when the stored plan had no tag. The commands go to the shared batch, not
            // straight to the database.
            result.Result = true;
            try
            {
                //修改的数据标签
                plan.Tag = ETagType.Update;
                plan.PlanId = (Int64)dbData[PlanEditor.PlanId];
                // Refreshes the cache with this MPlan so later rows of the plan see its id.
                AddPlanCache(plan.PlanName, plan);
                //根据导入的数据和错误情况对比，生成新的错误信息
                string newErrors = CsvImportHelper.GetLocalError((string)dbData[PlanEditor.LocalStatus], plan.LocalStatus, package.Package);
                //导入的列
                ParameterArray para = ImportUpdateExec(plan, package, dbData);
                //不是旧的连词检查的错误信息就增加到参数集里
                if (!CsvImportHelper.CheckErrors((string)dbData[PlanEditor.LocalStatus], newErrors))
                {
                    // The error text is merged by GetLocalError from the stored LocalStatus, the
                    // new validation errors and the imported cells, and is written only when
                    // CheckErrors returns false.
                    para.Add(PlanEditor.LocalStatus, newErrors);
                }
                //没有要修改的数据就返回
                if (para.Count == 0)
                    return result;
                // Reaching here means at least one column changes; with an empty parameter set the
                // row counts as a success and no command is queued.
                List<Command> commnads = new List<Command>();
                //生成命令
                Command command = PlanEditor.Update(para.ToArray(), PlanEditor.PlanId == (string)dbData[PlanEditor.PlanId]);
                commnads.Add(command);
                //如果修改前是最新的，增加一个是计划则标签，计划的标签命令
                if ((int)dbData[PlanEditor.Tag] == (int)ETagType.NONE)
                {
                    // The tag row is added only when the stored Tag is NONE. A plan that is
                    // already tagged gets its column updates but no new tag row.
                    Command planTag = BPlanEditor.InsertTagCommand((Int64)dbData[PlanEditor.PlanId], ETagType.Update, newErrors, 0);
                    commnads.Add(planTag);
                }
                //添加命令到总数
                ImportAddCommands(commnads);
                // Success here means the commands were queued; they run when the batch fills or
                // when importList finishes.
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(StringResource.Get(20438), ex);
                result.Result = false;
                // The failure message is formatted with resource 20474, the package's line and the
                // exception message.
                result.Message = string.Format(StringResource.Get(20474), package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 计划新增
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="repeatId"></param>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportPlanInsert(MPlan plan, Int64 repeatId, ImportPackageModel package)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Creates a new plan: takes the next id from AddMaterialID, queues the plan row, its
            // list entry and an Add tag row, then advances the id counter. Empty schedule or
            // region cells fall back to resource defaults, an unset join union to join and an
            // unset pause to Run.
            result.Result = true;
            try
            {
                //获取计划Id
                Int64 planid = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(dbAccount, ELocalMateriayType.Plan);
                // The MPlan takes the new id so that the cache entry below hands it to child rows.
                plan.PlanId = planid;
                plan.Tag = ETagType.Add;
                // Any entry here makes importList run BPlanEditor.SetRepeat once at the end.
                dicPlanHasUpdateRepeat[planid] = planid;
                List<Command> commands = new List<Command>();
                // Region type 1 is written together with the default region when the region cell
                // is empty; otherwise the parsed type is kept. Repeat stores the name key computed
                // in ImportPlan.
                Command addPlan = PlanEditor.Insert(
                        PlanEditor.PlanId == planid,
                        PlanEditor.PlanName == plan.PlanName,
                        PlanEditor.Budget == plan.PlanBudget,
                        PlanEditor.Schedule == (string.IsNullOrEmpty(plan.Schedule) ? StringResource.Get(54) : plan.Schedule),
                        PlanEditor.RegionTarget == (string.IsNullOrEmpty(plan.Region) ? StringResource.Get(15724) : plan.Region),
                        PlanEditor.RegionType == (string.IsNullOrEmpty(plan.Region) ? 1 : plan.RegionType),
                        PlanEditor.JoinUnion == (plan.JoinUnion == null ? (int)EJoinUnion.join : (int)plan.JoinUnion.Value),
                        PlanEditor.Pause == (plan.Pause == null ? (short)EPause.Run : (short)plan.Pause.Value),
                        PlanEditor.Tag == (short)ETagType.Add,
                        PlanEditor.RepeatTag == 0,
                        PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),
                        PlanEditor.Repeat == repeatId,
                        PlanEditor.LocalStatus == plan.LocalStatus,
                        PlanEditor.NegativeWords == plan.NegativeWords,
                        PlanEditor.NegativeWordsCount == plan.NegativeCount,
                        PlanEditor.ExactNegativeWords == plan.ExactNegativeWords,
                        PlanEditor.ExactNegativeWordsCount == plan.ExactNegatieCount,
                        PlanEditor.PriceRatio == plan.PriceRatio

                    );
                commands.Add(addPlan);
                // The cache holds the new id before the insert reaches the database, since the
                // batch may not be flushed yet. Child rows take the id from here, not from a
                // lookup.
                AddPlanCache(plan.PlanName, plan);

                //添加计划列表信息
                Command addPlanList = BPlanList.InsertCommand(db, planid, plan.PlanName);
                commands.Add(addPlanList);
                //添加标签命令
                Command addTag = BPlanEditor.InsertTagCommand(planid, ETagType.Add, plan.LocalStatus, 0);
                // After the tag command, SetUUID advances the account's id counter so the next
                // insert gets a fresh id. If building any command threw, the counter is not
                // advanced.
                commands.Add(addTag);
                //Id累加，为下次添加的Id准备好
                Prilarix.Editor.SogouSEM.Common.AddMaterialID.SetUUID(dbAccount);
                //添加命令到总数
                ImportAddCommands(commands);
                // The three commands are handed to the batch together; ImportAddCommands may
                // execute the batch right away if it reached its limit.
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(StringResource.Get(20438), ex);
                result.Result = false;
                result.Message = string.Format(StringResource.Get(20474), package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 校验包是否正确
        /// </summary>
        /// <param name="package">要导入的数据包</param>
        /// <param name="plan">校验完的计划</param>
        /// <param name="columns">导入计划的列</param>
        /// <returns></returns>
        private ImportResult ValidPackage(ImportPackageModel package, out MPlan plan, out List<SqlColumn> columns)
        {
            //初始化返回结果为真
            ImportResult result = new ImportResult();
            // Turns the plan cells into an MPlan. Each cell is matched by its lower-cased column
            // Name against resource strings. A parse failure returns at once with the column title
            // and resource 20582, while ValidColumn findings are collected and stored as
            // serialised LocalStatus.
            result.Result = true;
            //校验完成的计划
            plan = new MPlan();
            //校验完成的列
            columns = new List<SqlColumn>();
            //初始化校验结果
            List<ValidResult> validResults = new List<ValidResult>();
            //逐列校验
            Prilarix.Editor.SogouSEM.Common.ValidResult valResult;
            string colName;
            try
            {
                foreach (var item in package.Package)
                {
                    valResult = null;
                    // Every cell's column is recorded, matched or not, so that the existence
                    // lookup in ImportPlan reads it from the database.
                    columns.Add(item.Column);
                    colName = item.Column.Name.ToLower();
                    switch (colName)
                    {
                        case var _ when colName == StringResource.Get(3576):
                            // The name is stored after HeadIsEmpty, and this form is what the name
                            // key and the cache use.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            plan.PlanName = item.Data;

                            valResult = PlanValid.ValidColumn(item.Column.Column, item.Data, null, null);
                            break;
                        case var _ when colName == StringResource.Get(3540):
                            // An unparsable pause value rejects the whole row, and no plan is
                            // written for it.
                            if (csvImportHelper.TryGetPause(item.Data, out EPause pause))
                            {
                                plan.Pause = pause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(3464):
                            double fee;
                            // The budget is checked against the rules only after it parses; a
                            // failed check is recorded, not fatal.
                            if (csvImportHelper.TryGetBudget(item.Data, out fee))
                            {
                                plan.PlanBudget = fee;
                                valResult = PlanValid.ValidColumn(item.Column.Column, fee, null, null);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(3596):
                            //获取投放类型，如果是城市则获取第二个
                            var regionType = package.Package.Find(a => a.Column.Name == PlanEditor.RegionType.Name);
                            string region;
                            int type;
                            // The region-type cell is found by Find in the same package, and the
                            // region-type column is expected to be mapped; without it, Find
                            // returns null and the exception handler fails the row. When that cell
                            // equals resource 28126, the region cell is parsed; otherwise the
                            // region-type cell itself goes to TryGetRegion. Both calls use the
                            // account region field as the fallback, and the local region only
                            // receives the parsed text.
                            if (regionType.Data == StringResource.Get(28126))
                            {
                                var item1 = item;
                                if (csvImportHelperCommon.TryGetRegion(item1.Data, EPlatform.PCMobile, this.region, out region, out type))
                                {
                                    plan.Region = region;
                                    plan.RegionType = type;
                                }
                                else
                                {
                                    result.Result = false;
                                    result.Message = item.Column.Title + StringResource.Get(20582);
                                    return result;
                                }
                            }
                            else
                            {
                                if (csvImportHelperCommon.TryGetRegion(regionType.Data, EPlatform.PCMobile, this.region, out region, out type))
                                {
                                    plan.Region = region;
                                    plan.RegionType = type;
                                }
                                else
                                {
                                    result.Result = false;
                                    result.Message = item.Column.Title + StringResource.Get(20582);
                                    return result;
                                }
                            }

                            break;
                        case var _ when colName == StringResource.Get(3520):
                            string schedule;
                            // An unparsable schedule rejects the row; a parsed one replaces the
                            // default schedule a new plan would get.
                            if (csvImportHelperCommon.TryGetSchedule(item.Data, out schedule))
                            {
                                plan.Schedule = schedule;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(2506):
                            string planNegativWords;
                            // The list and its count are set together, so the count matches the
                            // parsed list.
                            if (csvImportHelper.TryGetNegativeWords(item.Data, out planNegativWords))
                            {
                                plan.NegativeWords = planNegativWords;
                                plan.NegativeCount = csvImportHelper.GetNegativeWordsCount(planNegativWords);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(2536):
                            string planExactNegativWords;
                            // Exact negative words are parsed and counted the same way, into their
                            // own fields.
                            if (csvImportHelper.TryGetNegativeWords(item.Data, out planExactNegativWords))
                            {
                                plan.ExactNegativeWords = planExactNegativWords;
                                plan.ExactNegatieCount = csvImportHelper.GetNegativeWordsCount(planExactNegativWords);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(3624):
                            double priceRatio;
                            // The parsed ratio is written as is; a new plan whose CSV lacks this
                            // column gets whatever PriceRatio the MPlan holds.
                            if (csvImportHelper.TryGetPriceRatio(item.Data, out priceRatio))
                            {
                                plan.PriceRatio = priceRatio;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        default:
                            break;
                    }
                    //如果有校验错误的返回，加到总校验名单里
                    if (valResult != null)
                        validResults.Add(valResult);
                }
                //校验否定和精确否定是否冲突
                if (!string.IsNullOrEmpty(plan.NegativeWords) || !string.IsNullOrEmpty(plan.ExactNegativeWords))
                {
                    // This check runs once, after the loop, because the negative and exact
                    // negative lists are checked against each other. It runs only when at least
                    // one of them is non-empty.
                    ValidResult nwValid = PlanValid.ValidColumn(PlanEditor.NegativeWords, plan.NegativeWords, plan.ExactNegativeWords, dbAccount);
                    if (nwValid != null)
                    {
                        validResults.Add(nwValid);
                    }
                }
                //生序列化结果
                if (validResults.Count > 0)
                    plan.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                // Returns success even with recorded validation errors; those errors travel in
                // plan.LocalStatus.
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                // The message is built by GetErrorMsg with the package line.
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 处理修改时的包
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="package"></param>
        /// <param name="dbData"></param>
        /// <returns></returns>
        private ParameterArray ImportUpdateExec(MPlan plan, ImportPackageModel package, DataReaderItem dbData)
        {
            // Produces the parameter set for an update by comparing each imported value with the
            // stored one. CheckParameter returns null when nothing should be written, otherwise
            // the value that BTag.AddPara adds. Tag is raised to Update when something changed and
            // the stored Tag is NONE.
            ParameterArray pas = new ParameterArray();
            foreach (var item in package.Package)
            {
                object v = null;
                // Column names are lower-cased before the match, as in ValidPackage, so both
                // methods pick the same case for each cell.
                string colName = item.Column.Name.ToLower();
                switch (colName)
                {
                    case var _ when colName == StringResource.Get(3576):
                        v = CsvImportHelper.CheckParameter(item.Column, plan.PlanName, dbData[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3540):
                        // Pause.Value is read without a check. ValidPackage sets Pause whenever
                        // this column is present, because an unparsable cell fails the row
                        // earlier.
                        v = CsvImportHelper.CheckParameter(item.Column, (int)plan.Pause.Value, dbData[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3464):
                        v = CsvImportHelper.CheckParameter(item.Column, plan.PlanBudget, dbData[item.Column]);
                        break;
                    // Region type and region target are compared separately and written directly,
                    // not through AddPara.
                    case var _ when colName == StringResource.Get(3596):
                        //最终选择的投放类型
                        int rt = plan.RegionType;
                        //最终投放地域
                        string pr = plan.Region;
                        //数据库里原始的投放类型
                        int odbTargeType = (int)dbData[PlanEditor.RegionType];
                        // The stored region type is read as an int and compared with the type
                        // chosen by TryGetRegion.
                        if (rt != odbTargeType)
                        {
                            pas.Add(PlanEditor.RegionType, rt);
                        }
                        //数据库里原始的地域
                        string odbres = (string)dbData[PlanEditor.RegionTarget];
                        //如果地域不相同
                        if (!CompareT(pr, odbres))
                        {
                            // The target is rewritten only when CompareT finds the lists differ.
                            // Order is ignored, so [3,1] against stored [1,3] writes nothing.
                            pas.Add(PlanEditor.RegionTarget, pr);
                        }
                        break;
                    case var _ when colName == StringResource.Get(3520):
                        // Schedules are compared by CheckSchedule instead of CheckParameter, with
                        // the stored schedule passed as text.
                        v = CsvImportHelper.CheckSchedule(plan.Schedule, (string)dbData[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(2506):
                        if (CsvImportHelper.CheckParameter(item.Column, plan.NegativeWords, dbData[item.Column]) != null)
                        {
                            // When the list differs, the count is written with it so that the two
                            // columns stay consistent.
                            pas.Add(item.Column.Column, plan.NegativeWords);
                            pas.Add(PlanEditor.NegativeWordsCount, plan.NegativeCount);
                        }
                        break;
                    case var _ when colName == StringResource.Get(2536):
                        if (CsvImportHelper.CheckParameter(item.Column, plan.ExactNegativeWords, dbData[item.Column]) != null)
                        {
                            pas.Add(item.Column.Column, plan.ExactNegativeWords);
                            pas.Add(PlanEditor.ExactNegativeWordsCount, plan.ExactNegatieCount);
                        }
                        break;
                    case var _ when colName == StringResource.Get(3624):
                        v = CsvImportHelper.CheckParameter(item.Column, plan.PriceRatio, dbData[item.Column]);
                        break;
                    default:
                        break;
                }
                if (v != null)
                {
                    BTag.AddPara(item.Column.Column, v, ref pas);
                }
            }
            // Tag moves to Update only for a plan that had no tag; a plan already carrying another
            // tag keeps it.
            if (pas.Count > 0 && (int)(dbData[PlanEditor.Tag]) == (int)ETagType.NONE)
            {
                pas.Add(PlanEditor.Tag, (int)ETagType.Update);
            }
            return pas;
        }

        /// <summary>
        /// 导入分组
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportGroup(ImportPackageModel package)
        {
            // Handles one group package. It finds the parent plan in the cache, validates the
            // cells, looks the group up by the plan id and the name key, and inserts or updates
            // according to ImportOpt. As with plans, an existing group is cached before the option
            // check, so its keywords and ideas can still attach.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                MPlan parentPlan = GetPlanCacheValue(package.ParentPlanName);
                // When the parent plan is not cached (not imported, not allowed or failed), or the
                // package has no cells, the row succeeds with nothing written, and its keywords
                // and ideas will find no group either.
                if (package.Package == null || package.Package.Count == 0 || parentPlan == null)
                {
                    return result;
                }
                //校验完的单元
                MGroup group = new MGroup();
                //校验完的列
                List<SqlColumn> columns = new List<SqlColumn>();
                //校验包
                result = ValidGroup(package, out group, out columns);
                if (!result.Result)
                {
                    return result;
                }
                //分组名称获取组ID
                Int64 groupId = BTag.GetKey(group.GroupName);

                //导入时查询分组的列组合，格式是；导入列+固定列
                List<SqlColumn> cols = new List<SqlColumn>();
                // The key comes from the validated group name. The lookup is scoped to the parent
                // plan's id, which for a plan added in this run is the id from the cache.
                cols.AddRange(columns);
                cols.AddRange(CsvImportHelper.GroupExistColumns);

                // For a plan added in this run the lookup uses that new id, so the group is
                // treated as new.
                DataReaderItem? reader = BGroup.HasCSVImport(db, parentPlan.PlanId, groupId, cols);
                if (reader == null)
                {
                    //抢先一步，校验设置的无词处理方式
                    if (this.result.Setting.ImportOpt == ImportOperat.Insert || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        // With Ignore, a new group gets no negative words and zero counts, as with
                        // plans.
                        if (this.result.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            group.NegativeWords = null;
                            group.NegativeCount = 0;
                            group.ExactNegativeWords = null;
                            group.ExactNegatieCount = 0;
                        }
                        //校验设置的出价
                        if (package.Package.Find(Pack => Pack.Column.Name == GroupEditor.MaxPrice.Name) == null)
                        {
                            ImportDataModel item = new ImportDataModel();
                            item.Column = GroupEditor.MaxPrice;
                            package.Package.Add(item);
                        }
                        // New groups are checked against the full group column list, and the
                        // result replaces the LocalStatus from ValidGroup.
                        List<ValidResult> result2 = GroupValid.CsvImportValid(group, csvImportHelperCommon.GroupColumns, dbAccount);
                        group.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(result2), "");
                        result = ImportGroupInsert(group, groupId, parentPlan, package);
                        if (result.Result == false)
                        {
                            return result;
                        }
                    }
                }
                else
                {
                    // The parent plan id and the stored group id are set before caching, so
                    // keyword and idea rows get both.
                    group.PlanId = parentPlan.PlanId;
                    group.GroupId = (Int64)reader.Value[GroupEditor.GroupId];
                    // The cache key is the parent plan's name plus this group's validated name.
                    AddGroupCache(parentPlan.PlanName, group.GroupName, group);
                    if (this.result.Setting.ImportOpt == ImportOperat.Update || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        //抢先一步，校验设置的无词处理方式
                        switch (this.result.Setting.NoWord1Opt)
                        {
                            // Negative words are handled as for plans: Ignore keeps the stored
                            // lists, Sum merges them, and anything else lets the imported lists
                            // replace them.
                            case NoWordOperat.Ignore:
                                group.NegativeWords = (string)reader.Value[GroupEditor.NegativeWords];
                                group.ExactNegativeWords = (string)reader.Value[GroupEditor.ExactNegativeWords];
                                group.NegativeCount = (int)reader.Value[GroupEditor.NegativeWordsCount];
                                group.ExactNegatieCount = (int)reader.Value[GroupEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int ws1;
                                group.NegativeWords = CsvImportHelper.SumNegativeWords((string)reader.Value[GroupEditor.NegativeWords], group.NegativeWords, out ws1);
                                group.NegativeCount = ws1;
                                int ws2;
                                group.ExactNegativeWords = CsvImportHelper.SumNegativeWords((string)reader.Value[GroupEditor.ExactNegativeWords], group.ExactNegativeWords, out ws2);
                                group.ExactNegatieCount = ws2;
                                break;
                            default:
                                break;
                        }
                        // Updates are validated only on the imported columns.
                        List<ValidResult> result2 = GroupValid.CsvImportValid(group, package.Package, dbAccount);
                        group.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(result2), "");
                        result = ImportGroupUpdate(group, reader.Value, package, parentPlan);
                        if (result.Result == false)
                        {
                            return result;
                        }
                    }
                }
                // An existing group under an insert-only setting returns the validation result
                // without writing.
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 校验分组字段是否符合导入标准
        /// </summary>
        /// <param name="package">要导入的数据包</param>
        /// <param name="group">校验完毕的分组对象</param>
        /// <param name="columns">导入的列</param>
        private ImportResult ValidGroup(ImportPackageModel package, out MGroup group, out List<SqlColumn> columns)
        {
            //初始化返回结果为真
            ImportResult result = new ImportResult();
            // Group counterpart of ValidPackage, covering name, pause, max price and both negative
            // lists. Parse failures reject the row; ValidColumn findings go to LocalStatus.
            result.Result = true;
            //校验完的分组
            group = new MGroup();
            //校验完的列
            columns = new List<SqlColumn>();
            //校验结果
            List<ValidResult> validResults = new List<ValidResult>();
            //逐列校验
            //校验结果
            ValidResult valResult;
            string colName;
            try
            {
                foreach (var item in package.Package)
                {
                    valResult = null;
                    columns.Add(item.Column);
                    colName = item.Column.Name.ToLower();
                    switch (colName)
                    {
                        case var _ when colName == StringResource.Get(2484):
                            // The name is stored after HeadIsEmpty and is what the key and the
                            // cache use.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            group.GroupName = item.Data;
                            valResult = GroupValid.ValidColumn(item.Column.Column, item.Data, null, null, null);
                            break;
                        case var _ when colName == StringResource.Get(3540):
                            EPause pause;
                            // An unparsable pause rejects the row, which also guarantees Pause is
                            // set when GrpupUpdateExec reads it.
                            if (csvImportHelper.TryGetPause(item.Data, out pause))
                            {
                                group.Pause = pause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(2576):
                            double maxPrice;
                            if (csvImportHelper.TryGetMaxPrice(item.Data, out maxPrice))
                            {
                                group.MaxPrice = maxPrice;
                                // ValidColumn receives the raw cell text here, while MaxPrice
                                // holds the parsed number.
                                valResult = GroupValid.ValidColumn(item.Column.Column, item.Data, null, null, null);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(2506):
                            string negativeWords;
                            // The negative list and its count are set together.
                            if (csvImportHelper.TryGetNegativeWords(item.Data, out negativeWords))
                            {
                                group.NegativeWords = negativeWords;
                                group.NegativeCount = csvImportHelper.GetNegativeWordsCount(negativeWords);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(2536):
                            string exactNegativeWords;
                            if (csvImportHelper.TryGetNegativeWords(item.Data, out exactNegativeWords))
                            {
                                group.ExactNegativeWords = exactNegativeWords;
                                group.ExactNegatieCount = csvImportHelper.GetNegativeWordsCount(exactNegativeWords);
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20582);
                                return result;
                            }
                            break;
                        default:
                            break;
                    }
                    //如果有校验错误的返回，加到总校验名单里
                    if (valResult != null)
                        validResults.Add(valResult);
                }
                //校验否定和精确否定是否冲突
                if (!string.IsNullOrEmpty(group.NegativeWords) || !string.IsNullOrEmpty(group.ExactNegativeWords))
                {
                    // The negative and exact negative lists are checked against each other once
                    // all cells are read.
                    ValidResult nwValid = GroupValid.ValidColumn(GroupEditor.NegativeWords, group.NegativeWords, group.ExactNegativeWords, dbAccount, null);
                    if (nwValid != null)
                    {
                        validResults.Add(nwValid);
                    }
                }
                //生成序列化结果
                if (validResults.Count > 0)
                    group.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                // Validation errors do not fail the row; they are stored in group.LocalStatus.
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 导入分组更新
        /// </summary>
        /// <param name="group"></param>
        /// <param name="reader"></param>
        /// <param name="package"></param>
        /// <param name="plan"></param>
        /// <returns></returns>
        private ImportResult ImportGroupUpdate(MGroup group, DataReaderItem reader, ImportPackageModel package, MPlan plan)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Same flow as ImportPlanUpdate: changed columns, LocalStatus when CheckErrors rejects
            // the stored text, and an Update tag row carrying the parent plan id, added only for
            // an untagged group.
            result.Result = true;
            try
            {
                //修改的分组标签
                group.Tag = ETagType.Update;
                group.PlanId = plan.PlanId;
                group.GroupId = (Int64)reader[GroupEditor.GroupId];
                // Refreshes the cache with the new MGroup so the group's keyword and idea rows see
                // its ids.
                AddGroupCache(plan.PlanName, group.GroupName, group);
                //根据导入的数据和错误情况对比，生成新的错误信息
                string errors2 = CsvImportHelper.GetLocalError((string)reader[GroupEditor.LocalStatus], group.LocalStatus, package.Package);
                //导入的列
                ParameterArray para = GrpupUpdateExec(group, package, reader);
                //不是旧的连词检查的错误信息就增加到参数集里
                if (!CsvImportHelper.CheckErrors((string)reader[GroupEditor.LocalStatus], errors2))
                {
                    // The merged error text is written only when CheckErrors returns false for the
                    // stored and new values.
                    para.Add(GroupEditor.LocalStatus, errors2);
                }
                //没有要修改的数据就返回
                if (para == null || para.Count == 0)
                    return result;
                // Reaching here means at least one column changes.
                List<Command> commnads = new List<Command>();
                //生成命令
                Command command = GroupEditor.Update(para.ToArray(), GroupEditor.GroupId == (string)reader[GroupEditor.GroupId]);
                commnads.Add(command);
                //如果修改前是最新的，增加一个是计划则标签，计划的标签命令
                if ((int)(reader[GroupEditor.Tag]) == (int)ETagType.NONE)
                {
                    // The tag row is added only when the stored Tag is NONE.
                    Command updateTag = BGroupEditor.InsertTagCommand((Int64)reader[GroupEditor.GroupId], plan.PlanId, ETagType.Update, errors2, 0);
                    commnads.Add(updateTag);
                }
                ImportAddCommands(commnads);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 分组新增
        /// </summary>
        /// <param name="group"></param>
        /// <param name="repeatId"></param>
        /// <param name="parentPlan"></param>
        /// <param name="package"></param>
        private ImportResult ImportGroupInsert(MGroup group, Int64 repeatId, MPlan parentPlan, ImportPackageModel package)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Creates a group under the cached parent plan: next group id, cache entry, group row,
            // list row and Add tag row, then the id counter advances. An unset pause defaults to
            // Run.
            result.Result = true;
            try
            {
                Int64 groupId = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(dbAccount, ELocalMateriayType.Group);
                group.GroupId = groupId;
                group.Tag = ETagType.Add;
                List<Command> commnads = new List<Command>();
                group.PlanId = parentPlan.PlanId;
                // The cache holds the new id before the insert is written, so keywords and ideas
                // of this group can attach to it in this run.
                AddGroupCache(parentPlan.PlanName, group.GroupName, group);
                // This records the parent plan id, not the group id; importList passes these keys
                // to BGroupEditor.UpdateTagRepeat.
                dicGroupHasUpdateRepeat[group.PlanId] = group.PlanId;
                // Repeat stores the name key from ImportGroup, and Status comes from
                // BTag.GetEffectStatus for groups.
                Command khf = GroupEditor.Insert(
                        GroupEditor.GroupId == groupId,
                        GroupEditor.GroupName == group.GroupName,
                        GroupEditor.Pause == (group.Pause == null ? (short)EPause.Run : (short)group.Pause.Value),
                        GroupEditor.MaxPrice == group.MaxPrice,
                        GroupEditor.Tag == (int)ETagType.Add,
                        GroupEditor.Repeat == repeatId,
                        GroupEditor.LocalStatus == group.LocalStatus,
                        GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
                        GroupEditor.NegativeWords == group.NegativeWords,
                        GroupEditor.NegativeWordsCount == group.NegativeCount,
                        GroupEditor.ExactNegativeWords == group.ExactNegativeWords,
                        GroupEditor.ExactNegativeWordsCount == group.ExactNegatieCount

                    );
                commnads.Add(khf);
                Command ag = BGroupList.InsertCommand(groupId, parentPlan.PlanId, group.GroupName);
                commnads.Add(ag);
                Command addTag = BGroupEditor.InsertTagCommand(groupId, parentPlan.PlanId, ETagType.Add, group.LocalStatus, 0);
                commnads.Add(addTag);
                //Id累加，为下次添加的Id准备好
                Prilarix.Editor.SogouSEM.Common.AddMaterialID.SetUUID(dbAccount);
                // The three commands join the shared batch together.
                ImportAddCommands(commnads);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }

        }

        /// <summary>
        /// 处理修改包时的相应格式
        /// </summary>
        /// <param name="group"></param>
        /// <param name="package"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        private ParameterArray GrpupUpdateExec(MGroup group, ImportPackageModel package, DataReaderItem table)
        {
            // Group counterpart of ImportUpdateExec, covering name, pause, max price and the two
            // negative lists.
            ParameterArray pas = new ParameterArray();
            foreach (var item in package.Package)
            {
                object v = null;
                string colName = item.Column.Name.ToLower();
                switch (colName)
                {
                    case var _ when colName == StringResource.Get(2484):
                        v = CsvImportHelper.CheckParameter(item.Column, group.GroupName, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3540):
                        // Pause.Value is set whenever this column is present, because ValidGroup
                        // rejects an unparsable pause.
                        v = CsvImportHelper.CheckParameter(item.Column, (int)group.Pause.Value, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(2576):
                        v = CsvImportHelper.CheckParameter(item.Column, group.MaxPrice, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(2506):
                        if (CsvImportHelper.CheckParameter(item.Column, group.NegativeWords, table[item.Column]) != null)
                        {
                            // The count is written with the list so the two stay consistent.
                            pas.Add(item.Column.Column, group.NegativeWords);
                            pas.Add(GroupEditor.NegativeWordsCount, group.NegativeCount);
                        }
                        break;
                    case var _ when colName == StringResource.Get(2536):
                        if (CsvImportHelper.CheckParameter(item.Column, group.ExactNegativeWords, table[item.Column]) != null)
                        {
                            pas.Add(item.Column.Column, group.ExactNegativeWords);
                            pas.Add(GroupEditor.ExactNegativeWordsCount, group.ExactNegatieCount);
                        }
                        break;
                    default:
                        break;
                }
                if (v != null)
                {
                    BTag.AddPara(item.Column.Column, v, ref pas);
                }
            }
            // Tag becomes Update only for a group that had no tag and has at least one change.
            if (pas.Count > 0 && (int)(table[GroupEditor.Tag]) == (int)ETagType.NONE)
            {
                pas.Add(GroupEditor.Tag, (int)ETagType.Update);
            }
            return pas;
        }
        /// <summary>
        /// 导入关键词
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportKeyword(ImportPackageModel package)
        {
            // Handles one keyword package. It resolves the parent group from the cache using the
            // raw plan and group cells, validates, rewrites the URLs, then looks the keyword up
            // within the group and inserts or updates it. Keywords are not cached, since no row
            // uses a keyword as a parent.
            ImportResult result = new ImportResult();
            result.Result = true;
            try
            {
                MGroup parentGrop = GetGroupCacheValue(package.ParentPlanName, package.ParentGroupName);
                // A missing parent group or an empty package gives success with nothing written.
                if (package.Package == null || package.Package.Count == 0 || parentGrop == null)
                {
                    return result;
                }
                //校验关键词
                MKeyword keyword = new MKeyword();
                //校验完的列
                List<SqlColumn> columns = new List<SqlColumn>();
                result = ValidKeyword(package, out keyword, out columns);
                //根据账户授权，筛选是否加参数
                QuaveNor.Auth auth = AuthHelper.GetAuth(dbAccount);
                // URL rewriting runs before the validation result is checked, so it also runs for
                // a row that is about to be rejected. GetDelNewUrl is applied first; tracking
                // parameters are added only when the account has the data link open and
                // ParameterOpt is Yes.
                keyword.VisitUrl = CsvImportHelper.GetDelNewUrl(keyword.VisitUrl);
                keyword.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(keyword.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(auth) && this.result.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    // The mobile URL gets mMPara and the PC URL gets mPCPara.
                    keyword.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(keyword.MobileVisitUrl, DefaultValueConfig.mMPara);
                    keyword.VisitUrl = CsvImportHelper.GetAddPerUrl(keyword.VisitUrl, DefaultValueConfig.mPCPara);
                }  
                if (!result.Result)
                {
                    return result;
                }
                //根据关键词获取Id
                Int64 keywordId = BTag.GetKey(keyword.Keyword);
                //导入时查询计划的列组合，格式是；导入列+固定列
                List<SqlColumn> cols = new List<SqlColumn>();
                // The key is the trimmed keyword text from BTag.GetKey, and the lookup reads the
                // imported columns plus the fixed existence columns within the parent group's id.
                cols.AddRange(columns);
                cols.AddRange(CsvImportHelper.KeywordExistColumns);

                DataReaderItem? reader = BKeyword.HasCSVImport(db, parentGrop.GroupId, keywordId, cols);
                if (reader == null)
                {
                    // A new keyword is written only under Insert or All, after validation against
                    // the full keyword column list.
                    if (this.result.Setting.ImportOpt == ImportOperat.Insert || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        //校验关键词
                        List<ValidResult> result2 = KeywordValid.CsvImportValid(keyword, csvImportHelperCommon.KeywordColumns, dbAccount);
                        keyword.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(result2), "");
                        result = ImportKeywordInsert(keyword, keywordId, package, parentGrop);
                        if (result.Result == false)
                        {
                            return result;
                        }
                    }
                }
                else
                {
                    // An existing keyword is updated only under Update or All, and validated only
                    // on the imported columns.
                    if (this.result.Setting.ImportOpt == ImportOperat.Update || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        //校验关键词
                        List<ValidResult> result2 = KeywordValid.CsvImportValid(keyword, package.Package, dbAccount);
                        keyword.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(result2), "");
                        result = ImportKeywordUpdate(keyword, reader.Value, package, parentGrop);
                        if (result.Result == false)
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 校验关键词
        /// </summary>
        /// <param name="package"></param>
        /// <param name="keyword"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private ImportResult ValidKeyword(ImportPackageModel package, out MKeyword keyword, out List<SqlColumn> columns)
        {
            //初始化返回结果为真
            ImportResult result = new ImportResult();
            // Keyword counterpart of ValidPackage, covering keyword text, pause, price with price
            // type, match type and both URLs. Parse failures reject the row with resource 20918;
            // only the keyword text is rule-checked into LocalStatus.
            result.Result = true;
            //校验完的结果
            keyword = new MKeyword();
            //校验完的列
            columns = new List<SqlColumn>();
            //校验结果
            List<ValidResult> validResults = new List<ValidResult>();
            //逐列校验
            //校验结果
            ValidResult valResult;
            string colName;
            try
            {
                foreach (var item in package.Package)
                {
                    valResult = null;
                    columns.Add(item.Column);
                    colName = item.Column.Name.ToLower();
                    switch (colName)
                    {
                        case var _ when colName == StringResource.Get(3282):
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            // The keyword is trimmed after HeadIsEmpty, while ValidColumn sees the
                            // untrimmed cell.
                            keyword.Keyword = item.Data.Trim();
                            //校验关键词
                            valResult = KeywordValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case var _ when colName == StringResource.Get(3540):
                            EPause pause;
                            // An unparsable pause rejects the row, so Pause is set whenever this
                            // column was imported.
                            if (csvImportHelper.TryGetPause(item.Data, out pause))
                            {
                                keyword.Pause = pause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20918);
                                return result;
                            }
                            break;
                        // For the price column, PriceType is added to the column list so the
                        // existence lookup returns the stored price type, which KeywordUpdateExec
                        // compares.
                        case var _ when colName == StringResource.Get(3300):
                            //导入的列表把价格分类列加进去
                            columns.Add(KeywordEditor.PriceType);
                            double price;
                            EPriceType priceType;
                            // Price and price type come from one cell; a cell that does not parse
                            // into both rejects the row.
                            if (csvImportHelper.TryGetPrice(item.Data, out price, out priceType))
                            {
                                keyword.Price = price;
                                keyword.PriceType = priceType;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20918);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(3422):
                            int ps;
                            // The parsed match type is stored as an int; without this column an
                            // insert falls back to 1.
                            if (csvImportHelper.TryGetMatchType(item.Data, out ps))
                            {
                                keyword.MatchType = ps;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20918);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(3342):
                            // Characters from resource 19838 are stripped from both ends before
                            // HttpCheck adjusts the URL in place.
                            string url = TrimChars(item.Data);
                            CsvImportHelper.HttpCheck(ref url);
                            keyword.VisitUrl = url;
                            break;
                        case var _ when colName == StringResource.Get(3378):
                            // The mobile URL gets the same trimming and HttpCheck as the PC URL.
                            string urlm = TrimChars(item.Data);
                            CsvImportHelper.HttpCheck(ref urlm);
                            keyword.MobileVisitUrl = urlm;
                            break;
                        default:
                            break;
                    }
                    //如果有校验错误的返回，加到总校验名单里
                    if (valResult != null)
                        validResults.Add(valResult);
                }
                //生成序列化结果
                if (validResults.Count > 0)
                    keyword.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                // Only the keyword-text check can add entries to validResults here.
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 导入关键词的更新
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="reader"></param>
        /// <param name="package"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        private ImportResult ImportKeywordUpdate(MKeyword keyword, DataReaderItem reader, ImportPackageModel package, MGroup group)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Same flow as the other update handlers. The tag row carries both the plan id and the
            // group id of the parent group.
            result.Result = true;
            try
            {
                //根据导入的数据和错误情况对比，生成新的错误信息
                string errors2 = CsvImportHelper.GetLocalError((string)reader[KeywordEditor.LocalStatus], keyword.LocalStatus, package.Package);
                //导入的列
                ParameterArray para = KeywordUpdateExec(keyword, package, reader);
                //不是旧的连词检查的错误信息就增加到参数集里
                if (!CsvImportHelper.CheckErrors((string)reader[KeywordEditor.LocalStatus], errors2))
                {
                    // The merged error text is written only when CheckErrors returns false.
                    para.Add(KeywordEditor.LocalStatus, errors2);
                }
                //没有要修改的数据就返回
                if (para == null || para.Count == 0)
                    return result;
                List<Command> commnads = new List<Command>();
                //生成命令
                Command command = KeywordEditor.Update(para.ToArray(), KeywordEditor.KeywordId == (string)reader[KeywordEditor.KeywordId]);
                commnads.Add(command);
                //如果修改前是最新的，增加一个是计划则标签，计划的标签命令
                if ((int)(reader[KeywordEditor.Tag]) == (int)ETagType.NONE)
                {
                    // The tag row is added only when the stored Tag is NONE.
                    Command Tag = BKeywordEditor.InsertTagCommand((Int64)reader[KeywordEditor.KeywordId], group.PlanId, group.GroupId, ETagType.Update, errors2, 0);
                    commnads.Add(Tag);
                }
                ImportAddCommands(commnads);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 导入关键词的新增
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="repeatId"></param>
        /// <param name="package"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        private ImportResult ImportKeywordInsert(MKeyword keyword, Int64 repeatId, ImportPackageModel package, MGroup group)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Inserts a keyword under the parent group with the next keyword id. An unset match
            // type becomes 1, both quality fields start at 5, and the name key is stored as
            // Repeat. The keyword row, list row and Add tag row go to the batch, then the id
            // counter advances.
            result.Result = true;
            try
            {
                Int64 kwid = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(dbAccount, ELocalMateriayType.Keyword);
                // Keyed by the parent group id for the final UpdateTagRepeat pass.
                dicKeywordHasUpdateRepeat[group.GroupId] = group.GroupId;
                List<Command> commnads = new List<Command>();
                Command addKeyword = KeywordEditor.Insert(
                        KeywordEditor.KeywordId == kwid,
                        KeywordEditor.Keyword == keyword.Keyword,
                        KeywordEditor.Pause == (short)(int)keyword.Pause,
                        KeywordEditor.Price == keyword.Price,
                        KeywordEditor.PriceType == (int)keyword.PriceType,
                        KeywordEditor.MatchType == (keyword.MatchType == null ? 1 : keyword.MatchType.Value),
                        KeywordEditor.PcDestinationUrl == keyword.VisitUrl,
                        KeywordEditor.MobileDestinationUrl == keyword.MobileVisitUrl,
                        KeywordEditor.PcQuality == 5,
                        KeywordEditor.MobileQuality == 5,
                        KeywordEditor.Tag == (int)ETagType.Add,
                        KeywordEditor.Repeat == repeatId,
                        KeywordEditor.LocalStatus == keyword.LocalStatus,
                        KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword)
                    );
                commnads.Add(addKeyword);
                // The list row records the keyword under both its group and its plan.
                Command akl = BKeywordList.InsertCommand(kwid, group.GroupId, group.PlanId, keyword.Keyword);
                commnads.Add(akl);
                Command addTag = BKeywordEditor.InsertTagCommand(kwid, group.PlanId, group.GroupId, ETagType.Add, keyword.LocalStatus, 0);
                commnads.Add(addTag);
                //Id累加，为下次添加的Id准备好
                Prilarix.Editor.SogouSEM.Common.AddMaterialID.SetUUID(dbAccount);
                ImportAddCommands(commnads);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 关键词修改时的处理
        /// </summary>
        /// <param name="kw"></param>
        /// <param name="package"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        private ParameterArray KeywordUpdateExec(MKeyword kw, ImportPackageModel package, DataReaderItem table)
        {
            // Keyword counterpart of ImportUpdateExec, covering keyword, pause, price, match type
            // and both URLs.
            ParameterArray pas = new ParameterArray();
            foreach (var item in package.Package)
            {
                object v = null;
                string colName = item.Column.Name.ToLower();
                switch (colName)
                {
                    case var _ when colName == StringResource.Get(3282):
                        v = CsvImportHelper.CheckParameter(item.Column, kw.Keyword, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3540):
                        v = CsvImportHelper.CheckParameter(item.Column, (int)kw.Pause, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3300):
                        // When the price column is imported, the price type is compared on its own
                        // and written whenever it differs, even if the price itself is unchanged.
                        v = CsvImportHelper.CheckParameter(item.Column, kw.Price, table[item.Column]);
                        if (CsvImportHelper.CheckParameter(KeywordEditor.PriceType, kw.PriceType, table[KeywordEditor.PriceType]) != null)
                        {
                            pas.Add(KeywordEditor.PriceType, (int)kw.PriceType);
                        }
                        break;
                    case var _ when colName == StringResource.Get(3422):
                        v = CsvImportHelper.CheckParameter(item.Column, kw.MatchType, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3342):
                        v = CsvImportHelper.CheckParameter(item.Column, kw.VisitUrl, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3378):
                        v = CsvImportHelper.CheckParameter(item.Column, kw.MobileVisitUrl, table[item.Column]);
                        break;
                    default:
                        break;
                }
                if (v != null)
                {
                    BTag.AddPara(item.Column.Column, v, ref pas);
                }
            }
            // Tag becomes Update only for an untagged keyword with at least one change.
            if (pas.Count > 0 && (int)(table[KeywordEditor.Tag]) == (int)ETagType.NONE)
            {
                pas.Add(KeywordEditor.Tag, (int)ETagType.Update);
            }
            return pas;
        }
        /// <summary>
        /// 导入创意
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        private ImportResult ImportIdeaV4(ImportPackageModel package)
        {
            // Handles one idea package like ImportKeyword, with the key built from title,
            // description 1 and description 2. The result starts as false, so a package without
            // cells or without a cached parent group comes back with Result false, and importList
            // logs it.
            ImportResult result = new ImportResult();
            result.Result = false;
            try
            {
                MGroup parentGrop = GetGroupCacheValue(package.ParentPlanName, package.ParentGroupName);
                if (package.Package == null || package.Package.Count == 0 || parentGrop == null)
                {
                    return result;
                }
                //校验创意
                MIdea idea = new MIdea();
                //校验完的列
                List<SqlColumn> columns = new List<SqlColumn>();
                // ValidIdeaV4 replaces the initial false result; from here on success depends on
                // validation and the insert or update.
                result = ValidIdeaV4(package, out idea, out columns);
                // The URLs get the same removal and parameter handling as keywords, before the
                // validation result is checked.
                idea.VisitUrl = CsvImportHelper.GetDelNewUrl(idea.VisitUrl);
                idea.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(idea.MobileVisitUrl);
                //根据账户授权，筛选是否加参数
                QuaveNor.Auth auth = AuthHelper.GetAuth(dbAccount);
                if (TrackReport.IsOpenDataLink(auth) && this.result.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    idea.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(idea.MobileVisitUrl, DefaultValueConfig.mMPara);
                    idea.VisitUrl = CsvImportHelper.GetAddPerUrl(idea.VisitUrl, DefaultValueConfig.mPCPara);
                }
                if (!result.Result)
                {
                    return result;
                }
                //根据标题+描述1+描述2获取Id
                Int64 ideaId = BTag.GetKey(idea.IdeaTitle + idea.Desc1 + idea.Desc2);
                //导入时查询计划的列组合，格式是；导入列+固定列
                List<SqlColumn> cols = new List<SqlColumn>();
                // The key input is a plain concatenation. When description 2 is not imported it is
                // null and adds nothing, so title T with description D keys on TD. The lookup
                // reads the imported columns plus the fixed existence columns.
                cols.AddRange(columns);
                cols.AddRange(CsvImportHelper.IdeaExistColumns);
                // A group added in this run cannot have stored ideas yet, so the lookup is skipped
                // and the idea is treated as new.
                DataReaderItem? reader = parentGrop.Tag == ETagType.Add ? null : BIdea.CsvImportHas(db, parentGrop.GroupId, ideaId, cols);

                if (reader == null)
                {
                    if (this.result.Setting.ImportOpt == ImportOperat.Insert || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        // New ideas are validated against the full idea column list.
                        List<ValidResult> valres = IdeaValid.CsvImportValid(idea, csvImportHelperCommon.IdeaColumns, dbAccount);
                        idea.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(valres), "");
                        result = ImportIdeaInsertV4(idea, ideaId, package, parentGrop);
                        if (result.Result == false)
                        {
                            return result;
                        }
                    }
                }
                else
                {
                    // Existing ideas are updated only under Update or All, validated on the
                    // imported columns only.
                    if (this.result.Setting.ImportOpt == ImportOperat.Update || this.result.Setting.ImportOpt == ImportOperat.All)
                    {
                        List<ValidResult> valres = IdeaValid.CsvImportValid(idea, package.Package, dbAccount);
                        idea.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(valres), "");
                        result = ImportIdeaUpdateV4(idea, reader.Value, package, parentGrop);
                        if (result.Result == false)
                        {
                            return result;
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }
        }
        /// <summary>
        /// 校验搜狗创意
        /// </summary>
        /// <param name="package">要导入的数据包</param>
        /// <param name="idea">校验完毕的创意对象</param>
        /// <param name="columns">导入列</param>
        private ImportResult ValidIdeaV4(ImportPackageModel package, out MIdea idea, out List<SqlColumn> columns)
        {
            //初始化返回结果为真
            ImportResult result = new ImportResult();
            // Fills an MIdea from the cells: title, both descriptions, pause, both destination
            // URLs and both display URLs. Among these cells, only a pause that cannot be parsed
            // rejects the row.
            result.Result = true;
            //校验完的结果
            idea = new MIdea();
            //校验完的列
            columns = new List<SqlColumn>();
            //校验结果
            List<ValidResult> validResults = new List<ValidResult>();
            //逐列校验
            string colName;
            try
            {
                foreach (var item in package.Package)
                {
                    columns.Add(item.Column);
                    colName = item.Column.Name.ToLower();
                    switch (colName)
                    {
                        case var _ when colName == StringResource.Get(2952):
                            // The title is stored after HeadIsEmpty, and this is the form used in
                            // the key.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            idea.IdeaTitle = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case var _ when colName == StringResource.Get(2988):
                            idea.Desc1 = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case var _ when colName == StringResource.Get(3016):
                            // Description 2 is read only when the setting asks to import it.
                            // Otherwise it stays null, which leaves it out of the key and writes
                            // null on insert.
                            if (this.result.Setting.Desc2Opt == NoDesc2Operat.Import)
                            {
                                idea.Desc2 = item.Data;
                                IdeaValid.ValidColumn(item.Column.Column, item.Data);
                            }
                            break;
                        case var _ when colName == StringResource.Get(3540):
                            EPause pause;
                            // Pause is always set when this column is present, since an unparsable
                            // cell ends the method.
                            if (csvImportHelper.TryGetPause(item.Data, out pause))
                            {
                                idea.Pause = pause;
                            }
                            else
                            {
                                result.Result = false;
                                result.Message = item.Column.Title + StringResource.Get(20918);
                                return result;
                            }
                            break;
                        case var _ when colName == StringResource.Get(3342):
                            // The URL is stored after HttpCheck, while ValidColumn is given the
                            // raw cell.
                            string url = item.Data;
                            CsvImportHelper.HttpCheck(ref url);
                            idea.VisitUrl = url;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, dbAccount);
                            break;
                        case var _ when colName == StringResource.Get(21288):
                            // Display URLs are stored as read, without HttpCheck.
                            idea.ShowUrl = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, dbAccount);
                            break;
                        case var _ when colName == StringResource.Get(3378):
                            string urlm = item.Data;
                            CsvImportHelper.HttpCheck(ref urlm);
                            idea.MobileVisitUrl = urlm;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, dbAccount);
                            break;
                        case var _ when colName == StringResource.Get(21316):
                            idea.MobileShowUrl = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, dbAccount);
                            break;
                        default:
                            break;
                    }
                }
                if (validResults.Count > 0)
                    idea.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(validResults), "");
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }

        }

        /// <summary>
        /// 导入时的更新操作
        /// </summary>
        /// <param name="idea">要更新的数据</param>
        /// <param name="reader">旧的数据</param> 
        /// <param name="package"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        private ImportResult ImportIdeaUpdateV4(MIdea idea, DataReaderItem reader, ImportPackageModel package, MGroup group)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Same flow as the other update handlers, with the plan and group ids of the parent
            // group on the tag row.
            result.Result = true;
            try
            {
                //根据导入的数据和错误情况对比，生成新的错误信息
                string errors2 = CsvImportHelper.GetLocalError((string)reader[IdeaEditor.LocalStatus], idea.LocalStatus, package.Package);
                //导入的列
                ParameterArray para = IdeaUpdateExecV4(idea, package, reader);
                //不是旧的连词检查的错误信息就增加到参数集里
                if (!CsvImportHelper.CheckErrors((string)reader[IdeaEditor.LocalStatus], errors2))
                {
                    // The merged error text is written only when CheckErrors returns false.
                    para.Add(IdeaEditor.LocalStatus, errors2);
                }
                //没有要修改的数据就返回
                if (para == null || para.Count == 0)
                    return result;
                List<Command> commnads = new List<Command>();
                //生成命令
                Command command = IdeaEditor.Update(para.ToArray(), IdeaEditor.IdeaId == (string)reader[IdeaEditor.IdeaId]);
                commnads.Add(command);
                //如果修改前是最新的，增加一个是计划则标签，计划的标签命令
                if ((int)(reader[IdeaEditor.Tag]) == (int)ETagType.NONE)
                {
                    // The tag row is added only when the stored Tag is NONE.
                    Command impIdeaTag = BIdeaEditor.InsertTagCommand((Int64)reader[IdeaEditor.IdeaId], group.PlanId, group.GroupId, ETagType.Update, errors2, 0);
                    commnads.Add(impIdeaTag);
                }
                ImportAddCommands(commnads);
                return result;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }

        }
        /// <summary>
        /// 导入时的新增操作
        /// </summary>
        /// <param name="idea"></param>
        /// <param name="repeatId"></param>
        /// <param name="package"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        private ImportResult ImportIdeaInsertV4(MIdea idea, Int64 repeatId, ImportPackageModel package, MGroup group)
        {
            //初始化返回结果
            ImportResult result = new ImportResult();
            // Inserts the idea with the next idea id. It queues the idea row, a list row with the
            // title and both descriptions, and an Add tag row, then advances the id counter.
            result.Result = true;
            try
            {
                Int64 ideaId = Prilarix.Editor.SogouSEM.Common.AddMaterialID.GetAddID(dbAccount, ELocalMateriayType.Idea);
                // Keyed by the parent group id for the final UpdateTagRepeat pass.
                dicIdeaHasUpdateRepeat[group.GroupId] = group.GroupId;
                List<Command> commnads = new List<Command>();
                // Repeat stores the key built from title and descriptions in ImportIdeaV4.
                Command addIdea = IdeaEditor.Insert(
                        IdeaEditor.IdeaId == ideaId,
                        IdeaEditor.Title == idea.IdeaTitle,
                        IdeaEditor.Description1 == idea.Desc1,
                        IdeaEditor.Description2 == idea.Desc2,
                        IdeaEditor.Pause == (short)(int)idea.Pause,
                        IdeaEditor.PcDestinationUrl == idea.VisitUrl,
                        IdeaEditor.PcDisplayUrl == idea.ShowUrl,
                        IdeaEditor.MobileDestinationUrl == idea.MobileVisitUrl,
                        IdeaEditor.MobileDisplayUrl == idea.MobileShowUrl,
                        IdeaEditor.Tag == (int)ETagType.Add,
                        IdeaEditor.Repeat == repeatId,
                        IdeaEditor.LocalStatus == idea.LocalStatus,
                        IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea)
                    );
                commnads.Add(addIdea);
                Command impIdeaL = BIdeaList.InsertCommand(ideaId, group.GroupId, group.PlanId, idea.IdeaTitle, idea.Desc1, idea.Desc2, 0);
                commnads.Add(impIdeaL);
                Command impIdeaTag = BIdeaEditor.InsertTagCommand(ideaId, group.PlanId, group.GroupId, ETagType.Add, idea.LocalStatus, 0);
                commnads.Add(impIdeaTag);
                //Id累加，为下次添加的Id准备好
                Prilarix.Editor.SogouSEM.Common.AddMaterialID.SetUUID(dbAccount);
                ImportAddCommands(commnads);
                return result;//此时的初始化仍为真
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                result.Result = false;
                result.Message = GetErrorMsg(package.Line, ex.Message);
                return result;
            }


        }
        /// <summary>
        /// 创意更新时的处理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="package"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        private ParameterArray IdeaUpdateExecV4(MIdea e, ImportPackageModel package, DataReaderItem table)
        {
            // Idea counterpart of ImportUpdateExec. Description 2 is compared only under the same
            // Desc2Opt setting that decided whether it was read.
            ParameterArray pas = new ParameterArray();
            foreach (var item in package.Package)
            {
                object v = null;
                string colName = item.Column.Name.ToLower();
                switch (colName)
                {
                    case var _ when colName == StringResource.Get(2952):
                        v = CsvImportHelper.CheckParameter(item.Column, e.IdeaTitle, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(2988):
                        v = CsvImportHelper.CheckParameter(item.Column, e.Desc1, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3016):
                        if (this.result.Setting.Desc2Opt == NoDesc2Operat.Import)
                        {
                            v = CsvImportHelper.CheckParameter(item.Column, e.Desc2, table[item.Column]);
                        }
                        break;
                    case var _ when colName == StringResource.Get(3540):
                        v = CsvImportHelper.CheckParameter(item.Column, (int)e.Pause, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3342):
                        v = CsvImportHelper.CheckParameter(item.Column, e.VisitUrl, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(21288):
                        v = CsvImportHelper.CheckParameter(item.Column, e.ShowUrl, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(3378):
                        v = CsvImportHelper.CheckParameter(item.Column, e.MobileVisitUrl, table[item.Column]);
                        break;
                    case var _ when colName == StringResource.Get(21316):
                        v = CsvImportHelper.CheckParameter(item.Column, e.MobileShowUrl, table[item.Column]);
                        break;
                    default:
                        break;
                }
                if (v != null)
                {
                    BTag.AddPara(item.Column.Column, v, ref pas);
                }
            }
            // Tag becomes Update only for an untagged idea with at least one change.
            if (pas.Count > 0 && (int)(table[IdeaEditor.Tag]) == (int)ETagType.NONE)
            {
                pas.Add(IdeaEditor.Tag, (int)ETagType.Update);
            }
            return pas;
        }

        /// <summary>
        /// 错误信息日志
        /// </summary>
        /// <param name="msg">错误信息</param>
        /// <param name="ori">错误行信息</param>
        private void Log(string msg, List<string> ori)
        {
            // Called from both threads. The lock on progress keeps the log write and the
            // error-count update together, and ProgressPlus takes the same lock. The list passed
            // in is modified: the message and the account name are inserted at its front.
            lock (progress)
            {
                if (ori == null)
                {
                    ori = new List<string>();
                }
                ori.Insert(0, msg);
                ori.Insert(1, accountName);
                progress.WriteLog(ori.ToArray());
                // The running error count lives in progress.Tag, read through MyConvert.ToInt with
                // 0 as the fallback and then written back one higher.
                int errCount = MyConvert.ToInt(progress.Tag, 0);
                Interlocked.Increment(ref errCount);
                progress.Tag = errCount;
            }
        }
        /// <summary>
        /// 进度加1
        /// </summary>
        private void ProgressPlus()
        {
            // Both threads advance progress: Import for a leading untyped row, importList for each
            // counted package. The read, increment and SetValue therefore happen under the
            // progress lock.
            lock (progress)
            {
                int process = MyConvert.ToInt(progress.Value, 0);
                Interlocked.Increment(ref process);
                progress.SetValue(process);
            }

        }
        /// <summary>
        /// 添加导入包到队列
        /// </summary>
        /// <param name="package"></param>
        private void AddImportPackage(ImportPackageModel package)
        {
            // The package is dropped silently when no queue exists.
            if (QueueImport != null)
            {
                // While the queue holds more than AppConfig.QueueMaxCount packages, the producer
                // sleeps in 1 ms steps; a cancel ends the wait.
                if (QueueImport.Count > AppConfig.QueueMaxCount)
                {
                    while (!progress.IsCancel && QueueImport.Count > AppConfig.QueueMaxCount)
                    {
                        Thread.Sleep(1);
                    }
                }
                // Once cancelled, only the null end marker is queued, so a consumer blocked on an
                // empty queue wakes and leaves through its own cancel check.
                if (progress.IsCancel && package != null)
                    return;

                QueueImport.Add(package);

            }
        }
        /// <summary>
        /// 获取要导入数据的类型
        /// </summary>
        /// <param name="csvReader"></param>
        /// <returns></returns>
        private ELocalMateriayType GetLocalMateriayType(CsvReader csvReader)
        {
            // Chooses the row's type from the first key cell that is non-empty and not equal to
            // resource 19838, checking idea title, keyword, group name, then plan name. A row with
            // both a keyword and an idea title is an idea; a row with only a plan name is a plan.
            // Unmapped key columns are skipped, and any read error yields NONE.
            try
            {
                //创意
                var impLocType = ELocalMateriayType.Idea;
                if (dicImport.ContainsKey(impLocType) && dicImport[impLocType].ContainsKey(IdeaEditor.Title.Name))
                {
                    int ideaKeyIndex = dicImport[impLocType][IdeaEditor.Title.Name].Index;
                    string ideaKey = csvReader.GetField<string>(ideaKeyIndex);
                    if (!string.IsNullOrEmpty(ideaKey) && ideaKey != StringResource.Get(19838))
                    {
                        return ELocalMateriayType.Idea;
                    }
                }
                //关键词
                var impLocType2 = ELocalMateriayType.Keyword;
                if (dicImport.ContainsKey(impLocType2) && dicImport[impLocType2].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    int ideaKeyIndex = dicImport[impLocType2][KeywordEditor.Keyword.Name].Index;
                    string ideaKey = csvReader.GetField<string>(ideaKeyIndex);
                    if (!string.IsNullOrEmpty(ideaKey) && ideaKey != StringResource.Get(19838))
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }
                //单元
                var impLocType3 = ELocalMateriayType.Group;
                if (dicImport.ContainsKey(impLocType3) && dicImport[impLocType3].ContainsKey(GroupEditor.GroupName.Name))
                {
                    int ideaKeyIndex = dicImport[impLocType3][GroupEditor.GroupName.Name].Index;
                    string ideaKey = csvReader.GetField<string>(ideaKeyIndex);
                    if (!string.IsNullOrEmpty(ideaKey) && ideaKey != StringResource.Get(19838))
                    {
                        return ELocalMateriayType.Group;
                    }
                }
                //计划
                var impLocType4 = ELocalMateriayType.Plan;
                if (dicImport.ContainsKey(impLocType4) && dicImport[impLocType4].ContainsKey(PlanEditor.PlanName.Name))
                {
                    int ideaKeyIndex = dicImport[impLocType4][PlanEditor.PlanName.Name].Index;
                    string ideaKey = csvReader.GetField<string>(ideaKeyIndex);
                    if (!string.IsNullOrEmpty(ideaKey) && ideaKey != StringResource.Get(19838))
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                // No key cell had a usable value, so the row has no type.
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                AppLog.Error(ex);
                return ELocalMateriayType.NONE;
            }
        }
        /// <summary>
        /// 获取错误结果
        /// </summary>
        /// <param name="line"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private string GetErrorMsg(int line, string message)
        {
            // Uses the same format and arguments that the plan handlers pass to string.Format
            // directly.
            return string.Format(StringResource.Get(20474), line, message);
        }
        /// <summary>
        /// 添加计划到缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void AddPlanCache(string key, MPlan value)
        {
            // A null name is not cached.
            if (key != null)
            {
                // When the name starts with resource 19838 only its first character is removed,
                // and the same step runs in GetPlanCacheValue, so both sides build the same key.
                if (key.StartsWith(StringResource.Get(19838)))
                {
                    key = key.Remove(0, 1);
                }
                // Writes are locked on the dictionary together with the reads in
                // GetPlanCacheValue.
                lock (planCacheDic)
                {
                    planCacheDic[key] = value;
                }
            }
        }
        /// <summary>
        /// 添加单元到缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="key1"></param>
        /// <param name="value"></param>
        private void AddGroupCache(string key, string key1, MGroup value)
        {
            // Two-level cache, plan name then group name, with the same prefix handling applied to
            // both keys. A null on either key skips caching.
            if (key != null && key1 != null)
            {
                if (key.StartsWith(StringResource.Get(19838)))
                {
                    key = key.Remove(0, 1);
                }
                if (key1.StartsWith(StringResource.Get(19838)))
                {
                    key1 = key1.Remove(0, 1);
                }
                lock (planGrouprDic)
                {
                    // The inner dictionary for a plan is created on first use, under the lock, so
                    // two groups of one plan share it.
                    if (!planGrouprDic.ContainsKey(key))
                    {
                        planGrouprDic[key] = new ConcurrentDictionary<string, MGroup>();
                    }
                    planGrouprDic[key][key1] = value;
                }
            }
        }
        /// <summary>
        /// 获取计划的缓存数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private MPlan GetPlanCacheValue(string key)
        {
            // Returns null for a null name or an uncached plan.
            MPlan value = null;
            if (key != null)
            {
                if (key.StartsWith(StringResource.Get(19838)))
                {
                    key = key.Remove(0, 1);
                }
                lock (planCacheDic)
                {
                    planCacheDic.TryGetValue(key, out value);
                }
            }

            return value;
        }
        /// <summary>
        /// 获取单元的缓存数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="key1"></param>
        /// <returns></returns>
        private MGroup GetGroupCacheValue(string key, string key1)
        {
            // Returns null when the group name is null or empty, or when the plan and group pair
            // is not cached. Both keys get the same prefix handling as in AddGroupCache.
            MGroup value = null;
            if (!string.IsNullOrEmpty(key1))
            {
                if (key.StartsWith(StringResource.Get(19838)))
                {
                    key = key.Remove(0, 1);
                }
                if (key1.StartsWith(StringResource.Get(19838)))
                {
                    key1 = key1.Remove(0, 1);
                }
                lock (planGrouprDic)
                {
                    if (planGrouprDic.ContainsKey(key))
                    {
                        planGrouprDic[key].TryGetValue(key1, out value);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 去除字符串两端的指定字符
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        private string TrimChars(string str)
        {
            // Each character of resource 19838 is treated as a trim character on both ends; str
            // must not be null.
            return str.Trim(StringResource.Get(19838).ToArray());
        }
        /// <summary>
        /// 增加临时的命令集
        /// </summary>
        /// <param name="cms"></param>
        private void ImportAddCommands(List<Command> cms)
        {
            // Appends one record's commands to the shared batch while holding a lock on the object
            // returned by StringResource.Get(21666), and executes the batch once it reaches
            // AppConfig.CommandMaxCount. Example: with a limit of 300 and 298 pending, a plan
            // insert adds 3 and 301 commands run at once.
            try
            {
                //判断添加时别的线程是否在操作，如果在锁定
                lock (StringResource.Get(21666))
                {
                    commands.AddRange(cms);
                    //大于规定的数量，执行该命令
                    if (commands.Count >= AppConfig.CommandMaxCount)
                    {
                        // If the database reports fewer affected rows than commands, the whole
                        // batch is logged as JSON. The batch is cleared in either case.
                        if (Operation.ExecuteNonQuery(db, commands.ToArray()) < commands.Count)
                        {
                            AppLog.Error(StringResource.Get(21692) + MyJson.SerializeObject(commands, ""));
                        }
                        commands.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error the pending batch is dropped, including commands queued by earlier
                // rows, and the exception is rethrown so the calling handler reports it against
                // the current row.
                AppLog.Error(StringResource.Get(21736), ex);
                commands.Clear();
                throw;
            }
        }
        /// <summary>
        /// 比较两组地域值是否相同
        /// </summary>
        /// <param name="aKey">导入值</param>
        /// <param name="bKey">保存值</param>
        /// <returns>相同返回True，不相同返回false</returns>
        private bool CompareT(string aKey, string bKey)
        {
            // Compares two JSON integer lists as multisets: the counts must match, then the sorted
            // lists are compared element by element. Example: [5,2,2] and [2,5,2] are equal, while
            // [2,5] and [2,5,5] differ by count.
            List<int> retA = MyJson.Deserialize<List<int>>(aKey);
            List<int> retB = MyJson.Deserialize<List<int>>(bKey);
            if (retA.Count != retB.Count)
            {
                return false;
            }
            // Sorting happens in place on the freshly deserialised lists, so neither input string
            // is affected.
            retA.Sort();
            retB.Sort();
            for (int i = 0; i < retA.Count; i++)
            {
                if (retA[i] != retB[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
