// The word edits of BCrownStyle.AddParameter.cs (WordEditDelete/Replace/Insert and their row workers), moved word for word from
// that piece, and ReadCrownStyle/ApplyColumnValue, moved word for word from BCrownStyle.PasteStyle.cs (the rest of both stays
// out); 030 WordEditManager calls them.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary>
        /// 单词编辑删除
        /// </summary>
        /// <param name="aProgress">进度条</param>
        /// <param name="acc">账户acc</param>
        /// <param name="oPlanIds">删除或增加计划ids</param>
        /// <param name="oGroupIds">删除或增加组ids</param>
        public static void WordEditDelete(Progress aProgress, long acc,
            GetExSelectedModel _model, WordDeleteEditModel wordDeleteEditModel,
            out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                // An account that is not in the selection is skipped unless the selection is
                // inverted (everything except the selected items), in which case every account is
                // processed.
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }

                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> Columns = new List<SqlColumn>(mAllColumns);
                Columns.AddRange(ExtraEditColumns);

                var _Index = DBKeyHelper.GetTableIndex(acc);

                //所有父Id的记录
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();

                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                var command = Sem.CrownStyleEditor.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownStyleEditor.Id, _model);

                int i = 0;
                // Rows are read in batches of 10000. Updates are only collected here and run
                // together after the reader finishes, so the table is never written while it is
                // being read.
                command.ExecuteDataReader(_Index, (item) =>
            {
                // i counts every row visited, changed or not, and is what gets reported to the
                // progress bar.
                i++;
                ParameterArray parameters = new ParameterArray();
                if (CrownStyleEditorEditDelete(acc, item, wordDeleteEditModel, ref parameters))
                {
                    commands.Add(Sem.CrownStyleEditor.Update(parameters.ToArray()).Where(Sem.CrownStyleEditor.Id, item.GetInt64(Sem.CrownStyleEditor.Id.Name)));
                }
                return true;
            }, 10000, true);

                // The plan and group lists are never filled in this method, so callers always get
                // empty lists from it.
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, I1XiAI6aOo, ref i);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.WordEditDelete", ex);
            }
        }

        /// <summary>
        /// 单词删除
        /// </summary>
        private static bool CrownStyleEditorEditDelete(long acc, DataReaderItem item, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray parameters)
        {
            bool ret = true;
            try
            {
                bool isChange = false;

                MCrownStyle column = ReadCrownStyle(item, Sem.CrownStyleEditor.Id);
                foreach (SqlColumn col in wordDeleteEditModel.Columns)
                {
                    string colname = col.Name.ToLower();

                    // Fields that are already empty are skipped, so a record only counts as
                    // changed when at least one selected field had content to clear.
                    if (string.IsNullOrEmpty((string)item[col.Column])) { continue; }

                    // Delete clears the whole field rather than removing a single word. The
                    // in-memory model is updated as well so that validation below sees the new
                    // value.
                    parameters.Add(col.Column, "");
                    ApplyColumnValue(column, col.Column, "");

                    isChange = isChange || ret;
                }

                // Unchanged records return false without adding anything, and the caller then
                // issues no update for them.
                if (!isChange) { return isChange; }

                // The validation result is serialised, deserialised as a list of LocalStatusModel
                // and serialised again; this round trip keeps only the LocalStatusModel fields and
                // drops null members before the status is stored.
                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(Valid.CrownStyleValid.ValidModel(column, acc))));
                parameters.Add(Sem.CrownStyleEditor.LocalStatus, json);

                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.CrownStyleEditorEditDelete", ex);
                return false;
            }
        }
        /// <summary>
        /// 单词编辑替换
        /// </summary>
        /// <param name="aProgress">进度条</param>
        /// <param name="acc">账户acc</param>
        /// <param name="oPlanIds">删除或增加计划ids</param>
        /// <param name="oGroupIds">删除或增加组ids</param>
        public static void WordEditReplace(Progress aProgress, long acc,
            GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel,
            out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }

                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> Columns = new List<SqlColumn>(mAllColumns);
                Columns.AddRange(ExtraEditColumns);

                // The search regex is built once per account and shared by every record, instead
                // of being rebuilt for each row.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = DBKeyHelper.GetTableIndex(acc);

                //所有父Id的记录
                List<long> _ParentIds = new List<long>();

                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                var command = Sem.CrownStyleEditor.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownStyleEditor.Id, _model);

                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    i++;
                    ParameterArray parameters = new ParameterArray();
                    if (CrownStyleEditorEditReplace(acc, item, wordReplaceEditModel, _Regex, ref parameters))
                    {
                        commands.Add(Sem.CrownStyleEditor.Update(parameters.ToArray()).Where(Sem.CrownStyleEditor.Id, item.GetInt64(Sem.CrownStyleEditor.Id.Name)));
                    }
                    return true;
                }, 10000, true);

                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, I1XiAI6aOo, ref i);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.WordEditReplace", ex);
            }
        }

        /// <summary>
        /// 单词替换
        /// </summary>
        private static bool CrownStyleEditorEditReplace(long acc, DataReaderItem item, WordReplaceEditModel wordReplaceEditModel, Regex _Regex, ref ParameterArray parameters)
        {
            bool ret = true;
            try
            {
                bool isChange = false;
                MCrownStyle column = ReadCrownStyle(item, Sem.CrownStyleEditor.Id);
                foreach (SqlColumn col in wordReplaceEditModel.Columns)
                {
                    string colename = col.Name.ToLower();

                    WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[col.Column], wordReplaceEditModel.ReplaceString, _Regex);

                    // Fields where the pattern finds no match are left untouched and do not mark
                    // the record as changed.
                    if (!wordEditResult.Result) { continue; }


                    parameters.Add(col.Column, wordEditResult.NewValue);
                    ApplyColumnValue(column, col.Column, wordEditResult.NewValue);

                    isChange = isChange || ret;
                }

                if (!isChange) { return isChange; }

                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(Valid.CrownStyleValid.ValidModel(column, acc))));
                parameters.Add(Sem.CrownStyleEditor.LocalStatus, json);

                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.CrownStyleEditorEditReplace", ex);
                return false;
            }
        }
        /// <summary>
        /// 单词编辑插入(头尾新增)
        /// </summary>
        /// <param name="aProgress">进度条</param>
        /// <param name="acc">账户acc</param>
        /// <param name="oPlanIds">删除或增加计划ids</param>
        /// <param name="oGroupIds">删除或增加组ids</param>
        public static void WordEditInsert(Progress aProgress, long acc,
            GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel,
            out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }

                var PlanIds = new List<long>();
                var GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> Columns = new List<SqlColumn>(mAllColumns);
                Columns.AddRange(ExtraEditColumns);

                var _Index = DBKeyHelper.GetTableIndex(acc);

                //所有父Id的记录
                List<long> _ParentIds = new List<long>();

                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                var command = Sem.CrownStyleEditor.Select(Columns.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownStyleEditor.Id, _model);

                int i = 0;
                command.ExecuteDataReader(_Index, (item) =>
                {
                    i++;
                    ParameterArray parameters = new ParameterArray();
                    if (CrownStyleEditorEditInsert(acc, item, wordInsertEditModel, ref parameters))
                    {
                        commands.Add(Sem.CrownStyleEditor.Update(parameters.ToArray()).Where(Sem.CrownStyleEditor.Id, item.GetInt64(Sem.CrownStyleEditor.Id.Name)));
                    }
                    return true;
                }, 10000, true);

                oGroupIds = GroupIds;
                oPlanIds = PlanIds;

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, I1XiAI6aOo, ref i);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.WordEditInsert", ex);
            }
        }

        /// <summary>
        /// 单词插入
        /// </summary>
        private static bool CrownStyleEditorEditInsert(long acc, DataReaderItem item, 
            WordInsertEditModel wordInsertEditModel, ref ParameterArray parameters)
        {
            try
            {
                bool isChange = false;
                MCrownStyle column = ReadCrownStyle(item, Sem.CrownStyleEditor.Id);
                foreach (SqlColumn col in wordInsertEditModel.Columns)
                {
                    string colename = col.Name.ToLower();

                    // With IsSkipNull set, empty fields are not given the inserted text; without
                    // it, an empty field becomes just the inserted string.
                    if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[col.Column])) { continue; }

                    // Post decides whether the text is added at the end or at the start of the
                    // field.
                    WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[col.Column], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                    if (!wordEditResult.Result) { continue; }

                    parameters.Add(col.Column, wordEditResult.NewValue);
                    ApplyColumnValue(column, col.Column, wordEditResult.NewValue);

                    isChange = true;
                }

                if (!isChange) { return isChange; }

                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(Valid.CrownStyleValid.ValidModel(column, acc))));
                parameters.Add(Sem.CrownStyleEditor.LocalStatus, json);

                return isChange;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.CrownStyleEditorEditReplace", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a style from the stored five sub-chain name and URL pairs plus both picture URLs.
        /// It then overwrites the one field named by column with value.
        /// </summary>
        private static MCrownStyle ReadCrownStyle(DataReaderItem item, Column column, string value = "")
        {
            Prilarix.Editor.SogouSEM.Model.MCrownStyle mcrownStyle = new Prilarix.Editor.SogouSEM.Model.MCrownStyle();
            // Five slots match the five SubChain columns; ApplyColumnValue indexes 0 to 4 into
            // this array.
            SubChainInfo[] array = new SubChainInfo[5];

            SubChainInfo subChain = new SubChainInfo();
            subChain.name = (string)item[Sem.CrownStyleEditor.SubChain1Name];
            subChain.url = (string)item[Sem.CrownStyleEditor.SubChain1Url];
            array[0] = subChain;
            SubChainInfo subChain2 = new SubChainInfo();
            subChain2.name = (string)item[Sem.CrownStyleEditor.SubChain2Name];
            subChain2.url = (string)item[Sem.CrownStyleEditor.SubChain2Url];
            array[1] = subChain2;
            SubChainInfo subChain3 = new SubChainInfo();
            subChain3.name = (string)item[Sem.CrownStyleEditor.SubChain3Name];
            subChain3.url = (string)item[Sem.CrownStyleEditor.SubChain3Url];
            array[2] = subChain3;
            SubChainInfo subChain4 = new SubChainInfo();
            subChain4.name = (string)item[Sem.CrownStyleEditor.SubChain4Name];
            subChain4.url = (string)item[Sem.CrownStyleEditor.SubChain4Url];
            array[3] = subChain4;
            SubChainInfo subChain5 = new SubChainInfo();
            subChain5.name = (string)item[Sem.CrownStyleEditor.SubChain5Name];
            subChain5.url = (string)item[Sem.CrownStyleEditor.SubChain5Url];
            array[4] = subChain5;
            mcrownStyle.subChains = array;
            // picInfo is assumed to be created by the MCrownStyle constructor; it is not assigned
            // here.
            mcrownStyle.picInfo.picUploadUrl = (string)item[Sem.CrownStyleEditor.PicOnlineUrl];
            mcrownStyle.picInfo.picVisitUrl = (string)item[Sem.CrownStyleEditor.PicUrl];
            ApplyColumnValue(mcrownStyle, column, value);
            return mcrownStyle;
        }

        /// <summary>
        /// Each name here must match the same name tested in AddColumnParameter, so a column that
        /// is saved is also applied to the model.
        /// </summary>
        private static void ApplyColumnValue(MCrownStyle style, Column column, string value)
        {
            string name = column.Name.ToLower();
            if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55528))
            {
                style.subChains[0].name = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55558))
            {
                style.subChains[0].url = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55586))
            {
                style.subChains[1].name = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55616))
            {
                style.subChains[1].url = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55644))
            {
                style.subChains[2].name = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55674))
            {
                style.subChains[2].url = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55702))
            {
                style.subChains[3].name = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55732))
            {
                style.subChains[3].url = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55760))
            {
                style.subChains[4].name = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55790))
            {
                style.subChains[4].url = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55818))
            {
                style.picInfo.picUploadUrl = value;
            }
            else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55846))
            {
                style.picInfo.picVisitUrl = value;
            }
        }
    }
}
