using System;
using System.Collections.Generic;
using Prilarix.Common;

// The names ModuleIdeaTitle calls the client's word packages, string clean-up and log by, handing on to what
// the client already has.
namespace Prilarix.HuiChuan.Client.Controls
{
    // KeywordPackageHepler.FindIdeaWords(accountId): the account's word packages (Key the package id, Tag its name),
    // as UCAddPlan.GetWordPackages reads them from MaterialWordPackage.
    internal static class KeywordPackageHepler
    {
        internal static List<KeyValueItem> FindIdeaWords(long accountId) => Prilarix.HuiChuan.Client.Control.UCAddPlan.GetWordPackages(accountId);
    }

    // title.ReplaceSpecialChar(): the extension form of StringHelper.ReplaceSpecialChar.
    internal static class IdeaTitleStringExtensions
    {
        internal static string ReplaceSpecialChar(this string aText) => StringHelper.ReplaceSpecialChar(aText);
    }

    // LoggerManager.wLogError(text, ex): the client's error log.
    internal static class LoggerManager
    {
        internal static void wLogError(string message, Exception ex) => LogHelper.Logger.Error(message, ex);
    }
}
