/*
 * Holds one account ID with four integer switch flags as plain settable properties, with no logic
 * or defaults.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    public class WhiteListInfo
    { 
        public long AccountId { get; set; }
         
        public int CreativeCategorySwitch { get; set; }

        public int AllianceAccount { get; set; } 

        public int ActionbarClickUrlSwitch { get; set; }

        public int AdPhotoPlayedT3sUrlSwitch { get; set; }
    }
}
