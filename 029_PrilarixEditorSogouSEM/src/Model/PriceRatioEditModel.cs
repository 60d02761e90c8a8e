namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// Holds one ratio for each match type plus a flag that turns the whole setting on or off.
    /// </summary>
    public class PriceRatioEditModel
    {
        /// <summary>
        /// All ratios start at 0 and IsEnable starts false, so a new instance changes nothing until
        /// it is filled in.
        /// </summary>
        public PriceRatioEditModel()
        {
            
        }

        /// <summary>
        /// 启用
        /// </summary>
        public bool IsEnable { get; set; }
        
        /// <summary>
        /// 广泛比例
        /// </summary>
        public double BroadRatio { get; set; }

        /// <summary>
        /// 短语比例
        /// </summary>
        public double PhraseRatio { get; set; }

        /// <summary>
        /// 精确比例
        /// </summary>
        public double ExactRatio { get; set; }
    }
}
