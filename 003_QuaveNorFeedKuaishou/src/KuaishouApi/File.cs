using System.Collections.Generic;
using QuaveNor.Kuaishou.API;
using ApiCall = QuaveNor.Kuaishou.Campaign.CampaignCall;

// The ad-file calls that the Kuaishou feed client (003 Image, App) makes, in the form it calls them
// (QuaveNor.Kuaishou.File.Ad.Image.Upload.Post(auth, model) ...): each is the same endpoint of 044's
// FileService, sent with the account's Kuaishou credentials, its answer handed on as 044's Result.
// (Code inside namespace QuaveNor.Kuaishou now spells System.IO.File, which this namespace would hide.)
namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// A paged query of one account (003 Image.List).
    /// </summary>
    [System.Serializable]
    public class BaseGet : serviceBasic.getRequest { }
}

namespace QuaveNor.Kuaishou.File.Ad
{
    internal static class FileCall
    {
        internal static Result<TData> Send<TData, TBase>(Auth auth, System.Func<AuthHeader, Result<TBase>> call) where TData : class, TBase, new() where TBase : class, new()
        {
            if (!Advertiser.AdvertiserCall.TryHeader(auth, out AuthHeader h)) return Advertiser.AdvertiserCall.AuthFail<TData>();
            return Advertiser.AdvertiserCall.As<TData, TBase>(call(h));
        }
    }

    public static class Image
    {
        public static class Upload
        {
            [System.Serializable]
            public class Model : FileService.imageUploadV2Request { }

            public class Data : FileService.imageUploadResponse { }

            public static Result<Data> Post(Auth auth, Model model)
                => FileCall.Send<Data, FileService.imageUploadResponse>(auth, h => new FileService().imageUploadV2(h, model));
        }

        public static class Get
        {
            [System.Serializable]
            public class Model : FileService.getImageRequest { }

            public class Data : FileService.getImageResponse { }

            public static Result<Data> Post(Auth auth, Model model)
                => FileCall.Send<Data, FileService.getImageResponse>(auth, h => new FileService().getImage(h, model));
        }

        public static class List
        {
            public class Data : FileService.imageListResponse { }

            public static Result<Data> Post(Auth auth, BaseGet model)
                => FileCall.Send<Data, FileService.imageListResponse>(auth, h => new FileService().imageList(h, model));
        }
    }

    public static class App
    {
        public static class Create
        {
            [System.Serializable]
            public class Model : FileService.appCreateRequest { }

            public class Data : FileService.appCreateResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => ApiCall.Send<Data, FileService.appCreateResponse>(auth, h => new FileService().appCreate(h, model));
        }

        public static class Update
        {
            [System.Serializable]
            public class Model : FileService.appUpdateRequest { }

            public class Data : FileService.appUpdateResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => ApiCall.Send<Data, FileService.appUpdateResponse>(auth, h => new FileService().appUpdate(h, model));
        }

        public static class List
        {
            [System.Serializable]
            public class Model : FileService.appListRequest { }

            public class Item : FileService.appInfo { }

            public class Data : FileService.appListResponse
            {
                public new List<Item> details { get; set; }
            }

            public static Return<Data> Post(Auth auth, Model model)
                => ApiCall.Send<Data, FileService.appListResponse>(auth, h => new FileService().appList(h, model));
        }
    }
}
