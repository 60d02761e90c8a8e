/*
 * Checks an idea's title, description, show URL and target URL for an account and returns the
 * per-column error codes as JSON. Empty URLs are first filled in from the account's first allowed
 * mobile domain. Other helpers build parameters and queries for the join between the idea list and
 * the editor table. PasteFromGrid groups idea ids under keys that each pick a database, reads the
 * chosen columns and appends them as delimited rows to the caller's StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMIdea
	{
		/// <summary>
		/// Reads and writes the static ColumnArray, so a set changes the columns seen by every
		/// later caller of this class.
		/// </summary>
		public static SqlColumn[] SelectedColumn
		{
			get
			{
				return ColumnArray;
			}
			set
			{
				ColumnArray = value;
			}
		}

		/// <summary>
		/// Returns JSON when at least one check fails, null when all four pass, and an empty string
		/// when an exception is caught. Empty URLs on aMIdea are overwritten, so the caller's
		/// object is changed. If the domain lookup yields nothing, the [0] index throws and the
		/// method returns an empty string.
		/// </summary>
		private static string ValidateIdeaWithDefaults(long aAccountId, MIdea aMIdea)
		{
			try
			{
				if (string.IsNullOrEmpty(aMIdea.VisitUrl))
				{
					// The show URL here gets the raw domain, while ValidateShowAndTargetUrls
					// passes it through ValidCommon.GetShowUrl first.
					aMIdea.VisitUrl = AllowDomainFactory.GetMobileAllowDomain(aAccountId)[0];
				}
				if (string.IsNullOrEmpty(aMIdea.ShowUrl))
				{
					aMIdea.ShowUrl = AllowDomainFactory.GetMobileAllowDomain(aAccountId)[0];
				}
				// Each failed check goes through UpdateErrorList, which replaces any earlier entry
				// for that column, so the list holds at most one error per column.
				List<LocalStatusModel> orResults = new List<LocalStatusModel>();
				ValidResult orResult = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Title, aMIdea.IdeaTitle, aAccountId);
				if (orResult != null)
				{
					orResults = UpdateErrorList(orResult, orResults, SEMIdeaEditor.Title.Name);
				}
				orResult = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Desctext, aMIdea.Desc1, aAccountId);
				if (orResult != null)
				{
					orResults = UpdateErrorList(orResult, orResults, SEMIdeaEditor.Desctext.Name);
				}
				orResult = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Showurl, aMIdea.ShowUrl, aAccountId);
				if (orResult != null)
				{
					orResults = UpdateErrorList(orResult, orResults, SEMIdeaEditor.Showurl.Name);
				}
				orResult = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Targeturl, aMIdea.VisitUrl, aAccountId);
				if (orResult != null)
				{
					orResults = UpdateErrorList(orResult, orResults, SEMIdeaEditor.Targeturl.Name);
				}
				if (orResults.Count > 0)
				{
					return MyJson.SerializeObject(orResults, "");
				}
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error("BSEMIdea", ex);
				return "";
			}
			return null;
		}

		/// <summary>
		/// Checks only the two URLs. It returns JSON when either fails and an empty string
		/// otherwise, including when an exception is caught.
		/// </summary>
		private static string ValidateShowAndTargetUrls(long aAccountId, MIdea aMIdea)
		{
			try
			{
				if (string.IsNullOrEmpty(aMIdea.VisitUrl))
				{
					aMIdea.VisitUrl = AllowDomainFactory.GetMobileAllowDomain(aAccountId)[0];
				}
				if (string.IsNullOrEmpty(aMIdea.ShowUrl))
				{
					aMIdea.ShowUrl = ValidCommon.GetShowUrl(AllowDomainFactory.GetMobileAllowDomain(aAccountId)[0]);
				}
				List<LocalStatusModel> orResults = new List<LocalStatusModel>();
				ValidResult orResult = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Showurl, aMIdea.ShowUrl, aAccountId);
				if (orResult != null)
				{
					orResults = UpdateErrorList(orResult, orResults, SEMIdeaEditor.Showurl.Name);
				}
				orResult = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Targeturl, aMIdea.VisitUrl, aAccountId);
				if (orResult != null)
				{
					orResults = UpdateErrorList(orResult, orResults, SEMIdeaEditor.Targeturl.Name);
				}
				if (orResults != null && orResults.Count > 0)
				{
					return MyJson.SerializeObject(orResults, "");
				}
				return "";
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error("BSEMIdea", ex);
				return "";
			}
		}

		/// <summary>
		/// When aResult is non-null, any entry for the column is removed and a fresh one is added.
		/// For example, [Title:E1] with a new Title result of E2 becomes [Title:E2]. A null result
		/// clears that column's entry. A null list is replaced by a new one only when there is an
		/// error to add.
		/// </summary>
		private static List<LocalStatusModel> UpdateErrorList(ValidResult aResult, List<LocalStatusModel> aResults, string aValidColumn)
		{
			if (aResult != null)
			{
				if (aResults == null)
				{
					aResults = new List<LocalStatusModel>();
				}
				else
				{
					aResults.RemoveAll((LocalStatusModel a) => a.ColumnName == aValidColumn);
				}
				aResults.Add(new LocalStatusModel
				{
					ColumnName = aValidColumn,
					ErrorCode = aResult.ErrorCode
				});
			}
			else if (aResults != null)
			{
				aResults.RemoveAll((LocalStatusModel a) => a.ColumnName == aValidColumn);
			}
			return aResults;
		}

		private static bool IsTagged(DBIndex aDBIndex, DataReaderItem aItem)
		{
			// The cast requires EditorTag to come back as a boxed int. Any nonzero tag counts as
			// tagged.
			if ((int)aItem[SEMIdeaEditor.EditorTag] != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Merges the list the same way as UpdateErrorList, then returns the serialized list, or an
		/// empty string when the list is null or ends up empty.
		/// </summary>
		private static string UpdateErrorJson(ValidResult aResult, List<LocalStatusModel> aResults, string aValidColumn)
		{
			if (aResult != null)
			{
				if (aResults == null)
				{
					aResults = new List<LocalStatusModel>();
				}
				else
				{
					aResults.RemoveAll((LocalStatusModel a) => a.ColumnName == aValidColumn);
				}
				aResults.Add(new LocalStatusModel
				{
					ColumnName = aValidColumn,
					ErrorCode = aResult.ErrorCode
				});
			}
			else if (aResults != null)
			{
				aResults.RemoveAll((LocalStatusModel a) => a.ColumnName == aValidColumn);
			}
			if (aResults == null || aResults.Count == 0)
			{
				return "";
			}
			string nModel = MyJson.SerializeObject(aResults, "");
			return nModel;
		}

		private static Command BuildIdeaQueryByColumn(Column aColumn, List<long> aIdeaIds)
		{
			// Joins on IdeaId so each row carries the requested column together with its ids and
			// its editor status and tag.
			Command nCommand = IdeaList.Select(aColumn, IdeaList.GroupId, IdeaList.IdeaId, IdeaList.PlanId, SEMIdeaEditor.LocalStatus, SEMIdeaEditor.EditorTag);
			nCommand.InnerJoin(IdeaList, SEMIdeaEditor, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
			// A null or empty id list adds no filter, so the query covers every joined row.
			if (aIdeaIds != null && aIdeaIds.Count > 0)
			{
				nCommand.WhereBuilder = IdeaList.IdeaId == aIdeaIds.ToArray();
			}
			return nCommand;
		}

		/// <summary>
		/// 创建参数
		/// </summary>
		/// <param name="aColumn"></param>
		/// <param name="aValue"></param>
		/// <param name="aEditTag"></param>
		/// <param name="aLocal"></param>
		/// <returns></returns>
		private static Parameters BuildEditorParameters(Column aColumn, object aValue, int aEditTag, string aLocal = null)
		{
			// The column value is added first. An untagged row (aEditTag 0) is then given tag 2.
			// LocalStatus is always written, as null unless aLocal is given.
			ParameterArray nParp = new ParameterArray();
			BSEMIdea.AddTypedParameter(aColumn, aValue, nParp);
			if (aEditTag == 0)
			{
				nParp.Add(SEMIdeaEditor.EditorTag, 2, false);
			}
			nParp.Add(SEMIdeaEditor.LocalStatus, aLocal, false);
			return nParp;
		}
		/// <summary>
		/// 设置列
		/// </summary>
		/// <param name="aColumn"></param>
		/// <param name="aValue"></param>
		/// <param name="aParameters"></param>
		private static void AddTypedParameter(Column aColumn, object aValue, ParameterArray aParameters)
		{
			string cName = aColumn.Name;
			// Text columns are stored as strings, so aValue must not be null for them. Group id
			// and group name are stored as ints. Any other column adds no parameter.
			if (cName == SEMIdeaEditor.Title.Name || cName == SEMIdeaEditor.Desctext.Name || cName == SEMIdeaEditor.Targeturl.Name || cName == SEMIdeaEditor.Showurl.Name)
			{
				string nVlaue = aValue.ToString();
				aParameters.Add(aColumn, nVlaue, true);
			}
			else
			{
				if (!(cName == SEMIdeaEditor.GroupId.Name) && !(cName == SEMIdeaEditor.GroupName.Name))
				{
					return;
				}
				// The value is converted with 0 passed as the fallback.
				int nVKet = MyConvert.ToInt(aValue, 0);
				aParameters.Add(aColumn, nVKet, true);
			}
		}

		private static Command BuildSemIdeaQuery(List<long> aIdeaIds)
		{
			Command nCommand = SEMIdeaEditor.Select(new SqlColumn[0]);
			nCommand.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));

			return nCommand;
		}

		public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
		{
			try
			{
				// The keys are copied into a list so they can be walked by index while aDic is
				// read by key.
				var keys = aDic.Keys.ToList();
				int sLoadCount = 0;
				for (int d = 0; d < keys.Count; d++)
				{
					long key = keys[d];
					// Each key chooses the database to query, and its list holds the idea ids read
					// from that database.
					DBIndex nDBIndex = DBKeyHelper.GetDBIndex(key);
					List<long> keiIds = aDic[key];
					Command nCommand = IdeaList.Select(sqlColumns.ToArray());
					nCommand.InnerJoin(SEMIdeaEditor, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
					nCommand.WhereBuilder = (IdeaList.IdeaId == keiIds.ToArray());
					DataReader gReader = nCommand.ExecuteDataReader(nDBIndex);
					SqlColumn skey;
					// sLoadCount counts rows across all keys, so progress grows over the whole
					// paste. On cancel the method returns, and the rows already appended stay in
					// _Builder.
					foreach (DataReaderItem rd in gReader.Read())
					{
						if (aProgress != null)
						{
							if (aProgress.IsCancel)
							{
								return;
							}
							Interlocked.Increment(ref sLoadCount);
							aProgress.SetValue(sLoadCount);
						}
						for (int i = 0; i < sqlColumns.Count; i++)
						{
							skey = sqlColumns[i];
							// A separator follows every value, including the last one. For
							// example, columns A and B with a tab give "a\tb\t" and then a line
							// break.
							_Builder.Append(FormatColumnValue(skey, rd));
							_Builder.Append(spltChar);
						}

						_Builder.AppendLine();
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown, so the caller gets whatever rows were
				// appended before the failure.
				Diagnostics.AppLogger.Logger.Error("BSEMIdea", ex);
			}
		}
	}
}
