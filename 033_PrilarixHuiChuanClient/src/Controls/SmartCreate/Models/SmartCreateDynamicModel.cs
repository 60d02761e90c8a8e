/*
 * Holds the two names the user types in for plans and for groups as plain string properties, with
 * no checks on what is stored.
 */
namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Models
{
    /// <summary>
    /// 输入计划和单元名称的动态名称
    /// </summary>
    public class SmartCreateDynamicModel
    {
        /// <summary>
        /// Both names start as empty strings, so readers get "" rather than null until something is
        /// assigned.
        /// </summary>
        private string _planName = "";
        private string _groupName = "";
        /// <summary>
        /// 计划动态名称
        /// </summary>
        public string PlanName
        {
            get { return _planName; }
            set { _planName = value; }
        }
        /// <summary>
        /// 单元动态名称
        /// </summary>
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
    }
}
