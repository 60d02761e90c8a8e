// Resource texts of the online edit popups (013 Plan, Group and Idea setting popups), written from
// their callers: the resource tables are not part of these sources, so each text answers "#" and
// its key, as the client's hidden-string lookups do; nothing is decoded here.
namespace Prilarix.Baidu.Feed.Client.Controls
{
    internal static class ResFeed
    {
        internal static string PriceSet_Button_Ok_Click_单元出价 => "#" + nameof(PriceSet_Button_Ok_Click_单元出价);
        internal static string PriceSet_Button_Ok_Click_只选择了一条数据修改单元出价无须做批量操作 => "#" + nameof(PriceSet_Button_Ok_Click_只选择了一条数据修改单元出价无须做批量操作);
        internal static string PriceSet_Button_Ok_Click_设置出价发生错误 => "#" + nameof(PriceSet_Button_Ok_Click_设置出价发生错误);
        internal static string PriceSet_DataVerify_请输入正确的修改金额 => "#" + nameof(PriceSet_DataVerify_请输入正确的修改金额);
        internal static string PriceSet_InitUI_初始化单元出价界面发生错误 => "#" + nameof(PriceSet_InitUI_初始化单元出价界面发生错误);
        internal static string PriceSet_NG0hJP0b3q_出价_ => "#" + nameof(PriceSet_NG0hJP0b3q_出价_);
        internal static string PriceSet_NG0hJP0b3q_设集团出价发生错误 => "#" + nameof(PriceSet_NG0hJP0b3q_设集团出价发生错误);
        internal static string PriceSet_PriceSet_Loaded_Init_UI_界面失败 => "#" + nameof(PriceSet_PriceSet_Loaded_Init_UI_界面失败);
        internal static string PriceSet_PriceSet_Loaded_typename => "#" + nameof(PriceSet_PriceSet_Loaded_typename);
    }

    internal static class MResource
    {
        internal static string DateSet_ErrorTip_2 => "#" + nameof(DateSet_ErrorTip_2);
        internal static string DateSet_ErrorTip_3 => "#" + nameof(DateSet_ErrorTip_3);
        internal static string DateSet_RunningTitle => "#" + nameof(DateSet_RunningTitle);
        internal static string UpdatePlan_Log_1 => "#" + nameof(UpdatePlan_Log_1);
        internal static string UpdatePlan_Log_2 => "#" + nameof(UpdatePlan_Log_2);
        internal static string UpdatePlan_Log_3 => "#" + nameof(UpdatePlan_Log_3);
        internal static string UpdatePlan_Log_4 => "#" + nameof(UpdatePlan_Log_4);
        internal static string UpdatePlan_Log_5 => "#" + nameof(UpdatePlan_Log_5);
        internal static string UpdatePlan_Log_6 => "#" + nameof(UpdatePlan_Log_6);
    }

    internal static class ULPArgs
    {
        internal static string UpdatePause => "#" + nameof(UpdatePause);
    }

    internal static class CustomValue
    {
        internal static string CustomLogPath => "#" + nameof(CustomLogPath);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.Common
{
    internal static class CommonData
    {
        // A choice: the time stamp format the plan budget popup names its log file with.
        internal const string DateDayTimeString = "yyyyMMddHHmmss";
    }

    // ModuleObjectLinkSelector.Popup logs its failures under this text.
    internal static class Err
    {
        internal static string RequestError => "#" + nameof(RequestError);
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // ModuleObjectLinkSelector.Popup's message for an empty link.
    internal static class TextLibrary
    {
        internal static class CENTER
        {
            internal static string C7057 => "#" + nameof(C7057);
        }
    }

    /// <summary>
    /// The option keys the group OCPC popup's boxes use (GroupOcpcControl): a choice, the keys its
    /// own checks read ("0" is the first option: existing page, no deep goal, default delivery; "1" the second).
    /// </summary>
    internal static class KeyDefine
    {
        internal const string Key_NULL = "0";
        internal const string Key_One = "1";
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    internal static class Res
    {
        internal static class LangPack
        {
            internal static string ScheduleSet_5 => "#" + nameof(ScheduleSet_5);
            internal static string ScheduleSet_8 => "#" + nameof(ScheduleSet_8);
            internal static string ScheduleSet_9 => "#" + nameof(ScheduleSet_9);
            internal static string ScheduleSet_10 => "#" + nameof(ScheduleSet_10);
            internal static string ScheduleSet_11 => "#" + nameof(ScheduleSet_11);
            internal static string ScheduleSet_Dir => "#" + nameof(ScheduleSet_Dir);
        }
    }
}
