/*
 * Holds a single image string, returned exactly as set and null until assigned.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class CreativeFormsImage
    {
        private string image;

        /// <remarks/>
        public string Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

    }
}
