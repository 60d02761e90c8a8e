using System.Collections.Generic;
using System.Windows;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.ExControl.Controls.ExSelector;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The rules of the SEM editor clients (028, 030) that run without WPF.
    /// </summary>
    public class SemEditorClientTests
    {
        private static ExImageSelectorItem Image(int width, int height, string file)
        {
            return new ExImageSelectorItem { Width = width, Height = height, Image = file };
        }

        // The Sogou editor's image picker shows an image only when its size is one the slot allows;
        // the 290x145 slot takes GIFs only.
        [Fact]
        public void ImageFilter_ShowsOnlyAllowedSizes()
        {
            var sizes = new List<Size> { new Size(290, 145), new Size(640, 320) };

            Assert.True(ImageFilterHelper.GetImageIsShow(Image(640, 320, "a.jpg"), sizes));
            Assert.True(ImageFilterHelper.GetImageIsShow(Image(290, 145, "b.gif"), sizes));
            Assert.False(ImageFilterHelper.GetImageIsShow(Image(290, 145, "c.png"), sizes));
            Assert.False(ImageFilterHelper.GetImageIsShow(Image(320, 640, "d.jpg"), sizes));
        }

        [Fact]
        public void ImageFilter_NoSizesHidesEveryImage()
        {
            Assert.False(ImageFilterHelper.GetImageIsShow(Image(640, 320, "a.jpg"), new List<Size>()));
            Assert.False(ImageFilterHelper.GetImageIsShow(Image(640, 320, "a.jpg"), null));
        }
    }
}
