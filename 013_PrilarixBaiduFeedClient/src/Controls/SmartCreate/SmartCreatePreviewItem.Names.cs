namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    public partial class SmartCreatePreviewItem
    {
        /// <summary>
        /// The check SmartCreateMain makes before leaving the preview: the rows are not sent yet,
        /// so going back only on the user's Yes.
        /// </summary>
        internal bool ParameterCheck()
        {
            return GetDialogResult();
        }
    }
}
