using System;
using System.Collections.Generic;
using System.IO;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Soft;
using QuaveNor.Ellanix.DataIO;
using QuaveNor.Ellanix.YunFile;
using Prilarix.Common;

namespace Iif9KIyDnj6A3X4H1V
{
    internal partial class SoftApi : ApiClientBase
    {
        /// <summary>
        /// No body is posted, and the only input is the logon access token.
        /// </summary>
        internal Result<CurrentTimeResponse> GetCurrentTime()
        {
            return Post<CurrentTimeResponse>(Endpoints.ApiPaths.Get(8436), null, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// No body is posted and no token is requested (EAMToken.None).
        /// </summary>
        internal Result<PZVelsalixSoftResponse> GetPZVelsalixSoft()
        {
            return Post<PZVelsalixSoftResponse>(Endpoints.ApiPaths.Get(8486), null, EAMToken.None, 0, true);
        }

        internal Result<SoftDianjingResponse> GetSoftDianjing(SoftDianjingRequest request)
        {
            return Post<SoftDianjingResponse>(Endpoints.ApiPaths.Get(8538), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<SoftWolongResponse> SetSoftWolong(SoftAppSetWlRequest request)
        {
            return Post<SoftWolongResponse>(Endpoints.ApiPaths.Get(8576), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<AppBDTokenResponse> GetAppBDToken(AppBDRequest request)
        {
            return Post<AppBDTokenResponse>(Endpoints.ApiPaths.Get(8614), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<AppSGTokenResponse> GetAppSGToken(AppSGRequest request)
        {
            return Post<AppSGTokenResponse>(Endpoints.ApiPaths.Get(8652), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// This uses EAMToken.None. The config is looked up by a string key.
        /// </summary>
        internal Result<SoftConfigResponse> GetSoftConfig(ConfigRequest request)
        {
            return Post<SoftConfigResponse>(Endpoints.ApiPaths.Get(8690), request, EAMToken.None, 0, true);
        }

        /// <summary>
        /// The response type is the same as GetSoftConfig, but the lookup is by product enum rather
        /// than by string key.
        /// </summary>
        internal Result<SoftConfigResponse> GetSoftConfigById(ConfigidRequest request)
        {
            return Post<SoftConfigResponse>(Endpoints.ApiPaths.Get(8730), request, EAMToken.None, 0, true);
        }

        internal Result<List<AboutDataResponse>> GetAboutData(AboutRequest request)
        {
            return Post<List<AboutDataResponse>>(Endpoints.ApiPaths.Get(8774), request, EAMToken.None, 0, true);
        }

        /// <summary>
        /// This shares AboutRequest with GetAboutData but returns only a status, with no body.
        /// </summary>
        internal Result SubmitAbout(AboutRequest request)
        {
            return Post(Endpoints.ApiPaths.Get(8812), request, EAMToken.None, 0, true);
        }

        /// <summary>
        /// The product list goes in through ProductListRequest, and the items come back as a plain
        /// list.
        /// </summary>
        internal Result<List<SoftCenterItem>> GetSoftCenterItems(ProductListRequest request)
        {
            return Post<List<SoftCenterItem>>(Endpoints.ApiPaths.Get(8860), request, EAMToken.None, 0, true);
        }

        internal Result<object> CallLogonEndpoint()
        {
            return Post<object>(Endpoints.ApiPaths.Get(8898), EAMToken.None, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<PageParams> GetPageParams(PageNameRequest request)
        {
            return Post<PageParams>(Endpoints.ApiPaths.Get(8946), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<object> SavePageParams(PageParams request)
        {
            return Post<object>(Endpoints.ApiPaths.Get(9000), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<getWeixinCodeLinkInfo> GetWeixinCodeLink(getWeixinCodeLink request)
        {
            return Post<getWeixinCodeLinkInfo>(Endpoints.ApiPaths.Get(9054), request, EAMToken.None, 0, true);
        }

        /// <summary>
        /// This call uses EAMToken.AccessToken, unlike the LogonAccessToken used by most calls in
        /// this class. The token being revoked travels separately in the request body.
        /// </summary>
        internal Result<object> RevokeAccessToken(AccessTokenRequest request)
        {
            return Post<object>(Endpoints.ApiPaths.Get(9110), request, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// The optional file is uploaded first because its file code has to go into the suggestion.
        /// If the upload fails, nothing is posted and a failure result is returned instead.
        /// </summary>
        internal Result<object> SubmitSuggest(Suggest suggest, FileInfo file)
        {
            // This stays empty when no file is given, so the request then carries an empty file
            // code rather than null.
            string fileCode = string.Empty;
            if (file != null)
            {
                YunFileCalls.YunFileApi fileApi = new YunFileCalls.YunFileApi();
                // The upload is tied to the suggestion's product id and typed as a user-suggestion
                // file. This happens before the SuggestRequest exists, so only the returned file
                // code links the two.
                Result<YunFileDownUrlResponse> upload = fileApi.UploadSoftFile(new FileSoftDataSetRequest() { dc = Endpoints.ApiPaths.Get(9168), proid = suggest.pid, ft = EFileYunType.UserSuggesstFile }, file);
                if (upload.status == ResutStatus.Success)
                {
                    fileCode = upload.body.GetFileCode();
                }
                else
                {
                    // This failure is built locally with header status 2 and a message from the
                    // path table. The caller gets a failed Result without the suggestion ever
                    // reaching the server.
                    return new Result<object>() { head = new ResultHeader() { s = 2L, des = Endpoints.ApiPaths.Get(9188) }, status = ResutStatus.Failure };
                }
            }
            // Fields are copied from the Suggest one at a time. A field added to Suggest is not
            // sent unless a setter call is also added here.
            SuggestRequest request = new SuggestRequest();
            request.SetDescription(suggest.desc);
            request.SetMb(suggest.mb);
            request.SetProductId(suggest.pid);
            request.SetQq(suggest.qq);
            request.SetFileCode(fileCode);
            return Post<object>(Endpoints.ApiPaths.Get(9230), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<ImageDecodeResponse> DecodeImage(ImageDecodeRequest request)
        {
            return Post<ImageDecodeResponse>(Endpoints.ApiPaths.Get(9278), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// No body is posted, only the logon access token.
        /// </summary>
        internal Result<getBdAppResponse> GetBdApp()
        {
            return Post<getBdAppResponse>(Endpoints.ApiPaths.Get(9318), null, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<getBdAppPageResponse> GetBdAppPage(getBdAppPageRequest request)
        {
            return Post<getBdAppPageResponse>(Endpoints.ApiPaths.Get(9362), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// The whole list is posted as the body in a single call. Splitting large batches is up to
        /// the caller.
        /// </summary>
        internal Result SaveSoftOpLogs(List<MSetSoftOpLog> logs)
        {
            return Post(Endpoints.ApiPaths.Get(9414), logs, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Results come back wrapped in dsSearchData rather than as a bare list.
        /// </summary>
        internal Result<dsSearchData<SoftOpLogItem>> GetSoftOpLogs(SoftOpLog request)
        {
            return Post<dsSearchData<SoftOpLogItem>>(Endpoints.ApiPaths.Get(9466), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// SoftOpLogStaticRequest can filter by user ids and by per-platform ids at once.
        /// </summary>
        internal Result<List<OpLogUserEntry>> GetOpLogUsers(SoftOpLogStaticRequest request)
        {
            return Post<List<OpLogUserEntry>>(Endpoints.ApiPaths.Get(9518), request, EAMToken.LogonAccessToken, 0, true);
        }

        internal Result<AppWebSiteResponse> GetAppWebSites(AppWebSiteRequest request)
        {
            return Post<AppWebSiteResponse>(Endpoints.ApiPaths.Get(9576), request, EAMToken.LogonAccessToken, 0, true);
        }

        [Serializable]
        public class AboutRequest
        {
            public EProduct proid { get; set; }
        }

        [Serializable]
        public class AppInfo
        {
            /// <summary>
            /// 对象ID
            /// </summary>
            public long _objid {get;set;}
            /// <summary>
            /// 修改ID
            /// </summary>
            public long _modid {get;set;}
            
            /// <summary>
            /// 编号
            /// </summary>
            public EProduct Proid {get;set;}
            /// <summary>
            /// 平台
            /// </summary>
            public EPlatform Platform {get;set;}

            /// <summary>
            /// 分类
            /// </summary>
            public ECategory Category {get;set;}
            
            /// <summary>
            /// 全称
            /// </summary>
            public String FullName {get;set;}
            
            /// <summary>
            /// 昵称
            /// </summary>
            public String NickName {get;set;}
            /// <summary>
            /// 备注
            /// </summary>
            public String Desc {get;set;}
            /// <summary>
            /// 程序名
            /// </summary>
            public String ExeName {get;set;}
            /// <summary>
            /// 启动方式
            /// </summary>
            public EBootType BootType{get;set;}
            /// <summary>
            /// 多页模式
            /// </summary>
            public EMultiTabMode MultiTabMode{get;set;}
            public AppResource Resource{get;set;}
            
            /// <summary>
            /// 是否自动安装
            /// </summary>
            public bool AutoInstall {get;set;}
            /// <summary>
            /// 是否自动升级
            /// </summary>
            public bool AutoUpdate {get;set;}
            /// <summary>
            /// 是否允许未登陆下载
            /// </summary>
            public bool AllowGuest {get;set;}
            /// <summary>
            /// 指定下载地址
            /// </summary>
            public string DownloadUrl{get;set;}


            /// <summary>
            /// A newly constructed AppInfo allows download without logon. AllowGuest must be set to
            /// false explicitly to restrict it.
            /// </summary>
            public AppInfo()
            {
                AllowGuest = true;
            }
        }


        [Serializable]
        public class AppItem 
        {
            /// <summary>
            /// 编号
            /// </summary>
            public EProduct Proid { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public String Name { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public String Desc { get; set; }
            /// <summary>
            /// 热度图标
            /// </summary>
            public String PopularImgUrl { get;set; }
            /// <summary>
            /// 角标图标
            /// </summary>
            public String TagImgUrl { get;set; }
            public String RecommendImgUrl{ get; set; }
            public String NewPageImgUrl{ get; set; }



            /// <summary>
            /// 是否测试版
            /// </summary>
            public Boolean Test { get; set; }
        }

        [Serializable]
        public class AppResource
        {
            /// <summary>
            /// 编号
            /// </summary>
            public EProduct Proid {get;set;}
            
            /// <summary>
            /// 图标全路径
            /// </summary>
            public String Img_Recently { get; set; }
            /// <summary>
            /// 16X16图标全路径
            /// </summary>
            public String Img_16 { get; set; }
            /// <summary>
            /// 60X60图标全路径
            /// </summary>
            public String Img_60 { get; set; }
            /// <summary>
            /// ICO图标全路径
            /// </summary>
            public String Img_Ico { get; set; }
        }

        [Serializable]
        public class CurrentTimeResponse
        {
            public DateTime CurrentTime {get;set;}
        }


        [Serializable]
        public class SoftAppSetWlRequest
        {
            /// <summary>
            /// appkey
            /// </summary>
            public String WhiteList {get;set;}
        }

        [Serializable]
        public class AppBDRequest
        {
            /// <summary>
            /// 变动规则 User:账号;Ip:IP
            /// </summary>
            public String Rule {get;set;}

            /// <summary>
            /// 变动规则 User:账号;Ip:IP
            /// </summary>
            public String RuleOut { get; set; }
        }

        [Serializable]
        public class AppSGRequest
        {
            /// <summary>
            /// 变动规则 User:账号;Hardware:硬盘编号
            /// </summary>
            public String Rule { get; set; }

            /// <summary>
            /// 变动规则 User:账号;Hardware:硬盘编号
            /// </summary>
            public String RuleOut { get; set; }
        }

        /// <summary>
        /// There are no public properties here. The token lives in a private field and is read or
        /// written only through these two methods.
        /// </summary>
        public class AccessTokenRequest
        {
            private string accessToken;
            public string GetAccessToken() => accessToken;
            public void SetAccessToken(string value) => accessToken = value;
        }

        [Serializable]
        public class getBdAppRequest
        {
            /// <summary>
            /// 用户numberID
            /// </summary>
            public Int64 UserId {get;set;}
        }

        [Serializable]
        public class getBdAppResponse
        {
            public List<GetBdAppItem> Apps {get;set;}
        }
        [Serializable]
        public class getBdAppPageResponse
        {
            /// <summary>
            /// The page list is per app, selected by the appid sent in getBdAppPageRequest.
            /// </summary>
            public List<GetBdAppPageItem> Pages {get;set;}
        }

        [Serializable]
        public class getBdAppPageRequest
        {
            public string appid  {get;set;}
        }

        [Serializable]
        public class ImageDecodeRequest
        {
            public int Type  {get;set;}
            public string vtype {get;set;}
            public string Base64  {get;set;}
        }

        [Serializable]
        public class ImageDecodeResponse
        {
            public string imageCode  {get;set;}
        }


        /// <summary>
        /// GetPageParams returns this type and SavePageParams sends it, so one model serves both
        /// directions. The label and the parameter map are held in private fields and reached only
        /// through the methods.
        /// </summary>
        public class PageParams
        {
            private string label;
            /// <summary>
            /// This is null until SetParams is called, and GetParams returns null before then.
            /// </summary>
            private Dictionary<string, string> parameters;
            public string GetLabel() => label;
            public void SetLabel(string value) => label = value;
            /// <summary>
            /// This returns the stored dictionary itself, so changes made through it show up in
            /// this object.
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> GetParams() => parameters;
            public void SetParams(System.Collections.Generic.Dictionary<string, string> value) => parameters = value;
        }


        [Serializable]
        public class PZVelsalixSoftResponse
        {

            public ApppzGuideArr Guide { get; set; }
            public AppLaunchArr StartUp { get; set; }
            public AppLaunchArr TransferedStartUp { get; set; }
            public string Statement { get; set; }
            public int GuidePlatform { get; set; }

        }
        public class ProductListRequest
        {
            /// <summary>
            /// This is null until SetProducts is called.
            /// </summary>
            private List<EProduct> products;
            public List<EProduct> GetProducts() => products;
            public void SetProducts(List<EProduct> value) => products = value;
        }
        [Serializable]
        public class ConfigRequest
        {
            public string ConfigKey { get; set; }
        }
        [Serializable]
        public class ConfigidRequest
        {
            public EProduct ConfigId { get; set; }
        }

        [Serializable]
        public class AppWebSiteRequest
        {
            public EProduct proid { get; set; }
        }

        [Serializable]
        public class AppWebSiteResponse
        {
            public List<String> sites { get; set; }
        }

        [Serializable]
        public class SoftOpLogStaticRequest
        {
            /// <summary>
            /// 按用户统计
            /// </summary>
            public List<Int64> uids { get; set; }
            /// <summary>
            /// 按软件统计
            /// </summary>
            public Dictionary<EPlatform, List<Int64>> paids { get; set; }

            public DateTime DateStart { get; set; }

            public DateTime DateEnd { get; set; }
        }

        public class OpLogUserEntry
        {
            private long uid;
            private EPlatform platform;
            private long startTime;
            private long endTime;
            public long GetUid() => uid;
            public void SetUid(long value) => uid = value;
            public EPlatform GetPlatform() => platform;
            public void SetPlatform(EPlatform value) => platform = value;
            public long GetStartTime() => startTime;
            public void SetStartTime(long value) => startTime = value;
            public long GetEndTime() => endTime;
            public void SetEndTime(long value) => endTime = value;
        }

        /// <summary>
        /// Values are held in private fields and reached only through the Get/Set pairs.
        /// SubmitSuggest fills every field before posting.
        /// </summary>
        public class SuggestRequest
        {
            private string description;
            private EProduct productId;
            private string qq;
            private string mb;
            /// <summary>
            /// This is an empty string, not null, when the suggestion has no attachment, because
            /// SubmitSuggest always sets it.
            /// </summary>
            private string fileCode;
            public string GetDescription() => description;
            public void SetDescription(string value) => description = value;
            public EProduct GetProductId() => productId;
            public void SetProductId(EProduct value) => productId = value;
            public string GetQq() => qq;
            public void SetQq(string value) => qq = value;
            public string GetMb() => mb;
            public void SetMb(string value) => mb = value;
            public string GetFileCode() => fileCode;
            public void SetFileCode(string value) => fileCode = value;
        }

        public class PageNameRequest
        {
            private string pageName;
            public string GetPageName() => pageName;
            public void SetPageName(string value) => pageName = value;
        }

        /// <summary>
        /// The getter is named DianjingInfo(), without the Get prefix the other request types use.
        /// </summary>
        public class SoftDianjingRequest
        {
            private EAppDianjingInfo dianjingInfo;
            public EAppDianjingInfo DianjingInfo() => dianjingInfo;
            public void SetDianjingInfo(EAppDianjingInfo value) => dianjingInfo = value;
        }
    }
}
