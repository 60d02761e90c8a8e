/*
 * Wraps the image-management requests: each public method builds a PostData<T> from the caller's
 * AuthHeader, sets a request object as its body, and posts api.Data() through Http.HttpPost to get
 * back a typed Result. addImage, getImage, updateImage and deleteImage post to
 * BaseUrlInterfaceFengche, while addCropImage and getDefaultVideoCoverFeed post to
 * BaseUrlMaterial. The nested serializable classes are the request and response shapes passed
 * through those calls. No state lives on the service between calls, because every method builds
 * its own PostData from the header it is given, so calls need no set order.
 */
using System;
using System.Runtime.CompilerServices;
using static QuaveNor.Baidu.Feed.Api.ImageService;
using static QuaveNor.Baidu.Feed.BaseUrl;

namespace QuaveNor.Baidu.Feed.Api
{
    /// <summary>
    ///图片管理相关接口
    /// </summary>
    public class ImageService : serviceBaisc
    {
        /// <summary>
        ///  批量新增图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="addImage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ImageType> addImage(AuthHeader header, addImageRequest addImage)
        {
            // A new PostData is built on each call, so the header passed in applies to this
            // request only.
            var api = new PostData<addImageRequest>(header);
            // The body is assigned before api.Data() is called below, so the posted payload is
            // built after the image list is set.
            api.body = addImage;
            // The result is typed as a single ImageType even though the request carries an array
            // of images.
            return Http.HttpPost<ImageType>(BaseUrlInterfaceFengche, api.Data(), 3);
        }

        /// <summary>
        ///  查询图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="getImage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getImageResponse> getImage(AuthHeader header, getImageRequest getImage)
        {
            // The filter object is passed through as is, so any filter arrays or nullable paging
            // fields left unset reach the post the same way.
            var api = new PostData<getImageRequest>(header);
            api.body = getImage;
            // Pages and totals come back in getImageResponse.pageInfo, next to the images array.
            return Http.HttpPost<getImageResponse>(BaseUrlInterfaceFengche, api.Data(), 3);
        }

        /// <summary>
        ///  更新图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="updateImage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ImageType> updateImage(AuthHeader header, updateImageRequest updateImage)
        {
            // The request wraps a whole ImageType array, so callers reuse objects returned earlier
            // and set the collected state and description on them.
            var api = new PostData<updateImageRequest>(header);
            api.body = updateImage;

            // Same endpoint and result type as addImage. Only the body type differs.
            return Http.HttpPost<ImageType>(BaseUrlInterfaceFengche, api.Data(), 3);
        }

        /// <summary>
        ///  删除图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="imageIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ImageType> deleteImage(AuthHeader header, string[] imageIds)
        {
            // Callers pass only the ids. The method wraps them in a deleteImageRequest itself, so
            // the array is neither checked nor copied here.
            var api = new PostData<deleteImageRequest>(header);
            api.body = new deleteImageRequest() { imageIds = imageIds };

            // Posted to BaseUrlInterfaceFengche like the other image calls, with the result read
            // as a single ImageType.
            return Http.HttpPost<ImageType>(BaseUrlInterfaceFengche, api.Data(), 3);
        }

        /// <summary>
        ///  根据指定位置裁剪图片，适用于主体识别后无法自动裁剪的图片
        /// </summary>
        /// <param name="header"></param>
        /// <param name="addCropImage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<ImageType> addCropImage(AuthHeader header, addCropImageRequest addCropImage)
        {
            // The crop request goes to the same kind of PostData wrapper. Only the base URL
            // differs from the other image calls.
            var api = new PostData<addCropImageRequest>(header);
            api.body = addCropImage;
            // This call uses BaseUrlMaterial instead of BaseUrlInterfaceFengche. It still yields
            // an ImageType for the cropped image.
            return Http.HttpPost<ImageType>(BaseUrlMaterial, api.Data(), 3);

        }

