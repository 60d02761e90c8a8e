/*
 * Pairs a sort kind with an optional custom sort delegate. The Digit and Text subclasses fix the
 * kind and default the delegate to null. Passing any of these objects to ExGridMemoryColumn is
 * what turns sorting on for that column.
 */
namespace Prilarix.ExControl
{
    public class ExGridSort
    {
        public ExGridSortCustomDelegate CustomSortFun { get; set; }
        public ExGridSortType SortType { get; set; }

        public ExGridSort(ExGridSortType aSortType, ExGridSortCustomDelegate aCustomSortFun)
        {
            this.SortType = aSortType;
            this.CustomSortFun = aCustomSortFun;
        }
    }

    public class ExGridSortDigit : ExGridSort
    {
        public ExGridSortDigit(ExGridSortCustomDelegate aCustomSortFun = null)
            : base(ExGridSortType.Digit, aCustomSortFun)
        {
        }
    }

    public class ExGridSortText : ExGridSort
    {
        public ExGridSortText(ExGridSortCustomDelegate aCustomSortFun = null)
            : base(ExGridSortType.Text, aCustomSortFun)
        {
        }
    }
}
