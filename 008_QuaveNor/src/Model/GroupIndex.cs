/*
 * Volatile int per group-sheet field, from keyword and match through three price kinds to plan id
 * and output flag. Every value begins at -1, so a field never assigned stays distinct from
 * position 0.
 */
namespace QuaveNor.Model
{
    public partial class GroupIndex
    {
        internal volatile int Keyword = -1;
        internal volatile int Match = -1;
        internal volatile int PhrasePrice = -1;
        internal volatile int AbsolutePrice = -1;
        internal volatile int IsPriceTrend = -1;
        internal volatile int IsVerific = -1;
        internal volatile int IsHidden = -1;
        internal volatile int IsFiltration = -1;
        internal volatile int IsNoRemind = -1;
        internal volatile int KeyId = -1;
        internal volatile int Price = -1;
        internal volatile int IsTestModel = -1;
        internal volatile int PlanId = -1;
        internal volatile int MAX = -1;
        internal volatile int IsOutputDataSource = -1;

    }
}
