// The word edits of BIdea.UpdateEditor.cs (WordEditCommon/Delete/Replace/Insert and their row workers), moved word for word
// from that piece, which stays out of the build; 030 WordEditManager calls them.
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

// Convert.ToInt64/ToString of a row cell (a DataReaderValue): the data layer's MyConvert, as the built pieces read cells.
using Convert = Prilarix.Common.MyConvert;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// 通用批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // The out lists are always assigned first, so callers get empty lists on every early
            // return or error.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                var commands = new List<Command>();
                List<SqlColumn> Columns = ConvertToSqlColumns(wordCommonEditModel.Columns);

                var _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                // Only the columns the model names are selected; the same select command later
                // builds the per-row update.
                Command command = IdeaEditor.Table.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    long ideaId = Convert.ToInt64(item[IdeaEditor.IdeaId]);
                    string localstatus = Convert.ToString(item[IdeaEditor.LocalStatus]);
                    var parameterArray = new ParameterArray();
                    bool ibool = false;
                    // Returns false when no column changed, so the row is skipped with no update
                    // and no parent id.
                    ibool = IBLDataInCommon(ideaId, localstatus, item, wordCommonEditModel, ref parameterArray);
                    if (!ibool)
                    {
                        return true;
                    }
                    ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                    if (parameterArray.Count > 0)
                    {
                        // A null update command is skipped, not added.
                        var _com = IdeaEditor.Update(parameterArray.ToArray()).Where(IdeaEditor.IdeaId == Convert.ToInt64(item[IdeaEditor.IdeaId]));
                        if (_com != null)
                        {
                            commands.Add(_com);
                        }

                    }
                    return true;
                }, 10000, true);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量创意编辑失败！", ex);
            }

        }

        //创意编辑时公用方法 
        private static bool IBLDataInCommon(long kid, string i, DataReaderItem o, WordCommonEditModel wordCommonEditModel, ref ParameterArray parameterArray)
        {
            bool bStaus = true;
            try
            {
                List<LocalStatusModel> _LocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(i);
                bool val = false;
                for (int k = 0; k < wordCommonEditModel.Columns.Count; k++)
                {
                    var _Name = wordCommonEditModel.Columns[k].Name.ToLower();
                    Column item;
                    bool isUrl = false;
                    // Only title, the two descriptions and the three URLs are editable here; URL
                    // columns use the HTTP-aware comparison and are validated with the idea id.
                    if (_Name == IdeaEditor.Title.Name.ToLower())
                    {
                        item = IdeaEditor.Title;
                    }
                    else if (_Name == IdeaEditor.Description1.Name.ToLower())
                    {
                        item = IdeaEditor.Description1;
                    }
                    else if (_Name == IdeaEditor.Description2.Name.ToLower())
                    {
                        item = IdeaEditor.Description2;
                    }
                    else if (_Name == IdeaEditor.PcDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.PcDestinationUrl;
                        isUrl = true;
                    }
                    else if (_Name == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MobileDestinationUrl;
                        isUrl = true;
                    }
                    else if (_Name == IdeaEditor.MiniProgramUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MiniProgramUrl;
                        isUrl = true;
                    }
                    else
                    {
                        continue;
                    }

                    string _OldValue = Convert.ToString(o[item]);
                    // With IsSkipNull set, empty fields stay empty, so the new text is added only
                    // where text already exists.
                    if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(_OldValue))
                    {
                        continue;
                    }
                    // The helper is asynchronous; Result blocks on it per column and per row.
                    bool _Changed = isUrl
                        ? WordEditHelper.WordEditCommonHttp(_OldValue, wordCommonEditModel.CommonString).Result
                        : WordEditHelper.WordEditCommon(_OldValue, wordCommonEditModel.CommonString).Result;
                    if (!_Changed)
                    {
                        continue;
                    }
                    parameterArray.Add(item, wordCommonEditModel.CommonString, false);
                    _LocalStatus = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(item, wordCommonEditModel.CommonString, isUrl ? kid : null), _LocalStatus, item.Name);
                    val = val || bStaus;
                }
                // Local status is rewritten only when a column changed, so rows with no change
                // keep their stored status.
                if (!val)
                {
                    return val;
                }
                var _LocalStatusString = MyJson.SerializeObject(_LocalStatus, "");
                parameterArray.Add(IdeaEditor.LocalStatus, _LocalStatusString, false);
                return val;
            }
            catch (Exception ex)
            {
                // Any error makes the row count as unchanged, so no partial update is queued for
                // it.
                LogHelper.logger.Error("创意编辑 —— 写入公用Index编辑方式程序异常", ex);
                return false;
            }
        }


        /// <summary>
        /// 删除批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            // Clears the chosen text and URL columns on every selected row that has a value in
            // them.
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                var commands = new List<Command>();
                List<SqlColumn> Columns = ConvertToSqlColumns(wordDeleteEditModel.Columns);

                var _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = IdeaEditor.Table.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    var parameterArray = new ParameterArray();
                    bool ibool = false;
                    var _LocalStatue = Convert.ToString(item[IdeaEditor.LocalStatus]);

                    ibool = IBLDataInDelete(_LocalStatue, item, wordDeleteEditModel, ref parameterArray);
                    if (!ibool)
                    {
                        return true;
                    }
                    ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                    if (parameterArray.Count > 0)
                    {
                        commands.Add(IdeaEditor.Update(parameterArray.ToArray()).Where(IdeaEditor.IdeaId == Convert.ToInt64(item[IdeaEditor.IdeaId])));
                    }
                    return true;
                }, 10000, true);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量创意编辑失败！", ex);
            }

        }

        //创意 删除编辑
        private static bool IBLDataInDelete(string jsonstr, DataReaderItem i, WordDeleteEditModel o, ref ParameterArray s)
        {
            bool bStaus = true;
            try
            {
                List<LocalStatusModel> _LocalStatusList = MyJson.Deserialize<List<LocalStatusModel>>(jsonstr);
                bool val = false;
                for (int k = 0; k < o.Columns.Count; k++)
                {
                    var _Name = o.Columns[k].Name.ToLower();
                    Column item;
                    if (_Name == IdeaEditor.Title.Name.ToLower())
                    {
                        item = IdeaEditor.Title;
                    }
                    else if (_Name == IdeaEditor.Description1.Name.ToLower())
                    {
                        item = IdeaEditor.Description1;
                    }
                    else if (_Name == IdeaEditor.Description2.Name.ToLower())
                    {
                        item = IdeaEditor.Description2;
                    }
                    else if (_Name == IdeaEditor.PcDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.PcDestinationUrl;
                    }
                    else if (_Name == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MobileDestinationUrl;
                    }
                    else if (_Name == IdeaEditor.MiniProgramUrl.Name.ToLower())
                    {
                        item = IdeaEditor.MiniProgramUrl;
                    }
                    else
                    {
                        continue;
                    }

                    // A column that is already empty is not cleared again, so its local status
                    // stays as it was.
                    if (string.IsNullOrEmpty(Convert.ToString(i[item])))//原值本身是空的
                    {
                        continue;
                    }

                    s.Add(item, "", false);
                    _LocalStatusList = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(item, "", null), _LocalStatusList, item.Name);
                    val = val || bStaus;
                }

                if (!val)
                {
                    return val;
                }
                var _LocalStatusString = MyJson.SerializeObject(_LocalStatusList, "");
                s.Add(IdeaEditor.LocalStatus, _LocalStatusString, false);
                return val;
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("创意编辑 —— 写入公用Index编辑方式程序异常", ex);
                return false;
            }
        }




        /// <summary>
        /// 查找替换批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordReplaceEditModel"></param>
        /// <param name="oPlanIds"></param>
        /// <param name="oGroupIds"></param>
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return;
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }
                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                var commands = new List<Command>();
                List<SqlColumn> Columns = ConvertToSqlColumns(wordReplaceEditModel.Columns);
                // Built once before reading, so every row and column share the same pattern and
                // options.
                var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = IdeaEditor.Table.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, IdeaEditor.IdeaId, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }
                    var parameterArray = new ParameterArray();
                    bool ibool = false;

                    var _LocalStatus = Convert.ToString(item[IdeaEditor.LocalStatus]);

                    List<LocalStatusModel> _LocalStatusList = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);

                    // IBLDataInReplace sets ibool when any column yields a change; names outside
                    // the six known columns are ignored.
                    for (int k = 0; k < wordReplaceEditModel.Columns.Count; k++)
                    {
                        var _Name = wordReplaceEditModel.Columns[k].Name.ToLower();
                        if (_Name == IdeaEditor.Title.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.Title, _Regex);
                        }
                        else if (_Name == IdeaEditor.Description1.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.Description1, _Regex);
                        }
                        else if (_Name == IdeaEditor.Description2.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.Description2, _Regex);
                        }
                        else if (_Name == IdeaEditor.PcDestinationUrl.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.PcDestinationUrl, _Regex);
                        }
                        else if (_Name == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.MobileDestinationUrl, _Regex);
                        }
                        else if (_Name == IdeaEditor.MiniProgramUrl.Name.ToLower())
                        {
                            IBLDataInReplace(item, wordReplaceEditModel, ref parameterArray, ref ibool, IdeaEditor.MiniProgramUrl, _Regex);
                        }

                    }
                    // Rows with no match get no update, and their local status is left untouched.
                    if (!ibool)
                    {
                        return true;
                    }
                    // The local status list read from the row is serialized again without change,
                    // since IBLDataInReplace does not receive it.
                    var _LocalStatusString = MyJson.SerializeObject(_LocalStatusList, "");

                    parameterArray.Add(IdeaEditor.LocalStatus, _LocalStatusString);
                    ParentIds.Add(Convert.ToInt64(item[Idea.GroupId]));
                    if (parameterArray.Count > 0)
                    {
                        commands.Add(IdeaEditor.Update(parameterArray.ToArray()).Where(IdeaEditor.IdeaId == Convert.ToInt64(item[IdeaEditor.IdeaId])));
                    }
                    return true;
                }, 10000, true);
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
            }
            catch (Exception ex)
            {
                LogHelper.logger.Error("批量创意编辑失败！", ex);
            }
        }

        /// <summary>
        /// Written from the word edits' calls (ConvertToSqlColumns, IBLDataInReplace), as BKeyword.WordEdit.cs
        /// does for the keyword rows: the columns every row reads (the idea, its group, its plan and its local
        /// status) first, then each chosen column whose name is not there yet.
        /// </summary>
        private static List<SqlColumn> ConvertToSqlColumns(List<SqlColumn> aColumns)
        {
            var columns = new List<SqlColumn> { IdeaEditor.IdeaId, IdeaEditor.GroupId, IdeaEditor.AdgroupId, IdeaEditor.PlanId, IdeaEditor.LocalStatus };
            foreach (SqlColumn column in aColumns)
                if (columns.Find(c => c.Name == column.Name) == null) columns.Add(column);
            return columns;
        }

        /// <summary> One column's find and replace: a changed text goes into the row's update and marks the row changed. </summary>
        private static void IBLDataInReplace(DataReaderItem aItem, WordReplaceEditModel aModel, ref ParameterArray aParameters, ref bool aChanged, Column aColumn, System.Text.RegularExpressions.Regex aRegex)
        {
            WordEditResult result = WordEditHelper.WordEditReplace((string)aItem[aColumn], aModel.ReplaceString, aRegex);
            if (!result.Result) return;
            aParameters.Add(aColumn, result.NewValue, false);
            aChanged = true;
        }
    }
}
