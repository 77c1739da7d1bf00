/*
 * Defines an orange two-point measuring line for the Go diagram view, labelled with a value such
 * as "10[m]". The label is rotated to follow the line, and short end ticks are drawn perpendicular
 * to the line at both ends. The stroke's points 0 and 1 are mirrored in the startPoint and
 * endPoint fields, which painting reads. SetPoint, DoMove and DoResize keep those fields in step.
 * Double-click opens a settings dialog, and SetScale reports whether it was confirmed so
 * Planner_ScaleTool can discard a cancelled scale.
 */
using System;

using Northwoods.Go;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Is a GoStroke, so the line and its selection handles come from the base class; this class
    /// adds the label and the end ticks.
    /// </summary>
    public class ISA100Scale : GoStroke
    {
        #region Variable and Property

        /// <summary>
        /// Cached copies of stroke points 0 and 1, used by DrawScaleValue and DrawPortLine instead
        /// of GetPoint.
        /// </summary>
        private PointF startPoint;
        private PointF endPoint;

        /// <summary>
        /// 실제 수치
        /// </summary>
        private string scaleValue = "10";
        public string ScaleValue
        {
            get
            {
                return scaleValue;
            }
            set
            {
                scaleValue = value;
                // Repaints every view showing this scale so the new label text appears at once.
                InvalidateViews();
            }
        }

        /// <summary>
        /// 실제 수치 단위
        /// </summary>
        private string scaleValueUnits = "[m]";

        #endregion
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="startPoint">시작좌표</param>
        /// <param name="endPoint">끝좌표</param>
        public ISA100Scale(PointF startPoint, PointF endPoint)
        {
            // Passes the field default "10", which CreateScale then writes back unchanged.
            CreateScale(startPoint, endPoint, scaleValue);
        }

        /// <summary>
        /// 새로운 스케일 객체 생성
        /// </summary>
        /// <param name="startPoint">새로운 스케일 시작지점</param>
        /// <param name="endPoint">새로운 스케일 끝지점</param>
        /// <param name="scaleValue">스케일 값</param>
        public ISA100Scale(PointF startPoint, PointF endPoint, string scaleValue)
        {
            CreateScale(startPoint, endPoint, scaleValue);
        }

        /// <summary>
        /// 스케일 생성
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <param name="scaleValue"></param>
        private void CreateScale(PointF startPoint, PointF endPoint, string scaleValue)
        {
            // Adds exactly two points, so indexes 0 and 1 exist for SetPoint and GetPoint. The
            // fields are assigned separately below because AddPoint does not go through the
            // SetPoint override.
            AddPoint(startPoint);
            AddPoint(endPoint);

            this.scaleValue = scaleValue;

            this.startPoint = startPoint;
            this.endPoint = endPoint;

            FromArrow = false;
            ToArrow = false;

            PenColor = Color.Orange;
            PenWidth = 2;
        }

        /// <summary>
        /// Paint 이벤트
        /// </summary>
        public override void Paint(Graphics g, GoView view)
        {
            // The base stroke is drawn first, then the label and end ticks on top of it.
            base.Paint(g, view);

            DrawScaleValue(g);
            DrawPortLine(g);
        }

        /// <summary>
        /// 수치값 출력
        /// </summary>
        /// <param name="g">Graphic Device</param>
        private void DrawScaleValue(Graphics g)
        {
            // Screen Y grows downward, so start.Y minus end.Y is the rise measured upward, and
            // end.X minus start.X is the run.
            float AdjacentLine = startPoint.Y - endPoint.Y; // 인접 선
            float oppositeLine = endPoint.X - startPoint.X; // 대향 선
            float angle;
            
            if (oppositeLine != 0 && AdjacentLine != 0)
            {
                // Gives the line's slope angle in degrees, negated because positive GDI+ rotation
                // is clockwise. For start (0,10) and end (10,0), atan(10/10) is 45 degrees, so the
                // angle is -45 and the text tilts up to the right along the line.
                angle = -(180 * (float)Math.Atan(AdjacentLine / oppositeLine)) / (float)Math.PI;
            }          
            else if(AdjacentLine == 0)
            {
                // A horizontal line, or a scale whose two points coincide, gets unrotated text.
                angle = 0;
            }
            else
            {
                // The only case left is a vertical line (zero run with non-zero rise).
                angle = 90;
            }

            // A 60x20 box whose centre sits 6 units above the line's centre, so the text lies just
            // above the line.
            RectangleF rect = new RectangleF(Center.X - 30, Center.Y - 16, 60, 20);
            // Moves the rotation pivot sideways by 5·sin(atan(rise/run)); at 45 degrees that is
            // about 3.5 units left, and for a vertical line atan gives ±90 degrees, so the shift
            // is ±5.
            PointF center = new PointF((float)(rect.X+ (rect.Width/2) - (5 * Math.Sin(Math.Atan(AdjacentLine/ oppositeLine)))), (float)(rect.Y + (rect.Height / 2)));
            Matrix matrix = new Matrix();
            matrix.RotateAt(angle, center);           
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            GraphicsPath graphical_path = new GraphicsPath();

            graphical_path.AddString
                (
                scaleValue + scaleValueUnits,
                new FontFamily("Arial"),
                (int)FontStyle.Regular,
                10,
                rect,
                sf
                );
            // The text is rotated after layout, so the box above is laid out unrotated and then
            // turned about the pivot.
            graphical_path.Transform(matrix);
            g.DrawPath(new Pen(Color.Black), graphical_path);
        }

        /// <summary>
        /// 스케일 끝임을 표시하는 선
        /// </summary>
        /// <param name="g">Graphic Device</param>
        private void DrawPortLine(Graphics g)
        {
            float AdjacentLine = startPoint.Y - endPoint.Y; // 인접 선
            float oppositeLine = endPoint.X - startPoint.X; // 대향 선

            // Each tick is 15 units long, offset by (-15·sinθ, -15·cosθ) with θ = atan(rise/run),
            // which is perpendicular to the line. For a horizontal line θ is 0, so the ticks point
            // straight up; they use the stroke's own Pen.
            g.DrawLine(Pen, startPoint.X, startPoint.Y, (float)(startPoint.X - 15 * Math.Sin(Math.Atan(AdjacentLine / oppositeLine))), (float)(startPoint.Y - 15 * Math.Cos(Math.Atan(AdjacentLine / oppositeLine))));

            g.DrawLine(Pen, endPoint.X, endPoint.Y, (float)(endPoint.X - 15 * Math.Sin(Math.Atan(AdjacentLine / oppositeLine))), (float)(endPoint.Y - 15 * Math.Cos(Math.Atan(AdjacentLine / oppositeLine))));
        }

        /// <summary>
        /// Override DoResize
        /// </summary>
        public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            // The cached fields are refreshed from the stroke's points before the base resize
            // runs.
            startPoint = GetPoint(0);
            endPoint = GetPoint(1);
            base.DoResize(view, origRect, newPoint, whichHandle, evttype, min, max);

            // The whole view is invalidated because the label and ticks can reach beyond the
            // stroke's own bounds.
            view.Invalidate();
        }

        /// <summary>
        /// Override DoMove
        /// </summary>        
        public override void DoMove(GoView view, PointF origLoc, PointF newLoc)
        {
            // The base moves the points first; the fields are then re-read from them so the label
            // and ticks follow the line.
            base.DoMove(view, origLoc, newLoc);

            startPoint = GetPoint(0);
            endPoint = GetPoint(1);
            view.Invalidate();
        }

        /// <summary>
        /// 스케일 좌측 좌표 설정
        /// </summary>
        public void SetLeftPoint(PointF p) 
        {
            // Index 0 is the start point; Planner_ScaleTool drags index 1 through SetRightPoint
            // while the line is being drawn.
            SetPoint(0, p); 
        }

        /// <summary>
        /// 스케일 우측 좌표 설정
        /// </summary>
        public void SetRightPoint(PointF p) 
        { 
            SetPoint(1, p); 
        }

        /// <summary>
        /// 스케일 좌표 설정
        /// </summary>
        public override void SetPoint(int index, PointF p)
        {
            // Keeps the cached fields in step for indexes 0 and 1; any other index is only passed
            // to the base.
            switch (index)
            {
                case 0:
                    this.startPoint = p;
                    break;
                case 1:
                    this.endPoint = p;
                    break;
            }
            base.SetPoint(index, p);
        }

        /// <summary>
        /// 스케일 좌표 가져오기
        /// </summary>
        public override PointF GetPoint(int index)
        {
            // Reads the stroke's actual point, not the cached field.
            return base.GetPoint(index);
        }

        /// <summary>
        /// 스케일 설정
        /// </summary>
        /// <returns>스케일 설정 확인</returns>
        public bool SetScale()
        {
            ISA100ScaleSetting tmpScaleSetting;
            tmpScaleSetting = new ISA100ScaleSetting(this);

            // True only when the dialog ends with OK; Planner_ScaleTool removes a newly drawn
            // scale on false.
            if (tmpScaleSetting.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 사용자 이벤트
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            // The dialog result is ignored here; the base double-click handling still runs
            // afterward.
            SetScale();
            return base.OnDoubleClick(evt, view);
        }
    }
}
