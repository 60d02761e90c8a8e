/*
 * Holds lookup tables that turn a chosen edit-source key into what an editor should change. Most
 * tables map the key to a SeniorEditModel, whose Content is display text and whose Column list
 * gives the SqlColumn values the edit touches. A combined key lists several columns, so one choice
 * drives edits to every listed URL column. TrackURLKeyWordSource instead maps a tracking-parameter
 * key to a column name and an ETrackSpellType. All tables are static fields built once when the
 * type is first used, and callers share them.
 */
using System.Collections.Generic;

using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// Has no instance members: every table is a public static field, so all callers read and can
    /// change the same dictionaries. The field initializers use collection-initializer Add calls. A
    /// duplicate key in any table therefore throws at type initialization, and the type then fails
    /// on first access.
    /// </summary>
    public class UrlEditSource
    {
        /// <summary>
        /// Keyword edit table with four keys. Lookups use the default string comparer, which is
        /// ordinal and case-sensitive. "PC访问Url" finds an entry, but "PC访问URL" does not. The
        /// combined key "PC+Mobile+小鹿PA" lists three columns in the order MobileDestinationUrl,
        /// MiniProgramUrl, PcDestinationUrl. Code that walks Column sees them in that order. Single
        /// keys each carry a one-column list.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> KeywordEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"PC访问Url",new SeniorEditModel{Content = "Mobile访问URL",Column=new List<SqlColumn>{Sem.KeywordEditor.MobileDestinationUrl}}},
            {"XIAOLUPA",new SeniorEditModel{Content = "小程序URL",Column=new List<SqlColumn>{Sem.KeywordEditor.MiniProgramUrl}}},
            {"Mobile访问Url",new SeniorEditModel{Content = "PC访问URL",Column=new List<SqlColumn>{Sem.KeywordEditor.PcDestinationUrl}}},
            {"PC+Mobile+小鹿PA",new SeniorEditModel{Content = "PC+Mobile+小鹿PA",Column=new List<SqlColumn>{Sem.KeywordEditor.MobileDestinationUrl,Sem.KeywordEditor.MiniProgramUrl,Sem.KeywordEditor.PcDestinationUrl}}},
        };


        /// <summary>
        /// Holds the same four keys, Content texts and column sets as KeywordEditSource, with the
        /// "Mobile访问Url" and "XIAOLUPA" entries written in swapped order. Each entry builds its own
        /// SeniorEditModel and List. Changing an entry or its Column list here leaves
        /// KeywordEditSource untouched, and the reverse holds too. The two tables must be edited
        /// separately to stay in step.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> KeywordTarUrlEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"PC访问Url",new SeniorEditModel{Content = "Mobile访问URL",Column=new List<SqlColumn>{Sem.KeywordEditor.MobileDestinationUrl}}},
            {"Mobile访问Url",new SeniorEditModel{Content = "PC访问URL",Column=new List<SqlColumn>{Sem.KeywordEditor.PcDestinationUrl}}},
            {"XIAOLUPA",new SeniorEditModel{Content = "小程序URL",Column=new List<SqlColumn>{Sem.KeywordEditor.MiniProgramUrl}}},
            {"PC+Mobile+小鹿PA",new SeniorEditModel{Content = "PC+Mobile+小鹿PA",Column=new List<SqlColumn>{Sem.KeywordEditor.MobileDestinationUrl,Sem.KeywordEditor.MiniProgramUrl,Sem.KeywordEditor.PcDestinationUrl}}},
        };

        /// <summary>
        /// Maps a tracking-parameter key to the column it reads and how that value is spelled. The
        /// empty key is an ordinary entry. ColumnName does not always follow the key: "keyword"
        /// reads 关键词ID.
        /// </summary>
        public static Dictionary<string, Common.MConditionType> TrackURLKeyWordSource = new Dictionary<string, Common.MConditionType>
        {
            { "", new Common.MConditionType(){ColumnName = "计划名称", SpellType = ETrackSpellType.NoSpell } },
            { "keyword", new Common.MConditionType(){ColumnName = "关键词ID", SpellType = ETrackSpellType.AllSpell} },
            { "creativeid", new Common.MConditionType(){ColumnName = "创意ID", SpellType = ETrackSpellType.FirstSpell} },
            { "keywordtext", new Common.MConditionType(){ColumnName = "关键词", SpellType = ETrackSpellType.NoSpell} },
            { "plan", new Common.MConditionType(){ColumnName = "计划ID", SpellType = ETrackSpellType.AllSpell } },
            { "unit", new Common.MConditionType(){ColumnName = "单元ID", SpellType = ETrackSpellType.FirstSpell} },
            { "planid", new Common.MConditionType(){ColumnName = "计划ID", SpellType = ETrackSpellType.NoSpell } },
            { "unitid", new Common.MConditionType(){ColumnName = "单元ID", SpellType = ETrackSpellType.AllSpell} },
            { "district", new Common.MConditionType(){ColumnName = "地域", SpellType = ETrackSpellType.FirstSpell} },
            { "source", new Common.MConditionType(){ColumnName = "自定义", SpellType = ETrackSpellType.Custom} },
        };

        //创意编辑来源网址
        public static Dictionary<string, SeniorEditModel> IdeaEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"PC访问Url",new SeniorEditModel{Content = "PC访问URL",Column=new List<SqlColumn>{Sem.IdeaEditor.PcDestinationUrl}}},
            {"Mobile访问Url",new SeniorEditModel{Content = "Mobile访问URL",Column=new List<SqlColumn>{Sem.IdeaEditor.MobileDestinationUrl}}},
            {"XIAOLUPA",new SeniorEditModel{Content = "小程序URL",Column=new List<SqlColumn>{Sem.IdeaEditor.MiniProgramUrl}}},
            {"PC+Mobile",new SeniorEditModel{Content = "PC+Mobile",Column=new List<SqlColumn>{Sem.IdeaEditor.PcDestinationUrl,Sem.IdeaEditor.MobileDestinationUrl}}},
            {"PC+Mobile+小鹿PA",new SeniorEditModel{Content = "PC+Mobile+小鹿PA",Column=new List<SqlColumn>{Sem.IdeaEditor.PcDestinationUrl,Sem.IdeaEditor.MobileDestinationUrl,Sem.IdeaEditor.MiniProgramUrl}}},
        };

        //行业页
        public static Dictionary<string, SeniorEditModel> IndustryUrlEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"URL",new SeniorEditModel{Content = "URL",Column=new List<SqlColumn>{Sem.IndustryUrlEditor.Url}}},
            {"Mobile访问Url",new SeniorEditModel{Content = "PC访问URL",Column=new List<SqlColumn>{Sem.IndustryUrlEditor.IndustryTarGetUrl}}},
            {"XIAOLUPA",new SeniorEditModel{Content = "Mobile访问URL",Column=new List<SqlColumn>{Sem.IndustryUrlEditor.MobileTarGetUrl}}},
        };

        //推广组PC/移动最终推广尺寸
        public static Dictionary<string, SeniorEditModel> GroupFinalUrlEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"PcFinalUrl",new SeniorEditModel{Content = "PC最终尺寸",Column=new List<SqlColumn>{Sem.GroupEditor.PcFinalUrl}}},
            {"MobileFinalUrl",new SeniorEditModel{Content = "移动最终尺寸",Column=new List<SqlColumn>{Sem.GroupEditor.MobileFinalUrl}}},
            {"PC+Mobile+小鹿PA",new SeniorEditModel{Content = "PC+Mobile+小鹿PA",Column=new List<SqlColumn>{Sem.GroupEditor.PcFinalUrl,Sem.GroupEditor.MobileFinalUrl}}},
        };
    }
}
