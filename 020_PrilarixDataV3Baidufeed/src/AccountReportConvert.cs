/*
 * Adds platform id and account id columns to the device, period and conversion metric columns that
 * TableReportConvert defines, using the same column names as AccountReport.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class AccountReportConvert : TableReportConvert
    {
        private readonly Column platId;
        private readonly Column accountId;

        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return platId; }
        }

        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountId; }
        }
    }
}
