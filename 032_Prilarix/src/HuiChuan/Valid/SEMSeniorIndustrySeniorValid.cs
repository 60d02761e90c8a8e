/*
 * Validates single column values of a search-ad editor entry, choosing rules by the lowercased
 * column name, and returns a ValidResult for the first failed rule or null when the value passes.
 * ValidColumn checks two text columns by wildcard, region and length rules, two domain-related
 * columns by prefix, length, URL header and account domain, and a fixed phone for emptiness. The
 * phone-library relation column is checked against a per-account phone list cached in a static
 * dictionary. The two ValidColumns overloads run ValidColumn over a dictionary of columns and turn
 * the failures into a JSON list of column names and error codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    public class SEMSeniorIndustrySeniorValid
    {
        /// <summary>
        /// Phone library per account id, filled once and never refreshed, so phones added
        /// later are not seen until the process restarts. Access is locked on the dictionary.
        /// </summary>
        static Dictionary<long, List<string>> _accidIntPhoneDict = new Dictionary<long, List<string>>();
        /// <summary>
        /// 列字段校验,只进行验证单个字段，如果组合的地方需要验证可以对ValidResult进行扩展
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static Prilarix.HuiChuan.Common.ValidResult ValidColumn(Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // The original casing is kept for error results, while the switch below compares
                // in lowercase, so "Title1" and "title1" both match.
                var columnName = aColumn.Name.ToString();
                var aData = "";
                // A null value becomes an empty string, so the checks below always work on a
                // string.
                if (aValue != null) aData = aValue.ToString();
                //序列化Json命名后为title1、title1Desc、title2、title2Desc
                switch (columnName.ToLower())
                {
                    case "title1":
                        {
                            if (ValidCommon.IsNullOrEmpty(aData))
                                return ValidCommon.GetValidCommon(919400, columnName); //为空提示
                            var titleData = aData;
                            // Wildcard and region checks run on the raw text, before the stripping
                            // below removes the region and bracket parts they inspect.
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
                            // The length rule counts only what is left after region parts,
                            // bracketed parts and punctuation are removed.
                            titleData = ValidCommon.GetStringExcludeRegion(titleData);
                            titleData = ValidCommon.GetStringExcludeBrackets(titleData);
                            titleData = ValidCommon.GetPunctuationString(titleData);
                            //16到32字节限制
                            var length = ValidCommon.GetLength(titleData);
                            // Both ends are inclusive: a stripped length of 16 or 32 passes, and
                            // 15 or 33 returns 9194001.
                            if (length > 32 || length < 16)
                                return ValidCommon.GetValidCommon(9194001, columnName);
                            return null;
                        }
                    case "title1desc":
                        {
                            if (ValidCommon.IsNullOrEmpty(aData))
                                return ValidCommon.GetValidCommon(9020009, columnName);
                            //不能以http或者https开头
                            if (aData.ToLower().StartsWith("http://") || aData.ToLower().StartsWith("https://"))
                            {
                                return ValidCommon.GetValidCommon(9020024, columnName);
                            }
                            // This call passes selectDomain: true, unlike the title2 call, which
                            // leaves that argument at its default.
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: aData, selectDomain: true))
                            {
                                return ValidCommon.GetValidCommon(9020019, columnName);
                            }
                            return null;
                        }
                    case "title2": { 
                            if (ValidCommon.IsNullOrEmpty(aData))
                                return ValidCommon.GetValidCommon(9020010, columnName);
                            //地址长度校验
                            if (ValidCommon.GetLength(aData) > 1024)
                                return ValidCommon.GetValidCommon(9020011, columnName);
                            //地址格式校验
                            if (!ValidCommon.CheckURLHttpHeader(aData))
                                return ValidCommon.GetValidCommon(9020007, columnName);
                            if (!ValidCommon.DomainValid(accID: MyConvert.ToLong(aAccID, 0), domain: aData)) { 
                                return ValidCommon.GetValidCommon(9020020, columnName);
                            }
                            return null;
                        }
                    case "title2desc": {
                            if (ValidCommon.IsNullOrEmpty(aData))
                                return ValidCommon.GetValidCommon(919401, columnName);                            
                            var desData = aData;
                            // As with title1, wildcard and region checks come before the stripping
                            // that feeds the length count.
                            var ability = ValidCommon.DescWildValid(desData,columnName);
                            if (ability!=null && ability.IsError)
                            {
                                return ability;
                            }
                            //区域通配符校验
                            var range = ValidCommon.DescRegionWildValid(desData, columnName);
                            if (range != null && range.IsError)
                            {
                                return range;
                            }
                            desData = ValidCommon.GetStringExcludeRegion(desData);
                            desData = ValidCommon.GetStringExcludeBrackets(desData);
                            desData = ValidCommon.GetPunctuationString(desData);
                            //计算字符串去掉通配符和标点符号的字符串长度
                            var length = ValidCommon.GetLength(desData);
                            // After stripping, a length from 1 to 64 passes, so a description made
                            // only of wildcards or punctuation fails with 9194011.
                            if (length > 64 || length < 1)
                                return ValidCommon.GetValidCommon(9194011, (columnName));
                            return null;
                        }
                    case "fixedphone":
                        {
                            //校验是否为空
                            if (ValidCommon.IsNullOrEmpty(aData))
                                return ValidCommon.GetValidCommon(919402, columnName); //为空提示
                            // The fixed phone is only checked for emptiness here; its format is
                            // not checked.
                            return null;
                        }
                    case "phonelibrelation":
                        {
                            #region 校验电话是否在数据库中
                            // GetPhoneLib adds an entry for the account when none exists, so the
                            // indexer on the next line finds the key.
                            GetPhoneLib(MyConvert.ToLong(aAccID, 0));
                            List<string> phones;
                            lock (_accidIntPhoneDict) phones = _accidIntPhoneDict[MyConvert.ToLong(aAccID, 0)];
                            // Matching uses exact, case-sensitive string equality, and a miss is
                            // reported under the PhoneLibRelation column name rather than
                            // columnName.
                            if (phones.Find(a => a.Equals(aData)) == null)
                            {
                                return ValidCommon.GetValidCommon(919457, Prilarix.Data.V3.HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation.Name);
                            }
                            #endregion
                            return null;
                        }
                    // Columns without a rule always pass.
                    default:
                        return null;
                }
            }
            catch(Exception ex)
            {
                // The exception is logged and null is returned, so the caller records no error for
                // this column.
                AppLogger.Logger.Error("SEMSeniorNebulaFlowDiversionAdvertPlanPConvertResult", ex);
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
            // One entry is added per column whose ValidColumn result is not null, in the
            // dictionary's enumeration order.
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
            // An empty string means every column passed; otherwise the result is a JSON array of
            // ColumnName and ErrorCode pairs.
            if (LocalStatusModelList.Count == 0)
                return "";
            return MyJson.SerializeObject(LocalStatusModelList, "");
        }
        /// <summary>
        /// Same as the SqlColumn overload, except that the keys are already Column values and are
        /// passed in directly.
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
            if (LocalStatusModelList.Count == 0)
                return "";
            return MyJson.SerializeObject(LocalStatusModelList, "");
        }

        /// <summary>
        /// Loads the account's phone list into the static cache only when the account has no entry
        /// yet; later calls for the same account do no database work.
        /// </summary>
        public static void GetPhoneLib(long accid)
        {
            List<string> phoneList = new List<string>();
            lock (_accidIntPhoneDict)
            if (_accidIntPhoneDict.TryGetValue(accid,out phoneList) == false)
            {
                List<string> phoneLists = new List<string>();
                // Reads MaterialPhoneLib rows through the database index that DBKeyHelper gives
                // for this account, collecting every Phone value the reader returns.
                foreach (DataReaderItem item in Prilarix.Data.V3.HuiChuan.MaterialPhoneLib.Select().ExecuteDataReader(DBKeyHelper.GetDBIndex(accid)).Read())
                {
                    // The Phone field is cast straight to string, so the entries can be compared
                    // by string equality in ValidColumn.
                    phoneLists.Add((string)item[Prilarix.Data.V3.HuiChuan.MaterialPhoneLib.Phone]);
                }
                // The check and Add run under the lock, so only one thread loads an account.
                _accidIntPhoneDict.Add(accid, phoneLists);
            }
        }
    }
}
