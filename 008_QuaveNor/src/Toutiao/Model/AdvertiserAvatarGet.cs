/*
 * Holds an account's avatar state: a status and reason for the avatar, the same status type plus
 * info and reason for its source.
 */
namespace QuaveNor.Toutiao.Model
{
    public class AdvertiserAvatarGet
    {
        public long AccountId { get; set; }
        public EAvatarStatus AvatarStatus { get; set; }
        public string AvatarReason { get; set; }
        public EAvatarStatus SourceStatus { get; set; }
        public string SourceInfo { get; set; }
        public string SourceReason { get; set; }
        /// <summary>
        /// Typed from the QuaveNor.Model namespace, not this Toutiao one.
        /// </summary>
        public QuaveNor.Model.AvatarInfo AvatarInfo { get; set; }
    }
}
