using System.Collections.Generic;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.Data.V3;

/// <summary>
/// Prilarix.QianChuan.Bll
/// </summary>
namespace Prilarix.QianChuan.Bll
{
    /// <summary>
    /// 短视频广告创意报表
    /// </summary>
    public class BIdeaReport
    {

        /// <summary>
        /// 基础日报表的 显示字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>()
        {
            { Account.PlatId.ColumnName,Account.PlatId },
            { Account.AccountId.ColumnName,Account.AccountId },
            { Account.AccountName.ColumnName,Account.AccountName },
            { PlanList.PlanId.ColumnName,PlanList.PlanId },
            { PlanList.PlanName.ColumnName,PlanList.PlanName },
            { GroupList.GroupId.ColumnName,GroupList.GroupId },
            { GroupList.GroupName.ColumnName,GroupList.GroupName },
            { IdeaList.IdeaId.ColumnName,IdeaList.IdeaId },

            { IdeaReport.Day.ColumnName, IdeaReport.Day },          
            { IdeaReport.Device.ColumnName, IdeaReport.Device },       
            { IdeaReport.Display.ColumnName, IdeaReport.Display },    
            { IdeaReport.Click.ColumnName, IdeaReport.Click },        
            { IdeaReport.Cost.ColumnName, IdeaReport.Cost },         
            { IdeaReport.CTR.ColumnName, IdeaReport.CTR },          
            { IdeaReport.CPC.ColumnName, IdeaReport.CPC },         
            { IdeaReport.CPM.ColumnName, IdeaReport.CPM },       
            { IdeaReport.PayOrderCount.ColumnName, IdeaReport.PayOrderCount },   
            { IdeaReport.CreateOrderAmount.ColumnName, IdeaReport.CreateOrderAmount },
            { IdeaReport.CreateOrderCount.ColumnName, IdeaReport.CreateOrderCount },  
            { IdeaReport.PayOrderAmount.ColumnName, IdeaReport.PayOrderAmount },   
            { IdeaReport.CreateOrderRoi.ColumnName, IdeaReport.CreateOrderRoi },   
            { IdeaReport.DyFollow.ColumnName, IdeaReport.DyFollow },          
            { IdeaReport.PrepayAndPayOrderRoi.ColumnName, IdeaReport.PrepayAndPayOrderRoi },
            { IdeaReport.PrepayOrderCount.ColumnName, IdeaReport.PrepayOrderCount },     
            { IdeaReport.PrepayOrderAmount.ColumnName, IdeaReport.PrepayOrderAmount },   
            { IdeaReport.Conv.ColumnName, IdeaReport.Conv },             
            { IdeaReport.ConvCost.ColumnName, IdeaReport.ConvCost },         
            { IdeaReport.ConvRatio.ColumnName, IdeaReport.ConvRatio },         
            { IdeaReport.DyShare.ColumnName, IdeaReport.DyShare },          
            { IdeaReport.DyComment.ColumnName, IdeaReport.DyComment },       
            { IdeaReport.DyLike.ColumnName, IdeaReport.DyLike },           
            { IdeaReport.LivePayOrderCostPerOrder.ColumnName, IdeaReport.LivePayOrderCostPerOrder },

            { IdeaReport.LubanLiveEnterCnt.ColumnName    , IdeaReport.LubanLiveEnterCnt      } ,   
            { IdeaReport.LiveWatchOneMinuteCount.ColumnName    , IdeaReport.LiveWatchOneMinuteCount      } ,    
            { IdeaReport.LiveFansClubJoinCnt.ColumnName    , IdeaReport.LiveFansClubJoinCnt      } ,   
            { IdeaReport.LubanLiveSlidecartClickCnt.ColumnName    , IdeaReport.LubanLiveSlidecartClickCnt      } ,   
            { IdeaReport.LubanLiveClickProductCnt.ColumnName    , IdeaReport.LubanLiveClickProductCnt      } ,   
            { IdeaReport.LubanLiveCommentCnt.ColumnName    , IdeaReport.LubanLiveCommentCnt      } ,    
            { IdeaReport.LubanLiveShareCnt.ColumnName    , IdeaReport.LubanLiveShareCnt      } ,   
            { IdeaReport.LubanLiveGiftCnt.ColumnName    , IdeaReport.LubanLiveGiftCnt      } ,   
            { IdeaReport.LubanLiveGiftAmount.ColumnName    , IdeaReport.LubanLiveGiftAmount      } ,   
            { IdeaReport.TotalPlay.ColumnName    , IdeaReport.TotalPlay      } ,   
            { IdeaReport.PlayDuration3s.ColumnName    , IdeaReport.PlayDuration3s      } ,   
            { IdeaReport.Play25FeedBreak.ColumnName    , IdeaReport.Play25FeedBreak      } ,    
            { IdeaReport.Play50FeedBreak.ColumnName    , IdeaReport.Play50FeedBreak      } ,    
            { IdeaReport.Play75FeedBreak.ColumnName    , IdeaReport.Play75FeedBreak      } ,    
            { IdeaReport.PlayOver.ColumnName    , IdeaReport.PlayOver      } ,    
            { IdeaReport.PlayOverRatio.ColumnName    , IdeaReport.PlayOverRatio      } ,

        };

