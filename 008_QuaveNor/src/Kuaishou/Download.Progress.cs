/*
 * Gives Download its OAuth-based BasicApiKuaishou base and builds the queue of actions that sync
 * the account's base data.
 */
using Prilarix.Common;
using QuaveNor.Kuaishou.API;
using static QuaveNor.Kuaishou.API.ReportService;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;
using Prilarix.Data;
using System;
using System.Collections.Concurrent;

namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, IDownload
    {
        /// <summary>
        /// Passes a new OAuth to BasicApiKuaishou.
        /// </summary>
        public Download()
            :base(new OAuth())
        {
        }

        public Progress SyncDown_Base()
        {
            // Lists eleven actions in the order shown. Only the first is given proFirst, and
            // Download_ImageFile is not among them.
            return new ProgressActionQueue()
            {
                Title = "同步基础数据",
                Data = new ProgressAction[]{
                    new ProgressAction("下载应用",proFirst,Download_App),
                    new ProgressAction("下载视频素材",Download_Video),
                    new ProgressAction("下载加工图素材",Download_Image),
                    new ProgressAction("下载创编落地页",Download_CreativePage),
                    new ProgressAction("白名单下载",Download_WhiteList),
                    new ProgressAction("专业标签下载",Download_ProfessionalTag),
                    new ProgressAction("定向标签下载",Download_TargetTags),
                    new ProgressAction("创意词包下载",Download_CreativeWord),
                    new ProgressAction("转化目标下载",Download_ConvInfo),
                    new ProgressAction("应用名称下载",Download_ActiveText),
                    new ProgressAction("行为兴趣下载",Download_BehaviorInterest)
                }
            };
        }
    }
}
