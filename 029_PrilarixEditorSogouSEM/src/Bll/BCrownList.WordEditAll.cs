// The word edits of BCrownList.AddParameter.cs (WordEditCommon/Delete/Replace/Insert and their row workers), moved word for word
// from that piece, which stays out of the build; 030 WordEditManager calls them.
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
		private static readonly ILog mLogger = LogManager.GetLogger(typeof(BCrownList));

        // GetNameHash and SetCrownListRowValue, moved word for word from BCrownList.PasteFromGrid.cs (the rest of which stays
        // out): the word edits change the row model with them.
        /// <summary>
        /// Computes the 32-bit FNV-1a hash of the text. It works per UTF-16 char, so each char is
        /// XORed in whole rather than byte by byte.
        /// </summary>
        private static uint GetNameHash(string text)
        {
            // FNV offset basis. Changing it or the prime below would invalidate every case
            // constant in SetCrownListRowValue.
            uint hash = 2166136261u;
            foreach (char c in text)
            {
                // Multiplication wraps modulo 2^32 because the project is not compiled with
                // checked arithmetic here. An empty string returns the offset basis unchanged.
                hash = (hash ^ c) * 16777619u;
            }
            return hash;
        }

        /// <summary>
        /// Routes one named column's value into one of the six display rows, as a Name or Url field
        /// for columns 1 to 6. The caller must have populated crownListRowList with at least six
        /// entries, or a matching case throws ArgumentOutOfRangeException.
        /// </summary>
        private static void SetCrownListRowValue(MCrownList model, Column column, string value)
        {
            // Lowercasing makes the lookup case-insensitive, so the case constants must be hashes
            // of lowercase names. ToLower uses the current culture, so the same column name can
            // hash differently under some cultures.
            string name = column.Name.ToLower();
            // Switching on a precomputed hash avoids string comparison. A name whose hash matches
            // no case is silently ignored, and the value is dropped without error.
            switch (GetNameHash(name))
            {
                case 409280757u:
                    model.crownListRowList[0].col1Name = value;
                    break;
                case 3502570391u:
                    model.crownListRowList[0].col1Url = value;
                    break;
                case 43093012u:
                    model.crownListRowList[0].col2Name = value;
                    break;
                case 1058770660u:
                    model.crownListRowList[0].col2Url = value;
                    break;
                case 936812407u:
                    model.crownListRowList[0].col3Name = value;
                    break;
                case 21270417u:
                    model.crownListRowList[0].col3Url = value;
                    break;
                case 809778622u:
                    model.crownListRowList[0].col4Name = value;
                    break;
                case 3607973534u:
                    model.crownListRowList[0].col4Url = value;
                    break;
                case 3977708217u:
                    model.crownListRowList[0].col5Name = value;
                    break;
                case 399334395u:
                    model.crownListRowList[0].col5Url = value;
                    break;
                case 1053780776u:
                    model.crownListRowList[0].col6Name = value;
                    break;
                case 871427704u:
                    model.crownListRowList[0].col6Url = value;
                    break;
                case 3158022832u:
                    model.crownListRowList[1].col1Name = value;
                    break;
                case 530732688u:
                    model.crownListRowList[1].col1Url = value;
                    break;
                case 597937537u:
                    model.crownListRowList[1].col2Name = value;
                    break;
                case 1631708819u:
                    model.crownListRowList[1].col2Url = value;
                    break;
                case 1188091430u:
                    model.crownListRowList[1].col3Name = value;
                    break;
                case 1577674742u:
                    model.crownListRowList[1].col3Url = value;
                    break;
                case 4197270815u:
                    model.crownListRowList[1].col4Name = value;
                    break;
                case 2322292745u:
                    model.crownListRowList[1].col4Url = value;
                    break;
                case 4250338940u:
                    model.crownListRowList[1].col5Name = value;
                    break;
                case 3365015868u:
                    model.crownListRowList[1].col5Url = value;
                    break;
                case 900019901u:
                    model.crownListRowList[1].col6Name = value;
                    break;
                case 1508522255u:
                    model.crownListRowList[1].col6Url = value;
                    break;
                case 1582576251u:
                    model.crownListRowList[2].col1Name = value;
                    break;
                case 791615029u:
                    model.crownListRowList[2].col1Url = value;
                    break;
                case 2092396142u:
                    model.crownListRowList[2].col2Name = value;
                    break;
                case 4104952974u:
                    model.crownListRowList[2].col2Url = value;
                    break;
                case 18570921u:
                    model.crownListRowList[2].col3Name = value;
                    break;
                case 4117410347u:
                    model.crownListRowList[2].col3Url = value;
                    break;
                case 1325710532u:
                    model.crownListRowList[2].col4Name = value;
                    break;
                case 1555750100u:
                    model.crownListRowList[2].col4Url = value;
                    break;
                case 1272642407u:
                    model.crownListRowList[2].col5Name = value;
                    break;
                case 518146689u:
                    model.crownListRowList[2].col5Url = value;
                    break;
                case 3187375274u:
                    model.crownListRowList[2].col6Name = value;
                    break;
                case 2602588986u:
                    model.crownListRowList[2].col6Url = value;
                    break;
                case 2623043342u:
                    model.crownListRowList[3].col1Name = value;
                    break;
                case 1123402158u:
                    model.crownListRowList[3].col1Url = value;
                    break;
                case 1647086107u:
                    model.crownListRowList[3].col2Name = value;
                    break;
                case 2105134677u:
                    model.crownListRowList[3].col2Url = value;
                    break;
                case 1495697336u:
                    model.crownListRowList[3].col3Name = value;
                    break;
                case 2723400328u:
                    model.crownListRowList[3].col3Url = value;
                    break;
                case 809517445u:
                    model.crownListRowList[3].col4Name = value;
                    break;
                case 1059472551u:
                    model.crownListRowList[3].col4Url = value;
                    break;
                case 3676342602u:
                    model.crownListRowList[3].col5Name = value;
                    break;
                case 3957685338u:
                    model.crownListRowList[3].col5Url = value;
                    break;
                case 1337152263u:
                    model.crownListRowList[3].col6Name = value;
                    break;
                case 1873243041u:
                    model.crownListRowList[3].col6Url = value;
                    break;
                case 998277393u:
                    model.crownListRowList[4].col1Name = value;
                    break;
                case 3442104739u:
                    model.crownListRowList[4].col1Url = value;
                    break;
                case 3599939392u:
                    model.crownListRowList[4].col2Name = value;
                    break;
                case 1267360992u:
                    model.crownListRowList[4].col2Url = value;
                    break;
                case 2762963939u:
                    model.crownListRowList[4].col3Name = value;
                    break;
                case 1227555853u:
                    model.crownListRowList[4].col3Url = value;
                    break;
                case 1485617362u:
                    model.crownListRowList[4].col4Name = value;
                    break;
                case 2506868882u:
                    model.crownListRowList[4].col4Url = value;
                    break;
                case 1724714061u:
                    model.crownListRowList[4].col5Name = value;
                    break;
                case 2245150559u:
                    model.crownListRowList[4].col5Url = value;
                    break;
                case 1768533196u:
                    model.crownListRowList[4].col6Name = value;
                    break;
                case 4101644172u:
                    model.crownListRowList[4].col6Url = value;
                    break;
                case 1203764188u:
                    model.crownListRowList[5].col1Name = value;
                    break;
                case 458340636u:
                    model.crownListRowList[5].col1Url = value;
                    break;
                case 2572766749u:
                    model.crownListRowList[5].col2Name = value;
                    break;
                case 2938391023u:
                    model.crownListRowList[5].col2Url = value;
                    break;
                case 2333670050u:
                    model.crownListRowList[5].col3Name = value;
                    break;
                case 3200006178u:
                    model.crownListRowList[5].col3Url = value;
                    break;
                case 3611016627u:
                    model.crownListRowList[5].col4Name = value;
                    break;
                case 805451997u:
                    model.crownListRowList[5].col4Url = value;
                    break;
                case 3664084752u:
                    model.crownListRowList[5].col5Name = value;
                    break;
                case 2385058928u:
                    model.crownListRowList[5].col5Url = value;
                    break;
                case 1846330081u:
                    model.crownListRowList[5].col6Name = value;
                    break;
                case 3020000883u:
                    model.crownListRowList[5].col6Url = value;
                    break;
            }
        }

		// The extra columns these word edits' selects read beyond mAllColumns: the rows' ad group and plan
		// (a hidden column list, written from what the rows read).
		internal static readonly List<SqlColumn> ExtraEditColumns = new List<SqlColumn> { Sem.CrownListEditor.AdgroupId, Sem.CrownListEditor.PlanId };

		// A hidden name of the row-model setter: one edited cell onto the list model (BCrownList.PasteFromGrid's SetCrownListRowValue).
		private static void SetRowValue(MCrownList aModel, Column aColumn, string aValue) => SetCrownListRowValue(aModel, aColumn, aValue);

		public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
		{
			oPlanIds = new List<long>();
			oGroupIds = new List<long>();
			try
			{
				// Stop before any work if the run was cancelled, or if this account is not among
				// the selected ones and the selection is not in "all except selected" mode. The
				// out lists stay empty in that case.
				if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains<long>(acc) && !_model.IsExceptSelected))
				{
					return;
				}
				List<long> planIds = new List<long>();
				List<long> groupIds = new List<long>();
				List<Command> commands = new List<Command>();
				List<SqlColumn> columns = mAllColumns;
				columns.AddRange(ExtraEditColumns);
				DBIndex index = DBKeyHelper.GetTableIndex(acc);
				ConcurrentBag<long> parentIds = new ConcurrentBag<long>();
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command command = Sem.CrownListEditor.Select(columns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, _model);
				int num = 0;
				// Rows are read in batches of 10000. Returning true keeps the reader going, so a
				// row that is skipped or fails does not stop the scan.
				command.ExecuteDataReader(index, (DataReaderItem rs) => {
					long item = Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.Id], 0);
					Prilarix.Data.V3.ParameterArray parameter = new Prilarix.Data.V3.ParameterArray();
					if (!BCrownList.WordEditDelete(item, rs, wordDeleteEditModel, ref parameter))
					{
						return true;
					}
					groupIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.AdgroupId], 0));
					planIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.PlanId], 0));
					Command command1 = Sem.CrownListEditor.Update(parameter.ToArray());
					// Each update is keyed by the entry ID alone, so it touches exactly the row it
					// was built from.
					command1.SetWhere(new XColumn(Sem.CrownListEditor.Id), item);
					commands.Add(command1);
					parentIds.Add(item);
					return true;
				}, 10000, true);
				// IDs are added once per changed entry and are not de-duplicated here. Several
				// entries in one ad group give repeated IDs.
				oGroupIds = groupIds;
				oPlanIds = planIds;
				// Updates are collected during the read and run only after the reader has
				// finished, so no writes interleave with the open reader.
				BTag.ExequteCommand(commands, index, 0);
				// num is never incremented in the reader callback, so Report is called with 0.
				BTag.Report(aProgress, BCrownList.QSsim42dZd, ref num, 0);
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("\u8BCD\u66FF\u6362", exception);
			}
		}

		/// <summary>
		/// Clears every selected column that has a value, then revalidates the entry. Returns true
		/// only if at least one column was cleared. An exception is logged and returns false, so
		/// that row is skipped rather than aborting the batch.
		/// </summary>
		private static bool WordEditDelete(long id, DataReaderItem item, WordDeleteEditModel wordDeleteEditModel, ref Prilarix.Data.V3.ParameterArray prameter)
		{
			bool flag = true;
			try
			{
				bool flag1 = false;
				MCrownList mCrownList = ReadCrownList(item, Sem.CrownListEditor.Id, "");
				foreach (SqlColumn column in wordDeleteEditModel.Columns)
				{
					column.Name.ToLower();
					// Only non-empty fields are cleared, so a row whose selected columns are
					// already empty counts as unchanged.
					if (!string.IsNullOrEmpty((string)item[column.Column]))
					{
						prameter.Add(column.Column, "", false);
						SetRowValue(mCrownList, column.Column, "");
						flag1 |= flag;
					}
				}
				// A row with no non-empty selected column gets no update, no LocalStatus rewrite
				// and no ID in the out lists.
				if (!flag1)
				{
					return flag1;
				}
				// Each change is also applied to mCrownList, so the validation here sees the
				// edited values rather than the stored ones. The serialize, deserialize, serialize
				// round trip reshapes the result as a List<LocalStatusModel> with null members
				// dropped before it is saved as LocalStatus.
				string advancedStyleListJson = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(mCrownList, id), "")), "");
				prameter.Add(Sem.CrownListEditor.LocalStatus, advancedStyleListJson, false);
				return flag1;
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("WordEditDelete", exception);
				return false;
			}
		}

		public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
		{
			oPlanIds = new List<long>();
			oGroupIds = new List<long>();
			try
			{
				if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains<long>(acc) && !_model.IsExceptSelected))
				{
					return;
				}
				List<long> planIds = new List<long>();
				List<long> groupIds = new List<long>();
				List<Command> commands = new List<Command>();
				List<SqlColumn> columns = mAllColumns;
				columns.AddRange(ExtraEditColumns);
				// The regex is built once from FindString and the options and is shared by every
				// row.
				Regex regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
				DBIndex index = DBKeyHelper.GetTableIndex(acc);
				List<long> parentIds = new List<long>();
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command command = Sem.CrownListEditor.Select(columns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, _model);
				int num = 0;
				command.ExecuteDataReader(index, (DataReaderItem rs) => {
					long id = Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.Id], 0);
					Prilarix.Data.V3.ParameterArray parameter = new Prilarix.Data.V3.ParameterArray();
					if (!BCrownList.WordEditReplace(id, rs, wordReplaceEditModel, regex, ref parameter))
					{
						return true;
					}
					groupIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.AdgroupId], 0));
					planIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.PlanId], 0));
					Command command1 = Sem.CrownListEditor.Update(parameter.ToArray());
					command1.SetWhere(new XColumn(Sem.CrownListEditor.Id), id);
					commands.Add(command1);
					return true;
				}, 10000, true);
				oGroupIds = groupIds;
				oPlanIds = planIds;
				BTag.ExequteCommand(commands, index, 0);
				BTag.Report(aProgress, BCrownList.QSsim42dZd, ref num, 0);
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("\u6279\u91CF\u64CD\u4F5C\u54C1\u724C\u8BCD\u66FF\u6362 BCrownList WordEditReplace", exception);
			}
		}

		/// <summary>
		/// Applies the prebuilt regex replacement to each selected column. Only columns where the
		/// helper reports a match are written back.
		/// </summary>
		private static bool WordEditReplace(long id, DataReaderItem item, WordReplaceEditModel wordReplaceEditModel, Regex rex, ref Prilarix.Data.V3.ParameterArray parameter)
		{
			bool flag = true;
			try
			{
				bool flag1 = false;
				MCrownList mCrownList = ReadCrownList(item, Sem.CrownListEditor.Id, "");
				foreach (SqlColumn column in wordReplaceEditModel.Columns)
				{
					column.Name.ToLower();
					WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[column.Column], wordReplaceEditModel.ReplaceString, rex);
					if (wordEditResult.Result)
					{
						parameter.Add(column.Column, wordEditResult.NewValue, false);
						SetRowValue(mCrownList, column.Column, wordEditResult.NewValue);
						flag1 |= flag;
					}
				}
				if (!flag1)
				{
					return flag1;
				}
				string advancedStyleListJson = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(mCrownList, id), "")), "");
				parameter.Add(Sem.CrownListEditor.LocalStatus, advancedStyleListJson, false);
				return flag1;
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("WordEditReplace", exception);
				return false;
			}
		}

		public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
		{
			oPlanIds = new List<long>();
			oGroupIds = new List<long>();
			try
			{
				if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains<long>(acc) && !_model.IsExceptSelected))
				{
					return;
				}
				List<long> planIds = new List<long>();
				List<long> groupIds = new List<long>();
				List<Command> commands = new List<Command>();
				List<SqlColumn> columns = mAllColumns;
				columns.AddRange(ExtraEditColumns);
				DBIndex index = DBKeyHelper.GetTableIndex(acc);
				List<long> parentIds = new List<long>();
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				Command command = Sem.CrownListEditor.Select(columns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, _model);
				int num = 0;
				command.ExecuteDataReader(index, (DataReaderItem rs) => {
					long item = Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.Id], 0);
					Prilarix.Data.V3.ParameterArray parameter = new Prilarix.Data.V3.ParameterArray();
					if (!BCrownList.WordEditInsert(item, rs, wordInsertEditModel, ref parameter))
					{
						return true;
					}
					groupIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.AdgroupId], 0));
					planIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.PlanId], 0));
					Command command1 = Sem.CrownListEditor.Update(parameter.ToArray());
					command1.SetWhere(new XColumn(Sem.CrownListEditor.Id), item);
					commands.Add(command1);
					return true;
				}, 10000, true);
				oGroupIds = groupIds;
				oPlanIds = planIds;
				BTag.ExequteCommand(commands, index, 0);
				BTag.Report(aProgress, BCrownList.QSsim42dZd, ref num, 0);
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("\u6279\u91CF\u64CD\u4F5C\u54C1\u724C\u8BCD\u8BCD\u6DFB\u52A0 WordEditInsert", exception);
			}
		}

		/// <summary>
		/// Inserts InsertString at the position given by Post. Same contract as the other helpers:
		/// true only when a column changed.
		/// </summary>
		private static bool WordEditInsert(long id, DataReaderItem item, WordInsertEditModel wordInsertEditModel, ref Prilarix.Data.V3.ParameterArray parameter)
		{
			try
			{
				bool hasChange = false;
				MCrownList mCrownList = ReadCrownList(item, Sem.CrownListEditor.Id, "");
				foreach (SqlColumn column in wordInsertEditModel.Columns)
				{
					column.Name.ToLower();
					// With IsSkipNull set, empty fields are left as they are. Without it, the
					// insert string is also placed into empty fields.
					if (!(wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[column.Column])))
					{
						WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[column.Column], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
						if (!wordEditResult.Result)
						{
							continue;
						}

						parameter.Add(column.Column, wordEditResult.NewValue, false);
						SetRowValue(mCrownList, column.Column, wordEditResult.NewValue);
						hasChange = true;
					}
				}
				if (!hasChange)
				{
					return hasChange;
				}
				string advancedStyleListJson = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(mCrownList, id), "")), "");
				parameter.Add(Sem.CrownListEditor.LocalStatus, advancedStyleListJson, false);
				return hasChange;
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("WordEditReplace", exception);
				return false;
			}
		}
	}
}
