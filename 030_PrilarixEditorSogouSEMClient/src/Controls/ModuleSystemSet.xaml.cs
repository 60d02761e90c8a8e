using System;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// The "系统设置" popup of MainControl; no part held this client's view: written in the form of
    /// the Baidu SEM editor's ModuleSystemSet, with its two folder buttons that name no hidden text.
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
            catch (Exception ex) { LogHelper.Log.Error("[ModuleSystemSet.OpenFolder]", ex); }
        }

        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
