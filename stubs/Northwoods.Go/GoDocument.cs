// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Northwoods.Go
{
    /// <summary>
    /// An ordered list of top-level objects, owned by a document or by a view (objects shown
    /// by one view only, not part of the document). Later objects paint over earlier ones.
    /// </summary>
    public class GoLayer : IEnumerable<GoObject>
    {
        private readonly List<GoObject> objects = new List<GoObject>();

        internal GoLayer(GoDocument document, GoView view)
        {
            Document = document;
            View = view;
        }

        internal GoDocument Document { get; private set; }
        internal GoView View { get; private set; }
        internal int Count { get { return objects.Count; } }
        internal GoObject this[int index] { get { return objects[index]; } }

        /// <summary>Adds the object at the top, taking it out of any other layer or group.</summary>
        public void Add(GoObject obj)
        {
            if (obj == null || obj.layer == this) return;
            if (obj.parent != null) obj.parent.RemoveChild(obj);
            else if (obj.layer != null) obj.layer.Remove(obj);
            objects.Add(obj);
            obj.layer = this;
            obj.OnLayerChanged(null, this);
            ObjectChanged();
        }

        public void Remove(GoObject obj)
        {
            if (obj == null || obj.layer != this) return;
            objects.Remove(obj);
            obj.layer = null;
            obj.OnLayerChanged(this, null);
            foreach (GoView view in Views)
            {
                view.Selection.RemoveQuietly(obj);
            }
            ObjectChanged();
        }

        internal void Clear()
        {
            foreach (GoObject obj in objects.ToArray())
            {
                Remove(obj);
            }
        }

        private IEnumerable<GoView> Views
        {
            get
            {
                if (Document != null) return Document.views.ToArray();
                return View != null ? new[] { View } : new GoView[0];
            }
        }

        internal void InvalidateViews()
        {
            foreach (GoView view in Views)
            {
                view.Invalidate();
            }
        }

        /// <summary>An object was added, removed, moved or resized.</summary>
        internal void ObjectChanged()
        {
            foreach (GoView view in Views)
            {
                view.DocumentChanged();
            }
        }

        /// <summary>Enumerates a snapshot, so callers may add and remove while looping.</summary>
        public IEnumerator<GoObject> GetEnumerator()
        {
            return new List<GoObject>(objects).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The layers of a view; Default holds the objects the view shows over its document.</summary>
    public class GoLayerCollection
    {
        internal GoLayerCollection(GoLayer defaultLayer)
        {
            Default = defaultLayer;
        }

        public GoLayer Default { get; private set; }
    }

    /// <summary>
    /// The objects of a diagram, shown by any number of views. Unless FixedSize, Size grows to
    /// take in every object.
    /// </summary>
    public class GoDocument : IEnumerable<GoObject>
    {
        internal readonly List<GoView> views = new List<GoView>();
        private readonly GoLayer layer;
        private SizeF size;

        public GoDocument()
        {
            layer = new GoLayer(this, null);
        }

        public bool FixedSize { get; set; }

        public SizeF Size
        {
            get
            {
                if (FixedSize) return size;
                SizeF extent = size;
                foreach (GoObject obj in layer)
                {
                    RectangleF r = obj.Bounds;
                    extent = new SizeF(Math.Max(extent.Width, r.Right), Math.Max(extent.Height, r.Bottom));
                }
                return extent;
            }
            set
            {
                size = value;
                layer.ObjectChanged();
            }
        }

        public void Add(GoObject obj)
        {
            layer.Add(obj);
        }

        public void Remove(GoObject obj)
        {
            layer.Remove(obj);
        }

        public void Clear()
        {
            layer.Clear();
        }

        internal GoLayer DefaultLayer { get { return layer; } }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return layer.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The selected objects of a view; Primary is the first one.</summary>
    public class GoSelection : IEnumerable<GoObject>
    {
        private readonly List<GoObject> objects = new List<GoObject>();
        private readonly GoView view;

        internal GoSelection(GoView view)
        {
            this.view = view;
        }

        public GoObject Primary { get { return objects.Count > 0 ? objects[0] : null; } }

        internal int Count { get { return objects.Count; } }

        internal bool Contains(GoObject obj)
        {
            return objects.Contains(obj);
        }

        /// <summary>Makes obj the only selected object.</summary>
        public void Select(GoObject obj)
        {
            Clear();
            Add(obj);
        }

        internal void Add(GoObject obj)
        {
            if (obj == null || objects.Contains(obj) || !obj.Selectable) return;
            if (objects.Count >= view.MaximumSelectionCount) return;
            objects.Add(obj);
            view.Invalidate();
            view.RaiseObjectGotSelection(obj);
        }

        public void Remove(GoObject obj)
        {
            RemoveQuietly(obj);
        }

        internal void RemoveQuietly(GoObject obj)
        {
            if (objects.Remove(obj)) view.Invalidate();
        }

        internal void Clear()
        {
            if (objects.Count == 0) return;
            objects.Clear();
            view.Invalidate();
        }

        /// <summary>Enumerates a snapshot, so callers may change the selection while looping.</summary>
        public IEnumerator<GoObject> GetEnumerator()
        {
            return new List<GoObject>(objects).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
