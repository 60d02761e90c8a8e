/*
 * Exposes three Column objects of a TableReport subtype through get-only properties over readonly
 * fields. The column references are fixed at construction, and callers can read them but not
 * replace them.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class OcpcPayCostReport : TableReport
    {
        private readonly Column platId;
        private readonly Column accountId;
        private readonly Column paidConsume;

        public Column PlatId
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return platId; } }



        public Column AccountId
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return accountId; } }



        public Column PaidConsume
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return paidConsume; } }


    }
}
