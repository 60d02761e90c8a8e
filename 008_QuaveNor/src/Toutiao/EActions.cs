namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Action of a DMP change log (ChangeLog.Action). Written from its callers: the adapter casts the
    /// API's int action to it and no member is named anywhere, so it declares none.
    /// </summary>
    public enum EActions
    {
    }
}
