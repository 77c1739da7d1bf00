/*
 * Draws two downlink routes as a read-only vertical diagram in a Northwoods Go view. Each
 * DLRouteInfo becomes a node placed by its Level, consecutive entries in a route are joined by
 * connection lines, and horizontal dividing lines separate the levels. UpdateGUIFromData is the
 * only rebuild path: it saves the view's size and scroll position, discards the old view, builds a
 * fresh one through InitializeGraphMapView, fills it and then restores scrolling. Nodes are always
 * found by tag name, so a device present in both routes is drawn once and both routes link to that
 * one node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Northwoods.Go;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Configurator;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class DownlinkTopology : Form
    {
        /// <summary>
        /// Primary route, drawn in the left column at x = 70 and linked in list order. The Level of
        /// its last entry sets how many dividing lines are drawn, so that method indexes its last
        /// element.
        /// </summary>
        public List<DLRouteInfo> DLRoute1 = null;
        /// <summary>
        /// Secondary route, drawn in the right column at x = 200 unless its tag already has a node
        /// from DLRoute1. Its links are added as backup lines.
        /// </summary>
        public List<DLRouteInfo> DLRoute2 = null;
        public TabStatus tabstat;
        /// <summary>
        /// Replaced on every UpdateGUIFromData, so any setting or handler must be applied in
        /// InitializeGraphMapView to survive a rebuild.
        /// </summary>
        private ISA100GraphMapView GraphMapView;
        /// <summary>
        /// Scroll position read from the view just before it is disposed and written onto the newly
        /// built view.
        /// </summary>
        private Point mapViewScrollPnt = new Point();
        /// <summary>
        /// Carried across rebuilds: UpdateGUIFromData copies the live view's size here, and
        /// InitializeGraphMapView reads it when creating the next view.
        /// </summary>
        private Size mapViewSize = new System.Drawing.Size(280, 540);
        /// <summary>
        /// Form scroll position that ResotreScrollValue writes back to the form's scroll bars;
        /// PreserveScrollValue is what fills it.
        /// </summary>
        private Point scrollPoint = new Point();
        public DownlinkTopology(List<DLRouteInfo> DLRoute1,List<DLRouteInfo> DLRoute2)
        {
            InitializeComponent();
            this.DLRoute1 = DLRoute1;
            this.DLRoute2 = DLRoute2;
            // The view built here supplies the first size and scroll values. UpdateGUIFromData
            // then disposes it and builds the view that is actually shown.
            InitializeGraphMapView();
            GraphMapView.Document.FixedSize = false;
            GraphMapView.Size = mapViewSize;
            UpdateGUIFromData();
        }
        public void UpdateGUIFromData()
        {
            //check the left button is not pressed
            if (Control.MouseButtons == MouseButtons.Left) return;
            try
            {
                // Order matters here. Size and scroll are read from the old view before it is
                // cleared and disposed. They are reapplied only after the new view is filled, so
                // that the clamping in RestoreScrollValueForMapView sees the new document's
                // extent.
                mapViewSize = GraphMapView.Size;
                PreserveScrollValueForMapView();
                GraphMapView.Document.Clear();
                GraphMapView.Dispose();
                InitializeGraphMapView();
                AddIconNodeToMapViewForTopology(GraphMapView, ref tabstat);
                SetCtrlTagViseble();
                SetPathVisible();
                ResotreScrollValue();
                RestoreScrollValueForMapView();
            }
            catch (System.Exception ex)
            {
                // Any failure during the rebuild, such as an empty DLRoute1, is logged and
                // swallowed, leaving the view as far as the rebuild had reached.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }
        public void AddIconNodeToMapViewForTopology(ISA100GraphMapView ctrl, ref TabStatus tabstat)
        {
            for (int i = 0; i < DLRoute1.Count; i++)
            {
                // Node y grows by 70 per level from 50: Level 0 sits at y = 50 and Level 2 at y =
                // 190.
                ISA100GraphNode ISA100GraphNode = new ISA100GraphNode(DLRoute1[i].Tag, DLRoute1[i].nodetype, NodeStatus.NotSelected, new PointF(70, 50 + 70 * DLRoute1[i].Level));
                // A tag that already has a node keeps its first node and position, so a device on
                // both routes stays in the left column.
                if (!CheckIconIsExit(ISA100GraphNode, ctrl))
                {
                    ctrl.Document.Add(ISA100GraphNode);
                }
            }
            
            for (int i = 0; i < DLRoute2.Count; i++)
            {
                ISA100GraphNode ISA100GraphNode = new ISA100GraphNode(DLRoute2[i].Tag, DLRoute2[i].nodetype, NodeStatus.NotSelected, new PointF(200, 50 + 70 * DLRoute2[i].Level));
                if (!CheckIconIsExit(ISA100GraphNode, ctrl))
                {
                    ctrl.Document.Add(ISA100GraphNode);
                }
            }
            // The link pass runs once, and only if at least one node exists. With two empty
            // routes, no links or dividing lines are drawn.
            foreach (GoObject obj in ctrl.Document)
            {
                
                if (obj is ISA100GraphNode)
                {
                    AddPrimayrAndSecondaryToMapViewByNode(ctrl, ref tabstat, ConnectionLineType.Primary);
                    break;
                }

            }

        }
        /// <summary>
        /// Links each pair of consecutive entries in each route, finding both ends by tag with a
        /// scan of the document; a pair with an end that has no node is skipped. Primary links use
        /// a straight line. Backup links use a rounded line when either end's tag is also in
        /// DLRoute1, and a straight line otherwise. Finally it adds one dividing line per level up
        /// to the Level of the last DLRoute1 entry.
        /// </summary>
        public void AddPrimayrAndSecondaryToMapViewByNode(ISA100GraphMapView ctrl, ref TabStatus tabstat, ConnectionLineType lineType)
        {
            bool isSameDevice = false;
            for (int i = 0; i < DLRoute1.Count - 1; i++)
            {
                ISA100GraphNode startNode = null, endNode = null;
                foreach (GoObject GoObject in ctrl.Document)
                {
                    var node = GoObject as ISA100GraphNode;
                    if (node != null)
                    {
                        if (node.ISA100NodeName == DLRoute1[i].Tag)
                        {
                            startNode = node;
                        }

                        if (node.ISA100NodeName == DLRoute1[i + 1].Tag)
                        {
                            endNode = node;
                        }
                    }
                    // Scanning stops once both ends are found; if both entries carry the same tag,
                    // the start and end are the same node.
                    if(startNode!=null && endNode != null)
                    {
                        break;
                    }
                }
                if (startNode != null && endNode != null)
                {
                    ISA100ConnectionLine ISA100ConnectionLine = new ISA100ConnectionLine(startNode, endNode, ConnectionLineType.Primary, ConnectionLineStatus.Primary,GoStrokeStyle.Line);
                    ctrl.Document.Add(ISA100ConnectionLine);
                }
            }
            for (int i = 0; i < DLRoute2.Count - 1; i++)
            {
                ISA100GraphNode startNode = null, endNode = null;
                foreach (GoObject GoObject in ctrl.Document)
                {
                    var node = GoObject as ISA100GraphNode;
                    if (node != null)
                    {
                        if (node.ISA100NodeName == DLRoute2[i].Tag)
                        {
                            startNode = node;
                        }

                        if (node.ISA100NodeName == DLRoute2[i + 1].Tag)
                        {
                            endNode = node;
                        }
                    }
                    if (startNode != null && endNode != null)
                    {
                        break;
                    }
                }
                if (startNode != null && endNode != null)
                {
                    // isSameDevice ends true only when DLRoute1 contains either endpoint's tag,
                    // because each non-matching entry resets it and only a match breaks out.
                    foreach(DLRouteInfo dr1 in DLRoute1)
                    {
                        
                        if(dr1.Tag == startNode.ISA100NodeName || dr1.Tag == endNode.ISA100NodeName)
                        {
                            isSameDevice = true;
                            break;
                        }
                        isSameDevice = false;
                    }
                    if (isSameDevice)
                    {
                        ISA100ConnectionLine ISA100ConnectionLine = new ISA100ConnectionLine(startNode, endNode, ConnectionLineType.Backup, ConnectionLineStatus.Primary, GoStrokeStyle.RoundedLine);
                        ctrl.Document.Add(ISA100ConnectionLine);
                    }
                    else
                    {
                        ISA100ConnectionLine ISA100ConnectionLine = new ISA100ConnectionLine(startNode, endNode, ConnectionLineType.Backup, ConnectionLineStatus.Primary, GoStrokeStyle.Line);
                        ctrl.Document.Add(ISA100ConnectionLine);
                    }
                    
                }
            }

            // Dividing lines fall between node rows and span x = 20 to 260. With a last Level of
            // 2, lines are drawn at y = 85 and y = 158, below the rows at y = 50 and y = 120.
            for (int i = 0; i < DLRoute1[DLRoute1.Count-1].Level; i++)
            {
                ISA100DevidingLine ISA100DevidingLine = new ISA100DevidingLine(new PointF(20, 85 + 73 * i), new PointF(260, 85 + 73 * i));
                // Added to the GraphMapView field rather than to ctrl. UpdateGUIFromData passes
                // that same view, so both refer to one document.
                GraphMapView.Document.Add(ISA100DevidingLine);
            }
        }
        /// <summary>
        /// Returns true when any node in the view's document already has the same node name; type
        /// and position are not compared.
        /// </summary>
        public static bool CheckIconIsExit(ISA100GraphNode node, ISA100GraphMapView ctrl)
        {
            foreach (GoObject obj in ctrl.Document)
            {
                var n = obj as ISA100GraphNode;
                if (n != null && n.ISA100NodeName == node.ISA100NodeName)
                {
                    return true;
                }
            }
            return false;
        }
        #region private functions
        /// <summary>
        /// preserve scroll value of GraphMapView
        /// </summary>
        private void PreserveScrollValueForMapView()
        {
            mapViewScrollPnt.X = GraphMapView.HorizontalScrollBar.Value;
            mapViewScrollPnt.Y = GraphMapView.VerticalScrollBar.Value;
        }

        public void RestoreScrollValueForMapView()
        {
            // Each value is clamped to the new maximum because the rebuilt document can be
            // smaller: a saved X of 300 against a maximum of 120 becomes 120. DocPosition is then
            // set from the clamped values so the visible area matches the bars.
            GraphMapView.HorizontalScrollBar.Value = Math.Min(mapViewScrollPnt.X, GraphMapView.HorizontalScrollBar.Maximum);
            GraphMapView.HorizontalScrollBar.Value = Math.Min(mapViewScrollPnt.X, GraphMapView.HorizontalScrollBar.Maximum);
            GraphMapView.VerticalScrollBar.Value = Math.Min(mapViewScrollPnt.Y, GraphMapView.VerticalScrollBar.Maximum);
            GraphMapView.VerticalScrollBar.Value = Math.Min(mapViewScrollPnt.Y, GraphMapView.VerticalScrollBar.Maximum);
            GraphMapView.DocPosition = new PointF(GraphMapView.HorizontalScrollBar.Value, GraphMapView.VerticalScrollBar.Value);
        }
        /// <summary>
        /// show the label of a node only when the node is visible
        /// </summary>
        private void SetCtrlTagViseble()
        {
            foreach (GoObject obj in GraphMapView.Document)
            {
                var node = obj as ISA100GraphNode;
                if (node != null)
                {
                    if (node.Visible)
                    {
                        node.Label.Visible = true;
                    }
                    else
                    {
                        node.Label.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// show path when nodes on line are visiable
        /// </summary>
        private void SetPathVisible()
        {
            foreach (GoObject obj in GraphMapView.Document)
            {
                var line = obj as ISA100ConnectionLine;
                if (line != null)
                {
                    if (line.StartNode.Visible && line.EndNode.Visible)
                    {
                        line.Visible = true;

                    }
                    else
                    {
                        line.Visible = false;
                    }
                }
            }
        }
        private void InitializeGraphMapView()
        {
            // Every setting and handler is applied here because UpdateGUIFromData creates a new
            // view each time. Copy, delete, edit, link, move and drop are all turned off, so the
            // diagram cannot be changed by the user. Anchoring to all four sides makes the view
            // resize with the form.
            GraphMapView = new ISA100GraphMapView();
            GraphMapView.AllowCopy = false;
            GraphMapView.AllowDelete = false;
            GraphMapView.AllowDragOut = false;
            GraphMapView.AllowDrop = false;
            GraphMapView.AllowEdit = false;
            GraphMapView.AllowLink = false;
            GraphMapView.AllowMove = false;
            GraphMapView.ArrowMoveLarge = 10F;
            GraphMapView.ArrowMoveSmall = 1F;
            GraphMapView.BackColor = System.Drawing.Color.White;
            GraphMapView.Location = new System.Drawing.Point(0, 0);
            GraphMapView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            GraphMapView.Name = "GraphMapView";
            GraphMapView.Size = mapViewSize;
            GraphMapView.GotFocus += MapView_GotFocus;
            GraphMapView.TabIndex = 0;
            GraphMapView.Text = "isA100GraphMapView1";
            GraphMapView.ObjectContextClicked += new GoObjectEventHandler(OnGraphMapView_ObjectContextClicked);
            GraphMapView.ObjectDoubleClicked += new GoObjectEventHandler(OnGraphMapView_ObjectDoubleClicked);
            GraphMapView.Document.FixedSize = false;
            GraphMapView.TabStop = false;
            GraphMapView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.GraphMapView);
        }
        private void MapView_GotFocus(object sender, EventArgs e)
        {
            // Puts the form's scroll bars back to scrollPoint whenever the view gains focus.
            ResotreScrollValue();
        }
        private void OnGraphMapView_ObjectDoubleClicked(object sender, GoObjectEventArgs e)
        {
            var mButton = e.Buttons;
        }

        private void OnGraphMapView_ObjectContextClicked(object sender, GoObjectEventArgs e)
        {

        }
        private Point PreserveScrollValue()
        {
            scrollPoint.X = this.HorizontalScroll.Value;
            scrollPoint.Y = this.VerticalScroll.Value;
            return scrollPoint;
        }
        public void ResotreScrollValue()
        {
            this.HorizontalScroll.Value = scrollPoint.X;
            this.HorizontalScroll.Value = scrollPoint.X;
            this.VerticalScroll.Value = scrollPoint.Y;
            this.VerticalScroll.Value = scrollPoint.Y;
        }
        #endregion
    }
    /// <summary>
    /// One route entry: Tag identifies the node and matches entries across both routes, and Level
    /// picks the row.
    /// </summary>
    public class DLRouteInfo
    {
        public string Tag;
        public NodeType nodetype;
        public int Level;
        public DLRouteInfo(string Tag, NodeType nodetype,int Level)
        {
            this.Tag = Tag;
            this.nodetype = nodetype;
            this.Level = Level;
        }
    }

}
