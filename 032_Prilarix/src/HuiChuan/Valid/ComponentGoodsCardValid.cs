/*
 * Validates the fields of a goods card component and reports failures as JSON. ValidColumn turns
 * the value into text, selects rules by the lowercased column name and returns the ValidResult
 * from ValidCommon.GetValidCommon for the first failed rule, or null. Most fields must first be
 * non-empty and then have a length inside a per-field range; the redirect URL instead goes through
 * a length cap, a URL prefix check and a domain check tied to the account ID, and the path value
 * only has to be non-empty. ValidColumns applies ValidColumn to every dictionary entry and
 * serialises the failures.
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
    public class ComponentGoodsCardValid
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
            // An exception thrown by any check is caught below, logged, and reported as a null
            // result, so that column counts as having no error.
            try
            {
                string strName = aColumn.Name;
                // A null value becomes the empty string and therefore fails the emptiness check of
                // every listed column.
                string strValue = aValue == null ? "" : aValue.ToString();
                // Matching uses the lowercased name; columns without a case label fall to default
                // and are not checked.
                switch (strName.ToLower())
                {
                    // Title: an empty value reports 10505301; otherwise the length must be 4 to
                    // 12, and a length of 3 or 13 reports 105053011, the emptiness code with a 1
                    // appended. The other length-checked fields below follow the same two-code
                    // pattern.
                    case ComponentGoodsCard.Column_Title:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505301L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 12 || length < 4)
                            {
                                return ValidCommon.GetValidCommon(105053011L, strName);
                            }
                        }
                        break;
                    // Subhead allows lengths 4 to 32.
                    case ComponentGoodsCard.Column_Subhead:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505302L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 32 || length < 4)
                            {
                                return ValidCommon.GetValidCommon(105053021L, strName);
                            }
                        }
                        break;
                    // Money is checked as text, not as a number: its length must be 8 to 32, so a
                    // non-empty value of length 5 still fails with 105053031.
                    case ComponentGoodsCard.Column_Money:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505303L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 32 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105053031L, strName);
                            }
                        }
                        break;
                    // Company, VIP position, VIP tag and status button title all use the range 4
                    // to 8.
                    case ComponentGoodsCard.Column_Company:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505304L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 8 || length < 4)
                            {
                                return ValidCommon.GetValidCommon(105053041L, strName);
                            }
                        }
                        break;
                    // VIP title and VIP money both use the range 8 to 48.
                    case ComponentGoodsCard.Column_VipTitle:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505305L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 48 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105053051L, strName);
                            }
                        }
                        break;
                    case ComponentGoodsCard.Column_VipMoney:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505307L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 48 || length < 8)
                            {
                                return ValidCommon.GetValidCommon(105053071L, strName);
                            }
                        }
                        break;
                    case ComponentGoodsCard.Column_VipPositon:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505306L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 8 || length < 4)
                            {
                                return ValidCommon.GetValidCommon(105053061L, strName);
                            }
                        }
                        break;
                    case ComponentGoodsCard.Column_VipTag:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505308L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 8 || length < 4)
                            {
                                return ValidCommon.GetValidCommon(105053081L, strName);
                            }
                        }
                        break;
                    case ComponentGoodsCard.Column_StatusBtnTitle:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505309L, strName);
                            }
                            int length = ValidCommon.GetLength(strValue);
                            if (length > 8 || length < 4)
                            {
                                return ValidCommon.GetValidCommon(105053091L, strName);
                            }
                        }
                        break;
                    // Redirect URL checks run in a fixed order and stop at the first failure:
                    // empty gives 10505310, length over 1024 gives 105053101, a failed
                    // ValidCommon.CheckURLHttpHeader gives 1050531011 and a failed domain check
                    // gives 10505310111. Beyond being non-empty there is no lower length bound.
                    case ComponentGoodsCard.Column_RedirectUrl:
                        {

                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505310L, strName);
                            }
                            if (ValidCommon.GetLength(strValue) > 1024)
                            {
                                return ValidCommon.GetValidCommon(105053101L, strName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(strValue))
                            {
                                return ValidCommon.GetValidCommon(1050531011L, strName);
                            }
                            // The account ID is converted with ToLong for the domain check; this
                            // is the only rule in the class where aAccID affects the result, and
                            // it runs only after the cheaper text checks pass.
                            if (!ValidCommon.DomainValid(aAccID.ToLong() , strValue))
                            {
                                return ValidCommon.GetValidCommon(10505310111L, strName);
                            }
                        }
                        break;
                    // Path value only has to be non-empty; no length or format rule applies.
                    case ComponentGoodsCard.Column_PathValue:
                        {
                            if (ValidCommon.IsNullOrEmpty(strValue))
                            {
                                return ValidCommon.GetValidCommon(10505311L, strName);
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Null means the value passed or the column has no rule.
                return null;
            }
            catch(Exception e)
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
            // Collects at most one entry per failing column, since ValidColumn reports only the
            // first broken rule.
            List<LocalStatusModel> listModel = new List<LocalStatusModel>();
            foreach(var item in aDic)
            {
                // aAccID is handed to every column check, though only the redirect URL rule uses
                // it.
                ValidResult result = ValidColumn(item.Key.Column, item.Value, aAccID);
                if (result != null)
                {
                    listModel.Add(new LocalStatusModel() { ColumnName = result.ColumnName, ErrorCode = result.ErrorCode });
                }
            }
            // No failures gives the empty string, not an empty JSON array; otherwise the list of
            // column names and codes is serialised with MyJson.
            if (listModel.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(listModel);
        }
    }
}
