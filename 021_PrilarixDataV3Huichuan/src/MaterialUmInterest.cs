/*
 * Describes a table with Id, Name and ParentId columns, each stored in a readonly field and
 * returned by a get-only property.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialUmInterest;


namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialUmInterest : Table
    {
        readonly Column _id;

        readonly Column _name;

        readonly Column _parentId;

        public Column Id { get { return _id; } }

        public Column Name { get { return _name; } }

        public Column ParentId { get { return _parentId; } }
    }
}
