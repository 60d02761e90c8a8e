/*
 * Maps a plan list to three Column handles (account id, plan id and plan name), each a readonly
 * field exposed by a NoInlining getter.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class PlanList : Table
    {
        public Column AccountId { [MethodImpl(MethodImplOptions.NoInlining)] get => _accountId; }
        readonly Column _accountId;
        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get => _planId; }
        readonly Column _planId;
        public Column PlanName { [MethodImpl(MethodImplOptions.NoInlining)] get => _planName; }
        readonly Column _planName;
    }
}
