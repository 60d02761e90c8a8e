using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Prilarix.Data.V3;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using System.Data;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using System.Runtime.CompilerServices;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Helper;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BIdea.Add.cs's AddParameter and DeleteParameter with the row helpers they call, moved here
    /// word for word (the row's id read as a long, so the where compares the column with it):
    /// ParaEditManager's idea parameter edits call them.
    /// </summary>
    public partial class BIdea
    {
        // The lock AddParameter adds a skipped account's rows to the shared progress under.
        private static readonly object _progressLock = new object();

        /// <summary>
        /// 添加参数（百度）
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aAcc"></param>
        /// <param name="_model"></param>
        /// <param name="_count"></param>
        /// <param name="urlParam"></param>
        /// <param name="_resu"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, int _count, MUrlParam urlParam, ref bool _resu)
        {
            try
            {
                // Returns early when the account is neither in the selection nor covered by an
                // except-selection.
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }
                DBIndex index = DBKeyHelper.GetTableIndex(0, aAcc);
                // Only conversion accounts get parameters added. _resu tells the caller which case
                // applied.
                bool isCon = BConvertReport.IsConv(aAcc);
                _resu = isCon;
                //不是转化用户
                if (!isCon)
                {
                    // For a non-conversion account, the rows that would have been processed are
                    // only counted. Progress is then advanced by that count, so the overall total
                    // still matches the selection.
                    Command commondCount = IdeaEditor.Select(IdeaEditor.IdeaId);
                    commondCount.WhereBuilder = BTag.GetExWhere(aAcc, IdeaEditor.IdeaId, _model);
                    _count = commondCount.ExecuteCount(index);
                    // The lock guards the read-add-write of the shared progress value. Without it,
                    // concurrent calls for several accounts could lose increments. This branch
                    // does not check aProgress for null.
                    lock (_progressLock)
                    {
                        int total = aProgress.Value.ToInt();
                        total += _count;
                        aProgress.SetValue(total);
                    }
                    return;
                }
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                // Takes the first allowed domain of each kind. An empty domain list throws here,
                // and the error is caught and logged below without any change being made.
                string _PCDefaultUrl = AllowDomainFactory.GetPCAllowDomain(aAcc)[0];
                string _MobileDefaultUrl = AllowDomainFactory.GetMobileAllowDomain(aAcc)[0];
                var _PCPara = DafaultValueConfig.mPCPara;
                var _MPara = DafaultValueConfig.mMPara;
                var _Column = new List<SqlColumn>() { IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl };
                _Column.AddRange(_ideaBaseColumns);
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                Command commond = IdeaEditor.Select(_Column.ToArray());
                commond.WhereBuilder = BTag.GetExWhere(aAcc, IdeaEditor.IdeaId, _model);
                int i = 0;
                var CommandList = new List<Command>();
                commond.ExecuteDataReader(index, e =>
                {
                    ParameterArray pramCollenction = new ParameterArray();
                    string localStatus = e.GetString(IdeaEditor.LocalStatus);
                    long valueId = e[IdeaEditor.IdeaId];
                    Command updateCommand = IdeaEditor.Update();

                    // An update is queued only when the helper reports a change. Progress is still
                    // reported for every row read.
                    if (AddParameter(e, _Column, localStatus, _PCPara, _MPara, _PCDefaultUrl, _MobileDefaultUrl, urlParam, aAcc, ref pramCollenction))
                    {
                        updateCommand.Parameters.AddRange(pramCollenction);
                        updateCommand.WhereBuilder = IdeaEditor.IdeaId == valueId;
                        CommandList.Add(updateCommand);
                    }
                    BTag.Report(aProgress, XNije7uAyV, ref i, 0);
                    return true;
                }, 10000, true);
                // Runs the commands still in the list after all rows have been read.
                BTag.ExequteCommand(CommandList, index, 0);
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("添加过程出错", ex);
            }
        }
        /// <summary>
        /// Builds the column updates for one creative row when adding tracking parameters. It
        /// returns true only if at least one URL changed, and then pramCollenction also holds the
        /// rewritten LocalStatus. Any exception returns false, so that row gets no update command
        /// at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AddParameter(DataReaderItem e, List<SqlColumn> aColumns, string localStatus, string defaultExtension, string defaultMExtension, string defaultPcUrl, string defaultMUrl, MUrlParam urlParam, long aAcc, ref ParameterArray pramCollenction)
        {
            bool strt = true;
            try
            {
                bool IsUpdataTabEditor = false;
                var localList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                foreach (SqlColumn Column in aColumns)
                {
                    var columnname = Column.Name.ToLower();
                    if (columnname == IdeaEditor.PcDestinationUrl.Name.ToLower())
                    {
                        var pcurl = (string)e[IdeaEditor.PcDestinationUrl];
                        if (string.IsNullOrEmpty(pcurl))
                        {
                            pcurl = "http://" + defaultPcUrl;
                        }
                        URLEditResult pcurlresult = null;
                        // Type 0 selects the PC URL. If Type does not contain 0, the PC URL is
                        // left untouched even though its column was read.
                        if (urlParam.Type.Contains(0))
                        {
                            // Position 0 uses GetNewUrl and Position 1 uses GetNewUrlWithPara. Any
                            // other Position value leaves the URL unchanged.
                            if (urlParam.Position == 0)
                            {
                                pcurlresult = TrackURLSplit.GetNewUrl(pcurl, defaultExtension);
                                if (pcurlresult.Result)
                                {
                                    // Writes only when the result differs from the stored value.
                                    // Running the same edit twice therefore queues nothing the
                                    // second time for an unchanged URL.
                                    if (!pcurlresult.NewValue.Equals((string)e[Column]))
                                    {
                                        pramCollenction.Add(IdeaEditor.PcDestinationUrl, pcurlresult.NewValue, false);
                                        // The new URL is validated again, and its outcome is
                                        // merged into the row's local status list under the PC URL
                                        // column name.
                                        localList = Prilarix.Editor.BaiduSEM.Valid.ValidCommon.GetLocalStatusModel(Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, pcurlresult.NewValue, aAcc), localList, IdeaEditor.PcDestinationUrl.Name);
                                        IsUpdataTabEditor = IsUpdataTabEditor || strt;
                                    }
                                }
                            }
                            else if (urlParam.Position == 1)
                            {
                                pcurlresult = TrackURLSplit.GetNewUrlWithPara(pcurl, defaultExtension);
                                if (pcurlresult.Result)
                                {
                                    if (!pcurlresult.NewValue.Equals((string)e[Column]))
                                    {
                                        pramCollenction.Add(IdeaEditor.PcDestinationUrl, pcurlresult.NewValue, false);
                                        localList = Prilarix.Editor.BaiduSEM.Valid.ValidCommon.GetLocalStatusModel(Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, pcurlresult.NewValue, aAcc), localList, IdeaEditor.PcDestinationUrl.Name);
                                        IsUpdataTabEditor = IsUpdataTabEditor || strt;
                                    }
                                }
                            }
                        }
                    }
                    else if (columnname == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                    {
                        var mobileurl = (string)e[IdeaEditor.MobileDestinationUrl];
                        if (string.IsNullOrEmpty(mobileurl))
                        {
                            // Same default-domain rule as the PC URL, using the mobile default
                            // domain.
                            mobileurl = "http://" + defaultMUrl;
                        }
                        URLEditResult mbosurlresult = null;
                        // Type 1 selects the mobile URL.
                        if (urlParam.Type.Contains(1))
                        {
                            if (urlParam.Position == 0)
                            {
                                mbosurlresult = TrackURLSplit.GetNewUrl(mobileurl, defaultMExtension);
                                if (mbosurlresult.Result)
                                {
                                    if (!mbosurlresult.NewValue.Equals((string)e[Column]))
                                    {
                                        pramCollenction.Add(IdeaEditor.MobileDestinationUrl, mbosurlresult.NewValue, false);
                                        localList = Prilarix.Editor.BaiduSEM.Valid.ValidCommon.GetLocalStatusModel(Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, mbosurlresult.NewValue, aAcc), localList, IdeaEditor.MobileDestinationUrl.Name);
                                        IsUpdataTabEditor = IsUpdataTabEditor || strt;
                                    }
                                }
                            }
                            else if (urlParam.Position == 1)
                            {
                                mbosurlresult = TrackURLSplit.GetNewUrlWithPara(mobileurl, defaultMExtension);
                                if (mbosurlresult.Result)
                                {
                                    if (!mbosurlresult.NewValue.Equals((string)e[Column]))
                                    {
                                        pramCollenction.Add(IdeaEditor.MobileDestinationUrl, mbosurlresult.NewValue, false);
                                        localList = Prilarix.Editor.BaiduSEM.Valid.ValidCommon.GetLocalStatusModel(Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, mbosurlresult.NewValue, aAcc), localList, IdeaEditor.MobileDestinationUrl.Name);
                                        IsUpdataTabEditor = IsUpdataTabEditor || strt;
                                    }
                                }
                            }
                        }

                    }
                }
                // Nothing changed, so LocalStatus is not rewritten and the caller skips this row.
                if (!IsUpdataTabEditor)
                {
                    return IsUpdataTabEditor;
                }
                // LocalStatus is stored only after both URL columns have been processed. This way
                // it reflects the validation of every URL that changed.
                localStatus = MyJson.SerializeObject(localList);
                pramCollenction.Add(IdeaEditor.LocalStatus, localStatus, false);
                return IsUpdataTabEditor;
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("External过程出错", ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> _planid)
        {
            _planid = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected))
                {
                    return;
                }
                DBIndex index = DBKeyHelper.GetTableIndex(0, aAcc);
                var _Column = new List<SqlColumn>() { IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl };
                _Column.AddRange(_ideaBaseColumns);
                if (aProgress != null && aProgress.IsCancel)
                { return; }
                Command commond = IdeaEditor.Select(_Column.ToArray());
                commond.WhereBuilder = BTag.GetExWhere(aAcc, IdeaEditor.IdeaId, _model);

                int i = 0;
                var CommandList = new List<Command>();
                var planID = new List<long>();

                commond.ExecuteDataReader(index, e =>
                {
                    ParameterArray pramCollenction = new ParameterArray();
                    string localStatus = e.GetString(IdeaEditor.LocalStatus);
                    long valueId = e[IdeaEditor.IdeaId];
                    Command updateCommand = IdeaEditor.Update();

                    // A plan id is recorded only for rows that actually changed. The callers
                    // therefore see only the plans that were touched.
                    if (AddParameter(e, _Column, localStatus, aAcc, ref pramCollenction))
                    {
                        updateCommand.Parameters.AddRange(pramCollenction);
                        updateCommand.WhereBuilder = IdeaEditor.IdeaId == valueId;
                        planID.Add(e.GetLong(IdeaList.PlanId));
                        CommandList.Add(updateCommand);
                    }
                    BTag.Report(aProgress, "推广创意", ref i, 0);
                    return true;
                }, 10000, true);
                BTag.ExequteCommand(CommandList, index, 0);
                BTag.Report(aProgress, XNije7uAyV, ref i, 0);
                // Plan ids are deduplicated, because many creatives share a plan.
                _planid.AddRange(planID.Distinct().ToList());
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("删除推广计划Parameter过程出错", ex);
            }
        }
        /// <summary>
        /// The removal counterpart: strips tracking parameters from both URLs. Unlike the add path,
        /// it does not substitute a default domain for an empty URL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AddParameter(DataReaderItem e, List<SqlColumn> aColumns, string localStatus, long aAcc, ref ParameterArray pramCollenction)
        {
            bool strt = true;
            try
            {
                bool IsUpdataTabEditor = false;
                var localList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                foreach (SqlColumn Column in aColumns)
                {
                    var columnname = Column.Name.ToLower();
                    if (columnname == IdeaEditor.PcDestinationUrl.Name.ToLower())
                    {
                        var result = TrackURLSplit.GetDelNewUrl((string)e[IdeaEditor.PcDestinationUrl]);
                        // If the URL is unchanged after removal, there is nothing to write for
                        // this column.
                        if (result.NewValue.Equals((string)e[Column]))
                        {
                            continue;
                        }
                        pramCollenction.Add(IdeaEditor.PcDestinationUrl, result.NewValue, false);
                        localList = Prilarix.Editor.BaiduSEM.Valid.ValidCommon.GetLocalStatusModel(Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumn(IdeaEditor.PcDestinationUrl, result.NewValue, aAcc), localList, IdeaEditor.PcDestinationUrl.Name);
                        IsUpdataTabEditor = IsUpdataTabEditor || strt;
                    }
                    else if (columnname == IdeaEditor.MobileDestinationUrl.Name.ToLower())
                    {
                        var result = TrackURLSplit.GetDelNewUrl((string)e[IdeaEditor.MobileDestinationUrl]);
                        if (result.NewValue.Equals((string)e[Column]))
                        {
                            continue;
                        }
                        pramCollenction.Add(IdeaEditor.MobileDestinationUrl, result.NewValue, false);
                        localList = Prilarix.Editor.BaiduSEM.Valid.ValidCommon.GetLocalStatusModel(Prilarix.Editor.BaiduSEM.Valid.IdeaValid.ValidColumn(IdeaEditor.MobileDestinationUrl, result.NewValue, aAcc), localList, IdeaEditor.MobileDestinationUrl.Name);
                        IsUpdataTabEditor = IsUpdataTabEditor || strt;
                    }
                }
                // LocalStatus is rewritten only when at least one URL changed. An exception
                // returns false, so the row is skipped.
                if (!IsUpdataTabEditor)
                {
                    return IsUpdataTabEditor;
                }
                localStatus = MyJson.SerializeObject(localList);
                pramCollenction.Add(IdeaEditor.LocalStatus, localStatus, false);
                return IsUpdataTabEditor;
            }
            catch (Exception ex)
            {
                Logger.DDD.Error("删除External过程出错", ex);
                return false;
            }
        }
    }
}
