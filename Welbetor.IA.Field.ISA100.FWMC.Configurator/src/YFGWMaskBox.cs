/*
 * Wraps one YFGWIPAddrBox for entering a subnet mask, forwarding Text, IPCode and the warning
 * calls to it. It adds a check that the value is a run of one bits followed by zero bits. The
 * designer builds the inner box with its parameterless constructor, so third-digit auto-advance
 * stays on. A value is legal only if it passes the inner box's mask format check and appears in a
 * list of 31 values built once in the constructor.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    using System.Windows.Forms;
    using System.Drawing;

    public partial class YFGWMaskBox : UserControl
    {
        /// <summary>
        /// Filled by initMaskIpAddrList and only read afterwards.
        /// </summary>
        private List<UInt32> maskIPAddrList;
        public override string Text
        {
            get { return yfgwipAddrBox.Text; }
            set { yfgwipAddrBox.Text = value ; }
        }

        public UInt32 IPCode
        {
            get { return yfgwipAddrBox.IPCode; }
            set { yfgwipAddrBox.IPCode = value; }
        }

        public bool IsLegal
        {
            get
            {           
                return this.validateMaskIPAddr(yfgwipAddrBox.IPCode);
            }
        }
        #region  initialization methods
        public YFGWMaskBox()
        {
            InitializeComponent();
            this.initMaskIpAddrList();
        }
        
       void yfgwipAddrBox_LostFocus(object sender, EventArgs e)
        {
            this.clearWarning();
        }

        /// <summary>
        ///initialization legal ipaddress sequence
        /// </summary>
        private void initMaskIpAddrList()
        {
            this.maskIPAddrList = new List<uint>();
            // Shifting left from 0xFFFFFFFE until zero yields 0xFFFFFFFE, 0xFFFFFFFC, 0xFFFFFFF8
            // and so on down to 0x80000000, which is 31 values; all-ones and zero are never added.
            UInt32 addr = 0xFFFFFFFE;
            do
            {
                this.maskIPAddrList.Add(addr);
                addr <<= 1;
            }
            while (addr != 0);
        }
        private bool validateMaskIPAddr(UInt32 ipCode)
        {
            // The format check runs first, so an incomplete or malformed entry fails before the
            // IPCode value is compared with the list.
            if (yfgwipAddrBox.IsLegalMask == false)
            {
                return false;
            }
            if (this.maskIPAddrList.Contains(ipCode) == false)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region warning display method
        public void setWarning(int errorCode)
        {
            yfgwipAddrBox.setWarning(errorCode);
        }
        public void clearWarning()
        {
            yfgwipAddrBox.clearWarning();
        }
        #endregion

        #region display format for common setting interface col-->highlight line
        public void SetPropertiesForInterfaceUse(Color backColor)
        {
            // Matches the inner box's interface size so the stacked icon and field are not clipped
            // by this wrapper.
            this.Size = new System.Drawing.Size(153, 39);

            yfgwipAddrBox.SetPropertiesForInterfaceUse(backColor);
        }
        #endregion
    }

}
