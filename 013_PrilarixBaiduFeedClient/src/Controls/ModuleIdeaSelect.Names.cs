using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // 013 ModuleIdeaSelect: ImageDecoder.DecodeIdeaImage(accountId, imageId) readies an idea picture's
    // local file before the screen reads it; it hands on to the image detail lookup that fetches it.
    internal static class ImageDecoder
    {
        internal static void DecodeIdeaImage(long accountId, string imageId)
        {
            QuaveNor.Baidu.Feed.Image.ImageList(accountId, new List<string> { imageId });
        }
    }
}
