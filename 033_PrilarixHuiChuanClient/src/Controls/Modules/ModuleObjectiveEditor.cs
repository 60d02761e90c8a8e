/*
 * A popup editor over a collection of ModuleObject items. ResultFilter returns whatever GetValue
 * produces, and GetValue builds a new, empty Result on each call instead of returning the Result
 * property.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls.Models;
using QuaveNor.Ellanix;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// Interaction logic for ModuleObjectiveEditor.xaml
    /// </summary>
    public partial class ModuleObjectiveEditor : UserControlPopup, IResultFilter<ObservableCollection<ModuleObject>>
    {


        public ModuleObjectiveEditor()
        {
            InitializeComponent();
        }

        public Result<ObservableCollection<ModuleObject>> Result { get; private set; } = new Result<ObservableCollection<ModuleObject>>();
        public Result<ObservableCollection<ModuleObject>> GetValue()
        {
            return new Result<ObservableCollection<ModuleObject>>();
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(ObservableCollection<ModuleObject> data)
        {
            // Builds a local collection holding one ModuleObject whose Content is a fresh
            // ModuleObjectEditor. The incoming data argument is not read here.
            ObservableCollection<ModuleObject> mydata = new ObservableCollection<ModuleObject>();

            
            mydata.Add(new ModuleObject() { Acc = "预期达成率*", IsSet = "true", Content = new ModuleObjectEditor() });     
           
        }


        public void loaddate()
        {
            
        }

    }
}
