/*
 * Wraps a remote material and targeting API in typed methods, one per endpoint. Each method looks
 * up its path with Endpoints.StringTable.Get and BuildUrl. Most methods wrap their argument in a
 * small request class inside PostData and send it through WebApiClient.HuichuanApi.PostWithRetry.
 * uploadVideo instead builds a multipart HttpUpload in buildUploadData and sends it with
 * UploadFile. The nested classes are the request bodies and the response shapes. Every call takes
 * its own AuthHeader, and the class declares no fields of its own, so calls share no local state.
 */
using System.IO;
using Prilarix.Common;
using CampaignService = QuaveNor.Lanmenia.Api.CampaignService;

namespace QuaveNor.Lanmenia.Api
{
    /// <summary>
    /// Each method is a single stateless call that takes the caller's AuthHeader. That header goes
    /// both to the client call and into the PostData body. Several methods link only through ids:
    /// the delete methods take ids that the query and upload methods return in their response
    /// objects.
    /// </summary>
    public class MaterialService : serviceBaisc
    {


/// <summary>
        /// 图片管理-图片分页查询
        /// </summary>
        /// <param name="header"></param>
        /// <param name="imageFilter"></param>
        /// <returns></returns>
		public Result<MaterialService.getImageResponse> getImage(AuthHeader header, MaterialService.ImageFilter imageFilter)
        {
			// The filter is nested under the imageFilter property of MaterialimageFilterRequset,
			// not sent at the top level of the body. A null filter still produces the wrapper
			// object. Every PostWithRetry call in this class passes the same trailing arguments 3,
			// false, true, 0, so changing them for one endpoint means editing only that call.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.getImageResponse, MaterialService.MaterialimageFilterRequset>(header, BuildUrl(Endpoints.StringTable.Get(5092), ""), new PostData<MaterialService.MaterialimageFilterRequset>(header, new MaterialService.MaterialimageFilterRequset() {imageFilter = imageFilter}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 图片管理-上传图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="imageUrls"></param>
        /// <returns></returns>
		public Result<MaterialService.getImageResponse> uploadImage(AuthHeader header, string[] imageUrls)
        {
			// Sends image URLs, not file contents, so nothing is read from disk here, unlike
			// uploadVideo. The response reuses getImageResponse, the same shape the paged query
			// returns. Uploaded images therefore come back as UploadImage entries, whose id values
			// are what deleteImage expects.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.getImageResponse, MaterialService.MaterialInfo>(header, BuildUrl(Endpoints.StringTable.Get(5112), ""), new PostData<MaterialService.MaterialInfo>(header, new MaterialService.MaterialInfo() {imageUrls = imageUrls}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 图片管理-删除图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="imageIds"></param>
        /// <returns></returns>
		public Result<object> deleteImage(AuthHeader header, long[] imageIds)
        {
			// The result type is object because no typed payload is read back; callers look only
			// at the Result wrapper. Ids come from UploadImage.id, which is a nullable long, so
			// callers must unwrap each value into this non-nullable array. A null or empty array
			// is sent as given, with no local check.
			return WebApiClient.HuichuanApi.PostWithRetry<object, MaterialService.UploadImageDeleteRequest>(header, BuildUrl(Endpoints.StringTable.Get(5138), ""), new PostData<MaterialService.UploadImageDeleteRequest>(header, new MaterialService.UploadImageDeleteRequest() {imageIds = imageIds}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 视频管理-上传视频
        /// </summary>
        /// <param name="header"></param>
        /// <param name="videos"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialResponse> uploadVideo(AuthHeader header, MaterialService.UploadVideo[] videos)
        {
			// Videos are local files, so this method uses UploadFile with a multipart body from
			// buildUploadData instead of a JSON PostData. Entries whose path does not exist are
			// dropped before sending, so the request may cover fewer videos than were passed.
			// Example: with three entries and one missing file, only two are sent. If every path
			// is missing, the request carries only the token field.
			return WebApiClient.HuichuanApi.UploadFile<MaterialService.MaterialResponse>(header, BuildUrl(Endpoints.StringTable.Get(5164), ""), buildUploadData(header, videos));
		}
        
        /// <summary>
        /// 视频管理-删除视频
        /// </summary>
        /// <param name="header"></param>
        /// <param name="videoIds"></param>
        /// <returns></returns>
		public Result<object> deleteVideo(AuthHeader header, long[] videoIds)
        {
			// Same single-array delete pattern as deleteImage and deleteLogo. McVideo.hcVideoId is
			// a nullable int, so callers must unwrap it; the int then widens to long implicitly
			// when placed in this array.
			return WebApiClient.HuichuanApi.PostWithRetry<object, MaterialService.VideoDeleteRequest>(header, BuildUrl(Endpoints.StringTable.Get(5190), ""), new PostData<MaterialService.VideoDeleteRequest>(header, new MaterialService.VideoDeleteRequest() {videoIds = videoIds}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// Builds the multipart form for uploadVideo but does not send it. A multipart body has no
        /// place for PostData, so the auth header is serialized into a text field named "token".
        /// After that, each existing video file is added. Example: for two videos whose paths both
        /// exist, the form holds the token field plus two "videos" file fields.
        /// </summary>
        private HttpUpload buildUploadData(AuthHeader header, UploadVideo[] videos)
        {
            // PostHeader is built from the same AuthHeader the caller passed. Its JSON is the only
            // credential data inside the multipart body.
            var param = new PostHeader(header);
            HttpUpload upload = new HttpUpload();
            // The token is set before any file, so it is present even when no file qualifies.
            upload.SetFieldValue("token", MyJson.SerializeObjectIgnoreNull(param, ""));
            // Only the array is null-checked. A null array yields a token-only form instead of an
            // exception.
            if (videos != null)
            {
                // A null element in the array throws a NullReferenceException on item.videoPath,
                // because elements are not null-checked.
                foreach(UploadVideo item in videos)
                {
                    // File.Exists returns false for a null, empty or malformed path as well as for
                    // a missing file, so all such entries are skipped silently instead of failing
                    // the whole upload.
                    if (File.Exists(item.videoPath))
                    {
                        // Every file is added under the same field name "videos". Unlike the token
                        // field, which is set with only a name and a value, this call passes the
                        // extra argument "file" along with the path.
                        upload.SetFieldValue("videos", item.videoPath, "file");
                    }
                }
            }
            // The caller, uploadVideo, hands this object to UploadFile, which performs the
            // request.
            return upload;
        }
        /// <summary>
        /// 视频管理-视频分页查询
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialResponse> getVideo(AuthHeader header)
        {
			// Takes no filter or paging arguments, so PostData is built from the header alone,
			// with object as the body type. The response type is MaterialResponse, the same one
			// uploadVideo returns, listing McVideo entries.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5280), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取地域标签列表-省市标签树
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialprovincesResponse> getProvince(AuthHeader header)
        {
			// The response holds TreeItem nodes. Provinces may carry their cities in either
			// children or cityList, and TreeItem.children reconciles the two when read.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialprovincesResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5300), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取地域标签列表-建议地域树【区县级地域】
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialcountyTreesResponse> getCounty(AuthHeader header)
        {
			// Uses the same TreeItem type as getProvince, so one tree-walking routine can handle
			// both province and county results.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialcountyTreesResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5326), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取人群兴趣特征标签
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialinterestTypesResponse> getInterest(AuthHeader header)
        {
			// Returns InterestType nodes that nest through their own children arrays to any depth
			// the server sends.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialinterestTypesResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5348), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取推荐标签
        /// </summary>
        /// <param name="header"></param>
        /// <param name="recommendFilter"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialrecommendResponse> recommend(AuthHeader header, MaterialService.RecommendFilter recommendFilter)
        {
			// The filter goes under recommendFilter in MaterialrecommendRequset.
			// RecommendFilter.type is a plain string, so AUTO or SPECIAL is not checked locally,
			// and a wrong value only surfaces in the server's reply.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialrecommendResponse, MaterialService.MaterialrecommendRequset>(header, BuildUrl(Endpoints.StringTable.Get(5374), ""), new PostData<MaterialService.MaterialrecommendRequset>(header, new MaterialService.MaterialrecommendRequset() {recommendFilter = recommendFilter}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取应用行为兴趣标签
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialappResponse> getAppCategory(AuthHeader header)
        {
			// Returns AppCategoryType nodes, a recursive tree like the interest tags.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialappResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5396), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取营销目的名称列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="objectiveType">推广目的类型 0-通用型场景 1-应用下载推广场景 2-销售线索收集场景 3-品牌推广场景； null-全场景</param>
        /// <returns></returns>
		public Result<MaterialService.MaterialconvertInfo> getConvertType(AuthHeader header, int? objectiveType = null)
        {
			// Reuses TargetingPackageType as the request body and fills only objectiveType; every
			// other property stays at its default. Passing null, the default argument, asks for
			// all scenes, according to the parameter doc.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialconvertInfo, MaterialService.TargetingPackageType>(header, BuildUrl(Endpoints.StringTable.Get(5428), ""), new PostData<MaterialService.TargetingPackageType>(header, new MaterialService.TargetingPackageType() {objectiveType = objectiveType}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 转化数据源-查询广告主下的微信转化数据源
        /// </summary>
        /// <param name="header"></param>
        /// <param name="convertMonitorType">30-表单（销售线索，营销获客）；10-公众号（销售线索，营销获客）；5-企微（销售线索）；15-视频号组件线索（销售线索，营销获客）；900-电话咨询（销售线索）；30-表单（品牌推广）、910-联系留资（品牌推广）；</param>
        /// <returns></returns>
		public Result<MaterialService.MaterialadConvertsResponse> getAdConvert(AuthHeader header, int convertMonitorType)
        {
			// The value is a non-nullable int, so it is always present in MaterialconvertRequset.
			// The method adds no check against the codes listed in the parameter doc.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialadConvertsResponse, MaterialService.MaterialconvertRequset>(header, BuildUrl(Endpoints.StringTable.Get(5460), ""), new PostData<MaterialService.MaterialconvertRequset>(header, new MaterialService.MaterialconvertRequset() {convertMonitorType = convertMonitorType}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 通用型标签图包列表
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialwordResponse> getWordPackage(AuthHeader header)
        {
			// Returns WordPackageType entries. Each carries its full tag list in detailWords.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialwordResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5488), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取安卓应用列表
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialandResponse> getAndroidApps(AuthHeader header)
        {
			// Takes no filter. Each AndroidApp in the result carries its own array of
			// ChannelPackage entries.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialandResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5520), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取指定IOS应用信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="appId"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialiosAppResponse> getIosAppByAppId(AuthHeader header, long appId)
        {
			// appId is a non-nullable long in IosAppRequest, so it is always sent. The response
			// holds a single IosApp, not an array.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialiosAppResponse, MaterialService.IosAppRequest>(header, BuildUrl(Endpoints.StringTable.Get(5552), ""), new PostData<MaterialService.IosAppRequest>(header, new MaterialService.IosAppRequest() {appId = appId}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取行业标签
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialindustyResponse> getIndustry(AuthHeader header)
        {
			// Returns a flat list of IndustryType entries, each with an id and a name, without
			// nesting.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialindustyResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5588), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取定向包列表
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialtargetingResponse> getAllTargetingPackage(AuthHeader header)
        {
			// Returns TargetingPackageType entries. Each one embeds a CampaignService.Targeting in
			// its content property.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialtargetingResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5614), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 定向包创意行业查询
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialcreatResponse> getCreativeIndustry(AuthHeader header)
        {
			// Returns CreativeIndustryTree nodes, which link to their parents both through nesting
			// and through parentId.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialcreatResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5662), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取品牌logo列表
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialmcLogosResponse> getLogo(AuthHeader header)
        {
			// Returns McLogo entries. Their logoId values are the ids deleteLogo takes.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialmcLogosResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5704), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 品牌logo管理-上传logo
        /// </summary>
        /// <param name="header"></param>
        /// <param name="logoUrls"></param>
        /// <returns></returns>
		public Result<MaterialService.getImageResponse> uploadLogo(AuthHeader header, string[] logoUrls)
        {
			// Like uploadImage, this sends URLs only. Its response is also parsed as
			// getImageResponse, so the uploaded logos come back as UploadImage entries rather than
			// McLogo entries.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.getImageResponse, MaterialService.MateriallogoUrlsRequset>(header, BuildUrl(Endpoints.StringTable.Get(5722), ""), new PostData<MaterialService.MateriallogoUrlsRequset>(header, new MaterialService.MateriallogoUrlsRequset() {logoUrls = logoUrls}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 品牌logo管理-删除logo
        /// </summary>
        /// <param name="header"></param>
        /// <param name="logoIds"></param>
        /// <returns></returns>
		public Result<object> deleteLogo(AuthHeader header, long[] logoIds)
        {
			// Ids match McLogo.logoId from getLogo, which is nullable, so callers must unwrap each
			// value before building this array.
			return WebApiClient.HuichuanApi.PostWithRetry<object, MaterialService.LogoDeleteRequest>(header, BuildUrl(Endpoints.StringTable.Get(5746), ""), new PostData<MaterialService.LogoDeleteRequest>(header, new MaterialService.LogoDeleteRequest() {logoIds = logoIds}) , 3, false, true, 0);
		}
        
        /// <summary>
        /// 获取落地页列表
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
		public Result<MaterialService.MaterialsitePagesResponse> getSite(AuthHeader header)
        {
			// Takes no filter. Each SitePage in the result gives its page URL in publicUrl.
			return WebApiClient.HuichuanApi.PostWithRetry<MaterialService.MaterialsitePagesResponse, object>(header, BuildUrl(Endpoints.StringTable.Get(5770), ""), new PostData<object>(header) , 3, false, true, 0);
		}
        /// <summary>
        /// Body for deleteImage. Its one long array becomes the whole request payload.
        /// </summary>
        public class UploadImageDeleteRequest
        {
            /// <summary>
            /// 图片的id，列表，可从图片分页查询和上传图片获取。
            /// </summary>
            public long[] imageIds { get; set; }
            public UploadImageDeleteRequest()
            {
            }
        }
        /// <summary>
        /// Body for deleteVideo. It has the same single-array shape as the other delete requests.
        /// </summary>
        public class VideoDeleteRequest
        {
            /// <summary>
            /// 视频的id，可从视频分页查询sdk或者其他方式获取。
            /// </summary>
            public long[] videoIds { get; set; }
            public VideoDeleteRequest()
            {
            }
        }
        /// <summary>
        /// Body for deleteLogo.
        /// </summary>
        public class LogoDeleteRequest
        {
            /// <summary>
            /// 需要删除的品牌logo id
            /// </summary>
            public long[] logoIds { get; set; }
            public LogoDeleteRequest()
            {
            }
        }
        /// <summary>
        /// Body for uploadImage. It carries URLs only, with no file data.
        /// </summary>
        public class MaterialInfo
        {
            /// <summary>
            /// url列表
            /// </summary>
            public string[] imageUrls { get; set; }
            public MaterialInfo()
            {
            }
        }
        /// <summary>
        /// Local input for uploadVideo, never serialized as JSON. buildUploadData reads only
        /// videoPath, and only to check that the file exists and to attach it.
        /// </summary>
        public class UploadVideo
        {
            /// <summary>
            /// 视频名称(字母/数字/下划线/汉字)
            /// </summary>
            public string videoName { get; set; }
            /// <summary>
            /// 需要上传的视频文件本地路径
            /// </summary>
            public string videoPath { get; set; }
            public UploadVideo()
            {
            }
        }
        /// <summary>
        /// Response of getProvince. It wraps the TreeItem array under provinces.
        /// </summary>
        public class MaterialprovincesResponse
        {
            /// <summary>
            /// 省市标签树
            /// </summary>
            public MaterialService.TreeItem[] provinces { get; set; }
            public MaterialprovincesResponse()
            {
            }
        }
        /// <summary>
        /// Shared response of uploadVideo and getVideo.
        /// </summary>
        public class MaterialResponse
        {
            /// <summary>
            /// 视频列表
            /// </summary>
            public MaterialService.McVideo[] mcVideos { get; set; }
            public MaterialResponse()
            {
            }
        }
        public class MaterialcountyTreesResponse
        {
            /// <summary>
            /// 建议地域区县树标签
            /// </summary>
            public MaterialService.TreeItem[] countyTrees { get; set; }
            public MaterialcountyTreesResponse()
            {
            }
        }
        public class MaterialinterestTypesResponse
        {
            /// <summary>
            /// 兴趣特征实体列表
            /// </summary>
            public MaterialService.InterestType[] interestTypes { get; set; }
            public MaterialinterestTypesResponse()
            {
            }
        }
        /// <summary>
        /// Request wrapper for recommend. It puts the filter under one named property instead of at
        /// the top level.
        /// </summary>
        public class MaterialrecommendRequset
        {
            /// <summary>
            /// 推荐标签的过滤条件
            /// </summary>
            public MaterialService.RecommendFilter recommendFilter { get; set; }
            public MaterialrecommendRequset()
            {
            }
        }
        public class MaterialrecommendResponse
        {
            /// <summary>
            /// 推荐标签
            /// </summary>
            public MaterialService.RecommendType[] recommendTypes { get; set; }
            public MaterialrecommendResponse()
            {
            }
        }
        public class MaterialappResponse
        {
            /// <summary>
            /// 应用行为兴趣分类树
            /// </summary>
            public MaterialService.AppCategoryType[] appCategories { get; set; }
            public MaterialappResponse()
            {
            }
        }
        /// <summary>
        /// Response of getConvertType.
        /// </summary>
        public class MaterialconvertInfo
        {
            /// <summary>
            /// 转换目标类型
            /// </summary>
            public MaterialService.ConvertMonitorType[] convertMonitorTypes { get; set; }
            public MaterialconvertInfo()
            {
            }
        }
        /// <summary>
        /// Request wrapper for getAdConvert. Its non-nullable int means a new instance holds 0
        /// until it is set.
        /// </summary>
        public class MaterialconvertRequset
        {
            /// <summary>
            /// 转化数据类型
            /// </summary>
            public int convertMonitorType { get; set; }
            public MaterialconvertRequset()
            {
            }
        }
        public class MaterialadConvertsResponse
        {
            /// <summary>
            /// 转化数据源列表
            /// </summary>
            public MaterialService.AdConvertType[] adConverts { get; set; }
            public MaterialadConvertsResponse()
            {
            }
        }
        public class MaterialwordResponse
        {
            /// <summary>
            /// 标签图包类型列表
            /// </summary>
            public MaterialService.WordPackageType[] wordPackages { get; set; }
            public MaterialwordResponse()
            {
            }
        }
        public class MaterialandResponse
        {
            /// <summary>
            /// 安卓应用列表
            /// </summary>
            public MaterialService.AndroidApp[] androidApps { get; set; }
            public MaterialandResponse()
            {
            }
        }
        public class MaterialiosAppResponse
        {
            /// <summary>
            /// IOS应用信息
            /// </summary>
            public MaterialService.IosApp iosApp { get; set; }
            public MaterialiosAppResponse()
            {
            }
        }
        /// <summary>
        /// Request wrapper for getImage, with the same single-property nesting as the other request
        /// wrappers.
        /// </summary>
        public class MaterialimageFilterRequset
        {
            /// <summary>
            /// 图片过滤条件
            /// </summary>
            public MaterialService.ImageFilter imageFilter { get; set; }
            public MaterialimageFilterRequset()
            {
            }
        }
        public class MaterialindustyResponse
        {
            /// <summary>
            /// 推广行业列表
            /// </summary>
            public MaterialService.IndustryType[] industyTypes { get; set; }
            public MaterialindustyResponse()
            {
            }
        }
        public class MaterialtargetingResponse
        {
            /// <summary>
            /// 定向包类型列表
            /// </summary>
            public MaterialService.TargetingPackageType[] targetingPackageTypes { get; set; }
            public MaterialtargetingResponse()
            {
            }
        }
        public class MaterialcreatResponse
        {
            /// <summary>
            /// 创意行业树
            /// </summary>
            public MaterialService.CreativeIndustryTree[] creativeIndustryTypes { get; set; }
            public MaterialcreatResponse()
            {
            }
        }
        public class MaterialmcLogosResponse
        {
            /// <summary>
            /// 品牌logo列表
            /// </summary>
            public MaterialService.McLogo[] mcLogos { get; set; }
            public MaterialmcLogosResponse()
            {
            }
        }
        public class MateriallogoUrlsRequset
        {
            /// <summary>
            /// logo图片URL
            /// </summary>
            public string[] logoUrls { get; set; }
            public MateriallogoUrlsRequset()
            {
            }
        }
        public class MaterialsitePagesResponse
        {
            /// <summary>
            /// 落地页
            /// </summary>
            public MaterialService.SitePage[] sitePages { get; set; }
            public MaterialsitePagesResponse()
            {
            }
        }
        /// <summary>
        /// Video entry from getVideo and uploadVideo. Its id is an int?, narrower than the long[]
        /// that deleteVideo takes.
        /// </summary>
        public class McVideo
        {
            /// <summary>
            /// 视频id
            /// </summary>
            public int? hcVideoId { get; set; }
            /// <summary>
            /// 视频名称
            /// </summary>
            public string videoName { get; set; }
            /// <summary>
            /// 视频地址
            /// </summary>
            public string videoUrl { get; set; }
            /// <summary>
            /// 视频时长
            /// </summary>
            public int? duration { get; set; }
            /// <summary>
            /// 审核状态
            /// </summary>
            public int? auditState { get; set; }
            public McVideo()
            {
            }
        }
        /// <summary>
        /// Entry in getConvertType's response. lanKey is stored as received and not read anywhere
        /// in this class.
        /// </summary>
        public class ConvertMonitorType
        {
            /// <summary>
            /// 转化类型id
            /// </summary>
            public int? id { get; set; }
            /// <summary>
            /// 转化类型名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 营销目标类型
            /// </summary>
            public int? objType { get; set; }
            public string lanKey { get; set; }
            public ConvertMonitorType()
            {
            }
        }
        /// <summary>
        /// Image entry returned by getImage, uploadImage and uploadLogo. id is what deleteImage
        /// takes, after unwrapping the nullable.
        /// </summary>
        public class UploadImage
        {
            /// <summary>
            /// 图片id
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 原图片url
            /// </summary>
            public string srcImageUrl { get; set; }
            /// <summary>
            /// 图片名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 图片宽度
            /// </summary>
            public int? width { get; set; }
            /// <summary>
            /// 图片高度
            /// </summary>
            public int? height { get; set; }
            /// <summary>
            /// 图片大小
            /// </summary>
            public int? size { get; set; }
            /// <summary>
            /// 平台图片url
            /// </summary>
            public string hcImageUrl { get; set; }
            public UploadImage()
            {
            }
        }
        /// <summary>
        /// Shared response type for the image query and for both upload methods that take URLs.
        /// </summary>
        public class getImageResponse
        {
            /// <summary>
            /// 上传图片返回图片信息
            /// </summary>
            public MaterialService.UploadImage[] uploadImages { get; set; }
            public getImageResponse()
            {
            }
        }
        /// <summary>
        /// Region node shared by getProvince and getCounty. It can receive its child nodes under
        /// either children or cityList, and the children property reconciles the two.
        /// </summary>
        public class TreeItem
        {
            /// <summary>
            /// Backing store for the children setter only. cityList has its own separate
            /// auto-property.
            /// </summary>
            private MaterialService.TreeItem[] childItems;
            /// <summary>
            /// 地域id
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 地域名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 地方id列表，有下一级市的地域列表时返回该列表
            /// </summary>
            public MaterialService.TreeItem[] children
            {
                // cityList takes priority. Example: if cityList holds [A, B] and children was set
                // to [C], reading children yields [A, B]. Only when cityList is null is the stored
                // childItems returned, so callers that read children see a province's cities
                // whichever property carried them.
                get
                {
                    if (cityList != null)
                    {
                        return cityList;
                    }
                    return childItems;
                }
                // Writing children only changes childItems. It has no visible effect on reads
                // while cityList is non-null.
                set
                {
                    childItems = value;
                }
            }
            /// <summary>
            /// 下一级市的地域列表
            /// </summary>
            public MaterialService.TreeItem[] cityList { get; set; }
            public TreeItem()
            {
            }
        }
        /// <summary>
        /// Two-level shape: a province with a flat list of CityType, with no deeper nesting.
        /// TreeItem, by contrast, nests TreeItem to any depth.
        /// </summary>
        public class ProvinceTree
        {
            /// <summary>
            /// 省id
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 省名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 省下面的城市
            /// </summary>
            public MaterialService.CityType[] cityList { get; set; }
            public ProvinceTree()
            {
            }
        }
        /// <summary>
        /// Leaf node for ProvinceTree. It has no children.
        /// </summary>
        public class CityType
        {
            /// <summary>
            /// 市id
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 市名称
            /// </summary>
            public string name { get; set; }
            public CityType()
            {
            }
        }
        /// <summary>
        /// Recursive county node. A null children array marks a leaf, as its own doc allows.
        /// </summary>
        public class CountyTree
        {
            /// <summary>
            /// 区县id
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 区县名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 区县标签树，允许为空
            /// </summary>
            public MaterialService.CountyTree[] children { get; set; }
            public CountyTree()
            {
            }
        }
        public class InterestType
        {
            /// <summary>
            /// 兴趣特征标签值
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 兴趣特征标签名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子标签列表
            /// </summary>
            public MaterialService.InterestType[] children { get; set; }
            public InterestType()
            {
            }
        }
        /// <summary>
        /// Entry from recommend. Its count fields are nullable, so a missing value reads as null
        /// rather than 0.
        /// </summary>
        public class RecommendType
        {
            /// <summary>
            /// 标签id
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 标签名
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 点击量
            /// </summary>
            public int? uv { get; set; }
            /// <summary>
            /// 浏览量
            /// </summary>
            public int? pv { get; set; }
            public RecommendType()
            {
            }
        }
        /// <summary>
        /// Filter for recommend. Leaving maxNum null and the arrays null keeps them unset instead
        /// of sending 0 or an empty list.
        /// </summary>
        public class RecommendFilter
        {
            /// <summary>
            /// 标签最大数量
            /// </summary>
            public long? maxNum { get; set; }
            /// <summary>
            /// 排除词
            /// </summary>
            public string[] excludes { get; set; }
            /// <summary>
            /// 种子词
            /// </summary>
            public string[] seeds { get; set; }
            /// <summary>
            /// AUTO:自动，SPECIAL:特定
            /// </summary>
            public string type { get; set; }
            public RecommendFilter()
            {
            }
        }
        /// <summary>
        /// Filter for getImage. include is an int? following the 1 and 2 codes in its doc, so null
        /// leaves the choice unset.
        /// </summary>
        public class ImageFilter
        {
            /// <summary>
            /// 图片大小
            /// </summary>
            public MaterialService.ImageSize[] imageSizes { get; set; }
            /// <summary>
            /// 图片名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 包含系统创意图1:包含2:不包含
            /// </summary>
            public int? include { get; set; }
            public ImageFilter()
            {
            }
        }
        /// <summary>
        /// Width and height pair used in ImageFilter.imageSizes to pick images by dimension.
        /// </summary>
        public class ImageSize
        {
            /// <summary>
            /// 图片宽度
            /// </summary>
            public int? width { get; set; }
            /// <summary>
            /// 图片高度
            /// </summary>
            public int? height { get; set; }
            public ImageSize()
            {
            }
        }
        public class IndustryType
        {
            /// <summary>
            /// 行业标签ID
            /// </summary>
            public int? id { get; set; }
            /// <summary>
            /// 行业标签名称
            /// </summary>
            public string name { get; set; }
            public IndustryType()
            {
            }
        }
        /// <summary>
        /// Creative industry node. Each node holds both its children and its parentId, so the tree
        /// can be walked downward or matched upward.
        /// </summary>
        public class CreativeIndustryTree
        {
            /// <summary>
            /// 数据值
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子节点
            /// </summary>
            public MaterialService.CreativeIndustryTree[] children { get; set; }
            /// <summary>
            /// 父类id
            /// </summary>
            public long? parentId { get; set; }
            public CreativeIndustryTree()
            {
            }
        }

        /// <summary>
        /// Logo entry from getLogo. logoId is the value deleteLogo takes.
        /// </summary>
        public class McLogo
        {
            /// <summary>
            /// logo id
            /// </summary>
            public long? logoId { get; set; }
            /// <summary>
            /// logo图片名称
            /// </summary>
            public string logoName { get; set; }
            /// <summary>
            /// 审核状态,取值为:0-待审核,1-审核通过,3-审核未通过
            /// </summary>
            public int? auditState { get; set; }
            /// <summary>
            /// logo图片url
            /// </summary>
            public string logoUrl { get; set; }
            public McLogo()
            {
            }
        }

        /// <summary>
        /// Landing page entry from getSite. All fields are nullable or strings, so any may be
        /// absent.
        /// </summary>
        public class SitePage
        {
            /// <summary>
            /// 页面id
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 页面名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 着陆页url
            /// </summary>
            public string publicUrl { get; set; }
            /// <summary>
            /// (域名)站点url
            /// </summary>
            public string snapshot { get; set; }
            /// <summary>
            /// 行业及子行业详细数据
            /// </summary>
            public string industryDesc { get; set; }
            public SitePage()
            {
            }
        }


        /// <summary>
        /// Android app entry from getAndroidApps. Its per-channel download and deep-link data sits
        /// in channelPackages, not on the app itself.
        /// </summary>
        public class AndroidApp
        {
            /// <summary>
            /// 应用Id
            /// </summary>
            public long? appId { get; set; }
            /// <summary>
            /// 应用名称
            /// </summary>
            public string appName { get; set; }
            /// <summary>
            /// 应用Icon地址
            /// </summary>
            public string appIcon { get; set; }
            /// <summary>
            /// 应用最大版本
            /// </summary>
            public long? maxVersionCode { get; set; }
            /// <summary>
            /// 应用行业类型
            /// </summary>
            public int? appType { get; set; }
            /// <summary>
            /// 应用商店状态
            /// </summary>
            public string appStoreMsg { get; set; }
            /// <summary>
            /// 应用商店状态 true可选 false不可选
            /// </summary>
            public bool? appStoreSelectable { get; set; }
            /// <summary>
            /// 应用渠道包列表
            /// </summary>
            public MaterialService.ChannelPackage[] channelPackages { get; set; }
            /// <summary>
            /// PP应用上下架状态  0：上架 1：下架 2：审核中除了下架
            /// </summary>
            public int? ppState { get; set; }
            public AndroidApp()
            {
            }
        }
        /// <summary>
        /// Request body for getIosAppByAppId. Being non-nullable, appId reads 0 on a new instance.
        /// </summary>
        public class IosAppRequest
        {
            /// <summary>
            /// 需要查询的应用Id
            /// </summary>
            public long appId { get; set; }
            public IosAppRequest()
            {
            }
        }
        /// <summary>
        /// One channel package of an AndroidApp. Its URLs and version code are specific to the
        /// channel.
        /// </summary>
        public class ChannelPackage
        {
            /// <summary>
            /// 应用在SDK渠道的标识
            /// </summary>
            public long? channelApkId { get; set; }
            /// <summary>
            /// 渠道应用包唯一标识
            /// </summary>
            public long? packageKey { get; set; }
            /// <summary>
            /// 应用包大版本号
            /// </summary>
            public string packageVersion { get; set; }
            /// <summary>
            /// 应用包渠道名称
            /// </summary>
            public string channelName { get; set; }
            /// <summary>
            /// 应用包渠道ID
            /// </summary>
            public string channelId { get; set; }
            /// <summary>
            /// 应用深层页地址
            /// </summary>
            public string targetUrl { get; set; }
            /// <summary>
            /// 应用AndroidApp深层页地址
            /// </summary>
            public string androidTargetUrl { get; set; }
            /// <summary>
            /// 应用Android下载地址
            /// </summary>
            public string androidDownloadUrl { get; set; }
            /// <summary>
            /// 应用最新版本
            /// </summary>
            public long? apkVersionCode { get; set; }
            /// <summary>
            /// 渠道类型
            /// </summary>
            public int? cpType { get; set; }
            public ChannelPackage()
            {
            }
        }

        /// <summary>
        /// Single app record returned inside MaterialiosAppResponse.
        /// </summary>
        public class IosApp
        {
            /// <summary>
            /// 应用Id
            /// </summary>
            public long? appId { get; set; }
            /// <summary>
            /// 应用名称
            /// </summary>
            public string appName { get; set; }
            /// <summary>
            /// 应用Icon地址
            /// </summary>
            public string appIcon { get; set; }
            /// <summary>
            /// 应用商店地址
            /// </summary>
            public string targetUrl { get; set; }
            /// <summary>
            /// IOS应用商店地址
            /// </summary>
            public string iosTargetUrl { get; set; }
            /// <summary>
            /// 应用Ios下载地址
            /// </summary>
            public string iosDownloadUrl { get; set; }
            /// <summary>
            /// PP应用详情页地址(广点通用)
            /// </summary>
            public string ppIosDetailUrl { get; set; }
            /// <summary>
            /// ios应用状态 1-上架 2-下架 4-首发中
            /// </summary>
            public int? state { get; set; }
            /// <summary>
            /// ios应用下架原因
            /// </summary>
            public string offReason { get; set; }
            public IosApp()
            {
            }
        }
        /// <summary>
        /// Recursive app behaviour category returned by getAppCategory.
        /// </summary>
        public class AppCategoryType
        {
            /// <summary>
            /// 标签值
            /// </summary>
            public int? value { get; set; }
            /// <summary>
            /// 应用行为标签名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 子标签列表
            /// </summary>
            public MaterialService.AppCategoryType[] children { get; set; }
            public AppCategoryType()
            {
            }
        }
        /// <summary>
        /// Conversion source from getAdConvert. platform is nullable because its doc gives a null
        /// case alongside the numeric codes.
        /// </summary>
        public class AdConvertType
        {
            /// <summary>
            /// 转化源ID
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 转化源名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 关联数据来源平台 30-公众号（销售线索，营销获客）；25-淘宝；15-微信视频号；10-快手；5-微信；0-巨量；null:域名-linkTO行为,DEEP_LINK-deeplink行为,VIEW_CONTENT-支付宝应用行为
            /// </summary>
            public int? platform { get; set; }
            /// <summary>
            /// 关联域名or应用下载&目标转化行为
            /// </summary>
            public int? convertType { get; set; }
            /// <summary>
            /// 关联深度转化行为
            /// </summary>
            public int? deepConvertType { get; set; }
            public AdConvertType()
            {
            }
        }
        /// <summary>
        /// Tag package from getWordPackage. converageRate is a non-nullable float, so a new
        /// instance holds 0 and an unset rate cannot be told apart from a real 0.
        /// </summary>
        public class WordPackageType
        {
            /// <summary>
            /// 标签图包ID
            /// </summary>
            public long? id { get; set; }
            /// <summary>
            /// 标签图包名称
            /// </summary>
            public string packageName { get; set; }
            /// <summary>
            /// 0 主力标签 1自定义标签
            /// </summary>
            public int? packageType { get; set; }
            /// <summary>
            /// 标签图包描述
            /// </summary>
            public string packageTypeDesc { get; set; }
            /// <summary>
            /// 默认标语
            /// </summary>
            public string defaultWord { get; set; }
            /// <summary>
            /// 覆盖用户量
            /// </summary>
            public int? packageSize { get; set; }
            /// <summary>
            /// 外采覆盖率
            /// </summary>
            public float converageRate { get; set; }
            /// <summary>
            /// 标签图列表全部标签
            /// </summary>
            public string[] detailWords { get; set; }
            public WordPackageType()
            {
            }
        }

        /// <summary>
        /// Serves both as an element of getAllTargetingPackage's response and as the request body
        /// of getConvertType, where only objectiveType is filled. content is typed through the
        /// CampaignService alias declared in the using directives at the top.
        /// </summary>
        public class TargetingPackageType
        {
            /// <summary>
            /// 定向类型id
            /// </summary>
            public int? id { get; set; }
            /// <summary>
            /// 定向包名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 营销目标类型 10--创意传播 20--推广网站 30--应用下载 40--销售线索收集，50--品销宝推广 60--达人加热种草，100--聚合推广 110--直播推广 120570--执行通投，不传入返回所有类型；其中200--获取通用型（非专业版），不传入返回非专业版定向包；30--770获取专业定向包；500返回所有定向包
            /// </summary>
            public int? objectiveType { get; set; }
            /// <summary>
            /// 价值最大化优化目标
            /// </summary>
            public int? optTarget { get; set; }
            /// <summary>
            /// 定向配置
            /// </summary>
            public CampaignService.Targeting content { get; set; }
            /// <summary>
            /// 定向包名称
            /// </summary>
            public string targetingGroupName { get; set; }
            /// <summary>
            /// 覆盖用户量
            /// </summary>
            public int? coverageSize { get; set; }
            /// <summary>
            /// 推广计划数
            /// </summary>
            public int? campaignNum { get; set; }
            public TargetingPackageType()
            {
            }
        }
    }
}
