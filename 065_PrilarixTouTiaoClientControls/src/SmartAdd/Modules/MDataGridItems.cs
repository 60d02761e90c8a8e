/*
 * Grid row holding one account's saved strategy details, keyed by strategy name and given a new
 * identifier when constructed.
 */
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    public class MDataGridItems : Prilarix.ExControl.ExGridLiteItem
    {
        public string Guid { get; set; }
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public string StrategyName { get; set; }
        public string StrategyData { get; set; }
        public string AddStrategyTime { get; set; }
        public string StrategyType { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// Two rows with the same StrategyName return equal keys even though each gets its own
        /// Guid.
        /// </summary>
        public override string GetKey()
        {
            return StrategyName;
        }

        public MDataGridItems()
        {
            Guid = Prilarix.Common.MyGuid.NewGuid();
        }
    }
}
