/*
 * Adds a plan id column to the device, period and conversion metric columns defined by
 * TableReportConvert.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class PlanReportConvert : TableReportConvert
    {
        private readonly Column planId;

        public Column PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return planId; }
        }
    }
}
