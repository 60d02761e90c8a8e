/*
 * Defines typed request and response shapes for a crown list HTTP API, plus five methods that send
 * them. Each method wraps the caller's request in a PostData together with the AuthHeader. It then
 * turns a numeric endpoint code from ApiRoutes.EndpointTable into a URL with the inherited
 * BuildUrl, posts through SogouRequestClient.PostWithRetry, and returns that Result unchanged. A
 * crownListType carries one list with its ids, state codes and an array of crownListRowType rows.
 * The class declares no fields of its own.
 */
using System;

namespace QuaveNor.Sogou.Api {
  /// <summary>
  /// Derives from serviceBaisc, which supplies the BuildUrl every method below uses to turn an
  /// endpoint code into a full address.
  /// </summary>
  public class CrownListService : serviceBaisc {
    /// <summary>
    /// One crown list as sent and received: its crownListId, the cpcGrpId and cpcPlanId it carries,
    /// pause and status codes, a refuseReason text and its rows. Every numeric property is
    /// nullable, so an unset one stays null rather than 0, except deviceType, which reads 0 when
    /// never assigned.
    /// </summary>
    [Serializable]
    public class crownListType {
      private Nullable<Int64> nx;
      private Nullable<Int64> ny;
      private Nullable<Int64> nz;
      private Nullable<Int32> oa;
      private Int32 ob;
      private Nullable<Int32> oc;
      private string od;
      /// <summary>
      /// Rows of the list; null until assigned, and nothing here limits how many rows it holds.
      /// </summary>
      private CrownListService.crownListRowType[] oe;
      private OptType of;
     
      public Nullable<Int64> crownListId { get { return nx; } set { nx = value; } }
      public Nullable<Int64> cpcGrpId { get { return ny; } set { ny = value; } }
      public Nullable<Int64> cpcPlanId { get { return nz; } set { nz = value; } }
      public Nullable<Int32> isPause { get { return oa; } set { oa = value; } }
      public Int32 deviceType { get { return ob; } set { ob = value; } }
      public Nullable<Int32> status { get { return oc; } set { oc = value; } }
      public string refuseReason { get { return od; } set { od = value; } }
      public CrownListService.crownListRowType[] crownListRowList { get { return oe; } set { oe = value; } }
      public OptType opt { get { return of; } set { of = value; } }
      
    }

    /// <summary>
    /// One row of a crown list, made of six name and URL pairs, col1 through col6, plus an opt
    /// value. Every property is a plain string that stays null when unset, and no pairing between a
    /// name and its URL is checked.
    /// </summary>
    [Serializable]
    public class crownListRowType {
      private string og;
      private string oh;
      private string oi;
      private string oj;
      private string ok;
      private string ol;
      private string om;
      private string oo;
      private string op;
      private string oq;
      private string os;
      private string ot;
      private OptType ou;
      
      public string col1Name { get { return og; } set { og = value; } }
      public string col1Url { get { return oh; } set { oh = value; } }
      public string col2Name { get { return oi; } set { oi = value; } }
      public string col2Url { get { return oj; } set { oj = value; } }
      public string col3Name { get { return ok; } set { ok = value; } }
      public string col3Url { get { return ol; } set { ol = value; } }
      public string col4Name { get { return om; } set { om = value; } }
      public string col4Url { get { return oo; } set { oo = value; } }
      public string col5Name { get { return op; } set { op = value; } }
      public string col5Url { get { return oq; } set { oq = value; } }
      public string col6Name { get { return os; } set { os = value; } }
      public string col6Url { get { return ot; } set { ot = value; } }
      public OptType opt { get { return ou; } set { ou = value; } }
      
    }

    // updateCrownList
    [Serializable]
    public class updateCrownListRequest {
      private CrownListService.crownListType[] ov;
      /// <summary>
      /// 0非替换 1替换
      /// </summary>
      private Int32 ow;
      /// <summary>
      /// Unlike the nullable deviceType on getCrownListByGrpIdRequest, this is a plain Int32, so a
      /// request built without setting it carries 0.
      /// </summary>
      private Int32 ox;
      
