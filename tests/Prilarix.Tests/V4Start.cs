using System;
using System.Linq;
using System.Reflection;
using QuaveNor;

namespace Prilarix.Tests
{
    /// <summary>
    /// Runs a test behind the V4 start (QuaveNor.Ellanix.V4.SdkManager.Init), which sets the application's
    /// hooks (ConfigEvents); on dispose every hook is put back as it was, so other tests see them unset.
    /// </summary>
    internal sealed class V4Start : IDisposable
    {
        private readonly FieldInfo[] fields = typeof(ConfigEvents).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
        private readonly object[] saved;

        private V4Start()
        {
            saved = fields.Select(f => f.GetValue(null)).ToArray();
            QuaveNor.Ellanix.V4.SdkManager.Init(Prilarix.Common.EProduct.千川, "1.0.0.0");
        }

        internal static V4Start Run() => new V4Start();

        public void Dispose()
        {
            for (int i = 0; i < fields.Length; i++) fields[i].SetValue(null, saved[i]);
        }
    }
}
