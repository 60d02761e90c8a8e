/*
 * Declares a record contract whose account, plan, group, keyword, idea and device values are
 * get-only properties, while campaign, ad, site, material, extension and page ids come from getter
 * methods.
 */
using System;

namespace AdActivity
{
    internal interface GarroNorActivityRecord
    {
        long AccountId
        {
            get;
        }

        /// <summary>
        /// The only member that takes input; every other member just returns a value.
        /// </summary>
        void SetSourceId(long sourceId);

        DateTime GetTimestamp();

        long PlanId
        {
            get;
        }

        long GroupId
        {
            get;
        }

        long KeywordId
        {
            get;
        }

        long IdeaId
        {
            get;
        }

        string GetKeywordText();

        int Device
        {
            get;
        }

        long GetCampaignId();

        long GetAdId();

        long GetSiteId();

        long GetMaterialId();

        long GetExtensionId();

        long GetPageId();
    }
}
