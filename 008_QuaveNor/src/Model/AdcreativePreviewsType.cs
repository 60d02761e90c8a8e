/*
 * Plain data holder pairing a user id string with a long duration. Both properties read and write
 * their backing fields directly with no checks, so any value is kept as given, including null or a
 * negative number.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class AdcreativePreviewsType
    {
        private string userId;
        /// <summary>
        /// A non-nullable long, so an unset duration reads as 0.
        /// </summary>
        private long duration;

        /// <remarks/>
        public string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        /// <remarks/>
        public long Duration
        {
            get
            {
                return this.duration;
            }
            set
            {
                this.duration = value;
            }
        }
    }
}
