/*
 * A GoDiagram node that cannot be selected, has no shadow and draws a horizontal dashed black line
 * between two stored points. Its bounds span the x distance between the points and are penWidth
 * tall. Paint draws the line after the base node has painted.
 */
using Northwoods.Go;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class ISA100DevidingLine : GoIconicNode
    {
        const float penWidth = 0.1f;
        PointF startPoint;
        PointF endPoint;
        public ISA100DevidingLine(PointF startPoint, PointF endPoint)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.Selectable = false;
            this.Shadowed = false;
            this.Bounds = new RectangleF(startPoint,
                new SizeF(endPoint.X - startPoint.X, penWidth));
        }

        public override void Paint(Graphics g, GoView view)
        {
            base.Paint(g, view);

            // The dash pattern gives dashes 3 pen widths long with gaps 4 pen widths long.
            Pen pen = new Pen(Color.Black, penWidth);
            pen.DashStyle = DashStyle.Dash;
            pen.DashPattern = new float[] { 3.0f, 4.0f };
            g.DrawLine(pen, this.startPoint, this.endPoint);


        }


    }
}
