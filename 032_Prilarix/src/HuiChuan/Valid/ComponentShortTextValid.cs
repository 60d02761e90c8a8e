/*
 * Validates the fields of a short-text component by column name. The short name, short text and
 * long URL each have their own codes for an empty value and for a bad length, and the long URL
 * must also start with an http or https scheme. ValidColumns runs every entry of a column
 * dictionary through ValidColumn and serializes the failures to JSON, one column name and error
 * code per entry. A column name that matches no case passes, and any exception is logged and also
 * treated as a pass.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 短信组建验证
    /// </summary>
    public class ComponentShortTextValid
    {
        /// <summary>
        /// 用于单个的验证，根据名称判断是什么元素
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            // Stays null unless a case below records an error; at most one error is recorded per
            // call.
            ValidResult aValidResult = null;
            try
            {
                var aColumnName = aColumn.Name;
                switch (aColumnName.ToLower())
                {
                    case "shortname":
                        {
                            string aStr = MyConvert.ToString(aValue);
                            // IsNullOrEmpty covers both a null conversion result and "", so a
                            // missing value gets the empty-value code 930005 rather than the
                            // length code.
                            if (string.IsNullOrEmpty(aStr))
                            {

                                aValidResult = ValidCommon.GetValidCommon(930005, aColumnName);
                            }
                            else
                            {
                                int aLength = ValidCommon.GetLength(aStr);
                                // The short name's length must be 4 to 8 inclusive; a length of 3
                                // or 9 returns 930004.
                                if (aLength > 8 || aLength < 4)
                                {
                                    aValidResult = ValidCommon.GetValidCommon(930004, aColumnName);

                                }
                            }
                        }
                        break;
                    case "shorttext":
                        {
                            string aStr = MyConvert.ToString(aValue);
                            // An empty short text gets its own code 9300051, checked before length
                            // so it is not reported as too short.
                            if (string.IsNullOrEmpty(aStr))
                            {
                                aValidResult = ValidCommon.GetValidCommon(9300051, aColumnName);

                            }
                            else
                            {
                                int aLength = ValidCommon.GetLength(aStr);
                                // The short text's length must be 8 to 24 inclusive, so a value of
                                // length 7 or 25 returns 9300041.
                                if (aLength > 24 || aLength < 8)
                                {
                                    aValidResult = ValidCommon.GetValidCommon(9300041, aColumnName);

                                }
                            }
                        }
                        break;
                    case "longurl":
                        string data = MyConvert.ToString(aValue);
                        // The length is only compared after the value is known to be non-empty;
                        // the accepted range is 1 to 1024.
                        int length = ValidCommon.GetLength(data);
                        if (string.IsNullOrEmpty(data))
                        {
                            aValidResult = ValidCommon.GetValidCommon(9300052, aColumnName);

                        }
                        else if (length > 1024 || length < 1)
                        {
                            aValidResult = ValidCommon.GetValidCommon(9300042, aColumnName);

                        }
                        else if (!data.StartsWith("http://") && !data.StartsWith("https://"))
                        {
                            aValidResult = ValidCommon.GetValidCommon(9300043, aColumnName);
                        }
                        break;
                }

                // Returns the single recorded error, or null when the value passed or the column
                // is not checked here.
                return aValidResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }

        }


        /// <summary>
        /// 批量验证
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic)
        {
            List<LocalStatusModel> result = new List<LocalStatusModel>();
            foreach (var aItem in aDic)
            {
                ValidResult aValidResult = ComponentShortTextValid.ValidColumn(aItem.Key.Column, aItem.Value);

                // Each failing column adds one entry in dictionary order, so several bad columns
                // give several entries.
                if (aValidResult != null)
                {
                    result.Add(new LocalStatusModel
                    {
                        ColumnName = aValidResult.ColumnName,
                        ErrorCode = aValidResult.ErrorCode
                    });
                }
            }
            // When no column fails, the result is "" rather than an empty JSON array.
            if (result.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(result, "");
        }
    }
}
