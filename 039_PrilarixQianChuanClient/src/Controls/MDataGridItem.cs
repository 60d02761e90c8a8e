/*
 * A grid row describing an audience entry for an account, keyed by its audience name.
 */
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls
{
    public class MDataGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public string AudienceName { get; set; }
        public string AudienceData { get; set; }
        public string AddAudienceTime { get; set; }
        public string AudienceType { get; set; }
        /// <summary>
        /// The key is AudienceName alone, so rows for different accounts with the same audience
        /// name share one key.
        /// </summary>
        public override string GetKey()
        {
            return AudienceName;
        }
        public bool IsSelected { get; set; }
    }

}
