/*
 * Adds platform id and account id columns to the TableReport base, each a read-only field returned
 * by a getter the JIT is told not to inline.
 */
using static Prilarix.Data.V3.DataType;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class AccountReport : TableReport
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
