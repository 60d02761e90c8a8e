/*
 * A keyword row for the ExControl grid, giving the grid a value for each column name and a row
 * key.
 */
using Prilarix.ExControl;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.GridItem
{
    public class GridKeywordItem : ExGridMemItem
    {
        public long Id { get;set; }
        public string Name { get;set; }
        public string Num { get; set; }

        /// <summary>
        /// Column names are matched exactly and case-sensitively; any unknown name returns null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "Id"){return this.Id;}
            if (aColumnName == "Name"){return this.Name;}
            if (aColumnName == "Num"){return this.Num;}
            return null;
        }

        /// <summary>
        /// The key is the Id as text, so two rows with the same Id share a key.
        /// </summary>
        public override string GetKey()
        {
            return this.Id.ToString();
        }
    }


}
