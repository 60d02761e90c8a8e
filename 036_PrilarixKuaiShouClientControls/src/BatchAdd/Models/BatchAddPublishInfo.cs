/*
 * Holds a cancel flag and a list of selected indexes keyed by Int64 values, each a plain field
 * behind a read-write property with no checks.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using System;
    using System.Collections.Generic;

    public class BatchAddPublishInfo
    {
        private bool isCancel;
        public bool Cancel
        {
            get { return isCancel; }
            set { isCancel = value; }
        }

        /// <summary>
        /// Stays null until set, so readers must check before iterating.
        /// </summary>
        private List<QuaveNor.Ellanix.V4.SelectedIndex<Int64>> selectedindexes;
        public List<QuaveNor.Ellanix.V4.SelectedIndex<Int64>> SelectedIndexes
        {
            get { return selectedindexes; }
            set { selectedindexes = value; }
        }
    }
}
