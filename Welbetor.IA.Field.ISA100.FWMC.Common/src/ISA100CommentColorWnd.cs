/*
 * Offers the first commentColorNum colours of ISA100CommentOnMap in an owner-drawn drop-down list.
 * When OK closes the dialog, the picked colour is returned in SelectColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Picks the colour of a map comment from the comment colours (ISA100CommentOnMap's list, the
    /// colours a comment's colour index can name).
    /// </summary>
    public partial class ISA100CommentColorWnd : Form
    {
        private const int commentColorNum = 16;

        public Color SelectColor { get; private set; }

        public ISA100CommentColorWnd()
        {
            InitializeComponent();
            // Until OK is pressed, SelectColor stays at colour index 0, so a caller that reads it
            // after Cancel gets the first colour.
            SelectColor = ISA100CommentOnMap.GetColorByIndex(0);
        }

        private void ISA100CommentColorWnd_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < commentColorNum; i++)
            {
                comboBoxColor.Items.Add(ISA100CommentOnMap.GetColorByIndex(i));
            }
            comboBoxColor.SelectedIndex = 0;
        }

        private void OnComboBoxColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, and then only the background and the
            // focus rectangle are painted.
            if (e.Index >= 0)
            {
                Color color = (Color)comboBoxColor.Items[e.Index];
                // The swatch is inset by 2 pixels on every side, so bounds of 150 by 17 give a 146
                // by 13 rectangle.
                Rectangle rect = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                e.Graphics.DrawRectangle(Pens.Gray, rect);
            }
            e.DrawFocusRectangle();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            SelectColor = (Color)comboBoxColor.SelectedItem;
            DialogResult = DialogResult.OK;
        }
    }
}
