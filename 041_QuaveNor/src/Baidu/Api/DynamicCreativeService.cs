/*
 * Wraps the remote dynamic-creative operations as serializable request and response shapes, plus
 * four methods that send get, add, delete and update calls. Each method puts the auth header and a
 * request body into a PostData and posts the result of its Data() to the URL that BuildUrl gives
 * for the operation name. Each returns the outcome as a Result, with 3 passed to
 * HttpPoster.PostWithRetry.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Transport;

namespace QuaveNor.Baidu.Api
{
  public class DynamicCreativeService : serviceBaisc
  {
    /// <summary>
    /// getDynCreative sends these member names verbatim as the default field list, so renaming,
    /// adding or removing a member changes what is requested; names such as campaigned are sent
    /// exactly as spelled.
    /// </summary>
    public enum dynCreativeFields
    {
      dynCreativeId,
      campaigned,
      adgroupId,
      bindingType,
      title,
      url,
      murl,
      status,
      pause
    }

    [Serializable]
    public class addDynCreativeRequest
    {
      public DynCreativeType[] dynCreativeTypes { get; set; }

    }
    [Serializable]
    public class addDynCreativeResponse
    { 
      public List<DynCreativeType> dynCreativeTypes { get; set; } 

    }

    [Serializable]
    public class deleteDynCreativeRequest
    {
      public long[] dynCreativeIds { get; set; }

    }
    [Serializable]
    public class updateDynCreativeRequest
    {
      public DynCreativeType[] dynCreativeTypes { get; set; }

    }


    [Serializable]
    public class updateDynCreativeResponse
    {
      public List<DynCreativeType> dynCreativeTypes { get; set; }
    }

    [Serializable]
    public class getDynCreativeRequest
    {
      public long[] ids { get; set; }
      /// <summary>
      /// Passed through unchanged; nothing here checks its value against the ids.
      /// </summary>
      public int idType { get; set; }
      public string[] dynCreativeFields { get; set; }
    }
    [Serializable]
    public class getDynCreativeResponse
    {
      public List<DynCreativeType> dynCreativeTypes { get; set; }

    }


    [Serializable]
    public class getExclusionTypeByCampaignIdRequest
    {
      public long[] campaignIds { get; set; }

    }
    [Serializable]
    public class getExclusionTypeByCampaignIdResponse
    {
      public List<DynCreativeExclusionType> dynCreativeExclusionTypes { get; set; }
    }

    [Serializable]
    public class addExclutionTypeRequest
    {
      public DynCreativeExclusionType[] dynCreativeExclusionTypes { get; set; }
    }

    [Serializable]
    public class addExclusionTypeResponse
    {
      public List<DynCreativeExclusionType> dynCreativeExclusionTypes { get; set; }

    }
    [Serializable]
    public class delExclusionTypeRequest
    {
      public DynCreativeExclusionType[] dynCreativeExclusionTypes { get; set; }
    }


    [Serializable]
    public class DynCreativeType
    {
      /// <summary>
      /// Nullable, unlike campaignId and adgroupId, so a caller can leave the id, pause flag and
      /// status unset when building an instance.
      /// </summary>
      public long? dynCreativeId { get; set; }
      public long campaignId { get; set; }
      public long adgroupId { get; set; }
      public int bindingType { get; set; }
      public string title { get; set; }
      public string url { get; set; }
      public string murl { get; set; }
      public bool? pause { get; set; }
      public int? status { get; set; }

    }

    [Serializable]
    public class ExclusionType
    {
      public long exclusionId { get; set; }
      public string exclusionContent { get; set; }
      public int exclusionType { get; set; }

    }
    [Serializable]
    public class DynCreativeExclusionType
    {
      /// <summary>
      /// Groups exclusion entries under one campaign, so a request carries one of these per
      /// campaign.
      /// </summary>
      public ExclusionType[] exclusionTypes { get; set; }
      public long campaignId { get; set; }

    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Result<getDynCreativeResponse> getDynCreative(AuthHeader header, getDynCreativeRequest postData)
    {
      PostData<getDynCreativeRequest> pd = new PostData<getDynCreativeRequest>(header, postData);
      // A null or empty field list falls back to every name in dynCreativeFields, so callers get
      // all fields by default. A null postData throws here, before any request is sent.
      if (postData.dynCreativeFields == null || postData.dynCreativeFields.Length == 0)
      {
        // The default goes into pd.body, the object that Data() serializes, so it is included in
        // the posted request.
        pd.body.dynCreativeFields = System.Enum.GetNames(typeof(dynCreativeFields));
      }

      // The empty second argument to BuildUrl and the 3 passed to PostWithRetry are the same in
      // all four methods.
      return HttpPoster.PostWithRetry<getDynCreativeResponse>(BuildUrl("getDynCreative", ""), pd.Data(), 3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Result<DynCreativeType> addDynCreative(AuthHeader header,
      DynCreativeType[] dynCreativeTypes)
    {
      // The body is filled in after construction, so the caller's array is sent as given,
      // including null or empty.
      PostData<addDynCreativeRequest> pd = new PostData<addDynCreativeRequest>(header);
      pd.body.dynCreativeTypes = dynCreativeTypes;
      return HttpPoster.PostWithRetry<DynCreativeType>(BuildUrl("addDynCreative", ""), pd.Data(), 3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Result<object> deleteDynCreative(AuthHeader header,
      long[] dynCreativeIds)
    {
      PostData<deleteDynCreativeRequest> pd = new PostData<deleteDynCreativeRequest>(header);
      pd.body.dynCreativeIds = dynCreativeIds;
      // The reply is typed as object, so callers get the Result without a typed body.
      return HttpPoster.PostWithRetry<object>(BuildUrl("deleteDynCreative", ""), pd.Data(), 3);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Result<DynCreativeType> updateDynCreative(AuthHeader header,
      DynCreativeType[] dynCreativeTypes)
    {
      PostData<updateDynCreativeRequest> pd = new PostData<updateDynCreativeRequest>(header);
      pd.body.dynCreativeTypes = dynCreativeTypes;
      return HttpPoster.PostWithRetry<DynCreativeType>(BuildUrl("updateDynCreative", ""), pd.Data(), 3);
    }




  }
}
