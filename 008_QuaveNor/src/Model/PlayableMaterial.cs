/*
 * Wraps playable-ad details, which are its URLs, basic URL, orientation and preview link, in one
 * nested PlayableInfo object, all as strings.
 */
namespace QuaveNor.Model
{
    public class PlayableMaterial
    {
        public PlayableInfo PlayableInfo { get; set; }
    }
    public class PlayableInfo
    {
        public string PlayableUrl { get; set; }
        public string PlayableUrlBasic { get; set; }
        public string PlayableOrientation { get; set; }
        public string PreviewUrl { get; set; }
    }
}
