/*
 * Defines per-level tables of the text and URL edit options for the plan, group, keyword and idea
 * editors, each mapping an option key to a SeniorEditModel label and its SqlColumn list. Several
 * keys reuse strings found in UrlEditSource but point to different labels or column lists. A
 * caller must therefore read the table that belongs to the editor in use.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class WordEditSource
    {
        /// <summary>
        /// Has a single entry, so plan editing offers only the name column.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> PlanEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"计划名称",new SeniorEditModel{Content = "计划名称",Column=new List<Data.V3.SqlColumn>{Sem.PlanEditor.PlanName}}},
        };

        /// <summary>
        /// Puts the group name beside the two final-URL columns, which also appear with the same
        /// labels in UrlEditSource.GroupFinalUrlEditSource.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> GroupEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"推广组名称",new SeniorEditModel{Content = "推广组名称",Column=new List<Data.V3.SqlColumn>{Sem.GroupEditor.GroupName}}},
            {"PcFinalUrl",new SeniorEditModel{Content = "PC最终尺寸",Column=new List<Data.V3.SqlColumn>{Sem.GroupEditor.PcFinalUrl}}},
            {"MobileFinalUrl",new SeniorEditModel{Content = "移动最终尺寸",Column=new List<Data.V3.SqlColumn>{Sem.GroupEditor.MobileFinalUrl}}},
        };

        /// <summary>
        /// Holds keyword text plus three single URL columns. It has no combined option, so each key
        /// here covers exactly one column.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> KeywordEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"关键词",new SeniorEditModel{Content = "关键词",Column=new List<Data.V3.SqlColumn>{Sem.KeywordEditor.Keyword}}},

            {"PC访问Url",new SeniorEditModel{Content = "PC访问URL",Column=new List<Data.V3.SqlColumn>{Sem.KeywordEditor.PcDestinationUrl}}},
            {"Mobile访问Url",new SeniorEditModel{Content = "Mobile访问URL",Column=new List<Data.V3.SqlColumn>{Sem.KeywordEditor.MobileDestinationUrl}}},
            {"XIAOLUPA",new SeniorEditModel{Content = "小鹿PA",Column=new List<Data.V3.SqlColumn>{Sem.KeywordEditor.MiniProgramUrl}}},
        };

        /// <summary>
        /// Lists ten options: single columns, combinations of title and descriptions, then URL
        /// choices. A combined entry keeps its columns in the order written, so "标题+描述1+描述2" yields
        /// Title, Description1, Description2. The "PC+Mobile+小鹿PA" entry here also includes both
        /// display URL columns, five in total, where UrlEditSource.IdeaEditSource lists three.
        /// </summary>
        public static Dictionary<string, SeniorEditModel> IdeaEditSource = new Dictionary<string, SeniorEditModel>
        {
            {"标题",new SeniorEditModel{Content = "标题",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.Title}}},
            {"描述1",new SeniorEditModel{Content = "描述1",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.Description1}}},
            {"描述2",new SeniorEditModel{Content = "描述2",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.Description2}}},
            {"描述1+描述2",new SeniorEditModel{Content = "描述1+描述2",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.Description1,Sem.IdeaEditor.Description2}}},
            {"标题+描述1+描述2",new SeniorEditModel{Content = "标题+描述1+描述2",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.Title,Sem.IdeaEditor.Description1,Sem.IdeaEditor.Description2}}},

            {"PC访问Url",new SeniorEditModel{Content = "PC访问URL",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.PcDestinationUrl}}},
            {"Mobile访问Url",new SeniorEditModel{Content = "Mobile访问URL",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.MobileDestinationUrl}}},

            { "PC+Mobile", new SeniorEditModel{ Content = "PC+Mobile" , Column =new List<Data.V3.SqlColumn>{ Sem.IdeaEditor.PcDestinationUrl, Sem.IdeaEditor.MobileDestinationUrl } } },

            {"XIAOLUPA",new SeniorEditModel{Content = "小鹿PA",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.MiniProgramUrl}}},

            {"PC+Mobile+小鹿PA",new SeniorEditModel{Content = "PC+Mobile+小鹿PA",Column=new List<Data.V3.SqlColumn>{Sem.IdeaEditor.PcDisplayUrl,Sem.IdeaEditor.PcDestinationUrl,Sem.IdeaEditor.MobileDisplayUrl,Sem.IdeaEditor.MobileDestinationUrl,Sem.IdeaEditor.MiniProgramUrl}}},
        };
    }
}
