/*
 * Checks edited field values for one record type, one column at a time, and collects the failures
 * into a JSON list. ValidColumn lowercases the column name and selects the matching rule set. It
 * returns the ValidResult that ValidCommon builds for the first rule that fails, or null when the
 * value passes or the column has no rules. The two ValidColumns overloads run every dictionary
 * entry through ValidColumn with the same account ID and serialise the non-null results. The
 * overloads differ only in whether each key is a Column or a SqlColumn that wraps one.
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

    public class SEMSeniorGoodsHologramValid
    {
        /*检验修改列*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception raised inside the checks, including one from a null aColumn, is caught
            // below, logged and turned into a null result, so the caller records no entry for that
            // column.
            try
            {
                string colName = aColumn.Name;
                // 取值方法
                string value = aValue == null ? "" : aValue.ToString();

                // 根据数据表列名进行分发
                string tmp = colName.ToLower();
                // Because the name is lowercased, "Title", "TITLE" and "title" select the same
                // rules. A null aValue has already become "", so it fails the empty check of
                // whichever column it belongs to.
                switch (tmp)
                {

                    // 标题
                    case "title":

                        // The title checks run in a fixed order (emptiness, then the two
                        // ValidCommon title checks, then a length test on the reduced text), and
                        // the first failure is the one returned.
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919416, colName);
                        }

                        string word = value;
                        // Validation stops here only when the result is flagged IsError. A
                        // non-null result without that flag is discarded and the checks carry on.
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

                        // The length limit applies to the text left after these three ValidCommon
                        // steps, each of which works on the previous step's output, so the counted
                        // text can be shorter than what was entered.
                        word = ValidCommon.GetStringExcludeRegion(word);
                        word = ValidCommon.GetStringExcludeBrackets(word);
                        word = ValidCommon.GetPunctuationString(word);

                        int itemNameLength = ValidCommon.GetLength(word);
                        // A measured length from 16 to 70 inclusive passes; 15 or 71 returns
                        // 9194161.
                        if (itemNameLength > 70 || itemNameLength < 16)
                        {
                            return ValidCommon.GetValidCommon(9194161, colName);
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

                        if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), value, true))
                        {
                            return ValidCommon.GetValidCommon(9020019, colName);
                        }
                        return null;
                    case "fext1": /*自定义着陆页*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(9020010, colName);
                        }

                        // fext1 and fext2 follow the same sequence: empty, length above 1024,
                        // CheckURLHttpHeader, then DomainValid with false. Only their error codes
                        // differ.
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
                    case "fpname": /*主营商品名称*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919417, colName);
                        }
                        int itemNameLength2 = ValidCommon.GetLength(value);
                        // The single | evaluates both comparisons and gives the same outcome as
                        // ||; a measured length outside 4 to 32 fails.
                        if (itemNameLength2 > 32 | itemNameLength2 < 4)
                        {
                            return ValidCommon.GetValidCommon(9194171, colName);
                        }
                        return null;
                    case "fpprice": /*主营商品均价*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919418, colName);
                        }
                        int itemNameLength3 = ValidCommon.GetLength(value);
                        // fpprice and fscenessize allow a measured length of 4 to 8, so 3 or 9
                        // fails.
                        if (itemNameLength3 > 8 | itemNameLength3 < 4)
                        {
                            return ValidCommon.GetValidCommon(9194181, colName);
                        }
                        return null;
                    case "fpurchase": /*主营商品购物区域*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919419, colName);
                        }
                        int itemNameLength4 = ValidCommon.GetLength(value);
                        if (itemNameLength4 > 32 | itemNameLength4 < 4)
                        {
                            return ValidCommon.GetValidCommon(9194191, colName);
                        }
                        return null;
                    case "fscenessize": /*3D扫景时主物品尺寸*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919420, colName);
                        }
                        int itemNameLength5 = ValidCommon.GetLength(value);
                        if (itemNameLength5 > 8 | itemNameLength5 < 4)
                        {
                            return ValidCommon.GetValidCommon(9194201, colName);
                        }
                        return null;
                    case "fproductionbrand": /*生产品牌*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919421, colName);
                        }
                        int itemNameLength6 = ValidCommon.GetLength(value);
                        if (itemNameLength6 > 32 | itemNameLength6 < 4)
                        {
                            return ValidCommon.GetValidCommon(9194211, colName);
                        }
                        return null;
                    case "fext2": /*全息体验落地页*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919422, colName);
                        }

                        if (ValidCommon.GetLength(value) > 1024)
                        {
                            return ValidCommon.GetValidCommon(9194221, colName);
                        }
                        if (!ValidCommon.CheckURLHttpHeader(value))
                        {
                            return ValidCommon.GetValidCommon(91942211, colName);
                        }

                        if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0), value, false))
                        {
                            return ValidCommon.GetValidCommon(919422111, colName);
                        }

                        return null;
                    // fpbidc has only the empty check, so any non-empty text passes.
                    case "fpbidc": /*生产产地*/
                        if (ValidCommon.IsNullOrEmpty(value))
                        {
                            return ValidCommon.GetValidCommon(919423, colName);
                        }
                        return null;
                    // Columns without a case here pass unchecked.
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

            // Each entry is validated on its own, so one column's failure does not stop the rest,
            // and results keep the dictionary's enumeration order.
            foreach (var item in aDic)
            {
                ValidResult vr = ValidColumn(item.Key.Column, item.Value, aAccID);

                // Any non-null ValidResult is recorded without consulting its IsError flag; only
                // ColumnName and ErrorCode are copied.
                if (vr != null)
                {
                    jg.Add(new LocalStatusModel()
                    {
                        ColumnName = vr.ColumnName,
                        ErrorCode = vr.ErrorCode,
                    });
                }
            }

            // An empty string, rather than an empty JSON array, signals that every column passed,
            // which includes the case of an empty aDic.
            if (jg.Count == 0)
            {
                return "";
            }

            return MyJson.SerializeObject(jg);

        } /*检验修改列*/
        /// <summary>
        /// This overload is the same as the one above, except that the keys are Column objects
        /// handed straight to ValidColumn.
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
