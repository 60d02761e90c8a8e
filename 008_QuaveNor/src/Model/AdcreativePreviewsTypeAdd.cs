/*
 * Mutable container that carries an account id, a campaign id, an id-type string and a list of
 * user id strings together. None of its accessors validate or transform what they store.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <remarks/>
    public class AdcreativePreviewsTypeAdd
    {
        /// <summary>
        /// Both ids are non-nullable longs, so an id that was never set reads as 0.
        /// </summary>
        private long accountId;
        private long campaignId;
        private string userIdType;
        /// <summary>
        /// Holds the list reference exactly as assigned and does not copy it, so later changes to
        /// that list, or to the one returned by the getter, show through here; it stays null until
        /// set.
        /// </summary>
        private List<string> userIdList;

        /// <remarks/>
        public long AccountId
        {
            get
            {
                return this.accountId;
            }
            set
            {
                this.accountId = value;
            }
        }

        /// <remarks/>
        public long CampaignId
        {
            get
            {
                return this.campaignId;
            }
            set
            {
                this.campaignId = value;
            }
        }

        /// <remarks/>
        public string UserIdType
        {
            get
            {
                return this.userIdType;
            }
            set
            {
                this.userIdType = value;
            }
        }

        /// <remarks/>
        public List<string> UserIdList
        {
            get
            {
                return this.userIdList;
            }
            set
            {
                this.userIdList = value;
            }
        }
    }
}
