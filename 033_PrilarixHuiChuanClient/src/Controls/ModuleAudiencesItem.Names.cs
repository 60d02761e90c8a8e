namespace Prilarix.HuiChuan.Client.Controls
{
    // ModuleAudiencesItem's edit type (the keys of JwGroupBox_EditType) and the include/exclude mode it
    // writes on each AudienceType. No values are shown in the code: single 0 and batch 1, include 1 and
    // exclude 2 as EAudienceTargeting's AudienceUser/ExcludeUser (choices).
    public enum EAudienceDisplayType
    {
        Single = 0,
        Batch = 1
    }

    public enum EAudienceOperationType
    {
        Include = 1,
        Exclude = 2,
        // 033 BatchAddPublishItem's names for the same modes (through its EInclude alias).
        INCLUDED = Include,
        EXCLUDED = Exclude
    }
}
