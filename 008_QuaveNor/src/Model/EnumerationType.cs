/*
 * Pairs a value string with a description string; both are stored unchanged and are null until
 * set.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class EnumerationType
    {
        /// <summary>
        /// The property setter's implicit parameter is also called value, which is why the setter
        /// must write through this.value to reach this field.
        /// </summary>
        private string value;
        private string description;

        /// <remarks/>
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <remarks/>
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
    }
}
