/*
 * A SearchKey subclass that also stores one untyped value, which stays null until SetValue is
 * called and which GetValue returns.
 */
using System.Collections.Concurrent;
using Prilarix.Common;
using Prilarix.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Data.SqlClient;
using log4net;
using Prilarix.Data.PagerSkins;
using System.Data.OleDb;
using Logging;
using Prilarix.Data.Plugin;
using System.Data.SQLite;
using System.Runtime.Caching;

namespace SearchKeys
{
    internal class ValubrilaViaKey : SearchKey
    {
        private object value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetValue()
        {
            return this.value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(object o)
        {
            this.value = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValubrilaViaKey(int o)
        {
            // Key gets o slots, all null; o = 0 gives an empty key, and a negative o makes the
            // array allocation throw.
            this.Key = new object[o];
        }
    }
}
