/*
 * Holds an account id, an optional ConvertId and five tracking URL strings, each null by default.
 */
namespace QuaveNor.Model
{
    public class ToolsAdConvertTrackUrl
    {
        public long AccountId { get; set; }

        /// <summary>
        /// Being nullable, ConvertId can be unset, which is distinct from an id of 0.
        /// </summary>
        public long? ConvertId { get; set; }

        public string ActionTrackUrl { get; set; }
        
        public string TrackUrl { get; set; }
        
        public string VideoPlayTrackUrl { get; set; }
        
        public string VideoPlayDoneTrackUrl { get; set; }
        
        public string VideoPlayEffectiveTrackUrl { get; set; }

        public ToolsAdConvertTrackUrl()
        {

        }
    }
}
