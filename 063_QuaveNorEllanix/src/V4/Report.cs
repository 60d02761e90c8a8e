using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;

namespace QuaveNor.Ellanix.V4
{
    public class Report
    {
        /// <summary>
        /// Steps of a report download in the order they run, numbered from 1; callbacks receive
        /// these values.
        /// </summary>
        public enum DownProgressType
        {
            getFile = 1,
            getFileStatus = 2,
            getFilePath = 3,
            downFile = 4,
            analysis = 5
        }

        /// <summary>
        /// Outcome reported for a download step; none (0) is the default value of an unset
        /// DownState.
        /// </summary>
        public enum DownState
        {
            none = 0,
            success = 1,
            progress = 2,
            fail = 3,
            /// <summary>
            /// Some files of the request succeeded and others did not.
            /// </summary>
            partfail = 4,
            accountNotExists = 5,
            accountPwdErro = 6,
            accountTokenErro = 7,
            ready = 8
        }

        /// <summary>
        /// Callback raised during a download; dtype says which step is running and dstate its
        /// outcome, dobj carries optional step data and defaults to null.
        /// </summary>
        public delegate int DownloadCallbackEvent(DownProgressType dtype,DownState dstate,object dobj = null);
        /// <summary>
        /// Serializable so the configuration can be persisted or passed across boundaries with its
        /// date range and comparison settings.
        /// </summary>
        [Serializable]
        public class MReportConfig
        {
            public DateTime startDate { get; set; }
            public DateTime endDate { get; set; }
            /// <summary>
            /// Whether the month-on-month ratio is requested; the same flag is carried on
            /// DownLoadReportItem and copied by Copy.
            /// </summary>
            public bool isMomRatio { get; set; }
            /// <summary>
            ///  查询设备：1=全部,2=PC端,3=移动端  如果有值，且不 为1，则使用此参数
            /// </summary>
            public int device { get; set; }
            /// <summary>
            /// 查询日期类型：1=按天查看,2=按时查看  如果有值，且不 为1，则使用此参数
            /// </summary>
            public int dateType { get; set; }
            /// <summary>
            /// 比较开始日期如果有值，且不 为null，则使用此参数
            /// </summary>
            public DateTime? startCompareDate { get; set; }
            /// <summary>
            /// 比较结束日期如果有值，且不 为null，则使用此参数
            /// </summary>
            public DateTime? endCompareDate { get; set; }
            /// <summary>
            /// 取出数据范围
            /// </summary>
            /// <returns></returns>
            public string GetDataRange()
            {
              
                try
                {
                    // Produces the range key used for this configuration, e.g. 2024-03-01 to
                    // 2024-03-07 gives "20240301_20240307"; time of day is dropped by the format.
                    return startDate.ToString("yyyyMMdd") + "_" + endDate.ToString("yyyyMMdd");
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and an empty string is returned, so callers
                    // get "" rather than an exception and must handle that value.
                    V3Logger.LogerInstance.GetLogger().Error("GetDataRange", ex);
                    return "";

                }
            }
        }


        /// <summary>
        /// One account's download job: the public part is set by the caller, the internal members
        /// hold state kept during the download steps.
        /// </summary>
        public class DownLoadReportItem
        {
            private DateTime m_sd;
            private DateTime m_ed;

            public bool isMomRatio { get; set; }
            public long accountId { get; set; }
            //账号信息
            public DateTime startDate { get { return m_sd; } set { m_sd = value.Date; } }
            public DateTime endDate { get { return m_ed; } set { m_ed = value.Date; } }
            public int device { get; set; }
            public DownloadCallbackEvent callEvent { get; set; }

            /// <summary>
            /// Keyed by string, each entry holding an array of long values; shared between an item
            /// and its copies.
            /// </summary>
            internal Dictionary<string, long[]> _customDatadict { get; set; }
            //私有属于
            internal bool _isallok { get; set; }
            internal int _requestplat { get; set; }
            internal string _filepath { get; set; }
            internal int _defaultPlat { get; set; }
            internal string[] _dfilelist { get; set; }
            internal int _p { get; set; }
            internal string _e { get; set; }

            /// <summary>
            /// Every new item starts with an empty custom data dictionary, so it is never null
            /// unless a caller later assigns null.
            /// </summary>
            public DownLoadReportItem()
            {
                _customDatadict = new Dictionary<string, long[]>();
                // -1 means no default platform has been chosen.
                _defaultPlat = -1;//如果有默认取默认
                _p = 2;
            }


