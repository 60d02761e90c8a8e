namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// Edit form of a conversion definition; Id stays null when creating and must be set when
    /// editing.
    /// </summary>
    public class AdConvertEdit
    {
        /// <summary>
        /// Copied unchanged by both conversions, so a caller can match an edit back to the info it
        /// came from.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 转化id，编辑时必传
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 转化名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 平台 ，1：ios 2：android 3：h5 4：小程序
        /// </summary>
        public int? Platform { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        public long? AppId { get; set; }

        /// <summary>
        /// app包名
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 下载链接
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 转化类型： 1-注册，2-表单提交，3-应用内付费，4-应用下载开始
        /// </summary>
        public int? ConvertType { get; set; }

        /// <summary>
        /// 反馈url
        /// </summary>
        public string FeedbackUrl { get; set; }

        /// <summary>
        /// 跟踪方式
        /// </summary>
        public ETrackMode? TrackMode { get; set; }


        /// <summary>
        /// 深度转化
        /// </summary>
        public int? DeepConvertType { get; set; }

        /// <summary>
        /// Copies only the fields the edit form carries, so CallbackUrl and ConnectState stay null
        /// on the result; converting back and forth drops them.
        /// </summary>
        public AdConvertInfo ToInfo()
        {
            return new AdConvertInfo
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
                DeepConvertType = DeepConvertType,
            };
        }
    }

    /// <summary>
    /// View form of a conversion definition: the edit-form fields plus CallbackUrl and
    /// ConnectState.
    /// </summary>
    public class AdConvertInfo
    {
        public int Index { get; set; }

        /// <summary>
        /// 转化id，编辑时必传
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// 转化名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 平台 ，1：ios 2：android 3：h5
        /// </summary>
        public int? Platform { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        public long? AppId { get; set; }

        /// <summary>
        /// app包名
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 下载链接
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// 转化类型： 1-注册，2-表单提交，3-应用内付费，4-应用下载开始
        /// </summary>
        public int? ConvertType { get; set; }

        /// <summary>
        /// 反馈url
        /// </summary> 
        public string FeedbackUrl { get; set; }

        /// <summary>
        /// 应用回调URL
        /// </summary>
        public string CallbackUrl { get; set; }

        /// <summary>
        /// 跟踪方式
        /// </summary>
        public ETrackMode? TrackMode { get; set; }

        /// <summary>
        /// 转化连接状态  1-初始化 2-成功 3-连接中
        /// </summary>
        public int? ConnectState { get; set; }

        /// <summary>
        /// 深度转化
        /// </summary>
        public int? DeepConvertType { get; set; }

        /// <summary>
        /// Leaves out CallbackUrl and ConnectState, so values held only on the info object are lost
        /// when it is turned into an edit form.
        /// </summary>
        public AdConvertEdit ToEdit()
        {
            return new AdConvertEdit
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
                DeepConvertType = DeepConvertType,
            };
        }
    }
    /// <summary>
    /// Edit form of an SDK record; Id is null when creating and set when editing.
    /// </summary>
    public class SdkEdit
    {
        /// <summary>
        /// SDK的ID, 编辑的时候传
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// app名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// app中文名称
        /// </summary>
        public string AppNameCn { get; set; }

        /// <summary>
        /// app包名
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// The result has ConnectState, AccountId and Owner null, since the edit form carries none
        /// of them.
        /// </summary>
        public SdkInfo ToInfo()
        {
            return new SdkInfo()
            {
                Id = Id,
                AppName = AppName,
                AppNameCn = AppNameCn,
                PackageName = PackageName
            };
        }
    }

    /// <summary>
    /// View form of an SDK record, with its connection state and owning account on top of the
    /// editable fields.
    /// </summary>
    public class SdkInfo
    {
        public long? Id { get; set; }

        /// <summary>
        /// app名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// 中文app 名称
        /// </summary>
        public string AppNameCn { get; set; }

        /// <summary>
        /// app包名
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 连接状态
        /// </summary>
        public int? ConnectState { get; set; }

        /// <summary>
        /// 优选联盟账户Id
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// Null when not set, which is distinct from false.
        /// </summary>
        public bool? Owner { get; set; }

        /// <summary>
        /// Drops ConnectState, AccountId and Owner, which the edit form has no place for.
        /// </summary>
        public SdkEdit ToEdit()
        {
            return new SdkEdit
            {
                Id = Id,
                AppName = AppName,
                AppNameCn = AppNameCn,
                PackageName = PackageName
            };
        }
    }

    /// <summary>
    /// One request applies the same Pause flag to every id in Ids.
    /// </summary>
    public class HcPauseEdit
    {
        public long[] Ids { get; set; }

        /// <summary>
        /// True pauses the listed ads and false resumes them.
        /// </summary>
        public bool Pause { get; set; }
    }
    /// <summary>
    /// One request sets the same Bid and BidStage on every id in Ids.
    /// </summary>
    public class HcBidTypeEdit
    {
        public long[] Ids { get; set; }

        public double Bid { get; set; }

        public EBidStage BidStage { get; set; }

        /// <summary>
        /// Plain int, so it is 0 whenever the caller does not set it.
        /// </summary>
        public int OriginalType { get; set; }
    }
}
