/*
 * Checks single column values of an Android app component against per-column rules and gathers a
 * batch of failures into one JSON string. ValidColumn turns the value into text, picks the rule by
 * the lowercased column name, and returns the ValidResult built by ValidCommon.GetValidCommon for
 * the failed rule, or null when the value passes or the column has no rule. ValidColumns runs
 * ValidColumn over every dictionary entry and collects the failures. The two static methods share
 * no state, so they can be called in any order.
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
    public class ComponentAndroidAppValid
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
            // Any exception raised while checking is caught below, logged and turned into a null
            // result, so the caller sees that column as having no error.
            try
            {
                string strName = aColumn.Name;
                // A null value is checked as the empty string, so a rule with a lower length bound
                // rejects it rather than skipping it.
                string strValue = aValue == null ? "" : aValue.ToString();
                // The name is lowercased before matching, so a case label matches only when its
                // constant equals the lowercased name; names with no matching label fall to
                // default and pass.
                switch (strName.ToLower())
                {
                    // Package name needs a length from 16 to 50 inclusive, as measured by
                    // ValidCommon.GetLength; for example a length of 15 or 51 returns code 919480,
                    // while 16 passes.
                    case ComponentAndroidApp.Column_PackageName:
                        {
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 50 || length < 16)
                            {
                                return ValidCommon.GetValidCommon(919480L, strName);
                            }
                        }
                        break;
                    // Version and version code share the range 1 to 10 but report different codes,
                    // 919481 and 919482, so the caller can tell them apart.
                    case ComponentAndroidApp.Column_Version:
                        {
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 10 || length < 1)
                            {
                                return ValidCommon.GetValidCommon(919481L, strName);
                            }
                        }
                        break;
                    case ComponentAndroidApp.Column_VersionCode:
                        {
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 10 || length < 1)
                            {
                                return ValidCommon.GetValidCommon(919482L, strName);
                            }
                        }
                        break;
                    // APK size is checked only as text length, 1 to 24; the value is not parsed as
                    // a number here.
                    case ComponentAndroidApp.Column_APKSize:
                        {
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 24 || length < 1)
                            {
                                return ValidCommon.GetValidCommon(919470L, strName);
                            }
                        }
                        break;
                    // This market URL and the two mini program QR code cases below only go through
                    // ValidCommon.CheckURLHttpHeader, with no length limit and no domain check,
                    // and each reports its own code.
                    case ComponentAndroidApp.Column_MarketDownloadURL:
                        {
                            if (!ValidCommon.CheckURLHttpHeader(strValue))
                            {
                                return ValidCommon.GetValidCommon(919471L, strName);
                            }
                        }
                        break;
                    // Public key and encryption password only have to pass
                    // ValidCommon.IsNullOrEmpty; no length bound applies.
                    case ComponentAndroidApp.Column_Public_Key:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(919472L, strName);
                            }
                        }
                        break;
                    case ComponentAndroidApp.Column_Encry_Password:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(919473L, strName);
                            }
                        }
                        break;
                    case ComponentAndroidApp.Column_AliPayMiniProgramName:
                        {
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 255 || length < 1)
                            {
                                return ValidCommon.GetValidCommon(919474L, strName);
                            }
                        }
                        break;
                    case ComponentAndroidApp.Column_AliPayMiniProgramQRCode:
                        {
                            if (!ValidCommon.CheckURLHttpHeader(strValue))
                            {
                                return ValidCommon.GetValidCommon(919475L, strName);
                            }
                        }
                        break;
                    case ComponentAndroidApp.Column_WeChatMiniProgramQRCode:
                        {
                            if (!ValidCommon.CheckURLHttpHeader(strValue))
                            {
                                return ValidCommon.GetValidCommon(919476L, strName);
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Null means no error, covering both a passing value and a column with no rule.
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
            // Holds one entry per failing column; a column that breaks several rules adds only
            // one, because ValidColumn returns at the first failure.
            List<LocalStatusModel> listModel = new List<LocalStatusModel>();
            foreach (var item in aDic)
            {
                ValidResult result = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (result != null)
                {
                    listModel.Add(new LocalStatusModel() { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
                }
            }
            // With no failures the result is the empty string rather than an empty JSON array, so
            // callers test for success by checking for an empty string.
            if (listModel.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(listModel);
        }
    }
}
