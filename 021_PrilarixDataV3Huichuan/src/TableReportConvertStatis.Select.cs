/*
 * Decides whether report data must be re-read by comparing a key built from a table's insert,
 * update and delete timestamps plus the selected date against UpdateKey; the base select entry
 * points only return Error.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class TableReportConvertStatis : Table
    {
        protected MDateInfo SelectDate
        {
            get { return dateInfo; }
            set { dateInfo = value; }
        }
        /// <summary>
        /// Returns Error with an empty key when no date is set, Already when the key equals
        /// UpdateKey, otherwise Update; it does not store the key itself.
        /// </summary>
        protected SelectState GetDate(TableReport table, DBIndex dbIndex, out string key)
        {
            key = string.Empty;
            if (SelectDate == null) {
                return SelectState.Error;
            }
            // A change to any timestamp or to the date yields a different key.
            key = table.GetInsertedTimeStamp(dbIndex) + "-" + table.GetUpdatedTimeStamp(dbIndex) + "-" + table.GetDeletedTimeStamp(dbIndex) + "-" + SelectDate;
            if (UpdateKey == key) {
                return SelectState.Already;
            }
            return SelectState.Update;
        }
        /// <summary>
        /// Callers get Error unless a subclass overrides this.
        /// </summary>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState.Error;
        }
        public virtual SelectState ExecuteSelectHour(int device, DateTime dtStartDate, DateTime dtEndDate, int startHour, int endHour, DBIndex dBIndex)
        {
            return SelectState.Error;
        }
    }
}
