// Names the smart-create screens give the client log and their hidden texts, which no part holds.
// The logs all write to the client's shared logger (Log.Logger). The texts answer the client's
// hidden-string placeholder ("#" and the key); nothing is decoded.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    // AddTargeting (ProjectLog.Logger), SmartCreateImportControl (应用程序日志.Logger), InterestKeyword
    // (Nlogger.Instance), TargetingSelect (LogRecord), InterestClassification (LocalLogUtil), PreviewItemData (ELog).
    internal static class ProjectLog { internal static ILog Logger => Log.Logger; }
    internal static class 应用程序日志 { internal static ILog Logger => Log.Logger; }
    internal static class Nlogger { internal static ILog Instance => Log.Logger; }
    internal static class LogRecord { internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex); }
    internal static class LocalLogUtil { internal static void Error(string message, Exception ex) => Log.Logger.Error(message, ex); }
    internal static class ELog { internal static void Error(string message, Exception ex = null) => Log.Logger.Error(message, ex); }

    // AddPlan's log (eLog.Error).
    public partial class AddPlan { private static ILog eLog => Log.Logger; }
}

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    // ProceduralIdeaContent's log (L.Log) and texts (Constant.Project.*, Constant.Global.*).
    internal static class L { internal static ILog Log => Prilarix.HuiChuan.Client.Log.Logger; }

    internal static class Constant
    {
        internal static class Project
        {
            internal const string 从素材库添加素材 = "#从素材库添加素材";
            internal const string 创意标题必须是1到8个 = "#创意标题必须是1到8个";
            internal const string 单图素材数量不能超过10个 = "#单图素材数量不能超过10个";
            internal const string 图片组合素材数量不能大于5个 = "#图片组合素材数量不能大于5个";
            internal const string 手动创建单图提示 = "#手动创建单图提示";
            internal const string 手动创建图片组合提示 = "#手动创建图片组合提示";
            internal const string 手动创建视频提示 = "#手动创建视频提示";
            internal const string 手动创建超级创意工具提示 = "#手动创建超级创意工具提示";
            internal const string 替换 = "#替换";
            internal const string 第多少行创意标题要达到0到25 = "#第多少行创意标题要达到0到25";
            internal const string 至少上传一个素材 = "#至少上传一个素材";
            internal const string 视频素材数量不能超过10个 = "#视频素材数量不能超过10个";
        }

        internal static class Global
        {
            internal const string 产生错误 = "#产生错误";
        }
    }

    // BatchAddIdeaGroup's texts.
    internal static class ResSuperMind
    {
        internal const string Item0xFaf20 = "#Item0xFaf20";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_12 = "#SmartCreate_Modules_BatchAddIdeaGroup_12";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_13 = "#SmartCreate_Modules_BatchAddIdeaGroup_13";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_16 = "#SmartCreate_Modules_BatchAddIdeaGroup_16";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_18 = "#SmartCreate_Modules_BatchAddIdeaGroup_18";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_19 = "#SmartCreate_Modules_BatchAddIdeaGroup_19";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_20 = "#SmartCreate_Modules_BatchAddIdeaGroup_20";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_21 = "#SmartCreate_Modules_BatchAddIdeaGroup_21";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_22 = "#SmartCreate_Modules_BatchAddIdeaGroup_22";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_23 = "#SmartCreate_Modules_BatchAddIdeaGroup_23";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_25 = "#SmartCreate_Modules_BatchAddIdeaGroup_25";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_26 = "#SmartCreate_Modules_BatchAddIdeaGroup_26";
        internal const string SmartCreate_Modules_BatchAddIdeaGroup_27 = "#SmartCreate_Modules_BatchAddIdeaGroup_27";

        internal static class SmartCreateModulesBatchAddIdeaGroup
        {
            internal const string CreateTask24 = "#CreateTask24";
        }
    }

    // GroupIdeaPopup's texts.
    internal static class Tips
    {
        internal const string 全选创意组异常_183528 = "#全选创意组异常_183528";
        internal const string 创建创意组异常_183482 = "#创建创意组异常_183482";
        internal const string 加载创意组失败_183390 = "#加载创意组失败_183390";
        internal const string 加载创意组失败_183436 = "#加载创意组失败_183436";
        internal const string 平均分配_183608 = "#平均分配_183608";
        internal const string 新建创意组_178386 = "#新建创意组_178386";
        internal const string 获取创意组数据失败_183650 = "#获取创意组数据失败_183650";
        internal const string 请选择创意组_183584 = "#请选择创意组_183584";
    }
}
