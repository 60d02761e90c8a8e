namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 是否暂停. Written from its callers in 065 (ModuleTree's enabled/paused tree filters): the group
    /// filter compares a group's stored Pause number with this value (0 enabled, 1 paused, as 064
    /// EnumFilterManager.GroupPause lists them); the plan filter maps True to its stored 2 and False to 1.
    /// </summary>
    public enum EPaused
    {
        False = 0,

        True = 1
    }
}
