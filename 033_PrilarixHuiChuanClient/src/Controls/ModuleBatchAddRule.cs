/*
 * Holds batch-add settings: an account id-to-name map plus objective type and optimization target.
 * These default to linktotarget and ADD.
 */
using QuaveNor.Feed.Lanmenia;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ModuleBatchAddRule
    {
        public Dictionary<long, string> DicAccounts;
        public EObjectiveType ObjectiveType { get; set; }
        public EOptTarget OptTarget { get; set; }

        public ModuleBatchAddRule()
        {
            // Created here, so the map starts empty rather than null.
            DicAccounts = new Dictionary<long, string>();
            ObjectiveType = EObjectiveType.linktotarget;
            OptTarget = EOptTarget.ADD;
        }
    }
}
