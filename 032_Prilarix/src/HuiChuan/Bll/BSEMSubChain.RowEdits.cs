/*
 * Applies bulk text edits to the cells of sub-chain editor rows and adds URL parameters to
 * selected ideas. Each edit method reads the row's local status from JSON and runs the chosen edit
 * helper on every target column. For each column the edit changes, it queues the new value in the
 * caller's ParameterArray and re-validates that column into the status list. It appends the
 * re-serialized status only when something changed, and returns false on no change or on error.
 * The insert helpers merge caller parameters with built defaults, then write the row, a tag and an
 * idea-list entry. AddPara rewrites URL columns in batches and flushes the queued commands in
 * chunks.
 */
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using Diagnostics;
using SemSeniorEditorQueries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	/// <summary>
	/// 速贴子链
	/// </summary>
	public partial class BSEMSubChain
	{
		#region 修改Notify
		#region 值修改
		/// <summary>
		/// 值修改Notify
		/// </summary>
		/// <param name="aAccID">账户ID</param>
		/// <param name="aLocalStatus">本地状态检查</param>
		/// <param name="aDataRow">行</param>
		/// <param name="aEdit">模型</param>
		/// <param name="aParameterArray">参数数组</param>
		/// <returns>能否修改</returns>
		static bool ApplyCommonEdits(long aAccID, string aLocalStatus, DataReaderItem aDataRow, WordCommonEditModel aEdit, ref ParameterArray aParameterArray)
		{
			// rtn is never reassigned, so `isChanged |= rtn` simply sets isChanged to true once
			// any column has been changed.
			bool rtn = true;
			try
			{
				string NewLocalStatus = null;
				// The status list is deserialized once and updated in memory per changed column;
				// it is serialized back only after the loop, so a row with no changes costs no
				// JSON write.
				var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

				bool isChanged = false;
				for (int j = 0; j < aEdit.Columns.Count; j++)
				{
					Column column = aEdit.Columns[j].Column;
					string columnName = column.Name;
					// Matching on the lower-cased name sends "TargetUrl", "targeturl" and
					// "Target1" through the same URL branch regardless of casing.
					switch (columnName.ToLower())
					{
						case "targeturl":
						case "target1":
						case "target2":
						case "target3":
							// With IsSkipNull set, empty cells are left alone; `continue` here
							// applies to the for loop, so the next column is processed and
							// isChanged is not touched.
							if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataRow[columnName]))
								continue;
							WordEditResult result = WordEditHelper.WordEditCommonHttp((string)aDataRow[columnName], aEdit.CommonString);
							string newValue = result.NewValue;
							if (result.Result)
							{
								aParameterArray.Add(column, newValue);
								// The validation result for the new value replaces this column's
								// entry in the status list, so later columns build on the already
								// updated list.
								localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, newValue, aAccID), localStatus, columnName);
								isChanged |= rtn;
							}
							break;
						default:
							if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataRow[columnName]))
								continue;
							if (WordEditHelper.WordEditCommon((string)aDataRow[columnName], aEdit.CommonString).Result)
							{
								aParameterArray.Add(column, aEdit.CommonString);
								localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, aEdit.CommonString, aAccID), localStatus, columnName);
								isChanged |= rtn;
							}
							break;
					}
				}

				// When no column changed, nothing is added to aParameterArray and false tells the
				// caller the row needs no update.
				if (!isChanged)
					return isChanged;
				NewLocalStatus = MyJson.SerializeObject(localStatus);
				// The LocalStatus parameter is added after all column values, so it is always the
				// last entry when present.
				aParameterArray.Add(HuiChuan.SEMSeniorSubChainEditor.LocalStatus, NewLocalStatus);
				return isChanged;
			}
			catch (Exception ex)
			{
                // Any exception is logged and reported as "no change"; column values added before
                // the failure stay in aParameterArray.
                AppLogger.Logger.Error(LogIDModel.XL_ErrorSEMIdeaModified, ex);
                return false;
			}
		}
		#endregion

		#region 删除
		/// <summary>
		/// 删除Notify
		/// </summary>
		/// <param name="aLocalStatus">本地状态检查</param>
		/// <param name="aDataRow">行</param>
		/// <param name="aEdit">模型</param>
		/// <param name="aParameterArray">参数数组</param>
		/// <returns>能否删除</returns>
		static bool ApplyDeleteEdits(string aLocalStatus, DataReaderItem aDataRow, WordDeleteEditModel aEdit, ref ParameterArray aParameterArray)
		{
			bool rtn = true;
			try
			{
				string NewLocalStatus = null;
				var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

				bool isChanged = false;
				for (int j = 0; j < aEdit.Columns.Count; j++)
				{
					Column column = aEdit.Columns[j].Column;
					string columnName = column.Name;
					// Only non-empty cells are cleared, so a row whose selected cells are already
					// empty reports no change; unlike the other edits, no IsSkipNull flag is
					// consulted.
					if (string.IsNullOrEmpty((string)aDataRow[columnName]))
						continue;
					aParameterArray.Add(column, "");
					// Validation of the cleared value is called without the account ID, unlike the
					// other edit paths.
					localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, ""), localStatus, columnName);
					isChanged |= rtn;
				}

				if (!isChanged)
					return isChanged;
				NewLocalStatus = MyJson.SerializeObject(localStatus);
				aParameterArray.Add(HuiChuan.SEMSeniorSubChainEditor.LocalStatus, NewLocalStatus);
				return isChanged;
			}
			catch (Exception ex)
			{
                AppLogger.Logger.Error(LogIDModel.XL_ErrorSEMIdeaDelete, ex);
                return false;
			}
		}
		#endregion

		#region 替换
		/// <summary>
		/// 替换Notify
		/// </summary>
		/// <param name="aAccID">账户ID</param>
		/// <param name="aLocalStatus">本地状态检查</param>
		/// <param name="aDataRow">行</param>
		/// <param name="aEdit">模型</param>
		/// <param name="aParameterArray">参数数组</param>
		/// <param name="aRegex">正则表达式</param>
		/// <returns>能否修改</returns>
		static bool ApplyReplaceEdits(long aAccID, string aLocalStatus, DataReaderItem aDataRow, WordReplaceEditModel aEdit,
			System.Text.RegularExpressions.Regex aRegex, ref ParameterArray aParameterArray)
		{
			bool rtn = true;
			try
			{
				string NewLocalStatus = null;
				var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

				bool isChanged = false;
				for (int j = 0; j < aEdit.Columns.Count; j++)
				{
					Column column = aEdit.Columns[j].Column;
					string columnName = column.Name;
					switch (columnName.ToLower())
					{
						case "targeturl":
						case "target1":
						case "target2":
						case "target3":
							// The variable declared in this switch section is also used by the
							// default section, because all sections of a switch share one scope.
							WordEditResult result;
							result = WordEditHelper.WordEditReplaceHttp((string)aDataRow[columnName], aEdit.ReplaceString, aRegex);
							// A false Result means the helper produced no replacement for this
							// cell, so the column is skipped without adding a parameter.
							if (!result.Result)
								continue;
							aParameterArray.Add(column, result.NewValue);
							localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, result.NewValue,
								aAccID), localStatus, columnName);
							isChanged |= rtn;
							break;
						default:
							// There is no IsSkipNull check in replace mode; empty cells are passed
							// to the helper, which decides through Result whether anything
							// changed.
							result = WordEditHelper.WordEditReplace((string)aDataRow[columnName], aEdit.ReplaceString, aRegex);
							if (!result.Result)
								continue;
							aParameterArray.Add(column, result.NewValue);
							localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, result.NewValue,
								aAccID), localStatus, columnName);
							isChanged |= rtn;
							break;
					}
				}

				if (!isChanged)
					return isChanged;
				NewLocalStatus = MyJson.SerializeObject(localStatus);
				aParameterArray.Add(HuiChuan.SEMSeniorSubChainEditor.LocalStatus, NewLocalStatus);
				return isChanged;
			}
			catch (Exception ex)
			{
                AppLogger.Logger.Error(LogIDModel.XL_ErrorSEMIdeaModified, ex);
                return false;
			}
		}
		#endregion

		#region 插入
		/// <summary>
		/// 插入Notify
		/// </summary>
		/// <param name="aAccID">账户ID</param>
		/// <param name="aLocalStatus">本地状态检查</param>
		/// <param name="aDataRow">行</param>
		/// <param name="aEdit">模型</param>
		/// <param name="aParameterArray">参数数组</param>
		/// <returns>能否修改</returns>
		static bool ApplyInsertEdits(long aAccID, string aLocalStatus, DataReaderItem aDataRow, WordInsertEditModel aEdit,
			ref ParameterArray aParameterArray)
		{
			try
			{
				string NewLocalStatus = null;
				var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);

				bool isChanged = false;
				for (int j = 0; j < aEdit.Columns.Count; j++)
				{
					Column column = aEdit.Columns[j].Column;
					string columnName = column.Name;
					switch (columnName.ToLower())
					{
						case "targeturl":
						case "target1":
						case "target2":
						case "target3":
							if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataRow[columnName]))
								continue;
							// InsertString and the Post flag are passed through unchanged to the
							// helper, which decides where the text goes; URL columns use the Http
							// variant.
							WordEditResult result = WordEditHelper.WordEditInsertHttp((string)aDataRow[columnName], aEdit.InsertString,
								aEdit.Post);
							if (result.Result)
							{
								aParameterArray.Add(column, result.NewValue);
								localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, result.NewValue,
									aAccID), localStatus, columnName);
								// Unlike the other edit methods, this one sets isChanged directly
								// rather than via a constant flag; the effect is the same.
								isChanged = true;
							}
							break;
						default:
							if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataRow[columnName]))
								continue;
							WordEditResult aResult = WordEditHelper.WordEditInsert((string)aDataRow[columnName], aEdit.InsertString,
								aEdit.Post);
							if (aResult.Result)
							{
								aParameterArray.Add(column, aResult.NewValue);
								localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, aResult.NewValue,
									aAccID), localStatus, columnName);
								isChanged = true;
							}
							break;
					}
				}

				if (!isChanged)
					return isChanged;
				NewLocalStatus = MyJson.SerializeObject(localStatus);
				aParameterArray.Add(HuiChuan.SEMSeniorSubChainEditor.LocalStatus, NewLocalStatus);
				return isChanged;
			}
			catch (Exception ex)
			{
                AppLogger.Logger.Error(LogIDModel.XL_ErrorSEMIdeaModified, ex);
                return false;
			}
		}
		#endregion

		#region URL修改
		/// <summary>
		/// URL修改Notify
		/// </summary>
		/// <param name="aAccID">账户ID</param>
		/// <param name="aLocalStatus">本地状态检查</param>
		/// <param name="aDataRow">行</param>
		/// <param name="aEdit">模型</param>
		/// <param name="aParameterArray">参数数组</param>
		/// <returns>能否修改</returns>
		static bool ApplyUrlEdits(long aAccID, string aLocalStatus, DataReaderItem aDataRow, Prilarix.ExControl.URLEditModel aEdit,
			ref ParameterArray aParameterArray)
		{
			bool rtn = true;
			try
			{
				bool isChanged = false;
				var localStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
				string NewLocalStatus = null;

				// Columns are enumerated as SqlColumn, and each item's Column supplies both the
				// parameter key and the cell name.
				foreach (SqlColumn item in aEdit.Columns)
				{
					Column column = item.Column;
					string columnName = column.Name;
					switch (columnName.ToLower())
					{
						// Only the "targeturl" column uses URLEdit; target1 to target3 and any
						// other column fall to the default branch and use URLEditHttp.
						case "targeturl":
							if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataRow[columnName]))
								continue;
							URLEditResult result = URLEditHelper.URLEdit((string)aDataRow[columnName], aEdit);
							// A change counts only when the helper succeeds and the new value
							// differs from the stored one; for example, an edit that turns "a"
							// into "a" adds no parameter and no status update.
							if (result.Result && !result.NewValue.Equals((string)aDataRow[columnName]))
							{
								isChanged |= rtn;
								aParameterArray.Add(column, result.NewValue);

								localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, result.NewValue,
									aAccID), localStatus, columnName);
							}
							break;
						default:
							if (aEdit.IsSkipNull && string.IsNullOrEmpty((string)aDataRow[columnName]))
								continue;
							URLEditResult aResult = URLEditHelper.URLEditHttp((string)aDataRow[columnName], aEdit);
							if (aResult.Result && !aResult.NewValue.Equals((string)aDataRow[columnName]))
							{
								isChanged |= rtn;
								aParameterArray.Add(column, aResult.NewValue);

								localStatus = ValidCommon.GetLocalStatusModel(SEMSubChainValid.ValidColumn(column, aResult.NewValue,
									aAccID), localStatus, columnName);
							}
							break;
					}
				}

				if (!isChanged)
					return isChanged;
				NewLocalStatus = MyJson.SerializeObject(localStatus);
				aParameterArray.Add(HuiChuan.SEMSeniorSubChainEditor.LocalStatus, NewLocalStatus);

				return isChanged;
			}
			catch (Exception ex)
			{
                AppLogger.Logger.Error(LogIDModel.XL_ErrorSEMIdeaModified, ex);
                return false;
			}
		}
		#endregion
		#endregion

		#region 添加推广
		/// <summary>
		/// 从参数中获取本地状态属性
		/// </summary>
		/// <param name="valueStr">默认值</param>
		/// <param name="param">参数数组</param>
		/// <returns>属性</returns>
		static string ResolveParameterValue(string valueStr, ParameterArray param)
		{
			var rtn = valueStr;
			// Looks up the LocalStatus entry that an edit method may have appended; if none
			// exists, the caller's default is kept.
			var result = param.ToArray().Find(p => p.Column == HuiChuan.SEMSeniorSubChainEditor.LocalStatus.Column);
			if (result != null)
			{
				// Only the first value of the matching parameter is used.
				rtn = result.Values[0].ToString();
			}
			// If the resolved value equals either of two localized messages looked up by ID, it is
			// treated as empty, so those texts are never passed on as a status.
			if (rtn.Equals(StringResources.StringLookup.GetMessage(125974)) || rtn.Equals(StringResources.StringLookup.GetMessage(125986)))
			{
				rtn = string.Empty;
			}
			return rtn;
		}

		/// <summary>
		/// 合并列
		/// </summary>
		/// <param name="aSrc">原数据</param>
		/// <returns>合并后的列</returns>
		static List<SqlColumn> MergeColumns(List<SqlColumn> aSrc)
		{
			var dest = new List<SqlColumn>();

			// The two base column lists always come first, so their order is kept at the front of
			// the result.
			dest.AddRange(ColumnsCounts);
			dest.AddRange(ExtraColumns2);
			foreach (var item in aSrc)
			{
				// Source columns are appended only when no equal item is already present; the
				// final Distinct also removes duplicates that may already exist between or within
				// the base lists.
				if (dest.Find(data => data == item) == null)
				{
					dest.Add(item);
				}
			}

			return dest.Distinct().ToList();
		}

		/// <summary>
		/// 从参数中获取属性
		/// </summary>
		/// <param name="valueStr">默认值</param>
		/// <param name="param">属性</param>
		/// <param name="aColumn">列</param>
		/// <returns>属性</returns>
		static string ResolveColumnParameter(string valueStr, ParameterArray param, Column aColumn)
		{
			var rtn = valueStr;
			// Returns the first value of the first parameter set for aColumn, or valueStr when the
			// column was not edited; unlike ResolveParameterValue there is no message check.
			var result = param.ToArray().Find(p => p.Column == aColumn);
			if (result != null)
			{
				rtn = result.Values[0].ToString();
			}
			return rtn;
		}

		/// <summary>
		/// 推广部分操作
		/// </summary>
		/// <param name="aDBIndex">数据连</param>
		/// <param name="param">参数</param>
		/// <param name="aIdeaID">IdeaID</param>
		/// <param name="aMacroDynamicTitle">创意动态标题</param>
		/// <param name="aMacroDynamicKeywords">创意动态关键词</param>
		/// <param name="aTagKeywords">标记关键词</param>
		/// <param name="aCampaignID">推广计划ID</param>
		/// <param name="aBranchID">行</param>
		static void InsertIdeaParameters(DBIndex aDBIndex, ParameterArray param, long aIdeaID,
			string aMacroDynamicTitle, string aMacroDynamicKeywords, string aTagKeywords,
			long aCampaignID, long aBranchID)
		{
			// A new local idea ID is taken from the account's database index ID, and the inserted
			// row, its tag and its idea-list entry all share it.
			var aID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.Idea);
			Parameter[] paras = SemSeniorEditorCommands.BuildIdeaParameters(aDBIndex, aIdeaID, aID);

			// Caller parameters take priority: a built parameter is appended only when no equal
			// parameter is already in the list.
			var paraList = param.ToArray().ToList();
			foreach (var p in paras)
			{
				if (paraList.Find(data => data == p) == null)
				{
					paraList.Add(p);
				}
			}
			// Runs immediately against the database, then the tag and the idea-list entry are
			// written in that order.
			HuiChuan.SEMSeniorSubChainEditor.Insert(paraList.ToArray()).ExecuteNonQuery(aDBIndex);
			BTag.InsertTag(aDBIndex, aID, aCampaignID, aBranchID, ETagType.Add, ELocalMateriayType.SEMSubChain, aTagKeywords,
				"kccy");
			BSEMIdeaList.Insert(aDBIndex, aID, aBranchID, aCampaignID, aMacroDynamicTitle, aMacroDynamicKeywords, 10144);
		}

		/// <summary>
		/// 推广部分操作(命令行)
		/// </summary>
		/// <param name="aAccID">账户Id</param>
		/// <param name="aCommandList">命令行</param>
		/// <param name="param">参数</param>
		/// <param name="item">dataReader</param>
		/// <param name="aMacroDynamicTitle">创意动态标题</param>
		/// <param name="aMacroDynamicKeywords">创意动态关键词</param>
		/// <param name="aTagText">标记内容</param>
		static void BuildInsertCommands(long aAccID, List<Command> aCommandList, ParameterArray param, DataReaderItem item,
			string aMacroDynamicTitle, string aMacroDynamicKeywords, string aTagText)
		{
			// Same merge as InsertIdeaParameters, but the ID comes from the account ID and the
			// three commands are only queued in aCommandList for the caller to execute.
			var aID = AddMaterialID.GetAddID(aAccID, ELocalMateriayType.Idea);
			Parameter[] paras = SemSeniorEditorCommands.BuildInsertParameters(item, aID, null, null);

			var paraList = param.ToArray().ToList();
			foreach (var p in paras)
			{
				if (paraList.Find(data => data == p) == null)
				{
					paraList.Add(p);
				}
			}
			// Row insert, tag and idea-list commands are queued in this order, so executing the
			// list in sequence writes the row before its dependents.
			aCommandList.Add(HuiChuan.SEMSeniorSubChainEditor.Insert(paraList.ToArray()));
			aCommandList.Add(SemSeniorEditorCommands.InsertTagFromReader(aID, item, ETagType.Add, aTagText));
			aCommandList.Add(BSEMIdeaList.InsertCommand(aID, item, aMacroDynamicTitle));
		}

		/// <summary>
		/// 添加
		/// </summary>
		/// <param name="aAccID">账户Id</param>
		/// <param name="aIDs">选中的Id</param>
		/// <param name="urlParam">URL参数设置</param>
		/// <param name="aProgress">进度条</param>
		/// <returns>剩余数量</returns>
        public static int AddPara(long aAccID, List<long> aIDs, MUrlParam urlParam, Progress aProgress)
        {
			try
			{
                // 如果是消耗模式就返回原数量
                if (!SDK.Xiaolu.Per.IsOpenDataLink(EPlatform.HuiChuan, aAccID))
                {
                    return aIDs.Count;
                }

                // IDs are processed in groups of AppConfig.TaskCount, with one editor query per
                // group.
                var idGroup = ListSplitHelper<long>.SplitByCount(aIDs, AppConfig.TaskCount);
                // restCount is never incremented, so completion and cancellation both return 0, as
                // does the catch block.
                int restCount = 0;
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(aAccID);
                foreach (var groupItem in idGroup)
                {
                    // Cancellation is checked before each group and before each row; commands
                    // already queued for the current group are not executed on cancel.
                    if (aProgress?.IsCancel == true)
                        return restCount;
                    DataReader dataReader = SelectEditorIdeaColumns(groupItem).ExecuteDataReader(dBIndex);
                    List<Command> commandList = new List<Command>();
                    foreach(var item in dataReader.Read())
                    {
                        if(aProgress?.IsCancel==true)
                        return restCount;
                        var target = "";
                        var target1 = "";
                        var target2 = "";
                        var target3 = "";
                        // The same formatted key, built from the account ID, is passed for every
                        // URL column of every row.
                        var key=string.Format(DefaultValueConfig.DefaultXLPara, aAccID);

                        // Only non-empty URL cells are rewritten; an empty cell keeps "" and the
                        // update below writes "" back to it.
                        if (item[HuiChuan.SEMSeniorSubChainEditor.TargetUrl].ToString().Length > 0)
                            target = BTag.AddUrlParam(urlParam.Position, (string)item[HuiChuan.SEMSeniorSubChainEditor.TargetUrl], key);
                        if(item[HuiChuan.SEMSeniorSubChainEditor.Target1].ToString().Length > 0)
                            target1 = BTag.AddUrlParam(urlParam.Position, (string)item[HuiChuan.SEMSeniorSubChainEditor.Target1], key);
                        if(item[HuiChuan.SEMSeniorSubChainEditor.Target2].ToString().Length > 0)
                            target2 = BTag.AddUrlParam(urlParam.Position, (string)item[HuiChuan.SEMSeniorSubChainEditor.Target2], key);
                        if(item[HuiChuan.SEMSeniorSubChainEditor.Target3].ToString().Length > 0)
                            target3 = BTag.AddUrlParam(urlParam.Position, (string)item[HuiChuan.SEMSeniorSubChainEditor.Target3], key);
                        // A stored tag of 0 is replaced by Unmodified, so IdeaXLPara never
                        // receives a zero tag.
                        int EditorTag = (int)item[HuiChuan.SEMSeniorSubChainEditor.EditorTag];
                        if (EditorTag == 0)
                            EditorTag = (int)ETagType.Unmodified;
                        var Command = HuiChuan.SEMSeniorSubChainEditor.Update(
                            HuiChuan.SEMSeniorSubChainEditor.TargetUrl == target,
                            HuiChuan.SEMSeniorSubChainEditor.Target1 == target1,
                            HuiChuan.SEMSeniorSubChainEditor.Target2 == target2,
                            HuiChuan.SEMSeniorSubChainEditor.Target3 == target3,
                            HuiChuan.SEMSeniorSubChainEditor.EditorTag == EditorTag);
                        Command.WhereBuilder = HuiChuan.SEMSeniorSubChainEditor.IdeaId == (string)item[HuiChuan.SEMSeniorSubChainEditor.IdeaId];

                        var ideaId = (long)item[HuiChuan.SEMSeniorSubChainEditor.IdeaId];
                        var localStatus = (string)item[HuiChuan.SEMSeniorSubChainEditor.LocalStatus];
                        // The update command, the row, its tag and its local status are passed to
                        // IdeaXLPara, which adds the resulting commands to commandList;
                        // InsertTagFromReader is supplied for building tag commands.
                        BCommandHelper.IdeaXLPara(commandList, Command, ideaId, item, (ETagType)EditorTag, localStatus,
                            SemSeniorEditorCommands.InsertTagFromReader);
                        // Once the queue grows past LargeTaskCount it is executed and cleared,
                        // which keeps memory bounded for large groups.
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
							BCommandHelper.ExCommand(dBIndex, commandList, aProgress, ExecuteTag, commandList.Count / 2);
							commandList.Clear();
						}
                    }
                    // Executes whatever is left for the group, even when the list is empty.
                    BCommandHelper.ExCommand(dBIndex, commandList, aProgress, ExecuteTag, commandList.Count / 2);

                }
                return restCount;
			}
			catch (Exception ex)
			{
                // Failures are logged under the add-idea log ID, and 0 is returned as the
                // remaining count.
                AppLogger.Logger.Error(LogIDModel.XL_ErrorAddSEMIdea, ex);
                return 0;
			}
		}
		#endregion
	}
}
