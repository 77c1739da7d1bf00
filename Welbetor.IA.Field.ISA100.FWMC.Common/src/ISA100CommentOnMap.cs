/*
 * A text box drawn on the diagram canvas that the user can open for editing with a double-click or
 * a right-click menu. A comment created for the MNT case is instead fixed in size and ignores
 * both. Colors are stored as small indexes into one static table of ARGB values, shared by all
 * instances and filled on first use. The two static helpers convert between an index and a Color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Northwoods.Go;
using System.Windows.Forms;
using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Graph主界面显示的注释类
    /// </summary>
    public class ISA100CommentOnMap : GoText
    {
        /// <summary>
        /// Filled lazily whenever it is still empty. The list position is the stored color index,
        /// so entries may only be appended, never reordered.
        /// </summary>
        private static List<int> commentColorList = new List<int>(); //0:黑,1:白,2:红,3:蓝,4:绿,5:黄,6:橙,7:紫,8:灰,9:浅灰,alpha:ff,y:ff
        /// <summary>
        /// When true the comment cannot be resized, and double-click and context-click open
        /// nothing.
        /// </summary>
        private bool isUsedInMNT;

        public ISA100CommentOnMap(PointF location, string text)
        {
            InitCommentOnMap(location, text, false); 
        }

        public ISA100CommentOnMap(PointF location, string text, bool useInMNT)
        {
            InitCommentOnMap(location, text, useInMNT);
        }

        private void InitCommentOnMap(PointF location, string text,bool useInMNT)
        {
            this.Text = text;
            this.Location = location;
            this.Font = DRANOTROFontStyle.NormalFont;
            this.Shadowed = false;
            this.Resizable = !useInMNT;
            this.TransparentBackground = false;
            this.Multiline = true;
            this.AutoRescales = false;
            this.AutoResizes = true;
            this.BackgroundColor = Color.White;
            this.Editable = false;
            isUsedInMNT = useInMNT;

            // The first comment created fills the shared table; later ones find Count above zero
            // and skip it.
            if (commentColorList.Count == 0)
            {
                InitCommentColorList();
            }
        }

        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            if (!this.isUsedInMNT)
            {
                SetComment();
            }

            return base.OnDoubleClick(evt, view);
        }

        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            if (!this.isUsedInMNT)
            {
                ContextMenu cm = new ContextMenu();
                MenuItem mi = new MenuItem("Properties", new EventHandler(this.EditMenuItemClick));
                MenuItem mi2 = new MenuItem("Delete", new EventHandler(this.DeleteMenuItemClick));
                cm.MenuItems.Add(mi);
                cm.MenuItems.Add(mi2);
                cm.Show(view, evt.ViewPoint);
            }

            return base.OnContextClick(evt, view);
        }

        private void EditMenuItemClick(object sender, EventArgs e)
        {
            this.SetComment();
        }

        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            this.Remove();
        }

        /// <summary>
        /// Opens the settings dialog for this comment and returns true only on OK, so a caller can
        /// discard a new comment on cancel.
        /// </summary>
        public bool SetComment()
        {
            ISA100CommentSetting commentSetting = new ISA100CommentSetting(this);
            if (commentSetting.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An index past the end falls back to red: with 16 entries, index 16 and index 255 both
        /// return Color.Red.
        /// </summary>
        public static Color GetColorByIndex(int index)
        {
            if (commentColorList.Count == 0)
            {
                InitCommentColorList();
            }

            if (index < commentColorList.Count)
            {
                return Color.FromArgb(commentColorList[index]);
            }
            else
            {
                return Color.Red;
            }
            
        }

        public static byte GetIndexByColor(Color co)
        {
            if (commentColorList.Count == 0)
            {
                InitCommentColorList();
            }

            // IndexOf gives -1 for a color not in the table, and the byte cast turns it into 255,
            // which GetColorByIndex then maps to red. The match is on the full ARGB value, alpha
            // included.
            return (byte)commentColorList.IndexOf(co.ToArgb());
        }

        //所有的颜色都加入，注意顺序跟xml文件一致
        private static void InitCommentColorList()
        {
            // With base 16, Convert.ToInt32 reads an eight-digit value whose top bit is set as a
            // negative two's-complement int. That is the same form Color.ToArgb returns, which
            // lets IndexOf find a match.
            commentColorList.Add(Convert.ToInt32("ff000000",16));
            commentColorList.Add(Convert.ToInt32("ffffffff", 16));
            commentColorList.Add(Convert.ToInt32("ffff0000", 16));
            commentColorList.Add(Convert.ToInt32("ff0000ff", 16));
            commentColorList.Add(Convert.ToInt32("ff008000", 16));
            commentColorList.Add(Convert.ToInt32("ffffff00", 16));
            commentColorList.Add(Convert.ToInt32("ffff7f50", 16));
            commentColorList.Add(Convert.ToInt32("ff9400d3", 16));
            commentColorList.Add(Convert.ToInt32("ff808080", 16));
            commentColorList.Add(Convert.ToInt32("ffd3d3d3", 16));
            commentColorList.Add(Convert.ToInt32("ffff69b4", 16));
            commentColorList.Add(Convert.ToInt32("ff00ffff", 16));
            commentColorList.Add(Convert.ToInt32("ff00ff7f", 16));
            commentColorList.Add(Convert.ToInt32("ffffdead", 16));
            commentColorList.Add(Convert.ToInt32("ffffa500", 16));
            commentColorList.Add(Convert.ToInt32("ffd8bfd8", 16));
        }
     }
}
