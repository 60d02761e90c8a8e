/*
 * Applies bulk edits to component long-chain editor rows and provides read helpers for those rows,
 * their joined grid text and their reports. WordEditInsert, UrlEdit and UpdataEditor split the id
 * list into chunks with ListSplitHelper and process the chunks in parallel. For each chunk they
 * select the needed columns plus LocalStatus and build the new values for each row in a
 * ParameterArray owned by that chunk. They then update the row by ComponentID and clear the array
 * before the next row. The Apply helpers fill that array and rewrite the row's LocalStatus JSON
 * from the validation result of each changed column. A Progress, when given, is checked for
 * cancellation before any work and again for each row; the bulk methods log exceptions and return
 * instead of throwing.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BComponentLongChain
	{
		/// <summary>
		/// Replaces text in every chosen column of one row using reg, and returns true only when at
		/// least one column changed. Each new value is added to paras. The LocalStatus list from
		/// accType is updated with that column's validation result. When anything changed, the
		/// re-serialized list is also added under LocalStatus, so the caller can issue one update
		/// for the row. On any exception it logs and returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyWordReplace(long acc, string accType, DataReaderItem item, WordReplaceEditModel aEditMode, Regex reg, ref ParameterArray paras)
		{
			// Always true; OR-ing it into result below just marks that some column was replaced.
			bool flag = true;
			try
			{
				string text = null;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(accType);
				bool result = false;
				for (int num = 0; num < aEditMode.Columns.Count; num++)
				{
					Column column = aEditMode.Columns[num].Column;
					string name = column.Name;
					WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[name], aEditMode.ReplaceString, reg);
					if (wordEditResult.Result)
					{
						string newValue = wordEditResult.NewValue;
						paras.Add(column, newValue);
						list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column, newValue), list, name);
						result |= flag;
					}
				}
				// With no change, nothing is added to paras, and LocalStatus is left untouched.
				if (!result)
				{
					return result;
				}
				text = MyJson.SerializeObject(list);
				paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, text);
				return result;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), e);
				return false;
			}
		}

		/// <summary>
		/// Inserts text into the chosen columns of every row whose ComponentID is in Ids. aEditMode
		/// is cast with as, so a model of another type gives null and the exception handler logs
		/// the failure. Chunks run with at most four in parallel, and each row is written back only
		/// when ApplyWordInsert reports a change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			try
			{
				WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// The select list is the default columns merged with the edited ones, and
				// LocalStatus is added per chunk so the Apply step can read and rewrite it.
				List<SqlColumn> columns = DistinctColumns(wordInsertEditModel.Columns);
				DBIndex index = DBKeyHelper.GetDBIndex(acc);
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions
				{
					MaxDegreeOfParallelism = 4
				}, delegate (List<long> _IDS)
				{
					// Each chunk gets its own array, so parallel chunks never share parameters.
					ParameterArray paras = new ParameterArray();
					paras.Clear();
					List<SqlColumn> selectColumns = new List<SqlColumn>(columns);
					selectColumns.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(selectColumns.ToArray());
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _IDS.ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					if (dataReader == null)
					{
						return;
					}
					foreach (DataReaderItem row in dataReader.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							break;
						}
						// Concatenating with "" turns a null LocalStatus cell into an empty string
						// before it is passed as JSON text.
						if (!ApplyWordInsert(acc, row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus] + "", row, wordInsertEditModel, ref paras))
						{
							continue;
						}
						Command update = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Update(paras.ToArray());
						update.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID]);
						update.ExecuteNonQuery(index);
						// Cleared only after a successful update, so the next row starts from an
						// empty set.
						paras.Clear();
					}
				});
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), e);
			}
		}

		/// <summary>
		/// Same contract as ApplyWordReplace, but it inserts aEditMode.InsertString, with Post
		/// passed to the helper. A column whose lowercased name equals lookup message 3716 goes
		/// through WordEditInsertHttp; every other column goes through WordEditInsert. With
		/// IsSkipNull set, columns whose current value is null or empty are left alone. It returns
		/// true if any column changed, and in that case adds the re-serialized LocalStatus to
		/// paras.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyWordInsert(long acc, string accType, DataReaderItem item, WordInsertEditModel aEditMode, ref ParameterArray paras)
		{
			try
			{
				string text = null;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(accType);
				bool result = false;
				for (int num = 0; num < aEditMode.Columns.Count; num++)
				{
					Column column = aEditMode.Columns[num].Column;
					string text2 = column.Name;
					if (text2.ToLower() == StringResources.StringLookup.GetMessage(3716))
					{
						if (!aEditMode.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
						{
							WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp((string)item[text2], aEditMode.InsertString, aEditMode.Post);
							if (wordEditResult.Result)
							{
								paras.Add(column, wordEditResult.NewValue);
								list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column, wordEditResult.NewValue), list, text2);
								result = true;
							}
						}
					}
					else if (!aEditMode.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
					{
						WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[text2], aEditMode.InsertString, aEditMode.Post);
						if (wordEditResult.Result)
						{
							paras.Add(column, wordEditResult.NewValue);
							list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column, wordEditResult.NewValue), list, text2);
							result = true;
						}
					}
				}
				if (!result)
				{
					return result;
				}
				text = MyJson.SerializeObject(list);
				paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, text);
				return result;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), e);
				return false;
			}
		}

		/// <summary>
		/// Applies URL edits from aModel to the chosen columns of every row whose ComponentID is in
		/// Ids. It uses the same chunked, four-way parallel select, apply and update flow as
		/// WordEditInsert.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
		{
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> columns = DistinctColumns(aModel.Columns);
				DBIndex index = DBKeyHelper.GetDBIndex(acc);
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				Parallel.ForEach(list, new ParallelOptions
				{
					MaxDegreeOfParallelism = 4
				}, delegate (List<long> _IDS)
				{
					ParameterArray paras = new ParameterArray();
					paras.Clear();
					List<SqlColumn> selectColumns = new List<SqlColumn>(columns);
					selectColumns.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(selectColumns.ToArray());
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _IDS.ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					if (dataReader == null)
					{
						return;
					}
					foreach (DataReaderItem row in dataReader.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							break;
						}
						// The as cast yields null when LocalStatus is not a string, unlike the
						// empty string used in WordEditInsert.
						if (!ApplyUrlEdit(acc, row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus] as string, row, aModel, ref paras))
						{
							continue;
						}
						Command update = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Update(paras.ToArray());
						update.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID]);
						update.ExecuteNonQuery(index);
						paras.Clear();
					}
				});
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), e);
			}
		}

		/// <summary>
		/// Edits URL columns of one row and returns true if any column got a new, different value.
		/// The column whose lowercased name equals lookup message 4506 uses URLEditHelper.URLEdit;
		/// all others use URLEditHttp. A result equal to the current text counts as no change and
		/// adds nothing to paras. When something changed, the updated LocalStatus JSON is appended
		/// so the caller writes it together with the new values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyUrlEdit(long acc, string accType, DataReaderItem item, URLEditModel aModel, ref ParameterArray paras)
		{
			bool flag1 = true;
			try
			{
				bool flag = false;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(accType);
				string text = null;
				foreach (SqlColumn column in aModel.Columns)
				{
					Column column1 = column.Column;
					string text2 = column1.Name;
					if (text2.ToLower() == StringResources.StringLookup.GetMessage(4506))
					{
						if (!aModel.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
						{
							URLEditResult uRLEditResult = URLEditHelper.URLEdit((string)item[text2], aModel);
							if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals((string)item[text2]))
							{
								continue;
							}
							// flag1 is always true, so this just records that at least one column
							// changed.
							flag |= flag1;
							paras.Add(column1, uRLEditResult.NewValue);
							list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column1, uRLEditResult.NewValue), list, text2);
						}
						// Skips the generic branch below, so the matched column is never edited
						// twice.
						continue;
					}
					if (!aModel.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
					{
						URLEditResult uRLEditResult = URLEditHelper.URLEditHttp((string)item[text2], aModel);
						if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals((string)item[text2]))
						{
							continue;
						}
						flag |= flag1;
						paras.Add(column1, uRLEditResult.NewValue);
						list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column1, uRLEditResult.NewValue), list, text2);
					}
				}
				if (!flag)
				{
					bool result = flag;
					return result;
				}
				text = MyJson.SerializeObject(list);
				paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, text);
				return flag;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), e);
				return false;
			}
		}

		/// <summary>
		/// Returns the first value of the ComponentName parameter in paras, falling back to aAdId
		/// when there is none. The result is blanked when it equals either of two lookup messages.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterValueOrEmpty(string aAdId, ParameterArray paras)
		{
			string result = aAdId;
			Parameter parameter = paras.ToArray().Find((Parameter _Par) => _Par.Name == Prilarix.Data.V3.HuiChuan.ComponentList.ComponentName.Name);
			if (parameter != null)
			{
				result = parameter.Values[0].ToString();
			}
			if (result.Equals(StringResources.StringLookup.GetMessage(125974)) || result.Equals(StringResources.StringLookup.GetMessage(125986)))
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Builds the select list: DefaultColumns first, then each requested column not already
		/// present by ==, and a final Distinct. For example, defaults [A, B] and input [B, C] give
		/// [A, B, C]. The defaults stay first, in their order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumn)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(BComponentLongChain.DefaultColumns);
			using (List<SqlColumn>.Enumerator enumerator = aColumn.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SqlColumn item = enumerator.Current;
					if (list.Find(_SQLCol => _SQLCol == item) == null)
					{
						list.Add(item);
					}
				}
			}
			return list.Distinct().ToList();
		}

		/// <summary>
		/// Returns the first value of the paras entry whose name matches aColumn, or aAdId when
		/// paras has no such entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterValue(string aAdId, ParameterArray paras, Column aColumn)
		{
			string result = aAdId;
			Parameter parameter = paras.ToArray().Find((Parameter _Par) => _Par.Name == aColumn.Name);
			if (parameter != null)
			{
				result = parameter.Values[0].ToString();
			}
			return result;
		}

		/// <summary>
		/// Inserts a new editor row from paras under a freshly allocated local id. It completes the
		/// row with the parameters built from aLongChainId, adding only those not already in paras,
		/// so the caller's values win. It then records an Add tag titled adtitle and registers the
		/// new id in the component list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SaveParameters(DBIndex aDBIndex, ParameterArray paras, long aLongChainId, string adtitle)
		{
			// The new id is taken before the insert so the same id links the row, its tag and its
			// component list entry.
			long getAddID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.ComponentIdea);
			Parameter[] insertObj = ComponentLongChainData.ComponentLongChainQueries.BuildComponentParametersById(aDBIndex, aLongChainId, getAddID);
			List<Parameter> list = paras.ToArray().ToList();
			Parameter[] array = insertObj;
			for (int i = 0; i < array.Length; i++)
			{
				Parameter para = array[i];
				if (list.Find((Parameter p) => p == para) == null)
				{
					list.Add(para);
				}
			}
			Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Insert(list.ToArray()).ExecuteNonQuery(aDBIndex);
			BTag.InsertTag(aDBIndex, getAddID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentLongChain, adtitle, StringResources.StringLookup.GetMessage(25322));
			BComponentList.Insert(aDBIndex, getAddID, 102001);
		}

		/// <summary>
		/// Copies the selected columns of the given components into _Builder as delimited text, one
		/// line per row. aDic maps an account id to its component ids, and each account is queried
		/// on its own database index. The select joins ComponentList and Account, so a row is only
		/// returned when it has a matching component and account. Every value is followed by
		/// spltChar, the last one included, before the line break. Cancelling stops the whole copy,
		/// leaving the rows already appended in _Builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PasteFromGrid(Prilarix.Common.Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
		{
			try
			{
				List<long> list = aDic.Keys.ToList();
				int cnt = 0;
				for (int j = 0; j < list.Count; j++)
				{
					long aid = list[j];
					DBIndex index = DBKeyHelper.GetDBIndex(aid);
					List<long> list2 = aDic[aid];
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(sqlColumns.ToArray());
					command.InnerJoin(Prilarix.Data.V3.HuiChuan.ComponentList, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
					command.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
					command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == list2.ToArray();
					DataReader dataReader = command.ExecuteDataReader(index);
					foreach (DataReaderItem item in dataReader.Read())
					{
						if (aProgress != null)
						{
							if (aProgress.IsCancel)
							{
								return;
							}
							// cnt counts rows across all accounts, so the progress value keeps
							// rising over every key.
							Interlocked.Increment(ref cnt);
							aProgress.SetValue(cnt);
						}
						foreach (SqlColumn sqlColumn in sqlColumns)
						{
							_Builder.Append(BComponentLongChain.GetColumnValueText(sqlColumn, item));
							_Builder.Append(spltChar);
						}
						_Builder.AppendLine();
					}
				}
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), e);
			}
		}

		/// <summary>
		/// Returns the scalar value of the given column for groupId, or null when accId is 0 or the
		/// value is DBNull.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetComponentLongChain(long accId, long groupId, SqlColumn column)
		{
			if (accId == 0L)
			{
				return null;
			}
			DBIndex index = DBKeyHelper.GetDBIndex(accId);
			Command command = Prilarix.Data.V3.HuiChuan.Plan.Select(column);
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId == groupId);
			object obj = command.ExecuteScalar(index);
			if (obj == DBNull.Value)
			{
				return null;
			}
			return obj;
		}

		/// <summary>
		/// Returns a reader over the given columns for all editor rows in the account, with no
		/// filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader Select(long accId, params SqlColumn[] groupColumns)
		{
			return Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
		}

		/// <summary>
		/// Same query as Select(accId, columns): all editor rows with the given columns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
		{
			return Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
		}

		/// <summary>
		/// Returns the first matching row, or null when the reader is null or empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
		{
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(columns);
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId == groupId);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
			if (dataReader != null && dataReader.Count > 0)
			{
				DataReaderItem dataReaderItem = dataReader.Read().FirstOrDefault();
				return dataReaderItem;
			}
			return null;
		}

		/// <summary>
		/// Returns every editor row for groupid, with all columns listed in ExportColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
		{
			DBIndex index = DBKeyHelper.GetDBIndex(accId);
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(BComponentLongChain.ExportColumn.Values.ToArray());
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == groupid);
			command.GetSqlText(index);
			return command.ExecuteDataReader(index).Read();
		}

		/// <summary>
		/// Returns the first row whose ComponentID equals groupid, or null when the reader is null
		/// or has no rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
		{
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(aColumn);
			command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == groupid);
			DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
			if (dataReader != null)
			{
				foreach (DataReaderItem item in dataReader.Read())
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the given component columns for the component ids in searchKey, limited to report
		/// days from beginDate to endDate inclusive. Both dates are turned into integer day keys by
		/// DateTimeHelper.GetDay. It returns null when there are no keys, so callers must handle a
		/// null reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
		{
			if (searchKey.keys == null || searchKey.keys.Count <= 0)
			{
				return null;
			}
			int day = DateTimeHelper.GetDay(beginDate);
			int day2 = DateTimeHelper.GetDay(endDate);
			List<Value> list = new List<Value>();
			foreach (long key in searchKey.keys)
			{
				list.Add(key);
			}
			Command command = Prilarix.Data.V3.HuiChuan.ComponentList.Select(columns);
			command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId == list.ToArray() & Prilarix.Data.V3.HuiChuan.ComponentReport.Day >= day & Prilarix.Data.V3.HuiChuan.ComponentReport.Day <= day2;
			return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
		}

		/// <summary>
		/// Builds an editor select of aColumn plus ComponentID, LocalStatus and EditorTag. These
		/// are the columns an edit needs to find the row, rewrite its status and check its tag. A
		/// null or empty aId adds no filter, so the command then covers every row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command BuildEditorSelect(List<long> aId, params Column[] aColumn)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			foreach (Column column in aColumn)
			{
				list.Add(column);
			}
			list.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID);
			list.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
			list.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.EditorTag);
			Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(list.ToArray());
			if (aId != null && aId.Count > 0)
			{
				command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == aId.ToArray());
			}
			return command;
		}

		/// <summary>
		/// Returns true only if every editor row found for each account's ids has EditorTag equal
		/// to 1. A null dictionary gives false. An account whose ids match no row makes First
		/// throw; that is logged and gives false, as do any other exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GetComponentLongChainObj(Dictionary<long, List<long>> _ids)
		{
			try
			{
				if (_ids == null)
				{
					return false;
				}
				foreach (long key in _ids.Keys)
				{
					DBIndex index = DBKeyHelper.GetDBIndex(key);
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select();
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _ids[key].ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					_ = (int)dataReader.Read().First()[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.EditorTag];
					foreach (DataReaderItem item in dataReader.Read())
					{
						if (1 != (int)item[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.EditorTag])
						{
							return false;
						}
					}
				}
				return true;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129908), e);
				return false;
			}
		}

		/// <summary>
		/// Sets aColumn to aValue on every row whose ComponentID is in aId and returns how many
		/// rows were updated. It returns 0 when cancelled, even if some rows were already written,
		/// and 0 on any exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
		{
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return 0;
				}
				// The value is the same for every row, so it is validated once and the result is
				// merged into each row's LocalStatus.
				string valid = ComponentLongChainValid.ValidColumn(aColumn, aValue);
				DBIndex index = DBKeyHelper.GetDBIndex(accId);
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
				int _SuccessCount = 0;
				// No MaxDegreeOfParallelism is set here, unlike the other bulk edits, so the
				// default scheduling applies.
				Parallel.ForEach(list, delegate (List<long> _IDS)
				{
					ParameterArray paras = new ParameterArray();
					paras.Clear();
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID, aColumn, Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _IDS.ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					if (dataReader == null)
					{
						return;
					}
					foreach (DataReaderItem row in dataReader.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						// The new value and the rewritten LocalStatus go into one update, so the
						// row's status always matches the value written with it.
						paras.Add(aColumn, aValue);
						List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>(row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus] as string);
						statusList = ValidCommon.GetLocalStatusModel(valid, statusList, aColumn.Name);
						paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, MyJson.SerializeObject(statusList));
						Command update = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Update(paras.ToArray());
						update.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID]);
						update.ExecuteNonQuery(index);
						paras.Clear();
						_SuccessCount++;
					}
				});
				if (aProgress != null && aProgress.IsCancel)
				{
					return 0;
				}
				return _SuccessCount;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), e);
				return 0;
			}
		}
	}
}
