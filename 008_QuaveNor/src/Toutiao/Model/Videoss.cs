/*
 * Pairs a video id with an integer status code; FileVideoUpdate holds a list of these.
 */
namespace QuaveNor.Toutiao.Model
{
    public class Videoss
    {
        public string VideoId { get; set; }

        public int StatusCode { get; set; }
    }
}
