// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Northwoods.Go
{
    /// <summary>
    /// Base of every diagram object: a rectangle in document coordinates that belongs either to a
    /// layer (document or view) or to a parent group, paints itself and answers mouse gestures.
    /// </summary>
    public class GoObject
    {
        // Spots name points of an object's bounds; only BottomCenter is used by the callers.
        internal const int TopLeft = 2;
        internal const int TopCenter = 3;
        internal const int Middle = 5;
        public const int BottomCenter = 8;

        private RectangleF bounds = new RectangleF(0, 0, 10, 10);
        private bool visible = true;
        internal GoLayer layer;
        internal GoGroup parent;

        public GoObject()
        {
            Selectable = true;
            Resizable = true;
            Editable = true;
        }

        public virtual RectangleF Bounds
        {
            get { return bounds; }
            set
            {
                if (bounds == value) return;
                RectangleF old = bounds;
                bounds = value;
                OnBoundsChanged(old);
            }
        }

        /// <summary>Sets the stored bounds without side effects; used by groups and strokes that
        /// derive their bounds from their parts.</summary>
        internal void SetBoundsQuietly(RectangleF value)
        {
            if (bounds == value) return;
            RectangleF old = bounds;
            bounds = value;
            OnBoundsChanged(old);
        }

        /// <summary>Top-left corner of the bounds.</summary>
        public PointF Position
        {
            get { return Bounds.Location; }
            set { Bounds = new RectangleF(value, Bounds.Size); }
        }

        /// <summary>The point the object is placed by; the top-left corner unless a subclass says
        /// otherwise (an iconic node uses its icon's centre).</summary>
        public virtual PointF Location
        {
            get { return Position; }
            set { Position = value; }
        }

        public SizeF Size
        {
            get { return Bounds.Size; }
            set { Bounds = new RectangleF(Bounds.Location, value); }
        }

        public float Width
        {
            get { return Bounds.Width; }
            set { Size = new SizeF(value, Bounds.Height); }
        }

        public float Height
        {
            get { return Bounds.Height; }
            set { Size = new SizeF(Bounds.Width, value); }
        }

        public PointF Center
        {
            get { RectangleF r = Bounds; return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                InvalidateViews();
            }
        }

        public bool Selectable { get; set; }
        public bool Shadowed { get; set; }
        public bool Editable { get; set; }
        public bool Resizable { get; set; }

        internal GoGroup Parent { get { return parent; } }

        internal GoObject TopLevelObject
        {
            get
            {
                GoObject o = this;
                while (o.parent != null) o = o.parent;
                return o;
            }
        }

        /// <summary>The nearest node among this object and its parents; for an object that is in
        /// no node (a link, a comment), the top-level object itself.</summary>
        public GoObject ParentNode
        {
            get
            {
                for (GoObject o = this; o != null; o = o.parent)
                {
                    if (o is GoNode) return o;
                }
                return TopLevelObject;
            }
        }

        internal GoLayer Layer { get { return TopLevelObject.layer; } }
        internal GoDocument Document { get { GoLayer l = Layer; return l != null ? l.Document : null; } }

        /// <summary>Takes the object out of its group or layer.</summary>
        public void Remove()
        {
            if (parent != null)
            {
                parent.RemoveChild(this);
            }
            else if (layer != null)
            {
                layer.Remove(this);
            }
        }

        /// <summary>Repaints every view that shows this object.</summary>
        public void InvalidateViews()
        {
            GoLayer l = Layer;
            if (l != null) l.InvalidateViews();
        }

        /// <summary>Moves this object so that its spot lies at the other object's spot plus offset.</summary>
        public void SetSpotLocation(int spot, GoObject obj, int otherSpot, SizeF offset)
        {
            PointF p = obj.GetSpotLocation(otherSpot);
            SetSpotLocation(spot, new PointF(p.X + offset.Width, p.Y + offset.Height));
        }

        internal PointF GetSpotLocation(int spot)
        {
            RectangleF r = Bounds;
            switch (spot)
            {
                case TopCenter: return new PointF(r.X + r.Width / 2, r.Y);
                case Middle: return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
                case BottomCenter: return new PointF(r.X + r.Width / 2, r.Bottom);
                default: return r.Location;
            }
        }

        internal void SetSpotLocation(int spot, PointF p)
        {
            PointF now = GetSpotLocation(spot);
            PointF pos = Position;
            Position = new PointF(pos.X + p.X - now.X, pos.Y + p.Y - now.Y);
        }

        public virtual void Paint(Graphics g, GoView view)
        {
        }

        /// <summary>Called by the view on a double click; true stops the click from reaching the
        /// parent objects.</summary>
        public virtual bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        public virtual bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        /// <summary>Where a drag that wants the object at newLoc really puts it.</summary>
        public virtual PointF ComputeMove(PointF origLoc, PointF newLoc)
        {
            return newLoc;
        }

        public virtual void DoMove(GoView view, PointF origLoc, PointF newLoc)
        {
            Location = newLoc;
        }

        /// <summary>Drags the corner given by whichHandle (a spot) to newPoint; the opposite
        /// corner of origRect stays.</summary>
        public virtual void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            float left = origRect.Left, top = origRect.Top, right = origRect.Right, bottom = origRect.Bottom;
            switch (whichHandle)
            {
                case GoView.HandleTopLeft: left = Math.Min(newPoint.X, right - min.Width); top = Math.Min(newPoint.Y, bottom - min.Height); break;
                case GoView.HandleTopRight: right = Math.Max(newPoint.X, left + min.Width); top = Math.Min(newPoint.Y, bottom - min.Height); break;
                case GoView.HandleBottomLeft: left = Math.Min(newPoint.X, right - min.Width); bottom = Math.Max(newPoint.Y, top + min.Height); break;
                default: right = Math.Max(newPoint.X, left + min.Width); bottom = Math.Max(newPoint.Y, top + min.Height); break;
            }
            Bounds = new RectangleF(left, top, right - left, bottom - top);
        }

        /// <summary>Handles of a selected, resizable object: id and document point.</summary>
        internal virtual IEnumerable<KeyValuePair<int, PointF>> ResizeHandles()
        {
            RectangleF r = Bounds;
            yield return new KeyValuePair<int, PointF>(GoView.HandleTopLeft, new PointF(r.Left, r.Top));
            yield return new KeyValuePair<int, PointF>(GoView.HandleTopRight, new PointF(r.Right, r.Top));
            yield return new KeyValuePair<int, PointF>(GoView.HandleBottomLeft, new PointF(r.Left, r.Bottom));
            yield return new KeyValuePair<int, PointF>(GoView.HandleBottomRight, new PointF(r.Right, r.Bottom));
        }

        /// <summary>The part the selection box is drawn around.</summary>
        internal virtual RectangleF SelectionBounds { get { return Bounds; } }

        protected internal virtual void OnBoundsChanged(RectangleF old)
        {
            if (parent != null)
            {
                parent.ChildBoundsChanged();
            }
            else if (layer != null)
            {
                layer.ObjectChanged();
            }
        }

        /// <summary>Called when the object enters or leaves a layer.</summary>
        internal virtual void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
        }

        internal virtual bool ContainsPoint(PointF p)
        {
            RectangleF r = Bounds;
            r.Inflate(1, 1);
            return r.Contains(p);
        }

        /// <summary>The innermost visible object at p, or null.</summary>
        internal virtual GoObject Pick(PointF p)
        {
            if (!Visible) return null;
            return ContainsPoint(p) ? this : null;
        }

        /// <summary>A copy not in any layer or group (palette drops).</summary>
        internal virtual GoObject CopyObject()
        {
            GoObject copy = (GoObject)MemberwiseClone();
            copy.layer = null;
            copy.parent = null;
            return copy;
        }
    }
}
