namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 短视频列表获取接口分页查询参数。
    /// </summary>
    public class VideoList

    {
        /// <summary>
        /// 视频IDs
        /// </summary>
        public string[] Ids { get; set; }
        /// <summary>
        /// 页码，返回第几页数据，默认第一页
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// 每页大小，默认100
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// Without this constructor both ints would start at 0, which is not a valid page or page
        /// size. With it, a new VideoList is a first-page request of 100 items. Ids is not set here
        /// and stays null until assigned.
        /// </summary>
        public VideoList()
        {
            // Pages count from 1, not 0. For example, with PageSize 100, Page 3 covers items 201
            // to 300.
            Page = 1;
            // This matches the documented default page size of 100, so the value sent is the same
            // whether it is passed explicitly or left to the server.
            PageSize = 100;
        }
    }
    /// <summary>
    /// 创意共享请求参数。
    /// </summary>
    public class VideoShare
    {
        /// <summary>
        /// 参与共享的视频photoId，支持最大100组
        /// </summary>
        public string[] PhotoIds { get; set; }

        /// <summary>
        /// 目标广告主id，支持最大1000组
        /// </summary>
        public long[] ShareAdvertiserIds { get; set; }
    }
        /// <summary>
    /// 返回共享数据。
    /// </summary>
    public class VideoShareInfo
    {

        /// <summary>
        /// 目标广告主
        /// </summary>
        public long AdvertiserId { get; set; }

        /// <summary>
        /// 共享视频
        /// </summary>
        public string PhotoId { get; set; }

        /// <summary>
        /// 原始视频photoId
        /// </summary>
        public string OriginalPhotoId { get; set; }



    }


    #region 一方人群
    /// <summary>
    /// 修改一方人群。
    /// </summary>
    public class DmpEdit
    {
        /// <summary>
        /// 文件类型,1=手机号,4=广告ID,5=设备ID，当传入SHA-256，32位md5请加密文件名称后截取前26位拼接为  前缀名称+md5(md5)
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        ///人群名称，需要唯一。
        /// </summary>
        public string OrientationName { get; set; }

        /// <summary>
        /// 需要上传的txt文件名，必须是txt格式，文件名不含空格，且长度小于等于50个字符。
        /// </summary>
        public string File { get; set; }


        /// <summary>
        /// 操作类型:通常为1，表示iOS设备;当Type为1、4、5类型的数据时, 无需传入Type.
        /// </summary>
        public int OperationType { get; set; }

        /// <summary>
        ///如果人群存在需要传入一方人群ID，
        /// </summary>
        public long OrientationId { get; set; }
    }
    /// <summary>
    /// 返回一方人群Model
    /// </summary>
    public class DmpInfo
    {
        /// <summary>
        /// 创建后一方人群Id
        /// </summary>
        public long OrientationId { get; set; }

        /// <summary>
        /// 一方人群名称。
        /// </summary>
        public string OrientationName { get; set; }


        /// <summary>
        /// 人群类型
        /// </summary>
        public int PopulationType { get; set; }


        /// <summary>
        /// 总记录条数
        /// </summary>
        public long RecordSize { get; set; }

        /// <summary>
        /// 有效记录。
        /// </summary>
        public long MatchSize { get; set; }

        /// <summary>
        /// 人群覆盖数
        /// </summary>
        public long CoverNum { get; set; }


        /// <summary>
        /// 人群状态，1=计算中 2=计算完成 3=计算失败
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        ///  创建时间时间戳，单位为毫秒
        /// </summary>
        public long CreateTime { get; set; }

        /// <summary>
        /// 第三方平台，目前支持智易、宜搜、亿起发、诸葛baby、传课。
        /// </summary>
        public int ThirdPlatformCode { get; set; }

        /// <summary>
        /// 第三方平台名称。
        /// </summary>
        public string ThirdPlatformName { get; set; }

     }
    /// <summary>
    /// Request that pushes an existing first-party audience to other advertiser accounts.
    /// OrientationId is the id of an audience that has already been created, as returned in
    /// DmpInfo.OrientationId. DestAccountIds accepts at most 100 accounts per request. The
    /// DmpPushInfo shape lists each account under Success or Fail, so one push can partly succeed.
    /// </summary>
    public class DmpPush{
        /// <summary>
        ///创建完成的一方人群包Id
        /// </summary>
        public long OrientationId { get; set; }

        /// <summary>
        /// 目标广告账户id，最多支持100个
        /// </summary>
        public long[] DestAccountIds { get; set; }
    }
    /// <summary>
    /// 一方人群推送信息
    /// </summary>
    public class DmpPushInfo
    {


        /// <summary>
        /// 推送成功的目标广告账号
        /// </summary>
        public long[] Success { get; set; }

        /// <summary>
        /// 推送失败的目标广告账号
        /// </summary>
        public long[] Fail { get; set; }


    }
    #endregion

    #region 游戏包
    /// <summary>
    /// 返回游戏包Model
    /// </summary>
    public class DmpGamePackageInfo
    {
        /// <summary>
        /// 游戏类别
        /// </summary>
        public GamePackageItem[] GameCategory { get; set; }

        /// <summary>
        /// 游戏主题
        /// </summary>
        public GamePackageItem[] GameTheme { get; set; }


        /// <summary>
        ///游戏画风
        /// </summary>
        public GamePackageItem[] ArtStyle { get; set; }


        /// <summary>
        /// 游戏充值意愿
        /// </summary>
        public GamePackageItem[] PayWilling { get; set; }


        /// <summary>
        /// 游戏行为活跃等级 
        /// </summary>
        public GamePackageItem[] ActiveLevel { get; set; }

 
    }
    /// <summary>
    /// 游戏包包含实体
    /// </summary>
    public class GamePackageItem
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string TypeCode { get; set; }


        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

    }
    #endregion

    /// <summary>
    /// 修改定投宝。
    /// </summary>
    public class TargetEdit
    {
        /// <summary>
        /// 定投宝模板Id
        /// </summary>
        public int TemplateId { get; set; }


        /// <summary>
        /// 定投宝模板名字
        /// </summary>

        public string TemplateName { get; set; }

        /// <summary>
        /// 精准定向
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// 行为兴趣定向
        /// </summary>
        public BehaviorInterest BehaviorInterest { get; set; }

    }
}
