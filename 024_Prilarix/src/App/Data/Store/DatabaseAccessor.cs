using System.Runtime.CompilerServices;

namespace App.Data.Store
{
    /// <summary>
    /// Instances carry no state; the static Semantics property is the useful member.
    /// </summary>
    public class DatabaseAccessor
    {
        public static SemanticModel Semantics
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Every call returns whatever SemanticModel.DataBase holds at that moment; nothing
                // is cached here.
                return SemanticModel.DataBase;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatabaseAccessor()
        {
        }
    }
}
