/*
 * Rewrites the URL and material-parameter columns of crown-style ideas for one account, plus
 * private helpers for reading a parameter, merging column lists and copying an idea. AddParameter
 * exits early on cancellation or when the account is not part of the selection. It then asks
 * BConvertReport.IsConv whether to proceed. When that is false, it only counts the matching rows
 * and advances the shared progress value. Otherwise it reads CrownStyleEditor rows joined to
 * AdvancedStylesList and builds PC, mobile and display URLs through MUrlParam. It queues one
 * update per row, runs the queue in a single call, reports progress and returns the distinct group
 * and plan IDs seen.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using System.Collections.Concurrent;
using Prilarix.Editor.SogouSEM.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        #region 其他

        /// <summary>
        /// 取出参数
        /// </summary>
        /// <param name="def"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static string GetPara(string def, ParameterArray parameters)
        {
            // ret starts as def, so def comes back when no AdMaterialId parameter exists, unless
            // def is itself one of the placeholder values cleared below.
            string ret = def;
            // Only the first parameter whose column is AdMaterialId is used, and only its first
            // value.
            Parameter pr = QuaveNor.Extensions.Find(parameters.ToArray(), m => m.Column.Name == Sem.CrownStyleEditor.AdMaterialId.Name);
            if (pr != null)
            {
                // Surrounding single quotes are stripped, e.g. 'abc' becomes abc.
                ret = pr.Values[0].ToString().Trim('\'');
            }

            // Null, the PC and mobile placeholder values from SemDefaultValue, and "1" all
            // collapse to an empty string.
            if (ret == null || ret.Equals(SemDefaultValue.sPC_Para) ||
                      ret.Equals(SemDefaultValue.sMO_Para) || ret.Equals("1"))
            {
                ret = string.Empty;
            }
            return ret;
        }

        /// <summary>
        /// 已定义的字段，不能重复插入
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        private static List<SqlColumn> GetColumns(List<SqlColumn> columns)
        {
            List<SqlColumn> columnsLast = new List<SqlColumn>();
            // The pDbi45DdQs columns come first and win: a column from the argument with the same
            // Name is skipped.
            columnsLast.AddRange(pDbi45DdQs);

            foreach (SqlColumn item in columns)
            {
                // Matching is by Name, so two different SqlColumn objects with equal names still
                // count as duplicates.
                if (columnsLast.Find(x => x.Name == item.Name) == null)
                {
                    columnsLast.Add(item);
                }
            }
            return columnsLast.Distinct().ToList();
        }

        /// <summary>
        /// 创建创意
        /// </summary>
        /// <param name="fileIndex"></param>
        /// <param name="collection"></param>
        /// <param name="parentId"></param>
        /// <param name="title"></param>
        /// <param name="materialId"></param>
        /// <param name="acc"></param>
        private static void Copy(DBIndex fileIndex, ParameterArray collection, long parentId, string title, long materialId, long acc)
        {
            // newId is used as the copy target here and as the key for the tag and style-list rows
            // below.
            long newId = AddMaterialID.GetAddID(fileIndex.ID, ELocalMateriayType.Idea);//若添加新的本地创意ID，统一走此方法

            // The returned parameters only fill columns that collection does not already supply.
            Parameter[] para = BCrownStyleEditor.Copy(fileIndex, parentId, newId);

            //创意复制本身的物料编号，但是插入是需要插入新的物料编号
            var paras = collection.ToArray().ToList();
            foreach (Parameter parameter in para)
            {
                // A column present in both keeps the collection value. For example, if collection
                // carries the material ID, the copied one is dropped.
                if (paras.Find(m => m.Column.Name == parameter.Column.Name) == null)
                {
                    paras.Add(parameter);
                }
            }
            // The idea row is inserted before the tag and AdvancedStylesList rows for the same
            // newId.
            Sem.CrownStyleEditor.Insert(paras.ToArray()).ExecuteNonQuery(fileIndex);

            // The tag is recorded as ETagType.Add under the CrownStyle type with the given title,
            // and a matching style-list row follows.
            BTag.InsertTag(fileIndex, newId, acc, materialId, ETagType.Add, ELocalMateriayType.CrownStyle, title);
            BAdvancedStylesList.Insert(fileIndex, newId, acc, materialId);
        }
        #endregion
        #region 按账户统计的关联方法
        /// <summary>
        /// 参数
        /// </summary>
        /// <param name="aProgress">进度条</param>
        /// <param name="aAcc">账户</param>
        /// <param name="_count">总计数</param>
        public static void AddParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, int _count, MUrlParam urlParam,
            ref bool _result, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // The outputs are assigned first, so early returns and caught exceptions leave them as
            // empty lists.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                // With IsExceptSelected true, every account proceeds; otherwise only accounts that
                // are keys of GetDic do.
                if (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected) { return; }

                DBIndex _Index = DBKeyHelper.GetTableIndex(aAcc);

                bool result = BConvertReport.IsConv(aAcc);

                // The IsConv result reaches the caller through the ref parameter before any
                // further work.
                _result = result;
                // In the non-conv branch nothing is updated. The rows matching the filter are
                // counted and added to the progress value, e.g. 40 plus 12 rows gives 52. The lock
                // serializes that read-add-set, and the return inside it ends the method.
                if (!result)
                {
                    var command1 = Sem.CrownStyleEditor.Select(Sem.CrownStyleEditor.Id);
                    command1.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownStyleEditor.Id, _model);

                    _count = command1.ExecuteCount(_Index);
                    lock (JNqiLrCPpq)
                    {
                        int count = aProgress.Value.ToInt(0);
                        count = count + _count;
                        aProgress.SetValue(count);
                        return;
                    }
                }

                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                // The first allowed PC and mobile domains are the fallback domains passed to
                // GetDispalyUrl.
                var _DefaultUrl = AllowDomainFactory.GetPCAllowDomain(aAcc)[0];
                var _MobileDefaultUrl = AllowDomainFactory.GetMobileAllowDomain(aAcc)[0];

                var _PCPara = DefaultValueConfig.mPCPara;
                var _MOPara = DefaultValueConfig.mMPara;

                // The selected columns are mAllColumns followed by ExtraEditColumns.
                List<SqlColumn> _Column = new List<SqlColumn>();
                _Column.AddRange(mAllColumns);
                _Column.AddRange(ExtraEditColumns);

                var command = Sem.CrownStyleEditor.Select(_Column.ToArray());
                // The inner join on Id means only ideas that have an AdvancedStylesList row are
                // read.
                command.InnerJoin(Sem.AdvancedStylesList, new ColumnPair(Sem.CrownStyleEditor.Id, Sem.AdvancedStylesList.Id));
                // This uses the same filter as the counting branch, so the count and the update
                // pass see the same rows.
                command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownStyleEditor.Id, _model);

                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }

                // i counts the rows read and is handed to BTag.Report by ref after the loop.
                int i = 0;

                List<Command> commands = new List<Command>();
                List<long> groupIds = new List<long>();
                List<long> planIds = new List<long>();
                // Each row only queues an update command; nothing is written while the reader is
                // open.
                command.ExecuteDataReader(_Index, (item) =>
                {
                    i++;

                    // Plan and group IDs are collected with duplicates and deduplicated only at
                    // the end.
                    long planId = item.GetInt64(Sem.AdvancedStylesList.PlanId.Name);
                    long groupId = item.GetInt64(Sem.AdvancedStylesList.GroupId.Name);
                    planIds.Add(planId);
                    groupIds.Add(groupId);

                    // Display URLs are cast directly, while blank destination URLs become empty
                    // strings.
                    string pcDispayUrl = (string)item[Sem.AdvancedStylesList.PcDisplayUrl.Name];
                    string movDispayUrl = (string)item[Sem.AdvancedStylesList.MobileDisplayUrl.Name];
                    ///设备目标PC
                    string pcUrl = item[Sem.AdvancedStylesList.PcDestinationUrl.Name].IsNullOrWhiteSpace() ? string.Empty : item[Sem.AdvancedStylesList.PcDestinationUrl.Name].ToString();
                    ///设备目标移动
                    string mobileUrl = item[Sem.AdvancedStylesList.MobileDestinationUrl.Name].IsNullOrWhiteSpace() ? string.Empty : item[Sem.AdvancedStylesList.MobileDestinationUrl.Name].ToString();

                    long pcTemplateId = item.GetInt64(Sem.AdvancedStylesList.PcJumpUrl.Name);
                    long mobileTemplateId = item.GetInt64(Sem.AdvancedStylesList.MobileJumpUrl.Name);
                    // GetUrlParam may rewrite both destination URLs from the template IDs.
                    // GetDispalyUrl then derives the display URLs from the rewritten values, so
                    // this order matters.
                    urlParam.GetUrlParam(ref pcUrl, ref mobileUrl, pcTemplateId, mobileTemplateId);

                    urlParam.GetDispalyUrl(ref pcDispayUrl, ref movDispayUrl, pcUrl, mobileUrl, _DefaultUrl, _MobileDefaultUrl);

                    ///设备类型
                    long deviceId = item.GetInt64(Sem.AdvancedStylesList.Device.Name);
                    ///监测分组
                    int materialId = item.GetInt32(Sem.AdvancedStylesList.ByDataSource.Name);
                    // The parameter values are read through WhereStringEqual against the
                    // configured PC and mobile defaults.
                    string pcParameter = item.WhereStringEqual(Sem.AdvancedStylesList.MaterialIdPCPara.Name, _PCPara).ToString();
                    string mobileParameter = item.WhereStringEqual(Sem.AdvancedStylesList.MaterialIdMPara.Name, _MOPara).ToString();
                    string mobileUrlIsPage = item[Sem.CrownStyleEditor.MobileDestinationUrlIsCopyPc.Name].IsNullOrWhiteSpace() ? string.Empty : item[Sem.CrownStyleEditor.MobileDestinationUrlIsCopyPc.Name].ToString();

                    // The flag comparison is lowercased. When it is on, the PC URL gets an http
                    // prefix and the mobile URL becomes the same string.
                    if (mobileUrlIsPage.ToLower() == Sem.EnabledArray.On)
                    {
                        pcUrl = RegexHelper.AddHttp(pcUrl);
                        mobileUrl = pcUrl;
                    }

                // Url takes the mobile URL when ByDataSource is MobileUrlMode or the device is
                // Mobile, and the mobile URL is non-blank. Otherwise it takes the PC URL, so a
                // Mobile device with an empty mobile URL falls to the PC branch. Both branches
                // write the same other seven columns.
                if ((materialId == (int)MaterialIdType.MobileUrlMode || deviceId == (int)DeviceType.Mobile) && !mobileUrl.Trim().Equals(""))
                    {
                        // The row is targeted by its local Id when that is positive, otherwise by
                        // its SogouId value.
                        commands.Add(Sem.CrownStyleEditor.Update(
                            new Parameter(Sem.CrownStyleEditor.Url, mobileUrl),
                            new Parameter(Sem.CrownStyleEditor.MaterialIdPCPara, pcParameter),
                            new Parameter(Sem.CrownStyleEditor.MaterialIdMPara, mobileParameter),
                            new Parameter(Sem.CrownStyleEditor.AdMaterialId, materialId),
                            new Parameter(Sem.CrownStyleEditor.MobileUrl, mobileUrl),
                            new Parameter(Sem.CrownStyleEditor.MobileDisplayUrl, movDispayUrl),
                            new Parameter(Sem.CrownStyleEditor.PcUrl, pcUrl),
                            new Parameter(Sem.CrownStyleEditor.PcDisplayUrl, pcDispayUrl))
                            .Where(Sem.CrownStyleEditor.Id, item.GetInt64(Sem.CrownStyleEditor.Id.Name) > 0 ? item.GetInt64(Sem.CrownStyleEditor.Id.Name) : item[Sem.CrownStyleEditor.SogouId.Name]));
                    }
                    else
                    {
                        commands.Add(Sem.CrownStyleEditor.Update(
                            new Parameter(Sem.CrownStyleEditor.Url, pcUrl),
                            new Parameter(Sem.CrownStyleEditor.MaterialIdPCPara, pcParameter),
                            new Parameter(Sem.CrownStyleEditor.MaterialIdMPara, mobileParameter),
                            new Parameter(Sem.CrownStyleEditor.AdMaterialId, materialId),
                            new Parameter(Sem.CrownStyleEditor.MobileUrl, mobileUrl),
                            new Parameter(Sem.CrownStyleEditor.MobileDisplayUrl, movDispayUrl),
                            new Parameter(Sem.CrownStyleEditor.PcUrl, pcUrl),
                            new Parameter(Sem.CrownStyleEditor.PcDisplayUrl, pcDispayUrl))
                            .Where(Sem.CrownStyleEditor.Id, item.GetInt64(Sem.CrownStyleEditor.Id.Name) > 0 ? item.GetInt64(Sem.CrownStyleEditor.Id.Name) : item[Sem.CrownStyleEditor.SogouId.Name]));
                    }

                    // Returning true keeps the reader going to the next row.
                    return true;
                }, 10000, true);
                // All queued updates run in one call after reading finishes.
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, I1XiAI6aOo, ref i);

                // The distinct IDs are assigned only on success.
                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so the caller gets the empty outputs and
                // whatever _result was already set.
                LogHelper.Log.Error("BCrownStyle.AddParameter", ex);
            }
        }
        #endregion
    }
}
