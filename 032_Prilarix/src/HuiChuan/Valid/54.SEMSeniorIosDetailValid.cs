/*
 * Checks edited values for another record type's columns and reports the failures as JSON. It
 * follows the same structure as SEMSeniorGoodsHologramValid: ValidColumn switches on the
 * lowercased column name and returns the first failing ValidResult or null, and two ValidColumns
 * overloads run every entry through it with one account ID. The rule sets differ. Titles here must
 * measure 16 to 32 after reduction, seven columns only need to be non-empty, and the fext2 link is
 * never passed to DomainValid. Nothing is kept between calls, so calls may come in any order.
 */
namespace Prilarix.HuiChuan.Valid
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.HuiChuan.Common;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Diagnostics;

    public class SEMSeniorIosDetailValid
    {
        /*检验修改列*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // A failure anywhere in the checks, such as a null aColumn, is logged and reported as
            // null, which is the same value a passing column returns.
            try
            {
                string colName = aColumn.Name;
                // 取值方法
                string value = aValue == null ? "" : aValue.ToString();

                // 根据数据表列名进行分发
                string tmp = colName.ToLower();
                // The switch key is the column name in lower case, so differences in letter case
                // do not change which rules apply.
                switch (tmp)
                {

                    // 标题
                    case "title":

                        // A null aValue was turned into "" above, so it ends up in this empty
                        // check.
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013301, colName);
                        }

                        string word = value;
                        // TitleWildValid and TitleRegionWildValid see the unreduced title, and
                        // validation ends here only for a result with IsError set.
                        ValidResult wordResult1 = ValidCommon.TitleWildValid(word, colName);
                        if (wordResult1 != null && wordResult1.IsError)
                        {
                            return wordResult1;
                        }

                        ValidResult wordResult2 = ValidCommon.TitleRegionWildValid(word, colName);
                        if (wordResult2 != null && wordResult2.IsError)
                        {
                            return wordResult2;
                        }

                        // Reduction happens only after both checks pass, and each of the three
                        // ValidCommon steps takes the previous step's output.
                        word = ValidCommon.GetStringExcludeRegion(word);
                        word = ValidCommon.GetStringExcludeBrackets(word);
                        word = ValidCommon.GetPunctuationString(word);

                        int itemNameLength = ValidCommon.GetLength(word);
                        // The accepted band is 16 to 32 inclusive, narrower than the upper limit
                        // of 70 in SEMSeniorGoodsHologramValid; a measured length of 33 or 15
                        // returns 10133011.
                        if (itemNameLength > 32 || itemNameLength < 16)
                        {
                            return ValidCommon.GetValidCommon(10133011, colName);
                        }

                        return null;

                    case "fdomain":
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(9020009, colName);
                        }

                        // 检查是否是http头开始
                        if (value.ToLower().StartsWith("http") || value.ToLower().StartsWith("www"))
                        {
                            return ValidCommon.GetValidCommon(9020024, colName);
                        }

                        // The bare-domain field passes true to DomainValid, while the fext1 URL
                        // passes false. aAccID is converted with 0 as the fallback.
                        if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), value, true))
                        {
                            return ValidCommon.GetValidCommon(9020019, colName);
                        }
                        return null;
                    case "fext1": /*着陆页*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(9020010, colName);
                        }

                        // The landing page must measure at most 1024, be accepted by
                        // CheckURLHttpHeader and pass DomainValid, checked in that order with a
                        // distinct code for each failure.
                        if (ValidCommon.GetLength(value) > 1024)
                        {
                            return ValidCommon.GetValidCommon(9020011, colName);
                        }
                        if (!ValidCommon.CheckURLHttpHeader(value))
                        {
                            return ValidCommon.GetValidCommon(9020007, colName);
                        }

                        if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), value, false))
                        {
                            return ValidCommon.GetValidCommon(9020020, colName);
                        }

                        return null;
                    case "fmaster": /*首位广告主*/
                        // fmaster, fyear, fqualification, fbrand, fylds, fsemjin and fprov use
                        // only the emptiness check, and each of them has its own error code.
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013302, colName);
                        }
                        return null;
                    case "fyear": /*知识产权认证*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013303, colName);
                        }
                        return null;
                    case "fqualification": /*知名行业认证*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013304, colName);
                        }
                        return null;
                    case "fbrand": /*启航品牌*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013305, colName);
                        }
                        return null;
                    case "fylds": /*远洋大疆*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013306, colName);
                        }
                        return null;
                    case "fsemjin": /*SEM金牌服务商*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013307, colName);
                        }
                        return null;
                    case "ftitle1": /*InfoFlow标题一*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013308, colName);
                        }
                        int itemNameLength3 = ValidCommon.GetLength(value);
                        // The single | evaluates both comparisons, with the same outcome as ||;
                        // this title must measure 16 to 50.
                        if (itemNameLength3 > 50 | itemNameLength3 < 16)
                        {
                            return ValidCommon.GetValidCommon(10133081, colName);
                        }
                        return null;
                    case "ftitle2": /*InfoFlow标题二*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013309, colName);
                        }
                        int itemNameLength4 = ValidCommon.GetLength(value);
                        // ftitle2 and ftitle3 allow 1 to 10. Because the empty check runs first, a
                        // missing value and an out-of-range value get separate codes.
                        if (itemNameLength4 > 10 | itemNameLength4 < 1)
                        {
                            return ValidCommon.GetValidCommon(10133091, colName);
                        }
                        return null;
                    case "ftitle3": /*InfoFlow标题三*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013310, colName);
                        }
                        int itemNameLength5 = ValidCommon.GetLength(value);
                        if (itemNameLength5 > 10 | itemNameLength5 < 1)
                        {
                            return ValidCommon.GetValidCommon(10133101, colName);
                        }
                        return null;
                    case "ffeeback": /*售前回访电话*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013311, colName);
                        }
                        int itemNameLength6 = ValidCommon.GetLength(value);
                        // A measured length from 16 to 96 passes; 15 or 97 returns 10133111.
                        if (itemNameLength6 > 96 | itemNameLength6 < 16)
                        {
                            return ValidCommon.GetValidCommon(10133111, colName);
                        }
                        return null;
                    case "ffounded": /*创建时间*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013313, colName);
                        }
                        int itemNameLength7 = ValidCommon.GetLength(value);
                        // ffounded passes with a measured length from 1 to 24 and fails above 24.
                        if (itemNameLength7 > 24 | itemNameLength7 < 1)
                        {
                            return ValidCommon.GetValidCommon(10133131, colName);
                        }
                        return null;
                    case "fprov": /*注册省份*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013314, colName);
                        }
                        return null;
                    case "fext2": /*庆典活动配置*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(1013315, colName);
                        }

                        // Unlike fext1, this link is checked only for emptiness, a length of at
                        // most 1024 and CheckURLHttpHeader. DomainValid is not called for it, so
                        // aAccID plays no part.
                        if (ValidCommon.GetLength(value) > 1024)
                        {
                            return ValidCommon.GetValidCommon(10133151, colName);
                        }
                        if (!ValidCommon.CheckURLHttpHeader(value))
                        {
                            return ValidCommon.GetValidCommon(101331511, colName);
                        }
                        return null;
                    // Any column name without a case passes with no checks.
                    default:
                        return null;
                }
            }
            catch (Exception e)
            {
				AppLogger.Logger.Error(global::StringResources.StringLookup.GetMessage(2322), e);
                return null;
            }
        }

        /*检验修改列*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {

            // 最终结果
            List<LocalStatusModel> jg = new List<LocalStatusModel>();

            // Every entry is checked with the same aAccID, and every failing column is listed, not
            // just the first one.
            foreach (var item in aDic)
            {
                ValidResult vr = ValidColumn(item.Key.Column, item.Value, aAccID);

                // A non-null result is counted as a failure even when its IsError is false; only
                // ColumnName and ErrorCode reach the output.
                if (vr != null)
                {
                    jg.Add(new LocalStatusModel()
                    {
                        ColumnName = vr.ColumnName,
                        ErrorCode = vr.ErrorCode,
                    });
                }
            }

            // "" is returned when no column failed or aDic is empty. Otherwise the result is the
            // list serialised by MyJson.
            if (jg.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(jg);

        } /*检验修改列*/
        /// <summary>
        /// This overload is identical to the SqlColumn one, except that each key is already the
        /// Column handed to ValidColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {

            // 最终结果
            List<LocalStatusModel> jg = new List<LocalStatusModel>();

            foreach (var item in aDic)
            {
                ValidResult vr = ValidColumn(item.Key, item.Value, aAccID);

                if (vr != null)
                {
                    jg.Add(new LocalStatusModel()
                    {
                        ColumnName = vr.ColumnName,
                        ErrorCode = vr.ErrorCode,
                    });
                }
            }

            if (jg.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(jg);

        }
    }
}
