using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Model;
using QuaveNor.Toutiao.Api;
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaveNor.Toutiao
{
  /// <summary>
  /// 头条下载
  /// </summary>
  public partial class Download : BasicApiToutiao,IToutiaoDownload
  {
    /// <summary>
    /// 构造方法
    /// </summary>
    public Download()
    {
      material = new Material();
    }

    
   #region 计划关键词 下载报表 (头条)
    /// <summary>
    /// 迭代返回下载报告
    /// </summary>
    IEnumerable<PlanTtReport> DownloadPlanTtReport(Auth a, DownReport b, Progress c)
    {
      if (b.ReportType =="REPORT_STAT")
      {
        yield return null;
      }
      Dictionary<long,DateTime> da = new Dictionary<long, DateTime>();
      List<PlanTtReport> datas = new List<PlanTtReport>();
      Loop.GetOffInterva(1000, (int offset,int i,Loop lp) => {
        ReturnArray<PlanTtReport> ra =ReportInfo.Plan(a.AccountId, new PlanReport
        {
          StartDate = Convert.ToDateTime(b.Days.Split(',').First()).ToString("yyyy-MM-dd"),
          EndDate = Convert.ToDateTime(b.Days.Split(',').Last()).ToString("yyyy-MM-dd"),
          GranularityType = b.ReportType.Replace(EName.REPORT_PLAN.ToString(),""),
        });

        LogList.Info(string.Format("DownloadPlanReport{0}-{1}/{2}", a.AccountId,offset,Code(ra.Code)));
        
        if ((b.ReportType == "REPORT_PROJECT" || b.ReportType == "REPORT_PLAN" || b.ReportType == "REPORT_STAT") && (ra.Datas.Count == 0))
        {
          ra.Status =EStatus.Success;
          ra.Code = 40002;
        }
        if (ra.Code == 40002)
        {
          Com_Months(a, b, da);
          return -1;
        }
        foreach (var item in ra.Datas)
        {
          if ((item.GroupId ==0|| item.GroupId==null)|| (item.CampaignId == 0 || item.CampaignId == null))
          {
            continue;
          }

          if (!da.ContainsKey(item.CampaignId.Value))
          {
            ReturnArray<PlanTtList> rra = Methods.PlanInfo_View( a, new PlanView
            {
              PlanIds = new List<long> { item.CampaignId.Value }
            });
            if (rra.Datas.Count==1)
            {
              Com_Months(a,b,da, rra.Datas[0].CreateDate, rra.Datas[0].LastModifiedDate);
              item.GroupName = rra.Datas[0].GroupName;
              item.GroupId = rra.Datas[0].GroupId;
            }
          }
          else
          {
            item.GroupName =null;
            item.GroupId = null;
          }
        }
        c.SetText(string.Format("头条计划:已下载{0}条 ",offset));
        datas.AddRange(ra.Datas);
        return ra.Datas.Count;
      });

      foreach (var item in datas)
      {
        yield return item;
      }
      yield break;
    }
   #endregion

    #region 创意下载报表 (头条)
    /// <summary>
    /// 迭代返回下载报告
    /// </summary>
    IEnumerable<IdeaTtReport> DownloadIdeaTtReport(Auth a, DownReport b, Progress c)
    {
      if (b.ReportType == "REPORT_STAT")
      {
        yield return null;
      }
      Dictionary<long, DateTime> da = new Dictionary<long, DateTime>();
      List<IdeaTtReport> datas = new List<IdeaTtReport>();
      Loop.GetOffInterva(1000, (int offset, int i, Loop lp) => {
        ReturnArray<IdeaTtReport> ra = ReportInfo.Idea(a.AccountId, new IdeaReport
        {
          StartDate = Convert.ToDateTime(b.Days.Split(',').First()).ToString("yyyy-MM-dd"),
          EndDate = Convert.ToDateTime(b.Days.Split(',').Last()).ToString("yyyy-MM-dd"),
          GranularityType = b.ReportType.Replace(EName.REPORT_CREATIVE.ToString(), ""),
        });

        LogList.Info(string.Format("DownloadIdeaReport:{0}-{1}/{2}", a.AccountId, offset, Code(ra.Code)));

        if ((b.ReportType == "REPORT_PROJECT" || b.ReportType == "REPORT_PLAN" || b.ReportType == "REPORT_CREATIVE" || b.ReportType == "REPORT_STAT") && ra.Datas.Count == 0)
        {
          ra.Status = EStatus.Success;
          ra.Code = 40002;
        }
        if (ra.Code == 40002)
        {
          Com_Months(a, b, da);
          return -1;
        }
        foreach (var item in ra.Datas)
        {
          if (item.AdId == 0 || item.AdId == null)
          {
            continue;
          }

          if (!da.ContainsKey((long)item.AdId))
          {

            Com_Months(a, b, da, item.CreateDate);
          }
        }
        c.SetText(string.Format("头条创意:已下载{0}条 ", offset));
        datas.AddRange(ra.Datas);
        return ra.Datas.Count;
      });

      foreach (var item in datas)
      {
        yield return item;
      }
      yield break;
    }

    /// <summary>
    /// 下载 创意时点报表(头条)
    /// </summary>
    /// <param name="auth">认证信息</param>
    /// <param name="down">下载信息</param>
    /// <param name="progressGroup">进度信息</param>
    public void DownloadTtIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
    {
      Progress getReport = new Progress("下载数据");
      Progress saveChange = new Progress("保存信息");
      getReport.SetNext(saveChange);

      progressGroup.SetChild(getReport, saveChange);
      progressGroup.StartRunFunction = (parent) => {
        Streaming streaming = new Streaming();
        streaming.DateStart = Convert.ToDateTime(down.Days.Split(',').First());
        streaming.DateEnd =  Convert.ToDateTime(down.Days.Split(',').Last());
        streaming.DownloadEntity = EntityStreaming.NATIVE;
        streaming.Filters.Campaign_channel = EStreamingCampaignChannel.FEED;
        parent.Tag = streaming.Download(auth.AccountId, down.RlidPath, (off, com, all) =>
          {
            getReport.SetText("数据获取" + off + "/" + com + "/" + all);
            getReport.SetValue((int)off, (int)com, (int)all);
          }
        );
        getReport.Run();
      };
      getReport.StartRunFunction = (task, parent) => {
        var streamingDatail = (System.Threading.Tasks.Task)parent.Tag;
       
        while (!streamingDatail.IsCompleted)
        {
          task.SetValue(500);
          System.Threading.Thread.Sleep(500);
        }
        if (streamingDatail.Status != TaskStatus.RanToCompletion)
        {
          return ProgressState.Fail;
        }
        ReturnArray<IdeaTtReport> ra = new ReturnArray<IdeaTtReport>();
        var c =(ConcurrentDictionary<long, TtIdeaInfo>)streamingDatail.GetType().GetProperty("Result").GetValue(streamingDatail);
        #region 特征检索 （兼容通用创意）
        ReturnArray<IdeaTtList> ra5 = ra5 = Methods.IdeaInfo_View(auth, new IdeaView()
        {
          AdIds =null,
          Fields = new List<EIdeaFields>()
            {

              EIdeaFields.Id,
              EIdeaFields.ImageIds,
              EIdeaFields.VideoId,
              EIdeaFields.CreativeMaterialMode,
              EIdeaFields.AdtypeName,
              EIdeaFields.Adtype,
              EIdeaFields.ActionBarText,
              EIdeaFields.Title,
              EIdeaFields.Description,
              EIdeaFields.CreateDate
            }
        });
        #endregion

        ParallelLoopResult loopResult = Parallel.ForEach(ra5.Datas, (item, pState) => {
          IdeaTtReport report = new IdeaTtReport();
          report.AdId = item.Id;
          report.CreativeMaterialMode = item.CreativeMaterialMode;
          report.AdtypeName = item.AdtypeName;
          report.Adtype = (EAdTypeId)item.Adtype;
          report.ActionBarText = item.ActionBarText;
          report.Title = item.Title;
          report.Description = item.Description;
          report.ImageInfoList = item.ImageInfoList;
          report.VideoInfo = item.VideoInfo;
          report.CreateDate = item.CreateDate;
          if (c.ContainsKey(report.AdId))
          {
            if (down.ReportType == "REPORT_STAT" || down.ReportType == "REPORT_PROJECT")
            {
              report.CampaignId = c[report.AdId].ProjectInfo.Id;
              report.CampaignName = c[report.AdId].ProjectInfo.Name;
              report.CampaignWebsite = c[report.AdId].ProjectInfo.Website;
              report.CampaignStatus =EStatus.ConvertToPauseStatus(c[report.AdId].ProjectInfo.Status);
              report.CampaignSendStatus = c[report.AdId].ProjectInfo.SendStatus;
              report.CampaignChannelId = c[report.AdId].ProjectInfo.ChannelId;
              report.CampaignChannel = c[report.AdId].ProjectInfo.ChannelString;
              report.CampaignMdirect = c[report.AdId].ProjectInfo.Mdirect;
              report.CampaignRouteConfigId = c[report.AdId].ProjectInfo.RouteConfigId;
              report.CampaignRouteConfig = c[report.AdId].ProjectInfo.RouteConfigString;
              report.CampaignMaterialLabel = c[report.AdId].ProjectInfo.MaterialLabel;
              report.CampaignMaterialLabelDict = c[report.AdId].ProjectInfo.MaterialLabelDict;
            }
            if (down.ReportType == "REPORT_PROJECT" || down.ReportType == "REPORT_PLAN")
            {
              report.GroupId = c[report.AdId].PlanInfo.Id;
              report.GroupName = c[report.AdId].PlanInfo.Name;
              report.GroupStatus = EStatus.ConvertToPauseStatus(c[report.AdId].PlanInfo.Status);
              report.GroupSendStatus = c[report.AdId].PlanInfo.SendStatus;
            }
          }
          lock (ra)
          {
            ra.Datas.Add(report);
            task.SetText(string.Format("创意信息:已组合{0}条 ", "共" + ra.Datas.Count+"条"));
          }
        });
       
        parent.Tag = ra;
        return ProgressState.Succeed;
      };
      saveChange.StartRunFunction = (task, parent) => {
        if (parent == null || parent.Tag == null)
        {
          return ProgressState.Fail;
        }
        ReturnArray<IdeaTtReport> ra = (ReturnArray<IdeaTtReport>)parent.Tag;
        Note note = null;
#if TEST
#else
        if (down.WriteNote)
        {
          note = down.AddNote(ra.Datas.Count, EName.Toutiao, EName.ACCRIVE);
        }
        else
        {
          note = down.AddNote(ra.Datas.Count);
        }
        ReturnValue rv = Read.SaveReportData(ra.Datas, note, 0);
        if (note != null)
        {
          note.ChangeEnd();
        }
        task.SetText(string.Format("创意报告表:已保存至数据库 "));
        parent.Tag = rv;
#endif
        return ProgressState.Succeed;
      };
    }
    #endregion

    #region 账户下载数据
    /// <summary>
    /// 下载账户数据
    /// </summary>
    /// <param name="auth">认证信息</param>
    /// <param name="downInfo">下载信息</param>
    /// <param name="progressGroup">进度信息</param>
    public void DownloadAccountData(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
    {
      Progress getAccount = new Progress("执行任务");
      Progress checkAccountState = new Progress("检查账户状态");
      Progress deleteSource = new Progress("清理数据库");
      Progress groupGet = new Progress("组报表下载        ");
      Progress planGet = new Progress("计划报表下载       ");
      Progress ideaGet = new Progress("创意报表下载       ");
      Progress audiencePGet = new Progress("自建人群包信息下载 ");
      Progress customAudienceGet = new Progress("DMP人群包下载    ");
      Progress imageGet = new Progress("图片素材下载       ");
      Progress videoGet = new Progress("视频素材下载       ");
      Progress industryGet = new Progress("行业下载           ");
      Progress appManagementGet = new Progress("应用管理下载     ");
      Progress advertiserGoodsListGet = new Progress("广告主推广物列表 ");
      Progress proceduralPackageGet = new Progress("程序化人群包下载 ");
      Progress creativeWordGet = new Progress("创意词包下载     ");
      Progress advGetConvert = new Progress("转化追踪工具下载 ");
      Progress flowPackageGet = new Progress("流量分包下载     ");
      getAccount.SetNext(checkAccountState);
      progressGroup.SetChild(deleteSource,
        imageGet,
        videoGet,
        industryGet,
        appManagementGet,
        advertiserGoodsListGet,
        proceduralPackageGet,
        creativeWordGet,
        customAudienceGet,
        advGetConvert,
        flowPackageGet,
        audiencePGet,
        groupGet,
        planGet,
        ideaGet);
      progressGroup.StartRunFunction = (parent) => {
        getAccount.Run();
      };
      getAccount.StartRunFunction= (task, parent) =>
      {
        if(Methods.GroupInfo_Delete(auth, new GroupDelete()) >= 0 &&
            Methods.PlanInfo_Delete(auth, new PlanDelete()) >= 0 &&
            Methods.IdeaInfo_Delete(auth, new IdeaDelete()) >= 0 &&
            Methods.DmpDataCustomAudience_DeleteArray(auth) >= 0 &&
            Methods.DataSourceInfo_DeleteArray(auth) >= 0 &&
            Methods.AdConvertInfo_DeleteArray(auth) >= 0 &&
            Methods.AppManagementInfo_DeleteArray(auth) >= 0 &&
            Methods.FlowPackageInfo_DeleteArray(auth) >= 0 &&
            Methods.InterestTagsInfo_DeleteArray(auth) >= 0 &&
            Methods.CreativeWordsInfo_DeleteArray(auth) >= 0 &&
            Methods.AudiencePackages_DeleteArray(auth) >= 0 &&
            Methods.ImagesInfo_DeleteArray(auth) >= 0
        )
        {
          return ProgressState.Succeed;
        }
        return ProgressState.Fail;
      };
      checkAccountState.StartRunFunction = (task, parent) => {
        if (Account.Info(auth.AccountId).Status==EAccountStatus.Valid)
        {
          task.SetText("账户状态正常 - 继续执行");
          return ProgressState.Succeed;
        }
        task.SetText("账户状态失效 - 取消任务");

        return ProgressState.Fail;
      };
      groupGet.StartRunFunction = (task, parent) => {
        //获取组
        List<long> ids = new List<long>();
        if (downInfo.Ids ==null)
        {
          var ra =OperManager.GetByPage<GroupTtInfo>((page,pageSize)=> {
            return Group.List(auth.AccountId, new GroupList
            {
              Page=page,
              PageSize=pageSize
            });
          },1000);
          if(ra.Status != EStatus.Success)
          {
            return ProgressState.Fail;
          }
          ids.AddRange(ra.Datas.Select(e=>e.Id));
        }
        else
        {
          ProgressState state = ProgressState.Succeed;
          foreach (var item in OperManager.GetByPage<GroupTtInfo>((gids) =>
          {
            var ra = Group.List(auth.AccountId, new GroupList
            {
              Ids = new List<long>(gids)
            });
            if (ra.Status != EStatus.Success)
            {
              state = ProgressState.Fail;
              return new GroupTtInfo[0];
            }
            ids.AddRange(ra.Datas.Select(e => e.Id));
            return ra.Datas.ToArray();
          }, downInfo.Ids,1000))
          {
          }
          if (state != ProgressState.Succeed)
          {
            return state;
          }
        }
        task.SetText("组列表:共获取" + ids.Count + "条");
        task.Tag = ids.ToArray();
        return ProgressState.Succeed;
      };
      planGet.StartRunFunction = (task, parent) => {
        if(parent==null|| parent.Tag == null)
        {
          return ProgressState.Fail;
        }
        long[] ids =(long[])parent.Tag;
        var pgDic = new ConcurrentDictionary<long, long>();
        ProgressState state = ProgressState.Succeed;
        Parallel.ForEach<long>(ids,new ParallelOptions() { MaxDegreeOfParallelism = 3 }, (gid) =>
        {
          var ra = OperManager.GetByPage<PlanTtList>((page, pageSize) =>
          {
            return Plan.List(auth.AccountId, new PlanList
            {
              GroupIds = new List<long>{
                          gid
                        },
              Page = page,
              PageSize = pageSize
            });
          }, 1000);
          if (ra.Status != EStatus.Success)
          {
            state= ProgressState.Fail;
            return;
          }
          foreach (var item in ra.Datas)
          {
            pgDic.TryAdd(item.Id, item.Id);
          }
        });
        if (state != ProgressState.Succeed)
        {
          return state;
        }
        task.SetText("计划列表:共"+ pgDic.Count+"条");
        task.Tag = pgDic;
        return ProgressState.Succeed;
      };
      ideaGet.StartRunFunction = (task, parent) => {
        if (parent == null || parent.Tag == null)
        {
          return ProgressState.Fail;
        }
        ConcurrentDictionary<long, long> switchs =(ConcurrentDictionary<long, long>) parent.Tag;
        int count = 0;
        ProgressState state = ProgressState.Succeed;
        Parallel.ForEach<KeyValuePair<long, long>>(switchs,new ParallelOptions() {MaxDegreeOfParallelism=5 },(pid)=>{
          var ra = OperManager.GetByPage<IdeaTtList>((page, pageSize) =>
          {
            return Idea.List(auth.AccountId, new IdeaList
            {
              PlanIds = new List<long>{
                pid.Key
              },
              Page = page,
              PageSize = pageSize
            });
          },1000);
          if (ra.Status != EStatus.Success)
          {
            state= ProgressState.Fail;
            return;
          }
          System.Threading.Interlocked.Add(ref count, ra.Datas.Count);
        });
        if(state != ProgressState.Succeed)
        {
          return state;
        }
        task.SetText("创意列表:共" + count + "条");
        task.Tag = parent.Tag;
        return ProgressState.Succeed;
      };
      //受众
      audiencePGet.StartRunFunction = (task, parent) => {
        var ra = OperManager.GetByPage<AudiencePInfo>((page, pageSize) =>
        {
          return Material.ListAudiencePackage(auth.AccountId, new AudiencePackageList
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        },100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("人群包:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("人群包:获取成功");
        return ProgressState.Succeed;
      };
      customAudienceGet.StartRunFunction = (task, parent) => {


        var ra = OperManager.GetByLimit<CustomAudience>((offset, Limit) =>
        {
          return Material.ListCustomAudience(auth.AccountId, new DmpDataCustomAudience
          {
            AccountId = auth.AccountId,
            Offset = offset,
            Limit = Limit,
            SelectType = 0
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("自定义人群包:获取失败");
          return ProgressState.Fail;
        }

        var r = OperManager.GetByLimit<CustomAudience>(ids =>
        {
          return Material.ListCustomAudienceRaed(auth.AccountId, new DmpDataCustomAudienceRead
          {
            AccountId = auth.AccountId,
            CustomAudienceIds = new List<long>(ids)
          });
        }, ra.Datas.Select(e => e.Id).ToArray(), 100);
        if (r.Status != EStatus.Success)
        {
          task.SetText("自定义人群包:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("自定义人群包:获取成功");
        return ProgressState.Succeed;
      };
      //图片
      imageGet.StartRunFunction = (task, parent) => {
        var ra = OperManager.GetByPage<ImageInfo>((page, pageSize) =>
        {
          return Material.ListImage(auth.AccountId, new FileImageGet
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("图片素材:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("图片素材:获取成功");
        return ProgressState.Succeed;
      };
      //视频
      videoGet.StartRunFunction = (task, parent) => {
        var ra = OperManager.GetByPage<VideoInfo>((page, pageSize) =>
        {
          return Material.ListVideo(auth.AccountId, new FileVideoGet
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("视频素材:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("视频素材:获取成功");
        return ProgressState.Succeed;
      };
      //行业
      industryGet.StartRunFunction = (task, parent) => {

        var ra = Material.ListToolsIndustry(auth.AccountId, new ToolsAdIndustryGet());
        if (ra.Status != EStatus.Success)
        {
          task.SetText("行业:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("行业:获取成功");
        return ProgressState.Succeed;
      };
      //应用管理
      appManagementGet.StartRunFunction = (task, parent) => {


        var ra = OperManager.GetByPage<AppManagementInfo>((page, pageSize) =>
        {
          return Material.ListAppManagement(auth.AccountId, new AppManagementApp
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("应用管理:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("应用管理:获取成功");
        return ProgressState.Succeed;
      };
      //广告主推广
      advertiserGoodsListGet.StartRunFunction = (task, parent) => {
        var ra = OperManager.GetByPage<ToolsAdvertiserGoodsListItem>((page, pageSize) =>
        {
          return Material.ListToolsAdvertiserGoodsList(auth.AccountId, new ToolsAdvertiserGoodsList
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("广告主推广物列表:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("广告主推广物列表:获取成功");
        return ProgressState.Succeed;
      };
      //程序化人群包
      proceduralPackageGet.StartRunFunction = (task, parent) => {
        var ra = OperManager.GetByPage<PackageItem>((page, pageSize) =>
        {
          return Material.ListToolsProceduralPackage(auth.AccountId, new ToolsProceduralPackage
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("广告主推广物列表:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("广告主推广物列表:获取成功");
        return ProgressState.Succeed;
      };
      //创意词包
      creativeWordGet.StartRunFunction = (task, parent) => {
        var ra = Material.ListCreativeWord(auth.AccountId, new ToolsCreativeWordEdit
        {
          AccountId = auth.AccountId
        });
        if (ra.Status != EStatus.Success)
        {
          task.SetText("创意词包:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("创意词包:获取成功");
        return ProgressState.Succeed;
      };
      //转化追踪
      advGetConvert.StartRunFunction = (task, parent) => {

        var ras = OperManager.GetByPage<ToolsAdConvertCreateInfo>((page, pageSize) =>
        {
          return Material.ListAdvConvert(auth.AccountId, new ToolsAdConvert
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);

        ReturnArray<ToolsAdConvertCreateInfo> ra = new ReturnArray<ToolsAdConvertCreateInfo>();
        foreach (var item in ras.Datas)
        {
          ra= Material.ListAdConvertRead(auth.AccountId, new ToolsAdConvert
          {
            AccountId = auth.AccountId,
            ConvertId = item.Id
          });
          if(ra.Code== 40008)
          {
            ra.Status = EStatus.Success;
          }
        }
        if (ra.Status != EStatus.Success)
        {
          task.SetText("转化追踪工具:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("转化追踪工具:获取成功");
        return ProgressState.Succeed;
      };
      //流量分包
      flowPackageGet.StartRunFunction = (task, parent) => {
        var ra = OperManager.GetByPage<FlowPackageInfo>((page, pageSize) =>
        {
          return Material.ListFlowPackage(auth.AccountId, new FlowPackage
          {
            AccountId = auth.AccountId,
            Page = page,
            PageSize = pageSize
          });
        }, 100);
        if (ra.Status != EStatus.Success)
        {
          task.SetText("流量包:获取失败");
          return ProgressState.Fail;
        }
        task.SetText("流量包:获取成功");
        return ProgressState.Succeed;
      };
    }
    #endregion
  }
}
