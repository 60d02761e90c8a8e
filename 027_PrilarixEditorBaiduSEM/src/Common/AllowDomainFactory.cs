using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The domains an account may link to, per account, as the Baidu editor's idea and keyword URL
    /// checks read them (written from their calls, in the form of the Sogou editor's
    /// AllowDomainFactory): the account's OpenDomains column (a JSON list, filled when the account
    /// is downloaded) is read once and kept. The mobile list holds the same domains as the PC list.
    /// </summary>
    public class AllowDomainFactory
    {
        private static readonly Dictionary<long, List<string>> mDomains = new Dictionary<long, List<string>>();
        private static readonly object mLock = new object();

        public static List<string> GetPCAllowDomain(long aKey)
        {
            return Get(aKey);
        }

        public static List<string> GetMobileAllowDomain(long aKey)
        {
            return Get(aKey);
        }

        private static List<string> Get(long aKey)
        {
            try
            {
                lock (mLock)
                {
                    List<string> lDomains;
                    if (!mDomains.TryGetValue(aKey, out lDomains))
                    {
                        lDomains = ReadDomains(aKey);
                        mDomains[aKey] = lDomains;
                    }
                    return new List<string>(lDomains);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ex);
                return null;
            }
        }

        private static List<string> ReadDomains(long aKey)
        {
            var lDomains = new List<string>();
            var lReader = Prilarix.Data.V3.Sem.Account.Select(Prilarix.Data.V3.Sem.Account.OpenDomains).ExecuteDataReader(DBKeyHelper.GetTableIndex(0, aKey));
            foreach (var lItem in lReader.Read())
            {
                string lJson = (string)lItem[Prilarix.Data.V3.Sem.Account.OpenDomains];
                if (!string.IsNullOrEmpty(lJson))
                {
                    lDomains.AddRange(MyJson.Deserialize<List<string>>(lJson, new List<string>()));
                }
                // The account's own database holds its one account row.
                break;
            }
            return lDomains;
        }
    }
}
