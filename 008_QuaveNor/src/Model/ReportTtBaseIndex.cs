/*
 * Holds the state for one report row. Fetch records the day text and the row number, and ToReport
 * builds a report of the requested type whose Date is converted from that day text. The
 * constructor sets all sixty-five volatile column indexes to -1, and any code in the assembly can
 * read or write them directly. Fetch must run before ToReport, since day is null until then.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 基础报告指标索引表
    /// </summary>
    public class ReportTtBaseIndex
    {
        /// <summary>
        /// The day and the row of the report file that 008 Toutiao Download's file export reads
        /// (Fetch(endDay, row)); ToModel makes the row's report of the account for that day.
        /// </summary>
        internal string day;
        /// <summary>
        /// Row is 0 until Fetch sets it. Unlike the column indexes, neither day nor row is
        /// volatile, so they carry no cross-thread visibility guarantee of their own.
        /// </summary>
        internal int row;

        /// <summary>
        /// Overwrites both values on every call with no validation, so a later call replaces the
        /// earlier day and row, and a negative row or an empty day is accepted.
        /// </summary>
        public void Fetch(string day, int row)
        {
            this.day = day;
            this.row = row;
        }

        /// <summary>
        /// T must derive from BasicReport and have a public parameterless constructor. Only Date is
        /// filled, so every other member of the new report keeps its default, and Date is whatever
        /// MyConvert.ToDateTime returns for the current day text.
        /// </summary>
        protected T ToReport<T>(Auth auth) where T : BasicReport, new()
        {
            // The conversion runs on each call, so two calls give two separate report objects
            // built from whatever day holds at that moment.
            return new T { Date = Prilarix.Common.MyConvert.ToDateTime(day) };
        }

		/// <summary>
		/// Volatile makes each read see the latest write from any thread, but it does not make a
		/// read-then-write step atomic, so two threads updating the same index can still overwrite
		/// each other.
		/// </summary>
		internal volatile int columnIndex1;
		internal volatile int columnIndex2;
		
		internal volatile int columnIndex3;
		
		internal volatile int columnIndex4;
		
		internal volatile int columnIndex5;
		
		internal volatile int columnIndex6;
		
		internal volatile int columnIndex7;
		
		internal volatile int columnIndex8;
		
		internal volatile int columnIndex9;
		
		internal volatile int columnIndex10;
		
		internal volatile int columnIndex11;
		
		internal volatile int columnIndex12;
		
		internal volatile int columnIndex13;
		
		internal volatile int columnIndex14;
		
		internal volatile int columnIndex15;
		
		internal volatile int columnIndex16;
		
		internal volatile int columnIndex17;
		
		internal volatile int columnIndex18;
		
		internal volatile int columnIndex19;
		
		internal volatile int columnIndex20;
		
		internal volatile int columnIndex21;
		
		internal volatile int columnIndex22;
		
		internal volatile int columnIndex23;
		
		internal volatile int columnIndex24;
		
		internal volatile int columnIndex25;
		
		internal volatile int columnIndex26;
		
		internal volatile int columnIndex27;
		
		internal volatile int columnIndex28;
		
		internal volatile int columnIndex29;
		
		internal volatile int columnIndex30;
		
		internal volatile int columnIndex31;
		
		internal volatile int columnIndex32;
		
		internal volatile int columnIndex33;
		
		internal volatile int columnIndex34;
		
		internal volatile int columnIndex35;
		
		internal volatile int columnIndex36;
		
		internal volatile int columnIndex37;
		
		internal volatile int columnIndex38;
		
		internal volatile int columnIndex39;
		
		internal volatile int columnIndex40;
		
		internal volatile int columnIndex41;
		
		internal volatile int columnIndex42;
		
		internal volatile int columnIndex43;
		
		internal volatile int columnIndex44;
		
		internal volatile int columnIndex45;
		
		internal volatile int columnIndex46;
		
		internal volatile int columnIndex47;
		
		internal volatile int columnIndex48;
		
		internal volatile int columnIndex49;
		
		internal volatile int columnIndex50;
		
		internal volatile int columnIndex51;
		
		internal volatile int columnIndex52;
		
		internal volatile int columnIndex53;
		
		internal volatile int columnIndex54;
		
		internal volatile int columnIndex55;
		
		internal volatile int columnIndex56;
		
		internal volatile int columnIndex57;
		
		internal volatile int columnIndex58;
		
		internal volatile int columnIndex59;
		
		internal volatile int columnIndex60;
		internal volatile int columnIndex61;
		
		internal volatile int columnIndex62;
		
		internal volatile int columnIndex63;
		
		internal volatile int columnIndex64;
		
		internal volatile int columnIndex65;
        
        /// <summary>
        /// Starts every index at -1 instead of the default 0, so an index that was never assigned
        /// can be told apart from one pointing at column 0.
        /// </summary>
        public ReportTtBaseIndex()
        {
            this.columnIndex1 = -1;
            this.columnIndex2 = -1;
            this.columnIndex3 = -1;
            this.columnIndex4 = -1;
            this.columnIndex5 = -1;
            this.columnIndex6 = -1;
            this.columnIndex7 = -1;
            this.columnIndex8 = -1;
            this.columnIndex9 = -1;
            this.columnIndex10 = -1;
            this.columnIndex11 = -1;
            this.columnIndex12 = -1;
            this.columnIndex13 = -1;
            this.columnIndex14 = -1;
            this.columnIndex15 = -1;
            this.columnIndex16 = -1;
            this.columnIndex17 = -1;
            this.columnIndex18 = -1;
            this.columnIndex19 = -1;
            this.columnIndex20 = -1;
            this.columnIndex21 = -1;
            this.columnIndex22 = -1;
            this.columnIndex23 = -1;
            this.columnIndex24 = -1;
            this.columnIndex25 = -1;
            this.columnIndex26 = -1;
            this.columnIndex27 = -1;
            this.columnIndex28 = -1;
            this.columnIndex29 = -1;
            this.columnIndex30 = -1;
            this.columnIndex31 = -1;
            this.columnIndex32 = -1;
            this.columnIndex33 = -1;
            this.columnIndex34 = -1;
            this.columnIndex35 = -1;
            this.columnIndex36 = -1;
            this.columnIndex37 = -1;
            this.columnIndex38 = -1;
            this.columnIndex39 = -1;
            this.columnIndex40 = -1;
            this.columnIndex41 = -1;
            this.columnIndex42 = -1;
            this.columnIndex43 = -1;
            this.columnIndex44 = -1;
            this.columnIndex45 = -1;
            this.columnIndex46 = -1;
            this.columnIndex47 = -1;
            this.columnIndex48 = -1;
            this.columnIndex49 = -1;
            this.columnIndex50 = -1;
            this.columnIndex51 = -1;
            this.columnIndex52 = -1;
            this.columnIndex53 = -1;
            this.columnIndex54 = -1;
            this.columnIndex55 = -1;
            this.columnIndex56 = -1;
            this.columnIndex57 = -1;
            this.columnIndex58 = -1;
            this.columnIndex59 = -1;
            this.columnIndex60 = -1;
            this.columnIndex61 = -1;
            this.columnIndex62 = -1;
            this.columnIndex63 = -1;
            this.columnIndex64 = -1;
            // Last of the 65 assignments; a new index field added to the class also needs a
            // matching line here, or it will start at 0 rather than -1.
            this.columnIndex65 = -1;
        }
    }
}
