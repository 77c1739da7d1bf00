/*
 * Provides two Northwoods.Go views and a geometry helper: a palette with a fixed-size document and
 * no automatic layout, and a map view that allows linking. Both views ignore the mouse wheel while
 * Ctrl is held. In the map view, MoveSelection checks each moved object against the view's width
 * and height and clears a shared flag. DoInternalDrag reads that flag after the base drag
 * handling, cancels the drop effect if it is cleared, then resets it. GraphAlgorithm projects a
 * point onto a line.
 */
using System;
using System.Drawing;
using Northwoods.Go;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common {
    public class ISA100GraphObjectSelectView : GoPalette {

        public ISA100GraphObjectSelectView() {
            Document.FixedSize = true;
            AutomaticLayout = false;
            AllowCopy = false;
        }

        /// <summary>
        /// Sets a 9-point Segoe UI font inside a SuspendLayout/ResumeLayout pair;
        /// ResumeLayout(false) skips an immediate layout pass.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            // 
            // ISA100GraphObjectSelectView
            // 
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ResumeLayout(false);

        }

        /// <summary>
        /// Passes the wheel event to the base view only when Ctrl is not in ModifierKeys. With Ctrl
        /// held, the event stops here and the base handling never runs.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs evt) {
            if ((ModifierKeys & (Keys.Control)) != (Keys.Control)) {
                base.OnMouseWheel(evt);
            }
        }


    }//public class ISA100GraphObjectSelectView : GoPalette {

    public class ISA100GraphMapView : GoView {

        /// <summary>
        /// Cleared by MoveSelection when a moved object leaves the view bounds; read and set back
        /// to true in DoInternalDrag.
        /// </summary>
        private bool allowMoved = true;
        public ISA100GraphMapView() {
            AllowLink = true;
            Document.FixedSize = true;
            AllowCopy = false;
        }
        protected override void OnSelectionMoved(EventArgs evt) {
            base.OnSelectionMoved(evt);
            Invalidate();
        }

        /// <summary>
        /// The base call moves the objects first, so this check sees their new positions and does
        /// not undo the move. The first object found outside 0..Width or 0..Height clears
        /// allowMoved and ends the loop; for example, an object at X 390 with Width 20 in a
        /// 400-wide view has its right edge at 410 &gt; 400.
        /// </summary>
        public override void MoveSelection(GoSelection sel, SizeF offset, bool grid) {
            base.MoveSelection(sel, offset, grid);
            foreach (Object obj in sel) {
                GoObject obj_ = obj as GoObject;
                float newX = obj_.Position.X;
                float newY = obj_.Position.Y;
                float newRightX = obj_.Position.X + obj_.Width;
                float newBottomY = obj_.Position.Y + obj_.Height;
                if (newX < 0 || newY < 0 || newRightX > this.Width || newBottomY > this.Height) {
                    allowMoved = false;
                    return;
                }
            }
        }
        /// <summary>
        /// Runs the base drag handling first, then sets the drop effect to None if the last move
        /// left the bounds. Setting allowMoved back to true afterwards keeps one bad move from
        /// blocking later drags.
        /// </summary>
        protected override void DoInternalDrag(DragEventArgs evt) {
            base.DoInternalDrag(evt);
            if (allowMoved == false) {
                evt.Effect = DragDropEffects.None;
            }
            allowMoved = true;
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // ISA100GraphMapView
            // 
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false);

        }

        protected override void OnMouseWheel(MouseEventArgs evt) {
            if ((ModifierKeys & (Keys.Control)) != (Keys.Control)) {
                base.OnMouseWheel(evt);
            }
        }


    }//public class ISA100GraphMapView : GoView {

    public static class GraphAlgorithm {
        public static System.Drawing.PointF GetFootPoint(System.Drawing.PointF basePoint, System.Drawing.PointF lineStartPoint,
                                                   System.Drawing.PointF lineEndPoint) {
            // A zero-length line would make the denominator below zero, so the start point is
            // returned instead.
            if (lineStartPoint.X == lineEndPoint.X && lineStartPoint.Y == lineEndPoint.Y) {
                return new System.Drawing.PointF(lineStartPoint.X, lineStartPoint.Y);
            }
            // dk is the projection parameter t = -((S - P)·(E - S)) / |E - S|², and the foot is S
            // + t(E - S). For P (1,1), S (0,0), E (2,0): t = -((-1)(2) + (-1)(0)) / 4 = 0.5, so
            // the foot is (1,0). t is not clamped, so points past either end project onto the
            // line's extension.
            float dk = -((lineStartPoint.X - basePoint.X) *
                        (lineEndPoint.X - lineStartPoint.X) +
                        (lineStartPoint.Y - basePoint.Y) *
                        (lineEndPoint.Y - lineStartPoint.Y)) /
                       ((lineEndPoint.X - lineStartPoint.X) *
                        (lineEndPoint.X - lineStartPoint.X) + (lineEndPoint.Y - lineStartPoint.Y) * (lineEndPoint.Y - lineStartPoint.Y));
            float footPointX = dk * (lineEndPoint.X - lineStartPoint.X) + lineStartPoint.X;
            float footPointY = dk * (lineEndPoint.Y - lineStartPoint.Y) + lineStartPoint.Y;
            return new System.Drawing.PointF(footPointX, footPointY);
        }
    }

}
