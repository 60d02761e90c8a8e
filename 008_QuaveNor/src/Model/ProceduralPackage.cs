/*
 * Wraps one package ID string; the property is named package_id while its backing field is
 * packageId, so anything that maps members by name sees the underscore name.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 流程包
    /// </summary>
    public class ProceduralPackage
    {
		private string packageId;
        
        /// <summary>
        /// package_id详情参考 <see href="https://open.oceanengine.com/labels/7/docs/1696678770862091"></see>
        /// </summary>
        public string package_id
        {
            get
            {
                return this.packageId;
            }
            set
            {
                this.packageId = value;
            }
        }
    }
}
