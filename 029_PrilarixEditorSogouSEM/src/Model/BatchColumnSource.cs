/*
 * Defines fixed column sets for batch editing of plans, groups, keywords and ideas, each entry
 * pairing a column from Prilarix.Data.V3.Sem with an IsRequired flag. The Select lists hold an
 * entity's own columns. Each Contain list repeats the matching Select list in the same order,
 * preceded by required columns that name its ancestors in the account hierarchy. All lists are
 * public static and are built once when the type is initialized, so every caller shares the same
 * list and item instances.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    public class BatchColumnSource
    {
        /// <summary>
        /// Two columns: the plan name, which is required, and the pause state, whose IsRequired is
        /// left unset here.
        /// </summary>
        public static List<BatchColumnSourceModel> Select_Plan_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = PlanEditor.PlanName,IsRequired = true},
            new BatchColumnSourceModel(){Column = PlanEditor.Pause},
        };

        /// <summary>
        /// Three group columns; only the group name is marked required, while max price and pause
        /// are not.
        /// </summary>
        public static List<BatchColumnSourceModel> Select_Group_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = GroupEditor.GroupName,IsRequired = true},
            new BatchColumnSourceModel(){Column = GroupEditor.MaxPrice},
            new BatchColumnSourceModel(){Column = GroupEditor.Pause},
        };

        /// <summary>
        /// Six keyword columns with only the keyword text required; match type, price, the PC and
        /// mobile destination URLs and pause follow in that order.
        /// </summary>
        public static List<BatchColumnSourceModel> Select_Keyword_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = KeywordEditor.Keyword,IsRequired = true},
            new BatchColumnSourceModel(){Column = KeywordEditor.MatchType},
            new BatchColumnSourceModel(){Column = KeywordEditor.Price},
            new BatchColumnSourceModel(){Column = KeywordEditor.PcDestinationUrl},
            new BatchColumnSourceModel(){Column = KeywordEditor.MobileDestinationUrl},
            new BatchColumnSourceModel(){Column = KeywordEditor.Pause},
        };

        /// <summary>
        /// Eight idea columns: the title is the only required one, followed by two description
        /// lines, the PC destination and display URLs, the mobile destination and display URLs, and
        /// pause.
        /// </summary>
        public static List<BatchColumnSourceModel> Select_Idea_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = IdeaEditor.Title,IsRequired = true},
            new BatchColumnSourceModel(){Column = IdeaEditor.Description1},
            new BatchColumnSourceModel(){Column = IdeaEditor.Description2},
            new BatchColumnSourceModel(){Column = IdeaEditor.PcDestinationUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.PcDisplayUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.MobileDestinationUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.MobileDisplayUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.Pause},
        };

        /// <summary>
        /// Puts the required account name before the two plan columns, giving three entries.
        /// </summary>
        public static List<BatchColumnSourceModel> Contain_Plan_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = Account.AccountName,IsRequired = true},
            new BatchColumnSourceModel(){Column = PlanEditor.PlanName,IsRequired = true},
            new BatchColumnSourceModel(){Column = PlanEditor.Pause},
        };

        /// <summary>
        /// Five entries: the account name and the parent plan name (taken from PlanList, not
        /// PlanEditor) are required and come ahead of the three group columns.
        /// </summary>
        public static List<BatchColumnSourceModel> Contain_Group_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = Account.AccountName,IsRequired = true},
            new BatchColumnSourceModel(){Column = PlanList.PlanName,IsRequired = true},
            new BatchColumnSourceModel(){Column = GroupEditor.GroupName,IsRequired = true},
            new BatchColumnSourceModel(){Column = GroupEditor.MaxPrice},
            new BatchColumnSourceModel(){Column = GroupEditor.Pause},
        };

        /// <summary>
        /// Nine entries: the account, plan and group names from the list definitions come first and
        /// are required, then the six keyword columns of Select_Keyword_Source.
        /// </summary>
        public static List<BatchColumnSourceModel> Contain_Keyword_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = Account.AccountName,IsRequired = true},
            new BatchColumnSourceModel(){Column = PlanList.PlanName,IsRequired = true},
            new BatchColumnSourceModel(){Column = GroupList.GroupName,IsRequired = true},
            new BatchColumnSourceModel(){Column = KeywordEditor.Keyword,IsRequired = true},
            new BatchColumnSourceModel(){Column = KeywordEditor.MatchType},
            new BatchColumnSourceModel(){Column = KeywordEditor.Price},
            new BatchColumnSourceModel(){Column = KeywordEditor.PcDestinationUrl},
            new BatchColumnSourceModel(){Column = KeywordEditor.MobileDestinationUrl},
            new BatchColumnSourceModel(){Column = KeywordEditor.Pause},
        };

        /// <summary>
        /// Eleven entries built the same way as the keyword set: three required ancestor names
        /// followed by the eight idea columns of Select_Idea_Source.
        /// </summary>
        public static List<BatchColumnSourceModel> Contain_Idea_Source = new List<BatchColumnSourceModel>()
        {
            new BatchColumnSourceModel(){Column = Account.AccountName,IsRequired = true},
            new BatchColumnSourceModel(){Column = PlanList.PlanName,IsRequired = true},
            new BatchColumnSourceModel(){Column = GroupList.GroupName,IsRequired = true},
            new BatchColumnSourceModel(){Column = IdeaEditor.Title,IsRequired = true},
            new BatchColumnSourceModel(){Column = IdeaEditor.Description1},
            new BatchColumnSourceModel(){Column = IdeaEditor.Description2},
            new BatchColumnSourceModel(){Column = IdeaEditor.PcDestinationUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.PcDisplayUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.MobileDestinationUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.MobileDisplayUrl},
            new BatchColumnSourceModel(){Column = IdeaEditor.Pause},
        };
    }
}
