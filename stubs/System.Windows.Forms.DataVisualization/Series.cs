// Stand-in for the charting library (System.Windows.Forms.DataVisualization), because Mono's
// copy does not work. Written from this suite's callers, with only the members they use.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A row of data points drawn in one chart area (ChartArea names it; empty means the first
    /// area). A series whose ChartType is not set draws as a line. The string indexer holds custom
    /// properties; "PointWidth" (part of the spacing between points a bar takes, 0.8 when unset)
    /// is read.
    /// </summary>
    public class Series
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series()
        {
            Name = string.Empty;
            ChartArea = string.Empty;
            ChartType = SeriesChartType.Line;
            Color = Color.Empty;
            BorderWidth = 1;
            MarkerStyle = MarkerStyle.None;
            MarkerSize = 5;
            YValuesPerPoint = 1;
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public string ChartArea { get; set; }

        public SeriesChartType ChartType { get; set; }

        /// <summary>Empty takes a colour of the chart's palette by the series' place.</summary>
        public Color Color { get; set; }

        /// <summary>Line width of a line series.</summary>
        public int BorderWidth { get; set; }

        public MarkerStyle MarkerStyle { get; set; }

        public int MarkerSize { get; set; }

        /// <summary>Kept as set; every point here holds the values it is given.</summary>
        public int YValuesPerPoint { get; set; }

        public object Tag { get; set; }

        public DataPointCollection Points { get; private set; }

        public string this[string name]
        {
            get
            {
                string value;
                return customProperties.TryGetValue(name, out value) ? value : null;
            }
            set { customProperties[name] = value; }
        }
    }

    /// <summary>
    /// One X value with its Y values. A look property not set on the point is the series' one.
    /// </summary>
    public class DataPoint
    {
        private Color? color;
        private int? borderWidth;
        private MarkerStyle? markerStyle;
        private int? markerSize;
        private Color markerColor = Color.Empty;

        internal Series Owner;
        internal double XValue;
        internal double[] YValues = new double[] { 0 };

        public DataPoint()
        {
            BorderColor = Color.Empty;
            BackSecondaryColor = Color.Empty;
        }

        public DataPoint(double xValue, double yValue) : this()
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = Convert.ToDouble(xValue);
            YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
            {
                YValues[i] = Convert.ToDouble(yValue[i]);
            }
        }

        public Color Color
        {
            get { return color ?? (Owner != null ? Owner.Color : Color.Empty); }
            set { color = value; }
        }

        /// <summary>A bar's fill goes from Color to this colour when BackGradientStyle is set.</summary>
        public Color BackSecondaryColor { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        /// <summary>Outline of a bar (drawn when BorderColor is set); width of the line up to
        /// this point in a line series.</summary>
        public int BorderWidth
        {
            get { return borderWidth ?? (Owner != null ? Owner.BorderWidth : 1); }
            set { borderWidth = value; }
        }

        public Color BorderColor { get; set; }

        public MarkerStyle MarkerStyle
        {
            get { return markerStyle ?? (Owner != null ? Owner.MarkerStyle : MarkerStyle.None); }
            set { markerStyle = value; }
        }

        public int MarkerSize
        {
            get { return markerSize ?? (Owner != null ? Owner.MarkerSize : 5); }
            set { markerSize = value; }
        }

        /// <summary>Empty draws the marker in the point's colour.</summary>
        public Color MarkerColor
        {
            get { return markerColor; }
            set { markerColor = value; }
        }

        public object Tag { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series owner;

        internal DataPointCollection(Series owner)
        {
            this.owner = owner;
        }

        /// <summary>Adds a point and returns its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            Add(point);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, DataPoint item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
        }
    }

    /// <summary>A collection of a chart's elements: every change repaints the chart.</summary>
    public abstract class ChartElementCollection<T> : Collection<T>
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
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

    /// <summary>The chart's series; a series added without a name is named "SeriesN".</summary>
    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        protected override void InsertItem(int index, Series item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = Count + 1;
                while (FindByName("Series" + n) != null)
                {
                    n++;
                }
                item.Name = "Series" + n;
            }
            base.InsertItem(index, item);
        }

        private Series FindByName(string name)
        {
            foreach (Series series in this)
            {
                if (series.Name == name)
                {
                    return series;
                }
            }
            return null;
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }

        public ChartArea this[string name]
        {
            get
            {
                ChartArea area = FindByName(name);
                if (area == null)
                {
                    throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the 'ChartAreaCollection'.");
                }
                return area;
            }
        }

        internal ChartArea FindByName(string name)
        {
            foreach (ChartArea area in this)
            {
                if (area.Name == name)
                {
                    return area;
                }
            }
            return null;
        }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// A text at the top of the chart, or, with DockedToChartArea, at the top of that area
    /// (above it unless IsDockedInsideChartArea; DockingOffset moves it that many pixels away
    /// from the area). Alignment places it left, centre or right.
    /// </summary>
    public class Title
    {
        internal string Text;
        internal Docking Docking;
        internal Font Font;
        internal Color ForeColor;

        public Title(string text, Docking docking, Font font, Color color)
        {
            Text = text;
            Docking = docking;
            Font = font;
            ForeColor = color;
            Alignment = ContentAlignment.MiddleCenter;
            IsDockedInsideChartArea = true;
        }

        public TextOrientation TextOrientation { get; set; }

        public ContentAlignment Alignment { get; set; }

        public string DockedToChartArea { get; set; }

        public int DockingOffset { get; set; }

        public bool IsDockedInsideChartArea { get; set; }
    }
}