        /// <summary>
        ///  获取视频对应的封面比例
        /// </summary>
        /// <param name="header"></param>
        /// <param name="videoId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getDefaultVideoCoverFeedResponse> getDefaultVideoCoverFeed(AuthHeader header, long videoId)
        {
            // The plain long argument is wrapped in a request object here, so callers never build
            // getDefaultVideoCoverFeedRequest themselves.
            var api = new PostData<getDefaultVideoCoverFeedRequest>(header);
            // The long converts implicitly to the nullable videoId, so a request built by this
            // method always has a value there.
            api.body = new getDefaultVideoCoverFeedRequest() { videoId = videoId };
            // Shares BaseUrlMaterial with addCropImage.
            return Http.HttpPost<getDefaultVideoCoverFeedResponse>(BaseUrlMaterial, api.Data(), 3);
        }
        #region 结构体 
        /// <summary>
        /// One entry of addImageRequest.images. It holds the file content as text in content, plus
        /// a desc.
        /// </summary>
        [Serializable]
        public class AddImageType
        {
            /// <summary>
            /// base64编码后的文件内容
            /// </summary>
            public string content { get; set; }

            /// <summary>
            /// 添加图片时对该图片含义的描述
            /// </summary>
            public string desc { get; set; }
        }
        /// <summary>
        /// Shared result shape. It is the return type of the add, update, delete and crop calls,
        /// and the element type of both getImageResponse.images and updateImageRequest.imageTypes.
        /// </summary>
        [Serializable]
        public class ImageType
        {
            /// <summary>
            /// 图片id
            /// </summary>
            public string imageId { get; set; }
            /// <summary>
            ///图片url
            /// </summary>
            public string url { get; set; }
            /// <summary>
            ///图片宽度
            /// </summary>
            public int width { get; set; }
            /// <summary>
            ///图片高度
            /// </summary>
            public int height { get; set; }
            /// <summary>
            /// 图片字节数或bit速率
            /// </summary>
            public double size { get; set; }

            /// <summary>
            /// 图片格式:jpg,bmp,png,gif,按类型过滤时需要小写
            /// </summary>
            public string format { get; set; }
            /// <summary>
            /// 上传时间戳
            /// </summary>
            public string date { get; set; }

            /// <summary>
            /// 添加图片时的描述
            /// </summary>
            public string desc { get; set; }
            /// <summary>
            /// 文件的MD5摘要
            /// </summary>
            public string signature { get; set; }

            /// <summary>
            /// 图片来源：1-用户上传，2-agent上传，3-直播截图
            /// </summary>
            public int source { get; set; }
            /// <summary>
            /// 是否收藏该图片
            /// </summary>
            public int isCollected { get; set; }
        }

        /// <summary>
        /// Paging data returned by getImage. totalNumber and totalPage are long, while page is int.
        /// </summary>
        [Serializable]
        public class PageInfoType
        {
            /// <summary>
            /// 当前页
            /// </summary>
            public int page { get; set; }

            /// <summary>
            /// 分页描述
            /// </summary>
            public string desc { get; set; }

            /// <summary>
            ///图片总数 
            /// </summary>
            public long totalNumber { get; set; }

            /// <summary>
            /// 总页数
            /// </summary>
            public long totalPage { get; set; }
        }
        /// <summary>
        /// Body for addImage. Several images are sent in one post through the images array.
        /// </summary>
        [Serializable]
        public class addImageRequest
        {
            /// <summary>
            /// 图片列表
            /// </summary>
            public AddImageType[] images { get; set; }
        }

        /// <summary>
        /// Body for getImage. The array filters can each hold several values, and page, pageSize
        /// and isCollected are nullable so that unset differs from an explicit zero.
        /// </summary>
        [Serializable]
        public class getImageRequest
        {
            /// <summary>
            /// 根据分辨率过滤
            /// </summary>
            public int[] resolution { get; set; }
            /// <summary>
            /// 根据文件大小过滤
            /// </summary>
            public int[] size { get; set; }
            /// <summary>
            /// 根据文件格式过滤，可选参数：jpg,bmp,png,gif
            /// </summary>
            public string[] format { get; set; }
            /// <summary>
            /// 根据时间过滤，可选参数：1天前-1，7天前-2，30天前-3
            /// </summary>
            public string[] date { get; set; }
            /// <summary>
            /// 当前页码，从1开始
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 每页条数，默认20
            /// </summary>
            public int? pageSize { get; set; }
            /// <summary>
            /// 是否只返回已收藏的图片，默认0，全部
            /// </summary>
            public int? isCollected { get; set; }
        }

