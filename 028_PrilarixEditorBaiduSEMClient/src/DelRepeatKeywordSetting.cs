/*
 * Holds option flags and a target material type as plain settable properties; it has no logic of
 * its own.
 */
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{

    public class DelRepeatKeywordSetting
    {
        public bool IsSameMode { get; set; }

        public bool IsSamePhrash { get; set; }

        public EMaterialType TargetType { get;  set; }

        public bool IsUnShowDeleatedKeyword { get; set; }
        public bool IsUnShowPausedKeyword { get; set; }
        public bool IsSaveAllInGroup { get; set; }


    }

}
