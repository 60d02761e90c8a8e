using System.Windows.Media.Imaging;
using Prilarix.HuiChuan.Client.Helpers;

namespace Prilarix.HuiChuan.Client.Controls
{
    // BFile (BatchAddPublishItem's publish): the idea content upload and the logo picture, handing on to what the
    // client has (OperationHelper.UploadIdeaContent, ImageHelper).
    internal static class BFile
    {
        // The idea content with its local pictures uploaded to the account; message the last upload failure.
        internal static QuaveNor.Feed.Lanmenia.Model.IdeaContent GetUploadFeedIdea(long accountId, ModuleIdeaContentValue content, out string message)
            => OperationHelper.UploadIdeaContent(accountId, content, out message);

        internal static BitmapImage GetLogoImage(string file) => Prilarix.Control.ImageHelper.GetBitmapImage(file);
    }
}
