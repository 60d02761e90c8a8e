// Written because ModuleNewCopy.LoadData is marked [Method(retry = 3)] and no part holds that attribute:
// the marker with the one field its caller sets. Nothing here re-runs the method; LoadData runs once.
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MethodAttribute : Attribute
    {
        public int retry;
    }
}
