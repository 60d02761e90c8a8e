/*
 * Builds, once, a shared catalogue of column layouts for the four entity levels (plan, group,
 * keyword, idea), each in three variants, plus a table that maps a column to a list of strings.
 * BatchColumnSourceModel pairs one column with a required flag and an optional name, and
 * BatchColumnSource holds twelve static lists of these models and one dictionary. All of them are
 * filled by the static constructor before any of them can be read. Nothing here runs after that;
 * callers read, and can replace or change, the same list and dictionary instances.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// One entry in a column layout: a column plus two settings that only take effect through
    /// whatever code reads the lists.
    /// </summary>
    public class BatchColumnSourceModel
    {
        public  SqlColumn Column { get; set; }

        /// <summary>
        /// Defaults to false, so every entry that does not set it, including all entries of the
        /// four plain lists, counts as optional.
        /// </summary>
        public  bool IsRequired { get; set; }

        /// <summary>
        /// Stays null unless set; in this file only the two MiniProgramUrl keyword entries assign
        /// it.
        /// </summary>
        public  string ColumnName { get; set; }
    }

    /// <summary>
    /// Static holder of layouts; no instances are created here, and every member is a public static
    /// field.
    /// </summary>
    public class BatchColumnSource
    {
        /// <summary>
        /// The four Select lists name only the entity's own columns, with no account or parent-name
        /// columns in front.
        /// </summary>
        public static List<BatchColumnSourceModel> Select_Plan_Source;

        public static List<BatchColumnSourceModel> Select_Group_Source;

        public static List<BatchColumnSourceModel> Select_Keyword_Source;

        public static List<BatchColumnSourceModel> Select_Idea_Source;

        /// <summary>
        /// The four Contain lists repeat the matching Select columns but prefix them with the
        /// account name and, below plan level, the required parent plan and group names taken from
        /// PlanList and GroupList.
        /// </summary>
        public static List<BatchColumnSourceModel> Contain_Plan_Source;

        public static List<BatchColumnSourceModel> Contain_Group_Source;

        public static List<BatchColumnSourceModel> Contain_Keyword_Source;

        public static List<BatchColumnSourceModel> Contain_Idea_Source;

        /// <summary>
        /// The four plain lists set no IsRequired, wrap every column with As, and lead with the
        /// parent plan and group names from the editor columns.
        /// </summary>
        public static List<BatchColumnSourceModel> Plan_Source;

        public static List<BatchColumnSourceModel> Group_Source;

        public static List<BatchColumnSourceModel> Keyword_Source;

        public static List<BatchColumnSourceModel> Idea_Source;

        /// <summary>
        /// Keyed by Column while the models hold SqlColumn, so lookups here use the editor and list
        /// column members directly, not the As-wrapped forms.
        /// </summary>
        public static Dictionary<Column, List<string>> ImportCompatibleTable;

        /// <summary>
        /// The runtime runs this once, before the first access to any static field, so readers
        /// never see a null list; an exception thrown here surfaces as a
        /// TypeInitializationException.
        /// </summary>
        static BatchColumnSource()
        {
            // Plan name is the only required column; the pause column is optional.
            Select_Plan_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = PlanEditor.PlanName, IsRequired = true },
                new BatchColumnSourceModel { Column = PlanEditor.Pause }
            };

            // Group name and both final URLs are required, while maximum price and pause may be
            // left out.
            Select_Group_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = GroupEditor.GroupName, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.PcFinalUrl, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.MobileFinalUrl, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.MaxPrice },
                new BatchColumnSourceModel { Column = GroupEditor.Pause }
            };

            // Only the keyword text is required; the MiniProgramUrl entry is the one that also
            // sets ColumnName.
            Select_Keyword_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = KeywordEditor.Keyword, IsRequired = true },
                new BatchColumnSourceModel { Column = KeywordEditor.MatchType },
                new BatchColumnSourceModel { Column = KeywordEditor.Price },
                new BatchColumnSourceModel { Column = KeywordEditor.PcDestinationUrl },
                new BatchColumnSourceModel { Column = KeywordEditor.MobileDestinationUrl },
                new BatchColumnSourceModel { Column = KeywordEditor.MiniProgramUrl, ColumnName = "" },
                new BatchColumnSourceModel { Column = KeywordEditor.Pause }
            };

            // From the PC destination URL on, columns are wrapped with As, unlike the Contain idea
            // list, which uses the same columns unwrapped.
            Select_Idea_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = IdeaEditor.Title, IsRequired = true },
                new BatchColumnSourceModel { Column = IdeaEditor.Description1 },
                new BatchColumnSourceModel { Column = IdeaEditor.Description2 },
                new BatchColumnSourceModel { Column = IdeaEditor.PcDestinationUrl.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.MobileDestinationUrl.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.MiniProgramUrl.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.Pause.As("") }
            };

            // Same as the Select plan list with the account name added as a required first column,
            // giving three entries in place of two.
            Contain_Plan_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = Account.AccountName, IsRequired = true },
                new BatchColumnSourceModel { Column = PlanEditor.PlanName, IsRequired = true },
                new BatchColumnSourceModel { Column = PlanEditor.Pause }
            };

            // The parent plan name comes from PlanList rather than PlanEditor, so this layout
            // refers to a different column object than the Select plan list does.
            Contain_Group_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = Account.AccountName, IsRequired = true },
                new BatchColumnSourceModel { Column = PlanList.PlanName, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.GroupName, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.PcFinalUrl, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.MobileFinalUrl, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupEditor.MaxPrice },
                new BatchColumnSourceModel { Column = GroupEditor.Pause }
            };

            // Account, plan and group names are required ahead of the keyword; the columns that
            // follow match the Select keyword list in order, including the ColumnName on
            // MiniProgramUrl.
            Contain_Keyword_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = Account.AccountName, IsRequired = true },
                new BatchColumnSourceModel { Column = PlanList.PlanName, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupList.GroupName, IsRequired = true },
                new BatchColumnSourceModel { Column = KeywordEditor.Keyword, IsRequired = true },
                new BatchColumnSourceModel { Column = KeywordEditor.MatchType },
                new BatchColumnSourceModel { Column = KeywordEditor.Price },
                new BatchColumnSourceModel { Column = KeywordEditor.PcDestinationUrl },
                new BatchColumnSourceModel { Column = KeywordEditor.MobileDestinationUrl },
                new BatchColumnSourceModel { Column = KeywordEditor.MiniProgramUrl, ColumnName = "" },
                new BatchColumnSourceModel { Column = KeywordEditor.Pause }
            };

            // Four required columns (account, plan, group, title) come first; the six idea columns
            // after them are optional and not wrapped with As.
            Contain_Idea_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = Account.AccountName, IsRequired = true },
                new BatchColumnSourceModel { Column = PlanList.PlanName, IsRequired = true },
                new BatchColumnSourceModel { Column = GroupList.GroupName, IsRequired = true },
                new BatchColumnSourceModel { Column = IdeaEditor.Title, IsRequired = true },
                new BatchColumnSourceModel { Column = IdeaEditor.Description1 },
                new BatchColumnSourceModel { Column = IdeaEditor.Description2 },
                new BatchColumnSourceModel { Column = IdeaEditor.PcDestinationUrl },
                new BatchColumnSourceModel { Column = IdeaEditor.MobileDestinationUrl },
                new BatchColumnSourceModel { Column = IdeaEditor.MiniProgramUrl },
                new BatchColumnSourceModel { Column = IdeaEditor.Pause }
            };

            // The only layout that lists budget, bid preference and both price ratios; neither
            // Select nor Contain plan lists include them.
            Plan_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = PlanEditor.PlanName.As("") },
                new BatchColumnSourceModel { Column = PlanEditor.Pause.As("") },
                new BatchColumnSourceModel { Column = PlanEditor.Budget.As("") },
                new BatchColumnSourceModel { Column = PlanEditor.BidPrefer.As("") },
                new BatchColumnSourceModel { Column = PlanEditor.PriceRatio.As("") },
                new BatchColumnSourceModel { Column = PlanEditor.PcPriceRatio.As("") }
            };

            // Starts with the plan name from PlanEditor, then the group columns, adding the two
            // price-ratio columns that the Select and Contain group lists lack.
            Group_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = PlanEditor.PlanName.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.GroupName.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.Pause.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.PcFinalUrl.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.MobileFinalUrl.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.MaxPrice.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.PriceRatio.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.PcPriceRatio.As("") }
            };

            // Eight columns, with no MiniProgramUrl, unlike the Select and Contain keyword lists,
            // and pause placed before price and match type.
            Keyword_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = PlanEditor.PlanName.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.GroupName.As("") },
                new BatchColumnSourceModel { Column = KeywordEditor.Keyword.As("") },
                new BatchColumnSourceModel { Column = KeywordEditor.Pause.As("") },
                new BatchColumnSourceModel { Column = KeywordEditor.Price.As("") },
                new BatchColumnSourceModel { Column = KeywordEditor.MatchType.As("") },
                new BatchColumnSourceModel { Column = KeywordEditor.PcDestinationUrl.As("") },
                new BatchColumnSourceModel { Column = KeywordEditor.MobileDestinationUrl.As("") }
            };

            // Mirrors the keyword layout: plan and group names, then title and pause, then the
            // descriptions and two destination URLs, again without MiniProgramUrl.
            Idea_Source = new List<BatchColumnSourceModel>
            {
                new BatchColumnSourceModel { Column = PlanEditor.PlanName.As("") },
                new BatchColumnSourceModel { Column = GroupEditor.GroupName.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.Title.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.Pause.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.Description1.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.Description2.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.PcDestinationUrl.As("") },
                new BatchColumnSourceModel { Column = IdeaEditor.MobileDestinationUrl.As("") }
            };

            // The collection initializer calls Add for each pair, so two keys that compare equal
            // would throw and fail the whole type initialization. The 24 keys do not include
            // Account.AccountName, GroupList.GroupName or the plan budget and ratio columns, so an
            // indexer lookup with those throws KeyNotFoundException, while TryGetValue returns
            // false. Each value list holds one, two or four strings.
            ImportCompatibleTable = new Dictionary<Column, List<string>>
            {
                { PlanEditor.PlanName, new List<string> { "", "", "", "" } },
                { PlanEditor.Pause, new List<string> { "", "" } },
                { PlanList.PlanName, new List<string> { "", "", "", "" } },
                { GroupEditor.GroupName, new List<string> { "", "", "", "" } },
                { GroupEditor.MaxPrice, new List<string> { "", "" } },
                { GroupEditor.Pause, new List<string> { "", "" } },
                { GroupEditor.PcFinalUrl, new List<string> { "" } },
                { GroupEditor.MobileFinalUrl, new List<string> { "" } },
                { KeywordEditor.Keyword, new List<string> { "", "" } },
                { KeywordEditor.MatchType, new List<string> { "" } },
                { KeywordEditor.Price, new List<string> { "", "" } },
                { KeywordEditor.PcDestinationUrl, new List<string> { "" } },
                { KeywordEditor.MobileDestinationUrl, new List<string> { "" } },
                { KeywordEditor.MiniProgramUrl, new List<string> { "" } },
                { KeywordEditor.Pause, new List<string> { "", "" } },
                { IdeaEditor.Title, new List<string> { "", "" } },
                { IdeaEditor.Description1, new List<string> { "" } },
                { IdeaEditor.Description2, new List<string> { "" } },
                { IdeaEditor.PcDestinationUrl, new List<string> { "" } },
                { IdeaEditor.PcDisplayUrl, new List<string> { "" } },
                { IdeaEditor.MobileDestinationUrl, new List<string> { "" } },
                { IdeaEditor.MobileDisplayUrl, new List<string> { "" } },
                { IdeaEditor.MiniProgramUrl, new List<string> { "" } },
                { IdeaEditor.Pause, new List<string> { "", "" } }
            };
        }
    }
}
