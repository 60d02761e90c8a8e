/*
 * Runs batch edits over every non-deleted idea of one account: text replace and insert, URL
 * setting, single-column edits, URL validation with backup, and undoing local edits. Each public
 * method opens a data reader on the account's master index and walks it row by row through
 * BTag.PacketDataReader, reporting progress on each row. Rows that need a change add an update and
 * a tag command to one shared command list. That list goes to BTag.ExequteCommand after every row
 * with a threshold of 10000. Touched plan and group ids are gathered and handed back through out
 * parameters.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BIdea
    {
        #region 快速替换
        /// <summary>
        /// 快速替换
        /// </summary>
        public static void ReplaceWord(WordReplaceEditModel wordReplaceEditModel, Progress aProgress, out List<long> planIds, out List<long> parentIds)
        {
            var _ParentIds = new List<long>();
            var commands = new List<Command>();
            var aId = wordReplaceEditModel.TargetId;
            // Casting the account id to Accounts yields the master DB index; every read, backup
            // and flush in this method uses this one index.
            var _Index = ((Accounts)wordReplaceEditModel.TargetId).MasterIndex;

            var acc = wordReplaceEditModel.TargetId;
            // SearchText is compiled as a regular expression, so characters such as '.' or '(' act
            // as pattern syntax. An invalid pattern throws here, before any row is read.
            var _Regex = new Regex(wordReplaceEditModel.SearchText);

            // Only this account's rows are read, and rows tagged Delete are left out, so
            // soft-deleted ideas are never edited.
            var dataReader = IdeaEditor.SelectView.Where(IdeaEditor.AccountId == aId && IdeaEditor.Tag != (int)ETagType.Delete).ExecuteDataReader(_Index);
            var planid = new List<long>();
            var i = 0;
            // The callback runs once per row. Returning false stops the whole walk; returning true
            // moves on to the next row.
            var result = BTag.PacketDataReader(dataReader, (item) =>
            {
                i++;
                // i is passed by ref so BTag.Report can update the counter. A false result, such
                // as a cancelled progress, ends the loop.
                if (!BTag.Report(aProgress, "快速替换", ref i, 10000))
                {
                    return false;
                }
                var para = new ParameterArray();
                var newStatus = (string)item[IdeaEditor.LocalStatus];
                // A false result means no field or status needs changing, so the row is skipped
                // without writing anything.
                if (!GetWordReplaceParameter(acc, newStatus, item, wordReplaceEditModel, _Regex, ref para))
                {
                    return true;
                }

                var _PlanID = (long)item[IdeaList.PlanId];
                var _GroupId = (long)item[IdeaList.GroupId];

                // Ids are added before the change is written, so a plan or group is recorded even
                // when this row goes to backup instead of an update.
                planid.Add(_PlanID);
                _ParentIds.Add(_GroupId);

                var newTitle = ReplaceText((string)item[IdeaEditor.Title], para, IdeaEditor.Title);
                var newDes1 = ReplaceText((string)item[IdeaEditor.Description1], para, IdeaEditor.Description1);
                var newDes2 = ReplaceText((string)item[IdeaEditor.Description2], para, IdeaEditor.Description2);
                // The plan's local status is worked out from the plan status in the row and the
                // parameters collected so far. It then feeds either the backup status field or the
                // tag record.
                var newPlanStatus = GetPlanStatusForLocalMaterialUpdate((string)item[PlanEditor.LocalStatus], para);

                // With NeedBackup set, the idea itself is not updated. A backup copy carrying the
                // new texts is written instead.
                if (wordReplaceEditModel.NeedBackup)
                {
                    BackUp(_Index, para, (long)item[IdeaEditor.IdeaId], newTitle, newPlanStatus, _PlanID, _GroupId, newDes1, newDes2);
                }
                else
                {
                    //修改
                    var tag = (int)item[IdeaEditor.Tag];
                    // An untouched row (Nothing) becomes OnlyLocalEdit, both in the update and in
                    // the tag record. Rows that already carry another tag keep it.
                    if ((int)item[IdeaEditor.Tag] == (int)ETagType.Nothing)
                    {
                        para.Add(IdeaEditor.Tag, (int)ETagType.OnlyLocalEdit);
                        tag = (int)ETagType.OnlyLocalEdit;
                    }
                    commands.Add(BIdeaEditor.UpdateCommand(IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId], para));
                    // The tag row goes in next to the update and carries the row's RepeatTag, so
                    // later steps can find this idea as locally edited.
                    commands.Add(Tag.Insert(BIdeaEditor.GetEditorTagParameter((long)item[IdeaEditor.IdeaId], _PlanID, _GroupId, (ETagType)tag, newPlanStatus, (long)item[IdeaEditor.RepeatTag])));
                }
                // The flush runs after every row with a threshold of 10000. When it reports
                // success, both id lists are de-duplicated so callers get each plan and group only
                // once.
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    planid = planid.Distinct().ToList();
                    _ParentIds = _ParentIds.Distinct().ToList();
                }
                return true;
            });
            planIds = planid;
            parentIds = _ParentIds;
            return;
        }
        #region 备份旧的
        private static void BackUp(DBIndex _Index, ParameterArray para, long id, string newTitle, string newLabel
            , long _PlanID, long _GroupId, string newDes1, string newDes2)
        {
            // The status column is looked up as a field of the IdeaEditor table so that the backup
            // can store the new status in it.
            var _StatusField = ((Table)IdeaEditor).Field(IdeaEditor.LocalStatus);
            // Backs up only the idea matching this id. The three listed Idea columns and the false
            // flag are passed through to Backup.BackupItems. The parameter array overrides plan,
            // group, source id, status and the three texts on the copy.
            Backup.BackupItems<Idea>(_Index, IdeaEditor.IdeaId == id
                , new[] { Idea.PcDestinationUrl, Idea.MobileDestinationUrl, Idea.Tag }, false, new ParameterArray()
                {
                            (Idea.PlanId,_PlanID),
                            (Idea.GroupId,_GroupId),
                            (Idea.SourceIdeaId,id),

                            (_StatusField,newLabel),
                            (IdeaEditor.Title,newTitle),
                            (IdeaEditor.Description1,newDes1),
                            (IdeaEditor.Description2,newDes2)
                }, new[] { "创意" }, "替换");
        }
        #endregion
        /// <summary>
        /// 获取关键词替换的参数数组
        /// </summary>
        private static bool GetWordReplaceParameter(long acc, string newStatus, DataReaderItem item, WordReplaceEditModel wordReplaceEditModel, Regex searchTextRegex, ref ParameterArray para)
        {
            var flag = false;
            // IsExceedLimit returns an empty string when the status needs no change. Only a
            // non-empty result is written and counts as a change.
            newStatus = IsExceedLimit(acc, newStatus);
            if (newStatus != "")
            {
                para.Add(IdeaEditor.LocalStatus, newStatus);
                flag = true;
            }
            // Each of the three text fields is handled only when its flag in the model is set. The
            // replaced text then goes through the length check before being stored.
            if (wordReplaceEditModel.Title)
            {
                // The replace uses the case option, the raw search text and the compiled regex
                // together. Title, Description1 and Description2 all follow the same steps.
                var _ReplaceText = ReplaceText((string)item[IdeaEditor.Title]
                  , wordReplaceEditModel.MatchDefaultCase, wordReplaceEditModel.SearchText,
                   wordReplaceEditModel.ReplaceText, searchTextRegex);
                var dir = IsExceedLimit(_ReplaceText, item, IdeaEditor.Title);
                para.Add(IdeaEditor.Title, dir);
                flag = true;
            }
            if (wordReplaceEditModel.Description1)
            {
                var _ReplaceText = ReplaceText((string)item[IdeaEditor.Description1]
                 , wordReplaceEditModel.MatchDefaultCase, wordReplaceEditModel.SearchText,
                  wordReplaceEditModel.ReplaceText, searchTextRegex);
                var dir = IsExceedLimit(_ReplaceText, item, IdeaEditor.Description1);
                para.Add(IdeaEditor.Description1, dir);
                flag = true;
            }
            if (wordReplaceEditModel.Description2)
            {
                var _ReplaceText = ReplaceText((string)item[IdeaEditor.Description2]
                 , wordReplaceEditModel.MatchDefaultCase, wordReplaceEditModel.SearchText,
                  wordReplaceEditModel.ReplaceText, searchTextRegex);
                var dir = IsExceedLimit(_ReplaceText, item, IdeaEditor.Description2);
                para.Add(IdeaEditor.Description2, dir);
                flag = true;
            }
            // True as soon as the status or any chosen text field was added. With no field chosen
            // and no status change the row is skipped.
            return flag;
        }

        #endregion

        #region 快速插入
        /// <summary>
        /// 快速插入
        /// </summary>
        public static void InsertWord(WordInsertEditModel wordInsertEditModel, Progress aProgress, out List<long> planIds, out List<long> parentIds)
        {
            var commands = new List<Command>();
            var aId = wordInsertEditModel.TargetId;
            // As in ReplaceWord, the target account id gives the master index used for reading and
            // flushing.
            var _Index = ((Accounts)wordInsertEditModel.TargetId).MasterIndex;

            var acc = wordInsertEditModel.TargetId;

            var dataReader = IdeaEditor.SelectView.Where(IdeaEditor.AccountId == aId && IdeaEditor.Tag != (int)ETagType.Delete).ExecuteDataReader(_Index);
            var planid = new List<long>();
            var _ParentIds = new List<long>();
            var i = 0;
            var result = BTag.PacketDataReader(dataReader, (item) =>
            {
                i++;
                if (!BTag.Report(aProgress, "快速插入", ref i, 10000))
                {
                    return false;
                }
                var para = new ParameterArray();
                var newStatus = (string)item[IdeaEditor.LocalStatus];
                // The insert parameters decide whether the row changes. False skips the row.
                if (!GetWordInsertParameter(acc, newStatus, item, wordInsertEditModel, ref para))
                {
                    return true;
                }

                var _PlanID = (long)item[IdeaList.PlanId];
                var _GroupId = (long)item[IdeaList.GroupId];

                planid.Add(_PlanID);
                // The group id goes into the parent list here, as ReplaceWord does at this point.
                _ParentIds.Add(_GroupId);


                var newTitle = ReplaceText((string)item[IdeaEditor.Title], para, IdeaEditor.Title);
                var newDes1 = ReplaceText((string)item[IdeaEditor.Description1], para, IdeaEditor.Description1);
                var newDes2 = ReplaceText((string)item[IdeaEditor.Description2], para, IdeaEditor.Description2);
                var newPlanStatus = GetPlanStatusForLocalMaterialUpdate((string)item[PlanEditor.LocalStatus], para);

                if (wordInsertEditModel.NeedBackup)
                {
                    BackUp(_Index, para, (long)item[IdeaEditor.IdeaId], newTitle, newPlanStatus, _PlanID, _GroupId, newDes1, newDes2);
                }
                else
                {
                    //修改
                    var tag = (int)item[IdeaEditor.Tag];
                    if ((int)item[IdeaEditor.Tag] == (int)ETagType.Nothing)
                    {
                        para.Add(IdeaEditor.Tag, (int)ETagType.OnlyLocalEdit);
                        tag = (int)ETagType.OnlyLocalEdit;
                    }
                    commands.Add(BIdeaEditor.UpdateCommand(IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId], para));
                    commands.Add(Tag.Insert(BIdeaEditor.GetEditorTagParameter((long)item[IdeaEditor.IdeaId], _PlanID, _GroupId, (ETagType)tag, newPlanStatus, (long)item[IdeaEditor.RepeatTag])));
                }
                // Unlike ReplaceWord, only the plan list is de-duplicated after a successful
                // flush.
                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    planid = planid.Distinct().ToList();
                }
                return true;
            });
            planIds = planid;
            // The group list is returned as collected, so it can hold the same group more than
            // once.
            parentIds = _ParentIds;
            return;
        }

        #endregion
        /// <summary>
        /// 创意地域性批量修改的默认Url
        /// </summary>
        public static void GradientSet(MUrlParam urlParam, long aAcc, Progress aProgress, out List<long> planID, out List<long> _ParentIds)
        {
            var _Index = ((Accounts)aAcc).MasterIndex;
            var _Column = IdeaEditor.TableSchema.Columns;
            ;
            string _PCPara;
            string _MPara;
            string _DefaultUrl;
            string _MobileDefaultUrl;
            switch (urlParam.TypeName)
            {
                case "添加":
                    // For "添加" the update values are the schema expressions of the two URL columns
                    // themselves.
                    _PCPara = _Column.FirstOrDefault(o => o.Name.Equals(IdeaEditor.PcDestinationUrl.Name)).Expression;
                    _MPara = _Column.FirstOrDefault(o => o.Name.Equals(IdeaEditor.MobileDestinationUrl.Name)).Expression;
                    break;
                case "替换":
                    // For "替换" the "[原链接]" placeholder in the template becomes the URL column
                    // name. For example "[原链接]?from=x" turns into "PCDestinationUrl?from=x", an
                    // expression built on the current value.
                    _PCPara = urlParam.ModelReplace.Replace("[原链接]", "PCDestinationUrl");
                    _MPara = urlParam.MobileModelReplace.Replace("[原链接]", "MobileDestinationUrl");
                    break;
                default:
                    // Any other type name leaves both expressions null. GetUrlParameter then falls
                    // back to the default URLs.
                    _PCPara = null;
                    _MPara = null;
                    break;
            }
            _DefaultUrl = urlParam.UrlDefaultPC;
            _MobileDefaultUrl = urlParam.UrlDefaultMobile;

            var _EditedPlanIds = new List<long>();
            var _EditedGroupIds = new List<long>();
            DataReader dataReader = null;
            // With IsNotExistEqua set, the query also filters on the PC URL differing from the PC
            // default and the mobile URL differing from the mobile default, on top of the account
            // and Delete filters.
            if (urlParam.IsNotExistEqua)
            {
                dataReader = IdeaEditor.SelectView.Where(IdeaEditor.AccountId == aAcc
                    , IdeaEditor.Tag != (int)ETagType.Delete
                     , IdeaEditor.PcDestinationUrl != _DefaultUrl
                     , IdeaEditor.MobileDestinationUrl != _MobileDefaultUrl)
                    .ExecuteDataReader(_Index);
            }
            else
            {
                dataReader = IdeaEditor.SelectView.Where(IdeaEditor.AccountId == aAcc
                 , IdeaEditor.Tag != (int)ETagType.Delete).ExecuteDataReader(_Index);
            }

            var commands = new List<Command>();
            var i = 0;
            var result = BTag.PacketDataReader(dataReader, (item) =>
             {
                 i++;
                 if (!BTag.Report(aProgress, "创意地域批量", ref i, 10000))
                 {
                     return false;
                 }
                 var para = new ParameterArray();
                 var newStatus = (string)item[IdeaEditor.LocalStatus];
                 // False here means no status change and no string or null column was found, so
                 // the row is skipped.
                 if (!GetUrlParameter(item, _Column, newStatus, _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl, urlParam, aAcc, ref para))
                 {
                     return true;
                 }

                 var _PlanID = (long)item[IdeaList.PlanId];
                 var _GroupId = (long)item[IdeaList.GroupId];
                 // Plan and group ids are gathered for every changed row and de-duplicated once,
                 // after the walk ends.
                 _EditedPlanIds.Add(_PlanID);
                 _EditedGroupIds.Add(_GroupId);


                 ReplaceText((string)item[IdeaEditor.Title], para, IdeaEditor.Title);
                 var tag = (int)item[IdeaEditor.Tag];
                 // As in the other batch methods, an untouched row is marked OnlyLocalEdit in both
                 // the update and the tag.
                 if ((int)item[IdeaEditor.Tag] == (int)ETagType.Nothing)
                 {
                     para.Add(IdeaEditor.Tag, (int)ETagType.OnlyLocalEdit);
                     tag = (int)ETagType.OnlyLocalEdit;
                 }
                 commands.Add(BIdeaEditor.UpdateCommand(IdeaEditor.IdeaId == (string)item[IdeaEditor.IdeaId], para));
                 // The tag goes through BTag.TagCommand and gets the status as it was read from
                 // the row.
                 commands.Add(BTag.TagCommand(BIdeaEditor.GetEditorTagParameter((long)item[IdeaEditor.IdeaId], _PlanID, _GroupId, (ETagType)tag, newStatus)));
                 // The result of this flush is not checked.
                 BTag.ExequteCommand(commands, _Index, 10000);
                 return true;
             });
            // Distinct is applied here, after the whole reader has been walked.
            planID = _EditedPlanIds.Distinct().ToList();
            _ParentIds = _EditedGroupIds.Distinct().ToList();
        }
        #region 默认Url处理
        /// <summary>
        /// 获取Url的参数
        /// </summary>
        private static bool GetUrlParameter(DataReaderItem item, List<SqlColumn> _Column, string newStatus, string _PCPara, string _MPara, string _DefaultUrl, string _MobileDefaultUrl, MUrlParam urlParam, long acc, ref ParameterArray para)
        {
            bool flag = false;
            // An empty result from IsExceedLimit means the status stays as it is.
            newStatus = IsExceedLimit(acc, newStatus);
            if (newStatus != "")
            {
                para.Add(IdeaEditor.LocalStatus, newStatus);
                flag = true;
            }
            // Every schema column is inspected. Only string or null values take part, and any such
            // column sets the result to true even if nothing is added.
            foreach (var column in _Column)
            {
                var _Value = item[column];
                if (_Value is string || _Value == null)
                {
                    // When both expressions exist ("添加" or "替换"), they are written together at the
                    // PC URL column, so the mobile column needs no branch of its own.
                    if (_MPara != null && _PCPara != null)
                    {
                        if (column.Name.Equals(IdeaEditor.PcDestinationUrl.Name))
                        {
                            para.Add(IdeaEditor.PcDestinationUrl, _PCPara);
                            para.Add(IdeaEditor.MobileDestinationUrl, _MPara);
                        }
                    }
                    else
                    {
                        // The query already kept only rows whose URLs differ from the defaults, so
                        // both defaults are written without comparing again.
                        if (urlParam.IsNotExistEqua)
                        {
                            if (column.Name.Equals(IdeaEditor.PcDestinationUrl.Name))
                            {
                                para.Add(IdeaEditor.PcDestinationUrl, _DefaultUrl);
                            }
                            if (column.Name.Equals(IdeaEditor.MobileDestinationUrl.Name))
                            {
                                para.Add(IdeaEditor.MobileDestinationUrl, _MobileDefaultUrl);
                            }
                        }
                        else
                        {
                            if (column.Name.Equals(IdeaEditor.PcDestinationUrl.Name))
                            {
                                // Without that filter, each URL is replaced only when its current
                                // value differs from its default. This avoids rewriting URLs that
                                // are already correct.
                                if ((string)_Value != _DefaultUrl)
                                {
                                    para.Add(IdeaEditor.PcDestinationUrl, _DefaultUrl);
                                }
                            }
                            if (column.Name.Equals(IdeaEditor.MobileDestinationUrl.Name))
                            {
                                if ((string)_Value != _MobileDefaultUrl)
                                {
                                    para.Add(IdeaEditor.MobileDestinationUrl, _MobileDefaultUrl);
                                }
                            }
                        }
                    }
                    flag = true;
                }
            }
            return flag;
        }
        #endregion
        /// <summary>
        /// 加星
        /// </summary>
        public static void AddCollection(List<long> createin, bool cll)
        {
            // Hands the id list and flag directly to BIdeaEditor.UpdateCollectionField.
            BIdeaEditor.UpdateCollectionField(createin, cll);
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        public static void EditItems(ColumnValidArray validArray, Progress aProgress, out List<long> planIds, out List<long> groupIds)
        {
            var commands = new List<Command>();
            // validArray has to carry "aId", "column" and "value". The account id is the Value of
            // the "aId" column.
            var aId = ((Column)validArray.GetPara("aId")).Value;
            var _Index = ((Accounts)aId).MasterIndex;
            var dataReader = IdeaEditor.SelectView.Where(IdeaEditor.AccountId == aId && IdeaEditor.Tag != (int)ETagType.Delete).ExecuteDataReader(_Index);

            var _plan = new List<long>();
            var _group = new List<long>();
            var i = 0;
            // The current account id from ReFreshManager picks the value to use when "value" is
            // given per account.
            var accId = (long)ReFreshManager.Instance.AccId;
            var _Valid = new ValidResult();
            var aColumn = (Column)validArray.GetPara("column");
            var aValue = validArray.GetPara("value");
            var result = BTag.PacketDataReader(dataReader, (item) =>
            {
                i++;
                if (!BTag.Report(aProgress, "批量编辑", ref i, 10000))
                {
                    return false;
                }
                var editValue = aValue;
                // A dictionary value holds one TabEditModel per account. Indexing with the current
                // account throws if that account has no entry.
                var dicValue = aValue as Dictionary<long, TabEditModel>;
                if (dicValue != null)
                {
                    editValue = dicValue[accId];
                }
                // When the row already has a value in the column, a copy of the edit model is
                // merged with it through GetEditValue. The shared model is never changed by one
                // row.
                if (item[aColumn] != null && aValue != null)
                {
                    var copyAValue = ((TabEditModel)editValue).Copy();
                    editValue = GetEditValue(item[aColumn], copyAValue);
                }

                // The row's local status is stored as JSON. It is read as a list of
                // LocalStatusModel and rebuilt for the edited column.
                var status = MyJson.Deserialize<List<LocalStatusModel>>((string)item[IdeaEditor.LocalStatus]);
                var newLocalMaterialStatus = GetNewLocalMaterialStatus(_Valid, status, aColumn.Name);
                var HasSame = HasSameTag(_Index, item);
                var tag = (int)item[IdeaEditor.Tag];
                // Only rows with no matching tag are added to the returned plan and group lists
                // and switched to OnlyLocalEdit. Rows with a tag keep their own tag.
                if (!HasSame)
                {
                    _plan.Add((long)item[IdeaList.PlanId]);
                    _group.Add((long)item[IdeaList.GroupId]);
                    tag = (int)ETagType.OnlyLocalEdit;
                }
                // The tag row goes in before the idea update, and both go to the same shared list.
                commands.Add(Tag.Insert(BTag.GetParameter((long)item[IdeaEditor.IdeaId],
                   (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], (ETagType)tag,
                   ELocalMateriayType.Idea, newLocalMaterialStatus, (string)item[IdeaEditor.RepeatTag])));
                // The update writes the edited column together with the tag and the new status
                // through SetCommon.
                commands.Add(IdeaEditor.Update(SetCommon(aColumn, editValue, tag, newLocalMaterialStatus)
                    , IdeaEditor.IdeaId == (string)item[IdeaList.IdeaId]));

                if (BTag.ExequteCommand(commands, _Index, 10000))
                {
                    _group = _group.Distinct().ToList();
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            });
            planIds = _plan;
            groupIds = _group;
        }
        /// <summary>
        /// 通用批量修改
        /// </summary>
        private static ParameterArray SetCommon(Column aColumn, object aValue, int tag, string newLocalMaterialStatus, int? unlink = null)
        {
            // Writes the edited column, Tag, LocalStatus and Unlink in one parameter set. If no
            // unlink value is passed, null is written to Unlink.
            return new ParameterArray(){
                ((Column)aColumn, aValue),
                (IdeaEditor.Tag, tag),
                (IdeaEditor.LocalStatus, newLocalMaterialStatus),
                (IdeaEditor.Unlink,unlink)};
        }

        #region 差异化跳出

        /// <summary>
        /// 差异化跳出
        /// </summary>
        public static void ReDiffUrl(long aTargetAcc, Progress _Progress, Dictionary<long, List<long>> targetPlans)
        {
            var _SourceIndex = ((Accounts)aTargetAcc).MasterIndex;
            // Reads from the Idea source table, not the editor view, and includes every row of the
            // account.
            var reader = Idea.View.Where(Idea.AccountId == aTargetAcc).ExecuteDataReader(_SourceIndex);
            int i = 0;
            var result = BTag.PacketDataReader(reader, (item) =>
            {
                i++;
                if (!BTag.Report(_Progress, "差异化处理", ref i, 10000))
                {
                    return false;
                }
                // Only the two destination URLs are validated, against this account's rules.
                var valids = IdeaValid.ValidColumns(new Dictionary<Column, object>()
                {
                    {IdeaEditor.PcDestinationUrl,item[IdeaEditor.PcDestinationUrl]},
                    {IdeaEditor.MobileDestinationUrl,item[IdeaEditor.MobileDestinationUrl]} }, aTargetAcc);
                // No errors gives an empty message. Otherwise the error models are stored as JSON
                // in LocalMessage.
                var mes = valids == null || valids.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(valids), "");

                // targetPlans has to hold an entry for aTargetAcc, or the indexer throws. The
                // backup copies the two URL columns with the true flag and sets LocalMessage on
                // the copy.
                Backup.BackupItems<Idea>(_SourceIndex, IdeaEditor.IdeaId == (long)item[Idea.IdeaId], targetPlans[aTargetAcc],
                    new[] { Idea.PcDestinationUrl, Idea.MobileDestinationUrl }, true, new ParameterArray { { Idea.LocalMessage, mes } }, new[] { "创意" }, "高级跳出");
                return true;
            });
            return;
        }
        #endregion


        /// <summary>
        /// 状态恢复处理
        /// </summary>
        public static void ReCover(Progress aProgress, out List<long> planIds)
        {
            var commands = new List<Command>();
            // The Source wraps all editor rows keyed by IdeaId with the listed columns. Its
            // DataSource gives the account and its DataReader drives the loop.
            var ideaEditor = new Source<IdeaEditor>(IdeaEditor.SelectAll(), IdeaEditor.IdeaId, new[] { IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl,IdeaEditor.IsTabView });
            var _SourceIndex = ((Accounts)ideaEditor.DataSource).MasterIndex;
            var _SelectSourceCommand = Idea.SelectAll();
            var _plan = new List<long>();

            int i = 0;
            var result = BTag.PacketDataReader(ideaEditor.DataReader, (item) =>
            {
                i++;
                if (!BTag.Report(aProgress, "状态恢复", ref i, 10000))
                {
                    return false;
                }
                // Rows with no local change need no restore and are skipped.
                if ((int)item[IdeaEditor.Tag] == (int)ETagType.Nothing)
                {
                    return true;
                }
                _plan.Add((long)item[IdeaList.PlanId]);
                // A row tagged New was created only locally. It is removed from both the editor
                // and the list tables instead of being restored.
                if ((int)item[IdeaEditor.Tag] == (int)ETagType.New)
                {
                    commands.Add(BIdeaEditor.DeleteCommand(new List<long> { (long)item[IdeaEditor.IdeaId] }));
                    commands.Add(BIdeaList.DeleteCommand(new List<long> { (long)item[IdeaEditor.IdeaId] }));
                }
                else
                {
                    //查询源表
                    _SelectSourceCommand.WhereBuilder = Idea.IdeaId == (string)item[IdeaEditor.IdeaId];
                    // One select command is reused and its where clause is replaced for each row.
                    // If no source reader comes back, the row is skipped and its tag is kept.
                    var reader = _SelectSourceCommand.ExecuteDataReader(_SourceIndex);
                    if (reader == null)
                    {
                        return true;
                    }
                    // Builds the restore from the source table row so the editor copy matches the
                    // source again.
                    commands.Add(BIdeaEditor.RestoreCommand(reader, (long)item[IdeaEditor.IdeaId]));
                }
                //Tag 清零
                commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[IdeaEditor.IdeaId] }, ELocalMateriayType.Idea));
                // Commands are flushed against the source account's master index. The plan list is
                // de-duplicated after a successful flush.
                if (BTag.ExequteCommand(commands, _SourceIndex, 10000))
                {
                    _plan = _plan.Distinct().ToList();
                }
                return true;
            });
            planIds = _plan;
            return;
        }
    }
}
