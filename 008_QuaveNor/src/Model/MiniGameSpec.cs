/*
 * Holds one tracking parameter string, is referenced by LinkPageSpec and PageSpecType, and stays
 * null until set.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class MiniGameSpec
    {
        private string miniGameTrackingParameter;

        /// <remarks/>
        public string MiniGameTrackingParameter
        {
            get
            {
                return this.miniGameTrackingParameter;
            }
            set
            {
                this.miniGameTrackingParameter = value;
            }
        }
    }
}
