/*
 * Holds three independent strings: a name, a thumb and an image. Each is stored and returned
 * unchanged. Nothing ties the thumb to the image, so keeping them consistent is left to whatever
 * code fills the object.
 */
namespace QuaveNor.Model
{
    /// <remarks/>
    public class AdcreativeSampleImageType
    {
        private string name;
        private string thumb;
        private string image;

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <remarks/>
        public string Thumb
        {
            get
            {
                return this.thumb;
            }
            set
            {
                this.thumb = value;
            }
        }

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
