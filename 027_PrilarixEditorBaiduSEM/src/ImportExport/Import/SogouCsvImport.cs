/*
 * Imports a Sogou-format CSV of plans, groups, keywords and ideas into the account's local tables,
 * using one producer thread and one consumer thread. Import reads the header to map the selected
 * columns to material types. It then classifies each row by its most specific filled name column
 * and queues one package per row, first queuing a plan or group package for any parent name not
 * seen before. The constructor starts the consumer thread, which takes packages in order and hands
 * them to RunPlan, RunGroup, RunKeyword or RunIdea; each parses the cells, validates them, looks
 * up an existing row by a name or content hash, and inserts or updates according to the import
 * setting. Plans and groups that are written or matched are cached by name so later child rows
 * resolve their parent IDs from memory, and a null package ends the run before the repeat tags of
 * touched parents are refreshed.
 */
using CsvHelper;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Model.Import;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using static Prilarix.Data.V3.Sem;
using Auth = QuaveNor.Auth;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Import
{
	/// <summary>
	/// Holds all state for a single import run. The constructor starts the consumer thread at once,
	/// and that thread ends at the first null package, so a new instance is needed for each file.
	/// </summary>
	public class SogouCsvImport
	{
		/// <summary>
		/// Shared by both threads: the reader and consumer loops both poll IsCancel, and the log,
		/// value and error-count updates lock on this object.
		/// </summary>
		private Progress _progress;

		/// <summary>
		/// Import choices: the CSV path, the column titles the user selected, and Setting with the
		/// insert/update, negative-word, tracking-parameter and Desc2 options.
		/// </summary>
		private ImportSelectResult _selectResult;

		/// <summary>
		/// Table index for this account, taken from DBKeyHelper.GetTableIndex(0, account); every
		/// lookup and write below goes through it.
		/// </summary>
		private DBIndex _dbIndex;

		private long _accountId;

		private string _accountName;

		/// <summary>
		/// Cell converters for the Sogou formats: status, money, regions, schedule, word lists and
		/// match type.
		/// </summary>
		private CsvImportHelperSogou _helper;

		/// <summary>
		/// Extra columns per material type, passed to the lookups for existing rows; when a type
		/// has no entry, an empty list is passed instead.
		/// </summary>
		private Dictionary<ELocalMateriayType, List<SqlColumn>> _selectColumns;

		/// <summary>
		/// Overall outcome returned by Import. A false Result stops both loops. Per-row failures
		/// are only logged and are not stored here.
		/// </summary>
		private ImportResult _result;

		/// <summary>
		/// Set in the finally block of Consume; Import spins on it after queuing the end marker.
		/// </summary>
		private bool _consumerFinished;

		/// <summary>
		/// Header map built once by Import, from material type to column Name to a header holding
		/// the CSV column index. A title appears only if the user selected it and
		/// ImportColumnSource.SogouColumn knows it.
		/// </summary>
		private ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>> _headers;

		/// <summary>
		/// Placeholder until Import detects the file's encoding with FileHelper.GetFileType.
		/// </summary>
		private Encoding _encoding;

		/// <summary>
		/// Field separator handed to CSVConfig.GetConfig when the reader is built.
		/// </summary>
		private string _delimiter;

		/// <summary>
		/// Consumer-side cache from plan name to group name to group values, including GroupId. It
		/// is filled when a group is inserted or matched, and GetParentIds reads it.
		/// </summary>
		private ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>> _groupCache;

		/// <summary>
		/// Consumer-side cache from plan name to plan values, including PlanId, so groups, keywords
		/// and ideas find their plan without a query.
		/// </summary>
		private ConcurrentDictionary<string, Dictionary<Column, object>> _planCache;

		/// <summary>
		/// Producer-side record of the plan names, and the group names under each, that have
		/// already been queued or seen. It makes a synthesized parent package get queued only once
		/// per name. Only the keys matter; the group values are empty strings.
		/// </summary>
		private ConcurrentDictionary<string, ConcurrentDictionary<string, string>> _planGroupNames;

		/// <summary>
		/// IDs of plans inserted in this run, used as a set (each key equals its value). Any entry
		/// triggers the plan repeat-tag refresh at the end of Consume.
		/// </summary>
		private ConcurrentDictionary<long, long> _repeatPlans;

		/// <summary>
		/// Plan IDs that received a new group; at the end they are passed to
		/// BGroupEditor.UpdateTagRepeat.
		/// </summary>
		private ConcurrentDictionary<long, long> _repeatGroups;

		/// <summary>
		/// Group IDs that received a new keyword, refreshed at the end through BKeywordEditor.
		/// </summary>
		private ConcurrentDictionary<long, long> _repeatKeywordGroups;

		/// <summary>
		/// Group IDs that received a new idea, refreshed at the end through BIdeaEditor.
		/// </summary>
		private ConcurrentDictionary<long, long> _repeatIdeaGroups;

		/// <summary>
		/// Unbounded FIFO queue between the reader and the consumer. Enqueue throttles it, and a
		/// null item marks the end.
		/// </summary>
		private BlockingCollection<ImportPackageModel> _queue;

		private Thread _consumerThread;

		/// <summary>
		/// Consumer loop on the background thread. It handles packages strictly in queue order,
		/// which lets a parent plan or group package be written and cached before the child rows
		/// queued after it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Consume()
		{
			try
			{
				while (true)
				{
					// Checked before blocking, so a cancel seen between packages stops the loop at
					// once.
					if (this._progress.IsCancel || !this._result.Result)
					{
						break;
					}
					// Blocks until the reader adds a package. The reader adds the null end marker
					// even after a cancel, so this wait is always released.
					ImportPackageModel package = this._queue.Take();
					// Checked again after the wait because a cancel or failure may have come in
					// while blocked; null is the end marker from Import.
					if (this._progress.IsCancel || !this._result.Result || package == null)
					{
						break;
					}
					// A package typed NONE is logged as unparsed and is not counted toward
					// progress.
					if (package.DataType == ELocalMateriayType.NONE)
					{
						this.WriteErrorLog("第{0}行数据未解析", package.OriSource);
					}
					else
					{
						// Stays a success for a type that has no case here, such as Account.
						ImportResult importResult = new ImportResult();
						switch (package.DataType)
						{
							case ELocalMateriayType.Plan:
								importResult = this.RunPlan(package);
								break;
							case ELocalMateriayType.Group:
								importResult = this.RunGroup(package);
								break;
							case ELocalMateriayType.Idea:
								importResult = this.RunIdea(package);
								break;
							case ELocalMateriayType.Keyword:
								importResult = this.RunKeyword(package);
								break;
						}
						// Parent packages synthesized by Import set IgnoreProgress, so only
						// packages for real CSV rows advance the progress value.
						if (!package.IgnoreProgress)
						{
							this.IncreaseProgress();
						}
						// A row failure is logged with the message and the account name in front
						// of the row source, and the loop goes on to the next package.
						if (!importResult.Result)
						{
							List<string> logLine = package.OriSource;
							if (logLine == null)
							{
								logLine = new List<string>();
							}
							logLine.Insert(0, importResult.Message);
							logLine.Insert(1, this._accountName);
							this._progress.WriteLog(logLine.ToArray());
						}
					}
				}
				// Unless progress ended in the Runed state and no cancel happened, the run is
				// marked failed and the repeat-tag refreshes are skipped.
				if (this._progress.IsCancel || this._progress.State != ProgressState.Runed)
				{
					this._result.Result = false;
				}
				else
				{
					// Refreshes repeat tags only for the scopes that were touched: all plans once,
					// groups per plan ID, and keywords and ideas per group ID.
					if (this._repeatPlans.Count > 0)
					{
						BPlanEditor.UpdateTagRepeat(this._dbIndex);
					}
					if (this._repeatGroups.Count > 0)
					{
						BGroupEditor.UpdateTagRepeat(this._dbIndex, this._repeatGroups.Keys.ToList());
					}
					if (this._repeatKeywordGroups.Count > 0)
					{
						BKeywordEditor.UpdateTagRepeat(this._dbIndex, this._repeatKeywordGroups.Keys.ToList());
					}
					if (this._repeatIdeaGroups.Count > 0)
					{
						BIdeaEditor.UpdateTagRepeat(this._dbIndex, this._repeatIdeaGroups.Keys.ToList());
					}
				}
			}
			catch (Exception ex)
			{
				this._result.Result = false;
				this._result.Message = ex.Message;
				LogHelper.Log.Error(ex);
			}
			finally
			{
				// Set on every exit path so that Import's wait loop always ends.
				this._consumerFinished = true;
			}
		}

		/// <summary>
		/// Creates the empty caches and the queue and derives the table index from the account ID.
		/// It then starts the consumer thread right away; that thread blocks in Take until Import
		/// queues packages.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SogouCsvImport(Progress aProgress, long aAcc, string aAccName, ImportSelectResult aResult)
		{
			this._selectColumns = new Dictionary<ELocalMateriayType, List<SqlColumn>>();
			// Starts as a success. Only Import's own errors and the consumer's failure paths set
			// it to false.
			this._result = new ImportResult
			{
				Result = true
			};
			this._headers = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<string, ImportHeaderModel>>();
			this._encoding = Encoding.Default;
			this._delimiter = "𦮹";
			this._groupCache = new ConcurrentDictionary<string, ConcurrentDictionary<string, Dictionary<Column, object>>>();
			this._planCache = new ConcurrentDictionary<string, Dictionary<Column, object>>();
			this._planGroupNames = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();
			this._repeatPlans = new ConcurrentDictionary<long, long>();
			this._repeatGroups = new ConcurrentDictionary<long, long>();
			this._repeatKeywordGroups = new ConcurrentDictionary<long, long>();
			this._repeatIdeaGroups = new ConcurrentDictionary<long, long>();
			this._progress = aProgress;
			this._selectResult = aResult;
			this._dbIndex = DBKeyHelper.GetTableIndex(0, aAcc);
			this._accountId = aAcc;
			this._accountName = aAccName;
			this._queue = new BlockingCollection<ImportPackageModel>();
			this._helper = new CsvImportHelperSogou();
			// Always true here, so the thread is started exactly once per instance. IsBackground
			// lets the process exit without waiting for it.
			if (this._consumerThread == null)
			{
				this._consumerThread = new Thread(this.Consume);
				this._consumerThread.IsBackground = true;
				this._consumerThread.Start();
			}
		}

		/// <summary>
		/// Producer, run on the caller's thread. It reads the CSV and queues one package per data
		/// row plus any synthesized parent packages, then queues the null end marker and waits for
		/// the consumer before returning the shared result. Exceptions are caught and returned as a
		/// failed result carrying the exception message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImportResult Import()
		{
			try
			{
				this._encoding = FileHelper.GetFileType(this._selectResult.CsvPath);

				using (var streamReader = new StreamReader(this._selectResult.CsvPath, this._encoding))
				using (var csvReader = new CsvReader(streamReader, CSVConfig.GetConfig(this._delimiter)))
				{
					// The first record is read as the header row.
					csvReader.Read();
					csvReader.ReadHeader();
					string[] headerRecord = csvReader.HeaderRecord;
					// An empty header still queues the end marker so that the consumer thread
					// exits.
					if (headerRecord == null || headerRecord.Length == 0)
					{
						this._result.Result = false;
						this._result.Message = "文件不存在或第一行标题为空";
						this.Enqueue(null);
						return this._result;
					}
					for (int index = 0; index < headerRecord.Length; index++)
					{
						// Titles are trimmed before matching. An unselected or unknown title is
						// ignored, and a repeated title overwrites the earlier index stored for
						// the same column Name.
						string title = headerRecord[index].Trim();
						if (this._selectResult.CsvColumns.ContainsKey(title) && ImportColumnSource.SogouColumn.ContainsKey(title))
						{
							ImportColumnItem importColumnItem = ImportColumnSource.SogouColumn[title];
							if (!this._headers.ContainsKey(importColumnItem.DataType))
							{
								this._headers[importColumnItem.DataType] = new ConcurrentDictionary<string, ImportHeaderModel>();
							}
							ImportHeaderModel header = new ImportHeaderModel
							{
								Index = index,
								Column = importColumnItem.Column,
								Title = importColumnItem.Column.Title,
								DataType = importColumnItem.DataType
							};
							this._headers[importColumnItem.DataType][importColumnItem.Column.Name] = header;
						}
					}
					// Line counter used in row messages. While it is still 1 (no row queued yet),
					// a row typed NONE only advances progress and the counter. Later NONE rows are
					// logged instead and do not advance it.
					int line = 1;
					while (csvReader.Read())
					{
						// Stops reading on a cancel or on an overall failure set by the consumer.
						if (this._progress.IsCancel || !this._result.Result)
						{
							break;
						}
						// The type comes from the most specific non-empty name cell; see
						// GetMaterialType.
						ELocalMateriayType materialType = this.GetMaterialType(csvReader);
						if (materialType == ELocalMateriayType.NONE)
						{
							if (line == 1)
							{
								this.IncreaseProgress();
								line++;
							}
							else
							{
								// Later unparsed rows are logged and added to the error tally, but
								// the line counter does not move.
								this.WriteErrorLog("第{0}行数据未解析", null);
							}
						}
						else
						{
							// Cleared when a plan or group name column exists but its cell reads
							// null. The row is then queued without fields or parent names.
							bool hasParent = true;
							switch (materialType)
							{
								case ELocalMateriayType.Plan:
									// A plan row only registers its name, so later group, keyword
									// and idea rows for the same plan do not queue a second plan
									// package; the row itself is queued below.
									if (this._headers.ContainsKey(ELocalMateriayType.Plan) && this._headers[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
									{
										string planName = csvReader.GetField<string>(this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
										if (planName != null && !this._planGroupNames.ContainsKey(planName))
										{
											this._planGroupNames[planName] = new ConcurrentDictionary<string, string>();
										}
									}
									break;
								case ELocalMateriayType.Group:
									{
										// For a group row whose plan name is new, a plan package
										// holding only the plan name cell is queued first and
										// marked IgnoreProgress. The queue is FIFO, so the
										// consumer looks up or inserts that plan and caches it
										// before the group row arrives.
										ImportDataModel planData = new ImportDataModel();
										if (this._headers.ContainsKey(ELocalMateriayType.Plan) && this._headers[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
										{
											planData.Column = this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
											planData.Title = this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
											planData.Data = csvReader.GetField<string>(this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
											planData.DataType = ELocalMateriayType.Plan;
											if (planData.Data != null)
											{
												if (!this._planGroupNames.ContainsKey(planData.Data))
												{
													this._planGroupNames[planData.Data] = new ConcurrentDictionary<string, string>();
													ImportPackageModel planPackage = new ImportPackageModel();
													planPackage.ParentPlanName = planData.Data;
													planPackage.Line = line;
													planPackage.DataType = ELocalMateriayType.Plan;
													planPackage.Package = new List<ImportDataModel>();
													planPackage.Package.Add(planData);
													planPackage.IgnoreProgress = true;
													this.Enqueue(planPackage);
												}
											}
											else
											{
												hasParent = false;
											}
										}
										// Records the group name under its plan. No parent group
										// package is queued here, because this row is the group
										// itself.
										if (this._headers.ContainsKey(ELocalMateriayType.Group) && this._headers[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
										{
											string groupName = csvReader.GetField<string>(this._headers[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
											if (groupName != null && planData.Data != null && this._planGroupNames.ContainsKey(planData.Data) && !this._planGroupNames[planData.Data].ContainsKey(groupName))
											{
												this._planGroupNames[planData.Data][groupName] = "";
											}
										}
										break;
									}
								default:
									{
										// Keyword and idea rows: a new plan name queues a plan
										// package, then a new group name under that plan queues a
										// group package. Example: a first row with keyword k in
										// plan P and group G queues P, then G, then the keyword; a
										// second row in P/G queues only its keyword.
										ImportDataModel parentPlanData = new ImportDataModel();
										if (this._headers.ContainsKey(ELocalMateriayType.Plan) && this._headers[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
										{
											parentPlanData.Column = this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Column;
											parentPlanData.Title = this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Title;
											parentPlanData.Data = csvReader.GetField<string>(this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
											parentPlanData.DataType = ELocalMateriayType.Plan;
											if (parentPlanData.Data != null)
											{
												if (!this._planGroupNames.ContainsKey(parentPlanData.Data))
												{
													this._planGroupNames[parentPlanData.Data] = new ConcurrentDictionary<string, string>();
													ImportPackageModel parentPlanPackage = new ImportPackageModel();
													parentPlanPackage.Line = line;
													parentPlanPackage.DataType = ELocalMateriayType.Plan;
													parentPlanPackage.Package = new List<ImportDataModel>();
													parentPlanPackage.Package.Add(parentPlanData);
													parentPlanPackage.IgnoreProgress = true;
													this.Enqueue(parentPlanPackage);
												}
											}
											else
											{
												hasParent = false;
											}
										}
										ImportDataModel parentGroupData = new ImportDataModel();
										if (this._headers.ContainsKey(ELocalMateriayType.Group) && this._headers[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
										{
											parentGroupData.Column = this._headers[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Column;
											parentGroupData.Title = this._headers[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Title;
											parentGroupData.Data = csvReader.GetField<string>(this._headers[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
											parentGroupData.DataType = ELocalMateriayType.Group;
											// A null group name or plan name leaves the row
											// without a parent, so it is queued with no fields.
											if (parentGroupData.Data != null && parentPlanData.Data != null)
											{
												if (this._planGroupNames.ContainsKey(parentPlanData.Data) && !this._planGroupNames[parentPlanData.Data].ContainsKey(parentGroupData.Data))
												{
													this._planGroupNames[parentPlanData.Data][parentGroupData.Data] = "";
													ImportPackageModel parentGroupPackage = new ImportPackageModel();
													parentGroupPackage.ParentPlanName = parentPlanData.Data;
													parentGroupPackage.Line = line;
													parentGroupPackage.DataType = ELocalMateriayType.Group;
													parentGroupPackage.Package = new List<ImportDataModel>();
													parentGroupPackage.Package.Add(parentGroupData);
													parentGroupPackage.IgnoreProgress = true;
													this.Enqueue(parentGroupPackage);
												}
											}
											else
											{
												hasParent = false;
											}
										}
										break;
									}
							}
							// Every classified row gets a package, whether or not its parents were
							// found; Line is the current counter value.
							ImportPackageModel package = new ImportPackageModel();
							package.Line = line;
							package.DataType = materialType;
							package.Package = new List<ImportDataModel>();
							// Fields and parent names are copied only when the parents were found
							// and this type has mapped headers; otherwise the package is queued
							// empty.
							if (hasParent && materialType != ELocalMateriayType.NONE && this._headers.ContainsKey(materialType))
							{
								// Parent names travel on the package: group rows need the plan
								// name, while keyword and idea rows need both the plan and group
								// names.
								switch (materialType)
								{
									case ELocalMateriayType.Group:
										if (this._headers.ContainsKey(ELocalMateriayType.Plan) && this._headers[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
										{
											package.ParentPlanName = csvReader.GetField<string>(this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
										}
										break;
									case ELocalMateriayType.NONE:
										break;
									case ELocalMateriayType.Account:
										break;
									case ELocalMateriayType.Plan:
										break;
									default:
										if (this._headers.ContainsKey(ELocalMateriayType.Plan) && this._headers[ELocalMateriayType.Plan].ContainsKey(PlanEditor.PlanName.Name))
										{
											package.ParentPlanName = csvReader.GetField<string>(this._headers[ELocalMateriayType.Plan][PlanEditor.PlanName.Name].Index);
										}
										if (this._headers.ContainsKey(ELocalMateriayType.Group) && this._headers[ELocalMateriayType.Group].ContainsKey(GroupEditor.GroupName.Name))
										{
											package.ParentGroupName = csvReader.GetField<string>(this._headers[ELocalMateriayType.Group][GroupEditor.GroupName.Name].Index);
										}
										break;
								}
								// Adds one data item per mapped column of this type, read from the
								// row at the header's index.
								foreach (ImportHeaderModel header in this._headers[materialType].Values)
								{
									ImportDataModel data = new ImportDataModel();
									data.Column = header.Column;
									data.Title = header.Title;
									data.Data = csvReader.GetField<string>(header.Index);
									data.DataType = materialType;
									package.Package.Add(data);
								}
							}
							// Enqueue may block here while the queue holds more than
							// AppConfig.QueueMaxCount items.
							this.Enqueue(package);
							line++;
						}
					}
				}
				// End marker: the consumer leaves its loop when it takes null.
				this.Enqueue(null);
				// Polls until the finally block of Consume runs, so the returned _result already
				// holds the consumer's outcome.
				while (!this._consumerFinished)
				{
					Thread.Sleep(1);
				}
				return this._result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("CSV导入异常", ex);
				this._result.Result = false;
				this._result.Message = ex.Message;
				return this._result;
			}
		}

		/// <summary>
		/// Handles one plan package: parses the cells, validates them, finds an existing plan by
		/// the hash of its name, then inserts or updates according to ImportOpt. An empty package
		/// is a no-op success, and a parse error is returned unchanged for Consume to log.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult RunPlan(ImportPackageModel package)
		{
			ImportResult importResult = new ImportResult
			{
				Result = true
			};
			try
			{
				if (package.Package == null || package.Package.Count == 0)
				{
					return importResult;
				}
				Dictionary<Column, object> plan = new Dictionary<Column, object>();
				importResult = this.ParsePlan(package, out plan);
				if (!importResult.Result)
				{
					return importResult;
				}
				// Validation errors do not block the write. They are serialized into LocalStatus,
				// and an empty string means there were none.
				List<ValidResult> errors = PlanValid.ValidColumns(plan, this._accountId);
				plan[PlanEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_PLAN);
				plan[PlanEditor.LocalStatus] = ((errors == null || errors.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), ""));
				// The name hash is the key for finding an existing plan, and InsertPlan stores the
				// same value as Repeat.
				long nameHash = BTag.GetNameHash(MyConvert.ToString(plan[PlanEditor.PlanName]));
				List<SqlColumn> columns;
				if (!this._selectColumns.TryGetValue(ELocalMateriayType.Plan, out columns))
				{
					columns = new List<SqlColumn>();
				}
				DataReaderItem? existing = BPlan.GetPlanEditItem(this._dbIndex, nameHash, columns);
				// No match: the plan is inserted only under Insert or All. Under Update it is
				// neither written nor cached, so its group and keyword rows return success without
				// writing and its idea rows return a failed result with no message.
				if (!existing.HasValue)
				{
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Insert || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						// Under the Ignore negative-word option, a new plan gets no negative words
						// whatever the CSV holds.
						if (this._selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
						{
							plan[PlanEditor.NegativeWords] = null;
							plan[PlanEditor.NegativeWordsCount] = 0;
							plan[PlanEditor.ExactNegativeWords] = null;
							plan[PlanEditor.ExactNegativeWordsCount] = 0;
						}
						importResult = this.InsertPlan(package, nameHash, plan);
					}
				}
				else
				{
					// Match: the stored PlanId and BidPrefer replace the parsed values. The plan
					// is cached even when ImportOpt is Insert, so child rows still attach to the
					// existing plan.
					plan[PlanEditor.BidPrefer] = existing.Value[PlanEditor.BidPrefer];
					plan[PlanEditor.PlanId] = existing.Value[PlanEditor.PlanId];
					this.CachePlan(this.GetString(PlanEditor.PlanName, plan), plan);
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Update || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						// Ignore keeps the stored negative words and counts. Sum merges the stored
						// and CSV lists through SumNegativeWords, which also returns the merged
						// count. Any other option keeps the CSV values.
						switch (this._selectResult.Setting.NoWord1Opt)
						{
							case NoWordOperat.Ignore:
								plan[PlanEditor.NegativeWords] = existing.Value[PlanEditor.NegativeWords];
								plan[PlanEditor.ExactNegativeWords] = existing.Value[PlanEditor.ExactNegativeWords];
								plan[PlanEditor.NegativeWordsCount] = existing.Value[PlanEditor.NegativeWordsCount];
								plan[PlanEditor.ExactNegativeWordsCount] = existing.Value[PlanEditor.ExactNegativeWordsCount];
								break;
							case NoWordOperat.Sum:
								plan[PlanEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)existing.Value[PlanEditor.NegativeWords], MyConvert.ToString(plan[PlanEditor.NegativeWords]), out int negativeCount);
								plan[PlanEditor.NegativeWordsCount] = negativeCount;
								plan[PlanEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)existing.Value[PlanEditor.ExactNegativeWords], MyConvert.ToString(plan[PlanEditor.ExactNegativeWords]), out int exactNegativeCount);
								plan[PlanEditor.ExactNegativeWordsCount] = exactNegativeCount;
								break;
						}
						importResult = this.UpdatePlan(package, plan, existing.Value);
					}
				}
				return importResult;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("RunPlan", ex);
				return new ImportResult
				{
					Result = false,
					Message = ex.Message
				};
			}
		}

		/// <summary>
		/// Writes the changed plan columns. It merges the stored and new local errors and builds
		/// update parameters from the plan against the stored row. It then runs the update, plus an
		/// Update tag row when the stored Tag is 0, in one ExecuteNonQuery call; nothing is written
		/// when no parameter results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult UpdatePlan(ImportPackageModel package, Dictionary<Column, object> plan, DataReaderItem existing)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			try
			{
				List<Command> list = new List<Command>();
				// The cache holds this dictionary by reference, so the LocalStatus set just below
				// is also seen through the cache.
				this.CachePlan(this.GetString(PlanEditor.PlanName, plan), plan);
				string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(existing[PlanEditor.LocalStatus].Value), MyConvert.ToString(plan[PlanEditor.LocalStatus]));
				plan[PlanEditor.LocalStatus] = localError;
				ParameterArray updateParameter = CsvImportHelper.GetUpdateParameter(plan, package, existing, null, false);
				string oldLocalStatus = (string)existing[PlanEditor.LocalStatus];
				// The merged local status is added as a parameter only when it differs from the
				// stored text.
				if (!localError.Equals(oldLocalStatus))
				{
					updateParameter.Add(PlanEditor.LocalStatus, localError, false);
				}
				if (updateParameter.Count == 0)
				{
					return result;
				}
				list.Add(PlanEditor.Update(updateParameter.ToArray(), PlanEditor.PlanId == (string)existing[PlanEditor.PlanId]));
				// Only a stored Tag of 0 gets a new tag row; any other tag is left alone.
				if ((int)existing[PlanEditor.Tag] == 0)
				{
					list.Add(Sem.Tag.Insert(BTag.GetParameter((long)existing[PlanEditor.PlanId], 0L, 0L, ETagType.Update, ELocalMateriayType.Plan, localError, "")));
				}
				Operation.ExecuteNonQuery(this._dbIndex, list.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("InsertPlan", ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Inserts a new plan with missing columns defaulted, a fresh local ID and Tag 1. It writes
		/// the plan, its list entry and an Add tag row in one batch, and records the ID in
		/// _repeatPlans so the end-of-run refresh runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult InsertPlan(ImportPackageModel package, long nameHash, Dictionary<Column, object> plan)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			try
			{
				this.CompletePlanColumns(ref plan);
				List<Command> list = new List<Command>();
				long addID = AddMaterialID.GetAddID(this._accountId, ELocalMateriayType.Plan);
				plan[PlanEditor.PlanId] = addID;
				plan[PlanEditor.Tag] = 1;
				this._repeatPlans[addID] = addID;
				// RegionType is always present after CompletePlanColumns, which defaults it to 1.
				// A value of 0 copies the account's RegionTarget from the account table; if
				// several rows come back, the last one wins.
				if (MyConvert.ToInt(plan[PlanEditor.RegionType], 0) == 0)
				{
					Command command = Sem.Account.Select(Sem.Account.RegionTarget);
					command.WhereBuilder = (Sem.Account.AccountId == this._accountId);
					foreach (DataReaderItem item in command.ExecuteDataReader(this._dbIndex).Read())
					{
						plan[PlanEditor.RegionTarget] = item[Sem.Account.RegionTarget];
					}
				}
				// Cached before the write so that child rows resolve PlanId as the new addID.
				this.CachePlan(this.GetString(PlanEditor.PlanName, plan), plan);
				ParameterArray parameter = CsvImportHelper.GetParameter(plan);
				// Repeat stores the same name hash that RunPlan computed for the lookup.
				parameter.Add(PlanEditor.Repeat, (long?)nameHash, false);
				list.Add(PlanEditor.Insert(parameter.ToArray()));
				list.Add(BPlanList.InsertCommand(this._dbIndex, addID, MyConvert.ToString(plan[PlanEditor.PlanName])));
				list.Add(Sem.Tag.Insert(BTag.GetParameter(addID, 0L, 0L, ETagType.Add, ELocalMateriayType.Plan, MyConvert.ToString(plan[PlanEditor.LocalStatus]), "")));
				Operation.ExecuteNonQuery(this._dbIndex, list.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("InsertPlan", ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Turns the package cells into a plan dictionary keyed by column, matching on the
		/// lower-cased column Name and ignoring unknown names. The first cell that fails conversion
		/// stops parsing and returns its title with a type-error message. Any exception, such as
		/// one from a null cell, becomes a line error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult ParsePlan(ImportPackageModel package, out Dictionary<Column, object> plan)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			plan = new Dictionary<Column, object>();
			try
			{
				foreach (ImportDataModel current in package.Package)
				{
					switch (current.Column.Name.ToLower())
					{
						case "planname":
							// A leading % is stripped, and the stripped value is written back into
							// the package cell as well. Example: %Brand becomes Brand.
							if (current.Data.StartsWith("%"))
							{
								current.Data = current.Data.Remove(0, 1);
							}
							plan[current.Column.Column] = current.Data;
							break;
						case "pause":
							if (this._helper.ReplaceStatus(current.Data, out EPause pause))
							{
								plan[current.Column.Column] = (int)pause;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "budget":
							if (this._helper.ToFirstDouble(current.Data, out double budget))
							{
								plan[current.Column.Column] = budget;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "bidprefer":
							if (this._helper.ReplaceMobileConnectType(current.Data, out EBidPrefer bidPrefer))
							{
								plan[current.Column.Column] = (int)bidPrefer;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "region":
						case "regiontarget":
							// A regionType of 1 stores an empty RegionTarget; any other type keeps
							// the converted target.
							if (this._helper.ReplaceRegions(current.Data, this._accountId, out string regionTarget, out int regionType))
							{
								if (regionType == 1)
								{
									plan[PlanEditor.RegionTarget] = "";
								}
								else
								{
									plan[PlanEditor.RegionTarget] = regionTarget;
								}
								plan[PlanEditor.RegionType] = regionType;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "schedule":
							if (this._helper.ReplaceSchedule2(current.Data, out string schedule))
							{
								plan[current.Column.Column] = schedule;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						// A cell equal to either fixed marker text leaves the column out. A single
						// term with no comma that starts with '-' is stored as written; anything
						// else stores the converted list. Example: -abc is kept as -abc, while a,b
						// stores the converted form. Either way, the count comes from
						// SohuogToCount.
						case "negativewords":
							if (this._helper.ReplaceIdeaUrlList(current.Data, out string negativeWords))
							{
								if (current.Data == "无" || current.Data == "多关键词独立推广")
								{
									break;
								}
								if (!current.Data.Contains(",") && negativeWords != string.Empty && current.Data.StartsWith("-"))
								{
									plan[current.Column.Column] = current.Data;
									plan[PlanEditor.NegativeWordsCount] = this._helper.SohuogToCount(current.Data);
									break;
								}
								plan[current.Column.Column] = negativeWords;
								plan[PlanEditor.NegativeWordsCount] = this._helper.SohuogToCount(negativeWords);
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						// Same rules as the negative-words case, applied to the exact list and its
						// count.
						case "exactnegativewords":
							if (this._helper.ReplaceIdeaUrlList(current.Data, out string exactNegativeWords))
							{
								if (current.Data == "无" || current.Data == "多关键词独立推广")
								{
									break;
								}
								if (!current.Data.Contains(",") && exactNegativeWords != string.Empty && current.Data.StartsWith("-"))
								{
									plan[current.Column.Column] = current.Data;
									plan[PlanEditor.ExactNegativeWordsCount] = this._helper.SohuogToCount(current.Data);
									break;
								}
								plan[current.Column.Column] = exactNegativeWords;
								plan[PlanEditor.ExactNegativeWordsCount] = this._helper.SohuogToCount(exactNegativeWords);
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "priceratio":
							if (this._helper.SohuogCurrencyToDouble(current.Data, out double priceRatio))
							{
								plan[current.Column.Column] = priceRatio;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "pcpriceratio":
							if (this._helper.SohuogCurrencyToDouble(current.Data, out double pcPriceRatio))
							{
								plan[current.Column.Column] = pcPriceRatio;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Handles one group package under its cached plan; if the plan is not cached, the package
		/// is skipped as a success. The lookup uses the plan ID plus the group name hash, and
		/// insert or update follows ImportOpt as in RunPlan.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult RunGroup(ImportPackageModel package)
		{
			try
			{
				ImportResult importResult = new ImportResult
				{
					Result = true
				};
				Dictionary<Column, object> plan = this.GetCachedPlan(package.ParentPlanName);
				if (plan == null)
				{
					return importResult;
				}
				Dictionary<Column, object> group = new Dictionary<Column, object>();
				importResult = this.ParseGroup(package, out group);
				// LocalStatus is reset and Status set before the parse result is checked; on a
				// parse failure the dictionary is simply discarded.
				group[GroupEditor.LocalStatus] = "";
				group[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_ADGROUP);
				if (!importResult.Result)
				{
					return importResult;
				}
				long nameHash = BTag.GetNameHash(MyConvert.ToString(group[GroupEditor.GroupName]));
				List<SqlColumn> columns;
				if (!this._selectColumns.TryGetValue(ELocalMateriayType.Group, out columns))
				{
					columns = new List<SqlColumn>();
				}
				DataReaderItem? existing = BGroup.GetSameGroup(this._dbIndex, MyConvert.ToLong(plan[PlanEditor.PlanId], 0L), nameHash, columns);
				if (!existing.HasValue)
				{
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Insert || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						if (this._selectResult.Setting.NoWord1Opt == NoWordOperat.Ignore)
						{
							group[GroupEditor.NegativeWords] = null;
							group[GroupEditor.NegativeWordsCount] = 0;
							group[GroupEditor.ExactNegativeWords] = null;
							group[GroupEditor.ExactNegativeWordsCount] = 0;
						}
						// On insert, validation runs after the negative-word reset so it sees the
						// values that will actually be stored.
						List<ValidResult> errors = GroupValid.ValidColumns(group, this._accountId);
						if (errors != null && errors.Count > 0)
						{
							group[GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), "");
						}
						importResult = this.InsertGroup(group, nameHash, package, plan);
						return importResult;
					}
				}
				else
				{
					// Match: the stored GroupId is kept, and the group is cached under its plan
					// name even when ImportOpt is Insert, so keywords and ideas still attach to
					// it.
					group[GroupEditor.GroupId] = existing.Value[GroupEditor.GroupId];
					group[GroupEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_ADGROUP);
					this.CacheGroup(this.GetString(PlanEditor.PlanName, plan), this.GetString(GroupEditor.GroupName, group), group);
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Update || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						switch (this._selectResult.Setting.NoWord1Opt)
						{
							case NoWordOperat.Ignore:
								group[GroupEditor.NegativeWords] = existing.Value[GroupEditor.NegativeWords];
								group[GroupEditor.ExactNegativeWords] = existing.Value[GroupEditor.ExactNegativeWords];
								group[GroupEditor.NegativeWordsCount] = existing.Value[GroupEditor.NegativeWordsCount];
								group[GroupEditor.ExactNegativeWordsCount] = existing.Value[GroupEditor.ExactNegativeWordsCount];
								break;
							case NoWordOperat.Sum:
								group[GroupEditor.NegativeWords] = CsvImportHelper.SumNegativeWords((string)existing.Value[GroupEditor.NegativeWords], MyConvert.ToString(group[GroupEditor.NegativeWords]), out int negativeCount);
								group[GroupEditor.NegativeWordsCount] = negativeCount;
								group[GroupEditor.ExactNegativeWords] = CsvImportHelper.SumNegativeWords((string)existing.Value[GroupEditor.ExactNegativeWords], MyConvert.ToString(group[GroupEditor.ExactNegativeWords]), out int exactNegativeCount);
								group[GroupEditor.ExactNegativeWordsCount] = exactNegativeCount;
								break;
						}
						// Validation runs after the negative-word merge. Errors are stored as JSON
						// in LocalStatus, while an error-free group keeps the empty string set
						// earlier.
						List<ValidResult> updateErrors = GroupValid.ValidColumns(group, this._accountId);
						if (updateErrors != null && updateErrors.Count > 0)
						{
							group[GroupEditor.LocalStatus] = MyJson.SerializeObject(CsvImportHelper.GetErrorModels(updateErrors), "");
						}
						importResult = this.UpdateGroup(group, existing.Value, package, plan);
						return importResult;
					}
				}
				return importResult;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("RunGroup", ex);
				return new ImportResult
				{
					Result = false,
					Message = ex.Message
				};
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult ParseGroup(ImportPackageModel package, out Dictionary<Column, object> group)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			group = new Dictionary<Column, object>();
			try
			{
				foreach (ImportDataModel current in package.Package)
				{
					switch (current.Column.Name.ToLower())
					{
						case "groupname":
							if (current.Data.StartsWith("%"))
							{
								current.Data = current.Data.Remove(0, 1);
							}
							group[current.Column.Column] = current.Data;
							break;
						case "pause":
							if (this._helper.ReplaceStatus(current.Data, out EPause pause))
							{
								group[current.Column.Column] = (int)pause;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "maxprice":
							if (this._helper.ToDouble(current.Data, out double maxPrice))
							{
								group[current.Column.Column] = maxPrice;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "pcpriceratio":
							// A cell containing a quote loses its first character and its trailing
							// quotes before it is parsed as a double.
							if (current.Data.Contains("\""))
							{
								current.Data = current.Data.Remove(0, 1);
								current.Data = current.Data.TrimEnd('"');
							}
							if (this._helper.ToDouble(current.Data, out double pcPriceRatio))
							{
								group[current.Column.Column] = pcPriceRatio;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "priceratio":
							if (current.Data.Contains("\""))
							{
								current.Data = current.Data.Remove(0, 1);
								current.Data = current.Data.TrimEnd('"');
							}
							if (this._helper.ToDouble(current.Data, out double priceRatio))
							{
								group[current.Column.Column] = priceRatio;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "negativewords":
							if (this._helper.ReplaceIdeaUrlList(current.Data, out string negativeWords))
							{
								if (current.Data == "无" || current.Data == "多关键词独立推广")
								{
									break;
								}
								if (!current.Data.Contains(",") && negativeWords != string.Empty && current.Data.StartsWith("-"))
								{
									group[current.Column.Column] = current.Data;
									group[GroupEditor.NegativeWordsCount] = this._helper.SohuogToCount(current.Data);
									break;
								}
								group[current.Column.Column] = negativeWords;
								group[GroupEditor.NegativeWordsCount] = this._helper.SohuogToCount(negativeWords);
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "exactnegativewords":
							if (this._helper.ReplaceIdeaUrlList(current.Data, out string exactNegativeWords))
							{
								// Same rules as the negative-words case above, written as a nested
								// condition.
								if (current.Data != "无" && current.Data != "多关键词独立推广")
								{
									if (!current.Data.Contains(",") && exactNegativeWords != string.Empty && current.Data.StartsWith("-"))
									{
										group[current.Column.Column] = current.Data;
										group[GroupEditor.ExactNegativeWordsCount] = this._helper.SohuogToCount(current.Data);
									}
									else
									{
										group[current.Column.Column] = exactNegativeWords;
										group[GroupEditor.ExactNegativeWordsCount] = this._helper.SohuogToCount(exactNegativeWords);
									}
								}
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Writes the changed group columns along with the merged local error. A stored Tag of 0 is
		/// raised to 2, both in the row and in the cached dictionary, and gets an Update tag row
		/// that carries the plan ID; all commands run in one batch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult UpdateGroup(Dictionary<Column, object> group, DataReaderItem existing, ImportPackageModel package, Dictionary<Column, object> plan)
		{
			ImportResult result = new ImportResult
			{
				Result = true
			};
			try
			{
				string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(existing[GroupEditor.LocalStatus].Value), MyConvert.ToString(group[GroupEditor.LocalStatus]));
				group[GroupEditor.LocalStatus] = localError;
				this.CacheGroup(this.GetString(PlanEditor.PlanName, plan), this.GetString(PlanEditor.PlanName, group), group);
				ParameterArray updateParameter = CsvImportHelper.GetUpdateParameter(group, package, existing, null, false);
				// When no column changed nothing is written, and the dictionary's Tag is left as
				// it was.
				if (updateParameter.Count == 0)
				{
					return result;
				}
				List<Command> commands = new List<Command>();
				// The caller's dictionary mirrors the stored tag, except Tag 1, which RunIdea reads
				// as a group added in this run.
				if ((int)existing[GroupEditor.Tag] != 1)
				{
					group[GroupEditor.Tag] = existing[GroupEditor.Tag];
				}
				if ((int)existing[GroupEditor.Tag] == 0)
				{
					group[GroupEditor.Tag] = 2;
					updateParameter.Add(GroupEditor.Tag, (int?)2, false);
				}
				commands.Add(GroupEditor.Update(updateParameter.ToArray(), GroupEditor.GroupId == (string)existing[GroupEditor.GroupId]));
				if ((int)existing[GroupEditor.Tag] == 0)
				{
					commands.Add(Sem.Tag.Insert(BTag.GetParameter((long)existing[GroupEditor.GroupId], 0L, (long)existing[PlanEditor.PlanId], ETagType.Update, ELocalMateriayType.Group, localError, "")));
				}
				Operation.ExecuteNonQuery(this._dbIndex, commands.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = string.Format("第{0}行错误：{1}", package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Inserts a new group with missing columns defaulted, a fresh ID and Tag 1. It caches the
		/// group under its plan name first, then runs the group insert, list insert and Add tag
		/// commands together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult InsertGroup(Dictionary<Column, object> group, long nameHash, ImportPackageModel package, Dictionary<Column, object> plan)
		{
			ImportResult result = new ImportResult
			{
				Result = true
			};
			try
			{
				this.CompleteGroupColumns(ref group);
				long addID = AddMaterialID.GetAddID(this._accountId, ELocalMateriayType.Group);
				group[GroupEditor.GroupId] = addID;
				group[GroupEditor.Tag] = 1;
				List<Command> list = new List<Command>();
				this.CacheGroup(MyConvert.ToString(plan[PlanEditor.PlanName]), MyConvert.ToString(group[GroupEditor.GroupName]), group);
				ParameterArray parameter = CsvImportHelper.GetParameter(group);
				list.Add(GroupEditor.Insert(parameter.ToArray()));
				long planId = MyConvert.ToLong(plan[PlanEditor.PlanId], 0L);
				// The parent plan ID is recorded so that the end-of-run refresh covers this plan's
				// groups.
				this._repeatGroups[planId] = planId;
				list.Add(BGroupList.InsertCommand(addID, planId, MyConvert.ToString(group[GroupEditor.GroupName])));
				list.Add(BTag.InsertTagCommand(addID, 0L, planId, ETagType.Add, ELocalMateriayType.Group, MyConvert.ToString(group[GroupEditor.LocalStatus]), ""));
				// The total from ExecuteNonQuery is compared with the number of commands. Example:
				// a total of 2 for 3 commands marks the row failed with the fixed message.
				if (Operation.ExecuteNonQuery(this._dbIndex, list.ToArray()) < list.Count)
				{
					result.Result = false;
					result.Message = "执行插入语句时受影响行数小于预期";
				}
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = string.Format("第{0}行错误：{1}", package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Handles one keyword package. It strips % from the parent names, resolves the plan and
		/// group IDs from the caches, parses the cells, adjusts tracking parameters and validates.
		/// It then inserts or updates, looking up by group ID and keyword hash; a row whose parents
		/// are not cached is skipped as a success.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult RunKeyword(ImportPackageModel package)
		{
			ImportResult importResult = new ImportResult
			{
				Result = true
			};
			try
			{
				// Parent names get the same % stripping that ParsePlan and ParseGroup apply to the
				// names stored in the caches, so the lookups match.
				if (package.ParentPlanName.StartsWith("%"))
				{
					package.ParentPlanName = package.ParentPlanName.Remove(0, 1);
				}
				if (package.ParentGroupName.StartsWith("%"))
				{
					package.ParentGroupName = package.ParentGroupName.Remove(0, 1);
				}
				if (package.Package == null || package.Package.Count == 0)
				{
					return importResult;
				}
				Dictionary<Column, object> parent = this.GetParentIds(package.ParentPlanName, package.ParentGroupName, null, null);
				if (parent == null)
				{
					return importResult;
				}
				long groupId = MyConvert.ToLong(parent[GroupEditor.GroupId], 0L);
				Dictionary<Column, object> keyword = new Dictionary<Column, object>();
				importResult = this.ParseKeyword(package, out keyword);
				Auth auth = AuthHelper.GetAuth(this._accountId);
				// Tracking is adjusted only when both URL columns were parsed. With the data link
				// open and ParameterOpt Yes, the configured mobile and PC parameters are added; in
				// every other case the existing _SOGOUKWID items are removed.
				if (keyword.ContainsKey(KeywordEditor.MobileDestinationUrl) && keyword.ContainsKey(KeywordEditor.PcDestinationUrl))
				{
					if (TrackReport.IsOpenDataLink(auth))
					{
						if (this._selectResult.Setting.ParameterOpt == ParameterOperat.Yes)
						{
							keyword[KeywordEditor.MobileDestinationUrl] = AddTrackParameter(MyConvert.ToString(keyword[KeywordEditor.MobileDestinationUrl]), DafaultValueConfig.mMPara);
							keyword[KeywordEditor.PcDestinationUrl] = AddTrackParameter(MyConvert.ToString(keyword[KeywordEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
						}
						else
						{
							keyword[KeywordEditor.PcDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(keyword[KeywordEditor.PcDestinationUrl]));
							keyword[KeywordEditor.MobileDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(keyword[KeywordEditor.MobileDestinationUrl]));
						}
					}
					else
					{
						keyword[KeywordEditor.PcDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(keyword[KeywordEditor.PcDestinationUrl]));
						keyword[KeywordEditor.MobileDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(keyword[KeywordEditor.MobileDestinationUrl]));
					}
				}
				// The parse failure is checked only after the URL step, and the result is then
				// returned unchanged.
				if (!importResult.Result)
				{
					return importResult;
				}
				List<ValidResult> errors = KeywordValid.ValidColumns(keyword, this._accountId);
				keyword[KeywordEditor.LocalStatus] = ((errors == null || errors.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), ""));
				keyword[KeywordEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_WORD);
				// KeyWordCount is the keyword's byte length in Encoding.Default, so the number
				// depends on the process's default encoding.
				keyword[KeywordEditor.KeyWordCount] = Encoding.Default.GetByteCount(MyConvert.ToString(keyword[KeywordEditor.Keyword]));
				long nameHash = BTag.GetNameHash(MyConvert.ToString(keyword[KeywordEditor.Keyword]));
				List<SqlColumn> columns;
				if (!this._selectColumns.TryGetValue(ELocalMateriayType.Keyword, out columns))
				{
					columns = new List<SqlColumn>();
				}
				// The lookup is scoped by the parent group ID together with the keyword hash.
				DataReaderItem? existing = BKeyword.CheckKeywordExist(this._dbIndex, groupId, nameHash, columns);
				if (!existing.HasValue)
				{
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Insert || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						importResult = this.InsertKeyword(package, nameHash, keyword, parent);
						return importResult;
					}
				}
				else
				{
					// Match: the stored KeywordId is used, and the update runs only under Update
					// or All.
					keyword[KeywordEditor.KeywordId] = existing.Value[KeywordEditor.KeywordId];
					keyword[KeywordEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_WORD);
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Update || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						importResult = this.UpdateKeyword(package, keyword, existing.Value, parent);
						return importResult;
					}
				}
				return importResult;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				importResult.Result = false;
				importResult.Message = this.FormatLineError(package.Line, ex.Message);
				return importResult;
			}
		}

		/// <summary>
		/// Builds the keyword dictionary from the cells. The word loses a leading % and is trimmed,
		/// prices go through StrToDouble, and the match type is converted. URL cells map -- to
		/// empty and send any other non-empty value through HttpCheck.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult ParseKeyword(ImportPackageModel package, out Dictionary<Column, object> keyword)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			keyword = new Dictionary<Column, object>();
			try
			{
				foreach (ImportDataModel current in package.Package)
				{
					switch (current.Column.Name.ToLower())
					{
						case "word":
							if (current.Data.StartsWith("%"))
							{
								current.Data = current.Data.Remove(0, 1);
							}
							keyword[KeywordEditor.Keyword] = current.Data.Trim();
							break;
						case "pause":
							if (this._helper.ReplaceStatus(current.Data, out EPause pause))
							{
								keyword[KeywordEditor.Pause] = (int)pause;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "price":
							if (this._helper.StrToDouble(current.Data, out double price))
							{
								keyword[KeywordEditor.Price] = price;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "mpriceguide":
							if (this._helper.StrToDouble(current.Data, out double mobilePriceGuide))
							{
								keyword[KeywordEditor.MPriceGuide] = mobilePriceGuide;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "leftpriceguide":
							if (this._helper.StrToDouble(current.Data, out double leftPriceGuide))
							{
								keyword[KeywordEditor.LeftPriceGuide] = leftPriceGuide;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "matchtype":
							if (this._helper.ReplaceMatchType(current.Data, out int matchType))
							{
								keyword[KeywordEditor.MatchType] = matchType;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "pc_dest_url":
							// Example: -- stores an empty string, while a.com/x goes through
							// HttpCheck, which may rewrite it through the ref argument.
							string pcUrl = current.Data == "--" ? "" : current.Data;
							if (!string.IsNullOrEmpty(current.Data) && pcUrl != "--")
							{
								CsvImportHelper.HttpCheck(ref pcUrl);
							}
							keyword[KeywordEditor.PcDestinationUrl] = pcUrl;
							break;
						case "mobile_dest_url":
							string mobileUrl = current.Data == "--" ? "" : current.Data;
							if (!string.IsNullOrEmpty(current.Data) && mobileUrl != "--")
							{
								CsvImportHelper.HttpCheck(ref mobileUrl);
							}
							keyword[KeywordEditor.MobileDestinationUrl] = mobileUrl;
							break;
						case "miniprogramurl":
							string miniProgramUrl = current.Data == "--" ? "" : current.Data;
							if (!string.IsNullOrEmpty(current.Data) && miniProgramUrl != "--")
							{
								CsvImportHelper.HttpCheck(ref miniProgramUrl);
							}
							keyword[KeywordEditor.MiniProgramUrl] = miniProgramUrl;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Writes the changed keyword columns; the merged local status is added only when it
		/// differs from the stored one. Unlike groups and ideas, the stored Tag is not changed
		/// here, but a Tag of 0 still adds an Update tag row with the parent IDs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult UpdateKeyword(ImportPackageModel package, Dictionary<Column, object> keyword, DataReaderItem existing, Dictionary<Column, object> parent)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			try
			{
				string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(existing[KeywordEditor.LocalStatus].Value), MyConvert.ToString(keyword[KeywordEditor.LocalStatus]));
				List<Command> list = new List<Command>();
				keyword[KeywordEditor.LocalStatus] = localError;
				ParameterArray updateParameter = CsvImportHelper.GetUpdateParameter(keyword, package, existing, null, false);
				// Returns before the local-status comparison when no column changed, so a changed
				// local status alone does not cause a write.
				if (updateParameter == null || updateParameter.Count == 0)
				{
					return result;
				}
				string oldLocalStatus = (string)existing[KeywordEditor.LocalStatus];
				if (!localError.Equals(oldLocalStatus))
				{
					updateParameter.Add(KeywordEditor.LocalStatus, localError, false);
				}
				if (updateParameter == null || updateParameter.Count == 0)
				{
					return result;
				}
				list.Add(KeywordEditor.Update(updateParameter.ToArray(), KeywordEditor.KeywordId == (string)existing[KeywordEditor.KeywordId]));
				if ((int)existing[KeywordEditor.Tag] == 0)
				{
					long groupId = MyConvert.ToLong(parent[GroupEditor.GroupId], 0L);
					long planId = MyConvert.ToLong(parent[PlanEditor.PlanId], 0L);
					list.Add(Sem.Tag.Insert(BTag.GetParameter((long)existing[KeywordEditor.KeywordId], groupId, planId, ETagType.Update, ELocalMateriayType.Keyword, localError, "")));
				}
				Operation.ExecuteNonQuery(this._dbIndex, list.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Inserts a new keyword with missing columns defaulted, a fresh ID, Tag 1 and Repeat set
		/// to its name hash. The keyword, its list entry and an Add tag row are written in one
		/// batch, and the group ID is recorded for the repeat refresh.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult InsertKeyword(ImportPackageModel package, long nameHash, Dictionary<Column, object> keyword, Dictionary<Column, object> parent)
		{
			ImportResult result = new ImportResult
			{
				Result = true
			};
			try
			{
				this.CompleteKeywordColumns(ref keyword);
				List<Command> list = new List<Command>();
				long addID = AddMaterialID.GetAddID(this._accountId, ELocalMateriayType.Keyword);
				long groupId = MyConvert.ToLong(parent[GroupEditor.GroupId], 0L);
				long planId = MyConvert.ToLong(parent[PlanEditor.PlanId], 0L);
				this._repeatKeywordGroups[groupId] = groupId;
				keyword[KeywordEditor.KeywordId] = addID;
				keyword[KeywordEditor.Tag] = 1;
				keyword[KeywordEditor.Repeat] = nameHash;
				ParameterArray parameter = CsvImportHelper.GetParameter(keyword);
				list.Add(KeywordEditor.Insert(parameter.ToArray()));
				list.Add(KeywordList.Insert(BKeywordList.GetInsertPara(addID, groupId, planId, MyConvert.ToString(keyword[KeywordEditor.Keyword]))));
				list.Add(Sem.Tag.Insert(BTag.GetParameter(addID, groupId, planId, ETagType.Add, ELocalMateriayType.Keyword, MyConvert.ToString(keyword[KeywordEditor.LocalStatus]), "")));
				Operation.ExecuteNonQuery(this._dbIndex, list.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Handles one idea package much like RunKeyword, but the duplicate key is made from Title
		/// plus Description1. The result starts as a failure, so an empty package or a missing
		/// parent returns Result false with no message, which Consume then logs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult RunIdea(ImportPackageModel package)
		{
			ImportResult importResult = new ImportResult();
			importResult.Result = false;
			try
			{
				if (package.Package == null || package.Package.Count == 0)
				{
					return importResult;
				}
				// GroupEditor.Tag is copied from the cached group so the check below can tell
				// whether the group was added in this run.
				Dictionary<Column, object> parent = this.GetParentIds(package.ParentPlanName, package.ParentGroupName, null, new List<Column>
				{
					GroupEditor.Tag
				});
				if (parent == null)
				{
					return importResult;
				}
				long groupId = MyConvert.ToLong(parent[GroupEditor.GroupId], 0L);
				Dictionary<Column, object> idea = new Dictionary<Column, object>();
				importResult = this.ParseIdea(package, out idea);
				if (!importResult.Result)
				{
					return importResult;
				}
				Auth auth = AuthHelper.GetAuth(this._accountId);
				if (idea.ContainsKey(IdeaEditor.MobileDestinationUrl) && idea.ContainsKey(IdeaEditor.PcDestinationUrl))
				{
					if (TrackReport.IsOpenDataLink(auth))
					{
						if (this._selectResult.Setting.ParameterOpt == ParameterOperat.Yes)
						{
							idea[IdeaEditor.MobileDestinationUrl] = AddTrackParameter(MyConvert.ToString(idea[IdeaEditor.MobileDestinationUrl]), DafaultValueConfig.mMPara);
							idea[IdeaEditor.PcDestinationUrl] = AddTrackParameter(MyConvert.ToString(idea[IdeaEditor.PcDestinationUrl]), DafaultValueConfig.mPCPara);
						}
						else
						{
							idea[IdeaEditor.PcDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(idea[IdeaEditor.PcDestinationUrl]));
							idea[IdeaEditor.MobileDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(idea[IdeaEditor.MobileDestinationUrl]));
						}
					}
					else
					{
						idea[IdeaEditor.PcDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(idea[IdeaEditor.PcDestinationUrl]));
						idea[IdeaEditor.MobileDestinationUrl] = RemoveTrackParameter(MyConvert.ToString(idea[IdeaEditor.MobileDestinationUrl]));
					}
				}
				if (!importResult.Result)
				{
					return importResult;
				}
				List<ValidResult> errors = IdeaValid.ValidColumns(idea, this._accountId);
				idea[IdeaEditor.LocalStatus] = ((errors == null || errors.Count == 0) ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(errors), ""));
				idea[IdeaEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_CREATIVE);
				// Example: title Buy with description Now hashes the string BuyNow; a missing
				// description adds nothing to the string.
				long contentHash = BTag.GetNameHash(MyConvert.ToString(idea[IdeaEditor.Title]) + this.GetString(IdeaEditor.Description1, idea));
				DataReaderItem? existing = null;
				object groupTag;
				// For a group with Tag 1, which InsertGroup sets on groups added in this run, the
				// database lookup is skipped and the idea goes straight to insert.
				if (parent.TryGetValue(GroupEditor.Tag, out groupTag) && 1 == MyConvert.ToInt(groupTag, 0))
				{
					existing = null;
				}
				else
				{
					List<SqlColumn> columns;
					if (!this._selectColumns.TryGetValue(ELocalMateriayType.Idea, out columns))
					{
						columns = new List<SqlColumn>();
					}
					existing = BIdea.FindIdeaByRepeat(this._dbIndex, groupId, contentHash, columns);
				}
				if (!existing.HasValue)
				{
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Insert || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						importResult = this.InsertIdea(package, idea, contentHash, parent);
						return importResult;
					}
				}
				else
				{
					idea[IdeaEditor.IdeaId] = existing.Value[IdeaEditor.IdeaId];
					idea[IdeaEditor.Status] = BTag.GetEffectStatus(EMaterialType.ALL_CREATIVE);
					if (this._selectResult.Setting.ImportOpt == ImportOperat.Update || this._selectResult.Setting.ImportOpt == ImportOperat.All)
					{
						importResult = this.UpdateIdea(package, idea, existing.Value, parent);
						return importResult;
					}
				}
				return importResult;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				importResult.Result = false;
				importResult.Message = this.FormatLineError(package.Line, ex.Message);
				return importResult;
			}
		}

		/// <summary>
		/// Builds the idea dictionary. Title and descriptions lose a leading %, and desc2 is kept
		/// only when Desc2Opt is 0, otherwise stored as an empty string. Status is converted, both
		/// destination URLs go through HttpCheck, and the left and image URLs are stored as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult ParseIdea(ImportPackageModel package, out Dictionary<Column, object> idea)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			idea = new Dictionary<Column, object>();
			try
			{
				foreach (ImportDataModel current in package.Package)
				{
					switch (current.Column.Name.ToLower())
					{
						case "desc1":
							if (current.Data.StartsWith("%"))
							{
								current.Data = current.Data.Remove(0, 1);
							}
							idea[current.Column.Column] = current.Data;
							break;
						case "title":
							if (current.Data.StartsWith("%"))
							{
								current.Data = current.Data.Remove(0, 1);
							}
							idea[current.Column.Column] = current.Data;
							break;
						case "desc2":
							if (_selectResult.Setting.Desc2Opt == 0)
							{
								if (current.Data.StartsWith("%"))
								{
									current.Data = current.Data.Remove(0, 1);
								}
								idea[current.Column.Column] = current.Data;
								break;
							}
							idea[current.Column.Column] = "";
							break;
						case "pause":
							if (this._helper.ReplaceStatus(current.Data, out EPause pause))
							{
								idea[current.Column.Column] = (int)pause;
								break;
							}
							result.Result = false;
							result.Message = current.Column.Title + "数据类型错误";
							return result;
						case "pc_dest_url":
							string pcUrl = current.Data;
							CsvImportHelper.HttpCheck(ref pcUrl);
							idea[current.Column.Column] = pcUrl;
							break;
						case "leftdest_url":
							idea[current.Column.Column] = current.Data;
							break;
						case "mobile_dest_url":
							string mobileUrl = current.Data;
							CsvImportHelper.HttpCheck(ref mobileUrl);
							idea[current.Column.Column] = mobileUrl;
							break;
						case "imageurl":
							idea[current.Column.Column] = current.Data;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Same update flow as UpdateGroup: it merges the local error and writes nothing when no
		/// column changed. A stored Tag of 0 is raised to 2 and gets an Update tag row carrying the
		/// group and plan IDs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult UpdateIdea(ImportPackageModel package, Dictionary<Column, object> idea, DataReaderItem existing, Dictionary<Column, object> parent)
		{
			ImportResult result = new ImportResult();
			result.Result = true;
			try
			{
				string localError = CsvImportHelper.GetLocalError(MyConvert.ToString(existing[IdeaEditor.LocalStatus]), MyConvert.ToString(idea[IdeaEditor.LocalStatus]));
				idea[IdeaEditor.LocalStatus] = localError;
				ParameterArray updateParameter = CsvImportHelper.GetUpdateParameter(idea, package, existing, null, false);
				if (updateParameter == null || updateParameter.Count == 0)
				{
					return result;
				}
				List<Command> list = new List<Command>();
				// Unlike UpdateGroup, a stored Tag of 1 is copied into the dictionary as well.
				idea[IdeaEditor.Tag] = existing[IdeaEditor.Tag];
				if ((int)existing[IdeaEditor.Tag] == 0)
				{
					idea[IdeaEditor.Tag] = 2;
					updateParameter.Add(IdeaEditor.Tag, (int?)2, false);
				}
				long groupId = MyConvert.ToLong(parent[GroupEditor.GroupId], 0L);
				long planId = MyConvert.ToLong(parent[PlanEditor.PlanId], 0L);
				list.Add(IdeaEditor.Update(updateParameter.ToArray(), IdeaEditor.IdeaId == (string)existing[IdeaEditor.IdeaId]));
				if ((int)existing[IdeaEditor.Tag] == 0)
				{
					list.Add(Sem.Tag.Insert(BTag.GetParameter((long)existing[IdeaEditor.IdeaId], groupId, planId, ETagType.Update, ELocalMateriayType.Idea, localError, "")));
				}
				Operation.ExecuteNonQuery(this._dbIndex, list.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Inserts a new idea with missing columns defaulted, a fresh ID and Tag 1. It also writes
		/// an idea list entry holding the title and both descriptions, plus an Add tag row, all in
		/// one batch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ImportResult InsertIdea(ImportPackageModel package, Dictionary<Column, object> idea, long contentHash, Dictionary<Column, object> parent)
		{
			ImportResult result = new ImportResult
			{
				Result = true
			};
			try
			{
				this.CompleteIdeaColumns(ref idea);
				long addID = AddMaterialID.GetAddID(this._accountId, ELocalMateriayType.Idea);
				List<Command> list = new List<Command>();
				idea[IdeaEditor.IdeaId] = addID;
				idea[IdeaEditor.Tag] = 1;
				ParameterArray parameter = CsvImportHelper.GetParameter(idea);
				list.Add(IdeaEditor.Insert(parameter.ToArray()));
				long groupId = MyConvert.ToLong(parent[GroupEditor.GroupId], 0L);
				long planId = MyConvert.ToLong(parent[PlanEditor.PlanId], 0L);
				this._repeatIdeaGroups[groupId] = groupId;
				list.Add(IdeaList.Insert(BIdeaList.GetParameter(addID, groupId, planId, MyConvert.ToString(idea[IdeaEditor.Title]), MyConvert.ToString(idea[IdeaEditor.Description1]), this.GetString(IdeaEditor.Description2, idea), 0)));
				list.Add(Sem.Tag.Insert(BTag.GetParameter(addID, groupId, planId, ETagType.Add, ELocalMateriayType.Idea, MyConvert.ToString(idea[IdeaEditor.LocalStatus]), "")));
				Operation.ExecuteNonQuery(this._dbIndex, list.ToArray());
				return result;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				result.Result = false;
				result.Message = this.FormatLineError(package.Line, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Logs a row with the message and the account name in front, and bumps the error count
		/// kept in the progress Tag. Example: a Tag of 4 becomes 5, and a Tag that does not convert
		/// counts from 0. The lock keeps the read, increment and write together when both threads
		/// log.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteErrorLog(string message, List<string> source)
		{
			lock (this._progress)
			{
				if (source == null)
				{
					source = new List<string>();
				}
				source.Insert(0, message);
				source.Insert(1, this._accountName);
				this._progress.WriteLog(source.ToArray());
				int value = MyConvert.ToInt(this._progress.Tag, 0);
				Interlocked.Increment(ref value);
				this._progress.Tag = value;
			}
		}

		/// <summary>
		/// Adds one to the progress value under the same lock. The reader calls it for the first
		/// unparsed row, and the consumer calls it for each package not marked IgnoreProgress.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IncreaseProgress()
		{
			lock (this._progress)
			{
				int value = MyConvert.ToInt(this._progress.Value, 0);
				Interlocked.Increment(ref value);
				this._progress.SetValue(value);
			}
		}

		/// <summary>
		/// Back-pressure on the producer: it waits while the queue holds more than
		/// AppConfig.QueueMaxCount items. After a cancel nothing is added except the end
		/// marker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Enqueue(ImportPackageModel package)
		{
			if (this._queue != null)
			{
				if (this._queue.Count > AppConfig.QueueMaxCount)
				{
					// Polls every millisecond and stops waiting once the import is cancelled.
					while (!this._progress.IsCancel && this._queue.Count > AppConfig.QueueMaxCount)
					{
						Thread.Sleep(1);
					}
				}
				if (!this._progress.IsCancel || package == null)
				{
					this._queue.Add(package);
				}
			}
		}

		/// <summary>
		/// Classifies a row by the first non-empty cell in this order: idea title, keyword, group
		/// name, plan name. Example: a row with plan P, group G and keyword k but no title is a
		/// Keyword. A check whose header is missing is skipped, and a read error gives NONE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ELocalMateriayType GetMaterialType(CsvReader reader)
		{
			try
			{
				ELocalMateriayType ideaType = ELocalMateriayType.Idea;
				if (this._headers.ContainsKey(ideaType) && this._headers[ideaType].ContainsKey(IdeaEditor.Title.Name))
				{
					int ideaIndex = this._headers[ideaType][IdeaEditor.Title.Name].Index;
					if (!string.IsNullOrEmpty(reader.GetField<string>(ideaIndex)))
					{
						return ELocalMateriayType.Idea;
					}
				}
				ELocalMateriayType keywordType = ELocalMateriayType.Keyword;
				if (this._headers.ContainsKey(keywordType) && this._headers[keywordType].ContainsKey(KeywordEditor.Keyword.Name))
				{
					int keywordIndex = this._headers[keywordType][KeywordEditor.Keyword.Name].Index;
					if (!string.IsNullOrEmpty(reader.GetField<string>(keywordIndex)))
					{
						return ELocalMateriayType.Keyword;
					}
				}
				ELocalMateriayType groupType = ELocalMateriayType.Group;
				if (this._headers.ContainsKey(groupType) && this._headers[groupType].ContainsKey(GroupEditor.GroupName.Name))
				{
					int groupIndex = this._headers[groupType][GroupEditor.GroupName.Name].Index;
					if (!string.IsNullOrEmpty(reader.GetField<string>(groupIndex)))
					{
						return ELocalMateriayType.Group;
					}
				}
				ELocalMateriayType planType = ELocalMateriayType.Plan;
				if (this._headers.ContainsKey(planType) && this._headers[planType].ContainsKey(PlanEditor.PlanName.Name))
				{
					int planIndex = this._headers[planType][PlanEditor.PlanName.Name].Index;
					if (!string.IsNullOrEmpty(reader.GetField<string>(planIndex)))
					{
						return ELocalMateriayType.Plan;
					}
				}
				return ELocalMateriayType.NONE;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error(ex);
				return ELocalMateriayType.NONE;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string FormatLineError(int line, string message)
		{
			return string.Format("第{0}行错误：{1}", line, message);
		}

		/// <summary>
		/// Stores the plan by name, replacing any earlier plan with the same name; a null name is
		/// not cached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CachePlan(string planName, Dictionary<Column, object> plan)
		{
			if (planName != null)
			{
				lock (this._planCache)
				{
					this._planCache[planName] = plan;
				}
			}
		}

		/// <summary>
		/// Creates the per-plan map on first use and replaces any group with the same name. The
		/// lock keeps the check-and-create step in one piece.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CacheGroup(string planName, string groupName, Dictionary<Column, object> group)
		{
			if (planName != null && groupName != null)
			{
				lock (this._groupCache)
				{
					if (!this._groupCache.ContainsKey(planName))
					{
						this._groupCache[planName] = new ConcurrentDictionary<string, Dictionary<Column, object>>();
					}
					this._groupCache[planName][groupName] = group;
				}
			}
		}

		/// <summary>
		/// Fills only the columns missing before an insert (MaxPrice 0, Pause 1, both price ratios
		/// 0); values taken from the CSV are kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompleteGroupColumns(ref Dictionary<Column, object> group)
		{
			try
			{
				if (!group.ContainsKey(GroupEditor.MaxPrice))
				{
					group[GroupEditor.MaxPrice] = 0;
				}
				if (!group.ContainsKey(GroupEditor.Pause))
				{
					group[GroupEditor.Pause] = 1;
				}
				if (!group.ContainsKey(GroupEditor.PriceRatio))
				{
					group[GroupEditor.PriceRatio] = 0;
				}
				if (!group.ContainsKey(GroupEditor.PcPriceRatio))
				{
					group[GroupEditor.PcPriceRatio] = 0;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("GroupCompleteInsertColumn", ex);
			}
		}

		/// <summary>
		/// Insert defaults for plan columns the CSV did not give: BidPrefer 2, Budget 0, Pause 1, a
		/// fixed schedule string, a fixed region list with RegionType 1, and both price ratios 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompletePlanColumns(ref Dictionary<Column, object> plan)
		{
			try
			{
				if (!plan.ContainsKey(PlanEditor.BidPrefer))
				{
					plan[PlanEditor.BidPrefer] = 2;
				}
				if (!plan.ContainsKey(PlanEditor.Budget))
				{
					plan[PlanEditor.Budget] = 0;
				}
				if (!plan.ContainsKey(PlanEditor.Pause))
				{
					plan[PlanEditor.Pause] = 1;
				}
				if (!plan.ContainsKey(PlanEditor.Schedule))
				{
					plan[PlanEditor.Schedule] = "11111111111111111111111100000000000000111111111111111111111111";
				}
				if (!plan.ContainsKey(PlanEditor.RegionTarget))
				{
					plan[PlanEditor.RegionTarget] = "['全国']";
				}
				if (!plan.ContainsKey(PlanEditor.RegionType))
				{
					plan[PlanEditor.RegionType] = 1;
				}
				if (!plan.ContainsKey(PlanEditor.PriceRatio))
				{
					plan[PlanEditor.PriceRatio] = 0;
				}
				if (!plan.ContainsKey(PlanEditor.PcPriceRatio))
				{
					plan[PlanEditor.PcPriceRatio] = 0;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("PlanCompleteInsertColumn", ex);
			}
		}

		/// <summary>
		/// Insert defaults for keywords: MatchType 1, Price 0.3, Pause 1, and PC and mobile quality
		/// 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompleteKeywordColumns(ref Dictionary<Column, object> keyword)
		{
			try
			{
				if (!keyword.ContainsKey(KeywordEditor.MatchType))
				{
					keyword[KeywordEditor.MatchType] = 1;
				}
				if (!keyword.ContainsKey(KeywordEditor.Price))
				{
					keyword[KeywordEditor.Price] = 0.3;
				}
				if (!keyword.ContainsKey(KeywordEditor.Pause))
				{
					keyword[KeywordEditor.Pause] = 1;
				}
				if (!keyword.ContainsKey(KeywordEditor.PcQuality))
				{
					keyword[KeywordEditor.PcQuality] = 6;
				}
				if (!keyword.ContainsKey(KeywordEditor.MobileQuality))
				{
					keyword[KeywordEditor.MobileQuality] = 6;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("KeywordCompleteInsertColumn", ex);
			}
		}

		/// <summary>
		/// Insert defaults: an empty Description1 and Pause 1. InsertIdea reads Description1 by key
		/// for the list entry, so the column has to exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompleteIdeaColumns(ref Dictionary<Column, object> idea)
		{
			try
			{
				if (!idea.ContainsKey(IdeaEditor.Description1))
				{
					idea[IdeaEditor.Description1] = string.Empty;
				}
				if (!idea.ContainsKey(IdeaEditor.Pause))
				{
					idea[IdeaEditor.Pause] = 1;
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("KeywordCompleteInsertColumn", ex);
			}
		}

		/// <summary>
		/// Looks up the plan by the name after it passes through CsvImportHelper.HeadIsEmpty; an
		/// empty key returns null without touching the cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<Column, object> GetCachedPlan(string planName)
		{
			Dictionary<Column, object> value = null;
			string key = CsvImportHelper.HeadIsEmpty(planName);
			if (!string.IsNullOrEmpty(key))
			{
				lock (this._planCache)
				{
					this._planCache.TryGetValue(key, out value);
				}
			}
			return value;
		}

		/// <summary>
		/// Two-level lookup with both names passed through HeadIsEmpty. It returns null when the
		/// group key is empty, the plan has no map or the group is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<Column, object> GetCachedGroup(string planName, string groupName)
		{
			Dictionary<Column, object> value = null;
			string planKey = CsvImportHelper.HeadIsEmpty(planName);
			string groupKey = CsvImportHelper.HeadIsEmpty(groupName);
			if (!string.IsNullOrEmpty(groupKey))
			{
				lock (this._groupCache)
				{
					if (this._groupCache.ContainsKey(planKey))
					{
						this._groupCache[planKey].TryGetValue(groupKey, out value);
					}
				}
			}
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string RemoveTrackParameter(string url)
		{
			if (url == null || url.Equals("") || url.Equals("{replace}"))
			{
				return string.Empty;
			}
			string text = url;
			string anchor = string.Empty;
			string result = "";
			int anchorIndex = text.IndexOf("#");
			if (anchorIndex != -1)
			{
				int index = text.IndexOf("#");
				anchor = text.Substring(index);
				text = text.Substring(0, index);
			}
			int queryIndex = text.IndexOf("?");
			if (queryIndex == -1)
			{
				queryIndex = text.IndexOf("&");
			}
			if (queryIndex == -1)
			{
				result = text;
				return result;
			}
			string query = text.Substring(queryIndex + 1);
			if (string.IsNullOrEmpty(query))
			{
				result = text;
				return result;
			}
			string path = text.Substring(0, queryIndex);
			string[] array = query.Split(new char[1]
			{
				'&'
			});
			string kept = string.Empty;
			for (int i = 0; i < array.Length; i++)
			{
				if (!array[i].StartsWith("_SOGOUKWID") && !string.IsNullOrEmpty(array[i]))
				{
					kept += array[i];
					kept += "&";
				}
			}
			if (kept.Length > 0)
			{
				int length = kept.Length - 1;
				kept = kept.Substring(0, length);
			}
			if (string.IsNullOrEmpty(kept))
			{
				result = path;
			}
			else
			{
				result = path + "?" + kept;
			}
			if (!string.IsNullOrEmpty(anchor))
			{
				result += anchor;
			}
			return result;
		}

		/// <summary>
		/// Puts the given parameter first in the query, drops existing _SOGOUKWID items and empty
		/// items, and keeps the anchor. Null, empty and {replace} give an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string AddTrackParameter(string url, string parameter)
		{
			if (url == null || url.Equals("") || url.Equals("{replace}"))
			{
				return "";
			}
			string result = "";
			string trackParameter = parameter;
			string text = url;
			string anchor = string.Empty;
			if (url.Contains("#"))
			{
				int anchorIndex = text.IndexOf("#");
				anchor = text.Substring(anchorIndex);
				text = text.Substring(0, anchorIndex);
			}
			int queryIndex;
			if ((queryIndex = text.IndexOf("?")) == -1)
			{
				queryIndex = text.IndexOf("&");
			}
			if (queryIndex == -1)
			{
				result = text + "?" + trackParameter;
				if (!string.IsNullOrEmpty(anchor))
				{
					result += anchor;
				}
				return result;
			}
			string query = text.Substring(queryIndex + 1);
			if (string.IsNullOrEmpty(query))
			{
				result = text + trackParameter;
				if (!string.IsNullOrEmpty(anchor))
				{
					result += anchor;
				}
				return result;
			}
			string path = text.Substring(0, queryIndex + 1);
			string[] array = query.Split(new char[1]
			{
				'&'
			});
			string kept = string.Empty;
			for (int i = 0; i < array.Length; i++)
			{
				if (!array[i].StartsWith("_SOGOUKWID") && !string.IsNullOrEmpty(array[i]))
				{
					kept += array[i];
					kept += "&";
				}
			}
			if (kept.Length > 0)
			{
				int length = kept.Length - 1;
				kept = kept.Substring(0, length);
			}
			if (string.IsNullOrEmpty(kept))
			{
				result = path + trackParameter;
				if (!string.IsNullOrEmpty(anchor))
				{
					result += anchor;
				}
				return result;
			}
			kept = trackParameter + "&" + kept;
			result = path + kept;
			if (!string.IsNullOrEmpty(anchor))
			{
				result += anchor;
			}
			return result;
		}

		/// <summary>
		/// Resolves a child row's parent IDs from the caches only, returning null when the plan, or
		/// the group under it, is not cached. The result holds PlanId and GroupId as longs, plus
		/// any requested plan or group columns that the cached dictionaries contain.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<Column, object> GetParentIds(string planName, string groupName, List<Column> planColumns = null, List<Column> groupColumns = null)
		{
			Dictionary<Column, object> dictionary = new Dictionary<Column, object>();
			Dictionary<Column, object> plan = this.GetCachedPlan(planName);
			if (plan == null)
			{
				return null;
			}
			// PlanId is read through GetString, which returns null for a missing key, while
			// GroupId below is read by indexing the group dictionary directly.
			dictionary[PlanEditor.PlanId] = MyConvert.ToLong(this.GetString(PlanEditor.PlanId, plan), 0L);
			Dictionary<Column, object> group = this.GetCachedGroup(planName, groupName);
			if (group == null)
			{
				return null;
			}
			dictionary[GroupEditor.GroupId] = MyConvert.ToLong(group[GroupEditor.GroupId], 0L);
			List<Column> list = planColumns;
			if (list != null)
			{
				foreach (Column column in list)
				{
					if (plan.TryGetValue(column, out object value))
					{
						dictionary[column] = value;
					}
				}
			}
			if (groupColumns != null)
			{
				foreach (Column item in groupColumns)
				{
					if (group.TryGetValue(item, out object value2))
					{
						dictionary[item] = value2;
					}
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Returns the value as a string via MyConvert.ToString, or null when the dictionary is
		/// null or lacks the column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetString(Column column, Dictionary<Column, object> values)
		{
			if (values == null)
			{
				return null;
			}
			if (values.TryGetValue(column, out object value))
			{
				return MyConvert.ToString(value);
			}
			return null;
		}
	}
}
