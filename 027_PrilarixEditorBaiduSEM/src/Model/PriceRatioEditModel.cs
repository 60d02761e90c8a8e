namespace Prilarix.Editor.BaiduSEM.Model
{
    public class DataFlowData
    {
        public int dataFlow { get; set; }

        /// <summary>
        /// No constructor sets this array, so it stays null until assigned.
        /// </summary>
        public int[] transType { get; set; }
    }

    public class Scope
    {
        public long levelId { get; set; }
        public int level { get; set; }
    }

    /// <summary>
    /// The ratios are plain doubles. The 1-1000 range in the summaries is not checked here, so
    /// callers must keep values within it.
    /// </summary>
    public class PriceRatioEditModel
    {
        /// <summary>
        /// This defaults to false, so a new model starts disabled.
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// 广泛出价系数 范围 1-1000
        /// </summary>
        public double BroadRatio { get; set; }

        /// <summary>
        /// 短语出价系数 范围 1-1000
        /// </summary>
        public double PhraseRatio { get; set; }

        /// <summary>
        /// 精确出价系数 范围 1-1000
        /// </summary>
        public double ExactRatio { get; set; }

        /// <summary> The ratio the edit sets (BGroup.EditRatio skips a row already at that value). </summary>
        public PriceRatioEditType EditType { get; set; }

        /// <summary>
        /// The ratio columns the edit writes; by default the three that BGroup.EditRatio maps (a choice: no caller sets it).
        /// </summary>
        public System.Collections.Generic.List<Prilarix.Data.V3.Column> EditColumns { get; set; } = new System.Collections.Generic.List<Prilarix.Data.V3.Column>
        {
            Prilarix.Data.V3.Sem.GroupEditor.ExactRotio, Prilarix.Data.V3.Sem.GroupEditor.PhraseRotio, Prilarix.Data.V3.Sem.GroupEditor.AbroadRotio
        };
    }

    /// <summary> Which match type's ratio an edit sets (numbers chosen, in the model's order). </summary>
    public enum PriceRatioEditType
    {
        Broad,
        Phrase,
        Exact
    }
}
