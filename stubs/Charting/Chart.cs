// Stands in for the WPF Toolkit Chart (System.Windows.Controls.DataVisualization.Toolkit): a plain control that
// draws its series itself: columns (grouped, or stacked for StackedColumnSeries), lines with markers, and pie
// slices, with a title, a value scale and a legend.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
    [ContentProperty("Series")]
    public class Chart : Control
    {
        /// <summary>
        /// Colours come from this fixed list in series order, and the stub exposes no way to change
        /// them, unlike the toolkit's Chart, whose Palette property can be set.
        /// </summary>
        static readonly Brush[] Palette =
        {
            Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen, Brushes.Goldenrod, Brushes.MediumPurple,
            Brushes.DarkOrange, Brushes.CadetBlue, Brushes.OliveDrab, Brushes.Orchid, Brushes.SlateGray
        };

        readonly List<Series> attached = new List<Series>();
        readonly ObservableCollection<Series> series = new ObservableCollection<Series>();

        public Chart()
        {
            Series.CollectionChanged += (s, e) =>
            {
                foreach (Series x in attached.Except(Series).ToList()) { RemoveLogicalChild(x); attached.Remove(x); }
                foreach (Series x in Series.Except(attached).ToList()) { AddLogicalChild(x); attached.Add(x); }
                InvalidateVisual();
            };
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(object), typeof(Chart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty LegendProperty = DependencyProperty.Register(
            "Legend", typeof(Legend), typeof(Chart), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public Legend Legend
        {
            get { return (Legend)GetValue(LegendProperty); }
            set { SetValue(LegendProperty, value); }
        }

        public ObservableCollection<Series> Series { get { return series; } }

        protected override IEnumerator LogicalChildren
        {
            get { return attached.ToList().GetEnumerator(); }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            return new Size(double.IsInfinity(constraint.Width) ? 300 : constraint.Width,
                double.IsInfinity(constraint.Height) ? 200 : constraint.Height);
        }

        FormattedText Text(object text, double size)
        {
            return new FormattedText(Convert.ToString(text, CultureInfo.CurrentCulture) ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), size, Foreground ?? Brushes.Black,
                VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        /// <summary>The fill of one point: the Background its DataPointStyle gives for the item, else the series colour.</summary>
        static Brush PointBrush<T>(Style style, object item, Brush fallback, out double width) where T : DataPoint, new()
        {
            width = double.NaN;
            if (style == null) return fallback;
            // Only the Background and Width produced by this style on a throwaway point are read.
            // The toolkit instead renders real data point controls with DataPointStyle, so a
            // template or any other setter takes effect there but not here.
            T point = new T { DataContext = item, Style = style };
            width = point.Width;
            return point.Background ?? fallback;
        }

        protected override void OnRender(DrawingContext dc)
        {
            Rect all = new Rect(RenderSize);
            if (all.Width < 1 || all.Height < 1) return;
            dc.DrawRectangle(Background ?? Brushes.Transparent, null, all);
            double top = 4;
            if (Title != null)
            {
                FormattedText t = Text(Title, FontSize + 4);
                dc.DrawText(t, new Point(Math.Max(0, (all.Width - t.Width) / 2), top));
                top += t.Height + 4;
            }

            // Gather the layers: each column series, each stacked series' definitions, each line, each pie.
            List<Tuple<string, Brush>> legend = new List<Tuple<string, Brush>>();
            List<string> categories = new List<string>();
            var columns = new List<List<Tuple<List<ChartPoint>, Brush, Style>>>();
            var lines = new List<Tuple<List<ChartPoint>, Brush, Style>>();
            List<ChartPoint> pie = null;
            LinearAxis axis = null;
            int colour = 0;
            Action<List<ChartPoint>> addCategories = pts =>
            {
                foreach (ChartPoint p in pts) if (!categories.Contains(p.Category)) categories.Add(p.Category);
            };
            foreach (Series s in Series.ToList())
            {
                DefinitionSeries ds = s as DefinitionSeries;
                if (ds != null)
                {
                    var stack = new List<Tuple<List<ChartPoint>, Brush, Style>>();
                    foreach (SeriesDefinition d in ds.SeriesDefinitions)
                    {
                        Brush b = Palette[colour++ % Palette.Length];
                        List<ChartPoint> pts = d.Points();
                        addCategories(pts);
                        stack.Add(Tuple.Create(pts, b, d.DataPointStyle));
                        if (d.Title != null) legend.Add(Tuple.Create(Convert.ToString(d.Title), b));
                    }
                    columns.Add(stack);
                    continue;
                }
                DataPointSeries dp = (DataPointSeries)s;
                if (s is PieSeries)
                {
                    if (pie == null) pie = dp.Points();
                    continue;
                }
                Brush brush = Palette[colour++ % Palette.Length];
                List<ChartPoint> points = dp.Points();
                addCategories(points);
                if (s.Title != null) legend.Add(Tuple.Create(Convert.ToString(s.Title), brush));
                if (s is LineSeries)
                {
                    lines.Add(Tuple.Create(points, brush, dp.DataPointStyle));
                    if (axis == null) axis = ((LineSeries)s).DependentRangeAxis;
                }
                else columns.Add(new List<Tuple<List<ChartPoint>, Brush, Style>> { Tuple.Create(points, brush, dp.DataPointStyle) });
            }
            if (pie != null)
                for (int i = 0; i < pie.Count; i++) legend.Add(Tuple.Create(pie[i].Category, Palette[i % Palette.Length]));

            // Legend on the right unless a Collapsed/Hidden Legend was given.
            double legendWidth = 0;
            if (legend.Count > 0 && (Legend == null || Legend.Visibility == Visibility.Visible))
            {
                List<FormattedText> texts = legend.Select(l => Text(l.Item1, FontSize)).ToList();
                legendWidth = texts.Max(t => t.Width) + 26;
                double y = top;
                for (int i = 0; i < texts.Count; i++)
                {
                    dc.DrawRectangle(legend[i].Item2, null, new Rect(all.Width - legendWidth + 4, y + 3, 10, 10));
                    dc.DrawText(texts[i], new Point(all.Width - legendWidth + 18, y));
                    y += texts[i].Height + 2;
                }
            }
            Rect area = new Rect(4, top, Math.Max(1, all.Width - legendWidth - 8), Math.Max(1, all.Height - top - 4));

            if (pie != null) DrawPie(dc, area, pie);
            if (columns.Count > 0 || lines.Count > 0) DrawBarsAndLines(dc, area, categories, columns, lines, axis);
        }

        void DrawPie(DrawingContext dc, Rect area, List<ChartPoint> points)
        {
            double total = points.Where(p => p.Value > 0).Sum(p => p.Value);
            if (total <= 0) return;
            double r = Math.Min(area.Width, area.Height) / 2 - 2;
            Point c = new Point(area.X + area.Width / 2, area.Y + area.Height / 2);
            double angle = -Math.PI / 2;
            for (int i = 0; i < points.Count; i++)
            {
                if (points[i].Value <= 0) continue;
                double sweep = points[i].Value / total * 2 * Math.PI;
                Brush brush = Palette[i % Palette.Length];
                if (sweep >= 2 * Math.PI - 1e-9) { dc.DrawEllipse(brush, new Pen(Brushes.White, 1), c, r, r); break; }
                Point a = new Point(c.X + r * Math.Cos(angle), c.Y + r * Math.Sin(angle));
                angle += sweep;
                Point b = new Point(c.X + r * Math.Cos(angle), c.Y + r * Math.Sin(angle));
                StreamGeometry g = new StreamGeometry();
                using (StreamGeometryContext ctx = g.Open())
                {
                    ctx.BeginFigure(c, true, true);
                    ctx.LineTo(a, true, false);
                    ctx.ArcTo(b, new Size(r, r), 0, sweep > Math.PI, SweepDirection.Clockwise, true, false);
                }
                dc.DrawGeometry(brush, new Pen(Brushes.White, 1), g);
            }
        }

        void DrawBarsAndLines(DrawingContext dc, Rect area, List<string> categories,
            List<List<Tuple<List<ChartPoint>, Brush, Style>>> columns, List<Tuple<List<ChartPoint>, Brush, Style>> lines, LinearAxis axis)
        {
            if (categories.Count == 0) return;
            // Value range: the axis' Minimum/Maximum when given, else 0 to the largest (stacked) value.
            double max = 0, min = 0;
            foreach (var stack in columns)
                foreach (string cat in categories)
                {
                    max = Math.Max(max, stack.Sum(l => l.Item1.Where(p => p.Category == cat && p.Value > 0).Sum(p => p.Value)));
                    min = Math.Min(min, stack.Sum(l => l.Item1.Where(p => p.Category == cat && p.Value < 0).Sum(p => p.Value)));
                }
            foreach (var l in lines)
                foreach (ChartPoint p in l.Item1) { max = Math.Max(max, p.Value); min = Math.Min(min, p.Value); }
            if (axis != null && axis.Minimum.HasValue) min = axis.Minimum.Value;
            if (axis != null && axis.Maximum.HasValue) max = axis.Maximum.Value;
            if (max <= min) max = min + 1;
            double step = axis != null && axis.Interval > 0 ? axis.Interval.Value : NiceStep((max - min) / 5);
            if (axis == null || !axis.Maximum.HasValue) max = Math.Ceiling(max / step) * step;

            // Scale labels on the left (or right when the axis asks), category labels below.
            List<FormattedText> scale = new List<FormattedText>();
            for (double v = min; v <= max + step / 1000; v += step) scale.Add(Text(Math.Round(v, 6), FontSize - 1));
            double labelWidth = scale.Max(t => t.Width) + 4;
            double labelHeight = Text("0", FontSize - 1).Height;
            bool right = axis != null && axis.Location == AxisLocation.Right;
            Rect plot = new Rect(area.X + (right ? 0 : labelWidth), area.Y + labelHeight / 2,
                Math.Max(1, area.Width - labelWidth), Math.Max(1, area.Height - labelHeight * 1.5 - 4));
            Func<double, double> y = v => plot.Bottom - (v - min) / (max - min) * plot.Height;
            Pen axisPen = new Pen(Brushes.Gray, 1), gridPen = new Pen(Brushes.Gainsboro, 1);
            for (int i = 0; i < scale.Count; i++)
            {
                double yy = y(min + i * step);
                if (axis == null || axis.ShowGridLines) dc.DrawLine(gridPen, new Point(plot.Left, yy), new Point(plot.Right, yy));
                dc.DrawText(scale[i], new Point(right ? plot.Right + 2 : area.X, yy - labelHeight / 2));
            }
            dc.DrawLine(axisPen, new Point(plot.Left, plot.Bottom), new Point(plot.Right, plot.Bottom));
            dc.DrawLine(axisPen, new Point(right ? plot.Right : plot.Left, plot.Top), new Point(right ? plot.Right : plot.Left, plot.Bottom));

            double slot = plot.Width / categories.Count;
            for (int c = 0; c < categories.Count; c++)
            {
                FormattedText t = Text(categories[c], FontSize - 1);
                t.MaxTextWidth = Math.Max(1, slot);
                t.MaxLineCount = 1;
                t.Trimming = TextTrimming.CharacterEllipsis;
                dc.DrawText(t, new Point(plot.Left + c * slot + Math.Max(0, (slot - t.Width) / 2), plot.Bottom + 2));
            }

            double barWidth = slot * 0.8 / Math.Max(1, columns.Count), width;
            for (int s = 0; s < columns.Count; s++)
                for (int c = 0; c < categories.Count; c++)
                {
                    double x = plot.Left + c * slot + slot * 0.1 + s * barWidth, up = 0, down = 0;
                    foreach (var layer in columns[s])
                        foreach (ChartPoint p in layer.Item1.Where(p => p.Category == categories[c]))
                        {
                            double from = p.Value >= 0 ? up : down, to = from + p.Value;
                            if (p.Value >= 0) up = to; else down = to;
                            Brush brush = PointBrush<ColumnDataPoint>(layer.Item3, p.Item, layer.Item2, out width);
                            double a = y(Math.Max(min, Math.Min(max, from))), b = y(Math.Max(min, Math.Min(max, to)));
                            dc.DrawRectangle(brush, null, new Rect(x, Math.Min(a, b), Math.Max(1, barWidth - 1), Math.Abs(a - b)));
                        }
                }

            foreach (var l in lines)
            {
                List<Point> pts = l.Item1.Select(p => new Point(plot.Left + (categories.IndexOf(p.Category) + 0.5) * slot,
                    y(Math.Max(min, Math.Min(max, p.Value))))).ToList();
                Pen pen = new Pen(l.Item2, 2);
                for (int i = 1; i < pts.Count; i++) dc.DrawLine(pen, pts[i - 1], pts[i]);
                for (int i = 0; i < pts.Count; i++)
                {
                    Brush brush = PointBrush<LineDataPoint>(l.Item3, l.Item1[i].Item, l.Item2, out width);
                    double r = double.IsNaN(width) ? 4 : width / 2;
                    dc.DrawEllipse(brush, new Pen(Brushes.White, 1), pts[i], r, r);
                }
            }
        }

        /// <summary>1, 2 or 5 times a power of ten, at least the given rough step.</summary>
        static double NiceStep(double rough)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            foreach (double f in new[] { 1.0, 2.0, 5.0, 10.0 })
                if (f * power >= rough) return f * power;
            return 10 * power;
        }
    }
}
