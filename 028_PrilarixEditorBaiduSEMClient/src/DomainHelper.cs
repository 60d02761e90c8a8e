// The open domains of a Baidu account, as the client's URL boxes ask for them
// (DomainHelper.GetDomainByAcc, the Sogou editor's helper of that name): read from the account row
// of the local database (Account.OpenDomains, a JSON list or a comma list) and kept per account for
// the life of the process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Client
{
    public static class DomainHelper
    {
        private static readonly ConcurrentDictionary<long, List<string>> domainsByAcc = new ConcurrentDictionary<long, List<string>>();

        public static List<string> GetDomainByAcc(long aAccId)
        {
            try
            {
                if (domainsByAcc.TryGetValue(aAccId, out var value))
                {
                    return value;
                }
                var domains = new List<string>();
                var command = Sem.Account.Select(Sem.Account.OpenDomains);
                command.WhereBuilder = Sem.Account.AccountId == aAccId;
                command.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, aAccId), r =>
                {
                    var text = r[Sem.Account.OpenDomains].Value?.ToString();
                    if (!string.IsNullOrEmpty(text))
                    {
                        var list = text.TrimStart().StartsWith("[") ? MyJson.Deserialize<List<string>>(text) : text.Split(',').ToList();
                        domains.AddRange((list ?? new List<string>()).Where(d => !string.IsNullOrWhiteSpace(d)).Select(d => d.Trim()));
                    }
                    return true;
                });
                return domainsByAcc.GetOrAdd(aAccId, domains);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetDomainByAcc", ex);
                return new List<string>();
            }
        }
    }
}
