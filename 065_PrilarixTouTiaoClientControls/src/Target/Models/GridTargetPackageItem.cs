/*
 * Presents a custom audience package as a grid row keyed by Id, mapping short column codes to its
 * fields.
 */
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls.Target.Models
{
    public class GridTargetPackageItem : ExGridMemItem
    {
        /// <summary>
        /// 自定义类目ID
        /// </summary>
        public long Id { get; set; }
        public string Name { get; set; }
        public string AudienceCount { get; set; }
        public long CoverageSize { get; set; }
        /// <summary>
        /// AccId has no column in GetColumnValue.
        /// </summary>
        public long AccId { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            // Codes are matched exactly; AudienceCount returns text, while Id and CoverageSize
            // come back as boxed longs.
            if(aColumnName == "ZDYLXID")
                return this.Id;
            if(aColumnName == "ZDYLXMC")
                return this.Name;
            if(aColumnName == "RQSL")
                return this.AudienceCount;
            if(aColumnName == "COVER_SIZE")
                return this.CoverageSize;
            return null;
        }

        public override string GetKey()
        {
            // Id is a long, so the key is never null, e.g. 42 gives "42".
            return Id.ToString();
        }
    }
}
