using System.Runtime.CompilerServices;

namespace App.Data.Store
{
    /// <summary>
    /// Instances carry no state; the static Semantics property is the useful member.
    /// </summary>
    public class DatabaseAccessor
    {
        public static Prilarix.Data.V3.Sem Semantics
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Every call returns whatever Sem.DataBase (the SEM database) holds at that moment; nothing
                // is cached here.
                return Prilarix.Data.V3.Sem.DataBase;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DatabaseAccessor()
        {
        }
    }
}
