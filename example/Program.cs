// Does the host's part: loads bars from a file in NinjaTrader's text import format
// (yyyyMMdd HHmmss;open;high;low;close;volume), puts a new QuadeNo on them from State.SetDefaults on,
// and lists the chart's drawn objects, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;

class Program
{
    static void Main(string[] args)
    {
        var bars 										= File.ReadLines(args[0]).Where(line => line.Trim() != "").Select(line => line.Split(';')).Select(f =>
            (DateTime.ParseExact(f[0], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture),
             double.Parse(f[2], CultureInfo.InvariantCulture), double.Parse(f[3], CultureInfo.InvariantCulture), double.Parse(f[5], CultureInfo.InvariantCulture)));

        QuadeNo indicator 								= new QuadeNo();
        indicator.Run(bars);

        foreach (DrawingTool tool in indicator.DrawObjects.Values)
        {
            Console.WriteLine(string.Join(" ", tool.Kind, tool.Tag, tool.StartTime.ToString("yyyy-MM-dd HH:mm"), tool.EndTime.ToString("yyyy-MM-dd HH:mm"),
                tool.StartY, tool.EndY, Serialize.BrushToString(tool.AreaBrush ?? tool.Brush), tool.AreaOpacity, tool.Text, tool.DashStyle, tool.Width));
        }
    }
}
