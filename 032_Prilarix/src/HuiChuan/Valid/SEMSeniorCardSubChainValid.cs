/*
 * Checks the field values of a supplementary advanced creative one column at a time. It returns a
 * ValidResult with a column name and error code for the first rule a value breaks, or null when
 * the value passes. ValidColumn picks a branch by the lower-cased column name. Most branches run
 * an emptiness check and then either a length range or a URL chain of header and account-domain
 * checks; the title branch adds wildcard checks and text transforms before measuring. The two
 * ValidColumns overloads run every dictionary entry through ValidColumn, gather the failures into
 * LocalStatusModel items and serialize them, with an empty string when nothing failed.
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
    /// 巨量高级创意 -- 巨量高级创意（补充高级创意ID）校验类
    /// </summary>
    public class SEMSeniorCardSubChainValid
    {
        /// <summary>
        /// 补充高级创意ID
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception thrown inside the switch, including one from a null column or a null
            // column name, is logged and swallowed. The method then falls through to return null,
            // which the ValidColumns overloads treat the same as a passing value.
            try
            {
                // The name keeps its original case for the error result, and only a lower-cased
                // copy picks the branch, so "Title" and "TITLE" both reach the title rules.
                string vColumnName = aColumn.Name;
                // A null value becomes an empty string, so each branch's emptiness check sees it.
                // Other values are checked as their ToString text; for example, a boolean false
                // arrives as "False".
                string vName = aValue == null ? "" : aValue.ToString();

                // A column whose lower-cased name matches no case skips all rules and yields null,
                // so it is accepted without checks.
                switch (vColumnName.ToLower())
                {
                    //标题
                    case "title":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                // Checks return at the first failure, so an empty title never
                                // reaches the wildcard or length rules and only this code is
                                // reported.
                                return ValidCommon.GetValidCommon(1014801, vColumnName);
                            }
                            string vURLString = vName;
                            //通配符前后核验
                            ValidResult vValidResult = ValidCommon.TitleWildValid(vURLString, vColumnName);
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
                            // Accepted lengths run from 16 to 32 inclusive, as measured by
                            // ValidCommon.GetLength. A measured 15 or 33 returns the range error,
                            // while 16 and 32 both pass.
                            if (vLenth > 32 || vLenth < 16)
                            {
                                return ValidCommon.GetValidCommon(10148011, vColumnName);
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
                            // Since aAccID is nullable here, the account ID goes through
                            // MyConvert.ToLong with 0L as the second argument, and every domain
                            // check below repeats this conversion. The subject branch passes true
                            // as the last argument, while the URL branches pass false.
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), vName, true))
                            {
                                return ValidCommon.GetValidCommon(9020019, vColumnName);
                            }
                        }
                        break;
                    //落地页链接
                    case "landingpageurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(9020010, vColumnName);
                            }
                            // The URL-type columns (this one, mgcomponentid and buttonurl) keep
                            // the same order: emptiness, a length cap of 1024, the HTTP header
                            // check, then the account domain check. The domain lookup is reached
                            // only after the cheaper checks pass.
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
                    //本地推用户ID
                    case "oceanengineuseraccountid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014802, vColumnName);
                            }
                            // Each ID branch has one code for an empty value and a second code for
                            // an out-of-range length. Both bounds are inclusive, so here a
                            // measured length of 4 or 36 passes and 3 or 37 fails.
                            if (ValidCommon.GetLength(vName) > 36 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148021, vColumnName);
                            }
                        }
                        break;
                    //城市品牌库ID
                    case "brandid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014803, vColumnName);
                            }
                            // The range is 4 to 8 inclusive: a 5-character value passes, while 9
                            // fails with the range code. The mingzhuaccid, promotionid and
                            // projectid branches use the same bounds with their own codes.
                            if (ValidCommon.GetLength(vName) > 8 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148031, vColumnName);
                            }
                        }
                        break;
                    //品牌库推广ID
                    case "mingzhuaccid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014804, vColumnName);
                            }
                            if (ValidCommon.GetLength(vName) > 8 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148041, vColumnName);
                            }
                        }
                        break;
                    //体验产品
                    case "blockid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014805, vColumnName);
                            }
                            // The range is 8 to 48 inclusive. The globalconfigid, productealmname
                            // and tiledtitle branches share these bounds.
                            if (ValidCommon.GetLength(vName) > 48 || ValidCommon.GetLength(vName) < 8)
                            {
                                return ValidCommon.GetValidCommon(10148051, vColumnName);
                            }
                        }
                        break;
                    //品牌线索的组件ID
                    case "globalconfigid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014806, vColumnName);
                            }
                            if (ValidCommon.GetLength(vName) > 48 || ValidCommon.GetLength(vName) < 8)
                            {
                                return ValidCommon.GetValidCommon(10148061, vColumnName);
                            }
                        }
                        break;
                    //页面组件ID
                    case "componentid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014807, vColumnName);
                            }
                            // The range is 4 to 32 inclusive; the leadtitle branch uses the same
                            // bounds with its own codes.
                            if (ValidCommon.GetLength(vName) > 32 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148071, vColumnName);
                            }
                        }
                        break;
                    //小游戏组件ID
                    case "mgcomponentid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014808, vColumnName);
                            }
                            // This is the same URL chain as landingpageurl, but each step has its
                            // own code, so the reported code shows which step failed for this
                            // column.
                            if (ValidCommon.GetLength(vName) > 1024)
                            {
                                return ValidCommon.GetValidCommon(10148081, vColumnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(vName))
                            {
                                return ValidCommon.GetValidCommon(101480811, vColumnName);
                            }
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), vName, false))
                            {
                                return ValidCommon.GetValidCommon(1014808111, vColumnName);
                            }
                        }
                        break;
                    //图文页ID
                    case "cmsid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014809, vColumnName);
                            }
                            // The range is 4 to 36 inclusive, the same bounds as
                            // oceanengineuseraccountid.
                            if (ValidCommon.GetLength(vName) > 36 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148091, vColumnName);
                            }
                        }
                        break;
                    //推广账户ID
                    case "promotionid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014810, vColumnName);
                            }
                            if (ValidCommon.GetLength(vName) > 8 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148101, vColumnName);
                            }
                        }
                        break;
                    //ToC地域智投关联推广产品
                    case "projectid":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014811, vColumnName);
                            }
                            if (ValidCommon.GetLength(vName) > 8 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148111, vColumnName);
                            }
                        }
                        break;
                    //商品集合名称
                    case "productealmname":
                        {
                            // The bounds are 8 to 48 inclusive as for blockid; both the emptiness
                            // and the range codes belong to this column alone.
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014812, vColumnName);
                            }
                            if (ValidCommon.GetLength(vName) > 48 || ValidCommon.GetLength(vName) < 8)
                            {
                                return ValidCommon.GetValidCommon(10148121, vColumnName);
                            }
                        }
                        break;
                    //横版卡片广告标题
                    case "tiledtitle":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014813, vColumnName);
                            }
                            if (ValidCommon.GetLength(vName) > 48 || ValidCommon.GetLength(vName) < 8)
                            {
                                return ValidCommon.GetValidCommon(10148131, vColumnName);
                            }
                        }
                        break;
                    //获客产品配置文案
                    case "leadtitle":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014814, vColumnName);
                            }
                            // The bounds are 4 to 32 inclusive, matching componentid.
                            if (ValidCommon.GetLength(vName) > 32 || ValidCommon.GetLength(vName) < 4)
                            {
                                return ValidCommon.GetValidCommon(10148141, vColumnName);
                            }
                        }
                        break;
                    //链接按钮Url
                    case "buttonurl":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014815, vColumnName);
                            }
                            // The chain mirrors landingpageurl step for step, with this column's
                            // own code at each step.
                            if (ValidCommon.GetLength(vName) > 1024)
                            {
                                return ValidCommon.GetValidCommon(10148151, vColumnName);
                            }
                            if (!ValidCommon.CheckURLHttpHeader(vName))
                            {
                                return ValidCommon.GetValidCommon(101481511, vColumnName);
                            }
                            if (!ValidCommon.DomainValid(MyConvert.ToLong(aAccID, 0L), vName, false))
                            {
                                return ValidCommon.GetValidCommon(1014815111, vColumnName);
                            }
                        }
                        break;
                    //是否带看按钮
                    case "showbuttoncarooming":
                        {
                            // The two button flags are checked only for presence, so whatever
                            // ValidCommon.IsNullOrEmpty accepts passes. A stored boolean false
                            // reaches this check as the text "False", not as a boolean.
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014816, vColumnName);
                            }
                        }
                        break;
                    //是否咨询按钮
                    case "showbuttonconsult":
                        {
                            if (ValidCommon.IsNullOrEmpty(vName))
                            {
                                return ValidCommon.GetValidCommon(1014817, vColumnName);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under this fixed label and not rethrown, so the caller
                // cannot tell a thrown error from a valid value.
                AppLogger.Logger.Error("PromotionURLValid", ex);
            }
            // This line is reached after a matched branch breaks without a failure, after an
            // unmatched column, or after a caught exception; in each case null means no error.
            return null;
        }

        /// <summary>
        /// 补充高级创意本地校验
        /// </summary>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long aAccID)
        {
            // The list gets at most one error per dictionary entry, because ValidColumn stops at
            // its first failing rule.
            List<LocalStatusModel> vErrorMS = new List<LocalStatusModel>();
            foreach (var vRow in aDic)
            {
                SqlColumn vSqlColumn = vRow.Key;
                object vValue = vRow.Value;
                // Only the Column inside the SqlColumn key is checked. The long aAccID widens to
                // the nullable parameter, so the null path of MyConvert.ToLong is never taken
                // here.
                ValidResult vValidResult = ValidColumn(vSqlColumn.Column, vValue, aAccID);
                // The entry copies the column name and code from the ValidResult. An exception
                // swallowed inside ValidColumn leaves no entry for that column.
                if (vValidResult != null)
                {
                    vErrorMS.Add(new LocalStatusModel()
                    {
                        ColumnName = vValidResult.ColumnName,
                        ErrorCode = vValidResult.ErrorCode
                    });
                }
            }
            // An empty dictionary, or one where every value passes, yields an empty string rather
            // than a serialized empty list, so callers can test for "" to mean success.
            if (vErrorMS.Count == 0)
            {
                return "";
            }
            return vErrorMS.SerializeObject();
        }

        /// <summary>
        /// 补充高级创意本地校验（按列）
        /// </summary>
        public static string ValidColumns(Dictionary<Column, object> aDic, long aAccID)
        {
            // This overload follows the same flow as the SqlColumn one, but its dictionary keys
            // are Column objects passed straight to ValidColumn.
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
            // Failures are serialized in the dictionary's enumeration order, one LocalStatusModel
            // per failing column, each holding only the column name and error code.
            return vErrorMS.SerializeObject();
        }
    }
}
