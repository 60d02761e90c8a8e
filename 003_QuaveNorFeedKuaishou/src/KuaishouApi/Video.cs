using System.Collections.Generic;
using Kuaishou.Http;
using Prilarix.Common;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Kuaishou.API;

// The ad-video calls that the Kuaishou feed client (003 Video) makes, in the form it calls them
// (SDK.Kuaishou.File.Ad.Video.Upload.Post(auth, model) ...): upload, get and list are the same endpoints of
// 044's FileService; sharing has no service in any part, so it is sent here through 044's transport
// (KuaishouHttpClient) with the path built as FileService builds its video paths (verb, "video", "adfile", "v1").
namespace QuaveNor.Kuaishou.File.Ad
{
    public static class Video
    {
        public static class Upload
        {
            [System.Serializable]
            public class Model : FileService.videoUploadV2Request { }

            public class Data : FileService.videoUploadV2Response { }

            /// <summary>
            /// The v2 upload (with the file's signature and name); its answer carries the id as photo_id
            /// or photoId, handed on as photo_id.
            /// </summary>
            public static Result<Data> Post(Auth auth, Model model)
            {
                var r = FileCall.Send<Data, FileService.videoUploadV2Response>(auth, h => new FileService().videoUploadV2(h, model));
                if (r?.data != null && string.IsNullOrEmpty(r.data.photo_id)) r.data.photo_id = r.data.photoId;
                return r;
            }
        }

        public static class Get
        {
            [System.Serializable]
            public class Model : FileService.getVideoRequest { }

            public class Data : FileService.getViedoResponse { }

            public static Result<List<Data>> Post(Auth auth, Model model)
            {
                if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<List<Data>>();
                var r = new FileService().getVideo(h, model);
                if (r == null) return null;
                return new Result<List<Data>>
                {
                    code = r.code,
                    message = r.message,
                    status = r.status,
                    pageInfo = r.pageInfo,
                    data = r.data == null ? null : MyJson.SerializeObject(r.data).Deserialize<List<Data>>(),
                };
            }
        }

        public static class List
        {
            public class Data : FileService.videoListResponse { }

            public static Result<Data> Post(Auth auth, BaseGet model)
                => FileCall.Send<Data, FileService.videoListResponse>(auth, h => new FileService().videoList(h, model));
        }

        public static class Share
        {
            /// <summary>
            /// The account's videos (photo_ids) shared to other accounts (share_advertiser_ids).
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long advertiser_id { get; set; }
                public string[] photo_ids { get; set; }
                public long[] share_advertiser_ids { get; set; }
            }

            public class Detail
            {
                public long advertiser_id { get; set; }
                public string photo_id { get; set; }
                public string original_photo_id { get; set; }
            }

            public class Data
            {
                public Detail[] details { get; set; }
            }

            class ShareService : serviceBasic
            {
                internal Result<Data> Share(AuthHeader h, Model model)
                    => KuaishouHttpClient.PostWithRetry<Data, Model>(h, BuildUrl("share", "video", "adfile", "v1"), new PostData<Model>(model), "POST", 3, false);
            }

            public static Result<Data> Post(Auth auth, Model model)
            {
                if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<Data>();
                return new ShareService().Share(h, model);
            }
        }
    }
}
