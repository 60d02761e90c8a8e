/*
 * Checks single field values of an advanced creative and gathers the failures into a serialized
 * list. ValidColumn picks a rule set by the lowercased column name, runs its checks in order and
 * returns the first failing ValidResult. It returns null when all checks pass, when the column has
 * no rule set, or after an exception was logged. The two ValidColumns overloads feed each
 * dictionary entry to ValidColumn with one account ID and return an empty string when nothing
 * failed. The subject and url domain checks receive that account ID, so callers pass the account
 * the values belong to.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 巨量高级创意 -- 巨量高级创意校验类
    /// </summary>
    public class SEMSeniorAtlasValid
    {
        /// <summary>
        /// 巨量高级创意字段校验
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception in the checks below is logged and swallowed, so control falls through
            // to null and ValidColumns treats the field as passing.
            try
            {
                string vColumnName = aColumn.Name;
                // A null value becomes the empty string, so a missing value reaches the same
                // emptiness check that opens every case.
                string vName = aValue == null ? "" : aValue.ToString();

                // Matching is on the lowercased column name, while GetValidCommon still receives
                // the name as given; a name with no case here gets no check and yields null.
                switch (vColumnName.ToLower())
                {
                    //标题
                    case "title":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(919424, vColumnName);
                            }
                            string vURLString = vName;
                            //通配符前后核验
                            ValidResult vValidResult = ValidCommon.TitleWildValid(vURLString, vColumnName);
                            // A wildcard result stops the check only when IsError is set; a
                            // non-null result without it is dropped and the next check runs.
                            if (vValidResult != null && vValidResult.IsError)
                            {
                                return vValidResult;
                            }
                            //通配符地域系统推荐核验
                            ValidResult vValidResult2 = ValidCommon.TitleRegionWildValid(vURLString, vColumnName);
                            if (vValidResult2 != null && vValidResult2.IsError)
                            {
                                return vValidResult2;
                            }
                            //排除地域，排除中括号，排除通配符，获取外观数量
                            vURLString = ValidCommon.GetStringExcludeRegion(vURLString);
                            vURLString = ValidCommon.GetStringExcludeBrackets(vURLString);
                            vURLString = ValidCommon.GetPunctuationString(vURLString);
                            var vLenth = ValidCommon.GetLength(vURLString);
                            // The accepted range is 16 to 32 inclusive as measured by GetLength:
                            // 15 or 33 fails with this code, while 16 and 32 pass.
                            if (vLenth > 32 || vLenth < 16)
                            {
                                return ValidCommon.GetValidCommon(9194241, vColumnName);
                            }
                        }
                        break;
                    //描述
                    case "description":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(919425, vColumnName);
                            }
                            string vURLString = vName;
                            //通配符前后核验
                            ValidResult vValidResult = ValidCommon.DescWildValid(vURLString, vColumnName);
                            if (vValidResult != null && vValidResult.IsError)
                            {
                                return vValidResult;
                            }
                            //通配符地域系统推荐核验
                            ValidResult vValidResult2 = ValidCommon.DescRegionWildValid(vURLString, vColumnName);
                            if (vValidResult2 != null && vValidResult2.IsError)
                            {
                                return vValidResult2;
                            }
                            //排除地域，排除中括号，排除通配符，获取外观数量
                            vURLString = ValidCommon.GetStringExcludeRegion(vURLString);
                            vURLString = ValidCommon.GetStringExcludeBrackets(vURLString);
                            vURLString = ValidCommon.GetPunctuationString(vURLString);
                            var vLenth = ValidCommon.GetLength(vURLString);
                            // This is the same pipeline as the title, but descriptions may measure
                            // 16 to 136 inclusive, so 137 fails here.
                            if (vLenth > 136 || vLenth < 16)
                            {
                                return ValidCommon.GetValidCommon(9194251, vColumnName);
                            }
                        }
                        break;
                    //主体
                    case "subject":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(9020009, vColumnName);
                            }
                            bool vIsHttps = vName.ToLower().StartsWith("https://") || vName.ToLower().StartsWith("http://"); ;
                            if (vIsHttps)
                            {
                                return ValidCommon.GetValidCommon(9020024, vColumnName);
                            }
                            // aAccID goes through MyConvert.ToLong with 0L as its second argument;
                            // the true flag here differs from the false flag passed for landing
                            // page URLs.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), vName, true))
                            {
                                return ValidCommon.GetValidCommon(9020019, vColumnName);
                            }
                        }
                        break;
                    //落地页
                    case "url":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(9020010, vColumnName);
                            }
                            // The order fixes which code is reported: a value longer than 1024
                            // gets the length code even if its header or domain would also fail.
                            if (ValidCommon.GetLength(vName) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9020011, vColumnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(vName))
                            {
                                return ValidCommon.GetValidCommon(9020007, vColumnName);
                            }
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), vName, false))
                            {
                                return ValidCommon.GetValidCommon(9020020, vColumnName);
                            }
                        }
                        break;
                    //文字链</br>
                    case "txetlink":
                        {
                            // Like the image and video URL cases below, this case only requires a
                            // non-empty value; no length, header or domain is checked.
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(919426, vColumnName);
                            }
                        }
                        break;
                    //图片url</br>
                    case "imageurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(919427, vColumnName);
                            }
                        }
                        break;
                    //视频url</br>
                    case "videourl":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(919428, vColumnName);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("PromotionURLValid", ex);
            }
            return null;
        }

        /// <summary>
        /// 巨量高级创意本地校验
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            // Each column adds at most one entry because ValidColumn stops at its first failure.
            List<LocalStatusModel> vErrorMS = new List<LocalStatusModel>();
            foreach (var vRow in aDic)
            {
                SqlColumn vSqlColumn = vRow.Key;
                object vValue = vRow.Value;
                // The SqlColumn key is unwrapped to its Column because ValidColumn reads
                // Column.Name to choose the rules.
                ValidResult vValidResult = ValidColumn(vSqlColumn.Column, vValue, aAccID);
                // Every non-null result is recorded, whatever its IsError value.
                if (vValidResult != null)
                {
                    vErrorMS.Add(new LocalStatusModel()
                    {
                        ColumnName = vValidResult.ColumnName,
                        ErrorCode = vValidResult.ErrorCode
                    });
                }
            }
            if (vErrorMS.Count == 0)
            {
                // An empty string, not a serialized empty list, tells the caller that every column
                // passed.
                return "";
            }
            return vErrorMS.SerializeObject();
        }

        /// <summary>
        /// 巨量高级创意本地校验（按列）
        /// </summary>
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            // This overload collects the same way for callers that already hold Column keys;
            // entries follow the dictionary's enumeration order.
            List<LocalStatusModel> vErrorMS = new List<LocalStatusModel>();
            foreach (var vRow in aDic)
            {
                ValidResult vValidResult = ValidColumn(vRow.Key, vRow.Value, aAccID);
                if (vValidResult != null)
                {
                    vErrorMS.Add(new LocalStatusModel()
                    {
                        ColumnName = vValidResult.ColumnName,
                        ErrorCode = vValidResult.ErrorCode
                    });
                }
            }
            if (vErrorMS.Count == 0)
            {
                return "";
            }
            return vErrorMS.SerializeObject();
        }
    }
}
