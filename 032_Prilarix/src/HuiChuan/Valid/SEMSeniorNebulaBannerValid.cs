/*
 * Checks one column value at a time for a banner-style ad record and reports failures as a JSON
 * list of column names and error codes. ValidColumn switches on the lower-cased column name. The
 * headline and description get wildcard and region checks, then a length check on the text left
 * after markers and punctuation are removed. The display link must be a domain without a scheme,
 * and the landing link and three button links must be well-formed addresses on the account's
 * domains. Each of the three buttons pairs a label, checked only for length, with a link. The
 * ValidColumns overloads pass every dictionary entry through ValidColumn; the class keeps no
 * state.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Each direct check in the switch returns its own code, so ErrorCode alone tells which step
    /// failed. Results from the wildcard helpers carry whatever those helpers set.
    /// </summary>
    public class SEMSeniorNebulaBannerValid
    {
        /// <summary>
        /// 列字段校验,只进行验证单个字段，如果组合的地方需要验证可以对ValidResult进行扩展
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static Prilarix.HuiChuan.Common.ValidResult ValidColumn(Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            // Each case runs its checks in order and returns at the first failure. Null means the
            // value passed or the column has no rule here.
            try
            {
                var columnName = aColumn.Name.ToString();
                // A null value becomes an empty string, so it fails the empty check of any case
                // that has one.
                var data = aValue == null ? "" : aValue.ToString();
                //序列化Json命名后为title1、title1Desc、title2、title2Desc
                switch (columnName.ToLower())
                {
                    // The switch matches on the lower-cased name, while columnName keeps its
                    // original casing for the result.
                    case "title1":
                        {
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011701, columnName); //为空提示
                            var titleData = data;
                            // The wildcard and region checks run on the raw headline, so malformed
                            // markers are reported before any length is measured.
                            var ability = ValidCommon.TitleWildValid(titleData, columnName);
                            if (ability != null && ability.IsError)
                            {
                                return ability;
                            }
                            //添加<>内容校验，对<>里面的通配符进行校验
                            var range = ValidCommon.TitleRegionWildValid(titleData, columnName);
                            if (range != null && range.IsError)
                            {
                                return range;
                            }
                            // These three helpers each rewrite the headline in turn, and the
                            // length limit applies to the rewritten text, not to the text as
                            // typed.
                            titleData = ValidCommon.GetStringExcludeRegion(titleData);
                            titleData = ValidCommon.GetStringExcludeBrackets(titleData);
                            titleData = ValidCommon.GetPunctuationString(titleData);
                            //16到32字节限制
                            var length = ValidCommon.GetLength(titleData);
                            // Both bounds are inclusive: a reduced length of 16 or 32 passes,
                            // while 15 or 33 returns 10117011.
                            if (length > 32 || length < 16)
                                return ValidCommon.GetValidCommon(10117011, columnName);
                            return null;
                        }
                    case "title1desc":
                        {
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(9020009, columnName);
                            //不能以http或者https开头
                            if (data.ToLower().StartsWith("http://") || data.ToLower().StartsWith("https://"))
                            {
                                return ValidCommon.GetValidCommon(9020024, columnName);
                            }
                            // The account id becomes 0 when aAccID is null. selectDomain: true is
                            // passed only for this column, while every other link check here uses
                            // the default.
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: data, selectDomain: true))
                            {
                                return ValidCommon.GetValidCommon(9020019, columnName);
                            }
                            return null;
                        }
                    case "title2":
                        {
                            // Checks run in the order empty, length over 1024, header format, then
                            // domain. An over-long address reports 9020011 even if its format is
                            // also wrong.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(9020010, columnName);
                            //地址长度校验
                            if (ValidCommon.GetLength(data) > 1024)
                                return ValidCommon.GetValidCommon(9020011, columnName);
                            //地址格式校验
                            if (!ValidCommon.CheckURLHttpHeader(data))
                                return ValidCommon.GetValidCommon(9020007, columnName);
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: data))
                            {
                                return ValidCommon.GetValidCommon(9020020, columnName);
                            }
                            return null;
                        }
                    case "title2desc":
                        {
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011702, columnName);
                            var desData = data;
                            // The description uses the description wildcard helpers, and like the
                            // headline, is checked on raw text before stripping.
                            var ability = ValidCommon.DescWildValid(desData, columnName);
                            if (ability != null && ability.IsError)
                            {
                                return ability;
                            }
                            //区域通配符校验
                            var range = ValidCommon.DescRegionWildValid(desData, columnName);
                            if (range != null && range.IsError)
                            {
                                return range;
                            }
                            // The length below is measured on the text after these three rewrites.
                            desData = ValidCommon.GetStringExcludeRegion(desData);
                            desData = ValidCommon.GetStringExcludeBrackets(desData);
                            desData = ValidCommon.GetPunctuationString(desData);
                            //计算字符串去掉通配符和标点符号的字符串长度
                            var length = ValidCommon.GetLength(desData);
                            // Allowed range is 16 to 72 inclusive, wider at the top than the
                            // headline's 32. A reduced length of 15 or 73 returns 10117021.
                            if (length > 72 || length < 16)
                                return ValidCommon.GetValidCommon(10117021, (columnName));
                            return null;
                        }
                    case "button1":
                        {
                            // A button label is measured on raw text, with no wildcard or
                            // punctuation stripping. Lengths 6 to 8 inclusive pass; a label of
                            // length 5 returns 10117031.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011703, columnName);
                            var length = ValidCommon.GetLength(data);
                            if (length > 8 || length < 6)
                                return ValidCommon.GetValidCommon(10117031, columnName);
                            return null;
                        }
                    case "button1desc":
                        {
                            // The button link follows the same four-step order as title2 (empty,
                            // over 1024, header format, domain), but each step has its own code.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011704, columnName);
                            //地址长度校验
                            if (ValidCommon.GetLength(data) > 1024)
                                return ValidCommon.GetValidCommon(10117041, columnName);
                            //地址格式校验
                            if (!ValidCommon.CheckURLHttpHeader(data))
                                return ValidCommon.GetValidCommon(101170411, columnName);
                            // Same account fallback to 0 as above. Without selectDomain, this uses
                            // the same DomainValid mode as title2.
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: data))
                            {
                                return ValidCommon.GetValidCommon(1011704111, columnName);
                            }
                            return null;
                        }
                    case "button2":
                        {
                            // Same 6 to 8 inclusive rule as button1, with this button's codes.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011705, columnName);
                            var length = ValidCommon.GetLength(data);
                            if (length > 8 || length < 6)
                                return ValidCommon.GetValidCommon(10117051, columnName);
                            return null;
                        }
                    case "button2desc":
                        {
                            // Same four-step link order as button1desc, with this button's codes.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011706, columnName);
                            //地址长度校验
                            if (ValidCommon.GetLength(data) > 1024)
                                return ValidCommon.GetValidCommon(10117061, columnName);
                            //地址格式校验
                            if (!ValidCommon.CheckURLHttpHeader(data))
                                return ValidCommon.GetValidCommon(101170611, columnName);
                            // An address that is well-formed but not on the account's domains
                            // fails here with 1011706111.
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: data))
                            {
                                return ValidCommon.GetValidCommon(1011706111, columnName);
                            }
                            return null;
                        }
                    case "button3":
                        {
                            // Same 6 to 8 inclusive rule as button1; a label of length 9 returns
                            // 10117071.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011707, columnName);
                            var length = ValidCommon.GetLength(data);
                            if (length > 8 || length < 6)
                                return ValidCommon.GetValidCommon(10117071, columnName);
                            return null;
                        }
                    case "button3desc":
                        {
                            // Same four-step link order as button1desc, with this button's codes.
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011708, columnName);
                            //地址长度校验
                            if (ValidCommon.GetLength(data) > 1024)
                                return ValidCommon.GetValidCommon(10117081, columnName);
                            //地址格式校验
                            if (!ValidCommon.CheckURLHttpHeader(data))
                                return ValidCommon.GetValidCommon(101170811, columnName);
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: data))
                            {
                                return ValidCommon.GetValidCommon(1011708111, columnName);
                            }
                            return null;
                        }
                    // The fixed phone is only required to be non-empty; no format or lookup check
                    // is made here.
                    case "fixedphone":
                        {
                            //校验是否为空
                            if (ValidCommon.IsNullOrEmpty(data))
                                return ValidCommon.GetValidCommon(1011709, columnName); //为空提示
                            return null;
                        }
                    // Columns without a case pass.
                    default:
                        return null;
                }
            }
            catch(Exception ex)
            {
                // The exception is logged and null is returned, which callers read as a passing
                // column.
                AppLogger.Logger.Error("SEMSeniorNebulaFlowDiversionAdvertPlanPConvertResult",ex);
                return null;
            }
        }
        /// <summary>
        /// 列字段校验,只进行验证单个字段，如果组合的地方需要验证可以对ValidResult进行扩展
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<Data.V3.SqlColumn, object> aDic,long aAccID)
        {
            // Every entry is validated; only non-null results are collected, keeping just their
            // ColumnName and ErrorCode.
            var LocalStatusModelList = new List<Common.LocalStatusModel>();
            foreach (var item in aDic)
            {
                Prilarix.HuiChuan.Common.ValidResult result = ValidColumn(item.Key.Column, item.Value,aAccID);
                if (result != null)
                {
                    LocalStatusModelList.Add(new Common.LocalStatusModel()
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode,
                    });
                }
            }
            // An empty string, not an empty JSON array, signals that no column failed.
            if (LocalStatusModelList.Count == 0)
                return "";
            return MyJson.SerializeObject(LocalStatusModelList, "");
        }
        /// <summary>
        /// Same behaviour as the SqlColumn overload, but keys are used directly instead of through
        /// their Column property.
        /// </summary>
        public static string ValidColumns(Dictionary<Data.V3.Column, object> aDic, long aAccID)
        {
            var LocalStatusModelList = new List<Common.LocalStatusModel>();
            foreach (var item in aDic)
            {
                Prilarix.HuiChuan.Common.ValidResult result = ValidColumn(item.Key, item.Value, aAccID);
                if (result != null)
                {
                    LocalStatusModelList.Add(new Common.LocalStatusModel()
                    {
                        ColumnName = result.ColumnName,
                        ErrorCode = result.ErrorCode,
                    });
                }
            }
            // With two failing columns, the JSON array holds two objects in the dictionary's
            // enumeration order.
            if (LocalStatusModelList.Count == 0)
                return "";
            return MyJson.SerializeObject(LocalStatusModelList, "");
        }
    }
}
