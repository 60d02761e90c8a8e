namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// Default values a batch-added row gets (written from BBatchWorkData.UArrayBuilder, its only caller).
    /// </summary>
    public static class DefModel
    {
        /// <summary>
        /// The schedule a batch-added plan gets: the one SogouCsvImport gives a new plan whose source has none
        /// (chosen from that caller, to review).
        /// </summary>
        public const string PlanSchedule = "nnnnnnnnnnnnnnnnnnnnnnnnn";
    }
}
