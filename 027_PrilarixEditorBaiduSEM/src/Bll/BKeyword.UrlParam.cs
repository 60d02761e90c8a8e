/*
 * Rewrites keyword destination URLs in bulk and provides small keyword lookups over the account
 * databases. AddParameter and DeleteParameter select the PC and mobile URL columns plus
 * _keywordBaseColumns for one account. They stream the rows into a per-call state object whose row
 * callback calls AddKeywordParameter or DeleteKeywordParameter, and an update command is queued
 * only for rows whose URLs changed. The queued commands run after the reader finishes, and
 * progress advances through BTag.Report under the shared ProgressLock. URLEditHttp, ReplaceUrl and
 * AppendUrlParameter transform one URL string, while SetColumnParameter, SelectStatisReport50 and
 * the lookup helpers build parameter arrays or queries over the keyword, group, plan and account
 * tables.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl.Controls.ExWordEdit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BKeyword
    {
        #region 条件修改
        #region 更改关键词参数
        /// <summary>
        /// 更改关键词参数
        /// </summary>
        /// <param name="column">关键词列</param>
        /// <param name="value">值</param>
        /// <param name="parameterArray">参数数组</param>
        private static void SetColumnParameter(Prilarix.Data.V3.Column column, object value, Prilarix.Data.V3.ParameterArray parameterArray)
        {
            // The branch is chosen by exact, case-sensitive comparison of the column name with
            // ConstJw constants. A name that matches no branch adds nothing to parameterArray.
            string name = column.Name;
            // These three columns are stored as the plain ToString of the value. A null value
            // throws here, because value.ToString() is called without a check.
            if (name == ConstJw.C2584 || name == ConstJw.C2620 || name == ConstJw.C2664)
            {
                string s = value.ToString();
                parameterArray.Add(column, s, true);
            }
            else if (name == ConstJw.C2884)
            {
                string c = value.ToString();
                parameterArray.Add(column, c, true);
                // Besides the column itself, the repeat tag that BTag.RepeatTagOf derives from the
                // same string goes into the Repeat column, so the two stay in step for every edit
                // of this column.
                long? repeat = BTag.RepeatTagOf(c);
                parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.Repeat, repeat, false);
            }
            else if (name == ConstJw.C2902)
            {
                // Conversions in this and the following branches pass 0 as the fallback argument
                // to MyConvert, so the stored type differs per column (double, short widened to
                // int, int, decimal).
                double? wp = Prilarix.Common.MyConvert.ToDouble(value, 0d);
                parameterArray.Add(column, wp, true);
            }
            else if (name == ConstJw.C59104)
            {
                int? id = Prilarix.Common.MyConvert.ToShort(value, 0);
                parameterArray.Add(column, id, true);
            }
            else if (name == ConstJw.C3182)
            {
                int? number = Prilarix.Common.MyConvert.ToInt(value, 0);
                parameterArray.Add(column, number, true);
            }
            else if (name == ConstJw.C59420 || name == ConstJw.C59452)
            {
                // Both columns share the decimal conversion. The fallback is written as 0L and
                // passed to ToDecimal.
                decimal ut = Prilarix.Common.MyConvert.ToDecimal(value, 0L);
                parameterArray.Add(column, ut, true);
            }
            else if (name == ConstJw.C57786)
            {
                // This column holds the value as JSON text with null members left out, not as a
                // scalar.
                string json = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(value, "");
                parameterArray.Add(column, json, true);
            }
        }
        #endregion
        #region 增加参数
        /// <summary>
        /// 增加参数
        /// </summary>
        /// <param name="aProgress">进度条控制类</param>
        /// <param name="aAcc">账号Id</param>
        /// <param name="_model">条件模型</param>
        /// <param name="_count">计数器</param>
        /// <param name="urlParam">URL 模型</param>
        /// <param name="_Resu">是否执行了参数添加</param>
        public static void AddParameter(Prilarix.Common.Progress aProgress, long aAcc, Prilarix.Editor.BaiduSEM.Model.GetExSelectedModel _model, 
            int _count, Prilarix.Editor.BaiduSEM.Model.MUrlParam urlParam, ref bool _Resu)
        {
            // Per-call state for the reader callback: val.AddRow runs once per row and reads the
            // progress, URL defaults, table index and column list from here.
            BKeyword.AddParameterState val = new BKeyword.AddParameterState();
            val.aProgress = aProgress;
            val.urlParam = urlParam;
            val.aAcc = aAcc;
            try
            {
                // The account is processed only when the selection model lists it in GetDic or
                // when IsExceptSelected is set. Otherwise the call returns before any query,
                // leaving _Resu unchanged.
                if (!_model.GetDic.Keys.Contains(val.aAcc) && !_model.IsExceptSelected)
                {
                    return;
                }
                // The table index for this account is resolved once and reused by the count, the
                // reader and the queued update commands.
                val._Index = DBKeyHelper.GetTableIndex(0, val.aAcc);
                bool flag = BConvertReport.IsConv(val.aAcc);
                // _Resu reports to the caller whether the URL-changing path was taken (true) or
                // only the counting path below (false).
                _Resu = flag;
                if (!flag)
                {
                    // When BConvertReport.IsConv is false, nothing is edited. The matching
                    // keywords are only counted so that the progress total still includes them.
                    Command command = Prilarix.Data.V3.Sem.KeywordEditor
                        .Select(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId);
                    command.WhereBuilder = BTag.GetExWhere(val.aAcc,
                        Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, 
                        _model);
                    // The count overwrites the incoming _count argument. Because _count is passed
                    // by value, the caller does not see this number.
                    _count = command.ExecuteCount(val._Index);
                    // The read, add and set on the progress value is done under ProgressTotalLock
                    // so that other code locking the same object cannot interleave and lose an
                    // increment. For example, a progress value of 120 and a count of 30 become
                    // 150.
                    lock (ProgressTotalLock)
                    {
                        int num = MyConvert.ToInt(val.aProgress.Value, 0);
                        num += _count;
                        val.aProgress.SetValue(num);
                    }
                    return;
                }
                // The cancel flag and the account filter are checked again before the more
                // expensive setup. A null aProgress is treated as not cancelled.
                if ((val.aProgress != null && val.aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(val.aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }
                // Only the first allowed PC and mobile domains are used as defaults for empty
                // URLs. If either list is empty, indexing throws and the catch below ends the
                // call.
                val._DefaultUrl = AllowDomainFactory.GetPCAllowDomain(val.aAcc)[0];
                val._MobileDefaultUrl = AllowDomainFactory.GetMobileAllowDomain(val.aAcc)[0];
                // The PC and mobile parameter strings come from DafaultValueConfig and are the
                // same for every row of this call.
                val._PCPara = DafaultValueConfig.mPCPara;
                val._MPara = DafaultValueConfig.mMPara;
                // The two URL columns come first so the row callback can match them by name. The
                // shared columns from _keywordBaseColumns are added after them.
                val._Column = new List<Prilarix.Data.V3.SqlColumn> {
                    Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl,
                    Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl
                };
                // AddKeywordParameter walks this whole list but only reacts to the two URL
                // columns. The base columns supply the keyword id read by AddRow.
                val._Column.AddRange(_keywordBaseColumns);
                // This is a last cancellation check before the reader starts. Once streaming
                // begins, cancellation is not checked in this method.
                if (val.aProgress != null && val.aProgress.IsCancel)
                {
                    return;
                }
                // This uses the same filter as the counting path, so both paths cover the same set
                // of keywords for the account.
                Command command2 = Prilarix.Data.V3.Sem.KeywordEditor.Select(val._Column.ToArray());
                command2.WhereBuilder = BTag.GetExWhere(val.aAcc,
                    Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                    _model);
                // The row counter and the command list must be fresh before the reader starts,
                // because AddRow increments i and appends to commands for each row.
                val.i = 0;
                val.commands = new List<Command>();
                // Rows are streamed into val.AddRow with 10000 as the last numeric argument. The
                // collected commands are executed only after the reader has finished.
                command2.ExecuteDataReader(val._Index, new Func<Prilarix.Data.V3.DataReaderItem, bool>(val.AddRow), 10000, true);
                // The updates queued by AddRow run only after the reader has finished. A final
                // BTag.Report then passes on whatever remains in the counter i.
                BTag.ExequteCommand(val.commands, val._Index, 0);
                BTag.Report(val.aProgress, ProgressLock, ref val.i, 0);
            }
            catch (Exception ex2)
            {
                // Any exception in this method is passed to Error together with ConstJw.C57506 and
                // not rethrown. Commands queued but not yet run are then dropped.
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ConstJw.C57506, ex2);
            }
        }
        /// <summary>
        /// 批量增加URL参数
        /// </summary>
        /// <param name="reader">数据行</param>
        /// <param name="columns">URL 列</param>
        /// <param name="localStatus">本地状态</param>
        /// <param name="pcPara">计算机参数</param>
        /// <param name="mobilePara">移动参数</param>
        /// <param name="pcDomain">计算机默认域名</param>
        /// <param name="mobileDomain">移动默认域名</param>
        /// <param name="urlParam">URL 模型</param>
        /// <param name="keywordId">关键词Id</param>
        /// <param name="parameterArray">参数数组</param>
        /// <param name="newLocalStatus">新的本地状态</param>
        /// <returns>状态</returns>
        private static bool AddKeywordParameter(Prilarix.Data.V3.DataReaderItem reader, List<Prilarix.Data.V3.SqlColumn> columns, string localStatus, string pcPara, string mobilePara,
            string pcDomain, string mobileDomain, Prilarix.Editor.BaiduSEM.Model.MUrlParam urlParam,
            long keywordId, ref Prilarix.Data.V3.ParameterArray parameterArray, ref string newLocalStatus)
        {
            // res never changes from true, so each t |= res below simply marks that at least one
            // URL was changed.
            bool res = true;
            try
            {
                bool t = false;
                // kk is the per-column status list parsed from localStatus. AddRow always passes
                // "[]", so it starts empty for each row.
                List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel> kk = 
                    Prilarix.Common.MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>(localStatus);
                // Columns are visited in list order. A column is recognised by its lowercased
                // name, so the casing of SqlColumn.Name does not matter here.
                foreach (Prilarix.Data.V3.SqlColumn item in columns)
                {
                    string item2 = item.Name.ToLower();
                    if (item2 == ConstJw.C9598 /* "pcdestinationurl"*/)
                    {
                        // An empty or null stored URL is replaced by ConstJw.C3934 followed by the
                        // account's default PC domain. The parameters are then added to that base
                        // instead.
                        string a = (string)reader[Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl];
                        if (string.IsNullOrEmpty(a))
                        {
                            a = ConstJw.C3934 /* "http://"*/ + pcDomain;
                        }
                        Prilarix.ExControl.Controls.ExWordEdit.URLEditResult urlEditResult1 = null;
                        // PC URLs are edited only when urlParam.Type contains 0. Position 0
                        // selects GetNewUrl and Position 1 selects GetNewUrlWithPara.
                        if (urlParam.Type.Contains(0))
                        {
                            if (urlParam.Position == 0)
                            {
                                urlEditResult1 =
                                    TrackURLSplit.GetNewUrl(a, pcPara);
                            }
                            else if (urlParam.Position == 1)
                            {
                                urlEditResult1 =
                                    TrackURLSplit.GetNewUrlWithPara(a, pcPara);
                            }
                            // With a Position other than 0 or 1, the result stays null, and
                            // reading Result throws into the catch, which returns false. The new
                            // URL is kept only when the edit succeeded and the text differs from
                            // the stored value. For example, an empty stored URL always differs
                            // from the generated default-domain URL.
                            if (urlEditResult1.Result && !urlEditResult1.NewValue.Equals((string)reader[item]))
                            {
                                parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl, urlEditResult1.NewValue, false);
                                // The new URL is validated for this keyword, and the outcome is
                                // merged into kk under the PC URL column name. This keeps the
                                // local status in step with the written value.
                                kk = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl, urlEditResult1.NewValue, keywordId), kk, Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl.Name);
                                t |= res;
                            }
                        }
                    }
                    else if (item2 == ConstJw.C9634 /* "mobiledestinationurl"*/)
                    {
                        // This is the mobile counterpart of the PC branch. It uses the mobile
                        // default domain, urlParam.Type value 1 and the mobile parameter string.
                        string b = (string)reader[Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl];
                        if (string.IsNullOrEmpty(b))
                        {
                            b = ConstJw.C3934 /* "http://"*/ + mobileDomain;
                        }
                        Prilarix.ExControl.Controls.ExWordEdit.URLEditResult urlEditResult2 = null;
                        if (urlParam.Type.Contains(1))
                        {
                            if (urlParam.Position == 0)
                            {
                                urlEditResult2 =
                                    TrackURLSplit.GetNewUrl(b, mobilePara);
                            }
                            else if (urlParam.Position == 1)
                            {
                                urlEditResult2 =
                                    TrackURLSplit.GetNewUrlWithPara(b, mobilePara);
                            }
                            // As on the PC side, an unchanged or failed edit adds nothing for this
                            // column.
                            if (urlEditResult2.Result && !urlEditResult2.NewValue.Equals((string)reader[item]))
                            {
                                parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl, urlEditResult2.NewValue, false);
                                kk = ValidCommon.GetLocalStatusModel(
                                    KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl,
                                    urlEditResult2.NewValue, keywordId), kk, Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl.Name);
                                t |= res;
                            }
                        }
                    }
                }
                // When neither URL changed, false is returned and parameterArray and
                // newLocalStatus are left as they were, so the caller queues no update for the
                // row.
                if (!t)
                {
                    return t;
                }
                // The merged status list is serialised once for both columns. It is written to the
                // caller through newLocalStatus and into the update as LocalStatus.
                localStatus = Prilarix.Common.MyJson.SerializeObject(kk, "");
                newLocalStatus = localStatus;
                parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus, localStatus, false);
                return t;
            }
            catch (Exception ex)
            {
                // Any failure while editing the row is passed to Error and reported as false,
                // which makes AddRow skip that row's update.
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ConstJw.C57534 /*"实现URL批量添加出现错误"*/, ex);
                return false;
            }
        }
        #endregion
        #region 删除参数
        /// <summary>
        /// URL批量删除参数
        /// </summary>
        /// <param name="aProgress">进度条控制类</param>
        /// <param name="aAcc">账号Id</param>
        /// <param name="_model">条件模型</param>
        /// <param name="_planid">涉及的计划Id</param>
        public static void DeleteParameter(Prilarix.Common.Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> _planid)
        {
            // Per-call state for the DeleteRow reader callback. planID collects the plan of each touched
            // keyword.
            BKeyword.DeleteParameterState val = new BKeyword.DeleteParameterState();
            val.aProgress = aProgress;
            val.aAcc = aAcc;
            // _planid is assigned before the try block, so callers get an empty list when the call
            // returns early or fails.
            _planid = new List<long>();
            try
            {
                // The call returns at once when the progress was cancelled or when the account is
                // neither selected nor covered by IsExceptSelected. Unlike AddParameter, there is
                // no conversion check or counting path.
                if ((val.aProgress != null && val.aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(val.aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }
                // The table index and the column list follow the same layout as in AddParameter,
                // with the two URL columns first and the shared base columns after them.
                val._Index = DBKeyHelper.GetTableIndex(0, val.aAcc);
                val._Column = new List<Prilarix.Data.V3.SqlColumn>
                {
                    Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl,
                    Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl
                };
                val._Column.AddRange(_keywordBaseColumns);
                if (val.aProgress != null && val.aProgress.IsCancel)
                {
                    return;
                }
                // planID must exist before the reader starts, because DeleteRow appends to it for
                // each changed row.
                val.planID = new List<long>();
                Command command = Prilarix.Data.V3.Sem.KeywordEditor.Select(val._Column.ToArray());
                command.WhereBuilder = BTag.GetExWhere(val.aAcc, 
                    Prilarix.Data.V3.Sem.KeywordEditor.KeywordId, 
                    _model);
                val.i = 0;
                val.commands = new List<Command>();
                // Each row goes through DeleteRow. The update commands it queues run only after
                // the reader completes, followed by a final progress report.
                command.ExecuteDataReader(val._Index, new Func<Prilarix.Data.V3.DataReaderItem, bool>(val.DeleteRow), 10000, true);
                BTag.ExequteCommand(val.commands, val._Index, 0);
                BTag.Report(val.aProgress, ProgressLock, ref val.i, 0);
                // A plan that contains several changed keywords is returned once, in the order of
                // its first appearance.
                _planid.AddRange(Enumerable.Distinct<long>(val.planID).ToList());
            }
            catch (Exception ex)
            {
                // Errors are passed to Error and not rethrown. Plan ids gathered before the
                // failure are not copied into _planid.
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ConstJw.C57506, ex);
            }
        }
        #region 执行
        /// <summary>
        /// 执行
        /// </summary>
        private static bool DeleteKeywordParameter(Prilarix.Data.V3.DataReaderItem reader, List<Prilarix.Data.V3.SqlColumn> columns, string localStatus,
            long keywordId,
            ref Prilarix.Data.V3.ParameterArray parameterArray, ref string newLocalStatus)
        {
            // As in AddKeywordParameter, res is always true, so hasValue only records that some
            // URL changed.
            bool res = true;
            try
            {
                bool hasValue = false;
                // The status list starts from the localStatus text, which DeleteRow always passes
                // as "[]".
                List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel> kk = MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>(localStatus);
                foreach (Prilarix.Data.V3.SqlColumn item in columns)
                {
                    string text = item.Name.ToLower();
                    if (text == ConstJw.C9598 /* "pcdestinationurl"*/)
                    {
                        // GetDelNewUrl computes the URL with its parameters removed. The result's
                        // Result flag is not consulted here, only its NewValue.
                        var urlEditResult1 = TrackURLSplit.GetDelNewUrl((string)reader[Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl]);
                        // When removal leaves the URL unchanged, the column is skipped, so no
                        // update or status entry is made for it.
                        if (urlEditResult1.NewValue.Equals((string)reader[item]))
                        {
                            continue;
                        }
                        // The stripped URL is queued, validated for this keyword and merged into
                        // the status list under the PC URL column name.
                        parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl, urlEditResult1.NewValue, false);
                        kk = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl, urlEditResult1.NewValue, keywordId),
                            kk, Prilarix.Data.V3.Sem.KeywordEditor.PcDestinationUrl.Name);
                        hasValue |= res;
                    }
                    else if (text == ConstJw.C9634 /* "mobiledestinationurl"*/)
                    {
                        // This is the mobile URL counterpart. It is processed the same way as the
                        // PC branch.
                        var urlEditResult2 = TrackURLSplit.GetDelNewUrl((string)reader[Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl]);
                        if (urlEditResult2.NewValue.Equals((string)reader[item]))
                        {
                            continue;
                        }
                        parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl, urlEditResult2.NewValue, false);
                        kk = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl, urlEditResult2.NewValue, keywordId),
                            kk, Prilarix.Data.V3.Sem.KeywordEditor.MobileDestinationUrl.Name);
                        hasValue |= res;
                    }
                }
                // When neither URL changed, false is returned and the caller neither queues an
                // update nor records the plan.
                if (!hasValue)
                {
                    return hasValue;
                }
                // The status list is serialised once and returned both through newLocalStatus and
                // as the LocalStatus parameter.
                localStatus = Prilarix.Common.MyJson.SerializeObject(kk, "");
                newLocalStatus = localStatus;
                parameterArray.Add(Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus, localStatus, false);
                return hasValue;
            }
            catch (Exception ex)
            {
                // Failures are passed to Error with ConstJw.C57562 and reported as false, so the
                // row is left unchanged.
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ConstJw.C57562, ex);
                return false;
            }
        }
        #endregion
        #endregion
        #endregion
        #region URL 编辑
        /// <summary>
        /// URL 编辑  根据URL模式进行替换
        /// </summary>
        /// <param name="aInput">原始URL</param>
        /// <param name="aModel">条件模型</param>
        /// <returns></returns>
        public static Prilarix.ExControl.Controls.ExWordEdit.URLEditResult URLEditHttp(string aInput, Prilarix.Editor.BaiduSEM.Common.MConditionTemplate aModel)
        {
            try
            {
                Prilarix.ExControl.Controls.ExWordEdit.URLEditResult urlEditResult = new Prilarix.ExControl.Controls.ExWordEdit.URLEditResult();
                // The URL option picks the transform. AddOnHead goes through ReplaceUrl and
                // ReplaceAll goes through AppendUrlParameter. Any other option returns the newly
                // constructed result untouched.
                switch (aModel.URLModel.URLOpt)
                {
                    case Prilarix.ExControl.EURLEditOpt.AddOnHead:
                        // ReplaceUrl discards aInput apart from its scheme and returns
                        // aModel.URLModel.Str as the new value.
                        urlEditResult = ReplaceUrl(aInput, aModel.URLModel.Str);
                        break;
                    case Prilarix.ExControl.EURLEditOpt.ReplaceAll:
                        urlEditResult = AppendUrlParameter(aInput, aModel);
                        break;
                }
                return urlEditResult;
            }
            catch (Exception ex)
            {
                // Exceptions are passed to Error, and null is returned. Callers must check for
                // null before reading the result.
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ex);
                return null;
            }
        }
        #region 追加参数
        /// <summary>
        /// 追加参数
        /// </summary>
        /// <param name="url">原始URL</param>
        /// <param name="template">条件模型</param>
        /// <returns></returns>
        private static Prilarix.ExControl.Controls.ExWordEdit.URLEditResult AppendUrlParameter(string url, Prilarix.Editor.BaiduSEM.Common.MConditionTemplate template)
        {
            try
            {
                Prilarix.ExControl.Controls.ExWordEdit.URLEditResult res = new Prilarix.ExControl.Controls.ExWordEdit.URLEditResult();
                // The separator depends on whether the URL already has a query mark. For example,
                // "abc" with Str "k=v" becomes "abc?k=v", and "abc?p=1" becomes "abc?p=1&k=v".
                if (!url.Contains(ConstJw.C4914 /* "?"*/))
                {
                    url = url + ConstJw.C4914 /* "?"*/ + template.URLModel.Str;
                }
                else
                {
                    url = url + ConstJw.C8878 /* "&"*/ + template.URLModel.Str;
                }
                // This path always reports success. The existing query is not checked for a
                // duplicate of the appended text.
                res.NewValue = url;
                res.Result = true;
                return res;
            }
            catch (Exception ex)
            {
                // A null url makes Contains throw. That failure is passed to Error with
                // ConstJw.C59478, and null is returned.
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ConstJw.C59478, ex);
                return null;
            }
        }
        #endregion
        #region 替换URL
        /// <summary>
        /// 替换URL,新URL无协议头时沿用原始URL的协议头
        /// </summary>
        /// <param name="url">原始URL</param>
        /// <param name="newUrl">新URL</param>
        /// <returns></returns>
        private static Prilarix.ExControl.Controls.ExWordEdit.URLEditResult ReplaceUrl(string url, string newUrl)
        {
            try
            {
                string downHandDetailUrl = string.Empty;
                if (url.StartsWith(ConstJw.C3934 /* "http://"*/))
                {
                    downHandDetailUrl = ConstJw.C3934 /* "http://"*/;
                }
                if (url.StartsWith(ConstJw.C3952 /* "https://"*/))
                {
                    downHandDetailUrl = ConstJw.C3952 /* "https://"*/;
                }
                Prilarix.ExControl.Controls.ExWordEdit.URLEditResult res = new Prilarix.ExControl.Controls.ExWordEdit.URLEditResult
                {
                    NewValue = newUrl,
                    Result = true
                };
                // A scheme is added only when the new URL is non-empty and has none of its own. An
                // empty newUrl is returned unchanged with Result true.
                if (!string.IsNullOrEmpty(res.NewValue) && !res.NewValue.StartsWith(ConstJw.C3934 /* "http://"*/) && !res.NewValue.StartsWith(ConstJw.C3952 /* "https://"*/))
                {
                    if (!string.IsNullOrEmpty(downHandDetailUrl))
                    {
                        res.NewValue = downHandDetailUrl + res.NewValue;
                    }
                    else
                    {
                        // When the original had no recognised scheme either, ConstJw.C3934 is put
                        // in front, so the result always carries a scheme.
                        res.NewValue = ConstJw.C3934 /* "http://"*/ + res.NewValue;
                    }
                }
                return res;
            }
            catch (Exception ex)
            {
                d63qWSIyIZL3H9ICWt.Bsq4mULBmHMX50bRdw.IGatGNaS4.Error(ex);
                return null;
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// 50 转化数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aColumns"></param>
        /// <param name="aSort"></param>
        /// <returns></returns>
        public static Prilarix.Data.V3.DataReader SelectStatisReport50(Prilarix.Data.V3.DBIndex item,
            Prilarix.Data.V3.SqlColumn[] aColumns,
            Prilarix.Data.V3.Sort aSort)
        {
            // The selected columns may come from any joined table, since the keyword rows are
            // joined through group and plan up to the account.
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.KeywordList.Select(aColumns);
            command.InnerJoin(Prilarix.Data.V3.Sem.KeywordList, Prilarix.Data.V3.Sem.GroupList, new ColumnPair[1]
            {
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.KeywordList.GroupId, Prilarix.Data.V3.Sem.GroupList.GroupId)
            });
            command.InnerJoin(Prilarix.Data.V3.Sem.GroupList, Prilarix.Data.V3.Sem.PlanList, new ColumnPair[1]
            {
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.GroupList.PlanId, Prilarix.Data.V3.Sem.PlanList.PlanId)
            });
            command.InnerJoin(Prilarix.Data.V3.Sem.PlanList, Prilarix.Data.V3.Sem.Account, new ColumnPair[1]
            {
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.PlanList.AccountId, Prilarix.Data.V3.Sem.Account.AccountId)
            });
            // A left join is used so that keywords without a row in the conversion statistics
            // table still appear, with empty statistics columns.
            command.LeftJoin(Prilarix.Data.V3.Sem.KeywordList, Prilarix.Data.V3.Sem.KeywordReportConvertStatis, new ColumnPair[1]
            {
                new Prilarix.Data.V3.ColumnPair(Prilarix.Data.V3.Sem.KeywordList.KeywordId, Prilarix.Data.V3.Sem.KeywordReportConvertStatis.KeywordId)
            });
            command.Sort = aSort;
            // Only the first 50 rows in the aSort order are returned. The caller owns and must
            // read the returned reader.
            command.Limit = new Prilarix.Data.V3.Limit(50);
            Prilarix.Data.V3.DataReader result = command.ExecuteDataReader(item);
            return result;
        }
        #region 检测账号中是否有该关键词
        /// <summary>
        /// 检测账号中是否有该关键词
        /// </summary>
        /// <param name="item">Index索引</param>
        /// <param name="aGroupId">组Id</param>
        /// <param name="repeat">重复标识</param>
        /// <param name="columns">附加列</param>
        /// <returns></returns>
        internal static Prilarix.Data.V3.DataReaderItem? IsExistsKeyword(Prilarix.Data.V3.DBIndex item,
            long aGroupId, long repeat, 
            List<Prilarix.Data.V3.SqlColumn> columns)
        {
            // KeywordId, LocalStatus and Tag are always selected. Extra columns are appended after
            // them, and a null columns list adds nothing.
            List<Prilarix.Data.V3.SqlColumn> list = new List<Prilarix.Data.V3.SqlColumn>
            {
                Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus,
                Prilarix.Data.V3.Sem.KeywordEditor.Tag
            };
            if (columns != null)
            {
                list.AddRange(columns);
            }
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.KeywordList.Select(list.ToArray());
            // The match is on both the repeat tag and the group id, so the same keyword in another
            // group is not found.
            command.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordEditor.Repeat == repeat);
            command.WhereBuilder.And(Prilarix.Data.V3.Sem.KeywordList.GroupId == aGroupId);
            Prilarix.Data.V3.DataReader r = command.ExecuteDataReader(item);
            Prilarix.Data.V3.DataReaderItem? i = null;
            // All rows are read and the last one is kept. No match yields null, and duplicates
            // resolve to the last row the reader returns.
            foreach (Prilarix.Data.V3.DataReaderItem item3 in r.Read())
            {
                i = item3;
            }
            return i;
        }
        #endregion
        #region 根据关键词Id获取关键词
        /// <summary>
        /// 根据关键词Id获取关键词
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aKeywordId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        internal static Prilarix.Data.V3.DataReaderItem? GetKeywordById(Prilarix.Data.V3.DBIndex item,
            long aKeywordId, List<Prilarix.Data.V3.SqlColumn> columns)
        {
            // The fixed leading columns match IsExistsKeyword, so callers can read the same three
            // fields from either lookup.
            List<Prilarix.Data.V3.SqlColumn> list = new List<Prilarix.Data.V3.SqlColumn>
            {
                Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
                Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus,
                Prilarix.Data.V3.Sem.KeywordEditor.Tag
            };
            if (columns != null)
            {
                list.AddRange(columns);
            }
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.KeywordEditor.Select(list.ToArray());
            // Selection is by keyword id alone, without an account or group filter. The index
            // passed in decides which account's table is searched.
            command.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == aKeywordId);
            Prilarix.Data.V3.DataReader dataReader = command.ExecuteDataReader(item);
            Prilarix.Data.V3.DataReaderItem? i = null;
            // As in IsExistsKeyword, the last row read is returned, or null when no keyword has
            // this id.
            foreach (Prilarix.Data.V3.DataReaderItem item3 in dataReader.Read())
            {
                i = item3;
            }
            return i;
        }
        #endregion
        #region 获取组中关键词的指定字段
        /// <summary>
        /// 获取组中关键词的指定字段
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aGroupId"></param>
        /// <param name="aKeyword"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        internal static long? GetKeywordField(Prilarix.Data.V3.DBIndex item,
            long aGroupId, string aKeyword, Prilarix.Data.V3.SqlColumn column)
        {
            // Only the single requested column is selected. It is filtered by group id and exact
            // keyword text.
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.Sem.KeywordList.Select(column);
            command.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordList.GroupId == aGroupId);
            command.WhereBuilder.And(Prilarix.Data.V3.Sem.KeywordList.Keyword == aKeyword);
            // The scalar is the first column of the first matching row, converted by
            // MyConvert.ToNullableLong, so the column should hold an integral value.
            return MyConvert.ToNullableLong(command.ExecuteScalar(item));
        }
        #endregion

        /// <summary>
        /// AddParameter's per-call state (BKeyword.UrlParam): AddRow runs once per keyword row, adds the
        /// tracking parameters to its links (AddKeywordParameter) and queues the row's update, in the form of
        /// EditPrice's row callback (BKeyword.UrlEdit).
        /// </summary>
        private sealed class AddParameterState
        {
            public Progress aProgress;
            public MUrlParam urlParam;
            public long aAcc;
            public DBIndex _Index;
            public string _DefaultUrl;
            public string _MobileDefaultUrl;
            public string _PCPara;
            public string _MPara;
            public List<SqlColumn> _Column;
            /// <summary>
            /// i counts the rows handled so far. It is passed by reference to BTag.Report after
            /// each row and once more by the method that runs the reader.
            /// </summary>
            public int i;
            /// <summary>
            /// This holds the update commands queued during the read. The method that runs the
            /// reader executes them all in one call after streaming ends.
            /// </summary>
            public List<Command> commands;

            public bool AddRow(DataReaderItem item)
            {
                ParameterArray parameterArray = new ParameterArray();
                // localStatus receives the new status JSON from AddKeywordParameter. It is not
                // used further here, because the same text is already in parameterArray.
                string localStatus = string.Empty;
                // The keyword id is read from the row with a direct cast to long, so that column
                // must be among the selected base columns.
                if (AddKeywordParameter(item, _Column, "[]", _PCPara, _MPara, _DefaultUrl, _MobileDefaultUrl, urlParam,
                    (long)item[Sem.KeywordEditor.KeywordId], ref parameterArray, ref localStatus))
                {
                    // Rows that changed are stamped with the current local time for both
                    // timestamps and tagged as updated before their command is queued.
                    parameterArray.Add(Sem.KeywordEditor.UpdateTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.ModifiedTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.Tag, ETagType.Update);
                    // The update is queued under the row's keyword id and runs after the read, not
                    // at once.
                    BTag.CommandAdd(commands, Sem.KeywordEditor, parameterArray, item[Sem.KeywordEditor.KeywordId]);
                }
                // The counter increases for every row, changed or not, so progress covers all rows
                // read.
                i++;
                BTag.Report(aProgress, ProgressLock, ref i, 0);
                // true is returned for every row, including rows whose edit failed.
                return true;
            }
        }

        /// <summary>
        /// DeleteParameter's per-call state (BKeyword.UrlParam): DeleteRow runs once per keyword row, strips the
        /// tracking parameters from its links (DeleteKeywordParameter), queues the row's update and records its
        /// plan, in the form of EditPrice's row callback (BKeyword.UrlEdit).
        /// </summary>
        private sealed class DeleteParameterState
        {
            public Progress aProgress;
            public long aAcc;
            public DBIndex _Index;
            public List<SqlColumn> _Column;
            /// <summary>
            /// Each changed row adds its plan id here. Duplicates are allowed at this point and
            /// removed only when DeleteParameter copies the list.
            /// </summary>
            public List<long> planID;
            public int i;
            public List<Command> commands;

            public bool DeleteRow(DataReaderItem item)
            {
                ParameterArray parameterArray = new ParameterArray();
                string localStatus = string.Empty;
                // The status again starts from "[]", and the keyword id is read with a direct long
                // cast.
                if (DeleteKeywordParameter(item, _Column, "[]", (long)item[Sem.KeywordEditor.KeywordId], ref parameterArray, ref localStatus))
                {
                    parameterArray.Add(Sem.KeywordEditor.UpdateTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.ModifiedTime, DateTime.Now);
                    parameterArray.Add(Sem.KeywordEditor.Tag, ETagType.Update);
                    BTag.CommandAdd(commands, Sem.KeywordEditor, parameterArray, item[Sem.KeywordEditor.KeywordId]);
                    // The plan id is recorded only for rows that actually changed. The PlanId
                    // column must therefore be among the selected columns, or the cast throws.
                    planID.Add((long)item[Sem.KeywordEditor.PlanId]);
                }
                i++;
                BTag.Report(aProgress, ProgressLock, ref i, 0);
                // Every row counts towards progress, and true is always returned, as in AddRow.
                return true;
            }
        }
    }
}
