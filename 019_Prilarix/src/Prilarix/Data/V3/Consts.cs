namespace Prilarix.Data.V3
{
    /// <summary>
    /// Counts the Bll batches write by (029 BPlan's word delete flushes every SameCount rows).
    /// </summary>
    public static class Consts
    {
        // A choice: the 10000-row threshold the sibling batches flush at.
        public const int SameCount = 10000;
    }
}
