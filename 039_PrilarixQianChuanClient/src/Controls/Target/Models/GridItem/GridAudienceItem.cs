/*
 * Wraps one audience record as a grid row; each of its four properties can be read as a column by
 * exact name, and the audience id is the row key.
 */
using Prilarix.ExControl;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.GridItem
{
    public class GridAudienceItem : ExGridMemItem
    {
        public long AudienceId { get; set; }
        public string AudienceName { get; set; }
        public string AudienceType { get; set; }
        public long CoverNum { get; set; }


        /// <summary>
        /// Numeric columns come back boxed as long, while an unknown or differently cased name
        /// returns null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {

            if (aColumnName == "AudienceId")
                return AudienceId;
            if (aColumnName == "AudienceName")
                return AudienceName;
            if (aColumnName == "AudienceType")
                return AudienceType;
            if (aColumnName == "CoverNum")
                return CoverNum;

            return null;
        }

        public override string GetKey()
        {
            return AudienceId.ToString();
        }
    }
}
