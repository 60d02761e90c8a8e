namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 抖音自定义转化 (Profiles.Action). Written from its one caller, which names no member, so it declares none.
    /// </summary>
    public enum EAction
    {
    }
}
