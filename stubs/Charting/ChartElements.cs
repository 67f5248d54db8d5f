// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which does not run under Mono. It holds only the types and members the program calls; the
// elements keep what the program sets, and Chart.cs draws them plainly.

using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Point, FastPoint, Line, Spline, StepLine }

    public enum ChartDashStyle { NotSet, Solid, Dash, Dot }

    public enum MarkerStyle { None, Circle, Diamond }

    public enum Docking { Top, Right, Bottom }

    public enum LegendStyle { Table, Row }

    public enum DateTimeIntervalType { Auto, Number }

    public enum ChartElementType { Nothing, DataPoint }

    internal static class Defaults
    {
        internal static readonly Font Font = new Font("Microsoft Sans Serif", 8f);
    }

    /// <summary>An element that a chart's collections find by name.</summary>
    public abstract class ChartNamedElement
    {
        internal Chart Chart;

        public string Name { get; set; } = "";

        internal void Changed()
        {
            Chart?.Invalidate();
        }
    }

    /// <summary>A chart's areas, series, legends, titles or annotations; indexed by position or name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("The chart has no element named '" + name + "'.", nameof(name));
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.Chart = chart;
            base.SetItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        public Cursor CursorX { get; } = new Cursor();

        public Cursor CursorY { get; } = new Cursor();

        /// <summary>Name of the area whose plot's left and right edges this area's plot shares.</summary>
        public string AlignWithChartArea { get; set; } = "";

        /// <summary>Works out the automatic axis limits from the data now, so Minimum and Maximum can be read.</summary>
        public void RecalculateAxesScale()
        {
            AxisX.Recalculate();
            AxisY.Recalculate();
        }

        /// <summary>Plot rectangle of the last layout, in the chart's client pixels.</summary>
        internal Rectangle Plot;
    }

    public class Axis
    {
        private readonly ChartArea area;
        private readonly bool vertical;
        private double minimum = double.NaN, maximum = double.NaN;
        private double autoMinimum = double.NaN, autoMaximum = double.NaN;

        // Shown range (log10 units on a logarithmic axis), label step, and the pixels of Lo and Hi.
        internal double Lo, Hi, Step;
        internal bool StepGiven;
        internal float P0, P1;

        internal Axis(ChartArea area, bool vertical)
        {
            this.area = area;
            this.vertical = vertical;
        }

        /// <summary>The set minimum; while none is set (NaN), the one the last scaling worked out from the data.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? autoMinimum : minimum; }
            set { minimum = value; area.Changed(); }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? autoMaximum : maximum; }
            set { maximum = value; area.Changed(); }
        }

        /// <summary>Label and grid step; 0 or NaN picks one from the range.</summary>
        public double Interval { get; set; }

        public bool IsLogarithmic { get; set; }

        public string Title { get; set; } = "";

        public Font TitleFont { get; set; } = Defaults.Font;

        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;

        public LabelStyle LabelStyle { get; set; } = new LabelStyle();

        public Grid MajorGrid { get; set; } = new Grid { Enabled = true };

        public Grid MinorGrid { get; set; } = new Grid();

        public TickMark MajorTickMark { get; set; } = new TickMark();

        public AxisScaleView ScaleView { get; set; } = new AxisScaleView();

        /// <summary>Pixel (in the chart's client area) at which the value lies on this axis.</summary>
        public double ValueToPixelPosition(double value)
        {
            area.Chart?.Arrange();
            return ToPixel(value);
        }

        internal double ToPixel(double value)
        {
            return ScalePixel(Scale(value));
        }

        /// <summary>Pixel of a position given in the axis's scale units (log10 on a logarithmic axis).</summary>
        internal double ScalePixel(double s)
        {
            return P0 + (s - Lo) * (P1 - P0) / (Hi - Lo);
        }

        internal double FromPixel(double pixel)
        {
            double s = Lo + (pixel - P0) * (Hi - Lo) / (P1 - P0);
            return IsLogarithmic ? Math.Pow(10, s) : s;
        }

        internal double ValueOf(DataPoint point)
        {
            return vertical ? point.YValues[0] : point.XValue;
        }

        /// <summary>
        /// Sets the shown range: the set Minimum/Maximum, else the data's range (rounded out to the
        /// step; on the value axis of columns it takes in 0), and a zoom over both.
        /// </summary>
        internal void Recalculate()
        {
            double dmin = double.PositiveInfinity, dmax = double.NegativeInfinity;
            bool columns = false;
            if (area.Chart != null)
                foreach (Series series in area.Chart.Series)
                {
                    if (area.Chart.AreaOf(series) != area) continue;
                    columns |= series.ChartType == SeriesChartType.Column;
                    foreach (DataPoint point in series.Points)
                    {
                        double v = ValueOf(point);
                        if (double.IsNaN(v) || double.IsInfinity(v) || (IsLogarithmic && v <= 0)) continue;
                        dmin = Math.Min(dmin, v);
                        dmax = Math.Max(dmax, v);
                    }
                }
            if (dmin > dmax) { dmin = IsLogarithmic ? 1 : 0; dmax = IsLogarithmic ? 10 : 1; }
            else if (vertical && columns && !IsLogarithmic) { dmin = Math.Min(dmin, 0); dmax = Math.Max(dmax, 0); }

            bool setMin = !double.IsNaN(minimum) && !(IsLogarithmic && minimum <= 0);
            bool setMax = !double.IsNaN(maximum) && !(IsLogarithmic && maximum <= 0);
            double lo = Scale(setMin ? minimum : dmin), hi = Scale(setMax ? maximum : dmax);
            if (hi <= lo)
            {
                if (!setMax) hi = lo + (IsLogarithmic ? 1 : Math.Max(1, Math.Abs(lo) * 0.1));
                else if (!setMin) lo = hi - (IsLogarithmic ? 1 : Math.Max(1, Math.Abs(hi) * 0.1));
                else hi = lo + 1;
            }
            double step = IsLogarithmic ? 1 : NiceStep((hi - lo) / 5);
            if (!setMin) lo = Math.Floor(lo / step) * step;
            if (!setMax) hi = Math.Ceiling(hi / step) * step;
            autoMinimum = Unscale(lo);
            autoMaximum = Unscale(hi);

            if (ScaleView.IsZoomed)
            {
                lo = Scale(ScaleView.ViewMinimum);
                hi = Scale(ScaleView.ViewMaximum);
                step = IsLogarithmic ? 1 : NiceStep((hi - lo) / 5);
            }
            StepGiven = Interval > 0 && (hi - lo) / Interval <= 500;
            Lo = lo;
            Hi = hi;
            Step = StepGiven ? Interval : step;
        }

        private double Scale(double v) => IsLogarithmic ? Math.Log10(v) : v;

        private double Unscale(double s) => IsLogarithmic ? Math.Pow(10, s) : s;

        private static double NiceStep(double rough)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double f = rough / power;
            return (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * power;
        }

        /// <summary>Label positions, in the axis's scale units.</summary>
        internal double[] Ticks()
        {
            var ticks = new Collection<double>();
            double first = StepGiven ? Lo : Math.Ceiling(Lo / Step - 1e-9) * Step;
            for (int i = 0; i < 500; i++)
            {
                double t = first + i * Step;
                if (t > Hi + Step * 1e-9) break;
                ticks.Add(Math.Abs(t) < Step * 1e-9 ? 0 : t);
            }
            var result = new double[ticks.Count];
            ticks.CopyTo(result, 0);
            return result;
        }

        /// <summary>Minor grid positions: the decade's 2..9 on a logarithmic axis, else every MinorGrid.Interval (or a fifth step).</summary>
        internal double[] MinorTicks()
        {
            var ticks = new Collection<double>();
            if (IsLogarithmic)
            {
                for (double d = Math.Floor(Lo); d < Hi && ticks.Count < 500; d++)
                    for (int k = 2; k < 10; k++)
                    {
                        double t = d + Math.Log10(k);
                        if (t > Lo && t < Hi) ticks.Add(t);
                    }
            }
            else
            {
                double step = MinorGrid.Interval > 0 ? MinorGrid.Interval : Step / 5;
                if ((Hi - Lo) / step <= 1000)
                    for (double t = Math.Ceiling(Lo / step) * step; t <= Hi; t += step) ticks.Add(t);
            }
            var result = new double[ticks.Count];
            ticks.CopyTo(result, 0);
            return result;
        }

        internal string Label(double tick)
        {
            double value = Unscale(tick);
            if (string.IsNullOrEmpty(LabelStyle.Format)) return value.ToString("0.#####");
            // A format with group spaces ("### ##0") leaves them between the sign and the digits.
            string label = value.ToString(LabelStyle.Format).Trim();
            return label.StartsWith("-") ? "-" + label.Substring(1).TrimStart() : label;
        }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";

        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public bool Enabled { get; set; }

        public double Interval { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }

        public Color LineColor { get; set; } = Color.LightGray;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>Zoom state of an axis: the range a mouse selection picked, until a double click resets it.</summary>
    public class AxisScaleView
    {
        internal double ViewMinimum = double.NaN, ViewMaximum = double.NaN;

        public bool Zoomable { get; set; } = true;

        internal bool IsZoomed => !double.IsNaN(ViewMinimum);
    }

    public class Cursor
    {
        public bool AutoScroll { get; set; } = true;

        /// <summary>Lets a drag of the mouse over the plot select a range to zoom into.</summary>
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        /// <summary>Name of the chart area it is drawn in; empty means the first.</summary>
        public string ChartArea { get; set; } = "";

        /// <summary>Name of the legend that lists it; empty means the first.</summary>
        public string Legend { get; set; } = "";

        public Color Color { get; set; } = Color.Empty;

        public int BorderWidth { get; set; } = 1;

        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;

        public MarkerStyle MarkerStyle { get; set; }

        public int MarkerSize { get; set; } = 5;

        public Color MarkerColor { get; set; } = Color.Empty;

        public int YValuesPerPoint { get; set; } = 1;

        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Adds a point (the other Y values of a multi-value series stay 0); returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            var point = new DataPoint { XValue = xValue, YValues = new double[Math.Max(1, series.YValuesPerPoint)] };
            point.YValues[0] = yValue;
            Add(point);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = series;
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class DataPoint
    {
        internal Series Series;

        internal DataPoint()
        {
        }

        public double XValue { get; set; }

        public double[] YValues { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;

        public Docking Docking { get; set; } = Docking.Right;

        public StringAlignment Alignment { get; set; } = StringAlignment.Near;

        /// <summary>Row lays the entries side by side; Table does so when docked at the top or bottom.</summary>
        public LegendStyle LegendStyle { get; set; }

        public Font Font { get; set; } = Defaults.Font;

        public Color BorderColor { get; set; } = Color.Empty;

        public bool IsTextAutoFit { get; set; } = true;

        public int AutoFitMinFontSize { get; set; } = 7;

        public float MaximumAutoSize { get; set; } = 50f;
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";

        public Font Font { get; set; } = Defaults.Font;
    }

    /// <summary>A text drawn above its anchor: AnchorX/AnchorY (axis values) where set, else the anchor point's X and Y.</summary>
    public class TextAnnotation : ChartNamedElement
    {
        public string Text { get; set; } = "";

        public Color ForeColor { get; set; } = Color.Black;

        public Font Font { get; set; } = Defaults.Font;

        public DataPoint AnchorDataPoint { get; set; }

        public double AnchorX { get; set; } = double.NaN;

        public double AnchorY { get; set; } = double.NaN;
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }

        public object Object { get; internal set; }

        public Series Series { get; internal set; }

        public ChartArea ChartArea { get; internal set; }
    }
}
