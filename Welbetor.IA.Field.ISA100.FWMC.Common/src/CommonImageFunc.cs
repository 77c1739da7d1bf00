/*
 * Builds a small bitmap filled with a single given colour, for use as the overwrite check box
 * image.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CommonImageFunc
    {
        const int imageWidth_OverWriteCheckBox = 16;
        const int imageHeight_OverWriteCheckBox = 15;

        /// <summary>
        /// Returns a 16 by 15 pixel bitmap whose whole area is filled with ctrlBackColor and
        /// nothing else is drawn on it.
        /// </summary>
        public static Image CreateOverWriteCheckBoxImage(Color ctrlBackColor)
        {           
            Bitmap bitmap = new Bitmap(imageWidth_OverWriteCheckBox, imageHeight_OverWriteCheckBox);


            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle rtngle = new Rectangle(0, 0, imageWidth_OverWriteCheckBox, imageHeight_OverWriteCheckBox);
            graphics.FillRectangle(new SolidBrush(ctrlBackColor), rtngle);            

            return bitmap;

        }

    }
}
