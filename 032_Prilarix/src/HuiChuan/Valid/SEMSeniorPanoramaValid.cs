/*
 * Validates one ad format's field values against per-column rules and returns a ValidResult
 * carrying an error code for the first broken rule, or null when the value passes. ValidColumn
 * picks the rules from the lower-cased column name. The two ValidColumns overloads run it over
 * every dictionary entry and serialize the failures to JSON. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 高级版_街景地图
    /// </summary>
    public class SEMSeniorPanoramaValid
    {
        /// <summary>
        /// A column name with no branch here returns null, so any unlisted field always passes.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                ValidResult result;

                string name = aColumn.Name;
                // A null value becomes the empty string, so it fails the emptiness check instead
                // of throwing.
                string value = aValue == null ? "" : aValue.ToString();

                string lTemp = name.ToLower();

                if (lTemp == "title")
                {
                    #region TITLE验证
                    if (ValidCommon.IsNullOrEmpty(value))
                        return result = ValidCommon.GetValidCommon(919413, name);

                    string lValue = value;

                    // A wild check may return a result that is not an error; only one with IsError
                    // set stops validation, otherwise checking continues.
                    result = ValidCommon.TitleWildValid(lValue, name);
                    if (result != null) if (result.IsError) return result;

                    result = ValidCommon.TitleRegionWildValid(lValue, name);
                    if (result != null) if (result.IsError) return result;

                    // Length is measured only after these three transforms run in this order, so
                    // the raw text may be longer than the limit below.
                    lValue = ValidCommon.GetStringExcludeRegion(lValue);
                    lValue = ValidCommon.GetStringExcludeBrackets(lValue);
                    lValue = ValidCommon.GetPunctuationString(lValue);

                    int lLength = ValidCommon.GetLength(lValue);
                    // Stripped lengths 16 to 70 inclusive pass; 15 or 71 yields code 9194131.
                    if (lLength > 70 || lLength < 16)
                        return result = ValidCommon.GetValidCommon(9194131, name);

                    return null;
                    #endregion
                }
                else if (lTemp == "mobileplatforminitiatedurl517")
                {
                    #region URL验证
                    if (ValidCommon.IsNullOrEmpty(value))
                        return result = ValidCommon.GetValidCommon(9020009, name);
                    if (value.ToLower().StartsWith("http://") || value.ToLower().StartsWith("https://"))
                        return result = ValidCommon.GetValidCommon(9020024, name);

                    // MyConvert.ToLong turns the optional account id into the long that
                    // DomainValid takes.
                    if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value))
                        return result = ValidCommon.GetValidCommon(9020019, name);

                    return null;
                    #endregion
                }
                else if (lTemp == "mobileplatforminitiatedlandingpageurl518")
                {
                    #region URL验证
                    if (ValidCommon.IsNullOrEmpty(value))
                        return result = ValidCommon.GetValidCommon(9020010, name);

                    // The length test comes first, so an overlong URL reports 9020011 even if its
                    // header or domain would also fail.
                    if (ValidCommon.GetLength(value) > 1024)
                        return result = ValidCommon.GetValidCommon(9020011, name);

                    if (!ValidCommon.CheckURLHttpHeader(value))
                        return result = ValidCommon.GetValidCommon(9020007, name);

                    // DomainValid gets false as a third argument here, unlike the scheme-less
                    // field above.
                    if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID), value, false))
                        return result = ValidCommon.GetValidCommon(9020020, name);

                    return null;
                    #endregion
                }
                else if (lTemp == "descriptionline1")
                {
                    #region 描述验证
                    if (ValidCommon.IsNullOrEmpty(value))
                        return result = ValidCommon.GetValidCommon(919414, name);

                    string lValue = value;

                    result = ValidCommon.DescWildValid(lValue, name);
                    if (result != null) if (result.IsError) return result;

                    result = ValidCommon.DescRegionWildValid(lValue, name);
                    if (result != null) if (result.IsError) return result;

                    lValue = ValidCommon.GetStringExcludeRegion(lValue);
                    lValue = ValidCommon.GetStringExcludeBrackets(lValue);
                    lValue = ValidCommon.GetPunctuationString(lValue);

                    int lLength = ValidCommon.GetLength(lValue);
                    // 24 * 4 is 96, so stripped lengths 16 to 96 pass; 15 or 97 gives 9194141.
                    if (lLength > (24 * 4) || lLength < 16)
                        return result = ValidCommon.GetValidCommon(9194141, name);

                    return null;
                    #endregion
                }
                else if (lTemp == "displayurl")
                {
                    #region 展示URL验证
                    if (ValidCommon.IsNullOrEmpty(value))
                        return result = ValidCommon.GetValidCommon(919415, name);

                    return null;
                    #endregion
                }

                return null;
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into null, which ValidColumns counts as passing, so
                // the column adds no entry.
                AppLogger.Logger.Error("Validd", ex);
                return null;
            }
        }

        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            var lValidLog = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                var result = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (result != null)
                {
                    lValidLog.Add(new LocalStatusModel
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode,
                    });
                }
            }

            // With no failures the result is the empty string, not an empty JSON array.
            if (lValidLog.Count == 0)
                return "";

            return MyJson.SerializeObject(lValidLog);
        }

        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            var lValidLog = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                var result = ValidColumn(item.Key, item.Value, aAccID);
                if (result != null)
                {
                    lValidLog.Add(new LocalStatusModel
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode,
                    });
                }
            }

            if (lValidLog.Count == 0)
                return "";

            return MyJson.SerializeObject(lValidLog);
        }
    
    }
}
