/*
 * Applies bulk edits to the stored keyword rows of one account: inserting text into keyword and
 * URL columns, recomputing prices, rewriting destination URLs and applying URL tracking templates.
 * The public entry points EditPrice, UrlEdit and TrackURL each return early when the account is
 * outside the selection. Otherwise they stream the matching rows through a data reader and pass
 * each row to a private helper that fills a ParameterArray with the changed columns. They queue
 * one update command per changed row and run all queued commands in one batch once the reader
 * finishes, reporting progress during and after the scan. Errors are logged and swallowed, so
 * callers get false, zero or an empty plan list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BKeyword
	{
		/// <summary>
		/// Inserts Model.InsertString into each requested column of one row and returns true only
		/// if at least one column changed; only then is the rebuilt local status JSON added to
		/// array. Columns are matched by lower-cased name, so "Keyword" and "keyword" take the same
		/// branch, and any name outside the four handled ones is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool WordInsertEdit(long AccountId, string LocalStatusJson, DataReaderItem item, WordInsertEditModel Model, ref ParameterArray array)
		{
			try
			{
				// The list parsed from LocalStatusJson is the starting status; each changed column
				// replaces its own entry through GetLocalStatusModel, keyed by the column name.
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatusJson);
				bool result = false;
				for (int i = 0; i < Model.Columns.Count; i++)
				{
					string name = Model.Columns[i].Name;
					string text = name.ToLower();
					if (text == "keyword")
					{
						// In the keyword branch, a row whose tag is not 1 is edited only when
						// Model.NeedBackup is set.
						if ((int)item[Sem.PlanEditor.Tag] != 1 && !Model.NeedBackup)
						{
							continue;
						}
						// The empty check reads the value under Model.Columns[i], while the edit
						// itself reads Sem.KeywordEditor.Keyword.
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Model.Columns[i]]))
						{
							continue;
						}
						WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[Sem.KeywordEditor.Keyword], Model.InsertString, Model.Post);
						if (!wordEditResult.Result)
						{
							continue;
						}
						array.Add(Sem.KeywordEditor.Keyword, wordEditResult.NewValue);
						// Repeat is written together with the keyword and is computed by
						// BTag.CountCharCount from the new keyword value.
						array.Add(Sem.KeywordEditor.Repeat, BTag.CountCharCount(wordEditResult.NewValue));
						list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Model.Columns[i].Column, wordEditResult.NewValue), list, name);
						result = true;
					}
					else if (text == "pcdestinationurl")
					{
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Model.Columns[i]]))
						{
							continue;
						}
						// URL columns go through WordEditInsertHttp instead of WordEditInsert, and
						// their validation also receives AccountId.
						WordEditResult wordEditResult2 = WordEditHelper.WordEditInsertHttp((string)item[Sem.KeywordEditor.PcDestinationUrl], Model.InsertString, Model.Post);
						if (!wordEditResult2.Result)
						{
							continue;
						}
						array.Add(Sem.KeywordEditor.PcDestinationUrl, wordEditResult2.NewValue);
						list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Model.Columns[i].Column, wordEditResult2.NewValue, AccountId), list, name);
						result = true;
					}
					else if (text == "mobiledestinationurl")
					{
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Model.Columns[i]]))
						{
							continue;
						}
						WordEditResult wordEditResult3 = WordEditHelper.WordEditInsertHttp((string)item[Sem.KeywordEditor.MobileDestinationUrl], Model.InsertString, Model.Post);
						if (!wordEditResult3.Result)
						{
							continue;
						}
						array.Add(Sem.KeywordEditor.MobileDestinationUrl, wordEditResult3.NewValue);
						list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Model.Columns[i].Column, wordEditResult3.NewValue, AccountId), list, name);
						result = true;
					}
					else if (text == "miniprogramurl")
					{
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Model.Columns[i]]))
						{
							continue;
						}
						WordEditResult wordEditResult4 = WordEditHelper.WordEditInsertHttp((string)item[Sem.KeywordEditor.MiniProgramUrl], Model.InsertString, Model.Post);
						if (wordEditResult4.Result)
						{
							array.Add(Sem.KeywordEditor.MiniProgramUrl, wordEditResult4.NewValue);
							list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Model.Columns[i].Column, wordEditResult4.NewValue, AccountId), list, name);
							result = true;
						}
					}
				}
				// When no column changed, array gets no LocalStatus entry and the row is left for
				// the caller to skip.
				if (!result)
				{
					return result;
				}
				LocalStatusJson = MyJson.SerializeObject(list, string.Empty);
				array.Add(Sem.KeywordEditor.LocalStatus, LocalStatusJson);
				return result;
			}
			catch (Exception ex)
			{
				// Parameters added before the failure stay in array even though false is returned.
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType)
					.Error("关键词替换", ex);
				return false;
			}
		}
		/// <summary>
		/// Recomputes the price of each selected keyword of account acc and writes back only the
		/// rows whose price changed. _planid receives the distinct plan id of every row scanned,
		/// changed or not, and stays empty on cancel, on a skipped account or on an error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EditPrice(Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice, out List<long> _planid)
		{
			_planid = new List<long>();
			try
			{
				// Returns early when the operation was cancelled, or when acc is not a key of the
				// selection dictionary and the selection is not inverted (IsExceptSelected).
				if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
				{
					return;
				}
				List<Command> commands = new List<Command>();
				var dIndex = DBKeyHelper.GetTableIndex(0, acc);
				List<SqlColumn> list = new List<SqlColumn> { Sem.KeywordEditor.Price };
				list.AddRange(_keywordBaseColumns);
				List<long> planID = new List<long>();
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Table keywordEditor = Sem.KeywordEditor;
				Command command = keywordEditor.Select(list.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);
				int i = 0;
				command.ExecuteDataReader(dIndex, delegate(DataReaderItem item)
				{
					ParameterArray parameterArray = new ParameterArray();
					string localStatus = string.Empty;
					// PriceEdit starts from the empty status list "[]", so the row's new
					// LocalStatus holds only the price validation and does not merge with the
					// stored status.
					if (PriceEdit(item, itemPrice, "[]", ref parameterArray, ref localStatus))
					{
						parameterArray.Add(Sem.KeywordEditor.UpdateTime, DateTime.Now);
						parameterArray.Add(Sem.KeywordEditor.ModifiedTime, DateTime.Now);
						// A row still tagged 1 (not yet uploaded) stays marked as added; any other row is marked as updated.
						parameterArray.Add(Sem.KeywordEditor.Tag, (int)item[Sem.KeywordEditor.Tag] == 1 ? ETagType.Add : ETagType.Update);
						BTag.CommandAdd(commands, Sem.KeywordEditor, parameterArray, item[Sem.KeywordEditor.KeywordId]);
					}
					// The plan id is collected for every row, including those PriceEdit left
					// unchanged.
					planID.Add((long)item[Sem.KeywordEditor.PlanId]);
					i++;
					// Report receives the running count by reference on each row; the second call
					// after the batch reports the final count.
					BTag.Report(aProgress, tpVpCK377E, ref i, 0);
					return true;
				}, 10000, true);
				// Nothing is written to the table until here, where all queued updates run in one
				// batch on the account's table index.
				BTag.ExequteCommand(commands, dIndex, 0);
				BTag.Report(aProgress, tpVpCK377E, ref i, 0);
				planID = planID.Distinct().ToList();
				_planid.AddRange(planID);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error("编辑价格关键词", ex);
			}
		}
		/// <summary>
		/// Converts the row's price with GetConvertPrice, clamps negative results to 0 and reports
		/// a change only when the result differs from the stored price. Example: stored 1.5 with a
		/// conversion giving -0.3 becomes 0.0, which differs, so Price 0.0 and the status are added
		/// and true is returned. Stored 0.0 with a conversion giving -0.3 also becomes 0.0, which
		/// is equal, so false is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool PriceEdit(DataReaderItem item, MEditPriceItem modelItem, string LocalStatusJson, ref ParameterArray array, ref string newLocalStatusJson)
		{
			try
			{
				// The cast requires the Price column to hold a double; any other type throws, and
				// the catch below logs the error and returns false.
				double num = (double)item[Sem.KeywordEditor.Price];
				double convertPrice = modelItem.GetConvertPrice(num, 2);
				if (convertPrice < 0.0)
				{
					convertPrice = 0.0;
				}
				// This is an exact double comparison, so any difference, however small, counts as
				// a change.
				if (num != convertPrice)
				{
					List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatusJson);
					LocalStatusJson = Valid.ValidCommon.GetLocalStatus(Valid.KeywordValid.ValidColumn(Sem.KeywordEditor.Price, convertPrice), list, Sem.KeywordEditor.Price.Name);
					// newLocalStatusJson is set only when the price changed; otherwise the
					// caller's value is left untouched.
					newLocalStatusJson = LocalStatusJson;
					array.Add(Sem.KeywordEditor.Price, convertPrice);
					array.Add(Sem.KeywordEditor.LocalStatus, LocalStatusJson);
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error("重置状态历史记录失败", ex);
				return false;
			}
		}
		/// <summary>
		/// Rewrites the destination URLs of the selected keywords of account acc according to
		/// aModel and queues an update for each row with a real change. It returns the distinct
		/// plan ids of all scanned rows through _planid, then calls UpdateTagRepeat after the batch
		/// has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel, out List<long> _planid)
		{
			_planid = new List<long>();
			try
			{
				if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
				{
					return;
				}
				// The selected columns are the base columns plus the requested ones, with names
				// that repeat while ignoring case left out.
				List<SqlColumn> columns = GetSelectColumns(aModel.Columns);
				var dIndex = DBKeyHelper.GetTableIndex(0, acc);
				List<long> parentIds = new List<long>();
				List<long> planID = new List<long>();
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				List<Command> commands = new List<Command>();
				Table keywordEditor = Sem.KeywordEditor;
				Command command = keywordEditor.Select(columns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, Sem.KeywordEditor.KeywordId, _model);
				int count = 0;
				command.ExecuteDataReader(dIndex, delegate(DataReaderItem item)
				{
					ParameterArray array = new ParameterArray();
					if (UrlEditColumns(acc, "[]", item, aModel, ref array))
					{
						// A null tag is treated like any tag other than 1 and marked Update; only
						// tag 1 keeps Add.
						if ((item[Sem.KeywordEditor.Tag].Value == null) || (int)item[Sem.KeywordEditor.Tag] != 1)
						{
							array.Add(Sem.KeywordEditor.Tag, ETagType.Update);
						}
						else
						{
							array.Add(Sem.KeywordEditor.Tag, ETagType.Add);
						}
						BTag.CommandAdd(commands, Sem.KeywordEditor, array, item[Sem.KeywordEditor.KeywordId]);
					}
					planID.Add((long)item[Sem.KeywordEditor.PlanId]);
					count++;
					BTag.Report(aProgress, ProgressLock, ref count, 0);
					return true;
				}, 10000, true);
				BTag.ExequteCommand(commands, dIndex, 0);
				BTag.Report(aProgress, ProgressLock, ref count, 0);
				planID = planID.Distinct().ToList();
				_planid.AddRange(planID);
				BKeywordEditor.UpdateTagRepeat(dIndex, parentIds.ToList());
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error("编辑URL", ex);
			}
		}
		/// <summary>
		/// Works like WordInsertEdit, but passes the whole model to URLEditHelper.URLEditHttp. A
		/// column counts as changed only when the edit succeeds and the new value differs from the
		/// stored one, so a rewrite that produces the same URL adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool UrlEditColumns(long AccountId, string LocalStatusJson, DataReaderItem item, URLEditModel Model, ref ParameterArray array)
		{
			try
			{
				bool result = false;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(LocalStatusJson);
				foreach (SqlColumn column in Model.Columns)
				{
					string text = column.Column.Name.ToLower();
					if (text == "pcdestinationurl")
					{
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Sem.KeywordEditor.PcDestinationUrl]))
						{
							continue;
						}
						string url = (string)item[Sem.KeywordEditor.PcDestinationUrl];
						URLEditResult uRLEditResult = URLEditHelper.URLEditHttp((string)item[Sem.KeywordEditor.PcDestinationUrl], Model);
						if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals(url))
						{
							continue;
						}
						result = true;
						array.Add(Sem.KeywordEditor.PcDestinationUrl, uRLEditResult.NewValue);
						list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Sem.KeywordEditor.PcDestinationUrl, uRLEditResult.NewValue, AccountId), list, Sem.KeywordEditor.PcDestinationUrl.Name);
					}
					else if (text == "mobiledestinationurl")
					{
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Sem.KeywordEditor.MobileDestinationUrl]))
						{
							continue;
						}
						string url2 = (string)item[Sem.KeywordEditor.MobileDestinationUrl];
						URLEditResult uRLEditResult2 = URLEditHelper.URLEditHttp((string)item[Sem.KeywordEditor.MobileDestinationUrl], Model);
						if (uRLEditResult2.Result && !uRLEditResult2.NewValue.Equals(url2))
						{
							result = true;
							array.Add(Sem.KeywordEditor.MobileDestinationUrl, uRLEditResult2.NewValue);
							list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Sem.KeywordEditor.MobileDestinationUrl, uRLEditResult2.NewValue, AccountId), list, Sem.KeywordEditor.MobileDestinationUrl.Name);
						}
					}
					else if (text == "miniprogramurl")
					{
						if (Model.IsSkipNull && string.IsNullOrEmpty((string)item[Sem.KeywordEditor.MiniProgramUrl]))
						{
							continue;
						}
						string url3 = (string)item[Sem.KeywordEditor.MiniProgramUrl];
						URLEditResult uRLEditResult3 = URLEditHelper.URLEditHttp((string)item[Sem.KeywordEditor.MiniProgramUrl], Model);
						if (uRLEditResult3.Result && !uRLEditResult3.NewValue.Equals(url3))
						{
							result = true;
							array.Add(Sem.KeywordEditor.MiniProgramUrl, uRLEditResult3.NewValue);
							list = Valid.ValidCommon.GetLocalStatusModel(Valid.KeywordValid.ValidColumn(Sem.KeywordEditor.MiniProgramUrl, uRLEditResult3.NewValue, AccountId), list, Sem.KeywordEditor.MiniProgramUrl.Name);
						}
					}
				}
				if (!result)
				{
					return result;
				}
				// An empty or null status list is stored as an empty string, not as "[]".
				if (list != null && list.Count() > 0)
				{
					LocalStatusJson = MyJson.SerializeObject(list, string.Empty);
				}
				else
				{
					LocalStatusJson = string.Empty;
				}
				array.Add(Sem.KeywordEditor.LocalStatus, LocalStatusJson);
				return result;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error("URL替换", ex);
				return false;
			}
		}
		/// <summary>
		/// Returns the pending mobile URL from array when a parameter for that column exists,
		/// otherwise data. Single quotes are trimmed from both ends of the parameter value, and
		/// null, "''" or "NULL" become an empty string. Example: data "NULL" with no parameter
		/// gives "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMobileDestinationUrl(string data, ParameterArray array)
		{
			string text = data;
			Parameter parameter = array.ToArray().Find((Parameter t) => t.ColumnName == Sem.KeywordEditor.MobileDestinationUrl.Name);
			if (parameter != null)
			{
				// Only the first value of the parameter is used.
				text = parameter.Values[0].ToString().Trim('\'');
			}
			if (text == null || text.Equals("''") || text.Equals("''") || text.Equals("NULL"))
			{
				text = string.Empty;
			}
			return text;
		}
		/// <summary>
		/// Starts from the base columns and appends each requested column whose lower-cased name is
		/// not already present. Example: requesting "pcdestinationurl" and then "PcDestinationUrl"
		/// keeps only the first. Distinct afterwards uses the default equality of SqlColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<SqlColumn> GetSelectColumns(List<SqlColumn> aColumns)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(_keywordBaseColumns);
			foreach (SqlColumn aColumn in aColumns)
			{
				SqlColumn item = aColumn;
				if (list.Find(delegate(SqlColumn sc)
				{
					return sc.Column.Name.ToLower() == item.Column.Name.ToLower();
				}) == null)
				{
					list.Add(aColumn);
				}
			}
			return (from t in list
					select t).Distinct().ToList();
		}
		/// <summary>
		/// Returns the first value of a pending PlanId parameter as a string, or data when there is
		/// none; unlike GetMobileDestinationUrl, no quotes are trimmed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetPlanId(string data, ParameterArray array)
		{
			string text = data;
			Parameter parameter = array.ToArray().Find((Parameter t) => t.ColumnName == Sem.KeywordEditor.PlanId.Name);
			if (parameter != null)
			{
				text = parameter.Values[0].ToString();
			}
			return text;
		}
		/// <summary>
		/// Inserts a new keyword row under a fresh local id. The parameters in array take
		/// precedence, and the parameters copied by BKeywordEditor.Copy fill only the columns array
		/// lacks. The row is then recorded as added in the tag table and in the keyword list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void InsertCopy(DBIndex dbIndex, ParameterArray array, long acc, string name, string adquId, long adGruoupId, long planId)
		{
			long id = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Keyword);
			// Tag 1 is added to the caller's array before the merge, so it wins over any copied
			// tag value.
			array.Add(Sem.KeywordEditor.Tag, 1);
			Parameter[] para = BKeywordEditor.Copy(dbIndex, acc, id);
			List<Parameter> parameters = (from t in array.ToArray()
										  select t).ToList();
			Parameter[] array2 = para;
			foreach (Parameter copied in array2)
			{
				if (parameters.Find((Parameter t) => t.ColumnName == copied.ColumnName) == null)
				{
					parameters.Add(copied);
				}
			}
			// The insert, the tag record and the list entry run as separate calls, so a failure
			// partway through leaves the earlier writes in place.
			Sem.KeywordEditor.Insert(parameters.ToArray()).ExecuteNonQuery(dbIndex);
			BTag.InsertTag(dbIndex, id, planId, adGruoupId, ETagType.Add, ELocalMateriayType.Keyword, adquId, "创意编辑");
			BKeywordList.Insert(dbIndex, id, planId, adGruoupId, name);
		}
		/// <summary>
		/// Applies the URL template to the selected keywords of accid and returns 1 when the batch
		/// completes, or 0 when the account is not selected or an error occurs. Unlike the other
		/// entry points, it does not check for cancellation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int TrackURL(long accid, MConditionTemplate aTemplate, GetExSelectedModel getExSelected, Progress _progress)
		{
			try
			{
				if (!getExSelected.GetDic.Keys.Contains(accid) && !getExSelected.IsExceptSelected)
				{
					return 0;
				}
				var tableIndex = DBKeyHelper.GetTableIndex(0, accid);
				Command command = SelectKeywords(new List<SqlColumn> { Sem.KeywordEditor.PcDestinationUrl, Sem.KeywordEditor.MobileDestinationUrl, Sem.KeywordEditor.RepeatTag }, accid, getExSelected);
				// The row callback works with tpl, which is filled from aTemplate by tpl.Copy
				// before the scan.
				MConditionTemplate tpl = new MConditionTemplate();
				tpl.Copy(aTemplate);
				List<Command> commands = new List<Command>();
				int count = 0;
				command.ExecuteDataReader(tableIndex, delegate(DataReaderItem item)
				{
					// A row's MKeyword is built only to pass its URLs and tag to URLTrackFun.
					MKeyword keyword = new MKeyword();
					keyword.VisitUrl = (string)item[Sem.KeywordEditor.PcDestinationUrl];
					keyword.MobileVisitUrl = (string)item[Sem.KeywordEditor.MobileDestinationUrl];
					keyword.Tag = (int)item[Sem.KeywordEditor.Tag];
					ParameterArray array = new ParameterArray();
					if (URLTrackFun(keyword, tpl, ref array))
					{
						BTag.CommandAdd(commands, Sem.KeywordEditor, array, item[Sem.KeywordEditor.KeywordId]);
					}
					count++;
					BTag.Report(_progress, ProgressLock, ref count, 0);
					return true;
				}, 10000, true);
				BTag.ExequteCommand(commands, tableIndex, 0);
				BTag.Report(_progress, ProgressLock, ref count, 0);
				return 1;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error(ex);
				return 0;
			}
		}
		/// <summary>
		/// For each URL column named in aModel.URLModel.Columns, runs URLEditHttp with the
		/// template, stores a successful result back into aSource and adds the tag and URL
		/// parameters to _Array. It returns true if any edit succeeded. When both URL columns are
		/// listed, a Tag parameter is added once for each of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool URLTrackFun(MKeyword aSource, MConditionTemplate aModel, ref ParameterArray _Array)
		{
			bool result = false;
			try
			{
				foreach (SqlColumn column in aModel.URLModel.Columns)
				{
					string text = column.Name.ToLower();
					if (text == "pcdestinationurl")
					{
						URLEditResult uRLEditResult = URLEditHttp(aSource.VisitUrl, aModel);
						if (uRLEditResult.Result)
						{
							aSource.VisitUrl = uRLEditResult.NewValue;
							result = true;
						}
						if (aSource.Tag != 1)
						{
							_Array.Add(Sem.KeywordEditor.Tag, ETagType.Update);
						}
						else
						{
							_Array.Add(Sem.KeywordEditor.Tag, ETagType.Add);
						}
						_Array.Add(Sem.KeywordEditor.PcDestinationUrl, uRLEditResult.NewValue);
					}
					else if (text == "mobiledestinationurl")
					{
						URLEditResult uRLEditResult2 = URLEditHttp(aSource.MobileVisitUrl, aModel);
						if (uRLEditResult2.Result)
						{
							aSource.MobileVisitUrl = uRLEditResult2.NewValue;
							result = true;
						}
						if (aSource.Tag != 1)
						{
							_Array.Add(Sem.KeywordEditor.Tag, ETagType.Update);
						}
						else
						{
							_Array.Add(Sem.KeywordEditor.Tag, ETagType.Add);
						}
						_Array.Add(Sem.KeywordEditor.MobileDestinationUrl, uRLEditResult2.NewValue);
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				// On an exception, the result reached so far is returned, and the edits already
				// made to aSource and _Array remain.
				LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Error(ex);
				return result;
			}
		}
	}
}
