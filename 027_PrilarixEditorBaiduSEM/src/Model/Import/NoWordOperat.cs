namespace Prilarix.Editor.BaiduSEM.Model.Import
{
    /// <summary>
    /// Replace is 0 and is therefore the default when nothing is chosen.
    /// </summary>
    public enum NoWordOperat
    {
        Replace = 0,
        Ignore = 1,
        Sum = 2,
        /// <summary>The name the importers and BGroupEditor test the default choice by: Replace.</summary>
        Default = Replace,
    }
}
