/*
 * Draws the 16 × 16 node icons for each node type and status. Each public static property calls
 * one of four private drawers (hexagon for SM, square for BBR, circle for I/O and RT, three
 * circles for Group) with a fill colour from the shared status palette and a text colour. Every
 * read of a property draws and returns a new Bitmap, so nothing is cached between calls. The
 * bitmaps are sized from iconWidth and iconHeight, and the shape coordinates are worked out for 16
 * × 16. Only the I/O, RT and Group sets offer a Not Join icon.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 各アイコン描画に必要な静的変数とアイコン画像を生成
    /// </summary>
    public class ISA100NodeImageLib
    {
        #region 各アイコンの共通

        /// <summary>
        /// アイコン大の横幅
        /// </summary>
        private static int iconWidth = 16;

        /// <summary>
        /// アイコン大の縦幅
        /// </summary>
        private static int iconHeight = 16;

        /// <summary>
        /// BBRアイコン文字列
        /// </summary>
        private static String bbrText = "B";

        /// <summary>
        /// RTアイコン文字列
        /// </summary>
        private static String rtText = "R";

        /// <summary>
        /// I/Oアイコン文字列
        /// </summary>
        private static String ioText = "I";

        /// <summary>
        /// ステータス：good : 青色
        /// </summary>
        private static Color statusNormal = Color.FromArgb(0, 204, 204);

        /// <summary>
        /// ステータス：joining : 薄緑
        /// </summary>
        private static Color statusJoining = Color.FromArgb(153, 255, 204);

        /// <summary>
        /// ステータス：warning : 黄色
        /// </summary>
        private static Color statusWarning = Color.FromArgb(255, 204, 0);

        /// <summary>
        /// ステータス：bad : 赤色
        /// </summary>
        private static Color statusBad = Color.FromArgb(255, 0, 0);

        /// <summary>
        /// ステータス：not join : 薄灰色
        /// </summary>
        private static Color statusNotJoin = Color.FromArgb(223, 228, 232);

        /// <summary>
        /// ステータス：指定なし(色はスマートの場合normalの色)
        /// </summary>
        private static Color statusNone = Color.FromArgb(0, 204, 204);

        /// <summary>
        /// ステータス：不明（まだ情報入力されてない場合）
        /// </summary>
        private static Color statusUnknown = Color.FromArgb(223, 228, 232);

        /// <summary>
        /// 黒色
        /// </summary>
        private static Color foreColor_Black = Color.FromArgb(0, 0, 0);

        /// <summary>
        /// 白色
        /// </summary>
        private static Color foreColor_White = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// ステータス：joining時の字色
        /// </summary>
        private static Color foreColor_Joing = Color.FromArgb(0, 102, 102);

        #endregion

        #region SMアイコン

        /// <summary>
        /// SMアイコン：none
        /// </summary>
        public static Bitmap SM_None
        {
            get
            {
                // statusNone has the same RGB values as statusNormal, so the None and Normal icons
                // of every set come out identical.
                return CreateSMIcon(statusNone, foreColor_White);
            }
        }

        /// <summary>
        /// SMアイコン：Normal(Good)
        /// </summary>
        public static Bitmap SM_Normal
        {
            get
            {
                return CreateSMIcon(statusNormal, foreColor_White);
            }
        }

        /// <summary>
        /// SMアイコン：Joining
        /// </summary>
        public static Bitmap SM_Joining
        {
            get
            {
                // Joining pairs the pale green fill with foreColor_Joing, a dark teal, instead of
                // white or black.
                return CreateSMIcon(statusJoining, foreColor_Joing);
            }
        }

        /// <summary>
        /// SMアイコン：Warning
        /// </summary>
        public static Bitmap SM_Warning
        {
            get
            {
                return CreateSMIcon(statusWarning, foreColor_Black);
            }
        }

        /// <summary>
        /// SMアイコン：Bad
        /// </summary>
        public static Bitmap SM_Bad
        {
            get
            {
                return CreateSMIcon(statusBad, foreColor_White);
            }
        }

        /// <summary>
        /// SMアイコン：Unknown
        /// </summary>
        public static Bitmap SM_Unknown
        {
            get
            {
                // statusUnknown has the same RGB values as statusNotJoin, so in the sets that have
                // both, Unknown and Not Join look the same.
                return CreateSMIcon(statusUnknown, foreColor_Black);
            }
        }

        /// <summary>
        /// SMアイコンを生成
        /// </summary>
        /// <param name="c">色</param>
        /// <returns>画像ファイル</returns>
        private static Bitmap CreateSMIcon(Color c, Color foreColor)
        {
            // A new 16 × 16 Bitmap starts fully transparent, so the corners outside the hexagon
            // stay see-through.
            Bitmap icon = new Bitmap(iconWidth, iconHeight);
            Graphics gra = Graphics.FromImage(icon);
            gra.CompositingQuality = CompositingQuality.HighQuality;
            // High-quality smoothing antialiases the slanted hexagon sides and the half-pixel
            // inner coordinates below.
            gra.SmoothingMode = SmoothingMode.HighQuality;

            // 六角形外側
            PointF[] hexagonPt = new PointF[6];

            // With diffX = 8 the outer points are (4,1), (12,1), (15,8), (12,15), (4,15), (1,8).
            // That gives flat 8-pixel top and bottom edges and tips at the left and right edges.
            // iconHeight / 2 is integer division, so 16 / 2 = 8.
            float diffX = 8.0f;
            hexagonPt[0] = new PointF(diffX / 2.0f, 1.0f);
            hexagonPt[1] = new PointF(diffX / 2.0f + diffX, 1.0f);
            hexagonPt[2] = new PointF(iconWidth - 1, iconHeight / 2);
            hexagonPt[3] = new PointF(diffX / 2.0f + diffX, iconHeight - 1);
            hexagonPt[4] = new PointF(diffX / 2.0f, iconHeight - 1);
            hexagonPt[5] = new PointF(1, iconHeight / 2);

            // 六角形内側
            PointF[] innerPt = new PointF[6];

            // innerDiffX = 4 gives the inner points (6,3.5), (10,3.5), (12,8), (10,12.5),
            // (6,12.5), (4,8). This is a smaller hexagon inside the outer one, centred on the same
            // row y = 8.
            float innerDiffX = 4.0f;
            innerPt[0] = new PointF(hexagonPt[0].X + 2, 3.5f);
            innerPt[1] = new PointF(innerPt[0].X + innerDiffX, innerPt[0].Y);
            innerPt[2] = new PointF(innerPt[1].X + innerDiffX / 2, hexagonPt[2].Y);
            innerPt[3] = new PointF(innerPt[1].X, iconHeight - 3.5f);
            innerPt[4] = new PointF(innerPt[0].X, innerPt[3].Y);
            innerPt[5] = new PointF(innerPt[0].X - innerDiffX / 2, innerPt[2].Y);
            GraphicsPath pass = new GraphicsPath();
            pass.AddLines(hexagonPt);
            // AddLines joins point 0 through point 5 but leaves the figure open. The extra line
            // between points 0 and 5 supplies the sixth side so the drawn outline is closed.
            pass.AddLine(hexagonPt[0], hexagonPt[5]);
            GraphicsPath innerPass = new GraphicsPath();
            innerPass.AddLines(innerPt);
            // The inner path is closed the same way as the outer one.
            innerPass.AddLine(innerPt[0], innerPt[5]);
            // The fill goes first and both outlines after it, so the black edges are not painted
            // over. The inner hexagon is only stroked and shows as a black line on the fill
            // colour.
            gra.FillPath(new SolidBrush(c), pass);
            gra.DrawPath(new Pen(Color.Black, 1), pass);
            gra.DrawPath(new Pen(Color.Black, 1), innerPass);

            return icon;
        }
        #endregion

        #region BBRアイコン

        /// <summary>
        /// BBRアイコン：none
        /// </summary>
        public static Bitmap BBR_None
        {
            get
            {
                return CreateBBRIcon(statusNone, foreColor_White);
            }
        }

        /// <summary>
        /// BBRアイコン：Normal(Good)
        /// </summary>
        public static Bitmap BBR_Normal
        {
            get
            {
                return CreateBBRIcon(statusNormal, foreColor_White);
            }
        }

        /// <summary>
        /// BBRアイコン：Joining
        /// </summary>
        public static Bitmap BBR_Joining
        {
            get
            {
                return CreateBBRIcon(statusJoining, foreColor_Joing);
            }
        }

        /// <summary>
        /// BBRアイコン：Warning
        /// </summary>
        public static Bitmap BBR_Warning
        {
            get
            {
                return CreateBBRIcon(statusWarning, foreColor_Black);
            }
        }

        /// <summary>
        /// BBRアイコン：Bad
        /// </summary>
        public static Bitmap BBR_Bad
        {
            get
            {
                return CreateBBRIcon(statusBad, foreColor_White);
            }
        }

        /// <summary>
        /// BBRアイコン：Unknown
        /// </summary>
        public static Bitmap BBR_Unknown
        {
            get
            {
                return CreateBBRIcon(statusUnknown, foreColor_Black);
            }
        }

        /// <summary>
        /// BBRアイコンを生成する
        /// </summary>
        /// <param name="c">色</param>
        /// <returns>画像ファイル</returns>
        private static Bitmap CreateBBRIcon(Color c, Color foreColor)
        {
            Bitmap icon = new Bitmap(iconWidth, iconHeight);
            Graphics gra = Graphics.FromImage(icon);
            gra.CompositingQuality = CompositingQuality.HighQuality;
            gra.SmoothingMode = SmoothingMode.HighQuality;
            // Centring both ways places the letter in the middle of whatever layout rectangle
            // DrawString is given.
            StringFormat sf = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };
            // The square starts at (1,1) and is 14 wide and high. A 1-pixel DrawRectangle covers
            // one pixel more than the width, so the border spans pixels 1 to 15 and leaves a
            // transparent 1-pixel margin.
            Rectangle rect = new Rectangle(1, 1, iconWidth - 2, iconHeight - 2);
            gra.FillRectangle(new SolidBrush(c), rect);
            gra.DrawRectangle(new Pen(Color.Black), rect);

            // The text box is the square moved one pixel right and down, (2,2,14,14), so the
            // centred letter's midpoint is (9,9) rather than (8,8).
            Rectangle autoInnerRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
            // The letter is drawn last so it lies on top of the fill and border. bbrText is the
            // only text this drawer uses.
            gra.DrawString(bbrText, new Font("Segoe UI", 9), new SolidBrush(foreColor), autoInnerRect, sf);

            return icon;
        }

        #endregion

        #region I/Oアイコン

        /// <summary>
        /// Field Deviceアイコン：none
        /// </summary>
        public static Bitmap IO_None
        {
            get
            {
                // I/O and RT icons come from the same circular drawer; the text argument picks the
                // letter.
                return CreateFieldDevIcon(statusNone, ioText, foreColor_White);
            }
        }

        /// <summary>
        /// Field Deviceアイコン：Normal(Good)
        /// </summary>
        public static Bitmap IO_Normal
        {
            get
            {
                return CreateFieldDevIcon(statusNormal, ioText, foreColor_White);
            }
        }

        /// <summary>
        /// Field Deviceアイコン：Joining
        /// </summary>
        public static Bitmap IO_Joining
        {
            get
            {
                return CreateFieldDevIcon(statusJoining, ioText, foreColor_Joing);
            }
        }

        /// <summary>
        /// Field Deviceアイコン：Warning
        /// </summary>
        public static Bitmap IO_Warning
        {
            get
            {
                return CreateFieldDevIcon(statusWarning, ioText, foreColor_Black);
            }
        }

        /// <summary>
        /// Field Deviceアイコン：Bad
        /// </summary>
        public static Bitmap IO_Bad
        {
            get
            {
                return CreateFieldDevIcon(statusBad, ioText, foreColor_White);
            }
        }

        /// <summary>
        /// Field Deviceアイコン：Not Join
        /// </summary>
        public static Bitmap IO_NotJoin
        {
            get
            {
                // Not Join uses the light grey statusNotJoin fill with black text for contrast.
                return CreateFieldDevIcon(statusNotJoin, ioText, foreColor_Black);
            }
        }

        /// <summary>
        /// Field Deviceアイコン：Unknown
        /// </summary>
        public static Bitmap IO_Unknown
        {
            get
            {
                return CreateFieldDevIcon(statusUnknown, ioText, foreColor_Black);
            }
        }

        /// <summary>
        /// Field Deviceアイコンを生成する
        /// </summary>
        /// <param name="c">色</param>
        /// <returns>画像ファイル</returns>
        private static Bitmap CreateFieldDevIcon(Color c, String text, Color foreColor)
        {
            Bitmap icon = new Bitmap(iconWidth, iconHeight);
            Graphics gra = Graphics.FromImage(icon);
            gra.CompositingQuality = CompositingQuality.HighQuality;
            gra.SmoothingMode = SmoothingMode.HighQuality;
            StringFormat sf = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };
            // The same 14 × 14 square at (1,1) as the BBR icon bounds the ellipse, giving a circle
            // of diameter 14 with the same 1-pixel margin.
            Rectangle rect = new Rectangle(1, 1, iconWidth - 2, iconHeight - 2);
            gra.FillEllipse(new SolidBrush(c), rect);
            gra.DrawEllipse(new Pen(Color.Black), rect);

            // As in the BBR icon, the text box is shifted one pixel right and down before
            // centring. Only the letter passed in, ioText or rtText, distinguishes the two icon
            // types.
            Rectangle scdInnerRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
            gra.DrawString(text, new Font("Segoe UI", 9), new SolidBrush(foreColor), scdInnerRect, sf);

            return icon;
        }

        #endregion

        #region RTアイコン

        /// <summary>
        /// RTアイコン：none
        /// </summary>
        public static Bitmap RT_None
        {
            get
            {
                // RT icons differ from I/O icons only in the letter rtText; shape and colours per
                // status match.
                return CreateFieldDevIcon(statusNone, rtText, foreColor_White);
            }
        }

        /// <summary>
        /// RTアイコン：Normal(Good)
        /// </summary>
        public static Bitmap RT_Normal
        {
            get
            {
                return CreateFieldDevIcon(statusNormal, rtText, foreColor_White);
            }
        }

        /// <summary>
        /// RTアイコン：Joining
        /// </summary>
        public static Bitmap RT_Joining
        {
            get
            {
                return CreateFieldDevIcon(statusJoining, rtText, foreColor_Joing);
            }
        }

        /// <summary>
        /// RTアイコン：Warning
        /// </summary>
        public static Bitmap RT_Warning
        {
            get
            {
                return CreateFieldDevIcon(statusWarning, rtText, foreColor_Black);
            }
        }

        /// <summary>
        /// RTアイコン：Bad
        /// </summary>
        public static Bitmap RT_Bad
        {
            get
            {
                return CreateFieldDevIcon(statusBad, rtText, foreColor_White);
            }
        }

        /// <summary>
        /// RTアイコン：Not Join
        /// </summary>
        public static Bitmap RT_NotJoin
        {
            get
            {
                return CreateFieldDevIcon(statusNotJoin, rtText, foreColor_Black);
            }
        }

        /// <summary>
        /// RTアイコン：Unknown
        /// </summary>
        public static Bitmap RT_Unknown
        {
            get
            {
                return CreateFieldDevIcon(statusUnknown, rtText, foreColor_Black);
            }
        }

        #endregion

        #region Groupアイコン

        /// <summary>
        /// Groupアイコン：none
        /// </summary>
        public static Bitmap Group_None
        {
            get
            {
                return CreateGroupIcon(statusNone, foreColor_White);
            }
        }

        /// <summary>
        /// Groupアイコン：Normal(Good)
        /// </summary>
        public static Bitmap Group_Normal
        {
            get
            {
                return CreateGroupIcon(statusNormal, foreColor_White);
            }
        }

        /// <summary>
        /// Groupアイコン：Joining
        /// </summary>
        public static Bitmap Group_Joining
        {
            get
            {
                return CreateGroupIcon(statusJoining, foreColor_Joing);
            }
        }

        /// <summary>
        /// Groupアイコン：Warning
        /// </summary>
        public static Bitmap Group_Warning
        {
            get
            {
                return CreateGroupIcon(statusWarning, foreColor_Black);
            }
        }

        /// <summary>
        /// Groupアイコン：Bad
        /// </summary>
        public static Bitmap Group_Bad
        {
            get
            {
                return CreateGroupIcon(statusBad, foreColor_White);
            }
        }

        /// <summary>
        /// Groupアイコン：Not Join
        /// </summary>
        public static Bitmap Group_NotJoin
        {
            get
            {
                return CreateGroupIcon(statusNotJoin, foreColor_Black);
            }
        }

        /// <summary>
        /// Groupアイコン：Unknown
        /// </summary>
        public static Bitmap Group_Unknown
        {
            get
            {
                return CreateGroupIcon(statusUnknown, foreColor_Black);
            }
        }

        /// <summary>
        /// Groupアイコンを生成する
        /// </summary>
        /// <param name="c">色</param>
        /// <returns>画像ファイル</returns>
        private static Bitmap CreateGroupIcon(Color c, Color foreColor)
        {
            Bitmap icon = new Bitmap(iconWidth, iconHeight);
            Graphics gra = Graphics.FromImage(icon);
            gra.CompositingQuality = CompositingQuality.HighQuality;
            gra.SmoothingMode = SmoothingMode.HighQuality;

            // A diameter of 9 lets three circles fit inside the 1-pixel margin of a 16-pixel icon,
            // overlapping one another.
            float diameter = 9;

            // Each circle gets its own path so it can be filled and outlined on its own.
            GraphicsPath gp = new GraphicsPath();
            GraphicsPath gp1 = new GraphicsPath();
            GraphicsPath gp2 = new GraphicsPath();

            // Top circle: x = 1 + (16 − 9 − 2) / 2 = 3.5 and y = 1, so it spans x 3.5–12.5 and y
            // 1–10, centred horizontally. Both bottom circles start at y = 1 + 16 − 9 − 2 = 6 and
            // span 6–15. The left one starts at x = 1 (1–10), the right one at x = 6 (6–15).
            RectangleF rfTop = new RectangleF(1.0f + (iconWidth - diameter - 2.0f) / 2.0f, 1, diameter, diameter);
            RectangleF rfBottomLeft = new RectangleF(1, 1 + iconHeight - diameter - 2.0f, diameter, diameter);
            RectangleF rfBottomRight = new RectangleF(1 + iconWidth - diameter - 2.0f, 1 + iconHeight - diameter - 2.0f, diameter, diameter);
            gp.AddEllipse(rfTop);
            gp1.AddEllipse(rfBottomLeft);
            gp2.AddEllipse(rfBottomRight);

            // All three fills are done before any outline. Filling circle by circle would let a
            // later fill cover the earlier circles' borders where they overlap; this order keeps
            // every outline visible.
            gra.FillPath(new SolidBrush(c), gp);
            gra.FillPath(new SolidBrush(c), gp1);
            gra.FillPath(new SolidBrush(c), gp2);

            gra.DrawPath(new Pen(Color.Black, 1), gp);
            gra.DrawPath(new Pen(Color.Black, 1), gp1);
            gra.DrawPath(new Pen(Color.Black, 1), gp2);

            return icon;
        }
        #endregion
    }
}
