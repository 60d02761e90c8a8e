/*
 * Holds one tab's fill text, description and ID as a lite grid item, keyed by its ID as text. Copy
 * duplicates these three values and the show-description flag from another instance.
 */
using Prilarix.Control;

namespace Prilarix.Editor.BaiduSEM.Model
{
    public class TabModel : Prilarix.ExControl.ExGridLiteItem
    {
        public override string GetKey()
        {
            // An ID of 7 gives the key "7"; the text fields play no part in it.
            return id.ToString();
        }

        /// <summary>
        /// The fields are public, so writing tabFill, id or tabDesc directly skips the
        /// NotifyPropertyChanged call that the matching property makes.
        /// </summary>
        public string tabFill;

        public string TabFill
        {
            get { return tabFill; }
            set
            {
                tabFill = value;
                NotifyPropertyChanged("TabFill");
            }
        }

        public int id;

        public string tabDesc;

        public string TabDesc
        {
            get { return tabDesc; }
            set
            {
                tabDesc = value;
                NotifyPropertyChanged("TabDesc");
            }
        }

        public int ID
        {
            get { return id; }
            set
            {
                id = value;
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// 是否展示描述
        /// </summary>
        bool vIsShowDesc = false;

        /// <summary>
        /// 状态
        /// </summary>
        public bool IsShowDesc
        {
            get { return vIsShowDesc; }
            set
            {
                // Stored without notification, unlike the other three properties.
                vIsShowDesc = value;
            }
        }


        /// <summary>
        /// 拷贝数据
        /// </summary>
        /// <param name="aSource">数据源</param>
        public void Copy(TabModel aSource)
        {
            // A null source changes nothing; otherwise every value goes through its property
            // setter.
            if (aSource != null)
            {
                ID = aSource.ID;
                TabDesc = aSource.TabDesc;
                TabFill = aSource.TabFill;
                IsShowDesc = aSource.IsShowDesc;
            }
        }
    }
}
