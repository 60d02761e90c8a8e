/*
 * Plain settings holder that pairs a numeric Type and a selected combo box item with a target
 * material type and three option flags.
 */
using Prilarix.Control;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client
{
    public class SuperSetting
    {
        public int Type { get; set; }
        public JwComboBoxItem Target { get; set; }
        public EMaterialType TargetType { get; set; }
        public bool IsUnShowDeleatedKeyword { get; set; }
        public bool IsUnShowPausedKeyword { get; set; }
        public bool IsSaveAllInGroup { get; set; }
    }
}
