// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Northwoods.Go
{
    /// <summary>How a stroke runs between its points.</summary>
    public enum GoStrokeStyle
    {
        Line,
        /// <summary>Drawn as a gentle curve, so it stays apart from a straight stroke between
        /// the same two points.</summary>
        RoundedLine
    }

    /// <summary>
    /// This stub has only two figures, while GoDiagram's GoFigure lists many more shapes.
    /// </summary>
    public enum GoFigure
    {
        Rectangle,
        Ellipse
    }

    /// <summary>An object drawn with a pen and filled with a brush colour.</summary>
    public class GoShape : GoObject
    {
        private Color penColor = Color.Black;
        private float penWidth = 1;
        private Color brushColor = Color.Empty;

        public Color PenColor
        {
            get { return penColor; }
            set { penColor = value; InvalidateViews(); }
        }

        public float PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; InvalidateViews(); }
        }

        public Pen Pen
        {
            // Each read builds a new Pen from the stored colour and width, and Paint disposes it
            // after use, whereas GoDiagram's shape hands back the Pen object it holds.
            get { return new Pen(penColor, penWidth); }
            set
            {
                penColor = value != null ? value.Color : Color.Empty;
                penWidth = value != null ? value.Width : 0;
                InvalidateViews();
            }
        }

        public Color BrushColor
        {
            get { return brushColor; }
            set { brushColor = value; InvalidateViews(); }
        }
    }

    /// <summary>A figure (rectangle or ellipse) turned by Angle degrees about its centre.</summary>
    public class GoDrawing : GoShape
    {
        private GoFigure figure = GoFigure.Rectangle;
        private float angle;

        public GoDrawing()
        {
            Size = new SizeF(50, 50);
        }

        public GoFigure Figure
        {
            get { return figure; }
            set { figure = value; InvalidateViews(); }
        }

        public float Angle
        {
            get { return angle; }
            set { angle = value; InvalidateViews(); }
        }

        public override void Paint(Graphics g, GoView view)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                if (figure == GoFigure.Ellipse) path.AddEllipse(Bounds);
                else path.AddRectangle(Bounds);
                using (Matrix matrix = new Matrix())
                {
                    matrix.RotateAt(angle, Center);
                    path.Transform(matrix);
                }
                if (BrushColor != Color.Empty)
                {
                    using (SolidBrush brush = new SolidBrush(BrushColor)) g.FillPath(brush, path);
                }
                if (PenColor != Color.Empty && PenWidth > 0)
                {
                    using (Pen pen = Pen) g.DrawPath(pen, path);
                }
            }
        }
    }

    /// <summary>A line through a list of points; its bounds are those of the points.</summary>
    public class GoStroke : GoShape
    {
        private List<PointF> points = new List<PointF>();

        public bool FromArrow { get; set; }
        public bool ToArrow { get; set; }

        public GoStrokeStyle Style
        {
            get { return style; }
            set { style = value; InvalidateViews(); }
        }
        private GoStrokeStyle style = GoStrokeStyle.Line;

        internal int PointsCount { get { return points.Count; } }

        public int AddPoint(PointF p)
        {
            points.Add(p);
            UpdateBounds();
            return points.Count - 1;
        }

        public virtual PointF GetPoint(int index)
        {
            return points[index];
        }

        public virtual void SetPoint(int index, PointF p)
        {
            points[index] = p;
            UpdateBounds();
        }

        /// <summary>Moving the bounds moves every point.</summary>
        public override RectangleF Bounds
        {
            get { return base.Bounds; }
            set
            {
                RectangleF old = base.Bounds;
                float dx = value.X - old.X, dy = value.Y - old.Y;
                if (points.Count == 0) { base.Bounds = value; return; }
                if (dx == 0 && dy == 0) return;
                for (int i = 0; i < points.Count; i++)
                {
                    PointF p = GetPoint(i);
                    SetPoint(i, new PointF(p.X + dx, p.Y + dy));
                }
            }
        }

        private void UpdateBounds()
        {
            if (points.Count == 0) return;
            float left = points[0].X, top = points[0].Y, right = left, bottom = top;
            foreach (PointF p in points)
            {
                left = Math.Min(left, p.X); top = Math.Min(top, p.Y);
                right = Math.Max(right, p.X); bottom = Math.Max(bottom, p.Y);
            }
            SetBoundsQuietly(new RectangleF(left, top, right - left, bottom - top));
            InvalidateViews();
        }

        /// <summary>Drags the point whose index is whichHandle to newPoint.</summary>
        public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            if (whichHandle >= 0 && whichHandle < points.Count)
            {
                SetPoint(whichHandle, newPoint);
            }
        }

        internal override IEnumerable<KeyValuePair<int, PointF>> ResizeHandles()
        {
            for (int i = 0; i < points.Count; i++)
            {
                yield return new KeyValuePair<int, PointF>(i, points[i]);
            }
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (points.Count < 2 || PenColor == Color.Empty || PenWidth <= 0) return;
            using (Pen pen = Pen)
            {
                // Here a RoundedLine stroke of two points is drawn as a curve bowed sideways by up
                // to 30 units (a quarter of its length when shorter), whereas GoDiagram's
                // RoundedLine keeps straight segments and only rounds the corners between them, so
                // a two-point stroke there stays straight.
                if (style == GoStrokeStyle.RoundedLine && points.Count == 2)
                {
                    PointF a = points[0], b = points[1];
                    float dx = b.X - a.X, dy = b.Y - a.Y;
                    float length = (float)Math.Sqrt(dx * dx + dy * dy);
                    float bend = Math.Min(30, length / 4);
                    PointF mid = new PointF((a.X + b.X) / 2 - (length > 0 ? dy / length * bend : 0),
                                            (a.Y + b.Y) / 2 + (length > 0 ? dx / length * bend : 0));
                    g.DrawBezier(pen, a, mid, mid, b);
                }
                else
                {
                    g.DrawLines(pen, points.ToArray());
                }
                if (ToArrow) DrawArrow(g, points[points.Count - 2], points[points.Count - 1]);
                if (FromArrow) DrawArrow(g, points[1], points[0]);
            }
        }

        private void DrawArrow(Graphics g, PointF from, PointF to)
        {
            float dx = to.X - from.X, dy = to.Y - from.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length == 0) return;
            dx /= length; dy /= length;
            float size = 8 + PenWidth;
            PointF back = new PointF(to.X - dx * size, to.Y - dy * size);
            PointF[] head = {
                to,
                new PointF(back.X - dy * size / 2, back.Y + dx * size / 2),
                new PointF(back.X + dy * size / 2, back.Y - dx * size / 2)
            };
            using (SolidBrush brush = new SolidBrush(PenColor)) g.FillPolygon(brush, head);
        }

        internal override bool ContainsPoint(PointF p)
        {
            float reach = PenWidth / 2 + 3;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                if (DistanceToSegment(p, points[i], points[i + 1]) <= reach) return true;
            }
            return false;
        }

        private static float DistanceToSegment(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float lengthSquared = dx * dx + dy * dy;
            float t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared));
            float x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        internal override GoObject CopyObject()
        {
            GoStroke copy = (GoStroke)base.CopyObject();
            copy.points = new List<PointF>(points);
            return copy;
        }
    }

    /// <summary>A link between two ports.</summary>
    public interface IGoLink
    {
        GoPort FromPort { get; set; }
        GoPort ToPort { get; set; }
        GoNode FromNode { get; }
        GoNode ToNode { get; }
    }

    /// <summary>A stroke from one port to another. It runs between the ports' edges along the
    /// line joining their centres, and follows the ports when they move. While it is in a layer
    /// the ports list it (GoNode.Links).</summary>
    public class GoLink : GoStroke, IGoLink
    {
        private GoPort fromPort;
        private GoPort toPort;

        public GoLink()
        {
            AddPoint(new PointF());
            AddPoint(new PointF());
        }

        public GoPort FromPort
        {
            get { return fromPort; }
            set { Reconnect(ref fromPort, value); }
        }

        public GoPort ToPort
        {
            get { return toPort; }
            set { Reconnect(ref toPort, value); }
        }

        public GoNode FromNode { get { return fromPort != null ? fromPort.ParentNode as GoNode : null; } }
        public GoNode ToNode { get { return toPort != null ? toPort.ParentNode as GoNode : null; } }

        private void Reconnect(ref GoPort end, GoPort value)
        {
            bool listed = layer != null;
            if (listed && end != null) end.links.Remove(this);
            end = value;
            if (listed && end != null && !end.links.Contains(this)) end.links.Add(this);
            UpdateRoute();
        }

        internal override void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
            foreach (GoPort port in new[] { fromPort, toPort })
            {
                if (port == null) continue;
                if (newLayer == null) port.links.Remove(this);
                else if (!port.links.Contains(this)) port.links.Add(this);
            }
            UpdateRoute();
        }

        internal void UpdateRoute()
        {
            if (fromPort == null || toPort == null) return;
            PointF a = fromPort.Center, b = toPort.Center;
            SetPoint(0, EdgePoint(fromPort.Bounds, a, b));
            SetPoint(1, EdgePoint(toPort.Bounds, b, a));
        }

        /// <summary>Where the line from the centre c of r towards p leaves r.</summary>
        private static PointF EdgePoint(RectangleF r, PointF c, PointF p)
        {
            float dx = p.X - c.X, dy = p.Y - c.Y;
            if (dx == 0 && dy == 0) return c;
            float tx = dx == 0 ? float.MaxValue : (r.Width / 2) / Math.Abs(dx);
            float ty = dy == 0 ? float.MaxValue : (r.Height / 2) / Math.Abs(dy);
            float t = Math.Min(1, Math.Min(tx, ty));
            return new PointF(c.X + dx * t, c.Y + dy * t);
        }
    }
}
