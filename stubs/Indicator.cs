// Stand-in for the part of the NinjaTrader 8 host that QuadeNo calls: its states, the Indicator base class
// with the bar series, the session's first bar and the licence check, and the host's own part that walks an
// indicator through its states and hands it the bars. NinjaTrader itself is not rebuilt.
using System;
using System.Collections.Generic;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript
{
    public enum State
    {
        SetDefaults,
        Configure,
        Historical
    }

    public enum Calculate
    {
        OnBarClose
    }

    // A value a bar, indexed by bars ago.
    public class Series<T>
    {
        private readonly List<T> lValues 				= new List<T>();

        public T this[int barsAgo]
        {
            get { return lValues[lValues.Count - 1 - barsAgo]; }
        }

        internal void Add(T value)
        {
            lValues.Add(value);
        }
    }

    public class Bars
    {
        // Each trading session begins at this time of day (CME index futures, Eastern time).
        public static TimeSpan SessionBegin 			= new TimeSpan(18, 0, 0);

        public bool IsFirstBarOfSession { get; internal set; }
    }
}

namespace NinjaTrader.NinjaScript.Indicators
{
    public class Indicator
    {
        private readonly Series<double> pVolume 		= new Series<double>();
        private string sLicenseRefusal;

        public string Description { get; set; }
        public string Name { get; set; }
        public Calculate Calculate { get; set; }
        public bool IsOverlay { get; set; }
        public bool DisplayInDataBox { get; set; }
        public bool DrawOnPricePanel { get; set; }
        public bool DrawHorizontalGridLines { get; set; }
        public bool DrawVerticalGridLines { get; set; }
        public bool PaintPriceMarkers { get; set; }
        public NinjaTrader.Gui.Chart.ScaleJustification ScaleJustification { get; set; }
        public bool IsSuspendedWhileInactive { get; set; }

        public State State { get; private set; }
        public int CurrentBar { get; private set; } 	= -1;
        public Series<double> High { get; } 			= new Series<double>();
        public Series<double> Low { get; } 				= new Series<double>();
        public Series<DateTime> Time { get; } 			= new Series<DateTime>();
        public Bars Bars { get; } 						= new Bars();

        // The chart's drawn objects, by tag.
        public Dictionary<string, DrawingTool> DrawObjects { get; } = new Dictionary<string, DrawingTool>();

        protected virtual void OnStateChange()
        {
        }

        protected virtual void OnBarUpdate()
        {
        }

        public Series<double> VOL()
        {
            return pVolume;
        }

        protected void VendorLicense(string vendor, string product, string website, string email, object icon)
        {
            if (!LicenseServer.IsLicensed(vendor, product))
            {
                sLicenseRefusal = vendor + " " + product + " is not licensed on this machine. To get a licence, visit " + website + " or write to " + email + ".";
            }
        }

        // The host's part: from State.SetDefaults on; a refused licence stops the indicator before its first bar.
        public void Run(IEnumerable<(DateTime time, double high, double low, double volume)> bars)
        {
            foreach (State state in new[] { State.SetDefaults, State.Configure })
            {
                State 									= state;
                OnStateChange();
            }
            if (sLicenseRefusal != null)
            {
                Console.WriteLine(sLicenseRefusal);
                return;
            }
            State 										= State.Historical;
            foreach (var bar in bars)
            {
                AddBar(bar.time, bar.high, bar.low, bar.volume);
            }
        }

        // The host's per-bar call: the bar closes and the indicator updates on it.
        public void AddBar(DateTime time, double high, double low, double volume)
        {
            DateTime tSessionBegin 						= time.Date + Bars.SessionBegin;
            if (tSessionBegin > time)
            {
                tSessionBegin 							= tSessionBegin.AddDays(-1);
            }
            Bars.IsFirstBarOfSession 					= CurrentBar < 0 || Time[0] < tSessionBegin;

            CurrentBar++;
            High.Add(high);
            Low.Add(low);
            Time.Add(time);
            pVolume.Add(volume);
            OnBarUpdate();
        }
    }
}
