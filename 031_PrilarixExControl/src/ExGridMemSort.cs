// Written from its callers (ExGridMemColumn's Sort, and the clients' "new ExGridMemSortDigit()/Text()"), in the
// form of ExGridSort beside it: how an in-memory grid column sorts, and an optional own compare function.
namespace Prilarix.ExControl
{
    public class ExGridMemSort
    {
        public ExGridMemSortCustomDelegate CustomSortFun { get; set; }
        public ExGridMemSortType SortType { get; set; }

        public ExGridMemSort(ExGridMemSortType aSortType, ExGridMemSortCustomDelegate aCustomSortFun)
        {
            this.SortType = aSortType;
            this.CustomSortFun = aCustomSortFun;
        }
    }

    public class ExGridMemSortDigit : ExGridMemSort
    {
        public ExGridMemSortDigit(ExGridMemSortCustomDelegate aCustomSortFun = null)
            : base(ExGridMemSortType.Digit, aCustomSortFun)
        {
        }
    }

    public class ExGridMemSortText : ExGridMemSort
    {
        public ExGridMemSortText(ExGridMemSortCustomDelegate aCustomSortFun = null)
            : base(ExGridMemSortType.Text, aCustomSortFun)
        {
        }
    }
}
