/*
 * Caches each account's open domains in a process-wide concurrent dictionary, filling it from a
 * Sogou Account.Info read on the first request for that account. A result with no data or no
 * domains yields null and is not cached, so a later call asks again. An exception is logged and
 * yields an empty list.
 */
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.SogouSEM
{
    public class DomainHelper
    {
        private static ConcurrentDictionary<long, List<string>> domainsByAcc = new ConcurrentDictionary<long, List<string>>();

        public static List<string> GetDomainByAcc(long aAccId)
        {
            try
            {
                List<string> value;
                if (domainsByAcc.TryGetValue(aAccId, out value))
                {
                    return value;
                }

                var result = QuaveNor.SEM.Account.Info(Auth.GetAuth(EPlatform.Sogou, aAccId, DataOperation.Read, 0));
                if (result.Data == null || result.Data.OpenDomains == null)
                {
                    return null;
                }
                // If another thread stored the account first, the add is skipped and the stored
                // list is returned, so callers share one list instance.
                if(!domainsByAcc.ContainsKey(aAccId))
                {
                    domainsByAcc.TryAdd(aAccId, result.Data.OpenDomains.ToList());
                }
                return domainsByAcc[aAccId];
            }
            catch (Exception ex)
            {
                SogouLog.Log.Error("GetDomainByAcc Faild", ex);
                return new List<string>();
            }
        }
    }
}
