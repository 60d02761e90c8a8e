/*
 * Holds the integer value of one hour cell in the schedule grid and raises PropertyChanged named
 * "Value" whenever it is assigned, so bound views can refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Model
{
   public class MScheduleValue: INotifyPropertyChanged
   {
       private int value;
       public int Value
       {
           get => value;
           set
           {
               this.value = value;
               // Raised on every assignment, even when the new value equals the old one.
               OnPropertyChanged("Value");
           }
       }

       #region INotifyPropertyChanged

           public event PropertyChangedEventHandler PropertyChanged;

       private void OnPropertyChanged(string info)
           {
               if (PropertyChanged != null)
               {
                   PropertyChanged(this, new PropertyChangedEventArgs(info));
               }
           }

       #endregion
   }
}
