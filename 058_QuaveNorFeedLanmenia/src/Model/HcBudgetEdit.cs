/*
 * Holds a batch budget update made of target ids, a budget amount and a force flag.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 更新预算
    /// </summary>
    public class HcBudgetEdit
    {
        public long[] Ids { get; set; } = new long[0];
        public bool force { get; set; }
        public double Budget { get; set; }

        public HcBudgetEdit()
        {
            // The force flag starts out true unless a caller sets it to false.
            force = true;
        }
    }
}
