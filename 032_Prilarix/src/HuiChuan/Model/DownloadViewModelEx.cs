/*
 * Exposes a download row as a grid item: the grid fetches cell values by column name through
 * GetColumnValue and identifies each row by the string from GetKey.
 */
using System;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Markup;

using System.Linq.Expressions;

namespace Prilarix.HuiChuan.Model
{
    public class DownloadViewModelEx : Prilarix.ExControl.ExGridMemItem
    {

        public override object GetColumnValue(string aColumnName)
        {
            // A null or blank column name yields null, while a non-blank name missing from the
            // switch yields String.Empty, so callers can tell the two cases apart.
            if (String.IsNullOrWhiteSpace(aColumnName))
                return null;

            switch (aColumnName)
            {
                case "ID":
                    return this.ID;
                case "AccId":
                    return this.AccId;
                case "Platform":
                    return this.Platform;
                case "AccName":
                    return this.AccName;
                case "PlanName":
                    return this.PlanName;
                case "GroupName":
                    return this.GroupName;
                case "VOnlineStatus":
                    return this.VOnlineStatus;
                case "VPlatform":
                    return this.VPlatform;
                case "VSyncStatus":
                    return this.VSyncStatus;
            }

            return String.Empty;
        }

        public override string GetKey()
        {
            // Joins the three numbers as decimal text with no separator, so Platform 1, AccId 23
            // and ID 4 give the key "1234".
            string key = this.Platform.ToString() + this.AccId.ToString() + this.ID.ToString();
            return key;
        }
 
         public long ID { get; set; }
         public long AccId { get; set; }
         public int Platform { get; set; }
         public string AccName { get; set; }
         public string PlanName { get; set; }
         public string GroupName { get; set; }
         public string VOnlineStatus { get; set; }
         public string VPlatform { get; set; }
         public string VSyncStatus { get; set; }
 
   }
 }
