// Stand-in for the NinjaTrader 8 GUI types that QuadeNo's settings name: the Display attributes' resource
// type, the dash styles, the brush serializer that workspaces and templates use, the price scale side and the font.
using System.Globalization;
using System.Windows.Media;

namespace NinjaTrader.Custom
{
    public class Resource
    {
    }
}

namespace NinjaTrader.Gui
{
    public enum DashStyleHelper
    {
        DashDot
    }

    public static class Serialize
    {
        // A brush is written as #AARRGGBB and read back to the same colour.
        public static string BrushToString(Brush brush)
        {
            return "#" + brush.Argb.ToString("X8");
        }

        public static Brush StringToBrush(string value)
        {
            return new Brush(uint.Parse(value.TrimStart('#'), NumberStyles.HexNumber));
        }
    }
}

namespace NinjaTrader.Gui.Chart
{
    public enum ScaleJustification
    {
        Right
    }
}

namespace NinjaTrader.Gui.Tools
{
    public class SimpleFont
    {
        public SimpleFont(string family, double size)
        {
            Family									= family;
            Size									= size;
        }

        public string Family { get; set; }
        public double Size { get; set; }
        public bool Bold { get; set; }
    }
}
