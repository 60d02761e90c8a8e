/*
 * Wraps one grid data row that describes a video material and reads typed values from its columns.
 * The item key is the video id from the first key column, read as a long with 0 passed as the
 * fallback. Name and URL return "" when their column is null, and duration uses 0 as its fallback.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class VideoItem : ExGridDataItem
    {
        public override string GetKey()
        {
            // Items whose first key column gives the same id also get the same key string.
            return this.hcvideoid.ToString();
        }

        public long hcvideoid
        {
            get
            {
                return MyConvert.ToLong(Key[0].Value, 0);
            }
        }

        public string videoname
        {
            get
            {
                object name = this[FeedHuiChuan.Material_McVideo.VideoName];
                if (name == null)
                    return "";
                return name.ToString();
            }
        }

        public int duration
        {
            get
            {
                return MyConvert.ToInt(this[FeedHuiChuan.Material_McVideo.Duration], 0);
            } 
        }

        public string videourl
        {
            get
            {
                object url = this[FeedHuiChuan.Material_McVideo.VideoUrl];
                if (url == null)
                    return "";
                return url.ToString();
            }
        }
    }
}
