/*
 * Imports a CSV export of ad materials into the local editor database as plan, group, keyword and
 * idea inserts or updates. Import reads the rows on the caller's thread, sorts each one by its
 * deepest filled name column, and queues one package per row; the first time a plan or group name
 * appears, a parent package for it is queued ahead of the row. DataParse, started by the
 * constructor on a background thread, takes packages in queue order, so a parent reaches _PlanName
 * or _GroupName before its children look it up. The parsers match rows to stored records by a
 * repeat hash and buffer SQL commands. A null package ends the queue, and Import then waits for
 * _IsComplete.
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
using static QuaveNor.Report;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using static Prilarix.Data.V3.Sem;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 汇川CSV数据导入实现类
    /// </summary>
    public class HuiChuanCsvImport
    {
        /// <summary>
        /// 进度对象
        /// </summary>
        private Prilarix.Common.Progress _Progress;
        /// <summary>
        /// 导入选项
        /// </summary>
        private ImportSelectResult _PInport;
        /// <summary>
        /// 数据库索引
        /// </summary>
        private DBIndex _DBIndex;
        /// <summary>
        /// 账户编号
        /// </summary>
        private long _Acc;
        /// <summary>
        /// 帐户名
        /// </summary>
        private string _AccountName=string.Empty;
        /// <summary>
        /// 相关的查询对象
        /// </summary>
        private CsvImportHelperHuiChuan _ServerHelper;
        /// <summary>
        /// Parses region and schedule values and supplies the enum converters that the validators
        /// get when a plan, group, keyword or idea is new; _ServerHelper parses the other column
        /// values.
        /// </summary>
        private CsvImportHelperCommon _CommonHelper;
        /// <summary>
        /// 当前导入账户的注册区域，包含10009999时取值10009999
        /// </summary>
        private string _Region = string.Empty;
        /// <summary>
        /// 要执行的数据库命令
        /// </summary>
        private List<Command> _Cmds = new List<Command>();
        /// <summary>
        /// 导入结果
        /// </summary>
        private ImportResult _Result = new ImportResult { Result = true };
        /// <summary>
        /// Set only in DataParse's finally block, so it becomes true whether the consumer ended
        /// normally, by cancel or by an exception. Import polls it after queuing the end marker, so
        /// Import never returns while DataParse is still flushing commands or refreshing repeat
        /// status.
        /// </summary>
        private bool _IsComplete = false;
        /// <summary>
        /// 记录csv中列的英文名字对应的中文信息
        /// </summary>
        private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> _Header =
            new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();
        /// <summary>
        /// CSV文件的编码格式
        /// </summary>
        private Encoding _Encode = Encoding.Default;
        /// <summary>
        /// CSV解析配置名称
        /// </summary>
        private string _HuiChuan = "HuiChuan";
        /// <summary>
        /// 键值===>计划名称，组名称
        /// 计划存在的联动型或独立型，所有组名称不能重复
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>> _GroupName =
            new ConcurrentDictionary<string, ConcurrentDictionary<string, MGroup>>();
        /// <summary>
        /// 键值=》计划名称，计划编号
        /// </summary>
        private ConcurrentDictionary<string, MPlan> _PlanName = new ConcurrentDictionary<string, MPlan>();
        /// <summary>
        /// 键值==》组名称，编号
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> _GroupNameExist =
            new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
        /// <summary>
        /// 计划编号====》编号
        /// 要设置重复状态的计划编号
        /// 导入组物料会涉及进度计划的重复状态
        /// </summary>
        private ConcurrentDictionary<long, long> _RepeatPlan = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 组编号====》组编号
        /// 要设置重复状态的组编号集合
        /// 导入关键词会涉及进度组的重复状态
        /// </summary>
        private ConcurrentDictionary<long, long> _RepeatGroup = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 关键词编号====》关键词编号
        /// 要设置重复状态的关键词编号集合
        /// 导入创意会涉及进度关键词的重复状态
        /// </summary>
        private ConcurrentDictionary<long, long> _RepeatKeyword = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 创意编号====》创意编号
        /// 要设置重复状态的创意编号集合
        /// 导入物料会涉及进度编辑器中创意的重复状态
        /// </summary>
        private ConcurrentDictionary<long, long> _RepeatIdea = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// Producer/consumer queue from Import to DataParse, created without a bound.
        /// AddPackageData throttles the producer once the queue holds more than
        /// AppConfig.QueueMaxCount packages. A null item is the end marker that makes DataParse
        /// leave its loop.
        /// </summary>
        private BlockingCollection<ImportPackageModel> _Package;
        /// <summary>
        /// Consumer thread that runs DataParse. It is a background thread, so it does not keep the
        /// process alive while it waits in Take for packages that never come.
        /// </summary>
        private Thread _Thread;
        /// <summary>
        /// Consumer loop. It takes packages until it meets the null end marker, a cancel or a
        /// failed shared result, and sends each one to the parser for its material type. A row that
        /// fails is logged and the loop goes on, so one bad row never stops the import; only an
        /// exception here sets _Result to failed. After the loop it runs the commands still
        /// buffered, then refreshes the repeat status of the plans, groups, keywords and ideas that
        /// were touched.
        /// </summary>
        private void DataParse()
        {
            try
            {
                //如果取消或者上游返回false,终止
                while (true)
                {
                    // Cancel and failure are checked before blocking in Take and again right after
                    // it, because the producer may cancel while this thread is waiting; the
                    // package taken in that case is not parsed.
                    if (_Progress.IsCancel)
                    {
                        break;
                    }
                    else if (_Result.Result == false)
                    {
                        break;
                    }
                    //取出数据包，遇到结束标记时终止
                    ImportPackageModel pkg = _Package.Take();
                    if (_Progress.IsCancel || _Result.Result == false || pkg == null)
                    {
                        break;
                    }
                    // Import skips NONE rows and never queues them, so this branch only logs a
                    // NONE package if one arrives by another path; it does not advance progress.
                    if (pkg.DataType == ELocalMateriayType.NONE)
                    {
                        Log("该数据行没有服账户、计划、组、关键词或者创意，请核对模板内容，忽略本行", pkg.OriSource);
                    }
                    else
                    {
                        ImportResult re = new ImportResult();
                        switch (pkg.DataType)
                        {
                            case ELocalMateriayType.Plan:
                                re = PlanParse(pkg);
                                break;
                            case ELocalMateriayType.Group:
                                re = GroupParse(pkg);
                                break;
                            case ELocalMateriayType.Idea:
                                re = IdeaParse(pkg);
                                break;
                            case ELocalMateriayType.Keyword:
                                re = KeywordParse(pkg);
                                break;
                        }
                        // Parent packages queued by Import carry IgnoreProgress, so progress moves
                        // once per CSV data row and not once per package. For example, the first
                        // keyword row of a new plan and group queues three packages but adds only
                        // one step.
                        if (!pkg.IgnoreProgress)
                        {
                            LineProgress();
                        }
                        // The log line is made of the parser's message, then the account name,
                        // then the row's original fields when OriSource is set. The row is only
                        // logged, and the next package is taken.
                        if (!re.Result)
                        {
                            List<string> oriSources = pkg.OriSource;
                            if (oriSources == null)
                            {
                                oriSources = new List<string>();
                            }
                            oriSources.Insert(0, re.Message);
                            oriSources.Insert(1, _AccountName);
                            _Progress.WriteLog(oriSources.ToArray());
                        }
                    }
                }
                // Nothing is written unless the progress object reports Complete. On a cancel, or
                // when the progress has not reached that state, the import is marked failed, and
                // the buffered commands and repeat refreshes are dropped.
                if (this._Progress.IsCancel||this._Progress.State!=ProgressState.Complete)
                {
                    _Result.Result = false;
                    return;
                }

                // Runs the commands left in the buffer below AppConfig.CommandMaxCount, which
                // AddCommands has not executed yet. This call does not take CommandLock.
                if (_Cmds.Count > 0)
                {
                    Operation.ExecuteNonQuery(_DBIndex, _Cmds.ToArray());
                }
                // The repeat refreshes run only after every buffered command has been executed, so
                // they work on rows that are already in the database.
                if (_RepeatPlan.Count > 0)
                {
                    // Plans are refreshed across the whole database index and not by id;
                    // _RepeatPlan only decides whether this call happens at all.
                    BPlanEditor.SetRepeat(_DBIndex);
                }
                if (_RepeatGroup.Count > 0)
                {
                    // The keys passed here are the parent plan ids that InsertGroup recorded, not
                    // group ids.
                    BGroupEditor.UpdateTagRepeat(_DBIndex, _RepeatGroup.Keys.ToList());
                }
                if (_RepeatKeyword.Count > 0)
                {
                    // The keys are the parent group ids that InsertKeyword recorded for each new
                    // keyword.
                    BKeywordEditor.UpdateTagRepeat(_DBIndex, _RepeatKeyword.Keys.ToList());
                }
                if (_RepeatIdea.Count > 0)
                {
                    // The keys are the parent group ids that InsertIdea recorded for each new
                    // idea.
                    BIdeaEditor.UpdateTagRepeat(_DBIndex, _RepeatIdea.Keys.ToList());
                }
            }
            catch (Exception ex)
            {
                // An exception here fails the whole import with its message, including one that
                // AddCommands rethrows while it flushes. Commands already executed by earlier
                // batches stay in the database.
                _Result.Result = false;
                _Result.Message = ex.Message;
                Portal.gPortal.Logger.Error(ex);
            }
            finally
            {
                // Always set, so Import's wait loop ends even after an exception.
                _IsComplete = true;
            }
        }
        /// <summary>
        /// Finds the database index and the region for the account, then starts the DataParse
        /// thread at once; that thread waits in Take until Import queues packages. The queue ends
        /// with a single null marker, so each instance serves one Import call.
        /// </summary>
        public HuiChuanCsvImport(
            Prilarix.Common.Progress aProgress,
            long aAcc,
            string aAccName,
            ImportSelectResult aResult)
        {
            this._Progress = aProgress;
            this._PInport = aResult;
            this._DBIndex = DBKeyHelper.GetTableIndex(aAcc);
            this._Acc = aAcc;
            // The account region is a JSON list of region codes. If 10009999 is one of them,
            // _Region becomes that single code; otherwise the JSON text is kept as it is and later
            // passed to TryParseRegion. For example, "[10009999,2]" becomes "10009999", while
            // "[2,3]" stays "[2,3]".
            string reg = BAccount.GetAccountRegion(aAcc);
            if (MyJson.Deserialize<List<int>>(reg).Exist(x => x == 10009999))
            {
                reg = "10009999";
            }
            _Region = reg;
            this._AccountName = aAccName;
            // The queue, helpers and thread are all set up before Import runs, because DataParse
            // uses them from its first Take.
            this._Package = new BlockingCollection<ImportPackageModel>();
            this._ServerHelper = new CsvImportHelperHuiChuan();
            this._CommonHelper = new CsvImportHelperCommon();
            if (_Thread == null)
            {
                _Thread = new Thread(DataParse);
                _Thread.IsBackground = true;
                _Thread.Start();
            }
        }
        /// <summary>
        /// 导入文件中的数据
        /// </summary>
        public ImportResult Import()
        {
            // Producer side. It reads the header, maps the columns, then queues one package per
            // data row, plus any parent packages. It returns only after DataParse has finished,
            // and the object it returns is the same _Result that DataParse updates.
            try
            {
                // FileHelper.GetFileType chooses the encoding from the file itself, and the
                // StreamReader uses it in place of a fixed encoding.
                _Encode = FileHelper.GetFileType(_PInport.CsvPath);
                using (StreamReader sr = new StreamReader(_PInport.CsvPath, _Encode))
                {
                    using (CsvReader csv = new CsvReader(sr, CsvConfig.GetConfig(_HuiChuan)))
                    {
                        // Read followed by ReadHeader takes the first record as the header, so
                        // HeaderRecord holds the column titles and each later Read returns a data
                        // row.
                        csv.Read();
                        csv.ReadHeader();
                        string[] headers = csv.HeaderRecord;
                        // With no header there is nothing to map. The end marker is still queued
                        // so that DataParse leaves its loop, and this path returns without waiting
                        // for _IsComplete.
                        if (headers == null || headers.Length == 0)
                        {
                            _Result.Result = false;
                            _Result.Message = "请确认模板文件是否有效";
                            this.AddPackageData(null);
                            return this._Result;
                        }
                        else
                        {
                            for (int i = 0; i < headers.Length; i++)
                            {
                                // A column is kept only when its trimmed title is both chosen by
                                // the user in CsvColumns and known to the HuiChuan column map;
                                // every other column is ignored. Entries are grouped by material
                                // type and keyed by column name, and Index is the column's
                                // position in the row. If a title appears twice, the later index
                                // replaces the earlier one.
                                string title = headers[i].Trim();
                                if (this._PInport.CsvColumns.ContainsKey(title) &&
                                    ImportColumnSource.HuiChuanColumn.ContainsKey(title))
                                {
                                    ImportColumnItem colItem = ImportColumnSource.HuiChuanColumn[title];
                                    // The inner map for a material type is created the first time
                                    // a column of that type is met; later checks such as
                                    // _Header.ContainsKey(type) only hold for types that have at
                                    // least one mapped column.
                                    if (!_Header.ContainsKey(colItem.DataType))
                                    {
                                        _Header[colItem.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
                                    }
                                    ImportHeaderModel item = new ImportHeaderModel();
                                    item.Index = i;
                                    item.Column = colItem.Column;
                                    item.Title = colItem.Column.Title;
                                    item.DataType = colItem.DataType;
                                    // The entry is keyed by the column's Name and not by its
                                    // title. That Name is what the rest of the code looks up, for
                                    // example PlanEditor.PlanName.Name and
                                    // GroupEditor.GroupName.Name.
                                    _Header[colItem.DataType][colItem.Column.Name] = item;
                                }
                            }
                        }
                        // line numbers the queued data rows from 1 and is stored in every package
                        // for error messages. A row sorted as NONE is not counted, except when it
                        // is the first data row.
                        int line = 1;
                        while (csv.Read())
                        {
                            // Reading stops on a cancel or a failed result; the end marker is
                            // still queued after the loop.
                            if (_Progress.IsCancel|| _Result.Result == false)
                            {
                                break;
                            }
                            // For example, a row with a plan name, a group name, a keyword and the
                            // idea title "--" is sorted as a Keyword row, because "--" counts as
                            // empty.
                            ELocalMateriayType dataType = GetCsvMaterial(csv);
                            if (dataType == ELocalMateriayType.NONE)
                            {
                                // When the first data row has no usable name, it only advances
                                // progress and line, without a log entry. Every later row like it
                                // is logged and skipped, and changes neither progress nor line.
                                if (line == 1)
                                {
                                    this.LineProgress();
                                    line++;
                                }
                                else
                                {
                                    Log("该数据行没有服账户、计划、组、关键词或者创意，请核对模板内容，忽略本行", null);
                                }
                                continue;
                            }
                            // exist turns false when a parent name cell needed for the lookup is
                            // null. The row is still queued, but with an empty Package, so its
                            // parser returns at once.
                            bool exist = true;
                            switch (dataType)
                            {
                                // A plan row becomes its own plan package below, so here it only
                                // registers the plan name. Later group, keyword or idea rows with
                                // that name then queue no extra plan package.
                                case ELocalMateriayType.Plan:
                                    if (
                                        _Header.ContainsKey(ELocalMateriayType.Plan) &&
                                        _Header[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name)
                                        )
                                    {
                                        string pn =
                                            csv.GetField<string>(_Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        if (pn != null && !_GroupNameExist.ContainsKey(pn))
                                        {
                                            this._GroupNameExist[pn] =
                                                new ConcurrentDictionary<string, string>();
                                        }
                                    }
                                    break;
                                // A group row needs its plan to be parsed first. The first time
                                // its plan name is seen, a plan package holding only the name
                                // column is queued ahead of the row. It carries IgnoreProgress, so
                                // the row still counts as one progress step.
                                case ELocalMateriayType.Group:
                                    ImportDataModel planDm = new ImportDataModel();
                                    if (
                                        _Header.ContainsKey(ELocalMateriayType.Plan) &&
                                        _Header[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name)
                                        )
                                    {
                                        planDm.Column = _Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        planDm.Title = _Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        planDm.Data =
                                            csv.GetField<string>(_Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        planDm.DataType = ELocalMateriayType.Plan;
                                        if (planDm.Data != null)
                                        {
                                            if (!this._GroupNameExist.ContainsKey(planDm.Data))
                                            {
                                                this._GroupNameExist[planDm.Data] =
                                                    new ConcurrentDictionary<string, string>();
                                                //计划第一次出现时：在本数据包之前新增计划数据包
                                                ImportPackageModel pkg = new ImportPackageModel();
                                                // ParentPlanName is set for this plan package, but
                                                // PlanParse does not read it; it takes the name from
                                                // the package's own column.
                                                pkg.ParentPlanName = planDm.Data;
                                                pkg.Line = line;
                                                pkg.DataType = ELocalMateriayType.Plan;
                                                pkg.Package = new List<ImportDataModel>();
                                                pkg.Package.Add(planDm);
                                                pkg.IgnoreProgress = true;
                                                this.AddPackageData(pkg);
                                            }
                                        }
                                        else
                                        {
                                            exist = false;
                                        }
                                    }
                                    // The group name is registered under its plan, so later
                                    // keyword or idea rows of the same group queue no extra group
                                    // package; this row itself becomes the group package.
                                    if (
                                        _Header.ContainsKey(ELocalMateriayType.Group) &&
                                        _Header[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name)
                                        )
                                    {
                                        string gn =
                                            csv.GetField<string>(
                                                _Header[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        if (
                                            gn != null &&
                                            planDm.Data != null &&
                                            _GroupNameExist.ContainsKey(planDm.Data) &&
                                            !_GroupNameExist[planDm.Data].ContainsKey(gn)
                                           )
                                        {
                                            _GroupNameExist[planDm.Data][gn] = "";
                                        }
                                    }
                                    break;
                                // Keyword and idea rows. A plan package is queued for an unseen
                                // plan, then a group package for a group not yet seen in that
                                // plan, both ahead of the row. GroupParse, and then KeywordParse
                                // or IdeaParse, can therefore find their parents through GetPlan
                                // and GetGroup. For example, the first keyword row of plan A and
                                // group G queues plan A, then group G, then the keyword.
                                default:
                                    ImportDataModel planDm1 = new ImportDataModel();
                                    if (
                                        _Header.ContainsKey(ELocalMateriayType.Plan) &&
                                        _Header[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name)
                                        )
                                    {
                                        planDm1.Column = _Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
                                        planDm1.Title = _Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
                                        planDm1.Data =
                                            csv.GetField<string>(_Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        planDm1.DataType = ELocalMateriayType.Plan;
                                        if (planDm1.Data != null)
                                        {
                                            if (!this._GroupNameExist.ContainsKey(planDm1.Data))
                                            {
                                                this._GroupNameExist[planDm1.Data] =
                                                    new ConcurrentDictionary<string, string>();
                                                //计划第一次出现时：在本数据包之前新增计划数据包
                                                ImportPackageModel pkg = new ImportPackageModel();
                                                // Same plan package as in the group case, but here
                                                // no ParentPlanName is set; PlanParse does not need
                                                // it.
                                                pkg.Line = line;
                                                pkg.DataType = ELocalMateriayType.Plan;
                                                pkg.Package = new List<ImportDataModel>();
                                                pkg.Package.Add(planDm1);
                                                pkg.IgnoreProgress = true;
                                                this.AddPackageData(pkg);

                                            }
                                        }
                                        else
                                        {
                                            exist = false;
                                        }
                                    }
                                    // groupDm keeps Data null when the file has no group name
                                    // column; the group block below is then skipped, and exist is
                                    // left as the plan block set it.
                                    ImportDataModel groupDm = new ImportDataModel();
                                    //判断当前数据包中是否有组信息，有则做如下操作
                                    if (
                                       _Header.ContainsKey(ELocalMateriayType.Group) &&
                                       _Header[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name)
                                      )
                                    {
                                        groupDm.Column = _Header[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
                                        groupDm.Title = _Header[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
                                        groupDm.Data =
                                            csv.GetField<string>(_Header[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        groupDm.DataType = ELocalMateriayType.Group;
                                        // Group names are tracked per plan, so the same group name
                                        // under two plans gives two group packages. When either
                                        // name cell is null, the row is queued without data.
                                        if (groupDm.Data != null && planDm1.Data != null)
                                        {
                                            //组第一次出现时：在本数据包之前新增组数据包
                                            if (
                                                _GroupNameExist.ContainsKey(
                                                    planDm1.Data) && !_GroupNameExist[planDm1.Data].ContainsKey(groupDm.Data))
                                            {
                                                _GroupNameExist[planDm1.Data][groupDm.Data] = "";
                                                ImportPackageModel pkg = new ImportPackageModel();
                                                pkg.ParentPlanName = planDm1.Data;
                                                pkg.Line = line;
                                                pkg.DataType = ELocalMateriayType.Group;
                                                pkg.Package = new List<ImportDataModel>();
                                                pkg.Package.Add(groupDm);
                                                pkg.IgnoreProgress = true;
                                                this.AddPackageData(pkg);
                                            }
                                        }
                                        else
                                        {
                                            exist = false;
                                        }
                                    }
                                    break;
                            }
                            //把原始数据中不在列模板的数据丢弃
                            ImportPackageModel package = new ImportPackageModel();
                            package.Line = line;
                            package.DataType = dataType;
                            package.Package = new List<ImportDataModel>();
                            // Only the row's columns of its own material type are copied into the
                            // package. The parent names travel separately in ParentPlanName and
                            // ParentGroupName, which the parsers use to find the owning plan or
                            // group. A row whose type has no mapped columns is queued with an
                            // empty Package.
                            if (exist && dataType!= ELocalMateriayType.NONE && _Header.ContainsKey(dataType))
                            {
                                switch (dataType)
                                {
                                    // A group package needs only its plan name. Keyword and idea
                                    // packages, in the default case, need both the plan name and
                                    // the group name, because GetGroup looks a group up by that
                                    // pair.
                                    case ELocalMateriayType.Group:
                                        if (
                                            _Header.ContainsKey(ELocalMateriayType.Plan) &&_Header[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
                                        {
                                            package.ParentPlanName =
                                                csv.GetField<string>(
                                                    _Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        }
                                        break;
                                    // Plan and account packages have no parent name to record.
                                    case ELocalMateriayType.NONE:
                                    case ELocalMateriayType.Account:
                                    case ELocalMateriayType.Plan:
                                        break;
                                    default:
                                        if (
                                                 _Header.ContainsKey(ELocalMateriayType.Plan) &&
                                                 _Header[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name)
                                                )
                                        {
                                            package.ParentPlanName =
                                                csv.GetField<string>(
                                                    _Header[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
                                        }
                                        if (
                                            _Header.ContainsKey(ELocalMateriayType.Group) &&
                                            _Header[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name)
                                           )
                                        {
                                            package.ParentGroupName =
                                                csv.GetField<string>(
                                                    _Header[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
                                        }
                                        break;
                                }
                                // Each mapped column of this type becomes one ImportDataModel
                                // holding the raw cell text. The Init methods switch on
                                // Column.Name for each item, so the order of the items does not
                                // change the entity they build.
                                foreach (ImportHeaderModel header in _Header[dataType].Values)
                                {
                                    ImportDataModel m = new ImportDataModel();
                                    m.Column = header.Column;
                                    m.Title = header.Title;
                                    m.Data = csv.GetField<string>(header.Index);
                                    m.DataType = dataType;
                                    package.Package.Add(m);

                                }
                            }
                            //新增当前行的数据包
                            this.AddPackageData(package);
                            line++;
                        }
                    }
                }
                // The end marker is queued after the last row, or after a cancel, so DataParse can
                // finish. The producer then sleeps in 1 ms steps until DataParse sets _IsComplete.
                this.AddPackageData(null);
                while (!_IsComplete)
                {
                    Thread.Sleep(1);
                }
                // DataParse may have set _Result to failed, for example when the progress did not
                // reach Complete.
                return _Result;
            }
            catch (Exception ex)
            {
                // A read or mapping error fails the import with its message and returns at once.
                Portal.gPortal.Logger.Error(ProgressMessages.ImportError,ex);
                _Result.Result = false;
                _Result.Message = ex.Message;
                return _Result;
            }
        }
        #region 计划相关
        /// <summary>
        /// 解析计划数据
        /// </summary>
        /// <param name="pkg">计划数据包</param>
        private ImportResult PlanParse(ImportPackageModel pkg)
        {
            // Builds an MPlan from the package, looks up a stored plan by the repeat hash of its
            // name, then inserts or updates it according to whether it exists and to ImportOpt.
            // Insert only adds, Update only changes, and Idel does both. A plan that is neither
            // stored nor inserted is never saved in _PlanName, so its group rows later find no
            // parent and return without effect.
            try
            {
                //构造实体
                ImportResult r = new ImportResult { Result = true };
                // Empty packages come from rows whose parent name cell was null; they count as
                // success.
                if (pkg.Package == null || pkg.Package.Count == 0)
                {
                    return r;
                }

                MPlan p = new MPlan();
                List<SqlColumn> colSelect = new List<SqlColumn>();
                // If InitPlan rejects a column value, the row fails with that message before any
                // server query.
                r = this.InitPlan(pkg, out p, out colSelect);
                if (!r.Result)
                {
                    return r;
                }
                // Plans are matched on the hash of the name alone, after InitPlan has applied the
                // "--" rule, so a stored plan with the same name is taken as the same plan.
                long tag = BTag.GetRepeatHash(p.PlanName);
                List<SqlColumn> servers = new List<SqlColumn>();
                // The query asks for the fixed existence columns plus every column in the package.
                // UpdatePlan and GetPlanParameters can then compare each imported value with the
                // stored one.
                servers.AddRange(CsvImportHelper.PlanExistColumns);
                servers.AddRange(colSelect);
                DataReaderItem? server = BPlan.GetImportPlan(_DBIndex, tag, servers);
                //服务器上是否存在该计划
                if (server == null)
                {
                    // A plan that is not stored is inserted only with ImportOpt Insert or Idel.
                    // With Update it is neither written nor saved in _PlanName.
                    if (_PInport.Setting.ImportOpt == ImportOperat.Insert||_PInport.Setting.ImportOpt==ImportOperat.Idel)
                    {
                        // With NoWord1Opt Ignore, a new plan takes no negative words or exact
                        // negative words from the file, and both counts are zero.
                        if (_PInport.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            p.NegativeWords = null;
                            p.NegativeCount = 0;
                            p.ExactNegativeWords = null;
                            p.ExactNegatieCount = 0;
                        }
                        if (pkg.Package.Find(x => x.Column.Name == PlanEditor.PriceRatio.Name) == null)
                        {
                            ImportDataModel m = new ImportDataModel();
                            m.Column = PlanEditor.PriceRatio;
                            pkg.Package.Add(m);
                        }
                        //有效性验证
                        List<ValidResult> vrs = PlanValid.CsvImportValid(p, this._CommonHelper.PlanEnumConvert, _Acc);
                        // The result of this validation replaces the LocalStatus that InitPlan
                        // built. Errors are stored and do not block the write, so an invalid plan
                        // is still inserted, carrying its error list.
                        p.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.InsertPlan(p, tag, pkg);
                    }
                }
                else
                {
                    // The stored id is kept, and the plan is saved in _PlanName before the
                    // ImportOpt check, so children can attach to an existing plan even when
                    // updates are not enabled.
                    p.PlanId = (long)server.Value[PlanEditor.PlanId];
                    this.SavePlan(p.PlanName, p);
                    if (_PInport.Setting.ImportOpt == ImportOperat.Update || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                        // Ignore keeps the stored words and counts. Sum merges the stored words
                        // with the file's words through SumNegativeWords, which also returns the
                        // new count. Any other setting keeps the words as InitPlan parsed them
                        // from the file.
                        switch (_PInport.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                p.NegativeWords = (string)server.Value[PlanEditor.NegativeWords];
                                p.ExactNegativeWords = (string)server.Value[PlanEditor.ExactNegativeWords];
                                p.NegativeCount = (int)server.Value[PlanEditor.NegativeWordsCount];
                                p.ExactNegatieCount = (int)server.Value[PlanEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int ct;
                                p.NegativeWords = CsvImportHelper.SumNegativeWords((string)server.Value[PlanEditor.NegativeWords], p.NegativeWords, out ct);
                                p.NegativeCount = ct;
                                int ct1;
                                p.ExactNegativeWords =
                                    CsvImportHelper.SumNegativeWords((string)server.Value[PlanEditor.ExactNegativeWords], p.ExactNegativeWords, out ct1);
                                p.ExactNegatieCount = ct1;
                                break;
                        }
                        //有效性验证，服务器或者文件存在就可以表示该计划存在
                        List<ValidResult> vrs = PlanValid.CsvImportValid(p, pkg.Package, _Acc);
                        p.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.UpdatePlan(p, server.Value, pkg);
                    }
                }
                // r is still InitPlan's success result when neither branch acts, for example a new
                // plan with ImportOpt Update.
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ProgressMessages.PlanParseError, ex);
                return new ImportResult { Result = false, Message = ex.Message };
            }
        }
        /// <summary>
        /// 修改计划数据
        /// </summary>
        /// <param name="m">计划实体</param>
        /// <param name="db">服务器上的计划数据</param>
        /// <param name="pkg">计划数据包</param>
        /// <returns></returns>
        private ImportResult UpdatePlan(MPlan m, DataReaderItem db, ImportPackageModel pkg)
        {
            // Saves the plan in _PlanName with Tag Update, then builds the list of changed
            // columns. LocalStatus is written only when the merged error text differs from the
            // stored text. No command is buffered when nothing differs; otherwise the update is
            // keyed by the stored PlanId.
            ImportResult r = new ImportResult { Result = true };
            try
            {
                // The entity gets Tag Update before SavePlan, so the copy in _PlanName that group
                // rows later read is marked as updated.
                m.Tag = ETagType.Update;
                m.PlanId = (long)db[PlanEditor.PlanId];
            
                this.SavePlan(m.PlanName, m);
                

                // local is the error text to store. GetLocalError builds it from the stored
                // LocalStatus, the row's new LocalStatus and the package.
                string local = CsvImportHelper.GetLocalError((string)db[PlanEditor.LocalStatus], m.LocalStatus, pkg.Package);
                ParameterArray insert = this.GetPlanParameters(m, pkg, db);
                //对原始数据内容中的错误信息进行赋值
                if (!CsvImportHelper.CheckErrors((string)db[PlanEditor.LocalStatus], local))
                {
                    // The LocalStatus parameter is added after GetPlanParameters has run. A change
                    // only to the error text therefore does not set the Tag column, although the
                    // tag row below is still inserted for a plan whose stored Tag is None.
                    insert.Add(PlanEditor.LocalStatus, local, false);
                }
                if (insert.Count == 0)
                {
                    return r;
                }

                List<Command> cmds = new List<Command>();
                //更新
                Command upcmd = PlanEditor.Update(insert.ToArray(), PlanEditor.PlanId == (string)db[PlanEditor.PlanId]);
                cmds.Add(upcmd);
                //插入tag表数据
                if ((int)db[PlanEditor.Tag] == (int)ETagType.None)
                {
                    // A tag row is added only for a plan whose stored Tag is None; a plan stored
                    // with any other Tag gets no new tag row.
                    Command tcmd = BPlanEditor.InsertTagCommand((long)db[PlanEditor.PlanId], ETagType.Update, local);
                    cmds.Add(tcmd);
                }
                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ProgressMessages.PlanSaveError,ex);
                r.Result = false;
                r.Message = string.Format(ProgressMessages.LineErrorFormat,pkg.Line,ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 新增计划数据
        /// </summary>
        /// <param name="m">计划物料实体</param>
        /// <param name="tag">重复标记</param>
        /// <param name="pkg">计划数据包</param>
        /// <returns></returns>
        private ImportResult InsertPlan(MPlan m, long tag, ImportPackageModel pkg)
        {
            // Takes a new local id for the account from AddMaterialID and records it in
            // _RepeatPlan, so the final plan repeat refresh runs. It then buffers three commands:
            // the plan row, the plan list entry and the Add tag row.
            ImportResult r = new ImportResult { Result = true };
            try
            {
                long id = AddMaterialID.GetAddID(this._Acc, ELocalMateriayType.Plan);
                this._RepeatPlan[id] = id;
                m.PlanId = id;
                m.Tag = ETagType.Add;
                List<Command> cmds = new List<Command>();
                // Defaults for missing values: an empty schedule uses a fixed schedule string; an
                // empty region stores 10009999 with region type 1; a null JoinUnion becomes join
                // and a null Pause becomes paused. Repeat stores the name hash that PlanParse
                // looked up.
                Command icmd = PlanEditor.Insert(
                    PlanEditor.PlanId == id,
                    PlanEditor.PlanName == m.PlanName,
                    PlanEditor.Budget == m.PlanBudget,
                    PlanEditor.NegativeWords == m.NegativeWords,
                    PlanEditor.NegativeWordsCount == m.NegativeCount,
                    PlanEditor.ExactNegativeWords == m.ExactNegativeWords,
                    PlanEditor.ExactNegativeWordsCount == m.ExactNegatieCount,
                    PlanEditor.Schedule == (string.IsNullOrEmpty(m.Schedule) ? "111111111111111111111111111" : m.Schedule),
                    PlanEditor.RegionTarget == (string.IsNullOrEmpty(m.Region) ? "10009999" : m.Region),
                    PlanEditor.RegionType == (string.IsNullOrEmpty(m.Region) ? 1 : m.RegionType),
                    PlanEditor.JoinUnion == (m.JoinUnion == null ? (int)EJoinUnion.join : (int)m.JoinUnion),
                    PlanEditor.Pause == (m.Pause == null ? (short)EPause.Pause : (short)m.Pause),
                    PlanEditor.Tag == (short)ETagType.Add,
                    PlanEditor.RepeatTag == 0,
                    PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),
                    PlanEditor.Repeat == tag,
                    PlanEditor.LocalStatus == m.LocalStatus,
                    PlanEditor.PriceRatio == m.PriceRatio
                    );
                cmds.Add(icmd);
                // The plan is saved before its commands run, so later group packages in the queue
                // find its new id even while the insert is still buffered.
                this.SavePlan(m.PlanName, m);

                Command lcmd = BPlanList.InsertCommand(_DBIndex, m.PlanId, m.PlanName);
                cmds.Add(lcmd);
                //插入tag表数据
                Command tcmd = BPlanEditor.InsertTagCommand(id, ETagType.Add, m.LocalStatus);
                cmds.Add(tcmd);
                AddMaterialID.SetUUID(this._Acc);
                // AddCommands may execute the buffer now. If that throws, the catch below turns it
                // into a failed row result with the line number.
                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ProgressMessages.PlanSaveError, ex);
                r.Result = false;
                r.Message = string.Format(ProgressMessages.LineErrorFormat, pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 为了判断计划是否存在对计划实体赋值
        /// </summary>
        /// <param name="pkg">计划数据包</param>
        /// <param name="p">计划实体</param>
        /// <param name="_list">涉及的列</param>
        /// <returns></returns>
        private ImportResult InitPlan(ImportPackageModel pkg, out MPlan p, out List<SqlColumn> _list)
        {
            // Parses each package column into the MPlan by switching on the lower-cased column
            // name. A value that a TryParse method rejects fails the row at once with the column's
            // title, while findings from the validators are only gathered into LocalStatus. _list
            // receives every column of the package, and PlanParse adds them to its server query.
            ImportResult r = new ImportResult { Result = true };
            p = new MPlan();
            _list = new List<SqlColumn>();
            List<ValidResult> vrs = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in pkg.Package)
                {
                    ValidResult vr = null;
                    _list.Add(item.Column);
                    // The case labels are compared with Column.Name.ToLower(), so a column whose
                    // name differs from every label is copied into _list but sets nothing on the
                    // plan.
                    switch (item.Column.Name.ToLower())
                    {
                        case "移动端推广计划名(增加或修改适用)":
                            // A leading "--" loses one character; for example "--Spring" becomes
                            // "-Spring". SavePlan and GetPlan apply the same rule, so stored names
                            // and parent lookups agree.
                            if (item.Data.StartsWith("--"))
                            {
                                item.Data = item.Data.Remove(0, 1);
                            }
                            p.PlanName = item.Data;
                            vr = PlanValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case "是否暂停推广计划":
                            EPause ep;
                            // Each TryParse failure returns at once, so the columns after it are
                            // not parsed, and the row never reaches the server lookup.
                            if (this._ServerHelper.TryParsePause(item.Data, out ep))
                            {
                                p.Pause = ep;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "预算":
                            double Budget;
                            if (this._ServerHelper.TryParseBudget(item.Data, out Budget))
                            {
                                p.PlanBudget = Budget;
                                vr = PlanValid.ValidColumn(item.Column.Column, Budget);
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "不投地区":
                            string Region;
                            int rType;
                            // The region is parsed for the Huichuan platform against the account's
                            // _Region, and the call gives both the region JSON and its type.
                            if (this._CommonHelper.TryParseRegion(item.Data,EPlatform.Huichuan, _Region, out Region, out rType))
                            {
                                p.Region = Region;
                                p.RegionType = rType;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "投放时间段(增加或修改适用)":
                            string Schedule;
                            if (this._CommonHelper.TryParseSchedule(item.Data, out Schedule))
                            {
                                p.Schedule = Schedule;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "计划否定关键词(增加或修改适用)":
                            string nword;
                            // The word count comes from GetNegativeWordsCount on the parsed text,
                            // so the text and its count always come from the same value.
                            if (this._ServerHelper.TryParseNegativeWords(item.Data, out nword))
                            {
                                p.NegativeWords = nword;
                                p.NegativeCount = this._ServerHelper.GetNegativeWordsCount(nword);
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "是否开启移动联想（PC五句式）":
                            EJoinUnion ju;
                            if (this._ServerHelper.TryParseJoinUnion(item.Data, out ju))
                            {
                                p.JoinUnion = ju;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "是否开启分时折扣":
                            double Discount;
                            if (this._ServerHelper.TryParsePriceRatio(item.Data, out Discount))
                            {
                                p.PriceRatio = Discount;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "禁投关键词(增加或修改适用)":
                            string ewords;
                            if (this._ServerHelper.TryParseNegativeWords(item.Data, out ewords))
                            {
                                p.ExactNegativeWords = ewords;
                                p.ExactNegatieCount = this._ServerHelper.GetNegativeWordsCount(ewords);
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                    }
                    if (vr != null)
                    {
                        vrs.Add(vr);
                    }
                }
                // Negative words and exact negative words are validated together, after both have
                // been parsed, and only when at least one of them is set.
                if (!string.IsNullOrEmpty(p.NegativeWords) || !string.IsNullOrEmpty(p.ExactNegativeWords))
                {
                    ValidResult vr = PlanValid.ValidColumn(PlanEditor.NegativeWords, p.NegativeWords, p.ExactNegativeWords, _Acc);
                    if (vr != null)
                    {
                        vrs.Add(vr);
                    }
                }
                // LocalStatus stays null when no finding was gathered; PlanParse later replaces it
                // with the result of its own validation.
                if (vrs.Count > 0)
                {
                    p.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs));
                }
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 把服务器上查询出的计划数据与导入文件的数据比较，生成需要更新的参数
        /// </summary>
        /// <param name="m">计划实体</param>
        /// <param name="pkg">导入文件中的计划数据包</param>
        /// <param name="db">服务器上查询出来的计划数据</param>
        /// <returns></returns>
        private ParameterArray GetPlanParameters(MPlan m, ImportPackageModel pkg, DataReaderItem db)
        {
            // Collects only the changed columns. For each package column the new value is compared
            // with the stored one, and a non-null CheckParameter result is added through
            // BTag.AddPara. Region, schedule and the two word columns are handled apart, because
            // they compare by content or write two columns.
            ParameterArray insert = new ParameterArray();
            foreach (ImportDataModel d in pkg.Package)
            {
                object val = null;
                switch (d.Column.Name.ToLower())
                {
                    case "移动端推广计划名(增加或修改适用)":
                        val = CsvImportHelper.CheckParameter(d.Column, m.PlanName, db[d.Column]);
                        break;
                    case "是否暂停推广计划":
                        val = CsvImportHelper.CheckParameter(d.Column,(int)m.Pause, db[d.Column]);
                        break;
                    case "是否开启移动联想（PC五句式）":
                        val = CsvImportHelper.CheckParameter(d.Column, (int)m.JoinUnion, db[d.Column]);
                        break;
                    case "预算":
                        val = CsvImportHelper.CheckParameter(d.Column, m.PlanBudget, db[d.Column]);
                        break;
                    case "不投地区":
                        // Region type and region list are compared and written separately. The
                        // list comparison ignores order, so "[2,1]" against a stored "[1,2]"
                        // writes nothing.
                        int rt = m.RegionType;
                        string rg = m.Region;
                        int oldrt = (int)db[PlanEditor.RegionType];
                        if (rt != oldrt)
                        {
                            insert.Add(PlanEditor.RegionType, rt, false);
                        }
                        string oldrg = (string)db[PlanEditor.RegionTarget];
                        if (!CompareRegion(rg, oldrg))
                        {
                            insert.Add(PlanEditor.RegionTarget, rg, false);
                        }
                        break;
                    case "投放时间段(增加或修改适用)":
                        // Schedules are compared through CheckSchedule, and a non-null result is
                        // written like the other values.
                        val = CsvImportHelper.CheckSchedule(m.Schedule, (string)db[d.Column]);
                        break;
                    case "计划否定关键词(增加或修改适用)":
                        // When the word text differs, the text and its count are written together,
                        // so the count always matches the stored text.
                        if (CsvImportHelper.CheckParameter(d.Column, m.NegativeWords, db[d.Column]) != null)
                        {
                            insert.Add(d.Column.Column, m.NegativeWords, false);
                            insert.Add(PlanEditor.NegativeWordsCount, m.NegativeCount, false);
                        }
                        break;
                    case "禁投关键词(增加或修改适用)":
                        if (CsvImportHelper.CheckParameter(d.Column, m.ExactNegativeWords, db[d.Column]) != null)
                        {
                            insert.Add(d.Column.Column, m.ExactNegativeWords, false);
                            insert.Add(PlanEditor.ExactNegativeWordsCount, m.ExactNegatieCount, false);
                        }
                        break;
                    case "是否开启分时折扣":
                        val = CsvImportHelper.CheckParameter(d.Column, m.PriceRatio, db[d.Column]);
                        break;
                }
                if (val != null)
                {
                    BTag.AddPara(d.Column.Column, val, ref insert);
                }
            }
            // The first change to a record whose stored Tag is None also sets Tag to Update; a
            // record already tagged keeps its tag.
            if (insert.Count > 0 && (int)db[PlanEditor.Tag] == (int)ETagType.None)
            {
                insert.Add(PlanEditor.Tag, (int)ETagType.Update, false);
            }
            return insert;
        }
        #endregion
        #region 组数据相关
        /// <summary>
        /// 解析组数据
        /// </summary>
        /// <param name="pkg">组数据包</param>
        private ImportResult GroupParse(ImportPackageModel pkg)
        {
            // Same flow as PlanParse, one level down. The parent plan comes from _PlanName, and
            // the group is matched by the hash of its name within that plan's id. Without a saved
            // parent, for example a new plan skipped because ImportOpt is Update, the group is
            // skipped with a success result.
            ImportResult r = new ImportResult { Result = true };
            try
            {
                //找父级计划信息
                MPlan pl = this.GetPlan(pkg.ParentPlanName);
                //找出组信息或者新增组信息
                if (pkg.Package == null || pkg.Package.Count == 0 || pl == null)
                {
                    // The parent is looked up before the package is checked, and a missing parent
                    // is not logged, because r is still a success.
                    return r;
                }
                MGroup o = new MGroup();
                List<SqlColumn> colSelect = new List<SqlColumn>();
                r = this.InitGroup(pkg, out o, out colSelect);
                if (!r.Result)
                {
                    return r;
                }
                long tag = BTag.GetRepeatHash(o.GroupName);
                List<SqlColumn> servers = new List<SqlColumn>();
                servers.AddRange(colSelect);
                servers.AddRange(CsvImportHelper.GroupExistColumns);
                // Matching is limited to the parent plan id, so equal group names under different
                // plans are different groups.
                DataReaderItem? server = BGroup.GetImportGroup(_DBIndex, pl.PlanId, tag, servers);
                //服务器上如果不存在该组
                if (server == null)
                {
                    // A group that is not stored is added only with ImportOpt Insert or Idel, and
                    // only an added group is saved in _GroupName for its keywords and ideas.
                    if (_PInport.Setting.ImportOpt == ImportOperat.Insert || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                        if (_PInport.Setting.NoWord1Opt == NoWordOperat.Ignore)
                        {
                            o.NegativeWords = null;
                            o.NegativeCount = 0;
                            o.ExactNegativeWords = null;
                            o.ExactNegatieCount = 0;
                        }
                        if (pkg.Package.Find(x => x.Column.Name == GroupEditor.MaxPrice.Name) == null)
                        {
                            ImportDataModel m = new ImportDataModel();
                            m.Column = GroupEditor.MaxPrice;
                            pkg.Package.Add(m);
                        }
                        //有效性验证
                        List<ValidResult> vrs = GroupValid.CsvImportValid(o, this._CommonHelper.GroupEnumConvert, _Acc);
                        // As with plans, this validation replaces InitGroup's LocalStatus, and an
                        // invalid group is still inserted, carrying its errors.
                        o.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.InsertGroup(pkg, tag, o, pl);
                    }
                }
                else
                {
                    // Existing groups are saved under the plan name before the ImportOpt check, so
                    // keyword and idea rows can attach to them even when updates are off.
                    o.PlanId = pl.PlanId;
                    o.GroupId = (long)server.Value[GroupEditor.GroupId];
                    this.SaveGroup(pl.PlanName, o.GroupName, o);
                    if (_PInport.Setting.ImportOpt == ImportOperat.Update || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                        // Negative words follow the same three cases as plans: keep the stored
                        // words, merge them, or take the file's words.
                        switch (_PInport.Setting.NoWord1Opt)
                        {
                            case NoWordOperat.Ignore:
                                o.NegativeWords = (string)server.Value[GroupEditor.NegativeWords];
                                o.ExactNegativeWords = (string)server.Value[GroupEditor.ExactNegativeWords];
                                o.NegativeCount = (int)server.Value[GroupEditor.NegativeWordsCount];
                                o.ExactNegatieCount = (int)server.Value[GroupEditor.ExactNegativeWordsCount];
                                break;
                            case NoWordOperat.Sum:
                                int ct;
                                o.NegativeWords = CsvImportHelper.SumNegativeWords((string)server.Value[GroupEditor.NegativeWords], o.NegativeWords, out ct);
                                o.NegativeCount = ct;
                                int ct1;
                                o.ExactNegativeWords =
                                    CsvImportHelper.SumNegativeWords((string)server.Value[GroupEditor.ExactNegativeWords], o.ExactNegativeWords, out ct1);
                                o.ExactNegatieCount = ct1;
                                break;
                        }
                        //有效性验证，服务器或者文件存在就可以表示该组存在
                        List<ValidResult> vrs = GroupValid.CsvImportValid(o, pkg.Package, _Acc);
                        o.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.UpdateGroup(pkg, o, server.Value, pl);
                    }
                }
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 为了判断组是否存在对组实体赋值
        /// </summary>
        /// <param name="pkg">组数据包</param>
        /// <param name="o">组实体</param>
        /// <param name="_list">涉及的列</param>
        /// <returns></returns>
        private ImportResult InitGroup(ImportPackageModel pkg, out MGroup o, out List<SqlColumn> _list)
        {
            // Does the same as InitPlan for group columns. The group name goes through
            // CsvImportHelper.HeadIsEmpty in place of the "--" rule, and a value a TryParse method
            // rejects fails the row at once with ColumnValueError.
            ImportResult r = new ImportResult { Result = true };
            o = new MGroup();
            _list = new List<SqlColumn>();
            List<ValidResult> vrs = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in pkg.Package)
                {
                    ValidResult vr = null;
                    _list.Add(item.Column);
                    switch (item.Column.Name.ToLower())
                    {
                        case "移动端推广组名称":
                            // The cleaned name goes back into item.Data as well as onto the
                            // entity, so later reads of the package see the same text.
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            o.GroupName = item.Data;
                            vr = GroupValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case "是否暂停推广计划":
                            EPause ep;
                            if (this._ServerHelper.TryParsePause(item.Data, out ep))
                            {
                                o.Pause = ep;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "最高出价":
                            double mp;
                            // Only a parsed price is stored; the validator receives the raw cell
                            // text.
                            if (this._ServerHelper.TryParseMaxPrice(item.Data, out mp))
                            {
                                o.MaxPrice = mp;
                                vr = GroupValid.ValidColumn(item.Column.Column, item.Data);
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "计划否定关键词(增加或修改适用)":
                            string nword;
                            if (this._ServerHelper.TryParseNegativeWords(item.Data, out nword))
                            {
                                o.NegativeWords = nword;
                                o.NegativeCount = this._ServerHelper.GetNegativeWordsCount(nword);
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                        case "禁投关键词(增加或修改适用)":
                            string enword;
                            if (this._ServerHelper.TryParseNegativeWords(item.Data, out enword))
                            {
                                o.ExactNegativeWords = enword;
                                o.ExactNegatieCount = this._ServerHelper.GetNegativeWordsCount(enword);
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueError;
                                return r;
                            }
                            break;
                    }
                    if (vr != null)
                    {
                        vrs.Add(vr);
                    }
                }
                if (!string.IsNullOrEmpty(o.NegativeWords) || !string.IsNullOrEmpty(o.ExactNegativeWords))
                {
                    ValidResult vr = GroupValid.ValidColumn(GroupEditor.NegativeWords, o.NegativeWords, o.ExactNegativeWords, _Acc);
                    if (vr != null)
                    {
                        vrs.Add(vr);
                    }
                }
                if (vrs.Count > 0)
                {
                    o.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs));
                }
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 修改广告组数据
        /// </summary>
        /// <param name="pkg">广告组数据包</param>
        /// <param name="o">广告组物料实体</param>
        /// <param name="db">服务器上的广告组数据</param>
        /// <param name="pl">所属计划</param>
        /// <returns></returns>
        private ImportResult UpdateGroup(ImportPackageModel pkg, MGroup o, DataReaderItem db, MPlan pl)
        {
            // Same update flow as UpdatePlan, for groups. The group is saved again in _GroupName
            // with Tag Update, so IdeaParse runs its server lookup for ideas of this group. The
            // tag row of a first change also carries the parent plan id.
            ImportResult r = new ImportResult { Result = true };
            try
            {
                o.Tag = ETagType.Update;
                o.PlanId = pl.PlanId;
                o.GroupId = (long)db[GroupEditor.GroupId];
             
                this.SaveGroup(pl.PlanName, o.GroupName, o);

                // local merges the stored error text with the row's new LocalStatus, as in
                // UpdatePlan.
                string local = CsvImportHelper.GetLocalError((string)db[GroupEditor.LocalStatus], o.LocalStatus, pkg.Package);
                ParameterArray insert = this.GetGroupParameters(o, pkg, db);
                //对原始数据内容中的错误信息进行赋值
                if (!CsvImportHelper.CheckErrors((string)db[GroupEditor.LocalStatus], local))
                {
                    insert.Add(GroupEditor.LocalStatus, local, false);
                }

                if (insert == null || insert.Count == 0)
                {
                    return r;
                }

                List<Command> cmds = new List<Command>();
                //更新
                Command upcmd = GroupEditor.Update(insert.ToArray(), GroupEditor.GroupId == (string)db[GroupEditor.GroupId]);
                cmds.Add(upcmd);
                // As for plans, a tag row is inserted only while the stored group Tag is None.
                if ((int)db[GroupEditor.Tag] == (int)ETagType.None)
                {
                    Command tcmd = BGroupEditor.InsertTagCommand((long)db[GroupEditor.GroupId], pl.PlanId, ETagType.Update, local);
                    cmds.Add(tcmd);
                }

                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }

        /// <summary>
        /// 新增广告组数据
        /// </summary>
        /// <param name="pkg">广告组数据包</param>
        /// <param name="tag">重复标记</param>
        /// <param name="o">广告组物料实体</param>
        /// <param name="pl">所属计划</param>
        /// <returns></returns>
        private ImportResult InsertGroup(ImportPackageModel pkg, long tag, MGroup o, MPlan pl)
        {
            // Gives the group a new local id and saves it under its plan name with Tag Add before
            // its commands run. It then buffers the group row, the group list entry and the Add
            // tag row. A null Pause defaults to paused.
            ImportResult r = new ImportResult { Result = true };
            try
            {
                long id = AddMaterialID.GetAddID(this._Acc, ELocalMateriayType.Group);
                o.GroupId = id;
                o.Tag = ETagType.Add;
                o.PlanId = pl.PlanId;
                // Saved with Tag Add, which IdeaParse reads to skip the server lookup for ideas
                // under a group created in this run.
                this.SaveGroup(pl.PlanName, o.GroupName, o);
               

                // _RepeatGroup receives the parent plan id, and DataParse passes these keys to
                // BGroupEditor.UpdateTagRepeat.
                this._RepeatGroup[o.PlanId] = o.PlanId;
                List<Command> cmds = new List<Command>();
                Command icmd = GroupEditor.Insert(
                    GroupEditor.GroupId == id,
                    GroupEditor.GroupName == o.GroupName,
                    GroupEditor.Pause == (o.Pause == null ? (short)EPause.Pause : (short)o.Pause),
                    GroupEditor.MaxPrice == o.MaxPrice,
                    GroupEditor.NegativeWords == o.NegativeWords,
                    GroupEditor.NegativeWordsCount == o.NegativeCount,
                    GroupEditor.ExactNegativeWords == o.ExactNegativeWords,
                    GroupEditor.ExactNegativeWordsCount == o.ExactNegatieCount,
                    GroupEditor.Tag == (short)ETagType.Add,
                    GroupEditor.Repeat == tag,
                    GroupEditor.LocalStatus == o.LocalStatus,
                    GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group)
                    );
                cmds.Add(icmd);

                // The list entry links the new group id to its plan id and name.
                Command lcmd = BGroupList.InsertCommand(id,pl.PlanId, o.GroupName);
                cmds.Add(lcmd);
                //插入tag表数据
                Command tcmd = BGroupEditor.InsertTagCommand(id,pl.PlanId, ETagType.Add, o.LocalStatus);
                cmds.Add(tcmd);
                AddMaterialID.SetUUID(this._Acc);
                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }

        /// <summary>
        /// 把服务器上查询出的广告组数据与导入文件的数据比较，生成需要更新的参数
        /// </summary>
        /// <param name="o">广告组实体</param>
        /// <param name="pkg">导入文件中存在的广告组数据包</param>
        /// <param name="db">服务器上查询出来的广告组数据</param>
        /// <returns></returns>
        private ParameterArray GetGroupParameters(MGroup o, ImportPackageModel pkg, DataReaderItem db)
        {
            // Same change detection as GetPlanParameters, for group columns; negative words are
            // written together with their counts.
            ParameterArray insert = new ParameterArray();
            foreach (ImportDataModel d in pkg.Package)
            {
                object val = null;
                switch (d.Column.Name.ToLower())
                {
                    case "移动端推广组名称":
                        val = CsvImportHelper.CheckParameter(d.Column, o.GroupName, db[d.Column]);
                        break;
                    case "是否暂停推广计划":
                        val = CsvImportHelper.CheckParameter(d.Column, (int)o.Pause, db[d.Column]);
                        break;
                    case "计划否定关键词(增加或修改适用)":
                        if (CsvImportHelper.CheckParameter(d.Column, o.NegativeWords, db[d.Column]) != null)
                        {
                            insert.Add(d.Column.Column, o.NegativeWords, false);
                            insert.Add(GroupEditor.NegativeWordsCount, o.NegativeCount, false);
                        }
                        break;
                    case "禁投关键词(增加或修改适用)":
                        if (CsvImportHelper.CheckParameter(d.Column, o.ExactNegativeWords, db[d.Column]) != null)
                        {
                            insert.Add(d.Column.Column, o.ExactNegativeWords, false);
                            insert.Add(GroupEditor.ExactNegativeWordsCount, o.ExactNegatieCount, false);
                        }
                        break;
                    case "最高出价":
                        val = CsvImportHelper.CheckParameter(d.Column, o.MaxPrice, db[d.Column]);
                        break;
                }
                if (val != null)
                {
                    BTag.AddPara(d.Column.Column, val, ref insert);
                }
            }
            if (insert.Count > 0 && (int)db[GroupEditor.Tag] == (int)ETagType.None)
            {
                insert.Add(GroupEditor.Tag, (int)ETagType.Update, false);
            }
            return insert;
        }
        #endregion

        #region 关键词相关
        /// <summary>
        /// 解析关键词数据
        /// </summary>
        /// <param name="pkg">关键词数据包</param>
        private ImportResult KeywordParse(ImportPackageModel pkg)
        {
            // Finds the parent group through GetGroup with both parent names, builds the MKeyword
            // and reworks its URLs, then inserts or updates it by the hash of the keyword text
            // within that group. Without a saved parent group the row is skipped with a success
            // result.
            ImportResult r = new ImportResult();
            r.Result = true;
            try
            {
                //找父级信息
                MGroup pl = this.GetGroup(pkg.ParentPlanName, pkg.ParentGroupName);
                //找出组
                if (pkg.Package == null || pkg.Package.Count == 0 || pl == null)
                {
                    return r;
                }
                MKeyword m = new MKeyword();
                List<SqlColumn> colSelect = new List<SqlColumn>();
                r = this.InitKeyword(pkg, out m, out colSelect);

                // Visit URLs go through GetDelNewUrl first. Tracking parameters are added only
                // when the account has data linking open and the user chose ParameterOpt Yes, with
                // one parameter set for mobile URLs and another for PC URLs.
                QuaveNor.Auth au = AuthHelper.GetAuth(this._Acc);
                m.VisitUrl = CsvImportHelper.GetDelNewUrl(m.VisitUrl);
                m.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(m.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(au) && _PInport.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    m.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(m.MobileVisitUrl, DefaultValueConfig.mMPara);
                    m.VisitUrl = CsvImportHelper.GetAddPerUrl(m.VisitUrl, DefaultValueConfig.mPCPara);
                }
                // The result of InitKeyword is checked only after the URL steps, so a rejected row
                // still returns the InitKeyword message.
                if (!r.Result)
                {
                    return r;
                }
                // Keywords are matched by the hash of the trimmed keyword text alone. Match type
                // plays no part, so the same text with another match type counts as the same
                // keyword.
                long tag = BTag.GetRepeatHash(m.Keyword);
                List<SqlColumn> servers = new List<SqlColumn>();
                servers.AddRange(colSelect);
                servers.AddRange(CsvImportHelper.KeywordExistColumns);
                // The lookup is limited to the parent group's id.
                DataReaderItem? server = BKeyword.GetImportKeyword(_DBIndex, pl.GroupId, tag, servers);
                //服务器上是否存在该关键词，不存在就新建
                if (server == null)
                {
                    // Keywords are not saved in a lookup map, since no package in this import has
                    // a keyword as its parent.
                    if (_PInport.Setting.ImportOpt == ImportOperat.Insert || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                        //有效性验证
                        List<ValidResult> vrs = KeywordValid.CsvImportValid(m, this._CommonHelper.KeywordEnumConvert, this._Acc);
                        m.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.InsertKeyword(pkg, tag, m, pl);
                    }
                }
                else
                {
                    //修改并且关键词文件中存在则修改数据
                    if (_PInport.Setting.ImportOpt == ImportOperat.Update || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                       
                        //有效性验证
                        List<ValidResult> vrs = KeywordValid.CsvImportValid(m, pkg.Package, this._Acc);
                        // Validation of an existing keyword receives the package columns in place
                        // of the enum converters, and its result replaces InitKeyword's
                        // LocalStatus.
                        m.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.UpdateKeyword(pkg, m, server.Value, pl);
                    }

                }

                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }

        /// <summary>
        /// 为了判断关键词是否存在对关键词实体赋值
        /// </summary>
        /// <param name="pkg">关键词数据包</param>
        /// <param name="m">关键词实体</param>
        /// <param name="_list">涉及的列</param>
        /// <returns></returns>
        private ImportResult InitKeyword(ImportPackageModel pkg, out MKeyword m, out List<SqlColumn> _list)
        {
            // Parses keyword columns; a rejected value fails the row with ColumnValueInvalid, not
            // the ColumnValueError used for plans and groups. For the price column, PriceType is
            // also added to _list, so the server query returns it for GetKeywordParameters.
            ImportResult r = new ImportResult { Result = true };
            m = new MKeyword();
            _list = new List<SqlColumn>();
            List<ValidResult> vrs = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in pkg.Package)
                {
                    ValidResult vr = null;
                    _list.Add(item.Column);
                    switch (item.Column.Name.ToLower())
                    {
                        case "关键词":
                            item.Data = CsvImportHelper.HeadIsEmpty(item.Data);
                            // The keyword on the entity is trimmed after HeadIsEmpty, while the
                            // validator receives the untrimmed item data.
                            m.Keyword = item.Data.Trim();
                            vr = KeywordValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case "是否暂停推广计划":
                            EPause ep;
                            if (this._ServerHelper.TryParsePause(item.Data, out ep))
                            {
                                m.Pause = ep;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueInvalid;
                                return r;
                            }
                            break;
                        case "关键词出价":
                            // PriceType has no column of its own in the file; it is parsed from
                            // the price cell together with the price.
                            _list.Add(KeywordEditor.PriceType);
                            double mp;
                            EPriceType ept;
                            if (this._ServerHelper.TryParsePrice(item.Data, out mp, out ept))
                            {
                                m.Price = mp;
                                m.PriceType = ept;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueInvalid;
                                return r;
                            }
                            break;
                        case "关键词匹配方式":
                            int mt;
                            // A successful parse sets the match type from the cell. With no match
                            // type column, MatchType is left unset, and InsertKeyword writes 1 in
                            // its place.
                            if (this._ServerHelper.TryParseMatchType(item.Data, out mt))
                            {
                                m.MatchType = mt;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueInvalid;
                                return r;
                            }
                            break;
                        // The labels are lower case because the switch compares them with
                        // Column.Name.ToLower().
                        case "pc访问url":
                            string pvu = item.Data;
                            // HttpCheck may rewrite the URL through its ref parameter before it is
                            // stored.
                            CsvImportHelper.HttpCheck(ref pvu);
                            m.VisitUrl = pvu;
                            break;
                        case "移动访问url":
                            string mvu = item.Data;
                            CsvImportHelper.HttpCheck(ref mvu);
                            m.MobileVisitUrl = mvu;
                            break;
                    }
                    if (vr != null)
                    {
                        vrs.Add(vr);
                    }
                }
                if (vrs.Count > 0)
                {
                    m.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs));
                }
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 编辑关键词
        /// </summary>
        /// <param name="pkg">关键词数据包</param>
        /// <param name="m">实体数据</param>
        /// <param name="db">服务器上的关键词数据</param>
        /// <param name="pl">所属组</param>
        /// <returns></returns>
        private ImportResult UpdateKeyword(ImportPackageModel pkg, MKeyword m, DataReaderItem db, MGroup pl)
        {
            // Same update flow as UpdateGroup. Keywords are not kept in a map, so no entity is
            // saved here. The tag row of a first change carries the parent plan id and the parent
            // group id.
            ImportResult r = new ImportResult();
            r.Result = true;
            try
            {
                string local = CsvImportHelper.GetLocalError((string)db[KeywordEditor.LocalStatus], m.LocalStatus, pkg.Package);
                ParameterArray insert = this.GetKeywordParameters(m, pkg, db);
                //对原始数据内容中的错误信息进行赋值
                if (!CsvImportHelper.CheckErrors((string)db[KeywordEditor.LocalStatus], local))
                {
                    insert.Add(KeywordEditor.LocalStatus, local, false);
                }
                if (insert == null || insert.Count == 0)
                {
                    return r;
                }

                List<Command> cmds = new List<Command>();
                //更新
                Command upcmd = KeywordEditor.Update(insert.ToArray(), KeywordEditor.KeywordId == (string)db[KeywordEditor.KeywordId]);
                cmds.Add(upcmd);

                // A tag row is added only while the stored keyword Tag is None.
                if ((int)db[KeywordEditor.Tag] == (int)ETagType.None)
                {
                  
                    Command tcmd = BKeywordEditor.InsertTagCommand((long)db[KeywordEditor.KeywordId], pl.PlanId,pl.GroupId, ETagType.Update, local);
                    cmds.Add(tcmd);
                }
                this.AddCommands(cmds);

                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }

        }
        /// <summary>
        /// 新增关键词
        /// </summary>
        /// <param name="pkg">关键词数据包</param>
        /// <param name="tag">重复标记</param>
        /// <param name="m">实体数据</param>
        /// <param name="pl">所属组</param>
        /// <returns></returns>
        private ImportResult InsertKeyword(ImportPackageModel pkg, long tag, MKeyword m, MGroup pl)
        {
            // Adds a keyword under the parent group. The parent group id goes into _RepeatKeyword
            // for the final repeat refresh.
            ImportResult r = new ImportResult();
            r.Result = true;
            try
            {
                long id = AddMaterialID.GetAddID(this._Acc, ELocalMateriayType.Keyword);
                this._RepeatKeyword[pl.GroupId] = pl.GroupId;
                List<Command> cmds = new List<Command>();
                // A null MatchType is written as 1, both quality columns start at 5, and Pause and
                // PriceType are written as parsed, with no default.
                Command icmd = KeywordEditor.Insert(
                    KeywordEditor.KeywordId == id,
                    KeywordEditor.Keyword == m.Keyword,
                    KeywordEditor.Pause == (short)m.Pause,
                    KeywordEditor.Price == m.Price,
                    KeywordEditor.PriceType == (int)m.PriceType,
                    KeywordEditor.MatchType == (m.MatchType == null ? 1 : (int)m.MatchType),
                    KeywordEditor.PcDestinationUrl == m.VisitUrl,
                    KeywordEditor.MobileDestinationUrl == m.MobileVisitUrl,
                    KeywordEditor.PcQuality == 5,
                    KeywordEditor.MobileQuality == 5,
                    KeywordEditor.Tag == (short)ETagType.Add,
                    KeywordEditor.Repeat == tag,
                    KeywordEditor.LocalStatus == m.LocalStatus,
                    KeywordEditor.Status == BTag.GetEffectStatus(EMaterialType.Keyword)
                    );
                cmds.Add(icmd);

                // The list entry holds the new keyword id with both parent ids and the keyword
                // text.
                Command kcmd = BKeywordList.InsertCommand(id, pl.GroupId, pl.PlanId, m.Keyword);
                cmds.Add(kcmd);
                //插入所属关系表
                Command tcmd = BKeywordEditor.InsertTagCommand(id,pl.PlanId, pl.GroupId, ETagType.Add, m.LocalStatus);
                cmds.Add(tcmd);
                AddMaterialID.SetUUID(this._Acc);
                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }

        }
        /// <summary>
        /// 把服务器上查询出的关键词数据与导入文件的数据比较，生成需要更新的参数
        /// </summary>
        /// <param name="m">关键词实体</param>
        /// <param name="pkg">导入文件中存在的关键词数据包</param>
        /// <param name="db">服务器上查询出来的关键词数据</param>
        /// <returns></returns>
        private ParameterArray GetKeywordParameters(MKeyword m, ImportPackageModel pkg, DataReaderItem db)
        {
            // Same change detection as the other Get...Parameters methods, for keyword columns.
            ParameterArray insert = new ParameterArray();
            foreach (ImportDataModel d in pkg.Package)
            {
                object val = null;
                switch (d.Column.Name.ToLower())
                {
                    case "关键词":
                        val = CsvImportHelper.CheckParameter(d.Column, m.Keyword, db[d.Column]);
                        break;
                    case "是否暂停推广计划":
                        val = CsvImportHelper.CheckParameter(d.Column, (int)m.Pause, db[d.Column]);
                        break;
                    case "关键词出价":
                        // Price and price type are compared separately, so a changed type is
                        // written even when the price is equal.
                        val = CsvImportHelper.CheckParameter(d.Column, m.Price, db[d.Column]);
                        if (CsvImportHelper.CheckParameter(KeywordEditor.PriceType, m.PriceType, db[KeywordEditor.PriceType]) != null)
                        {
                            insert.Add(KeywordEditor.PriceType, (int)m.PriceType, false);
                        }
                        break;
                    case "关键词匹配方式":
                        val = CsvImportHelper.CheckParameter(d.Column, m.MatchType, db[d.Column]);
                        break;
                    case "pc访问url":
                        val = CsvImportHelper.CheckParameter(d.Column,(m.VisitUrl),db[d.Column]);
                        break;
                    case "移动访问url":
                        val = CsvImportHelper.CheckParameter(d.Column, m.MobileVisitUrl, db[d.Column]);
                        break;
                }
                if (val != null)
                {
                    BTag.AddPara(d.Column.Column, val, ref insert);
                }
            }
            if (insert.Count > 0 && (int)db[KeywordEditor.Tag] == (int)ETagType.None)
            {
                insert.Add(KeywordEditor.Tag, (int)ETagType.Update, false);
            }
            return insert;
        }
        #endregion

        #region 创意数据相关
        /// <summary>
        /// 解析创意数据
        /// </summary>
        /// <param name="pkg">创意数据包</param>
        private ImportResult IdeaParse(ImportPackageModel pkg)
        {
            // Unlike the other parsers, the result starts as failed, so an empty package or a
            // missing parent group returns Result false with no message, and DataParse logs it as
            // a failed row.
            ImportResult r = new ImportResult();
            r.Result = false;
            try
            {
                //找父级信息
                MGroup pl = this.GetGroup(pkg.ParentPlanName, pkg.ParentGroupName);
                // An empty package here comes from an idea row whose plan or group name cell was
                // null.
                if (pkg.Package == null || pkg.Package.Count == 0 || pl == null)
                {
                    return r;
                }
                MIdea m = new MIdea();
                List<SqlColumn> colSelect = new List<SqlColumn>();
                r = this.InitIdea(pkg, out m, out colSelect);

                QuaveNor.Auth au = AuthHelper.GetAuth(this._Acc);
                m.VisitUrl = CsvImportHelper.GetDelNewUrl(m.VisitUrl);
                m.MobileVisitUrl = CsvImportHelper.GetDelNewUrl(m.MobileVisitUrl);
                if (TrackReport.IsOpenDataLink(au) && _PInport.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    m.MobileVisitUrl = CsvImportHelper.GetAddPerUrl(m.MobileVisitUrl, DefaultValueConfig.mMPara);
                    m.VisitUrl = CsvImportHelper.GetAddPerUrl(m.VisitUrl, DefaultValueConfig.mPCPara);
                }
                if (!r.Result)
                {
                    return r;
                }
                // Ideas are matched by the hash of the title, the first description and the second
                // description joined together. When Desc2Opt is not Yes, Desc2 stays null, and
                // only the title and the first description form the key.
                long tag = BTag.GetRepeatHash(m.IdeaTitle + m.Desc1 + m.Desc2);
                DataReaderItem? server=null;
                // When the parent group was created in this run (Tag Add), the server lookup is
                // skipped, and the idea always takes the not-found branch below.
                if (pl.Tag != ETagType.Add)
                {
                    List<SqlColumn> servers = new List<SqlColumn>();
                    servers.AddRange(colSelect);
                    servers.AddRange(CsvImportHelper.IdeaExistColumns);
                    server = BIdea.GetImportIdea(_DBIndex, pl.GroupId, tag, servers);
                }
                //服务器上是否存在该创意，不存在就新建
                if (server == null)
                {
                    // A new idea is added only with ImportOpt Insert or Idel; with Update alone,
                    // an idea not found on the server is left out without a message.
                    if (_PInport.Setting.ImportOpt == ImportOperat.Insert || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                        //有效性验证
                        List<ValidResult> vrs = IdeaValid.CsvImportValid(m, this._CommonHelper.IdeaEnumConvert, this._Acc);
                        m.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        r = this.InsertIdea(pkg, m, tag, pl);
                    }
                }
                else
                {
                    //修改并且创意文件中存在则修改数据
                    if (_PInport.Setting.ImportOpt == ImportOperat.Update || _PInport.Setting.ImportOpt == ImportOperat.Idel)
                    {
                        //有效性验证
                        List<ValidResult> vrs = IdeaValid.CsvImportValid(m, pkg.Package, this._Acc);
                        m.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs), "");
                        // server.Value is only read in this branch, where the lookup ran and found
                        // a stored idea.
                        r = this.UpdateIdea(pkg, m, server.Value, pl);
                    }

                }

                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 为了判断创意是否存在对创意实体赋值
        /// </summary>
        /// <param name="pkg">创意数据包</param>
        /// <param name="m">创意实体</param>
        /// <param name="_list">涉及的列</param>
        /// <returns></returns>
        private ImportResult InitIdea(ImportPackageModel pkg, out MIdea m, out List<SqlColumn> _list)
        {
            // Parses idea columns. The title and the descriptions use the same "--" rule as plan
            // names, and the second description is read only when Desc2Opt is Yes. The pause
            // column is the only one here whose rejected value fails the row.
            ImportResult r = new ImportResult { Result = true };
            m = new MIdea();
            _list = new List<SqlColumn>();
            List<ValidResult> vrs = new List<ValidResult>();
            try
            {
                foreach (ImportDataModel item in pkg.Package)
                {
                    _list.Add(item.Column);
                    switch (item.Column.Name.ToLower())
                    {
                        case "创意标题":
                            // For example, "--Sale" becomes "-Sale"; the shortened text is used
                            // both for the repeat hash and for the stored title.
                            if (item.Data.StartsWith("--"))
                            {
                                item.Data = item.Data.Remove(0, 1);
                            }
                            m.IdeaTitle = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case "创意描述1":
                            if (item.Data.StartsWith("--"))
                            {
                                item.Data = item.Data.Remove(0, 1);
                            }
                            m.Desc1 = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data);
                            break;
                        case "创意描述2":
                            // With another Desc2Opt the column is skipped completely, so Desc2
                            // stays null both for the hash and for the insert.
                            if(_PInport.Setting.Desc2Opt ==Desc2Operat.Yes)
                            {
                                if (item.Data.StartsWith("--"))
                                {
                                    item.Data = item.Data.Remove(0, 1);
                                }
                                m.Desc2 = item.Data;
                                IdeaValid.ValidColumn(item.Column.Column, item.Data);
                            }
                            break;
                        case "是否暂停推广计划":
                            EPause ep;
                            if (this._ServerHelper.TryParsePause(item.Data, out ep))
                            {
                                m.Pause = ep;
                            }
                            else
                            {
                                r.Result = false;
                                r.Message = item.Column.Title + ProgressMessages.ColumnValueInvalid;
                                return r;
                            }
                            break;
                        case "pc访问url":
                            string pvu = item.Data;
                            CsvImportHelper.HttpCheck(ref pvu);
                            m.VisitUrl = pvu;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, this._Acc);
                            break;
                        case "pc显示url":
                            m.ShowUrl = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, this._Acc);
                            break;
                        case "移动访问url":
                            string mvu = item.Data;
                            CsvImportHelper.HttpCheck(ref mvu);
                            m.MobileVisitUrl = mvu;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, this._Acc);
                            break;
                        case "移动显示url":
                            m.MobileShowUrl = item.Data;
                            IdeaValid.ValidColumn(item.Column.Column, item.Data, this._Acc);
                            break;
                    }
                }
                if (vrs.Count > 0)
                {
                    m.LocalStatus = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(vrs));
                }
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 编辑创意
        /// </summary>
        /// <param name="pkg">创意数据包</param>
        /// <param name="m">实体数据</param>
        /// <param name="db">服务器上的创意数据</param>
        /// <param name="pl">所属组</param>
        /// <returns></returns>
        private ImportResult UpdateIdea(ImportPackageModel pkg, MIdea m, DataReaderItem db, MGroup pl)
        {
            // Same update flow as UpdateKeyword, for ideas; the tag row of a first change carries
            // both parent ids.
            ImportResult r = new ImportResult();
            r.Result = true;
            try
            {
                string local = CsvImportHelper.GetLocalError((string)db[IdeaEditor.LocalStatus], m.LocalStatus, pkg.Package);
                ParameterArray insert = this.GetIdeaParameters(m, pkg, db);
                //对原始数据内容中的错误信息进行赋值
                if (!CsvImportHelper.CheckErrors((string)db[IdeaEditor.LocalStatus], local))
                {
                    insert.Add(IdeaEditor.LocalStatus, local, false);
                }
                if (insert == null || insert.Count == 0)
                {
                    return r;
                }

                List<Command> cmds = new List<Command>();
                //更新
                Command upcmd = IdeaEditor.Update(insert.ToArray(), IdeaEditor.IdeaId == (string)db[IdeaEditor.IdeaId]);
                cmds.Add(upcmd);

                // A tag row is added only while the stored idea Tag is None.
                if ((int)db[IdeaEditor.Tag] == (int)ETagType.None)
                {
                    Command tcmd = BIdeaEditor.InsertTagCommand((long)db[IdeaEditor.IdeaId], pl.PlanId,pl.GroupId, ETagType.Update, local);
                    cmds.Add(tcmd);
                }
                //提交指令
                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }

        }
        /// <summary>
        /// 新增创意
        /// </summary>
        /// <param name="pkg">创意数据包</param>
        /// <param name="m">实体数据</param>
        /// <param name="tag">重复标记</param>
        /// <param name="pl">所属组</param>
        /// <returns></returns>
        private ImportResult InsertIdea(ImportPackageModel pkg, MIdea m, long tag, MGroup pl)
        {
            // Adds an idea under the parent group. It buffers the idea row, the idea list entry
            // with the title and both descriptions, and the Add tag row.
            ImportResult r = new ImportResult();
            r.Result = true;
            try
            {
                long id = AddMaterialID.GetAddID(this._Acc, ELocalMateriayType.Idea);
                // As for keywords, the parent group id goes into the repeat set.
                this._RepeatIdea[pl.GroupId] = pl.GroupId;
                List<Command> cmds = new List<Command>();
                Command icmd = IdeaEditor.Insert(
                    IdeaEditor.IdeaId == id,
                    IdeaEditor.Title == m.IdeaTitle,
                    IdeaEditor.Description1 == m.Desc1,
                    IdeaEditor.Description2 == m.Desc2,
                    IdeaEditor.Pause == (short)m.Pause,
                    IdeaEditor.PcDestinationUrl == m.VisitUrl,
                    IdeaEditor.PcDisplayUrl == m.ShowUrl,
                    IdeaEditor.MobileDestinationUrl == m.MobileVisitUrl,
                    IdeaEditor.MobileDisplayUrl == m.MobileShowUrl,
                    IdeaEditor.Tag == (short)ETagType.Add,
                    IdeaEditor.Repeat == tag,
                    IdeaEditor.LocalStatus == m.LocalStatus,
                    IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea)
                    );
                cmds.Add(icmd);

                Command ilcmd = BIdeaList.InsertCommand(id,pl.GroupId, pl.PlanId, m.IdeaTitle, m.Desc1, m.Desc2, 0);
                cmds.Add(ilcmd);
                //插入所属关系表
                Command tcmd = BIdeaEditor.InsertTagCommand(id,pl.PlanId, pl.GroupId, ETagType.Add, m.LocalStatus);
                cmds.Add(tcmd);
                AddMaterialID.SetUUID(this._Acc);
                this.AddCommands(cmds);
                return r;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                r.Result = false;
                r.Message = SetMessage(pkg.Line, ex.Message);
                return r;
            }
        }
        /// <summary>
        /// 把服务器上查询出的创意数据与导入文件的数据比较，生成需要更新的参数
        /// </summary>
        /// <param name="m">创意实体</param>
        /// <param name="pkg">导入文件中存在的创意数据包</param>
        /// <param name="db">服务器上查询出来的创意数据</param>
        /// <returns></returns>
        private ParameterArray GetIdeaParameters(MIdea m, ImportPackageModel pkg, DataReaderItem db)
        {
            // Same change detection as the other Get...Parameters methods, for idea columns.
            ParameterArray insert = new ParameterArray();
            foreach (ImportDataModel d in pkg.Package)
            {
                object val = null;

                switch (d.Column.Name.ToLower())
                {
                    case "创意标题":
                        val = CsvImportHelper.CheckParameter(d.Column, m.IdeaTitle, db[d.Column]);
                        break;
                    case "创意描述1":
                        val = CsvImportHelper.CheckParameter(d.Column, m.Desc1, db[d.Column]);
                        break;
                    case "创意描述2":
                        // Desc2 is compared only when Desc2Opt is Yes, so with any other setting a
                        // different second description in the file leaves the stored one
                        // unchanged.
                        if(_PInport.Setting.Desc2Opt ==Desc2Operat.Yes)
                        {
                            val = CsvImportHelper.CheckParameter(d.Column, m.Desc2, db[d.Column]);
                        }
                        break;
                    case "是否暂停推广计划":
                        val = CsvImportHelper.CheckParameter(d.Column, (int)m.Pause, db[d.Column]);
                        break;
                    case "pc访问url":
                        val = CsvImportHelper.CheckParameter(d.Column, m.VisitUrl, db[d.Column]);
                        break;
                    case "pc显示url":
                        val = CsvImportHelper.CheckParameter(d.Column, m.ShowUrl, db[d.Column]);
                        break;
                    case "移动访问url":
                        val = CsvImportHelper.CheckParameter(d.Column, m.MobileVisitUrl, db[d.Column]);
                        break;
                    case "移动显示url":
                        val = CsvImportHelper.CheckParameter(d.Column, m.MobileShowUrl, db[d.Column]);
                        break;
                }
                if (val != null)
                {
                    BTag.AddPara(d.Column.Column, val, ref insert);
                }
            }
            if (insert.Count > 0 && (int)db[IdeaEditor.Tag] == (int)ETagType.None)
            {
                insert.Add(IdeaEditor.Tag, (int)ETagType.Update, false);
            }
            return insert;
        }
        #endregion

        #region 辅助接口
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="str">日志内容</param>
        /// <param name="o">原始数据</param>
        private void Log(string str, List<string> o)
        {
            // Called from both threads: from Import for skipped rows and from DataParse for NONE
            // packages, so it locks _Progress. Besides writing the line, it counts logged rows in
            // _Progress.Tag, which starts from 0 when Tag is not numeric.
            lock (_Progress)
            {
                if (o == null)
                {
                    o = new List<string>();
                }
                // The message and the account name are inserted in place at the head of the list,
                // so the caller's list holds them afterwards.
                o.Insert(0, str);
                o.Insert(1, _AccountName);
                _Progress.WriteLog(o.ToArray());
                // The counter is read, raised and written back while the lock is held, so two
                // threads logging at once do not lose a count.
                int jj = MyConvert.ToInt(_Progress.Tag, 0);
                Interlocked.Increment(ref jj);
                _Progress.Tag = jj;
            }
        }
        /// <summary>
        /// 用于设置进度
        /// </summary>
        private void LineProgress()
        {
            // Adds one to the progress value under the same lock as Log. Import calls it for a
            // first data row sorted as NONE, and DataParse for every package without
            // IgnoreProgress.
            lock (_Progress)
            {
                // A progress value that is not numeric counts as 0, so the first step sets it to
                // 1.
                int v = MyConvert.ToInt(_Progress.Value, 0);
                Interlocked.Increment(ref v);
                _Progress.SetValue(v);
            }
        }
        /// <summary>
        /// 每行的数据封装成一个数据包追加到队尾
        /// </summary>
        /// <param name="pkg">当前数据包</param>
        private void AddPackageData(ImportPackageModel pkg)
        {
            // Throttles the producer: while the queue holds more than AppConfig.QueueMaxCount
            // packages, it sleeps in 1 ms steps, and a cancel ends the wait.
            if (_Package != null)
            {
                // The count is checked before waiting and again in each pass, so a queue at or
                // under the limit adds at once.
                if (_Package.Count > AppConfig.QueueMaxCount)
                {
                    while (true)
                    {
                        if (_Progress.IsCancel||_Package.Count <= AppConfig.QueueMaxCount)
                        {
                            break;
                        }
                        Thread.Sleep(1);
                    }
                }
                // After a cancel only the end marker is enqueued, so a consumer blocked on an empty
                // queue wakes.
                if(_Progress.IsCancel && pkg != null)
                {
                    // Data packages offered after a cancel are dropped here, while the null marker
                    // still goes through.
                    return;
                }
                _Package.Add(pkg);
            }
        }
        /// <summary>
        /// 获取该行是什么类型的数据
        /// </summary>
        /// <param name="csv">csv解析器</param>
        /// <returns>该行对应的物料对象</returns>
        private ELocalMateriayType GetCsvMaterial(CsvReader csv)
        {
            // Returns the deepest material whose name column is mapped and holds a real value in
            // this row, checking idea, then keyword, then group, then plan. Both "--" and an empty
            // cell count as no value. A row with only a plan name is a Plan row; a row with no
            // value in any mapped name column, or one whose field read throws, is NONE.
            try
            {
                //优先判断创意数据
                ELocalMateriayType emt = ELocalMateriayType.Idea;
                //存在创意列并且该行创意列中有数据，自动识别该行为创意行
                if (_Header.ContainsKey(emt) && _Header[emt].ContainsKey(IdeaEditor.Title.Name))
                {
                    // A material counts only when its name column was mapped from the header;
                    // other columns of that type do not decide the row's type.
                    int index = _Header[emt][IdeaEditor.Title.Name].Index;
                    string val = csv.GetField<string>(index);
                    if (!string.IsNullOrEmpty(val) && val != "--")
                    {
                        return ELocalMateriayType.Idea;
                    }
                }
                //其次判断关键词数据
                emt = ELocalMateriayType.Keyword;
                //存在关键词列并且该行关键词列中有数据，自动识别该行为关键词行
                if (_Header.ContainsKey(emt) && _Header[emt].ContainsKey(KeywordEditor.Keyword.Name))
                {
                    int index = _Header[emt][KeywordEditor.Keyword.Name].Index;
                    string val = csv.GetField<string>(index);
                    if (!string.IsNullOrEmpty(val) && val != "--")
                    {
                        return ELocalMateriayType.Keyword;
                    }
                }
                //再判断组数据
                emt = ELocalMateriayType.Group;
                //存在组列并且该行组列中有数据，自动识别该行为组行
                if (_Header.ContainsKey(emt) && _Header[emt].ContainsKey(GroupEditor.GroupName.Name))
                {
                    int index = _Header[emt][GroupEditor.GroupName.Name].Index;
                    string val = csv.GetField<string>(index);
                    if (!string.IsNullOrEmpty(val) && val != "--")
                    {
                        return ELocalMateriayType.Group;
                    }
                }
                //最后判断计划数据
                emt = ELocalMateriayType.Plan;
                //存在计划列并且该行计划列中有数据，自动识别该行为计划行
                if (_Header.ContainsKey(emt) && _Header[emt].ContainsKey(PlanEditor.PlanName.Name))
                {
                    int index = _Header[emt][PlanEditor.PlanName.Name].Index;
                    string val = csv.GetField<string>(index);
                    if (!string.IsNullOrEmpty(val) && val != "--")
                    {
                        return ELocalMateriayType.Plan;
                    }
                }
                // NONE rows are skipped by Import; the first one only advances progress, and the
                // later ones are logged.
                return ELocalMateriayType.NONE;
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ex);
                return ELocalMateriayType.NONE;
            }
        }
        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="line"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private string SetMessage(int line, string e)
        {
            // Message format shared with the Insert and Update catch blocks, so every row error
            // shows its line number.
            return (string.Format(ProgressMessages.LineErrorFormat, line, e));
        }
        /// <summary>
        /// 保存计划实体数据
        /// </summary>
        /// <param name="pname"></param>
        /// <param name="m"></param>
        private void SavePlan(string pname, MPlan m)
        {
            // Stores the entity under the plan name; a name starting with "--" loses one leading
            // character, the same rule GetPlan applies to parent names. A null name is not stored.
            // Only DataParse calls it, but the lock matches the one in GetPlan.
            if (pname != null)
            {
                if (pname.StartsWith("--"))
                {
                    pname = pname.Remove(0, 1);
                }
                // A later save under the same name replaces the entity, which is how UpdatePlan
                // marks a plan as updated.
                lock (this._PlanName)
                {
                    this._PlanName[pname] = m;
                }
            }
        }
        /// <summary>
        /// 保存组数据
        /// </summary>
        /// <param name="pname">计划名称</param>
        /// <param name="gname">组名称</param>
        /// <param name="d">物料实体</param>
        private void SaveGroup(string pname, string gname, MGroup d)
        {
            // Stores groups per plan name, with both names shortened like in SavePlan. Saving the
            // same pair again replaces the entity, which is how UpdateGroup changes its tag from
            // the one GroupParse stored first.
            if (pname != null && gname != null)
            {
                if (pname.StartsWith("--"))
                {
                    pname = pname.Remove(0, 1);
                }
                if (gname.StartsWith("--"))
                {
                    gname = gname.Remove(0, 1);
                }
                lock (this._GroupName)
                {
                    // The inner map for a plan is created on the first group saved under it,
                    // inside the lock, so a second group cannot create another one.
                    if (!this._GroupName.ContainsKey(pname))
                    {
                        this._GroupName[pname] = new ConcurrentDictionary<string, MGroup>();
                    }
                    this._GroupName[pname][gname] = d;
                }
            }
        }
        /// <summary>
        /// 取出计划实体数据
        /// </summary>
        /// <param name="pname"></param>
        /// <returns></returns>
        private MPlan GetPlan(string pname)
        {
            // Returns null for a null name or for a name not saved yet. Packages are taken in
            // queue order, so a parent saved by an earlier package is always found here.
            MPlan p = null;
            if (pname != null)
            {
                if (pname.StartsWith("--"))
                {
                    pname = pname.Remove(0, 1);
                }
                lock (this._PlanName)
                {
                    // TryGetValue leaves p null when the name is missing, and GroupParse then
                    // returns without a message.
                    this._PlanName.TryGetValue(pname, out p);
                }
            }
            return p;
        }
        /// <summary>
        /// 获取组数据
        /// </summary>
        /// <param name="pname">计划名称</param>
        /// <param name="gname">组名称</param>
        /// <returns></returns>
        private MGroup GetGroup(string pname, string gname)
        {
            // Returns null when gname is null or empty, or when the pair was never saved. pname is
            // read whenever gname has a value, so a null plan name in that case throws, and the
            // calling parser's catch reports it as a row error.
            MGroup g = null;
            if (!string.IsNullOrEmpty(gname))
            {
                if (pname.StartsWith("--"))
                {
                    pname = pname.Remove(0, 1);
                }
                if (gname.StartsWith("--"))
                {
                    gname = gname.Remove(0, 1);
                }
                lock (_GroupName)
                {
                    // The plan map is checked first; a plan with no saved groups gives null
                    // without an exception.
                    if (_GroupName.ContainsKey(pname))
                    {
                        this._GroupName[pname].TryGetValue(gname, out g);
                    }
                }
            }
            return g;
        }
        /// <summary>
        /// 把指令加入缓冲区，达到上限时批量执行
        /// </summary>
        /// <param name="cmds">数据库指令</param>
        private void AddCommands(List<Command> cmds)
        {
            // Buffers commands under the shared ProgressMessages.CommandLock and executes the
            // whole buffer once it holds AppConfig.CommandMaxCount or more. If the limit were 500,
            // a plan insert adding 3 commands to 498 buffered ones makes 501 and starts the flush.
            try
            {
                lock (ProgressMessages.CommandLock)
                {

                    this._Cmds.AddRange(cmds);
                    // Below the limit the commands only wait in _Cmds; DataParse runs whatever is
                    // left after its loop.
                    if (this._Cmds.Count < AppConfig.CommandMaxCount)
                    {
                        return;
                    }
                    // A returned row count lower than the number of commands is logged with the
                    // serialized commands, but it does not fail the row or the import.
                    if (Operation.ExecuteNonQuery(this._DBIndex, this._Cmds.ToArray()) < this._Cmds.Count)
                    {
                        Portal.gPortal.Logger.Error(ProgressMessages.CommandCountError + MyJson.SerializeObject(this._Cmds, ""));
                    }
                    // The buffer is cleared after each flush, so the next rows start a new batch.
                    this._Cmds.Clear();
                }
            }
            catch (Exception ex)
            {
                Portal.gPortal.Logger.Error(ProgressMessages.CommandSaveError, ex);
                // On an exception the whole buffer is cleared, so commands from earlier rows that
                // were not yet executed are dropped with it, and the exception passes to the
                // calling Insert or Update method.
                this._Cmds.Clear();
                throw;
            }
        }
        /// <summary>
        /// 判断地域是否相同
        /// </summary>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        private bool CompareRegion(string c1, string c2)
        {
            // Reads both strings as JSON integer lists and compares them as multisets: first the
            // counts, then element by element after sorting. For example, "[3,1,3]" and "[1,3,3]"
            // match, while "[1,3]" and "[1,3,3]" do not.
            List<int> l1 = MyJson.Deserialize<List<int>>(c1);
            List<int> l2 = MyJson.Deserialize<List<int>>(c2);
            // Different lengths end the check before sorting.
            if (l1.Count != l2.Count)
            {
                return false;
            }
            // Sorting both lists makes the order in the file and in the database irrelevant; only
            // the values and how often each occurs are compared.
            l1.Sort();
            l2.Sort();
            for (int i = 0; i < l1.Count; i++)
            {
                if (l1[i] != l2[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion


    }
}
