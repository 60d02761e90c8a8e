/*
 * Plain data holder pairing a save path with a list of account ids.
 */
using System.Collections.Generic;

namespace Prilarix.LanmeNia.Client.Controls
{
    public class ModuleSelAcccountAndSavePathModel
    {
            public string SavePath { get; set; }
            public List<string> AccountIds { get; set; }
    }
}
