/*
 * Validates the fields of a goods content details component and reports failures as JSON.
 * ValidColumn turns the value into text, chooses rules by the lowercased column name and returns
 * the ValidResult from ValidCommon.GetValidCommon for the first failed rule, or null. Text fields
 * must be non-empty and have a length from 8 to 32; the buy and details URLs go through an
 * emptiness check, a 1024 length cap, a URL prefix check and an account-based domain check; the
 * path and image fields only need a value. ValidColumns runs ValidColumn over each dictionary
 * entry and serialises the failures.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Diagnostics;
using Prilarix.HuiChuan.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Valid
{
    public class ComponentGoodsContentDetailsValid
    {
        /// <summary>
        /// 验证字段
        /// </summary>
        /// <param name="aColumn">字段</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">使用者ID</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, Object aValue, long? aAccID = null)
        {
            // A thrown exception is logged below and turned into a null result, so the column is
            // treated as having no error.
            try
            {
                string strName = aColumn.Name;
                // A null value is checked as the empty string, so it fails the emptiness check of
                // every listed column.
                string strValue = aValue == null ? "" : aValue.ToString();
                switch (strName.ToLower())
                {
                    // Goods name: empty reports 10500901; otherwise the length must be 8 to 32, so
                    // a length of 7 or 33 reports 105009011, the emptiness code with a 1 appended.
                    case ComponentGoodsContentDetails.Column_GoodsName:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500901L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 32 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105009011L, strName);
                            }
                        }
                        break;
                    // Money uses the same 8 to 32 text length range; it is not parsed as a number.
                    case ComponentGoodsContentDetails.Column_Money:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500902L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 32 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105009021L, strName);
                            }
                        }
                        break;
                    // Buy URL checks stop at the first failure: empty gives 10500903, over 1024
                    // gives 105009031, a failed ValidCommon.CheckURLHttpHeader gives 1050090311
                    // and a failed domain check gives 10500903111.
                    case ComponentGoodsContentDetails.Column_BuyURL:
                        {

                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500903L, strName);
                            }
                            if (ValidCommon.GetLength(strValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105009031L, strName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(strValue))
                            {
                                return ValidCommon.GetValidCommon(1050090311L, strName);
                            }
                            // The domain check uses the account ID converted with ToLong and runs
                            // only after the text checks pass.
                            if (!ValidCommon.DomainValid(aAccID.ToLong(),strValue))
                            {
                                return ValidCommon.GetValidCommon(10500903111L, strName);
                            }
                        }
                        break;  
                    // Button width is checked as text with length 8 to 32, not as a numeric width.
                    case ComponentGoodsContentDetails.Column_BuyButtonwidth:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500904L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 32 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105009041L, strName);
                            }
                        }
                        break;
                    // Goods description also uses the 8 to 32 range.
                    case ComponentGoodsContentDetails.Column_GoodsDescription:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500905L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 32 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105009051L, strName);
                            }
                        }
                        break;
                    // Details URL follows the same four-step order as the buy URL, with its own
                    // codes from 10500906 to 10500906111.
                    case ComponentGoodsContentDetails.Column_DetailsURL:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500906L, strName);
                            }
                            if (ValidCommon.GetLength(strValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105009061L, strName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(strValue))
                            {
                                return ValidCommon.GetValidCommon(1050090611L, strName);
                            }
                            if (!ValidCommon.DomainValid(aAccID.ToLong(), strValue))
                            {
                                return ValidCommon.GetValidCommon(10500906111L, strName);
                            }
                        }
                        break;
                    // Path value and goods image URL only need to be non-empty; the image URL gets
                    // no URL prefix or domain check.
                    case ComponentGoodsContentDetails.Column_PathValue:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500907L, strName);
                            }
                        }
                        break;
                    case ComponentGoodsContentDetails.Column_GoodsImgURL:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10500909L, strName);
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Null means the value passed or the column has no rule.
                return null;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(MethodBase.GetCurrentMethod().Name, e);
                return null;
            }
        }

        /// <summary>
        /// 验证字段
        /// </summary>
        /// <param name="aDic">字典 key为字段  value为被验证字段值</param>
        /// <param name="aAccID">使用者ID</param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<SqlColumn, Object> aDic, long? aAccID = null)
        {
            // Holds one entry per failing column, because ValidColumn returns at the first broken
            // rule.
            List<LocalStatusModel> listModel = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                ValidResult result = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (result != null)
                {
                    listModel.Add(new LocalStatusModel() { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
                }
            }
            // An empty string signals that every column passed; otherwise the failures are
            // returned as a JSON array of column names and codes.
            if (listModel.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(listModel);
        }
    }
}
