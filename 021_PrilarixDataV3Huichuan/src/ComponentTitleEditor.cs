/*
 * Declares an editor table's columns, a component ID and a title, each exposed read-only by a
 * getter.
 */
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentTitleEditor : ComponentEditorTable
    {
        private readonly Column componentId;
        private readonly Column title;

        public Column ComponentID => componentId;

        public Column Title => title;
    }
}
