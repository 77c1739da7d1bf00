// Stand-in for the charting library (System.Windows.Forms.DataVisualization), because Mono's
// copy does not work. Written from this suite's callers, with only the members they use.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// One plotting region of a chart: its place in the chart (Position, in percent of the chart),
    /// the plot inside it (InnerPlotPosition, in percent of the area) and its two axes.
    /// </summary>
    public class ChartArea
    {
        private ElementPosition position = new ElementPosition();

        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            InnerPlotPosition = new ElementPosition();
            Visible = true;
            BackColor = Color.Empty;
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        /// <summary>Filled behind the plot.</summary>
        public Color BackColor { get; set; }

        public bool Visible { get; set; }

        /// <summary>The area whose plot this one lines up with left and right.</summary>
        public string AlignWithChartArea { get; set; }

        public ElementPosition Position
        {
            get { return position; }
            set { position = value ?? new ElementPosition(); }
        }

        public ElementPosition InnerPlotPosition { get; private set; }
    }

    /// <summary>
    /// A rectangle in percent. While Auto is true the chart places the element itself; setting
    /// any side, or constructing with the four values, turns Auto off.
    /// </summary>
    public class ElementPosition
    {
        private float x;
        private float y;
        private float width;
        private float height;

        public ElementPosition()
        {
            Auto = true;
        }

        public ElementPosition(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            Auto = false;
        }

        public bool Auto { get; set; }

        public float X
        {
            get { return x; }
            set { x = value; Auto = false; }
        }

        public float Y
        {
            get { return y; }
            set { y = value; Auto = false; }
        }

        public float Width
        {
            get { return width; }
            set { width = value; Auto = false; }
        }

        public float Height
        {
            get { return height; }
            set { height = value; Auto = false; }
        }
    }

    /// <summary>
    /// An axis: range, interval (grid lines and automatic labels every interval), custom labels
    /// (when there are any, they replace the automatic labels), grid, line and tick marks.
    /// Minimum and Maximum are NaN, and Interval 0, until set: the chart then takes them from
    /// the data.
    /// </summary>
    public class Axis
    {
        public Axis()
        {
            Minimum = double.NaN;
            Maximum = double.NaN;
            LineWidth = 1;
            LineColor = Color.Black;
            MajorGrid = new Grid();
            MajorTickMark = new TickMark();
            LabelStyle = new LabelStyle();
            ScaleView = new AxisScaleView();
            CustomLabels = new CustomLabelsCollection();
        }

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public double Interval { get; set; }

        public int LineWidth { get; set; }

        public Color LineColor { get; set; }

        /// <summary>Kept for the axis title; the callers give no title text, so none is drawn.</summary>
        public Font TitleFont { get; set; }

        public Grid MajorGrid { get; private set; }

        public TickMark MajorTickMark { get; private set; }

        public LabelStyle LabelStyle { get; private set; }

        public AxisScaleView ScaleView { get; private set; }

        public CustomLabelsCollection CustomLabels { get; private set; }
    }

    public class Grid
    {
        public Grid()
        {
            LineColor = Color.Black;
            LineWidth = 1;
            LineDashStyle = ChartDashStyle.Solid;
        }

        public Color LineColor { get; set; }

        public int LineWidth { get; set; }

        public ChartDashStyle LineDashStyle { get; set; }
    }

    /// <summary>Tick marks at every interval; Size is their length in percent of the chart.</summary>
    public class TickMark
    {
        public TickMark()
        {
            Size = 1;
            LineColor = Color.Black;
            TickMarkStyle = TickMarkStyle.OutsideArea;
        }

        public float Size { get; set; }

        public Color LineColor { get; set; }

        public TickMarkStyle TickMarkStyle { get; set; }
    }

    public class LabelStyle
    {
        /// <summary>Null draws the labels in the chart's font.</summary>
        public Font Font { get; set; }
    }

    /// <summary>The part of the axis shown: from Position, Size long. NaN shows the whole axis.</summary>
    public class AxisScaleView
    {
        public AxisScaleView()
        {
            Size = double.NaN;
            Position = double.NaN;
        }

        public double Size { get; set; }

        public double Position { get; set; }
    }

    /// <summary>A text shown on the axis at the middle of FromPosition..ToPosition.</summary>
    public class CustomLabel
    {
        public CustomLabel()
        {
            Text = string.Empty;
            ForeColor = Color.Black;
        }

        public double FromPosition { get; set; }

        public double ToPosition { get; set; }

        public string Text { get; set; }

        public Color ForeColor { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            CustomLabel label = new CustomLabel();
            label.FromPosition = fromPosition;
            label.ToPosition = toPosition;
            label.Text = text;
            Add(label);
            return label;
        }
    }
}
