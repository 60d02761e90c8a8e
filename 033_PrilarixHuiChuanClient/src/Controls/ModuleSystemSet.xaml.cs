using System;
using System.Diagnostics;
using System.IO;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The "系统设置" popup of MainControl; no part held this client's view: written in the form of the
    /// Sogou SEM editor's ModuleSystemSet, with its two folder buttons.
    /// </summary>
    public partial class ModuleSystemSet : UserControlPopup
    {
        public ModuleSystemSet()
        {
            InitializeComponent();
            JwButton_DataBasePath.Click += (s, e) => OpenFolder(Prilarix.Data.Config.UserPath);
            JwButton_ProgramPath.Click += (s, e) => OpenFolder(AppDomain.CurrentDomain.BaseDirectory);
        }

        private static void OpenFolder(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    Process.Start(path);
                }
            }
            catch (Exception ex) { Prilarix.HuiChuan.Client.Log.Logger.Error("[ModuleSystemSet.OpenFolder]", ex); }
        }

        /// <summary>
        /// The window holds no setting to save: its OK closes it as a success, as the other clients'
        /// system-set windows answer (GetValue's success).
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
