/*
 * Holds a conversion target in two shapes, an edit form and an info form, and converts each into
 * the other by copying properties one to one. AdConvertInfo has a CallbackUrl that the edit form
 * lacks. ToInfo therefore leaves it null, and ToEdit drops it. A round trip from info through edit
 * and back to info ends with CallbackUrl null. Neither mapping checks or changes any value.
 */
using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    /// <summary>
    /// Edit-side shape. It has no CallbackUrl, so that value cannot pass through it.
    /// </summary>
    public class AdConvertEdit
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long? Id { get; set; }

        public string Name { get; set; }

        public int? Platform { get; set; }

        public long? AppId { get; set; }
        
        public string PackageName { get; set; }

        public string DownloadUrl { get; set; }
        
        public int? ConvertType { get; set; }
        
        /// <summary>
        /// 反馈地址
        /// </summary>
        public string FeedbackUrl { get; set; }

        /// <summary>
        /// 体验链接类型
        /// </summary>
        public ETrackMode? TrackMode { get; set; }

        /// <summary>
        /// 深度体验，微信小程序类型
        /// </summary>
        public int? DeepConvertType { get; set; }
        
        /// <summary>
        /// 转换对象
        /// </summary>
        /// <returns></returns>
        public AdConvertInfo ToInfo()
        {
            // Each property present on both types is copied as is, nulls included. CallbackUrl
            // keeps its default of null.
            AdConvertInfo info = new()
            {
                Index = Index,
                Id = Id,
                Name = Name,
                Platform = Platform,
                AppId = AppId,
                PackageName = PackageName,
                DownloadUrl = DownloadUrl,
                ConvertType = ConvertType,
                FeedbackUrl = FeedbackUrl,
                TrackMode = TrackMode,
                DeepConvertType = DeepConvertType
            };

            // Each call builds a new object and leaves the source unchanged, though both end up
            // referring to the same string instances.
            return info;
        }
    }

    /// <summary>
    /// 转化目标数据对象
    /// </summary>
    public class AdConvertInfo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long? Id { get; set; }

        public string Name { get; set; }

        public int? Platform { get; set; }

        public long? AppId { get; set; }
        
        public string PackageName { get; set; }

        public string DownloadUrl { get; set; }
        
        public int? ConvertType { get; set; }
        
        /// <summary>
        /// 反馈地址
        /// </summary>
        public string FeedbackUrl { get; set; }
        
        /// <summary>
        /// 回调地址
        /// </summary>
        public string CallbackUrl { get; set; }

        /// <summary>
        /// 体验链接类型
        /// </summary>
        public ETrackMode? TrackMode { get; set; }

        /// <summary>
        /// 深度体验，微信小程序类型
        /// </summary>
        public int? DeepConvertType { get; set; }
        
        /// <summary>
        /// 转换对象
        /// </summary>
        /// <returns></returns>
        public AdConvertEdit ToEdit()
        {
            // CallbackUrl is not copied because AdConvertEdit has no such property. Every other
            // value passes through unchanged, including null Id, Platform, AppId and enum values.
            AdConvertEdit edit = new()
            {
                Index = Index,
                Id = Id,
                Name = Name,
                Platform = Platform,
                AppId = AppId,
                PackageName = PackageName,
                DownloadUrl = DownloadUrl,
                ConvertType = ConvertType,
                FeedbackUrl = FeedbackUrl,
                TrackMode = TrackMode,
                DeepConvertType = DeepConvertType
            };
            
            // The returned edit is independent of this info object, so later changes to one do not
            // show in the other's value-type properties.
            return edit;
        }
    }
}
