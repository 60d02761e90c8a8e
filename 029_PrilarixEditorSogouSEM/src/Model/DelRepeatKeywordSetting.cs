using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Model
{
    //去重设置

    public class DelRepeatKeywordSetting
    {
        /// <summary>
        /// 是否完全匹配
        /// </summary>
        public bool IsSameMode { get; set; }

        /// <summary>
        /// 是否相同组
        /// </summary>
        public bool IsSamePhrash { get; set; }

        /// <summary>
        /// Which kind of material the duplicate search runs over; EMaterialType comes from
        /// QuaveNor.
        /// </summary>
        public EMaterialType TargetType { get; set; }

        /// <summary>
        /// Each of these flags defaults to false, so a new setting shows deleted and paused
        /// keywords and does not keep all in a group unless set.
        /// </summary>
        public bool IsUnShowDeleatedKeyword { get; set; }

        public bool IsUnShowPausedKeyword { get; set; }

        public bool IsSaveAllInGroup { get; set; }
    }
}