        /// <summary>
        /// Response of getImage, pairing one page of images with its pageInfo.
        /// </summary>
        [Serializable]
        public class getImageResponse
        {
            /// <summary>
            /// The image records for the requested page.
            /// </summary>
            public ImageType[] images { get; set; }
            /// <summary>
            /// Describes where this page sits among all matching images.
            /// </summary>
            public PageInfoType pageInfo { get; set; }
        }
        /// <summary>
        /// Body for updateImage. It reuses ImageType, so the records can come straight from
        /// getImage or addImage results.
        /// </summary>
        [Serializable]
        public class updateImageRequest
        {
            /// <summary>
            /// 图片列表,上传图片时返回的imageId，收藏状态，图片描述
            /// </summary>
            public ImageType[] imageTypes { get; set; }
        }



        /// <summary>
        /// Built inside deleteImage from the caller's id array. It is not meant to be filled in by
        /// callers.
        /// </summary>
        [Serializable]
        public class deleteImageRequest
        {
            /// <summary>
            /// 图片列表,上传图片时返回的imageId
            /// </summary>
            public string[] imageIds { get; set; }
        }

        /// <summary>
        /// Body for addCropImage. Width and height are the target size, and srcUrl must point to an
        /// image that was already uploaded.
        /// </summary>
        [Serializable]
        public class addCropImageRequest
        {
            /// <summary>
            /// 图片存储地址，图片需为已上传的图片
            /// </summary>
            public string srcUrl { get; set; }
            /// <summary>
            /// 裁剪的目标宽度
            /// </summary>
            public int width { get; set; }
            /// <summary>
            /// 裁剪的目标高度
            /// </summary>
            public int height { get; set; }


            /// <summary>
            /// 裁剪出图片的备注信息，不超过50个字符
            /// </summary>
            public string desc { get; set; }
        }
        /// <summary>
        /// Request for getDefaultVideoCoverFeed. Only videoId is sent.
        /// </summary>
        [Serializable]
        public class getDefaultVideoCoverFeedRequest
        {
            /// <summary>
            /// Nullable, but getDefaultVideoCoverFeed always fills it from its long parameter.
            /// </summary>
            public long? videoId { get; set; }
        }

        /// <summary>
        /// Result of getDefaultVideoCoverFeed. verticalCover and horizontalCover are strings
        /// holding index text, not numbers, so callers must parse them and handle the empty case.
        /// </summary>
        [Serializable]
        public class getDefaultVideoCoverFeedResponse
        {
            /// <summary>
            /// 适配的裁剪状态。
            /// </summary>
            /// <remarks>可能取值：
            /// 1：适配成功；
            /// 2：适配失败；
            /// </remarks>
            public int status { get; set; }

            /// <summary>
            /// 原始视频素材在file_list里的索引信息，如[0], [1]
            /// </summary>
            /// <remarks>注意索引信息是从0开始
            /// 可能返回空字符 “”，代表无竖版裁剪
            /// </remarks>
            public string verticalCover { get; set; }

            /// <summary>
            /// 原始视频素材在file_list里的索引信息，如[0], [1]
            /// </summary>
            /// <remarks>注意索引信息是从0开始
            /// 可能返回空字符 “”，代表无横版裁剪
            /// </remarks>
            public string horizontalCover { get; set; }

            /// <summary>
            /// 裁剪失败原因，status=2时返回
            /// </summary>
            public string failReason { get; set; }
        }
        #endregion
    }
}
