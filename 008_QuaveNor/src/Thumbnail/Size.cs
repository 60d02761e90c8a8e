/*
 * Holds a thumbnail's width and height as a mutable value type, set directly or through the
 * constructor.
 */
namespace QuaveNor.Thumbnail
{
    /// <summary>
    /// 缩略图尺寸
    /// </summary>
    public struct Size
    {
        public int Width { get; set; }
        public int Height { get; set; }

        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

}
