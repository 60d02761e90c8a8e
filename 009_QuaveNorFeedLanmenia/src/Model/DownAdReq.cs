/*
 * Two parallel data classes describe the same conversion-tracking record, one for editing and one
 * for display, and each can turn itself into the other by copying properties one by one. The
 * display class carries two more values, CallbackUrl and ConnectState, that the edit class has no
 * place for. So a round trip from the display class to the edit class and back returns those two
 * as null. Both conversions copy the PassedConvertTypes array by reference, so the original and
 * the copy share one array.
 */
using System;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Holds the values a caller sets when editing a record; ToInfo turns it into an AdConvertInfo
    /// carrying the same values.
    /// </summary>
    public class AdConvertEdit
    {
        public int Index
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a record that has no Id yet keeps null through both conversions rather than
        /// turning into zero.
        /// </summary>
        public long? Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 1=iOS 2=Android 4=h5
        /// </summary>
        public int? Platform
        {
            get;
            set;
        }
        public long? AppId
        {
            get;
            set;
        }
        public string PackageName
        {
            get;
            set;
        }
        public string DownloadUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 转化类型
        /// </summary>
        public int? ConvertType
        {
            get;
            set;
        }
        public string FeedbackUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 监测类型 1 展示监测 2 点击监测 (与转化类型互斥)
        /// </summary>
        public ETrackMode? TrackMode
        {
            get;
            set;
        }
        /// <summary>
        /// 深度转换类型
        /// </summary>
        public int? DeepConvertType
        {
            get;
            set;
        }
        /// <summary>
        /// ROI
        /// </summary>
        public int? RoiAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 转化链编号
        /// </summary>
        public long? ConvertChainId
        {
            get; set;
        }
        /// <summary>
        /// 监测对象
        /// </summary>
        public int TrackTarget
        {
            // Starts at 1 when a new object is built, but both conversions overwrite it with the
            // source's value, so the default matters only for objects that no conversion fills.
            get;set;
        } = 1;
        /// <summary>
        /// 次要目标，仅当转化类型是应用激活(ConvertType=2)的情况下使用 1 = 应用安装  2 = 应用快应用卡片激活
        /// </summary>
        public int SecondaryType
        {
            // A plain int with no default, so it reads 0 unless set, and 0 is not one of the
            // values the summary lists.
            get;set;
        }
        public string ConvertChainName
        {
            get; set;
        }
        public string AppIdStr
        {
            get; set;
        }

        /// <summary>
        /// Both conversions copy the reference, not the elements, so a change to an element in
        /// either object shows in the other.
        /// </summary>
        public ConvertTypeInfo[] PassedConvertTypes
        {
            get; set;
        }


        /// <summary>
        /// Uses an object initializer that copies each property of this class by name. CallbackUrl
        /// and ConnectState have no source here and stay null. TrackMode and ConvertType are copied
        /// unchanged, and neither conversion checks the exclusivity the summary describes.
        /// </summary>
        public AdConvertInfo ToInfo()
        {
            return new AdConvertInfo
            {
                Index = this.Index,
                Id = this.Id,
                Name = this.Name,
                Platform = this.Platform,
                AppId = this.AppId,
                PackageName = this.PackageName,
                DownloadUrl = this.DownloadUrl,
                ConvertType = this.ConvertType,
                FeedbackUrl = this.FeedbackUrl,
                TrackMode = this.TrackMode,
                DeepConvertType = this.DeepConvertType,
                ConvertChainId = this.ConvertChainId,
                ConvertChainName = this.ConvertChainName,
                AppIdStr = this.AppIdStr,
                PassedConvertTypes = this.PassedConvertTypes,
                TrackTarget = this.TrackTarget,
                RoiAmount = this.RoiAmount,
                SecondaryType= this.SecondaryType
            };
        }
    }

    /// <summary>
    /// Mirrors AdConvertEdit and adds CallbackUrl and ConnectState; ToEdit turns it back into the
    /// edit form.
    /// </summary>
    public class AdConvertInfo
    {
        public int Index
        {
            get;
            set;
        }
        public long? Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// 1=iOS 2=Android 4=h5
        /// </summary>
        public int? Platform
        {
            get;
            set;
        }
        public long? AppId
        {
            get;
            set;
        }
        public string PackageName
        {
            get;
            set;
        }
        public string DownloadUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 转化类型
        /// </summary>
        public int? ConvertType
        {
            get;
            set;
        }
        public string FeedbackUrl
        {
            get;
            set;
        }
        /// <summary>
        /// Has no counterpart in AdConvertEdit, so ToEdit drops it and ToInfo leaves it null.
        /// </summary>
        public string CallbackUrl
        {
            get;
            set;
        }
        /// <summary>
        /// 监测类型 1 展示监测 2 点击监测 (与转化类型互斥)
        /// </summary>
        public ETrackMode? TrackMode
        {
            get;
            set;
        }
        /// <summary>
        /// 深度转换类型
        /// </summary>
        public int? DeepConvertType
        {
            get;
            set;
        }
        /// <summary>
        /// ROI
        /// </summary>
        public int? RoiAmount
        {
            get;
            set;
        }
        /// <summary>
        /// 连接上
        /// </summary>
        public int? ConnectState
        {
            // Like CallbackUrl, it exists only in this class and does not survive a conversion to
            // AdConvertEdit and back.
            get;
            set;
        }
        /// <summary>
        /// 转化链编号
        /// </summary>
        public long? ConvertChainId
        {
            get;set;
        }
        public string ConvertChainName
        {
            get; set;
        }
        public string AppIdStr
        {
            get; set;
        }
        /// <summary>
        /// 监测对象
        /// </summary>
        public int TrackTarget
        {
            get; set;
        } = 1;
        /// <summary>
        /// 次要目标，仅当转化类型是应用激活(ConvertType=2)的情况下使用 1 = 应用安装  2 = 应用快应用卡片激活
        /// </summary>
        public int SecondaryType
        {
            get; set;
        }
        public ConvertTypeInfo[] PassedConvertTypes
        {
            get; set;
        }

        /// <summary>
        /// Reverses ToInfo, copying the same properties in the same way. For example, an object
        /// with CallbackUrl set and ConnectState 1 comes back from ToEdit().ToInfo() with both
        /// null, while every other value, including the shared PassedConvertTypes array, is kept.
        /// </summary>
        public AdConvertEdit ToEdit()
        {
            return new AdConvertEdit
            {
                Index = this.Index,
                Id = this.Id,
                Name = this.Name,
                Platform = this.Platform,
                AppId = this.AppId,
                PackageName = this.PackageName,
                DownloadUrl = this.DownloadUrl,
                ConvertType = this.ConvertType,
                FeedbackUrl = this.FeedbackUrl,
                TrackMode = this.TrackMode,
                DeepConvertType = this.DeepConvertType,
                ConvertChainId = this.ConvertChainId,
                ConvertChainName = this.ConvertChainName,
                AppIdStr = this.AppIdStr,
                PassedConvertTypes = this.PassedConvertTypes,
                TrackTarget = this.TrackTarget,
                RoiAmount = this.RoiAmount,
                SecondaryType=this.SecondaryType
            };
        }
    }
}
