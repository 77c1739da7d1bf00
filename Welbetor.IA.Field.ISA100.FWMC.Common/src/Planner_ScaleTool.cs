using System.Collections.Generic;
using Northwoods.Go;

using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// A scale is drawn by dragging. The preview lives on the view's default layer during the drag
    /// and moves into the document on mouse-up.
    /// </summary>
    public class Planner_ScaleTool : GoTool
    {
        #region Variable and Property
        /// <summary>
        /// Scale Create 완료 이벤트
        /// </summary>
        public delegate void ScaleCreated(ISA100Scale newObject);
        public event ScaleCreated OnScaleCreated;

        /// <summary>
        /// 스케일 변수 선언
        /// </summary>
        private ISA100Scale plannerScale = null;

        #endregion
     
        #region Event        
        /// <summary>
        /// 생성자 
        /// </summary>
        /// <param name="view">view</param>
        public Planner_ScaleTool(GoView view)
            : base(view)
        {
            base.View.Cursor = Cursors.Cross;
        }
       
        /// <summary>
        /// override start 미사용
        /// </summary>
        public override void Start()
        {
        }

        /// <summary>
        /// 사용하기 완료되면 스케일 객체 Remove
        /// override stop
        /// </summary>
        public override void Stop()
        {
            // Removes a preview left behind when the tool stops mid-drag.
            if (plannerScale != null)
            {
                plannerScale.Remove();
                plannerScale = null;
            }
        }

        /// <summary>
        /// MouseDown 객체 설정
        /// Left Button 클릭 시 plannerScale 객체를 생성
        /// </summary>
        public override void DoMouseDown()
        {
            // The null check allows one scale per drag.
            if (plannerScale == null
                && Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
            {
                // Both ends start at the press point. Mouse moves then drag the end point.
                plannerScale = new ISA100Scale(FirstInput.DocPoint, FirstInput.DocPoint);
                // The preview goes to the view layer rather than the document, so it is not part
                // of the document while dragging.
                base.View.Layers.Default.Add(plannerScale);
            }
        }

        /// <summary>
        /// MouseMove 객체 설정
        /// 스케일 객체 끝 point 설정
        /// </summary>
        public override void DoMouseMove()
        {
            if (plannerScale != null)
            {
                plannerScale.SetRightPoint(this.View.ConvertViewToDoc(this.View.PointToClient(Control.MousePosition)));
                base.View.Invalidate();
            }
        }

        /// <summary>
        /// MouseUp 객체 설정
        /// 새로운 스케일 객체 생성
        /// </summary>
        public override void DoMouseUp()
        {
            if (plannerScale != null)
            {
                // New Transaction 생성
                StartTransaction();

                //새로 생성된 노드를 default layer에서 제거
                plannerScale.Remove();
                // The scale is taken off the view layer first, because a GoObject belongs to only
                // one layer. The move happens inside the transaction so it counts as one step.
                base.View.Document.Add(plannerScale);
                View.Selection.Select(plannerScale);

                //스케일 설정
                if (!plannerScale.SetScale())
                {
                    // A cancelled dialog removes the scale inside the same transaction, so nothing
                    // is left behind.
                    plannerScale.Remove();
                }
                else
                {
                    if (OnScaleCreated != null)
                    {
                        OnScaleCreated.Invoke(plannerScale);
                    }
                }
                // The field is cleared before StopTransaction, so Stop does not remove the
                // committed scale.
                plannerScale = null;
                StopTransaction();
                base.View.Invalidate();
            }
        }
        #endregion
    }
}
