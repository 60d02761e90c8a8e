namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The group's mobile resource ("移动端资源", its StuffingState) when its max bid is edited
    /// (BGroup.WordContent's UpdataEditor), written from that call.
    /// </summary>
    public static class BStuffing
    {
        /// <summary> Whether the edit changes a group that holds a mobile resource, so the group goes to review. </summary>
        public static bool ModifyMaxStatus(long aAccId, long aPlanId, long aGroupId, string aValue, long aStuffingState, int aMax, int aUnitType)
        {
            return aStuffingState > 0 && aUnitType == (int)EnumData.UnitPcEnum.搜索推广;
        }
    }
}
