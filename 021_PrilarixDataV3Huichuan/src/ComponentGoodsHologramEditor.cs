/*
 * Declares the columns of a component editor table: one picture as a URL and ID pair, a component
 * ID, five text fields and one link. Each column is held in a read-only field and exposed through
 * a getter property of the same type.
 */
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentGoodsHologramEditor : ComponentEditorTable
    {
        private readonly Column imageUrlPicture1;
        private readonly Column imageIdPicture1;
        private readonly Column componentId;
        private readonly Column textText1;
        private readonly Column textText2;
        private readonly Column textText3;
        private readonly Column textText4;
        private readonly Column textText5;
        private readonly Column urlLink1;

        /// <summary>
        /// Each property returns its backing field directly, so callers get the same Column object
        /// on every read.
        /// </summary>
        public Column Image_url_picture_1 => imageUrlPicture1;

        public Column Image_id_picture_1 => imageIdPicture1;

        public Column ComponentID => componentId;

        public Column Text_text_1 => textText1;

        public Column Text_text_2 => textText2;

        public Column Text_text_3 => textText3;

        public Column Text_text_4 => textText4;

        public Column Text_text_5 => textText5;

        public Column Url_link_1 => urlLink1;
    }
}
