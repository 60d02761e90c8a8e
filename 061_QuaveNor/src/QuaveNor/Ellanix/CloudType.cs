namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Which cloud drive a folder or upload goes to: the user's own (Personal, the default of every
    /// caller) or the organisation's (Enterprise). Written from Cloud and CloudService.
    /// </summary>
    public enum CloudType
    {
        Personal = 0,
        Enterprise = 1
    }
}
