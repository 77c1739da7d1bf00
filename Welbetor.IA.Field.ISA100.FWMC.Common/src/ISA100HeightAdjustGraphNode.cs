using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 높이 조정이 가능한 핸들러(Planner에서만 활용됨)
    /// </summary>
    public class ISA100HeightAdjustGraphNode : ISA100GraphNode
    {
        #region Variable and Property

        /// <summary>
        /// 맵 시작 경계 좌표
        /// </summary>
        private PointF startBoundaryPoint;
        /// <summary>
        /// Only the Y value is read. It is the smallest Y the node may reach.
        /// </summary>
        public PointF StartBoundaryPoint { get { return startBoundaryPoint; } set { startBoundaryPoint = value; } }

        /// <summary>
        /// 맵 최고 경계 좌표
        /// </summary>        
        private PointF endBoundaryPoint;
        /// <summary>
        /// Only the Y value is read. It is the largest Y the node may reach and is expected to be
        /// at least StartBoundaryPoint.Y.
        /// </summary>
        public PointF EndBoundaryPoint { get { return endBoundaryPoint; } set { endBoundaryPoint = value; } }

        /// <summary>
        /// ISA100 Node 상태
        /// </summary>
        public override NodeStatus ISA100NodeStatus { get { return isa100NodeStatus; } }

        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public ISA100HeightAdjustGraphNode(string objName, NodeType objType, PointF objLocation, PointF StartBoundaryPoint, PointF EndBoundaryPoint)
            :base(objName, objType, NodeStatus.None, objLocation)
        {
            // The boundaries are fixed here. The setters can move them afterwards.
            this.startBoundaryPoint = StartBoundaryPoint;
            this.endBoundaryPoint = EndBoundaryPoint;
        }

        /// <summary>
        /// 경계 검사
        /// </summary>
        public override PointF ComputeMove(PointF origLoc, PointF newLoc)
        {
            // 경계면 이내
            if (newLoc.Y >= startBoundaryPoint.Y
                && newLoc.Y <= endBoundaryPoint.Y)
            {
                // X always stays at origLoc.X, so dragging moves the node only vertically.
                return new PointF(origLoc.X, newLoc.Y);
            }
            // 경계면 밖
            else
            {
                // 맵 시작 경계 좌표보다 이전
                if (newLoc.Y < startBoundaryPoint.Y)
                {
                    // Clamped to the lower limit. With limits 0..100, a drag to Y=-20 ends at Y=0.
                    return new PointF(origLoc.X, startBoundaryPoint.Y);
                }
                // 맵 최고 경계 좌표보다 다음
                else
                {
                    // Clamped to the upper limit. With limits 0..100, a drag to Y=130 ends at
                    // Y=100.
                    return new PointF(origLoc.X, endBoundaryPoint.Y);
                }
            }
        }
    }
}
