/*
 * Wraps a single component ID string, which stays null until set and is stored without any check
 * of its form.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 组件信息
    /// </summary>
    public class ComponentInfo
    {
		
		private string componentId;
        
        /// <summary>
        /// 组件ID
        /// </summary>
        public string ComponentId
        {
            get
            {
                return this.componentId;
            }
            set
            {
                this.componentId = value;
            }
        }
    }
}
