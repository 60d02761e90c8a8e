using Prilarix.Login.V3.Model;
using System.Windows.Controls;

namespace Prilarix.Login.V3.Interface
{
    /// <summary>
    /// 菜单接口
    /// </summary>
    public interface IMenu
    {
        /// <summary>
        /// 获取菜单内容
        /// </summary>
        UserControl GetContent();

        /// <summary>
        /// 设置改变事件
        /// </summary>
        event MenuSettingChangedEventHandler SettingChanged;
    }

    /// <summary>
    /// 设置改变事件
    /// </summary>
    public delegate void MenuSettingChangedEventHandler(AppSetting aSetting);
}
