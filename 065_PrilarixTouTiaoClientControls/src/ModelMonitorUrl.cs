/*
 * Groups five tracking URLs for an ad: general, action, effective video play, completed video play
 * and video play. It can report whether none of them has been filled in.
 */
namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelMonitorUrl
    {
        public string TrackUrl { get; set; }
        public string ActionTrackUrl { get; set; }
        public string VideoPlayEffectiveTrackUrl { get; set; }
        public string VideoPlayDoneTrackUrl { get; set; }
        public string VideoPlayTrackUrl { get; set; }

        /// <summary>
        /// Checks the URLs in order and returns false at the first one that is neither null nor "".
        /// It returns true only when all five are null or empty. A whitespace-only string counts as
        /// set, so a VideoPlayTrackUrl of " " gives false.
        /// </summary>
        public bool IsMonitorEmpty()
        {
            if (!string.IsNullOrEmpty(this.TrackUrl))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(this.ActionTrackUrl))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(this.VideoPlayEffectiveTrackUrl))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(this.VideoPlayDoneTrackUrl))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(this.VideoPlayTrackUrl))
            {
                return false;
            }
            return true;
        }
    }
}
