/*
 * Describes a window of rows as a start index and a row count, and turns it into SQL through the
 * text builder picked by the database's SQL type.
 */
using SqlGeneration;

namespace Prilarix.Data.V3
{
    public class Limit
    {
        /// <summary>
        /// A single number means the first length rows, so Index is fixed at 0.
        /// </summary>
        public Limit(int length) : this() 
        {
            Index = 0;
            Length = length;
        }

        public Limit()
        {
        }

        public Limit(int index, int length)
        {
            SetValue(index, length);
        }
        #region 属性
        public int Index { get; set; }
        public int Length { get; set; }
        #endregion
        public void SetValue(int index, int length)
        {
            Index = index;
            Length = length;
        }
        public string GetText(DBIndex dbIndex)
        {
            var engine = SqlTextBuilder.ManagerFor(dbIndex.SQLType);
            // A SQL type with no registered builder gives an empty string rather than an error.
            if (engine != null)
            {
                return engine.GetText_Limit(this);
            }
            return string.Empty;
        }

        /// <summary>
        /// Lets a bare int stand for a limit: Limit l = 20 means index 0, length 20.
        /// </summary>
        public static implicit operator Limit(int length)
        {
            return new Limit(length);
        }
    }
}
