/*
 * Stores a full set of batch-add main data with a time value and a draft name.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using System;

    [Serializable]
    public class BatchAddTempData
    {

        public DateTime Time { get; set; }
        public BatchAddMainData Data { get; set; }

        public string DraftName { get; set; }
    }
}
