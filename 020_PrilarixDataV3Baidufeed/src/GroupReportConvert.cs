/*
 * Adds a group id column to the device, period and conversion metric columns defined by
 * TableReportConvert.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class GroupReportConvert : TableReportConvert
    {
        private readonly Column groupId;

        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return groupId; }
        }
    }
}
