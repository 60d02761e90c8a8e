/*
 * ReportService runs report queries for accounts, campaigns, groups, keywords, hours, query words,
 * creatives, sublinks, regions and cities, each as one synchronous call that takes the caller's
 * AuthHeader and a typed request. Every method follows the same path: it builds a parameter set
 * from the request, wraps both in a PostData, looks up an endpoint path in the string table by
 * index, passes it through BuildUrl, and sends everything with Transport.ApiClient.SendRequest.
 * The count methods return the transport result unchanged as a reportCountResponse. The other
 * report methods read the response into a ...Middle type and build a new Result around
 * body?.ToActual(), copying the status, failure and quota members across. No method in this part
 * reads or writes fields, so the calls do not depend on one another.
 */
using System.Text;
using System.Web;
using System.Runtime.CompilerServices;
using Transport;


namespace QuaveNor.QH360.Api
{
	public partial class ReportService : serviceBaisc
	{
		/// <summary>
		/// Fetches the account daily report, the only report in this part with no count method
		/// beside it. NoInlining stops the JIT from inlining the method, so it keeps its own stack
		/// frame; every method in this part carries the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportAccountDailyResponse> accountDaily(AuthHeader header, reportAccountDailyRequest postData)
		{
            // BuildAccountDailyParams derives the parameter set from the request, and whatever
            // dataObj.Data() returns becomes the payload, so a change in the builder changes what
            // is sent.
            PostData<reportAccountDailyRequest> dataObj = new PostData<reportAccountDailyRequest>(postData, BuildAccountDailyParams(postData));
			// The response is read into reportAccountDailyResponseMiddle, not the public type. The
			// arguments 3 and false are identical in every call in this class, so changing them
			// here alone would make this report behave unlike all the others.
			Result<reportAccountDailyResponseMiddle> result = Transport.ApiClient.SendRequest<reportAccountDailyResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4482), "", ""), dataObj.Data(), 3, false);
			// Rebuilds the result around the converted body. The ?. keeps a missing body null
			// instead of throwing, so a failed call still returns its failures and status. Only
			// these six members are copied, and any other member of Result keeps the default of a
			// new instance, so a new member has to be added to every method that converts like
			// this.
			return new Result<reportAccountDailyResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the campaign report. Count responses need no conversion, so the
		/// transport result is returned as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> campaignCount(AuthHeader header, reportCampaignCountRequest postData)
		{
            // The count request has its own builder, BuildCampaignCountParams, separate from the
            // one campaign uses.
            PostData<reportCampaignCountRequest> dataObj = new PostData<reportCampaignCountRequest>(postData, BuildCampaignCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4510), "", ""), dataObj.Data(), 3, false);
			// Status, failures and quota values reach the caller exactly as the transport layer
			// set them.
			return result;
		}

		/// <summary>
		/// Campaign report rows. This method shares reportCampaignResponseMiddle and
		/// reportCampaignResponse with campaignNow, so a change to either type affects both.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCampaignResponse> campaign(AuthHeader header, reportCampaignRequest postData)
		{
            PostData<reportCampaignRequest> dataObj = new PostData<reportCampaignRequest>(postData, BuildCampaignParams(postData));
			Result<reportCampaignResponseMiddle> result = Transport.ApiClient.SendRequest<reportCampaignResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(1738), "", ""), dataObj.Data(), 3, false);
			// Same six-member copy as accountDaily, and a null body stays null.
			return new Result<reportCampaignResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of campaignNow. Its builder ends in Parameters rather than Params, so
		/// match the exact builder name when editing or adding a report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> campaignNowCount(AuthHeader header, reportCampaignNowCountRequest postData)
		{
            PostData<reportCampaignNowCountRequest> dataObj = new PostData<reportCampaignNowCountRequest>(postData, BuildCampaignNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4540), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data variant of campaign. It has a different request type, builder and path
		/// index, but it converts through the same Middle and response types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCampaignResponse> campaignNow(AuthHeader header, reportCampaignNowRequest postData)
		{
            PostData<reportCampaignNowRequest> dataObj = new PostData<reportCampaignNowRequest>(postData, BuildCampaignNowParameters(postData));
			Result<reportCampaignResponseMiddle> result = Transport.ApiClient.SendRequest<reportCampaignResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4576), "", ""), dataObj.Data(), 3, false);
			// Goes through the same ToActual conversion as campaign, so both return the same
			// response type.
			return new Result<reportCampaignResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the group report, returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> groupCount(AuthHeader header, reportGroupCountRequest postData)
		{
            PostData<reportGroupCountRequest> dataObj = new PostData<reportGroupCountRequest>(postData, BuildGroupCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4602), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Group report rows, sharing reportGroupResponseMiddle and reportGroupResponse with
		/// groupNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportGroupResponse> group(AuthHeader header, reportGroupRequest postData)
		{
            PostData<reportGroupRequest> dataObj = new PostData<reportGroupRequest>(postData, BuildGroupParams(postData));
			Result<reportGroupResponseMiddle> result = Transport.ApiClient.SendRequest<reportGroupResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(3788), "", ""), dataObj.Data(), 3, false);
			// A null body from a failed call stays null here. The quota fields are still copied,
			// so callers can read quotaRemain even when body is null.
			return new Result<reportGroupResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of groupNow, built with BuildGroupNowCountParameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> groupNowCount(AuthHeader header, reportGroupNowCountRequest postData)
		{
            PostData<reportGroupNowCountRequest> dataObj = new PostData<reportGroupNowCountRequest>(postData, BuildGroupNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4626), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data variant of group. It converts through the same types as group, so callers
		/// can treat both results alike.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportGroupResponse> groupNow(AuthHeader header, reportGroupNowRequest postData)
		{
            PostData<reportGroupNowRequest> dataObj = new PostData<reportGroupNowRequest>(postData, BuildGroupNowParameters(postData));
			Result<reportGroupResponseMiddle> result = Transport.ApiClient.SendRequest<reportGroupResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4656), "", ""), dataObj.Data(), 3, false);
			return new Result<reportGroupResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the keyword report, returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> keywordCount(AuthHeader header, reportKeywordCountRequest postData)
		{
            PostData<reportKeywordCountRequest> dataObj = new PostData<reportKeywordCountRequest>(postData, BuildKeywordCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4676), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Keyword report rows. Unlike the campaign and group pairs, keyword and keywordNow do not
		/// share response types, so each one converts on its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportKeywordResponse> keyword(AuthHeader header, reportKeywordRequest postData)
		{
            PostData<reportKeywordRequest> dataObj = new PostData<reportKeywordRequest>(postData, BuildKeywordParams(postData));
			Result<reportKeywordResponseMiddle> result = Transport.ApiClient.SendRequest<reportKeywordResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4026), "", ""), dataObj.Data(), 3, false);
			// Converts reportKeywordResponseMiddle to reportKeywordResponse. This conversion is
			// separate from keywordNow's.
			return new Result<reportKeywordResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of keywordNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> keywordNowCount(AuthHeader header, reportKeywordNowCountRequest postData)
		{
            PostData<reportKeywordNowCountRequest> dataObj = new PostData<reportKeywordNowCountRequest>(postData, BuildKeywordNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4704), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data keyword report. It reads into reportKeywordNowResponseMiddle and returns
		/// reportKeywordNowResponse, so its rows can differ in shape from keyword's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportKeywordNowResponse> keywordNow(AuthHeader header, reportKeywordNowRequest postData)
		{
            PostData<reportKeywordNowRequest> dataObj = new PostData<reportKeywordNowRequest>(postData, BuildKeywordNowParameters(postData));
			Result<reportKeywordNowResponseMiddle> result = Transport.ApiClient.SendRequest<reportKeywordNowResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4738), "", ""), dataObj.Data(), 3, false);
			// Uses the Now conversion, not the one keyword uses; a change to keyword rows does not
			// reach this method.
			return new Result<reportKeywordNowResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the hour list report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> hourListCount(AuthHeader header, reportHourListCountRequest postData)
		{
            PostData<reportHourListCountRequest> dataObj = new PostData<reportHourListCountRequest>(postData, BuildHourListCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4762), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Hour list rows, converted from reportHourListResponseMiddle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportHourListResponse> hourList(AuthHeader header, reportHourListRequest postData)
		{
            PostData<reportHourListRequest> dataObj = new PostData<reportHourListRequest>(postData, BuildHourListParameters(postData));
			Result<reportHourListResponseMiddle> result = Transport.ApiClient.SendRequest<reportHourListResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4792), "", ""), dataObj.Data(), 3, false);
			return new Result<reportHourListResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method paired with hourRankList. The name drops "List", so search by request type
		/// rather than by name when matching the two.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> hourRankCount(AuthHeader header, reportHourRankCountRequest postData)
		{
            PostData<reportHourRankCountRequest> dataObj = new PostData<reportHourRankCountRequest>(postData, BuildHourRankCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4812), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Hour rank rows, converted from reportHourRankListResponseMiddle to
		/// reportHourRankListResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportHourRankListResponse> hourRankList(AuthHeader header, reportHourRankListRequest postData)
		{
            PostData<reportHourRankListRequest> dataObj = new PostData<reportHourRankListRequest>(postData, BuildHourRankListParameters(postData));
			Result<reportHourRankListResponseMiddle> result = Transport.ApiClient.SendRequest<reportHourRankListResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4842), "", ""), dataObj.Data(), 3, false);
			return new Result<reportHourRankListResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the query word report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> querywordCount(AuthHeader header, reportQuerywordCountRequest postData)
		{
            PostData<reportQuerywordCountRequest> dataObj = new PostData<reportQuerywordCountRequest>(postData, BuildQuerywordCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4870), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Query word rows, sharing reportQuerywordResponseMiddle and reportQuerywordResponse with
		/// querywordNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportQuerywordResponse> queryword(AuthHeader header, reportQuerywordRequest postData)
		{
            PostData<reportQuerywordRequest> dataObj = new PostData<reportQuerywordRequest>(postData, BuildQuerywordParams(postData));
			Result<reportQuerywordResponseMiddle> result = Transport.ApiClient.SendRequest<reportQuerywordResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4902), "", ""), dataObj.Data(), 3, false);
			// Same conversion as querywordNow, so a change to the Middle type affects both
			// methods.
			return new Result<reportQuerywordResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of querywordNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> querywordNowCount(AuthHeader header, reportQuerywordNowCountRequest postData)
		{
            PostData<reportQuerywordNowCountRequest> dataObj = new PostData<reportQuerywordNowCountRequest>(postData, BuildQuerywordNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4924), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data variant of queryword, using its own request type and path index but the
		/// same result types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportQuerywordResponse> querywordNow(AuthHeader header, reportQuerywordNowRequest postData)
		{
            PostData<reportQuerywordNowRequest> dataObj = new PostData<reportQuerywordNowRequest>(postData, BuildQuerywordNowParameters(postData));
			Result<reportQuerywordResponseMiddle> result = Transport.ApiClient.SendRequest<reportQuerywordResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(4962), "", ""), dataObj.Data(), 3, false);
			return new Result<reportQuerywordResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the creative report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> creativeCount(AuthHeader header, reportCreativeCountRequest postData)
		{
            PostData<reportCreativeCountRequest> dataObj = new PostData<reportCreativeCountRequest>(postData, BuildCreativeCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(4990), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Creative report rows, sharing reportCreativeResponseMiddle and reportCreativeResponse
		/// with creativeNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCreativeResponse> creative(AuthHeader header, reportCreativeRequest postData)
		{
            PostData<reportCreativeRequest> dataObj = new PostData<reportCreativeRequest>(postData, BuildCreativeParams(postData));
			Result<reportCreativeResponseMiddle> result = Transport.ApiClient.SendRequest<reportCreativeResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(3132), "", ""), dataObj.Data(), 3, false);
			// A null body stays null. The copied members come from the Middle result unchanged.
			return new Result<reportCreativeResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of creativeNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> creativeNowCount(AuthHeader header, reportCreativeNowCountRequest postData)
		{
            PostData<reportCreativeNowCountRequest> dataObj = new PostData<reportCreativeNowCountRequest>(postData, BuildCreativeNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(5020), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data variant of creative, converted through the same types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCreativeResponse> creativeNow(AuthHeader header, reportCreativeNowRequest postData)
		{
            PostData<reportCreativeNowRequest> dataObj = new PostData<reportCreativeNowRequest>(postData, BuildCreativeNowParameters(postData));
			Result<reportCreativeResponseMiddle> result = Transport.ApiClient.SendRequest<reportCreativeResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(5056), "", ""), dataObj.Data(), 3, false);
			return new Result<reportCreativeResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the sublink report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> sublinkCount(AuthHeader header, reportSublinkCountRequest postData)
		{
            PostData<reportSublinkCountRequest> dataObj = new PostData<reportSublinkCountRequest>(postData, BuildSublinkCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(5082), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Sublink report rows. Like keyword, its current-data variant uses its own response types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportSublinkResponse> sublink(AuthHeader header, reportSublinkRequest postData)
		{
            PostData<reportSublinkRequest> dataObj = new PostData<reportSublinkRequest>(postData, BuildSublinkParams(postData));
			Result<reportSublinkResponseMiddle> result = Transport.ApiClient.SendRequest<reportSublinkResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(5110), "", ""), dataObj.Data(), 3, false);
			// Converts reportSublinkResponseMiddle to reportSublinkResponse. This is separate from
			// the conversion sublinkNow uses.
			return new Result<reportSublinkResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of sublinkNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> sublinkNowCount(AuthHeader header, reportSublinkNowCountRequest postData)
		{
            PostData<reportSublinkNowCountRequest> dataObj = new PostData<reportSublinkNowCountRequest>(postData, BuildSublinkNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(5128), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data sublink report, read into reportSublinkNowResponseMiddle and returned as
		/// reportSublinkNowResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportSublinkNowResponse> sublinkNow(AuthHeader header, reportSublinkNowRequest postData)
		{
            PostData<reportSublinkNowRequest> dataObj = new PostData<reportSublinkNowRequest>(postData, BuildSublinkNowParameters(postData));
			Result<reportSublinkNowResponseMiddle> result = Transport.ApiClient.SendRequest<reportSublinkNowResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(5162), "", ""), dataObj.Data(), 3, false);
			return new Result<reportSublinkNowResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the region report. Its builder is BuildRegionCountParams, while region
		/// itself uses BuildRegionParameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> regionCount(AuthHeader header, reportRegionCountRequest postData)
		{
            PostData<reportRegionCountRequest> dataObj = new PostData<reportRegionCountRequest>(postData, BuildRegionCountParams(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(5186), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Region report rows, sharing reportRegionResponseMiddle and reportRegionResponse with
		/// regionNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportRegionResponse> region(AuthHeader header, reportRegionRequest postData)
		{
            PostData<reportRegionRequest> dataObj = new PostData<reportRegionRequest>(postData, BuildRegionParameters(postData));
			Result<reportRegionResponseMiddle> result = Transport.ApiClient.SendRequest<reportRegionResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(1928), "", ""), dataObj.Data(), 3, false);
			// Same six-member copy as the other list methods, and a null body stays null.
			return new Result<reportRegionResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count counterpart of regionNow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> regionNowCount(AuthHeader header, reportRegionNowCountRequest postData)
		{
            PostData<reportRegionNowCountRequest> dataObj = new PostData<reportRegionNowCountRequest>(postData, BuildRegionNowCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(5212), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// Current-data variant of region, converted through the same types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportRegionResponse> regionNow(AuthHeader header, reportRegionNowRequest postData)
		{
            PostData<reportRegionNowRequest> dataObj = new PostData<reportRegionNowRequest>(postData, BuildRegionNowParameters(postData));
			Result<reportRegionResponseMiddle> result = Transport.ApiClient.SendRequest<reportRegionResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(5244), "", ""), dataObj.Data(), 3, false);
			return new Result<reportRegionResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

		/// <summary>
		/// Count method for the city report. Its builder uses the Parameters suffix even though it
		/// is not a Now request.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCountResponse> cityCount(AuthHeader header, reportCityCountRequest postData)
		{
            PostData<reportCityCountRequest> dataObj = new PostData<reportCityCountRequest>(postData, BuildCityCountParameters(postData));
			Result<reportCountResponse> result = Transport.ApiClient.SendRequest<reportCountResponse>(header, BuildUrl(StringTable.LookupStrings.GetString(5266), "", ""), dataObj.Data(), 3, false);
			return result;
		}

		/// <summary>
		/// City report rows. City has no current-data variant in this part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<reportCityResponse> city(AuthHeader header, reportCityRequest postData)
		{
            PostData<reportCityRequest> dataObj = new PostData<reportCityRequest>(postData, BuildCityParameters(postData));
			Result<reportCityResponseMiddle> result = Transport.ApiClient.SendRequest<reportCityResponseMiddle>(header, BuildUrl(StringTable.LookupStrings.GetString(5288), "", ""), dataObj.Data(), 3, false);
			// Converts reportCityResponseMiddle to reportCityResponse, copying the same six
			// members as every other list method.
			return new Result<reportCityResponse>(){body = result.body?.ToActual(),failures = result.failures,quotaCost = result.quotaCost,quotaRemain = result.quotaRemain,resultCode = result.resultCode,status = result.status,};
		}

	}
}
