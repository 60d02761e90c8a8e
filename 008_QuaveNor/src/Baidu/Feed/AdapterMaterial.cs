/*
 * Static mapping helpers that convert between the QuaveNor.Baidu.Feed.Model types and the request
 * and response types of the feed API services. They cover crowd packages, targeting packages,
 * custom placements, video uploads and images. JwFrom methods turn API responses into model info
 * objects, and JwTo methods turn model edit objects into API requests. Every method returns null
 * for null input and otherwise builds new objects field by field; array mappers keep the input's
 * length and order. The methods share no state and are linked only by nested calls, such as the
 * video mappers using the transfer video and content helpers, and the upload request using
 * JwToBf_Params.
 */
using Prilarix.Common;
using static QuaveNor.Baidu.Feed.Api.CrowdFeedService;
using static QuaveNor.Baidu.Feed.Api.CustomMPService;
using static QuaveNor.Baidu.Feed.Api.ImageService;
using static QuaveNor.Baidu.Feed.Api.VideoUploadService;
using static QuaveNor.Baidu.Feed.Api.WtpFeedService;
using QuaveNor.Baidu.Feed.Model;
using System.Linq;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// Prilarix-物料适配
    /// </summary>
    public class AdapterMaterial
    {
        #region 人群包

        /// <summary>
        /// Maps one crowd package response to CrowdFeedInfo. The creation and expiry values go
        /// through ToDateTimeByMillisecond, and the status number is cast to ECrowdStatus.
        /// </summary>
        internal static CrowdFeedInfo JwFromBaidufeed_CrowdFeedInfo(getCrowdFeedResponse data)
        {
            if (data == null)
                return null;

            // An enum cast does not check its input, so a status code with no matching
            // ECrowdStatus member still comes through as that raw number.
            return new CrowdFeedInfo
            {
                CrowdId = data.crowdId,
                CrowdName = data.crowdName,
                CrowdTypeDesc = data.crowdTypeDesc,
                Status = (ECrowdStatus)data.status,
                CrowdCount = data.crowdCount,
                CreateTime = data.createTime.ToDateTimeByMillisecond(),
                ExpireTime = data.expireTime.ToDateTimeByMillisecond(),
                FromUserId = data.fromUserId,
                ToUserIds = data.toUserIds
            };


        }

        #endregion

        #region FeedCrowd 人群包
        /// <summary>
        /// Maps an audience list entry to BfCrowdInfo. Both timestamps are converted the same way
        /// as in the crowd package mapper, and the dspStats array is handed to JwFromBf_dspStats.
        /// </summary>
        internal static BfCrowdInfo JwFromBaidufeed_CrowdInfo(Api.CrowdFeedService.getAudienceListResponse data)
        {
            if (data == null)
                return null;

            return new BfCrowdInfo
            {
                GroupId = data.groupId,
                CreateBy = data.createBy,
                CreateTime = data.createTime.ToDateTimeByMillisecond(),
                DailyCount = data.dailyCount,
                ExpireTime = data.expireTime.ToDateTimeByMillisecond(),
                DspStats = JwFromBf_dspStats(data.dspStats),
                DspStatus = data.dspStatus,
                GroupCount = data.groupCount,
                GroupName = data.groupName,
                GroupStatus = data.groupStatus,
                GroupType = data.groupType,
                GroupTypeDesc = data.groupTypeDesc,
            };
        }

        /// <summary>
        /// Copies each dsp and totalNum pair into a model item, keeping length and order. An empty
        /// array gives an empty array.
        /// </summary>
        internal static Model.DspStatsItemForFe[] JwFromBf_dspStats(Api.CrowdFeedService.DspStatsItemForFe[] data)
        {
            if (data == null)
                return null;
            var list= new Model.DspStatsItemForFe[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // The element's fields are read directly, so a null entry in data throws here.
                list[i] = new Model.DspStatsItemForFe() {Dsp = data[i].dsp, TotalNum = data[i].totalNum};
            }
            return list;
        }

        #endregion

        #region 定向包

        /// <summary>
        /// Maps a targeting package, carrying over only the ID, name, keywords and estimate.
        /// </summary>
        internal static WtpFeedInfo JwFromBf_WtpFeedInfo(Api.WtpFeedService.WtpFeedType data)
        {
            if (data == null)
                return null;

            return new WtpFeedInfo
            {
                WtpId = data.wtpId,
                WtpName = data.wtpName,
                Keywords=data.keywords,
                Estimate = data.estimate,
            };
        }

        #endregion

        #region 自定义版位


        /// <summary>
        /// Maps a custom placement response, and mpid becomes MpId. The mpType and flowType numbers
        /// are cast to EMpType and EFlowType without any range check.
        /// </summary>
        internal static CustomMPInfo JwFromBf_CustomMPInfo(getCustomMPResponset data)
        {
            if (data == null)
                return null;

            return new CustomMPInfo
            {
                MpId = data.mpid,
                MpName = data.mpName,
                MpType = (EMpType)data.mpType,
                Mediaids = data.mediaids,
                MediaIdCount = data.mediaIdCount,
                AdgroupFeedIds = data.adgroupFeedIds,
                FlowType = (EFlowType)data.flowType
            };
        }

        #endregion

        #region Crowd FeedCrowd 人群包
        /// <summary>
        /// jw->bf
        /// </summary>
        internal static CrowdFeedType[] JwToBfCrowdFeedTypes(CrowdFeedEdit[] data)
        {
            // Turns each crowd edit into a create request item. CrowdType is cast to int, so the
            // API receives the enum's numeric value.
            if (data == null)
                return null;
            var ret = new CrowdFeedType[data.Length];

            for (int i = 0; i < data.Length; i++)
            {
                ret[i] = new CrowdFeedType() {crowdType=(int)data[i].CrowdType,crowdName=data[i].CrowdName,content=data[i].Content};
            }

            return ret;
        }
        #endregion

        #region WtpFeed 定向包


        /// <summary>
        /// Unlike the read mapper, estimate is not sent: each request item carries only the ID,
        /// name and keywords.
        /// </summary>
        internal static Api.WtpFeedService.WtpFeedType[] JwToBaidufeed_WtpFeedTypes(WtpFeedEdit[] data)
        {
            if (data == null)
                return null;
            var ret = new WtpFeedType[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                ret[i] = new WtpFeedType
                {
                    wtpId = data[i].WtpId,
                    wtpName = data[i].WtpName,
                    keywords = data[i].Keywords,
                };
            }
            return ret;
        }

        #endregion

        #region 自定义版位
        
        /// <summary>
        /// Builds create requests for custom placements; MpId is not part of them.
        /// </summary>
        internal static Api.CustomMPService.CustomMPsType[] JwToBf_CustomMPsType(CustomMPEdit[] data)
        {
            if (data == null)
                return null;
            var ret = new CustomMPsType[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // MpType and FlowType are nullable and read through Value, so an edit missing
                // either one throws InvalidOperationException. Both must be set before creating.
                ret[i] = new CustomMPsType
                {
                    mpName=data[i].MpName,
                    mpType = (int)data[i].MpType.Value,
                    mediaids = data[i].Mediaids,
                    flowType = (int)data[i].FlowType.Value
                };
            }
            return ret;
        }

        /// <summary>
        /// Builds update requests, which carry the ID, name and media IDs but not the placement
        /// type or flow type.
        /// </summary>
        internal static UpdateCustomMPsType[] JwToBf_UpdateCustomMPsType(CustomMPEdit[] data)
        {
            if (data == null)
                return null;
            var ret = new UpdateCustomMPsType[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                // MpId.Value needs each edit to have an ID; a null MpId throws
                // InvalidOperationException.
                ret[i] = new UpdateCustomMPsType
                {
                    mpid = data[i].MpId.Value,
                    mpName = data[i].MpName,
                    mediaids = data[i].Mediaids,
                };
            }
            return ret;
        }

        #endregion

        #region 视频上传
        /// <summary>
        /// ybf->jw
        /// </summary>
        internal static VideoInfo JwFromBf_VideoInfo(VideoType data)
        {
            // Maps a stored video. addTime and modTime are converted with ToDateTimeByMillisecond.
            // content is a serialized string that is deserialized and then mapped by
            // Jw_FromBaidufeed_main_Content.
            if (data == null)
                return null;

            // A null content string leaves Content null without calling Deserialize. Transcoded
            // variants are mapped by JwFromBf_TransferVideoTypes.
            return new VideoInfo
            {
                AddTime = data.addTime.ToDateTimeByMillisecond(),
                AudioRate = data.audioRate,
                AuditContent = data.auditContent,
                BitRate = data.bitRate,
                Capacity = data.capacity,
                Content = data.content == null ? null : Jw_FromBaidufeed_main_Content(data.content.Deserialize<Api.VideoUploadService.Content>()),
                Duration = data.duration,
                Format = data.format,
                FrameRate = data.frameRate,
                Height = data.height,
                ModTime = data.modTime.ToDateTimeByMillisecond(),
                Source = data.source,
                Thumbnail = data.thumbnail,
                Uploaded = data.uploaded,
                Url = data.url,
                UserId = data.userid,
                VideoCodec = data.videoCodec,
                VideoContentMd5 = data.videoContentMd5,
                VideoId = data.videoid,
                VideoMd5 = data.videoMd5,
                VideoName = data.videoName,
                VideoRate = data.videoRate,
                Width = data.width,
                TransferVideos = JwFromBf_TransferVideoTypes(data.transferVideos),
            };
        }

        /// <summary>
        /// ybf->jw
        /// </summary>
        internal static VideoInfo JwFromBf_VideoInfo(AddVideoType data)
        {
            // Overload for the add-video response. Here addTime and modTime are copied as they
            // are, with no millisecond conversion, because this type already holds them in a form
            // the model accepts.
            if (data == null)
                return null;

            return new VideoInfo
            {
                AddTime = data.addTime,
                AudioRate = data.audioRate,
                AuditContent = data.auditContent,
                BitRate = data.bitRate,
                Capacity = data.capacity,
                Content = Jw_FromBaidufeed_main_Content(data.content.Deserialize<Api.VideoUploadService.Content>()),
                Duration = data.duration,
                Format = data.format,
                FrameRate = data.frameRate,
                Height = data.height,
                ModTime = data.modTime,
                Source = data.source,
                Thumbnail = data.thumbnail,
                Uploaded = data.uploaded,
                Url = data.url,
                UserId = data.userid,
                VideoCodec = data.videoCodec,
                VideoContentMd5 = data.videoContentMd5,
                VideoId = data.videoid,
                VideoMd5 = data.videoMd5,
                VideoName = data.videoName,
                VideoRate = data.videoRate,
                Width = data.width,
                TransferVideos = JwFromBf_TransferVideoTypes(data.transferVideos),
            };
        }

        /// <summary>
        /// ybf->jw
        /// </summary>
        internal static Model.TransferVideo[] JwFromBf_TransferVideoTypes(Api.VideoUploadService.TransferVideo[] data)
        {
            // Projects each transcoded variant into a model TransferVideo. ToArray runs the
            // projection at once, so the result keeps the source length and order.
            if (data == null)
                return null;

            return data.Select(item => new Model.TransferVideo
            {
                Id = item.id,
                Videoid = item.videoid,
                Userid = item.userid,
                Url = item.url,
                Capacity = item.capacity,
                Format = item.format,
                Width = item.width,
                Height = item.height,
                BitRate = item.bitRate,
                FrameRate = item.frameRate,
                TransferStatus = item.transferStatus,
                TransferMd5 = item.transferMd5,
                TranscodeType = item.transcodeType,
            }).ToArray();

        }

        /// <summary>
        /// jw->ybf
        /// </summary>
        internal static AddVideoRequest JwToBf_AddVideoRequests(VideoEdit data)
        {
            // Packs an upload request. The file value is passed through unchanged, and the
            // metadata goes through JwToBf_Params, so a null Params gives a null @params.
            if (data == null)
                return null;

            return new AddVideoRequest()
            {
                file = data.File,
                @params = JwToBf_Params(data.Params),
            };
        }

        /// <summary>
        /// jw->ybf
        /// </summary>
        internal static Api.VideoUploadService.Params JwToBf_Params(Model.Params data)
        {
            // Copies the format, source, video name and HTTP protocol into the upload parameters.
            if (data == null)
                return null;

            return new Api.VideoUploadService.Params()
            {
                format = data.Format,
                source = data.Source,
                videoName = data.VideoName,
                httpProtocol = data.HttpProtocol
            };
        }

        /// <summary>
        /// ybf（ybf专用）->jw
        /// </summary>
        internal static Model.Content Jw_FromBaidufeed_main_Content(Api.VideoUploadService.Content data)
        {
            // Copies the technical properties of a deserialized content object. Both VideoInfo
            // mappers use this helper.
            if (data == null)
                return null;
            return new Model.Content
            {
                Format = data.format,
                Capacity = data.capacity,
                Height = data.height,
                Width = data.width,
                BitRate = data.bitRate,
                FrameRate = data.frameRate,
                AudioRate = data.audioRate,
                Duration = data.duration,
                Thumbnail = data.thumbnail,
                VideoCodec = data.videoCodec,
                AudioCodec = data.audioCodec,
                VideoRate = data.videoRate
            };
        }
        #endregion

        #region 图片

        /// <summary>
        /// Creates one AddImageType per edit, holding only the content and description, in input
        /// order.
        /// </summary>
        internal static AddImageType[] JwToBf_AddImageTypes(ImageEdit[] data)
        {
            if (data == null)
                return null;
            return data.Select(item => new AddImageType { content = item.Content, desc = item.Desc }).ToArray();
        }

        /// <summary>
        /// Builds a single crop request from the height, width, source URL and description.
        /// </summary>
        internal static addCropImageRequest JwToBf_addCropImageRequests(ImageCropEdit data)
        {
            if (data == null)
                return null;
            return new addCropImageRequest { height = data.Height, width = data.Width, srcUrl = data.SrcUrl, desc = data.Desc };
        }

        /// <summary>
        /// Copies an image record field by field into ImageInfo, with no conversions.
        /// </summary>
        internal static ImageInfo JwFromBf_ImageInfo(ImageType data)
        {
            if (data == null)
                return null;

            return new ImageInfo
            {
                ImageId = data.imageId,
                Url = data.url,
                Width = data.width,
                Height = data.height,
                Size = data.size,
                Format = data.format,
                Date = data.date,
                Desc = data.desc,
                Signature = data.signature,
                Source = data.source,
                IsCollected = data.isCollected
            };
        }

        /// <summary>
        /// Maps the default video cover result: the status, the vertical and horizontal covers, and
        /// the failure reason.
        /// </summary>
        internal static VideoCoverImage JwFromBf_VideoCoverImage(getDefaultVideoCoverFeedResponse data)
        {
            if (data == null)
                return null;

            return new VideoCoverImage
            {
                Status = data.status,
                VerticalCover = data.verticalCover,
                HorizontalCover = data.horizontalCover,
                FailReason = data.failReason
            };
        }
        #endregion



    }
}
