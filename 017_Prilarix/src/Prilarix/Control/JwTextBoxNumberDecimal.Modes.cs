using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    // JwTextBoxNumberDecimal's number modes (033 GroupEdit's view: NumberDecimalMode="NumberDecimal").
    public enum ENumberDecimalMode
    {
        NumberDecimal
    }

    public partial class JwTextBoxNumberDecimal
    {
        public ENumberDecimalMode NumberDecimalMode { get; set; }

        // Whether the number takes decimals, and how many.
        public bool HasDecimal { get; set; }

        public int DecimalDigits { get; set; }

        // The icon shown beside the watermark.
        public BitmapImage WatermarkIcon { get; set; }

        // The unit shown with the number (033 ModuleSetPrice: "元", "元/千次").
        public string Unit { get; set; }
    }
}
