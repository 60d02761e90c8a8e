/*
 * Popup that reports a string result and offers a contact button. The click handler opens the help
 * resource through Process.Start and logs any failure. GetValue, SetValue and ResultFilter all act
 * on the one Result object created in the constructor.
 */
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModulePermission.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePermission : UserControlPopup, IResultFilter<string>
    {
        public ModulePermission()
        {
            // Result has a private setter and is assigned only here, so it is set before the XAML
            // loads and stays the same object afterwards.
            this.Result = new Result<string>();
            InitializeComponent();
            this.Button_Contact.Click += Button_Contact_Click;
        }

        private void Button_Contact_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Process.Start can throw if the target cannot be opened, and the catch logs the
                // error so the click does not crash the UI.
                Process.Start(Resource.Img_HelpOnLine);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("Button_Contact_Click:", ex);
            }
        }


        public Result<string> Result { get; private set; }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        public Result<string> GetValue()
        {
            return this.Result.Success();
        }

        public void SetValue(string data)
        {
            this.Result.Success(data);
        }
    }
}
