/*
 * Builds trees of progress steps that download one account's data into the local store: account
 * structure, images and videos, and daily reports at account, plan, unit and idea level. Each
 * public method only wires the steps. It creates Progress or ProgressGroup nodes, attaches async
 * start functions, and links them as children or as next steps, so nothing is fetched until the
 * caller starts the group it was given. The static image and video entry points route through one
 * shared instance. Each report method puts today into its own job ahead of the history range, and
 * both jobs feed the shared DownReport with a per-level field converter and row builder.
 */
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan, IDownload
    {
        /// <summary>
        /// Single shared instance used by the static DownloadImage and DownloadVideo overloads, so
        /// every account they wire goes through the same object. It is created when the type is
        /// first initialised.
        /// </summary>
        private static Download _Download = new Download();
        private Material _Material;
        private Audience _Audience;
        private AdConvert _AdConvert;
		private static readonly ReportingService _ReportingService;

		/// <summary>
		/// NoInlining, which is on every method here, stops the JIT from inlining the method into
		/// its callers. This overload wires one child group per account, in the order of
		/// accountIds, plus a start function that runs the children one after another. With an
		/// empty array the group gets no children and its start function returns true at once. Each
		/// account's Auth is looked up now, at wiring time, not when the run starts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long[] accountIds, ProgressGroup progressGroup)
        {
            List<IProgress> tProgress = new List<IProgress>();
            foreach (var one in accountIds)
            {
                // The child label is the account id after a Chinese account prefix, so each child
                // can be told apart in the progress tree by its id.
                var tProgressGroup = new ProgressGroup(string.Format("账户：{0}",one));
                // The per-account group is filled before it is added to the parent. Whether it
                // downloads anything depends on its own DownImage and DownVideo flags, which its
                // start function reads when it runs.
                _Download.DownloadImageInternal(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, one), tProgressGroup);
                tProgress.Add(tProgressGroup);
            }
            // Children are attached before the start function is set. Both use the same tProgress
            // list, which the closure below keeps alive.
            progressGroup.AddChild(tProgress.ToArray());
            // The children run one at a time, each awaited before the next. Their
            // TryStartRunFunction results are not inspected, and the parent reports true in every
            // case.
            progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
            {
                foreach (ProgressGroup one in tProgress)
                {
                    await one.TryStartRunFunction(true);
                }
                return true;
            });
        }

		/// <summary>
		/// Single-account form: the given group itself becomes the account's group, with no extra
		/// per-account level and no added start wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            _Download.DownloadImageInternal(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), progressGroup);
        }

		/// <summary>
		/// Mirrors the image overload: one labelled child group per account, run one after another.
		/// Only the internal builder called for each account differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long[] accountIds, ProgressGroup progressGroup)
        {
            List<IProgress> tProgress = new List<IProgress>();
            foreach (var one in accountIds)
            {
                var tProgressGroup = new ProgressGroup(string.Format("账户：{0}", one));
                _Download.DownloadVideoInternal(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, one), tProgressGroup);
                tProgress.Add(tProgressGroup);
            }
            progressGroup.AddChild(tProgress.ToArray());
            progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
            {
                foreach (ProgressGroup one in tProgress)
                {
                    await one.TryStartRunFunction(true);
                }
                return true;
            });
        }

		/// <summary>
		/// Single-account video form: the passed group is handed straight to the internal builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            _Download.DownloadVideoInternal(Auth.GetAuth(QuaveNor.EPlatform.Huichuan, accountId), progressGroup);
        }

		/// <summary>
		/// Wires the full structure download for one account. Steps are linked with SetNext instead
		/// of being awaited in one function. The group's start function only starts the first step
		/// (the local delete or the account step), and the links reach the rest. All thirteen
		/// download steps are still added as children so each shows its own progress.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            var getAccount = new Progress("获取账户的信息");
            var downMaterialFeedList = new Progress("下载创意");
            var downWordTargetingList = new Progress("下载设置-关键词");
            var downGroupList = new Progress("下载单元");
            var downPlanList = new Progress("下载计划");
            var downTagList = new Progress("下载标签");
            var downUnionPlaceSolidList = new Progress("下载定向包");
            var downTradeAndDeviceConfigList = new Progress("下载账户返点"); //行业与地域位置
            var downDirectoryList = new Progress("下载文件夹");
            var downExtraTargetList = new Progress("下载单元人群");
            var downCrowdList = new Progress("下载人群包");
            var downFeedsPushItemList = new Progress("下载DefaultFeed");
            var downUserCreativeCategory = new Progress("下载用户创意类别器");

            #region 合关系

            // When the account info step completes, it releases these independent downloads.
            // Creatives, keyword settings and tags are started by this chain as well.
            getAccount.SetNext(new IProgress[] { downMaterialFeedList, downWordTargetingList, downTagList, downUnionPlaceSolidList, downTradeAndDeviceConfigList, downDirectoryList, downExtraTargetList, downCrowdList, downFeedsPushItemList, downUserCreativeCategory});
            // Units wait for keyword settings and plans wait for units, so these three form a
            // strict chain. The other branches depend only on the account step.
            downWordTargetingList.SetNext(new IProgress[] { downGroupList });
            downGroupList.SetNext(new IProgress[] { downPlanList });
            #endregion

            // When DelLocalData is set, a delete step goes in front of the account step, so the
            // download starts from an empty local copy of this account. Otherwise the group starts
            // directly at the account step.
            if (downInfo.DelLocalData)
            {
                var delLocal = new Progress("删除本地数据");
                delLocal.StartRunFunction = async delegate (ProgressRun sender)
                {
                    // One batch clears each listed per-account table, including the Account row,
                    // filtered on auth.AccountId, so other accounts' rows stay. The step returns
                    // true once the call returns.
                    auth.DB.ExecuteNonQuery(@"
DELETE FROM Group_HC WHERE AccountId=@accountId;
DELETE FROM GroupFeed_HC WHERE AccountId=@accountId;
DELETE From GroupGroupIndex_HC WHERE AccountId=@accountId;
DELETE From GroupMaterialIndex_HC WHERE AccountId=@accountId;
DELETE From Idea_HC WHERE AccountId=@accountId;
DELETE From IdeaFeed_HC WHERE AccountId=@accountId;
DELETE From IdeaHcReport WHERE AccountId=@accountId;
DELETE From Material_HC WHERE AccountId=@accountId;
DELETE From Plan_HC WHERE AccountId=@accountId;
DELETE From PlanFeedType_HC WHERE AccountId=@accountId;
DELETE From RegionProperty_HC WHERE AccountId=@accountId;
DELETE FROM WordTargeting_HC WHERE AccountId=@accountId;
DELETE From KeywordAttr_HC WHERE AccountId=@accountId;
DELETE From Account WHERE AccountId=@accountId;",
                            new[] { "@accountId" },
                            new object[] { auth.AccountId }
                        );
                    return true;
                };
                // Linking the delete step to getAccount keeps the delete ahead of any step that
                // writes new rows for this account.
                delLocal.SetNext(new IProgress[] { getAccount });
                // Added before the other children so the delete step is listed first in the group.
                progressGroup.AddChild(delLocal);
                // The group's start function only starts the delete step; the SetNext link carries
                // the run on to getAccount.
                progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
                {
                    await delLocal.TryStartRunFunction(true);
                    return true;
                };
            }
            else
            {
                progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
                {
                    // Without a delete step, the account step is the root of the chain.
                    await getAccount.TryStartRunFunction(true);
                    return true;
                };
            }

            // Registration order only affects how the children are listed. The run order comes
            // from the SetNext links above. Setting the start functions after this call is fine
            // because nothing runs until the group is started.
            progressGroup.AddChild(getAccount, downMaterialFeedList,
                downWordTargetingList,
                downGroupList, downPlanList,
                downTagList,
                downUnionPlaceSolidList, downTradeAndDeviceConfigList, downDirectoryList, downExtraTargetList,
                downCrowdList, downFeedsPushItemList, downUserCreativeCategory);

            // Refreshes the account record first. Every other step is reached only through this
            // step's SetNext links.
            getAccount.StartRunFunction = async delegate (ProgressRun sender)
            {
                sender.Log("开始下载账户基本信息");
                await auth.HuichuanUpdateAccountInfoAsync();
                sender.Log("开始下载账户基本信息");
                return true;
            };

            // For each material from the list call, this stores its feed type, then each title,
            // then each image, awaiting every call before the next. Progress is reported against a
            // fixed total of 100, before ret is incremented. The first material reports 0 of 100
            // and the third reports 2 of 100.
            downMaterialFeedList.StartRunFunction = async delegate (ProgressRun sender)
            {
                sender.Log("开始下载创意图片ID与URL对应关系");
                var ret = 0;
                foreach (var _one in await auth.HuichuanGetMaterialListAsync(sender.CancellationToken))
                {
                    // The material id links the feed type, titles and images written in this loop.
                    await auth.MaterialFeedTypeUpdateAsync(sender.CancellationToken, _one.Id, _one.FeedType);
                    foreach (var _two in _one.MaterialTitleList)
                    {
                        await auth.MaterialTitleUpdateAsync(sender.CancellationToken, _one.Id, _two);
                    }
                    foreach (var _img in _one.MaterialImageList)
                    {
                        await auth.MaterialImageUpdateAsync(sender.CancellationToken, _one.Id, _img);
                    }
                    sender.SetProgress((float)ret / 100 * 100, 100);
                    ret++;
                    // Cancellation is checked only after a whole material is stored. The step then
                    // returns true, so a cancelled run is not reported as failed.
                    if (sender.CancellationToken.IsCancellationRequested) return true;
                }
                sender.Log("开始下载创意图片ID与URL对应关系");
                return true;
            };

            //下载设置

            downWordTargetingList.StartRunFunction = async delegate (ProgressRun sender)
            {
                // Keyword settings step. Its SetNext link leads on to the unit step.
                sender.Log("开始下载设置-关键词");
                await auth.HuichuanWordTargetingGetListAsync();
                sender.Log("开始下载设置-关键词完成");
                return true;
            };

            //下载计划-单元-关键词

            downGroupList.StartRunFunction = async delegate (ProgressRun sender)
            {
                // Unit step, reached only after keyword settings. The plan step follows it.
                sender.Log("开始下载单元");
                await auth.HuichuanGroupGetListAsync(sender.CancellationToken);
                sender.Log("开始下载单元完成");
                return true;
            };

            downPlanList.StartRunFunction = async delegate (ProgressRun sender)
            {
                // Last link of the keyword, unit and plan chain.
                sender.Log("开始下载计划");
                await auth.HuichuanPlanGetListAsync(sender.CancellationToken);
                sender.Log("开始下载计划完成");
                return true;
            };

            //下载标签

            downTagList.StartRunFunction = async delegate (ProgressRun sender)
            {
                // Tag step: one of the branches released directly by the account step.
                sender.Log("开始下载标签");
                await auth.HuichuanTagGetListAsync(sender.CancellationToken);
                sender.Log("开始下载标签完成");
                return true;
            };
			//行业与地域位置

			downTradeAndDeviceConfigList.StartRunFunction = async delegate (ProgressRun sender)
			{
				// This step and the branch steps below each wrap a single awaited fetch between a
				// start log line and a finish log line. They depend only on the account step.
				sender.Log("开始下载行业与地域位置");
				await auth.HuichuanTradeAndDeviceConfigGetAsync(sender.CancellationToken);
				sender.Log("开始下载行业与地域位置完成");
				return true;
			};


			//下载文件夹

			downDirectoryList.StartRunFunction = async delegate (ProgressRun sender)
			{
				sender.Log("开始下载文件夹");
				await auth.HuichuanDirectoryGetListAsync(sender.CancellationToken);
				sender.Log("开始下载文件夹完成");
				return true;
			};

			//下载单元人群

			downExtraTargetList.StartRunFunction = async delegate (ProgressRun sender)
			{
				sender.Log("开始下载单元人群");
				await auth.HuichuanExtraTargetGetListAsync(sender.CancellationToken);
				sender.Log("开始下载单元人群完成");
				return true;
			};

			//下载人群包

			downCrowdList.StartRunFunction = async delegate (ProgressRun sender)
			{
				sender.Log("开始下载人群包");
				await auth.HuichuanCrowdGetListAsync(sender.CancellationToken);
				sender.Log("开始下载人群包完成");
				return true;
			};

			//下载DefaultFeed

			downFeedsPushItemList.StartRunFunction = async delegate (ProgressRun sender)
			{
				sender.Log("开始下载DefaultFeed");
				await auth.HuichuanFeedsPushItemGetListAsync(sender.CancellationToken);
				sender.Log("开始下载DefaultFeed完成");
				return true;
			};
			//下载用户创意类别器

			downUserCreativeCategory.StartRunFunction = async delegate (ProgressRun sender)
			{
				sender.Log("开始下载用户创意类别器");
				await auth.HuichuanUserCreativeCategoryGetAsync(sender.CancellationToken);
				sender.Log("开始下载用户创意类别器完成");
				return true;
			};


			//下载定向包

			downUnionPlaceSolidList.StartRunFunction = async delegate (ProgressRun sender)
			{
				sender.Log("开始下载定向包");
				await auth.HuichuanUnionPlaceSolidGetListAsync(sender.CancellationToken);
				sender.Log("开始下载定向包完成");
				return true;
			};
		}

		/// <summary>
		/// Wires a logo step and a site image step, plus a start function that reads the group's
		/// DownImage and DownVideo flags at run time, not at wiring time. Only DownImage triggers
		/// work here. With DownVideo alone, or neither flag, the group returns true having started
		/// nothing. The logo step finishes before the site image step starts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadImageInternal(Auth auth, ProgressGroup progressGroup)
        {
            var downLogo =  new Progress("logo image");

            var downImage =  new Progress("site image");

            downLogo.StartRunFunction = async delegate (ProgressRun sender)
            {
                // The step's result is the bool the fetch returns, so a false from the fetch
                // becomes this step's result.
                return await auth.HuichuanLICenseGetAsync(sender.CancellationToken);
            };

            downImage.StartRunFunction = async delegate (ProgressRun sender)
            {
                return await auth.HuichuanSiteLicenseDetailGetAsync(sender.CancellationToken);
            };

            progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
            {
                // Returns early when neither flag is set. Reaching the next check means at least
                // one flag is on.
                if (!sender.DownImage && !sender.DownVideo) return true;

                if (sender.DownImage)
                {
                    await downLogo.TryStartRunFunction(true);
                    await downImage.TryStartRunFunction(true);
                }
                return true;
            };
            progressGroup.SetChild(downLogo, downImage);
        }

        /// <summary>
        /// Same pattern for video: one step backed by DownloadSiteVideoAsync, started only when the
        /// group's DownVideo flag is set at run time. Otherwise the group finishes with true and
        /// nothing downloaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadVideoInternal(Auth auth, ProgressGroup progressGroup)
        {
            var downVideo = new Progress("site video");

            downVideo.StartRunFunction = async delegate (ProgressRun sender)
            {
                return await DownloadSiteVideoAsync(auth, sender.CancellationToken);
            };

            progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
            {
                if (sender.DownVideo)
                {
                    await downVideo.TryStartRunFunction(true);
                }
                return true;
            };
            progressGroup.SetChild(downVideo);
        }

        /// <summary>
        /// Builds the account-level daily report download. convertVal fills one index object from a
        /// coded field, and getMaterial turns a filled index into a stored row. Both go to
        /// DownReport together with the store method. When the range ends today, today gets its own
        /// job and the caller's down.EndDate is moved back a day, so the object passed in is
        /// changed. Today's job runs before the history job when both exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
			// Sets one index property from a raw string value. The string parameter carries the
			// value for every code, not only for dates. Codes without a case are ignored. Convert
			// parses with the current culture, throws FormatException on text that does not parse,
			// and gives 0 or DateTime.MinValue for a null string.
			Action<string, int, AccountHcReportIndex> convertVal = (mediaDate, val, index) =>
            {
                switch (val)
                {
                    case 70: index.MediaDate = Convert.ToDateTime(mediaDate); break;
                    case 667: index.Impression = Convert.ToInt32(mediaDate); break;
                    case 124: index.Click = Convert.ToInt32(mediaDate); break;
                    case (int)6001: index.Cost = Convert.ToDecimal(mediaDate); break;
                    case 7376: index.Ctr = Convert.ToDecimal(mediaDate); break;
                    case 263: index.AvgClickPrice = Convert.ToDecimal(mediaDate); break;
                    case 398: index.Cpm = Convert.ToDecimal(mediaDate); break;
                    case 182: index.QualifiedLeads = Convert.ToDecimal(mediaDate); break;
                    case (int)6007: index.QualifiedLeadsCost = Convert.ToDecimal(mediaDate); break;
                    case 738: index.Allconvert = Convert.ToDecimal(mediaDate); break;
                    case (int)9002: index.Convert = Convert.ToDecimal(mediaDate);  break;
                    case (int)6002: index.ConvertCost = Convert.ToDecimal(mediaDate); break;
                    case (int)6008: index.ConvertRate = Convert.ToDecimal(mediaDate); break;
                    case 640: index.OneClickTransCpc = Convert.ToDecimal(mediaDate); break;
                    case 545: index.OneClickTransCpm = Convert.ToDecimal(mediaDate); break;
                    case 642: index.OrderMoneyCPC = Convert.ToDecimal(mediaDate); break;
                    case 547: index.OrderMoneyCPM = Convert.ToDecimal(mediaDate); break;
                    case 306: index.NewUserCount = Convert.ToDecimal(mediaDate); break;
                    case 8645: index.NewUserCost = Convert.ToDecimal(mediaDate); break;
                    // At account level ConvertFirstJumpPageCnt is read from code 9000. The plan,
                    // unit and idea converters read it from 9004.
                    case 9000: index.ConvertFirstJumpPageCnt = Convert.ToDecimal(mediaDate); break;
                    case 9001: index.ConvSalesVolume = Convert.ToDecimal(mediaDate); break;
                    case 9330: index.ConvSalesAmount = Convert.ToDecimal(mediaDate); break;
                    case 6005: index.PrePayRoi = Convert.ToDecimal(mediaDate); break;
                }
            };
            // Copies every metric from the filled index into a new account row and sets AccountId
            // from the int passed in. It stamps CreateTime and UpdateTime with the local clock and
            // sets Version to 1, so each downloaded row starts as version 1.
            Func<int, string[], AccountHcReportIndex, AccountHcReport> getMaterial = (appId, field, index) =>
            {
                return new AccountHcReport
                {
                    AccountId = appId,
                    MediaDate = index.MediaDate,
                    Impression = index.Impression,
                    Click = index.Click,
                    Cost = index.Cost,
                    Ctr = index.Ctr,
                    AvgClickPrice = index.AvgClickPrice,
                    Cpm = index.Cpm,
                    QualifiedLeads = index.QualifiedLeads,
                    QualifiedLeadsCost = index.QualifiedLeadsCost,
                    Allconvert = index.Allconvert,
                    Convert = index.Convert,
                    ConvertCost = index.ConvertCost,
                    ConvertRate = index.ConvertRate,
                    OneClickTransCpc = index.OneClickTransCpc,
                    OneClickTransCpm = index.OneClickTransCpm,
                    OrderMoneyCPC = index.OrderMoneyCPC,
                    OrderMoneyCPM = index.OrderMoneyCPM,
                    NewUserCount = index.NewUserCount,
                    NewUserCost = index.NewUserCost,
                    ConvertFirstJumpPageCnt = index.ConvertFirstJumpPageCnt,
                    ConvSalesVolume =index.ConvSalesVolume,
                    ConvSalesAmount = index.ConvSalesAmount,
                    PrePayRoi = index.PrePayRoi,
                    //***********下载后其它参数************
                    CreateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                    Version = 1
                };
            };
            // Identity pass-through handed to the today job as its final step over the built rows.
            Func<IEnumerable<AccountHcReport>, IEnumerable<AccountHcReport>> addLocal = (list) =>
            {
                return list;
            };
            ProgressGroup tCurrDayGroup =  null;
            // now is read once, so the today check and the today job's dates use the same instant.
            var now = DateTime.Now;
            // Only an end date of today triggers the split. A range that ends earlier goes wholly
            // to the history job.
            if (down.EndDate.Date == now.Date)
            {
                tCurrDayGroup =  new ProgressGroup("下载账户当日报告");
                // The today job passes 2 with 0, and the history call at the end passes 2 with 1.
                // The copy built here holds only today and the caller's Device.
                DownReport(auth, 2, 0, new DownReport()
                {
                    Device = down.Device,
                    StartDate = now.Date,
                    EndDate = now.Date
                }, tCurrDayGroup, convertVal, getMaterial, Methods.AccountReport_AddArray, addLocal);
                // Moving EndDate back keeps today out of the history job. For example, a range
                // from five days ago to today becomes today in this job and five days ago to
                // yesterday in the history job.
                down.EndDate = down.EndDate.AddDays(-1);
            }

            // Empty history range. For example, if StartDate and EndDate are both today, EndDate
            // is now yesterday, so only the today job remains. If the range was empty to begin
            // with and did not end today, the method returns without adding anything to
            // progressGroup.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
                    {
                        sender.Log("开始下载账户当日报告，不下载历史报告");
                        await tCurrDayGroup.TryStartRunFunction(true);
                        sender.Log("完成下载账户当日报告，不下载历史报告");
                        return true;
                    };
                }
                return;
            }

            //报告
            var tGroup =  new ProgressGroup("下载账户报告");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载账户当日报告+下载账户所有历史报告");
                    // A cancellation already requested when the group starts skips both jobs. Once
                    // the today job has started, the history job still follows it without a second
                    // check.
                    if (sender.CancellationToken.IsCancellationRequested) return true;
                    await tCurrDayGroup.TryStartRunFunction(true);
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载账户当日报告+下载账户所有历史报告");
                    return true;
                };
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载账户所有报告");
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载账户所有报告");
                    return true;
                };
            }

            // The history job is wired last, after the start functions already refer to tGroup. It
            // runs only when the parent's start function awaits it.
            DownReport(auth, 2, 1, down, tGroup, convertVal, getMaterial, Methods.AccountReport_AddArray, (list) => list);
        }

		/// <summary>
		/// Same shape as the account report at unit level: code 10, GroupReport_AddArray as the
		/// store, and plan and unit ids and names in each row. Here the today copy takes its dates
		/// from down.EndDate, which equals today at that point. The caller's EndDate is moved back
		/// a day in the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
			Action<string, int, GroupHcReportIndex> convertVal = (mediaDate, val, index) =>
            {
                switch (val)
                {
                    case 70: index.MediaDate = Convert.ToDateTime(mediaDate); break;
                    // Ids are parsed as Int64 and names are kept as the raw string. PlanName comes
                    // from 4009 here, while the plan report reads it from 4002.
                    case (int)4003: index.PlanId = Convert.ToInt64(mediaDate); break;
                    case (int)4009: index.PlanName = mediaDate; break;
                    case (int)4004: index.GroupId = Convert.ToInt64(mediaDate); break;
                    case (int)4011: index.GroupName = mediaDate; break;

                    case 667: index.Impression = Convert.ToInt32(mediaDate); break;
                    case 124: index.Click = Convert.ToInt32(mediaDate); break;
                    case (int)6001: index.Cost = Convert.ToDecimal(mediaDate); break;
                    case 7376: index.Ctr = Convert.ToDecimal(mediaDate); break;
                    case 263: index.AvgClickPrice = Convert.ToDecimal(mediaDate); break;
                    case 398: index.Cpm = Convert.ToDecimal(mediaDate); break;
                    case 182: index.QualifiedLeads = Convert.ToDecimal(mediaDate); break;
                    case (int)6007: index.QualifiedLeadsCost = Convert.ToDecimal(mediaDate); break;
                    case 738: index.Allconvert = Convert.ToDecimal(mediaDate); break;
                    case (int)9002: index.Convert = Convert.ToDecimal(mediaDate); break;
                    case (int)6002: index.ConvertCost = Convert.ToDecimal(mediaDate); break;
                    case (int)6008: index.ConvertRate = Convert.ToDecimal(mediaDate); break;
                    case 640: index.OneClickTransCpc = Convert.ToDecimal(mediaDate); break;
                    case 545: index.OneClickTransCpm = Convert.ToDecimal(mediaDate); break;
                    case 642: index.OrderMoneyCPC = Convert.ToDecimal(mediaDate); break;
                    case 547: index.OrderMoneyCPM = Convert.ToDecimal(mediaDate); break;
                    case 306: index.NewUserCount = Convert.ToDecimal(mediaDate); break;
                    case 8645: index.NewUserCost = Convert.ToDecimal(mediaDate); break;
                    case 9004: index.ConvertFirstJumpPageCnt = Convert.ToDecimal(mediaDate); break;
                    case 9001: index.ConvSalesVolume = Convert.ToDecimal(mediaDate); break;
                    case 9330: index.ConvSalesAmount = Convert.ToDecimal(mediaDate); break;
                    case 6005: index.PrePayRoi = Convert.ToDecimal(mediaDate); break;
                }
            };
            // Row builder: the same as for accounts plus the plan and unit fields, stamped with
            // the local time and Version 1.
            Func<int, string[], GroupHcReportIndex, GroupHcReport> getMaterial = (appId, field, index) =>
            {
                return new GroupHcReport
                {
                    AccountId = appId,
                    MediaDate = index.MediaDate,
                    PlanId = index.PlanId,
                    PlanName = index.PlanName,
                    GroupId = index.GroupId,
                    GroupName = index.GroupName,

                    Impression = index.Impression,
                    Click = index.Click,
                    Cost = index.Cost,
                    Ctr = index.Ctr,
                    AvgClickPrice = index.AvgClickPrice,
                    Cpm = index.Cpm,
                    QualifiedLeads = index.QualifiedLeads,
                    QualifiedLeadsCost = index.QualifiedLeadsCost,
                    Allconvert = index.Allconvert,
                    Convert = index.Convert,
                    ConvertCost = index.ConvertCost,
                    ConvertRate = index.ConvertRate,
                    OneClickTransCpc = index.OneClickTransCpc,
                    OneClickTransCpm = index.OneClickTransCpm,
                    OrderMoneyCPC = index.OrderMoneyCPC,
                    OrderMoneyCPM = index.OrderMoneyCPM,
                    NewUserCount = index.NewUserCount,
                    NewUserCost = index.NewUserCost,
                    ConvertFirstJumpPageCnt = index.ConvertFirstJumpPageCnt,
                    ConvSalesVolume = index.ConvSalesVolume,
                    ConvSalesAmount = index.ConvSalesAmount,
                    PrePayRoi = index.PrePayRoi,
                    //***********下载后其它参数************
                    CreateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                    Version = 1
                };
            };
            ProgressGroup tCurrDayGroup =  null;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup =  new ProgressGroup("下载单元当日报告");
                // This passes a one-day copy of the range, so decrementing EndDate on the
                // caller's down object right after does not affect the today job.
                DownReport(auth, 10, 0, new DownReport()
                {
                    Device = down.Device,
                    StartDate = down.EndDate.Date,
                    EndDate = down.EndDate.Date
                }, tCurrDayGroup, convertVal, getMaterial, Methods.GroupReport_AddArray, (list) => list);
                down.EndDate = down.EndDate.AddDays(-1);
            }

            // Same empty-range rule as the account report: either only the today job or nothing at
            // all.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.StartRunFunction = async delegate (ProgressGroup sender)
                    {
                        sender.Log("开始下载单元当日报告，不下载历史报告");
                        await tCurrDayGroup.TryStartRunFunction(true);
                        sender.Log("完成下载单元当日报告，不下载历史报告");
                        return true;
                    };
                }
                return;
            }

            var tGroup =  new ProgressGroup("下载单元报告");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载单元当日报告+下载所有单元历史报告");
                    // Cancellation is checked once, before the today job. The history job is not
                    // guarded separately.
                    if (sender.CancellationToken.IsCancellationRequested) return true;
                    await tCurrDayGroup.TryStartRunFunction(true);
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载单元当日报告+下载所有单元历史报告");
                    return true;
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载单元所有历史报告");
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载单元所有历史报告");
                    return true;
                });
            }

            // The history call passes 10 with 1, paired with the today call's 10 with 0.
            DownReport(auth, 10, 1, down, tGroup, convertVal, getMaterial, Methods.GroupReport_AddArray, (list) => list);
        }

		/// <summary>
		/// Plan-level copy of the same wiring: code 11, PlanReport_AddArray as the store, and plan
		/// id and name in each row. The today split and the change to the caller's EndDate work as
		/// in the other report methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
			Action<string, int, PlanHcReportIndex> convertVal = (mediaDate, val, index) =>
            {
                switch (val)
                {
                    case 70: index.MediaDate = Convert.ToDateTime(mediaDate); break;
                    // PlanId shares code 4003 with the unit converter, but PlanName here is read
                    // from 4002.
                    case 4003: index.PlanId = Convert.ToInt64(mediaDate); break;
                    case 4002: index.PlanName = mediaDate; break;

                    case 667: index.Impression = Convert.ToInt32(mediaDate); break;
                    case 124: index.Click = Convert.ToInt32(mediaDate); break;
                    case (int)6001: index.Cost = Convert.ToDecimal(mediaDate); break;
                    case 7376: index.Ctr = Convert.ToDecimal(mediaDate); break;
                    case 263: index.AvgClickPrice = Convert.ToDecimal(mediaDate); break;
                    case 398: index.Cpm = Convert.ToDecimal(mediaDate); break;
                    case 182: index.QualifiedLeads = Convert.ToDecimal(mediaDate); break;
                    case (int)6007: index.QualifiedLeadsCost = Convert.ToDecimal(mediaDate); break;
                    case 738: index.Allconvert = Convert.ToDecimal(mediaDate); break;
                    case (int)9002: index.Convert = Convert.ToDecimal(mediaDate); break;
                    case (int)6002: index.ConvertCost = Convert.ToDecimal(mediaDate); break;
                    case (int)6008: index.ConvertRate = Convert.ToDecimal(mediaDate); break;
                    case 640: index.OneClickTransCpc = Convert.ToDecimal(mediaDate); break;
                    case 545: index.OneClickTransCpm = Convert.ToDecimal(mediaDate); break;
                    case 642: index.OrderMoneyCPC = Convert.ToDecimal(mediaDate); break;
                    case 547: index.OrderMoneyCPM = Convert.ToDecimal(mediaDate); break;
                    case 306: index.NewUserCount = Convert.ToDecimal(mediaDate); break;
                    case 8645: index.NewUserCost = Convert.ToDecimal(mediaDate); break;
                    case 9004: index.ConvertFirstJumpPageCnt = Convert.ToDecimal(mediaDate); break;
                    case 9001: index.ConvSalesVolume = Convert.ToDecimal(mediaDate); break;
                    case 9330: index.ConvSalesAmount = Convert.ToDecimal(mediaDate); break;
                    case 6005: index.PrePayRoi = Convert.ToDecimal(mediaDate); break;
                }
            };
            // Row builder: account metrics plus plan id and name, with local-time stamps and
            // Version 1.
            Func<int, string[], PlanHcReportIndex, PlanHcReport> getMaterial = (appId, field, index) =>
            {
                return new PlanHcReport
                {
                    AccountId = appId,
                    MediaDate = index.MediaDate,
                    PlanId = index.PlanId,
                    PlanName = index.PlanName,

                    Impression = index.Impression,
                    Click = index.Click,
                    Cost = index.Cost,
                    Ctr = index.Ctr,
                    AvgClickPrice = index.AvgClickPrice,
                    Cpm = index.Cpm,
                    QualifiedLeads = index.QualifiedLeads,
                    QualifiedLeadsCost = index.QualifiedLeadsCost,
                    Allconvert = index.Allconvert,
                    Convert = index.Convert,
                    ConvertCost = index.ConvertCost,
                    ConvertRate = index.ConvertRate,
                    OneClickTransCpc = index.OneClickTransCpc,
                    OneClickTransCpm = index.OneClickTransCpm,
                    OrderMoneyCPC = index.OrderMoneyCPC,
                    OrderMoneyCPM = index.OrderMoneyCPM,
                    NewUserCount = index.NewUserCount,
                    NewUserCost = index.NewUserCost,
                    ConvertFirstJumpPageCnt = index.ConvertFirstJumpPageCnt,
                    ConvSalesVolume = index.ConvSalesVolume,
                    ConvSalesAmount = index.ConvSalesAmount,
                    PrePayRoi = index.PrePayRoi,
                    //***********下载后其它参数************
                    CreateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                    Version = 1
                };
            };
            ProgressGroup tCurrDayGroup =  null;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup =  new ProgressGroup("下载计划当日报告");
                // This uses a one-day copy just as the group report does, so EndDate can be
                // decremented on the caller's instance right after.
                DownReport(auth, 11, 0, new DownReport()
                {
                    Device = down.Device,
                    StartDate = down.EndDate.Date,
                    EndDate = down.EndDate.Date
                }, tCurrDayGroup, convertVal, getMaterial, Methods.PlanReport_AddArray, (list) => list);
                down.EndDate = down.EndDate.AddDays(-1);
            }

            // A range that held only today leaves just the today job.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                    {
                        sender.Log("开始下载计划当日报告，不下载历史报告");
                        await tCurrDayGroup.TryStartRunFunction(true);
                        sender.Log("完成下载计划当日报告，不下载历史报告");
                        return true;
                    });
                }
                return;
            }

            var tGroup =  new ProgressGroup("下载计划报告");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载计划当日报告+下载所有计划历史报告");
                    // Cancellation is checked only before the today job starts.
                    if (sender.CancellationToken.IsCancellationRequested) return true;
                    await tCurrDayGroup.TryStartRunFunction(true);
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载计划当日报告+下载所有计划历史报告");
                    return true;
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载计划所有历史报告");
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载计划所有历史报告");
                    return true;
                });
            }

            // The history call passes 11 with 1, after the today call's 11 with 0.
            DownReport(auth, 11, 1, down, tGroup, convertVal, getMaterial, Methods.PlanReport_AddArray, (list) => list);
        }

		/// <summary>
		/// Idea-level copy of the same wiring: code 12, IdeaReport_AddArray as the store, and the
		/// idea id from 4006 and name from 4007 in each row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
			Action<string, int, IdeaHcReportIndex> convertVal = (mediaDate, val, index) =>
            {
                switch (val)
                {
                    case 70: index.MediaDate = Convert.ToDateTime(mediaDate); break;
                    case 4006: index.IdeaId = Convert.ToInt64(mediaDate); break;
                    case 4007: index.IdeaName = mediaDate; break;

                    case 667: index.Impression = Convert.ToInt32(mediaDate); break;
                    case 124: index.Click = Convert.ToInt32(mediaDate); break;
                    case (int)6001: index.Cost = Convert.ToDecimal(mediaDate); break;
                    case 7376: index.Ctr = Convert.ToDecimal(mediaDate); break;
                    case 263: index.AvgClickPrice = Convert.ToDecimal(mediaDate); break;
                    case 398: index.Cpm = Convert.ToDecimal(mediaDate); break;
                    case 182: index.QualifiedLeads = Convert.ToDecimal(mediaDate); break;
                    case (int)6007: index.QualifiedLeadsCost = Convert.ToDecimal(mediaDate); break;
                    case 738: index.Allconvert = Convert.ToDecimal(mediaDate); break;
                    case (int)9002: index.Convert = Convert.ToDecimal(mediaDate); break;
                    case (int)6002: index.ConvertCost = Convert.ToDecimal(mediaDate); break;
                    case (int)6008: index.ConvertRate = Convert.ToDecimal(mediaDate); break;
                    case 640: index.OneClickTransCpc = Convert.ToDecimal(mediaDate); break;
                    case 545: index.OneClickTransCpm = Convert.ToDecimal(mediaDate); break;
                    case 642: index.OrderMoneyCPC = Convert.ToDecimal(mediaDate); break;
                    case 547: index.OrderMoneyCPM = Convert.ToDecimal(mediaDate); break;
                    case 306: index.NewUserCount = Convert.ToDecimal(mediaDate); break;
                    case 8645: index.NewUserCost = Convert.ToDecimal(mediaDate); break;
                    case 9004: index.ConvertFirstJumpPageCnt = Convert.ToDecimal(mediaDate); break;
                    case 9001: index.ConvSalesVolume = Convert.ToDecimal(mediaDate); break;
                    case 9330: index.ConvSalesAmount = Convert.ToDecimal(mediaDate); break;
                    case 6005: index.PrePayRoi = Convert.ToDecimal(mediaDate); break;
                }
            };
            // Row builder: account metrics plus idea id and name, with local-time stamps and
            // Version 1.
            Func<int, string[], IdeaHcReportIndex, IdeaHcReport> getMaterial = (appId, field, index) =>
            {
                return new IdeaHcReport
                {
                    AccountId = appId,
                    MediaDate = index.MediaDate,
                    IdeaId = index.IdeaId,
                    IdeaName = index.IdeaName,

                    Impression = index.Impression,
                    Click = index.Click,
                    Cost = index.Cost,
                    Ctr = index.Ctr,
                    AvgClickPrice = index.AvgClickPrice,
                    Cpm = index.Cpm,
                    QualifiedLeads = index.QualifiedLeads,
                    QualifiedLeadsCost = index.QualifiedLeadsCost,
                    Allconvert = index.Allconvert,
                    Convert = index.Convert,
                    ConvertCost = index.ConvertCost,
                    ConvertRate = index.ConvertRate,
                    OneClickTransCpc = index.OneClickTransCpc,
                    OneClickTransCpm = index.OneClickTransCpm,
                    OrderMoneyCPC = index.OrderMoneyCPC,
                    OrderMoneyCPM = index.OrderMoneyCPM,
                    NewUserCount = index.NewUserCount,
                    NewUserCost = index.NewUserCost,
                    ConvertFirstJumpPageCnt = index.ConvertFirstJumpPageCnt,
                    ConvSalesVolume = index.ConvSalesVolume,
                    ConvSalesAmount = index.ConvSalesAmount,
                    PrePayRoi = index.PrePayRoi,
                    //***********下载后其它参数************
                    CreateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                    Version = 1
                };
            };
            ProgressGroup tCurrDayGroup =  null;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                tCurrDayGroup =  new ProgressGroup("下载创意当日报告");
                // This uses a one-day copy just as the group and plan reports do, so EndDate can
                // be decremented on the caller's instance right after.
                DownReport(auth, 12, 0, new DownReport()
                {
                    Device = down.Device,
                    StartDate = down.EndDate.Date,
                    EndDate = down.EndDate.Date
                }, tCurrDayGroup, convertVal, getMaterial, Methods.IdeaReport_AddArray, (list) => list);
                down.EndDate = down.EndDate.AddDays(-1);
            }

            // A range that held only today leaves just the today job. An empty range that did not
            // end today adds nothing.
            if (down.StartDate.Date > down.EndDate.Date)
            {
                if (tCurrDayGroup != null)
                {
                    progressGroup.SetChild(tCurrDayGroup);
                    progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                    {
                        sender.Log("开始下载创意当日报告，不下载历史报告");
                        await tCurrDayGroup.TryStartRunFunction(true);
                        sender.Log("完成下载创意当日报告，不下载历史报告");
                        return true;
                    });
                }
                return;
            }

            var tGroup =  new ProgressGroup("下载创意报告");
            if (tCurrDayGroup != null)
            {
                progressGroup.SetChild(tCurrDayGroup, tGroup);
                progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载创意当日报告+下载所有创意历史报告");
                    // Cancellation is checked only before the today job starts.
                    if (sender.CancellationToken.IsCancellationRequested) return true;
                    await tCurrDayGroup.TryStartRunFunction(true);
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载创意当日报告+下载所有创意历史报告");
                    return true;
                });
            }
            else
            {
                progressGroup.SetChild(tGroup);
                progressGroup.SetStartRunFunction(async delegate (ProgressGroup sender)
                {
                    sender.Log("开始下载创意所有历史报告");
                    await tGroup.TryStartRunFunction(true);
                    sender.Log("完成下载创意所有历史报告");
                    return true;
                });
            }

            // The history call passes 12 with 1, after the today call's 12 with 0.
            DownReport(auth, 12, 1, down, tGroup, convertVal, getMaterial, Methods.IdeaReport_AddArray, (list) => list);
        }

        /// <summary>
        /// The empty body leaves the passed group without children or a start function.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        /// <summary>
        /// Unlike the other report methods there is no today split. The caller's whole range and
        /// progressGroup go straight to DownReport with explicit type arguments, code 14 and flag
        /// 1. It passes null for the converter, builder and store, and an identity lambda as the
        /// final step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcPayReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReport<AccountHcInfo, AccountHcReportIndex>(auth, 14, 1, down, progressGroup, null, null, null, (list) =>
            {
                return list;
            });
        }

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