        /// <summary>
        /// 基础非日报表的 显示字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>()
        {
            { Account.PlatId.ColumnName,Account.PlatId },
            { Account.AccountId.ColumnName,Account.AccountId },
            { Account.AccountName.ColumnName,Account.AccountName },
            { PlanList.PlanId.ColumnName,PlanList.PlanId },
            { PlanList.PlanName.ColumnName,PlanList.PlanName },
            { GroupList.GroupId.ColumnName,GroupList.GroupId },
            { GroupList.GroupName.ColumnName,GroupList.GroupName },
            { IdeaList.IdeaId.ColumnName,IdeaList.IdeaId },

            { IdeaReportStatis.Display.ColumnName, IdeaReportStatis.Display },    
            { IdeaReportStatis.Click.ColumnName, IdeaReportStatis.Click },        
            { IdeaReportStatis.Cost.ColumnName, IdeaReportStatis.Cost },         
            { IdeaReportStatis.CTR.ColumnName, IdeaReportStatis.CTR },          
            { IdeaReportStatis.CPC.ColumnName, IdeaReportStatis.CPC },         
            { IdeaReportStatis.CPM.ColumnName, IdeaReportStatis.CPM },       
            { IdeaReportStatis.PayOrderCount.ColumnName, IdeaReportStatis.PayOrderCount },   
            { IdeaReportStatis.CreateOrderAmount.ColumnName, IdeaReportStatis.CreateOrderAmount },
            { IdeaReportStatis.CreateOrderCount.ColumnName, IdeaReportStatis.CreateOrderCount },  
            { IdeaReportStatis.PayOrderAmount.ColumnName, IdeaReportStatis.PayOrderAmount },   
            { IdeaReportStatis.CreateOrderRoi.ColumnName, IdeaReportStatis.CreateOrderRoi },   
            { IdeaReportStatis.DyFollow.ColumnName, IdeaReportStatis.DyFollow },          
            { IdeaReportStatis.PrepayAndPayOrderRoi.ColumnName, IdeaReportStatis.PrepayAndPayOrderRoi },
            { IdeaReportStatis.PrepayOrderCount.ColumnName, IdeaReportStatis.PrepayOrderCount },     
            { IdeaReportStatis.PrepayOrderAmount.ColumnName, IdeaReportStatis.PrepayOrderAmount },   
            { IdeaReportStatis.Conv.ColumnName, IdeaReportStatis.Conv },             
            { IdeaReportStatis.ConvCost.ColumnName, IdeaReportStatis.ConvCost },         
            { IdeaReportStatis.ConvRatio.ColumnName, IdeaReportStatis.ConvRatio },         
            { IdeaReportStatis.DyShare.ColumnName, IdeaReportStatis.DyShare },          
            { IdeaReportStatis.DyComment.ColumnName, IdeaReportStatis.DyComment },       
            { IdeaReportStatis.DyLike.ColumnName, IdeaReportStatis.DyLike },           
            { IdeaReportStatis.LivePayOrderCostPerOrder.ColumnName, IdeaReportStatis.LivePayOrderCostPerOrder },

            { IdeaReportStatis.LubanLiveEnterCnt.ColumnName    , IdeaReportStatis.LubanLiveEnterCnt      } ,   
            { IdeaReportStatis.LiveWatchOneMinuteCount.ColumnName    , IdeaReportStatis.LiveWatchOneMinuteCount      } ,    
            { IdeaReportStatis.LiveFansClubJoinCnt.ColumnName    , IdeaReportStatis.LiveFansClubJoinCnt      } ,   
            { IdeaReportStatis.LubanLiveSlidecartClickCnt.ColumnName    , IdeaReportStatis.LubanLiveSlidecartClickCnt      } ,   
            { IdeaReportStatis.LubanLiveClickProductCnt.ColumnName    , IdeaReportStatis.LubanLiveClickProductCnt      } ,   
            { IdeaReportStatis.LubanLiveCommentCnt.ColumnName    , IdeaReportStatis.LubanLiveCommentCnt      } ,    
            { IdeaReportStatis.LubanLiveShareCnt.ColumnName    , IdeaReportStatis.LubanLiveShareCnt      } ,   
            { IdeaReportStatis.LubanLiveGiftCnt.ColumnName    , IdeaReportStatis.LubanLiveGiftCnt      } ,   
            { IdeaReportStatis.LubanLiveGiftAmount.ColumnName    , IdeaReportStatis.LubanLiveGiftAmount      } ,   
            { IdeaReportStatis.TotalPlay.ColumnName    , IdeaReportStatis.TotalPlay      } ,   
            { IdeaReportStatis.PlayDuration3s.ColumnName    , IdeaReportStatis.PlayDuration3s      } ,   
            { IdeaReportStatis.Play25FeedBreak.ColumnName    , IdeaReportStatis.Play25FeedBreak      } ,    
            { IdeaReportStatis.Play50FeedBreak.ColumnName    , IdeaReportStatis.Play50FeedBreak      } ,    
            { IdeaReportStatis.Play75FeedBreak.ColumnName    , IdeaReportStatis.Play75FeedBreak      } ,    
            { IdeaReportStatis.PlayOver.ColumnName    , IdeaReportStatis.PlayOver      } ,    
            { IdeaReportStatis.PlayOverRatio.ColumnName    , IdeaReportStatis.PlayOverRatio      } ,
        };

    }
}
