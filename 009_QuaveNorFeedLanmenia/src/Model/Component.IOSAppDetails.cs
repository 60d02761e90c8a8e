/*
 * Holds a flat set of string values for one component, all as public auto-properties with no
 * logic, so callers may set or read them in any order. Every property starts as null until
 * assigned, and nothing checks a value or ties one value to another.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class Component_IOSAppDetails
    {
        public string c_text_text_1
        {
            get;
            set;
        }

        public string c_text_button_1
        {
            get;
            set;
        }

        public string c_text_text_3
        {
            get;
            set;
        }

        public string c_text_text_4
        {
            get;
            set;
        }

        public string c_text_text_2
        {
            get;
            set;
        }

        public string c_download_url_button_1
        {
            get;
            set;
        }

        public string c_image_url_button_1
        {
            get;
            set;
        }

        /// <summary>
        /// The image id is kept as a string here, unlike Component_ThreePictures where picture ids
        /// are long, so code moving ids between the two classes must convert them.
        /// </summary>
        public string c_image_id_button_1
        {
            get;
            set;
        }

        public string c_button_id_button_1
        {
            get;
            set;
        }

        /// <summary>
        /// The six pictures each pair a url with an id, but the two are set separately. A url can
        /// be present while its id is still null, so a reader should check both.
        /// </summary>
        public string c_image_url_picture_1
        {
            get;
            set;
        }

        public string c_image_id_picture_1
        {
            get;
            set;
        }

        public string c_image_url_picture_2
        {
            get;
            set;
        }

        public string c_image_id_picture_2
        {
            get;
            set;
        }

        public string c_image_url_picture_3
        {
            get;
            set;
        }

        public string c_image_id_picture_3
        {
            get;
            set;
        }

        public string c_image_url_picture_4
        {
            get;
            set;
        }

        public string c_image_id_picture_4
        {
            get;
            set;
        }

        public string c_image_url_picture_5
        {
            get;
            set;
        }

        public string c_image_id_picture_5
        {
            get;
            set;
        }

        public string c_image_url_picture_6
        {
            get;
            set;
        }

        public string c_image_id_picture_6
        {
            get;
            set;
        }
    }
}
