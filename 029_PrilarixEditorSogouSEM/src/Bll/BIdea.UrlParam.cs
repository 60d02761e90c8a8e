/*
 * Applies batch edits to ideas stored in a per-account local table: setting one column to a single
 * value, appending or removing tracking parameters in the PC and mobile destination URLs, copying
 * an idea, and inserting a new idea into many plan groups. Each batch method reads the matching
 * rows with ExecuteDataReader, reports progress through BTag.Report, builds one update or insert
 * per row into a shared command list, and passes that list to BTag.ExequteCommand with 10000 after
 * each row and with 0 once reading ends. Local status is a JSON list of LocalStatusModel entries
 * keyed by column name. Whenever a column changes, its new value is checked with
 * IdeaValid.ValidColumn and only that column's entry is replaced. Progress.IsCancel is checked at
 * several points, and exceptions are logged and swallowed, so callers see an early return rather
 * than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using Log = Prilarix.Editor.SogouSEM.LogHelper;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        #region 公用方法

        /// <summary>
        /// 处理数据库中字段不同的问题
        /// 之前P4P版本TabsEditor表会比IdeaEditor表少几个字段导致数据库结构无法统一
        /// 该方法用于适应表结构的不统一
        /// </summary>
        private static List<SqlColumn> GetAllColumns(List<SqlColumn> tDbColumns)
        {
            // Start from _ideaBaseColumns so those columns always come first, then append each database
            // column not already in the list by reference equality. The final Distinct also drops
            // repeats inside either input.
            var result = new List<SqlColumn>();
            result.AddRange(_ideaBaseColumns);
            foreach (var item in tDbColumns)
            {
                if (result.Find(o => o == item) == null)
                {
                    result.Add(item);
                }
            }
            return result.Distinct().ToList();
        }

        /// <summary>
        /// 取参数中指定列的值，没有时返回默认值
        /// </summary>
        private static string GetParameterValue(string defaultValue, ParameterArray para, Column aColumn)
        {
            string result = defaultValue;
            // Parameters are matched by column name, not by reference, and the first match wins.
            Parameter parameter = para.ToArray().Find(it => it.Column.Name == aColumn.Name);
            if (parameter != null)
            {
                // Only the first value of the matched parameter is read, and single quotes are
                // trimmed from both ends, so a stored "'abc'" comes back as "abc".
                result = parameter.Values[0].ToString().Trim('\'');
            }
            return result;
        }

        /// <summary>
        /// 复制创意
        /// </summary>
        private static void CopyIdea(DBIndex aIndex, ParameterArray para, long sourceId, string title, string localStatus,
                                     long planId, long groupId, string desc1, string desc2)
        {
            // The new idea id comes from AddMaterialID for this database index, so the copy never
            // reuses sourceId.
            long newId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);
            Parameter[] copyParas = BIdeaEditor.Copy(aIndex, sourceId, newId);
            List<Parameter> paras = para.ToArray().ToList();
            // Caller parameters take priority: a copied parameter is added only when the caller
            // gave none for that column name. If para sets Title and the copy yields Title and
            // Description1, the row gets the caller's Title and the copied Description1.
            foreach (var copyPara in copyParas)
            {
                if (paras.Find(it => it.Column.Name == copyPara.Column.Name) == null)
                {
                    paras.Add(copyPara);
                }
            }
            // Unlike the batch methods, the insert runs at once. The tag row and the list row
            // below assume the idea row already exists.
            Sem.IdeaEditor.Insert(paras.ToArray()).ExecuteNonQuery(aIndex);
            // The copy is tagged as an add, with the caller's local status and the "复制" label, and
            // is then registered in the idea list with the given title and descriptions.
            BTag.InsertTag(aIndex, newId, groupId, planId, ETagType.Add, ELocalMateriayType.Idea, localStatus, "复制");
            BIdeaList.Insert(aIndex, newId, groupId, planId, title, desc1, desc2, 0);
        }

        #endregion


        #region 查状态

        /// <summary>
        /// Sets aColumn to aValue on every idea that Ej3j7MstNQ selects for this account and
        /// selection. It refreshes that column's entry in each row's local status and flags the row
        /// as locally modified.
        /// </summary>
        public static int UpdataTabsEditor(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> groupid, out List<long> planid)
        {
            // The out lists are assigned before the try, so they are empty, non-null lists even
            // after a cancel or an exception.
            groupid = new List<long>();
            planid = new List<long>();
            try
            {
                List<long> _plan = new List<long>();
                List<long> _group = new List<long>();
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation runs once rather than per row, because every row receives the same
                // value and therefore the same result.
                var _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId);
                var _Index = DBKeyHelper.GetTableIndex(accId);
                var count = 0;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var _TabsEditorCommand = Ej3j7MstNQ(new List<SqlColumn>
                {
                    aColumn,
                },accId,isExselect);
                List<Command> commands = new List<Command>();
                int i = 0;
                // The callback returns false to stop the read, either on cancel or when
                // BTag.Report declines to continue, and true to go on to the next row.
                _TabsEditorCommand.ExecuteDataReader(_Index, (item) =>
                   {
                       // BTag.Report advances the shared counter i, which the final call after the
                       // read uses to report the remaining count with 0.
                       if (!BTag.Report(aProgress, e870D233Ms, ref i, 10000))
                       {
                           return false;
                       }

                       // A fresh parameter set is built for each row, so values from one row never
                       // leak into the update of another.
                       ParameterArray para = new Prilarix.Data.V3.ParameterArray();
                       para.Add(aColumn, aValue, false);

                       //修改本地状态
                       var localstatus = (string)item[Sem.IdeaEditor.LocalStatus];
                       long id = (long)item[Sem.IdeaEditor.IdeaId];
                       // The stored JSON is deserialized and the entry for aColumn is replaced
                       // using the validation result computed before the read. All other columns'
                       // entries are kept, and the list is written back as JSON in the same
                       // update.
                       var localstatuslist = MyJson.Deserialize<List<LocalStatusModel>>(localstatus);
                       localstatuslist = ValidCommon.GetLocalStatusModel(_Valid, localstatuslist, aColumn.Name);
                       localstatus = MyJson.SerializeObject(localstatuslist, "");
                       para.Add(Sem.IdeaEditor.LocalStatus, localstatus, false);

                       if (aProgress != null && aProgress.IsCancel)
                       {
                           return false;
                       }

                       para.Add(Sem.IdeaEditor.IsLocalModify, true, false);
                       // Each update is keyed by the row's IdeaId, so only that idea is changed.
                       commands.Add(Sem.IdeaEditor.Update(para).Where(Sem.IdeaEditor.IdeaId == id));

                       // The command list is handed over after every row with 10000, and once more
                       // after the read with 0, so the commands left after the last in-loop call
                       // are passed on too.
                       BTag.ExequteCommand(commands, _Index, 10000);

                       return true;
                   }, 10000, true);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);

                groupid.AddRange(_group);
                groupid = groupid.Distinct().ToList();
                planid.AddRange(_plan);
                planid = planid.Distinct().ToList();
                return count;
            }
            catch (Exception exception)
            {
                // On any exception the error is logged and 0 is returned.
                Log.log.Error("Log.ValidError", exception);
            }

            return 0;
        }
        #endregion

        #region 批量替换跟踪模板

        /// <summary>
        /// 追加参数
        /// </summary>
        public static void AddParameter(Progress aProgress, long aAcc,
            GetExSelectedModel _model, int _count, MUrlParam urlParam, ref bool _rResult, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // The out lists are created before the try, so every early return and every caught
            // exception still leaves the caller with empty lists.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();

            try
            {
                // Stops when the job is cancelled, or when the account is not a key of the
                // selection dictionary and the selection is not an except-selection.
                if ((aProgress != null && aProgress.IsCancel) ||
                    (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }


                var _Index = DBKeyHelper.GetTableIndex(aAcc);

                // _rResult reports the BConvertReport.IsConv outcome for this account, so the
                // caller can tell whether its rows were processed or only counted.
                var _isConv = BConvertReport.IsConv(aAcc);
                _rResult = _isConv;

                // For an account that fails IsConv, no row is changed. Its matching ideas are only
                // counted and added to the progress value, so the overall progress still advances
                // by their number.
                if (!_isConv)
                {
                    var countCommand = Sem.IdeaEditor.Select(Sem.IdeaEditor.IdeaId);
                    countCommand.WhereBuilder = BTag.GetExWhere(aAcc, Sem.IdeaEditor.IdeaId, _model);
                    _count = countCommand.ExecuteCount(_Index);
                    // The read, add and SetValue on aProgress.Value happen under the oN10vRqwl1
                    // lock, so calls that share that lock cannot interleave their updates.
                    lock (oN10vRqwl1)
                    {
                        var currentValue = MyConvert.ToInt(aProgress.Value, 0);

                        currentValue += _count;
                        aProgress.SetValue(currentValue);

                    }
                    return;
                }

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                // The first allowed PC domain and the first allowed mobile domain for the account
                // are taken, and the configured PC and mobile tracking parameter strings are read,
                // before the scan starts.
                var _DefaultUrl = AllowDomainFactory.GetPCAllowDomain(aAcc)[0];
                var _MobileDefaultUrl = AllowDomainFactory.GetMobileAllowDomain(aAcc)[0];
                var _PCPara = DefaultValueConfig.mPCPara;
                var _MPara = DefaultValueConfig.mMPara;

                var _Column = new List<SqlColumn>
                {
                    Sem.IdeaEditor.PcDestinationUrl,
                    Sem.IdeaEditor.MobileDestinationUrl
                };
                #region 追加跟踪组件
                // _ideaBaseColumns is appended so the reader also returns those columns, including the
                // local status read below.
                _Column.AddRange(_ideaBaseColumns);
                #endregion

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var command = Sem.IdeaEditor.Select(_Column.ToArray());
                // The selection decides which ideas are read. BTag.GetExWhere builds the filter on
                // IdeaId from the account and the selection model.
                command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.IdeaEditor.IdeaId, _model);
                var i = 0;
                var commands = new List<Command>();
                var groupIds = new List<long>();
                var planIds = new List<long>();
                command.ExecuteDataReader(_Index, item =>
                {
                    ParameterArray para = new ParameterArray();


                    if (!BTag.Report(aProgress, e870D233Ms, ref i, 10000))
                    {
                        return false;
                    }

                    //修改本地状态
                    var index = GetAllColumns(_Column)
                        .FirstOrDefault(it => it.Name.ToLower() == "localstatus");
                    var localstatus = index != null ? (string)item[index] : string.Empty;

                    // AppendUrlParam fills para with the new URLs and the refreshed local status.
                    // When it returns false, nothing changed or an error occurred, and the row is
                    // skipped without an update.
                    bool chage = AppendUrlParam(item, _Column, localstatus, _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl,
                         urlParam, aAcc, ref para);
                    if (!chage)
                    {
                        return true;
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    // IsLocalModify is set only on rows that actually changed, and the update
                    // targets the row's own IdeaId.
                    para.Add(Sem.IdeaEditor.IsLocalModify, true, false);
                    commands.Add(Sem.IdeaEditor.Update(para).Where(Sem.IdeaEditor.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));

                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);
                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();
            }
            catch (Exception exception)
            {
                Log.log.Error("异常", exception);
            }
        }


        /// <summary>
        /// Checks each of the two destination URL columns in _AllColumn and adds a parameter to
        /// para when its tracking parameters change. It returns true when at least one URL was
        /// updated. Columns with any other name fall to default and are ignored.
        /// </summary>
        private static bool AppendUrlParam(DataReaderItem item, List<SqlColumn> _AllColumn, string localstatus,
                                           string _PCPara, string _MPara, string _DefaultUrl, string _MobileDefaultUrl,
                                           MUrlParam _urlParam, long accId, ref ParameterArray para)
        {
            bool isChange = false;
            try
            {
                // ErrorCode holds the row's parsed local status and is updated once for each URL
                // that changes, so several changes are folded into one JSON value.
                var ErrorCode = MyJson.Deserialize<List<LocalStatusModel>>(localstatus);
                foreach (var col in _AllColumn)
                {
                    switch (col.Name.ToLower())
                    {
                        case "pcdestinationurl":
                            var _PCDestinationistr = (string)item[Sem.IdeaEditor.PcDestinationUrl];

                            // `continue` inside this switch skips to the next column, so an empty
                            // PC URL leaves the row's PC value untouched.
                            if (string.IsNullOrEmpty(_PCDestinationistr))
                            {
                                continue;
                            }

                            URLEditResult urlresult = null;
                            // Type acts as a set of targets: it must contain 0 for the PC URL and
                            // 1 for the mobile URL, or that URL is skipped.
                            if (!_urlParam.Type.Contains(0))
                            {
                                continue;
                            }
                            // Position chooses how the parameters are joined: 0 uses
                            // TrackURLSplit.GetNewUrl and 1 uses GetNewUrlWithPara, both with the
                            // PC parameter string.
                            if (_urlParam.Position == 0)
                            {
                                urlresult = TrackURLSplit.GetNewUrl(_PCDestinationistr, _PCPara);
                            }
                            else if (_urlParam.Position == 1)
                            {
                                urlresult = TrackURLSplit.GetNewUrlWithPara(_PCDestinationistr, _PCPara);
                            }
                            // A URL is skipped when TrackURLSplit reports no result, or when the
                            // new URL equals the stored value, so unchanged rows do not get an
                            // update.
                            if (!urlresult.Result)
                            {
                                continue;
                            }
                            if (urlresult.NewValue.Equals((string)item[col]))
                            {
                                continue;
                            }

                            para.Add(Sem.IdeaEditor.PcDestinationUrl, urlresult.NewValue, false);

                            // The new URL is validated and only the PcDestinationUrl entry of the
                            // local status is replaced. For example, with Type {0,1}, Position 0,
                            // a non-empty PC URL and an empty mobile URL, only the PC URL and its
                            // entry change, and the result is true.
                            ErrorCode = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IdeaEditor.PcDestinationUrl, urlresult.NewValue, accId), ErrorCode, Sem.IdeaEditor.PcDestinationUrl.Name);

                            isChange = true;
                            break;
                        case "mobiledestinationurl":
                            // The mobile branch follows the same steps as the PC branch, using
                            // type 1 and the mobile parameter string.
                            var _MobileDestinationistr = (string)item[Sem.IdeaEditor.MobileDestinationUrl];
                            if (string.IsNullOrEmpty(_MobileDestinationistr))
                            {
                                continue;
                            }

                            URLEditResult _MobileDestinationUrlresult = null;
                            if (!_urlParam.Type.Contains(1))
                            {
                                continue;
                            }
                            if (_urlParam.Position == 0)
                            {
                                _MobileDestinationUrlresult = TrackURLSplit.GetNewUrl(_MobileDestinationistr, _MPara);
                            }
                            else if (_urlParam.Position == 1)
                            {
                                _MobileDestinationUrlresult = TrackURLSplit.GetNewUrlWithPara(_MobileDestinationistr, _MPara);
                            }
                            if (!_MobileDestinationUrlresult.Result)
                            {
                                continue;
                            }
                            if (_MobileDestinationUrlresult.NewValue.Equals((string)item[col]))
                            {
                                continue;
                            }

                            para.Add(Sem.IdeaEditor.MobileDestinationUrl, _MobileDestinationUrlresult.NewValue, false);
                            ErrorCode = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDestinationUrl, _MobileDestinationUrlresult.NewValue, accId), ErrorCode, Sem.IdeaEditor.MobileDestinationUrl.Name);

                            isChange = true;
                            break;
                        default:
                            continue;
                    }
                }
                // Local status is added to para only when a URL changed, so the update carries
                // every changed URL and the status built from all of them.
                if (isChange)
                {
                    localstatus = MyJson.SerializeObject(ErrorCode, "");
                    para.Add(Sem.IdeaEditor.LocalStatus, localstatus, false);
                }
                return isChange;
            }
            catch (Exception e)
            {
                // On an exception the method returns false. The caller then skips the row, so any
                // parameters already added to para are never written.
                Log.log.Error("异常", e);
                return false;
            }
        }

        /// <summary>
        /// 移除参数
        /// </summary>
        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // The out lists are assigned before the try, so they stay empty, non-null lists on
            // every early return and on failure.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();

            try
            {
                if ((aProgress != null && aProgress.IsCancel) ||
                    (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }

                var _Index = DBKeyHelper.GetTableIndex(aAcc);

                var _Column = new List<SqlColumn>
                {
                    Sem.IdeaEditor.PcDestinationUrl,
                    Sem.IdeaEditor.MobileDestinationUrl
                };
                #region 移除跟踪组件
                _Column.AddRange(_ideaBaseColumns);
                #endregion

                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var command = Sem.IdeaEditor.Select(_Column.ToArray());
                command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.IdeaEditor.IdeaId, _model);
                var i = 0;
                var commands = new List<Command>();
                var groupIds = new List<long>();
                var planIds = new List<long>();
                command.ExecuteDataReader(_Index, (item) =>
                {
                    if (!BTag.Report(aProgress, e870D233Ms, ref i, 10000))
                    {
                        return false;
                    }

                    //修改本地状态
                    ParameterArray para = new ParameterArray();
                    // As in AddParameter, a missing local status column yields an empty string
                    // rather than a failed read.
                    var _c = GetAllColumns(_Column).FirstOrDefault(it => it.Name.ToLower() == "localstatus");
                    var localstatus = _c != null ? (string)item[_c] : string.Empty;

                    // RemoveUrlParam reports whether either URL changed. Rows it reports as
                    // unchanged get no update.
                    bool chage = RemoveUrlParam(item, _Column, localstatus, aAcc,
                         ref para);
                    if (!chage)
                    {
                        return true;
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return false;
                    }

                    para.Add(Sem.IdeaEditor.IsLocalModify, true, false);
                    commands.Add(Sem.IdeaEditor.Update(para).Where(Sem.IdeaEditor.IdeaId == (long)item[Sem.IdeaEditor.IdeaId]));

                    BTag.ExequteCommand(commands, _Index, 10000);
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, e870D233Ms, ref i, 0);

                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();
            }
            catch (Exception exception)
            {
                Log.log.Error("异常", exception);
            }
        }

        /// <summary>
        /// Strips tracking parameters from both destination URLs with TrackURLSplit.GetDelNewUrl.
        /// Unlike the append path, it checks neither for an empty URL nor for a result flag: a URL
        /// counts as changed whenever the stripped value differs from the stored one.
        /// </summary>
        private static bool RemoveUrlParam(DataReaderItem item, List<SqlColumn> _AllColumn, string localstatus, long accId, ref ParameterArray para)
        {
            bool isChange = false;
            try
            {
                var ErrorCode = MyJson.Deserialize<List<LocalStatusModel>>(localstatus);
                foreach (var col in _AllColumn)
                {
                    switch (col.Name.ToLower())
                    {
                        case "pcdestinationurl":
                            URLEditResult _PCDestinationUrlresult = TrackURLSplit.GetDelNewUrl((string)item[Sem.IdeaEditor.PcDestinationUrl]);
                            if (_PCDestinationUrlresult.NewValue.Equals((string)item[col]))
                            {
                                continue;
                            }
                            para.Add(Sem.IdeaEditor.PcDestinationUrl, _PCDestinationUrlresult.NewValue, false);
                            // Each changed URL is validated again, and only its own entry in the
                            // local status list is replaced.
                            ErrorCode = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IdeaEditor.PcDestinationUrl, _PCDestinationUrlresult.NewValue, accId), ErrorCode, Sem.IdeaEditor.PcDestinationUrl.Name);
                            isChange = true;
                            break;
                        case "mobiledestinationurl":
                            URLEditResult _MobileDestinationUrlresult = TrackURLSplit.GetDelNewUrl((string)item[Sem.IdeaEditor.MobileDestinationUrl]);
                            if (_MobileDestinationUrlresult.NewValue.Equals((string)item[col]))
                            {
                                continue;
                            }
                            para.Add(Sem.IdeaEditor.MobileDestinationUrl, _MobileDestinationUrlresult.NewValue, false);
                            ErrorCode = ValidCommon.GetLocalStatusModel(IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDestinationUrl, _MobileDestinationUrlresult.NewValue, accId), ErrorCode, Sem.IdeaEditor.MobileDestinationUrl.Name);
                            isChange = true;
                            break;
                        default:
                            continue;
                    }
                }
                // The refreshed local status is added only when something changed, matching the
                // append path.
                if (isChange)
                {
                    localstatus = MyJson.SerializeObject(ErrorCode, "");
                    para.Add(Sem.IdeaEditor.LocalStatus, localstatus, false);
                }
                return isChange;
            }
            catch (Exception e)
            {
                // Errors are logged and reported as no change, so the caller leaves the row as it
                // was.
                Log.log.Error("异常", e);
                return false;
            }

        }
        #endregion

        #region 添加创意

        /// <summary>
        /// Inserts one copy of mIdea per group id in each list value of plans. Each dictionary key
        /// is passed where CopyIdea passes the plan id, and each list element where it passes the
        /// group id.
        /// </summary>
        public static void Add(Progress progress, long acc, MIdea mIdea, Dictionary<long, List<long>> plans)
        {
            try
            {
                if (progress != null && progress.IsCancel)
                {
                    return;
                }
                // Local status is computed once from mIdea's four URLs and reused for every
                // inserted copy, since all copies share the same URLs.
                string localStatus = GetLocalStatus(acc, mIdea);
                DBIndex _Index = DBKeyHelper.GetTableIndex(2, acc);
                int i = 0;
                List<Command> commands = new List<Command>();
                foreach (var plan in plans)
                {
                    if (progress != null && progress.IsCancel)
                    {
                        return;
                    }
                    for (int j = 0; j < plan.Value.Count; j++)
                    {
                        if (!BTag.Report(progress, e870D233Ms, ref i, 10000))
                        {
                            return;
                        }
                        // Each copy gets its own id from GetAddIDBatch, so inserting into three
                        // groups uses three new ids.
                        long ideaId = AddMaterialID.GetAddIDBatch(acc, ELocalMateriayType.Idea);
                        // The insert carries Tag 1, template id 0, the effective idea status and a
                        // Repeat value computed by RepeatTagOf from title, description 1 and
                        // description 2 joined.
                        commands.Add(Sem.IdeaEditor.Insert(new Parameter[]
                        {
                            Sem.IdeaEditor.IdeaId == ideaId,
                            Sem.IdeaEditor.Title == mIdea.IdeaTitle,
                            Sem.IdeaEditor.Description1 == mIdea.Desc1,
                            Sem.IdeaEditor.Description2 == mIdea.Desc2,
                            Sem.IdeaEditor.MobileDestinationUrl == mIdea.MobileVisitUrl,
                            Sem.IdeaEditor.PcDestinationUrl == mIdea.VisitUrl,
                            Sem.IdeaEditor.MobileDisplayUrl == mIdea.MobileShowUrl,
                            Sem.IdeaEditor.PcDisplayUrl == mIdea.ShowUrl,
                            Sem.IdeaEditor.Pause == (short)(int)mIdea.Pause,
                            Sem.IdeaEditor.Tag == (short)1,
                            Sem.IdeaEditor.IdeaTemplateId == 0,
                            Sem.IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.Idea),
                            Sem.IdeaEditor.LocalStatus == localStatus,
                            Sem.IdeaEditor.Repeat == BTag.RepeatTagOf(mIdea.IdeaTitle + mIdea.Desc1 + mIdea.Desc2)
                        }));
                        // Three commands are queued for each copy, in this order: the editor row,
                        // the idea list row, and the add tag row with the shared local status.
                        commands.Add(BIdeaList.InsertCommand(ideaId, plan.Value[j], plan.Key, mIdea.IdeaTitle, mIdea.Desc1, mIdea.Desc2, 0));
                        commands.Add(BTag.InsertTagCommand(ideaId, plan.Value[j], plan.Key, ETagType.Add, ELocalMateriayType.Idea, localStatus, null));
                        BTag.ExequteCommand(commands, _Index, 10000);
                    }
                }
                BTag.Report(progress, e870D233Ms, ref i, 0);
                // After the loops, the remaining commands are handed over with 0, and progress is
                // reported with 0 just before.
                BTag.ExequteCommand(commands, _Index, 0);
            }
            catch (Exception exception)
            {
                Log.log.Error("异常", exception);
            }
        }

        /// <summary>
        /// 校验新建创意的链接，生成本地状态
        /// </summary>
        private static string GetLocalStatus(long acc, MIdea mIdea)
        {
            // Validates the PC and mobile destination URLs and display URLs in turn. Each non-null
            // result replaces that column's entry in the status list. A null result is skipped
            // here, so no entry is added for that column.
            try
            {
                List<LocalStatusModel> statusList = new List<LocalStatusModel>();
                ValidResult validResult = IdeaValid.ValidColumn(Sem.IdeaEditor.PcDestinationUrl, mIdea.VisitUrl, acc);
                if (validResult != null)
                {
                    statusList = GetLocalStatusModel(validResult, statusList, Sem.IdeaEditor.PcDestinationUrl.Name);
                }
                validResult = IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDestinationUrl, mIdea.MobileVisitUrl, acc);
                if (validResult != null)
                {
                    statusList = GetLocalStatusModel(validResult, statusList, Sem.IdeaEditor.MobileDestinationUrl.Name);
                }
                validResult = IdeaValid.ValidColumn(Sem.IdeaEditor.PcDisplayUrl, mIdea.ShowUrl, acc);
                if (validResult != null)
                {
                    statusList = GetLocalStatusModel(validResult, statusList, Sem.IdeaEditor.PcDisplayUrl.Name);
                }
                validResult = IdeaValid.ValidColumn(Sem.IdeaEditor.MobileDisplayUrl, mIdea.MobileShowUrl, acc);
                if (validResult != null)
                {
                    statusList = GetLocalStatusModel(validResult, statusList, Sem.IdeaEditor.MobileDisplayUrl.Name);
                }
                if (statusList != null)
                {
                    return MyJson.SerializeObject(statusList, "");
                }
                // An empty string is returned when there is no list, and also, through the catch
                // below, when validation or serialization fails.
                return "";
            }
            catch (Exception exception)
            {
                Log.log.Error("异常", exception);
                return "";
            }
        }

        /// <summary>
        /// Replaces or removes one column's entry in the status list and returns the list. With a
        /// result, every entry for that column is removed and a single new entry is appended. For
        /// example, given [Pc=3, Mobile=5] and a Pc result of 7, the list becomes [Mobile=5, Pc=7].
        /// </summary>
        private static List<LocalStatusModel> GetLocalStatusModel(ValidResult validResult, List<LocalStatusModel> statusList, string validColumn)
        {
            if (validResult != null)
            {
                // A null list is replaced by a new one only when there is a result to store.
                if (statusList == null)
                {
                    statusList = new List<LocalStatusModel>();
                }
                else
                {
                    statusList.RemoveAll(it => it.ColumnName == validColumn);
                }
                statusList.Add(new LocalStatusModel
                {
                    ColumnName = validColumn,
                    ErrorCode = validResult.ErrorCode
                });
            }
            else if (statusList != null)
            {
                // Without a result, only the entries for this column are removed. A null list
                // stays null and is returned as null.
                statusList.RemoveAll(it => it.ColumnName == validColumn);
            }
            return statusList;
        }

        #endregion
    }
}
