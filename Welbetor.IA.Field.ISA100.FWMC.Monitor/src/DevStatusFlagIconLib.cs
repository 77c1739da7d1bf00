/*
 * Draws four 16 by 16 filled circles in fixed colors and keeps them in one static ImageList, in
 * the order joining, normal, warning, bad, so indexes 0 to 3 select those states. The list is
 * built on the first read of IconList and reused afterwards.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using System.Windows.Forms;
    using System.Drawing;
    using YFC = Welbetor.IA.Field.ISA100.FWMC.Common;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// The Class is for showing Device icons source code
    /// </summary>
    class DevStatusFlagIconLib
    {
        private static ImageList iconList = new ImageList();
        private static int iconWidth = 16;
        private static int iconHeight = 16;
        private static Color statusJoining = Color.FromArgb(153, 255, 204);
        private static Color statusNormal = Color.FromArgb(0, 204, 204);
        private static Color statusWarning = Color.FromArgb(255, 204, 0);
        private static Color statusBad = Color.FromArgb(255, 0, 0);


        /// <summary>
        /// The icon list with the icons
        /// </summary>
        public static ImageList IconList
        {
            get
            {
                // An empty list is the only trigger for building, so later reads return the same
                // images without drawing again.
                if (iconList.Images.Count == 0)
                {
                    InitIconList();
                }
                return iconList;
            }
        }

        /// <summary>
        /// Initialize the IconList
        /// </summary>
        private static void InitIconList()
        {
            // The size is set before any image is added, so the list stores the images at 16 by
            // 16. The Add order fixes each state's index.
            iconList.ImageSize = new Size(iconWidth, iconHeight);
            iconList.Images.Add(JoiningIcon);
            iconList.Images.Add(NormalIcon);
            iconList.Images.Add(WarningIcon);
            iconList.Images.Add(BadIcon);
        }

        /// <summary>
        /// Each read of these properties draws a new bitmap; only InitIconList reads them.
        /// </summary>
        private static Image JoiningIcon
        {
            get
            {
                return CreateIcon(statusJoining);
            }
        }

        private static Image NormalIcon
        {
            get
            {
                return CreateIcon(statusNormal);
            }
        }

        private static Image WarningIcon
        {
            get
            {
                return CreateIcon(statusWarning);
            }
        }

        private static Image BadIcon
        {
            get
            {
                return CreateIcon(statusBad);
            }
        }

        /// <summary>
        /// Draw a flag icon for a specified color
        /// </summary>
        /// <param name="c">color</param>
        /// <returns>Icon graphics</returns>
        private static Image CreateIcon(Color c)
        {
            Bitmap icon = new Bitmap(iconWidth, iconHeight);
            Graphics g = Graphics.FromImage(icon);
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            GraphicsPath gp = new GraphicsPath();
            // With 16-pixel icons, the ellipse box starts at 2.5 and is 11 wide and high, giving a
            // circle from 2.5 to 13.5 with a 2.5-pixel margin on each side. The 1-pixel outline
            // uses the fill color and is drawn with high-quality smoothing.
            gp.AddEllipse(new RectangleF(2.5F, 2.5F, iconWidth - 5, iconHeight - 5));
            g.FillPath(new SolidBrush(c), gp);
            g.DrawPath(new Pen(c, 1), gp);

            return icon;
        }
    }
}
