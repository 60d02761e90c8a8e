using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// Gender targeting. NONE at zero means no restriction, so a default value targets both
    /// genders.
    /// </summary>
    public enum EGender
    {
        [AttachBinderData("不限")]
        NONE = 0,
        [AttachBinderData("男")]
        GENDER_MALE = 1,
        [AttachBinderData("女")]
        GENDER_FEMALE = 2,
        // 065 PlanEditControl's default: no gender restriction (an alias).
        [AttachBinderData("不限")]
        All = NONE,
        // 065 BatchAddPreviewItem's name for no gender set (an alias).
        None = NONE,
    }
}
