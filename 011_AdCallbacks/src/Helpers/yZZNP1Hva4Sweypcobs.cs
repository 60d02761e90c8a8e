namespace Helpers
{
    /// <summary>
    /// Size unit of ToolKit.ConvertBytesToUnit, which no part declares: written from its switch
    /// (KB, MB, GB, TB, each 1024 times the one before). The code shows no values; they are
    /// numbered in that order from 0.
    /// </summary>
    internal enum yZZNP1Hva4Sweypcobs
    {
        KB,
        MB,
        GB,
        TB
    }
}
