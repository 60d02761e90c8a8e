/*
 * Builds the parameter lists, tag rows and commands that the editor uses to copy, restore,
 * soft-delete and delete crown ad records in the CrownCommonKeyEditor table. Copy reads one editor
 * row and hands it, along with a possibly remapped picture URL, to GetEditorInsertParameter. The
 * GetCopyAddParameter overloads copy a row's columns, then overwrite Tag, Id, LocalStatus and
 * Status with fresh values. One overload also rewrites four landing URLs through UrlHelper or
 * AddConvPara_Xiaolu, depending on the account's data-link state. The Sem.Tag helpers build OutRef
 * tag records and, through SetRepeat, re-point rows that share a repeat parent.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model.Import;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// 皇冠广告
    /// </summary>
    public partial class BCrownCommonKeyEditor
    {
        /// <summary>
        /// Builds the filter for an OutRef tag row. The Id comes from aId, not from the row, while
        /// local and repeat status are read from aItem as strings.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            return new Parameter[]
            {
            Sem.Tag.Id == aId,
             Sem.Tag.DataTypes == ETagDataType.OutRef,
             Sem.Tag.Tags == (int)aType,
              Sem.Tag.LocalStatus == (string)aItem[CrownCommonKeyEditor.LocalStatus],
              Sem.Tag.RepeatStatus == (string)aItem[CrownCommonKeyEditor.RepeatStatus]
            };
        }

        /// <summary>
        /// 创意和1级关键词参数条件
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aId"></param>
        /// <param name="aLocal"></param>
        /// <returns></returns>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, ImportSelectResult mSelectResult, string aLocal = "", long accid = 0)
        {
            ParameterArray ps = new ParameterArray();
            foreach (var item in aColumns)
            {
                // Columns listed in AccountImportHelper.AddIdeaIgnoreColumns are skipped. Every
                // other column's value in the row is handed to BTag.AddPara, which adds it to ps.
                if (!Prilarix.Editor.SogouSEM.ImportExport.Import.AccountImportHelper.AddIdeaIgnoreColumns.Contains(item.Name)) { BTag.AddPara(item.Column, aItem[item].Value, ref ps); }
            }

            // URL handling depends on two checks. The URLs get the account tracking marker from
            // UrlHelper only when TrackReport reports the data link open for this account's auth
            // and the import setting ParameterOpt is Yes. In every other case they go through
            // AddConvPara_Xiaolu. mSelectResult is only read inside this branch.
            if (TrackReport.IsOpenDataLink(AuthHelper.GetAuth(accid)))
            {
                if (mSelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    // pageformat 1 becomes the suffix of the tracking value, so account 12 yields
                    // "12_1". Only these four URL columns are rewritten here.
                    ps.Add(CrownCommonKeyEditor.Row1_1Url, UrlHelper(accid, (string)aItem[CrownCommonKeyEditor.Row1_1Url], 1));
                    ps.Add(CrownCommonKeyEditor.Row1_2Url, UrlHelper(accid, (string)aItem[CrownCommonKeyEditor.Row1_2Url], 1));
                    ps.Add(CrownCommonKeyEditor.Row2_1Url, UrlHelper(accid, (string)aItem[CrownCommonKeyEditor.Row2_1Url], 1));
                    ps.Add(CrownCommonKeyEditor.Row2_2Url, UrlHelper(accid, (string)aItem[CrownCommonKeyEditor.Row2_2Url], 1));
                }
                else
                {
                    // The data link is open but parameter handling is off, so the URLs only get
                    // their existing ol_param segment normalised. No tracking value is added.
                    ps.Add(CrownCommonKeyEditor.Row1_1Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row1_1Url]));
                    ps.Add(CrownCommonKeyEditor.Row1_2Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row1_2Url]));
                    ps.Add(CrownCommonKeyEditor.Row2_1Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row2_1Url]));
                    ps.Add(CrownCommonKeyEditor.Row2_2Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row2_2Url]));
                }
            }
            else
            {
                // The data link is closed for this account, so the URLs get the same normalisation
                // as when parameter handling is off.
                ps.Add(CrownCommonKeyEditor.Row1_1Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row1_1Url]));
                ps.Add(CrownCommonKeyEditor.Row1_2Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row1_2Url]));
                ps.Add(CrownCommonKeyEditor.Row2_1Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row2_1Url]));
                ps.Add(CrownCommonKeyEditor.Row2_2Url, AddConvPara_Xiaolu((string)aItem[CrownCommonKeyEditor.Row2_2Url]));
            }

            // These four values are added after the column loop and describe the new copy: tag 1,
            // the new id aId, the given local status, and a status of awaiting review.
            ps.Add(CrownCommonKeyEditor.Tag, 1);
            ps.Add(CrownCommonKeyEditor.Id, aId);
            ps.Add(CrownCommonKeyEditor.LocalStatus, aLocal);
            ps.Add(CrownCommonKeyEditor.Status, ECrownStatus.Tobereviewed);

            return ps;
        }

        /// <summary>
        /// Rewrites the ol_param part of a URL without adding any tracking value. Segments that
        /// follow the marker are filtered and joined with '|'.
        /// </summary>
        private static string AddConvPara_Xiaolu(string url)
        {
            // Null, empty and the literal "0" all count as no URL and return an empty string. An
            // unset cell therefore never yields a marker.
            if (url == null || url.Equals("") || url.Equals("0"))
            {
                return string.Empty;
            }
            var urlConv = url;
            var response = string.Empty;
            var tail = string.Empty;
            // Text from the first '#' onward is set aside in tail, so the '&' splitting only sees
            // the part before the fragment. The fragment is added back after the marker is
            // rebuilt.
            if (urlConv.Contains("#"))
            {
                var xx = urlConv.IndexOf("#");
                tail = urlConv.Substring(xx);
                urlConv = urlConv.Substring(0, xx);
            }
            // The marker may appear as "ol_param=" or "ol_param.". The first spelling is tried
            // first, and cutIndex points at the marker's leading 'o'.
            var cutIndex = urlConv.IndexOf("ol_param=");
            if (cutIndex == -1)
                cutIndex = urlConv.IndexOf("ol_param.");
            if (cutIndex == -1)
            {
                response = urlConv;
                return response;
            }
            // cutStr skips only the marker's first character, so it still begins with the rest of
            // the marker name, followed by the query segments.
            var cutStr = urlConv.Substring(cutIndex + 1);
            if (string.IsNullOrEmpty(cutStr))
            {
                response = urlConv;
                return response;
            }
            // head is everything before the marker. The marker itself is written back as
            // "ol_param=" when the response is built.
            var head = urlConv.Substring(0, cutIndex);
            // The text is split on '&'. Segments that start with "s_tid=" are dropped, as are
            // empty ones such as those left by "&&" or a trailing '&'. The rest are joined with
            // '|'.
            var segment = cutStr.Split('&');
            var param = string.Empty;
            for (int i = 0; i < segment.Length; i++)
            {
                if (!segment[i].StartsWith("s_tid=") && !string.IsNullOrEmpty(segment[i]))
                {
                    param += segment[i];
                    param += "|";
                }
            }
            // Removes the '|' left after the last kept segment.
            if (param.Length > 0)
            {
                var len = param.Length - 1;
                param = param.Substring(0, len);
            }
            // When no segment survives, the marker is dropped entirely and only head remains.
            if (string.IsNullOrEmpty(param))
            {
                response = head;
            }
            else
            {
                response = head + "ol_param" + "=" + param;
            }
            if (!string.IsNullOrEmpty(tail))
            {
                response += tail;
            }
            return response;
        }

        /// <summary>
        /// Like AddConvPara_Xiaolu, but it also inserts a tracking value built from the account id
        /// and page format. Marker lookup, '#' handling and s_tid filtering follow the same steps.
        /// </summary>
        private static string UrlHelper(long accid, string url, int pageformat)
        {
            if (url == null || url.Equals("") || url.Equals("0"))
            {
                return string.Empty;
            }
            var response = string.Empty;
            // For accid 12 and pageformat 1, trackParam is "12_1".
            var trackParam = string.Format("{0}_{1}", accid, pageformat);
            var urlConv = url;
            var tail = string.Empty;
            if (urlConv.Contains("#"))
            {
                var xx = urlConv.IndexOf("#");
                tail = urlConv.Substring(xx);
                urlConv = urlConv.Substring(0, xx);
            }
            var cutIndex = urlConv.IndexOf("ol_param=");
            if (cutIndex == -1)
                cutIndex = urlConv.IndexOf("ol_param.");
            // No marker was found, so "ol_param=" and the tracking value are appended straight to
            // the URL body, and any fragment is restored after them.
            if (cutIndex == -1)
            {
                response = urlConv + "ol_param=" + trackParam;
                if (!string.IsNullOrEmpty(tail))
                {
                    response += tail;
                }
                return response;
            }
            // As in AddConvPara_Xiaolu, cutStr starts one character into the marker.
            var cutStr = urlConv.Substring(cutIndex + 1);
            if (string.IsNullOrEmpty(cutStr))
            {
                response = urlConv + trackParam;
                if (!string.IsNullOrEmpty(tail))
                {
                    response += tail;
                }
                return response;
            }
            // head keeps the marker's first character, so head plus cutStr rebuilds the URL body
            // exactly. The tracking value is inserted between them.
            var head = urlConv.Substring(0, cutIndex + 1);
            var segment = cutStr.Split('&');
            var param = string.Empty;
            for (int i = 0; i < segment.Length; i++)
            {
                if (!segment[i].StartsWith("s_tid=") && !string.IsNullOrEmpty(segment[i]))
                {
                    param += segment[i];
                    param += "|";
                }
            }
            if (param.Length > 0)
            {
                var len = param.Length - 1;
                param = param.Substring(0, len);
            }
            // If filtering removed every segment, the result is head plus the tracking value. It
            // is returned only when it differs from the input URL; otherwise control falls through
            // to the prefixed form below.
            if (string.IsNullOrEmpty(param))
            {
                response = head + trackParam;
                if (!string.IsNullOrEmpty(tail))
                {
                    response += tail;
                }
                if (!url.Equals(response))
                {
                    return response;
                }
            }
            // The tracking value always comes first, followed by '|' and the surviving segments.
            param = trackParam + "|" + param;
            response = head + param;
            if (!string.IsNullOrEmpty(tail))
            {
                response += tail;
            }
            return response;
        }

        /// <summary>
        ///  创意和1级关键词参数条件
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aId"></param>
        /// <param name="aLocal"></param>
        /// <returns></returns>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, string aLocal = "")
        {
            // This overload does no URL rewriting. Every column of the row is copied as is.
            ParameterArray ps = new ParameterArray();
            foreach (var item in aColumns)
            {
                // LocalStatus, Id, Tag and Status are left out of the copy because they are added
                // explicitly below with the new values. Each of them therefore appears only once
                // in ps.
                if (!item.Name.Equals(CrownCommonKeyEditor.LocalStatus.Name) && !item.Name.Equals(CrownCommonKeyEditor.Id.Name) &&
                    !item.Name.Equals(CrownCommonKeyEditor.Tag.Name) && !item.Name.Equals(CrownCommonKeyEditor.Status.Name))
                { BTag.AddPara(item.Column, aItem[item].Value, ref ps); }


            }
            ps.Add(CrownCommonKeyEditor.Tag, 1);
            ps.Add(CrownCommonKeyEditor.Id, aId);
            ps.Add(CrownCommonKeyEditor.LocalStatus, aLocal);
            ps.Add(CrownCommonKeyEditor.Status, ECrownStatus.Tobereviewed);

            return ps;
        }
        /// <summary>
        /// 获取标记条件
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            // Every value here is read from the row as a string, including Id. Group and plan ids
            // come from the AdvancedStylesList columns, and the repeat value comes from the Repeat
            // column rather than RepeatStatus.
            return new Parameter[]
            {
            Sem.Tag.Id == (string)aItem[CrownCommonKeyEditor.Id],
             Sem.Tag.DataTypes == ETagDataType.OutRef,
             Sem.Tag.Tags == (int)aType,
              Sem.Tag.LocalStatus == (string)aItem[CrownCommonKeyEditor.LocalStatus],
              Sem.Tag.RepeatStatus == (string)aItem[CrownCommonKeyEditor.Repeat],
               Sem.Tag.GroupID == (string)aItem[AdvancedStylesList.GroupId],
              Sem.Tag.PlanID == (string)aItem[AdvancedStylesList.PlanId]
            };
        }


        /// <summary>
        /// 批量更新为删除
        /// </summary>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            // This is a soft delete: matching rows get Tag set to Delete and stay in the table.
            // The command is returned unexecuted, for the caller to run.
            var upd = CrownCommonKeyEditor.Update(CrownCommonKeyEditor.Tag == ETag.Delete);
            // The where clause is built from all ids in aIds in one comparison against the array.
            upd.WhereBuilder = CrownCommonKeyEditor.Id == aIds.ToArray();
            return upd;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public static Command DeleteCommand(List<long> aIds)
        {
            // Unlike UpdateToDeleteCommand, this removes the rows themselves. It returns the
            // command without executing it.
            return CrownCommonKeyEditor.Delete(CrownCommonKeyEditor.Id == aIds.ToArray());

        }

        /// <summary>
        /// 恢复删除
        /// </summary>
        /// <param name="_Row"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            // Overwrites the editor row with values from the source CrownCommonKey row in _Row.
            // Pause and Status are converted to short with MyConvert.ToShort, Tag becomes NoChange
            // and LocalStatus is cleared. The picture URLs, the four row names, and the text and
            // URL of all eight slots in each row are copied back.
            var upd = CrownCommonKeyEditor.Update(CrownCommonKeyEditor.Pause == MyConvert.ToShort((string)_Row[CrownCommonKey.Pause]),
                       CrownCommonKeyEditor.Status == MyConvert.ToShort((string)_Row[CrownCommonKey.Status]),
                    CrownCommonKeyEditor.Tag == ETag.NoChange
                        , CrownCommonKeyEditor.LocalStatus == (string.Empty),  CrownCommonKeyEditor.PicOnlineUrl == (string)_Row[CrownCommonKey.PicOnlineUrl],
                CrownCommonKeyEditor.PicUrl == (string)_Row[CrownCommonKey.PicUrl],
                CrownCommonKeyEditor.Row1Name == (string)_Row[CrownCommonKey.Row1Name],
                CrownCommonKeyEditor.Row1_1Text == (string)_Row[CrownCommonKey.Row1_1Text],
                CrownCommonKeyEditor.Row1_1Url == (string)_Row[CrownCommonKey.Row1_1Url],
                CrownCommonKeyEditor.Row1_2Text == (string)_Row[CrownCommonKey.Row1_2Text],
                CrownCommonKeyEditor.Row1_2Url == (string)_Row[CrownCommonKey.Row1_2Url],
                CrownCommonKeyEditor.Row1_3Text == (string)_Row[CrownCommonKey.Row1_3Text],
                CrownCommonKeyEditor.Row1_3Url == (string)_Row[CrownCommonKey.Row1_3Url],
                CrownCommonKeyEditor.Row1_4Text == (string)_Row[CrownCommonKey.Row1_4Text],
                CrownCommonKeyEditor.Row1_4Url == (string)_Row[CrownCommonKey.Row1_4Url],
                CrownCommonKeyEditor.Row1_5Text == (string)_Row[CrownCommonKey.Row1_5Text],
                CrownCommonKeyEditor.Row1_5Url == (string)_Row[CrownCommonKey.Row1_5Url],
                CrownCommonKeyEditor.Row1_6Text == (string)_Row[CrownCommonKey.Row1_6Text],
                CrownCommonKeyEditor.Row1_6Url == (string)_Row[CrownCommonKey.Row1_6Url],
                CrownCommonKeyEditor.Row1_7Text == (string)_Row[CrownCommonKey.Row1_7Text],
                CrownCommonKeyEditor.Row1_7Url == (string)_Row[CrownCommonKey.Row1_7Url],
                CrownCommonKeyEditor.Row1_8Text == (string)_Row[CrownCommonKey.Row1_8Text],
                CrownCommonKeyEditor.Row1_8Url == (string)_Row[CrownCommonKey.Row1_8Url],
                CrownCommonKeyEditor.Row2Name == (string)_Row[CrownCommonKey.Row2Name],
                CrownCommonKeyEditor.Row2_1Text == (string)_Row[CrownCommonKey.Row2_1Text],
                CrownCommonKeyEditor.Row2_1Url == (string)_Row[CrownCommonKey.Row2_1Url],
                CrownCommonKeyEditor.Row2_2Text == (string)_Row[CrownCommonKey.Row2_2Text],
                CrownCommonKeyEditor.Row2_2Url == (string)_Row[CrownCommonKey.Row2_2Url],
                CrownCommonKeyEditor.Row2_3Text == (string)_Row[CrownCommonKey.Row2_3Text],
                CrownCommonKeyEditor.Row2_3Url == (string)_Row[CrownCommonKey.Row2_3Url],
                CrownCommonKeyEditor.Row2_4Text == (string)_Row[CrownCommonKey.Row2_4Text],
                CrownCommonKeyEditor.Row2_4Url == (string)_Row[CrownCommonKey.Row2_4Url],
                CrownCommonKeyEditor.Row2_5Text == (string)_Row[CrownCommonKey.Row2_5Text],
                CrownCommonKeyEditor.Row2_5Url == (string)_Row[CrownCommonKey.Row2_5Url],
                CrownCommonKeyEditor.Row2_6Text == (string)_Row[CrownCommonKey.Row2_6Text],
                CrownCommonKeyEditor.Row2_6Url == (string)_Row[CrownCommonKey.Row2_6Url],
                CrownCommonKeyEditor.Row2_7Text == (string)_Row[CrownCommonKey.Row2_7Text],
                CrownCommonKeyEditor.Row2_7Url == (string)_Row[CrownCommonKey.Row2_7Url],
                CrownCommonKeyEditor.Row2_8Text == (string)_Row[CrownCommonKey.Row2_8Text],
                CrownCommonKeyEditor.Row2_8Url == (string)_Row[CrownCommonKey.Row2_8Url],
                CrownCommonKeyEditor.Row3Name == (string)_Row[CrownCommonKey.Row3Name],
                CrownCommonKeyEditor.Row3_1Text == (string)_Row[CrownCommonKey.Row3_1Text],
                CrownCommonKeyEditor.Row3_1Url == (string)_Row[CrownCommonKey.Row3_1Url],
                CrownCommonKeyEditor.Row3_2Text == (string)_Row[CrownCommonKey.Row3_2Text],
                CrownCommonKeyEditor.Row3_2Url == (string)_Row[CrownCommonKey.Row3_2Url],
                CrownCommonKeyEditor.Row3_3Text == (string)_Row[CrownCommonKey.Row3_3Text],
                CrownCommonKeyEditor.Row3_3Url == (string)_Row[CrownCommonKey.Row3_3Url],
                CrownCommonKeyEditor.Row3_4Text == (string)_Row[CrownCommonKey.Row3_4Text],
                CrownCommonKeyEditor.Row3_4Url == (string)_Row[CrownCommonKey.Row3_4Url],
                CrownCommonKeyEditor.Row3_5Text == (string)_Row[CrownCommonKey.Row3_5Text],
                CrownCommonKeyEditor.Row3_5Url == (string)_Row[CrownCommonKey.Row3_5Url],
                CrownCommonKeyEditor.Row3_6Text == (string)_Row[CrownCommonKey.Row3_6Text],
                CrownCommonKeyEditor.Row3_6Url == (string)_Row[CrownCommonKey.Row3_6Url],
                CrownCommonKeyEditor.Row3_7Text == (string)_Row[CrownCommonKey.Row3_7Text],
                CrownCommonKeyEditor.Row3_7Url == (string)_Row[CrownCommonKey.Row3_7Url],
                CrownCommonKeyEditor.Row3_8Text == (string)_Row[CrownCommonKey.Row3_8Text],
                CrownCommonKeyEditor.Row3_8Url == (string)_Row[CrownCommonKey.Row3_8Url],
                CrownCommonKeyEditor.Row4Name == (string)_Row[CrownCommonKey.Row4Name],
                CrownCommonKeyEditor.Row4_1Text == (string)_Row[CrownCommonKey.Row4_1Text],
                CrownCommonKeyEditor.Row4_1Url == (string)_Row[CrownCommonKey.Row4_1Url],
                CrownCommonKeyEditor.Row4_2Text == (string)_Row[CrownCommonKey.Row4_2Text],
                CrownCommonKeyEditor.Row4_2Url == (string)_Row[CrownCommonKey.Row4_2Url],
                CrownCommonKeyEditor.Row4_3Text == (string)_Row[CrownCommonKey.Row4_3Text],
                CrownCommonKeyEditor.Row4_3Url == (string)_Row[CrownCommonKey.Row4_3Url],
                CrownCommonKeyEditor.Row4_4Text == (string)_Row[CrownCommonKey.Row4_4Text],
                CrownCommonKeyEditor.Row4_4Url == (string)_Row[CrownCommonKey.Row4_4Url],
                CrownCommonKeyEditor.Row4_5Text == (string)_Row[CrownCommonKey.Row4_5Text],
                CrownCommonKeyEditor.Row4_5Url == (string)_Row[CrownCommonKey.Row4_5Url],
                CrownCommonKeyEditor.Row4_6Text == (string)_Row[CrownCommonKey.Row4_6Text],
                CrownCommonKeyEditor.Row4_6Url == (string)_Row[CrownCommonKey.Row4_6Url],
                CrownCommonKeyEditor.Row4_7Text == (string)_Row[CrownCommonKey.Row4_7Text],
                CrownCommonKeyEditor.Row4_7Url == (string)_Row[CrownCommonKey.Row4_7Url],
                CrownCommonKeyEditor.Row4_8Text == (string)_Row[CrownCommonKey.Row4_8Text],
                CrownCommonKeyEditor.Row4_8Url == (string)_Row[CrownCommonKey.Row4_8Url]
                );
            // The update is limited to the single editor row with id aId.
            upd.WhereBuilder = CrownCommonKeyEditor.Id == aId;
            return upd;
        }

        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Starts from an update with no assignments. The supplied parameters and filter
            // replace the defaults only when they are not null.
            var cmd = CrownCommonKeyEditor.Update();
            if (aParameters != null) { cmd.Parameters = aParameters; }
            if (aWhere != null) { cmd.WhereBuilder = aWhere; }
            return cmd;

        }

        /// <summary>
        /// Unlike the command builders above, this runs the select at once against aIndex and
        /// returns the open reader. With aWhere null, no filter is set on the command.
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            var cmd = CrownCommonKeyEditor.Select(aColumns);
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd.ExecuteDataReader(aIndex);
        }


        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            // Loads the editor row whose Id equals aOldPlanId, passing null for the column list.
            // First() needs at least one row to come back.
            var dataItem = Selecte(aIndex, null, CrownCommonKeyEditor.Id == aOldPlanId).Read().First();

            string picOnlineUrl = dataItem[CrownCommonKeyEditor.PicOnlineUrl].ToString();
            // A picture URL that starts with either listed host prefix is looked up in
            // ImageInfoList by OnLineUrl and replaced by that record's LocalPath.
            if (picOnlineUrl.StartsWith("https://cp01-testing-sq2-rdtest012.cp01.baidu.com") || picOnlineUrl.StartsWith("https://smartcmp.cp01.baidu.com"))
            {
                var cmd = ImageInfoList.Select(ImageInfoList.LocalPath);
                cmd.WhereBuilder = ImageInfoList.OnLineUrl == picOnlineUrl;
                // When the lookup yields null, the original picture URL is kept.
                picOnlineUrl = ((object)cmd.ExecuteScalar(aIndex))?.ToString() ?? picOnlineUrl;
            }
            // The insert parameters are built for the new id aNewId, with the resolved picture URL
            // passed in place of the row's own value.
            return GetEditorInsertParameter(dataItem, aNewId, null, picOnlineUrl);
        }
        /// <summary>
        /// 只获取标记条件
        /// </summary>
        /// <param name="aId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aGroupId"></param>
        /// <param name="aType"></param>
        /// <param name="aLocal"></param>
        /// <param name="aRepeat"></param>
        /// <returns></returns>
        public static Prilarix.Data.V3.Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            // Builds an OutRef tag from explicit ids, with no row involved. aLocal defaults to an
            // empty string and aRepeat to 0.
            return new Prilarix.Data.V3.Parameter[]
            {
             Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
             Sem.Tag.GroupID == aGroupId ,
             Sem.Tag.DataTypes == Prilarix.Data.V3.Sem.ETagDataType.OutRef,
             Sem.Tag.Tags == (int)aType,
               Sem.Tag.LocalStatus ==  aLocal,
               Sem.Tag.RepeatStatus == aRepeat,

            };
        }
        /// <summary>
        /// 设置拷贝重复对象
        /// </summary>
        /// <param name="aParentId"></param>
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            //原来的重复对象ID  保留自己的ID 否则会全部设置为命令的ID
            Operation.ExecuteNonQuery(aIndex, $"{Sem.Tag.UpdateCommandSql()}update {Sem.Tag.GetDbTableName()} set {Sem.Tag.RepeatID}=if( {Sem.Tag.DataTypes} in ({(int)ETagDataType.Adding}),{Sem.Tag.Id},{Sem.Tag.RepeatID}),{Sem.Tag.RepeatStatus}=if( {Sem.Tag.DataTypes} in ({(int)ETagDataType.Adding}),1,if( {Sem.Tag.DataTypes} in  ({(int)ETagDataType.OutRef},{(int)ETagDataType.OutRefOther}),2,{Sem.Tag.RepeatStatus}))  where {Sem.Tag.Id} in (select * from ( select {Sem.Tag.Id} from {Sem.Tag.GetDbTableName()} where {Sem.Tag.RepeatID}= {aParentId}) t) ;");
            // Acts on every tag row whose RepeatID equals aParentId. Adding rows get RepeatID set
            // to their own Id and RepeatStatus 1. OutRef and OutRefOther rows keep their RepeatID
            // and get RepeatStatus 2, and any other type is left alone. The id list is wrapped in
            // the derived table t because MySQL does not allow an update to read its target table
            // directly in a subquery.
            Operation.ExecuteNonQuery(aIndex, $"{Sem.Tag.UpdateCommandSql()}update {Sem.Tag.GetDbTableName()} set {Sem.Tag.RepeatID}=if( {Sem.Tag.DataTypes} in ({(int)ETagDataType.Adding}),{Sem.Tag.Id},{Sem.Tag.RepeatID}),{Sem.Tag.RepeatStatus}=if( {Sem.Tag.DataTypes} in ({(int)ETagDataType.Adding}),1,if( {Sem.Tag.DataTypes} in  ({(int)ETagDataType.OutRef},{(int)ETagDataType.OutRefOther}),2,{Sem.Tag.RepeatStatus}))  where {Sem.Tag.Id} in (select * from ( select {Sem.Tag.Id} from {Sem.Tag.GetDbTableName()} where {Sem.Tag.RepeatID}= {aParentId}) t) ;");
        }
        /// <summary>
        /// 恢复重复源对象
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aParentId"></param>
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            // Restoring a repeat source uses the same re-pointing as SetRepeat for the given
            // parent.
            SetRepeat(aIndex, aParentId);
        }

        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Duplicate parent ids are removed first, so each parent's statements run only once.
            // An empty list does nothing.
            aParentIds = aParentIds.Distinct().ToList();
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }



        public static Command InsertTagCommand(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocalStatus = null, int aRepeatStatus = 0)
        {
            // aLocalStatus defaults to null here, not the empty string used by
            // GetEditorTagParameter, and the int repeat status is widened to long. The returned
            // insert command has not been executed.
            var pms = GetEditorTagParameter(aId, aPlanId, aGroupId, aType, aLocalStatus, aRepeatStatus);
            return Sem.Tag.Insert(pms);
        }
    }
}
