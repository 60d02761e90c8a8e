// The creative-word service BatchDynamicWords.GetData asks for an account's dynamic words: they are
// the local rows LocalDataQuery.GetCreativeWords reads.
using System.Collections.Generic;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Helpers;

namespace Prilarix.QianChuan.Client.Controls.Interface
{
    internal interface IToolsCreativeWordService
    {
        List<ToolsCreativeWordInfo> GetToolsCreativeWordsByCerAdAccount(long accountId);
    }
}

namespace Prilarix.QianChuan.Client.Controls
{
    internal class QianchuanService : IToolsCreativeWordService
    {
        public List<ToolsCreativeWordInfo> GetToolsCreativeWordsByCerAdAccount(long accountId)
        {
            return LocalDataQuery.GetCreativeWords(accountId);
        }
    }
}
