/*
 * Builds a WinForms cursor from a bitmap by drawing the bitmap into the lower-right quarter of a
 * transparent canvas twice its size.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    class CustomCursor
    {
        /// <summary>
        /// 데이터 타입을 변경하여 커서 생성
        /// </summary>
        public static Cursor CreateCursorFromImage(Bitmap image)
        {
            int hotspotX = 0;
            int hotspotY = 0;
            // With both hotspot offsets at zero, the canvas is twice the image's width and height,
            // and the image is drawn at (Width, Height), so its top-left corner lands at the
            // canvas centre; a 16x16 image gives a 32x32 canvas drawn from (16,16).
            Bitmap newBitmap = new Bitmap((image.Width * 2) - hotspotX, (image.Height * 2) - hotspotY);
            Graphics graphics = Graphics.FromImage(newBitmap);
            graphics.Clear(Color.FromArgb(0, 0, 0, 0));
            graphics.DrawImage(image,
                image.Width - hotspotX, image.Height - hotspotY, image.Width, image.Height);
            return new Cursor(newBitmap.GetHicon());
        }
    }
}
