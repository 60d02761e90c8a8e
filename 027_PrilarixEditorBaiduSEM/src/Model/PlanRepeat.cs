namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The level of a tag row that BPlan's delete and restore mark (Sem.Tag.TagColumn ==
    /// (int)LevelTag.Plan): numbered as ELocalMateriayType's Plan and Group (a choice).
    /// </summary>
    public enum LevelTag
    {
        Plan = 2,
        Unit = 3
    }

    /// <summary>
    /// The repeat mark (RepeatTag) BPlan writes on a plan it deletes, restores or adds again
    /// (numbers chosen: no file shows them).
    /// </summary>
    public enum PlanRepeat
    {
        Del = 1,
        RestoreDel = 2,
        ReAdd = 3
    }
}

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The account status BPlan writes on a plan it copies into another account (PlanEditor.AccountStatus);
    /// numbered from 0 (a choice: no file shows it).
    /// </summary>
    public enum EAccountStatus
    {
        Deactive = 0
    }
}
