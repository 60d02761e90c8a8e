/*
 * Applies URL tracking parameters in bulk to the crown list entries of one account, as part of
 * BCrownList. The public AddParameter checks for cancellation and selection, then branches on
 * BConvertReport.IsConv. When that is false, it only counts the matching rows and adds the count
 * to the progress value. Otherwise it reads the selected rows joined with AdvancedStylesList and
 * passes each row to the private AddParameter, which rewrites the URL columns and builds that
 * row's update values. The update commands are then run as one batch, and the distinct ad group
 * and plan ids of the changed rows are returned.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.SogouSEM.Bll
{
	public partial class BCrownList
	{



		/// <summary>
		/// Uses the first parameter's first value, trimmed of single quotes, and falls back to
		/// localPara when no parameter has an OriginalName. For example, "'$None$'" trims to
		/// "$None$" and becomes empty. The "''" and "'$None$'" checks only match when the value
		/// came from localPara unchanged.
		/// </summary>
		private static string GetNewValue(string localPara, Prilarix.Data.V3.ParameterArray parameters)
		{
			string item = localPara;
			Prilarix.Data.V3.Parameter parameter = parameters.ToArray().Find((Prilarix.Data.V3.Parameter p) => p.Column.OriginalName != null);
			if (parameter != null)
			{
				item = parameter.Values[0].ToString().Trim(new char[] { '\'' });
			}
			if (item == null || item.Equals("''") || item.Equals("'$None$'") || item.Equals("$None$"))
			{
				item = string.Empty;
			}
			return item;
		}

		/// <summary>
		/// The result starts with the OwniRTBTJI columns, followed by those userCol columns the
		/// Find does not match, with duplicates removed by Distinct.
		/// </summary>
		private static List<SqlColumn> GetAllReportCol(List<SqlColumn> userCol)
		{
			List<SqlColumn> sqlColumns = new List<SqlColumn>();
			sqlColumns.AddRange(OwniRTBTJI);
			foreach (SqlColumn sqlColumn in userCol)
			{
				SqlColumn item = sqlColumn;
				if (sqlColumns.Find((SqlColumn a) =>
				{
					bool flag;
					Column column = a.Column;
					if (!(column.OriginalName == item.Column.OriginalName) || item.Column.OriginalName == null)
					{
						flag = (!(column.OriginalName == item.Column.OriginalName) ? false : item.Column.OriginalName == null);
					}
					else
					{
						flag = false;
					}
					return flag;
				}) == null)
				{
					sqlColumns.Add(item);
				}
			}
			return (
				from t in sqlColumns
				select t).Distinct<SqlColumn>().ToList<SqlColumn>();
		}

		/// <summary>
		/// Creates a new row under an id from AddMaterialID and fills it from a copy of the oldId
		/// row. It then adds an Add tag and an AdvancedStylesList row for the new id.
		/// </summary>
		private static void LogCrownList(DBIndex tableIndex, Prilarix.Data.V3.ParameterArray parameterArray, long oldId, string logString, long campaignId, long accountId)
		{
			long num = AddMaterialID.GetAddID(tableIndex.ID, ELocalMateriayType.Idea);
			Prilarix.Data.V3.Parameter[] copied = BCrownListEditor.Copy(tableIndex, oldId, num);
			List<Prilarix.Data.V3.Parameter> parameters = parameterArray.ToArray().ToList<Prilarix.Data.V3.Parameter>();
			// The caller's parameters take precedence, and copied values only fill columns the
			// caller did not set.
			foreach (Prilarix.Data.V3.Parameter para in copied)
			{
				if (parameters.Find((Prilarix.Data.V3.Parameter p) => p.Column.Equals(para.Column)) == null)
				{
					parameters.Add(para);
				}
			}
			Sem.CrownListEditor.Insert(parameters.ToArray()).ExecuteNonQuery(tableIndex);
			BTag.InsertTag(tableIndex, num, accountId, campaignId, ETagType.Add, ELocalMateriayType.CrownList, logString, "UNREADABLE");
			BAdvancedStylesList.Insert(tableIndex, num, accountId, campaignId);
		}

		/// <summary>
		/// _result receives the IsConv outcome. oGroupIds and oPlanIds stay empty unless the update
		/// branch finishes.
		/// </summary>
		public static void AddParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, int _count, MUrlParam urlParam, ref bool _result, out List<long> oGroupIds, out List<long> oPlanIds)
		{
			oGroupIds = new List<long>();
			oPlanIds = new List<long>();
			try
			{
				// Returns at once if the run was cancelled, or if this account is not among the
				// selected keys and the selection is not exclusive.
				if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains<long>(aAcc) && !_model.IsExceptSelected))
				{
					return;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(aAcc);
				bool flag = BConvertReport.IsConv(aAcc);
				_result = flag;
				if (!flag)
				{
					Command command = Sem.CrownListEditor.Select(new SqlColumn[] { Sem.CrownListEditor.Id });
					command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownListEditor.Id, _model);
					_count = command.ExecuteCount(tableIndex);
					// The lock makes the read, add and set of the shared progress value one step,
					// so counts added for different accounts at the same time are not lost.
					lock (BCrownList.kCFikFOcQ4)
					{
						int num = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
						num += _count;
						aProgress.SetValue(num);
					}
				}
				else
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					// The first PC and first mobile allowed domains serve as the default URLs for
					// the rewrite.
					string str = AllowDomainFactory.GetPCAllowDomain(aAcc)[0];
					string str1 = AllowDomainFactory.GetMobileAllowDomain(aAcc)[0];
					string pcPara = DefaultValueConfig.mPCPara;
					string moPara = DefaultValueConfig.mMPara;
					List<SqlColumn> columns = BCrownList.mAllColumns;
					columns.AddRange(BCrownList.ExtraEditColumns);
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					Command command1 = Sem.CrownListEditor.Select(columns.ToArray());
					command1.InnerJoin(Sem.AdvancedStylesList, new ColumnPair[] { new ColumnPair(Sem.CrownListEditor.Id, Sem.AdvancedStylesList.Id) });
					command1.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownListEditor.Id, _model);
					int num1 = 0;
					List<Command> commands = new List<Command>();
					List<long> nums = new List<long>();
					List<long> nums1 = new List<long>();
					// Each row that gets changed yields one update command keyed by its Id, along
					// with its ad group and plan ids. A row with no change returns true without
					// adding anything.
					command1.ExecuteDataReader(tableIndex, (DataReaderItem dri) => {
						long id = Prilarix.Common.MyConvert.ToLong(dri[Sem.CrownListEditor.Id], 0);
						Prilarix.Data.V3.ParameterArray parameter = new Prilarix.Data.V3.ParameterArray();
						if (!BCrownList.AddParameter(dri, columns, str, str1, pcPara, moPara, urlParam, id, ref parameter))
						{
							return true;
						}
						nums.Add(Prilarix.Common.MyConvert.ToLong(dri[Sem.CrownListEditor.AdgroupId], 0));
						nums1.Add(Prilarix.Common.MyConvert.ToLong(dri[Sem.CrownListEditor.PlanId], 0));
						Command command2 = Sem.CrownListEditor.Update(parameter.ToArray());
						command2.SetWhere(new XColumn(Sem.CrownListEditor.Id), dri[Sem.CrownListEditor.Id]);
						commands.Add(command2);
						return true;
					}, 10000, true);
					// All collected updates are executed together only after the reader has
					// finished.
					BTag.ExequteCommand(commands, tableIndex, 0);
					BTag.Report(aProgress, BCrownList.QSsim42dZd, ref num1, 0);
					oGroupIds = nums.Distinct<long>().ToList<long>();
					oPlanIds = nums1.Distinct<long>().ToList<long>();
				}
			}
			catch (Exception exception)
			{
				// Any failure is logged and swallowed, so the caller sees only the values set
				// before the exception.
				BCrownList.mLogger.Error("\u6279\u91CF\u64CD\u4F5C\u54C1\u724C\u8BCD \u6DFB\u52A0\u53C2\u6570", exception);
			}
		}

		/// <summary>
		/// Returns true only if at least one URL column got a new value. In that case
		/// parameterArray holds each changed column plus a refreshed LocalStatus.
		/// </summary>
		private static bool AddParameter(DataReaderItem item, List<SqlColumn> Col, string DefaultUrl, string MobileDefaultUrl, string PCPara, string MOPara, MUrlParam parModel, long id, ref Prilarix.Data.V3.ParameterArray parameterArray)
		{
			bool flag = true;
			try
			{
				bool flag1 = false;
				MCrownList mCrownList = ReadCrownList(item, Sem.CrownListEditor.Id, "");
				foreach (SqlColumn sqlColumn in Col)
				{
					// Only columns whose Name ends with "column" are treated as URL columns, and
					// empty values are skipped.
					if (!sqlColumn.Name.EndsWith("column"))
					{
						continue;
					}
					string str = (string)item[sqlColumn.Column];
					if (string.IsNullOrEmpty(str))
					{
						continue;
					}
					URLEditResult newUrl = null;
					// A rewrite happens only when Type contains 0. Position 0 selects GetNewUrl
					// and position 1 selects GetNewUrlWithPara.
					if (parModel.Type.Contains(0))
					{
						if (parModel.Position == 0)
						{
							newUrl = TrackURLSplit.GetNewUrl(str, DefaultUrl);
						}
						else if (parModel.Position == 1)
						{
							newUrl = TrackURLSplit.GetNewUrlWithPara(str, DefaultUrl);
						}
						if (!newUrl.Result)
						{
							// break, not continue: a failed URL stops the remaining columns of
							// this entry. Changes already made to earlier columns are still saved.
							// An unchanged URL is skipped.
							break;
						}
						else if (newUrl.NewValue.Equals((string)item[sqlColumn]))
						{
							continue;
						}
						else
						{
							parameterArray.Add(sqlColumn.Column, newUrl.NewValue, false);
							// The in-memory model is updated as well, so the validation below
							// checks the new URLs.
							SetRowValue(mCrownList, sqlColumn.Column, newUrl.NewValue);
							// flag is always true here, so this marks that at least one column
							// changed.
							flag1 = flag1 | flag;
						}
					}
				}
				if (!flag1)
				{
					return flag1;
				}
				// The validation result is round-tripped through JSON as a list of
				// LocalStatusModel, and null fields are dropped before it is stored in
				// LocalStatus.
				string str1 = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(mCrownList, id), "")), "");
				parameterArray.Add(Sem.CrownListEditor.LocalStatus, str1, false);
				return flag1;
			}
			catch (Exception exception)
			{
				// Any failure in this row is logged, and returning false leaves the row out of the
				// batch update.
				BCrownList.mLogger.Error("\u6279\u91CF\u64CD\u4F5C\u54C1\u724C\u8BCD \u6DFB\u52A0\u53C2\u6570", exception);
				return false;
			}
		}
	}
}
