// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Northwoods.Go
{
    /// <summary>A text in a box. With AutoResizes the box follows the text, keeping its location
    /// spot (top-left, or top-centre for a node's label) where it was.</summary>
    public class GoText : GoObject
    {
        private static readonly Graphics measureGraphics = Graphics.FromImage(new Bitmap(1, 1));

        private string text = "";
        private Font font = Control.DefaultFont;
        private Color textColor = Color.Black;
        private Color backgroundColor = Color.White;
        private bool autoResizes = true;

        public GoText()
        {
            TransparentBackground = true;
            Multiline = false;
            FitToText();
        }

        internal int LocationSpot { get; set; } = TopLeft;

        public override PointF Location
        {
            get { return GetSpotLocation(LocationSpot); }
            set { SetSpotLocation(LocationSpot, value); }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                FitToText();
                InvalidateViews();
            }
        }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value ?? Control.DefaultFont;
                FitToText();
                InvalidateViews();
            }
        }

        /// <summary>The font's size in points.</summary>
        public float FontSize
        {
            get { return font.SizeInPoints; }
            set
            {
                if (value > 0) Font = new Font(font.FontFamily, value, font.Style, GraphicsUnit.Point);
            }
        }

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; InvalidateViews(); }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; InvalidateViews(); }
        }

        public bool TransparentBackground { get; set; }
        public bool Multiline { get; set; }
        public bool AutoRescales { get; set; }

        public bool AutoResizes
        {
            get { return autoResizes; }
            set { autoResizes = value; FitToText(); }
        }

        private void FitToText()
        {
            if (!autoResizes) return;
            string shown = Multiline ? text : text.Replace("\r", "").Replace("\n", " ");
            SizeF size = measureGraphics.MeasureString(shown.Length == 0 ? " " : shown, font);
            // Room of 4 below the text, so a box trimmed a little still shows all of it.
            size = new SizeF((float)Math.Ceiling(size.Width) + 2, (float)Math.Ceiling(size.Height) + 4);
            if (text.Length == 0) size.Width = 2;
            PointF keep = Location;
            Size = size;
            Location = keep;
        }

        public override void Paint(Graphics g, GoView view)
        {
            RectangleF r = Bounds;
            if (!TransparentBackground)
            {
                using (SolidBrush back = new SolidBrush(backgroundColor))
                {
                    g.FillRectangle(back, r);
                }
            }
            using (SolidBrush fore = new SolidBrush(textColor))
            using (StringFormat format = new StringFormat())
            {
                format.FormatFlags |= StringFormatFlags.NoClip;
                if (!Multiline) format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Alignment = LocationSpot == TopCenter ? StringAlignment.Center : StringAlignment.Near;
                g.DrawString(text, font, fore, r, format);
            }
        }
    }

    /// <summary>A picture stretched over its bounds.</summary>
    public class GoImage : GoObject
    {
        private Image image;

        public Image Image
        {
            get { return image; }
            set { image = value; InvalidateViews(); }
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (image != null)
            {
                g.DrawImage(image, Bounds);
            }
        }
    }
}
