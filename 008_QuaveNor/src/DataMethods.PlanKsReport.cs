/*
 * Reads video rows joined with their MD5 rows and turns each into a file-info object whose paths
 * point into the user's Baidu feed video folder. It also writes Kuaishou account report rows,
 * computing the ratio and cost columns from the raw counts, and inserts plan list rows ahead of
 * their plan report rows. Every method passes the caller's auth through ToUser, so each select or
 * insert runs for that user. The two insert methods build one parameter array per input record and
 * send all of the arrays in a single insert call. In the plan method, the report insert runs only
 * after the plan list insert affects at least one row.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using VideoFileInfo = QuaveNor.Baidu.Feed.Model.VideoFileInfo;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
    /// <summary>
    /// 业务方法、调用数据库方法
    /// </summary>
    public partial class DataMethods : QuaveNor.IDataMethods
    {
        #region 视频 根据视频 MD5 , 获取视频详细

        /// <summary>
        /// 根据视频 MD5 , 获取视频详细
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoFileInfo> VideoBfMd5_DetailListArrayEvent(Auth auth, params object[] ids)
        {
            // Video is left-joined to VideosMd5, so the MD5, extension and cover extension columns
            // can be read on the same row as the video columns.
            var tables = new JoinTable[] { new JoinTable(FeedBaiduFeed.Video, FeedBaiduFeed.VideosMd5, EJoin.Left) };
            ParameterBuilder builder = new ParameterBuilder();
            // When no ids are passed, nothing is added to the builder, so the select carries no
            // MD5 or VideoId condition.
            if (ids.Length > 0)
            {
                // The runtime type of the first element alone decides the filter for the whole
                // array. Strings are matched against MD5 and longs against VideoId. Any other
                // type, such as an int, adds no condition at all. A null first element makes
                // GetType throw.
                if (ids[0].GetType() == typeof(String))
                {
                    // Each id is wrapped in a Value, and the column is compared against the
                    // resulting array.
                    builder.And(FeedBaiduFeed.VideosMd5.MD5 == ids.Select(t => new Value(t)).ToArray());
                }
                else if (ids[0].GetType() == typeof(long))
                {
                    builder.And(FeedBaiduFeed.VideosMd5.VideoId == ids.Select(t => new Value(t)).ToArray());
                }
            }
            var columns = new Column[]
            {
                FeedBaiduFeed.Video.VideoId,
                FeedBaiduFeed.VideosMd5.MD5,
                FeedBaiduFeed.VideosMd5.Extension,
                FeedBaiduFeed.VideosMd5.CoverExtension,
                FeedBaiduFeed.Video.VideoName,
                FeedBaiduFeed.Video.Duration,
                FeedBaiduFeed.Video.Width,
                FeedBaiduFeed.Video.Height,
                FeedBaiduFeed.Video.AddTime,
                FeedBaiduFeed.Video.ModTime,
            };

            Table table = FeedBaiduFeed.Video;
            // Rows are sorted on ModTime with the direction flag set to false.
            List<DataRow> rows = table.Select(ToUser(auth), columns, tables,
                           builder,
                           sort: new Sort(FeedBaiduFeed.Video.ModTime, false), limit: null).ExecuteDataRows();
            // A null result becomes an empty list, so callers never receive null from this method.
            if (rows == null)
            {
                return new List<VideoFileInfo>();
            }
            // The folder path is looked up once, before the loop, and every file and thumbnail
            // path below is built under it.
            var basePath = GetUserMaterialPath_Event(EPlatform.BaiduFeed, EForderType.Video);
            List<VideoFileInfo> infos = new List<VideoFileInfo>();
            foreach (var row in rows)
            {
                var videoMd5 = row[FeedBaiduFeed.VideosMd5.MD5].ToString();
                // The Extension column is held in a variable named filename, but only the
                // extension is appended to the MD5 when the full path is built.
                var filename = row[FeedBaiduFeed.VideosMd5.Extension].ToString();
                var coverExtension = row[FeedBaiduFeed.VideosMd5.CoverExtension].ToString();
                infos.Add(new VideoFileInfo()
                {
                    VideoId = Prilarix.Common.MyConvert.ToLong(row[FeedBaiduFeed.Video.VideoId]),
                    Md5 = videoMd5,
                    Extension = filename,
                    CoverExtension = coverExtension,//封面
                    Duration = Prilarix.Common.MyConvert.ToInt(row[FeedBaiduFeed.Video.Duration]),
                    Name = row[FeedBaiduFeed.Video.VideoName].ToString(),
                    FullFile = Path.Combine(basePath, videoMd5 + Consts.DOT + filename),
                    ThumbnailImagePath = Path.Combine(basePath, videoMd5 + Consts.DOT + coverExtension),
                    Width = Prilarix.Common.MyConvert.ToInt(row[FeedBaiduFeed.Video.Width]),
                    Height = Prilarix.Common.MyConvert.ToInt(row[FeedBaiduFeed.Video.Height]),
                    AddTime = MyConvert.ToDateTime(row[FeedBaiduFeed.Video.AddTime]),
                    ModTime = MyConvert.ToDateTime(row[FeedBaiduFeed.Video.ModTime]),
                });
            }
            return infos;
        }
        #endregion

        #region 账户报表  账户报表 （账户报表/实时报表/结算报表） AccountReport_AddArrayEvent
        /// <summary>
        /// 账户报表 （账户报表/实时报表/结算报表）
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReport_AddArrayEvent(Auth auth, AccountKsReport[] infoArray)
        {
            // Each report becomes one parameter array. All of the arrays are sent in one insert,
            // and the method returns that insert's ExecuteNonQuery result.
            var parametersArray = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                parametersArray.Add(PrarameListSet(info));
            }
            var aaa = FeedKuaiShou.AccountReport.Insert(ToUser(auth), parametersArray.ToArray());
            return aaa.ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] PrarameListSet(AccountKsReport info)
        {
            // The report date is split into separate Year, Month, Day and Week columns, all taken
            // from the same GetDate result.
            var dateTime = info.Date.GetDate();
            ParameterArray parameters = new ParameterArray();
            parameters.Add(FeedKuaiShou.AccountReport.PlatId, info.Plat);
            parameters.Add(FeedKuaiShou.AccountReport.AccountId, info.AccountId);
            parameters.Add(FeedKuaiShou.AccountReport.Year, dateTime.Year);
            parameters.Add(FeedKuaiShou.AccountReport.Month, dateTime.Month);
            parameters.Add(FeedKuaiShou.AccountReport.Day, dateTime.Day);
            parameters.Add(FeedKuaiShou.AccountReport.Week, dateTime.Week);
            parameters.Add(FeedKuaiShou.AccountReport.Device, info.Device);
            //公共
            parameters.Add(FeedKuaiShou.AccountReport.Click, info.Click);
            parameters.Add(FeedKuaiShou.AccountReport.Display, info.Display);
            parameters.Add(FeedKuaiShou.AccountReport.Cost, info.Cost);
            parameters.Add(FeedKuaiShou.AccountReport.Aclick, info.Aclick);
            parameters.Add(FeedKuaiShou.AccountReport.Conv, info.Conv);
            // Derived columns are recomputed here from the raw counts in info. Every Division call
            // passes 4 as its third argument. For example, Cost 200 and Conv 8 give ConvCost 25.
            parameters.Add(FeedKuaiShou.AccountReport.ConvCost, Prilarix.Common.MyConvert.Division(info.Cost, info.Conv, 4));//转化成本
            // The conversion ratio divides Conv by Display, not by Click. For example, Conv 5 and
            // Display 1000 give 0.005.
            parameters.Add(FeedKuaiShou.AccountReport.ConvRatio, Prilarix.Common.MyConvert.Division(info.Conv, info.Display, 4));//转化率
            // Clicks over displays, so Click 30 and Display 1000 give a CTR of 0.03.
            parameters.Add(FeedKuaiShou.AccountReport.CTR, Prilarix.Common.MyConvert.Division(info.Click, info.Display, 4));//点击率
            parameters.Add(FeedKuaiShou.AccountReport.CPC, Prilarix.Common.MyConvert.Division(info.Cost, info.Click, 4));//单次点击的平均费用
            // Cost is multiplied by 1000 before the division. For example, Cost 50 and Display
            // 20000 give a CPM of 2.5.
            parameters.Add(FeedKuaiShou.AccountReport.CPM, Prilarix.Common.MyConvert.Division(info.Cost * 1000, info.Display, 4));//千次展示花费（千次展示的平均花费）
            parameters.Add(FeedKuaiShou.AccountReport.Play3sRatio, info.Play3sRatio);
            parameters.Add(FeedKuaiShou.AccountReport.Share, info.Share);
            parameters.Add(FeedKuaiShou.AccountReport.Comment, info.Comment);
            parameters.Add(FeedKuaiShou.AccountReport.Like, info.Like);
            parameters.Add(FeedKuaiShou.AccountReport.Follow, info.Follow);
            parameters.Add(FeedKuaiShou.AccountReport.CancelFollow, info.CancelFollow);
            parameters.Add(FeedKuaiShou.AccountReport.Report, info.Report);
            parameters.Add(FeedKuaiShou.AccountReport.Block, info.Block);
            parameters.Add(FeedKuaiShou.AccountReport.Negative, info.Negative);

            parameters.Add(FeedKuaiShou.AccountReport.Submit, info.Submit);
            parameters.Add(FeedKuaiShou.AccountReport.DownloadStarted, info.DownloadStarted);
            // The source property names differ from the column names: DownloadFinish fills
            // DownloadCompleted, and Active fills Activation.
            parameters.Add(FeedKuaiShou.AccountReport.DownloadCompleted, info.DownloadFinish);
            parameters.Add(FeedKuaiShou.AccountReport.Activation, info.Active);

            #region 付费
            parameters.Add(FeedKuaiShou.AccountReport.EventPayFirstDay, info.EventPayFirstDay);
            parameters.Add(FeedKuaiShou.AccountReport.EventPayPurchaseAmountFirstDay, info.EventPayPurchaseAmountFirstDay);
            // ROI is purchase amount over cost, so an amount of 300 against a cost of 150 gives 2.
            parameters.Add(FeedKuaiShou.AccountReport.EventPayFirstDayRoi, Prilarix.Common.MyConvert.Division(info.EventPayPurchaseAmountFirstDay, info.Cost, 4));//付费当日ROI=付费当日付费金额（元）/总费用
            parameters.Add(FeedKuaiShou.AccountReport.EventPay, info.EventPay);
            parameters.Add(FeedKuaiShou.AccountReport.EventPayPurchaseAmount, info.EventPayPurchaseAmount);
            // The overall pay ROI uses the same formula on the non-first-day amount.
            parameters.Add(FeedKuaiShou.AccountReport.EventPayRoi, Prilarix.Common.MyConvert.Division(info.EventPayPurchaseAmount, info.Cost, 4));
            #endregion

            #region 新增用户数

            //新增用户数=注册成功类目下的注册完成数总和
            //获客成本=本日广告消耗/新增用户数
            //活动率=新增主体数/累计激活数
            parameters.Add(FeedKuaiShou.AccountReport.EventRegister, info.Register);//用户注册
            // Register cost is total cost over registrations. EventRegisterRatio on the next line
            // divides registrations by Active, so 20 registrations against 100 activations give
            // 0.2.
            parameters.Add(FeedKuaiShou.AccountReport.EventRegisterCost, Prilarix.Common.MyConvert.Division(info.Cost, info.Register, 4));//基础转化成本=总费用/目标转化量 
            parameters.Add(FeedKuaiShou.AccountReport.EventRegisterRatio, Prilarix.Common.MyConvert.Division(info.Register, info.Active, 4));
            #endregion

            #region 经营授权次数（成功次数）
            //经营授权次数（成功次数）
            //经营授权转化成本=总费用/经营授权次数（成功次数）
            //经营授权转化率=经营授权次数（成功次数）/总进入经营授权次数
            parameters.Add(FeedKuaiShou.AccountReport.EventJinJianApp, info.EventJinJianApp);//经营授权Cost
            // The JinJian cost and the credit-grant cost both divide the same total Cost, each by
            // its own event count.
            parameters.Add(FeedKuaiShou.AccountReport.EventJinJianAppCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventJinJianApp, 4));//经营授权Cost
            parameters.Add(FeedKuaiShou.AccountReport.EventCreditGrantApp, info.EventCreditGrantApp);//经营授权（成功）
            parameters.Add(FeedKuaiShou.AccountReport.EventCreditGrantAppCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventCreditGrantApp, 4));//经营授权（成功）
            // The success ratio divides credit grants by JinJian events. For example, 6 grants out
            // of 24 entries give 0.25.
            parameters.Add(FeedKuaiShou.AccountReport.EventCreditGrantAppRatio, Prilarix.Common.MyConvert.Division(info.EventCreditGrantApp, info.EventJinJianApp, 4));//经营授权（成功）

            #endregion

            #region 有效转化下单次数
            //有效转化下单次数
            //转化下单成本=总费用/ 有效转化下单次数
            parameters.Add(FeedKuaiShou.AccountReport.EventOrderPaid, info.EventOrderPaid);//转化下单
            parameters.Add(FeedKuaiShou.AccountReport.EventOrderPaidPurchaseAmount, info.EventOrderPaidPurchaseAmount);//转化金额
            // Order cost is total cost over paid orders. The purchase amount above is stored as
            // given and is not divided.
            parameters.Add(FeedKuaiShou.AccountReport.EventOrderPaidCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventOrderPaid, 4));//转化下单成本
            #endregion

            #region 次日留存
            //次日留存
            //次日留存成本=总费用/次日留存
            //次日留存率=次日留存/激活数

            parameters.Add(FeedKuaiShou.AccountReport.EventNextDayStay, info.EventNextDayStay);
            parameters.Add(FeedKuaiShou.AccountReport.EventNextDayStayCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventNextDayStay, 4));//次日留存成本=总费用/次日留存
            // The retention ratio divides by Active. For example, 40 next-day stays out of 200
            // activations give 0.2.
            parameters.Add(FeedKuaiShou.AccountReport.EventNextDayStayRatio, Prilarix.Common.MyConvert.Division(info.EventNextDayStay, info.Active, 4));//次日留存率=次日留存/激活数
            #endregion

            #region 表单提交
            //表单提交
            //表单成本=	总费用/表单提交次数
            //转化率=	表单提交次数/	总转化次数
            //表单提交次数=	提交表单
            parameters.Add(FeedKuaiShou.AccountReport.FormCount, info.Form);
            parameters.Add(FeedKuaiShou.AccountReport.FormCost, Prilarix.Common.MyConvert.Division(info.Cost, info.Form, 4));
            // The form ratio uses Conv as its denominator, matching the 总转化次数 formula above.
            parameters.Add(FeedKuaiShou.AccountReport.FormActionRatio, Prilarix.Common.MyConvert.Division(info.Form, info.Conv, 4));
            #endregion

            #region 激励视频 激励视频 激活 推广 推广(尚未授权)
            //激励视频
            //激活	推广	推广(尚未授权）
            //激活转化成本=总费用/激活次数（成功）
            //激活转化率=激活次数（成功）/视频链接打开次数
            parameters.Add(FeedKuaiShou.AccountReport.EventJinJianLandingPage, info.EventJinJianLandingPage);
            parameters.Add(FeedKuaiShou.AccountReport.EventJinJianLandingPageCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventJinJianLandingPage, 4));
            parameters.Add(FeedKuaiShou.AccountReport.EventCreditGrantLandingPage, info.EventCreditGrantLandingPage);
            parameters.Add(FeedKuaiShou.AccountReport.EventCreditGrantLandingPageCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventCreditGrantLandingPage, 4));
            // This follows the same pattern as the app block: landing-page credit grants divided
            // by landing-page JinJian events.
            parameters.Add(FeedKuaiShou.AccountReport.EventCreditGrantLandingPageRatio, Prilarix.Common.MyConvert.Division(info.EventCreditGrantLandingPage, info.EventJinJianLandingPage, 4));
            #endregion

            #region 有效线索数
            //有效线索数
            //转化成本=总费用/ 有效线索数
            parameters.Add(FeedKuaiShou.AccountReport.EventValidClues, info.EventValidClues);
            // The valid-clue cost is total cost over the valid-clue count. No ratio column is
            // written for this event.
            parameters.Add(FeedKuaiShou.AccountReport.EventValidCluesCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventValidClues, 4));
            #endregion

            #region 添加微信
            //添加微信 ; 获客成本=总费用/ 添加微信
            //微信添加成功率= 添加微信/ 转化数
            parameters.Add(FeedKuaiShou.AccountReport.EventAddWechat, info.EventAddWechat);
            parameters.Add(FeedKuaiShou.AccountReport.EventAddWechatCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventAddWechat, 4));
            // The add-WeChat ratio divides by Conv, as in the formula above.
            parameters.Add(FeedKuaiShou.AccountReport.EventAddWechatRatio, Prilarix.Common.MyConvert.Division(info.EventAddWechat, info.Conv, 4));
            #endregion

            #region 获取电话
            //获取电话 ; 获客成本=总费用/ 获取电话次数 ; 转化率= 获取电话次数/ 总转化次数
            parameters.Add(FeedKuaiShou.AccountReport.EventGetThrough, info.EventGetThrough);
            parameters.Add(FeedKuaiShou.AccountReport.EventGetThroughCost, Prilarix.Common.MyConvert.Division(info.Cost, info.EventGetThrough, 4));
            // The phone cost divides Cost, and the phone ratio divides by Conv, like the WeChat
            // pair.
            parameters.Add(FeedKuaiShou.AccountReport.EventGetThroughRatio, Prilarix.Common.MyConvert.Division(info.EventGetThrough, info.Conv, 4));
            #endregion

            // The array order follows the Add calls above, one parameter per column.
            return parameters.ToArray();
        }

        #endregion

        #region 报表   添加计划报表记录  PlanReport_AddArrayEvent
        /// <summary>
        /// 添加计划报表记录
        /// </summary>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArrayEvent(QuaveNor.Auth auth, PlanKsReport[] infoArray)
        {
            var parametersArray = new List<Parameter[]>();
            // Plan parameters are keyed by PlanId. When several records share a PlanId, the later
            // record overwrites the earlier one, so only one plan row is sent per id, while every
            // record still adds its own report row.
            Dictionary<long, Parameter[]> plants = new Dictionary<long, Parameter[]>();
            foreach (var info in infoArray)
            {
                Parameter[] pars;
                // One call yields both parts of a record: the return value is the report
                // parameters, and the out argument is the plan list parameters.
                parametersArray.Add(GetPlanReportParameters(info, out pars));
                plants[info.PlanId] = pars;
            }

            // Plan list rows go in first, as a single insert of the deduplicated values.
            var planInsert = FeedKuaiShou.PlanList.Insert(ToUser(auth), plants.Values);
            // The report insert runs only when the plan insert reports at least one affected row.
            // In that case the method returns the report insert's count.
            if (planInsert.ExecuteNonQuery() > 0)
            {
                var reportInsert = FeedKuaiShou.PlanReport.Insert(ToUser(auth), parametersArray.ToArray());
                return reportInsert.ExecuteNonQuery();
            }

            // A return value of -1 marks the case where the plan insert affected no rows, so no
            // report rows were written.
            return -1;
        }
        #endregion


    }
}
