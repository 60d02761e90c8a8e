namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The enums BGroup.WordContent's edits name (no file declares them; written from those calls). The group
    /// status follows the codes UpdataEditor writes for a pause edit: 200 running, 201 paused; the
    /// other members are numbered after them (a choice).
    /// </summary>
    public static class EnumData
    {
        /// <summary> Where a recorded change came from. </summary>
        public enum ChangeSourceEnum
        {
            搜索客户端 = 0,
        }

        public enum GroupStatusEnum
        {
            有效 = 200,
            暂停推广 = 201,
            待提交 = 202,
            审核中 = 203,
        }

        /// <summary> Whether a plan's category is marked as modified (BCategory.EditModification). </summary>
        public enum Editstatus
        {
            否 = 0,
            是 = 1,
        }

        /// <summary> The unit kind a stuffing check is made for. </summary>
        public enum UnitPcEnum
        {
            搜索推广 = 0,
        }
    }
}
