namespace Prilarix.Editor.BaiduSEM.Common
{
    // ExportWindow's two groups of data types (初级数据 / 高级数据): it counts each enum's members and keeps
    // those whose names are EExportDateType members. No file shows their members; the split of the crown
    // types named in EExportDateType (styles, lists and common words basic, the super-crown ideas advanced)
    // is a choice.
    public enum EExportNormalType
    {
        CrownStyle,
        MCrownStyle,
        CrownList,
        MCrownList,
        PCCrownCommonKey,
        CrownCommonKey,
    }

    public enum EExportSeniorType
    {
        PCSuperCrownIdea,
        MSuperCrownIdea,
        MSuperCrownIdeaNormal,
    }
}
