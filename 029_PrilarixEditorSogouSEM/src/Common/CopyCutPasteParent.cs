/*
 * A property bag with no logic that carries the old parent's key and the new plan and group keys
 * used when a paste or import places items.
 */
namespace Prilarix.Editor.SogouSEM.Common
{
    public class CopyCutPasteParent
    {
        //旧父级的imported_uuid
        public long OldParentUUID { get; set; }

        //新方案的imported_uuid（导入时为0）
        public long NewPlanUUID { get; set; }

        //新方案的id（导入时 为0）
        public long NewPlanID { get; set; }

        //新推广组的imported_uuid（导入时为0）
        public long NewGroupUUID { get; set; }

        //新推广组的id（导入时 为0）
        public long NewGroupID { get; set; }
    }
}
