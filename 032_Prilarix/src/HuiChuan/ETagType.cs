using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan
{
  /// <summary>
  /// Edit state of a row. Update and CommonUpdate share the label 修改, so they show the same text
  /// and a label lookup cannot tell them apart.
  /// </summary>
  public enum ETagType
  {
    [AttachBinderData("无修改")] Default,
    [AttachBinderData("新增")] Add,
    [AttachBinderData("修改")] Update,
    [AttachBinderData("删除")] Delete,
    [AttachBinderData("修改")] CommonUpdate,

    /// <summary>The spellings the callers use for 无修改 (Default), 新增 (Add), 修改 (Update) and
    /// 删除 (Delete), labelled as those are, whichever name an alias value prints under.</summary>
    [AttachBinderData("无修改")] None = Default,
    [AttachBinderData("无修改")] Normal = Default,
    [AttachBinderData("无修改")] Ok = Default,
    [AttachBinderData("无修改")] NoEdit = Default,
    [AttachBinderData("无修改")] Nothing = Default,
    [AttachBinderData("无修改")] Non = Default,
    [AttachBinderData("无修改")] Unchanged = Default,
    [AttachBinderData("无修改")] Unmodified = Default,
    [AttachBinderData("新增")] Insert = Add,
    [AttachBinderData("新增")] ADD = Add,
    [AttachBinderData("新增")] New = Add,
    [AttachBinderData("新增")] NewAdd = Add,
    [AttachBinderData("新增")] Create = Add,
    [AttachBinderData("新增")] KeyWordAdd = Add,
    // 032 BPlanEditor.InsertCommand: a copied plan's editor tag
    [AttachBinderData("新增")] Copy = Add,
    [AttachBinderData("修改")] Edit = Update,
    [AttachBinderData("修改")] Edited = Update,
    [AttachBinderData("修改")] Modify = Update,
    [AttachBinderData("修改")] Modifiy = Update,
    [AttachBinderData("修改")] modified = Update,
    [AttachBinderData("删除")] Remove = Delete,
    // 032 BSEMTagAbstract.UnifiedEdits ValidModify: an unedited row (its tag becomes Update on edit)
    [AttachBinderData("无修改")] Original = Default,
    // 032 HuiChuanCsvImport.PtMixedWindow (PTMixed/Window import): a row not edited since sync (set to Edited on import)
    [AttachBinderData("无修改")] NoChange = Default,
    // 032 BComponentGoodsWindow.BindDelete (EDataEditorTag.Synced): a row in step with the platform
    [AttachBinderData("无修改")] Synced = Default,
    // 032 HuiChuanCsvImport.ProductPanorama (industry/product-details import): a row not edited since sync (promoted to Update)
    [AttachBinderData("无修改")] Relation = Default,
    // 032 BSEMSeniorPTMixed.cs (local import): an idea the user created here, tagged as added
    [AttachBinderData("新增")] createBySelf = Add,
    // 032 BComponentServiceBooking.SyncWorker (restore): a component created here, with no server copy (as createBySelf)
    [AttachBinderData("新增")] EditByLocal = Add,
    // 032 BComponentLongLabelChain.AddNew (EditorTag.C): a component created here, tagged as added
    [AttachBinderData("新增")] C = Add,
    // 032 BSEMSeniorPTMixed.WordEdits AddPara: an untagged row whose URL was changed (the same spot in TitleAtlas.TitleEdits/GoodsHologram.PlanSync sets Update)
    [AttachBinderData("修改")] Channel = Update,
    // 032 BSEMSeniorArticleDetails.RowEdits AddPara/DeletePara: an untagged row whose URL parameter was changed (as Channel)
    [AttachBinderData("修改")] EidtDataLink = Update,
    // 032 BIdeaTopViewVerVideo.Past_Cut: a published source creative marked for restore
    [AttachBinderData("还原")] Restore = 5,
    // 032 IdeaVerPicManager.GetEditorParameters: an unedited creative once edited (修改)
    [AttachBinderData("修改")] EditedUpdate = Update,
    // 032 BSEMSeniorIosDetail.PlanPaste DeleteIdeasByPlan (as EIdeaEditorTag): an unedited idea, skipped when its plan is cleared
    [AttachBinderData("无修改")] Remain = Default,
    // 032 BSEMSeniorNebulaBanner.CreatIdeaSEMIntentionSeniorNebulaBannerEditor (as EIdeaEditorTag): an idea edited here
    [AttachBinderData("修改")] HasEdit = Update,
    // 032 BSEMSeniorSupreme.DeletePlanIdeas (as EditorTag): an idea added here
    [AttachBinderData("新增")] Added = Add,
    // 032 BSEMSeniorIosDetail.AddNew: a creative added by the user (as createBySelf)
    [AttachBinderData("新增")] AddSelfPlan = Add,
    // 032 BComponentLongLabelChain.BindType BuildEditorParameters (as EComponentEditorTag): an unedited row marked as edited
    [AttachBinderData("修改")] Editor = Update,
    // 032 BSEMHunter.AddNew and BSEMSeniorCardSubChain.AddNew: a creative added by the user
    [AttachBinderData("新增")] IsAdd = Add,
    [AttachBinderData("新增")] Type1 = Add,
    // 032 BSEMSeniorNebulaBanner workers: a creative in sync with the server (becomes Update once edited)
    [AttachBinderData("无修改")] Finish = Default,
    // 032 BSEMSeniorNebulaBanner.SyncHelpers (as EIdeaEditorTag): an untouched banner, and the tag it takes on its first save
    [AttachBinderData("无修改")] UnEdit = Default,
    [AttachBinderData("修改")] MatchkeyEdit = Update,
    // 033 CommonFilterHelper.TagFilter (the list filter's tag choices): no member of that meaning, numbered after Restore.
    Tag1 = 6,
    Tag2 = 7,
    Tag3 = 8,
    Tag4 = 9,
    // 033 UploadManager.OnOtherStart: the material lists of an upload (images, material groups by Video, creatives), numbered after Tag4.
    Image = 10,
    Video = 11,
    Creative = 12,
    // 032 BSEMSeniorIosApp.CopyCut CutPlans: a cut source creative that exists on the server, deleted there once pasted (the
    // sibling families' cut marks it Delete, and .CutWorkers writes its tag row as Delete): alias.
    [AttachBinderData("删除")] Move = Delete,
    // 033 UploadTemplateManager's names for 新增, 修改 and 删除.
    [AttachBinderData("新增")] EAdd = Add,
    [AttachBinderData("修改")] EModify = Update,
    [AttachBinderData("删除")] EDelete = Delete,
  }
}
