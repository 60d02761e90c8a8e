using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// One iOS-app detail component as read from its editor table (written from its caller,
    /// BComponentIosAppDetail.GetIdea): it keeps the row it was read from.
    /// </summary>
    public class ComponentIosAppDetail
    {
        public ComponentIosAppDetail(DataReaderItem aItem)
        {
            Item = aItem;
        }

        public DataReaderItem Item { get; private set; }
    }
}
