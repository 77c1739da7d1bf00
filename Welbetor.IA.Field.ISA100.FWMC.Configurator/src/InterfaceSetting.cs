/*
 * Provides a tabbed settings page that edits the network interface addresses and the serial Modbus
 * settings of a LocalData configuration. For each of the four interface pages it builds two
 * InterfaceData editors, one for RD-on mode and one for RD-off mode, stacks both on the same tab,
 * and shows only the one that matches data.YFGW410Settings.RDEnabled. UpdateGUIFromData loads the
 * active editors and the Field Serial combo boxes from data, and UpdateDataFromGUI writes them
 * back; both go through the active mode's editors only. Every tab switch is gated by ErrorCheck,
 * which validates the editor held in currentPageData and cancels the switch when a check fails.
 * Checking the auto-allocation box on a backbone editor asks for confirmation first, then rewrites
 * the backbone and BBR addresses in the stored data and reloads the page.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;
using static Welbetor.IA.Field.ISA100.FWMC.Common.AppConst;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class InterfaceSetting : UserControl, IUCPage
    {
        /// <summary>
        /// Default address text for the editors. CommonAlgorithm.GetUintIPFromString converts it to
        /// uint codes wherever it is compared. X, Y and Z go into ipAddrBoxX, ipAddrBoxY and
        /// ipAddrBoxZ, and the RD-off editors take only X.
        /// </summary>
        const String defaultXAddr_bbrIF = "192.168.200.101";
        const String defaultYAddr_bbrIF = "192.168.200.103";
        const String defaultZAddr_bbrIF = "192.168.200.105";

        const String defaultXAddr_ctrlIF1 = "192.168.0.101";
        const String defaultYAddr_ctrlIF1 = "192.168.0.102";
        const String defaultZAddr_ctrlIF1 = "192.168.0.103";
        const String defaultGetwayAddr_ctrlIF1 = "192.168.0.1";

        const String defaultXAddr_ctrlIF2 = "192.168.1.101";
        const String defaultYAddr_ctrlIF2 = "192.168.1.102";
        const String defaultZAddr_ctrlIF2 = "192.168.1.103";

        const String defaultXAddr_ctrlIF3 = "192.168.2.101";
        const String defaultYAddr_ctrlIF3 = "192.168.2.102";
        const String defaultZAddr_ctrlIF3 = "192.168.2.103";

        const String defaultMaskAddr = "255.255.255.0";

        /// <summary>
        /// Inclusive range, from the base up to the maximum, from which AutoAllocAddr hands out BBR
        /// addresses. Both ends are compared as uint codes after conversion.
        /// </summary>
        const String defaultMaxIpAddr = "192.168.200.200";
        const String defaultBBRBaseIpAddr = "192.168.200.111";

        /// <summary>
        /// Each page type gets two editors, built with true here and with false in the set below.
        /// OnTabControlView_Selected tells the two apart by comparing each editor's RDEnabled with
        /// this control's mode.
        /// </summary>
        InterfaceData tabBBRIF_RDON_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.BackboneInterface, true);
        InterfaceData tabCtrlIF1_RDON_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.CtrlInterface1, true);
        InterfaceData tabCtrlIF2_RDON_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.CtrlInterface2, true);
        InterfaceData tabCtrlIF3_RDON_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.CtrlInterface3, true);

        InterfaceData tabBBRIF_RDOFF_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.BackboneInterface, false);
        InterfaceData tabCtrlIF1_RDOFF_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.CtrlInterface1, false);
        InterfaceData tabCtrlIF2_RDOFF_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.CtrlInterface2, false);
        InterfaceData tabCtrlIF3_RDOFF_Data = new InterfaceData(AppConst.CFGInterfaceSetting.PateType.CtrlInterface3, false);

        List<InterfaceData> interfaceDataList_RDON = new List<InterfaceData>();
        List<InterfaceData> interfaceDataList_RDOFF = new List<InterfaceData>();

        /// <summary>
        /// Editor that ErrorCheck validates. It is null while the Field Serial tab is selected, and
        /// then ErrorCheck simply passes. OnTabControlView_Selected and UpdateGUIFromData reassign
        /// it.
        /// </summary>
        InterfaceData currentPageData;

        /// <summary>
        /// Mode captured by the last UpdateGUIFromData. OnTabControlView_Selected uses it to choose
        /// which of the two stacked editors on a tab becomes currentPageData.
        /// </summary>
        bool RDEnabled;

        /// <summary>
        /// LocalData passed to the last UpdateGUIFromData. The auto-allocation handler hands this
        /// same object to AutoAllocAddr, which changes it in place.
        /// </summary>
        LocalData currentData;

        /// <summary>
        /// True while UpdateGUIFromData pushes values into the editors, so checkbox changes caused
        /// by loading do not open the auto-allocation confirmation.
        /// </summary>
        bool isInit;

        public InterfaceSetting()
        {
            // Designer controls must exist first, because InitTabPages adds the editors to the
            // designer's tab pages.
            InitializeComponent();

            // Starting value only. UpdateGUIFromData replaces it with the backbone editor of the
            // active mode.
            currentPageData = tabCtrlIF1_RDON_Data;

            SetBBRIFDefaultValues();
            SetCtrlIF1DefaultValues();
            SetCtrlIF2DefaultValues();
            SetCtrlIF3DefaultValues();

            InitTabPages();

            InitInterfaceDataList();
            // Subscribed only after the defaults are set, so the Checked = true assignments in
            // SetBBRIFDefaultValues do not run the confirmation handler.
            tabBBRIF_RDON_Data.CheckBoxEnableAutoAllocAddr.CheckedChanged += new EventHandler(this.OnCheckBoxEnableAutoAllocAddr_CheckedChanged);
            tabBBRIF_RDOFF_Data.CheckBoxEnableAutoAllocAddr.CheckedChanged += new EventHandler(this.OnCheckBoxEnableAutoAllocAddr_CheckedChanged);
        }

        private void InitInterfaceDataList()
        {
            this.interfaceDataList_RDON.Add(this.tabBBRIF_RDON_Data);
            this.interfaceDataList_RDON.Add(this.tabCtrlIF1_RDON_Data);
            this.interfaceDataList_RDON.Add(this.tabCtrlIF2_RDON_Data);
            this.interfaceDataList_RDON.Add(this.tabCtrlIF3_RDON_Data);

            this.interfaceDataList_RDOFF.Add(this.tabBBRIF_RDOFF_Data);
            this.interfaceDataList_RDOFF.Add(this.tabCtrlIF1_RDOFF_Data);
            this.interfaceDataList_RDOFF.Add(this.tabCtrlIF2_RDOFF_Data);
            this.interfaceDataList_RDOFF.Add(this.tabCtrlIF3_RDOFF_Data);
        }

        private void SetBBRIFDefaultValues()
        {
            tabBBRIF_RDON_Data.CheckBoxEnableAutoAllocAddr.Checked = true;
            tabCtrlIF1_RDOFF_Data.CheckBoxEnableAutoAllocAddr.Checked = true;

            // RD-off editors receive only the X address. The empty arguments leave their Y, Z and
            // gateway boxes untouched (see SetIFDataDefaultAddrs).
            SetIFDataDefaultAddrs(tabBBRIF_RDON_Data, defaultXAddr_bbrIF, defaultYAddr_bbrIF, defaultZAddr_bbrIF, defaultMaskAddr, "");
            SetIFDataDefaultAddrs(tabBBRIF_RDOFF_Data, defaultXAddr_bbrIF, "", "", defaultMaskAddr, "");
        }

        private void SetCtrlIF1DefaultValues()
        {
            SetIFDataDefaultAddrs(tabCtrlIF1_RDON_Data, defaultXAddr_ctrlIF1, defaultYAddr_ctrlIF1, defaultZAddr_ctrlIF1, defaultMaskAddr, defaultGetwayAddr_ctrlIF1);
            SetIFDataDefaultAddrs(tabCtrlIF1_RDOFF_Data, defaultXAddr_ctrlIF1, "", "", defaultMaskAddr, defaultGetwayAddr_ctrlIF1);
        }

        private void SetCtrlIF2DefaultValues()
        {
            // Ports 2 and 3 start disabled in both modes. While the port box is unchecked,
            // CheckIpAddrCtrlIsEffective also skips the address checks for those pages.
            tabCtrlIF2_RDON_Data.CheckBoxEnablePort.Checked = false;
            tabCtrlIF2_RDOFF_Data.CheckBoxEnablePort.Checked = false;

            SetIFDataDefaultAddrs(tabCtrlIF2_RDON_Data, defaultXAddr_ctrlIF2, defaultYAddr_ctrlIF2, defaultZAddr_ctrlIF2, defaultMaskAddr, "");
            SetIFDataDefaultAddrs(tabCtrlIF2_RDOFF_Data, defaultXAddr_ctrlIF2, "", "", defaultMaskAddr, "");
        }

        private void SetCtrlIF3DefaultValues()
        {
            tabCtrlIF3_RDON_Data.CheckBoxEnablePort.Checked = false;
            tabCtrlIF3_RDOFF_Data.CheckBoxEnablePort.Checked = false;

            SetIFDataDefaultAddrs(tabCtrlIF3_RDON_Data, defaultXAddr_ctrlIF3, defaultYAddr_ctrlIF3, defaultZAddr_ctrlIF3, defaultMaskAddr, "");
            SetIFDataDefaultAddrs(tabCtrlIF3_RDOFF_Data, defaultXAddr_ctrlIF3, "", "", defaultMaskAddr, "");
        }

        /// <summary>
        /// Writes each non-empty argument into its box and treats an empty argument as "skip". This
        /// lets one helper serve RD-on editors (three addresses) and RD-off editors (X only).
        /// </summary>
        private void SetIFDataDefaultAddrs(InterfaceData data, String ipX, String ipY, String ipZ, String mask, String ipGetway)
        {
            if (ipX != "") data.ipAddrBoxX.Text = ipX;
            if (ipY != "") data.ipAddrBoxY.Text = ipY;
            if (ipZ != "") data.ipAddrBoxZ.Text = ipZ;
            if (mask != "") data.MaskBoxSubnetMask.Text = mask;
            if (ipGetway != "") data.ipAddrBoxGatwayAddr.Text = ipGetway;
        }

        /// <summary>
        /// Places both editors of each pair at the same offset on the same tab page and hides the
        /// RD-off ones, so LoadUserControlData can switch modes by visibility alone. Only the
        /// control interface 1 editors get their gateway field enabled.
        /// </summary>
        private void InitTabPages()
        {
            tabBBRIF_RDON_Data.Location = new System.Drawing.Point(20, 20);
            tabCtrlIF1_RDON_Data.Location = new System.Drawing.Point(20, 20);
            tabCtrlIF1_RDON_Data.EnableGateway(true);
            tabCtrlIF2_RDON_Data.Location = new System.Drawing.Point(20, 20);
            tabCtrlIF3_RDON_Data.Location = new System.Drawing.Point(20, 20);
            this.tabPageBBRInterface.Controls.Add(this.tabBBRIF_RDON_Data);
            this.tabPageCtrlInterface1.Controls.Add(this.tabCtrlIF1_RDON_Data);
            this.tabPageCtrlInterface2.Controls.Add(this.tabCtrlIF2_RDON_Data);
            this.tabPageCtrlInterface3.Controls.Add(this.tabCtrlIF3_RDON_Data);

            tabBBRIF_RDOFF_Data.Location = new System.Drawing.Point(20, 20);
            tabCtrlIF1_RDOFF_Data.Location = new System.Drawing.Point(20, 20);
            tabCtrlIF1_RDOFF_Data.EnableGateway(true);
            tabCtrlIF2_RDOFF_Data.Location = new System.Drawing.Point(20, 20);
            tabCtrlIF3_RDOFF_Data.Location = new System.Drawing.Point(20, 20);

            tabBBRIF_RDOFF_Data.Visible = false;
            tabCtrlIF1_RDOFF_Data.Visible = false;
            tabCtrlIF2_RDOFF_Data.Visible = false;
            tabCtrlIF3_RDOFF_Data.Visible = false;

            this.tabPageBBRInterface.Controls.Add(this.tabBBRIF_RDOFF_Data);
            this.tabPageCtrlInterface1.Controls.Add(this.tabCtrlIF1_RDOFF_Data);
            this.tabPageCtrlInterface2.Controls.Add(this.tabCtrlIF2_RDOFF_Data);
            this.tabPageCtrlInterface3.Controls.Add(this.tabCtrlIF3_RDOFF_Data);

            InitFieldSerialPage();
        }

        /// <summary>
        /// Fills the serial combo boxes with their base choices and selects the first entry of
        /// each. UpdateFieldSerialPageFromData later selects stored values by matching these exact
        /// display strings.
        /// </summary>
        private void InitFieldSerialPage()
        {
            // set baud rate
            comboBoxBaudRate.Items.Clear();
            comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS19200));
            comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS9600));
            comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS4800));
            comboBoxBaudRate.SelectedIndex = 0;

            // set parity
            comboBoxParity.Items.Clear();
            comboBoxParity.Items.Add(CFGStringFunc.GetStringFromParity(RTUParity.EVEN));
            comboBoxParity.Items.Add(CFGStringFunc.GetStringFromParity(RTUParity.NONE));
            comboBoxParity.Items.Add(CFGStringFunc.GetStringFromParity(RTUParity.ODD));
            comboBoxParity.SelectedIndex = 0;

            comboBoxStopBit.Items.Clear();
            comboBoxStopBit.Items.Add(CFGStringFunc.GetStringFromStopBit(RTUStopBit.Bit1));
            comboBoxStopBit.Items.Add(CFGStringFunc.GetStringFromStopBit(RTUStopBit.Bit2));
            comboBoxStopBit.SelectedIndex = 0;

            comboBoxModbusAddr.Items.Clear();
            // The counter is a byte and the bound is 254: after 254 the increment gives 255 and
            // the loop ends. A bound of 255 would wrap the counter to 0 and the loop would never
            // end. The items are the strings 1 through 254, so index 0 holds 1.
            for (byte i = 1; i <= 254; i++)
                comboBoxModbusAddr.Items.Add(i.ToString());
            comboBoxModbusAddr.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads a configuration: it records the mode and the data, switches editor visibility,
        /// then fills only the active mode's editors and the serial page. Exceptions are logged at
        /// Critical level and not rethrown, so the caller receives no failure signal.
        /// </summary>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                isInit = true;
                // Returns to the first tab. The code below then sets currentPageData explicitly to
                // that tab's editor for the active mode.
                tabControlView.SelectedIndex = 0;                

                this.RDEnabled = data.YFGW410Settings.RDEnabled;
                this.currentData = data;
                LoadUserControlGraph(data.YFGW410Settings.RDEnabled);
                LoadUserControlData(data.YFGW410Settings.RDEnabled);                

                //Display page data follow RD mode
                if (data.YFGW410Settings.RDEnabled)
                {
                    tabBBRIF_RDON_Data.UpdateGUIFromData(data);
                    tabCtrlIF1_RDON_Data.UpdateGUIFromData(data);
                    tabCtrlIF2_RDON_Data.UpdateGUIFromData(data);
                    tabCtrlIF3_RDON_Data.UpdateGUIFromData(data);
                    currentPageData = tabBBRIF_RDON_Data;
                }
                else
                {
                    tabBBRIF_RDOFF_Data.UpdateGUIFromData(data);
                    tabCtrlIF1_RDOFF_Data.UpdateGUIFromData(data);
                    tabCtrlIF2_RDOFF_Data.UpdateGUIFromData(data);
                    tabCtrlIF3_RDOFF_Data.UpdateGUIFromData(data);
                    currentPageData = tabBBRIF_RDOFF_Data;
                }

                UpdateFieldSerialPageFromData(data);

                isInit = false;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Critical);
                Logger.Putlog(ex.Message, LogLevel.Critical);
                Logger.Putlog(ex.StackTrace, LogLevel.Critical);
            }
        }

        private void LoadUserControlGraph(Boolean RDEnabled)
        {
            
        }

        /// <summary>
        /// Leaves exactly one editor visible per tab: the four RD-on editors when RDEnabled is
        /// true, otherwise the four RD-off editors.
        /// </summary>
        private void LoadUserControlData(Boolean RDEnabled)
        {
            tabBBRIF_RDON_Data.Visible = RDEnabled;
            tabCtrlIF1_RDON_Data.Visible = RDEnabled;
            tabCtrlIF2_RDON_Data.Visible = RDEnabled;
            tabCtrlIF3_RDON_Data.Visible = RDEnabled;

            tabBBRIF_RDOFF_Data.Visible = !RDEnabled;
            tabCtrlIF1_RDOFF_Data.Visible = !RDEnabled;
            tabCtrlIF2_RDOFF_Data.Visible = !RDEnabled;
            tabCtrlIF3_RDOFF_Data.Visible = !RDEnabled;
        }

        /// <summary>
        /// The baud list is rebuilt on every load because the four low rates are offered only when
        /// TrialMode2Enabled is set. The parity, stop bit and address lists stay as
        /// InitFieldSerialPage built them.
        /// </summary>
        private void UpdateFieldSerialPageFromData(LocalData data)
        {
            // set baud rate
            comboBoxBaudRate.Items.Clear();
            comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS19200));
            comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS9600));
            comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS4800));
            if (data.YFGW410Settings.TrialMode2Enabled)
            {
                comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS300));
                comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS600));
                comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS1200));
                comboBoxBaudRate.Items.Add(CFGStringFunc.GetStringFromBaudRate(RTUBaudRate.BPS2400));
            }
            // Selection works by matching the item text. A stored rate that is not in the current
            // list, such as a low rate with trial mode off, matches no item.
            comboBoxBaudRate.SelectedItem = CFGStringFunc.GetStringFromBaudRate(data.Interface.ModbusRTU.BaudRate);

            // set parity
            comboBoxParity.SelectedItem = CFGStringFunc.GetStringFromParity(data.Interface.ModbusRTU.Parity);

            // set stop bit
            comboBoxStopBit.SelectedItem = CFGStringFunc.GetStringFromStopBit(data.Interface.ModbusRTU.StopBit);

            // set Modbus Address
            comboBoxModbusAddr.SelectedItem = data.Interface.ModbusRTU.ModbusAddr.ToString();
        }

        /// <summary>
        /// Mirror of UpdateGUIFromData: only the editors of the mode stored in data write back, so
        /// the other mode's editors are never saved. Exceptions are logged and swallowed.
        /// </summary>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                //Update data to memory follow RD mode
                if (data.YFGW410Settings.RDEnabled)
                {
                    tabBBRIF_RDON_Data.UpdateDataFromGUI(ref data);
                    tabCtrlIF1_RDON_Data.UpdateDataFromGUI(ref data);
                    tabCtrlIF2_RDON_Data.UpdateDataFromGUI(ref data);
                    tabCtrlIF3_RDON_Data.UpdateDataFromGUI(ref data);
                }
                else
                {
                    tabBBRIF_RDOFF_Data.UpdateDataFromGUI(ref data);
                    tabCtrlIF1_RDOFF_Data.UpdateDataFromGUI(ref data);
                    tabCtrlIF2_RDOFF_Data.UpdateDataFromGUI(ref data);
                    tabCtrlIF3_RDOFF_Data.UpdateDataFromGUI(ref data);
                }

                UpdateDataFromFieldSerialPage(ref data);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Critical);
                Logger.Putlog(ex.Message, LogLevel.Critical);
                Logger.Putlog(ex.StackTrace, LogLevel.Critical);
            }
        }

        private void UpdateDataFromFieldSerialPage(ref LocalData data)
        {
            // baud rate
            data.Interface.ModbusRTU.BaudRate = CFGStringFunc.GetBaudRateFromString((String)comboBoxBaudRate.SelectedItem);
            // There is no combo box for data length, so it is always stored as 8 bits.
            data.Interface.ModbusRTU.DataLen = RTUDataLen.Bit8;

            // parity
            data.Interface.ModbusRTU.Parity = CFGStringFunc.GetParityFromString((String)comboBoxParity.SelectedItem);

            // stop bit
            data.Interface.ModbusRTU.StopBit = CFGStringFunc.GetStopBitFromString((String)comboBoxStopBit.SelectedItem);

            // Modbus Address
            byte addr = 0;
            // If nothing is selected or the text does not parse, the stored Modbus address keeps
            // its previous value.
            if (Byte.TryParse((String)comboBoxModbusAddr.SelectedItem, out addr))
                data.Interface.ModbusRTU.ModbusAddr = addr;
        }

        /// <summary>
        /// Validates only the editor in currentPageData and passes when there is none (Field Serial
        /// tab). The checks run in order and stop at the first failing group: the editor's own
        /// check, duplicate addresses, network address, broadcast address, then the two sub-CPU
        /// rules. A failing check has already marked the offending box with setWarning.
        /// </summary>
        public Boolean ErrorCheck()
        {
            if (this.currentPageData != null)
            {
                if (!this.currentPageData.ErrorCheck())
                    return false;
                if (!CheckIsNotExistSameIpAddr())
                    return false;
                if (!CheckIpIsNotEqualNetAddr())
                    return false;
                if (!CheckIpIsNotEqualBroadAddr())
                    return false;
                if (!CheckSubCPUIsNotEqualBroadAddr())
                    return false;
                if (!CheckIpAddrIsNotEqualSubCPUAddr())
                    return false;

            }

            return true;
        }

        /// <summary>
        /// Each sub-CPU box implies a second address, one above its own code
        /// (GetSubCPUIPAddrFromIpAddr). This check fails when that implied address equals the
        /// page's broadcast address. Example: broadcast code 255 and a sub-CPU box holding 254
        /// gives 255, a match. Every match is warned, not just the first.
        /// </summary>
        private Boolean CheckSubCPUIsNotEqualBroadAddr()
        {
            Boolean ret = true;
            if (this.CheckIpAddrCtrlIsEffective())
            {
                List<YFGWIPAddrBox> subCPUCtrlList = currentPageData.GetSubCPUIPCtrlList();
                uint broadAddr = currentPageData.BroadcastAddr;
                foreach (YFGWIPAddrBox ipitem in subCPUCtrlList)
                {
                    if (GetSubCPUIPAddrFromIpAddr(ipitem.IPCode) == broadAddr)
                    {
                        ipitem.setWarning(DIALOG.GetConfigArgument.ERRORCODE_213);
                        ret = false;
                    }

                }
            }
            return ret;

        }

        /// <summary>
        /// Fails when any address box equals the implied address (code + 1) of any sub-CPU box. The
        /// warning goes on the address box, not on the sub-CPU box. Example: a sub-CPU box holding
        /// 40 implies 41, so an address box holding 41 is flagged.
        /// </summary>
        private Boolean CheckIpAddrIsNotEqualSubCPUAddr()
        {
            Boolean ret = true;
            if (this.CheckIpAddrCtrlIsEffective())
            {
                foreach (YFGWIPAddrBox ipitem in currentPageData.IpAddrCtrlList)
                {
                    foreach (YFGWIPAddrBox subCPUItem in currentPageData.GetSubCPUIPCtrlList())
                    {
                        if (GetSubCPUIPAddrFromIpAddr(subCPUItem.IPCode) == ipitem.IPCode)
                        {
                            ipitem.setWarning(DIALOG.GetConfigArgument.ERRORCODE_213);
                            ret = false;
                        }
                    }

                }
            }
            return ret;

        }

        /// <summary>
        /// Flags every address box whose code equals the page's broadcast address. It is skipped
        /// entirely when CheckIpAddrCtrlIsEffective reports that the page's addresses are not in
        /// use.
        /// </summary>
        private Boolean CheckIpIsNotEqualBroadAddr()
        {
            Boolean ret = true;
            if (this.CheckIpAddrCtrlIsEffective())
            {
                uint broadAddr = currentPageData.BroadcastAddr;
                foreach (YFGWIPAddrBox ipitem in currentPageData.IpAddrCtrlList)
                {
                    if (ipitem.IPCode == broadAddr)
                    {
                        ipitem.setWarning(DIALOG.GetConfigArgument.ERRORCODE_204);
                        ret = false;
                    }

                }
            }
            return ret;

        }

        /// <summary>
        /// Compares every ordered pair of distinct boxes by reference, so each duplicate pair is
        /// met twice. It returns at the first match and warns only item1. Any pair that includes
        /// the gateway box is exempt, so the gateway may share an address with another box.
        /// </summary>
        private Boolean CheckIsNotExistSameIpAddr()
        {
            if(this.CheckIpAddrCtrlIsEffective())
            {
                foreach (YFGWIPAddrBox item1 in currentPageData.IpAddrCtrlList)
                {
                    foreach (YFGWIPAddrBox item2 in currentPageData.IpAddrCtrlList)
                    {
                        if (item1 != item2)
                        {
                            if (item1.IPCode == item2.IPCode)
                            {
                                if (item1 != currentPageData.ipAddrBoxGatwayAddr && item2 != currentPageData.ipAddrBoxGatwayAddr)
                                {
                                    item1.setWarning(DIALOG.GetConfigArgument.ERRORCODE_204);
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Decides whether the current page's address boxes count. Backbone pages count only when
        /// auto-allocation is off, pages 2 and 3 only when their port is enabled, and every other
        /// editor (control interface 1) always.
        /// </summary>
        private Boolean CheckIpAddrCtrlIsEffective()
        {
            if(this.currentPageData == this.tabBBRIF_RDON_Data || this.currentPageData == this.tabBBRIF_RDOFF_Data)
                return !currentPageData.CheckBoxEnableAutoAllocAddr.Checked;
            else if (this.currentPageData == this.tabCtrlIF2_RDON_Data || this.currentPageData == this.tabCtrlIF2_RDOFF_Data || this.currentPageData == this.tabCtrlIF3_RDON_Data || this.currentPageData == this.tabCtrlIF3_RDOFF_Data)
                return currentPageData.CheckBoxEnablePort.Checked;

            return true;
        }

        /// <summary>
        /// Same pattern as the broadcast check, applied to the page's network address. All matching
        /// boxes are warned.
        /// </summary>
        private Boolean CheckIpIsNotEqualNetAddr()
        {
            Boolean ret = true;
            if (this.CheckIpAddrCtrlIsEffective())
            {
                uint netAddr = currentPageData.NetWorkAddr;
                foreach (YFGWIPAddrBox ipitem in currentPageData.IpAddrCtrlList)
                {
                    if (ipitem.IPCode == netAddr)
                    {
                        ipitem.setWarning(DIALOG.GetConfigArgument.ERRORCODE_204);
                        ret = false;
                    }

                }
            }
            return ret;

        }

        private List<YFGWIPAddrBox> GetAllIpAddrCtrl(List<InterfaceData> ctrlList)
        {
            List<YFGWIPAddrBox> itemList = new List<YFGWIPAddrBox>();
            foreach (InterfaceData ifData in ctrlList)
            {
                foreach (YFGWIPAddrBox item in ifData.IpAddrCtrlList)
                {
                    Boolean isEffective = true;
                    if (ifData.pageType == AppConst.CFGInterfaceSetting.PateType.CtrlInterface2 || ifData.pageType == AppConst.CFGInterfaceSetting.PateType.CtrlInterface3)
                    {
                        if (!item.Enabled) isEffective = false;
                    }
                    if (isEffective) itemList.Add(item);
                }
            }
            return itemList;
        }

        /// <summary>
        /// Acts only when the user checks the box, not during UpdateGUIFromData and not on uncheck.
        /// If CFGErrorHandler.handle returns false, the box is unchecked again. That re-raises this
        /// handler with Checked false, which does nothing, so there is no loop.
        /// </summary>
        private void OnCheckBoxEnableAutoAllocAddr_CheckedChanged(Object sender, EventArgs e)
        {
            if (isInit == false)
            {
                if (((CheckBox)sender).Checked)
                {
                    if (CFGErrorHandler.handle(DIALOG.GetConfigArgument.ERRORCODE_218))
                    {
                        AutoAllocAddr(currentData);
                    }
                    else
                    {
                        ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Writes fixed default backbone addresses into data: all three in RD mode, X only
        /// otherwise. It then numbers the BBRs consecutively, sets the default mask, and reloads
        /// the whole page from the changed data.
        /// </summary>
        public void AutoAllocAddr(LocalData data)
        {
            data.Interface.BackboneIF.AutoAllocAddrEnabled = true;
            if (data.YFGW410Settings.RDEnabled)
            {
                data.Interface.BackboneIF.IPAddr.X = CommonAlgorithm.GetUintIPFromString(defaultXAddr_bbrIF);
                data.Interface.BackboneIF.IPAddr.Y = CommonAlgorithm.GetUintIPFromString(defaultYAddr_bbrIF);
                data.Interface.BackboneIF.IPAddr.Z = CommonAlgorithm.GetUintIPFromString(defaultZAddr_bbrIF);
            }
            else
            {
                data.Interface.BackboneIF.IPAddr.X = CommonAlgorithm.GetUintIPFromString(defaultXAddr_bbrIF);
            }

            uint BBRBaseIpAddr = CommonAlgorithm.GetUintIPFromString(defaultBBRBaseIpAddr);
            uint MaxIpAddr = CommonAlgorithm.GetUintIPFromString(defaultMaxIpAddr);

            // BBRs in all subnets receive consecutive codes in list order, starting at the base
            // and going up to and including the maximum. Once the range is used up, later BBRs
            // keep their existing IPAddr. Example: with base b and maximum b+2, four BBRs get b,
            // b+1, b+2 and an unchanged value.
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach(Subnet.BBR bbr in subnet.BBRList)
                {
                    if (BBRBaseIpAddr <= MaxIpAddr)
                    {
                        bbr.IPAddr = BBRBaseIpAddr;
                        ++BBRBaseIpAddr;
                    }
                }
            }
            
            data.Interface.BackboneIF.SubnetMask = CommonAlgorithm.GetUintIPFromString(defaultMaskAddr);
                        
            // The reload runs with isInit set, so checkbox changes it makes are ignored by the
            // confirmation handler.
            this.UpdateGUIFromData(data);

        }

        private Boolean CheckIpAddrIsValid(uint ipAddr)
        {
            List<InterfaceData> checkIntfDataList = new List<InterfaceData>();
            if (RDEnabled)
            {
                foreach (InterfaceData intfData in interfaceDataList_RDON)
                {
                    if (intfData != this.tabBBRIF_RDON_Data)
                    {
                        checkIntfDataList.Add(intfData);
                    }
                }
            }
            else
            {
                foreach (InterfaceData intfData in interfaceDataList_RDOFF)
                {
                    if (intfData != this.tabBBRIF_RDOFF_Data)
                    {
                        checkIntfDataList.Add(intfData);
                    }
                }
            }

            return CheckIpAddrIsValidByInterfaceDataList(ipAddr, checkIntfDataList);
        }

        private Boolean CheckIpAddrIsValidByInterfaceDataList(uint ipAddr, List<InterfaceData> interfaceDataList)
        {
            List<uint> ipList = new List<uint>();

            foreach (YFGWIPAddrBox ipitem in GetAllIpAddrCtrl(interfaceDataList))
            {
                ipList.Add(ipitem.IPCode);
            }

            if (ipList.Contains(ipAddr))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Runs before a tab change. At that point currentPageData still refers to the tab being
        /// left, so errors on that tab cancel the switch and keep the user on it.
        /// </summary>
        private void OnTabControlView_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!this.ErrorCheck())
            {
                e.Cancel = true;
            }
        }

        private void OnTabControlView_Selected(object sender, TabControlEventArgs e)
        {
            // Relies on Field Serial being the last tab, since the designer adds it last. On that
            // tab currentPageData becomes null, so ErrorCheck passes.
            if (this.tabControlView.SelectedIndex == this.tabControlView.TabCount - 1)
            {
                this.currentPageData = null;
                return;
            }
            // Both editors of the pair are children of this tab. The one whose RDEnabled matches
            // the current mode becomes currentPageData. The exact type test means a subclass of
            // InterfaceData would not match.
            foreach (Control item in e.TabPage.Controls)
            {
                if (item.GetType() == typeof(InterfaceData))
                {
                    if (((InterfaceData)item).RDEnabled == this.RDEnabled)
                    {
                        this.currentPageData = item as InterfaceData;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The implied sub-CPU address is the next integer above the given code; for example, 100
        /// gives 101.
        /// </summary>
        private uint GetSubCPUIPAddrFromIpAddr(uint ipAddr)
        {
            return ipAddr + 1;
        }
    }
    
}
