/*
 * Declares a Table subclass exposing three get-only Column properties, never assigned here.
 */
using QuaveNor.V3;

namespace Prilarix.Data.V3.Ellanix
{
    public class AddParameter : Table
    {
        public Column Plat { get; }

        public Column AccountId { get; }

        public Column UpdateTime { get; }
    }
}
