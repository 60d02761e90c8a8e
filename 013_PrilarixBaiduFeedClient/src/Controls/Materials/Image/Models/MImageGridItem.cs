/*
 * Holds one image material as a grid row and answers the grid by column name: GetColumnValue maps
 * a handful of column names to properties, and GetKey supplies the row key. Several properties,
 * such as AccId, Tags, FilePath and VTags, have no column name here, so asking for them yields an
 * empty string.
 */
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Image.Models
{
    public class MImageGridItem : ExGridMemItem
    {
        /// <summary>
        /// 广告主Id
        /// </summary>
        public long AccId { get; set; }
        /// <summary>
        /// 广告主名称
        /// </summary>
        public string AccName { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tags { get; set; }

        public List<long> VTags { get; set; }
        public List<string> VTagName { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public BitmapImage Image { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 规格（长 * 宽）
        /// </summary>
        public string WidthHeight { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 来源（UC、旗舰）
        /// </summary>
        public string SourceType { get; set; }
        /// <summary>
        /// 素材标签
        /// </summary>
        public string ImageTag { get; set; }

        public int sourceTypeId { get; set; }

        public List<MTag> MTags { get; set; }
        public override object GetColumnValue(string aColumnName)
        {
            // A null or blank name gives null, while an unknown name falls through to the default
            // and gives an empty string, so callers see two different empty results. Names are
            // matched exactly and case-sensitively.
            if (string.IsNullOrWhiteSpace(aColumnName)) { return null; }

            switch (aColumnName)
            {
                case "Id": return this.Id;
                case "Image": return this.Image;
                case "Name": return this.Name;
                case "WidthHeight": return this.WidthHeight;
                case "SourceType":
                    {
                        // 处理 各种多图素材 归类 为 多图至同一个页面
                        if (sourceTypeId == 3 || sourceTypeId == 4 || sourceTypeId == 5 || sourceTypeId == 6 || sourceTypeId == 7 || sourceTypeId == 8 || sourceTypeId == 14 || sourceTypeId == 16)
                        {
                            return 3;
                        }
                        else
                        {
                            return sourceTypeId;
                        }
                    }
                    
                // Unlike "SourceType", this returns the raw id without merging.
                case "sourceTypeId": return this.sourceTypeId;
                case "MTags": return this.MTags;
                default:
                    return string.Empty;
            }
        }
        public override string GetKey()
        {
            // The key is Id as decimal text, so items with equal Id share one key.
            return Id.ToString();
        }
    }
}
