using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentHotGuide
    {
        /// <summary>
        /// True when the component has no tag value above zero in the tag table, which means a new
        /// tag must be inserted rather than updated.
        /// </summary>
        private static bool LacksEditorTag(DBIndex _Index, DataReaderItem item)
        {
            return (int)BTag.GetObj(_Index, ComponentHotGuideEditor.EditorTag, ComponentHotGuideEditor.ComponentID == (long)item[ComponentHotGuideEditor.ComponentID]) <= 0;
        }
    }
}
