// Replacement for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws as
// soon as a ChartArea is added. Only the members that FourAxleTest calls; ZedGraph draws.
// One ChartArea per chart: it is the chart's GraphPane.
using System;
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line }

    public enum ChartElementType { Nothing, DataPoint }

    public class Chart : ZedGraphControl
    {
        private static readonly Color[] palette = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple,
            Color.Brown, Color.Magenta, Color.Teal, Color.Olive, Color.Black };
        private bool changed;

        public ChartAreaCollection ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        /// <summary>
        /// GetToolTipText is raised only when ZedGraph's point-value hover reports a curve point.
        /// The library raises it for any element under the mouse, with that element's hit-test
        /// result.
        /// </summary>
        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            GraphPane.Title.IsVisible = false;
            GraphPane.XAxis.Title.IsVisible = false;
            GraphPane.YAxis.Title.IsVisible = false;
            GraphPane.Legend.IsVisible = false;
            GraphPane.XAxis.MajorGrid.IsVisible = true;
            GraphPane.YAxis.MajorGrid.IsVisible = true;
            IsShowPointValues = true;
            PointValueEvent += (sender, pane, curve, iPt) =>
            {
                ToolTipEventArgs e = new ToolTipEventArgs();
                e.HitTestResult.Series = Series.Find(curve);
                e.HitTestResult.PointIndex = iPt;
                e.HitTestResult.ChartElementType = e.HitTestResult.Series == null ? ChartElementType.Nothing : ChartElementType.DataPoint;
                if (GetToolTipText != null)
                    GetToolTipText(this, e);
                return e.Text;
            };
        }

        /// <summary>Points or axes changed: the scale is worked out again at the next paint.</summary>
        internal void Changed()
        {
            changed = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (changed)
            {
                changed = false;
                AxisChange();
            }
            base.OnPaint(e);
        }

        internal Color NextColor()
        {
            return palette[GraphPane.CurveList.Count % palette.Length];
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }

        public ChartArea(string name)
        {
            Name = name;
        }

        internal void Attach(Chart chart)
        {
            AxisX = new Axis(chart, chart.GraphPane.XAxis.Scale);
            AxisY = new Axis(chart, chart.GraphPane.YAxis.Scale);
        }
    }

    public class ChartNamedElement
    {
        public string Name;
    }

    public class ChartNamedElementCollection<T> where T : ChartNamedElement
    {
        protected readonly Chart chart;
        protected readonly List<T> items = new List<T>();

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            // A name that is not found gives null in this stub; the library's indexer throws.
            get { return items.Find(i => i.Name == name); }
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }

        public void Add(ChartArea area)
        {
            area.Attach(chart);
            // There is no check for a name already present; the library throws on a duplicate
            // name.
            items.Add(area);
        }
    }

    /// <summary>NaN for Maximum, Minimum or an interval returns it to automatic.</summary>
    public class Axis
    {
        private readonly Chart chart;
        private readonly Scale scale;
        public Grid MajorGrid { get; private set; }

        internal Axis(Chart chart, Scale scale)
        {
            this.chart = chart;
            this.scale = scale;
            MajorGrid = new Grid(this);
        }

        public double Maximum
        {
            get { return scale.MaxAuto ? double.NaN : scale.Max; }
            set { scale.MaxAuto = double.IsNaN(value); if (!scale.MaxAuto) scale.Max = value; chart.Changed(); }
        }

        public double Minimum
        {
            get { return scale.MinAuto ? double.NaN : scale.Min; }
            set { scale.MinAuto = double.IsNaN(value); if (!scale.MinAuto) scale.Min = value; chart.Changed(); }
        }

        /// <summary>ZedGraph draws grid lines at the labels, so Interval and MajorGrid.Interval are one step.</summary>
        public double Interval
        {
            get { return scale.MajorStepAuto ? double.NaN : scale.MajorStep; }
            set { scale.MajorStepAuto = double.IsNaN(value); if (!scale.MajorStepAuto) scale.MajorStep = value; chart.Changed(); }
        }
    }

    public class Grid
    {
        private readonly Axis axis;

        internal Grid(Axis axis)
        {
            this.axis = axis;
        }

        public double Interval
        {
            get { return axis.Interval; }
            set { axis.Interval = value; }
        }
    }

    public class Series : ChartNamedElement
    {
        internal readonly LineItem curve;
        /// <summary>
        /// A new series here reports Point, while the library starts a series as Column.
        /// </summary>
        private SeriesChartType chartType;
        public DataPointCollection Points { get; private set; }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
            curve = new LineItem(name, Points.list, Color.Blue, SymbolType.None);
        }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set
            {
                chartType = value;
                curve.Line.IsVisible = value == SeriesChartType.Line;
                curve.Symbol.Type = value == SeriesChartType.Point ? SymbolType.Circle : SymbolType.None;
                curve.Symbol.Size = 4;
            }
        }

        public bool Enabled
        {
            get { return curve.IsVisible; }
            set { curve.IsVisible = value; Points.Changed(); }
        }

        public int BorderWidth
        {
            get { return (int)curve.Line.Width; }
            set { curve.Line.Width = value; Points.Changed(); }
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        public void Add(Series s)
        {
            s.curve.Color = chart.NextColor();
            s.curve.Symbol.Fill = new Fill(s.curve.Color);
            s.Points.chart = chart;
            chart.GraphPane.CurveList.Add(s.curve);
            // As with chart areas, a duplicate series name is simply added here, where the library
            // throws.
            items.Add(s);
        }

        internal Series Find(CurveItem curve)
        {
            return items.Find(s => s.curve == curve);
        }
    }

    public class DataPointCollection
    {
        internal readonly PointPairList list = new PointPairList();
        internal Chart chart;

        public int Count
        {
            get { return list.Count; }
        }

        public DataPoint this[int index]
        {
            // Each read builds a new DataPoint from the stored pair, unlike the library, which
            // returns the stored point object.
            get { return new DataPoint(list[index].X, list[index].Y); }
        }

        public void AddXY(double x, double y)
        {
            list.Add(x, y);
            Changed();
        }

        public void Clear()
        {
            list.Clear();
            Changed();
        }

        internal void Changed()
        {
            if (chart != null)
                chart.Changed();
        }
    }

    public class DataPoint
    {
        public double XValue { get; private set; }
        public double[] YValues { get; private set; }

        public DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        private readonly HitTestResult hitTestResult = new HitTestResult();

        public HitTestResult HitTestResult
        {
            get { return hitTestResult; }
        }

        public string Text { get; set; }
    }
}
