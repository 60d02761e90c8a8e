using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorIosApp
    {
        // Moved word for word from BSEMSeniorIosApp.cs (the declaration) and BSEMSeniorIosApp.ColumnSets.cs's static
        // constructor (the value), which stay out (README).
        // Only the group and plan ids. They are kept apart from the content columns so a
        // caller can take just the parent keys of each idea.
        static List<SqlColumn> AppColumns = new List<SqlColumn>()
            {
                HuiChuan.IdeaList.GroupId
                ,HuiChuan.IdeaList.PlanId

            };

        // Hidden column list: the editor columns that the paste (BSEMSeniorIosApp.Paste.cs) and
        // IosAppIdeaQueries.BuildEditorParameters read from each copied row, beside AppColumns' parent keys.
        static List<SqlColumn> AiodJP49Rq = new List<SqlColumn>()
            {
                HuiChuan.SEMSeniorIosAppEditor.Title
                ,HuiChuan.SEMSeniorIosAppEditor.Showurl
                ,HuiChuan.SEMSeniorIosAppEditor.Targeturl
                ,HuiChuan.SEMSeniorIosAppEditor.Appdesc
                ,HuiChuan.SEMSeniorIosAppEditor.Appid
                ,HuiChuan.SEMSeniorIosAppEditor.Appname
                ,HuiChuan.SEMSeniorIosAppEditor.Apppic
                ,HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl
                ,HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations
                ,HuiChuan.SEMSeniorIosAppEditor.ImageLibRelations
                ,HuiChuan.SEMSeniorIosAppEditor.AppLibRelations
                ,HuiChuan.SEMSeniorIosAppEditor.PhoneLibRelation
                ,HuiChuan.SEMSeniorIosAppEditor.NegativeReason
                ,HuiChuan.SEMSeniorIosAppEditor.Pause
                ,HuiChuan.SEMSeniorIosAppEditor.ShowMode
                ,HuiChuan.SEMSeniorIosAppEditor.RepeatTag
                ,HuiChuan.SEMSeniorIosAppEditor.Repeat
                ,HuiChuan.SEMSeniorIosAppEditor.LocalStatus
            };

        // ReportColumns and ColumnArray, moved word for word the same way (ColumnArray is set by no piece;
        // BSEMSeniorIosApp.PlanSync's SelectedColumn reads and writes it).
        // Columns for the report grid. These come from SEMSeniorIosApp rather than the editor
        // source, plus IdeaList.TemplateId. Unlike the editor set, this one carries no
        // local-only columns such as LocalStatus, EditorTag or the library relations.
        static List<SqlColumn> ReportColumns = new List<SqlColumn>()
            {
                HuiChuan.SEMSeniorIosApp.Title
                ,HuiChuan.SEMSeniorIosApp.Showurl
                ,HuiChuan.SEMSeniorIosApp.Targeturl
                ,HuiChuan.SEMSeniorIosApp.Appdesc
                ,HuiChuan.SEMSeniorIosApp.Appid
                ,HuiChuan.SEMSeniorIosApp.Appname
                ,HuiChuan.SEMSeniorIosApp.Apppic
                ,HuiChuan.SEMSeniorIosApp.Appdownloadurl
                ,HuiChuan.SEMSeniorIosApp.MaterialLibRelations
                ,HuiChuan.SEMSeniorIosApp.IdeaId
                ,HuiChuan.SEMSeniorIosApp.Pause
                ,HuiChuan.SEMSeniorIosApp.ShowMode
                ,HuiChuan.SEMSeniorIosApp.State
                ,HuiChuan.SEMSeniorIosApp.UpdateTime
                ,HuiChuan.SEMSeniorIosApp.RepeatTag
                ,HuiChuan.SEMSeniorIosApp.NegativeReason
                ,HuiChuan.IdeaList.TemplateId
            };
        static SqlColumn[] ColumnArray;

        // mCopyColumn, BaseColumns and the progress/log texts, moved word for word the same way (declarations from
        // BSEMSeniorIosApp.cs, values from BSEMSeniorIosApp.ColumnSets.cs's static constructor).
        // Columns read when copying ideas. GroupList.GroupId and GroupEditor.GroupName are
        // included so a copied row keeps the group it belongs to. A column added to the editor
        // set that should survive a copy must be added here too.
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            HuiChuan.IdeaList.Title
            ,HuiChuan.GroupList.GroupId
            ,HuiChuan.GroupEditor.GroupName
            ,HuiChuan.IdeaList.IdeaId
            ,HuiChuan.SEMSeniorIosAppEditor.State
            ,HuiChuan.SEMSeniorIosAppEditor.Title
            ,HuiChuan.SEMSeniorIosAppEditor.Showurl
            ,HuiChuan.SEMSeniorIosAppEditor.Targeturl
            ,HuiChuan.SEMSeniorIosAppEditor.Appdesc
            ,HuiChuan.SEMSeniorIosAppEditor.Appid
            ,HuiChuan.SEMSeniorIosAppEditor.Appname
            ,HuiChuan.SEMSeniorIosAppEditor.Apppic
            ,HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl
            ,HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations
            ,HuiChuan.SEMSeniorIosAppEditor.Pause
            ,HuiChuan.SEMSeniorIosAppEditor.ShowMode
            ,HuiChuan.SEMSeniorIosAppEditor.UpdateTime
            ,HuiChuan.SEMSeniorIosAppEditor.RepeatTag
            ,HuiChuan.SEMSeniorIosAppEditor.ImageLibRelations
            ,HuiChuan.SEMSeniorIosAppEditor.AppLibRelations
            ,HuiChuan.SEMSeniorIosAppEditor.PhoneLibRelation
            ,HuiChuan.SEMSeniorIosAppEditor.NegativeReason
            ,HuiChuan.SEMSeniorIosAppEditor.LocalStatus
            ,HuiChuan.SEMSeniorIosAppEditor.Repeat
            ,HuiChuan.SEMSeniorIosAppEditor.RepeatTag
            ,HuiChuan.IdeaList.TemplateId
        };

        // Smallest set for listing: identity (IdeaId, PlanId, GroupId), local markers
        // (EditorTag, LocalStatus, RepeatTag) and the creative content fields.
        static List<SqlColumn> BaseColumns = new List<SqlColumn>()
        {
            HuiChuan.IdeaList.Title
            ,HuiChuan.SEMSeniorIosAppEditor.EditorTag
            ,HuiChuan.SEMSeniorIosAppEditor.IdeaId
            ,HuiChuan.IdeaList.PlanId
            ,HuiChuan.IdeaList.GroupId
            ,HuiChuan.SEMSeniorIosAppEditor.LocalStatus
            ,HuiChuan.SEMSeniorIosAppEditor.RepeatTag
            ,HuiChuan.SEMSeniorIosAppEditor.IdeaId
            ,HuiChuan.SEMSeniorIosAppEditor.Title
            ,HuiChuan.SEMSeniorIosAppEditor.Showurl
            ,HuiChuan.SEMSeniorIosAppEditor.Targeturl
            ,HuiChuan.SEMSeniorIosAppEditor.Appdesc
            ,HuiChuan.SEMSeniorIosAppEditor.Appid
            ,HuiChuan.SEMSeniorIosAppEditor.Appname
            ,HuiChuan.SEMSeniorIosAppEditor.Apppic
            ,HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl
            ,HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations
            ,HuiChuan.IdeaList.TemplateId
        };

        // The texts below are looked up by numeric message id at type initialisation. They are
        // resolved once, so a later change of language does not reach these fields.
        static string CommandTag = StringResources.StringLookup.GetMessage(134346);
        static string ProgressMessage = StringResources.StringLookup.GetMessage(138650);
        static string FallbackName = StringResources.StringLookup.GetMessage(138692);
        static string SeparatorText = StringResources.StringLookup.GetMessage(138736);
        static string SuffixText = StringResources.StringLookup.GetMessage(120674);
    }
}
