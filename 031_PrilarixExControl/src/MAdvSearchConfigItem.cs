/*
 * Serializable data holder with a column name string, an integer sign and an untyped value list.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    [Serializable]
    public class MAdvSearchConfigItem
    {
        public string ColumnTableName { get; set; }
        public int FilterSign { get; set; }
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        public List<object> ValueList { get; set; }
    }
}
