/*
 * Represents one flow package as a grid row keyed by its numeric id. Its status and type enums are
 * shown through their descriptive text rather than their raw values.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Qianchuan;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.GridItem
{
    public class GridFlowPackageItem : ExGridMemItem
    {
        public long FlowPackageId { get; set; }
        public string Name { get; set; }
        public EUnionStatus Status { get; set; }
        /// <summary>
        /// Recomputed from Status on every read, so it tracks the current enum value with nothing
        /// cached.
        /// </summary>
        public string VStatus { get { return Status.ToDesc(); } }
        public EFlowPackageType FlowPackageType { get; set; }
        public string VFlowPackageType { get { return FlowPackageType.ToDesc(); } }

        /// <summary>
        /// Rit is carried with the row but cannot be reached as a column.
        /// </summary>
        public List<long> Rit { get; set; }
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "FlowPackageId")
                return FlowPackageId;
            if (aColumnName == "Name")
                return Name;
            // The V-prefixed columns call ToDesc directly instead of reading the matching
            // properties, which produces the same text.
            if (aColumnName == "VStatus")
                return Status.ToDesc();
            if (aColumnName == "VFlowPackageType")
                return FlowPackageType.ToDesc();


            return null;
        }

        public override string GetKey()
        {
            return FlowPackageId.ToString();
        }

    }
}
