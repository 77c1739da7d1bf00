using System.Collections.Generic;
using Northwoods.Go;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 건물 객체를 생성
    /// </summary>
    public class Planner_BuildingTool : GoTool
    {
        #region Variable and Property
        /// <summary>
        /// Building Create 완료 이벤트
        /// </summary>
        public delegate void BuildingCreated(ISA100Building newObject);
        /// <summary>
        /// Raised only when the settings dialog returns OK for the newly drawn building.
        /// </summary>
        public event BuildingCreated OnBuildingCreated;

        /// <summary>
        /// 건물 변수 선언
        /// </summary>
        private ISA100Building plannerStructure = null;

        /// <summary>
        /// 건물 Shape 타입
        /// </summary>
        private BuildingShapeType shapeType;

        #endregion

        #region Event
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="view">view</param>
        public Planner_BuildingTool(GoView view, BuildingShapeType shapeType)
            : base(view)
        {
            // The shape type is fixed per tool instance. Each building drawn by this tool uses it.
            base.View.Cursor = Cursors.Cross;
            this.shapeType = shapeType;
        }

        /// <summary>
        /// override start 미사용
        /// </summary>
        public override void Start()
        {
        }

        /// <summary>
        /// 사용하기 완료되면 건물 객체 Remove
        /// override Stop
        /// </summary>
        public override void Stop()
        {
            // Removes a preview left on the view layer when the tool stops mid-drag.
            if (plannerStructure != null)
            {
                plannerStructure.Remove();
                plannerStructure = null;
            }
        }

        /// <summary>
        /// MouseDown 객체 설정
        /// Left Button 클릭 시 plannerStructure 객체 생성
        /// </summary>
        public override void DoMouseDown()
        {
            // The null check allows one building per drag.
            if (plannerStructure == null
                && Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
            {
                // The building is created at the press point with the default name. It goes on the
                // view layer, so it stays out of the document until mouse-up.
                plannerStructure = new ISA100Building(shapeType, FirstInput.DocPoint);

                //포인팅 상태에서 생성임으로 그대로 컨테이너에 넣음
                base.View.Layers.Default.Add(plannerStructure);
            }
        }

        /// <summary>
        /// MouseMove 객체 설정
        /// 건물 객체의 사이즈와 좌표 설정
        /// </summary>
        public override void DoMouseMove()
        {
            if (plannerStructure != null)
            {
                PointF mouse = View.ConvertViewToDoc(View.PointToClient(Control.MousePosition));
                
                // Exactly one of the four cases applies. Size grows only rightward and downward; a
                // dimension dragged left of or above the press point collapses to 3. With a press
                // at (100,100): mouse (160,130) gives 60x30, (80,130) gives 3x30, (160,90) gives
                // 60x3, and (80,90) gives 3x3.
                if(mouse.X > FirstInput.DocPoint.X)
                {
                    if (mouse.Y > FirstInput.DocPoint.Y)
                    {
                        plannerStructure.Size = new SizeF(mouse.X - FirstInput.DocPoint.X, mouse.Y - FirstInput.DocPoint.Y);
                    }
                }
                if (mouse.X <=  FirstInput.DocPoint.X)
                {
                    if (mouse.Y > FirstInput.DocPoint.Y)
                    {
                        plannerStructure.Size = new SizeF(3, mouse.Y - FirstInput.DocPoint.Y);
                    }
                }
                if (mouse.X > FirstInput.DocPoint.X)
                {
                    if (mouse.Y <= FirstInput.DocPoint.Y)
                    {
                        plannerStructure.Size = new SizeF(mouse.X - FirstInput.DocPoint.X, 3);
                    }
                }
                if (mouse.X <= FirstInput.DocPoint.X)
                {
                    if (mouse.Y <= FirstInput.DocPoint.Y)
                    {
                        plannerStructure.Size = new SizeF(3, 3);
                    }
                }
            }
        }

        /// <summary>
        /// MouseUp 객체 설정
        /// 새로운 건물 객체 설정
        /// </summary>
        public override void DoMouseUp()
        {
            if (plannerStructure != null)
            {
                // New Transaction 생성
                StartTransaction();

                //새로 생성된 노드를 default layer에서 제거
                plannerStructure.Remove();
                // The building is moved from the view layer into the document inside the
                // transaction, so adding it counts as one step.
                View.Document.Add(plannerStructure);
                View.Selection.Select(plannerStructure);

                //건물 구조 설정
                if (!plannerStructure.SetStructure())
                {
                    // A cancelled dialog removes the building inside the same transaction, so
                    // nothing is left behind.
                    plannerStructure.Remove();
                }
                else
                {
                    if (OnBuildingCreated != null)
                    {
                        OnBuildingCreated.Invoke(plannerStructure);
                    }
                }
                // The field is cleared before StopTransaction, so Stop does not remove the
                // committed building.
                plannerStructure = null;
                StopTransaction();
                View.Invalidate();
            }
        }

        #endregion
    }
}
