/*
 * Wraps one targeting package as a grid row, serving its id, name and coverage size by column name
 * and using its id as the row key.
 */
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 定向包数据项
    /// </summary>
    public class ModuleTargetSelectItem : ExGridMemItem
    {
        /// <summary>
        /// 定向包Id
        /// </summary>
        public long TargetpackageId { get; set; }
        /// <summary>
        /// 定向包名
        /// </summary>
        public string Name { get; set; }
        public long coverageSize { get; set; }
        
        public override object GetColumnValue(string aColumnName)
        {
            // Column names map to properties, and an unknown column yields null.
            switch(aColumnName)
            {
                case "ID":   return TargetpackageId;
                case "Name": return Name;
                case "Num":  return coverageSize;
                default:     return null;
            }
        }

        public override string GetKey()
        {
            // The row key is the package id as text.
            return this.TargetpackageId.ToString();
        }
    }
}
