using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// OTA Provisioning Manager (Tools menu). For the chosen network it switches over-the-air
/// provisioning on or off, lists the devices found on the provisioning network and the devices
/// of the operational network, provisions the checked found devices under the configured tags
/// chosen for them, and resets the provisioning of checked operational devices.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class OTAWnd : Form
    {
        /// <summary>
        /// The OTA commands are sent through this accessor.
        /// </summary>
        private MNTAccessor accessor;
        private LocalData currentData;

        /// <summary>
        /// The logged-in user; it is written into the provisioned devices as provisioner name.
        /// </summary>
        private string currentUser;

        /// <summary>
        /// The lists last read from the gateway for the selected network.
        /// </summary>
        private ProvsioningData provData;

        /// <summary>
        /// Written on the callback thread and read on the UI thread once the wait window closes.
        /// </summary>
        private int cmdResult;

        /// <summary>
        /// Size of an ISA100 join key in bytes.
        /// </summary>
        private const int joinKeyLength = 16;

        private const byte otaEnableCommand = 1;
        private const byte otaDisableCommand = 0;

        public OTAWnd(MNTAccessor accessor, LocalData currentData, string currentUser)
        {
            InitializeComponent();
            this.accessor = accessor;
            this.currentData = currentData;
            this.currentUser = currentUser;
            this.provData = CreateEmptyProvData(0);

            foreach (NetworkMgrData network in currentData.NetworkList)
            {
                comboBoxNetworkID.Items.Add(network.NetworkID.ToString());
            }
            if (comboBoxNetworkID.Items.Count > 0)
            {
                comboBoxNetworkID.SelectedIndex = 0;
            }
        }

        private static ProvsioningData CreateEmptyProvData(ushort networkID)
        {
            ProvsioningData data = new ProvsioningData();
            data.NetworkID = networkID;
            data.AvailableTagList = new List<string>();
            data.ProvNetList = new List<ProvsioningData.ProvNetwork>();
            data.OperNetList = new List<ProvsioningData.OperNetwork>();
            return data;
        }

        private bool GetSelectedNetworkID(out ushort networkID)
        {
            networkID = 0;
            return comboBoxNetworkID.SelectedItem != null && ushort.TryParse((string)comboBoxNetworkID.SelectedItem, out networkID);
        }

        private void OTAWnd_Load(object sender, EventArgs e)
        {
            ReadProvData();
        }

        private void OnComboBoxNetworkID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                ReadProvData();
            }
        }

        private void OnButtonRefresh_Click(object sender, EventArgs e)
        {
            ReadProvData();
        }

        private void OnButtonEnable_Click(object sender, EventArgs e)
        {
            OTAEnable(otaEnableCommand);
        }

        private void OnButtonDisable_Click(object sender, EventArgs e)
        {
            OTAEnable(otaDisableCommand);
        }

        private void OTAEnable(byte command)
        {
            ushort networkID;
            if (!GetSelectedNetworkID(out networkID))
            {
                return;
            }
            YFGWLock.CommandSemaphore.WaitOne();
            OTAEnableDelegate otaEnableDelegate = new OTAEnableDelegate(accessor.OTAEnable);
            otaEnableDelegate.BeginInvoke(command, networkID, new AsyncCallback(OTAEnable_GetResult), otaEnableDelegate);
            ShowWaittingWnd();
        }

        private void OTAEnable_GetResult(IAsyncResult iar)
        {
            this.cmdResult = ((OTAEnableDelegate)(iar.AsyncState)).EndInvoke(iar);
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(this.cmdResult, true, false);
        }

        /// <summary>
        /// Reads the provisioning and operational lists of the selected network and shows them.
        /// </summary>
        private void ReadProvData()
        {
            ushort networkID;
            if (!GetSelectedNetworkID(out networkID))
            {
                return;
            }
            ProvsioningData data = CreateEmptyProvData(networkID);
            this.cmdResult = -1;
            YFGWLock.CommandSemaphore.WaitOne();
            ReadProvDataDelegate readDelegate = new ReadProvDataDelegate(accessor.ReadProvData);
            readDelegate.BeginInvoke(networkID, ref data, new AsyncCallback(ReadProvData_GetResult), readDelegate);
            ShowWaittingWnd();
            if (this.cmdResult == 0)
            {
                UpdateGUIFromData();
            }
        }

        private void ReadProvData_GetResult(IAsyncResult iar)
        {
            ProvsioningData data = CreateEmptyProvData(0);
            this.cmdResult = ((ReadProvDataDelegate)(iar.AsyncState)).EndInvoke(ref data, iar);
            if (this.cmdResult == 0)
            {
                this.provData = data;
            }
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(this.cmdResult, false, false);
        }

        private void UpdateGUIFromData()
        {
            listViewProvNet.BeginUpdate();
            listViewProvNet.Items.Clear();
            for (int i = 0; i < provData.ProvNetList.Count; i++)
            {
                ProvsioningData.ProvNetwork prov = provData.ProvNetList[i];
                ListViewItem item = new ListViewItem(new string[] {
                    prov.EUI64str,
                    prov.CurDevTag,
                    prov.TargDevTag,
                    YFGWStr.ToMNTStr(prov.LastDetected, StrType.SysTime),
                    prov.ProvSts.ToString(),
                    prov.FoundCount.ToString() });
                item.Tag = i;
                item.Checked = prov.Checked;
                listViewProvNet.Items.Add(item);
            }
            listViewProvNet.EndUpdate();

            listViewOperNet.BeginUpdate();
            listViewOperNet.Items.Clear();
            for (int i = 0; i < provData.OperNetList.Count; i++)
            {
                ProvsioningData.OperNetwork oper = provData.OperNetList[i];
                if (oper.NetworkID != provData.NetworkID)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(new string[] {
                    oper.EUI64str,
                    oper.DeviceTag,
                    MNTStringFunc.GetStringByDevRole(oper.DevRole),
                    StatusJudge.JoinStatusJudge(oper.JoinStatus) });
                item.Tag = i;
                item.Checked = oper.Checked;
                listViewOperNet.Items.Add(item);
            }
            listViewOperNet.EndUpdate();

            // The configured tags of this network that still wait for a device ("tag@networkID").
            comboBoxTargetTag.Items.Clear();
            string suffix = "@" + provData.NetworkID;
            foreach (string availableTag in provData.AvailableTagList)
            {
                if (availableTag.EndsWith(suffix))
                {
                    comboBoxTargetTag.Items.Add(availableTag.Substring(0, availableTag.Length - suffix.Length));
                }
            }
        }

        /// <summary>
        /// Gives the selected found device the chosen configured tag; it is checked for Apply.
        /// </summary>
        private void OnButtonSetTarget_Click(object sender, EventArgs e)
        {
            if (listViewProvNet.SelectedItems.Count == 0 || comboBoxTargetTag.SelectedItem == null)
            {
                return;
            }
            ListViewItem item = listViewProvNet.SelectedItems[0];
            int index = (int)item.Tag;
            ProvsioningData.ProvNetwork prov = provData.ProvNetList[index];
            prov.TargDevTag = (string)comboBoxTargetTag.SelectedItem;
            provData.ProvNetList[index] = prov;
            item.SubItems[2].Text = prov.TargDevTag;
            item.Checked = true;
        }

        /// <summary>
        /// Provisions the checked found devices that have a target tag. Each gets a new join key,
        /// the user as provisioner and the current time as provisioning time.
        /// </summary>
        private void OnButtonApply_Click(object sender, EventArgs e)
        {
            bool isAnyChecked = false;
            RandomNumberGenerator rng = RandomNumberGenerator.Create();
            foreach (ListViewItem item in listViewProvNet.Items)
            {
                int index = (int)item.Tag;
                ProvsioningData.ProvNetwork prov = provData.ProvNetList[index];
                prov.Checked = item.Checked && !string.IsNullOrEmpty(prov.TargDevTag);
                if (prov.Checked)
                {
                    prov.ProvisionerName = this.currentUser;
                    prov.ProvisionTime = DateTime.Now;
                    prov.Joinkey = new byte[joinKeyLength];
                    rng.GetBytes(prov.Joinkey);
                    isAnyChecked = true;
                }
                provData.ProvNetList[index] = prov;
            }
            if (!isAnyChecked)
            {
                return;
            }
            RunProvCommand(new ProvCommandDelegate(accessor.ApplyProvData));
        }

        /// <summary>
        /// Resets the provisioning of the checked operational devices.
        /// </summary>
        private void OnButtonReset_Click(object sender, EventArgs e)
        {
            bool isAnyChecked = false;
            foreach (ListViewItem item in listViewOperNet.Items)
            {
                int index = (int)item.Tag;
                ProvsioningData.OperNetwork oper = provData.OperNetList[index];
                oper.Checked = item.Checked;
                isAnyChecked |= item.Checked;
                provData.OperNetList[index] = oper;
            }
            if (!isAnyChecked)
            {
                return;
            }
            RunProvCommand(new ProvCommandDelegate(accessor.ResetProvData));
        }

        /// <summary>
        /// Runs Apply or Reset while the wait window runs, then reads the lists again.
        /// </summary>
        private void RunProvCommand(ProvCommandDelegate command)
        {
            ProvsioningData data = this.provData;
            YFGWLock.CommandSemaphore.WaitOne();
            command.BeginInvoke(ref data, new AsyncCallback(ProvCommand_GetResult), command);
            ShowWaittingWnd();
            ReadProvData();
        }

        private void ProvCommand_GetResult(IAsyncResult iar)
        {
            ProvsioningData data = CreateEmptyProvData(0);
            this.cmdResult = ((ProvCommandDelegate)(iar.AsyncState)).EndInvoke(ref data, iar);
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(this.cmdResult, true, false);
        }

        private static void ShowWaittingWnd()
        {
            WaittingWnd wWnd = new WaittingWnd();
            wWnd.ShowDialog();
        }

        private delegate int OTAEnableDelegate(byte command, ushort networkID);
        private delegate int ReadProvDataDelegate(ushort networkID, ref ProvsioningData data);
        private delegate int ProvCommandDelegate(ref ProvsioningData data);
    }
}
