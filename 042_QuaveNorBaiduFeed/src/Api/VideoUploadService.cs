using System;
using System.IO;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Baidu.Feed.Api
{
    public class VideoUploadService : serviceBaisc
    {
        public class VideoSlicingRequest
        {
            public string videoid { get; set; }
            public string format { get; set; }
            public string fileMd5 { get; set; }
            public string uploadId { get; set; }
            public string base64Content { get; set; }
            public int partNo { get; set; }
            public string partMd5 { get; set; }
            public int partSize { get; set; }
            public int maxPartNo { get; set; }
            /// <summary>
            /// Nullable, so it can be left unset rather than sent as 0.
            /// </summary>
            public int? endFlag { get; set; }
        }

        public class VideoUrlItem
        {
            public string videoName { get; set; }
            public string url { get; set; }
        }

        public class TransferVideo
        {
            public long id { get; set; }
            /// <summary>
            /// This is long here, as VideoType.videoid is. Ids in the range of the sample
            /// 873668154646577888 do not fit an int.
            /// </summary>
            public long videoid { get; set; }
            public int userid { get; set; }
            public string url { get; set; }
            /// <summary>
            /// Capacity is in KB, for example 3392.545 for a transcoded copy.
            /// </summary>
            public double capacity { get; set; }
            public string format { get; set; }
            public int width { get; set; }
            public int height { get; set; }
            public double bitRate { get; set; }
            public double frameRate { get; set; }
            /// <summary>
            /// -1 means not transcoded, 0 means sending for transcoding failed, 2 means sent
            /// successfully, and 3 means transcoding is in progress.
            /// </summary>
            public int transferStatus { get; set; }
            public string transferMd5 { get; set; }
            /// <summary>
            /// 0 is the original, 1 is high definition and 2 is standard definition.
            /// </summary>
            public int transcodeType { get; set; }
        }

        public class AddVideoRequest
        {
            public string file { get; set; }
            public Params @params { get; set; }
        }

        public class Params
        {
            public string format { get; set; }
            public int source { get; set; }
            public string videoName { get; set; }
            public string httpProtocol { get; set; }
            //"format": "mp4",  --视频格式（mp4、avi、mkv，默认为空）
            //"source": 1,      --视频来源（1：闪现，9：小游戏）
            //"videoName": "", --视频文件名
            //"httpProtocol": "http/https"  --当source=1时必传，用于对视频链接做必要处理，透传给返回值中的url
        }

        public class VideoType
        {
            public long userid { get; set; }
            public long addTime { get; set; }
            public double audioRate { get; set; }
            public string auditContent { get; set; }
            public double bitRate { get; set; }
            public double capacity { get; set; }
            public string content { get; set; }
            public int duration { get; set; }
            public string format { get; set; }
            public double frameRate { get; set; }
            public int height { get; set; }
            public long modTime { get; set; }
            public int source { get; set; }
            public string thumbnail { get; set; }
            /// <summary>
            /// Per the notes below, the file may be used only once this is true.
            /// </summary>
            public bool uploaded { get; set; }
            public string url { get; set; }
            public string videoCodec { get; set; }
            public string videoContentMd5 { get; set; }
            public long videoid { get; set; }
            public string videoMd5 { get; set; }
            public string videoName { get; set; }
            /// <summary>
            /// The sum of the video and audio bit rates.
            /// </summary>
            public double videoRate { get; set; }
            public int width { get; set; }
            public int istranscode { get; set; }
            public long fromUserId { get; set; }
            /// <summary>
            /// -1 means not yet on the CDN, and 2 means uploaded to the CDN.
            /// </summary>
            public int deliverStatus { get; set; }
            public TransferVideo[] transferVideos { get; set; }
            //返回参数	示例值	参数类型	描述
            //userid	9520094588	long	视频账户id
            //addTime	1565971732000	long	视频添加时间时间戳（精确到毫秒）
            //audioRate	125.95	double	音频码率
            //auditContent		String	审核定义（目前仅为空）
            //bitRate	346.06	double	视频码率
            //capacity	4172.4060	double	视频容量（单位：KB）
            //content		String	视频文案（目前仅为空）
            //duration	89 int	视频时长（单位：秒）
            //format	mp4	String	视频格式（mp4、avi、mkv）
            //frameRate	29.97	double	视频帧率
            //height	816	int	视频高度 宽度/高度
            //modTime	1565971732000	long	视频修改时间时间戳（精确到毫秒）
            //source	1	int	视频来源（1：闪现，9：小游戏）
            //thumbnail	黑底.png	String	视频封面（目前为空）
            //uploaded	true	boolean	是否已上传至服务器（为true时，接入方才可以使用该文件）
            //url	xxx	String	资源文件访问地址
            //videoCodec	yuv420p	String	视频编码器（目前为空）
            //videoContentMd5	AaYXG1W0kB3IlGyDIYN7HQ==	String	视频内容md5
            //videoid	873668154646577888	long	视频id
            //videoMd5	比对码MD5用于校验([视频内容MD5]+[视频封面图URL]+[视频标题])后得出	String	比对码md5
            //videoName		String	视频文件名
            //videoRate	346.06	double	视频码率（视频码率和音频码率总和）
            //width	540	int	视频宽度 宽度/高度
            //istranscode	0	int	是否转码0：非 1：是
            //fromUserId	123456	long	被转码的视频id（xx版本）
            //deliverStatus	2	int	视频上传至cdn状态（xx版本）
            //-1（默认的视频未上传至cdn状态）、2（视频已上传至cdn）
            //transferVideos	--	[]VideoTransferDTO	[]VideoTransferDTO
            //		xx版（start）	--
            //		id	123159208226	long	视频转码至cdn的视频id
            //		videoid	873668154646577888	long	视频id（自增）
            //		userid	123456	long	视频账户id
            //		url	manager.cdn.baidu.com/v1/video/cdn/730386_96a54.mp4	String	视频url
            //		capacity	3392.545	double	视频容量（KB）
            //		format	mp4	String	视频格式（mp4、avi、mkv，默认为空）
            //		width	1280	int	视频宽度（1280）
            //		height	720	int	视频高度（720
            //		bitRate	1385.04	double	视频码率（视频码率和音频码率总和）
            //		frameRate	29.994	double	视频帧率
            //		transferStatus	2	int	视频转码状态（ -1：（默认的视频未转码状态)、0：发送转码失败、2 ：发送转码成功、 3 ：转码中）
            //		transferMd5	e48e13207341b6bffb7fb1622282247b	string	视频转码至cdn的视频文件md5
            //		transcodeType	0	int	转码类型0：原始 1：高清 2：标清
            //		xx版（end）	--
        }

        /// <summary>
        /// Result type of addVideo only. The get and upload-by-URL calls return the base VideoType
        /// with numeric timestamps.
        /// </summary>
        public class AddVideoType : VideoType
        {
            /// <summary>
            /// These hide the inherited long millisecond timestamps of the same names, so the add
            /// response deserializes addTime and modTime as DateTime. The base VideoType keeps them
            /// as longs, for example 1565971732000.
            /// </summary>
            public DateTime addTime { get; set; }
            public DateTime modTime { get; set; }
        }

        public class Content
        {
            public string format { get; set; }
            public double capacity { get; set; }
            public int height { get; set; }
            public int width { get; set; }
            public double bitRate { get; set; }
            public double frameRate { get; set; }
            public double audioRate { get; set; }
            public int duration { get; set; }
            public string thumbnail { get; set; }
            public string videoCodec { get; set; }
            public string audioCodec { get; set; }
            public double videoRate { get; set; }
        }

        public class GetVideoRequest
        {
            /// <summary>
            /// Video ids are 64-bit, for example 873668154646577888, and need long rather than int.
            /// </summary>
            public long[] ids { get; set; }
            /// <summary>
            /// pageSize and pageNo are nullable so paging can be omitted. With ids set, the lookup
            /// is by id.
            /// </summary>
            public int? pageSize { get; set; }
            public int? pageNo { get; set; }
        }

        public class DeleteVideoRequest
        {
            public long[] videoids { get; set; }
        }

        public class UploadVideoByUrlsRequest
        {
            /// <summary>
            /// The property name is the JSON key for the list, so renaming it changes the request
            /// body.
            /// </summary>
            public VideoUrlItem[] uploadVideoByUrls { get; set; }
        }

        public class GetVideoTextRequest
        {
            public string title { get; set; }
        }

        public class GetVideoTextResponse
        {
            public string videoText { get; set; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<AddVideoType> addVideo(AuthHeader header, AddVideoRequest req)
        {
            // Unlike the other calls, this posts the multipart form under the FeedAppData path and
            // passes no third argument to PostResult.
            return PostResult<AddVideoType>("/FeedAppData/v3/videos/add", MakePostReq(header, req));
        }

        /// <summary>
        /// Builds a multipart form rather than the JSON body PostData produces. The credentials and
        /// token go in as separate form fields next to the params JSON and the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private HttpUpload MakePostReq(AuthHeader o, AddVideoRequest r)
        {
            var p = new PostHeader(o);
            var post = new HttpUpload();
            post.SetFieldValue("username", o.Username);
            post.SetFieldValue("password", o.Password);
            post.SetFieldValue("accesstoken", o.Username);
            post.SetFieldValue("token", p.token);
            // Null properties are dropped from the params JSON, so unset strings such as videoName
            // are left out. The int field source is always sent, as 0 when unset. Per the notes on
            // Params, httpProtocol must be set when source is 1.
            post.SetFieldValue("params", MyJson.SerializeObjectIgnoreNull(r.@params));
            // The file part and its Digest are added only when the path names an existing file.
            // Otherwise the form is sent with credentials and params alone, and no file part.
            if (File.Exists(r.file))
            {
                post.SetFieldValue("file", r.file, @"application/octet-stream");
                // Digest is the MD5 of the same file's content, so it must be computed from the
                // path that was attached above.
                post.SetFieldValue("Digest", MyMD5.GetFileMD5(r.file));
            }
            return post;
        }

        /// <summary>
        /// 推广视频上传 - 根据文件链接URL上传视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<VideoType> uploadVideoByUrlFeed(AuthHeader header, VideoUrlItem[] datas)
        {
            var p = new PostData<UploadVideoByUrlsRequest>(header);
            p.body = new UploadVideoByUrlsRequest()
            {
                uploadVideoByUrls = datas
            };
            // Every JSON-body call in this class passes 3 as the third argument to PostResult.
            return PostResult<VideoType>("/v1/uploadVideoByUrl", p.Data(), 3);
        }

        /// <summary>
        /// 推广视频上传 - 获取视频详情
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<VideoType> getVideoFeed(AuthHeader header, GetVideoRequest req)
        {
            var p = new PostData<GetVideoRequest>(header);
            p.body = req;
            return PostResult<VideoType>("/v3/videos/get", p.Data(), 3);
        }

        /// <summary>
        /// 推广视频上传 - 删除视频
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<object> deleteVideoFeed(AuthHeader header, DeleteVideoRequest req)
        {
            var p = new PostData<DeleteVideoRequest>(header);
            p.body = req;
            return PostResult<object>("/v1/deleteVideo", p.Data(), 3);
        }

        /// <summary>
        /// 推广视频上传 - 获取推荐文案
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<GetVideoTextResponse> getVideoTextFeed(AuthHeader header, string title)
        {
            // The title is the only input. The suggested copy comes back in videoText.
            var p = new PostData<GetVideoTextRequest>(header);
            p.body = new GetVideoTextRequest()
            {
                title = title
            };
            return PostResult<GetVideoTextResponse>("/v1/getVideoText  ", p.Data(), 3);
        }
    }
}
