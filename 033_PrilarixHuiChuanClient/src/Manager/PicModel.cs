/*
 * Holds one picture's id, URL and procedural style, plus its width and height, which are stored as
 * strings.
 */
using Prilarix.HuiChuan.Model;
using log4net;
using System.Drawing.Imaging;

namespace Prilarix.HuiChuan.Client.Manager
{
    public class PicModel
    {
        public string PicId { get; set; }

        public string PicUrl { get; set; }

        public EProceduralStyle Style { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }
    }
}
