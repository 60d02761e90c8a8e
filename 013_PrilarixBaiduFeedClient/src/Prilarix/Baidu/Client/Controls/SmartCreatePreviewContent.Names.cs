namespace Prilarix.Baidu.Client.Controls
{
    public partial class SmartCreatePreviewContent
    {
        /// <summary>
        /// The cover-image group SetImageUrl builds for a video creative: the joined image urls and
        /// the layout (1 horizontal, 2 vertical). The same shape as BatchAddPublishItem.ImagesType,
        /// which stands out of the build with its screen.
        /// </summary>
        public class ImagesType
        {
            public string imageUrl { get; set; }

            public int imageType { get; set; }
        }

        /// <summary>
        /// Publishes this account's rows (the tab's confirm step); the header flag is refreshed
        /// at its end.
        /// </summary>
        internal void ShowDialogByAllFeed()
        {
            JwButton_Publish_Click();
        }
    }
}
