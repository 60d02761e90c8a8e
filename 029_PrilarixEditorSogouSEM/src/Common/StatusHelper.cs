using QuaveNor;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// Written from its callers (029 BGroup.WordEdit's word and price edits): the status number of a row, read from its
    /// Status column; the callers leave out the rows whose low bit is set (EGroupStatus.Stop, 201).
    /// </summary>
    public static class StatusHelper
    {
        public static int GetStaus(EStatus aStatus) => (int)aStatus;
    }
}
