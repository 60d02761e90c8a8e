namespace QuaveNor.Model
{
    // The column positions of the Velsalix account files (plans, groups, keywords, ideas) that the
    // Velsalix Download's header mappings write, under the hidden names they use, and that its
    // Adapter*File classes read. Like the other positions, each starts at -1 (column not found).

    public partial class VelsalixPlanIndex
    {
        internal volatile int c2t500NFEuI = -1;
        internal volatile int pqs5012nXN1 = -1;
        internal volatile int PUE50Htq7DH = -1;
        internal volatile int fu250fl8jxO = -1;
        internal volatile int bNH50FSoRbn = -1;
        internal volatile int yDo50nXXqvb = -1;
        internal volatile int oEP509tJEiY = -1;
        internal volatile int ONV50Y5v8HP = -1;
        internal volatile int GdX50bjHoQn = -1;
        internal volatile int uVB50NTWa3K = -1;
        internal volatile int XkB505AbNo3 = -1;
    }

    public partial class VelsalixGroupIndex
    {
        internal volatile int QS8NpZE5mZI = -1;
        internal volatile int E2bNpTfOp4t = -1;
        internal volatile int hUjNpp1C7vP = -1;
        internal volatile int qsXNpojSkpJ = -1;
        internal volatile int g40NpWvlnLN = -1;
        internal volatile int TDrNpe05Hrw = -1;
        internal volatile int xi8NpayqRfO = -1;
        internal volatile int gZuNphATPJS = -1;
        internal volatile int albNpE0esQC = -1;
        internal volatile int UtCNpz0WMxF = -1;
        internal volatile int Xe5No0lPBCs = -1;
        internal volatile int jgeNo1K9R6k = -1;
        internal volatile int PGVNoHSW86X = -1;
    }

    public partial class VelsalixKeywordIndex
    {
        internal volatile int qG0Nh0hOrny = -1;
        internal volatile int EmXNh1ff9FW = -1;
        internal volatile int DqqNhHb2T6k = -1;
        internal volatile int yYgNhfkTDJi = -1;
        internal volatile int QQcNhFK29nV = -1;
        internal volatile int KCCNhnaCVBe = -1;
        internal volatile int nm5Nh98qQtb = -1;
        internal volatile int TyINhYWqvlP = -1;
        internal volatile int CE4Nhb72c0u = -1;
        internal volatile int fcxNhNBjqGB = -1;
        internal volatile int TEaNh57Bn6t = -1;
        internal volatile int EbJNhcINF23 = -1;
        internal volatile int kVuNhGHvSiS = -1;
    }

    public partial class VelsalixIdeaIndex
    {
        internal volatile int jm6NeNWY1uW = -1;
        internal volatile int iSUNecN16wJ = -1;
        internal volatile int y66NeBKeoLi = -1;
        internal volatile int Yt8NeAbecmo = -1;
        internal volatile int NVvNeDvfVJn = -1;
        internal volatile int P8iNeMcYkh7 = -1;
        internal volatile int dWKNe8Xitng = -1;
        internal volatile int mPeNeqkZbHx = -1;
        internal volatile int lXKNeg6ifep = -1;
    }
}
