using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// 广告筛选对应的筛选关键词，行为受众等
    /// </summary>
    [System.Serializable]
    public class Behavior
    {
        /// <summary>
        /// 关注的游戏主体。数组中：id和name必填，其余选填，必须从接口获取；
        /// 注：该条件会与Custom取交集。必须放在Custom.CustomType.KeywordOrTextType中，投放时会读取Custom.CustomType.KeywordOrTextType字段中的值与keyword做交集。
        /// </summary>
        public Keyword[] Keyword { get; set; }
        /// <summary>
        /// 关注的游戏标签
        /// </summary>
        public string[] Label { get; set; }
        /// <summary>
        /// 广告计划创建时间
        /// </summary>
        public int? TimeType { get; set; }
        /// <summary>
        /// 语气强度
        /// </summary>
        public int? StrengthType { get; set; }
        /// <summary>
        /// 暂不支持该字段，选中值最终不会生效
        /// 广告投放场景
        /// </summary>
        public int[] SceneType { get; set; }
        /// <summary>
        /// The Keyword, Label and SceneType arrays are new arrays on the copy, so replacing an
        /// element through the copy leaves the original alone; the Keyword entries themselves are
        /// the same objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Behavior GetCopy()
        {
            Behavior o = new Behavior();
            // A null array stays null on the copy, so a field left unset on the source is also
            // unset on the copy.
            if (Keyword != null)
            {
                o.Keyword = (Keyword[])Keyword.Clone();
            }
            if (Label != null)
            {
                o.Label = Prilarix.Common.CopyValueHelper.CopyValue(Label);
            }
            // The nullable ints are copied as they are, so null means "not set" on both objects.
            o.TimeType = TimeType;
            o.StrengthType = StrengthType;
            if (SceneType != null)
            {
                o.SceneType = Prilarix.Common.CopyValueHelper.CopyValue(SceneType);
            }

            return o;
        }
    }
    /// <summary>
    /// Id and Name are both needed when a Keyword is used in Behavior.Keyword, and the values must
    /// come from the ad API.
    /// </summary>
    [System.Serializable]
    public class Keyword
    {
        /// <summary>
        /// 游戏ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 游戏名
        /// </summary>
        public string Name { get; set; }
    }
    /// <summary>
    /// GiftData
    /// </summary>
    [System.Serializable]
    public class GiftData
    {
        /// <summary>
        /// TargetActionType
        /// </summary>
        public int TargetActionType { get; set; }
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }
    }
}
