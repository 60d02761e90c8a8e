// Stand-in for the Baidu SEM image service (the image library's list, add and delete calls): the ad platform is not
// rebuilt and no file shows its routes, so no request leaves and every call answers failure with no data.
namespace QuaveNor.SEM.Baidu
{
    public partial class Image
    {
        /// <summary>One page of the account's images (028 ImageAssetsControl, UploadImageToAcc): answers failure, no images.</summary>
        public static ReturnArray<ImageInfo> List(long accountId, int pageNo, int pageSize, FilterCondition[] filters)
        {
            return new ReturnArray<ImageInfo> { Status = EStatus.Fail, Datas = new ImageInfo[0] };
        }

        /// <summary>Adds one Base64 image to the account (028 UploadImageToAcc): answers failure, no images.</summary>
        public static ReturnArray<ImageInfo> Add(long accountId, string base64, string md5, string name)
        {
            return new ReturnArray<ImageInfo> { Status = EStatus.Fail, Datas = new ImageInfo[0] };
        }

        /// <summary>Deletes the account's images by id (028 ImageAssetsControl): answers failure.</summary>
        public static Return Delete(long accountId, long[] imageIds)
        {
            return new Return { Status = EStatus.Fail };
        }
    }

    /// <summary>A filter of Image.List: field op values (028 UploadImageToAcc: imageId In [ids]).</summary>
    public class FilterCondition
    {
        public Efield field { get; set; }
        public EOperationType_Image op { get; set; }
        public string[] values { get; set; }
    }

    /// <summary>The fields Image.List filters on.</summary>
    public enum Efield
    {
        imageId,
    }

    /// <summary>The operators of an Image.List filter.</summary>
    public enum EOperationType_Image
    {
        In,
    }
}
