
/*
 * Day-type grid filter that forwards an optional custom filter delegate to the base filter.
 */
namespace Prilarix.ExControl
{
    public class ExGridDataFilterDbDay : ExGridDataFilter
    {
        public ExGridDataFilterDbDay(ExGridDataFilterCustomDelegate aCustomFilterFun = null)
            : base(Prilarix.Control.JwDataGridFilterType.Day, null, aCustomFilterFun)
        { }
    }
}
