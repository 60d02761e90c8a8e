namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers (the enum extensions and the models): only the members they use, in the order the extensions list them.
    /// </summary>
    public enum EAndroidVersion
    {
        NONE,
        // 065 PlanCreateControl's name for no limit (an alias).
        不限 = NONE,
        _2_0,
        _2_1,
        _2_2,
        _2_3,
        _3_0,
        _3_1,
        _3_2,
        _4_0,
        _4_1,
        _4_2,
        _4_3,
        _4_4,
        _4_5,
        _5_0,
        _5_1,
        _6_0,
        _7_0,
        _7_1,
        _8_0,
        _8_1,
        _9_0,
    }
}
