/*
 * Validates ad-group fields by column name and combines those per-field checks for whole group
 * records. ValidColumn(Column, object) holds the rules: a required, trimmed group name of at most
 * 100 bytes, a required short name, a budget that is -1 or between 10 and 1,000,000, and at most
 * 300 entries in each of two JSON string-array fields. The other overloads feed chosen fields of a
 * data row or model into it one after another and return the first failure, while ValidColumns
 * gathers every failure. Each method logs exceptions and returns null, the same value that means
 * valid.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;


namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 分组验证类
    /// </summary>
    public class GroupValid
    {
        /// <summary>
        /// 验证添加项是否符合标准（广告组、定向组）
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue)
        {
            try
            {
                var aColumnName = aColumn.Name;
                // Matching is case-insensitive because the name is lower-cased; a column whose
                // name matches no case falls to the end and passes.
                switch (aColumnName.ToLower())
                {
                    case "groupname":
                        // A null value becomes a null string here and fails the empty check
                        // below. The second Trim is redundant after this one.
                        string aStr = aValue == null ? null : aValue.ToString().Trim();
                        if (string.IsNullOrEmpty(aStr) || string.IsNullOrEmpty(aStr.Trim()))
                        {
                            // An empty name reports this code with no column name, while the
                            // length failure below uses the same code but names the column.
                            return ValidCommon.GetValidCommon(9012001, null);
                        }

                        // The limit counts bytes in Encoding.Default, not characters, so
                        // characters that take several bytes in that encoding use it up faster;
                        // 100 single-byte characters pass and 101 fail.
                        if (Encoding.Default.GetByteCount(aStr) > 100)
                        {
                            return ValidCommon.GetValidCommon(9012001, aColumn.Name);
                        }

                        break;

                    case "groupshortname":
                        // The short name is trimmed the same way, so a value made only of spaces
                        // counts as missing and fails.
                        string aShortStr = aValue == null ? null : aValue.ToString().Trim();
                        if (!string.IsNullOrEmpty(aShortStr) && !string.IsNullOrEmpty(aShortStr.Trim()))
                        {

                        }

                        else
                        {
                            return ValidCommon.GetValidCommon(9012013, aColumn.Name);
                        }

                        break;

                    case "budget":
                        double budgetDouble = MyConvert.ToDouble(aValue);

                        // Only exactly -1 skips the range check; any other negative value fails
                        // below.
                        if (budgetDouble == -1)
                        {
                            /// 等于-1代表是没有限量的
                            return null;
                        }

                        // The accepted range is 10 to 1,000,000 inclusive: 9.99 and 1000000.5
                        // fail, 10 and 1000000 pass, and both ends give the same code.
                        if (budgetDouble < 10)
                        {
                            return ValidCommon.GetValidCommon(9014007, aColumn.Name);
                        }

                        else if (budgetDouble > 1000000)
                        {
                            return ValidCommon.GetValidCommon(9014007, aColumn.Name);
                        }

                        break;

                    case "alllocalidenum":
                        // A null value throws on ToString, and the catch below then reports the
                        // field as valid.
                        string[] aStrArray = MyJson.Deserialize<string[]>(aValue.ToString());

                        // When deserialising yields null the field passes.
                        if (aStrArray == null)
                        {
                            return null;
                        }

                        // A list of 301 entries fails, 300 passes.
                        if (aStrArray.Length > 300)
                        {
                            return ValidCommon.GetValidCommon(9020059, aColumn.Name);
                        }
                        break;
                    case "alllocalidenum_del":
                        // The deletion list follows the same 300-entry rule but reports its own
                        // code.
                        string[] aStrArray1 = MyJson.Deserialize<string[]>(aValue.ToString());

                        if (aStrArray1 == null)
                        {
                            return null;
                        }

                        if (aStrArray1.Length > 300)
                        {
                            return ValidCommon.GetValidCommon(9020060, aColumn.Name);
                        }
                        break;
                    default:
                        break;
                }

                return null;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }

        /// <summary>
        /// 验证分组实体
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(DataReaderItem aItem)
        {
            try
            {

                ValidResult aValidResult;
                // Only the group name is checked for a data row; the budget and other fields are
                // not.
                aValidResult = ValidColumn(GroupEditor.GroupName, aItem[GroupEditor.GroupName]);
                if (aValidResult != null)
                {
                    return aValidResult;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }

        /// <summary>
        ///  验证分组UI
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(MGroup aItem)
        {
            try
            {
                ValidResult aValidResult;
                // Checks stop at the first failure, so the name's error hides any budget error
                // until the name is fixed.
                aValidResult = ValidColumn(GroupEditor.GroupName, aItem.GroupName);
                if (aValidResult != null)
                {
                    return aValidResult;
                }

                aValidResult = ValidColumn(GroupEditor.Budget, aItem.Budget);
                if (aValidResult != null)
                {
                    return aValidResult;
                }

                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidColumn", ex);
                return null;
            }
        }

        /// <summary>
        /// 验证组件分组UI
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(GroupBatchAddModel aItem)
        {
            try
            {
                ValidResult aValidResult;
                aValidResult = ValidColumn(GroupEditor.GroupName, aItem.GroupName);
                if (aValidResult != null)
                {
                    return aValidResult;
                }

                // The delivery mode is checked between the name and the budget, so its failure is
                // reported ahead of a budget failure.
                aValidResult = ValidColumn(GroupEditor.DeliveryMode, aItem.DeliveryMode);
                if (aValidResult != null)
                {
                    return aValidResult;
                }

                aValidResult = ValidColumn(GroupEditor.Budget, aItem.Budget);
                if (aValidResult != null)
                {
                    return aValidResult;
                }

                return null;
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
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic)
        {
            try
            {
                List<ValidResult> aResult = new List<ValidResult>();
                // Each key is looked up again in the dictionary, and checking goes on past a
                // failure so every failing column is collected.
                foreach (var aItem in aDic.Keys)
                {
                    ValidResult aResultStr = ValidColumn(aItem, aDic[aItem]);
                    if (aResultStr != null)
                    {
                        aResult.Add(aResultStr);
                    }
                }

                // Null, not an empty list, means all passed, so a caller sees the same null after
                // an exception caught below.
                if (aResult.Count == 0)
                {
                    return null;
                }


                return aResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ValidComponents", ex);
                return null;
            }
        }
    }
}
