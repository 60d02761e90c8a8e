/*
 * Region tree node with an optional numeric value, a name and two child arrays.
 */
#region

using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;

#endregion

namespace Prilarix.Editor.SogouSEM.Bll
{
    #region
    public class RegionTreeItem
    {
        #region members

        private int? _value;

        private string _name;

        private RegionTreeItem[] _children;

        private RegionTreeItem[] _cityList;

        #endregion

        #region properties

        public int? value
        {
            get => _value;
            set => _value = value;
        }

        public string name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// The getter returns cityList whenever it is non-null and falls back to _children only
        /// otherwise. The setter writes _children alone, so a value set here stays hidden while
        /// cityList is set.
        /// </summary>
        public RegionTreeItem[] children
        {
            get
            {
                if (cityList != null)
                {
                    return cityList;
                }

                return _children;
            }
            set => _children = value;
        }

        public RegionTreeItem[] cityList
        {
            get => _cityList;
            set => _cityList = value;
        }

        #endregion
    }

    #endregion
}
