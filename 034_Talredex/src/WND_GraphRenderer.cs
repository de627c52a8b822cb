/*
 * Builds a ZedGraph chart off screen from series supplied by callers and returns it as a bitmap.
 * The constructor reads size, font, line and margin settings from the "graphs" configuration tree.
 * Callers then set up the X axis in one of three ways: text categories, date labels, or
 * date-positioned series. They add one or more value series and finally call Render. Each series
 * takes the next color and symbol and raises a shared running maximum, which Render turns into a
 * rounded Y scale starting at zero. Crowded date labels and markers for zero values are kept in
 * lists so that Render can place them vertically once that scale is known.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;
using CFGLib;
using UPLib;

namespace Talredex
{
    public class WND_GraphRenderer
    {
        private ZedGraphControl m_zedGraphControl;
        /// <summary>
        /// Running maximum of every value added by any series. It starts at float.MinValue so the
        /// first value always replaces it, and it stays there if no series is added.
        /// </summary>
        private double m_fMaxYValue;
        /// <summary>
        /// Date labels that AddXDateTitles picks to be shifted below the axis in Render; null until
        /// that method runs, which Render checks.
        /// </summary>
        private List<TextObj> m_lstAdjustXDates;
        /// <summary>
        /// Missing-value markers shared by all date series, so a date holding zeros in several
        /// series gets a single marker.
        /// </summary>
        private List<TextObj> m_lstMissingIndication;

        //Parameters.
        private int m_iNextSymbol;
        /// <summary>
        /// Index into m_iSeriesColor for the next series; NextColor wraps it back to 0 after the
        /// tenth color.
        /// </summary>
        private int m_iNextColor;
        Color[] m_iSeriesColor = new Color[]{
            Color.Blue, Color.OrangeRed, Color.Red, Color.Brown,
            Color.Black, Color.Green, Color.Gold, Color.DarkSalmon,
            Color.Aqua, Color.Maroon};

        private int m_iControlWidth = 400;
        private int m_iControlHeight = 300;

        private float m_fAxisTitleFontSize = 20.0f;
        private float m_fXAxisLabelFontSize = 18.0f;
        private float m_fSeriesLineWidth = 3.0f;
        private float m_fSeriesSymbolSize = 14.0f;
        private float m_fDashWidth = 8.0f;
        private float m_fLegendFontSize = 14.0f;
        private bool m_bRegisteredFormatEvent = false;
        /// <summary>
        /// A fifth of the span between the first and last date, in XDate units (days). It is used
        /// both to spot crowded labels and to hide axis tick labels near them.
        /// </summary>
        private double m_fDateAdjustInterval;

        public WND_GraphRenderer(string XAxisTitle, string YAxisTitle)
        {
            m_fMaxYValue = float.MinValue;

            // Settings come from the "graphs" subtree, and each key falls back to the default
            // given here. If the subtree is missing, the field initializers above stay in effect.
            CFG_ITree iRootManager = new UP_ManagerClass();
	        CFG_ITree graphs = iRootManager.get_SubTree("graphs");
            if ( graphs != null )
            {
                m_iControlWidth = (int) graphs.get_DefaultIntValue("width", 400);
                m_iControlHeight = (int)graphs.get_DefaultIntValue("height", 300);
                m_fAxisTitleFontSize = (float) graphs.get_DefaultIntValue("axis_title_font_size", 20);
                m_fXAxisLabelFontSize = (float) graphs.get_DefaultIntValue("axis_label_font_size", 18);
                m_fSeriesLineWidth = (float) graphs.get_DefaultIntValue("series_line_width", 4);
                m_fSeriesSymbolSize = (float) graphs.get_DefaultIntValue("series_symbol_size", 10);
                m_fDashWidth = (float) graphs.get_DefaultIntValue("dash_width", 4);
                m_fLegendFontSize = (float)graphs.get_DefaultIntValue("legend_font_size", 14);
            }

            m_zedGraphControl = new ZedGraphControl();
            m_zedGraphControl.Name = "zedGraphControl1";
            m_zedGraphControl.GraphPane.Title.Text = string.Empty;
            // All scroll limits are zeroed. This class never shows the control; it only hosts the
            // pane that Render turns into an image.
            m_zedGraphControl.ScrollGrace = 0.0;
            m_zedGraphControl.ScrollMaxX = 0.0;
            m_zedGraphControl.ScrollMaxY = 0.0;
            m_zedGraphControl.ScrollMaxY2 = 0.0;
            m_zedGraphControl.ScrollMinX = 0.0;
            m_zedGraphControl.ScrollMinY = 0.0;
            m_zedGraphControl.ScrollMinY2 = 0.0;
            m_zedGraphControl.Size = new System.Drawing.Size(m_iControlWidth, m_iControlHeight);
            m_zedGraphControl.TabIndex = 0;

            GraphPane pane = m_zedGraphControl.GraphPane;
            pane.XAxis.Title.Text = XAxisTitle;
            pane.XAxis.Title.FontSpec.Size = m_fAxisTitleFontSize;
            pane.YAxis.Title.Text = YAxisTitle;
            pane.YAxis.Title.FontSpec.Size = m_fAxisTitleFontSize;
            pane.Legend.FontSpec.Size = m_fLegendFontSize;
            //Margin.
            if (graphs != null)
            {
                // Margins are read only when both "graphs" and its "margin" subtree exist;
                // otherwise ZedGraph's own margins stay.
                CFG_ITree margin = graphs.get_SubTree("margin");
                if (margin != null)
                {
                    pane.Margin.Bottom = (float)margin.get_DefaultIntValue("bottom", 40);
                    pane.Margin.Top = (float)margin.get_DefaultIntValue("top", 10);
                    pane.Margin.Left = (float)margin.get_DefaultIntValue("left", 10);
                    pane.Margin.Right = (float)margin.get_DefaultIntValue("right", 10);
                }
            }

            m_lstMissingIndication = new List<TextObj>();
        }

        /// <summary>
        /// Switches the X axis to text categories, one per entry in titles, with tics drawn between
        /// labels so each category sits under its own label.
        /// </summary>
        public void AddXAxisTitles(string[] titles)
        {
            GraphPane pane = m_zedGraphControl.GraphPane;
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = titles;
            pane.XAxis.Scale.FontSpec.Size = m_fXAxisLabelFontSize;
            pane.XAxis.MajorTic.IsBetweenLabels = true;
        }

        public void AddYAxisValues(double[] values, string seriesName)
        {
            GraphPane pane = m_zedGraphControl.GraphPane;

            PointPairList list = new PointPairList(null, values);
            Color color = this.NextColor;
            //Add curve.
            LineItem myCurve = pane.AddCurve(seriesName, list, color, (SymbolType)m_iNextSymbol++);
            myCurve.Line.Width = m_fSeriesLineWidth;
            myCurve.Line.IsAntiAlias = true;
            myCurve.Symbol.Fill = new Fill(color);
            myCurve.Symbol.Size = m_fSeriesSymbolSize;

            // Feeds the shared maximum that Render uses to size the Y scale.
            find_max_value(values);
        }

        public void AddXDateTitles(DateTime[] dates, string[] titles)
        {
            // The time of day is dropped: each date becomes the XDate of its midnight.
            double[] xDoubleArray = new double[dates.Length];
            for (int i = 0; i < dates.Length; ++i)
            {
                xDoubleArray[i] = (XDate)new XDate(dates[i].Year, dates[i].Month, dates[i].Day);
            }
            // Needs at least one date, or the read of the last index throws. Example: first and
            // last dates 10 days apart give an interval of 2.0.
            m_fDateAdjustInterval = (xDoubleArray[dates.Length - 1] - xDoubleArray[0]) / 5.0;
            //Multiple Date On One.
            m_lstAdjustXDates = new List<TextObj>();

            GraphPane pane = m_zedGraphControl.GraphPane;
            // The handler hides the axis's own tick labels near these custom labels. The flag lets
            // Render unhook it after drawing.
            pane.XAxis.ScaleFormatEvent += new Axis.ScaleFormatHandler(XAxis_ScaleFormatEvent);
            m_bRegisteredFormatEvent = true;

            //TextLabel.
            bool bAdjustIgnor = false;
            // Each label is a TextObj at (date, 0) in axis coordinates; titles must have at least
            // as many entries as dates, or the indexing throws.
            List<TextObj> list = new List<TextObj>();
            for (int i = 0; i < dates.Length; ++i)
            {
                list.Add(new TextObj(titles[i], xDoubleArray[i], 0.0));
                list[i].Location.AlignH = AlignH.Center;
                list[i].Location.AlignV = AlignV.Top;
                list[i].FontSpec.Size = m_fXAxisLabelFontSize;
                if (i > 0)
                {
                    PointF location = list[i].Location.TopLeft;
                    // A label within the interval of the previous one counts as crowded. Crowded
                    // labels alternate: the first is queued for shifting down, the next is left in
                    // place, and so on, while uncrowded labels leave the toggle unchanged. With
                    // interval 2 and labels at days 0, 1, 2 and 10, only day 1 is shifted.
                    if (location.X - list[i-1].Location.BottomRight.X <= m_fDateAdjustInterval)
                    {
                        if (!bAdjustIgnor)
                        {
                            m_lstAdjustXDates.Add(list[i]);
                            bAdjustIgnor = true;
                        }
                        else
                        {
                            bAdjustIgnor = false;
                        }
                    }
                }
                pane.GraphObjList.Add(list[i]);
            }
        }

        /// <summary>
        /// ZedGraph calls this for each X tick label. It returns an empty string, hiding the tick,
        /// when any graph object lies within the interval of the tick value; otherwise it returns
        /// the tick's date in short date form.
        /// </summary>
        private string XAxis_ScaleFormatEvent(GraphPane pane, Axis axis, double val, int index)
        {
            foreach (GraphObj go in pane.GraphObjList)
            {
                TextObj to = go as TextObj;
                if (Math.Abs(to.Location.TopLeft.X - val) <= m_fDateAdjustInterval)
                    return string.Empty;
            }
            XDate dt = new XDate(val);
            return dt.DateTime.Date.ToShortDateString();
        }

        public void AddXYDateValues(DateTime[] dates, double[] values, string seriesName)
        {
            GraphPane pane = m_zedGraphControl.GraphPane;
            // Uses a real date axis and, unlike AddXDateTitles, keeps the full DateTime including
            // the time of day.
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.MajorTic.IsBetweenLabels = true;
            double[] xDoubleArray = new double[dates.Length];
            for (int i = 0; i < dates.Length; ++i)
            {
                xDoubleArray[i] = (XDate)new XDate(dates[i]);
            }
            for (int i = 0; i < values.Length; ++i)
            {
                // A value of exactly 0.0 counts as missing and gets a marker at its date; values
                // longer than dates would index past xDoubleArray.
                if (values[i] == 0.0)
                {
                    bool bFlag = false;
                    // Skips the marker when an earlier series has already placed one at exactly
                    // this X.
                    foreach (TextObj item in m_lstMissingIndication)
                    {
                        if (item.Location.X == xDoubleArray[i])
                        {
                            bFlag = true;
                            break;
                        }
                    }
                    if (!bFlag)
                    {
                        //Not Available.
                        TextObj textobj = new TextObj(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_MISSING"), xDoubleArray[i], 0.0);
                        textobj.Location.AlignH = AlignH.Center;
                        textobj.Location.AlignV = AlignV.Top;
                        textobj.FontSpec.Size = m_fXAxisLabelFontSize;
                        m_lstMissingIndication.Add(textobj);
                        pane.GraphObjList.Add(textobj);
                    }
                }
            }
            PointPairList list = new PointPairList(xDoubleArray, values);
            Color color = this.NextColor;
            //Add curve.
            LineItem myCurve = pane.AddCurve(seriesName, list, color, (SymbolType)m_iNextSymbol++);
            myCurve.Line.Width = m_fSeriesLineWidth;
            myCurve.Line.IsAntiAlias = true;
            myCurve.Symbol.Fill = new Fill(color);
            myCurve.Symbol.Size = m_fSeriesSymbolSize;

            find_max_value(values);
        }

        //Output.
        public System.Drawing.Bitmap Render()
        {
            GraphPane pane = m_zedGraphControl.GraphPane;
            // The Y axis runs from 0 to the rounded top, in steps from YAxisStep, with no minor
            // step.
            pane.YAxis.Scale.Max = YMaxValue;
            pane.YAxis.Scale.Min = 0.0;
            pane.YAxis.Scale.MajorStep = YAxisStep;
            pane.YAxis.Scale.MinorStep = 0.0;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.DashOn = m_fDashWidth;

            // Queued date labels go one sixth of the Y range below zero, for example -58.33 for a
            // top of 350, so they sit under the row left at zero.
            double fGap = -YMaxValue/6.0;
            if (m_lstAdjustXDates != null)
            {
                foreach (TextObj textobj in m_lstAdjustXDates)
                {
                    textobj.Location.TopLeft = new PointF((float)(textobj.Location.X), (float)fGap);
                }
            }

            // Missing markers sit one sixth of the range above zero, for example 58.33 for a top
            // of 350.
            double fAdjustValue = YMaxValue/6.0;
            foreach (TextObj textobj in m_lstMissingIndication)
            {
                textobj.Location.TopLeft = new PointF((float)(textobj.Location.X), (float)(fAdjustValue));
            }

            // AxisChange recalculates the layout with the new scale before the image is taken.
            m_zedGraphControl.AxisChange();
            m_zedGraphControl.Invalidate();
            m_zedGraphControl.Refresh();
            System.Drawing.Bitmap bitmap = pane.GetImage();

            // The handler is unhooked only after the image is taken, so it still applies to this
            // render; the flag keeps the removal to one time.
            if (m_bRegisteredFormatEvent)
            {
                pane.XAxis.ScaleFormatEvent -= new Axis.ScaleFormatHandler(XAxis_ScaleFormatEvent);
                m_bRegisteredFormatEvent = false;
            }

            return bitmap;
        }

        //Calculate Max Value.
        private void find_max_value(double[] values)
        {
            double d;
            foreach (double value in values)
            {
                d = (double)value;
                m_fMaxYValue = Math.Max(d, m_fMaxYValue);
            }
        }
        /// <summary>
        /// Grid step: the maximum is divided by 10 until it is at most 10, giving a power of ten,
        /// which is halved when the reduced value is below 5. Examples: 345 reduces to 3.45 after
        /// two divisions, so the step is 100 halved to 50; 720 reduces to 7.2, so the step is 100;
        /// 8 needs no division, so the step is 1.
        /// </summary>
        private double YAxisStep
        {
            get
            {
                double fValue = m_fMaxYValue;
                int nStep =0;
                while (fValue > 10)
                {
                    fValue = fValue / 10;
                    nStep ++;
                }
                double dStep = Math.Pow(10, nStep);
                if (fValue < 5)
                    dStep = dStep / 2;
                return dStep;
            }
        }
        /// <summary>
        /// Top of the axis: the whole number of steps that fits in the maximum, plus one more step,
        /// so for a positive maximum the top lands above it. 345 with step 50 gives 6*50+50 = 350;
        /// 300, also with step 50, gives 350.
        /// </summary>
        private double YMaxValue
        {
            get
            {
                return ((int)(m_fMaxYValue / YAxisStep)) * YAxisStep + YAxisStep;
            }
        }      

        //Get Next Color.
        private Color NextColor
        {
            get
            {
                // Cycles through the ten colors in order, so the 11th series reuses the first.
                Color color = m_iSeriesColor[m_iNextColor++];
                if (m_iNextColor == 10)
                    m_iNextColor = 0;
                return color;
            }
        }
    }
}
