/*
 * Sends a report query to the Sogou API and returns the reply as plain data objects.
 * getKuaitouReport puts the caller's AuthHeader and getKuaitouReportRequest into a PostData
 * envelope and serialises it with Data(). It posts the result to the address that the inherited
 * BuildUrl builds from the operation name, and reads the reply as a getKuaitouReportResponse. That
 * response holds an array of KuaitouDetailDataType rows and one KuaitouSummaryDataType total. The
 * nested classes contain no logic and nothing here maps their names, so renaming a property
 * changes what the serialiser behind Data() and PostWithRetry sees.
 */
using System;
using sys = global::System;
namespace QuaveNor.Sogou.Api{
    /// <summary>
    /// Stateless apart from what serviceBaisc holds, so one instance can serve calls for different
    /// accounts, because the AuthHeader is passed in on every call.
    /// </summary>
    public class KuaiTouReportService: serviceBaisc {
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Result<getKuaitouReportResponse> getKuaitouReport(AuthHeader header,getKuaitouReportRequest dataReq)
{
// The envelope takes only the header in its constructor, so the body has to be set on the next
// line before Data() is called; calling Data() first would serialise an envelope without the
// request.
PostData<getKuaitouReportRequest> postData= new PostData<getKuaitouReportRequest>(header);
// The caller's request object is attached by reference, and Data() reads it straight away on the
// next line.
postData.body= dataReq;
// The string "getKuaitouReport" picks the remote operation through BuildUrl and must match it
// exactly. The type argument decides what the reply is parsed into, and 3 is passed as
// PostWithRetry's retry argument.
return HttpHelpers.SogouRequestClient.PostWithRetry<getKuaitouReportResponse>(BuildUrl("getKuaitouReport"), postData.Data(), 3);
}

/// <summary>
/// Request body. It has a public parameterless constructor and settable properties, so callers fill
/// it field by field before passing it to getKuaitouReport.
/// </summary>
[Serializable]
public class getKuaitouReportRequest
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public getKuaitouReportRequest() {}

/// <summary>
/// Because DateTime is not nullable, a date is always present in the request; if it is never set,
/// it stays at DateTime.MinValue instead of being left out.
/// </summary>
public sys.DateTime startDate { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Plain int, so an unset value is still sent as 0. Here styleType is an int, but the reply rows
/// carry it as a string.
/// </summary>
public int styleType { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public sys.DateTime endDate { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Also a plain int that defaults to 0, so unlike the nullable fields below it cannot be left
/// unset.
/// </summary>
public int reportType { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Nullable, unlike reportType and styleType, so a value that is never assigned stays null rather
/// than 0.
/// </summary>
public sys.Nullable<int> sumType { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public sys.Nullable<int> statRange { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// The IDs here are long while itemIds is int[], so values cannot be moved between the two arrays
/// without a range check. The property stays null until it is assigned.
/// </summary>
public long[] statIds { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Nullable like sumType and statRange; null means no value was set.
/// </summary>
public sys.Nullable<int> deviceType { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Nullable bool with three states: null when never set, otherwise true or false.
/// </summary>
public sys.Nullable<bool> idOnly { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// int elements, unlike the long statIds; the property defaults to null.
/// </summary>
public int[] itemIds { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

/// <summary>
/// Reply type that PostWithRetry parses into and that getKuaitouReport returns wrapped in Result.
/// </summary>
[Serializable]
public class getKuaitouReportResponse
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public getKuaitouReportResponse() {}

/// <summary>
/// Per-row data; it stays null until the parser assigns it, so callers should check before looping
/// over it.
/// </summary>
public KuaitouDetailDataType[] kuaitouDetailDataTypeVos { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// One aggregate object alongside the row array; nothing in this code derives it from the rows.
/// </summary>
public KuaitouSummaryDataType kuaitouSummaryDataTypeVo { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

/// <summary>
/// One row of the report reply, naming the account and its cpc, group and plan by ID and name, with
/// counts and money figures.
/// </summary>
[Serializable]
public class KuaitouDetailDataType
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public KuaitouDetailDataType() {}

/// <summary>
/// A string here, while the request's styleType is an int, so comparing the two needs a conversion.
/// </summary>
public string styleType { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public sys.DateTime startDate { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public sys.DateTime endDate { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public string accountName { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// The three IDs (cpcId, cpcGroupId, cpcPlanId) are long and non-nullable, so a missing value reads
/// as 0.
/// </summary>
public long cpcId { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public string cpcName { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public long cpcGroupId { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public string cpcGroupName { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public long cpcPlanId { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public string cpcPlanName { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Stored as a double exactly as received.
/// </summary>
public double consume { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public long click { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public long pv { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Taken from the reply as is; nothing here works it out from click and pv.
/// </summary>
public double ctr { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Also taken as received and not worked out from consume and click.
/// </summary>
public double avgPrice { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Each row and the summary carry their own OptType value.
/// </summary>
public OptType Opt { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

/// <summary>
/// Totals object; its sum fields mirror the row fields consume, click, pv, ctr and avgPrice.
/// </summary>
[Serializable]
public class KuaitouSummaryDataType
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public KuaitouSummaryDataType() {}

/// <summary>
/// Received values only; nothing in this file checks them against the rows.
/// </summary>
public double sumConsume { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public long sumClick { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public long sumPv { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// A rate received as is, not recomputed from sumClick and sumPv.
/// </summary>
public double sumCtr { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public double sumAvgPrice { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public OptType Opt { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

}
}
