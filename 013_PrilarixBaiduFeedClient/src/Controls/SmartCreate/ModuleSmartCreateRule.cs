/*
 * Holds an account dictionary with a subject type and an optimisation target.
 */
using QuaveNor.Feed.Baidu;
using System.Collections.Generic;
using static Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum.EType;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    public class ModuleSmartCreateRule
    {
        public Dictionary<long, string> DicAccounts;
        public ESubjectType SubjectType { get; set; }
        public EOptTarget OptTarget { get; set; }

        public ModuleSmartCreateRule()
        {
            // A new rule starts with no accounts, subject Web and target Click.
            DicAccounts = new Dictionary<long, string>();
            this.SubjectType = ESubjectType.Web;
            this.OptTarget = EOptTarget.Click;
        }
    }
}
