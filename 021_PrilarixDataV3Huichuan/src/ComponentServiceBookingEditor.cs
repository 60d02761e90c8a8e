/*
 * Declares the columns of a component editor table: a component ID, two text fields and one link,
 * each stored read-only and exposed by a getter property.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentServiceBookingEditor : ComponentEditorTable
    {
        private readonly Column componentId;
        private readonly Column textText1;
        private readonly Column textText2;
        private readonly Column urlLink1;

        public Column ComponentID => componentId;

        public Column Text_text_1 => textText1;

        public Column Text_text_2 => textText2;

        public Column Url_link_1 => urlLink1;

    }
}
