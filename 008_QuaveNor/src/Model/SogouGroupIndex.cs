/*
 * Eight volatile ints for a Sogou group sheet, covering keyword, price, flags and key id, each -1
 * until assigned.
 */
namespace QuaveNor.Model
{
    public partial class SogouGroupIndex
    {
        internal volatile int Keyword = -1;
        internal volatile int Price = -1;
        internal volatile int IsVerific = -1;
        internal volatile int IsPriceTrend = -1;
        internal volatile int IsHidden = -1;
        internal volatile int IsFiltration = -1;
        internal volatile int IsNoRemind = -1;
        internal volatile int KeyId = -1;
    }
}
