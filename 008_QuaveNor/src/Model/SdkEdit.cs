/*
 * Holds an app record in an edit form and an info form with the same four properties, and converts
 * between them by copying each value. A round trip in either direction gives back equal values.
 */
using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    public class SdkEdit
    {
        public long? Id { get; set; }

        public string AppName { get; set; }
        
        public string AppNameCn { get; set; }
        
        public string PackageName { get; set; }

        /// <summary>
        /// 转换对象
        /// </summary>
        /// <returns></returns>
        public SdkInfo ToInfo()
        {
            // Id stays null when unset, and no check is made on the names or the package name.
            SdkInfo info = new ()
            {
                Id = Id,
                AppName = AppName,
                AppNameCn = AppNameCn,
                PackageName = PackageName
            };
            
            return info;
        }
    }

    public class SdkInfo
    {
        public long? Id { get; set; }

        public string AppName { get; set; }
        
        public string AppNameCn { get; set; }
        
        public string PackageName { get; set; }

        /// <summary>
        /// 转换对象
        /// </summary>
        /// <returns></returns>
        public SdkEdit ToEdit()
        {
            // Mirrors ToInfo field for field and returns a new object on each call.
            SdkEdit edit = new()
            {
                Id = Id,
                AppName = AppName,
                AppNameCn = AppNameCn,
                PackageName = PackageName
            };
            
            return edit;
        }
    }
}
