/*
 * Sends batch and bulk-update calls through the base doMethod. The write calls (batch requests,
 * daily budgets, configured status, dates, bid amounts and async task creation) pass their request
 * object unchanged with a path constant. The two async-task reads build a query string first.
 * Adding and listing async tasks share path_batch_async_requests and differ only in passing an
 * object or a string.
 */
using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api;

public class BatchService : serviceBaisc
{

    public Result<batchAddResponse> batch_requests_add(AuthHeader header, batchAdd batchAdd)
    {
        var pars = batchAdd;
        return base.doMethod<batchAddResponse>(header, path_batch_requests, pars);
    }

    /// <summary>
    /// Each update method below has the same shape: the request object goes to doMethod unchanged
    /// under its own path constant, and the result is typed as advertiserUpdateResponse.
    /// </summary>
    public Result<advertiserUpdateResponse> advertiserUpdateDailyBudget(AuthHeader header, advertiserUpdateDailyBudget advertiserUpdateDailyBudget)
    {
        var pars = advertiserUpdateDailyBudget;
        return base.doMethod<advertiserUpdateResponse>(header, path_advertiserUpdateDailyBudget, pars);
    }

    public Result<advertiserUpdateResponse> campaignsUpdateDailyBudget(AuthHeader header, campaignsUpdateDailyBudget campaignsUpdateDailyBudget)
    {
        var pars = campaignsUpdateDailyBudget;
        return base.doMethod<advertiserUpdateResponse>(header, path_campaignsUpdateDailyBudget, pars);
    }

    public Result<advertiserUpdateResponse> adgroupsUpdateDailyBudget(AuthHeader header, adgroupsUpdateDailyBudget adgroupsUpdateDailyBudget)
    {
        var pars = adgroupsUpdateDailyBudget;
        return base.doMethod<advertiserUpdateResponse>(header, path_adgroupsUpdateDailyBudget, pars);
    }

    public Result<advertiserUpdateResponse> campaignsUpdateDailyBudgets(AuthHeader header, campaignsUpdateDailyBudgets campaignsUpdateDailyBudgets)
    {
        var pars = campaignsUpdateDailyBudgets;
        return base.doMethod<advertiserUpdateResponse>(header, path_campaignsUpdateConfiguredStatus, pars);
    }

    public Result<advertiserUpdateResponse> adgroupsUpdateDailyBudgets(AuthHeader header, adgroupsUpdateDailyBudgets adgroupsUpdateDailyBudgets)
    {
        var pars = adgroupsUpdateDailyBudgets;
        return base.doMethod<advertiserUpdateResponse>(header, path_adgroupsUpdateConfiguredStatus, pars);
    }

    public Result<advertiserUpdateResponse> adsUpdateConfiguredStaus(AuthHeader header, adsUpdateConfiguredStaus adsUpdateConfiguredStaus)
    {
        var pars = adsUpdateConfiguredStaus;
        return base.doMethod<advertiserUpdateResponse>(header, path_adsUpdateConfiguredStatus, pars);
    }

    public Result<advertiserUpdateResponse> adgroupsUpdateDatetime(AuthHeader header, adgroupsUpdateDatetime adgroupsUpdateDatetime)
    {
        var pars = adgroupsUpdateDatetime;
        return base.doMethod<advertiserUpdateResponse>(header, path_adgroupsUpdateDatetime, pars);
    }

    public Result<advertiserUpdateResponse> adgroupsUpdateBidAmount(AuthHeader header, adgroupsUpdateBidAmount adgroupsUpdateBidAmount)
    {
        var pars = adgroupsUpdateBidAmount;
        return base.doMethod<advertiserUpdateResponse>(header, path_adgroupsUpdateBidAmount, pars);
    }

    /// <summary>
    /// Creating a task passes the whole request object. Listing tasks on the same path sends a
    /// query string built by GetBatchAsyncRequestsString.
    /// </summary>
    public Result<addBatchAsyncResponse> addBatchAsyncRequests(AuthHeader header,addBatchAsyncRequests addBatchAsyncRequests)
    {
        var pars = addBatchAsyncRequests;
        return base.doMethod<addBatchAsyncResponse>(header, path_batch_async_requests, pars);
    }

    public Result<getBatchAsyncResponse> getBatchAsyncRequests(AuthHeader header, getBatchAsyncRequests getBatchAsyncRequests)
    {
        string pars = GetBatchAsyncRequestsString(getBatchAsyncRequests);
        return base.doMethod<getBatchAsyncResponse>(header, path_batch_async_requests, pars);
    }

    /// <summary>
    /// Reads the specification of a single task, named by task_id, with optional paging.
    /// </summary>
    public Result<getBatchAsyncResponseSpecification> getBatchAsyncRequestSpecification(AuthHeader header, getBatchAsyncRequestSpecification getBatchAsyncRequestSpecification)
    {
        string pars = GetBatchAsyncRequestSpecificationString(getBatchAsyncRequestSpecification);
        return base.doMethod<getBatchAsyncResponseSpecification>(header, path_batch_async_request_specification, pars);
    }

    /// <summary>
    /// account_id is always written first without "&amp;", so each later pair starts with "&amp;".
    /// page and page_size are skipped when null, and filtering when null or empty. Account 5 with
    /// page 1 and nothing else gives "account_id=5&amp;page=1&amp;fields=" followed by the
    /// serialized eight task field names.
    /// </summary>
    private string GetBatchAsyncRequestsString(getBatchAsyncRequests o)
    {
        string pars = "account_id=" + o.account_id.ToString();
        
        if (o.page!=null)
            pars += "&page=" + o.page.ToString();
        if (o.page_size != null)
            pars += "&page_size=" + o.page_size.ToString();
        if (o.filtering != null && o.filtering.Count > 0)
            pars += "&filtering=" + MyJson.SerializeObject(o.filtering);

        // The same eight fields are requested on every call, so callers cannot narrow or widen the
        // returned columns.
        pars += "&fields=" + MyJson.SerializeObject(new List<string>()
        {
            "task_id",
            "task_name",
            "account_id",
            "result_download_url",
            "succ_count",
            "visited_task_count",
            "fail_count",
            "task_status"
        });
        return pars;
    }

    /// <summary>
    /// Unlike the task list, no filtering or field list is sent. task_id is appended last, whatever
    /// its value. Account 5, page_size 20 and task 9 give
    /// "account_id=5&amp;page_size=20&amp;task_id=9".
    /// </summary>
    private string GetBatchAsyncRequestSpecificationString(getBatchAsyncRequestSpecification o)
    {
        string pars = "account_id=" + o.account_id.ToString();

        if (o.page != null)
            pars += "&page=" + o.page.ToString();

        if (o.page_size != null)
            pars += "&page_size=" + o.page_size.ToString();

        pars += "&task_id=" + o.task_id.ToString();
        return pars;
    }
}
