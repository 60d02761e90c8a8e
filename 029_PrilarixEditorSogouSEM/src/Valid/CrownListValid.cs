/*
 * Validates a crown-list ad grid of up to six rows and six columns, where each cell holds a name
 * and a URL, and returns a list of ValidResult errors. ValidModel first sizes the grid with
 * GetMaxRowNum and GetMaxColumnNum, then runs CheckText and CheckUrl on every cell inside that
 * size, so both sizing calls must come first. It then drops the errors of columns that
 * CheckEmptyColumnUrl finds without any URL, applies a column-count rule, and checks each row's
 * total name length with CheckHuangguanLength. An empty list means no check failed; null means an
 * exception was caught and logged.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// Holds no fields; every method is static and works only on its arguments and the list it
    /// builds, so nothing is kept between calls.
    /// </summary>
    public class CrownListValid
    {
        /// <summary>
        /// Expects crownListRowList to hold at least six rows, because GetMaxRowNum reads index 5
        /// unconditionally. A shorter list throws, and like any exception inside the try it makes
        /// the method log and return null rather than a partial list. Results are appended in a
        /// fixed order: row by row, the three names, then the three URLs, then name and URL of
        /// columns 4 to 6 when present, then the column-count rule and the row lengths. aAccId is
        /// only forwarded to the domain check in CheckUrl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidModel(MCrownList model, long aAccId = 0)
        {
            // Entries added here may be taken out again by the column filter below, which removes
            // them by matching the same objects.
            var result = new List<ValidResult>();

            try
            {
                int maxRowNum = 4;
                int maxColumnNum = 3;
                // Both sizes come from content: rows 5 and 6 count only if some field in them is
                // non-empty, and columns 4 to 6 only if some row fills them. Rows 1 to 4 and
                // columns 1 to 3 are always checked, whatever they contain.
                maxRowNum = GetMaxRowNum(model);
                maxColumnNum = GetMaxColumnNum(model);
                

                // Error ids follow a fixed pattern by row R and column C: 2020RC for the name,
                // 2021RC for an empty URL and 2021RC1 for a URL that fails the domain check. Row
                // 1, column 1 gives 202011, 202111 and 2021111; new cells must follow the same
                // pattern to stay distinct.
                var Row1_1TextResult = CheckText(CrownListEditor.Row1_1Text, model.crownListRowList[0].col1Name, 202011);
                if (Row1_1TextResult != null) result.Add(Row1_1TextResult);

                var Row1_2TextResult = CheckText(CrownListEditor.Row1_2Text, model.crownListRowList[0].col2Name, 202012);
                if (Row1_2TextResult != null) result.Add(Row1_2TextResult);

                var Row1_3TextResult = CheckText(CrownListEditor.Row1_3Text, model.crownListRowList[0].col3Name, 202013);
                if (Row1_3TextResult != null) result.Add(Row1_3TextResult);

                // CheckUrl returns at most one result per cell, so an empty URL never also reports
                // a format error.
                var Row1_1UrlResult = CheckUrl(CrownListEditor.Row1_1Url, model.crownListRowList[0].col1Url, 202111, 2021111, aAccId);
                if (Row1_1UrlResult != null) result.Add(Row1_1UrlResult);

                var Row1_2UrlResult = CheckUrl(CrownListEditor.Row1_2Url, model.crownListRowList[0].col2Url, 202112, 2021121, aAccId);
                if (Row1_2UrlResult != null) result.Add(Row1_2UrlResult);

                var Row1_3UrlResult = CheckUrl(CrownListEditor.Row1_3Url, model.crownListRowList[0].col3Url, 202113, 2021131, aAccId);
                if (Row1_3UrlResult != null) result.Add(Row1_3UrlResult);

                // Each wider column adds one name check and one URL check per row; with
                // maxColumnNum 5 the blocks for columns 4 and 5 run and column 6 is left
                // unchecked, since GetMaxColumnNum found it empty in every row.
                if (maxColumnNum >= 4)
                {
                    var Row1_4TextResult = CheckText(CrownListEditor.Row1_4Text, model.crownListRowList[0].col4Name, 202014);
                    if (Row1_4TextResult != null) result.Add(Row1_4TextResult);

                    var Row1_4UrlResult = CheckUrl(CrownListEditor.Row1_4Url, model.crownListRowList[0].col4Url, 202114, 2021141, aAccId);
                    if (Row1_4UrlResult != null) result.Add(Row1_4UrlResult);
                }

                if (maxColumnNum >= 5)
                {
                    var Row1_5TextResult = CheckText(CrownListEditor.Row1_5Text, model.crownListRowList[0].col5Name, 202015);
                    if (Row1_5TextResult != null) result.Add(Row1_5TextResult);

                    var Row1_5UrlResult = CheckUrl(CrownListEditor.Row1_5Url, model.crownListRowList[0].col5Url, 202115, 2021151, aAccId);
                    if (Row1_5UrlResult != null) result.Add(Row1_5UrlResult);
                }

                if (maxColumnNum >= 6)
                {
                    var Row1_6TextResult = CheckText(CrownListEditor.Row1_6Text, model.crownListRowList[0].col6Name, 202016);
                    if (Row1_6TextResult != null) result.Add(Row1_6TextResult);

                    var Row1_6UrlResult = CheckUrl(CrownListEditor.Row1_6Url, model.crownListRowList[0].col6Url, 202116, 2021161, aAccId);
                    if (Row1_6UrlResult != null) result.Add(Row1_6UrlResult);
                }

                //第2行
                var Row2_1TextResult = CheckText(CrownListEditor.Row2_1Text, model.crownListRowList[1].col1Name, 202021);
                // Row 2 repeats the row 1 checks at index 1, with the row digit of every error id
                // set to 2, e.g. 202021, 202121 and 2021211 for its first column.
                if (Row2_1TextResult != null) result.Add(Row2_1TextResult);

                var Row2_2TextResult = CheckText(CrownListEditor.Row2_2Text, model.crownListRowList[1].col2Name, 202022);
                if (Row2_2TextResult != null) result.Add(Row2_2TextResult);

                var Row2_3TextResult = CheckText(CrownListEditor.Row2_3Text, model.crownListRowList[1].col3Name, 202023);
                if (Row2_3TextResult != null) result.Add(Row2_3TextResult);

                var Row2_1UrlResult = CheckUrl(CrownListEditor.Row2_1Url, model.crownListRowList[1].col1Url, 202121, 2021211, aAccId);
                if (Row2_1UrlResult != null) result.Add(Row2_1UrlResult);

                var Row2_2UrlResult = CheckUrl(CrownListEditor.Row2_2Url, model.crownListRowList[1].col2Url, 202122, 2021221, aAccId);
                if (Row2_2UrlResult != null) result.Add(Row2_2UrlResult);

                var Row2_3UrlResult = CheckUrl(CrownListEditor.Row2_3Url, model.crownListRowList[1].col3Url, 202123, 2021231, aAccId);
                if (Row2_3UrlResult != null) result.Add(Row2_3UrlResult);

                if (maxColumnNum >= 4)
                {
                    var Row2_4TextResult = CheckText(CrownListEditor.Row2_4Text, model.crownListRowList[1].col4Name, 202024);
                    if (Row2_4TextResult != null) result.Add(Row2_4TextResult);

                    var Row2_4UrlResult = CheckUrl(CrownListEditor.Row2_4Url, model.crownListRowList[1].col4Url, 202124, 2021241, aAccId);
                    if (Row2_4UrlResult != null) result.Add(Row2_4UrlResult);
                }

                if (maxColumnNum >= 5)
                {
                    var Row2_5TextResult = CheckText(CrownListEditor.Row2_5Text, model.crownListRowList[1].col5Name, 202025);
                    if (Row2_5TextResult != null) result.Add(Row2_5TextResult);

                    var Row2_5UrlResult = CheckUrl(CrownListEditor.Row2_5Url, model.crownListRowList[1].col5Url, 202125, 2021251, aAccId);
                    if (Row2_5UrlResult != null) result.Add(Row2_5UrlResult);
                }

                if (maxColumnNum >= 6)
                {
                    var Row2_6TextResult = CheckText(CrownListEditor.Row2_6Text, model.crownListRowList[1].col6Name, 202026);
                    if (Row2_6TextResult != null) result.Add(Row2_6TextResult);

                    var Row2_6UrlResult = CheckUrl(CrownListEditor.Row2_6Url, model.crownListRowList[1].col6Url, 202126, 2021261, aAccId);
                    if (Row2_6UrlResult != null) result.Add(Row2_6UrlResult);
                }

                //第3行
                var Row3_1TextResult = CheckText(CrownListEditor.Row3_1Text, model.crownListRowList[2].col1Name, 202031);
                // Row 3 uses index 2 and ids with row digit 3, such as 202031 for its first name.
                if (Row3_1TextResult != null) result.Add(Row3_1TextResult);

                var Row3_2TextResult = CheckText(CrownListEditor.Row3_2Text, model.crownListRowList[2].col2Name, 202032);
                if (Row3_2TextResult != null) result.Add(Row3_2TextResult);

                var Row3_3TextResult = CheckText(CrownListEditor.Row3_3Text, model.crownListRowList[2].col3Name, 202033);
                if (Row3_3TextResult != null) result.Add(Row3_3TextResult);

                var Row3_1UrlResult = CheckUrl(CrownListEditor.Row3_1Url, model.crownListRowList[2].col1Url, 202131, 2021311, aAccId);
                if (Row3_1UrlResult != null) result.Add(Row3_1UrlResult);

                var Row3_2UrlResult = CheckUrl(CrownListEditor.Row3_2Url, model.crownListRowList[2].col2Url, 202132, 2021321, aAccId);
                if (Row3_2UrlResult != null) result.Add(Row3_2UrlResult);

                var Row3_3UrlResult = CheckUrl(CrownListEditor.Row3_3Url, model.crownListRowList[2].col3Url, 202133, 2021331, aAccId);
                if (Row3_3UrlResult != null) result.Add(Row3_3UrlResult);

                if (maxColumnNum >= 4)
                {
                    var Row3_4TextResult = CheckText(CrownListEditor.Row3_4Text, model.crownListRowList[2].col4Name, 202034);
                    if (Row3_4TextResult != null) result.Add(Row3_4TextResult);

                    var Row3_4UrlResult = CheckUrl(CrownListEditor.Row3_4Url, model.crownListRowList[2].col4Url, 202134, 2021341, aAccId);
                    if (Row3_4UrlResult != null) result.Add(Row3_4UrlResult);
                }

                if (maxColumnNum >= 5)
                {
                    var Row3_5TextResult = CheckText(CrownListEditor.Row3_5Text, model.crownListRowList[2].col5Name, 202035);
                    if (Row3_5TextResult != null) result.Add(Row3_5TextResult);

                    var Row3_5UrlResult = CheckUrl(CrownListEditor.Row3_5Url, model.crownListRowList[2].col5Url, 202135, 2021351, aAccId);
                    if (Row3_5UrlResult != null) result.Add(Row3_5UrlResult);
                }

                if (maxColumnNum >= 6)
                {
                    var Row3_6TextResult = CheckText(CrownListEditor.Row3_6Text, model.crownListRowList[2].col6Name, 202036);
                    if (Row3_6TextResult != null) result.Add(Row3_6TextResult);

                    var Row3_6UrlResult = CheckUrl(CrownListEditor.Row3_6Url, model.crownListRowList[2].col6Url, 202136, 2021361, aAccId);
                    if (Row3_6UrlResult != null) result.Add(Row3_6UrlResult);
                }

                //第4行
                var Row4_1TextResult = CheckText(CrownListEditor.Row4_1Text, model.crownListRowList[3].col1Name, 202041);
                // Row 4 at index 3 is the last row checked unconditionally; its ids use row digit
                // 4.
                if (Row4_1TextResult != null) result.Add(Row4_1TextResult);

                var Row4_2TextResult = CheckText(CrownListEditor.Row4_2Text, model.crownListRowList[3].col2Name, 202042);
                if (Row4_2TextResult != null) result.Add(Row4_2TextResult);

                var Row4_3TextResult = CheckText(CrownListEditor.Row4_3Text, model.crownListRowList[3].col3Name, 202043);
                if (Row4_3TextResult != null) result.Add(Row4_3TextResult);

                var Row4_1UrlResult = CheckUrl(CrownListEditor.Row4_1Url, model.crownListRowList[3].col1Url, 202141, 2021411, aAccId);
                if (Row4_1UrlResult != null) result.Add(Row4_1UrlResult);

                var Row4_2UrlResult = CheckUrl(CrownListEditor.Row4_2Url, model.crownListRowList[3].col2Url, 202142, 2021421, aAccId);
                if (Row4_2UrlResult != null) result.Add(Row4_2UrlResult);

                var Row4_3UrlResult = CheckUrl(CrownListEditor.Row4_3Url, model.crownListRowList[3].col3Url, 202143, 2021431, aAccId);
                if (Row4_3UrlResult != null) result.Add(Row4_3UrlResult);

                if (maxColumnNum >= 4)
                {
                    var Row4_4TextResult = CheckText(CrownListEditor.Row4_4Text, model.crownListRowList[3].col4Name, 202044);
                    if (Row4_4TextResult != null) result.Add(Row4_4TextResult);

                    var Row4_4UrlResult = CheckUrl(CrownListEditor.Row4_4Url, model.crownListRowList[3].col4Url, 202144, 2021441, aAccId);
                    if (Row4_4UrlResult != null) result.Add(Row4_4UrlResult);
                }

                if (maxColumnNum >= 5)
                {
                    var Row4_5TextResult = CheckText(CrownListEditor.Row4_5Text, model.crownListRowList[3].col5Name, 202045);
                    if (Row4_5TextResult != null) result.Add(Row4_5TextResult);

                    var Row4_5UrlResult = CheckUrl(CrownListEditor.Row4_5Url, model.crownListRowList[3].col5Url, 202145, 2021451, aAccId);
                    if (Row4_5UrlResult != null) result.Add(Row4_5UrlResult);
                }

                if (maxColumnNum >= 6)
                {
                    var Row4_6TextResult = CheckText(CrownListEditor.Row4_6Text, model.crownListRowList[3].col6Name, 202046);
                    if (Row4_6TextResult != null) result.Add(Row4_6TextResult);

                    var Row4_6UrlResult = CheckUrl(CrownListEditor.Row4_6Url, model.crownListRowList[3].col6Url, 202146, 2021461, aAccId);
                    if (Row4_6UrlResult != null) result.Add(Row4_6UrlResult);
                }
                
                //第5行
                if (maxRowNum >= 5)
                {
                    // Row 5 at index 4 is checked only when GetMaxRowNum found content in row 5 or
                    // row 6; its column blocks follow the same maxColumnNum rule as rows 1 to 4.
                    var Row5_1TextResult = CheckText(CrownListEditor.Row5_1Text, model.crownListRowList[4].col1Name, 202051);
                    if (Row5_1TextResult != null) result.Add(Row5_1TextResult);

                    var Row5_2TextResult = CheckText(CrownListEditor.Row5_2Text, model.crownListRowList[4].col2Name, 202052);
                    if (Row5_2TextResult != null) result.Add(Row5_2TextResult);

                    var Row5_3TextResult = CheckText(CrownListEditor.Row5_3Text, model.crownListRowList[4].col3Name, 202053);
                    if (Row5_3TextResult != null) result.Add(Row5_3TextResult);

                    var Row5_1UrlResult = CheckUrl(CrownListEditor.Row5_1Url, model.crownListRowList[4].col1Url, 202151, 2021511, aAccId);
                    if (Row5_1UrlResult != null) result.Add(Row5_1UrlResult);

                    var Row5_2UrlResult = CheckUrl(CrownListEditor.Row5_2Url, model.crownListRowList[4].col2Url, 202152, 2021521, aAccId);
                    if (Row5_2UrlResult != null) result.Add(Row5_2UrlResult);

                    var Row5_3UrlResult = CheckUrl(CrownListEditor.Row5_3Url, model.crownListRowList[4].col3Url, 202153, 2021531, aAccId);
                    if (Row5_3UrlResult != null) result.Add(Row5_3UrlResult);

                    if (maxColumnNum >= 4)
                    {
                        var Row5_4TextResult = CheckText(CrownListEditor.Row5_4Text, model.crownListRowList[4].col4Name, 202054);
                        if (Row5_4TextResult != null) result.Add(Row5_4TextResult);

                        var Row5_4UrlResult = CheckUrl(CrownListEditor.Row5_4Url, model.crownListRowList[4].col4Url, 202154, 2021541, aAccId);
                        if (Row5_4UrlResult != null) result.Add(Row5_4UrlResult);
                    }

                    if (maxColumnNum >= 5)
                    {
                        var Row5_5TextResult = CheckText(CrownListEditor.Row5_5Text, model.crownListRowList[4].col5Name, 202055);
                        if (Row5_5TextResult != null) result.Add(Row5_5TextResult);

                        var Row5_5UrlResult = CheckUrl(CrownListEditor.Row5_5Url, model.crownListRowList[4].col5Url, 202155, 2021551, aAccId);
                        if (Row5_5UrlResult != null) result.Add(Row5_5UrlResult);
                    }

                    if (maxColumnNum >= 6)
                    {
                        var Row5_6TextResult = CheckText(CrownListEditor.Row5_6Text, model.crownListRowList[4].col6Name, 202056);
                        if (Row5_6TextResult != null) result.Add(Row5_6TextResult);

                        var Row5_6UrlResult = CheckUrl(CrownListEditor.Row5_6Url, model.crownListRowList[4].col6Url, 202156, 2021561, aAccId);
                        if (Row5_6UrlResult != null) result.Add(Row5_6UrlResult);
                    }
                }

                 //第6行
                if (maxRowNum >= 6)
                {
                    // Row 6 at index 5 is checked only when some field in it is non-empty. Row 5
                    // is then checked as well, since 6 >= 5, even if it is blank, so a filled row
                    // 6 requires a complete row 5.
                    var Row6_1TextResult = CheckText(CrownListEditor.Row6_1Text, model.crownListRowList[5].col1Name, 202061);
                    if (Row6_1TextResult != null) result.Add(Row6_1TextResult);

                    var Row6_2TextResult = CheckText(CrownListEditor.Row6_2Text, model.crownListRowList[5].col2Name, 202062);
                    if (Row6_2TextResult != null) result.Add(Row6_2TextResult);

                    var Row6_3TextResult = CheckText(CrownListEditor.Row6_3Text, model.crownListRowList[5].col3Name, 202063);
                    if (Row6_3TextResult != null) result.Add(Row6_3TextResult);

                    var Row6_1UrlResult = CheckUrl(CrownListEditor.Row6_1Url, model.crownListRowList[5].col1Url, 202161, 2021611, aAccId);
                    if (Row6_1UrlResult != null) result.Add(Row6_1UrlResult);

                    var Row6_2UrlResult = CheckUrl(CrownListEditor.Row6_2Url, model.crownListRowList[5].col2Url, 202162, 2021621, aAccId);
                    if (Row6_2UrlResult != null) result.Add(Row6_2UrlResult);

                    var Row6_3UrlResult = CheckUrl(CrownListEditor.Row6_3Url, model.crownListRowList[5].col3Url, 202163, 2021631, aAccId);
                    if (Row6_3UrlResult != null) result.Add(Row6_3UrlResult);

                    if (maxColumnNum >= 4)
                    {
                        var Row6_4TextResult = CheckText(CrownListEditor.Row6_4Text, model.crownListRowList[5].col4Name, 202064);
                        if (Row6_4TextResult != null) result.Add(Row6_4TextResult);

                        var Row6_4UrlResult = CheckUrl(CrownListEditor.Row6_4Url, model.crownListRowList[5].col4Url, 202164, 2021641, aAccId);
                        if (Row6_4UrlResult != null) result.Add(Row6_4UrlResult);
                    }

                    if (maxColumnNum >= 5)
                    {
                        var Row6_5TextResult = CheckText(CrownListEditor.Row6_5Text, model.crownListRowList[5].col5Name, 202065);
                        if (Row6_5TextResult != null) result.Add(Row6_5TextResult);

                        var Row6_5UrlResult = CheckUrl(CrownListEditor.Row6_5Url, model.crownListRowList[5].col5Url, 202165, 2021651, aAccId);
                        if (Row6_5UrlResult != null) result.Add(Row6_5UrlResult);
                    }

                    if (maxColumnNum >= 6)
                    {
                        var Row6_6TextResult = CheckText(CrownListEditor.Row6_6Text, model.crownListRowList[5].col6Name, 202066);
                        if (Row6_6TextResult != null) result.Add(Row6_6TextResult);

                        var Row6_6UrlResult = CheckUrl(CrownListEditor.Row6_6Url, model.crownListRowList[5].col6Url, 202166, 2021661, aAccId);
                        if (Row6_6UrlResult != null) result.Add(Row6_6UrlResult);
                    }
                }

                // Lists the columns whose URL is blank in every row; every cell error of such a
                // column, names included when their ColumnName carries the same suffix, is
                // discarded, so a column without any URL is not reported cell by cell.
                List<int> fillColumnList = CheckEmptyColumnUrl(model, maxColumnNum);
                List<ValidResult> removeList = new List<ValidResult>();
                if (fillColumnList.Count > 0)
                {
                    foreach (var column in fillColumnList)
                    {
                        var columnNum = column;
                        // Matching relies on ColumnName ending with the column suffix, e.g. 第2列
                        // for column 2. FindAll runs the lambda at once, so columnNum is read
                        // within the same iteration.
                        List<ValidResult> subList = result.FindAll(x => x.ColumnName.EndsWith("第" + columnNum.ToString() + "列"));
                        removeList.AddRange(subList);
                    }

                }
                //移除每行的文字与url的检查信息
                foreach (var item in removeList)
                {
                    // List.Remove deletes the first matching entry and simply returns false if it
                    // is no longer present.
                    result.Remove(item);
                }

                //若为3列的短皇冠，需要填第一列和第三列的所有信息；若为4-6列，则只能填除第一、二列外的其他列
                if (maxColumnNum == 3 && fillColumnList.Count > 1)
                {
                    // With 3 columns at most one may lack URLs entirely; URLs only in column 2
                    // gives fillColumnList [1, 3], Count 2, and this error. It is added after the
                    // removal step so the filter cannot drop it.
                    var ValidationResult = ValidCommon.GetValidCommon(202117, "只能填第一列和第三列");
                    result.Add(ValidationResult);
                }
                else if (maxColumnNum > 3 && fillColumnList.Count > 2)
                {
                    // With 4 to 6 columns up to two may lack URLs; maxColumnNum 5 with columns 1,
                    // 2 and 3 blank gives Count 3 and this error, while only 1 and 2 blank passes.
                    var ValidationResult = ValidCommon.GetValidCommon(202118, "只能填第一列和第三列");
                    result.Add(ValidationResult);
                }


                // Row totals are checked for rows 1 to 4 always and for rows 5 and 6 by maxRowNum,
                // with ids 2020R7. The row label is the text the error carries; these results are
                // added after the column filter and are never removed by it.
                var row1Result = CheckHuangguanLength(model.crownListRowList[0], 202017, "第一行");
                if (row1Result != null) result.Add(row1Result);
                var row2Result = CheckHuangguanLength(model.crownListRowList[1], 202027, "第二行");
                if (row2Result != null) result.Add(row2Result);
                var row3Result = CheckHuangguanLength(model.crownListRowList[2], 202037, "第三行");
                if (row3Result != null) result.Add(row3Result);
                var row4Result = CheckHuangguanLength(model.crownListRowList[3], 202047, "第四行");
                if (row4Result != null) result.Add(row4Result);

                if (maxRowNum >= 5)
                {
                    var row5Result = CheckHuangguanLength(model.crownListRowList[4], 202057, "第五行");
                    if (row5Result != null) result.Add(row5Result);
                }

                if (maxRowNum >= 6)
                {
                    var row6Result = CheckHuangguanLength(model.crownListRowList[5], 202067, "第六行");
                    if (row6Result != null) result.Add(row6Result);
                }


                // A non-null empty list is the success case.
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from indexing the rows, from a null name reaching GetByteCount in
                // CheckText, or from the helpers ends here; callers must treat null separately
                // from an empty list.
                LogHelper.Logger.Error("校验皇冠广告 失败", ex);
                return null;
            }
        }

        /// <summary>
        /// Decides whether the grid uses 4, 5 or 6 rows by concatenating all twelve fields of a
        /// row. C# concatenation treats null as empty, so a row whose fields are all null or empty
        /// yields "" and counts as unused. Row 6 is tested first, so content in row 6 returns 6
        /// even when row 5 is blank; fewer than four rows is never returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetMaxRowNum(MCrownList e)
        {
            if (e.crownListRowList[5].col1Name + e.crownListRowList[5].col1Url
                + e.crownListRowList[5].col2Name + e.crownListRowList[5].col2Url
                + e.crownListRowList[5].col3Name + e.crownListRowList[5].col3Url
                + e.crownListRowList[5].col4Name + e.crownListRowList[5].col4Url
                + e.crownListRowList[5].col5Name + e.crownListRowList[5].col5Url
                + e.crownListRowList[5].col6Name + e.crownListRowList[5].col6Url != "")
            {
                return 6;
            }
            if (e.crownListRowList[4].col1Name + e.crownListRowList[4].col1Url
                + e.crownListRowList[4].col2Name + e.crownListRowList[4].col2Url
                + e.crownListRowList[4].col3Name + e.crownListRowList[4].col3Url
                + e.crownListRowList[4].col4Name + e.crownListRowList[4].col4Url
                + e.crownListRowList[4].col5Name + e.crownListRowList[4].col5Url
                + e.crownListRowList[4].col6Name + e.crownListRowList[4].col6Url != "")
            {
                return 5;
            }
            return 4;
        }

        /// <summary>
        /// Scans columns 6, 5 and then 4 across every row, including rows 5 and 6, and returns the
        /// first column whose names and URLs are not all empty; a single URL in row 2, column 5
        /// gives 5. Nothing below 3 is returned, matching the three columns ValidModel always
        /// checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetMaxColumnNum(MCrownList e)
        {
            string col6Str = "";
            string col5Str = "";
            string col4Str = "";
            // Names and URLs of the column are joined over all rows only to test whether anything
            // at all is present; null fields add nothing.
            foreach (var row in e.crownListRowList)
            {
                col6Str += row.col6Name;
                col6Str += row.col6Url;
            }
            if (col6Str != "") 
            {
                return 6;
            }
            foreach (var row in e.crownListRowList)
            {
                col5Str += row.col5Name;
                col5Str += row.col5Url;
            }
            if (col5Str != "")
            {
                return 5;
            }
            foreach (var row in e.crownListRowList)
            {
                col4Str += row.col4Name;
                col4Str += row.col4Url;
            }
            if (col4Str != "")
            {
                return 4;
            }
            return 3;
        }

        /// <summary>
        /// Measures the name in bytes under Encoding.Default, not in characters, so a character
        /// that encodes to several bytes counts several times. The allowed range is 3 to 30 bytes
        /// inclusive: a two-byte name fails and a 30-byte name passes. A null text throws from
        /// GetByteCount instead of producing a result. The error is labelled with column.Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValidResult CheckText(Column column, string text, int errId)
        {
            int length = System.Text.Encoding.Default.GetByteCount(text);
            if (length < 3 || length > 30)
                return ValidCommon.GetValidCommon(errId, column.Name);
            return null;
        }

        /// <summary>
        /// Takes an object and uses ToString, then trims, so whitespace-only values count as empty
        /// and get errIdEmpty. Otherwise the trimmed string goes to ValidCommon.DomainValid with
        /// the account id, and a false answer yields errIdFormat. A null return means the URL
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValidResult CheckUrl(Column column, object url, int errIdEmpty, int errIdFormat, long aAccId)
        {
            // The short-circuit || keeps ToString from being called on a null url.
            if (url == null || string.IsNullOrEmpty(url.ToString().Trim()))
            {
                return ValidCommon.GetValidCommon(errIdEmpty, column.Name);
            }

            string urlStr = url.ToString().Trim();
            if (!ValidCommon.DomainValid(aAccId, urlStr, false))
            {
                return ValidCommon.GetValidCommon(errIdFormat, column.Name);
            }
            return null;
        }
        /// <summary>
        /// Looks only at URLs, not names: a column whose URLs are null or empty in every row is
        /// listed even if its names are filled. Columns 1 to 3 are always tested, 4 to 6 only up to
        /// maxColumnNum, so an unused trailing column is never listed. The list is in ascending
        /// column order, e.g. [1, 3] when only column 2 has URLs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<int> CheckEmptyColumnUrl(MCrownList e, int maxColumnNum)
        {
            string col1Str = "";
            string col2Str = "";
            string col3Str = "";
            string col4Str = "";
            string col5Str = "";
            string col6Str = "";
            List<int> columnList = new List<int>();
            foreach (var row in e.crownListRowList)
            {
                // Unlike CheckUrl, nothing is trimmed here, so a whitespace-only URL makes its
                // column count as filled. Unused rows 5 and 6 are empty by the row-count rule and
                // add nothing.
                col1Str += row.col1Url;
                col2Str += row.col2Url;
                col3Str += row.col3Url;
                col4Str += row.col4Url;
                col5Str += row.col5Url;
                col6Str += row.col6Url;
            }
            if (col1Str == "")
            {
                columnList.Add(1);
            }
            if (col2Str == "")
            {
                columnList.Add(2);
            }
            if (col3Str == "")
            {
                columnList.Add(3);
            }
            if (maxColumnNum >= 4 && col4Str == "")
            {
                columnList.Add(4);
            }
            if (maxColumnNum >= 5 && col5Str == "")
            {
                columnList.Add(5);
            }
            if (maxColumnNum >= 6 && col6Str == "")
            {
                columnList.Add(6);
            }
            return columnList;
        }
        /// <summary>
        /// Adds the byte counts of all six names in the row and accepts totals from 40 to 60
        /// inclusive. Columns 4 to 6 are counted whatever maxColumnNum is; when unused they are
        /// empty in every row and add zero. Names of 12, 14 and 16 bytes total 42 and pass; three
        /// names of 10 bytes total 30 and return errId labelled with rowStr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ValidResult CheckHuangguanLength(CrownListRowInfo crownListRowInfo, int errId, string rowStr)
        {

            int length = 0;
            // The null guard is needed because GetByteCount throws on null, whereas the string
            // concatenation in the sizing methods treats null as empty.
            length += System.Text.Encoding.Default.GetByteCount(crownListRowInfo.col1Name == null ? "" : crownListRowInfo.col1Name);
            length += System.Text.Encoding.Default.GetByteCount(crownListRowInfo.col2Name == null ? "" : crownListRowInfo.col2Name);
            length += System.Text.Encoding.Default.GetByteCount(crownListRowInfo.col3Name == null ? "" : crownListRowInfo.col3Name);
            length += System.Text.Encoding.Default.GetByteCount(crownListRowInfo.col4Name == null ? "" : crownListRowInfo.col4Name);
            length += System.Text.Encoding.Default.GetByteCount(crownListRowInfo.col5Name == null ? "" : crownListRowInfo.col5Name);
            length += System.Text.Encoding.Default.GetByteCount(crownListRowInfo.col6Name == null ? "" : crownListRowInfo.col6Name);
            if (length > 60 || length < 40)
            {
                return ValidCommon.GetValidCommon(errId, rowStr);
            }
            return null;
        }

       
    }
}
