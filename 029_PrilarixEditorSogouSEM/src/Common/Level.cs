namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// The level a copy runs at (written from its caller, BCrownCommonKey.CopyLast): the source
    /// and target ids are plans or groups. The code shows no values, so they are numbered in order.
    /// </summary>
    public enum Level
    {
        Plan,
        Group
    }
}
