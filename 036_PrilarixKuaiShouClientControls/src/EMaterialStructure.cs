namespace Prilarix.KuaiShou.Client.Controls
{
    // Written from its callers (036 MainControl): the tree key of a plan row
    // (ExTreeMaterial.GetKey(platform, accId, level, planId)) and the unit type BGroup.GetUnitType reads.

    /// <summary>推广层级: the platform part of a plan row's tree key.</summary>
    public enum EMaterialMarketing
    {
        // A choice: LeftGuideControl gives plan rows the account's platform, the KuaiShou one.
        计划 = Prilarix.Common.EPlatform.Kuaishou,
    }

    /// <summary>物料结构</summary>
    public enum EMaterialStructure
    {
        // LeftGuideControl puts plan rows at tree level 1.
        组件 = 1,
        // The programmatic unit type, as 036 ModuleCopy compares SourceUnitType.
        程序化单元 = 7,
    }
}
