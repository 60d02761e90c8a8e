namespace QuaveNor.Model
{
    /// <summary>
    /// Column positions for a Velsalix group sheet, with Type and Price where the generic map has
    /// match and three price columns.
    /// </summary>
    public partial class VelsalixGroupIndex
    {
        internal volatile int Type = -1;
        internal volatile int Keyword = -1;
        internal volatile int Price = -1;
        internal volatile int KeyId = -1;
        internal volatile int IsVerific = -1;
        internal volatile int IsPriceTrend = -1;
        internal volatile int IsHidden = -1;
        internal volatile int IsFiltration = -1;
        internal volatile int IsNoRemind = -1;
        internal volatile int PlanId = -1;
        /// <summary>
        /// MAX starts at -1 like every other position here.
        /// </summary>
        internal volatile int MAX = -1;
        internal volatile int IsTestModel = -1;
        internal volatile int IsOutputDataSource = -1;
        // The columns 008 Velsalix/AdapterGroupFile reads from the exported group sheet.
        internal volatile int GroupId = -1;
        internal volatile int GroupName = -1;
        internal volatile int MaxPrice = -1;
        internal volatile int ExactRotio = -1;
        internal volatile int NegativeWords = -1;
        internal volatile int ExactNegativeWords = -1;
        internal volatile int Pause = -1;
        internal volatile int Status = -1;
        internal volatile int AdPlatformOS = -1;
        internal volatile int AbroadRotio = -1;
        internal volatile int PhraseRotio = -1;

    }
}
