/*
 * Draws a chain of daily trading-phase boxes on the price panel, driven only by bar timestamps.
 * The phases are pre-open, Asian pre-market, Asian session, London pre-market, London session, New
 * York pre-market and New York session, and each one becomes a rectangle spanning its high and
 * low, labelled with its summed volume. OnBarUpdate keeps a single running high, low, start time,
 * end time and volume that all phases share, plus a row of boolean flags recording which phases
 * have closed. A phase ends on the first bar that passes its clock test (hour 20, minute 45, hour
 * 3, minute 45, hour 9, minute 45, hour 17). That bar's volume closes the old box, and its time
 * and prices open the next one. Midlines are projected forward from three of the ranges, a shaded
 * band joins the London and New York pre-market midlines, and the range, volume and flags reset on
 * the first bar of each trading session.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    /// <summary>
    /// One instance draws one chain per trading session; because every phase uses the same range,
    /// time and volume fields, only one phase can be open at a time.
    /// </summary>
    public class QuadeNo : Indicator
    {
        #region Variables
        private NinjaTrader.Gui.Tools.SimpleFont fPatternFont 				= new NinjaTrader.Gui.Tools.SimpleFont("Arial", 10) { Size = 10, Bold = true}; // Default setting for PatternFont
        private int nBoxOpacity 											= 20; // Default setting for BoxOpacity
        private System.Windows.Media.Brush pSessionStartColor 				= System.Windows.Media.Brushes.Red; // Default setting for SessionStartColor
        private System.Windows.Media.Brush pAsianPreMarket 					= System.Windows.Media.Brushes.Yellow; // Default setting for AsianPreMarket
        private System.Windows.Media.Brush pAsianSession 					= System.Windows.Media.Brushes.Green; // Default setting for AsianSession
        private System.Windows.Media.Brush pLondonPreMarket 				= System.Windows.Media.Brushes.Purple; // Default setting for LondonPreMarket
        private System.Windows.Media.Brush pLondonSession 					= System.Windows.Media.Brushes.Orange; // Default setting for LondonSession
        private System.Windows.Media.Brush pNewYorkPreMarket 				= System.Windows.Media.Brushes.Blue; // Default setting for NewYorkPreMarket
        private System.Windows.Media.Brush pNewYorkSession 					= System.Windows.Media.Brushes.White; // Default setting for NewYorkSession
        private bool bShowNewYork 											= true; // Default setting for ShowNewYork
        private bool bShowLondon 											= true; // Default setting for ShowLondon
        private bool bShowAsian 											= true; // Default setting for ShowAsian
        private int nMidLineWidth 											= 2; // Default setting for MidLineWidth
        private System.Windows.Media.Brush pMidLineColor 					= System.Windows.Media.Brushes.Wheat; // Default setting for MidLineColor
        private DashStyleHelper eMidLineStyle 								= DashStyleHelper.DashDot; // Default setting for MidLineStyle
        private int nProjectAheadInHours 									= 24; // Default setting for ProjectAheadInHours
        private bool bDisplayRegion 										= true; // Default setting for DisplayRegion
        /// <summary>
        /// Number of REG tag slots the shaded bands rotate through, read when each London session
        /// starts.
        /// </summary>
        private int nRegionMax 												= 4; // Default setting for RegionMax
        private int nRegionOpacity 											= 20; // Default setting for RegionOpacity
        private System.Windows.Media.Brush pRegionColor 					= System.Windows.Media.Brushes.OrangeRed; // Default setting for RegionColor

        /// <summary>
        /// High and low of the phase being drawn; seeded from the phase's opening bar and widened
        /// by each later bar of that phase.
        /// </summary>
        double dHigh;
        double dLow;
        /// <summary>
        /// True once the pre-open box has closed on an hour-20 bar; cleared at each session start.
        /// </summary>
        bool bDeadMan;
        /// <summary>
        /// Phase flags, set true in the order AsianGap, AsianSession, LondonGap, LondonSession,
        /// NewYorkGap, NewYorkSession as each phase closes; each block's guard is one flag set and
        /// the next one clear.
        /// </summary>
        bool bAsianGap;
        bool bAsianSession;
        bool bLondonGap;
        bool bLondonSession;
        bool bNewYorkGap;
        bool bNewYorkSession;

        DateTime tStartTime;	// Rectangle drawing start timestamp
        DateTime tEndTime;		// Rectangle drawing end timestamp

        /// <summary>
        /// 0 until the current phase's first non-closing bar has stored nCurrentBar, then 1.
        /// </summary>
        int nCount;
        /// <summary>
        /// Bar index appended to every drawing tag of the current phase, so each phase and each day
        /// gets its own objects.
        /// </summary>
        int nCurrentBar;
        /// <summary>
        /// Volume summed over the current phase and printed as the box label; VOL()[0] values are
        /// added as doubles.
        /// </summary>
        double nVolume;
        /// <summary>
        /// Slot number for the REG band tag; it is never reset at a session start, so slots keep
        /// rotating across days.
        /// </summary>
        int nRegionCount;

        /// <summary>
        /// Edges of the shaded band: dRegion1 is the London session midpoint and dRegion2 the New
        /// York pre-market midpoint.
        /// </summary>
        double dRegion2;
        double dRegion1;

        #endregion

        protected override void OnStateChange()
        {
            // SetDefaults sets chart behaviour and vendor details only; the property defaults come
            // from the field initializers above.
            if (State == State.SetDefaults)
            {
                Description									= @"Enter the description for your new custom Indicator here.";
                Name										= "QuadeNo";
                // OnBarUpdate runs once per completed bar, so each clock test below sees every bar
                // exactly once.
                Calculate									= Calculate.OnBarClose;
                IsOverlay									= true;
                DisplayInDataBox							= true;
                DrawOnPricePanel							= true;
                DrawHorizontalGridLines						= true;
                DrawVerticalGridLines						= true;
                PaintPriceMarkers							= true;
                ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
                //Disable this property if your indicator requires custom values that cumulate with each new market data event. 
                //See Help Guide for additional information.
                IsSuspendedWhileInactive					= true;

                // ==============================
				string varProduct 			= "ABC123SingleIndicator";
				string varVendor 			= "ABC123Trader";
				string varEmail 			= "register@vendor.example";
				string varWebsite 			= "https://vendor.example";
				
				//Set vendor details
				VendorLicense(varVendor, varProduct, varWebsite, varEmail, null);
	            // ==============================
            }
            else if (State == State.Configure)
            {
            }

        }

        /// <summary>
        /// Phase blocks are tested in reverse phase order. A flag set by a transition is therefore
        /// only seen by the blocks above it on the next bar, and each bar advances by at most one
        /// phase. Once the New York session has closed, no block matches until the next session's
        /// first bar resets the flags.
        /// </summary>
        protected override void OnBarUpdate()
        {
            // Starts a fresh chain: this bar's high, low and time seed the pre-open box, and with
            // every flag false only the pre-open branch at the bottom matches on this same bar.
            if (Bars.IsFirstBarOfSession)
            {
                dHigh						= High[0];
                dLow						= Low[0];
                tStartTime					= Time[0];
                bDeadMan					= false;
                bAsianGap					= false;
                bAsianSession				= false;
                bLondonGap					= false;
                bLondonSession				= false;
                bNewYorkGap					= false;
                bNewYorkSession				= false;

                nCount						= 0;
                nCurrentBar					= CurrentBar;
                nVolume						= 0;
			}

			// New York session phase. It runs after the New York pre-market box has closed and
			// ends at the first bar whose hour is 17.
			if (bNewYorkGap && !bNewYorkSession )
			{
				if (Time[0].Hour == 17)
				{
					// The closing bar's volume is counted in the finished box, but tEndTime is not
					// moved here, so the rectangle still ends at the previous bar's time.
					nVolume						+= VOL()[0];
					// The tags still carry the old nCurrentBar, so these calls replace the phase's
					// existing label and rectangle instead of adding new ones.
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "NG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pNewYorkSession, nBoxOpacity, true);
					
					// With this flag set, the guard above is false from the next bar on, which
					// ends this phase for the rest of the session.
					bNewYorkSession				= true;

					tStartTime					= Time[0];
					dHigh						= High[0];
					dLow						= Low[0];

					// Clearing nCount makes the next bar capture a new nCurrentBar, so the
					// following phase draws under its own tags.
					nCount						= 0;
					nVolume						= 0;
				}
			
				else
				{
					// Only the first non-closing bar of a phase stores CurrentBar; every later bar
					// of that phase reuses it for its tags.
					if (nCount == 0)
					{
						nCurrentBar				= CurrentBar;
						nCount++;
					}
					// The box widens to include this bar; for example, a 4490-4505 box meeting a
					// bar with high 4510 and low 4495 becomes 4490-4510.
					tEndTime					= Time[0];
					if (High[0] > dHigh)
					{
						dHigh					= High[0];
					}
					if (Low[0] < dLow)
					{
						dLow					= Low[0];
					}

					// Drawing again with an existing tag moves that rectangle, so the box grows
					// bar by bar instead of piling up copies.
					Draw.Rectangle(this, "NG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pNewYorkSession, nBoxOpacity, true);
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);

				}
			}

			// New York pre-market phase. It follows the London session and closes at the first bar
			// whose minute is 45.
			if (bLondonSession && !bNewYorkGap )
			{
				if (Time[0].Minute == 45)
				{
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "NG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pNewYorkPreMarket, nBoxOpacity, true);
					
					bNewYorkGap					= true;

					tStartTime					= Time[0];
					dHigh						= High[0];
					dLow						= Low[0];

					nCount						= 0;
					nVolume						= 0;
				}
				else
				{
					if (nCount == 0)
					{
						nCurrentBar				= CurrentBar;
						nCount++;
					}
					tEndTime					= Time[0];
					if (High[0] > dHigh)
					{
						dHigh					= High[0];
					}
					if (Low[0] < dLow)
					{
						dLow					= Low[0];
					}

					Draw.Rectangle(this, "NG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pNewYorkPreMarket, nBoxOpacity, true);
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					// ShowNewYork controls the midline of this pre-market range, tagged LSL1; the
					// New York session block draws no midline.
					if (bShowNewYork)
					{
						// The midline sits at the range midpoint and runs nProjectAheadInHours
						// past the phase start; a 4490-4510 range starting 09:45 with the default
						// 24 gives a line at 4500 ending 09:45 the next day.
						Draw.Line(this, "LSL1" + nCurrentBar, false, tStartTime, (dHigh + dLow)/2, tStartTime.AddHours(nProjectAheadInHours), (dHigh + dLow)/2, pMidLineColor, eMidLineStyle, nMidLineWidth);
					}

					// dRegion2 follows this phase's midpoint bar by bar, while dRegion1 still
					// holds the London midpoint from the block below, so the band spans the gap
					// between the two.
					dRegion2					= (dHigh + dLow)/2;
					if (bDisplayRegion)
					{
						// nRegionCount is unchanged since the London session picked it, so this
						// phase keeps redrawing that same band slot.
						Draw.RegionHighlightY(this, "REG" + nRegionCount, false, dRegion2, dRegion1, pRegionColor, pRegionColor, nRegionOpacity);
					}

				}
			}

			// London session phase. It follows the London pre-market box and closes at the first
			// bar whose hour is 9.
			if (!bLondonSession && bLondonGap )
			{
				if (Time[0].Hour == 9)
				{
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "LS" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pLondonSession, nBoxOpacity, true);
		
					bLondonSession				= true;

					tStartTime					= Time[0];
					dHigh						= High[0];
					dLow						= Low[0];

					nCount						= 0;
					nVolume						= 0;
				}
				else
				{
					if (nCount == 0)
					{
						nCurrentBar				= CurrentBar;
						nCount++;
						// Advanced once per London session, on its first non-closing bar. With the
						// default 4 the slots run 1, 2, 3, 4, then reset to 0 and step to 1, so
						// only REG1 to REG4 are used and the oldest band is replaced.
						if (nRegionCount >= nRegionMax)
						{
							nRegionCount			= 0;
						}
						nRegionCount++;
					}
					tEndTime					= Time[0];
					if (High[0] > dHigh)
					{
						dHigh					= High[0];
					}
					if (Low[0] < dLow)
					{
						dLow					= Low[0];
					}

					Draw.Rectangle(this, "LS" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pLondonSession, nBoxOpacity, true);
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);

					// Stored before the ShowLondon check, so hiding the London line leaves the
					// band's lower or upper edge intact.
					dRegion1					= (dHigh + dLow)/2;
					if (bShowLondon)
					{
						Draw.Line(this, "LSL" + nCurrentBar, false, tStartTime, (dHigh + dLow)/2, tStartTime.AddHours(nProjectAheadInHours), (dHigh + dLow)/2, pMidLineColor, eMidLineStyle, nMidLineWidth);
					}
				}
			}

			if (bAsianSession && !bLondonGap ) // Handle London Pre Market time 
			{
				// The first bar at minute 45 closes the London pre-market box; this phase draws no
				// midline.
				if (Time[0].Minute == 45)
				{
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "LG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pLondonPreMarket, nBoxOpacity, true);
					
					bLondonGap					= true;
					tStartTime					= Time[0];
					dHigh						= High[0];
					dLow						= Low[0];

					nCount						= 0;
					nVolume						= 0;
				}
				else
				{
					if (nCount == 0)
					{
						nCurrentBar				= CurrentBar;
						nCount++;
					}
					tEndTime					= Time[0];
					if (High[0] > dHigh)
					{
						dHigh					= High[0];
					}
					if (Low[0] < dLow)
					{
						dLow					= Low[0];
					}

					Draw.Rectangle(this, "LG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pLondonPreMarket, nBoxOpacity, true);
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
				}
			}


			// Asian session phase. It follows the Asian pre-market box and closes at the first bar
			// whose hour is 3.
			if (bAsianGap && !bAsianSession )
			{
				if (Time[0].Hour == 3)
				{
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "AS" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pAsianSession, nBoxOpacity, true);
					
					bAsianSession				= true;

					tStartTime					= Time[0];
					dHigh						= High[0];
					dLow						= Low[0];

					nCount						= 0;
					nVolume						= 0;
				}
				else
				{
					if (nCount == 0)
					{
						nCurrentBar				= CurrentBar;
						nCount++;
					}
					tEndTime					= Time[0];
					if (High[0] > dHigh)
					{
						dHigh					= High[0];
					}
					if (Low[0] < dLow)
					{
						dLow					= Low[0];
					}

					Draw.Rectangle(this, "AS" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pAsianSession, nBoxOpacity, true);
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					if (bShowAsian)
					{
						// Redrawn under the same LSL2 tag each bar, so the line moves as the Asian
						// range widens.
						Draw.Line(this, "LSL2" + nCurrentBar, false, tStartTime, (dHigh + dLow)/2, tStartTime.AddHours(nProjectAheadInHours), (dHigh + dLow)/2, pMidLineColor, eMidLineStyle, nMidLineWidth);
					}

				}
			}

			// The flag is false from session start until the hour-20 bar, and true for the rest of
			// the session.
			if (bDeadMan)
			{
				if (!bAsianGap)			// Handle Asian Pre Market time 
				{
					// For example, with 15-minute bars and a pre-open close on the 20:00 bar, the
					// next bars are 20:15 and 20:30, and the 20:45 bar closes the Asian pre-market
					// box.
					if (Time[0].Minute == 45)
					{
						nVolume						+= VOL()[0];
						Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
						Draw.Rectangle(this, "AG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pAsianPreMarket, nBoxOpacity, true);
						
						bAsianGap					= true;
						tStartTime					= Time[0];
						dHigh						= High[0];
						dLow						= Low[0];

						nCount						= 0;
						nVolume						= 0;
					}
					else
					{
						if (nCount == 0)
						{
							nCurrentBar				= CurrentBar;
							nCount++;
						}
						tEndTime					= Time[0];
						if (High[0] > dHigh)
						{
							dHigh					= High[0];
						}
						if (Low[0] < dLow)
						{
							dLow					= Low[0];
						}

						nVolume						+= VOL()[0];
						Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
						Draw.Rectangle(this, "AG" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pAsianPreMarket, nBoxOpacity, true);
					}
				}
			}
			else
			{
				if (Time[0].Hour == 20)		// Handle Session Open at 8pm ET
				{
					// The pre-open box runs from the session's first bar to the first bar whose
					// hour is 20; that bar's volume goes into it before the Asian pre-market box
					// begins.
					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "DM" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pSessionStartColor, nBoxOpacity, true);
					
					bDeadMan					= true;

					tStartTime					= Time[0];
					dHigh						= High[0];
					dLow						= Low[0];

					nCount						= 0;
					nVolume						= 0;
					return;
				}
				else
				{
					if (nCount == 0)
					{
						nCurrentBar				= CurrentBar;
						nCount++;
					}
					tEndTime					= Time[0];
					if (High[0] > dHigh)
					{
						dHigh					= High[0];
					}
					if (Low[0] < dLow)
					{
						dLow					= Low[0];
					}

					nVolume						+= VOL()[0];
					Draw.Text(this, "AGV" + nCurrentBar, false, nVolume.ToString(), tStartTime, dHigh, 0, System.Windows.Media.Brushes.White, fPatternFont, TextAlignment.Center, System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Transparent, 0);
					Draw.Rectangle(this, "DM" + nCurrentBar, false, tStartTime, dLow, tEndTime, dHigh, System.Windows.Media.Brushes.Transparent, pSessionStartColor, nBoxOpacity, true);
				}
			}
        }

        #region Properties

        #region Colors

        /// <summary>
        /// Only a lower bound is enforced: 0 or a negative entry is stored as 1, while values above
        /// 100 are kept as entered.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Box Opacity (0-100)", GroupName = "Colors", Order = 1)]
        public int BoxOpacity
        {
            get { return nBoxOpacity; }

            set { nBoxOpacity = Math.Max(1, value); }
        }

        /// <summary>
        /// XmlIgnore keeps the brush out of XML. The hidden string property below round-trips it
        /// through Serialize.BrushToString and StringToBrush, so the colour survives saving and
        /// reloading.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Session Start", GroupName = "Colors", Order = 2)]
        [XmlIgnore]
        public System.Windows.Media.Brush SessionStartColor
        {
            get { return pSessionStartColor; }
            set { pSessionStartColor = value; }
        }
        /// <summary>
        /// Browsable(false) hides this string form from the property grid; it is used for
        /// serialization.
        /// </summary>
        [Browsable(false)]
        public string SessionStartColorSerialize
        {
            get { return Serialize.BrushToString(pSessionStartColor); }
            set { pSessionStartColor = Serialize.StringToBrush(value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Asian Pre-Market", GroupName = "Colors", Order = 2)]
        [XmlIgnore]
        public System.Windows.Media.Brush AsianPreMarket
		{
			get { return pAsianPreMarket; }
			set { pAsianPreMarket = value; }
		}
		/// <summary>
		/// Same brush-to-string pairing as above, for the Asian pre-market colour.
		/// </summary>
		[Browsable(false)]
		public string pAsianPreMarketSerialize
		{
			get { return Serialize.BrushToString(pAsianPreMarket); }
			set { pAsianPreMarket = Serialize.StringToBrush(value); }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "Asian Session", GroupName = "Colors", Order = 3)]
        [XmlIgnore]
        public System.Windows.Media.Brush AsianSession
		{
			get { return pAsianSession; }
			set { pAsianSession = value; }
		}
		[Browsable(false)]
		public string AsianSessionSerialize
		{
			get { return Serialize.BrushToString(pAsianSession); }
			set { pAsianSession = Serialize.StringToBrush(value); }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "London Pre-Market", GroupName = "Colors", Order = 4)]
        [XmlIgnore]
        public System.Windows.Media.Brush LondonPreMarket
		{
			get { return pLondonPreMarket; }
			set { pLondonPreMarket = value; }
		}
		[Browsable(false)]
		public string pLondonPreMarketSerialize
		{
			get { return Serialize.BrushToString(pLondonPreMarket); }
			set { pLondonPreMarket = Serialize.StringToBrush(value); }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "London Session", GroupName = "Colors", Order = 5)]
        [XmlIgnore]
        public System.Windows.Media.Brush LondonSession
		{
			get { return pLondonSession; }
			set { pLondonSession = value; }
		}
		[Browsable(false)]
		public string pLondonSessionSerialize
		{
			get { return Serialize.BrushToString(pLondonSession); }
			set { pLondonSession = Serialize.StringToBrush(value); }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "New York Pre-Market", GroupName = "Colors", Order = 6)]
        [XmlIgnore]
        public System.Windows.Media.Brush NewYorkPreMarket
		{
			get { return pNewYorkPreMarket; }
			set { pNewYorkPreMarket = value; }
		}
		[Browsable(false)]
		public string pNewYorkPreMarketSerialize
		{
			get { return Serialize.BrushToString(pNewYorkPreMarket); }
			set { pNewYorkPreMarket = Serialize.StringToBrush(value); }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "New York Session", GroupName = "Colors", Order = 7)]
        [XmlIgnore]
        public System.Windows.Media.Brush NewYorkSession
		{
			get { return pNewYorkSession; }
			set { pNewYorkSession = value; }
		}
		[Browsable(false)]
		public string pNewYorkSessionSerialize
		{
			get { return Serialize.BrushToString(pNewYorkSession); }
			set { pNewYorkSession = Serialize.StringToBrush(value); }
		}

        #endregion

        #region Mid Line

        /// <summary>
        /// Gates the LSL1 midline drawn during the New York pre-market phase.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display New York Mid Line", GroupName = "Mid Line", Order = 0)]
        public bool ShowNewYork
		{
			get { return bShowNewYork; }
			set { bShowNewYork = value; }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display London MidLine", GroupName = "Mid Line", Order = 1)]
        public bool ShowLondon
		{
			get { return bShowLondon; }
			set { bShowLondon = value; }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Asian MidLine", GroupName = "Mid Line", Order = 2)]
        public bool ShowAsian
		{
			get { return bShowAsian; }
			set { bShowAsian = value; }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "Mid Line Width", GroupName = "Mid Line", Order = 3)]
        public int MidLineWidth
        {
            get { return nMidLineWidth; }

            // A width of 0 or less is stored as 1, so the midline keeps a visible width.
            set { nMidLineWidth = Math.Max(1, value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Mid Line Color", GroupName = "Mid Line", Order = 4)]
        [XmlIgnore]
        public System.Windows.Media.Brush MidLineColor
		{
			get { return pMidLineColor; }
			set { pMidLineColor = value; }
		}
		[Browsable(false)]
		public string MidLineColorSerialize
		{
			get { return Serialize.BrushToString(pMidLineColor); }
			set { pMidLineColor = Serialize.StringToBrush(value); }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "Mid Line Style", GroupName = "Mid Line", Order = 5)]
        public DashStyleHelper MidLineStyle
		{
			get { return eMidLineStyle; }
			set { eMidLineStyle = value; }
		}

        [Display(ResourceType = typeof(Custom.Resource), Name = "Project Ahead in Hours", GroupName = "Mid Line", Order = 6)]
        public int ProjectAheadInHours
        {
            get { return nProjectAheadInHours; }

            // Floor of 1 hour; for example, 6 from a 03:00 phase start ends the midline at 09:00.
            set { nProjectAheadInHours = Math.Max(1, value); }
        }

        #endregion

        #region Region

        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Region", GroupName = "Region", Order = 2)]
        public bool DisplayRegion
        {
            get { return bDisplayRegion; }
            set { bDisplayRegion = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Region Count", GroupName = "Region", Order = 3)]
        public int RegionMax
        {
            get { return nRegionMax; }

            // The floor of 1 keeps the rotating slot counter within 1..RegionMax.
            set { nRegionMax = Math.Max(1, value); }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Region Opacity", GroupName = "Region", Order = 3)]
        public int RegionOpacity
        {
            get { return nRegionOpacity; }

            // Used for both the band fill and its outline; only the floor of 1 is enforced.
            set { nRegionOpacity = Math.Max(1, value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Region Color", GroupName = "Region", Order = 4)]
        [XmlIgnore]
        public System.Windows.Media.Brush RegionColor
		{
			get { return pRegionColor; }
			set { pRegionColor = value; }
		}
		/// <summary>
		/// Serialized string form of the band colour, hidden from the property grid like the other
		/// colour pairs.
		/// </summary>
		[Browsable(false)]
		public string RegionColorSerialize
		{
			get { return Serialize.BrushToString(pRegionColor); }
			set { pRegionColor = Serialize.StringToBrush(value); }
		}
         #endregion

        #endregion
    }
}
