
/*
 * Matches a copy data item when its target value's MaterialId equals the filter's KeywordId.
 */
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleNewCopy
    {
        private sealed class MaterialIdFilter
        {
            public long KeywordId;

            internal bool IsMatch(NewCopyDataItem item)
            {
                return item.TargetValue.MaterialId == KeywordId;
            }
        }
    }
}
