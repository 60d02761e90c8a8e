/*
 * Represents one target package as a grid row keyed by its numeric id, with four fields readable
 * as columns.
 */
using Prilarix.ExControl;

namespace Prilarix.QianChuan.Client.Controls.Target.Models
{
    public class GridTargetPackageItem : ExGridMemItem
    {
        public long Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// AudienceCount is held as text while CoverageSize is numeric, so their columns return a
        /// string and a boxed long.
        /// </summary>
        public string AudienceCount { get; set; }
        public long CoverageSize { get; set; }
        /// <summary>
        /// AccId travels with the row but has no column mapping, so GetColumnValue returns null for
        /// it.
        /// </summary>
        public long AccId { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "Id")
                return Id;
            if (aColumnName == "Name")
                return Name;
            if (aColumnName == "AudienceCount")
                return AudienceCount;
            if (aColumnName == "CoverageSize")
                return CoverageSize;

            return null;
        }

        public override string GetKey()
        {
            return Id.ToString();
        }
    }
}
