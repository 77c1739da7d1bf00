/*
 * A canvas tool that places a new comment on a left mouse press and opens its settings dialog at
 * once, all inside one transaction. On OK it keeps the comment and raises OnCommentCreated; on
 * cancel it removes it.
 */
using System.Collections.Generic;
using System.Linq;
using Northwoods.Go;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class Planner_CommentTool : GoTool
    {
        public delegate void CommentCreated(ISA100CommentOnMap newObject);

        /// <summary>
        /// Non-null only while a comment is being created; DoMouseDown uses it to ignore presses
        /// during that time.
        /// </summary>
        private ISA100CommentOnMap plannerComment;
        public event CommentCreated OnCommentCreated;

        public Planner_CommentTool(GoView view)
            : base(view)
        {
            view.Cursor = CustomCursor.CreateCursorFromImage(Properties.Resources.EditInformationHS);
        }
            
        public override void Start()
        {
            
        }

        /// <summary>
        /// Removes any comment still held when the tool stops.
        /// </summary>
        public override void Stop()
        {
            if (this.plannerComment != null)
            {
                this.plannerComment.Remove();
                this.plannerComment = null;
            }
        }

        public override void DoMouseDown()
        {
            if (Control.MouseButtons == MouseButtons.Left && this.plannerComment == null)
            {
                CreateComment();
            }
        }

        private void CreateComment()
        {
            this.plannerComment = new ISA100CommentOnMap(this.LastInput.DocPoint, "Comment");
            StartTransaction();
            this.View.Document.Add(this.plannerComment);
            this.View.Selection.Select(this.plannerComment);
           
            if (!this.plannerComment.SetComment())
            {
                this.plannerComment.Remove();
            }
            else
            {
                if (OnCommentCreated != null)
                {
                    this.OnCommentCreated(this.plannerComment);
                }
            }

                // Cleared for both outcomes, so a kept comment is not removed by a later Stop.
                this.plannerComment = null;
  
            StopTransaction();
        }

        public override void DoMouseMove()
        {
        }

        public override void DoMouseUp()
        {

        }
    }
}
