// Stand-in for NinjaTrader 8's drawing tools, with exactly the calls QuadeNo makes. The chart is a renderer
// and is not rebuilt: each drawn object is kept on its indicator under its tag, with the values passed,
// and a later draw with the same tag replaces it, as on a chart.
using System;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.DrawingTools
{
    public class DrawingTool
    {
        public string Kind { get; set; }
        public string Tag { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public double StartY { get; set; }
        public double EndY { get; set; }
        public Brush Brush { get; set; }
        public Brush AreaBrush { get; set; }
        public int AreaOpacity { get; set; }
        public string Text { get; set; }
        public DashStyleHelper DashStyle { get; set; }
        public int Width { get; set; }
    }

    /// <summary>
    /// Each method here returns nothing and drops the arguments that only affect rendering
    /// (auto-scale, pixel offset, font, alignment, outline, panel), unlike NinjaTrader, whose Draw
    /// methods return the drawing object they create or update.
    /// </summary>
    public static class Draw
    {
        private static void Keep(Indicator owner, string kind, string tag, DrawingTool tool)
        {
            tool.Kind 									= kind;
            tool.Tag 									= tag;
            owner.DrawObjects[tag] 						= tool;
        }

        public static void Text(Indicator owner, string tag, bool isAutoScale, string text, DateTime time, double y, int yPixelOffset,
            Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
        {
            Keep(owner, "Text", tag, new DrawingTool { Text = text, StartTime = time, StartY = y, Brush = textBrush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
        }

        public static void Rectangle(Indicator owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY,
            Brush brush, Brush areaBrush, int areaOpacity, bool onPricePanel)
        {
            Keep(owner, "Rectangle", tag, new DrawingTool { StartTime = startTime, StartY = startY, EndTime = endTime, EndY = endY, Brush = brush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
        }

        public static void Line(Indicator owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY,
            Brush brush, DashStyleHelper dashStyle, int width)
        {
            Keep(owner, "Line", tag, new DrawingTool { StartTime = startTime, StartY = startY, EndTime = endTime, EndY = endY, Brush = brush, DashStyle = dashStyle, Width = width });
        }

        public static void RegionHighlightY(Indicator owner, string tag, bool isAutoScale, double startY, double endY, Brush brush, Brush areaBrush, int areaOpacity)
        {
            Keep(owner, "RegionHighlightY", tag, new DrawingTool { StartY = startY, EndY = endY, Brush = brush, AreaBrush = areaBrush, AreaOpacity = areaOpacity });
        }
    }
}
