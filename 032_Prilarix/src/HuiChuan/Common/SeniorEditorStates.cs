namespace Prilarix.HuiChuan.Common
{
    // The State a creative is written with when a senior family's AddNew inserts it, under the names
    // each family's add uses (no file declares them). Each value is a choice: 8, the state the sibling
    // families write at the same step (BTag.GetEffectStatus(ELocalMateriayType.Idea), EIdea.Add).
    public enum EItemStatFilter { AllButDeleted = 8 }

    public enum EState { Enable = 8, New = 8 }

    public enum AddEditMStatus { AddEditMStatusWaitToAdd = 8 }

    public enum EObjectStatus { Valid = 8 }

    public enum KeyWordState { ON = 8 }

    public enum ELocalState { NotUpload = 8 }

    // BSEMSeniorNebulaBanner.AddNew writes it without a cast, so it is a constant rather than an enum member.
    public static class PromotionState
    {
        public const int 暂停 = 8;
    }

    // The EditorTag a senior family's AddNew writes (BSEMSeniorArticleDetails): ETagType.Add's value.
    public enum OpType { Add = 1 }

    // The EditorTag states BSEMSubChain's plan delete (DeleteSubChainIdeas) names: no file declares them.
    // Values chosen: ETagType's Default (no local edit) and Delete, the states their names say.
    public enum ESolehEditorType { 不选 = 0, 删除 = 3 }
}
