/*
 * Draws one network node as a small shape with a letter label, sized and coloured from three
 * dependency properties. NodeType and BigNode both lead to UpdateNodeType, which sets the label
 * and the control's Width and Height. NodeStatus leads to UpdateNodeStatus, which takes the fill
 * brush from application resources. The callbacks run only when a value changes, so a node left at
 * the defaults (IO, Normal, BigNode true) keeps the label and fill its XAML gives it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Interaction logic for GraphNode.xaml
    /// </summary>
    public partial class GraphNode : UserControl
    {
        /// <summary>
        /// Base size for every node: the constructor and each non-big case use 20 x 20, and a big
        /// gateway scales it to 40 x 30.
        /// </summary>
        private const double shapeWidth = 20.0;
        private const double shapeHeight = 20.0;

        #region 字符属性
        /// <summary>
        /// 椭圆的半长轴，用于计算在链接线端点
        /// </summary>
        public double EllipseA
        {
            // Half of the rendered width, so it reads 0 until the shape has been laid out; a shape
            // drawn 40 wide gives 20.
            get
            {
                return this.shape.ActualWidth / 2;
            }
        }

        /// <summary>
        /// 椭圆的半短轴，用于计算在链接线端点
        /// </summary>
        public double EllipseB
        {
            get
            {
                return this.shape.ActualHeight / 2;
            }
        }

        /// <summary>
        /// GW的情况下:BigNode:true -> "GW"  Default:true
        /// </summary>
        public Boolean BigNode
        {
            get { return (Boolean)GetValue(BigNodeProperty); }
            set
            {
                SetValue(BigNodeProperty, value);
            }
        }

        /// <summary>
        /// BigNode only changes the result for gateways, so changing it on an RT or IO node gives
        /// the same label and the 20 x 20 size.
        /// </summary>
        private static void OnBigNodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            GraphNode sender = d as GraphNode;
            sender.UpdateNodeType();
        }

        public NodeType NodeType
        {
            get { return (NodeType)GetValue(NodeTypeProperty); }
            set
            {
                SetValue(NodeTypeProperty, value);
            }
        }

        private static void OnNodeTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            GraphNode sender = d as GraphNode;
            sender.UpdateNodeType();

        }

        public NodeStatus NodeStatus
        {
            get { return (NodeStatus)GetValue(NodeStatusProperty); }
            set
            {
                SetValue(NodeStatusProperty, value);
            }
        }

        private static void OnNodeStatusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            GraphNode sender = d as GraphNode;
            sender.UpdateNodeStatus();
        }

        #endregion

        #region 字符属性-当前链表链接

        /*
         * Add Dependency Property
         * Property Name can be same? 
         * add it without Notyfy 
         * Sub Class but can NOT*/
        public static readonly DependencyProperty BigNodeProperty =
                    DependencyProperty.RegisterAttached("BigNode", typeof(Boolean),
                    typeof(GraphNode), new PropertyMetadata(true, OnBigNodeChanged));

        /// <summary>
        /// Default IO; since callbacks fire only on change, a fresh node is not passed through
        /// UpdateNodeType until NodeType or BigNode changes.
        /// </summary>
        public static readonly DependencyProperty NodeTypeProperty =
                    DependencyProperty.RegisterAttached("NodeType", typeof(NodeType),
                    typeof(GraphNode), new PropertyMetadata(NodeType.IO, OnNodeTypeChanged));


        public static readonly DependencyProperty NodeStatusProperty =
                    DependencyProperty.RegisterAttached("NodeStatus", typeof(NodeStatus),
                    typeof(GraphNode), new PropertyMetadata(NodeStatus.Normal, OnNodeStatusChanged));

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public GraphNode()
        {
            InitializeComponent();
            // Sets the base size after the XAML loads, replacing any size given there, so each
            // node starts at 20 x 20.
            this.Width = shapeWidth;
            this.Height = shapeHeight;
        }

        private void UpdateNodeType()
        {
            switch (this.NodeType)
            {
                case AIOTCommon.NodeType.GW:

                    if (this.BigNode == true)
                    {
                        this.nodeTypeText.Text = "GW";
                        // A big gateway is 20 * 2 = 40 wide and 20 * 1.5 = 30 tall, which gives
                        // room for the two-letter label.
                        this.Width = shapeWidth * 2;
                        this.Height = shapeHeight * 1.5;
                    }
                    else
                    {
                        this.nodeTypeText.Text = "G";
                        // Each other branch resets the size to 20 x 20, so a big gateway that
                        // changes type shrinks back.
                        this.Width = shapeWidth;
                        this.Height = shapeHeight;
                    }

                    break;
                case AIOTCommon.NodeType.RT:
                    this.nodeTypeText.Text = "R";
                    this.Width = shapeWidth;
                    this.Height = shapeHeight;
                    break;
                case AIOTCommon.NodeType.IO:
                    this.nodeTypeText.Text = "I";
                    this.Width = shapeWidth;
                    this.Height = shapeHeight;
                    break;
                case AIOTCommon.NodeType.None:
                    this.nodeTypeText.Text = "";                    
                    this.Width = shapeWidth;
                    this.Height = shapeHeight;
                    break;
                default:
                    this.nodeTypeText.Text = "?";
                    this.Width = shapeWidth;
                    this.Height = shapeHeight;
                    break;
            }
        }

        private void UpdateNodeStatus()
        {
            switch (this.NodeStatus)
            {
                case AIOTCommon.NodeStatus.None:
                    // One brush with no colour set is shared by the stroke, the label and the
                    // fill, so the whole node blends away; the other cases assign only Fill, so
                    // after None the stroke and label keep this brush.
                    SolidColorBrush colorBrush = new SolidColorBrush();
                    this.shape.Stroke = colorBrush;
                    this.nodeTypeText.Foreground = colorBrush;
                    this.shape.Fill = colorBrush;
                    break;
                case AIOTCommon.NodeStatus.Normal:
                    // TryFindResource gives null for a missing key, and the as cast gives null for
                    // a resource that is not a SolidColorBrush; either way the shape is drawn with
                    // no fill.
                    this.shape.Fill = this.TryFindResource("MainGreenBrush") as SolidColorBrush;
                    break;
                case AIOTCommon.NodeStatus.Joining:
                    this.shape.Fill = this.TryFindResource("MainPaleGreenBrush") as SolidColorBrush;
                    break;
                case AIOTCommon.NodeStatus.Warning:
                    this.shape.Fill = this.TryFindResource("MainYellowBrush") as SolidColorBrush;
                    break;
                case AIOTCommon.NodeStatus.NotJoin:
                // NotJoin uses the same red brush as any status not listed above.
                default:
                    this.shape.Fill = this.TryFindResource("MainRedBrush") as SolidColorBrush;
                    break;
            }
        }
    }

}
