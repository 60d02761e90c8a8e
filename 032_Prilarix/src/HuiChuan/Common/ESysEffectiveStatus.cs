namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Written for the build from its caller (BSEMSeniorTitleAtlas.RowEdits's restore, which reads and writes
    /// SEMSeniorTitleAtlasEditor.UpdateStatus with these values). Values chosen: a row is Effective (0)
    /// unless marked Del (1).
    /// </summary>
    public enum ESysEffectiveStatus
    {
        Effective = 0,
        Del = 1,
    }
}
