/*
 * Wraps the list of target grid rows as one serializable batch-add section.
 */
namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class BatchAddTargetData
    {
        public List<BatchAddTargetGridData> TargetList { get; set; }
    }
}
