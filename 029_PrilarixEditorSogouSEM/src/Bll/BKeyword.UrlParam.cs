/*
 * Rewrites tracking parameters in the PC and mobile destination URLs of one account's selected
 * keywords, and also offers single-URL editing and small keyword queries. AddParameter and
 * DeleteParameter read the account's selected keywords through BTag.GetExWhere and pass each row
 * to KeywordParameter or DeleteKeywordParameter. Those two fill a ParameterArray with any changed
 * URL and a rebuilt LocalStatus JSON. Each row with a change becomes an Update command for that
 * keyword, and the commands are executed whenever DBManager.PackageCount is reached and once more
 * after reading, with progress reported under the shared lock object zin3FewSJF. URLEditHttp sends
 * one input URL to Overwrite or InsertParam according to the template's URLOpt.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Editor.SogouSEM.Valid;

namespace Prilarix.Editor.SogouSEM.Bll
{
#pragma warning disable
	public partial class BKeyword
	{


		#region AddParameter 添加to/tf参数
		#region Assign
		/// <summary>
		/// Adds aOldValue to rP under aColumn, converted to the type that the column name calls
		/// for: string, short widened to int?, int, double, decimal, or JSON with null members left
		/// out. MyConvert falls back to zero when a value does not convert, so "abc" given for the
		/// int column is stored as 0. The keyword-text case also adds KeywordEditor.Repeat,
		/// computed by BTag.GetKeywordRepeat from the same text and passed with false where every
		/// other add passes true. A column name that matches no case adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Assign(Column aColumn, object aOldValue, ParameterArray rP)
		{
			switch (aColumn.Name)
            {
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3044): rP.Add(aColumn, aOldValue.ToString(), true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3108): rP.Add(aColumn, aOldValue.ToString(), true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3314):
					short ShortData = MyConvert.ToShort(aOldValue, (short)0);
					rP.Add(aColumn, (int?)ShortData, true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540):
					int IntData = MyConvert.ToInt(aOldValue, 0);
					rP.Add(aColumn, (int?)IntData, true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3282):
					string KeywordValue = aOldValue.ToString();
					rP.Add(aColumn, KeywordValue, true);
					long KeywordRepeat = BTag.GetKeywordRepeat(KeywordValue);
					rP.Add(Prilarix.Data.V3.Sem.KeywordEditor.Repeat, (long?)KeywordRepeat, false);
					break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3300):
					double DBidNumData = MyConvert.ToDouble(aOldValue, (double)0);
					rP.Add(aColumn, (double?)DBidNumData, true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(96232):
						decimal NewBid = MyConvert.ToDecimal(aOldValue, 0L);
					rP.Add(aColumn, NewBid, true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(96264):
						decimal NewMobileBid = MyConvert.ToDecimal(aOldValue, 0L);
					rP.Add(aColumn, NewMobileBid, true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95772): string SId = aOldValue.ToString(); rP.Add(aColumn, SId, true); break;
				case string name when name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55898): string DtoVs = MyJson.SerializeObjectIgnoreNull(aOldValue, ""); rP.Add(aColumn, DtoVs, true); break;
			}
		}
		#endregion

        /// <summary>
        /// Appends the configured PC and mobile parameter strings to the destination URLs of the
        /// selected keywords in account aAcc. It returns the distinct group and plan IDs of every
        /// keyword read, whether changed or not. _rResult receives BConvertReport.IsConv(aAcc);
        /// when that is false, no URL is touched and the method only adds the number of matching
        /// keywords to aProgress. Any exception is logged and swallowed, leaving whichever out
        /// lists were assigned by then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddParameter(Progress aProgress, long aAcc,
			GetExSelectedModel _model,
			int _count, MUrlParam urlParam, ref bool _rResult, out List<long> oGroupIds, out List<long> oPlanIds)
		{
			// Assigned first so that every early return and the catch path hand back empty lists.
			oGroupIds = new List<long>();
			oPlanIds = new List<long>();

			try
			{
				// An account absent from the selection dictionary is skipped unless
				// IsExceptSelected is set.
				if (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected) return;

				DBIndex _Index = DBKeyHelper.GetTableIndex(aAcc);

			
				bool flag = BConvertReport.IsConv(aAcc);
				_rResult = flag;
				if (!flag)
				{
					Prilarix.Data.V3.Command countCommand = Prilarix.Data.V3.Sem.KeywordEditor.Select(new SqlColumn[] { Prilarix.Data.V3.Sem.KeywordEditor.KeywordId });
					countCommand.WhereBuilder = BTag.GetExWhere(aAcc,
							Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, _model);
					// The number of matching keyword IDs feeds the progress increment below.
					_count = countCommand.ExecuteCount(_Index);

					// The read-add-set on aProgress runs under zin3FewSJF, so callers sharing that
					// lock cannot interleave and lose each other's increments; for example, a
					// progress of 120 plus a count of 30 becomes 150.
					lock (zin3FewSJF)
					{
						int vintCount = MyConvert.ToInt(aProgress.Value, 0);
						vintCount = vintCount + _count;
						aProgress.SetValue((double)vintCount);
					}
					return;
				}
				if (aProgress != null && aProgress.IsCancel == true) return;


				if (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected) return;

				// Only the first allowed PC domain and the first mobile domain are taken; an empty
				// domain list throws here and ends in the catch below.
				string tmpDefaultUrl = AllowDomainFactory.GetPCAllowDomain(aAcc)[0];
				string tmpMobileDefaultUrl = AllowDomainFactory.GetMobileAllowDomain(aAcc)[0];
				string tmpPcPara = DefaultValueConfig.mPCPara;
				string tmpMobilePara = DefaultValueConfig.mMPara;
				// Both URL columns are read so that KeywordParameter can compare each new URL with
				// the stored one; the class's _keywordParentColumns are appended to the selection.
				List<Prilarix.Data.V3.SqlColumn> tmpColumns = new List<SqlColumn>()
					{ Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl,
					Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl };
				tmpColumns.AddRange(_keywordParentColumns);

				if (aProgress != null && aProgress.IsCancel == true)	return;


                Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.KeywordEditor.Select(tmpColumns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(aAcc,
					Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, _model);

				int i = 0;
				List<Command> commands = new List<Command>();
				List<long> hsGroupIds = new List<long>();
				List<long> hsPlanIds = new List<long>();
				// Each row's group and plan IDs are recorded before any change test, so the out
				// lists also cover unchanged keywords.
				command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
				{
					long _KeywordId = Prilarix.Common.MyConvert.ToLong(item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], 0L);
					hsGroupIds.Add(MyConvert.ToLong(item[Prilarix.Data.V3.Sem.KeywordEditor.GroupId], 0L));
					hsPlanIds.Add(MyConvert.ToLong(item[Prilarix.Data.V3.Sem.KeywordEditor.PlanId], 0L));

					ParameterArray updatePa = new ParameterArray();
					// KeywordId is the first entry in each row's parameter array; KeywordParameter
					// adds only the columns whose value changes.
					updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, _KeywordId, true);
					string str = "";
					bool bResult = KeywordParameter(item, tmpColumns, item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus] + "", tmpPcPara, tmpDefaultUrl,tmpMobilePara,
						tmpMobileDefaultUrl, urlParam, aAcc, ref updatePa, ref str);
					// Only rows where at least one URL actually changed get an Update command,
					// limited to that one keyword by its ID; i counts those queued updates for
					// progress reporting.
					if (bResult)
					{
						Command command2 = Prilarix.Data.V3.Sem.KeywordEditor.Update(updatePa);
						command2.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == _KeywordId);
						i++;
						commands.Add(command2);
					}

					// Once the queue reaches DBManager.PackageCount, the batch is handed to
					// BTag.ExequteCommand and i is passed by ref to BTag.Report.
					if (commands.Count >= DBManager.PackageCount)
					{
						BTag.ExequteCommand(commands, _Index, 0);
						BTag.Report(aProgress, zin3FewSJF, ref i, 0);
					}
					return true;
				}, 10000, true);

				// Runs the commands still queued after the last row and reports the remaining
				// count; Distinct collapses the per-row IDs, so ten keywords in one group yield
				// one group ID.
				BTag.ExequteCommand(commands, _Index, 0);
				BTag.Report(aProgress, zin3FewSJF, ref i, 0);
				oGroupIds = hsGroupIds.Distinct().ToList();
				oPlanIds = hsPlanIds.Distinct().ToList();
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55308), ex);
			}
		}
        #endregion


        #region KeywordParameter
        /// <summary>
        /// Builds the updates for one keyword row. For each selected column whose lowercased name
        /// matches the PC or mobile URL lookup string, it rebuilds that URL with the matching
        /// parameter string; when the URL changes, it adds the new value to updatePa and
        /// re-validates it into the row's local status list. It returns true only when at least one
        /// URL changed, and in that case the list is serialized back into LocalStatus on updatePa
        /// and into oRebuildLocalStatus. Exceptions are logged and give false, so the row is
        /// skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool KeywordParameter(DataReaderItem item, List<Prilarix.Data.V3.SqlColumn> iListColumn, string aLocalStatus,
			string aPCPara, string aDefaultUrl, string aMPara, string aMDefaultUrl,
			MUrlParam urlParam, long tmpAccId, ref ParameterArray updatePa, ref string oRebuildLocalStatus)
        {
			try
			{
				bool bColumnResult = false;
				// The existing status JSON is parsed once and then replaced for each changed
				// column, so PC and mobile validation results build up in one list.
				List<LocalStatusModel> listLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
				foreach (SqlColumn column in iListColumn)
				{
					string tmpUrlField = column.Name.ToLower();
					// Columns other than the two URL columns, such as the parent columns, reach
					// continue.
					if (!(tmpUrlField == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342)))
					{
						if (!(tmpUrlField == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378)))
						{
							continue;
						}
						string mDestinationUrl = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl];
						if (string.IsNullOrEmpty(mDestinationUrl))
						{
							continue;
						}
						URLEditResult UrlParameterResult = null;
						// urlParam.Type selects the targets: 1 enables the mobile URL here and 0
						// enables the PC URL in the else branch, so a Type of {0} changes only PC
						// URLs.
						if (!urlParam.Type.Contains(1))
						{
							continue;
						}
						// Position 0 calls GetNewUrl and 1 calls GetNewUrlWithPara; any other
						// value leaves the result null, so the Result check throws and the catch
						// returns false for the row.
						if (urlParam.Position == 0)
						{
							// The mobile URL is rebuilt with aMPara, the configured mobile
							// parameter string, passed as the second argument, while the PC branch
							// below uses aPCPara.
							UrlParameterResult = TrackURLSplit.GetNewUrl(mDestinationUrl, aMPara);
						}
						else if (urlParam.Position == 1)
						{
							UrlParameterResult = TrackURLSplit.GetNewUrlWithPara(mDestinationUrl, aMPara);
						}
						if (!UrlParameterResult.Result)
						{
							continue;
						}
						// An unchanged URL is skipped, so a keyword that already yields the same
						// URL gets no update and no status change.
						if (UrlParameterResult.NewValue.Equals((string)item[column]))
						{
							continue;
						}
						updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl, UrlParameterResult.NewValue);
						// KeywordValid.ValidColumn checks the new URL for this account, and
						// GetLocalStatusModel merges that outcome into the list under the column's
						// name.
						listLocalStatusModel = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl,
							UrlParameterResult.NewValue,
							tmpAccId), listLocalStatusModel, Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl.Name);
						bColumnResult = bColumnResult || true;
					}
					else
					{
						// Mirrors the mobile branch for the PC URL, gated by Type 0 and using
						// aPCPara.
						string sDestinationUrl = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl];
						if (string.IsNullOrEmpty(sDestinationUrl))
						{
							continue;
						}
						URLEditResult sUrlParameterResult = null;
						if (!urlParam.Type.Contains(0))
						{
							continue;
						}
						if (urlParam.Position == 0)
						{
							sUrlParameterResult = TrackURLSplit.GetNewUrl(sDestinationUrl, aPCPara);
						}
						else if (urlParam.Position == 1)
						{
							sUrlParameterResult = TrackURLSplit.GetNewUrlWithPara(sDestinationUrl, aPCPara);
						}
						if (!sUrlParameterResult.Result)
						{
							continue;
						}
						if (sUrlParameterResult.NewValue.Equals((string)item[column]))
						{
							continue;
						}
						updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl, sUrlParameterResult.NewValue);
						listLocalStatusModel = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl,
							sUrlParameterResult.NewValue,
							tmpAccId), listLocalStatusModel, Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl.Name);
						bColumnResult = bColumnResult || true;
					}
				}
				// When nothing changed, the row keeps its LocalStatus and the caller queues no
				// update.
				if (!bColumnResult)
				{
					return bColumnResult;
				}
				string localStatus = MyJson.SerializeObject(listLocalStatusModel, "");
				oRebuildLocalStatus = localStatus;
				updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus, localStatus);
				return bColumnResult;
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55346), ex);
				return false;
			}
        }
        #endregion

        #region DeleteParameter 删除to/tf参数
        /// <summary>
        /// Removes tracking parameters from the PC and mobile destination URLs of the selected
        /// keywords in aAcc. It uses the same read, queue and execute pipeline as AddParameter, but
        /// has no conversion check and no URL parameter settings. Cancellation is checked before
        /// reading, the out lists carry the distinct group and plan IDs of every row read, and
        /// errors are logged and swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteParameter(Progress aProgress, long aAcc,
			GetExSelectedModel _model,
			out List<long> oGroupIds, out List<long> oPlanIds)
		{
			oGroupIds = new List<long>();
			oPlanIds = new List<long>();

			try
			{
				if (aProgress != null && aProgress.IsCancel == true) return;
				if (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected) return;

				DBIndex _Index = DBKeyHelper.GetTableIndex(aAcc);


				List<Prilarix.Data.V3.SqlColumn> tmpColumns = new List<SqlColumn>()
					{ Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl,
					Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl };
				tmpColumns.AddRange(_keywordParentColumns);

				if (aProgress != null && aProgress.IsCancel == true) return;

				Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.KeywordEditor.Select(tmpColumns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(aAcc,
					Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, _model);

				int i = 0;
				List<Command> commands = new List<Command>();
				List<long> hsGroupIds = new List<long>();
				List<long> hsPlanIds = new List<long>();
				command.ExecuteDataReader(_Index, delegate (DataReaderItem item)
				{
					long _KeywordId = Prilarix.Common.MyConvert.ToLong(item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], 0L);
					hsGroupIds.Add(MyConvert.ToLong(item[Prilarix.Data.V3.Sem.KeywordEditor.GroupId], 0L));
					hsPlanIds.Add(MyConvert.ToLong(item[Prilarix.Data.V3.Sem.KeywordEditor.PlanId], 0L));
					ParameterArray updatePa = new ParameterArray();
					updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, _KeywordId, true);
					string str = "";
					bool bResult = DeleteKeywordParameter(item, tmpColumns, item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus] + "", aAcc, ref updatePa, ref str);
					if (bResult)
					{
						Command command2 = Prilarix.Data.V3.Sem.KeywordEditor.Update(updatePa);
						command2.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == _KeywordId);
						i++;
						commands.Add(command2);
					}

					if (commands.Count >= DBManager.PackageCount)
					{
						BTag.ExequteCommand(commands, _Index, 0);
						BTag.Report(aProgress, zin3FewSJF, ref i, 0);
					}
					return true;
				}, 10000, true);

				BTag.ExequteCommand(commands, _Index, 0);
				BTag.Report(aProgress, zin3FewSJF, ref i, 0);
				oGroupIds = hsGroupIds.Distinct().ToList();
				oPlanIds = hsPlanIds.Distinct().ToList();
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55308), ex);
			}
		}
        #endregion


        #region DeleteKeywordParameter 删除to/tf参数
        /// <summary>
        /// Removes tracking parameters from one row's URL columns with TrackURLSplit.GetDelNewUrl
        /// and writes each URL that comes back different, together with its re-validated local
        /// status; it returns true only if a URL changed. Unlike the add path, there is no
        /// empty-URL check or Result check, so the processed value is compared directly with the
        /// stored one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DeleteKeywordParameter(DataReaderItem item, List<Prilarix.Data.V3.SqlColumn> iListColumn, string aLocalStatus, long tmpAccId, ref ParameterArray updatePa, ref string oRebuildLocalStatus)
		{
			try
			{
				bool bColumnResult = false;
				List<LocalStatusModel> listLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
				foreach (SqlColumn column in iListColumn)
				{
					string tmpUrlField = column.Name.ToLower();
					if (!(tmpUrlField == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342)))
					{
						if (!(tmpUrlField == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378)))
						{
							continue;
						}

						URLEditResult sUrlParameterResult = TrackURLSplit.GetDelNewUrl((string)item[Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl]);
						if (sUrlParameterResult.NewValue.Equals((string)item[column]))
						{
							continue;
						}

						updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl, sUrlParameterResult.NewValue);
						listLocalStatusModel = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl,
							sUrlParameterResult.NewValue,
							tmpAccId), listLocalStatusModel, Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl.Name);
						bColumnResult = bColumnResult || true;
					}
					else
					{

						URLEditResult UrlParameterResult = TrackURLSplit.GetDelNewUrl((string)item[Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl]);
						if (UrlParameterResult.NewValue.Equals((string)item[column]))
						{
							continue;
						}

						updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl, UrlParameterResult.NewValue);
						listLocalStatusModel = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl,
							UrlParameterResult.NewValue,
							tmpAccId), listLocalStatusModel, Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl.Name);
						bColumnResult = bColumnResult || true;
					}
				}
				// When no URL changed, the status JSON is left as it was.
				if (!bColumnResult)
				{
					return bColumnResult;
				}
				string localStatus = MyJson.SerializeObject(listLocalStatusModel, "");
				oRebuildLocalStatus = localStatus;
				updatePa.Add(Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus, localStatus);
				return bColumnResult;
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55374), ex);
				return false;
			}
		}
		#endregion

		#region URLEditHttp


		/// <summary>
		///  URL编辑
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static URLEditResult URLEditHttp(string aInput, MConditionTemplate aModel)
		{
			try
			{
				URLEditResult urlEditResult = new URLEditResult();
				// Options other than Overwrite and InsertParam return the fresh URLEditResult
				// untouched; any exception is logged and yields null, so callers can receive null.
				switch (aModel.URLModel.URLOpt)
				{
					case EURLEditOpt.Overwrite:
						urlEditResult = Overwrite(aInput, aModel.URLModel.Str); //覆盖URL
						break;
					case EURLEditOpt.InsertParam:
						urlEditResult = InsertParam(aInput, aModel);     //插入URL参数
						break;
				}
				return urlEditResult;
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
				return null;
			}
		}
        #endregion

        #region Overwrite  覆盖URL

        /// <summary>
        /// Replaces the URL with aNewUrl while keeping a protocol prefix. The input is checked
        /// against two prefix strings, and the later check wins if both match. A non-empty new URL
        /// that lacks both prefixes gets the input's prefix, or the first prefix when the input has
        /// none. For example, an input beginning with the second prefix and a new value "x" give
        /// the second prefix followed by "x"; a new value that is empty or already starts with
        /// either prefix is returned as is, with Result true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static URLEditResult Overwrite(string aInput, string aNewUrl)
		{
			try
			{
				string exsit_protocol = "";
				if (aInput.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3216)))
				{
					exsit_protocol = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3216);
				}
				if (aInput.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3234)))
				{
					exsit_protocol = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3234);
				}

				URLEditResult urlEditResult = new URLEditResult();
				urlEditResult.NewValue = aNewUrl;
				urlEditResult.Result = true;
				if (!string.IsNullOrEmpty(urlEditResult.NewValue) &&
					!urlEditResult.NewValue.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3216))
					&&
					!urlEditResult.NewValue.StartsWith(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3234))
					)
				{
					if (!string.IsNullOrEmpty(exsit_protocol))
					{
						urlEditResult.NewValue = exsit_protocol + urlEditResult.NewValue;
						return urlEditResult;
					}
					urlEditResult.NewValue = BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3216) + urlEditResult.NewValue;
					return urlEditResult;
				}
				return urlEditResult;
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(ex);
				return null;
			}
		}

		#endregion

		#region InsertParam 插入参数

		/// <summary>
		/// Appends aModel.URLModel.Str to the input with one of two separator strings. If the input
		/// lacks the first separator, that separator goes before Str; otherwise the second
		/// separator is used. For example, input "u" without the first separator gives "u" plus the
		/// first separator plus Str, while an input that already contains it gets the second
		/// separator instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static URLEditResult InsertParam(string aInput, MConditionTemplate aModel)
		{
			try
			{
				URLEditResult result = new URLEditResult();
				if (!aInput.Contains(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20010)))
				{
					aInput = aInput + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20010) + aModel.URLModel.Str;
				}
				else
				{
					aInput = aInput + BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(20022) + aModel.URLModel.Str;
				}
				result.NewValue = aInput;
				result.Result = true;
				return result;
			}
			catch (Exception ex)
			{
				RA7Q76ulCTDsFnxweD.cdrX2UxHoolg26ybVL.ErrorLog.Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(96290), ex);
				return null;
			}
		}
		#endregion

		#region SelectStatisReport50 关键词报表
		/// <summary>
		/// 关键词报表查询,带转化,仅限50条
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader SelectStatisReport50(DBIndex item, SqlColumn[] aColumns, Sort aSort)
		{
			// The inner joins keep only keywords whose group, plan and account rows exist, while
			// the left join to KeywordReportConvertStatis keeps keywords that have no conversion
			// statistics. Results follow the caller's sort and are cut to 50 rows.
			Command command = Prilarix.Data.V3.Sem.KeywordList.Select(aColumns);
			command.InnerJoin(Prilarix.Data.V3.Sem.KeywordList, Prilarix.Data.V3.Sem.GroupList,
				new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId));
			command.InnerJoin(Prilarix.Data.V3.Sem.GroupList, Prilarix.Data.V3.Sem.PlanList,
				new ColumnPair(Prilarix.Data.V3.Sem.GroupList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId));
			command.InnerJoin(Prilarix.Data.V3.Sem.PlanList, Prilarix.Data.V3.Sem.Account,
				new ColumnPair(Prilarix.Data.V3.Sem.PlanList.AccountId, Prilarix.Data.V3.Sem.Account.AccountId));
			command.LeftJoin(Prilarix.Data.V3.Sem.KeywordList, Prilarix.Data.V3.Sem.KeywordReportConvertStatis,
				new ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId, Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KeywordId));
			command.Sort = aSort;
			command.Limit = new Limit(50);
			return command.ExecuteDataReader(item);
		}

		#endregion

		/// <summary>
		/// Reads the keyword with keywordId, always selecting KeywordId, LocalStatus and Tag plus
		/// any extra iColumns. Each returned row overwrites result, so the last row is returned,
		/// and null means no row matched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DataReaderItem? IsExistsKeyword(DBIndex item, long keywordId, List<SqlColumn> iColumns)
		{
			List<SqlColumn> list = new List<SqlColumn>()
				{ Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
				Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus,
				Prilarix.Data.V3.Sem.KeywordEditor.Tag };
			if (iColumns != null)
			{
				list.AddRange(iColumns);
			}
			Command command = Prilarix.Data.V3.Sem.KeywordEditor.Select(list.ToArray());
			command.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == keywordId);
			Prilarix.Data.V3.DataReader dataReader = command.ExecuteDataReader(item);
			DataReaderItem? result = null;
			foreach (var _item in dataReader.Read())
			{
				result = _item;
			}
			return result;
		}

		/// <summary>
		/// Looks up column id for the keyword with this exact text in groupId and converts the
		/// scalar result with MyConvert.ToNullableLong.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long? GetIds(DBIndex item, long groupId, string keyword, SqlColumn id)
		{
			Command command = Prilarix.Data.V3.Sem.KeywordList.Select(new SqlColumn[] { id });
			command.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordList.GroupId == groupId);
			command.WhereBuilder.And(Prilarix.Data.V3.Sem.KeywordList.Keyword == keyword);
			return MyConvert.ToNullableLong(command.ExecuteScalar(item));
		}
	}
#pragma warning restore
}
