/*
 * Pairs a plan match choice with an idea match choice for batch adding.
 */
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Models
{
    public class BatchAddMatchItem
    {
        public EBatchAddPlanMatch PlanMatch { get; set; }
        public EBatchAddIdeaMatch IdeaMatch { get; set; }
    } 
}