            /// <summary>
            /// Copy is shallow for reference members: _customDatadict and _dfilelist are shared
            /// with the source, so adding to the dictionary through the copy also changes the
            /// original.
            /// </summary>
            public DownLoadReportItem Copy()
            {
                // _p, _e and isClear are not carried over; the copy gets _p = 2 from the
                // constructor, _e stays null and isClear stays false whatever the source held.
                var d1 = new DownLoadReportItem()
                {
                    accountId = accountId,
                    callEvent = callEvent,
                    device = device,
                    endDate = endDate,
                    _customDatadict = _customDatadict,
                    _dfilelist = _dfilelist,
                    _filepath = _filepath,
                    _defaultPlat = _defaultPlat,
                    _isallok = _isallok,
                    platId = platId,
                    _requestplat = _requestplat,
                    startDate = startDate,
                    isMomRatio = isMomRatio
                };
                return d1;
            }
            /// <summary>
            /// Copied by Copy along with the other public settings except isClear.
            /// </summary>
            public int platId { get; set; }
            /// <summary>
            /// 每次返回前是否自动清除
            /// </summary>
            public bool isClear { get; set; }
        }





        /// <summary>
        /// Common identifying fields sent with every request type that derives from it.
        /// </summary>
        [Serializable]
        public class RequestParent
        {
            /// <summary>
            /// pop生成的
            /// </summary>
            public string rid { get; set; }
            /// <summary>
            /// 当前用户id号
            /// </summary>
            public long umainid { get; set; }
            /// <summary>
            /// 数据帐号
            /// </summary>
            public long uid { get; set; }
            /// <summary>
            /// cid
            /// </summary>
            public string cid { get; set; }
            /// <summary>
            /// osid
            /// </summary>
            public string osid { get; set; }
            /// <summary>
            /// 当前系统版本
            /// </summary>
            public string version { get; set; }
            /// <summary>
            /// sdk版本
            /// </summary>
            public string sdkversion { get; set; }
        }
        /// <summary>
        /// Request to start building a report; the returned reportId is then used in
        /// GenerateReportRequest to poll status and fetch the file path.
        /// </summary>
        [Serializable]
        public class BuildReportRequest : RequestParent
        {
            /// <summary>
            /// 用户账户
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// plat==0 或 1
            /// </summary>
            public int plat { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string bdate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string edate { get; set; }
            /// <summary>
            /// 1、按天 2按时
            /// </summary>
            public int dtype { get; set; }
            /// <summary>
            /// 1按上日数据 2按周数据 4按月数据 8按全部数据
            /// </summary>
            public int rtype { get; set; }
            /// <summary>
            /// 1全部 2PC端 4移动端
            /// </summary>
            public int ltype { get; set; }
        }
        /// <summary>
        /// status 1 means still building; only status 2 means the report is ready.
        /// </summary>
        [Serializable]
        public class BuildReportResponse
        {
            /// <summary>
            /// 报表编号
            /// </summary>
            public string reportId { get; set; }
            /// <summary>
            /// 报表状态 1生成中，2已生成
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 生成开始时间
            /// </summary>
            public long stime { get; set; }
        }

        [Serializable]
        public class GenerateReportRequest : RequestParent
        {
            /// <summary>
            /// 报表编号
            /// </summary>
            public string reportId { get; set; }
        }
        /// <summary>
        /// reportFilePath is only meaningful once status is 2.
        /// </summary>
        [Serializable]
        public class GenerateReportResponse
        {
            /// <summary>
            /// 报表编号
            /// </summary>
            public string reportId { get; set; }
            /// <summary>
            /// 报表状态 1生成中，2已生成
            /// </summary>
            public int status { get; set; }
            /// <summary>
            /// 报表路径 一个目录压缩包,已分享的opendata报表，返回xml文件下载路径
            /// </summary>
            public string reportFilePath { get; set; }
        }




