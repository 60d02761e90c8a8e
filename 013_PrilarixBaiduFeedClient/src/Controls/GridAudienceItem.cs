/*
 * Holds one audience row as an ExGridMemItem: four settable properties that GetColumnValue reads
 * back by column name, with AudienceId serving as the row key.
 */
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class GridAudienceItem : ExGridMemItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long AudienceId { get; set; }
        public string AudienceName { get; set; }
        public string AudienceType { get; set; }
        public string CreateTime { get; set; }
        /// <summary>
        /// Column names must match exactly, case included; any other name, or null, gives null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "AudienceId": return AudienceId;
                case "AudienceName": return AudienceName;
                case "AudienceType": return AudienceType;
                case "CreateTime": return CreateTime;
                default:
                    return null;
            }
        }
        /// <summary>
        /// The key is the numeric id as text, so an id of 42 gives "42" and a row left unset gives
        /// "0".
        /// </summary>
        public override string GetKey()
        {
            return this.AudienceId.ToString();
        }

    }
}
