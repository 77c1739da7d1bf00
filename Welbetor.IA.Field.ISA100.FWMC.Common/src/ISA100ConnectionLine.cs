/*
 * Draws a GoDiagram link between the ports of two ISA100GraphNodes and keeps both nodes for
 * StartNode and EndNode. Setting either the line type or the line status recomputes the pen
 * through SetLinePen. The type picks a colour, then the status may replace it with grey or red and
 * widen the line.
 */
using System.Drawing;
using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Map link between two ISA100GraphNodes (a route or a time synchronisation path). The line
    /// type sets its colour, the line status its pen: a thick line for a bad link, a grey one
    /// for a link taken as dead.
    /// </summary>
    public class ISA100ConnectionLine : GoLink
    {
        private ISA100GraphNode startNode;
        private ISA100GraphNode endNode;
        private ConnectionLineType connectionLineType;
        private ConnectionLineStatus connectionLineStatus;

        public ISA100ConnectionLine(ISA100GraphNode fromNode, ISA100GraphNode toNode, ConnectionLineType lineType, ConnectionLineStatus lineStatus)
            : this(fromNode, toNode, lineType, lineStatus, GoStrokeStyle.Line)
        {
        }

        public ISA100ConnectionLine(ISA100GraphNode fromNode, ISA100GraphNode toNode, ConnectionLineType lineType, ConnectionLineStatus lineStatus, GoStrokeStyle style)
        {
            this.startNode = fromNode;
            this.endNode = toNode;
            this.Style = style;
            // The link attaches to the nodes' ports, so both nodes must be non-null.
            this.FromPort = fromNode.Port;
            this.ToPort = toNode.Port;
            // The type goes into the field without a pen update. It must be set before the status
            // property runs SetLinePen, which reads both.
            this.connectionLineType = lineType;
            this.ConnectionLineStatus = lineStatus;
        }

        public ISA100GraphNode StartNode
        {
            get { return startNode; }
        }

        public ISA100GraphNode EndNode
        {
            get { return endNode; }
        }

        public ConnectionLineType ConnectionLineType
        {
            get { return connectionLineType; }
            set
            {
                connectionLineType = value;
                SetLinePen();
            }
        }

        public ConnectionLineStatus ConnectionLineStatus
        {
            get { return connectionLineStatus; }
            set
            {
                connectionLineStatus = value;
                SetLinePen();
            }
        }

        private void SetLinePen()
        {
            Color color;
            switch (connectionLineType)
            {
                case ConnectionLineType.Secondary:
                    color = Color.Green;
                    break;
                case ConnectionLineType.BBRTimeSynchro:
                    color = Color.Orange;
                    break;
                default:
                    color = Color.Blue;
                    break;
            }

            // The status overrides the type. None greys the line at width 1, Warning keeps the
            // type colour at width 2, Bad turns it red at width 3, and any other status keeps the
            // type colour at width 1. For example, Secondary with Warning gives a green 2-wide
            // pen, and BBRTimeSynchro with Bad gives a red 3-wide one.
            float width = 1;
            switch (connectionLineStatus)
            {
                case ConnectionLineStatus.None:
                    color = Color.Gray;
                    break;
                case ConnectionLineStatus.Warning:
                    width = 2;
                    break;
                case ConnectionLineStatus.Bad:
                    color = Color.Red;
                    width = 3;
                    break;
            }

            this.PenColor = color;
            this.PenWidth = width;
        }
    }
}
