/*
 * Report table for plans that inherits TableReport and adds plan id and plan name Column handles,
 * each read through a NoInlining getter.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class PlanReport : TableReport
    {
        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get => _planId; }
        readonly Column _planId;
        public Column PlanName { [MethodImpl(MethodImplOptions.NoInlining)] get => _planName; }
        readonly Column _planName;
    }
}
