// Stand-in for the charting library (System.Windows.Forms.DataVisualization), because Mono's
// copy does not work. Written from this suite's callers, with only the members they use.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn. Bar draws horizontal bars: its area's X axis runs upward
    /// on the left and its Y axis along the bottom.</summary>
    public enum SeriesChartType
    {
        Point,
        Line,
        Bar,
    }

    public enum MarkerStyle
    {
        None,
        Square,
        Circle,
        Diamond,
        Cross,
    }

    public enum ChartDashStyle
    {
        Solid,
        Dash,
    }

    public enum TickMarkStyle
    {
        OutsideArea,
        InsideArea,
    }

    public enum GradientStyle
    {
        None,
        LeftRight,
    }

    public enum Docking
    {
        Top,
    }

    public enum TextOrientation
    {
        Auto,
        Horizontal,
    }

    public enum AxisName
    {
        X,
        Y,
    }

    /// <summary>What HitTest found under a point; Nothing when it found no point or label.</summary>
    public enum ChartElementType
    {
        Nothing,
        DataPoint,
        AxisLabels,
    }
}
