using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using System.Collections.Generic;
using SeniorEditModel = Prilarix.LanmeNia.Model.SeniorEditModel;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 投放URL关键词数据源,万象、汇川通用
    /// </summary>
    public partial class UrlEditSource
    {
        /// <summary>
        ///关键词URL定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> KeywordEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "到访页URL",new SeniorEditModel(){
                    Content="关键词中的到访页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)KeywordEditor.DestinationUrl
                    }

                }
            }
        };

        /// <summary>
        ///SEM创意URL定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMIdeaEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "目标URL",new SeniorEditModel(){
                    Content="创意的目标URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMIdeaEditor.Targeturl
                    }

                }
            },
                         {
                "显示URL",new SeniorEditModel(){
                    Content="创意的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMIdeaEditor.Showurl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为创意的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMIdeaEditor.Targeturl,
                       (SqlColumn)SEMIdeaEditor.Showurl,
                    }

                }
            }
        };

        /// <summary>
        ///SEM猎人定投关键词URL定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMHunterEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "目标URL",new SeniorEditModel(){
                    Content="猎人定向的目标URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHunterEditor.TargetUrl
                    }

                }
            },
                         {
                "显示URL",new SeniorEditModel(){
                    Content="猎人定向的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHunterEditor.ShowUrl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为猎人定向的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHunterEditor.TargetUrl,
                       (SqlColumn)SEMSeniorHunterEditor.ShowUrl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM通投定义TagAbstract
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMTagAbstractEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "目标URL",new SeniorEditModel(){
                    Content="账户定位的目标URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.TargetUrl
                    }

                }
            },
                         {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的立即访问的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.ShowUrl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的立即访问",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.TargetUrl,
                       (SqlColumn)SEMTagAbstractEditor.ShowUrl,
                    }

                }
            },
                         {
                "目标URL1",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的在线咨询URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.TargetUrl1
                    }

                }
            },
                         {
                "目标URL2",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的为ta打call，免费预下单URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.TargetUrl2
                    }

                }
            },
                         {
                "目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位通投的关键词行动卡片",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.TargetUrl1,
                       (SqlColumn)SEMTagAbstractEditor.TargetUrl2,
                    }

                }
            },
                         {
                "目标URL,显示URL,目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位通投的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMTagAbstractEditor.TargetUrl,
                       (SqlColumn)SEMTagAbstractEditor.ShowUrl,
                       (SqlColumn)SEMTagAbstractEditor.TargetUrl1,
                       (SqlColumn)SEMTagAbstractEditor.TargetUrl2,
                    }

                }
            }
        };

        /// <summary>
        /// 账户定位SEM定投定义SubChain
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSubChainEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "目标URL",new SeniorEditModel(){
                    Content="账户定位的目标URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.TargetUrl
                    }

                }
            },
                         {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的立即访问的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.ShowUrl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的立即访问",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.TargetUrl,
                       (SqlColumn)SEMSeniorSubChainEditor.ShowUrl,
                    }

                }
            },
                         {
                "目标URL1",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的在线咨询URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.Target1
                    }

                }
            },
                         {
                "目标URL2",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的为ta打call，免费预下单URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.Target2
                    }

                }
            },
                         {
                "目标URL3",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的立即领取平台红包URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.Target3
                    }

                }
            },

                         {
                "目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位定投的关键词行动卡片",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.Target1,
                       (SqlColumn)SEMSeniorSubChainEditor.Target2,
                       (SqlColumn)SEMSeniorSubChainEditor.Target3,
                    }

                }
            },
                         {
                "目标URL,显示URL,目标URL1,目标URL2,目标URL3",new SeniorEditModel(){
                    Content="都为账户定位定投的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSubChainEditor.TargetUrl,
                       (SqlColumn)SEMSeniorSubChainEditor.ShowUrl,
                       (SqlColumn)SEMSeniorSubChainEditor.Target1,
                       (SqlColumn)SEMSeniorSubChainEditor.Target2,
                       (SqlColumn)SEMSeniorSubChainEditor.Target3,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投图片链定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorImgLinkEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "目标URL",new SeniorEditModel(){
                    Content="账户定位的目标URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Targeturl
                    }

                }
            },
                         {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的立即访问的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Showurl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的立即访问",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Targeturl,
                       (SqlColumn)SEMSeniorImgLinkEditor.Showurl,
                    }

                }
            },
                         {
                "目标URL1",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的在线咨询URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Targeturl1
                    }

                }
            },
                         {
                "目标URL2",new SeniorEditModel(){
                    Content="账户定位的“扩展→关键词行动卡片”的为ta打call，免费预下单URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Targeturl2
                    }

                }
            },

                         {
                "目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位定投的关键词行动卡片",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Targeturl1,
                       (SqlColumn)SEMSeniorImgLinkEditor.Targeturl2,
                    }

                }
            },
                         {
                "目标URL,显示URL,目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位定投的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorImgLinkEditor.Targeturl,
                       (SqlColumn)SEMSeniorImgLinkEditor.Showurl,
                       (SqlColumn)SEMSeniorImgLinkEditor.Targeturl1,
                       (SqlColumn)SEMSeniorImgLinkEditor.Targeturl2,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投ColorZone定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorGoldenzoneEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的立即访问的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的目标URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的立即访问",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Targeturl,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Showurl,
                    }

                }
            },
                         {
                "子路径URL_1_1",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_1_1",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_1
                    }

                }
            },
                         {
                "子路径URL_1_2",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_1_2”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_2
                    }

                }
            },

            {
                "子路径URL_1_3",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_1_3”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_3
                    }

                }
            },

            {
                "子路径URL_1_1,子路径URL_1_2,子路径URL_1_3",new SeniorEditModel(){
                    Content="都为账户定位“子路径_1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_3,

                    }

                }
            },

                                     {
                "子路径URL_2_1",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_2_1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_1
                    }

                }
            },
                         {
                "子路径URL_2_2",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_2_2",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_2
                    }

                }
            },
                         {
                "子路径URL_2_3",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_2_3”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_3
                    }

                }
            },
            {
                "子路径URL_2_1,子路径URL_2_2,子路径URL_2_3",new SeniorEditModel(){
                    Content="都为账户定位“子路径_2”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_3,

                    }

                }
            },
                                     {
                "子路径URL_3_1",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_3_1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_1
                    }

                }
            },
                         {
                "子路径URL_3_2",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_3_2",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_2
                    }

                }
            },
                         {
                "子路径URL_3_3",new SeniorEditModel(){
                    Content="账户定位的“子路径URL_3_3”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_3
                    }

                }
            },
            {
                "子路径URL_3_1,子路径URL_3_2,子路径URL_3_3",new SeniorEditModel(){
                    Content="都为账户定位“子路径_3”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_3,

                    }

                }
            },
            {
                "全部子路径URL",new SeniorEditModel(){
                    Content="都为账户定位的全部子路径",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
                    }

                }
            },

            {
                "目标URL,显示URL,子路径1,子路径URL_2,子路径URL_3",new SeniorEditModel(){
                    Content="都为账户定位定投的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoldenzoneEditor.Targeturl,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Showurl,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                       (SqlColumn)SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
                    }

                }
            }


        };

        /// <summary>
        ///账户定位SEM定投iOSAPP定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorIosAppEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的iOSAPP的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosAppEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的iOSAPP的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosAppEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的iOSAPP的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosAppEditor.Targeturl,
                       (SqlColumn)SEMSeniorIosAppEditor.Showurl,
                    }

                }
            },
                         {
                "AppStore链接URL",new SeniorEditModel(){
                    Content="账户定位的iOSAPP的AppStore链接URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosAppEditor.Appdownloadurl
                    }

                }
            },

                         {
                "目标URL,显示URL,AppStore链接",new SeniorEditModel(){
                    Content="都为账户定位的iOSAPP的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosAppEditor.Targeturl,
                       (SqlColumn)SEMSeniorIosAppEditor.Showurl,
                       (SqlColumn)SEMSeniorIosAppEditor.Appdownloadurl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投标签文字定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorLabeltextEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的标签文字的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的标签文字的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的标签文字的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Targeturl,
                       (SqlColumn)SEMSenitorLabeltextEditor.Showurl,
                    }

                }
            },
                         {
                "第1个桔子URL",new SeniorEditModel(){
                    Content="账户定位的标签文字的“第1个小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_1
                    }

                }
            },
                         {
                "第2个桔子URL",new SeniorEditModel(){
                    Content="账户定位的标签文字的“第2个小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_2
                    }

                }
            },
                         {
                "第3个桔子URL",new SeniorEditModel(){
                    Content="账户定位的标签文字的“第3个小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_3
                    }

                }
            },
                         {
                "目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位定投的关键词行动卡片",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_1,
                       (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_2,
                       (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_3,
                    }

                }
            },

                         {
                "目标URL,显示URL,第1个桔子URL,第2个桔子URL,第3个桔子URL",new SeniorEditModel(){
                    Content="都为账户定位的标签文字的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSenitorLabeltextEditor.Targeturl,
                       (SqlColumn)SEMSenitorLabeltextEditor.Showurl,
                       (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_1,
                       (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_2,
                       (SqlColumn)SEMSenitorLabeltextEditor.Subpathurl_3,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投爆款橱窗定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorPopularBoothEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的爆款橱窗的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的爆款橱窗的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的爆款橱窗的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Targeturl,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Showurl,
                    }

                }
            },
                         {
                "第1个桔子URL",new SeniorEditModel(){
                    Content="账户定位的爆款橱窗的“第1个小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_1
                    }

                }
            },
                         {
                "第2个桔子URL",new SeniorEditModel(){
                    Content="账户定位的爆款橱窗的“第2个小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_2
                    }

                }
            },
                         {
                "第3个桔子URL",new SeniorEditModel(){
                    Content="账户定位的爆款橱窗的“第3个小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_3
                    }

                }
            },
                         {
                "目标URL1,目标URL2",new SeniorEditModel(){
                    Content="都为账户定位的爆款橱窗的桔子URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_3,
                    }

                }
            },

                         {
                "目标URL,显示URL,第1个桔子URL,第2个桔子URL,第3个桔子URL",new SeniorEditModel(){
                    Content="都为账户定位的爆款橱窗的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPopularBoothEditor.Targeturl,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Showurl,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorPopularBoothEditor.Subpathurl_3,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投混合页定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorPTMixedEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的混合页的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPTMixedEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的混合页的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPTMixedEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的混合页的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPTMixedEditor.Targeturl,
                       (SqlColumn)SEMSeniorPTMixedEditor.Showurl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投橱窗定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorWindowEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的橱窗的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的橱窗的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的混合页的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Targeturl,
                       (SqlColumn)SEMSeniorWindowEditor.Showurl,
                    }

                }
            },
                         {
                "大桔子URL",new SeniorEditModel(){
                    Content="账户定位的橱窗的“大桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Subpathurl_1
                    }

                }
            },
                         {
                "小桔子URL",new SeniorEditModel(){
                    Content="账户定位的橱窗的“小桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Subpathurl_2
                    }

                }
            },
                         {
                "产品角标URL",new SeniorEditModel(){
                    Content="账户定位的橱窗的“产品角标URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Subpathurl_3
                    }

                }
            },
                         {
                "领购卡片URL",new SeniorEditModel(){
                    Content="账户定位的橱窗的“领购卡片URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorWindowEditor.Subpathurl_4
                    }

                }
            },

                         {
                "大桔子,小桔子,产品角标,领购卡片",new SeniorEditModel(){
                    Content="都为账户定位的橱窗的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_3,
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_4,
                    }

                }
            },
                         {
                "目标URL,显示URL,大桔子,小桔子,产品角标,领购卡片",new SeniorEditModel(){
                    Content="都为账户定位的橱窗的",
                    Column=new List<SqlColumn>()
                    {
                        (SqlColumn)SEMSeniorWindowEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_3,
                       (SqlColumn)SEMSeniorWindowEditor.Subpathurl_4,
                       (SqlColumn)SEMSeniorWindowEditor.Targeturl,
                       (SqlColumn)SEMSeniorWindowEditor.Showurl,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投星云横幅定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorNebulaBannerEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的星云横幅的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNebulaBannerEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的星云横幅的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNebulaBannerEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的星云横幅的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNebulaBannerEditor.Targeturl,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Showurl,
                    }

                }
            },
                         {
                "第1个桔子URL",new SeniorEditModel(){
                    Content="账户定位的星云横幅的“第1个桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_1
                    }

                }
            },
                         {
                "第2个桔子URL",new SeniorEditModel(){
                    Content="账户定位的星云横幅的“第2个桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_2
                    }

                }
            },
                         {
                "第3个桔子URL",new SeniorEditModel(){
                    Content="账户定位的星云横幅的“第3个桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_3
                    }

                }
            },

                         {
                "第1个桔子,第2个桔子,第3个桔子",new SeniorEditModel(){
                    Content="都为账户定位的星云横幅的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_3,
                     }

                }
            },
                         {
                "目标URL,显示URL,第1个桔子,第2个桔子,第3个桔子",new SeniorEditModel(){
                    Content="都为账户定位的橱窗的",
                    Column=new List<SqlColumn>()
                    {
                         (SqlColumn)SEMSeniorNebulaBannerEditor.Showurl,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Targeturl,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorNebulaBannerEditor.Subpathurl_3,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投文章详情定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorArticleDetailsEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的文章详情的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorArticleDetailsEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的文章详情的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorArticleDetailsEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的文章详情的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorArticleDetailsEditor.Targeturl,
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Showurl,
                    }

                }
            },
                         {
                "推广大桔子URL",new SeniorEditModel(){
                    Content="账户定位的文章详情的“推广大桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorArticleDetailsEditor.Subpathurl_1
                    }

                }
            },
                         {
                "推广小桔子URL",new SeniorEditModel(){
                    Content="账户定位的文章详情的“推广大桔子URL”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorArticleDetailsEditor.Subpathurl_2
                    }

                }
            },

                         {
                "推广大桔子URL,推广小桔子URL",new SeniorEditModel(){
                    Content="都为账户定位的文章详情的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Subpathurl_2,

                     }

                }
            },
                         {
                "目标URL,显示URL,推广大桔子URL,推广小桔子URL",new SeniorEditModel(){
                    Content="都为账户定位的文章详情的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Showurl,
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Targeturl,
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorArticleDetailsEditor.Subpathurl_2,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投卡片定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorCardEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的卡片的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的卡片的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的卡片的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardEditor.Targeturl,
                       (SqlColumn)SEMSeniorCardEditor.Showurl,
                    }

                }
            },
                         {
                "子路径URL_1",new SeniorEditModel(){
                    Content="账户定位的卡片的“文库详情URL1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardEditor.Subpathurl_1
                    }

                }
            },
                         {
                "子路径URL_2",new SeniorEditModel(){
                    Content="账户定位的卡片的“文库详情URL2”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardEditor.Subpathurl_2
                    }

                }
            },

                         {
                "子路径URL_1,子路径URL_2",new SeniorEditModel(){
                    Content="都为账户定位的卡片的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorCardEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorCardEditor.Subpathurl_2,

                     }

                }
            },

                         {
                "目标URL,显示URL,子路径URL_1,子路径URL_2",new SeniorEditModel(){
                    Content="都为账户定位的卡片的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorCardEditor.Showurl,
                       (SqlColumn)SEMSeniorCardEditor.Targeturl,
                       (SqlColumn)SEMSeniorCardEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorCardEditor.Subpathurl_2,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投热点定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorHotspotEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的热点的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHotspotEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的热点的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHotspotEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的热点的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHotspotEditor.Targeturl,
                       (SqlColumn)SEMSeniorHotspotEditor.Showurl,
                    }

                }
            },
                         {
                "子路径URL_1",new SeniorEditModel(){
                    Content="账户定位的热点的“雷达图URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_1
                    }

                }
            },
                         {
                "子路径URL_2",new SeniorEditModel(){
                    Content="账户定位的热点的“热词查看更多URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_2
                    }

                }
            },
                         {
                "子路径URL_3",new SeniorEditModel(){
                    Content="账户定位的热点的“热词查看更多URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_3
                    }

                }
            },

                         {
                "子路径URL_1,子路径URL_2,子路径URL_3",new SeniorEditModel(){
                    Content="都为账户定位的热点的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_3,

                     }

                }
            },

                         {
                "目标URL,显示URL,子路径URL_1,子路径URL_2,子路径URL_3",new SeniorEditModel(){
                    Content="都为账户定位的热点的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorHotspotEditor.Targeturl,
                       (SqlColumn)SEMSeniorHotspotEditor.Showurl,
                       (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorHotspotEditor.Subpathurl_3,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投服务预约定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorServerBookEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的服务预约的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorServerBookEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的服务预约的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorServerBookEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的服务预约的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorServerBookEditor.Targeturl,
                       (SqlColumn)SEMSeniorServerBookEditor.Showurl,
                    }

                }
            },
                         {
                "子路径URL_1",new SeniorEditModel(){
                    Content="账户定位的卡片的“文库详情URL1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_1
                    }

                }
            },
                         {
                "子路径URL_2",new SeniorEditModel(){
                    Content="账户定位的卡片的“文库详情URL2”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_2
                    }

                }
            },
                         {
                "子路径URL_3",new SeniorEditModel(){
                    Content="账户定位的卡片的“预约URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_3
                    }

                }
            },

                         {
                "子路径URL_1,子路径URL_2,子路径URL_3",new SeniorEditModel(){
                    Content="都为账户定位的卡片的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_3,

                     }

                }
            },

                         {
                "目标URL,显示URL,子路径1,子路径URL_2,子路径URL_3",new SeniorEditModel(){
                    Content="都为账户定位的卡片的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorServerBookEditor.Showurl,
                       (SqlColumn)SEMSeniorServerBookEditor.Targeturl,
                       (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_2,
                       (SqlColumn)SEMSeniorServerBookEditor.Subpathurl_3,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM Supreme大图定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorSupremeEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的Supreme大图的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSupremeEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的Supreme大图的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSupremeEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的Supreme大图的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSupremeEditor.Targeturl,
                       (SqlColumn)SEMSeniorSupremeEditor.Showurl,
                    }

                }
            },
                         {
                "子路径URL_1",new SeniorEditModel(){
                    Content="账户定位的Supreme大图的“商品URL1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSupremeEditor.Producturl_1
                    }

                }
            },
                         {
                "子路径URL_2",new SeniorEditModel(){
                    Content="账户定位的Supreme大图的“商品URL2”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorSupremeEditor.Producturl_2
                    }

                }
            },

                         {
                "子路径URL_1,子路径URL_2",new SeniorEditModel(){
                    Content="都为账户定位的Supreme大图的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorSupremeEditor.Producturl_1,
                       (SqlColumn)SEMSeniorSupremeEditor.Producturl_2,

                     }

                }
            },

                         {
                "目标URL,显示URL,子路径1,子路径URL_2,子路径URL_3",new SeniorEditModel(){
                    Content="都为账户定位的Supreme大图的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorSupremeEditor.Showurl,
                       (SqlColumn)SEMSeniorSupremeEditor.Targeturl,
                       (SqlColumn)SEMSeniorSupremeEditor.Producturl_1,
                       (SqlColumn)SEMSeniorSupremeEditor.Producturl_2,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投卡片子链定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorCardSubChainEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的卡片子链的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardSubChainEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的卡片子链的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardSubChainEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的卡片子链的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardSubChainEditor.Targeturl,
                       (SqlColumn)SEMSeniorCardSubChainEditor.Showurl,
                    }

                }
            },
                         {
                "子路径URL_1",new SeniorEditModel(){
                    Content="账户定位的卡片子链的“子路径URL1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardSubChainEditor.Subpathurl_1
                    }

                }
            },
                         {
                "子路径URL_2",new SeniorEditModel(){
                    Content="账户定位的卡片子链的“子路径URL2”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorCardSubChainEditor.Subpathurl_2
                    }

                }
            },

                         {
                "子路径URL_1,子路径URL_2",new SeniorEditModel(){
                    Content="都为账户定位的卡片子链的子路径",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorCardSubChainEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorCardSubChainEditor.Subpathurl_2,

                     }

                }
            },

                         {
                "目标URL,显示URL,子路径URL_1,子路径URL_2",new SeniorEditModel(){
                    Content="都为账户定位的卡片子链的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorCardSubChainEditor.Targeturl,
                       (SqlColumn)SEMSeniorCardSubChainEditor.Showurl,
                       (SqlColumn)SEMSeniorCardSubChainEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorCardSubChainEditor.Subpathurl_2,
                     }

                }
            }
        };

        /// <summary>
        /// 账户定位SEM定投行业资讯定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorIndustrySeniorEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的行业资讯的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIndustrySeniorEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的行业资讯的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIndustrySeniorEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的行业资讯的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIndustrySeniorEditor.Targeturl,
                       (SqlColumn)SEMSeniorIndustrySeniorEditor.Showurl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投产品详情定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorProductDetailsEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的产品详情的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorProductDetailsEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的产品详情的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorProductDetailsEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的产品详情的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorProductDetailsEditor.Targeturl,
                       (SqlColumn)SEMSeniorProductDetailsEditor.Showurl,
                    }

                }
            },
                         {
                "产品详情URL",new SeniorEditModel(){
                    Content="账户定位的产品详情的“产品详情URL1”",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorProductDetailsEditor.Subpathurl_1
                    }

                }
            },

                         {
                "目标URL,显示URL,工作原理URLURL",new SeniorEditModel(){
                    Content="都为账户定位的产品详情的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorProductDetailsEditor.Targeturl,
                       (SqlColumn)SEMSeniorProductDetailsEditor.Showurl,
                       (SqlColumn)SEMSeniorProductDetailsEditor.Subpathurl_1,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投全景定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorPanoramaEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的全景的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPanoramaEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的全景的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPanoramaEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的全景的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorPanoramaEditor.Targeturl,
                       (SqlColumn)SEMSeniorPanoramaEditor.Showurl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投商品全息定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorGoodsHologramEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的商品全息的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoodsHologramEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的商品全息的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoodsHologramEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的商品全息的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoodsHologramEditor.Targeturl,
                       (SqlColumn)SEMSeniorGoodsHologramEditor.Showurl,
                    }

                }
            },
                         {
                "商品子路径URL",new SeniorEditModel(){
                    Content="账户定位的商品全息的“商品子路径URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorGoodsHologramEditor.Subpathurl_1
                    }

                }
            },

                         {
                "目标URL,显示URL,子路径URL_1",new SeniorEditModel(){
                    Content="都为账户定位的商品全息的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorGoodsHologramEditor.Targeturl,
                       (SqlColumn)SEMSeniorGoodsHologramEditor.Showurl,
                       (SqlColumn)SEMSeniorGoodsHologramEditor.Subpathurl_1,
                     }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投图谱定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorAtlasEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的图谱的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAtlasEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的图谱的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAtlasEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的图谱的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAtlasEditor.Targeturl,
                       (SqlColumn)SEMSeniorAtlasEditor.Showurl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投标题图谱定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorTitleAtlasEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的标题图谱的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorTitleAtlasEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的标题图谱的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorTitleAtlasEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的标题图谱的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorTitleAtlasEditor.Targeturl,
                       (SqlColumn)SEMSeniorTitleAtlasEditor.Showurl,
                    }

                }
            }
        };

        /// <summary>
        ///账户定位SEM定投自定义组件导航定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorNavigationSupremeEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的自定义组件导航的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNavigationSupremeEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的自定义组件导航的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNavigationSupremeEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的自定义组件导航的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNavigationSupremeEditor.Targeturl,
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Showurl,
                    }

                }
            },
                         {
                "组件URL",new SeniorEditModel(){
                    Content="账户定位的自定义组件导航的“组件URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNavigationSupremeEditor.Subpathurl_1
                    }

                }
            },
                         {
                "搜索栏URL",new SeniorEditModel(){
                    Content="账户定位的自定义组件导航的“搜索栏URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorNavigationSupremeEditor.Subpathurl_2
                    }

                }
            },

                         {
                "子路径URL_1",new SeniorEditModel(){
                    Content="都为账户定位的自定义组件导航的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Subpathurl_2,

                     }

                }
            },

                         {
                "目标URL,显示URL,子路径URL_1",new SeniorEditModel(){
                    Content="都为账户定位的自定义组件导航的",
                    Column=new List<SqlColumn>()
                    {
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Targeturl,
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Showurl,
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                       (SqlColumn)SEMSeniorNavigationSupremeEditor.Subpathurl_2,
                     }

                }
            }
        };

        /// <summary>
        /// 账户定位SEM定投iOS详情定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorIosDetailEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的iOS详情的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosDetailEditor.Showurl
                    }

                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的iOS详情的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosDetailEditor.Targeturl
                    }

                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的iOSAPP详情的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosDetailEditor.Targeturl,
                       (SqlColumn)SEMSeniorIosDetailEditor.Showurl,
                    }

                }
            },
                         {
                "AppStore链接URL",new SeniorEditModel(){
                    Content="账户定位的iOSAPP详情的AppStore链接URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosDetailEditor.Appdownloadurl
                    }

                }
            },

                         {
                "目标URL,显示URL,AppStore链接",new SeniorEditModel(){
                    Content="都为账户定位的iOSAPP详情的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorIosDetailEditor.Targeturl,
                       (SqlColumn)SEMSeniorIosDetailEditor.Showurl,
                       (SqlColumn)SEMSeniorIosDetailEditor.Appdownloadurl,
                    }

                }
            }
        };

        /// <summary>
        /// 账户定位SEM定投Android详情定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorAndroidDetailEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的安卓详情的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAndroidDetailEditor.Showurl
                    }
                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的安卓详情的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAndroidDetailEditor.Targeturl
                    }
                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的安卓详情的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAndroidDetailEditor.Targeturl,
                       (SqlColumn)SEMSeniorAndroidDetailEditor.Showurl,
                    }
                }
            }
        };

        /// <summary>
        /// 账户定位SEM定投安卓定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> SEMSeniorAndroidEditSource = new Dictionary<string, SeniorEditModel>()
        {
            {
                "显示URL",new SeniorEditModel(){
                    Content="账户定位的安卓的显示URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAndroidEditor.Showurl
                    }
                }
            },
                         {
                "跳转页URL",new SeniorEditModel(){
                    Content="账户定位的安卓的跳转页URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAndroidEditor.Targeturl
                    }
                }
            },
                         {
                "目标URL,显示URL",new SeniorEditModel(){
                    Content="都为账户定位的安卓的",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)SEMSeniorAndroidEditor.Targeturl,
                       (SqlColumn)SEMSeniorAndroidEditor.Showurl,
                    }
                }
            }
        };

        /// <summary>
        /// 组件-长链定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentLongChainEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "链接URL",new SeniorEditModel(){
                    Content="组件-长链的链接URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentLongChainEditor.Click_url
                    }
                }
            }
        };

        /// <summary>
        /// 组件-热门导购定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentHotGuideEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "导购内容URL",new SeniorEditModel(){
                    Content="组件-热门导购的导购内容URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentHotGuideEditor.Url_link_1
                    }
                }
            },
                                      {
                "右上Icon的URL",new SeniorEditModel(){
                    Content="组件-热门导购的右上Icon的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentHotGuideEditor.Url_link_2
                    }
                }
            },
                                      {
                "右下按钮的URL",new SeniorEditModel(){
                    Content="组件-热门导购的右下按钮的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentHotGuideEditor.Url_link_3
                    }
                }
            },
            {
                "导购内容URL,右上Icon的URL,右下按钮的URL",new SeniorEditModel(){
                    Content="都为组件-热门导购的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentHotGuideEditor.Url_link_1,
                        (SqlColumn)ComponentHotGuideEditor.Url_link_2,
                        (SqlColumn)ComponentHotGuideEditor.Url_link_3,
                    }
                }
            }
        };

        /// <summary>
        /// 组件-长链带标签定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentLongLabelChainEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "标签URL",new SeniorEditModel(){
                    Content="组件-长链带标签的标签URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentLongLabelChainEditor.Url_link_1
                    }
                }
            },
        };

        /// <summary>
        /// 组件-短链定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentShortChainEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "链接URL",new SeniorEditModel(){
                    Content="组件-短链的链接URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentShortChainEditor.Click_url
                    }
                }
            }
        };

        /// <summary>
        /// 组件-短链带标签定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentShortlabelchainEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "导购内容URL",new SeniorEditModel(){
                    Content="组件-短链带标签的导购内容URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentShortlabelchainEditor.Url_link_1
                    }
                }
            },
                                      {
                "右上Icon的URL",new SeniorEditModel(){
                    Content="组件-短链带标签的右上Icon的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentShortlabelchainEditor.Url_link_2
                    }
                }
            },
                                      {
                "右下按钮的URL",new SeniorEditModel(){
                    Content="组件-短链带标签的右下按钮的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentShortlabelchainEditor.Url_link_3
                    }
                }
            },
            {
                "导购内容URL,右上Icon的URL,右下按钮的URL",new SeniorEditModel(){
                    Content="都为组件-短链带标签的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentShortlabelchainEditor.Url_link_1,
                                (SqlColumn)ComponentShortlabelchainEditor.Url_link_2,
                                (SqlColumn)ComponentShortlabelchainEditor.Url_link_3,
                    }
                }
            }
        };

        /// <summary>
        /// 组件-商品卡片定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentGoodsCardEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "跳转链接",new SeniorEditModel(){
                    Content="组件-商品卡片的跳转链接，带底部文字",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsCardEditor.Url_link_1
                    }
                }
            }
        };

        /// <summary>
        /// 组件-商品内容详情定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentGoodsContentDetailsEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "跳转链接",new SeniorEditModel(){
                    Content="组件-商品内容详情的跳转链接",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsContentDetailsEditor.Url_link_1
                    }
                }
            },
                            {
                "right",new SeniorEditModel(){
                    Content="组件-商品内容详情的右下按钮的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsContentDetailsEditor.Url_link_2
                    }
                }
            },
                                      {
                "跳转链接,right",new SeniorEditModel(){
                    Content="都为组件-商品内容详情的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsContentDetailsEditor.Url_link_1,
                                (SqlColumn)ComponentGoodsContentDetailsEditor.Url_link_2,
                    }
                }
            }
        };

        /// <summary>
        /// 组件-商品全息定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentGoodsHologramEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "跳转链接",new SeniorEditModel(){
                    Content="组件-商品全息的跳转链接",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsHologramEditor.Url_link_1
                    }
                }
            }
        };

        /// <summary>
        /// 组件-商品橱窗定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentGoodsWindowEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "左上图的点击URL",new SeniorEditModel(){
                    Content="组件-商品橱窗的左上图的点击URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsWindowEditor.Url_link_1
                    }
                }
            },
                            {
                "右上图的点击URL",new SeniorEditModel(){
                    Content="组件-商品橱窗的右上图的点击URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsWindowEditor.Url_link_2
                    }
                }
            },
            {
                "右下方两图的点击URL",new SeniorEditModel(){
                    Content="组件-商品橱窗的右下方两图的点击URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsWindowEditor.Url_link_3
                    }
                }
            },
                                {
                "left-goods的领券URL",new SeniorEditModel(){
                    Content="组件-商品橱窗的left-goods的领券URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsWindowEditor.Url_link_4
                    }
                }
            },
                                      {
                "左上图的点击URL,右上图的点击URL,右下方两图的点击URL,left-goods的领券URL",new SeniorEditModel(){
                    Content="都为组件-商品橱窗的URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentGoodsWindowEditor.Url_link_1,
                        (SqlColumn)ComponentGoodsWindowEditor.Url_link_2,
                        (SqlColumn)ComponentGoodsWindowEditor.Url_link_3,
                        (SqlColumn)ComponentGoodsWindowEditor.Url_link_4,
                    }
                }
            }
        };

        /// <summary>
        /// 组件-预约定义
        /// </summary>
        public static Dictionary<string, SeniorEditModel> ComponentServiceBookingEditSource = new Dictionary<string, SeniorEditModel>()
        {
                         {
                "跳转链接",new SeniorEditModel(){
                    Content="组件-预约的跳转URL",
                    Column=new List<SqlColumn>()
                    {  (SqlColumn)ComponentServiceBookingEditor.Url_link_1
                    }
                }
            }
        };

        /// <summary>
        /// URL关键词
        /// </summary>
        public static Dictionary<string, MConditionType> TrackURLKeyWordSource = new Dictionary<string, MConditionType>()
        {
                         {
                "6位追踪",new MConditionType()
                {
                    ColumnName="_eoi",SpellType=ETrackSpellType.NoSpell
                }
            },
                            {
                "单拼全部",new MConditionType()
                {
                    ColumnName="_ebi.",SpellType=ETrackSpellType.AllSpell
                }
            },
                                     {
                "双拼首位",new MConditionType()
                {
                    ColumnName="_bi，_bi1",SpellType=ETrackSpellType.FirstSpell
                }
            },
               {
                "6位追踪长链",new MConditionType()
                {
                    ColumnName="oi",SpellType=ETrackSpellType.NoSpell
                }
            },
                            {
                "单拼全部长链",new MConditionType()
                {
                    ColumnName="bi.",SpellType=ETrackSpellType.AllSpell
                }
            },
                                     {
                "双拼首位长链",new MConditionType()
                {
                    ColumnName="bi，bi1",SpellType=ETrackSpellType.FirstSpell
                }
            },
               {
                "汇川代开原子化URL6位追踪",new MConditionType()
                {
                    ColumnName="hciu",SpellType=ETrackSpellType.NoSpell
                }
            },
                            {
                "汇川代开原子化URL单拼全部",new MConditionType()
                {
                    ColumnName="hcbu.",SpellType=ETrackSpellType.AllSpell
                }
            },
                                     {
                "汇川代开原子化URL双拼首位",new MConditionType()
                {
                    ColumnName="hcbu，hcbu1",SpellType=ETrackSpellType.FirstSpell
                }
            },
               {
                "自定义",new MConditionType()
                {
                    ColumnName="_hci_，hci，hci1，hcbi.",SpellType=ETrackSpellType.Custom
                }
            }
        };
    }
}
