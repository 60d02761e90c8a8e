/*
 * Checks an edited crown common keyword model of four rows plus two picture links, and collects
 * one ValidResult for each field that fails. ValidModel walks rows 0 to 3 in a fixed order: a
 * title check, text checks and link checks for each row, then the two picture checks, then a total
 * byte-count check for each row. Every helper returns null on success, or an error that
 * ValidCommon.GetValidCommon builds from an error id and a column name. Columns 1 to 3 of a row
 * are always required. Columns 4 to 8 become required only when a later column, or the paired name
 * or link, is filled. Domain matching goes through ValidCommon.DomainValid with the account id
 * given to ValidModel.
 */
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// Stateless: every member is static and the class keeps no fields, so its methods need no
    /// set-up and can be called in any order.
    /// </summary>
    public class CrownCommonKeyValid
    {
        /// <summary>
        /// The caller gets null, not an empty list, if any check throws. This happens when
        /// crownCommonKeyRowList has fewer than four rows. The exception is logged and
        /// the partial list is dropped. aAccId is passed unchanged to every domain check, so the
        /// default 0 reaches ValidCommon.DomainValid as is.
        /// </summary>
        public static List<ValidResult> ValidModel(MCrownCommonKey model, long aAccId = 0)
        {
            // Results are appended in a fixed order. For each row that is the title, text columns
            // 1 to 8, then links 1 to 8; after the rows come the two pictures and then the four
            // row byte counts. The position of an error in the list therefore follows the field
            // order.
            List<ValidResult> list = new List<ValidResult>();

            // A null model, a null crownCommonKeyRowList or a null row also throws on first access
            // and ends in the catch below, with the same null result.
            try
            {

                #region 行1

                //标题
                ValidResult result = CommonValid(CrownCommonKeyEditor.Row1Name, model.crownCommonKeyRowList[0].title, 200010);
                if (result != null) { list.Add(result); }
                //上行
                ValidResult result1 = ProgramTextValid(CrownCommonKeyEditor.Row1_1Text, model.crownCommonKeyRowList[0].col1Name, 200011);
                if (result1 != null) { list.Add(result1); }
                ValidResult result2 = ProgramTextValid(CrownCommonKeyEditor.Row1_2Text, model.crownCommonKeyRowList[0].col2Name, 200012);
                if (result2 != null) { list.Add(result2); }
                ValidResult result3 = ProgramTextValid(CrownCommonKeyEditor.Row1_3Text, model.crownCommonKeyRowList[0].col3Name, 200013);
                if (result3 != null) { list.Add(result3); }

                //下行
                ValidResult result4 = ProgramTextValidAttach(CrownCommonKeyEditor.Row1_4Text, model.crownCommonKeyRowList[0].col4Name, 200014, 4, model.crownCommonKeyRowList[0],model.crownCommonKeyRowList[0].col4Url);
                if (result4 != null) { list.Add(result4); }
                ValidResult result5 = ProgramTextValidAttach(CrownCommonKeyEditor.Row1_5Text, model.crownCommonKeyRowList[0].col5Name, 200015, 5, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col5Url);
                if (result5 != null) { list.Add(result5); }
                ValidResult result6 = ProgramTextValidAttach(CrownCommonKeyEditor.Row1_6Text, model.crownCommonKeyRowList[0].col6Name, 200016, 6, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col6Url);
                if (result6 != null) { list.Add(result6); }
                ValidResult result7 = ProgramTextValidAttach(CrownCommonKeyEditor.Row1_7Text, model.crownCommonKeyRowList[0].col7Name, 200017, 7, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col7Url);
                if (result7 != null) { list.Add(result7); }
                // Column 8 has no later column, so only its own link (col8Url) makes its name
                // required.
                ValidResult result8 = ProgramTextValidSIngle(CrownCommonKeyEditor.Row1_8Text, model.crownCommonKeyRowList[0].col8Name, 200018, model.crownCommonKeyRowList[0].col8Url);
                if (result8 != null) { list.Add(result8); }

                //域名匹配
                ValidResult result21 = UrlValid(CrownCommonKeyEditor.Row1_1Url, model.crownCommonKeyRowList[0].col1Url, 200111, 2001111, aAccId);
                if (result21 != null) { list.Add(result21); }
                ValidResult result22 = UrlValid(CrownCommonKeyEditor.Row1_2Url, model.crownCommonKeyRowList[0].col2Url, 200112, 2001121, aAccId);
                if (result22 != null) { list.Add(result22); }
                ValidResult result23 = UrlValid(CrownCommonKeyEditor.Row1_3Url, model.crownCommonKeyRowList[0].col3Url, 200113, 2001131, aAccId);
                if (result23 != null) { list.Add(result23); }

                // Links 4 to 7 follow the same rule as the names: required when a later link in
                // the row, or the column's own name, is filled. When required, they are then
                // domain-checked.
                ValidResult result24 = UrlValidAttach(CrownCommonKeyEditor.Row1_4Url, model.crownCommonKeyRowList[0].col4Url, 200114, 2001141, aAccId, 4, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col4Name);
                if (result24 != null) { list.Add(result24); }
                ValidResult result25 = UrlValidAttach(CrownCommonKeyEditor.Row1_5Url, model.crownCommonKeyRowList[0].col5Url, 200115, 2001151, aAccId, 5, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col5Name);
                if (result25 != null) { list.Add(result25); }
                ValidResult result26 = UrlValidAttach(CrownCommonKeyEditor.Row1_6Url, model.crownCommonKeyRowList[0].col6Url, 200116, 2001161, aAccId, 6, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col6Name);
                if (result26 != null) { list.Add(result26); }
                ValidResult result27 = UrlValidAttach(CrownCommonKeyEditor.Row1_7Url, model.crownCommonKeyRowList[0].col7Url, 200117, 2001171, aAccId, 7, model.crownCommonKeyRowList[0], model.crownCommonKeyRowList[0].col7Name);
                if (result27 != null) { list.Add(result27); }
                // Link 8 is required only when col8Name is filled.
                ValidResult result28 = UrlValidAttachSIngle(CrownCommonKeyEditor.Row1_8Url, model.crownCommonKeyRowList[0].col8Url, 200118, 2001181, aAccId, model.crownCommonKeyRowList[0].col8Name);
                if (result28 != null) { list.Add(result28); }

                #endregion

                #region 行2

                //标题
                ValidResult result2_0 = CommonValid(CrownCommonKeyEditor.Row2Name, model.crownCommonKeyRowList[1].title, 200020);
                if (result2_0 != null) { list.Add(result2_0); }
                //上行
                ValidResult result2_1 = ProgramTextValid(CrownCommonKeyEditor.Row2_1Text, model.crownCommonKeyRowList[1].col1Name, 200021);
                if (result2_1 != null) { list.Add(result2_1); }
                ValidResult result2_2 = ProgramTextValid(CrownCommonKeyEditor.Row2_2Text, model.crownCommonKeyRowList[1].col2Name, 200022);
                if (result2_2 != null) { list.Add(result2_2); }
                ValidResult result2_3 = ProgramTextValid(CrownCommonKeyEditor.Row2_3Text, model.crownCommonKeyRowList[1].col3Name, 200023);
                if (result2_3 != null) { list.Add(result2_3); }

                //下行
                ValidResult result2_4 = ProgramTextValidAttach(CrownCommonKeyEditor.Row2_4Text, model.crownCommonKeyRowList[1].col4Name, 200024, 4, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col4Url);
                if (result2_4 != null) { list.Add(result2_4); }
                ValidResult result2_5 = ProgramTextValidAttach(CrownCommonKeyEditor.Row2_5Text, model.crownCommonKeyRowList[1].col5Name, 200025, 5, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col5Url);
                if (result2_5 != null) { list.Add(result2_5); }
                ValidResult result2_6 = ProgramTextValidAttach(CrownCommonKeyEditor.Row2_6Text, model.crownCommonKeyRowList[1].col6Name, 200026, 6, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col6Url);
                if (result2_6 != null) { list.Add(result2_6); }
                ValidResult result2_7 = ProgramTextValidAttach(CrownCommonKeyEditor.Row2_7Text, model.crownCommonKeyRowList[1].col7Name, 200027, 7, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col7Url);
                if (result2_7 != null) { list.Add(result2_7); }
                ValidResult result2_8 = ProgramTextValidSIngle(CrownCommonKeyEditor.Row2_8Text, model.crownCommonKeyRowList[1].col8Name, 200028, model.crownCommonKeyRowList[1].col8Url);
                if (result2_8 != null) { list.Add(result2_8); }

                //域名匹配
                ValidResult result2_21 = UrlValid(CrownCommonKeyEditor.Row2_1Url, model.crownCommonKeyRowList[1].col1Url, 200121, 2001211, aAccId);
                if (result2_21 != null) { list.Add(result2_21); }
                ValidResult result2_22 = UrlValid(CrownCommonKeyEditor.Row2_2Url, model.crownCommonKeyRowList[1].col2Url, 200122, 2001221, aAccId);
                if (result2_22 != null) { list.Add(result2_22); }
                ValidResult result2_23 = UrlValid(CrownCommonKeyEditor.Row2_3Url, model.crownCommonKeyRowList[1].col3Url, 200123, 2001231, aAccId);
                if (result2_23 != null) { list.Add(result2_23); }

                // The lower links of row 2 depend on later links or on their own names, exactly as
                // in row 1.
                ValidResult result2_24 = UrlValidAttach(CrownCommonKeyEditor.Row2_4Url, model.crownCommonKeyRowList[1].col4Url, 200124, 2001241, aAccId, 4, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col4Name);
                if (result2_24 != null) { list.Add(result2_24); }
                ValidResult result2_25 = UrlValidAttach(CrownCommonKeyEditor.Row2_5Url, model.crownCommonKeyRowList[1].col5Url, 200125, 2001251, aAccId, 5, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col5Name);
                if (result2_25 != null) { list.Add(result2_25); }
                ValidResult result2_26 = UrlValidAttach(CrownCommonKeyEditor.Row2_6Url, model.crownCommonKeyRowList[1].col6Url, 200126, 2001261, aAccId, 6, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col6Name);
                if (result2_26 != null) { list.Add(result2_26); }
                ValidResult result2_27 = UrlValidAttach(CrownCommonKeyEditor.Row2_7Url, model.crownCommonKeyRowList[1].col7Url, 200127, 2001271, aAccId, 7, model.crownCommonKeyRowList[1], model.crownCommonKeyRowList[1].col7Name);
                if (result2_27 != null) { list.Add(result2_27); }
                ValidResult result2_28 = UrlValidAttachSIngle(CrownCommonKeyEditor.Row2_8Url, model.crownCommonKeyRowList[1].col8Url, 200128, 2001281, aAccId, model.crownCommonKeyRowList[1].col8Name);
                if (result2_28 != null) { list.Add(result2_28); }

                #endregion

                #region 行3

                //标题
                ValidResult result3_0 = CommonValid(CrownCommonKeyEditor.Row3Name, model.crownCommonKeyRowList[2].title, 200030);
                if (result3_0 != null) { list.Add(result3_0); }
                //上行
                ValidResult result3_1 = ProgramTextValid(CrownCommonKeyEditor.Row3_1Text, model.crownCommonKeyRowList[2].col1Name, 200031);
                if (result3_1 != null) { list.Add(result3_1); }
                ValidResult result3_2 = ProgramTextValid(CrownCommonKeyEditor.Row3_2Text, model.crownCommonKeyRowList[2].col2Name, 200032);
                if (result3_2 != null) { list.Add(result3_2); }
                ValidResult result3_3 = ProgramTextValid(CrownCommonKeyEditor.Row3_3Text, model.crownCommonKeyRowList[2].col3Name, 200033);
                if (result3_3 != null) { list.Add(result3_3); }

                //下行
                ValidResult result3_4 = ProgramTextValidAttach(CrownCommonKeyEditor.Row3_4Text, model.crownCommonKeyRowList[2].col4Name, 200034, 4, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col4Url);
                if (result3_4 != null) { list.Add(result3_4); }
                ValidResult result3_5 = ProgramTextValidAttach(CrownCommonKeyEditor.Row3_5Text, model.crownCommonKeyRowList[2].col5Name, 200035, 5, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col5Url);
                if (result3_5 != null) { list.Add(result3_5); }
                ValidResult result3_6 = ProgramTextValidAttach(CrownCommonKeyEditor.Row3_6Text, model.crownCommonKeyRowList[2].col6Name, 200036, 6, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col6Url);
                if (result3_6 != null) { list.Add(result3_6); }
                ValidResult result3_7 = ProgramTextValidAttach(CrownCommonKeyEditor.Row3_7Text, model.crownCommonKeyRowList[2].col7Name, 200037, 7, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col7Url);
                if (result3_7 != null) { list.Add(result3_7); }
                ValidResult result3_8 = ProgramTextValidSIngle(CrownCommonKeyEditor.Row3_8Text, model.crownCommonKeyRowList[2].col8Name, 200038, model.crownCommonKeyRowList[2].col8Url);
                if (result3_8 != null) { list.Add(result3_8); }

                //域名匹配
                ValidResult result3_21 = UrlValid(CrownCommonKeyEditor.Row3_1Url, model.crownCommonKeyRowList[2].col1Url, 200131, 2001311, aAccId);
                if (result3_21 != null) { list.Add(result3_21); }
                ValidResult result3_22 = UrlValid(CrownCommonKeyEditor.Row3_2Url, model.crownCommonKeyRowList[2].col2Url, 200132, 2001321, aAccId);
                if (result3_22 != null) { list.Add(result3_22); }
                ValidResult result3_23 = UrlValid(CrownCommonKeyEditor.Row3_3Url, model.crownCommonKeyRowList[2].col3Url, 200133, 2001331, aAccId);
                if (result3_23 != null) { list.Add(result3_23); }

                // The lower links of row 3 are conditional on later links or their own names.
                ValidResult result3_24 = UrlValidAttach(CrownCommonKeyEditor.Row3_4Url, model.crownCommonKeyRowList[2].col4Url, 200134, 2001341, aAccId, 4, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col4Name);
                if (result3_24 != null) { list.Add(result3_24); }
                ValidResult result3_25 = UrlValidAttach(CrownCommonKeyEditor.Row3_5Url, model.crownCommonKeyRowList[2].col5Url, 200135, 2001351, aAccId, 5, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col5Name);
                if (result3_25 != null) { list.Add(result3_25); }
                ValidResult result3_26 = UrlValidAttach(CrownCommonKeyEditor.Row3_6Url, model.crownCommonKeyRowList[2].col6Url, 200136, 2001361, aAccId, 6, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col6Name);
                if (result3_26 != null) { list.Add(result3_26); }
                ValidResult result3_27 = UrlValidAttach(CrownCommonKeyEditor.Row3_7Url, model.crownCommonKeyRowList[2].col7Url, 200137, 2001371, aAccId, 7, model.crownCommonKeyRowList[2], model.crownCommonKeyRowList[2].col7Name);
                if (result3_27 != null) { list.Add(result3_27); }
                ValidResult result3_28 = UrlValidAttachSIngle(CrownCommonKeyEditor.Row3_8Url, model.crownCommonKeyRowList[2].col8Url, 200138, 2001381, aAccId, model.crownCommonKeyRowList[2].col8Name);
                if (result3_28 != null) { list.Add(result3_28); }

                #endregion

                #region 行4

                //标题
                ValidResult result4_0 = CommonValid(CrownCommonKeyEditor.Row4Name, model.crownCommonKeyRowList[3].title, 200040);
                if (result4_0 != null) { list.Add(result4_0); }
                //上行
                ValidResult result4_1 = ProgramTextValid(CrownCommonKeyEditor.Row4_1Text, model.crownCommonKeyRowList[3].col1Name, 200041);
                if (result4_1 != null) { list.Add(result4_1); }
                ValidResult result4_2 = ProgramTextValid(CrownCommonKeyEditor.Row4_2Text, model.crownCommonKeyRowList[3].col2Name, 200042);
                if (result4_2 != null) { list.Add(result4_2); }
                ValidResult result4_3 = ProgramTextValid(CrownCommonKeyEditor.Row4_3Text, model.crownCommonKeyRowList[3].col3Name, 200043);
                if (result4_3 != null) { list.Add(result4_3); }

                //下行
                ValidResult result4_4 = ProgramTextValidAttach(CrownCommonKeyEditor.Row4_4Text, model.crownCommonKeyRowList[3].col4Name, 200044, 4, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col4Url);
                if (result4_4 != null) { list.Add(result4_4); }
                ValidResult result4_5 = ProgramTextValidAttach(CrownCommonKeyEditor.Row4_5Text, model.crownCommonKeyRowList[3].col5Name, 200045, 5, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col5Url);
                if (result4_5 != null) { list.Add(result4_5); }
                ValidResult result4_6 = ProgramTextValidAttach(CrownCommonKeyEditor.Row4_6Text, model.crownCommonKeyRowList[3].col6Name, 200046, 6, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col6Url);
                if (result4_6 != null) { list.Add(result4_6); }
                ValidResult result4_7 = ProgramTextValidAttach(CrownCommonKeyEditor.Row4_7Text, model.crownCommonKeyRowList[3].col7Name, 200047, 7, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col7Url);
                if (result4_7 != null) { list.Add(result4_7); }
                ValidResult result4_8 = ProgramTextValidSIngle(CrownCommonKeyEditor.Row4_8Text, model.crownCommonKeyRowList[3].col8Name, 200048, model.crownCommonKeyRowList[3].col8Url);
                if (result4_8 != null) { list.Add(result4_8); }

                //域名匹配
                ValidResult result4_21 = UrlValid(CrownCommonKeyEditor.Row4_1Url, model.crownCommonKeyRowList[3].col1Url, 200141, 2001411, aAccId);
                if (result4_21 != null) { list.Add(result4_21); }
                ValidResult result4_22 = UrlValid(CrownCommonKeyEditor.Row4_2Url, model.crownCommonKeyRowList[3].col2Url, 200142, 2001421, aAccId);
                if (result4_22 != null) { list.Add(result4_22); }
                ValidResult result4_23 = UrlValid(CrownCommonKeyEditor.Row4_3Url, model.crownCommonKeyRowList[3].col3Url, 200143, 2001431, aAccId);
                if (result4_23 != null) { list.Add(result4_23); }

                // The lower links of row 4 are conditional on later links or their own names.
                ValidResult result4_24 = UrlValidAttach(CrownCommonKeyEditor.Row4_4Url, model.crownCommonKeyRowList[3].col4Url, 200144, 2001441, aAccId, 4, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col4Name);
                if (result4_24 != null) { list.Add(result4_24); }
                ValidResult result4_25 = UrlValidAttach(CrownCommonKeyEditor.Row4_5Url, model.crownCommonKeyRowList[3].col5Url, 200145, 2001451, aAccId, 5, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col5Name);
                if (result4_25 != null) { list.Add(result4_25); }
                ValidResult result4_26 = UrlValidAttach(CrownCommonKeyEditor.Row4_6Url, model.crownCommonKeyRowList[3].col6Url, 200146, 2001461, aAccId, 6, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col6Name);
                if (result4_26 != null) { list.Add(result4_26); }
                ValidResult result4_27 = UrlValidAttach(CrownCommonKeyEditor.Row4_7Url, model.crownCommonKeyRowList[3].col7Url, 200147, 2001471, aAccId, 7, model.crownCommonKeyRowList[3], model.crownCommonKeyRowList[3].col7Name);
                if (result4_27 != null) { list.Add(result4_27); }
                ValidResult result4_28 = UrlValidAttachSIngle(CrownCommonKeyEditor.Row4_8Url, model.crownCommonKeyRowList[3].col8Url, 200148, 2001481, aAccId, model.crownCommonKeyRowList[3].col8Name);
                if (result4_28 != null) { list.Add(result4_28); }

                #endregion

                //图片
                ValidResult resultImg = ValidPic(CrownCommonKeyEditor.PicOnlineUrl, model.picUploadUrl, aAccId);
                if (resultImg != null) { list.Add(resultImg); }
                ValidResult resultImg2 = ValidPic(CrownCommonKeyEditor.PicUrl, model.picVisitUrl, aAccId);
                if (resultImg2 != null) { list.Add(resultImg2); }


                //四行的推广计划字数限制
                ValidResult resultTextCount = ValidTextCount(model.crownCommonKeyRowList[0], 200019, CrownCommonKeyEditor.Row1Name.Name);
                if (resultTextCount != null) { list.Add(resultTextCount); }
                ValidResult resultTextCount1 = ValidTextCount(model.crownCommonKeyRowList[1], 200029, CrownCommonKeyEditor.Row2Name.Name);
                if (resultTextCount1 != null) { list.Add(resultTextCount1); }
                ValidResult resultTextCount2 = ValidTextCount(model.crownCommonKeyRowList[2], 200039, CrownCommonKeyEditor.Row3Name.Name);
                if (resultTextCount2 != null) { list.Add(resultTextCount2); }
                ValidResult resultTextCount3 = ValidTextCount(model.crownCommonKeyRowList[3], 200049, CrownCommonKeyEditor.Row4Name.Name);
                if (resultTextCount3 != null) { list.Add(resultTextCount3); }

                // An empty list means every check passed; null is only returned from the catch
                // below.
                return list;
            }
            catch (Exception e)
            {
                // The exception is only logged; the caller sees null and gets no detail of which
                // field was being checked.
                LogHelper.Log.Error("验证请求UI错误", e);
                return null;
            }
        }

        #region 验证方法

        #region 1、常规验证

        /// <summary>
        /// 标题验证
        /// </summary>
        /// <param name="aColumn">控件列</param>
        /// <param name="aValue">值</param>
        /// <param name="aErrorId">错误id</param>
        /// <returns></returns>
        private static ValidResult CommonValid(Column aColumn, object aValue, long aErrorId)
        {
            // Length is measured in bytes of the system default ANSI encoding, after trimming, not
            // in characters. On a code page that stores a Chinese character in two bytes, 4 to 8
            // bytes means 2 to 4 Chinese characters or 4 to 8 ASCII letters. For example, a
            // 3-character Chinese title is 6 bytes and passes, while a 5-character one is 10 bytes
            // and fails. A null title counts as empty and fails.
            string valStr = (aValue == null ? "" : aValue.ToString()).Trim();
            int length = System.Text.Encoding.Default.GetByteCount(valStr);
            if (length > 8 || length < 4)
            {
                // The error carries only the id and the column name; the measured byte length is
                // not reported.
                return ValidCommon.GetValidCommon(aErrorId, aColumn.Name);
            }
            return null;
        }

        #endregion

        #region 2、推广文字验证

        /// <summary>
        /// 推广文字验证
        /// </summary>
        /// <param name="aColumn">控件列</param>
        /// <param name="aValue">值</param>
        /// <param name="aErrorId">错误id</param>
        /// <returns></returns>
        private static ValidResult ProgramTextValid(Column aColumn, object aValue, long aErrorId)
        {
            // The text is trimmed first, so a whitespace-only value counts as empty and fails. A
            // null value counts as empty and fails.
            string valStr = (aValue == null ? "" : aValue.ToString()).Trim();
            // Any non-empty string encodes to at least one byte, so this test amounts to checking
            // that the trimmed text is non-empty.
            if (System.Text.Encoding.Default.GetByteCount(valStr) < 1)
            {
                return ValidCommon.GetValidCommon(aErrorId, aColumn.Name);
            }
            return null;
        }

        /// <summary>
        /// 推广文字验证-附带
        /// </summary>
        /// <param name="aColumn">控件列</param>
        /// <param name="aValue">值</param>
        /// <param name="aErrorId">错误id</param>
        /// <returns></returns>
        private static ValidResult ProgramTextValidAttach(Column aColumn, object aValue, long aErrorId, int aFirstIndex, CrownCommonKeyRowInfo aRowInfo, string aCol2Url)
        {
            bool needValid = false;
            // The initial false is replaced at once by CheckValid, which looks only at the names
            // that come after this column.
            needValid = CheckValid(aRowInfo, aFirstIndex);
            //特殊逻辑
            if (aCol2Url != null && !string.IsNullOrEmpty(aCol2Url.ToString()))
            {
                needValid = true;
            }

            if (needValid)
            {
                // Unlike ProgramTextValid, the value is not trimmed here, so a name made only of
                // spaces counts as filled and passes.
                if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                {
                    return ValidCommon.GetValidCommon(aErrorId, aColumn.Name);
                }

            }

            return null;
        }
        /// <summary>
        /// 检查推广文字是否全为空
        /// </summary>
        /// <param name="aInfo"></param>
        /// <param name="aFirstIndex"></param>
        /// <returns></returns>
        private static bool CheckValid(CrownCommonKeyRowInfo aInfo, int aFirstIndex)
        {
            bool flg = false;
            // Index 0 holds col1Name, so index i holds the name of column i+1.
            string[] strArray = new string[] { aInfo.col1Name, aInfo.col2Name, aInfo.col3Name, aInfo.col4Name, aInfo.col5Name, aInfo.col6Name, aInfo.col7Name, aInfo.col8Name };
            // With aFirstIndex 4 the loop reads indexes 4 to 7, which are col5Name to col8Name.
            // The column's own name is not inspected, only the ones after it. aFirstIndex 7 reads
            // only col8Name, and 8 or more skips the loop and returns false.
            for (int i = aFirstIndex; i < 8; i++)
            {
                if (strArray[i] != null && !string.IsNullOrEmpty(strArray[i]))
                {
                    // The loop doesn't stop at the first hit. The flag only goes from false to
                    // true, so the result is true when any later name is non-empty, including a
                    // name made of spaces.
                    flg = true;
                }
            }

            return flg;
        }

        /// <summary>
        /// Used for column 8, which has no later names, so only the paired link decides whether the
        /// name is required.
        /// </summary>
        private static ValidResult ProgramTextValidSIngle(Column aColumn, object aValue, long aErrorId, string aCol2Url)
        {
            bool needValid = false;

            //特殊逻辑
            if (aCol2Url != null && !string.IsNullOrEmpty(aCol2Url.ToString()))
            {
                needValid = true;
            }

            if (needValid)
            {
                // As in ProgramTextValidAttach, the name is not trimmed, so spaces alone satisfy
                // the check.
                if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                {
                    return ValidCommon.GetValidCommon(aErrorId, aColumn.Name);
                }

            }

            return null;
        }

        #endregion

        #region 3、URL验证


        /// <summary>
        /// URL验证
        /// </summary>
        /// <param name="aColumn">控件列</param>
        /// <param name="aValue">值</param>
        /// <param name="aErrorId1">错误1</param>
        /// <param name="aErrorId2">错误2</param>
        /// <param name="aAccId">当前推广账户</param>
        /// <returns></returns>
        private static ValidResult UrlValid(Column aColumn, object aValue, long aErrorId1, long aErrorId2, long aAccId)
        {
            // The link is trimmed before the empty test and the domain test, so surrounding spaces
            // never reach DomainValid. A null link counts as empty.
            string url = (aValue == null ? "" : aValue.ToString()).Trim();
            // The empty test runs before the domain test, so an empty link reports only aErrorId1
            // and never reaches DomainValid.
            if (System.Text.Encoding.Default.GetByteCount(url) < 1)
            {
                return ValidCommon.GetValidCommon(aErrorId1, aColumn.Name);
            }
            //域名是否匹配
            if (!ValidCommon.DomainValid(aAccId, url, false))
            {
                return ValidCommon.GetValidCommon(aErrorId2, aColumn.Name);
            }

            return null;
        }

        /// <summary>
        /// URL验证-附带
        /// </summary>
        /// <param name="aColumn">控件列</param>
        /// <param name="aValue">值</param>
        /// <param name="aErrorId1">错误1</param>
        /// <param name="aErrorId2">错误2</param>
        /// <param name="aAccId">当前推广账户</param>
        /// <returns></returns>
        private static ValidResult UrlValidAttach(Column aColumn, object aValue, long aErrorId1, long aErrorId2, long aAccId, int aFirstIndex, CrownCommonKeyRowInfo aRowInfo, string aCol2Name)
        {
            bool needValid = false;
            // CheckUrlValid looks only at the links after this column, using the same index
            // mapping as CheckValid.
            needValid = CheckUrlValid(aRowInfo, aFirstIndex);
            //特殊逻辑
            if (aCol2Name != null && !string.IsNullOrEmpty(aCol2Name.ToString()))
            {
                needValid = true;
            }

            if (needValid)
            {
                // The link is not trimmed here, so a link of spaces passes this test and goes to
                // DomainValid untrimmed, unlike in UrlValid.
                if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                {
                    return ValidCommon.GetValidCommon(aErrorId1, aColumn.Name);
                }
                //域名是否匹配
                if (!ValidCommon.DomainValid(aAccId, aValue.ToString(), false))
                {
                    return ValidCommon.GetValidCommon(aErrorId2, aColumn.Name);
                }

            }

            return null;
        }
        /// <summary>
        /// URL验证
        /// </summary>
        /// <param name="aColumn">控件列</param>
        /// <param name="aValue">值</param>
        /// <param name="aErrorId1">错误1</param>
        /// <param name="aErrorId2">错误2</param>
        /// <param name="aAccId">当前推广账户</param>
        /// <returns></returns>
        private static ValidResult UrlValidAttachSIngle(Column aColumn, object aValue, long aErrorId1, long aErrorId2, long aAccId, string aCol2Name)
        {
            // Used for link 8, which has no later links, so only col8Name decides whether the link
            // is required.
            bool needValid = false;

            //特殊逻辑
            if (aCol2Name != null && !string.IsNullOrEmpty(aCol2Name.ToString()))
            {
                needValid = true;
            }

            if (needValid)
            {
                // An empty required link reports aErrorId1 and returns before the domain check, so
                // at most one error comes back for the column.
                if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                {
                    return ValidCommon.GetValidCommon(aErrorId1, aColumn.Name);
                }
                //域名是否匹配
                if (!ValidCommon.DomainValid(aAccId, aValue.ToString(), false))
                {
                    return ValidCommon.GetValidCommon(aErrorId2, aColumn.Name);
                }

            }

            return null;
        }
        /// <summary>
        /// 检查链接是否全为空
        /// </summary>
        /// <param name="aInfo"></param>
        /// <param name="aFirstIndex"></param>
        /// <returns></returns>
        private static bool CheckUrlValid(CrownCommonKeyRowInfo aInfo, int aFirstIndex)
        {
            bool flg = false;
            // Index i holds the link of column i+1. With aFirstIndex 4 the loop reads col5Url to
            // col8Url and skips the column's own link.
            string[] strArray = new string[] { aInfo.col1Url, aInfo.col2Url, aInfo.col3Url, aInfo.col4Url, aInfo.col5Url, aInfo.col6Url, aInfo.col7Url, aInfo.col8Url };
            for (int i = aFirstIndex; i < 8; i++)
            {
                if (strArray[i] != null && !string.IsNullOrEmpty(strArray[i]))
                {
                    // The result is true when any later link is non-empty, with no trimming, so a
                    // link of spaces counts as filled.
                    flg = true;
                }
            }

            return flg;
        }

        #endregion

        #region 4、字数验证
        /// <summary>
        /// 字数验证需要验证的行
        /// </summary>
        /// <param name="aInfo"></param>
        /// <param name="aErrorId"></param>
        /// <returns></returns>
        private static ValidResult ValidTextCount(CrownCommonKeyRowInfo aInfo, long aErrorId, string aName)
        {
            // Adds up the bytes of the title and all eight names, untrimmed and in the system
            // default encoding. Links are not counted, and a null field adds zero.
            int count = 0;
            count += System.Text.Encoding.Default.GetByteCount(aInfo.title == null ? "" : aInfo.title);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col1Name == null ? "" : aInfo.col1Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col2Name == null ? "" : aInfo.col2Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col3Name == null ? "" : aInfo.col3Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col4Name == null ? "" : aInfo.col4Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col5Name == null ? "" : aInfo.col5Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col6Name == null ? "" : aInfo.col6Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col7Name == null ? "" : aInfo.col7Name);
            count += System.Text.Encoding.Default.GetByteCount(aInfo.col8Name == null ? "" : aInfo.col8Name);

            // The total must be 30 to 48 bytes. On a two-byte code page, a 4-character Chinese
            // title (8 bytes), three 4-character names (24) and one 3-character name (6) sum to 38
            // and pass. A title alone (8) fails as too short. Surrounding spaces count toward the
            // total.
            if (count > 48 || count < 30)
            {
                return ValidCommon.GetValidCommon(aErrorId, aName);
            }
            return null;
        }
        #endregion

        #region 原图验证

        /// <summary>
        /// 原图和客户端图片验证
        /// </summary>
        /// <param name="aColumn">验证类型</param>
        /// <param name="aValue">传入值</param>
        /// <param name="AccId">账户id</param>
        /// <returns></returns>
        public static ValidResult ValidPic(Column aColumn, object aValue, long AccId = 0)
        {
            try
            {

                // Columns are matched by comparing Name strings, not by reference.
                if (aColumn.Name == CrownCommonKeyEditor.PicOnlineUrl.Name)
                {
                    // The online picture link is only tested for being non-empty after trimming;
                    // its domain is not checked.
                    if (aValue == null || String.IsNullOrEmpty(aValue.ToString().Trim()))
                    {
                        return ValidCommon.GetValidCommon(2000191, aColumn.Name);
                    }
                }
                else if (aColumn.Name == CrownCommonKeyEditor.PicUrl.Name)
                {
                    if (aValue == null || String.IsNullOrEmpty(aValue.ToString().Trim()))
                    {
                        return ValidCommon.GetValidCommon(20001911, aColumn.Name);
                    }
                    else
                    {
                        // The visit link is trimmed before the domain check, so surrounding spaces
                        // don't affect matching.
                        string value = aValue.ToString().Trim();
                        if (!ValidCommon.DomainValid(AccId, value, false))
                        {
                            return ValidCommon.GetValidCommon(200019111, aColumn.Name);
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("验证冠名通用级关键词UI错误", e);
                return null;
            }

        }
        #endregion


        #endregion

    }
}
