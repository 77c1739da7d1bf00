using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Fonts of the programs' lists and maps: the normal text, and the text of a value in
    /// warning.
    /// </summary>
    public static class DRANOTROFontStyle
    {
        public static readonly Font NormalFont = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);

        public static readonly Font WarningFont = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
    }
}
