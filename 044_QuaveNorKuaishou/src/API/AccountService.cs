/*
 * Wraps account-level calls on a Kuaishou advertising API: reading account info, fund balance,
 * daily flows, budget and whitelist switches, and updating the budget. Each method builds a URL
 * with BuildUrl from StringTable entries and posts a request body through
 * KuaishouHttpClient.PostWithRetry. The reply comes back as a Result of one of the nested response
 * classes. The methods keep no state between calls, so they can be called in any order.
 */
using Kuaishou.Http;
using System.Collections.Generic;
using Resources;
using System;

namespace QuaveNor.Kuaishou.API
{
  public class AccountService : serviceBasic
  {
    /// <summary>
    /// Posts a getInfoRequest that carries only advertiser_id. The second and third URL segments
    /// are empty strings, and whiteList builds its URL the same way.
    /// </summary>
    public Result<AccountService.getInfoResponse> info(
      AuthHeader header,
      long advertiser_id)
    {
      // Every call in this class passes the same last arguments: StringTable entry 1032, 3 and
      // false. The fourth BuildUrl argument is also always entry 1620, so only the first three
      // segments tell the endpoints apart.
      return KuaishouHttpClient.PostWithRetry<AccountService.getInfoResponse, serviceBasic.getInfoRequest>(header, BuildUrl(StringTable.Get(1608), "", "", StringTable.Get(1620)), new PostData<serviceBasic.getInfoRequest>(new serviceBasic.getInfoRequest()
      {
        advertiser_id = advertiser_id
      }), StringTable.Get(1032), 3, false);
    }

    /// <summary>
    /// Shares the second URL segment, entry 1638, with dailyFlows, and shares the first segment,
    /// entry 1628, with getBudget.
    /// </summary>
    public Result<AccountService.getFundResponse> getFund(
      AuthHeader header,
      long advertiser_id)
    {
      return KuaishouHttpClient.PostWithRetry<AccountService.getFundResponse, serviceBasic.getInfoRequest>(header, BuildUrl(StringTable.Get(1628), StringTable.Get(1638), "", StringTable.Get(1620)), new PostData<serviceBasic.getInfoRequest>(new serviceBasic.getInfoRequest()
      {
        advertiser_id = advertiser_id
      }), StringTable.Get(1032), 3, false);
    }

    /// <summary>
    /// Takes a caller-built getRequest and posts it as given, so any paging or date fields must be
    /// set by the caller.
    /// </summary>
    public Result<AccountService.getDailyFlowsResponse> dailyFlows(
      AuthHeader header,
      serviceBasic.getRequest req)
    {
      return KuaishouHttpClient.PostWithRetry<AccountService.getDailyFlowsResponse, serviceBasic.getRequest>(header, BuildUrl(StringTable.Get(1650), StringTable.Get(1638), "", StringTable.Get(1620)), new PostData<serviceBasic.getRequest>(req), StringTable.Get(1032), 3, false);
    }

    public Result<AccountService.getBudgetResponse> getBudget(
      AuthHeader header,
      long advertiser_id)
    {
      return KuaishouHttpClient.PostWithRetry<AccountService.getBudgetResponse, serviceBasic.getInfoRequest>(header, BuildUrl(StringTable.Get(1628), StringTable.Get(1676), "", StringTable.Get(1620)), new PostData<serviceBasic.getInfoRequest>(new serviceBasic.getInfoRequest()
      {
        advertiser_id = advertiser_id
      }), StringTable.Get(1032), 3, false);
    }

    /// <summary>
    /// The result type is object, so the reply body is not mapped to a typed response class.
    /// Callers can only inspect the Result wrapper.
    /// </summary>
    public Result<object> updateBudget(
      AuthHeader header,
      AccountService.updateBudgetRequest req)
    {
      return KuaishouHttpClient.PostWithRetry<object, AccountService.updateBudgetRequest>(header, BuildUrl(StringTable.Get(1676), StringTable.Get(1692), "", StringTable.Get(1620)), new PostData<AccountService.updateBudgetRequest>(req), StringTable.Get(1032), 3, false);
    }

    public Result<AccountService.whitelistResponse> whiteList(
      AuthHeader header,
      long advertiser_id)
    {
      return KuaishouHttpClient.PostWithRetry<AccountService.whitelistResponse, serviceBasic.getInfoRequest>(header, BuildUrl(StringTable.Get(1708), "", "", StringTable.Get(1620)), new PostData<serviceBasic.getInfoRequest>(new serviceBasic.getInfoRequest()
      {
        advertiser_id = advertiser_id
      }), StringTable.Get(1032), 3, false);
    }

    public class getInfoResponse
    {
      public long user_id { get; set; }

      public string corporation_name { get; set; }

      public string user_name { get; set; }
    }

    public class getFundResponse
    {
      public double balance { get; set; }
    }

    /// <summary>
    /// total_count is a separate field from the details list, and nothing here makes it equal
    /// details.Count.
    /// </summary>
    public class getDailyFlowsResponse
    {
      public int total_count { get; set; }

      public List<AccountService.dailyFlowsInfo> details { get; set; }
    }

    public class dailyFlowsInfo
    {
      public long advertiser_id { get; set; }

      public string date { get; set; }

      public double daily_charge { get; set; }

      public double real_charged { get; set; }

      public double contract_rebate_real_charged { get; set; }

      public double direct_rebate_real_charged { get; set; }

      public double daily_transfer_in { get; set; }

      public double daily_transfer_out { get; set; }

      public double balance { get; set; }

      public double real_recharged { get; set; }

      public double contract_rebate_real_recharged { get; set; }

      public double direct_rebate_real_recharged { get; set; }
    }

    public class getBudgetResponse
    {
      public long day_budget { get; set; }

      public long[] day_budget_schedule { get; set; }
    }

    /// <summary>
    /// Of all the nested classes, only this request class is marked Serializable.
    /// </summary>
    [Serializable]
    public class updateBudgetRequest
    {
      public long advertiser_id { get; set; }

      /// <summary>
      /// Nullable, unlike getBudgetResponse.day_budget, so a request can leave the daily budget
      /// unset while still sending day_budget_schedule.
      /// </summary>
      public long? day_budget { get; set; }

      public long[] day_budget_schedule { get; set; }
    }

    /// <summary>
    /// Gathers the same-named fields from getFundResponse, dailyFlowsInfo and getBudgetResponse
    /// into one object, and none of this class's methods return it.
    /// </summary>
    public class AccountInfo
    {
      public double balance { get; set; }

      public double daily_charge { get; set; }

      public long day_budget { get; set; }

      public long[] day_budget_schedule { get; set; }
    }

    /// <summary>
    /// Each switch is an int as returned by the API, not a bool, so values other than 0 and 1 pass
    /// through unchanged.
    /// </summary>
    public class whitelistResponse
    {
      public int creative_category_switch { get; set; }

      public int alliance_account { get; set; }

      public int actionbar_click_url_switch { get; set; }

      public int ad_photo_played_t3s_url_switch { get; set; }
    }
  }
}
