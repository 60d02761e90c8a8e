/*
 * Runs batch edits over the crown common key editor rows chosen by GetSelectCrownCommonKeyCommand.
 * The edits insert or replace words in titles, add or strip URL parameters, set the keyword
 * validity flag, soft-delete rows by word, and remove repeated keywords. Each batch method reads
 * the rows one by one through ExecuteDataReaderOneByOne and reports progress per row with
 * BTag.Report. Most batches call a per-row helper that fills a ParameterArray and says whether the
 * row is to be written. The row's parameters then go either to BackupEditor or into an update
 * command plus a tag command that BTag.ExequteCommand runs, and rows still at the Default tag are
 * promoted to Edit in that same update. Most batches end by passing the collected group ids to
 * BAdvancedStylesList.UpdateAdgroupLastModifyDate.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Prilarix.ExControl;
using Cmn = Prilarix.Control.Common;
using System.Windows.Documents;
using static Prilarix.Data.V3.Sem;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        /// <summary>
        /// 替换标题中的某些词并保存到备份表中。
        /// 替换整个标题的功能没有加到本函数中，如果要加的话，就要加到模式选择那。
        /// 如果要加，要在Update之前加关于之前操作是查询或修改的判断：
        /// 如果之前是查询，就无视替换信息，直接改状态为2
        /// 如果之前是修改，就不无视替换信息，走正常流程。
        /// 
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="wordInsertEditModel"></param>
        /// <returns></returns>
        public static BOperateResult WordInsert(Progress aProgress, long acc, WordInsertEditModel wordInsertEditModel)
        {
            // The result object is passed to UpdateAdgroupLastModifyDate at the end and returned;
            // nothing in this loop writes to it.
            BOperateResult result = new BOperateResult();
            //是否只操作选中行

            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);
            List<long> _ParentIds = new List<long>();
            // The first value of the select command's first Where condition looks up the DBIndex
            // that every read and write in the loop goes through, so the selection command must
            // carry that condition.
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            int i = 0;
            // i counts every row seen, rejected rows included, and BTag.Report receives it by ref;
            // when Report returns false the callback returns false, and every other path returns
            // true.
            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                ParameterArray parameters = new ParameterArray();
                // A new ParameterArray per row keeps one row's columns out of the next; a false
                // from the helper skips the row, but the callback still returns true.
                if (!WordInsert(acc, item, wordInsertEditModel, ref parameters)) return true;
                long PlanId = (long)item[AdvancedStylesList.PlanId];
                long GroupId = (long)item[AdvancedStylesList.GroupId];
                // This method collects group ids, as the other batch methods do.
                // Whatever is collected here is what UpdateAdgroupLastModifyDate receives.
                _ParentIds.Add(GroupId);
                // GetLocalStatus takes the stored LocalStatus together with the parameters about
                // to be written, so it has to run after the helper filled them and before either
                // write path below uses the status.
                string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                // With NeedBackup set, the row's parameters go only to BackupEditor; no update or
                // tag command is queued here for the row, and its tag is not promoted.
                if (wordInsertEditModel.NeedBackup)
                {
                    BackupEditor(_Index, parameters, (long)item[CrownCommonKeyEditor.Id], _LocalStatus, PlanId, GroupId);
                }
                else
                {
                    // A row still at ETagType.Default gets Tag set to Edit in the same update, and
                    // the tag record is built with that promoted value; rows at any other tag keep
                    // their tag in both places.
                    int tag = (int)item[CrownCommonKeyEditor.Tag];
                    if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Default)
                    {
                        parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                        tag = (int)ETagType.Edit;
                        PlanIds.Add(PlanId);
                        GroupIds.Add(GroupId);
                    }
                    // The update writes only the columns the helper added, plus Tag when it was
                    // promoted; the tag insert also carries the row's RepeatStatus.
                    commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                        parameters));
                    commands.Add(Tag.Insert(BCrownCommonKeyEditor
                       .GetEditorTagParameter(
                        (long)item[CrownCommonKeyEditor.Id],
                        PlanId, GroupId,
                       (ETagType)tag, _LocalStatus, (long)item[CrownCommonKeyEditor.RepeatStatus]
                    )));
                }
                BTag.ExequteCommand(commands, _Index);
                return true;
            });
            // _ParentIds gets one entry per written row and is not deduplicated here, so a group
            // appears once for each of its rows.
            BAdvancedStylesList.UpdateAdgroupLastModifyDate(result, _ParentIds, aProgress);

            return result;

        }
        /// <summary>
        /// Returns false to skip the row and true to let the caller write it. True is also returned
        /// when Title, KeyWord or IsUseKeyword is locked for the row, and then nothing is added to
        /// parameters.
        /// </summary>
        public static bool WordInsert(long acc, DataReaderItem item, WordInsertEditModel wordInsertEditModel,
            ref ParameterArray parameters)
        {
            //试图插入到标题之前，没有报错，就认为是有操作的，其它失败全部返回。
           
            //切换到继续拼接后，拼接的关键词不能大于30位的关键词
            if ((bool)item[CrownCommonKeyEditor.IsUseKeyword]
                        && (wordInsertEditModel.IsAfterPosition || !wordInsertEditModel.IsTopPosition))
            {
                // This check runs only when the title uses the keyword and the insert is not at
                // the top (IsAfterPosition set, or IsTopPosition clear). It rejects a keyword over
                // 30 characters before anything else, so a 31-character keyword with
                // IsAfterPosition set is skipped. With IsTopPosition set and IsAfterPosition
                // clear, the length is not checked.
                if (item.GetString(CrownCommonKeyEditor.KeyWord).Length > 30) return false;
            }

            //获取目标tag限制
            CrownCommonKeyEditorColumnTab _ECCT = new CrownCommonKeyEditorColumnTab((long)item[CrownCommonKeyEditor.Tag]
                 , (EFeedDataStatus)((int)item[CrownCommonKeyEditor.FeedStatus]));
            //获取是否使用通配符，用来决定写入值
            if (_ECCT.IsCanEdit(CrownCommonKeyEditor.Title, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.KeyWord, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.IsUseKeyword, EEditorTagType.EditorFlag)
                )
            {
                // Reached only when Title, KeyWord and IsUseKeyword are all editable under the
                // column tab built from the row's Tag and FeedStatus.
                string _Title = (string)item[CrownCommonKeyEditor.Title];
                //替换
                if ((bool)item[CrownCommonKeyEditor.IsUseKeyword])
                {
                    // Keyword rows give InOrOutEditValue their KeyWord, and all other rows give it
                    // CommonKeyWord, alongside the stored title.
                    _Title = wordInsertEditModel.InOrOutEditValue(_Title, (string)item[CrownCommonKeyEditor.KeyWord]);
                }
                else
                {
                    _Title = wordInsertEditModel.InOrOutEditValue(_Title, (string)item[CrownCommonKeyEditor.CommonKeyWord]);
                }
                // The length comes from BTagText.GetLength and is compared with the
                // CrownCommonKeyTitle limit. A result over the limit rejects the whole row rather
                // than being shortened, so a title even one unit too long is not written.
                if (BTagText.GetLength(_Title) > BTagText.GetMaxLength(ELocalMateriayColumnType.CrownCommonKeyTitle)) return false;
                parameters.Add(CrownCommonKeyEditor.Title, _Title, item);

            }

            return true;
        }

        /// <summary>
        /// Follows the same flow as the batch WordInsert: the row is skipped, backed up, or written
        /// with an update plus Tag.Insert, and the collected group ids go to
        /// UpdateAdgroupLastModifyDate.
        /// </summary>
        public static BOperateResult WordReplace(Progress aProgress, long acc, WordReplaceEditModel wordReplaceEditModel)
        {
            BOperateResult result = new BOperateResult();
            //是否只操作选中行
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);

            // The regex is taken from the model once, before reading, so every row is matched
            // against the same Regex instance.
            Regex _Regex = wordReplaceEditModel.GetRegex;
            List<long> _ParentIds = new List<long>();
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            int i = 0;
            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                ParameterArray parameters = new ParameterArray();
                // Only rows whose title was replaced, or whose title columns are locked, get past
                // this check.
                if (!WordReplace(acc, item, wordReplaceEditModel, _Regex, ref parameters)) return true;
                long PlanId = (long)item[AdvancedStylesList.PlanId];
                long GroupId = (long)item[AdvancedStylesList.GroupId];
                _ParentIds.Add(GroupId);
                string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                if (wordReplaceEditModel.NeedBackup)
                {
                    BackupEditor(_Index, parameters, (long)item[CrownCommonKeyEditor.Id], _LocalStatus, PlanId, GroupId);
                }
                else
                {
                    int tag = (int)item[CrownCommonKeyEditor.Tag];
                    if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Default)
                    {
                        parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                        tag = (int)ETagType.Edit;
                        PlanIds.Add(PlanId);
                        GroupIds.Add(GroupId);
                    }
                    commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                        parameters));
                    commands.Add(Tag.Insert(BCrownCommonKeyEditor
                       .GetEditorTagParameter(
                        (long)item[CrownCommonKeyEditor.Id],
                        PlanId, GroupId,
                       (ETagType)tag, _LocalStatus, (long)item[CrownCommonKeyEditor.RepeatStatus]
                    )));
                }
                BTag.ExequteCommand(commands, _Index);
                return true;
            });
            BAdvancedStylesList.UpdateAdgroupLastModifyDate(result, _ParentIds, aProgress);

            return result;

        }
        /// <summary>
        /// Returns false only when the three title columns are editable and no replacement
        /// happened. When any of them is locked, it returns true with parameters left empty.
        /// </summary>
        public static bool WordReplace(long acc, DataReaderItem item, WordReplaceEditModel wordReplaceEditModel,
            Regex _Regex, ref ParameterArray parameters)
        {

            //获取目标tag限制
            CrownCommonKeyEditorColumnTab _ECCT = new CrownCommonKeyEditorColumnTab((long)item[CrownCommonKeyEditor.Tag]
                , (EFeedDataStatus)((int)item[CrownCommonKeyEditor.FeedStatus]));
            //获取是否使用通配符，用来决定修改值
            if (_ECCT.IsCanEdit(CrownCommonKeyEditor.Title, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.KeyWord, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.IsUseKeyword, EEditorTagType.EditorFlag)
                )
            {
                bool _IsUpdate = false;//是否更新
                string _Title = (string)item[CrownCommonKeyEditor.Title];
                //替换
                if ((bool)item[CrownCommonKeyEditor.IsUseKeyword])
                {
                    // For keyword rows, the regex is tried only if the title holds the exact
                    // {,keyword,} wildcard, and InReplace also gets KeyWord. A keyword row without
                    // the wildcard counts as unchanged, so it is skipped. Other rows are replaced
                    // without a keyword.
                    if (_Title.Contains("{,keyword,}"))
                    {
                        if (wordReplaceEditModel.InReplace(ref _Title, _Regex, (string)item[CrownCommonKeyEditor.KeyWord]))
                        {
                            _IsUpdate = true;
                        }
                    }
                }
                else
                {
                    if (wordReplaceEditModel.InReplace(ref _Title, _Regex))
                    {
                        _IsUpdate = true;
                    }
                }
                // An unchanged title rejects the row, so a batch replace never rewrites a title
                // with its own value.
                if (_IsUpdate == false) return false;
                parameters.Add(CrownCommonKeyEditor.Title, _Title, item);

            }

            return true;
        }
        /// <summary>
        /// 
        /// 为什么要放在BitKey里，因为这个东西应该放在关键字里，而现在的关键字势力竟然是四个表，所以只好暂时将通配符
        /// 操作方法放在BitKey类里。这个东西是全底层方法，所以直接放在bll层里。
        /// 
        /// 替换通配符的方法
        /// 通配符的使用规则是全部放大括号里，只要大括号中包含了keyword。
        /// 全匹配为{,keyword,}
        /// 而suggestion暂时转化为国常规的通配符
        /// 
        /// 替换的时候，注意要考虑大小写和{}。
        /// </summary>
        public static string GetWildcardWord(string aValue, string aKeyword)
        {
            // String.Replace swaps every exact, case-sensitive occurrence of {,keyword,} for
            // aKeyword, so "Buy {,keyword,} now" with "shoes" gives "Buy shoes now". Other
            // spellings such as {,Keyword,} stay as they are, and a null aValue throws
            // NullReferenceException.
            return aValue.Replace(("{,keyword,}"), aKeyword);
        }

        #region URL替换模块
        /// <summary>
        /// This batch has no backup path: every accepted row is written with an update and a
        /// BTag.TagCommand built without RepeatStatus.
        /// </summary>
        public static BOperateResult URLSet(Progress aProgress, long acc, URLEditModel aModel)
        {
            BOperateResult result = new BOperateResult();
            //是否只操作选中行
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);
            List<long> _ParentIds = new List<long>();
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            int i = 0;
            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                ParameterArray parameters = new ParameterArray();
                // The row-level URLSet returns false only when one of its four URL columns is
                // locked.
                if (!URLSet(acc, item, aModel, ref parameters)) return true;
                long PlanId = (long)item[AdvancedStylesList.PlanId];
                long GroupId = (long)item[AdvancedStylesList.GroupId];
                _ParentIds.Add(GroupId);
                string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                int tag = (int)item[CrownCommonKeyEditor.Tag];
                if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Default)
                {
                    parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                    tag = (int)ETagType.Edit;
                    PlanIds.Add(PlanId);
                    GroupIds.Add(GroupId);
                }

                commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                     parameters));
                // BTag.TagCommand is used here, where the word batches use Tag.Insert.
                commands.Add(BTag.TagCommand(BCrownCommonKeyEditor
                   .GetEditorTagParameter(
                    (long)item[CrownCommonKeyEditor.Id],
                   PlanId, GroupId,
                   (ETagType)tag, _LocalStatus
                )));
                BTag.ExequteCommand(commands, _Index);
                return true;
            });
            BAdvancedStylesList.UpdateAdgroupLastModifyDate(result, _ParentIds, aProgress);

            return result;

        }
        /// <summary>
        /// Returns true whenever PCDestinationUrl, PhonePage, PhonePageType and Wap_PhonePage are
        /// all editable, and false otherwise. The model's results are added whether or not they
        /// differ from the stored values.
        /// </summary>
        private static bool URLSet(long acc, DataReaderItem item, URLEditModel aModel,
            ref ParameterArray parameters)
        {

            //获取目标tag限制
            CrownCommonKeyEditorColumnTab _ECCT = new CrownCommonKeyEditorColumnTab((long)item[CrownCommonKeyEditor.Tag]
                , (EFeedDataStatus)((int)item[CrownCommonKeyEditor.FeedStatus]));
            // resultmodel is overwritten by each Get call below; only the Url and UrlType of the
            // latest call are read.
            URLResultModel resultmodel = new URLResultModel();
            if (_ECCT.IsCanEdit(CrownCommonKeyEditor.PCDestinationUrl, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.PhonePage, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.PhonePageType, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.Wap_PhonePage, EEditorTagType.EditorFlag)

                )
            {
                // IsPC and IsMobile are checked independently, so both, one or neither of the PC
                // and phone columns may be set for a row.
                if (aModel.IsPC)
                {
                    resultmodel = aModel.GetPCResult((string)item[CrownCommonKeyEditor.PCDestinationUrl]);
                    parameters.Add(CrownCommonKeyEditor.PCDestinationUrl, resultmodel.Url, item);
                }
                if (aModel.IsMobile)
                {
                    resultmodel = aModel.GetPhoneResult((string)item[CrownCommonKeyEditor.PhonePage], (string)item[CrownCommonKeyEditor.PhonePageType]);
                    parameters.Add(CrownCommonKeyEditor.PhonePage, resultmodel.Url, item);
                    parameters.Add(CrownCommonKeyEditor.PhonePageType, resultmodel.UrlType, item);
                }
                // The WAP page is recomputed on every editable row regardless of IsPC and
                // IsMobile, using the row's stored PhonePageType. When IsMobile is set,
                // PhonePageType is added again here, after the phone result.
                resultmodel = aModel.GetPhoneResult((string)item[CrownCommonKeyEditor.Wap_PhonePage], (string)item[CrownCommonKeyEditor.PhonePageType]);
                parameters.Add(CrownCommonKeyEditor.Wap_PhonePage, resultmodel.Url, item);
                parameters.Add(CrownCommonKeyEditor.PhonePageType, resultmodel.UrlType, item);
                return true;

            }

            return false;
        }

        /// <summary>
        /// Appends tracking parameters from MUrlParam to the URL columns of the selected rows. The
        /// PC and mobile parameter strings are chosen once before reading: the Site variants when
        /// DestinationUrlType is Site, and the Module variants for any other type. PCUrl and MoUrl
        /// are the default URLs.
        /// </summary>
        public static BOperateResult URLSet(Progress aProgress, long aAcc, MUrlParam urlParam)
        {
            BOperateResult result = new BOperateResult();
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(aAcc);

            // All source columns are handed to URLSetEx, which ignores any column whose name lacks
            // Url. Its single-column shortcuts apply only when this list holds exactly one column.
            List<SqlColumn> _Column = CrownCommonKeyEditor.Source.Columns.ToList();
            string _PCPara = string.Empty;
            string _MOPara = string.Empty;
            string _DefaultUrl = string.Empty;
            string _MobileDefaultUrl = string.Empty;
            _PCPara = urlParam.DestinationUrlType == EUriParam.Site ? urlParam.PCUrlPar_Site : urlParam.PCUrlPar_Module;
            _MOPara = urlParam.DestinationUrlType == EUriParam.Site ? urlParam.MoUrlPar_Site : urlParam.MoUrlPar_Module;
            _DefaultUrl = urlParam.PCUrl;
            _MobileDefaultUrl = urlParam.MoUrl;
            List<long> groupIds = new List<long>();
            List<long> planIds = new List<long>();
            List<Command> commands = new List<Command>();
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            int i = 0;
            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                ParameterArray parameters = new ParameterArray();
                // URLSetEx returns true only when it added at least one parameter.
                bool _IsSet = URLSetEx(item, _Column, _PCPara, _MOPara, _DefaultUrl, _MobileDefaultUrl, urlParam, aAcc, ref parameters);

                // The local status is worked out before the skip check, so it is also computed for
                // rows that are then not written.
                string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                if (!_IsSet) return true;
                long PlanId = (long)item[AdvancedStylesList.PlanId];
                long GroupId = (long)item[AdvancedStylesList.GroupId];
                int tag = (int)item[CrownCommonKeyEditor.Tag];
                // Only rows promoted from Default have their group and plan recorded.
                // UpdateAdgroupLastModifyDate therefore gets only the groups of those rows, not of
                // rows already at Edit or another tag.
                if (tag == (int)ETagType.Default)
                {
                    parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                    tag = (int)ETagType.Edit;
                    groupIds.Add(GroupId);
                    planIds.Add(PlanId);
                }
                commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                     parameters));
                commands.Add(BTag.TagCommand(BCrownCommonKeyEditor
                   .GetEditorTagParameter(
                    (long)item[CrownCommonKeyEditor.Id],
                   PlanId, GroupId,
                   (ETagType)tag, _LocalStatus
                )));
                // After each successful execution, the id lists are rebuilt without duplicates.
                // Because the lambda reassigns the captured variables, the final call below sees
                // the deduplicated list.
                if (BTag.ExequteCommand(commands, _Index))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }
                return true;
            });
            BAdvancedStylesList.UpdateAdgroupLastModifyDate(result, groupIds, aProgress);

            return result;

        }
        /// <summary>
        /// For each editable column whose name contains Url, this method either appends the mobile
        /// parameter (when ISWap is set) or the PC parameter, resets the column to the default URL,
        /// or leaves it. It returns true when anything was added.
        /// </summary>
        private static bool URLSetEx(DataReaderItem itemdr, List<SqlColumn> _Column, string _PCPara,
            string _MOPara, string _DefaultUrl, string _MobileDefaultUrl, MUrlParam urlParam, long aAcc,
            ref ParameterArray parameters)
        {
            EFeedDataStatus _FeedDataStatus = (EFeedDataStatus)((int)itemdr[CrownCommonKeyEditor.FeedStatus]);
            long _Tag = (long)itemdr[CrownCommonKeyEditor.Tag];
            CrownCommonKeyEditorColumnTab _CheckedEditorNowColumnTab
                = new CrownCommonKeyEditorColumnTab(_Tag, _FeedDataStatus);
            foreach (SqlColumn item in _Column)
            {
                var _Parameter = new Parameter(CrownCommonKeyEditor, CrownCommonKeyEditor[item.Name]);
                // Locked columns are skipped one by one, so one locked URL column does not stop
                // the others from being changed.
                if (!_CheckedEditorNowColumnTab.IsCanEdit(_Parameter.Column.Name, EEditorTagType.EditorFlag)) continue;
                var _Value = itemdr.GetString(_Parameter.Column.Name);
                //主推url判断!
                if (urlParam.SourceURLType == ESourceUriParam.MainURL)
                {
                    // For MainURL sources, empty values are left untouched; for other source types
                    // they go on to the checks below.
                    if (string.IsNullOrEmpty(_Value)) continue;
                }

                // A column whose name does not contain Url (case-sensitive) is never changed here.
                if (_Parameter.Column.Name.Contains("Url"))
                {
                    if (urlParam.ISWap)
                    {
                        if (string.IsNullOrEmpty(urlParam.MoUrl))
                        {
                            if (_Value.Contains(_MOPara))
                            {
                                continue;
                            }
                            parameters.Add(_Parameter.Column.Name, string.Concat(_Value, _MOPara), itemdr);
                        }
                        else
                        {
                            // With a mobile default URL, only MobileUrl columns are touched, or
                            // any Url column when the list holds exactly one column.
                            if ((_Column.Count == 1) || _Parameter.Column.Name.Contains("MobileUrl"))
                            {
                                if (urlParam.DestinationUrlType == EUriParam.Module)
                                {
                                    if (string.IsNullOrEmpty(_Value.ToTrim())
                                        || (_Value.ToTrim().ToLower() == _MobileDefaultUrl.ToTrim().ToLower()))
                                    {
                                        parameters.Add(_Parameter.Column.Name, string.Concat(_MobileDefaultUrl.ToTrim(), "?bd_vid=#{plan_bd_vid}"), itemdr);
                                        parameters.Add(CrownCommonKeyEditor.DestinationUrlType, EUriParam.Default, itemdr);
                                    }
                                    else
                                    {
                                        BCrownCommonKey.AddDestinationUrl(itemdr, _Parameter, _Value, _MOPara, urlParam, ref parameters);
                                    }
                                }
                                else
                                {
                                    // In Site mode, the value always goes to AddDestinationUrl,
                                    // which skips empty values and does not check whether the
                                    // parameter is already present.
                                    BCrownCommonKey.AddDestinationUrl(itemdr, _Parameter, _Value, _MOPara, urlParam, ref parameters);
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // The PC side mirrors the mobile side, using _PCPara, PCUrl and
                        // _DefaultUrl.
                        if (string.IsNullOrEmpty(urlParam.PCUrl))
                        {
                            if (_Value.Contains(_PCPara))
                            {
                                continue;
                            }
                            parameters.Add(_Parameter.Column.Name, string.Concat(_Value, _PCPara), itemdr);
                        }
                        else
                        {
                            // && binds tighter than ||, so this reads as a single-column list, or
                            // a column whose name contains neither MobileUrl nor WAPPageUrl.
                            if ((_Column.Count == 1) || !_Parameter.Column.Name.Contains("MobileUrl") &&
                                !_Parameter.Column.Name.Contains("WAPPageUrl"))
                            {
                                if (urlParam.DestinationUrlType == EUriParam.Module)
                                {
                                    if (string.IsNullOrEmpty(_Value.ToTrim())
                                        || (_Value.ToTrim().ToLower() == _DefaultUrl.ToTrim().ToLower()))
                                    {
                                        parameters.Add(_Parameter.Column.Name, string.Concat(_DefaultUrl.ToTrim(), "?bd_vid=#{plan_bd_vid}"), itemdr);
                                        parameters.Add(CrownCommonKeyEditor.DestinationUrlType, EUriParam.Default, itemdr);
                                    }
                                    else
                                    {
                                        BCrownCommonKey.AddDestinationUrl(itemdr, _Parameter, _Value, _PCPara, urlParam, ref parameters);
                                    }
                                }
                                else
                                {
                                    BCrownCommonKey.AddDestinationUrl(itemdr, _Parameter, _Value, _PCPara, urlParam, ref parameters);
                                }
                            }
                            else
                            {
                                continue;
                            }
                        }

                    }
                }
            }
            // parameters receives only what this loop added, so the count tells whether any column
            // was changed.
            return (parameters.Count > 0);
        }

        /// <summary>
        /// Strips UrlParameterText from the PC destination URL, and from the WAP page URL when that
        /// is the only matched column. The column list is filtered by exact name to those two
        /// columns.
        /// </summary>
        public static BOperateResult URLSet(Progress aProgress, long aAcc)
        {
            BOperateResult result = new BOperateResult();
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(aAcc);

            List<SqlColumn> _Column = CrownCommonKeyEditor.Source.Columns.Where(
                c => c.Name.Equals(CrownCommonKeyEditor.PCDestinationUrl.Name)
            || c.Name.Equals(CrownCommonKeyEditor.Wap_PhonePage.Name)).ToList();
            List<long> groupIds = new List<long>();
            List<long> planIds = new List<long>();
            List<Command> commands = new List<Command>();
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            int i = 0;
            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                ParameterArray parameters = new ParameterArray();
                bool _IsSet = URLSetEx(item, _Column, aAcc, ref parameters);

                string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                // Rows with no editable URL column are skipped after their local status has been
                // computed.
                if (!_IsSet) return true;
                long PlanId = (long)item[AdvancedStylesList.PlanId];
                long GroupId = (long)item[AdvancedStylesList.GroupId];
                int tag = (int)item[CrownCommonKeyEditor.Tag];
                if (tag == (int)ETagType.Default)
                {
                    parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                    tag = (int)ETagType.Edit;
                    groupIds.Add(GroupId);
                    planIds.Add(PlanId);
                }
                commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                     parameters));
                commands.Add(BTag.TagCommand(BCrownCommonKeyEditor
                   .GetEditorTagParameter(
                    (long)item[CrownCommonKeyEditor.Id],
                   PlanId, GroupId,
                   (ETagType)tag,
                   _LocalStatus
                )));
                // The lists are deduplicated after each successful execution, as in the MUrlParam
                // overload, and only groups of rows promoted from Default are gathered.
                if (BTag.ExequteCommand(commands, _Index))
                {
                    groupIds = groupIds.Distinct().ToList();
                    planIds = planIds.Distinct().ToList();
                }
                return true;
            });
            BAdvancedStylesList.UpdateAdgroupLastModifyDate(result, groupIds, aProgress);

            return result;

        }
        /// <summary>
        /// Every editable column in the list is rewritten with each occurrence of UrlParameterText
        /// removed, even when the value did not contain it. Any editable column therefore makes
        /// this method return true.
        /// </summary>
        private static bool URLSetEx(DataReaderItem itemdr, List<SqlColumn> _Column, long aAcc,
            ref ParameterArray parameters)
        {
            EFeedDataStatus _FeedDataStatus = (EFeedDataStatus)((int)itemdr[CrownCommonKeyEditor.FeedStatus]);
            long _Tag = (long)itemdr[CrownCommonKeyEditor.Tag];
            CrownCommonKeyEditorColumnTab _CheckedEditorNowColumnTab
                 = new CrownCommonKeyEditorColumnTab(_Tag, _FeedDataStatus);
            foreach (SqlColumn item in _Column)
            {
                var _Parameter = new Parameter(CrownCommonKeyEditor, CrownCommonKeyEditor[item.Name]);
                if (!_CheckedEditorNowColumnTab.IsCanEdit(_Parameter.Column.Name, EEditorTagType.EditorFlag)) continue;
                var _Value = itemdr.GetString(_Parameter.Column.Name);
                // The WAP page column, matched by its name being contained in the column name, is
                // skipped whenever the list holds more than one column. When both names match,
                // only PCDestinationUrl is stripped, and the WAP page is stripped only when it is
                // the sole match.
                if (_Parameter.Column.Name.Contains(CrownCommonKeyEditor.Source.Columns[CrownCommonKeyEditor.Wap_PhonePage.Name].Name))
                {
                    if (_Column.Count > 1)
                    {
                        continue;
                    }
                    parameters.Add(_Parameter.Column.Name, _Value.Replace(UrlParameterText, ""), itemdr);
                    continue;
                }
                parameters.Add(_Parameter.Column.Name, _Value.Replace(UrlParameterText, ""), itemdr);
            }
            return (parameters.Count > 0);
        }
        /// <summary>
        /// Appends the given parameter string to a non-empty value, and adds nothing for a null or
        /// empty one. Callers pass either the mobile or the PC parameter string as _MOPara.
        /// </summary>
        private static void AddDestinationUrl(DataReaderItem itemdr, Parameter _Parameter, string _Value,
            string _MOPara, MUrlParam urlParam, ref ParameterArray parameters)
        {
            if (string.IsNullOrEmpty(_Value)) return;

            parameters.Add(_Parameter.Column.Name, string.Concat(_Value, _MOPara), itemdr);
        }
        #endregion

        #region 关键词是否有效
        /// <summary>
        /// Sets the validity flag of each selected row from its MobilePageUrlStatus and writes it
        /// with the usual update and tag commands. Here the group ids are deduplicated only in the
        /// final call.
        /// </summary>
        public static BOperateResult KeywordValid(Progress aProgress, long acc)
        {
            BOperateResult result = new BOperateResult();
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);

            List<long> _ParentIds = new List<long>();
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            int i = 0;
            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {
                i++;
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                ParameterArray parameters = new ParameterArray();
                // The row-level KeywordValid returns false only when the flag column for the row's
                // mode is locked.
                if (!KeywordValid(acc, item, ref parameters)) return true;
                long PlanId = (long)item[AdvancedStylesList.PlanId];
                long GroupId = (long)item[AdvancedStylesList.GroupId];
                _ParentIds.Add(GroupId);

                string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                int tag = (int)item[CrownCommonKeyEditor.Tag];
                if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Default)
                {
                    parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                    tag = (int)ETagType.Edit;
                    PlanIds.Add(PlanId);
                    GroupIds.Add(GroupId);
                }
                commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                     parameters));
                commands.Add(BTag.TagCommand(BCrownCommonKeyEditor
                   .GetEditorTagParameter(
                    (long)item[CrownCommonKeyEditor.Id],
                   PlanId, GroupId,
                   (ETagType)tag, _LocalStatus
                )));
                BTag.ExequteCommand(commands, _Index);
                return true;
            });
            BAdvancedStylesList.UpdateAdgroupLastModifyDate(result,
                _ParentIds.Distinct().ToList(),
                aProgress);

            return result;

        }
        /// <summary>
        /// Keyword rows write WordValid and all other rows write CommonWordValid. A locked column
        /// adds nothing, so the method returns false and the row is skipped.
        /// </summary>
        private static bool KeywordValid(long acc, DataReaderItem item,
            ref ParameterArray parameters)
        {

            //获取目标tag限制
            CrownCommonKeyEditorColumnTab _ECCT = new CrownCommonKeyEditorColumnTab((long)item[CrownCommonKeyEditor.Tag]
                , (EFeedDataStatus)((int)item[CrownCommonKeyEditor.FeedStatus]));
            string ValidColumn;

            if ((bool)item[CrownCommonKeyEditor.IsUseKeyword])
            {
                ValidColumn = CrownCommonKeyEditor.WordValid.Name;
                if (_ECCT.IsCanEdit(CrownCommonKeyEditor.WordValid, EEditorTagType.EditorFlag))
                {

                    // ^160\d matches a status that starts with 160 followed by at least one more
                    // digit. So "1603" and "16051" mark the word Disabledeffect, while "160",
                    // "1610" or an empty status give effect.
                    if (!Regex.IsMatch(item.GetString(CrownCommonKeyEditor.MobilePageUrlStatus), @"^160\d"))
                    {
                        parameters.Add(CrownCommonKeyEditor.WordValid, WordValid.effect, item);
                    }
                    else
                    {
                        parameters.Add(CrownCommonKeyEditor.WordValid, WordValid.Disabledeffect, item);
                    }

                }
            }
            else
            {
                ValidColumn = CrownCommonKeyEditor.CommonWordValid.Name;
                if (_ECCT.IsCanEdit(CrownCommonKeyEditor.CommonWordValid, EEditorTagType.EditorFlag))
                {
                    if (!Regex.IsMatch(item.GetString(CrownCommonKeyEditor.MobilePageUrlStatus), @"^160\d"))
                    {
                        parameters.Add(CrownCommonKeyEditor.CommonWordValid, WordValid.effect, item);
                    }
                    else
                    {
                        parameters.Add(CrownCommonKeyEditor.CommonWordValid, WordValid.Disabledeffect, item);
                    }
                }
            }
            return (parameters.Count > 0);
        }
        #endregion

        #region 软删除---所有概念下的软删除
        /// <summary>
        /// Soft-deletes rows whose word the model accepts, by setting IsDelete. Reading happens
        /// only when ExecuteDataReaderCount reports rows; otherwise the result is returned with no
        /// group updates.
        /// </summary>
        public static BOperateResult WordDelete(Progress aProgress, long acc, WordDeleteEditModel wordDeleteEditModel)
        {
            BOperateResult result = new BOperateResult();
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);

            // Group ids are gathered in a ConcurrentBag, and its contents are copied and
            // deduplicated after reading.
            ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            List<long> PlanIds = new List<long>();
            List<long> GroupIds = new List<long>();
            List<Command> commands = new List<Command>();
            int i = 0;
            if (_SelectSourceCommand.ExecuteDataReaderCount(_Index) > 0)
            {
                _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index, item => {

                    i++;
                    if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                    ParameterArray parameters = new ParameterArray();
                    if (!WordDelete(acc, item, wordDeleteEditModel, ref parameters)) return true;
                    long PlanId = (long)item[AdvancedStylesList.PlanId];
                    long GroupId = (long)item[AdvancedStylesList.GroupId];
                    _ParentIds.Add(GroupId);
                    string _LocalStatus = GetLocalStatus((string)item[CrownCommonKeyEditor.LocalStatus], parameters);
                    // With NeedBackup set, the parameters, including the unchanged Title and
                    // KeyWord and the IsDelete flag, go only to BackupEditor, and no update is
                    // queued.
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        BackupEditor(_Index, parameters, (long)item[CrownCommonKeyEditor.Id], _LocalStatus, PlanId, GroupId);
                    }
                    else
                    {
                        int tag = (int)item[CrownCommonKeyEditor.Tag];
                        if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Default)
                        {
                            parameters.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Edit);
                            tag = (int)ETagType.Edit;
                            PlanIds.Add(PlanId);
                            GroupIds.Add(GroupId);
                        }
                        commands.Add(BCrownCommonKeyEditor.UpdateCommand((CrownCommonKeyEditor.Id == (string)item[CrownCommonKeyEditor.Id]),
                            parameters));
                        // The plan and group ids are passed in the same order as in the other
                        // batch methods.
                        commands.Add(Tag.Insert(BCrownCommonKeyEditor
                           .GetEditorTagParameter(
                            (long)item[CrownCommonKeyEditor.Id],
                            PlanId, GroupId,
                           (ETagType)tag, _LocalStatus,(long)item[CrownCommonKeyEditor.RepeatStatus]
                        )));
                    }
                    BTag.ExequteCommand(commands, _Index);

                    return true;
                });

                // The group updates run only when the index ID is positive. Both calls receive the
                // same distinct set of group ids, one taken from the bag and one from a copy of
                // it.
                if (_Index.ID > 0)
                {
                    List<long> tempList = new List<long>(_ParentIds);
                    BAdvancedStylesList.UpdateAdgroupLastModifyDate(result,
                        _ParentIds.Distinct().ToList(), aProgress);
                    BTag.UpdateAdgroupHasModifyCrownCommonKeyTag(result,
                            tempList.Distinct().ToList(), aProgress);
                }
            }


            return result;

        }
        /// <summary>
        /// Returns false when the model does not accept the word, and true otherwise. True includes
        /// the case where a title column is locked, and then nothing is added.
        /// </summary>
        public static bool WordDelete(long acc, DataReaderItem item, WordDeleteEditModel wordDeleteEditModel,
            ref ParameterArray parameters)
        {

            //获取目标tag限制
            CrownCommonKeyEditorColumnTab _ECCT = new CrownCommonKeyEditorColumnTab((long)item[CrownCommonKeyEditor.Tag]
               , (EFeedDataStatus)((int)item[CrownCommonKeyEditor.FeedStatus]));
            //获取是否使用通配符，用来决定修改值
            if (_ECCT.IsCanEdit(CrownCommonKeyEditor.Title, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.KeyWord, EEditorTagType.EditorFlag)
                && _ECCT.IsCanEdit(CrownCommonKeyEditor.IsUseKeyword, EEditorTagType.EditorFlag)
               )
            {
                // _Result starts at true but is always overwritten by one of the two IsDelete
                // calls below.
                bool _Result = true;
                //修改之前先备份
                if (wordDeleteEditModel.NeedBackup)
                {
                    // With NeedBackup set, the current Title and KeyWord are added unchanged
                    // before the decision, so BackupEditor receives them along with IsDelete. If
                    // the word is then rejected, the caller drops this array along with the row.
                    parameters.Add(CrownCommonKeyEditor.Title, (string)item[CrownCommonKeyEditor.Title], item);

                    parameters.Add(CrownCommonKeyEditor.KeyWord, (string)item[CrownCommonKeyEditor.KeyWord], item);
                }
                //修改
                if ((bool)item[CrownCommonKeyEditor.IsUseKeyword])
                {
                    // Keyword rows are judged on their Title, and other rows on their
                    // CommonKeyWord.
                    _Result = wordDeleteEditModel.IsDelete(item.GetString(CrownCommonKeyEditor.Title));
                }
                else
                {
                    _Result = wordDeleteEditModel.IsDelete(item.GetString(CrownCommonKeyEditor.CommonKeyWord));
                }
                if (_Result == false) return false;
                // Only the IsDelete flag marks the row; its other columns keep their values.
                parameters.Add(CrownCommonKeyEditor.IsDelete, true, item);
            }

            return true;
        }

        #endregion


        #region 概念下无重复
        /// <summary>
        /// Removes every selected row except those tagged PassDue. Rows tagged Add are deleted from
        /// the editor, tag and advanced styles tables, and all others are marked deleted with
        /// UpdateToDeleteCommand plus a Delete tag. This method uses the reader and ExequteCommand
        /// overloads without a DBIndex, does not update group dates, and returns the result
        /// untouched.
        /// </summary>
        public static BOperateResult NoRepeat(Progress aProgress, long acc)
        {
            BOperateResult result = new BOperateResult();
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);

            List<Command> commands = new List<Command>();
            int i = 0;
            _SelectSourceCommand.ExecuteDataReaderOneByOne(item => {
                // i is not incremented in this loop; it goes to BTag.Report by ref as it stands.
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.PassDue) return true;
                if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Add)
                {
                    commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }));
                    commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }, ELocalMateriayType.CrownCommonKey, true));
                    commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[CrownCommonKeyEditor.Id] }));
                }
                else
                {
                    commands.Add(BCrownCommonKeyEditor.UpdateToDeleteCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }));
                    commands.Add(Tag.Insert(BCrownCommonKeyEditor.GetEditorTagParameter(item, ETagType.Delete)));

                }
                BTag.ExequteCommand(commands);
                return true;
            });

            return result;

        }
        #endregion

        #region 删除重复
        /// <summary>
        /// Removes repeated keywords. Rows already tagged Delete are skipped, rows tagged Add are
        /// deleted outright (paired with a move of the matching feed keyword when one exists), and
        /// other rows are recalled and then marked deleted.
        /// </summary>
        public static BOperateResult DeleteRepeat(Progress aProgress, long acc)
        {
            BOperateResult result = new BOperateResult();
            Command _SelectSourceCommand = GetSelectCrownCommonKeyCommand(acc);

            DBIndex _Index = BIndex.GetIndexIDByValue((long)_SelectSourceCommand.Where[0].ValueList[0]);
            List<long> planIds = new List<long>();
            List<Command> commands = new List<Command>();

            int i = 0;

            _SelectSourceCommand.ExecuteDataReaderOneByOne(_Index,item => {
                if (!BTag.Report(aProgress, EditReportText, ref i)) return false;
                if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Delete) return true;
                // A plan id is gathered for every row that is not already at Delete, before the
                // Add check.
                planIds.Add((long)item[CrownCommonKeyEditor.PlanId]);
                if ((int)item[CrownCommonKeyEditor.Tag] == (int)ETagType.Add)
                {

                    // For Add rows, GetFeedUpdateByMeta looks for a matching feed record. A null
                    // reader leaves the row untouched, no item means a plain hard delete, and an
                    // item means the delete is paired with an alert and a move.
                    DataReader dr = BCrownCommonKeyEditor.GetFeedUpdateByMeta(item);
                    if (dr == null) return true;
                    var _FeedUpdateByMeta = dr.TryGetItem();

                    if (_FeedUpdateByMeta == null)
                    {
                        commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }));
                        commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }, ELocalMateriayType.CrownCommonKey, true));
                        commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[CrownCommonKeyEditor.Id] }));
                    }
                    else
                    {
                        var _FromTitle = _FeedUpdateByMeta.GetString(CrownCommonKeyEditor.FeedParentGroup);
                        var _ToTitle = BAccount.GetAccountNameByAcc((long)item[CrownCommonKeyEditor.AccountId]);
                        // The message is filled by chained Replace calls rather than
                        // string.Format, so text brought in by an earlier placeholder is scanned
                        // by later ones. A keyword containing {1} would therefore also receive the
                        // source group name.
                        AlertTip("概念无重复。关键词“{0}”已将非新增关键词从“{1}”移到“{2}”。".Replace("{0}", item.GetString(CrownCommonKeyEditor.KeyWord))
                            .Replace("{1}", _FromTitle).Replace("{2}", _ToTitle));

                        commands.Add(BCrownCommonKeyEditor.DeleteCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }));
                        commands.Add(BTag.DeleteTagCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }, ELocalMateriayType.CrownCommonKey, true));
                        commands.Add(BAdvancedStylesList.DeleteCommand(new List<long>() { (long)item[CrownCommonKeyEditor.Id] }));
                        // Move is called with acc and the feed item before BTag.ExequteCommand
                        // runs the deletes queued for this row.
                        KeyWordsTransform.Move(acc, _FeedUpdateByMeta);
                    }
                }
                else
                {
                    // Rows not tagged Add are recalled through RecallToLocation before being
                    // marked deleted and tagged Delete.
                    KeyWordsTransform.RecallToLocation((long)item[CrownCommonKeyEditor.Id]);
                    commands.Add(BCrownCommonKeyEditor.UpdateToDeleteCommand(new List<long> { (long)item[CrownCommonKeyEditor.Id] }));
                    commands.Add(Tag.Insert(BCrownCommonKeyEditor.GetEditorTagParameter(item, ETagType.Delete)));
                }
                // This call uses the DBIndex overload, where NoRepeat uses the overload without
                // one.
                BTag.ExequteCommand(commands, _Index);
                return true;
            });

            return result;

        }
        #endregion
    }


}
