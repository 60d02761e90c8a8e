using System.Collections.Generic;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// The columns that the import's add and update parameter builders (BPlanEditor, BGroupEditor,
    /// BKeywordEditor, BIdeaEditor and the crown editors) leave out of their column loop, by name. Written
    /// from those callers: each list holds the columns that the caller sets itself after the loop.
    /// The idea list serves the idea and the crown materials (their own columns by name).
    /// </summary>
    public static class AccountImportHelper
    {
        public static readonly HashSet<string> AddPlanIgnoreColumns = new HashSet<string>
        {
            Sem.PlanEditor.RegionType.Name, Sem.PlanEditor.RegionTarget.Name, Sem.PlanEditor.LocalStatus.Name, Sem.PlanEditor.Status.Name,
        };

        public static readonly HashSet<string> UpdatePlanIgnoreColumns = new HashSet<string>
        {
            Sem.PlanEditor.RegionType.Name,
        };

        public static readonly HashSet<string> AddGroupIgnoreColumns = new HashSet<string>
        {
            Sem.GroupEditor.NegativeWords.Name, Sem.GroupEditor.NegativeWordsCount.Name, Sem.GroupEditor.ExactNegativeWords.Name,
            Sem.GroupEditor.ExactNegativeWordsCount.Name, Sem.GroupEditor.Tag.Name, Sem.GroupEditor.GroupId.Name,
            Sem.GroupEditor.LocalStatus.Name, Sem.GroupEditor.Status.Name,
        };

        public static readonly HashSet<string> UpdateGroupIgnoreColumns = new HashSet<string>
        {
            Sem.GroupEditor.NegativeWords.Name, Sem.GroupEditor.NegativeWordsCount.Name, Sem.GroupEditor.ExactNegativeWords.Name,
            Sem.GroupEditor.ExactNegativeWordsCount.Name,
        };

        public static readonly HashSet<string> AddKeywordIgnoreColumns = new HashSet<string>
        {
            Sem.KeywordEditor.MobileDestinationUrl.Name, Sem.KeywordEditor.PcDestinationUrl.Name, Sem.KeywordEditor.Price.Name,
            Sem.KeywordEditor.PriceType.Name,
        };

        public static readonly HashSet<string> UpdateKeywordIgnoreColumns = new HashSet<string>
        {
            Sem.KeywordEditor.Price.Name, Sem.KeywordEditor.PriceType.Name,
        };

        public static readonly HashSet<string> AddIdeaIgnoreColumns = new HashSet<string>
        {
            // SubChain (crown style) and Row (crown list, common key) by name: the Sem tables hold no such column yet.
            Sem.IdeaEditor.MobileDestinationUrl.Name, Sem.IdeaEditor.PcDestinationUrl.Name, "SubChain", "Row",
        };
    }
}
