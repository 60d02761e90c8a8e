/*
 * Describes one video by id, width and height as doubles, and a url string.
 */
namespace QuaveNor.Toutiao.Model
{
    public class ToolsVideoInfo
    {
        public string Id { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public string Url { get; set; }
    }
}
