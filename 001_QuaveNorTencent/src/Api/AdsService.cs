/*
 * Wraps the ad calls. The read call turns an adsRequest into a query string, while add, update and
 * delete hand their request object unchanged to the base doMethod under the matching path
 * constant. Every call takes an AuthHeader and returns the base Result wrapper typed to its
 * response.
 */
using static QuaveNor.Tencent.Api.AdsServices;
using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api;

public class AdsService : serviceBaisc
{
    public Result<adsResponse> getAds(AuthHeader header, adsRequest adsRequest)
    {
        string pars = GetAdsString(adsRequest);
        return base.doMethod<adsResponse>(header, path_ads, pars);
    }

    public Result<addAdsResponse> addAds(AuthHeader header, addAdsRequest addAdsRequest)
    {
        var pars = addAdsRequest;
        return base.doMethod<addAdsResponse>(header, path_ads, pars);
    }

    public Result<addAdsResponse> updateAds(AuthHeader header, updateAdsRequest updateAdsRequest)
    {
        return base.doMethod<addAdsResponse>(header, path_ads_update, updateAdsRequest);
    }

    public Result<addAdsResponse> deleteAds(AuthHeader header, deleteAdsRequest deleteAdsRequest)
    {
        return base.doMethod<addAdsResponse>(header, path_ads_delete, deleteAdsRequest);
    }

    /// <summary>
    /// The query always starts with account_id and has no leading "&amp;", so each optional pair
    /// after it can begin with "&amp;". A null flag or paging value and an empty filtering list are
    /// left out. For account 5, is_deleted false and page 2, the string begins
    /// "account_id=5&amp;is_deleted=false&amp;page=2&amp;fields=".
    /// </summary>
    private string GetAdsString(adsRequest o)
    {
        string pars = string.Empty;
        pars += "account_id=" + o.account_id.ToString();
        if (o.is_deleted != null)
            pars += "&is_deleted=" + (o.is_deleted.Value ? "true" : "false");
        if (o.page != null)
            pars += "&page=" + o.page.ToString();
        if (o.page_size != null)
            pars += "&page_size=" + o.page_size.ToString();
        if (o.filtering != null && o.filtering.Count > 0)
            pars += "&filtering=" + MyJson.SerializeObject(o.filtering);

        // The field list is the same ten names on every call, whatever the request asks for.
        pars += "&fields=" + MyJson.SerializeObject(new List<string>()
        {
           "ad_id",
           "ad_name",
           "adgroup_id",
           "campaign_id",
           "last_modified_time",
           "created_time",
           "configuration",
           "configured_status",
           "reject_message",
           "system_status",

        });
        return pars;
    }

}
