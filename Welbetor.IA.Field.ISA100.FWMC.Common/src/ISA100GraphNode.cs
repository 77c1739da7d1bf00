/*
 * A diagram node showing a network element as a 15×15 icon with a white label below it. The icon
 * picture is chosen from the node type and, for most types, its status. Setting the type or status
 * property rebuilds the icon from both current values, while setting the name updates the label
 * and tooltip. An extra flag draws a light-green ring around the icon on each paint. The
 * constructor stores name, type and status in the backing fields directly and builds the icon once
 * at the end.
 */
using Northwoods.Go;
using System.Drawing;
using System.Resources;
using Welbetor.IA.Field.ISA100.FWMC.Common.Properties;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class ISA100GraphNode : GoIconicNode
    {
        /// <summary>
        /// These backing fields are protected, and writing them directly skips the icon rebuild and
        /// label update that the properties perform.
        /// </summary>
        protected string isa100NodeName = "";
        protected NodeType isa100NodeType;
        protected NodeStatus isa100NodeStatus;
        private bool isIOAuto;

        #region Public Properties
        /// <summary>
        /// Keeps the stored name, visible label and tooltip in step; setting Text alone would leave
        /// the other two stale.
        /// </summary>
        public string ISA100NodeName
        {
            get
            {
                return isa100NodeName;
            }
            set
            {
                isa100NodeName = value;
                this.ToolTipText = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// Rebuilds the icon from the new type and the current status, so changing the type alone
        /// is enough to switch picture sets.
        /// </summary>
        public NodeType ISA100NodeType
        {
            get
            {
                return isa100NodeType;
            }
            set
            {
                this.isa100NodeType = value;
                SetNodeIcon(this.isa100NodeType, this.isa100NodeStatus);
            }
        }

        /// <summary>
        /// The icon rebuild happens in this setter, so an override that does not call it leaves the
        /// old picture showing.
        /// </summary>
        public virtual NodeStatus ISA100NodeStatus
        {
            get
            {
                return isa100NodeStatus;
            }
            set
            {
                isa100NodeStatus = value;
                SetNodeIcon(this.isa100NodeType, this.isa100NodeStatus);
            }
        }

        /// <summary>
        /// Only flags a repaint; the ring itself is drawn in Paint.
        /// </summary>
        public bool IsIOAuto
        {
            get
            {
                return this.isIOAuto;
            }
            set
            {
                this.isIOAuto = value;
                this.InvalidateViews();
            }
        }
        #endregion

        public ISA100GraphNode(string objName, NodeType objType, NodeStatus objStatus, PointF objLocation)
        {
            // Creates the node with no image and an empty label; the real picture is set by
            // SetNodeIcon at the end.
            this.Initialize(null, null, "");

            this.Editable = false;
            this.Label.Editable = false;
            this.Icon.Size = new SizeF(15, 15);
            // The port takes the icon's bounds, so links attach at the icon rather than at the
            // whole node including the label.
            this.Port.Bounds = this.Icon.Bounds;
            this.Shadowed = false;
            this.Location = objLocation;
            this.Text = objName;
            this.ToolTipText = objName;
            this.Label.Font = DRANOTROFontStyle.NormalFont;

            // The label is placed 21 units below the icon's bottom centre while label dragging is
            // briefly enabled, then dragging is switched off again.
            this.DraggableLabel = true;
            this.Label.SetSpotLocation(GoObject.BottomCenter, this.Icon, GoObject.BottomCenter, new SizeF(0, 21));
            this.DraggableLabel = false;

            this.Label.TransparentBackground = false;
            this.Label.BackgroundColor = Color.White;
            // Shrinks the label's height by 4 units after its white background is turned on.
            this.Label.Height = this.Label.Height - 4;

            // Fields are set directly rather than through the properties, so the icon is built
            // once by the call below instead of once per property.
            this.isa100NodeName = objName;
            this.isa100NodeType = objType;
            this.isa100NodeStatus = objStatus;

            SetNodeByType(objType);
            SetNodeIcon(objType, objStatus);
        }

        /// <summary>
        /// Only SM and Comment get extra settings here: an SM node cannot be selected, and every
        /// other type keeps the constructor's defaults.
        /// </summary>
        private void SetNodeByType(NodeType nodeType)
        {
            switch (nodeType)
            {
                case NodeType.SM:
                    this.Selectable = false;
                    break;
                case NodeType.Comment:
                    this.Shadowed = false;
                    break;
            }
        }

        private void SetNodeIcon(NodeType nodeType, NodeStatus nodeStatus)
        {
            // A new image object replaces the icon on every call; a type outside the listed cases
            // leaves it with no picture.
            GoImage goImage = new GoImage();

            switch (nodeType)
            {
                case NodeType.Comment:
                    goImage.Image = Resources.Comment;
                    break;
                case NodeType.GW:
                    goImage.Image = Resources.GW;
                    break;
                case NodeType.OtherDev:
                    goImage.Image = Resources.Other_Device;
                    break;
                case NodeType.SM:
                    goImage.Image = CreateSMImage(nodeStatus);
                    break;
                case NodeType.BBR:
                    goImage.Image = CreateBBRImage(nodeStatus);
                    break;
                case NodeType.IO:
                    goImage.Image = CreateIOImage(nodeStatus);
                    break;
                case NodeType.RT:
                    goImage.Image = CreateRTImage(nodeStatus);
                    break;
                case NodeType.Group:
                    goImage.Image = CreateGroupImage(nodeStatus);
                    break;
                default:
                    break;
            }

            this.Icon = goImage;

            this.InvalidateViews();
        }

        /// <summary>
        /// SM and BBR have no NotJoin case, so that status returns null and the icon shows no
        /// picture; IO, RT and Group cover NotJoin as well.
        /// </summary>
        private Image CreateSMImage(NodeStatus nodeStatus)
        {
            Image image = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    image = ISA100NodeImageLib.SM_None;
                    break;
                case NodeStatus.Joining:
                    image = ISA100NodeImageLib.SM_Joining;
                    break;
                case NodeStatus.Normal:
                    image = ISA100NodeImageLib.SM_Normal;
                    break;
                case NodeStatus.Warning:
                    image = ISA100NodeImageLib.SM_Warning;
                    break;
                case NodeStatus.Bad:
                    image = ISA100NodeImageLib.SM_Bad;
                    break;
            }

            return image;
        }

        private Image CreateBBRImage(NodeStatus nodeStatus)
        {
            Image image = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    image = ISA100NodeImageLib.BBR_None;
                    break;
                case NodeStatus.Joining:
                    image = ISA100NodeImageLib.BBR_Joining;
                    break;
                case NodeStatus.Normal:
                    image = ISA100NodeImageLib.BBR_Normal;
                    break;
                case NodeStatus.Warning:
                    image = ISA100NodeImageLib.BBR_Warning;
                    break;
                case NodeStatus.Bad:
                    image = ISA100NodeImageLib.BBR_Bad;
                    break;
            }

            return image;
        }

        private Image CreateIOImage(NodeStatus nodeStatus)
        {
            Image image = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    image = ISA100NodeImageLib.IO_None;
                    break;
                case NodeStatus.Joining:
                    image = ISA100NodeImageLib.IO_Joining;
                    break;
                case NodeStatus.Normal:
                    image = ISA100NodeImageLib.IO_Normal;
                    break;
                case NodeStatus.Warning:
                    image = ISA100NodeImageLib.IO_Warning;
                    break;
                case NodeStatus.Bad:
                    image = ISA100NodeImageLib.IO_Bad;
                    break;
                case NodeStatus.NotJoin:
                    image = ISA100NodeImageLib.IO_NotJoin;
                    break;
            }

            return image;
        }

        private Image CreateRTImage(NodeStatus nodeStatus)
        {
            Image image = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    image = ISA100NodeImageLib.RT_None;
                    break;
                case NodeStatus.Joining:
                    image = ISA100NodeImageLib.RT_Joining;
                    break;
                case NodeStatus.Normal:
                    image = ISA100NodeImageLib.RT_Normal;
                    break;
                case NodeStatus.Warning:
                    image = ISA100NodeImageLib.RT_Warning;
                    break;
                case NodeStatus.Bad:
                    image = ISA100NodeImageLib.RT_Bad;
                    break;
                case NodeStatus.NotJoin:
                    image = ISA100NodeImageLib.RT_NotJoin;
                    break;
            }

            return image;
        } 

        private Image CreateGroupImage(NodeStatus nodeStatus)
        {
            Image image = null;

            switch (nodeStatus)
            {
                case NodeStatus.None:
                    image = ISA100NodeImageLib.Group_None;
                    break;
                case NodeStatus.Joining:
                    image = ISA100NodeImageLib.Group_Joining;
                    break;
                case NodeStatus.Normal:
                    image = ISA100NodeImageLib.Group_Normal;
                    break;
                case NodeStatus.Warning:
                    image = ISA100NodeImageLib.Group_Warning;
                    break;
                case NodeStatus.Bad:
                    image = ISA100NodeImageLib.Group_Bad;
                    break;
                case NodeStatus.NotJoin:
                    image = ISA100NodeImageLib.Group_NotJoin;
                    break;
            }

            return image;
        }

        /// <summary>
        /// The ring is drawn before base.Paint, so the node's own drawing lands on top of it. It is
        /// 4 units larger on each side: an icon at (100, 50) sized 15×15 gives an ellipse at (96,
        /// 46) sized 23×23.
        /// </summary>
        public override void Paint(Graphics g, GoView view)
        {
            if (isIOAuto)
            {
                RectangleF rctArea = new RectangleF(this.Icon.Bounds.X - 4, this.Icon.Bounds.Y - 4, this.Icon.Bounds.Width + 8, this.Icon.Bounds.Height + 8);
                Pen lightGreenPen = new Pen(Color.LightGreen, 2);
                g.DrawEllipse(lightGreenPen, rctArea);
            }


            base.Paint(g, view);
        }
    }
}
