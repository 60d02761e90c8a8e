/*
 * Builds fixed lookup tables that turn a label string into a SeniorEditModel: a Content
 * placeholder wrapped in braces plus the list of SqlColumn values that the placeholder covers.
 * There is one table each for plans, groups, keywords, ideas and three crown layouts. Most keys
 * name a single column, and some name a set of columns to be edited together. All tables are
 * static readonly fields, so the type initializer creates them once and every caller shares the
 * same dictionary, model and list instances. Any change made to an entry at run time is seen by
 * every later reader.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 编辑器字段
    /// </summary>
    public class WordEditSource
    {
        #region 账户层级
        /// <summary>
        /// Plan-level table with a single entry. The key "计划名称" yields Content "{计划名称}" and one
        /// column, PlanEditor.PlanName. Lookups use the default string comparer, which is ordinal
        /// and case-sensitive, so a caller must pass the exact key text; a near match finds
        /// nothing. readonly only stops the field from being reassigned. The dictionary, the model
        /// and its Column list are ordinary mutable objects shared by all users, so adding an entry
        /// or changing the list here changes it for every later lookup.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> PlanEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "计划名称",
                    new SeniorEditModel()
                    {
                        Content="{计划名称}",
                        Column = new List<SqlColumn>()
                    {
                        PlanEditor.PlanName
                    }
                    }
                }
            };
        /// <summary>
        /// Group-level table, shaped like the plan table. Its single key "单元名称" maps to Content
        /// "{单元名称}" and the one column GroupEditor.GroupName. Each Column list is built by its own
        /// collection initializer, so no two entries share a list instance. A key that has no entry
        /// here makes TryGetValue return false, or makes the indexer throw KeyNotFoundException.
        /// Callers that take labels from a wider set must check for a missing key before they read
        /// the model.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> GroupEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "单元名称",new SeniorEditModel()
                    {
                        Content="{单元名称}",Column=new List<SqlColumn>
                    {
                        GroupEditor.GroupName
                    }
                    }
                }
            };
        /// <summary>
        /// Keyword-level table with three entries, each mapping one label to exactly one
        /// KeywordEditor column: the keyword text, the PC destination URL and the mobile
        /// destination URL. The key "PC着陆页" also appears in IdeaEditSource, but it points to a
        /// different column there. Each table is its own dictionary, so the table must be picked
        /// from the level being edited before the key is looked up. A key added twice in one
        /// initializer makes Dictionary.Add throw during type initialization, and the first use of
        /// WordEditSource then fails with a TypeInitializationException.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> KeywordEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "关键词",new SeniorEditModel()
                    {
                        Content="{关键词}",Column=new List<SqlColumn> (){ KeywordEditor.Keyword}
                    }
                },
                {
                    "PC着陆页",new SeniorEditModel()
                    {
                        Content="{PC着陆页}",
                        Column=new List<SqlColumn>() { KeywordEditor.PcDestinationUrl}
                    }
                },
                {
                    "移动着陆页",new SeniorEditModel()
                    {
                        Content="{移动着陆页}",
                        Column=new List<SqlColumn>() { KeywordEditor.MobileDestinationUrl}
                    }
                }
            };
        /// <summary>
        /// Idea-level table with 14 entries. Some keys name one IdeaEditor column. Keys that
        /// contain commas, such as "描述1,描述2", are single dictionary keys and are not split. They
        /// map to a prepared list of several columns, here Description1 then Description2. The
        /// three-part key "标题,描述1,描述2" lists Title, Description1, Description2. Column order in
        /// each list is taken exactly as written. For example, the last entry lists PcDisplayUrl
        /// before PcDestinationUrl. Code that pairs list positions with the parts of the label
        /// cannot assume they line up.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> IdeaEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "标题",new SeniorEditModel()
                    {
                        Content="{标题}",
                        Column=new List<SqlColumn>() { IdeaEditor.Title}
                    }
                },
                {
                    "描述1",new SeniorEditModel()
                    {
                        Content="{描述1}",
                        Column=new List<SqlColumn>() { IdeaEditor.Description1}
                    }
                },
                {
                    "描述2",new SeniorEditModel()
                    {
                        Content="{描述2}",
                        Column=new List<SqlColumn>() { IdeaEditor.Description2}
                    }
                },
                {
                    "描述1,描述2",new SeniorEditModel()
                    {
                        Content="{描述1,描述2}",
                        Column=new List<SqlColumn>() { IdeaEditor.Description1, IdeaEditor.Description2 }
                    }
                },
                {
                    "标题,描述1,描述2",new SeniorEditModel()
                    {
                        Content="{标题,描述1,描述2}",
                        Column=new List<SqlColumn>() { IdeaEditor.Title,IdeaEditor.Description1, IdeaEditor.Description2 }
                    }
                },
                {
                    "PC着陆页",new SeniorEditModel()
                    {
                        Content="{PC着陆页}",
                        Column=new List<SqlColumn>() { IdeaEditor.PcDestinationUrl}
                    }
                },
                {
                    "PC-Display-URL",new SeniorEditModel()
                    {
                        Content="{PC-Display-URL}",
                        Column=new List<SqlColumn>() { IdeaEditor.PcDisplayUrl}
                    }
                },
                {
                    "PC-Destnation-URL,PC-Display-URL",new SeniorEditModel()
                    {
                        Content="{PC-Destnation-URL,PC-Display-URL}",
                        Column=new List<SqlColumn>() { IdeaEditor.PcDestinationUrl, IdeaEditor.PcDisplayUrl}
                    }
                },
                {
                    "移动着陆页",new SeniorEditModel()
                    {
                        Content="{移动着陆页}",
                        Column=new List<SqlColumn>() { IdeaEditor.MobileDestinationUrl}
                    }
                },
                {
                    "移动URL",new SeniorEditModel()
                    {
                        Content="{移动URL}",
                        Column=new List<SqlColumn>() { IdeaEditor.MobileDisplayUrl}
                    }
                },
                {
                    "移动URL,移动-WBK",new SeniorEditModel()
                    {
                        Content="{移动URL,移动-WBK}",
                        Column=new List<SqlColumn>() { IdeaEditor.MobileDestinationUrl, IdeaEditor.MobileDisplayUrl}
                    }
                },
                {
                    "PC落地页,移动URL",new SeniorEditModel()
                    {
                        Content="{PC落地页,移动URL}",
                        Column=new List<SqlColumn>() { IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDestinationUrl}
                    }
                },
                {
                    "PC-WBK,移动URL-WBK",new SeniorEditModel()
                    {
                        Content="{PC-WBK,移动URL-WBK}",
                        Column=new List<SqlColumn>() { IdeaEditor.PcDisplayUrl, IdeaEditor.MobileDisplayUrl}
                    }
                },
                {
                    "PC-Destnation-URL,PC-Display-URL,移动-URL,移动URL-WBK",new SeniorEditModel()
                    {
                        Content="{PC-Destnation-URL,PC-Display-URL,移动-URL,移动URL-WBK}",
                        Column=new List<SqlColumn>() { IdeaEditor.PcDisplayUrl, IdeaEditor.PcDestinationUrl, IdeaEditor.MobileDisplayUrl,IdeaEditor.MobileDestinationUrl}
                    }
                }
            };
        /// <summary>
        /// Crown-style table with 12 entries. There are ten single entries for five numbered
        /// sub-chains, each with a name column and a URL column, plus two group entries.
        /// "当前工行名称1-5" lists SubChain1Name to SubChain5Name in order, and "当前工行链接1-5" lists the
        /// five URL columns the same way. A single column therefore shows up in both a single entry
        /// and a group entry. For example, SubChain3Url is reached through both "当前工行链接3" and
        /// "当前工行链接1-5". Changing one of those entries does not update the other.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> CrownStyleEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "当前工行名称1",new SeniorEditModel()
                    {
                        Content="{当前工行名称1}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain1Name
                    }
                    }
                },
                {
                    "当前工行链接1",new SeniorEditModel()
                    {
                        Content="{当前工行链接1}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain1Url
                    }
                    }
                },
                {
                    "当前工行名称2",new SeniorEditModel()
                    {
                        Content="{当前工行名称2}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain2Name
                    }
                    }
                },
                {
                    "当前工行链接2",new SeniorEditModel()
                    {
                        Content="{当前工行链接2}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain2Url
                    }
                    }
                },
                {
                    "当前工行名称3",new SeniorEditModel()
                    {
                        Content="{当前工行名称3}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain3Name
                    }
                    }
                },
                {
                    "当前工行链接3",new SeniorEditModel()
                    {
                        Content="{当前工行链接3}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain3Url
                    }
                    }
                },
                {
                    "当前工行名称4",new SeniorEditModel()
                    {
                        Content="{当前工行名称4}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain4Name
                    }
                    }
                },
                {
                    "当前工行链接4",new SeniorEditModel()
                    {
                        Content="{当前工行链接4}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain4Url
                    }
                    }
                },
                {
                    "当前工行名称5",new SeniorEditModel()
                    {
                        Content="{当前工行名称5}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain5Name
                    }
                    }
                },
                {
                    "当前工行链接5",new SeniorEditModel()
                    {
                        Content="{当前工行链接5}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain5Url
                    }
                    }
                },
                {
                    "当前工行名称1-5",new SeniorEditModel()
                    {
                        Content="{当前工行名称1-5}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain1Name,
                        CrownStyleEditor.SubChain2Name,
                        CrownStyleEditor.SubChain3Name,
                        CrownStyleEditor.SubChain4Name,
                        CrownStyleEditor.SubChain5Name
                    }
                    }
                },
                {
                    "当前工行链接1-5",new SeniorEditModel()
                    {
                        Content="{当前工行链接1-5}",Column=new List<SqlColumn>
                    {
                        CrownStyleEditor.SubChain1Url,
                        CrownStyleEditor.SubChain2Url,
                        CrownStyleEditor.SubChain3Url,
                        CrownStyleEditor.SubChain4Url,
                        CrownStyleEditor.SubChain5Url
                    }
                    }
                }
            };
        /// <summary>
        /// Crown-list table over a six-by-six grid whose cells each hold a Text column and a Url
        /// column, named RowR_C. Each of the six row blocks has 16 entries: twelve single-cell
        /// entries, then that row's text and link lists, then the text and link lists of the column
        /// with the same number. That gives 96 entries in all. Row lists hold RowR_1 to RowR_6, and
        /// column lists hold Row1_C to Row6_C. For example, "第一行文本" and "第一列文本" both contain
        /// Row1_1Text, so any cell can be reached through its single entry, its row list and its
        /// column list.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> CrownListEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "第一行第一列文本",new SeniorEditModel()
                    {
                        Content="{第一行第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_1Text,
                    }
                    }
                },
                {
                    "第一行第一列链接",new SeniorEditModel()
                    {
                        Content="{第一行第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_1Url,
                    }
                    }
                },
                {
                    "第一行第二列文本",new SeniorEditModel()
                    {
                        Content="{第一行第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_2Text,
                    }
                    }
                },
                {
                    "第一行第二列链接",new SeniorEditModel()
                    {
                        Content="{第一行第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_2Url,
                    }
                    }
                },
                {
                    "第一行第三列文本",new SeniorEditModel()
                    {
                        Content="{第一行第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_3Text,
                    }
                    }
                },
                {
                    "第一行第三列链接",new SeniorEditModel()
                    {
                        Content="{第一行第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_3Url,
                    }
                    }
                },
                {
                    "第一行第四列文本",new SeniorEditModel()
                    {
                        Content="{第一行第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_4Text,
                    }
                    }
                },
                {
                    "第一行第四列链接",new SeniorEditModel()
                    {
                        Content="{第一行第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_4Url,
                    }
                    }
                },
                {
                    "第一行第五列文本",new SeniorEditModel()
                    {
                        Content="{第一行第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_5Text,
                    }
                    }
                },
                {
                    "第一行第五列链接",new SeniorEditModel()
                    {
                        Content="{第一行第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_5Url,
                    }
                    }
                },
                {
                    "第一行第六列文本",new SeniorEditModel()
                    {
                        Content="{第一行第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_6Text,
                    }
                    }
                },
                {
                    "第一行第六列链接",new SeniorEditModel()
                    {
                        Content="{第一行第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_6Url,
                    }
                    }
                },
                {
                    "第一行文本",new SeniorEditModel()
                    {
                        Content="{第一行文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_1Text,
                        CrownListEditor.Row1_2Text,
                        CrownListEditor.Row1_3Text,
                        CrownListEditor.Row1_4Text,
                        CrownListEditor.Row1_5Text,
                        CrownListEditor.Row1_6Text
                    }
                    }
                },
                {
                    "第一行链接",new SeniorEditModel()
                    {
                        Content="{第一行链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_1Url,
                        CrownListEditor.Row1_2Url,
                        CrownListEditor.Row1_3Url,
                        CrownListEditor.Row1_4Url,
                        CrownListEditor.Row1_5Url,
                        CrownListEditor.Row1_6Url,
                    }
                    }
                },
                {
                    "第一列文本",new SeniorEditModel()
                    {
                        Content="{第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_1Text,
                        CrownListEditor.Row2_1Text,
                        CrownListEditor.Row3_1Text,
                        CrownListEditor.Row4_1Text,
                        CrownListEditor.Row5_1Text,
                        CrownListEditor.Row6_1Text
                    }
                    }
                },
                {
                    "第一列链接",new SeniorEditModel()
                    {
                        Content="{第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_1Url,
                        CrownListEditor.Row2_1Url,
                        CrownListEditor.Row3_1Url,
                        CrownListEditor.Row4_1Url,
                        CrownListEditor.Row5_1Url,
                        CrownListEditor.Row6_1Url
                    }
                    }
                },
                {
                    "第二行第一列文本",new SeniorEditModel()
                    {
                        Content="{第二行第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_1Text,
                    }
                    }
                },
                {
                    "第二行第一列链接",new SeniorEditModel()
                    {
                        Content="{第二行第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_1Url,
                    }
                    }
                },
                {
                    "第二行第二列文本",new SeniorEditModel()
                    {
                        Content="{第二行第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_2Text,
                    }
                    }
                },
                {
                    "第二行第二列链接",new SeniorEditModel()
                    {
                        Content="{第二行第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_2Url,
                    }
                    }
                },
                {
                    "第二行第三列文本",new SeniorEditModel()
                    {
                        Content="{第二行第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_3Text,
                    }
                    }
                },
                {
                    "第二行第三列链接",new SeniorEditModel()
                    {
                        Content="{第二行第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_3Url,
                    }
                    }
                },
                {
                    "第二行第四列文本",new SeniorEditModel()
                    {
                        Content="{第二行第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_4Text,
                    }
                    }
                },
                {
                    "第二行第四列链接",new SeniorEditModel()
                    {
                        Content="{第二行第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_4Url,
                    }
                    }
                },
                {
                    "第二行第五列文本",new SeniorEditModel()
                    {
                        Content="{第二行第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_5Text,
                    }
                    }
                },
                {
                    "第二行第五列链接",new SeniorEditModel()
                    {
                        Content="{第二行第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_5Url,
                    }
                    }
                },
                {
                    "第二行第六列文本",new SeniorEditModel()
                    {
                        Content="{第二行第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_6Text,
                    }
                    }
                },
                {
                    "第二行第六列链接",new SeniorEditModel()
                    {
                        Content="{第二行第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_6Url,
                    }
                    }
                },
                {
                    "第二行文本",new SeniorEditModel()
                    {
                        Content="{第二行文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_1Text,
                        CrownListEditor.Row2_2Text,
                        CrownListEditor.Row2_3Text,
                        CrownListEditor.Row2_4Text,
                        CrownListEditor.Row2_5Text,
                        CrownListEditor.Row2_6Text
                    }
                    }
                },
                {
                    "第二行链接",new SeniorEditModel()
                    {
                        Content="{第二行链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row2_1Url,
                        CrownListEditor.Row2_2Url,
                        CrownListEditor.Row2_3Url,
                        CrownListEditor.Row2_4Url,
                        CrownListEditor.Row2_5Url,
                        CrownListEditor.Row2_6Url,
                    }
                    }
                },
                {
                    "第二列文本",new SeniorEditModel()
                    {
                        Content="{第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_2Text,
                        CrownListEditor.Row2_2Text,
                        CrownListEditor.Row3_2Text,
                        CrownListEditor.Row4_2Text,
                        CrownListEditor.Row5_2Text,
                        CrownListEditor.Row6_2Text
                    }
                    }
                },
                {
                    "第二列链接",new SeniorEditModel()
                    {
                        Content="{第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_2Url,
                        CrownListEditor.Row2_2Url,
                        CrownListEditor.Row3_2Url,
                        CrownListEditor.Row4_2Url,
                        CrownListEditor.Row5_2Url,
                        CrownListEditor.Row6_2Url
                    }
                    }
                },
                {
                    "第三行第一列文本",new SeniorEditModel()
                    {
                        Content="{第三行第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_1Text,
                    }
                    }
                },
                {
                    "第三行第一列链接",new SeniorEditModel()
                    {
                        Content="{第三行第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_1Url,
                    }
                    }
                },
                {
                    "第三行第二列文本",new SeniorEditModel()
                    {
                        Content="{第三行第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_2Text,
                    }
                    }
                },
                {
                    "第三行第二列链接",new SeniorEditModel()
                    {
                        Content="{第三行第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_2Url,
                    }
                    }
                },
                {
                    "第三行第三列文本",new SeniorEditModel()
                    {
                        Content="{第三行第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_3Text,
                    }
                    }
                },
                {
                    "第三行第三列链接",new SeniorEditModel()
                    {
                        Content="{第三行第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_3Url,
                    }
                    }
                },
                {
                    "第三行第四列文本",new SeniorEditModel()
                    {
                        Content="{第三行第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_4Text,
                    }
                    }
                },
                {
                    "第三行第四列链接",new SeniorEditModel()
                    {
                        Content="{第三行第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_4Url,
                    }
                    }
                },
                {
                    "第三行第五列文本",new SeniorEditModel()
                    {
                        Content="{第三行第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_5Text,
                    }
                    }
                },
                {
                    "第三行第五列链接",new SeniorEditModel()
                    {
                        Content="{第三行第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_5Url,
                    }
                    }
                },
                {
                    "第三行第六列文本",new SeniorEditModel()
                    {
                        Content="{第三行第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_6Text,
                    }
                    }
                },
                {
                    "第三行第六列链接",new SeniorEditModel()
                    {
                        Content="{第三行第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_6Url,
                    }
                    }
                },
                {
                    "第三行文本",new SeniorEditModel()
                    {
                        Content="{第三行文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_1Text,
                        CrownListEditor.Row3_2Text,
                        CrownListEditor.Row3_3Text,
                        CrownListEditor.Row3_4Text,
                        CrownListEditor.Row3_5Text,
                        CrownListEditor.Row3_6Text
                    }
                    }
                },
                {
                    "第三行链接",new SeniorEditModel()
                    {
                        Content="{第三行链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row3_1Url,
                        CrownListEditor.Row3_2Url,
                        CrownListEditor.Row3_3Url,
                        CrownListEditor.Row3_4Url,
                        CrownListEditor.Row3_5Url,
                        CrownListEditor.Row3_6Url,
                    }
                    }
                },
                {
                    "第三列文本",new SeniorEditModel()
                    {
                        Content="{第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_3Text,
                        CrownListEditor.Row2_3Text,
                        CrownListEditor.Row3_3Text,
                        CrownListEditor.Row4_3Text,
                        CrownListEditor.Row5_3Text,
                        CrownListEditor.Row6_3Text
                    }
                    }
                },
                {
                    "第三列链接",new SeniorEditModel()
                    {
                        Content="{第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_3Url,
                        CrownListEditor.Row2_3Url,
                        CrownListEditor.Row3_3Url,
                        CrownListEditor.Row4_3Url,
                        CrownListEditor.Row5_3Url,
                        CrownListEditor.Row6_3Url
                    }
                    }
                },
                {
                    "第四行第一列文本",new SeniorEditModel()
                    {
                        Content="{第四行第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_1Text,
                    }
                    }
                },
                {
                    "第四行第一列链接",new SeniorEditModel()
                    {
                        Content="{第四行第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_1Url,
                    }
                    }
                },
                {
                    "第四行第二列文本",new SeniorEditModel()
                    {
                        Content="{第四行第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_2Text,
                    }
                    }
                },
                {
                    "第四行第二列链接",new SeniorEditModel()
                    {
                        Content="{第四行第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_2Url,
                    }
                    }
                },
                {
                    "第四行第三列文本",new SeniorEditModel()
                    {
                        Content="{第四行第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_3Text,
                    }
                    }
                },
                {
                    "第四行第三列链接",new SeniorEditModel()
                    {
                        Content="{第四行第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_3Url,
                    }
                    }
                },
                {
                    "第四行第四列文本",new SeniorEditModel()
                    {
                        Content="{第四行第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_4Text,
                    }
                    }
                },
                {
                    "第四行第四列链接",new SeniorEditModel()
                    {
                        Content="{第四行第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_4Url,
                    }
                    }
                },
                {
                    "第四行第五列文本",new SeniorEditModel()
                    {
                        Content="{第四行第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_5Text,
                    }
                    }
                },
                {
                    "第四行第五列链接",new SeniorEditModel()
                    {
                        Content="{第四行第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_5Url,
                    }
                    }
                },
                {
                    "第四行第六列文本",new SeniorEditModel()
                    {
                        Content="{第四行第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_6Text,
                    }
                    }
                },
                {
                    "第四行第六列链接",new SeniorEditModel()
                    {
                        Content="{第四行第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_6Url,
                    }
                    }
                },
                {
                    "第四行文本",new SeniorEditModel()
                    {
                        Content="{第四行文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_1Text,
                        CrownListEditor.Row4_2Text,
                        CrownListEditor.Row4_3Text,
                        CrownListEditor.Row4_4Text,
                        CrownListEditor.Row4_5Text,
                        CrownListEditor.Row4_6Text
                    }
                    }
                },
                {
                    "第四行链接",new SeniorEditModel()
                    {
                        Content="{第四行链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row4_1Url,
                        CrownListEditor.Row4_2Url,
                        CrownListEditor.Row4_3Url,
                        CrownListEditor.Row4_4Url,
                        CrownListEditor.Row4_5Url,
                        CrownListEditor.Row4_6Url,
                    }
                    }
                },
                {
                    "第四列文本",new SeniorEditModel()
                    {
                        Content="{第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_4Text,
                        CrownListEditor.Row2_4Text,
                        CrownListEditor.Row3_4Text,
                        CrownListEditor.Row4_4Text,
                        CrownListEditor.Row5_4Text,
                        CrownListEditor.Row6_4Text
                    }
                    }
                },
                {
                    "第四列链接",new SeniorEditModel()
                    {
                        Content="{第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_4Url,
                        CrownListEditor.Row2_4Url,
                        CrownListEditor.Row3_4Url,
                        CrownListEditor.Row4_4Url,
                        CrownListEditor.Row5_4Url,
                        CrownListEditor.Row6_4Url
                    }
                    }
                },
                {
                    "第五行第一列文本",new SeniorEditModel()
                    {
                        Content="{第五行第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_1Text,
                    }
                    }
                },
                {
                    "第五行第一列链接",new SeniorEditModel()
                    {
                        Content="{第五行第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_1Url,
                    }
                    }
                },
                {
                    "第五行第二列文本",new SeniorEditModel()
                    {
                        Content="{第五行第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_2Text,
                    }
                    }
                },
                {
                    "第五行第二列链接",new SeniorEditModel()
                    {
                        Content="{第五行第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_2Url,
                    }
                    }
                },
                {
                    "第五行第三列文本",new SeniorEditModel()
                    {
                        Content="{第五行第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_3Text,
                    }
                    }
                },
                {
                    "第五行第三列链接",new SeniorEditModel()
                    {
                        Content="{第五行第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_3Url,
                    }
                    }
                },
                {
                    "第五行第四列文本",new SeniorEditModel()
                    {
                        Content="{第五行第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_4Text,
                    }
                    }
                },
                {
                    "第五行第四列链接",new SeniorEditModel()
                    {
                        Content="{第五行第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_4Url,
                    }
                    }
                },
                {
                    "第五行第五列文本",new SeniorEditModel()
                    {
                        Content="{第五行第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_5Text,
                    }
                    }
                },
                {
                    "第五行第五列链接",new SeniorEditModel()
                    {
                        Content="{第五行第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_5Url,
                    }
                    }
                },
                {
                    "第五行第六列文本",new SeniorEditModel()
                    {
                        Content="{第五行第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_6Text,
                    }
                    }
                },
                {
                    "第五行第六列链接",new SeniorEditModel()
                    {
                        Content="{第五行第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_6Url,
                    }
                    }
                },
                {
                    "第五行文本",new SeniorEditModel()
                    {
                        Content="{第五行文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_1Text,
                        CrownListEditor.Row5_2Text,
                        CrownListEditor.Row5_3Text,
                        CrownListEditor.Row5_4Text,
                        CrownListEditor.Row5_5Text,
                        CrownListEditor.Row5_6Text
                    }
                    }
                },
                {
                    "第五行链接",new SeniorEditModel()
                    {
                        Content="{第五行链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row5_1Url,
                        CrownListEditor.Row5_2Url,
                        CrownListEditor.Row5_3Url,
                        CrownListEditor.Row5_4Url,
                        CrownListEditor.Row5_5Url,
                        CrownListEditor.Row5_6Url,
                    }
                    }
                },
                {
                    "第五列文本",new SeniorEditModel()
                    {
                        Content="{第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_5Text,
                        CrownListEditor.Row2_5Text,
                        CrownListEditor.Row3_5Text,
                        CrownListEditor.Row4_5Text,
                        CrownListEditor.Row5_5Text,
                        CrownListEditor.Row6_5Text
                    }
                    }
                },
                {
                    "第五列链接",new SeniorEditModel()
                    {
                        Content="{第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_5Url,
                        CrownListEditor.Row2_5Url,
                        CrownListEditor.Row3_5Url,
                        CrownListEditor.Row4_5Url,
                        CrownListEditor.Row5_5Url,
                        CrownListEditor.Row6_5Url
                    }
                    }
                },
                {
                    "第六行第一列文本",new SeniorEditModel()
                    {
                        Content="{第六行第一列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_1Text,
                    }
                    }
                },
                {
                    "第六行第一列链接",new SeniorEditModel()
                    {
                        Content="{第六行第一列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_1Url,
                    }
                    }
                },
                {
                    "第六行第二列文本",new SeniorEditModel()
                    {
                        Content="{第六行第二列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_2Text,
                    }
                    }
                },
                {
                    "第六行第二列链接",new SeniorEditModel()
                    {
                        Content="{第六行第二列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_2Url,
                    }
                    }
                },
                {
                    "第六行第三列文本",new SeniorEditModel()
                    {
                        Content="{第六行第三列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_3Text,
                    }
                    }
                },
                {
                    "第六行第三列链接",new SeniorEditModel()
                    {
                        Content="{第六行第三列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_3Url,
                    }
                    }
                },
                {
                    "第六行第四列文本",new SeniorEditModel()
                    {
                        Content="{第六行第四列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_4Text,
                    }
                    }
                },
                {
                    "第六行第四列链接",new SeniorEditModel()
                    {
                        Content="{第六行第四列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_4Url,
                    }
                    }
                },
                {
                    "第六行第五列文本",new SeniorEditModel()
                    {
                        Content="{第六行第五列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_5Text,
                    }
                    }
                },
                {
                    "第六行第五列链接",new SeniorEditModel()
                    {
                        Content="{第六行第五列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_5Url,
                    }
                    }
                },
                {
                    "第六行第六列文本",new SeniorEditModel()
                    {
                        Content="{第六行第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_6Text,
                    }
                    }
                },
                {
                    "第六行第六列链接",new SeniorEditModel()
                    {
                        Content="{第六行第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_6Url,
                    }
                    }
                },
                {
                    "第六行文本",new SeniorEditModel()
                    {
                        Content="{第六行文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_1Text,
                        CrownListEditor.Row6_2Text,
                        CrownListEditor.Row6_3Text,
                        CrownListEditor.Row6_4Text,
                        CrownListEditor.Row6_5Text,
                        CrownListEditor.Row6_6Text
                    }
                    }
                },
                {
                    "第六行链接",new SeniorEditModel()
                    {
                        Content="{第六行链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row6_1Url,
                        CrownListEditor.Row6_2Url,
                        CrownListEditor.Row6_3Url,
                        CrownListEditor.Row6_4Url,
                        CrownListEditor.Row6_5Url,
                        CrownListEditor.Row6_6Url,
                    }
                    }
                },
                {
                    "第六列文本",new SeniorEditModel()
                    {
                        Content="{第六列文本}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_6Text,
                        CrownListEditor.Row2_6Text,
                        CrownListEditor.Row3_6Text,
                        CrownListEditor.Row4_6Text,
                        CrownListEditor.Row5_6Text,
                        CrownListEditor.Row6_6Text
                    }
                    }
                },
                {
                    "第六列链接",new SeniorEditModel()
                    {
                        Content="{第六列链接}",Column=new List<SqlColumn>
                    {
                        CrownListEditor.Row1_6Url,
                        CrownListEditor.Row2_6Url,
                        CrownListEditor.Row3_6Url,
                        CrownListEditor.Row4_6Url,
                        CrownListEditor.Row5_6Url,
                        CrownListEditor.Row6_6Url
                    }
                    }
                }
            };
        /// <summary>
        /// Crown-common-key table with four row blocks of 19 entries each, 76 in all. Each block
        /// has a row name, eight Text columns, a list of all eight Text columns, eight Url columns
        /// and a list of all eight Url columns. Unlike the other tables, Content here does not
        /// always match the key. For cells one to six the key ends in "列文本" or "列链接", but Content
        /// reads "{第一行第一个图片链接}" or "{第一行第一个链接}". Code that rebuilds a key from Content, or Content
        /// from a key, must read the stored Content and not wrap the key in braces.
        /// </summary>
        public readonly static Dictionary<string, SeniorEditModel> CrownCommonKeyEditSource = new Dictionary<string, SeniorEditModel>()
            {
                {
                    "第一行显示名",new SeniorEditModel()
                    {
                        Content="{第一行显示名}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1Name,
                    }
                    }
                },
                {
                    "第一行第一列文本",new SeniorEditModel()
                    {
                        Content="{第一行第一个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_1Text,
                    }
                    }
                },
                {
                    "第一行第二列文本",new SeniorEditModel()
                    {
                        Content="{第一行第二个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_2Text,
                    }
                    }
                },
                {
                    "第一行第三列文本",new SeniorEditModel()
                    {
                        Content="{第一行第三个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_3Text,
                    }
                    }
                },
                {
                    "第一行第四列文本",new SeniorEditModel()
                    {
                        Content="{第一行第四个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_4Text,
                    }
                    }
                },
                {
                    "第一行第五列文本",new SeniorEditModel()
                    {
                        Content="{第一行第五个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_5Text,
                    }
                    }
                },
                {
                    "第一行第六列文本",new SeniorEditModel()
                    {
                        Content="{第一行第六个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_6Text,
                    }
                    }
                },
                {
                    "第一行第七个图片链接",new SeniorEditModel()
                    {
                        Content="{第一行第七个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_7Text,
                    }
                    }
                },
                {
                    "第一行第八个图片链接",new SeniorEditModel()
                    {
                        Content="{第一行第八个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_8Text,
                    }
                    }
                },
                {
                    "第一行图片链接",new SeniorEditModel()
                    {
                        Content="{第一行图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_1Text,
                        CrownCommonKeyEditor.Row1_2Text,
                        CrownCommonKeyEditor.Row1_3Text,
                        CrownCommonKeyEditor.Row1_4Text,
                        CrownCommonKeyEditor.Row1_5Text,
                        CrownCommonKeyEditor.Row1_6Text,
                        CrownCommonKeyEditor.Row1_7Text,
                        CrownCommonKeyEditor.Row1_8Text
                    }
                    }
                },
                {
                    "第一行第一列链接",new SeniorEditModel()
                    {
                        Content="{第一行第一个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_1Url,
                    }
                    }
                },
                {
                    "第一行第二列链接",new SeniorEditModel()
                    {
                        Content="{第一行第二个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_2Url,
                    }
                    }
                },
                {
                    "第一行第三列链接",new SeniorEditModel()
                    {
                        Content="{第一行第三个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_3Url,
                    }
                    }
                },
                {
                    "第一行第四列链接",new SeniorEditModel()
                    {
                        Content="{第一行第四个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_4Url,
                    }
                    }
                },
                {
                    "第一行第五列链接",new SeniorEditModel()
                    {
                        Content="{第一行第五个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_5Url,
                    }
                    }
                },
                {
                    "第一行第六列链接",new SeniorEditModel()
                    {
                        Content="{第一行第六个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_6Url,
                    }
                    }
                },
                {
                    "第一行第七个链接",new SeniorEditModel()
                    {
                        Content="{第一行第七个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_7Url,
                    }
                    }
                },
                {
                    "第一行第八个链接",new SeniorEditModel()
                    {
                        Content="{第一行第八个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_8Url,
                    }
                    }
                },
                {
                    "第一行链接",new SeniorEditModel()
                    {
                        Content="{第一行链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row1_1Url,
                        CrownCommonKeyEditor.Row1_2Url,
                        CrownCommonKeyEditor.Row1_3Url,
                        CrownCommonKeyEditor.Row1_4Url,
                        CrownCommonKeyEditor.Row1_5Url,
                        CrownCommonKeyEditor.Row1_6Url,
                        CrownCommonKeyEditor.Row1_7Url,
                        CrownCommonKeyEditor.Row1_8Url,
                    }
                    }
                },
                {
                    "第二行显示名",new SeniorEditModel()
                    {
                        Content="{第二行显示名}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2Name,
                    }
                    }
                },
                {
                    "第二行第一列文本",new SeniorEditModel()
                    {
                        Content="{第二行第一个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_1Text,
                    }
                    }
                },
                {
                    "第二行第二列文本",new SeniorEditModel()
                    {
                        Content="{第二行第二个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_2Text,
                    }
                    }
                },
                {
                    "第二行第三列文本",new SeniorEditModel()
                    {
                        Content="{第二行第三个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_3Text,
                    }
                    }
                },
                {
                    "第二行第四列文本",new SeniorEditModel()
                    {
                        Content="{第二行第四个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_4Text,
                    }
                    }
                },
                {
                    "第二行第五列文本",new SeniorEditModel()
                    {
                        Content="{第二行第五个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_5Text,
                    }
                    }
                },
                {
                    "第二行第六列文本",new SeniorEditModel()
                    {
                        Content="{第二行第六个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_6Text,
                    }
                    }
                },
                {
                    "第二行第七个图片链接",new SeniorEditModel()
                    {
                        Content="{第二行第七个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_7Text,
                    }
                    }
                },
                {
                    "第二行第八个图片链接",new SeniorEditModel()
                    {
                        Content="{第二行第八个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_8Text,
                    }
                    }
                },
                {
                    "第二行图片链接",new SeniorEditModel()
                    {
                        Content="{第二行图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_1Text,
                        CrownCommonKeyEditor.Row2_2Text,
                        CrownCommonKeyEditor.Row2_3Text,
                        CrownCommonKeyEditor.Row2_4Text,
                        CrownCommonKeyEditor.Row2_5Text,
                        CrownCommonKeyEditor.Row2_6Text,
                        CrownCommonKeyEditor.Row2_7Text,
                        CrownCommonKeyEditor.Row2_8Text
                    }
                    }
                },
                {
                    "第二行第一列链接",new SeniorEditModel()
                    {
                        Content="{第二行第一个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_1Url,
                    }
                    }
                },
                {
                    "第二行第二列链接",new SeniorEditModel()
                    {
                        Content="{第二行第二个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_2Url,
                    }
                    }
                },
                {
                    "第二行第三列链接",new SeniorEditModel()
                    {
                        Content="{第二行第三个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_3Url,
                    }
                    }
                },
                {
                    "第二行第四列链接",new SeniorEditModel()
                    {
                        Content="{第二行第四个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_4Url,
                    }
                    }
                },
                {
                    "第二行第五列链接",new SeniorEditModel()
                    {
                        Content="{第二行第五个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_5Url,
                    }
                    }
                },
                {
                    "第二行第六列链接",new SeniorEditModel()
                    {
                        Content="{第二行第六个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_6Url,
                    }
                    }
                },
                {
                    "第二行第七个链接",new SeniorEditModel()
                    {
                        Content="{第二行第七个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_7Url,
                    }
                    }
                },
                {
                    "第二行第八个链接",new SeniorEditModel()
                    {
                        Content="{第二行第八个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_8Url,
                    }
                    }
                },
                {
                    "第二行链接",new SeniorEditModel()
                    {
                        Content="{第二行链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row2_1Url,
                        CrownCommonKeyEditor.Row2_2Url,
                        CrownCommonKeyEditor.Row2_3Url,
                        CrownCommonKeyEditor.Row2_4Url,
                        CrownCommonKeyEditor.Row2_5Url,
                        CrownCommonKeyEditor.Row2_6Url,
                        CrownCommonKeyEditor.Row2_7Url,
                        CrownCommonKeyEditor.Row2_8Url,
                    }
                    }
                },
                {
                    "第三行显示名",new SeniorEditModel()
                    {
                        Content="{第三行显示名}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3Name,
                    }
                    }
                },
                {
                    "第三行第一列文本",new SeniorEditModel()
                    {
                        Content="{第三行第一个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_1Text,
                    }
                    }
                },
                {
                    "第三行第二列文本",new SeniorEditModel()
                    {
                        Content="{第三行第二个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_2Text,
                    }
                    }
                },
                {
                    "第三行第三列文本",new SeniorEditModel()
                    {
                        Content="{第三行第三个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_3Text,
                    }
                    }
                },
                {
                    "第三行第四列文本",new SeniorEditModel()
                    {
                        Content="{第三行第四个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_4Text,
                    }
                    }
                },
                {
                    "第三行第五列文本",new SeniorEditModel()
                    {
                        Content="{第三行第五个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_5Text,
                    }
                    }
                },
                {
                    "第三行第六列文本",new SeniorEditModel()
                    {
                        Content="{第三行第六个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_6Text,
                    }
                    }
                },
                {
                    "第三行第七个图片链接",new SeniorEditModel()
                    {
                        Content="{第三行第七个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_7Text,
                    }
                    }
                },
                {
                    "第三行第八个图片链接",new SeniorEditModel()
                    {
                        Content="{第三行第八个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_8Text,
                    }
                    }
                },
                {
                    "第三行图片链接",new SeniorEditModel()
                    {
                        Content="{第三行图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_1Text,
                        CrownCommonKeyEditor.Row3_2Text,
                        CrownCommonKeyEditor.Row3_3Text,
                        CrownCommonKeyEditor.Row3_4Text,
                        CrownCommonKeyEditor.Row3_5Text,
                        CrownCommonKeyEditor.Row3_6Text,
                        CrownCommonKeyEditor.Row3_7Text,
                        CrownCommonKeyEditor.Row3_8Text
                    }
                    }
                },
                {
                    "第三行第一列链接",new SeniorEditModel()
                    {
                        Content="{第三行第一个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_1Url,
                    }
                    }
                },
                {
                    "第三行第二列链接",new SeniorEditModel()
                    {
                        Content="{第三行第二个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_2Url,
                    }
                    }
                },
                {
                    "第三行第三列链接",new SeniorEditModel()
                    {
                        Content="{第三行第三个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_3Url,
                    }
                    }
                },
                {
                    "第三行第四列链接",new SeniorEditModel()
                    {
                        Content="{第三行第四个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_4Url,
                    }
                    }
                },
                {
                    "第三行第五列链接",new SeniorEditModel()
                    {
                        Content="{第三行第五个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_5Url,
                    }
                    }
                },
                {
                    "第三行第六列链接",new SeniorEditModel()
                    {
                        Content="{第三行第六个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_6Url,
                    }
                    }
                },
                {
                    "第三行第七个链接",new SeniorEditModel()
                    {
                        Content="{第三行第七个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_7Url,
                    }
                    }
                },
                {
                    "第三行第八个链接",new SeniorEditModel()
                    {
                        Content="{第三行第八个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_8Url,
                    }
                    }
                },
                {
                    "第三行链接",new SeniorEditModel()
                    {
                        Content="{第三行链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row3_1Url,
                        CrownCommonKeyEditor.Row3_2Url,
                        CrownCommonKeyEditor.Row3_3Url,
                        CrownCommonKeyEditor.Row3_4Url,
                        CrownCommonKeyEditor.Row3_5Url,
                        CrownCommonKeyEditor.Row3_6Url,
                        CrownCommonKeyEditor.Row3_7Url,
                        CrownCommonKeyEditor.Row3_8Url,
                    }
                    }
                },
                {
                    "第四行显示名",new SeniorEditModel()
                    {
                        Content="{第四行显示名}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4Name,
                    }
                    }
                },
                {
                    "第四行第一列文本",new SeniorEditModel()
                    {
                        Content="{第四行第一个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_1Text,
                    }
                    }
                },
                {
                    "第四行第二列文本",new SeniorEditModel()
                    {
                        Content="{第四行第二个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_2Text,
                    }
                    }
                },
                {
                    "第四行第三列文本",new SeniorEditModel()
                    {
                        Content="{第四行第三个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_3Text,
                    }
                    }
                },
                {
                    "第四行第四列文本",new SeniorEditModel()
                    {
                        Content="{第四行第四个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_4Text,
                    }
                    }
                },
                {
                    "第四行第五列文本",new SeniorEditModel()
                    {
                        Content="{第四行第五个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_5Text,
                    }
                    }
                },
                {
                    "第四行第六列文本",new SeniorEditModel()
                    {
                        Content="{第四行第六个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_6Text,
                    }
                    }
                },
                {
                    "第四行第七个图片链接",new SeniorEditModel()
                    {
                        Content="{第四行第七个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_7Text,
                    }
                    }
                },
                {
                    "第四行第八个图片链接",new SeniorEditModel()
                    {
                        Content="{第四行第八个图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_8Text,
                    }
                    }
                },
                {
                    "第四行图片链接",new SeniorEditModel()
                    {
                        Content="{第四行图片链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_1Text,
                        CrownCommonKeyEditor.Row4_2Text,
                        CrownCommonKeyEditor.Row4_3Text,
                        CrownCommonKeyEditor.Row4_4Text,
                        CrownCommonKeyEditor.Row4_5Text,
                        CrownCommonKeyEditor.Row4_6Text,
                        CrownCommonKeyEditor.Row4_7Text,
                        CrownCommonKeyEditor.Row4_8Text
                    }
                    }
                },
                {
                    "第四行第一列链接",new SeniorEditModel()
                    {
                        Content="{第四行第一个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_1Url,
                    }
                    }
                },
                {
                    "第四行第二列链接",new SeniorEditModel()
                    {
                        Content="{第四行第二个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_2Url,
                    }
                    }
                },
                {
                    "第四行第三列链接",new SeniorEditModel()
                    {
                        Content="{第四行第三个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_3Url,
                    }
                    }
                },
                {
                    "第四行第四列链接",new SeniorEditModel()
                    {
                        Content="{第四行第四个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_4Url,
                    }
                    }
                },
                {
                    "第四行第五列链接",new SeniorEditModel()
                    {
                        Content="{第四行第五个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_5Url,
                    }
                    }
                },
                {
                    "第四行第六列链接",new SeniorEditModel()
                    {
                        Content="{第四行第六个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_6Url,
                    }
                    }
                },
                {
                    "第四行第七个链接",new SeniorEditModel()
                    {
                        Content="{第四行第七个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_7Url,
                    }
                    }
                },
                {
                    "第四行第八个链接",new SeniorEditModel()
                    {
                        Content="{第四行第八个链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_8Url,
                    }
                    }
                },
                {
                    "第四行链接",new SeniorEditModel()
                    {
                        Content="{第四行链接}",Column=new List<SqlColumn>
                    {
                        CrownCommonKeyEditor.Row4_1Url,
                        CrownCommonKeyEditor.Row4_2Url,
                        CrownCommonKeyEditor.Row4_3Url,
                        CrownCommonKeyEditor.Row4_4Url,
                        CrownCommonKeyEditor.Row4_5Url,
                        CrownCommonKeyEditor.Row4_6Url,
                        CrownCommonKeyEditor.Row4_7Url,
                        CrownCommonKeyEditor.Row4_8Url,
                    }
                    }
                }
            };
        #endregion
    }
}
