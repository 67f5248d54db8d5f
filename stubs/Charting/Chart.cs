// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which does not run under Mono. A plain WinForms control: it stacks its chart areas top to
// bottom under the titles and legends, scales each axis to the Minimum/Maximum the program sets
// (else to the data), draws each series as lines, steps, markers or columns, and maps pixels and
// values with that same scaling for HitTest, ValueToPixelPosition and mouse-selection zoom
// (a double click shows the whole range again).

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Crimson, Color.MediumPurple, Color.SaddleBrown };
        private static readonly Graphics Measurer = Graphics.FromImage(new Bitmap(1, 1));
        private const int Gap = 4, TickLength = 4, Swatch = 16;

        private readonly List<KeyValuePair<Title, Rectangle>> titleSpots = new List<KeyValuePair<Title, Rectangle>>();
        private readonly List<KeyValuePair<Series, Rectangle>> legendSpots = new List<KeyValuePair<Series, Rectangle>>();
        private readonly Dictionary<Series, Font> legendFonts = new Dictionary<Series, Font>();
        private ChartArea selecting;
        private Point selectFrom, selectTo;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            Annotations = new ChartNamedElementCollection<TextAnnotation>(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }

        public ChartNamedElementCollection<Series> Series { get; }

        public ChartNamedElementCollection<Legend> Legends { get; }

        public ChartNamedElementCollection<Title> Titles { get; }

        public ChartNamedElementCollection<TextAnnotation> Annotations { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>
        /// One result per requested element type. For DataPoint: the point nearest to (x, y) within
        /// its marker size (at least 6 pixels), searching the series drawn last first; else Nothing.
        /// </summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            Arrange();
            var results = new HitTestResult[requestedElement.Length];
            for (int i = 0; i < results.Length; i++)
                results[i] = (requestedElement[i] == ChartElementType.DataPoint ? HitPoint(x, y, ignoreTransparent) : null) ?? new HitTestResult();
            return results;
        }

        private HitTestResult HitPoint(int x, int y, bool ignoreTransparent)
        {
            for (int i = Series.Count - 1; i >= 0; i--)
            {
                Series series = Series[i];
                ChartArea area = AreaOf(series);
                if (area == null || !area.Plot.Contains(x, y) || (ignoreTransparent && ColorOf(series).A == 0)) continue;
                double radius = Math.Max(6, series.MarkerSize), best = radius * radius;
                DataPoint hit = null;
                foreach (DataPoint point in series.Points)
                {
                    double dx = area.AxisX.ToPixel(point.XValue) - x, dy = area.AxisY.ToPixel(point.YValues[0]) - y;
                    if (dx * dx + dy * dy <= best) { best = dx * dx + dy * dy; hit = point; }
                }
                if (hit != null)
                    return new HitTestResult { ChartElementType = ChartElementType.DataPoint, Object = hit, Series = series, ChartArea = area };
            }
            return null;
        }

        internal ChartArea AreaOf(Series series)
        {
            if (string.IsNullOrEmpty(series.ChartArea)) return ChartAreas.Count > 0 ? ChartAreas[0] : null;
            foreach (ChartArea area in ChartAreas)
                if (area.Name == series.ChartArea) return area;
            return null;
        }

        private Color ColorOf(Series series)
        {
            return series.Color.IsEmpty ? Palette[Series.IndexOf(series) % Palette.Length] : series.Color;
        }

        /// <summary>Scales every axis and places titles, legend entries and plot rectangles in the client area.</summary>
        internal void Arrange()
        {
            Rectangle r = ClientRectangle;
            r.Inflate(-Gap, -Gap);
            titleSpots.Clear();
            // Titles always stack at the top here, centred, one font height each. The framework's
            // Title can also be docked to the other edges of the chart.
            foreach (Title title in Titles)
            {
                if (string.IsNullOrEmpty(title.Text)) continue;
                int h = title.Font.Height;
                titleSpots.Add(new KeyValuePair<Title, Rectangle>(title, new Rectangle(r.X, r.Y, r.Width, h)));
                r.Y += h;
                r.Height -= h;
            }

            legendSpots.Clear();
            legendFonts.Clear();
            for (int i = 0; i < Legends.Count; i++)
            {
                Legend legend = Legends[i];
                var entries = new List<Series>();
                foreach (Series series in Series)
                    if (series.Legend == legend.Name || (series.Legend == "" && i == 0)) entries.Add(series);
                if (!legend.Enabled || entries.Count == 0) continue;
                int h = legend.Font.Height, align = (int)legend.Alignment;
                var widths = new List<int>();
                foreach (Series series in entries)
                {
                    widths.Add(Swatch + Gap + (int)Math.Ceiling(Measurer.MeasureString(series.Name, legend.Font).Width) + 3 * Gap);
                    legendFonts[series] = legend.Font;
                }
                // Only Right and Bottom docking are handled. A legend docked Left falls through to
                // the rows at the top here, unlike the framework, which puts such a legend at the
                // left edge.
                if (legend.Docking == Docking.Right && legend.LegendStyle != LegendStyle.Row)
                {
                    int w = 0;
                    foreach (int width in widths) w = Math.Max(w, width);
                    int top = r.Y + Math.Max(0, r.Height - entries.Count * h) * align / 2;
                    for (int k = 0; k < entries.Count; k++)
                        legendSpots.Add(new KeyValuePair<Series, Rectangle>(entries[k], new Rectangle(r.Right - w, top + k * h, w, h)));
                    r.Width -= w + Gap;
                    continue;
                }
                // Entries side by side, wrapped into as many rows as the width needs.
                var rows = new List<List<int>> { new List<int>() };
                int rowWidth = 0;
                for (int k = 0; k < entries.Count; k++)
                {
                    if (rowWidth + widths[k] > r.Width && rows[rows.Count - 1].Count > 0) { rows.Add(new List<int>()); rowWidth = 0; }
                    rows[rows.Count - 1].Add(k);
                    rowWidth += widths[k];
                }
                int y = legend.Docking == Docking.Bottom ? r.Bottom - rows.Count * h : r.Y;
                foreach (List<int> row in rows)
                {
                    int used = 0;
                    foreach (int k in row) used += widths[k];
                    int x = r.X + Math.Max(0, r.Width - used) * align / 2;
                    foreach (int k in row)
                    {
                        legendSpots.Add(new KeyValuePair<Series, Rectangle>(entries[k], new Rectangle(x, y, widths[k], h)));
                        x += widths[k];
                    }
                    y += h;
                }
                if (legend.Docking != Docking.Bottom) r.Y += rows.Count * h + Gap;
                r.Height -= rows.Count * h + Gap;
            }

            if (ChartAreas.Count == 0) return;
            int sliceHeight = r.Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                area.RecalculateAxesScale();
                area.Plot = PlotIn(area, new Rectangle(r.X, r.Y + i * sliceHeight, r.Width, sliceHeight));
            }
            foreach (ChartArea area in ChartAreas)
                foreach (ChartArea other in ChartAreas)
                    if (other != area && other.Name == area.AlignWithChartArea)
                    {
                        int left = Math.Max(area.Plot.Left, other.Plot.Left), right = Math.Max(left + 1, Math.Min(area.Plot.Right, other.Plot.Right));
                        area.Plot = Rectangle.FromLTRB(left, area.Plot.Top, right, area.Plot.Bottom);
                        other.Plot = Rectangle.FromLTRB(left, other.Plot.Top, right, other.Plot.Bottom);
                    }
            foreach (ChartArea area in ChartAreas)
            {
                area.AxisX.P0 = area.Plot.Left;
                area.AxisX.P1 = area.Plot.Right;
                area.AxisY.P0 = area.Plot.Bottom;
                area.AxisY.P1 = area.Plot.Top;
            }
        }

        private static Rectangle PlotIn(ChartArea area, Rectangle slice)
        {
            Axis x = area.AxisX, y = area.AxisY;
            int labelHeight = Defaults.Font.Height;
            int left = slice.Left + Math.Max((y.Title != "" ? y.TitleFont.Height + Gap : 0) + LabelWidth(y) + TickLength, LabelWidth(x) / 2) + Gap;
            int bottom = slice.Bottom - (x.Title != "" ? x.TitleFont.Height + Gap : 0) - (x.LabelStyle.Enabled ? labelHeight : 0) - TickLength - Gap;
            int right = slice.Right - Math.Max(2 * Gap, LabelWidth(x) / 2);
            int top = slice.Top + labelHeight / 2 + Gap;
            return Rectangle.FromLTRB(left, top, Math.Max(left + 1, right), Math.Max(top + 1, bottom));
        }

        private static int LabelWidth(Axis axis)
        {
            if (!axis.LabelStyle.Enabled) return 0;
            float width = 0;
            foreach (double tick in axis.Ticks()) width = Math.Max(width, Measurer.MeasureString(axis.Label(tick), Defaults.Font).Width);
            return (int)Math.Ceiling(width);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Arrange();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var center = new StringFormat { Alignment = StringAlignment.Center };
            foreach (KeyValuePair<Title, Rectangle> spot in titleSpots)
                g.DrawString(spot.Key.Text, spot.Key.Font, Brushes.Black, spot.Value, center);
            foreach (KeyValuePair<Series, Rectangle> spot in legendSpots)
            {
                Rectangle box = spot.Value;
                using (var brush = new SolidBrush(ColorOf(spot.Key)))
                    g.FillRectangle(brush, box.X + Gap, box.Y + box.Height / 2 - 3, Swatch, 6);
                g.DrawString(spot.Key.Name, legendFonts[spot.Key], Brushes.Black, box.X + 2 * Gap + Swatch, box.Y);
            }
            foreach (ChartArea area in ChartAreas) DrawArea(g, area);
            foreach (Series series in Series) DrawSeries(g, series);
            foreach (TextAnnotation annotation in Annotations) DrawAnnotation(g, annotation);
            if (selecting != null)
                using (var brush = new SolidBrush(Color.FromArgb(60, Color.SteelBlue)))
                    g.FillRectangle(brush, SelectionRectangle(selecting));
            base.OnPaint(e);
        }

        private static void DrawArea(Graphics g, ChartArea area)
        {
            Rectangle p = area.Plot;
            Axis x = area.AxisX, y = area.AxisY;
            Font font = Defaults.Font;
            foreach (Grid grid in new[] { x.MinorGrid, x.MajorGrid })
                if (grid.Enabled)
                    using (var pen = new Pen(grid.LineColor))
                        foreach (double t in grid == x.MajorGrid ? x.Ticks() : x.MinorTicks())
                        {
                            float px = (float)x.ScalePixel(t);
                            g.DrawLine(pen, px, p.Top, px, p.Bottom);
                        }
            foreach (Grid grid in new[] { y.MinorGrid, y.MajorGrid })
                if (grid.Enabled)
                    using (var pen = new Pen(grid.LineColor))
                        foreach (double t in grid == y.MajorGrid ? y.Ticks() : y.MinorTicks())
                        {
                            float py = (float)y.ScalePixel(t);
                            g.DrawLine(pen, p.Left, py, p.Right, py);
                        }
            if (x.LineDashStyle != ChartDashStyle.NotSet) g.DrawLine(Pens.Black, p.Left, p.Bottom, p.Right, p.Bottom);
            if (y.LineDashStyle != ChartDashStyle.NotSet) g.DrawLine(Pens.Black, p.Left, p.Top, p.Left, p.Bottom);

            foreach (double t in x.Ticks())
            {
                float px = (float)x.ScalePixel(t);
                if (x.MajorTickMark.Enabled) g.DrawLine(Pens.Black, px, p.Bottom, px, p.Bottom + TickLength);
                if (!x.LabelStyle.Enabled) continue;
                string label = x.Label(t);
                g.DrawString(label, font, Brushes.Black, px - g.MeasureString(label, font).Width / 2, p.Bottom + TickLength);
            }
            int yLabelWidth = LabelWidth(y);
            foreach (double t in y.Ticks())
            {
                float py = (float)y.ScalePixel(t);
                if (y.MajorTickMark.Enabled) g.DrawLine(Pens.Black, p.Left - TickLength, py, p.Left, py);
                if (!y.LabelStyle.Enabled) continue;
                string label = y.Label(t);
                g.DrawString(label, font, Brushes.Black, p.Left - TickLength - g.MeasureString(label, font).Width, py - font.Height / 2f);
            }

            var center = new StringFormat { Alignment = StringAlignment.Center };
            if (x.Title != "")
            {
                float top = p.Bottom + TickLength + (x.LabelStyle.Enabled ? font.Height : 0) + Gap;
                g.DrawString(x.Title, x.TitleFont, Brushes.Black, new RectangleF(p.Left, top, p.Width, x.TitleFont.Height + 2), center);
            }
            if (y.Title != "")
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(p.Left - TickLength - yLabelWidth - Gap - y.TitleFont.Height, p.Top + p.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(y.Title, y.TitleFont, Brushes.Black, 0, 0, center);
                g.Restore(state);
            }
        }

        private void DrawSeries(Graphics g, Series series)
        {
            ChartArea area = AreaOf(series);
            if (area == null || series.Points.Count == 0) return;
            var points = new List<PointF>();
            foreach (DataPoint point in series.Points)
            {
                double px = area.AxisX.ToPixel(point.XValue), py = area.AxisY.ToPixel(point.YValues[0]);
                if (double.IsNaN(px) || double.IsNaN(py) || double.IsInfinity(px) || double.IsInfinity(py)) continue;
                points.Add(new PointF((float)Math.Max(-1e5, Math.Min(1e5, px)), (float)Math.Max(-1e5, Math.Min(1e5, py))));
            }
            if (points.Count == 0) return;
            Color color = ColorOf(series);
            g.SetClip(area.Plot);
            // Only Column, Point, FastPoint and StepLine get their own drawing. Every other chart
            // type, such as Bar, Area or Pie, is drawn as a line here, unlike the framework.
            switch (series.ChartType)
            {
                case SeriesChartType.Column:
                    DrawColumns(g, area, points, color);
                    break;
                case SeriesChartType.Point:
                case SeriesChartType.FastPoint:
                    DrawMarkers(g, points, series.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : series.MarkerStyle, series.MarkerSize, series.MarkerColor.IsEmpty ? color : series.MarkerColor);
                    break;
                default:
                    var line = points;
                    if (series.ChartType == SeriesChartType.StepLine)
                    {
                        line = new List<PointF> { points[0] };
                        for (int i = 1; i < points.Count; i++)
                        {
                            line.Add(new PointF(points[i].X, points[i - 1].Y));
                            line.Add(points[i]);
                        }
                    }
                    if (line.Count > 1 && series.BorderDashStyle != ChartDashStyle.NotSet && series.BorderWidth > 0)
                        using (var pen = new Pen(color, series.BorderWidth))
                        {
                            // Only Dash and Dot change the pen, so DashDot and DashDotDot come out
                            // solid here, while the framework draws those patterns.
                            if (series.BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                            if (series.BorderDashStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
                            g.DrawLines(pen, line.ToArray());
                        }
                    if (series.MarkerStyle != MarkerStyle.None)
                        DrawMarkers(g, points, series.MarkerStyle, series.MarkerSize, series.MarkerColor.IsEmpty ? color : series.MarkerColor);
                    break;
            }
            g.ResetClip();
        }

        private static void DrawColumns(Graphics g, ChartArea area, List<PointF> points, Color color)
        {
            var xs = new List<float>();
            foreach (PointF point in points) xs.Add(point.X);
            xs.Sort();
            float gap = area.Plot.Width / 10f;
            for (int i = 1; i < xs.Count; i++)
                if (xs[i] - xs[i - 1] > 0.5f) gap = Math.Min(gap, xs[i] - xs[i - 1]);
            float width = Math.Max(1, 0.8f * gap);
            Axis y = area.AxisY;
            float zero = (float)y.ScalePixel(y.IsLogarithmic ? y.Lo : Math.Max(y.Lo, Math.Min(y.Hi, 0)));
            using (var brush = new SolidBrush(color))
                foreach (PointF point in points)
                    g.FillRectangle(brush, point.X - width / 2, Math.Min(point.Y, zero), width, Math.Abs(zero - point.Y));
        }

        private static void DrawMarkers(Graphics g, List<PointF> points, MarkerStyle style, int size, Color color)
        {
            if (color.A == 0 || size <= 0) return;
            float h = size / 2f;
            using (var brush = new SolidBrush(color))
                foreach (PointF p in points)
                {
                    // Every style but Diamond is drawn as a circle here, whereas the framework
                    // draws Square, Triangle, Cross and the star styles with their own shapes.
                    if (style == MarkerStyle.Diamond)
                        g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - h), new PointF(p.X + h, p.Y), new PointF(p.X, p.Y + h), new PointF(p.X - h, p.Y) });
                    else
                        g.FillEllipse(brush, p.X - h, p.Y - h, size, size);
                }
        }

        private void DrawAnnotation(Graphics g, TextAnnotation annotation)
        {
            DataPoint point = annotation.AnchorDataPoint;
            // An annotation without an anchor data point is never drawn in this stub, while the
            // framework can also place a TextAnnotation by its own X and Y.
            if (point?.Series == null || point.Series.Chart != this || string.IsNullOrEmpty(annotation.Text)) return;
            ChartArea area = AreaOf(point.Series);
            if (area == null) return;
            double px = area.AxisX.ToPixel(double.IsNaN(annotation.AnchorX) ? point.XValue : annotation.AnchorX);
            double py = area.AxisY.ToPixel(double.IsNaN(annotation.AnchorY) ? point.YValues[0] : annotation.AnchorY);
            if (double.IsNaN(px) || double.IsNaN(py) || double.IsInfinity(px) || double.IsInfinity(py)) return;
            SizeF size = g.MeasureString(annotation.Text, annotation.Font);
            using (var brush = new SolidBrush(annotation.ForeColor))
                g.DrawString(annotation.Text, annotation.Font, brush, (float)px - size.Width / 2, (float)py - size.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Arrange();
            foreach (ChartArea area in ChartAreas)
                if (area.Plot.Contains(e.Location) && (area.CursorX.IsUserSelectionEnabled || area.CursorY.IsUserSelectionEnabled))
                {
                    selecting = area;
                    selectFrom = selectTo = e.Location;
                    return;
                }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selecting != null)
            {
                selectTo = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (selecting == null) return;
            ChartArea area = selecting;
            selecting = null;
            Rectangle r = SelectionRectangle(area);
            if (area.CursorX.IsUserSelectionEnabled && area.AxisX.ScaleView.Zoomable && r.Width > 2) Zoom(area.AxisX, r.Left, r.Right);
            if (area.CursorY.IsUserSelectionEnabled && area.AxisY.ScaleView.Zoomable && r.Height > 2) Zoom(area.AxisY, r.Bottom, r.Top);
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            foreach (ChartArea area in ChartAreas)
                foreach (Axis axis in new[] { area.AxisX, area.AxisY })
                    axis.ScaleView.ViewMinimum = axis.ScaleView.ViewMaximum = double.NaN;
            Invalidate();
        }

        private static void Zoom(Axis axis, int fromPixel, int toPixel)
        {
            axis.ScaleView.ViewMinimum = axis.FromPixel(fromPixel);
            axis.ScaleView.ViewMaximum = axis.FromPixel(toPixel);
        }

        /// <summary>The dragged rectangle within the plot; an axis without selection keeps its whole span.</summary>
        private Rectangle SelectionRectangle(ChartArea area)
        {
            Rectangle p = area.Plot;
            int left = p.Left, right = p.Right, top = p.Top, bottom = p.Bottom;
            if (area.CursorX.IsUserSelectionEnabled)
            {
                left = Math.Max(p.Left, Math.Min(selectFrom.X, selectTo.X));
                right = Math.Min(p.Right, Math.Max(selectFrom.X, selectTo.X));
            }
            if (area.CursorY.IsUserSelectionEnabled)
            {
                top = Math.Max(p.Top, Math.Min(selectFrom.Y, selectTo.Y));
                bottom = Math.Min(p.Bottom, Math.Max(selectFrom.Y, selectTo.Y));
            }
            return Rectangle.FromLTRB(left, top, Math.Max(left, right), Math.Max(top, bottom));
        }
    }
}
