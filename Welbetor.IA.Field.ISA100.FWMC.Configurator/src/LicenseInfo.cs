using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Licence of one gateway of a pair, as read from the gateway (CFGAccessor.CFGReadRDLicense)
    /// or set from the project version offline, and shown by About.
    /// </summary>
    public struct LicenseInfo
    {
        public string tag;
        public CFGVersionType ver;
        public YGFW410Type YFGW410_type;
        public string YFGW410FirmVersion;
        public string MainCPUIP;
        public string SubCPUIP;
        public string LANC1;
        public string LANC2;
        public string LANC3;
        /// <summary>
        /// Subnet, BBR and field device limits of the version.
        /// </summary>
        public int sNum;
        public int bNum;
        public int fNum;
        /// <summary>
        /// The version allows redundancy.
        /// </summary>
        public bool rd;
        public string errString;
    }

    /// <summary>
    /// Copy/paste context menu of the device tag boxes.
    /// </summary>
    public static class copypasteContex
    {
        /// <summary>
        /// A new menu whose item 0 is Copy and item 1 is Paste; the caller wires the clicks.
        /// </summary>
        public static ContextMenuStrip GetCopyPasteMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Copy");
            menu.Items.Add("Paste");
            return menu;
        }

        /// <summary>
        /// True when the clipboard text holds only characters a device tag may have
        /// (letters, digits, '-' and '_').
        /// </summary>
        public static bool checkClipBoard()
        {
            foreach (char character in Clipboard.GetText().ToUpperInvariant())
            {
                if (!(character >= 'A' && character <= 'Z'
                    || character >= '0' && character <= '9'
                    || character == '-'
                    || character == '_'))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
