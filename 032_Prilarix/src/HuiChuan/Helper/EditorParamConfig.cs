namespace Prilarix.HuiChuan.Helper
{
    /// <summary>
    /// Written from its caller (TrackURLSplit), in the form of the Sogou editor's EditorParamConfig:
    /// the link-parameter settings of the HuiChuan editor, process-wide statics.
    /// ParaPosition 0 puts a new parameter first in the query; ParaEncode 1 URL-encodes it.
    /// </summary>
    public static class EditorParamConfig
    {
        public static int ParaPosition = 0;
        public static int ParaEncode = 0;
    }
}
