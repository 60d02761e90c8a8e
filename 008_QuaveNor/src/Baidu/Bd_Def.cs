namespace QuaveNor.Bd
{
    /// <summary>
    /// Sub-field separator of a schedule segment (day, start hour, end hour), as BasicAdapterFileTencent
    /// reads it. Written from that caller, whose comment gives a segment as "3,9,12".
    /// </summary>
    public static class Bd_Def
    {
        public const string Splitter_Sub = ",";
    }
}
