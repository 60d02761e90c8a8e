/*
 * Asks the Sogou API to render a preview of the result page for an ad query, with one call for the
 * standard preview and one for the mobile preview. Both methods put the AuthHeader and request
 * into a PostData envelope and post Data() to the address BuildUrl builds from the operation name,
 * passing 3 as the retry argument. Both read the reply into the same getPagePreviewResponse, whose
 * single string carries the preview.
 */
using System;
using sys = global::System;
namespace QuaveNor.Sogou.Api{
    public class PagePreviewService: serviceBaisc {
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Result<getPagePreviewResponse> getPagePreview(AuthHeader header,getPagePreviewRequest dataReq)
{
PostData<getPagePreviewRequest> postData= new PostData<getPagePreviewRequest>(header);
postData.body= dataReq;
return HttpHelpers.SogouRequestClient.PostWithRetry<getPagePreviewResponse>(BuildUrl("getPagePreview"), postData.Data(), 3);
}

/// <summary>
/// Same flow as getPagePreview, but with its own request type and operation name; the response type
/// is shared.
/// </summary>
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public Result<getPagePreviewResponse> getMobilePagePreview(AuthHeader header,getMobilePagePreviewRequest dataReq)
{
PostData<getMobilePagePreviewRequest> postData= new PostData<getMobilePagePreviewRequest>(header);
postData.body= dataReq;
// The operation name is the only thing that sends this call to the mobile endpoint instead of the
// standard one, so it must match the remote name exactly.
return HttpHelpers.SogouRequestClient.PostWithRetry<getPagePreviewResponse>(BuildUrl("getMobilePagePreview"), postData.Data(), 3);
}

[Serializable]
public class getPagePreviewRequest
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public getPagePreviewRequest() {}

/// <summary>
/// Both request types wrap the same AdQueryRequestDto, so one query object can be passed to either
/// call.
/// </summary>
public AdQueryRequestDto adQueryRequestDto { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

[Serializable]
public class AdQueryRequestDto
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public AdQueryRequestDto() {}

public string adKey { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public string province { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

public string city { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

/// <summary>
/// Plain int, so an unset page is sent as 0.
/// </summary>
public int page { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

[Serializable]
public class getPagePreviewResponse
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public getPagePreviewResponse() {}

/// <summary>
/// The result is returned as a single string; this code does not parse it.
/// </summary>
public string pagePreviewContent { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

[Serializable]
public class getMobilePagePreviewRequest
{
[sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public getMobilePagePreviewRequest() {}

public AdQueryRequestDto adQueryRequestDto { [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get; [sys.Runtime.CompilerServices.MethodImpl(sys.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set; }

}

}
}
