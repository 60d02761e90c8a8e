using System;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Config
{

    /// <summary>
    /// Builds CsvHelper settings shared by CSV readers so delimiter, culture and error handling
    /// stay consistent.
    /// </summary>
    public static class CSVConfig
    {

        /// <summary>
        /// 获取CSV配置 默认用逗号作为分隔符
        /// </summary>
        /// <returns></returns>
        public static CsvConfiguration GetConfig(string mFileDelimiter = ",")
        {

            // InvariantCulture keeps number and date parsing independent of the user's regional
            // settings.
            CsvConfiguration config = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture);
            // Every config from here logs read failures instead of throwing, so one bad row does
            // not abort the whole file.
            config.ReadingExceptionOccurred += OnReadingExceptionOccurred;
            // Defaults to a comma; pass a different delimiter for other separators.
            config.Delimiter = mFileDelimiter;
            return config;
        }

        /// <summary>
        /// 读取错误日志
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        static bool OnReadingExceptionOccurred(ReadingExceptionOccurredArgs args)
        {
            // Only the exception message is logged, so the row content itself is not recorded.
            LogHelper.Log.Error("读取错误：" + args.Exception.Message);
            // Returning false tells CsvHelper not to rethrow the exception after logging, so the
            // bad row is skipped and the rest of the file is still read.
            return false;
        }

    }

    /// <summary>
    /// Mutable static tuning values read across the editor; changing one affects every later reader
    /// in the process, and nothing here synchronizes writes.
    /// </summary>
    public class EditorConfig
    {
        /// <summary>
        /// 锁超时时间 默认10秒
        /// </summary>
        public static int DBLockTimeout = 1000 * 10;

        /// <summary>
        /// 进度条控件的显隐延时 默认100毫秒
        /// </summary>
        public static int ProgressBarShowDelay = 100;

        /// <summary>
        /// 进度条控件的更新时间 默认100毫秒
        /// </summary>
        public static int ProgressBarReportDelay = 100;

        /// <summary>
        /// 后进先出自动加载的触发时间 默认100毫秒
        /// </summary>
        public static int LIFODelay = 100;


        /// <summary>
        /// 搜索栏搜索智能提示的延迟时间 默认200毫秒
        /// </summary>
        public static int TextSearchDelay = 200;


        /// <summary>
        /// 预览栏自动更新延迟时间 默认20毫秒
        /// </summary>
        public static int TextPreviewDelay = 20;

        /// <summary>
        /// 忙碌指示器的显隐延迟 默认50毫秒
        /// </summary>
        public static int BusySignDelay = 50;

        /// <summary>
        /// 表格每次加载数量 默认50
        /// </summary>
        public static int DataGridPerReadCount = 50;


        /// <summary>
        /// 表格最大显示数量 默认5000条
        /// </summary>
        public static int DataGridMaxReadCount = 5000;


        /// <summary>
        /// 树的选择模式：  1=鼠标左键，2=鼠标右键，3=左右键均可
        /// </summary>
        public static int TreeSelectModel = 1;
        /// <summary>
        /// 分配给账户的任务数量(关键词添加/推广) 默认20000个
        /// </summary>
        public static int TaskCount = 1000 * 20;
        /// <summary>
        /// 批处理刷新数量 默认50000个
        /// </summary>
        public static int PerRefreshCount = 50000;//批处理刷新数量
        /// <summary>
        /// 忽略校验 默认为0(关)
        /// </summary>
        public static int IgnoreValidate = 0;


        /// <summary>
        /// 忽略日志写入 默认为0(关)
        /// </summary>
        public static int IgnoreLog = 0;//禁止日志写入

        /// <summary>
        /// 是否下载关键词报表 默认为0(关) 0=不下，1=所有，2=属性=1才下，3=属性>0才下
        /// </summary>
        public static int IsNotDownloadReport = 0;

        /// <summary>
        /// 忽略Tag检测 (关键词推广)默认为0(关)
        /// </summary>
        public static int IgnoreTagCheck = 0;

        /// <summary>
        /// 重复关键词自动优化：0=不优化，1=全选，或者无选中优化，2=全选，或者选中的第一个
        /// </summary>
        public static int IgnoreRepeatCheck = 0;

        /// <summary>
        /// 关键词添加参数后缀：0=否，1=是
        /// </summary>
        public static int AddParamAuto = 0;

        /// <summary>
        /// 亿方云跳转追踪：0=用百度url,1=用亿方云链接
        /// </summary>
        public static int TrackCheck = 1;

        /// <summary>
        /// 关键词通知跳转追踪：0=用百度url,1=用亿方云链接
        /// </summary>
        public static int NoticeTrackCheck = 0;



        /// <summary>
        /// Meaning of the values is not defined here; keep the 0 default unless the readers are
        /// checked.
        /// </summary>
        public static int ParaPosition = 0;

        /// <summary>
        /// 密钥是否带符号：0=密钥复制弹窗不显示符号,1=显示
        /// </summary>
        public static int ParaEncode = 0;

        
        /// <summary>
        /// 忽略树的状态：0=每次更新下载速度数据，1=忽略(会提升运行速度).
        /// </summary>
        public static int IgnoreTreeStatusUpdate = 0;



        /// <summary>
        /// 表格的排序方式：0=名称升序;1=名称降序;2=剩余流量升序;3=剩余流量降序;4=优先级升顺;5=优先级降顺;6=速度升序;7=速度降序
        /// </summary>
        public static int DefaultSortType = 0;


        /// <summary>
        /// 后台任务窗最大显示数量
        /// </summary>
        public static int BackTaskMaxShow = 3;


        /// <summary>
        /// 后台任务常驻最大.
        /// </summary>
        public static int BackTaskMaxLive = 10;


        /// <summary>
        /// 后台任务窗宽度
        /// </summary>
        public static int BackTaskWidth = 200;

        /// <summary>
        /// 报表动画速度
        /// </summary>
        public static int ReportAnimationsSpeed = 100;


        /// <summary>
        /// 报表动画缩放度
        /// </summary>
        public static double ReportZoomingSpeed = 0.2;




        /// <summary>
        /// 批量修改结果集每次加载评论数量
        /// </summary>
        public static int BatchGridRowCount = 1000 * 200;

        /// <summary>
        /// 过滤器最大评论数量
        /// </summary>
        public static int QueueMaxCount = 20000;


        /// <summary>
        /// 启动时加载的账户数量
        /// </summary>
        public static int ChosedAccountCount = 3;

        /// <summary>
        /// 加载中
        /// </summary>
        public static bool IsConv =false;

        /// <summary>
        /// Resolved once at type load from the application base directory, e.g. the install folder
        /// plus "System"; later changes to the working directory do not affect it.
        /// </summary>
        public static string SysBaseFilePath= Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"System");


    }

    /// <summary>
    /// Fixed sample ad texts used to fill previews when no real content is present.
    /// </summary>
    public class PreviewConfig
    {

        /// <summary>
        /// Display URLs omit the scheme while visit URLs include it, matching how ads show and
        /// link.
        /// </summary>
        public static string Idea_ShowUrl = "www.demo-agency.example/case/sample";
        public static string Idea_VisitUrl = "http://www.demo-agency.example/case/sample";

        public static string Idea_MobileShowUrl = "www.demo-agency.example/case/sample";
        public static string Idea_MobileVisitUrl = "http://www.demo-agency.example/case/sample";
        public static string Idea_Title = "百度竞价代运营专业公司";
        public static string Idea_Desc1 = "研究推广与百度搜索，给客户提供新的流量转化方案。";
        public static string Idea_Desc2 = "提供360极速竞价+34小时排名保障+正向营销方案。";

        public static string ImageUrl = "http://www.demo-agency.example/upload/photo/sample.jpg";
        public static string Sublink_Desc1 = "核心创意延展";
        public static string Sublink_Desc2 = "目标客户延展";
        public static string Sublink_Desc3 = "价值客户延展";

        /// <summary>
        /// Sublinks 3 to 5 share the same sample text.
        /// </summary>
        public static string Sublink_Desc4 = "价值客户延展";

        public static string Sublink_Desc5 = "价值客户延展";
        public static string Sublink_DescUrl = "www.demo-agency.example/case/sample";

        /// <summary>
        /// Same sample sentence as Idea_Desc2.
        /// </summary>
        public static string PreviewSublinkDesc = "提供360极速竞价+34小时排名保障+正向营销方案。";

      
    }
}
