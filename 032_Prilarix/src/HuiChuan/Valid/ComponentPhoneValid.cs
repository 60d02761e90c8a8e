/*
 * Checks phone-component fields one at a time by column name, and in batches that collect every
 * failure into a JSON list. The phone-library check compares a value against all phone numbers
 * stored for an account. GetPhoneLib reads those numbers from the MaterialPhoneLib table once per
 * account and keeps them in a static dictionary, so it must run before that dictionary is read.
 * Any exception during a single check is logged and treated as a pass.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;

namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// 电话组建验证
    /// </summary>
    public class ComponentPhoneValid
    {
        /// <summary>
        /// Phone numbers keyed by account id, filled by GetPhoneLib; entries are only added here,
        /// never replaced or removed, so a cached account is not re-read from the table.
        /// </summary>
        static Dictionary<long, List<string>> str_PhoneDic = new Dictionary<long, List<string>>();
        /// <summary>
        /// 用于单个的验证，根据名称判断是什么元素
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aAccID"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // A null value becomes the empty string, so the length check and the exact-match
                // lookup below work on "" instead of throwing.
                var data = aValue == null ? "" : aValue.ToString();
                var columnName = aColumn.Name;
                switch (columnName.ToLower())
                {
                    case "phone":
                        int length = ValidCommon.GetLength(data);
                        // The accepted length is 4 to 10 inclusive; a reported length of 3 or 11
                        // returns error 919493.
                        if (length > 10 || length < 4)
                        {
                            return ValidCommon.GetValidCommon(919493, columnName);
                        }
                        break;
                    case "phonelibrelations":
                        // A null account id is converted with default 0, and the cache for that id
                        // is filled first so that the dictionary indexer on the next line finds
                        // the key.
                        GetPhoneLib(MyConvert.ToLong(aAccID, 0));
                        // Find returns null when no stored number equals the value exactly, which
                        // means the value is not in the account's library.
                        if (str_PhoneDic[MyConvert.ToLong(aAccID, 0)].Find(a => a.Equals(data)) == null)
                        {
                            return ValidCommon.GetValidCommon(919494, ComponentPhoneEditor.PhoneLibRelations.Name);
                        }
                        break;
                    case "shortlinkname":
                        break;
                }


                // Column names with no case, and the short link name, fall through to here and
                // pass.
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
        /// <param name="aAccID"></param>
        /// <returns></returns>
        public static string ValidColumns(Dictionary<SqlColumn, object> aDic, long? aAccID = null)
        {
            List<LocalStatusModel> result = new List<LocalStatusModel>();
            foreach (var aItem in aDic)
            {
                ValidResult aValidResult = ComponentPhoneValid.ValidColumn(aItem.Key.Column, aItem.Value, aAccID);

                if (aValidResult != null)
                {
                    result.Add(new LocalStatusModel
                    {
                        ColumnName = aValidResult.ColumnName,
                        ErrorCode = aValidResult.ErrorCode
                    });
                }
            }
            // An empty string, not an empty JSON array, signals that every column passed.
            if (result.Count == 0)
            {
                return "";
            }
            return MyJson.SerializeObject(result, "");
        }

        /// <summary>
        /// 取得电话库
        /// </summary>
        /// <param name="accid"></param>
        /// <returns></returns>
        public static void GetPhoneLib(long accid)
        {
            var d = new List<string>();
            // When the account is already cached, nothing is queried.
            if (!str_PhoneDic.TryGetValue(accid, out d))
            {
                List<string> aStrs = new List<string>();
                // Reads every row of MaterialPhoneLib from the database that GetDBIndex picks for
                // the account, and takes the Phone column of each row as a string.
                foreach (DataReaderItem item in MaterialPhoneLib.Select().ExecuteDataReader(GetDBIndex(accid)).Read())
                {
                    aStrs.Add((string)item[MaterialPhoneLib.Phone]);
                }
                str_PhoneDic.Add(accid, aStrs);
            }
        }
    }
}
