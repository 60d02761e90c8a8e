/*
 * Builds the commands and parameter arrays that move crown-list rows through an editor table:
 * inserting, copying, restoring from the CrownList table, soft or hard deleting, and writing
 * matching Tag rows. Copy parameters are taken column by column from a DataReaderItem. In the
 * import copy path, four of the link URLs pass through either CurlParamet, which strips XLCP
 * pairs, or AddParamet, which stamps a fresh XLCP pair carrying the account id. SetRepeat runs two
 * MySQL multi-table updates that number rows sharing the same Row1_1Url within one ParentID. Most
 * members only return a Command or Parameter array for the caller to run, while SetRepeat, the
 * UpdateTagRepeat overloads that call it, Selecte and Copy execute against the given DBIndex
 * themselves.
 */
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model.Import;
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix.V4;
using Prilarix.Common;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 展示马甲列表编辑器
    /// </summary>
    public class BCrownListEditor
    {
        /// <summary>
        /// The write-back the sensitive-word check (Valid/LanguageValid, a stand-in) is handed by BCrownList's
        /// common word edit; that check finds no word, so it is never given columns to write.
        /// </summary>
        public static void UpdateSensitiveColumns(Dictionary<string, object> aColumns, long aId)
        {
        }

        private static List<string> ignorelist = new List<string> {
            Sem.PlanEditor.PlanName.Name,
            Sem.PlanEditor.LocalStatus.Name,
            Sem.PlanEditor.PlanId.Name,
            Sem.PlanEditor.Tag.Name,
            Sem.PlanEditor.Status.Name,
            Sem.PlanEditor.Repeat.Name,
        };

        /// <summary>
        /// 获取马甲标签参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            // Keys the tag by the caller-supplied aId rather than the row's own Id and takes the
            // repeat value from the RepeatStatus column. Unlike the two-argument overload, it sets
            // no PlanID or GroupID.
            return new Parameter[] 
                    {
                        Sem.Tag.Id == aId,
                        Sem.Tag.DataTypes == 7,
                        Sem.Tag.Tags == (int)aType,
                        Sem.Tag.LocalStatus == (string)aItem[Sem.CrownListEditor.LocalStatus],
                        Sem.Tag.RepeatStatus == (string)aItem[Sem.CrownListEditor.RepeatStatus],
                    };
        }
        
        /// <summary>
        /// 获取复制新增参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, ImportSelectResult mSelectResult, string aLocal = "", long accid = 0)
        {
            // Unlike the four-argument overload, columns here are filtered by
            // AccountImportHelper.AddIdeaIgnoreColumns, and the URL and fixed values are added
            // after the loop.
            ParameterArray lParameter = new ParameterArray();
            foreach (var lColumn in aColumns)
            {
                // Columns named in AddIdeaIgnoreColumns are left out of the copy, and every other
                // selected column is handed to BTag.AddPara with its value from aItem.
                if (AccountImportHelper.AddIdeaIgnoreColumns.Contains(lColumn.Name)) continue;
                BTag.AddPara(lColumn.Column, aItem[lColumn].Value, ref lParameter);
            }
            // Only these four URL columns (Row1_1, Row1_2, Row2_1, Row2_2) are rewritten. The XLCP
            // pair is stamped only when data linking is open for accid's auth and the import
            // setting asks for parameters; in every other case existing XLCP pairs are stripped.
            if (TrackReport.IsOpenDataLink(AuthHelper.GetAuth(accid)))
            {
                // ParameterOpt comes from the import selection's settings, and only the Yes value
                // leads to stamping.
                if (mSelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    // The trailing 1 becomes the second field of the stamped pair, so account 7
                    // produces the XLCP text followed by "7|1".
                    lParameter.Add(Sem.CrownListEditor.Row1_1Url, AddParamet(accid, (string)aItem[Sem.CrownListEditor.Row1_1Url],1));
                    lParameter.Add(Sem.CrownListEditor.Row1_2Url, AddParamet(accid, (string)aItem[Sem.CrownListEditor.Row1_2Url],1));
                    lParameter.Add(Sem.CrownListEditor.Row2_1Url, AddParamet(accid, (string)aItem[Sem.CrownListEditor.Row2_1Url],1));
                    lParameter.Add(Sem.CrownListEditor.Row2_2Url, AddParamet(accid, (string)aItem[Sem.CrownListEditor.Row2_2Url],1));
                }
                else
                {
                    // Tracking is open but parameters are not wanted, so CurlParamet removes the
                    // XLCP pairs and keeps the rest of each URL.
                    lParameter.Add(Sem.CrownListEditor.Row1_1Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row1_1Url]));
                    lParameter.Add(Sem.CrownListEditor.Row1_2Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row1_2Url]));
                    lParameter.Add(Sem.CrownListEditor.Row2_1Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row2_1Url]));
                    lParameter.Add(Sem.CrownListEditor.Row2_2Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row2_2Url]));
                }
            }
            else
            {
                // With tracking off, the four URLs get the same stripping as the branch above.
                lParameter.Add(Sem.CrownListEditor.Row1_1Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row1_1Url]));
                lParameter.Add(Sem.CrownListEditor.Row1_2Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row1_2Url]));
                lParameter.Add(Sem.CrownListEditor.Row2_1Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row2_1Url]));
                lParameter.Add(Sem.CrownListEditor.Row2_2Url, CurlParamet((string)aItem[Sem.CrownListEditor.Row2_2Url]));
            }
            
            // Added after the loop so the copy carries the new aId, Tag 1, the caller's local
            // status and a to-be-reviewed status in place of the source row's own identity values.
            lParameter.Add(Sem.CrownListEditor.Tag, 1);
            lParameter.Add(Sem.CrownListEditor.Id, aId);
            lParameter.Add(Sem.CrownListEditor.LocalStatus, aLocal);
            lParameter.Add(Sem.CrownListEditor.Status, ECrownStatus.Tobereviewed);
            return lParameter;
        }

        /// <summary>
        /// Removes XLCP pairs from a URL and keeps everything else; null, empty or the 【空白】
        /// placeholder yield an empty string. Any tail from PathHelper.ReplaceTag onward is set
        /// aside first and glued back at the end, so pairs inside that tail are untouched. Only
        /// pairs after the first XLCP match are filtered, and pairs before it stay in baseUrl.
        /// Example: u?a=1&amp;&lt;XLCP&gt;v&amp;b=2 gives baseUrl u?a=1, kept pair b=2, result
        /// u?a=1&amp;b=2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CurlParamet(string curl)
        {
            if (curl == null || curl.Equals("") || curl.Equals("【空白】"))
            {
                return string.Empty;
            }
            string result = curl;
            string endParameterQuery = string.Empty;
            string r = ""; // 处理后的URL

            // 第一步：提取末尾的推广链接参数
            if (result.Contains(PathHelper.ReplaceTag))
            {
                // IndexOf finds the first occurrence, so the tail keeps ReplaceTag itself and
                // everything after it.
                int pathHelperIndex = result.IndexOf(PathHelper.ReplaceTag);
                endParameterQuery = result.Substring(pathHelperIndex); // 提取后半段参数
                result = result.Substring(0, pathHelperIndex); // 截取前半部分
            }

            // 第二步：定位XLCP参数起始位置（兼容?和&作为分隔符）
            int startIndex = result.IndexOf("?" + PathHelper.XLCP);
            // Falls back to the '&' form only when no ?XLCP occurs at all.
            if (startIndex == -1)
            {
                startIndex = result.IndexOf("&" + PathHelper.XLCP);
            }

            // No XLCP pair found: the two halves are joined back, so the result equals the input.
            if (startIndex == -1)
            {
                // 无XLCP参数，直接返回原始URL
                r = result + endParameterQuery;
                return r;
            }

            // 第三步：分割参数，去除XLCP参数
            string paramStr = result.Substring(startIndex + 1); // 跳过?或&
            if (string.IsNullOrEmpty(paramStr))
            {
                r = result;
                return r;
            }

            // baseUrl stops before the separator, so the '?' or '&' that began the XLCP pair is
            // dropped here and chosen again when the kept pairs are appended.
            string baseUrl = result.Substring(0, startIndex); // URL基础部分

            // Each piece starting with XLCP is discarded, as are empty pieces produced by doubled
            // or trailing '&'.
            string[] lpairs = paramStr.Split(new char[1] { '&' });
            string jwLinksValue = string.Empty;
            for (int i = 0; i < lpairs.Length; i++)
            {
                if (lpairs[i].StartsWith(PathHelper.XLCP) || string.IsNullOrEmpty(lpairs[i]))
                {
                    continue;
                }
                jwLinksValue += lpairs[i];
                jwLinksValue += '&';
            }
            // Removes the single '&' added after the last kept pair.
            if (jwLinksValue.Length > 0)
            {
                int mylength = jwLinksValue.Length - 1; //最末端的 &
                jwLinksValue = jwLinksValue.Substring(0, mylength);
            }
            if (string.IsNullOrEmpty(jwLinksValue))
            {
                r = baseUrl;
            }
            else
            {
                // '?' is used when baseUrl has no query left, for example u?<XLCP>v&b=2 gives
                // baseUrl u and result u?b=2. '&' is used when earlier pairs remain in baseUrl.
                r = baseUrl + (baseUrl.Contains("?") ? "&" : "?") + jwLinksValue;
            }
            // The ReplaceTag tail is re-attached last so it stays at the very end of the URL.
            if (!string.IsNullOrEmpty(endParameterQuery))
            {
                r = r + endParameterQuery;
            }
            return r;
        }

        /// <summary>
        /// Returns the URL carrying one XLCP pair of the form XLCP text, localaccid, '|',
        /// isCrownNew, replacing the pieces starting with XLCP that follow the first match. Blank
        /// input, including the 【空白】 placeholder, yields an empty string, so no pair is stamped
        /// onto an empty link. The ReplaceTag tail is split off and re-attached the same way as in
        /// CurlParamet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string AddParamet(long localaccid, string curl, int isCrownNew)
        {
            if (curl == null || curl.Equals("") || curl.Equals("【空白】"))
            {
                return string.Empty;
            }
            string r = ""; // 处理后的URL
            // Built once up front and used by every non-empty return below.
            string xlcParametUrl = string.Format(PathHelper.XLCP + "{0}|{1}", localaccid, isCrownNew);
            string result = curl;
            string endParameterQuery = string.Empty;

            // 第一步：提取末尾的推广链接参数
            if (curl.Contains(PathHelper.ReplaceTag))
            {
                int pathHelperIndex = result.IndexOf(PathHelper.ReplaceTag);
                endParameterQuery = result.Substring(pathHelperIndex);
                result = result.Substring(0, pathHelperIndex);
            }

            // 第二步：定位XLCP参数起始位置（兼容?和&作为分隔符）
            int startIndex = result.IndexOf("?" + PathHelper.XLCP);
            if (startIndex == -1)
            {
                startIndex = result.IndexOf("&" + PathHelper.XLCP);
            }

            // With no XLCP pair present, the code appends with '?', or with '&' when a query is
            // already there. For example, "a.com" becomes "a.com?XLCP42|1".
            if (startIndex == -1)
            {
                // 无XLCP参数，直接追加
                r = result + (result.Contains("?") ? "&" : "?") + xlcParametUrl;
                // The ReplaceTag tail always goes after the new pair, so the pair lands in the
                // query part before it.
                if (!string.IsNullOrEmpty(endParameterQuery))
                {
                    r += endParameterQuery;
                }
                return r;
            }

            string paramStr = result.Substring(startIndex + 1);
            if (string.IsNullOrEmpty(paramStr))
            {
                r = result + xlcParametUrl;
                if (!string.IsNullOrEmpty(endParameterQuery))
                {
                    r += endParameterQuery;
                }
                return r;
            }

            // Unlike CurlParamet, baseUrl keeps the '?' or '&', so the new pair takes the old
            // pair's place. For account 7, u?<XLCP>old&b=2 gives baseUrl u? and the result
            // u?<XLCP>7|1&b=2.
            string baseUrl = result.Substring(0, startIndex + 1); // URL基础部分（含分隔符）

            // 第三步：保留除XLCP外的其余参数
            string[] lpairs = paramStr.Split(new char[1] { '&' });
            // Same filtering as CurlParamet: pieces starting with XLCP and empty pieces are
            // dropped, and the rest are joined with '&'.
            string jwLinksValue = string.Empty;
            for (int i = 0; i < lpairs.Length; i++)
            {
                if (lpairs[i].StartsWith(PathHelper.XLCP) || string.IsNullOrEmpty(lpairs[i]))
                {
                    continue;
                }
                jwLinksValue += lpairs[i];
                jwLinksValue += '&';
            }
            if (jwLinksValue.Length > 0)
            {
                int mylength = jwLinksValue.Length - 1; //最末端的 &
                jwLinksValue = jwLinksValue.Substring(0, mylength);
            }
            // When only the XLCP pair was present, it is replaced by the new one, for example
            // u?<XLCP>old becomes u?<XLCP>7|1.
            if (string.IsNullOrEmpty(jwLinksValue))
            {
                r = baseUrl + xlcParametUrl;
                if (!string.IsNullOrEmpty(endParameterQuery))
                {
                    r += endParameterQuery;
                }
                if (!curl.Equals(r))
                {
                    return r;
                }
            }

            // 第四步：拼接最终URL（XLCP参数在前）
            jwLinksValue = xlcParametUrl + '&' + jwLinksValue;
            r = baseUrl + jwLinksValue;
            if (!string.IsNullOrEmpty(endParameterQuery))
            {
                r += endParameterQuery;
            }
            return r;
        }

        /// <summary>
        /// 获取复制新增参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, string aLocal = "")
        {
            ParameterArray lParameter = new ParameterArray();
            foreach (var lColumn in aColumns)
            {
                // These four columns are skipped because they are added with new values after the
                // loop. All other columns in aColumns are copied as they are, URLs included, with
                // no XLCP handling.
                if (lColumn.Name.Equals(Sem.CrownListEditor.LocalStatus.Name)
                    || lColumn.Name.Equals(Sem.CrownListEditor.Id.Name)
                    || lColumn.Name.Equals(Sem.CrownListEditor.Tag.Name)
                    || lColumn.Name.Equals(Sem.CrownListEditor.Status.Name)) continue;
                BTag.AddPara(lColumn.Column, aItem[lColumn].Value, ref lParameter);
            }

            lParameter.Add(Sem.CrownListEditor.Tag, 1);
            lParameter.Add(Sem.CrownListEditor.Id, aId);
            lParameter.Add(Sem.CrownListEditor.LocalStatus, aLocal);
            lParameter.Add(Sem.CrownListEditor.Status, ECrownStatus.Tobereviewed);
            return lParameter;
        }

        /// <summary>
        /// 获取马甲标签参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            // Reads Id from the row itself and the repeat value from the Repeat column. GroupId
            // and PlanId come from AdvancedStylesList columns, so aItem must carry those, as a row
            // read through GetJoinSelectCommand's join does.
            return new Parameter[]
                    {
                        Sem.Tag.Id == (string)aItem[Sem.CrownListEditor.Id],
                        Sem.Tag.DataTypes == 7,
                        Sem.Tag.Tags == (int)aType,
                        Sem.Tag.LocalStatus == (string)aItem[Sem.CrownListEditor.LocalStatus],
                        Sem.Tag.RepeatStatus == (string)aItem[Sem.CrownListEditor.Repeat],
                        Sem.Tag.GroupID == (string)aItem[Sem.AdvancedStylesList.GroupId],
                        Sem.Tag.PlanID == (string)aItem[Sem.AdvancedStylesList.PlanId],
                    };
        }

        /// <summary>
        /// 复制重组展位列表命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            // The inner join on Id keeps only editor rows that have a matching AdvancedStylesList
            // row, and the selected columns are exactly those passed in.
            Command lCommand = Sem.CrownListEditor.Select(aColumns.ToArray());
            lCommand.InnerJoin(Sem.AdvancedStylesList, new ColumnPair(Sem.CrownListEditor.Id, Sem.AdvancedStylesList.Id));
            return lCommand;
        }

        /// <summary>
        /// 删除命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            // Soft delete: rows stay in the table with Tag set to 3, whereas DeleteCommand removes
            // them outright.
            Command lCommand = Sem.CrownListEditor.Update(Sem.CrownListEditor.Tag == 3);
            // Matches the rows whose Id is among aIds.
            lCommand.WhereBuilder = Sem.CrownListEditor.Id == aIds.ToArray();
            return lCommand;
        }
        
        /// <summary>
        /// 删除命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.CrownListEditor.Delete(Sem.CrownListEditor.Id == aIds.ToArray());
        }

        /// <summary>
        /// 获取编辑器插入参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string _local = "")
        {
            // New rows get Status 1000 and Tag 1 and copy Pause, both repeat columns and all 36
            // text and URL pairs (rows 1 to 6, positions 1 to 6) verbatim from item. URLs are
            // therefore not rewritten here, unlike in the import overload of GetCopyAddParameter.
            // Values are read through CrownListEditor columns, so item is expected to be an editor
            // row, as in Copy.
            return new Parameter[]
                {

                    // 公共
                    Sem.CrownListEditor.Id == aId,
                    Sem.CrownListEditor.Pause == (string)item[Sem.CrownListEditor.Pause],
                    Sem.CrownListEditor.Status == 1000,
                    Sem.CrownListEditor.Tag == 1,
                    Sem.CrownListEditor.LocalStatus == _local,
                    Sem.CrownListEditor.RepeatStatus == (string)item[Sem.CrownListEditor.RepeatStatus],
                    Sem.CrownListEditor.Repeat == (string)item[Sem.CrownListEditor.Repeat],

                    #region 存储马甲数据
                    Sem.CrownListEditor.Row1_1Text == (string)item[Sem.CrownListEditor.Row1_1Text],
                    Sem.CrownListEditor.Row1_1Url == (string)item[Sem.CrownListEditor.Row1_1Url],

                    Sem.CrownListEditor.Row1_2Text == (string)item[Sem.CrownListEditor.Row1_2Text],
                    Sem.CrownListEditor.Row1_2Url == (string)item[Sem.CrownListEditor.Row1_2Url],

                    Sem.CrownListEditor.Row1_3Text == (string)item[Sem.CrownListEditor.Row1_3Text],
                    Sem.CrownListEditor.Row1_3Url == (string)item[Sem.CrownListEditor.Row1_3Url],

                    Sem.CrownListEditor.Row1_4Text == (string)item[Sem.CrownListEditor.Row1_4Text],
                    Sem.CrownListEditor.Row1_4Url == (string)item[Sem.CrownListEditor.Row1_4Url],

                    Sem.CrownListEditor.Row1_5Text == (string)item[Sem.CrownListEditor.Row1_5Text],
                    Sem.CrownListEditor.Row1_5Url == (string)item[Sem.CrownListEditor.Row1_5Url],

                    Sem.CrownListEditor.Row1_6Text == (string)item[Sem.CrownListEditor.Row1_6Text],
                    Sem.CrownListEditor.Row1_6Url == (string)item[Sem.CrownListEditor.Row1_6Url],

                    Sem.CrownListEditor.Row2_1Text == (string)item[Sem.CrownListEditor.Row2_1Text],
                    Sem.CrownListEditor.Row2_1Url == (string)item[Sem.CrownListEditor.Row2_1Url],

                    Sem.CrownListEditor.Row2_2Text == (string)item[Sem.CrownListEditor.Row2_2Text],
                    Sem.CrownListEditor.Row2_2Url == (string)item[Sem.CrownListEditor.Row2_2Url],

                    Sem.CrownListEditor.Row2_3Text == (string)item[Sem.CrownListEditor.Row2_3Text],
                    Sem.CrownListEditor.Row2_3Url == (string)item[Sem.CrownListEditor.Row2_3Url],

                    Sem.CrownListEditor.Row2_4Text == (string)item[Sem.CrownListEditor.Row2_4Text],
                    Sem.CrownListEditor.Row2_4Url == (string)item[Sem.CrownListEditor.Row2_4Url],

                    Sem.CrownListEditor.Row2_5Text == (string)item[Sem.CrownListEditor.Row2_5Text],
                    Sem.CrownListEditor.Row2_5Url == (string)item[Sem.CrownListEditor.Row2_5Url],

                    Sem.CrownListEditor.Row2_6Text == (string)item[Sem.CrownListEditor.Row2_6Text],
                    Sem.CrownListEditor.Row2_6Url == (string)item[Sem.CrownListEditor.Row2_6Url],

                    Sem.CrownListEditor.Row3_1Text == (string)item[Sem.CrownListEditor.Row3_1Text],
                    Sem.CrownListEditor.Row3_1Url == (string)item[Sem.CrownListEditor.Row3_1Url],

                    Sem.CrownListEditor.Row3_2Text == (string)item[Sem.CrownListEditor.Row3_2Text],
                    Sem.CrownListEditor.Row3_2Url == (string)item[Sem.CrownListEditor.Row3_2Url],

                    Sem.CrownListEditor.Row3_3Text == (string)item[Sem.CrownListEditor.Row3_3Text],
                    Sem.CrownListEditor.Row3_3Url == (string)item[Sem.CrownListEditor.Row3_3Url],

                    Sem.CrownListEditor.Row3_4Text == (string)item[Sem.CrownListEditor.Row3_4Text],
                    Sem.CrownListEditor.Row3_4Url == (string)item[Sem.CrownListEditor.Row3_4Url],

                    Sem.CrownListEditor.Row3_5Text == (string)item[Sem.CrownListEditor.Row3_5Text],
                    Sem.CrownListEditor.Row3_5Url == (string)item[Sem.CrownListEditor.Row3_5Url],

                    Sem.CrownListEditor.Row3_6Text == (string)item[Sem.CrownListEditor.Row3_6Text],
                    Sem.CrownListEditor.Row3_6Url == (string)item[Sem.CrownListEditor.Row3_6Url],

                    Sem.CrownListEditor.Row4_1Text == (string)item[Sem.CrownListEditor.Row4_1Text],
                    Sem.CrownListEditor.Row4_1Url == (string)item[Sem.CrownListEditor.Row4_1Url],

                    Sem.CrownListEditor.Row4_2Text == (string)item[Sem.CrownListEditor.Row4_2Text],
                    Sem.CrownListEditor.Row4_2Url == (string)item[Sem.CrownListEditor.Row4_2Url],

                    Sem.CrownListEditor.Row4_3Text == (string)item[Sem.CrownListEditor.Row4_3Text],
                    Sem.CrownListEditor.Row4_3Url == (string)item[Sem.CrownListEditor.Row4_3Url],

                    Sem.CrownListEditor.Row4_4Text == (string)item[Sem.CrownListEditor.Row4_4Text],
                    Sem.CrownListEditor.Row4_4Url == (string)item[Sem.CrownListEditor.Row4_4Url],

                    Sem.CrownListEditor.Row4_5Text == (string)item[Sem.CrownListEditor.Row4_5Text],
                    Sem.CrownListEditor.Row4_5Url == (string)item[Sem.CrownListEditor.Row4_5Url],

                    Sem.CrownListEditor.Row4_6Text == (string)item[Sem.CrownListEditor.Row4_6Text],
                    Sem.CrownListEditor.Row4_6Url == (string)item[Sem.CrownListEditor.Row4_6Url],

                    Sem.CrownListEditor.Row5_1Text == (string)item[Sem.CrownListEditor.Row5_1Text],
                    Sem.CrownListEditor.Row5_1Url == (string)item[Sem.CrownListEditor.Row5_1Url],

                    Sem.CrownListEditor.Row5_2Text == (string)item[Sem.CrownListEditor.Row5_2Text],
                    Sem.CrownListEditor.Row5_2Url == (string)item[Sem.CrownListEditor.Row5_2Url],

                    Sem.CrownListEditor.Row5_3Text == (string)item[Sem.CrownListEditor.Row5_3Text],
                    Sem.CrownListEditor.Row5_3Url == (string)item[Sem.CrownListEditor.Row5_3Url],

                    Sem.CrownListEditor.Row5_4Text == (string)item[Sem.CrownListEditor.Row5_4Text],
                    Sem.CrownListEditor.Row5_4Url == (string)item[Sem.CrownListEditor.Row5_4Url],

                    Sem.CrownListEditor.Row5_5Text == (string)item[Sem.CrownListEditor.Row5_5Text],
                    Sem.CrownListEditor.Row5_5Url == (string)item[Sem.CrownListEditor.Row5_5Url],

                    Sem.CrownListEditor.Row5_6Text == (string)item[Sem.CrownListEditor.Row5_6Text],
                    Sem.CrownListEditor.Row5_6Url == (string)item[Sem.CrownListEditor.Row5_6Url],

                    Sem.CrownListEditor.Row6_1Text == (string)item[Sem.CrownListEditor.Row6_1Text],
                    Sem.CrownListEditor.Row6_1Url == (string)item[Sem.CrownListEditor.Row6_1Url],

                    Sem.CrownListEditor.Row6_2Text == (string)item[Sem.CrownListEditor.Row6_2Text],
                    Sem.CrownListEditor.Row6_2Url == (string)item[Sem.CrownListEditor.Row6_2Url],

                    Sem.CrownListEditor.Row6_3Text == (string)item[Sem.CrownListEditor.Row6_3Text],
                    Sem.CrownListEditor.Row6_3Url == (string)item[Sem.CrownListEditor.Row6_3Url],

                    Sem.CrownListEditor.Row6_4Text == (string)item[Sem.CrownListEditor.Row6_4Text],
                    Sem.CrownListEditor.Row6_4Url == (string)item[Sem.CrownListEditor.Row6_4Url],

                    Sem.CrownListEditor.Row6_5Text == (string)item[Sem.CrownListEditor.Row6_5Text],
                    Sem.CrownListEditor.Row6_5Url == (string)item[Sem.CrownListEditor.Row6_5Url],

                    Sem.CrownListEditor.Row6_6Text == (string)item[Sem.CrownListEditor.Row6_6Text],
                    Sem.CrownListEditor.Row6_6Url == (string)item[Sem.CrownListEditor.Row6_6Url],
                    #endregion
                };
        }

        /// <summary>
        /// 还原命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            // Writes the CrownList row's values back over the editor row. Pause and Status are
            // parsed to short with 0 as the fallback argument, Tag is reset to 0 and LocalStatus
            // is emptied. The same 36 text and URL pairs are copied, while Repeat and RepeatStatus
            // are left as they are.
            Command lCommand = Sem.CrownListEditor.Update(
                Sem.CrownListEditor.Pause == MyConvert.ToShort((string)_Row[Sem.CrownList.Pause], 0),
                Sem.CrownListEditor.Status == MyConvert.ToShort((string)_Row[Sem.CrownList.Status], 0),
                Sem.CrownListEditor.Tag == 0,
                Sem.CrownListEditor.LocalStatus == "",

                #region 存储马甲，psc数据

                Sem.CrownListEditor.Row1_1Text == (string)_Row[Sem.CrownList.Row1_1Text],
                Sem.CrownListEditor.Row1_1Url == (string)_Row[Sem.CrownList.Row1_1Url],

                Sem.CrownListEditor.Row1_2Text == (string)_Row[Sem.CrownList.Row1_2Text],
                Sem.CrownListEditor.Row1_2Url == (string)_Row[Sem.CrownList.Row1_2Url],

                Sem.CrownListEditor.Row1_3Text == (string)_Row[Sem.CrownList.Row1_3Text],
                Sem.CrownListEditor.Row1_3Url == (string)_Row[Sem.CrownList.Row1_3Url],

                Sem.CrownListEditor.Row1_4Text == (string)_Row[Sem.CrownList.Row1_4Text],
                Sem.CrownListEditor.Row1_4Url == (string)_Row[Sem.CrownList.Row1_4Url],

                Sem.CrownListEditor.Row1_5Text == (string)_Row[Sem.CrownList.Row1_5Text],
                Sem.CrownListEditor.Row1_5Url == (string)_Row[Sem.CrownList.Row1_5Url],

                Sem.CrownListEditor.Row1_6Text == (string)_Row[Sem.CrownList.Row1_6Text],
                Sem.CrownListEditor.Row1_6Url == (string)_Row[Sem.CrownList.Row1_6Url],

                Sem.CrownListEditor.Row2_1Text == (string)_Row[Sem.CrownList.Row2_1Text],
                Sem.CrownListEditor.Row2_1Url == (string)_Row[Sem.CrownList.Row2_1Url],

                Sem.CrownListEditor.Row2_2Text == (string)_Row[Sem.CrownList.Row2_2Text],
                Sem.CrownListEditor.Row2_2Url == (string)_Row[Sem.CrownList.Row2_2Url],

                Sem.CrownListEditor.Row2_3Text == (string)_Row[Sem.CrownList.Row2_3Text],
                Sem.CrownListEditor.Row2_3Url == (string)_Row[Sem.CrownList.Row2_3Url],

                Sem.CrownListEditor.Row2_4Text == (string)_Row[Sem.CrownList.Row2_4Text],
                Sem.CrownListEditor.Row2_4Url == (string)_Row[Sem.CrownList.Row2_4Url],

                Sem.CrownListEditor.Row2_5Text == (string)_Row[Sem.CrownList.Row2_5Text],
                Sem.CrownListEditor.Row2_5Url == (string)_Row[Sem.CrownList.Row2_5Url],

                Sem.CrownListEditor.Row2_6Text == (string)_Row[Sem.CrownList.Row2_6Text],
                Sem.CrownListEditor.Row2_6Url == (string)_Row[Sem.CrownList.Row2_6Url],

                Sem.CrownListEditor.Row3_1Text == (string)_Row[Sem.CrownList.Row3_1Text],
                Sem.CrownListEditor.Row3_1Url == (string)_Row[Sem.CrownList.Row3_1Url],

                Sem.CrownListEditor.Row3_2Text == (string)_Row[Sem.CrownList.Row3_2Text],
                Sem.CrownListEditor.Row3_2Url == (string)_Row[Sem.CrownList.Row3_2Url],

                Sem.CrownListEditor.Row3_3Text == (string)_Row[Sem.CrownList.Row3_3Text],
                Sem.CrownListEditor.Row3_3Url == (string)_Row[Sem.CrownList.Row3_3Url],

                Sem.CrownListEditor.Row3_4Text == (string)_Row[Sem.CrownList.Row3_4Text],
                Sem.CrownListEditor.Row3_4Url == (string)_Row[Sem.CrownList.Row3_4Url],

                Sem.CrownListEditor.Row3_5Text == (string)_Row[Sem.CrownList.Row3_5Text],
                Sem.CrownListEditor.Row3_5Url == (string)_Row[Sem.CrownList.Row3_5Url],

                Sem.CrownListEditor.Row3_6Text == (string)_Row[Sem.CrownList.Row3_6Text],
                Sem.CrownListEditor.Row3_6Url == (string)_Row[Sem.CrownList.Row3_6Url],

                Sem.CrownListEditor.Row4_1Text == (string)_Row[Sem.CrownList.Row4_1Text],
                Sem.CrownListEditor.Row4_1Url == (string)_Row[Sem.CrownList.Row4_1Url],

                Sem.CrownListEditor.Row4_2Text == (string)_Row[Sem.CrownList.Row4_2Text],
                Sem.CrownListEditor.Row4_2Url == (string)_Row[Sem.CrownList.Row4_2Url],

                Sem.CrownListEditor.Row4_3Text == (string)_Row[Sem.CrownList.Row4_3Text],
                Sem.CrownListEditor.Row4_3Url == (string)_Row[Sem.CrownList.Row4_3Url],

                Sem.CrownListEditor.Row4_4Text == (string)_Row[Sem.CrownList.Row4_4Text],
                Sem.CrownListEditor.Row4_4Url == (string)_Row[Sem.CrownList.Row4_4Url],

                Sem.CrownListEditor.Row4_5Text == (string)_Row[Sem.CrownList.Row4_5Text],
                Sem.CrownListEditor.Row4_5Url == (string)_Row[Sem.CrownList.Row4_5Url],

                Sem.CrownListEditor.Row4_6Text == (string)_Row[Sem.CrownList.Row4_6Text],
                Sem.CrownListEditor.Row4_6Url == (string)_Row[Sem.CrownList.Row4_6Url],

                Sem.CrownListEditor.Row5_1Text == (string)_Row[Sem.CrownList.Row5_1Text],
                Sem.CrownListEditor.Row5_1Url == (string)_Row[Sem.CrownList.Row5_1Url],

                Sem.CrownListEditor.Row5_2Text == (string)_Row[Sem.CrownList.Row5_2Text],
                Sem.CrownListEditor.Row5_2Url == (string)_Row[Sem.CrownList.Row5_2Url],

                Sem.CrownListEditor.Row5_3Text == (string)_Row[Sem.CrownList.Row5_3Text],
                Sem.CrownListEditor.Row5_3Url == (string)_Row[Sem.CrownList.Row5_3Url],

                Sem.CrownListEditor.Row5_4Text == (string)_Row[Sem.CrownList.Row5_4Text],
                Sem.CrownListEditor.Row5_4Url == (string)_Row[Sem.CrownList.Row5_4Url],

                Sem.CrownListEditor.Row5_5Text == (string)_Row[Sem.CrownList.Row5_5Text],
                Sem.CrownListEditor.Row5_5Url == (string)_Row[Sem.CrownList.Row5_5Url],

                Sem.CrownListEditor.Row5_6Text == (string)_Row[Sem.CrownList.Row5_6Text],
                Sem.CrownListEditor.Row5_6Url == (string)_Row[Sem.CrownList.Row5_6Url],

                Sem.CrownListEditor.Row6_1Text == (string)_Row[Sem.CrownList.Row6_1Text],
                Sem.CrownListEditor.Row6_1Url == (string)_Row[Sem.CrownList.Row6_1Url],

                Sem.CrownListEditor.Row6_2Text == (string)_Row[Sem.CrownList.Row6_2Text],
                Sem.CrownListEditor.Row6_2Url == (string)_Row[Sem.CrownList.Row6_2Url],

                Sem.CrownListEditor.Row6_3Text == (string)_Row[Sem.CrownList.Row6_3Text],
                Sem.CrownListEditor.Row6_3Url == (string)_Row[Sem.CrownList.Row6_3Url],

                Sem.CrownListEditor.Row6_4Text == (string)_Row[Sem.CrownList.Row6_4Text],
                Sem.CrownListEditor.Row6_4Url == (string)_Row[Sem.CrownList.Row6_4Url],

                Sem.CrownListEditor.Row6_5Text == (string)_Row[Sem.CrownList.Row6_5Text],
                Sem.CrownListEditor.Row6_5Url == (string)_Row[Sem.CrownList.Row6_5Url],

                Sem.CrownListEditor.Row6_6Text == (string)_Row[Sem.CrownList.Row6_6Text],
                Sem.CrownListEditor.Row6_6Url == (string)_Row[Sem.CrownList.Row6_6Url]

                #endregion

                );

            // Limits the restore to the single editor row with Id aId.
            lCommand.WhereBuilder = Sem.CrownListEditor.Id == aId;
            return lCommand;
        }

        /// <summary>
        /// 更新命令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Each argument is applied only when non-null, so a null aWhere leaves the command
            // without a where builder set here.
            Command lCommand = Sem.CrownListEditor.Update();
            if (aParameters != null) lCommand.Parameters = aParameters;
            if (aWhere != null) lCommand.WhereBuilder = aWhere;
            return lCommand;
        }

        /// <summary>
        /// 通过条件获取列表信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            // aColumns is passed straight to Select, and Copy passes null here.
            Command lCommand = Sem.CrownListEditor.Select(aColumns);
            if (aWhere != null) lCommand.WhereBuilder = aWhere;
            // Runs at once on aIndex and hands the open reader to the caller.
            return lCommand.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// 复制参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            // Reads the editor rows with the old id. First throws InvalidOperationException when
            // none exists, and only the first row is used.
            var lRows = Selecte(aIndex, null, Sem.CrownListEditor.Id == aOldPlanId).Read().ToArray();
            // No local status is given, so the copy's LocalStatus takes the empty default.
            return GetEditorInsertParameter(lRows.First(), aNewId);
        }

        /// <summary>
        /// 获取编辑器标签参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            // All values come from arguments, so no row is read, and DataTypes is 7 as in the
            // other tag builders.
            return new Parameter[] 
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.GroupID == aGroupId,
                Sem.Tag.DataTypes == 7,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat,
            };
        }

        /// <summary>
        /// 设置重复次数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            // Numbers the rows whose Pause is at most 3 among those with the same Row1_1Url in
            // this parent: each row b counts rows a with a.Id <= b.Id, itself included. Example:
            // Ids 5, 8 and 9 with Pause 1 and one URL get Repeat 1, 2 and 3. Rows whose Row1_1Url
            // is NULL never match under SQL equality and keep their Repeat.
            Operation.ExecuteNonQuery(aIndex, String.Format("update CrownListEditor, (SELECT b.Id,count(b.Id) as totalNum from CrownListEditor a inner join CrownListEditor b on a.Id<=b.Id and a.Row1_1Url=b.Row1_1Url and a.Pause<=3 and b.Pause<=3 and a.ParentID=b.ParentID and a.ParentID={0} GROUP BY b.Id,a.Pause order by Id desc) as pairs SET CrownListEditor.Repeat = pairs.totalNum where pairs.Id = CrownListEditor.Id and CrownListEditor.ParentID = {1}", aParentId, aParentId));
            // Rows with Pause above 3 are counted against strictly earlier rows with Pause at most
            // 3 that share the URL. A paused row 10 after Ids 5, 8 and 9 gets 3, and a paused row
            // with no such earlier row has no match and keeps its old Repeat. The two statements
            // update disjoint rows, split by b.Pause.
            Operation.ExecuteNonQuery(aIndex, String.Format("update CrownListEditor, (SELECT b.Id,count(b.Id) as totalNum from CrownListEditor a inner join CrownListEditor b on a.Id<b.Id and a.Row1_1Url=b.Row1_1Url and a.Pause<=3 and b.Pause>3 and a.ParentID=b.ParentID and a.ParentID={0} GROUP BY b.Id,a.Pause order by Id desc) as pairs SET CrownListEditor.Repeat = pairs.totalNum where pairs.Id = CrownListEditor.Id and CrownListEditor.ParentID = {1}", aParentId, aParentId));
        }

        /// <summary>
        /// 修改标签重复次数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            // Recounts every row of the parent, not only rows that changed.
            SetRepeat(aIndex, aParentId);
        }

        /// <summary>
        /// 修改标签重复次数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Duplicates are removed so each parent is recounted once, and a null list throws from
            // Distinct.
            aParentIds = aParentIds.Distinct().ToList();
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }

        /// <summary>
        /// 插入标签
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Command InsertTagCommand(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocalStatus = null, int aRepeatStatus = 0)
        {
            // Passes aLocalStatus through as is, so the default here is null rather than the empty
            // string GetEditorTagParameter would use, and aRepeatStatus widens to long.
            return Sem.Tag.Insert(GetEditorTagParameter(aId, aPlanId, aGroupId, aType, aLocalStatus, aRepeatStatus));
        }
    }
}
