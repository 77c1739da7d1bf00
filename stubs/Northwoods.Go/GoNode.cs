// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace Northwoods.Go
{
    /// <summary>
    /// An object made of parts. Its bounds are the union of its parts; moving it moves them all.
    /// With no parts it keeps the bounds it is given (a node that paints itself).
    /// </summary>
    public class GoGroup : GoObject
    {
        internal List<GoObject> children = new List<GoObject>();
        private int layoutSuspended;

        public override RectangleF Bounds
        {
            get { return base.Bounds; }
            set
            {
                if (children.Count == 0)
                {
                    base.Bounds = value;
                    return;
                }
                RectangleF old = base.Bounds;
                float dx = value.X - old.X, dy = value.Y - old.Y;
                // Only a change of position reaches the parts here, so a new size with the same
                // top-left corner is dropped, whereas a GoDiagram group also rescales its children
                // when its size changes.
                if (dx == 0 && dy == 0) return;
                layoutSuspended++;
                foreach (GoObject child in children)
                {
                    PointF p = child.Position;
                    child.Position = new PointF(p.X + dx, p.Y + dy);
                }
                layoutSuspended--;
                ChildBoundsChanged();
            }
        }

        internal void AddChild(GoObject child)
        {
            InsertChild(children.Count, child);
        }

        internal void InsertChild(int index, GoObject child)
        {
            if (child.parent != null) child.parent.RemoveChild(child);
            else if (child.layer != null) child.layer.Remove(child);
            child.parent = this;
            children.Insert(index, child);
            ChildBoundsChanged();
        }

        internal void RemoveChild(GoObject child)
        {
            if (children.Remove(child))
            {
                child.parent = null;
                ChildBoundsChanged();
            }
        }

        internal void ChildBoundsChanged()
        {
            if (layoutSuspended > 0 || children.Count == 0) return;
            RectangleF r = children[0].Bounds;
            for (int i = 1; i < children.Count; i++)
            {
                r = RectangleF.Union(r, children[i].Bounds);
            }
            SetBoundsQuietly(r);
            InvalidateViews();
        }

        public override void Paint(Graphics g, GoView view)
        {
            foreach (GoObject child in children.ToArray())
            {
                if (child.Visible) child.Paint(g, view);
            }
        }

        internal override GoObject Pick(PointF p)
        {
            if (!Visible) return null;
            if (children.Count == 0) return base.Pick(p);
            for (int i = children.Count - 1; i >= 0; i--)
            {
                GoObject hit = children[i].Pick(p);
                if (hit != null) return hit;
            }
            return null;
        }

        internal override void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
            foreach (GoObject child in children.ToArray())
            {
                child.OnLayerChanged(oldLayer, newLayer);
            }
        }

        internal override GoObject CopyObject()
        {
            GoGroup copy = (GoGroup)base.CopyObject();
            copy.children = new List<GoObject>();
            Dictionary<GoObject, GoObject> map = new Dictionary<GoObject, GoObject>();
            foreach (GoObject child in children)
            {
                GoObject childCopy = child.CopyObject();
                childCopy.parent = copy;
                copy.children.Add(childCopy);
                map[child] = childCopy;
            }
            copy.CopyChildReferences(map);
            return copy;
        }

        /// <summary>Points the copy's part fields at the copied parts.</summary>
        internal virtual void CopyChildReferences(Dictionary<GoObject, GoObject> map)
        {
        }
    }

    /// <summary>A group that has a text, a tooltip, and ports that links attach to.</summary>
    public class GoNode : GoGroup
    {
        private string text = "";

        public virtual string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string ToolTipText { get; set; }

        /// <summary>Every link in a layer that ends at one of this node's ports.</summary>
        public IEnumerable<IGoLink> Links
        {
            get
            {
                List<IGoLink> links = new List<IGoLink>();
                foreach (GoObject child in children)
                {
                    GoPort port = child as GoPort;
                    if (port == null) continue;
                    foreach (GoLink link in port.links)
                    {
                        if (!links.Contains(link)) links.Add(link);
                    }
                }
                return links;
            }
        }

        internal GoPort FindPortAt(PointF p)
        {
            foreach (GoObject child in children)
            {
                GoPort port = child as GoPort;
                if (port != null && port.Bounds.Contains(p)) return port;
            }
            return null;
        }

        internal override void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
            base.OnLayerChanged(oldLayer, newLayer);
            if (newLayer == null)
            {
                // A node taken off its layer takes its links with it.
                foreach (IGoLink link in Links)
                {
                    ((GoLink)link).Remove();
                }
            }
        }
    }

    /// <summary>A node drawn as an icon with a text label under it and a port over the icon.</summary>
    public class GoIconicNode : GoNode
    {
        private GoObject icon;
        private GoText label;
        private GoPort port;

        /// <summary>Creates the icon (from the resources when given), the label and the port.</summary>
        public void Initialize(ResourceManager res, string iconname, string name)
        {
            GoImage image = new GoImage();
            image.Bounds = new RectangleF(0, 0, 40, 40);
            if (res != null && iconname != null)
            {
                image.Image = res.GetObject(iconname) as Image;
            }
            Icon = image;

            GoText text = new GoText();
            text.LocationSpot = TopCenter;
            text.Selectable = false;
            text.Text = name;
            Label = text;

            GoPort newPort = new GoPort();
            newPort.Bounds = image.Bounds;
            Port = newPort;
        }

        /// <summary>Replacing the icon keeps the old icon's bounds.</summary>
        public GoObject Icon
        {
            get { return icon; }
            set
            {
                int index = children.Count;
                if (icon != null)
                {
                    index = children.IndexOf(icon);
                    value.Bounds = icon.Bounds;
                    RemoveChild(icon);
                }
                icon = value;
                if (value != null) InsertChild(Math.Max(0, Math.Min(index, children.Count)), value);
            }
        }

        public GoImage Image { get { return icon as GoImage; } }

        public GoText Label
        {
            get { return label; }
            set
            {
                if (label != null)
                {
                    RemoveChild(label);
                }
                label = value;
                if (value != null)
                {
                    if (icon != null)
                    {
                        value.SetSpotLocation(TopCenter, icon.GetSpotLocation(BottomCenter));
                    }
                    AddChild(value);
                }
            }
        }

        public GoPort Port
        {
            get { return port; }
            set
            {
                if (port != null) RemoveChild(port);
                port = value;
                if (value != null) AddChild(value);
            }
        }

        /// <summary>Whether the label alone can be dragged away from the icon.</summary>
        public bool DraggableLabel { get; set; }

        public override string Text
        {
            get { return label != null ? label.Text : base.Text; }
            set
            {
                if (label != null) label.Text = value;
                else base.Text = value;
            }
        }

        /// <summary>The icon's centre.</summary>
        public override PointF Location
        {
            get { return icon != null ? icon.Center : Position; }
            set
            {
                if (icon == null)
                {
                    Position = value;
                    return;
                }
                PointF now = icon.Center;
                PointF pos = Position;
                Position = new PointF(pos.X + value.X - now.X, pos.Y + value.Y - now.Y);
            }
        }

        internal override RectangleF SelectionBounds { get { return icon != null ? icon.Bounds : Bounds; } }

        internal override void CopyChildReferences(Dictionary<GoObject, GoObject> map)
        {
            if (icon != null) icon = map[icon];
            if (label != null) label = (GoText)map[label];
            if (port != null) port = (GoPort)map[port];
        }
    }

    /// <summary>The part of a node that links attach to; it paints nothing.</summary>
    public class GoPort : GoObject
    {
        internal List<GoLink> links = new List<GoLink>();

        protected internal override void OnBoundsChanged(RectangleF old)
        {
            base.OnBoundsChanged(old);
            foreach (GoLink link in links.ToArray())
            {
                link.UpdateRoute();
            }
        }

        internal override GoObject Pick(PointF p)
        {
            return null;
        }

        internal override GoObject CopyObject()
        {
            GoPort copy = (GoPort)base.CopyObject();
            copy.links = new List<GoLink>();
            return copy;
        }
    }
}
