/*
 * A user control that edits one network interface's settings: a main address box (X), two more
 * boxes (Y, Z) used only when RDEnabled is set, a subnet mask and, on the first control-interface
 * page, a gateway. The constructor fixes the page type, colours the picture labels, picks the
 * diagram images and builds IpAddrCtrlList, which every later validation walks. UpdateGUIFromData
 * copies one section of LocalData into the boxes, and UpdateDataFromGUI copies them back only
 * after ErrorCheck passes. The two checkboxes drive EnableEditAddr through their CheckedChanged
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Welbetor.IA.Field.ISA100.FWMC.Common.AppConst;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class InterfaceData : UserControl
    {
        /// <summary>
        /// These colours override the Gold and Silver set in the designer. The virtual colour goes
        /// to the X box, the virtual label and all port labels; the unit colour goes to the Y and Z
        /// boxes and the unit labels.
        /// </summary>
        private Color virtualColor = Color.FromArgb(234, 197, 31);
        private Color unitColor = Color.FromArgb(201, 201, 202);
        /// <summary>
        /// Fixed at construction; it selects the LocalData section read and written, the optional
        /// checkbox shown, the diagram images and which validation shortcuts ErrorCheck takes.
        /// </summary>
        public CFGInterfaceSetting.PateType pageType;
        /// <summary>
        /// When false, the Y and Z boxes are hidden, left out of IpAddrCtrlList and neither read
        /// from nor written to LocalData.
        /// </summary>
        public bool RDEnabled;

        public uint NetWorkAddr
        {
            get { return ipAddrBoxX.IPCode & MaskBoxSubnetMask.IPCode; }
        }

        public uint BroadcastAddr { get { return ~MaskBoxSubnetMask.IPCode + NetWorkAddr; } }

        /// <summary>
        /// Filled once by the constructor in the order X, Y, Z, gateway; the mask box is never in
        /// it and is checked separately.
        /// </summary>
        public List<YFGWIPAddrBox> IpAddrCtrlList = new List<YFGWIPAddrBox>();

        public InterfaceData(CFGInterfaceSetting.PateType pageType, bool RDEnabled)
        {
            // Must run first, since every control touched below is created there.
            InitializeComponent();
            this.pageType = pageType;
            this.RDEnabled = RDEnabled;
            this.ipAddrBoxGatwayAddr.SetPropertiesForInterfaceUse(Color.Transparent);
            this.ipAddrBoxX.SetPropertiesForInterfaceUse(this.virtualColor);
            this.ipAddrBoxY.SetPropertiesForInterfaceUse(this.unitColor);
            this.ipAddrBoxZ.SetPropertiesForInterfaceUse(this.unitColor);
            this.MaskBoxSubnetMask.SetPropertiesForInterfaceUse(Color.Transparent);
            this.labelB1InUNIT1.BackColor = this.virtualColor;
            this.labelB1InUNIT2.BackColor = this.virtualColor;
            this.labelB1InVirtual.BackColor = this.virtualColor;
            this.labelB2InUNIT1.BackColor = this.virtualColor;
            this.labelB2InUNIT2.BackColor = this.virtualColor;
            this.labelB2InVirtual.BackColor = this.virtualColor;
            this.labelB3InUNIT1.BackColor = this.virtualColor;
            this.labelB3InUNIT2.BackColor = this.virtualColor;
            this.labelB3InVirtual.BackColor = this.virtualColor;
            this.labelB4InUNIT1.BackColor = this.virtualColor;
            this.labelB4InUNIT2.BackColor = this.virtualColor;
            this.labelB4InVirtual.BackColor = this.virtualColor;
            this.labelF1InUNIT1.BackColor = this.virtualColor;
            this.labelF1InUNIT2.BackColor = this.virtualColor;
            this.labelF1InVirtual.BackColor = this.virtualColor;
            this.labelF2InUNIT1.BackColor = this.virtualColor;
            this.labelF2InUNIT2.BackColor = this.virtualColor;
            this.labelF2InVirtual.BackColor = this.virtualColor;
            this.labelF3InUNIT1.BackColor = this.virtualColor;
            this.labelF3InUNIT2.BackColor = this.virtualColor;
            this.labelF3InVirtual.BackColor = this.virtualColor;
            this.labelM1InUNIT1.BackColor = this.virtualColor;
            this.labelM1InUNIT2.BackColor = this.virtualColor;
            this.labelM1InVirtual.BackColor = this.virtualColor;
            this.labelUNIT1IP.BackColor = this.unitColor;
            this.labelUNIT2IP.BackColor = this.unitColor;
            this.labelVirtualIP.BackColor = this.virtualColor;
            // Reads pageType and RDEnabled, so it must stay after both are assigned.
            this.UpdateGraph();

            // The backbone page shows the auto-allocation checkbox, pages 2 and 3 show the port
            // checkbox with its own label, and only page 1 puts the gateway into the validated
            // list.
            switch (pageType)
            {
                case CFGInterfaceSetting.PateType.BackboneInterface:
                    this.CheckBoxEnableAutoAllocAddr.Visible = true;
                    this.LoadIpAddrCtrlList(false);
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface1:
                    this.LoadIpAddrCtrlList(true);
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface2:
                    this.CheckBoxEnablePort.Visible = true;
                    this.labelP2Flag.Visible = true;
                    this.LoadIpAddrCtrlList(false);
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface3:
                    this.CheckBoxEnablePort.Visible = true;
                    this.labelP3Flag.Visible = true;
                    this.LoadIpAddrCtrlList(false);
                    break;
            }

            // Hiding here matches LoadIpAddrCtrlList, which also skips Y and Z in this case.
            if (!RDEnabled)
            {
                this.ipAddrBoxY.Visible = false;
                ipAddrBoxZ.Visible = false;
            }
        }

        /// <summary>
        /// Called only from the constructor; a second call would append the same boxes again and
        /// make every check run twice.
        /// </summary>
        private void LoadIpAddrCtrlList(bool getwayIpAddrON)
        {
            this.IpAddrCtrlList.Add(this.ipAddrBoxX);
            if (RDEnabled)
            {
                this.IpAddrCtrlList.Add(this.ipAddrBoxY);
                this.IpAddrCtrlList.Add(this.ipAddrBoxZ);
            }

            if (getwayIpAddrON)
            {
                this.IpAddrCtrlList.Add(this.ipAddrBoxGatwayAddr);
            }
        }

        /// <summary>
        /// The gateway box is left alone, and Y and Z are switched even when hidden; clearing
        /// warnings stops stale marks from staying on boxes that can no longer be edited.
        /// </summary>
        public void EnableEditAddr(bool flag)
        {
            this.ipAddrBoxX.Enabled = flag;
            this.ipAddrBoxY.Enabled = flag;
            this.ipAddrBoxZ.Enabled = flag;
            this.MaskBoxSubnetMask.Enabled = flag;
            this.ipAddrBoxX.clearWarning();
            this.ipAddrBoxY.clearWarning();
            this.ipAddrBoxZ.clearWarning();
            this.MaskBoxSubnetMask.clearWarning();
        }

        /// <summary>
        /// Only changes visibility; whether the gateway is validated was settled by
        /// LoadIpAddrCtrlList.
        /// </summary>
        public void EnableGateway(bool flag)
        {
            this.labelGateway.Visible = flag;
            this.ipAddrBoxGatwayAddr.Visible = flag;
        }

        /// <summary>
        /// Automatic allocation on means the address boxes are locked.
        /// </summary>
        private void OnCheckBoxEnableAutoAllocAddr_CheckedChanged(object sender, EventArgs e)
        {
            EnableEditAddr(!this.CheckBoxEnableAutoAllocAddr.Checked);
        }

        /// <summary>
        /// The designer starts this box checked, so the boxes stay editable until data unchecks it.
        /// </summary>
        private void OnCheckBoxEnablePort_CheckedChanged(object sender, EventArgs e)
        {
            EnableEditAddr(this.CheckBoxEnablePort.Checked);
        }

        /// <summary>
        /// Unknown page types leave the controls untouched.
        /// </summary>
        public void UpdateGUIFromData(LocalData data)
        {
            switch (pageType)
            {
                case CFGInterfaceSetting.PateType.BackboneInterface:
                    SetBBRInterfaceData(data);
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface1:
                    SetCtrlInterface1Data(data);
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface2:
                    SetCtrlInterface2Data(data);
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface3:
                    SetCtrlInterface3Data(data);
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes; since the designer
        /// starts this box unchecked, a false value fires nothing and the boxes stay enabled.
        /// </summary>
        private void SetBBRInterfaceData(LocalData data)
        {
            this.CheckBoxEnableAutoAllocAddr.Checked = data.Interface.BackboneIF.AutoAllocAddrEnabled;
            this.ipAddrBoxX.IPCode = data.Interface.BackboneIF.IPAddr.X;
            if (RDEnabled)
            {
                this.ipAddrBoxY.IPCode = data.Interface.BackboneIF.IPAddr.Y;
                ipAddrBoxZ.IPCode = data.Interface.BackboneIF.IPAddr.Z;
            }

            this.MaskBoxSubnetMask.IPCode = data.Interface.BackboneIF.SubnetMask;
        }

        /// <summary>
        /// This page has no checkbox to call EnableEditAddr, so X and the mask are enabled here
        /// directly; the gateway is loaded even while EnableGateway keeps it hidden.
        /// </summary>
        private void SetCtrlInterface1Data(LocalData data)
        {
            this.ipAddrBoxX.Enabled = true;
            this.MaskBoxSubnetMask.Enabled = true;
            this.ipAddrBoxX.IPCode = data.Interface.ControlIF1.IPAddr.X;
            if (RDEnabled)
            {
                this.ipAddrBoxY.IPCode = data.Interface.ControlIF1.IPAddr.Y;
                ipAddrBoxZ.IPCode = data.Interface.ControlIF1.IPAddr.Z;
            }

            this.MaskBoxSubnetMask.IPCode = data.Interface.ControlIF1.SubnetMask;
            this.ipAddrBoxGatwayAddr.IPCode = data.Interface.ControlIF1.GatewayAddr;
        }

        /// <summary>
        /// The port checkbox starts checked, so only a false value here raises the handler that
        /// disables editing.
        /// </summary>
        private void SetCtrlInterface2Data(LocalData data)
        {
            this.CheckBoxEnablePort.Checked = data.Interface.ControlIF2.Enabled;
            this.ipAddrBoxX.IPCode = data.Interface.ControlIF2.IPAddr.X;
            if (RDEnabled)
            {
                this.ipAddrBoxY.IPCode = data.Interface.ControlIF2.IPAddr.Y;
                ipAddrBoxZ.IPCode = data.Interface.ControlIF2.IPAddr.Z;
            }

            this.MaskBoxSubnetMask.IPCode = data.Interface.ControlIF2.SubnetMask;
        }

        private void SetCtrlInterface3Data(LocalData data)
        {
            this.CheckBoxEnablePort.Checked = data.Interface.ControlIF3.Enabled;
            this.ipAddrBoxX.IPCode = data.Interface.ControlIF3.IPAddr.X;
            if (RDEnabled)
            {
                this.ipAddrBoxY.IPCode = data.Interface.ControlIF3.IPAddr.Y;
                ipAddrBoxZ.IPCode = data.Interface.ControlIF3.IPAddr.Z;
            }

            this.MaskBoxSubnetMask.IPCode = data.Interface.ControlIF3.SubnetMask;
        }

        /// <summary>
        /// When ErrorCheck fails, data keeps its previous contents and nothing is returned; the
        /// boxes carry whatever warnings the checks set.
        /// </summary>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            if (this.ErrorCheck())
            {
                switch (pageType)
                {
                    case CFGInterfaceSetting.PateType.BackboneInterface:
                        GetBBRInterfaceData(ref data);
                        break;

                    case CFGInterfaceSetting.PateType.CtrlInterface1:
                        GetCtrlInterface1Data(ref data);
                        break;

                    case CFGInterfaceSetting.PateType.CtrlInterface2:
                        GetCtrlInterface2Data(ref data);
                        break;

                    case CFGInterfaceSetting.PateType.CtrlInterface3:
                        GetCtrlInterface3Data(ref data);
                        break;

                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Y and Z keep their earlier values in data when RDEnabled is false.
        /// </summary>
        private void GetBBRInterfaceData(ref LocalData data)
        {
            data.Interface.BackboneIF.AutoAllocAddrEnabled = CheckBoxEnableAutoAllocAddr.Checked;
            data.Interface.BackboneIF.IPAddr.X = this.ipAddrBoxX.IPCode;
            if (RDEnabled)
            {
                data.Interface.BackboneIF.IPAddr.Y = this.ipAddrBoxY.IPCode;
                data.Interface.BackboneIF.IPAddr.Z = this.ipAddrBoxZ.IPCode;
            }

            data.Interface.BackboneIF.SubnetMask = MaskBoxSubnetMask.IPCode;
        }

        /// <summary>
        /// The gateway is stored whether or not its box is visible.
        /// </summary>
        private void GetCtrlInterface1Data(ref LocalData data)
        {
            data.Interface.ControlIF1.IPAddr.X = this.ipAddrBoxX.IPCode;
            if (RDEnabled)
            {
                data.Interface.ControlIF1.IPAddr.Y = this.ipAddrBoxY.IPCode;
                data.Interface.ControlIF1.IPAddr.Z = this.ipAddrBoxZ.IPCode;
            }

            data.Interface.ControlIF1.SubnetMask = this.MaskBoxSubnetMask.IPCode;
            data.Interface.ControlIF1.GatewayAddr = this.ipAddrBoxGatwayAddr.IPCode;
        }

        private void GetCtrlInterface2Data(ref LocalData data)
        {
            data.Interface.ControlIF2.Enabled = this.CheckBoxEnablePort.Checked;
            data.Interface.ControlIF2.IPAddr.X = this.ipAddrBoxX.IPCode;
            if (RDEnabled)
            {
                data.Interface.ControlIF2.IPAddr.Y = this.ipAddrBoxY.IPCode;
                data.Interface.ControlIF2.IPAddr.Z = this.ipAddrBoxZ.IPCode;
            }

            data.Interface.ControlIF2.SubnetMask = this.MaskBoxSubnetMask.IPCode;
        }

        private void GetCtrlInterface3Data(ref LocalData data)
        {
            data.Interface.ControlIF3.Enabled = this.CheckBoxEnablePort.Checked;
            data.Interface.ControlIF3.IPAddr.X = this.ipAddrBoxX.IPCode;
            if (RDEnabled)
            {
                data.Interface.ControlIF3.IPAddr.Y = this.ipAddrBoxY.IPCode;
                data.Interface.ControlIF3.IPAddr.Z = this.ipAddrBoxZ.IPCode;
            }

            data.Interface.ControlIF3.SubnetMask = this.MaskBoxSubnetMask.IPCode;
        }

        /// <summary>
        /// Backbone with auto-allocation on, or pages 2 and 3 with the port off, pass at once
        /// because their addresses are not in use. Otherwise each listed box is checked, then the
        /// mask, and only then the subnet match, which relies on a usable mask.
        /// </summary>
        public bool ErrorCheck()
        {
            switch (pageType)
            {
                case CFGInterfaceSetting.PateType.BackboneInterface:
                    if (this.CheckBoxEnableAutoAllocAddr.Checked)
                        return true;
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface2:
                    if (!this.CheckBoxEnablePort.Checked)
                        return true;
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface3:
                    if (!this.CheckBoxEnablePort.Checked)
                        return true;
                    break;
            }

            if (!CheckEveryIpAndMaskCtrl())
                return false;

            if (!this.CheckIPIsInSameSubnet())
                return false;

            return true;
        }

        private bool CheckIPIsInSameSubnet()
        {
            List<uint> addrCodeBuf = new List<uint>();

            foreach (var item in this.IpAddrCtrlList)
            {
                uint addrCode = item.IPCode & MaskBoxSubnetMask.IPCode;
                addrCodeBuf.Add(addrCode);
            }

            for (int j = 0; j < addrCodeBuf.Count; j++)
            {
                for (int k = j + 1; k < addrCodeBuf.Count; k++)
                {
                    if (addrCodeBuf[j] != addrCodeBuf[k])
                    {
                        foreach (var item in this.IpAddrCtrlList)
                        {
                            item.setWarning(204);
                        }

                        return false;
                    }
                }
            }

            // Clears warnings only on the address boxes; the mask box's state is left as
            // CheckMaskBox set it.
            foreach (var item in this.IpAddrCtrlList)
            {
                item.clearWarning();
            }

            return true;
        }

        /// <summary>
        /// Stops at the first box that fails, so later boxes and the mask are not checked in that
        /// pass.
        /// </summary>
        private bool CheckEveryIpAndMaskCtrl()
        {
            foreach (var item in this.IpAddrCtrlList)
            {
                if (!IPAndMaskFunc.CheckIPBox(item))
                    return false;
            }

            if (!IPAndMaskFunc.CheckMaskBox(MaskBoxSubnetMask))
                return false;

            return true;
        }

        /// <summary>
        /// Non-empty only on the backbone page: Y and Z when RDEnabled is set, otherwise X alone. A
        /// new list is built on each call.
        /// </summary>
        public List<YFGWIPAddrBox> GetSubCPUIPCtrlList()
        {
            List<YFGWIPAddrBox> subCtrlList = new List<YFGWIPAddrBox>();
            if (pageType == CFGInterfaceSetting.PateType.BackboneInterface)
            {
                if (RDEnabled)
                {
                    subCtrlList.Add(this.ipAddrBoxY);
                    subCtrlList.Add(ipAddrBoxZ);
                }
                else
                {
                    subCtrlList.Add(this.ipAddrBoxX);
                }
            }

            return subCtrlList;
        }

        /// <summary>
        /// Unknown page types leave the diagram as the designer set it.
        /// </summary>
        private void UpdateGraph()
        {
            switch (pageType)
            {
                case CFGInterfaceSetting.PateType.BackboneInterface:
                    this.UpdateGraphForBBR();
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface1:
                    this.UpdateGraphForC1();
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface2:
                    this.UpdateGraphForC2();
                    break;

                case CFGInterfaceSetting.PateType.CtrlInterface3:
                    this.UpdateGraphForC3();
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Both unit pictures share one image on every page; only the virtual-side image differs.
        /// </summary>
        private void UpdateGraphForBBR()
        {
            SetCtrlVisibleByPageAndRD(true, false, false, false, Properties.Resources.B0t, Properties.Resources.B0tl, Properties.Resources.B0tl);
        }

        private void UpdateGraphForC1()
        {
            SetCtrlVisibleByPageAndRD(false, true, false, false, Properties.Resources.F1t, Properties.Resources.F1tl, Properties.Resources.F1tl);
        }

        private void UpdateGraphForC2()
        {
            SetCtrlVisibleByPageAndRD(false, false, true, false, Properties.Resources.F2t, Properties.Resources.F2tl, Properties.Resources.F2tl);
        }

        private void UpdateGraphForC3()
        {
            SetCtrlVisibleByPageAndRD(false, false, false, true, Properties.Resources.F3t, Properties.Resources.F3tl, Properties.Resources.F3tl);
        }
        /// <summary>
        /// Each caller passes exactly one true flag. B1 to B4 and M1 labels follow the backbone
        /// flag, F1 to F3 follow their own page flag, and every label on the unit pictures also
        /// needs RDEnabled.
        /// </summary>
        private void SetCtrlVisibleByPageAndRD
        (
            bool bbrVisible,
            bool c1Visible,
            bool c2Visible,
            bool c3Visible,
            Bitmap virtualImage,
            Bitmap unit1Image,
            Bitmap unit2Image
        )
        {
            this.pictureBoxVirtualIP.Image = virtualImage;
            this.pictureBoxUNIT1.Image = unit1Image;
            this.pictureBoxUNIT2.Image = unit2Image;

            // The virtual picture always shows; the unit pictures and their labels appear only
            // with RDEnabled.
            pictureBoxVirtualIP.Visible = true;
            pictureBoxUNIT1.Visible = RDEnabled;
            pictureBoxUNIT2.Visible = RDEnabled;

            this.labelB1InUNIT1.Visible = RDEnabled & bbrVisible;
            this.labelB1InUNIT2.Visible = RDEnabled & bbrVisible;
            this.labelB1InVirtual.Visible = bbrVisible;
            this.labelB2InUNIT1.Visible = RDEnabled & bbrVisible;
            this.labelB2InUNIT2.Visible = RDEnabled & bbrVisible;
            this.labelB2InVirtual.Visible = bbrVisible;
            this.labelB3InUNIT1.Visible = RDEnabled & bbrVisible;
            this.labelB3InUNIT2.Visible = RDEnabled & bbrVisible;
            this.labelB3InVirtual.Visible = bbrVisible;
            this.labelB4InUNIT1.Visible = RDEnabled & bbrVisible;
            this.labelB4InUNIT2.Visible = RDEnabled & bbrVisible;
            this.labelB4InVirtual.Visible = bbrVisible;

            this.labelF1InUNIT1.Visible = RDEnabled & c1Visible;
            this.labelF1InUNIT2.Visible = RDEnabled & c1Visible;
            this.labelF1InVirtual.Visible = c1Visible;
            this.labelF2InUNIT1.Visible = RDEnabled & c2Visible;
            this.labelF2InUNIT2.Visible = RDEnabled & c2Visible;
            this.labelF2InVirtual.Visible = c2Visible;
            this.labelF3InUNIT1.Visible = RDEnabled & c3Visible;
            this.labelF3InUNIT2.Visible = RDEnabled & c3Visible;
            this.labelF3InVirtual.Visible = c3Visible;

            this.labelM1InUNIT1.Visible = RDEnabled & bbrVisible;
            this.labelM1InUNIT2.Visible = RDEnabled & bbrVisible;
            this.labelM1InVirtual.Visible = bbrVisible;

            this.labelUNIT1IP.Visible = RDEnabled;
            this.labelUNIT2IP.Visible = RDEnabled;
            // Without the unit pictures there is only one address, so the "Virtual" wording is
            // dropped.
            if (RDEnabled)
            {
                this.labelVirtualIP.Text = "Virtual  IP Address";
            }
            else
            {
                this.labelVirtualIP.Text = "IP Address";
            }
        }
    }
}