        /// <summary>
        /// One account and its platform entry for a real-time report request.
        /// </summary>
        [Serializable]
        public class Accs
        {
            public long accountId { get; set; }
            public string platform { get; set; }
        }
        /// <summary>
        /// When targettype is 0, bdate, edate and timetype are ignored, so only account-level
        /// figures come back.
        /// </summary>
        [Serializable]
        public class RealTimeReportRequest
        {
            /// <summary>
            /// 帐户列表
            /// </summary>
            public List<Accs> accs { get; set; }
            /// <summary>
            /// 开始统计数据时间
            /// </summary>
            public DateTime bdate { get; set; }
            /// <summary>
            /// 结束统计数据时间
            /// </summary>
            public DateTime edate { get; set; }
            /// <summary>
            /// 统计数据设备维度：1=全部,2=PC端,3=移动端
            /// </summary>
            public int device { get; set; }
            /// <summary>
            /// 统计数据时间类型：1=按天，2=按时
            /// </summary>
            public int timetype { get; set; }
            /// <summary>
            /// 统计数据维度：0=不统计,1=计划,2=推广单元 ,如果为0则 bdate、edate和timetype参数无效
            /// </summary>
            public int targettype { get; set; }
        }
        /// <summary>
        /// One row of real-time figures; campaignId and ccode are empty for account-level rows, and
        /// chour is null for daily rows.
        /// </summary>
        [Serializable]
        public class RealTimeReportResponse
        {
            /// <summary>
            /// 账户
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 计划id,如果是账户级数据，则值为空
            /// </summary>
            public long? campaignId { get; set; }
            /// <summary>
            /// 计划名称,如果是账户级数据，则值为空
            /// </summary>
            public string ccode { get; set; }
            /// <summary>
            /// 统计日期：YYYY-MM-DD
            /// </summary>
            public string cdate { get; set; }
            /// <summary>
            /// 统计小时0-23,如果统计时间类型为“按小时”，则值有；如果统计时间类型为按天，则值为null
            /// </summary>
            public string chour { get; set; }
            /// <summary>
            /// 转化数
            /// </summary>
            public int conv { get; set; }
            /// <summary>
            /// 客户端识别Id
            /// </summary>
            public string customerId { get; set; }
            /// <summary>
            /// 数据下载字段-消费
            /// </summary>
            public int dl { get; set; }
            /// <summary>
            /// 数据下载字段-推广类型
            /// </summary>
            public int dtype { get; set; }
            /// <summary>
            /// 	数据下载字段-来去回头客 1=来为新客 2=回头客 3=去为去客
            /// </summary>
            public int guest { get; set; }
            /// <summary>
            /// 是否开放数据
            /// </summary>
            public bool isOpenData { get; set; }
            /// <summary>
            /// 全站转化1
            /// </summary>
            public int kfconv1 { get; set; }
            /// <summary>
            /// 全站转化2
            /// </summary>
            public int kfconv2 { get; set; }
            /// <summary>
            /// 全站转化3
            /// </summary>
            public int kfconv3 { get; set; }
            /// <summary>
            /// 全站转化4
            /// </summary>
            public int kfconv4 { get; set; }
            /// <summary>
            /// 全站转化5
            /// </summary>
            public int kfconv5 { get; set; }
            /// <summary>
            /// 全站转化6
            /// </summary>
            public int kfconv6 { get; set; }
            /// <summary>
            /// 数据下载字段-离开
            /// </summary>
            public int leave { get; set; }
            /// <summary>
            /// 数据下载字段-平台 1=淘宝 2=京东 6 = 天猫 7 = 抖音 8 = 唯品会
            /// </summary>
            public int plat { get; set; }
            /// <summary>
            /// 报表Code
            /// </summary>
            public string rcode { get; set; }
            /// <summary>
            /// 数据下载字段-浏览
            /// </summary>
            public int tactivity { get; set; }
            /// <summary>
            /// 数据下载字段-购物车
            /// </summary>
            public int tcart { get; set; }
            /// <summary>
            /// 数据下载字段-转对话微信点击
            /// </summary>
            public int tclickbtnwx { get; set; }
            /// <summary>
            /// 数据下载字段-微信点击
            /// </summary>
            public int tclickwx { get; set; }
            /// <summary>
            /// 数据下载字段-微信复制
            /// </summary>
            public int tcopywx { get; set; }
            /// <summary>
            /// 数据下载字段-对话
            /// </summary>
            public int tdialogue { get; set; }
            /// <summary>
            /// 数据下载字段-到店
            /// </summary>
            public int tdl { get; set; }
            /// <summary>
            /// 数据下载字段-下载
            /// </summary>
            public int tdownload { get; set; }
            /// <summary>
            /// 数据下载字段-访客
            /// </summary>
            public int tguest { get; set; }
            /// <summary>
            /// 数据下载字段-离开
            /// </summary>
            public int tleave { get; set; }
            /// <summary>
            /// 数据下载字段-登录
            /// </summary>
            public int tlogin { get; set; }
            /// <summary>
            /// 数据下载字段-微信打开
            /// </summary>
            public int topenwx { get; set; }
            /// <summary>
            /// 数据下载字段-订单
            /// </summary>
            public int torder { get; set; }
            /// <summary>
            /// 数据下载字段-支付
            /// </summary>
            public int tpayment { get; set; }
            /// <summary>
            /// 数据下载字段-电话
            /// </summary>
            public int tphone { get; set; }
            /// <summary>
            /// 数据下载字段-淘宝注册
            /// </summary>
            public int tregister { get; set; }
            /// <summary>
            /// 数据下载字段-扫码
            /// </summary>
            public int tscanwx { get; set; }
            /// <summary>
            /// 数据下载字段-拍码
            /// </summary>
            public int tsignup { get; set; }
            /// <summary>
            /// 数据下载字段-提交
            /// </summary>
            public int tsubmit { get; set; }
            /// <summary>
            /// 拆分全站转化1
            /// </summary>
            public int ttconv1 { get; set; }
            /// <summary>
            /// 拆分全站转化2
            /// </summary>
            public int ttconv2 { get; set; }
            /// <summary>
            /// 拆分全站转化3
            /// </summary>
            public int ttconv3 { get; set; }
        }
    }
}
