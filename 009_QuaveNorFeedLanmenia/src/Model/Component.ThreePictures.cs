/*
 * Holds text, link, image url and image id values as public auto-properties with no logic of their
 * own. The strings stay null until set, while the long ids start at 0.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// The numbered properties are declared in three runs of two texts and one link, but nothing in
    /// the class ties a text or a picture to a given link.
    /// </summary>
    public class Component_ThreePictures
    {
        public string c_text_text_1
        {
            get;
            set;
        }

        public string c_text_text_4
        {
            get;
            set;
        }

        public string c_click_url_link_1
        {
            get;
            set;
        }

        public string c_text_text_2
        {
            get;
            set;
        }

        public string c_text_text_5
        {
            get;
            set;
        }

        public string c_click_url_link_2
        {
            get;
            set;
        }

        public string c_text_text_3
        {
            get;
            set;
        }

        public string c_text_text_6
        {
            get;
            set;
        }

        public string c_click_url_link_3
        {
            get;
            set;
        }

        public string c_image_url_picture_1
        {
            get;
            set;
        }

        /// <summary>
        /// Because the id is a long, an unset id reads as 0, and that can't be told apart from a
        /// real id of 0.
        /// </summary>
        public long c_image_id_picture_1
        {
            get;
            set;
        }

        public string c_image_url_picture_2
        {
            get;
            set;
        }

        public long c_image_id_picture_2
        {
            get;
            set;
        }

        public string c_image_url_picture_3
        {
            get;
            set;
        }

        public long c_image_id_picture_3
        {
            get;
            set;
        }
    }
}
