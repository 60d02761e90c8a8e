/*
 * Declares the columns of a component editor table: four pictures, each as a URL column and an ID
 * column, plus a component ID. It also has four groups, each made of two text columns followed by
 * one link column. Every column sits in a read-only field and is exposed by a getter property.
 */
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentGoodsWindowEditor : ComponentEditorTable
    {
        /// <summary>
        /// Picture columns come in URL/ID pairs numbered 1 to 4, so adding a fifth picture means
        /// adding both fields and both properties.
        /// </summary>
        private readonly Column imageUrlPicture1;
        private readonly Column imageIdPicture1;
        private readonly Column imageUrlPicture2;
        private readonly Column imageIdPicture2;
        private readonly Column imageUrlPicture3;
        private readonly Column imageIdPicture3;
        private readonly Column imageUrlPicture4;
        private readonly Column imageIdPicture4;
        private readonly Column componentId;
        /// <summary>
        /// Text and link fields run text, text, link in each group, so group n holds texts 2n-1 and
        /// 2n and link n; for n = 3 that is texts 5 and 6 with link 3.
        /// </summary>
        private readonly Column textText1;
        private readonly Column textText2;
        private readonly Column urlLink1;
        private readonly Column textText3;
        private readonly Column textText4;
        private readonly Column urlLink2;
        private readonly Column textText5;
        private readonly Column textText6;
        private readonly Column urlLink3;
        private readonly Column textText7;
        private readonly Column textText8;
        private readonly Column urlLink4;

        public Column Image_url_picture_1 => imageUrlPicture1;

        public Column Image_id_picture_1 => imageIdPicture1;

        public Column Image_url_picture_2 => imageUrlPicture2;

        public Column Image_id_picture_2 => imageIdPicture2;

        public Column Image_url_picture_3 => imageUrlPicture3;

        public Column Image_id_picture_3 => imageIdPicture3;

        public Column Image_url_picture_4 => imageUrlPicture4;

        public Column Image_id_picture_4 => imageIdPicture4;

        public Column ComponentID => componentId;

        public Column Text_text_1 => textText1;

        public Column Text_text_2 => textText2;

        public Column Url_link_1 => urlLink1;

        public Column Text_text_3 => textText3;

        public Column Text_text_4 => textText4;

        public Column Url_link_2 => urlLink2;

        public Column Text_text_5 => textText5;

        public Column Text_text_6 => textText6;

        public Column Url_link_3 => urlLink3;

        public Column Text_text_7 => textText7;

        public Column Text_text_8 => textText8;

        public Column Url_link_4 => urlLink4;

    }
}
