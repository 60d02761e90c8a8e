/*
 * Partial data class that holds a list of integers and one integer, each behind a plain read/write
 * property.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Model
{
    public partial class MUrlParam
    {
        private List<int> type;

        /// <summary>
        /// The setter keeps the caller's list reference without copying it, so later changes to
        /// that list show here.
        /// </summary>
        public List<int> Type { get => type; set => type = value; }
        private int position;

        public int Position { get => position; set => position = value; }
    }
}
