/*
 * Reads one row of a Baidu group file, given as a string array, through a header index that gives
 * each field's column. Each property converts its column on every read using the base class
 * helpers, so nothing is cached and a changed row or index changes later reads. ToModel gathers
 * those properties into a GroupInfo tagged with the Baidu platform. Fields the header does not
 * carry return null or the type's default, so callers of the group interface still get a value for
 * every member.
 */
using System;

namespace QuaveNor.Baidu
{
    using Model;
    using Common;
    using Interface;

    /// <summary>
    /// group文件适配器（单元）
    /// </summary>
    public class AdapterGroupFile : BasicAdapterFileBaidu<GroupIndex>, IGroupInfo, FileModel.IAdapter2<GroupInfo>
    {
        #region 手动添加的代码

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="values">组文件的一行数据</param>
        /// <param name="index">表头的属性索引</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdapterGroupFile(string[] values, GroupIndex index) : base(values, index) { }

        /// <summary>
        /// 转换成模型对象
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GroupInfo ToModel()
        {
            // Each assignment calls the matching getter below, so every column is parsed again
            // here; PlatId is fixed to the Baidu enum value whatever the row holds.
            return new GroupInfo()
            {
                PlatId = (int)EPlatform.Baidu,
                PlanId = PlanId,
                GroupId = GroupId,
                GroupName = GroupName,
                MaxPrice = MaxPrice,
                NegativeWords = NegativeWords,
                ExactNegativeWords = ExactNegativeWords,
                Pause = Pause,
                Status = Status,
                AccuPriceFactor = AccuPriceFactor,
                WordPriceFactor = WordPriceFactor,
                WidePriceFactor = WidePriceFactor,
                MatchPriceStatus = MatchPriceStatus,
                PcPriceRatio = PcPriceRatio,
                PriceRatio = PriceRatio
            };
        }
        #endregion

        #region 接口的属性

        /// <summary>
        /// 计划id
        /// </summary>
        public long? PlanId
        {
            // ToLong reads the column that Index.PlanId points at and yields a nullable long, so
            // the model can carry null for this value.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToLong(Index.PlanId); }
        }

        /// <summary>
        /// 组id
        /// </summary>
        public long? GroupId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToLong(Index.groupid); }
        }

        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName
        {
            // The group name goes through ToValueOriginal rather than a numeric helper, so the
            // cell's text is passed on as a string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToValueOriginal(Index.groupname); }
        }

        /// <summary>
        /// 出价
        /// </summary>
        public double? MaxPrice
        {
            // MaxPrice is taken from the column named Price in the header index.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToDouble(Index.Price); }
        }

        /// <summary>
        /// 否定词
        /// </summary>
        public string[] NegativeWords
        {
            // NegativeWords and ExactNegativeWords both come from ToArray on their own columns, so
            // one cell yields a string array.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToArray(Index.negativeword); }
        }

        /// <summary>
        /// 精确否定词
        /// </summary>
        public string[] ExactNegativeWords
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToArray(Index._10029); }
        }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool? Pause
        {
            // Pause is read from the status column through ToBool, while Status below is built
            // from the revisestatus column instead.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToBool(Index.status); }
        }

        /// <summary>
        /// 状态码
        /// </summary>
        public int? Status
        {
            // The raw revisestatus integer is passed to StatusManager together with the Baidu
            // platform and the Group material type, so the returned code depends on that mapping
            // and not only on the cell.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return MyStatus.StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Group, ToInt(Index.revisestatus)); }
        }

        /// <summary>
        /// 精准出价系数（CPM出价）
        /// </summary>
        public double? AccuPriceFactor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToDouble(Index.accuCpmFactor); }
        }

        /// <summary>
        /// 关键词推广系数（CPM出价）
        /// </summary>
        public double? WordPriceFactor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToDouble(Index.phraseCpmFactor); }
        }

        /// <summary>
        /// 广泛推广系数（CPM出价）
        /// </summary>
        public double? WidePriceFactor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToDouble(Index.broadCpmFactor); }
        }

        /// <summary>
        /// 维度出价状态
        /// </summary>
        public int? MatchPriceStatus
        {
            // MatchPriceStatus is read as an integer from the matchCpmFactor column, not as a
            // double like the three factors above.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToInt(Index.matchCpmFactor); }
        }

       /// <summary>
       /// PC出价折扣系数
       /// </summary>
        public double? PcPriceRatio 
        {
            // PcPriceRatio and PriceRatio read their columns as nullable doubles and are copied
            // straight into the model by ToModel.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToDouble(Index._10050); }            
        }
       
        /// <summary>
        /// 移动出价折扣系数
        /// </summary>
        public double? PriceRatio 
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ToDouble(Index._10051); }            
        }

        #region 表头不存在的数据
        /// <summary>
        /// The group file header has no column for these members, so each returns a constant: null
        /// for the nullable ones.
        /// </summary>
        public int? AdPlatformOS { get { return null; } }

        /// <summary>
        /// Opt returns default(OptType), the enum's zero value, because OptType is not nullable.
        /// </summary>
        public OptType Opt { get { return default(OptType); } }

        public string UpdateTime { get { return null; } }

        public double? AbroadRotio { get { return null; } }

        public DateTime? AddTime { get { return null; } }

        public double? ExactRotio { get { return null; } }

        public double? PhraseRotio { get { return null; } }
        #endregion

        #endregion

    }
}
