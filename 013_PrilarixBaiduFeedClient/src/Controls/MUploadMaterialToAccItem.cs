/*
 * Represents one row in a grid that pairs a selected material with an account, and gives the grid
 * a unique key and cell values looked up by column name. The constructor fills the display fields
 * from the account and material it receives. Each display property raises a change notification
 * whenever it is set.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.Account;
using System;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
        /// 数据模型
        /// </summary>
        public class MUploadMaterialToAccItem : ExGridMemItem
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// 得到主键值
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // The key is the Guid created in the constructor, so two rows built from the same
            // account and material still get different keys.
            return this.Guid;
        }

        /// <summary>
        /// 得到列值
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public override object GetColumnValue(string aColumnName)
        {
            // Column names are matched exactly, including case; any other name falls through to
            // null.
            switch (aColumnName)
            {
                case "MaterialName":
                    return this.MaterialName;
                case "AccName":
                    return this.AccName;
                case "Error":
                    return this.Error;
                case "Status":
                    return this.Status;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aAccItem"></param>
        /// <param name="aMaterialItem"></param>
        public MUploadMaterialToAccItem(AccItem aAccItem, MSelectMaterialItem aMaterialItem)
        {
            // A new Guid is made for each instance and becomes the row key that GetKey returns.
            this.Guid = MyGuid.NewGuid();
            this.MaterialItem = aMaterialItem;
            this.AccItem = aAccItem;
            this.MaterialName = aMaterialItem.MaterialName;
            // The account label is the name followed by the id in brackets; for example, AName
            // "Shop" and Aid 123 give "Shop[123]".
            this.AccName = $"{aAccItem.AName}[{aAccItem.Aid}]";
            this.Error = string.Empty;
            // Each row starts with an empty Error and a Status of 0.
            this.Status = 0;
        }

        public MSelectMaterialItem MaterialItem { get; set; }

        public AccItem AccItem { get; set; }

        public string MaterialName
        {
            get
            {
                return this.mMaterialName;
            }

            set
            {
                this.mMaterialName = value;
                // The name passed to NotifyPropertyChanged is a literal string, so it has to stay
                // the same as the property name when either one is renamed.
                this.NotifyPropertyChanged("MaterialName");
            }
        }
        private string mMaterialName;

        public string AccName
        {
            get
            {
                return this.mAccName;
            }

            set
            {
                this.mAccName = value;
                this.NotifyPropertyChanged("AccName");
            }
        }
        private string mAccName;

        public string Error
        {
            get
            {
                return this.mError;
            }

            set
            {
                this.mError = value;
                this.NotifyPropertyChanged("Error");
            }
        }
        private string mError;

        public int Status
        {
            get
            {
                return this.mStatus;
            }

            set
            {
                this.mStatus = value;
                this.NotifyPropertyChanged("Status");
            }
        }
        private int mStatus;
    }
}
