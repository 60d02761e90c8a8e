/*
 * Shows one flow package as a grid row, turning its status and type enums into display text and
 * keying the row by FlowPackageId.
 */
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.GridItem
{
    public class GridFlowPackageItem : ExGridMemItem
    {
        /// <summary>
        /// 通投包id
        /// </summary>
        public long FlowPackageId { get; set; }
        /// <summary>
        /// 通投包名称
        /// </summary>
        public string Name { get; set; }

        public EUnionStatus Status { get; set; }
        /// <summary>
        /// Derived from Status through ToDesc each time it is read, so it follows later changes to
        /// Status.
        /// </summary>
        public string VStatus { get => Status.ToDesc(); }
        public EFlowPackageType FlowPackageType { get; set; }
        public string VFlowPackageType { get => FlowPackageType.ToDesc(); }

        /// <summary>
        /// Rit has no column in GetColumnValue.
        /// </summary>
        public List<long> Rit { get; set; }

        public override object GetColumnValue(string aColumnName)
        {
            // The column name uses upper-case "ID" unlike the property, and the comparison is
            // case-sensitive.
            if (aColumnName == "FlowPackageID")
                return this.FlowPackageId;
            if (aColumnName == "Name")
                return this.Name;
            if (aColumnName == "VStatus")
                return this.VStatus;
            if (aColumnName == "VFlowPackageType")
                return this.VFlowPackageType;
            return null;
        }

        public override string GetKey()
        {
            return FlowPackageId.ToString();
        }
    }
}
