// Written from its one caller, ControlHelper.ExtendDataSource's GetExtendEditorDataSource, which no part held:
// the four component kinds it switches on, numbered in the order it names them.
namespace Prilarix.HuiChuan.Client
{
    public enum E_ComponentType
    {
        产品单品 = 0,
        服务预约 = 1,
        轮播搜索 = 2,
        表单入口 = 3,
    }
}
