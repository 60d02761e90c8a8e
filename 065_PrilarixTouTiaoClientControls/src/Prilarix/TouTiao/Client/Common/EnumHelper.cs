// Written because ColumnConfigHelper reads EnumHelper.EnumUserPageType.ColumnConfig and no part holds it.
namespace Prilarix.TouTiao.Client.Common
{
    /// <summary>
    /// The client's keys for its user settings.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The user-setting page a value is stored under. The column settings are stored under the
        /// product id of the TouTiao editor (EProduct.XL_Edit_ToutiaoFeed, 303), as the other clients
        /// store theirs under their own product id (KuaiShou 302, Baidu feed 304).
        /// </summary>
        public enum EnumUserPageType
        {
            ColumnConfig = 303,
        }
    }
}
