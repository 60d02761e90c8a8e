/*
 * Carries an image's URL with its width and height as doubles.
 */
namespace QuaveNor.Model
{
    public class ImageInfo1
    {
        public string Url { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