      public CrownListService.crownListType[] crownListList { get { return ov; } set { ov = value; } }
      /// <summary>0非替换 1替换</summary>
      public Int32 isReplace { get { return ow; } set { ow = value; } }
      public Int32 deviceType { get { return ox; } set { ox = value; } }
      
    }
    
    [Serializable]
    public class updateCrownListResponse {
      private CrownListService.crownListType[] oy;
      
      public CrownListService.crownListType[] crownListList { get { return oy; } set { oy = value; } }
      
    }
    // updateCrownList


    // getCrownListByGrpId
    [Serializable]
    public class getCrownListByGrpIdRequest {
      /// <summary>
      /// The cpcGrpIds whose lists are fetched; getTemp and deviceType below are nullable, so
      /// leaving them unset keeps them null instead of forcing 0.
      /// </summary>
      private Int64[] oz;
      private Nullable<Int32> pa;
      private Nullable<Int32> pb;
      
      public Int64[] cpcGrpIds { get { return oz; } set { oz = value; } }
      public Nullable<Int32> getTemp { get { return pa; } set { pa = value; } }
      public Nullable<Int32> deviceType { get { return pb; } set { pb = value; } }
      
    }
    
    [Serializable]
    public class getCrownListByGrpIdResponse {
      private CrownListService.getCrownListByGrpIdItem[] pc;
      
      public CrownListService.getCrownListByGrpIdItem[] grpCrownListList { get { return pc; } set { pc = value; } }
      
    }
    
    /// <summary>
    /// Groups a result by group: each item pairs one cpcGrpId with that group's own crownListList
    /// array.
    /// </summary>
    [Serializable]
    public class getCrownListByGrpIdItem {
      private Int64 pd;
      private CrownListService.crownListType[] pe;
      
      public Int64 cpcGrpId { get { return pd; } set { pd = value; } }
      public CrownListService.crownListType[] crownListList { get { return pe; } set { pe = value; } }
      
    }
    // getCrownListByGrpId


    // getCrownListById
    [Serializable]
    public class getCrownListByIdRequest {
      private Int64[] pf;
      /// <summary>
      /// getTemp and deviceType here are plain Int32 values, so a request that sets only
      /// crownListIds, for example {12, 13}, still holds 0 for both flags.
      /// </summary>
      private Int32 pg;
      private Int32 ph;
      
      public Int64[] crownListIds { get { return pf; } set { pf = value; } }
      public Int32 getTemp { get { return pg; } set { pg = value; } }
      public Int32 deviceType { get { return ph; } set { ph = value; } }
      
    }
    
    [Serializable]
    public class getCrownListByIdResponse {
      private CrownListService.crownListType[] pi;
      
      public CrownListService.crownListType[] crownListList { get { return pi; } set { pi = value; } }
      
    }
    // getCrownListById


    // deleteCrownList
    [Serializable]
    public class deleteCrownListRequest {
      /// <summary>
      /// The ids of the lists to remove. The flag below is named temp here rather than getTemp as
      /// on the get requests, and like deviceType it defaults to 0.
      /// </summary>
      private Int64[] pj;
      private Int32 pk;
      private Int32 pl;
      
      public Int64[] crownListIds { get { return pj; } set { pj = value; } }
      public Int32 temp { get { return pk; } set { pk = value; } }
      public Int32 deviceType { get { return pl; } set { pl = value; } }
      
    }
    // deleteCrownList

    // addCrownList
    [Serializable]
    public class addCrownListRequest {
      private CrownListService.crownListType[] pm;
      /// <summary>
      /// The only setting besides the lists themselves; a plain Int32 that is 0 unless assigned.
      /// </summary>
      private Int32 pn;
      
      public CrownListService.crownListType[] crownListList { get { return pm; } set { pm = value; } }
      public Int32 deviceType { get { return pn; } set { pn = value; } }
      
    }
    
