/*
 * Checks industry URL entries one cell at a time and as whole rows. ValidColumn lowercases the
 * column name and handles the url, price, mobile target URL and industry target URL columns. For
 * these it tests required values, the price range, byte length and the account domain, and it
 * returns null when the cell passes or the column is unrecognised. The ValidModel overloads run
 * those four columns in a fixed order; one returns the first failure and the other gathers every
 * failure into a list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    public class IndustryUrlValid
    {
        #region 单元格校验
        /// <summary>
        /// 单元格校验
        /// </summary>
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            // As in the other validators, an exception is logged and returned as null, the same
            // value as a pass.
            try
            {
                // Lowercasing lets names such as "URL" or "UrlPrice" match the lowercase case
                // labels.
                switch (aColumn.Name.ToLower())
                {
                    case "url":
                        {
                            #region 访问url验证
                            // The url is required; a value that is null, empty or only whitespace
                            // fails.
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().ToString().Trim()))
                            {
                                return ValidCommon.GetValidCommon(9251146, aColumn.Name);
                            }
                            break;
                            #endregion
                        }
                    case "urlprice":
                        {
                            #region  出价验证
                            // The price fails when it converts to exactly 0 or is above 999.99,
                            // each with its own code; 1000 fails, while 0.01 and 999.99 pass.
                            double price = MyConvert.ToDouble(aValue);
                            if (price == 0)
                            {
                                return ValidCommon.GetValidCommon(9251144, aColumn.Name);
                            }
                            if (price > 999.99)
                            {
                                return ValidCommon.GetValidCommon(9251145, aColumn.Name);
                            }
                            break;
                            #endregion
                        }
                    case "mobiletargeturl":
                        {
                            #region 移动客户url
                            //此字段可以为空
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            {
                                // Both target URLs are optional: a blank value returns null before
                                // the length and domain checks run.
                                return null;
                            }
                            string mobiletargetUrl = aValue.ToString().Trim();

                            // The length limit is 1024 bytes of the trimmed text under
                            // Encoding.Default; after that the domain must pass DomainValid for
                            // the given account.
                            if (Encoding.Default.GetByteCount(mobiletargetUrl) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9251149, aColumn.Name);
                            }
                            //如果上线，要用域名校验
                            if (!ValidCommon.DomainValid(aAccID.Value, mobiletargetUrl, false))
                            {
                                return ValidCommon.GetValidCommon(9251147, aColumn.Name);
                            }
                            break;
                            #endregion
                        }
                    case "industrytargeturl":
                        {
                            #region 行业客户url
                            //此字段可以为空
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            {
                                return null;
                            }
                            // Same rules as the mobile target URL, with separate codes for length
                            // and domain failures.
                            string pctargetUrl = aValue.ToString().Trim();

                            if (Encoding.Default.GetByteCount(pctargetUrl) > 1024)
                            {
                                return ValidCommon.GetValidCommon(9251150, aColumn.Name);
                            }
                            //如果上线，要用域名校验
                            if (!ValidCommon.DomainValid(aAccID.Value, pctargetUrl, false))
                            {
                                return ValidCommon.GetValidCommon(9251148, aColumn.Name);
                            }
                            break;
                            #endregion
                        }
                    default: break;
                }
                return null;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        #endregion

        #region 整行校验
        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">项</param>
        /// <returns></returns>
        public static ValidResult ValidModel(MIndustryUrl aItem)
        {
            try
            {
                ValidResult result = null;
                // Checks url, price, mobile target URL, then industry target URL and returns the
                // first failure; a null account is passed for every column.
                result = ValidColumn(IndustryUrlEditor.Url, aItem.Url, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IndustryUrlEditor.UrlPrice, aItem.UrlPrice, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IndustryUrlEditor.MobileTarGetUrl, aItem.MobileTargetUrl, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IndustryUrlEditor.IndustryTarGetUrl, aItem.IndustryTargetUrl, null);
                if (result != null)
                {
                    return result;
                }
                // Reaching here, result is null, so this returns the pass result.
                return result;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">项</param>
        /// <param name="aTargetAcc">账户</param>
        /// <returns></returns>
        public static List<ValidResult> ValidModel(DataReaderItem aItem, long aTargetAcc)
        {
            try
            {
                // Collects every failure instead of stopping and gives an empty list when all four
                // columns pass; only the two target URL columns receive the account.
                List<ValidResult> lResult = new List<ValidResult>();
                ValidResult result = null;
                result = ValidColumn(IndustryUrlEditor.Url, aItem[IndustryUrlEditor.Url], null);
                if (result != null)
                {
                    lResult.Add(result);
                }
                result = ValidColumn(IndustryUrlEditor.UrlPrice, aItem[IndustryUrlEditor.UrlPrice], null);
                if (result != null)
                {
                    lResult.Add(result);
                }
                result = ValidColumn(IndustryUrlEditor.MobileTarGetUrl, aItem[IndustryUrlEditor.MobileTarGetUrl], aTargetAcc);
                if (result != null)
                {
                    lResult.Add(result);
                }
                result = ValidColumn(IndustryUrlEditor.IndustryTarGetUrl, aItem[IndustryUrlEditor.IndustryTarGetUrl], aTargetAcc);
                if (result != null)
                {
                    lResult.Add(result);
                }
                return lResult;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        #endregion
    }
}
