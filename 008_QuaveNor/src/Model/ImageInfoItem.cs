/*
 * An image reference with id, name and web URI; width and height are stored as strings.
 */
namespace QuaveNor.Model
{
    public class ImageInfoItem
    {
        public string ImageId { get; set; }
        public string Name { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string WebUri { get; set; }
    }
}
