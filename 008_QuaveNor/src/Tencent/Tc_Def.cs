namespace QuaveNor.Tencent
{
    /// <summary>
    /// Cell markers of the Tencent bulk-edit rows that BasicAdapterFileTencent reads. Written from
    /// that caller; no file shows the values: the empty-cell mark is the "--" that the other report
    /// readers blank, and a list cell is ';'-separated as in the Kuaishou and Velsalix readers.
    /// </summary>
    public static class Tc_Def
    {
        public const string PlaceHolder = "--";

        public const string Splitter = ";";
    }
}
