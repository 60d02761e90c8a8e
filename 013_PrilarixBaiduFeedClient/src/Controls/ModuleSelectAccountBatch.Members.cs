namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleSelectAccountBatch
    {
        /// <summary>
        /// FastAdd.NameBatch's form (batch repair): the title, the line naming the rows, and the hint,
        /// handed on to the account picker's title and description.
        /// </summary>
        public void SetTitle(string aTitle, string aItem, string aDesc)
        {
            SelectAccount.SetTitle(aTitle);
            SelectAccount.SetDesc(aDesc);
            InvokeHelper.Invoke(() => JwLabel_BatchItem.Content = aItem, this);
        }
    }

    /// <summary>
    /// The hidden text table ModuleSelectAccountBatch reads its edit-type key from: each text
    /// answers "#" and its key, as the client's hidden-string lookups do.
    /// </summary>
    internal static class Moudleform
    {
        internal static class Res
        {
            internal static string str137 => "#" + nameof(str137);
        }
    }
}
