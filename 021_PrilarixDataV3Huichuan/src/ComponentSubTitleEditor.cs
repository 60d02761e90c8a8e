/*
 * Declares two column sets with the same members, a component ID and a subtitle. One is for an
 * editor table and one for a plain component table, and each exposes read-only fields through
 * getters.
 */
using Prilarix.Data.V3;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentSubTitleEditor : ComponentEditorTable
    {
        private readonly Column componentId;
        private readonly Column subTitle;

        public Column ComponentID => componentId;

        public Column SubTitle => subTitle;
    }

    public class ComponentSubTitle : ComponentTable
    {
        private readonly Column componentId;
        private readonly Column subTitle;

        public Column ComponentID => componentId;

        public Column SubTitle => subTitle;
    }
}
