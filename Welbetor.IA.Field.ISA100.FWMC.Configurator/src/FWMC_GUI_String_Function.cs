using System;
using System.Collections.Generic;
using System.Linq;

using Welbetor.IA.Field.ISA100.FWMC.Common;
using BandTypeFlag = System.UInt64;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    #region CFG String Function

    /// <summary>
    /// Provide CFG Function
    /// </summary>
    class CFGStringFunc : StringFunc
    {
        /// <summary>
        /// Get channel string from Index(if index = 100, return " ")
        /// </summary>
        /// <param name="index">Channle Index</param>
        /// <returns>The value of string</returns>
        /// \par Requirements
        /// AS-510-0004-051-000_CO-001		（RSYS)Channel Map:CHs:15-29	
        /// 
        public static string GetBandTypeFromIndex(byte index)
        {
            string value = "";
            // Index 100 marks a blocked channel. It is shown as a single space, not as an empty
            // string.
            if (index == 100)  //Channel Blocked
            {
                value = " ";
            }
            else         
            {
                // The display text is built from index + 1, so index 0 shows as the text for 1.
                // GetBandIndexFromString subtracts the 1 again. Index 255 wraps to 0 in the byte
                // cast.
                value = GetStringFromByte((byte)(index + 1));
            }

            return value;
        }

        /// <summary>
        /// Get channel string from Index(if index = 100 is channel blocked, return " ")
        /// </summary>
        /// <param name="index">Channel Index</param>
        /// <param name="hpData">Hopping Data</param>
        /// <returns>The value of string</returns>
        /// \par Requirements
        /// AS-510-0004-051-000_CO-001		（RSYS)Channel Map:CHs:15-29
        /// 
        public static string GetBandTypeFromIndex(byte index, HoppingPatternSettingData hpData)
        {
            string value = " ";

            // The index of 100 is tested first so that BandList is never indexed with it. Any
            // other index must lie within BandList. A disabled channel also returns a single
            // space, so the text alone cannot tell disabled from blocked.
            if (index == 100 || hpData.BandList[index].Enabled)  //Channel Active or Blocked
            {
                value = GetBandTypeFromIndex(index);
            }
            return value;
        }

        /// <summary>
        /// Get Band index from name.
        /// </summary>
        /// <param name="bandName">Band Name</param>
        /// <returns>The value of band index</returns>
        /// \par Requirements
        /// AS-510-0004-051-000_CO-001		（RSYS)Channel Map:CHs:15-29
        /// 
        public static byte GetBandIndexFromString(string bandName)
        {
            // This reverses the +1 of GetBandTypeFromIndex. A parsed value of 0 wraps to 255 under
            // the default unchecked arithmetic.
            return (byte)(GetByteFromString(bandName) - 1);
        }

        /// <summary>
        /// Get Hopping Depth
        /// </summary>
        /// <param name="byIndex">Hopping Depth Index</param>
        /// <returns>Hopping Depth</returns>
        public static byte GetHPDepthFromIndex(byte byIndex)
        {
            // Indices 0 to 3 map to depth 2^index, so index 2 gives depth 4. Any other index
            // returns 0, which is not one of the listed depths.
            switch (byIndex)
            {
                case 0:
                    return 1;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 3:
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get Hopping Depth Index
        /// </summary>
        /// <param name="byDepth">Hopping Dept</param>
        /// <returns>Hopping Depth Index</returns>
        public static byte GetHPIndexFromDepth(byte byDepth)
        {
            // This is the inverse of GetHPDepthFromIndex. An unlisted depth, including 0, falls
            // back to index 0 (depth 1), so an out-of-range value does not round-trip.
            switch (byDepth)
            {
                case 1:
                    return 0;
                case 2:
                    return 1;
                case 4:
                    return 2;
                case 8:
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get Communication Alert String From Communication Alert Type
        /// </summary>
        /// <param name="alertType">Communication Alert Type</param>
        /// <returns>Communication Alert String</returns>
        public static string GetStringFromCommAlerType(CommunicationAlertType alertType)
        {
            // Every value other than Default and Advanced, including Disable itself, is shown as
            // "Disable".
            switch (alertType)
            {
                case CommunicationAlertType.Default:
                    return "A(Default)";
                case CommunicationAlertType.Advanced:
                    return "B(Advanced)";
                default:
                    return "Disable";
            }
        }

        /// <summary>
        /// Get Communication Alert Type From Communication Alert String
        /// </summary>
        /// <param name="strAlert"> Communication Alert String</param>
        /// <returns>Communication Alert Type</returns>
        public static CommunicationAlertType GetCommAlerTypeFromString(string strAlert)
        {
            // The comparison ignores case. A null or unrecognised text maps to Disable.
            if (String.Compare(strAlert, "A(Default)", true) == 0)
            {
                return (CommunicationAlertType.Default);
            }
            else if (String.Compare(strAlert, "B(Advanced)", true) == 0)
            {
                return (CommunicationAlertType.Advanced);
            }
            else
            {
                return (CommunicationAlertType.Disable);
            }
        }

        /// <summary>
        /// Get Battery Alert String From Battery Alert Type
        /// </summary>
        /// <param name="alertType">Battery Alert Type</param>
        /// <returns>Battery Alert String</returns>
        public static string GetStringFromBatteryAlertType(BatteryAlertType alertType)
        {
            switch (alertType)
            {
                case BatteryAlertType.ApproachingDateFinalThreshold:
                    // The text keeps the raw "{0}" placeholder. GetBatteryAlertTypeFromString
                    // recognises only this unfilled template, so a text with the day count filled
                    // in parses as Disable.
                    return "{0}days or 25-0%";
                case BatteryAlertType.Threshold:
                    return "25-0%";
                default:
                    return "Disable";
            }
        }

        /// <summary>
        /// Get Battery Alert Type From Battery Alert String
        /// </summary>
        /// <param name="strAlert">Battery Alert String</param>
        /// <returns>Battery Alert Type/returns>
        public static BatteryAlertType GetBatteryAlertTypeFromString(string strAlert)
        {
            if (String.Compare(strAlert, "{0}days or 25-0%", true) == 0)
            {
                return (BatteryAlertType.ApproachingDateFinalThreshold);
            }
            else if (String.Compare(strAlert, "25-0%", true) == 0)
            {
                return (BatteryAlertType.Threshold);
            }
            else
            {
                return (BatteryAlertType.Disable);
            }
        }

        /// <summary>
        /// Get Baud Rate string From BaudRate type
        /// </summary>
        /// <param name="baudRate">Baud Rate type</param>
        /// <returns>Baud Rate string</returns>
        public static string GetStringFromBaudRate(RTUBaudRate baudRate)
        {
            // An enum value not listed below yields an empty string.
            string strBaudRate = string.Empty;

            switch (baudRate)
            {
                case RTUBaudRate.baud38400: strBaudRate = "38400"; break;
                case RTUBaudRate.baud19200: strBaudRate = "19200"; break;
                case RTUBaudRate.baud9600: strBaudRate = "9600"; break;
                case RTUBaudRate.baud4800: strBaudRate = "4800"; break;
                case RTUBaudRate.baud2400: strBaudRate = "2400"; break;
                case RTUBaudRate.baud1200: strBaudRate = "1200"; break;

                case RTUBaudRate.baud57600: strBaudRate = "57600"; break;
                case RTUBaudRate.baud115200: strBaudRate = "115200"; break;
                case RTUBaudRate.baud230400: strBaudRate = "230400"; break;
                case RTUBaudRate.baud460800: strBaudRate = "460800"; break;
            }
            return strBaudRate;
        }

        /// <summary>
        /// Get Baud Rate type from Baud Rate string
        /// </summary>
        /// <param name="strBaudRate">Baud Rate string</param>
        /// <returns>Baud Rate type</returns>
        public static RTUBaudRate GetBaudRateFromString(string strBaudRate)
        {
            // Unrecognised text, including null, empty or padded text, falls back to 38400.
            RTUBaudRate rtnEnum = RTUBaudRate.baud38400;

            if (strBaudRate == "38400") rtnEnum = RTUBaudRate.baud38400;
            else if (strBaudRate == "19200") rtnEnum = RTUBaudRate.baud19200;
            else if (strBaudRate == "9600") rtnEnum = RTUBaudRate.baud9600;
            else if (strBaudRate == "4800") rtnEnum = RTUBaudRate.baud4800;
            else if (strBaudRate == "2400") rtnEnum = RTUBaudRate.baud2400;
            else if (strBaudRate == "1200") rtnEnum = RTUBaudRate.baud1200;
            
            else if (strBaudRate == "57600") rtnEnum = RTUBaudRate.baud57600;
            else if (strBaudRate == "115200") rtnEnum = RTUBaudRate.baud115200;
            else if (strBaudRate == "230400") rtnEnum = RTUBaudRate.baud230400;
            else if (strBaudRate == "460800") rtnEnum = RTUBaudRate.baud460800;

            return rtnEnum;
        }

        /// <summary>
        /// Get Data Length string from Data Length type
        /// </summary>
        /// <param name="dataLen">Data Length type</param>
        /// <returns>Data Length string</returns>
        public static string GetStringFromDataLen(RTUDataLen dataLen)
        {
            string strDataLen = string.Empty;

            switch (dataLen)
            {
                case RTUDataLen.Data8Bit: strDataLen = "8"; break;
                case RTUDataLen.Data7Bit: strDataLen = "7"; break;
            }
            return strDataLen;
        }

        /// <summary>
        /// Get Data Length type from Data Length string
        /// </summary>
        /// <param name="strDataLen">Data Length string</param>
        /// <returns>Data Length type</returns>
        public static RTUDataLen GetDataLenFromString(string strDataLen)
        {
            // Unrecognised text falls back to 8 data bits.
            RTUDataLen rtnEnum = RTUDataLen.Data8Bit;

            if (strDataLen == "7") rtnEnum = RTUDataLen.Data7Bit;
            else if (strDataLen == "8") rtnEnum = RTUDataLen.Data8Bit;

            return rtnEnum;
        }

        /// <summary>
        /// Get Parity string from Parity type
        /// </summary>
        /// <param name="parity">Partity type</param>
        /// <returns>Partity string</returns>
        public static string GetStringFromParity(RTUParity parity)
        {
            // The text is the enum member name, so GetParityFromString must list the same names.
            // Renaming a member changes the text and breaks the round trip.
            return parity.ToString();
        }

        /// <summary>
        /// Get Parity type from Parity string
        /// </summary>
        /// <param name="strParity">Parity string</param>
        /// <returns>Parity type</returns>
        public static RTUParity GetParityFromString(string strParity)
        {
            // The match is exact and case-sensitive, unlike the alert parsers. Unknown text,
            // including null or empty, falls back to Even.
            RTUParity rtnEnum = RTUParity.Even;

            if (strParity == "None") rtnEnum = RTUParity.None;
            else if (strParity == "Even") rtnEnum = RTUParity.Even;
            else if (strParity == "Odd") rtnEnum = RTUParity.Odd;

            return rtnEnum;
        }

        /// <summary>
        /// Get Stop Bit string from Stop Bit type
        /// </summary>
        /// <param name="stopBit">Stop Bit type</param>
        /// <returns>Stop Bit string</returns>
        public static string GetStringFromStopBit(RTUStopBit stopBit)
        {
            string strStopBit = string.Empty;

            switch (stopBit)
            {
                case RTUStopBit.Stop1Bit: strStopBit = "1"; break;
                case RTUStopBit.Stop2Bit: strStopBit = "2"; break;
            }
            return strStopBit;
        }

        /// <summary>
        /// Get Stop Bit type from Stop Bit string
        /// </summary>
        /// <param name="strStopBit">Stop Bit string</param>
        /// <returns>Stop Bit type</returns>
        public static RTUStopBit GetStopBitFromString(string strStopBit)
        {
            // Unrecognised text falls back to 1 stop bit.
            RTUStopBit rtnEnum = RTUStopBit.Stop1Bit;

            if (strStopBit == "1") rtnEnum = RTUStopBit.Stop1Bit;
            else if (strStopBit == "2") rtnEnum = RTUStopBit.Stop2Bit;

            return rtnEnum;
        }

        /// <summary>
        /// Get Ident number from Vendor ID, Model ID and Device Revision
        /// </summary>
        /// <param name="vendorID">Vendor ID</param>
        /// <param name="modelID">Model ID</param>
        /// <param name="devRev">Device Revision</param>
        /// <returns>Ident number</returns>
        public static string GetIdentNumberFromCFInfo(UInt32 vendorID, UInt16 modelID, UInt16 devRev)
        {
            string identNum = String.Empty;

            // The fields are fixed-width uppercase hex, so the result is always 16 characters. For
            // example, vendor 0x1A, model 0x2 and revision 3 give "0000001A00020003".
            identNum = String.Format("{0:X8}{1:X4}{2:X4}", vendorID, modelID, devRev);

            return identNum;
        }
    }

    #endregion

    #region MultiSelectListView Control

    /// <summary>
    /// MultiSelectListView Control
    /// </summary>
    public class MultiSelectListView : System.Windows.Forms.ListView
    {
        /// <summary>
        /// Leave
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Selected rows are painted with highlight colours by hand, so the selection stays
            // visible while the control lacks focus. The painted items are remembered so that
            // OnEnter can repaint them.
            hightIndexes.Clear();
            highlightList.Clear();

            // The manual painting applies only outside virtual mode.
            if (this.SelectedIndices.Count > 0 && !this.VirtualMode)
            {
                foreach (System.Windows.Forms.ListViewItem item in this.SelectedItems)
                {
                    item.BackColor = System.Drawing.SystemColors.Highlight;
                    item.ForeColor = System.Drawing.Color.White;
                    highlightList.Add(item);
                }
            }
        }

        /// <summary>
        /// Enter event process
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            if (highlightList.Count > 0 || hightIndexes.Count > 0)
            {
                if (!this.VirtualMode)
                {
                    // Items are reset to fixed Window and Black colours, not to their earlier
                    // colours, whether or not they are still selected. The list is only emptied on
                    // the next leave.
                    foreach (System.Windows.Forms.ListViewItem item in highlightList)
                    {
                        item.BackColor = System.Drawing.SystemColors.Window;
                        item.ForeColor = System.Drawing.Color.Black;
                    }

                }
            }
        }

        private int yStart;
        /// <summary>
        /// MouseDown 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Only a left press sets the anchor. A drag uses the last left press position.
                yStart = e.Y;
            }
        }

        /// <summary>
        /// MouseMove
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // A move at the press height leaves selection to the base control. Otherwise every
                // row overlapping the vertical band between press and pointer is selected, edges
                // included. Each row outside the band is deselected, so an existing selection is
                // not extended.
                if (e.Y != yStart)
                {
                    // For example, a press at y 40 and a move to y 10 give the band 10 to 40, in
                    // the same client coordinates as GetBounds.
                    int ystar = yStart > e.Y ? e.Y : yStart;
                    int yend = yStart > e.Y ? yStart : e.Y;

                    // Every item is visited on each move event, so the cost grows with the item
                    // count.
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        System.Drawing.Rectangle rect = this.Items[i].GetBounds(System.Windows.Forms.ItemBoundsPortion.Entire);

                        if (rect.Top <= (yend) && rect.Bottom >= (ystar))
                        {
                            this.Items[i].Selected = true;
                        }
                        else
                        {
                            this.Items[i].Selected = false;
                        }
                    }
                }
            }
            // The base handler runs after the selection change, so MouseMove subscribers see the
            // updated selection.
            base.OnMouseMove(e);
        }

        private List<System.Windows.Forms.ListViewItem> highlightList = new List<System.Windows.Forms.ListViewItem>();
        private List<int> hightIndexes = new List<int>();
    }
    #endregion Contorl
}