    [Serializable]
    public class addCrownListResponse {
      private CrownListService.crownListType[] po;
      
      public CrownListService.crownListType[] crownListList { get { return po; } set { po = value; } }
      
    }
    // addCrownList


    /// <summary>
    /// 更新附加创意信息
    /// <para>http://wiki.sogou-inc.com/pages/viewpage.action?pageId=76174690#id-sogouapi开发手册3.0-6.2.updateCrownList</para>
    /// </summary>
    /// <param name="header">验证头</param>
    /// <param name="dataReq">请求数据对象</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Result<CrownListService.updateCrownListResponse> updateCrownList(AuthHeader header, CrownListService.updateCrownListRequest dataReq) {
      // The auth header goes in through the constructor and the request through body; body is
      // assigned before Data() is called, so the request is in place when the payload is taken.
      var postData = new PostData<updateCrownListRequest>(header);
      postData.body = dataReq;
      // Endpoint code 7006 is resolved by EndpointTable and BuildUrl. The serialized payload goes
      // to PostWithRetry with 3 as its third argument, the same value every method in this class
      // passes, and the typed Result is returned as is.
      return global::HttpHelpers.SogouRequestClient.PostWithRetry<updateCrownListResponse>(BuildUrl(ApiRoutes.EndpointTable.NAaj9tk2il(7006)), postData.Data(), 3);
    }

    /// <param name="header">验证头</param>
    /// <param name="dataReq">请求数据对象</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Result<CrownListService.getCrownListByIdResponse> getCrownListById(AuthHeader header, CrownListService.getCrownListByIdRequest dataReq) {
      var postData = new PostData<getCrownListByIdRequest>(header);
      postData.body = dataReq;
      // Same steps as updateCrownList, with endpoint code 7040 and the response read as
      // getCrownListByIdResponse.
      return global::HttpHelpers.SogouRequestClient.PostWithRetry<getCrownListByIdResponse>(BuildUrl(ApiRoutes.EndpointTable.NAaj9tk2il(7040)), postData.Data(), 3);
    }

    /// <param name="header">验证头</param>
    /// <param name="dataReq">请求数据对象</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Result<CrownListService.getCrownListByGrpIdResponse> getCrownListByGrpId(AuthHeader header, CrownListService.getCrownListByGrpIdRequest dataReq) {
      var postData = new PostData<getCrownListByGrpIdRequest>(header);
      postData.body = dataReq;
      // Same steps again, with endpoint code 7076; the response arrives grouped into
      // getCrownListByGrpIdItem entries, one array per group.
      return global::HttpHelpers.SogouRequestClient.PostWithRetry<getCrownListByGrpIdResponse>(BuildUrl(ApiRoutes.EndpointTable.NAaj9tk2il(7076)), postData.Data(), 3);
    }

    /// <param name="header">验证头</param>
    /// <param name="dataReq">请求数据对象</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Result<Object> deleteCrownList(AuthHeader header, CrownListService.deleteCrownListRequest dataReq) {
      var postData = new PostData<deleteCrownListRequest>(header);
      postData.body = dataReq;
      // Delete has no response class, so the Result is typed as Object and callers get no typed
      // list back; the endpoint code is 7118.
      return global::HttpHelpers.SogouRequestClient.PostWithRetry<Object>(BuildUrl(ApiRoutes.EndpointTable.NAaj9tk2il(7118)), postData.Data(), 3);
    }

    /// <param name="header">验证头</param>
    /// <param name="dataReq">请求数据对象</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public Result<CrownListService.addCrownListResponse> addCrownList(AuthHeader header, CrownListService.addCrownListRequest dataReq) {
      var postData = new PostData<addCrownListRequest>(header);
      postData.body = dataReq;
      // Endpoint code 7152; the response is read as addCrownListResponse.
      return global::HttpHelpers.SogouRequestClient.PostWithRetry<addCrownListResponse>(BuildUrl(ApiRoutes.EndpointTable.NAaj9tk2il(7152)), postData.Data(), 3);
    }
  }
}
