/*
 * Describes an app category table with four columns, Id, Name, ParentId and Level, each a readonly
 * field behind a get-only property.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialAppCategory;


namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialAppCategory : Table
    {
        readonly Column _id;

        readonly Column _name;

        readonly Column _parentId;

        readonly Column _level;

        /// <summary>
        /// Each property only returns its field; there is no setter.
        /// </summary>
        public Column Id { get { return _id; } }

        public Column Name { get { return _name; } }

        public Column ParentId { get { return _parentId; } }

        public Column Level { get { return _level; } }
    }
}
