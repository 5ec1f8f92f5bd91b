// Stands in for the WPF Toolkit charting series (System.Windows.Controls.DataVisualization.Toolkit):
// only the members the client's XAML and code use. Series hold data; Chart draws them.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows.Controls.DataVisualization.Charting
{
    /// <summary>One drawn value: the item, its category and its number.</summary>
    internal struct ChartPoint
    {
        public object Item;
        public string Category;
        public double Value;
    }

    /// <summary>Base of every series a Chart holds.</summary>
    public abstract class Series : Control
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(object), typeof(Series), new PropertyMetadata(null, (d, e) => ((Series)d).Changed()));

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>Asks the chart that holds this series to draw again.</summary>
        internal void Changed()
        {
            Chart chart = Parent as Chart;
            if (chart != null) chart.InvalidateVisual();
        }
    }

    /// <summary>A series whose points come from ItemsSource through a binding or a path each.</summary>
    public abstract class DataPointSeries : Series
    {
        readonly SourceWatcher watcher;

        protected DataPointSeries()
        {
            watcher = new SourceWatcher(this, Changed);
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(DataPointSeries),
            new PropertyMetadata(null, (d, e) => ((DataPointSeries)d).watcher.Watch((IEnumerable)e.NewValue)));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public BindingBase IndependentValueBinding { get; set; }
        public BindingBase DependentValueBinding { get; set; }
        public string IndependentValuePath { get; set; }
        public string DependentValuePath { get; set; }
        /// <summary>
        /// Stored but never read by the stub, so no point can be selected; in the toolkit, this
        /// flag lets a click select a data point.
        /// </summary>
        public bool IsSelectionEnabled { get; set; }
        /// <summary>
        /// A plain property here, so it can't be bound, and setting it after the chart has drawn
        /// does not redraw. In the toolkit, DataPointStyle is a dependency property.
        /// </summary>
        public Style DataPointStyle { get; set; }

        internal List<ChartPoint> Points()
        {
            return ValueReader.Points(ItemsSource, IndependentValueBinding, IndependentValuePath,
                DependentValueBinding, DependentValuePath);
        }
    }

    public class ColumnSeries : DataPointSeries { }

    public class PieSeries : DataPointSeries { }

    public class LineSeries : DataPointSeries
    {
        /// <summary>The value axis of this line; its Minimum, Maximum and Interval fix the scale.</summary>
        public LinearAxis DependentRangeAxis { get; set; }
    }

    /// <summary>A series made of SeriesDefinitions (stacked columns).</summary>
    [ContentProperty("SeriesDefinitions")]
    public abstract class DefinitionSeries : Series
    {
        readonly List<SeriesDefinition> attached = new List<SeriesDefinition>();
        readonly ObservableCollection<SeriesDefinition> definitions = new ObservableCollection<SeriesDefinition>();

        protected DefinitionSeries()
        {
            SeriesDefinitions.CollectionChanged += (s, e) =>
            {
                foreach (SeriesDefinition d in attached.Except(SeriesDefinitions).ToList()) { RemoveLogicalChild(d); attached.Remove(d); }
                foreach (SeriesDefinition d in SeriesDefinitions.Except(attached).ToList()) { AddLogicalChild(d); attached.Add(d); }
                Changed();
            };
        }

        public ObservableCollection<SeriesDefinition> SeriesDefinitions { get { return definitions; } }

        protected override IEnumerator LogicalChildren
        {
            get { return attached.ToList().GetEnumerator(); }
        }
    }

    public class StackedColumnSeries : DefinitionSeries { }

    /// <summary>One layer of a DefinitionSeries.</summary>
    public class SeriesDefinition : FrameworkContentElement
    {
        readonly SourceWatcher watcher;

        public SeriesDefinition()
        {
            watcher = new SourceWatcher(this, () => { Series owner = Parent as Series; if (owner != null) owner.Changed(); });
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(SeriesDefinition),
            new PropertyMetadata(null, (d, e) => ((SeriesDefinition)d).watcher.Watch((IEnumerable)e.NewValue)));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Like the paths and DataPointStyle below, a plain property, where the toolkit's
        /// SeriesDefinition uses dependency properties; changing it does not redraw.
        /// </summary>
        public object Title { get; set; }
        public string IndependentValuePath { get; set; }
        public string DependentValuePath { get; set; }
        public Style DataPointStyle { get; set; }

        internal List<ChartPoint> Points()
        {
            return ValueReader.Points(ItemsSource, null, IndependentValuePath, null, DependentValuePath);
        }
    }

    /// <summary>Data point controls: only here so DataPointStyle can target them and set Background/Width per item.</summary>
    public class DataPoint : Control { }
    public class ColumnDataPoint : DataPoint { }
    public class LineDataPoint : DataPoint { }

    public enum AxisOrientation { None, X, Y }
    public enum AxisLocation { Auto, Left, Top, Right, Bottom }

    /// <summary>A numeric axis: fixed range and step when given, grid lines on request.</summary>
    public class LinearAxis : Control
    {
        /// <summary>
        /// All six are plain properties here, where the toolkit's axis makes them dependency
        /// properties that can be bound. The stub's Chart never reads Orientation, while the
        /// toolkit uses it to decide which way the axis runs.
        /// </summary>
        public AxisOrientation Orientation { get; set; }
        public AxisLocation Location { get; set; }
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public double? Interval { get; set; }
        public bool ShowGridLines { get; set; }
    }

    /// <summary>The chart's legend; a Collapsed legend hides the series titles.</summary>
    public class Legend : Control { }

    /// <summary>Reads category and value of each item through a binding (or a property path).</summary>
    internal class ValueReader : FrameworkElement
    {
        static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(ValueReader));

        static object Read(object item, BindingBase binding, string path)
        {
            if (binding == null && string.IsNullOrEmpty(path)) return item;
            ValueReader reader = new ValueReader { DataContext = item };
            reader.SetBinding(ValueProperty, binding ?? new Binding(path));
            return reader.GetValue(ValueProperty);
        }

        internal static List<ChartPoint> Points(IEnumerable source, BindingBase independent, string independentPath,
            BindingBase dependent, string dependentPath)
        {
            List<ChartPoint> points = new List<ChartPoint>();
            if (source == null) return points;
            foreach (object item in source)
            {
                object value = Read(item, dependent, dependentPath);
                double number;
                if (value == null || !double.TryParse(Convert.ToString(value, Globalization.CultureInfo.InvariantCulture),
                    Globalization.NumberStyles.Float, Globalization.CultureInfo.InvariantCulture, out number)) continue;
                object category = Read(item, independent, independentPath);
                points.Add(new ChartPoint { Item = item, Category = Convert.ToString(category), Value = number });
            }
            return points;
        }
    }

    /// <summary>Calls back (on the owner's thread) when the source collection or one of its items changes.</summary>
    internal class SourceWatcher
    {
        readonly DispatcherObject owner;
        readonly Action changed;
        INotifyCollectionChanged collection;
        readonly List<INotifyPropertyChanged> items = new List<INotifyPropertyChanged>();

        public SourceWatcher(DispatcherObject owner, Action changed) { this.owner = owner; this.changed = changed; }

        void Fire()
        {
            if (owner.CheckAccess()) changed();
            else owner.Dispatcher.BeginInvoke(changed);
        }

        public void Watch(IEnumerable source)
        {
            if (collection != null) collection.CollectionChanged -= OnCollectionChanged;
            collection = source as INotifyCollectionChanged;
            if (collection != null) collection.CollectionChanged += OnCollectionChanged;
            WatchItems(source);
            Fire();
        }

        void WatchItems(IEnumerable source)
        {
            foreach (INotifyPropertyChanged item in items) item.PropertyChanged -= OnItemChanged;
            items.Clear();
            if (source == null) return;
            foreach (object item in source)
            {
                INotifyPropertyChanged n = item as INotifyPropertyChanged;
                if (n != null) { n.PropertyChanged += OnItemChanged; items.Add(n); }
            }
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            WatchItems((IEnumerable)sender);
            Fire();
        }

        void OnItemChanged(object sender, PropertyChangedEventArgs e) { Fire(); }
    }
}
