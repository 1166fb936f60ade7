// Stand-in for the WPF value types that NinjaTrader's drawing calls take (TextAlignment, Brush, Brushes).
// WPF itself is not rebuilt: a brush is only its colour, as ARGB.
namespace System.Windows
{
    public enum TextAlignment
    {
        Center
    }
}

namespace System.Windows.Media
{
    public record Brush(uint Argb);

    public static class Brushes
    {
        public static readonly Brush Red 				= new Brush(0xFFFF0000);
        public static readonly Brush Yellow 			= new Brush(0xFFFFFF00);
        public static readonly Brush Green 				= new Brush(0xFF008000);
        public static readonly Brush Purple 			= new Brush(0xFF800080);
        public static readonly Brush Orange 			= new Brush(0xFFFFA500);
        public static readonly Brush Blue 				= new Brush(0xFF0000FF);
        public static readonly Brush White 				= new Brush(0xFFFFFFFF);
        public static readonly Brush Wheat 				= new Brush(0xFFF5DEB3);
        public static readonly Brush OrangeRed 			= new Brush(0xFFFF4500);
        public static readonly Brush Transparent 		= new Brush(0x00FFFFFF);
    }
}
