/*
 * Declares the editor-table form of the component description columns: a component ID and three
 * descriptions, each held read-only and returned by a getter. This matches the column set of
 * ComponentStructDescription.
 */
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class ComponentStructDescriptionEditor : ComponentEditorTable
    {
        private readonly Column componentId;
        private readonly Column description1;
        private readonly Column description2;
        private readonly Column description3;

        public Column ComponentID => componentId;

        public Column Description1 => description1;

        public Column Description2 => description2;

        public Column Description3 => description3;

    }
}
