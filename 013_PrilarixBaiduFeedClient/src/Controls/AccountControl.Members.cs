namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class AccountControl
    {
        /// <summary>MainControl's column-set refresh (Control_Account.RefreshColumns): Fun re-reads the column config and rebuilds the grid's columns.</summary>
        internal void RefreshColumns() => Fun();
    }
}
