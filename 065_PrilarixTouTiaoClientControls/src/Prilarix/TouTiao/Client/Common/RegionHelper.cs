/*
 * Loads a region list once from JSON configuration into a static flat list of RegionData, then
 * appends four grouping entries whose Children hold region ids. RegionData carries a nullable
 * check state that raises PropertyChanged on every set, so bound views can follow it. RegionResult
 * and RegionItem mirror the JSON shape that Init deserializes. AllRegions stays empty until Init
 * has run.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prilarix.TouTiao.Client.Common
{
    public partial class RegionHelper
    {
        //地区
        public static RegionResult regions = null;
        public static List<RegionData> AllRegions = new List<RegionData>();
        /// <summary>
        /// These arrays become the Children of the group entries by reference, so editing one also
        /// changes that group entry.
        /// </summary>
        public static int[] easternRegion = new int[] { 11, 37, 13, 12, 21, 32, 33, 35, 31, 44, 46 };
        public static int[] centralRegion = new int[] { 34, 23, 22, 15, 14, 42, 43, 36, 45, 41 };
        public static int[] westernRegion = new int[] { 61, 64, 62, 63, 51, 52, 53, 50, 65, 54 };
        public static int[] hmtRegion = new int[] { 810000, 820000, 710000 };

        /// <summary>
        /// The null check on regions makes repeat calls do nothing, so AllRegions never gets
        /// duplicate entries.
        /// </summary>
        public static void Init()
        {
            //地区列表 编号 id 地区名 name 地区完整名称 fullname 父类 parent 子集集合 children
            if (regions == null)
            {
                regions = MyJson.Deserialize<RegionResult>(Configuration.TouTiao_RegionJson);
                // Entries are added in the dictionary's enumeration order, and each Children array
                // is shared with the deserialized item rather than copied.
                foreach (RegionItem r in regions.data.Values)
                {
                    AllRegions.Add(new RegionData()
                    {
                        Name = r.name,
                        FullName = r.full_name,
                        Id = r.id,
                        Level = r.level,
                        Parent = r.parent,
                        Children = r.children
                    });
                }
                // The four group entries use ids 1 to 4 with level 0 and parent 0, and come after
                // all deserialized regions.
                AllRegions.Add(new RegionData() { Name = "东部地区", Id = 1, Level = 0, Parent = 0, Children = easternRegion });
                AllRegions.Add(new RegionData() { Name = "中部地区", Id = 2, Level = 0, Parent = 0, Children = centralRegion });
                AllRegions.Add(new RegionData() { Name = "西部地区", Id = 3, Level = 0, Parent = 0, Children = westernRegion });
                AllRegions.Add(new RegionData() { Name = "港台地区", Id = 4, Level = 0, Parent = 0, Children = hmtRegion });
            }
        }
    }

    public class RegionData : INotifyPropertyChanged
    {
        public string Name { get; set; }
        public string FullName { get; set; }

        public int Id { get; set; }
        public int Level { get; set; }
        public int Parent { get; set; }
        public int[] Children { get; set; }

        /// <summary>
        /// Nullable, so a third state besides true and false is possible; it starts as false.
        /// </summary>
        private bool? isChecked = false;
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                // The notification fires even when the new value equals the old one.
                isChecked = value;
                NotifyPropertyChanged(nameof(IsChecked));
            }
        }

        #region 绑定机制
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(String property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }

    public class RegionResult
    {
        public int code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Init reads only the values; the keys are not used.
        /// </summary>
        public Dictionary<int, RegionItem> data { get; set; }
    }

    public class RegionItem
    {
        public int id { get; set; }
        public int level { get; set; }
        public string name { get; set; }
        public int parent { get; set; }
        public int[] children { get; set; }
        public string full_name { get; set; }
    }
}
