/*
 * Feeds QuadeNo bar by bar with made-up sessions of 15-minute bars and checks the objects it
 * leaves in DrawObjects: one coloured box per phase with a volume label, mid-lines for three
 * phases, and a price band in the New York pre-market. Sessions builds the bars, At maps a bar
 * index to its time, and Drawn picks one kind of object in time order. Each bar's low is its index
 * and its high that index plus one, so each expected box is the phase's first index up to its last
 * index plus one.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
using Xunit;

public class QuadeNoTests
{
    /// <summary>
    /// 18:00 matches the Bars stub's session begin, so the phases line up with the indices in
    /// nFirst and nLast; At(4), for example, is 19:00.
    /// </summary>
    static readonly DateTime tSessionStart 				= new DateTime(2026, 12, 7, 18, 0, 0);

    // First and last bar of each phase in a session of 15-minute bars: session start, Asian pre-market and
    // session, London pre-market and session, New York pre-market and session.
    static readonly int[] nFirst 						= { 0, 8, 11, 36, 39, 60, 63 };
    /// <summary>
    /// The phases run back to back from bar 0 to bar 91, so bar 92, at 17:00, falls in none of
    /// them.
    /// </summary>
    static readonly int[] nLast 						= { 7, 10, 35, 38, 59, 62, 91 };

    static DateTime At(int bar)
    {
        return tSessionStart.AddMinutes(15 * bar);
    }

    // Sessions of 15-minute bars from 18:00 to 17:00, handed to the host's per-bar call: bar i spans i to i + 1 and trades 10.
    static QuadeNo Sessions(QuadeNo indicator, int count = 1)
    {
        for (int day = 0; day < count; day++)
        {
            // The next day's bar 0 at 18:00 follows this loop's last bar at 17:00, which lies
            // before the new session begin, so AddBar flags it as a new session's first bar.
            // Calling AddBar directly skips Run, so neither OnStateChange nor the licence check
            // runs first.
            for (int bar = 0; bar <= 92; bar++)
            {
                indicator.AddBar(At(bar).AddDays(day), bar + 1, bar, 10);
            }
        }
        return indicator;
    }

    static DrawingTool[] Drawn(QuadeNo indicator, string kind)
    {
        // Sorting by StartTime puts boxes, labels and lines in phase order, and across sessions in
        // day order; regions carry no time, so the stable OrderBy leaves them in the order the
        // dictionary yields them.
        return indicator.DrawObjects.Values.Where(d => d.Kind == kind).OrderBy(d => d.StartTime).ToArray();
    }

    [Fact]
    public void OnAChartItsDefaultsAreSetAndTheRefusedLicenceStopsItBeforeAnyBar()
    {
        StringWriter output 							= new StringWriter();
        // Captures the console, where Run writes the licence refusal.
        Console.SetOut(output);
        QuadeNo indicator 								= new QuadeNo();
        indicator.Run(new[] { (tSessionStart, 2.0, 1.0, 10.0) });

        Assert.Equal("QuadeNo", indicator.Name);
        Assert.True(indicator.IsOverlay);
        foreach (string part in new[] { "not licensed", "ABC123Trader", "ABC123SingleIndicator", "https://vendor.example", "register@vendor.example" })
        {
            Assert.Contains(part, output.ToString());
        }
        // CurrentBar stays -1 because Run returns before handing over the bar.
        Assert.Equal(-1, indicator.CurrentBar);
        Assert.Empty(indicator.DrawObjects);
    }

    [Fact]
    public void EachPhaseIsBoxedInItsColourOverItsHighAndLow()
    {
        DrawingTool[] boxes 							= Drawn(Sessions(new QuadeNo { BoxOpacity = 35 }), "Rectangle");

        Assert.Equal(new[] { Brushes.Red, Brushes.Yellow, Brushes.Green, Brushes.Purple, Brushes.Orange, Brushes.Blue, Brushes.White }, boxes.Select(b => b.AreaBrush));
        for (int phase = 0; phase < 7; phase++)
        {
            Assert.Equal((At(nFirst[phase]), At(nLast[phase])), (boxes[phase].StartTime, boxes[phase].EndTime));
            // Phase 2, bars 11 to 35, gives a box from 11.0 up to 36.0.
            Assert.Equal((nFirst[phase], nLast[phase] + 1.0, 35), (boxes[phase].StartY, boxes[phase].EndY, boxes[phase].AreaOpacity));
        }
    }

    [Fact]
    public void EachBoxCarriesItsPhaseVolumeAtItsTopLeft()
    {
        QuadeNo indicator 								= Sessions(new QuadeNo());
        DrawingTool[] labels 							= Drawn(indicator, "Text");

        // At 10 a bar, phase 2's 25 bars give 250 and each three-bar pre-market gives 30.
        Assert.Equal(new[] { "90", "30", "250", "30", "210", "30", "290" }, labels.Select(t => t.Text));
        Assert.Equal(Drawn(indicator, "Rectangle").Select(b => (b.StartTime, b.EndY)), labels.Select(t => (t.StartTime, t.StartY)));
    }

    [Fact]
    public void MidLinesRunAheadFromTheirPhaseStart()
    {
        DrawingTool[] lines 							= Drawn(Sessions(new QuadeNo { ProjectAheadInHours = 5, MidLineWidth = 3, MidLineColor = Brushes.Blue }), "Line");

        int[] phases 									= { 2, 4, 5 };	// Asian session, London session, New York pre-market
        Assert.Equal(3, lines.Length);
        for (int k = 0; k < 3; k++)
        {
            int phase 									= phases[k];
            double dMid 								= (nFirst[phase] + nLast[phase] + 1) / 2.0;
            // Phase 4, bars 39 to 59, gives (39 + 59 + 1) / 2 = 49.5, drawn flat from At(39) to
            // five hours later.
            Assert.Equal((At(nFirst[phase]), At(nFirst[phase]).AddHours(5), dMid, dMid), (lines[k].StartTime, lines[k].EndTime, lines[k].StartY, lines[k].EndY));
            Assert.Equal((Brushes.Blue, DashStyleHelper.DashDot, 3), (lines[k].Brush, lines[k].DashStyle, lines[k].Width));
        }
    }

    [Fact]
    public void EachSwitchHidesOnlyItsOwnDrawing()
    {
        // Each switch drops only its own line: the Asian one at bar 11, the London one at 39, or
        // the New York pre-market one at 60.
        Assert.Equal(new[] { At(39), At(60) }, Drawn(Sessions(new QuadeNo { ShowAsian = false }), "Line").Select(l => l.StartTime));
        Assert.Equal(new[] { At(11), At(60) }, Drawn(Sessions(new QuadeNo { ShowLondon = false }), "Line").Select(l => l.StartTime));
        Assert.Equal(new[] { At(11), At(39) }, Drawn(Sessions(new QuadeNo { ShowNewYork = false }), "Line").Select(l => l.StartTime));
        QuadeNo indicator 								= Sessions(new QuadeNo { DisplayRegion = false });
        Assert.Empty(Drawn(indicator, "RegionHighlightY"));
        Assert.Equal(3, Drawn(indicator, "Line").Length);
    }

    [Fact]
    public void NewYorkPreMarketHighlightsTheBandFromTheLondonMidLine()
    {
        DrawingTool region 								= Assert.Single(Drawn(Sessions(new QuadeNo { RegionOpacity = 30 }), "RegionHighlightY"));

        // 61.5 is the New York pre-market mid-line (bars 60 to 62, prices 60 to 63) and 49.5 the
        // London one (bars 39 to 59, prices 39 to 60), so the band spans from one to the other.
        Assert.Equal((61.5, 49.5), (region.StartY, region.EndY));
        Assert.Equal((Brushes.OrangeRed, 30), (region.AreaBrush, region.AreaOpacity));
    }

    [Fact]
    public void EachSessionKeepsItsOwnRegion()
    {
        // Three sessions give three regions, each under its own tag.
        Assert.Equal(new[] { "REG1", "REG2", "REG3" }, Drawn(Sessions(new QuadeNo(), 3), "RegionHighlightY").Select(r => r.Tag));
    }

    [Fact]
    public void ANewSessionStartsItsPhasesAfresh()
    {
        QuadeNo indicator 								= Sessions(new QuadeNo(), 2);
        DrawingTool[] boxes 							= Drawn(indicator, "Rectangle");

        Assert.Equal(14, boxes.Length);
        // boxes[7] is the second session's first box, with low 0 and high 8 as on the first day,
        // so no price from the earlier session is carried over.
        Assert.Equal((At(0).AddDays(1), 0.0, 8.0), (boxes[7].StartTime, boxes[7].StartY, boxes[7].EndY));
        Assert.Equal("90", Drawn(indicator, "Text")[7].Text);
    }

    [Fact]
    public void SettingsBelowOneAreTakenAsOne()
    {
        QuadeNo indicator 								= Sessions(new QuadeNo { BoxOpacity = 0, MidLineWidth = 0, ProjectAheadInHours = -2, RegionOpacity = 0, RegionMax = 0 }, 3);

        Assert.All(Drawn(indicator, "Rectangle"), b => Assert.Equal(1, b.AreaOpacity));
        // ProjectAheadInHours of -2 is taken as 1, so each line ends one hour after it starts.
        Assert.All(Drawn(indicator, "Line"), l => Assert.Equal((1, l.StartTime.AddHours(1)), (l.Width, l.EndTime)));
        // Three sessions each draw a region, yet with RegionMax taken as 1 only one is left.
        DrawingTool[] regions 							= Drawn(indicator, "RegionHighlightY");
        Assert.Equal("REG1", Assert.Single(regions).Tag);	// Region Count 1 keeps the last one
        Assert.All(regions, r => Assert.Equal(1, r.AreaOpacity));
    }

    [Fact]
    public void ColoursSetThroughTheirSerializeStringsAreDrawn()
    {
        // Each box colour is moved one place from the defaults checked earlier, so a box still
        // drawn in its default colour would fail.
        Brush[] colours 								= { Brushes.Wheat, Brushes.Red, Brushes.Yellow, Brushes.Green, Brushes.Purple, Brushes.Orange, Brushes.Blue, Brushes.White, Brushes.Transparent };
        QuadeNo indicator 								= Sessions(new QuadeNo
        {
            SessionStartColorSerialize 					= Serialize.BrushToString(colours[0]),
            pAsianPreMarketSerialize 					= Serialize.BrushToString(colours[1]),
            AsianSessionSerialize 						= Serialize.BrushToString(colours[2]),
            pLondonPreMarketSerialize 					= Serialize.BrushToString(colours[3]),
            pLondonSessionSerialize 					= Serialize.BrushToString(colours[4]),
            pNewYorkPreMarketSerialize 					= Serialize.BrushToString(colours[5]),
            pNewYorkSessionSerialize 					= Serialize.BrushToString(colours[6]),
            MidLineColorSerialize 						= Serialize.BrushToString(colours[7]),
            RegionColorSerialize 						= Serialize.BrushToString(colours[8])
        });

        // Brush is a record, so a brush read back from its string equals the original by colour,
        // even as a different instance.
        Assert.Equal(colours.Take(7), Drawn(indicator, "Rectangle").Select(b => b.AreaBrush));
        Assert.All(Drawn(indicator, "Line"), l => Assert.Equal(colours[7], l.Brush));
        Assert.Equal(colours[8], Drawn(indicator, "RegionHighlightY")[0].AreaBrush);
    }
}
