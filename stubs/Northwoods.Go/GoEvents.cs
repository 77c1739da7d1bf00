// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Northwoods.Go
{
    /// <summary>Stage of a gesture passed to DoResize.</summary>
    public enum GoInputState
    {
        Cancel,
        Start,
        Continue,
        Finish
    }

    /// <summary>A mouse input: where (document and view coordinates) and which buttons.</summary>
    public class GoInputEventArgs : EventArgs
    {
        public PointF DocPoint { get; set; }
        public Point ViewPoint { get; set; }
        public MouseButtons Buttons { get; set; }
    }

    /// <summary>A mouse input on an object: the innermost object under the mouse.</summary>
    public class GoObjectEventArgs : GoInputEventArgs
    {
        public GoObjectEventArgs(GoObject obj, GoInputEventArgs input)
        {
            GoObject = obj;
            DocPoint = input.DocPoint;
            ViewPoint = input.ViewPoint;
            Buttons = input.Buttons;
        }

        public GoObject GoObject { get; private set; }
    }

    public class GoSelectionEventArgs : EventArgs
    {
        public GoSelectionEventArgs(GoObject obj)
        {
            GoObject = obj;
        }

        public GoObject GoObject { get; private set; }
    }

    public delegate void GoInputEventHandler(object sender, GoInputEventArgs e);
    public delegate void GoObjectEventHandler(object sender, GoObjectEventArgs e);
    public delegate void GoSelectionEventHandler(object sender, GoSelectionEventArgs e);

    /// <summary>
    /// A mouse mode of a view. While set as the view's Tool it receives the mouse in place of
    /// the view's own handling; FirstInput is the press, LastInput the latest input.
    /// </summary>
    public class GoTool
    {
        public GoTool(GoView view)
        {
            View = view;
        }

        public GoView View { get; private set; }
        public GoInputEventArgs FirstInput { get { return View.FirstInput; } }
        public GoInputEventArgs LastInput { get { return View.LastInput; } }

        public virtual void Start() { }
        public virtual void Stop() { }
        public virtual void DoMouseDown() { }
        public virtual void DoMouseMove() { }
        public virtual void DoMouseUp() { }

        // The stand-in keeps no undo history; a transaction only marks a group of changes.
        public void StartTransaction() { }
        public void StopTransaction() { }
    }
}
