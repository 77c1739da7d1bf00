// Stand-in for the charting library (System.Windows.Forms.DataVisualization), because Mono's
// copy does not work. Written from this suite's callers, with only the members they use.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(Chart chart, object chartElement, ChartGraphics chartGraphics)
        {
            Chart = chart;
            ChartElement = chartElement;
            ChartGraphics = chartGraphics;
        }

        public Chart Chart { get; private set; }

        /// <summary>The chart area just painted.</summary>
        public object ChartElement { get; private set; }

        public ChartGraphics ChartGraphics { get; private set; }
    }

    /// <summary>
    /// The graphics a chart paints with, and its coordinates: relative positions are percent of
    /// the chart's width (across) and height (down), absolute ones are pixels.
    /// </summary>
    public class ChartGraphics
    {
        private readonly Chart chart;
        private readonly List<AreaLayout> layouts;

        internal ChartGraphics(Chart chart, Graphics graphics, List<AreaLayout> layouts)
        {
            this.chart = chart;
            this.layouts = layouts;
            Graphics = graphics;
        }

        public Graphics Graphics { get; private set; }

        /// <summary>
        /// The relative position of a value of an area's axis, along that axis: across for the
        /// horizontal axis, down for the vertical one (a bar area's X axis is the vertical one).
        /// </summary>
        public double GetPositionFromAxis(string chartAreaName, AxisName axis, double axisValue)
        {
            foreach (AreaLayout layout in layouts)
            {
                if (layout.Area.Name == chartAreaName)
                {
                    AxisLayout axisLayout = layout.LayoutOf(axis);
                    float pixel = layout.ToPixel(axisLayout, axisValue);
                    if (axisLayout.IsHorizontal)
                    {
                        return pixel * 100.0 / Math.Max(1, chart.ClientSize.Width);
                    }
                    return pixel * 100.0 / Math.Max(1, chart.ClientSize.Height);
                }
            }
            throw new ArgumentException("A chart element with the name '" + chartAreaName + "' could not be found in the 'ChartAreaCollection'.");
        }

        public PointF GetAbsolutePoint(PointF point)
        {
            return new PointF(point.X * chart.ClientSize.Width / 100, point.Y * chart.ClientSize.Height / 100);
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }

        /// <summary>The series of the point hit, else null.</summary>
        public Series Series { get; internal set; }

        /// <summary>The index of the point hit in its series, else -1.</summary>
        public int PointIndex { get; internal set; }

        /// <summary>The DataPoint or CustomLabel hit, else null.</summary>
        public object Object { get; internal set; }

        internal HitTestResult()
        {
            PointIndex = -1;
        }
    }
}
