/*
 * Defines a Go view tool that places a device node with a left click. The constructor stores the
 * node type and swaps the view cursor for an image of that device type. On mouse-down,
 * CreateDevNode adds a new unnamed node at the click point inside a transaction, selects it, and
 * raises OnNodeCreated. It then clears its reference, so each later click places another node
 * until the tool stops.
 */
using Northwoods.Go;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class Planner_DeviceTool : GoTool
    {
        // Node Create 완료 이벤트
        public delegate void NodeCreated(ISA100GraphNode node);
        /// <summary>
        /// Raised after the node is in the document and selected, before the transaction ends.
        /// </summary>
        public event NodeCreated OnNodeCreated;

        // Variable Area
        private ISA100GraphNode plannerDevNode = null;
        /// <summary>
        /// Chooses both the cursor image and the type of every node this tool creates.
        /// </summary>
        private NodeType isa100NodeType;    

        // Mouse Cursor Setting
        public Planner_DeviceTool(GoView view, NodeType objType)
            : base(view)
        {
            this.isa100NodeType = objType;

            // The cursor is set once, here; the tool does not restore the previous cursor in Stop.
            this.View.Cursor = CreateCursorbyType(objType);
        }
        
        private Cursor CreateCursorbyType(NodeType objType)
        {
            // Custom 커서 선정
            Bitmap tmpMouseCursor = null;
            // GW, OtherDev and any unlisted type copy a resource bitmap, while the remaining types
            // use ready-made images from ISA100NodeImageLib.
            switch (objType)
            {
                case NodeType.SM:
                    tmpMouseCursor = ISA100NodeImageLib.SM_None;
                    break;
                case NodeType.GW:
                    tmpMouseCursor = new Bitmap(Properties.Resources.GW);
                    break;
                case NodeType.BBR:
                    tmpMouseCursor = ISA100NodeImageLib.BBR_None;
                    break;
                case NodeType.Group:
                    tmpMouseCursor = ISA100NodeImageLib.Group_None;
                    break;
                case NodeType.IO:
                    tmpMouseCursor = ISA100NodeImageLib.IO_None;
                    break;
                case NodeType.RT:
                    tmpMouseCursor = ISA100NodeImageLib.RT_None;
                    break;
                case NodeType.OtherDev:
                    tmpMouseCursor = new Bitmap(Properties.Resources.Other_Device);
                    break;
                default:
                    tmpMouseCursor = new Bitmap(Properties.Resources.Other_Device);
                    break;
            }
            // Converts the chosen bitmap into a cursor through CustomCursor.
            return CustomCursor.CreateCursorFromImage(tmpMouseCursor);
        }



        public override void Start()
        {
            return;
        }

        // Remove Node
        public override void Stop()
        {
            // CreateDevNode clears the field as soon as the node is added, so a placed node is not
            // removed when the tool stops.
            if (plannerDevNode != null)
            {
                plannerDevNode.Remove();
                plannerDevNode = null;
            }
        }

        public override void DoMouseDown()
        {
            // Only a left-button press with no node pending creates a node; other buttons are
            // ignored.
            if ( Control.MouseButtons == System.Windows.Forms.MouseButtons.Left && plannerDevNode == null)
            {
                CreateDevNode();
            }
            return;
        }

        private void CreateDevNode()
        {
            // The node starts with an empty name and status None, and is placed at the latest
            // input point in document coordinates.
            plannerDevNode = new ISA100GraphNode("", isa100NodeType, NodeStatus.None, LastInput.DocPoint);
            // The add and select steps are bracketed by StartTransaction and StopTransaction.
            StartTransaction();
            View.Document.Add(plannerDevNode);
            View.Selection.Select(plannerDevNode);

            if (OnNodeCreated != null)
            {
                OnNodeCreated.Invoke(this.plannerDevNode);
            }
            // Clearing the reference leaves the node in the document and lets the next click
            // create a fresh node.
            plannerDevNode = null;
            StopTransaction();
        }
        /// <summary>
        /// Dragging and releasing do nothing, because the node is complete once it has been placed
        /// on mouse-down.
        /// </summary>
        public override void DoMouseMove()
        {
        }

        public override void DoMouseUp()
        {
            return;
        }
    }
}
