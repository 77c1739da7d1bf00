/*
 * Imports provisioning records into a subnet in two steps within one dialog. Each record string is
 * split into trimmed comma-separated fields: subnet ID in hex, EUI64, tag, join key and
 * provisioning time, with at least six fields in all. Records with the same tag are collapsed to
 * the latest one, and each survivor is checked against the current subnet and the whole local
 * configuration. Failing records are listed in the check-info control, and records with no failure
 * are sorted into older and newer lists for the select control. The first OK press leaves the
 * check view if it is showing; the next collects the chosen tags into inputDevList and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    //infromation for current subnet provisioning device
    //in the xml or provoisioning-file
    public partial class FieldDevProvisioningDevSettingWnd : Form
    {
        /// <summary>
        /// Read by the caller after DialogResult.OK. It is only replaced in the OK path, so a
        /// cancelled dialog leaves it empty.
        /// </summary>
        public List<Subnet.FieldDev> inputDevList = new List<Subnet.FieldDev>();
        private LocalData currentData;
        private Subnet currentSubnet;//current subnet information
        /// <summary>
        /// Raw record strings, parsed again on every call to GetProDevInforList.
        /// </summary>
        private List<string> proDevList;//insformations about provisioning devices
        /// <summary>
        /// True while the check-info view is showing; it decides whether OK switches views or
        /// finishes.
        /// </summary>
        private bool useInCheckInfor = true;

        ///<summary>
        ///import provisioning devices into a subnet
        ///<param name="currentSubnet">informations about the current subnet</param>
        ///<param name="proDevList">provisioning devices information</param>
        ///<param name="data">the whole local configuration data</param>
        ///</summary>
        public FieldDevProvisioningDevSettingWnd(Subnet currentSubnet, List<string> proDevList, LocalData data)
        {
            InitializeComponent();
            this.currentSubnet = currentSubnet;
            this.proDevList = proDevList;
            currentData = data;
            LoadInforForGUI();
        }

        ///<summary>
        ///show informations for UI
        ///call some different functions in sequence to process the information
        ///</summary>
        private void LoadInforForGUI()
        {
            List<string[]> checkInforList = GetCheckInforList();
            String caption = CFGErrorHandler.GetErrorString(412);
            UCFieldDevProvisioningDevCheckInfor.UpdatGUIFromCheckInforList(checkInforList, caption);

            // Column 1 of each check row is the tag, so any record with at least one error is kept
            // out of the older and newer lists. A tag with several errors appears several times,
            // which does not change the filtering.
            List<string> notMatchDevList = new List<string>();
            foreach(string[] s in checkInforList)
            {
                notMatchDevList.Add(s[1]);
            }

            List<string> olderDevList, newerDevList;
            olderDevList = new List<string>();
            newerDevList = new List<string>();
            InitOlderAndNewerDevList(olderDevList, newerDevList, notMatchDevList);
            caption = CFGErrorHandler.GetErrorString(418);
            UCFieldDevProvisioningDevSelect.UpdateGUIFromDevList(olderDevList, newerDevList, caption);
            
            // With no check errors, the check view is skipped and the dialog opens on the select
            // view, so a single OK press finishes.
            if (checkInforList.Count == 0)
            {
                UpdateGUI(false);
                useInCheckInfor = false;
            }
        }

        ///<summary>
        ///prepare to check ,check reason as followings:
        ///1.subnetID isn't the same
        ///2.tag or eui64 or join key is invalid
        ///3.exist same device or same tag elsewhere
        ///</summary>
        private List<string[]> GetCheckInforList()
        {
            // Each error is one row of { subnet ID as decimal text, tag, message }. One record can
            // add several rows, one for each rule it fails.
            List<string[]> check = new List<string[]>();

            foreach (string[] nextProDevInfo in GetProDevInforList())
            {
                // The subnet ID field is hexadecimal: "1A" gives 26, and the row shows "26". A
                // field that is not valid hex or exceeds 16 bits throws from Convert, and nothing
                // in this method catches it.
                UInt16 subnetID = Convert.ToUInt16(nextProDevInfo[0], 16);
                // Upper-cased so it compares equal to the uppercase hex built from the stored
                // EUI64 bytes below.
                String strEUI64 = nextProDevInfo[1].ToUpper();
                String tag = nextProDevInfo[2];
                String joinKey = nextProDevInfo[3];

                //subnetID is different
                if (currentSubnet.SubnetInfor.SubnetID != subnetID)
                {
                    String str = CFGErrorHandler.GetErrorString(414);
                    String[] check_err = { subnetID.ToString(), tag, str };
                    check.Add(check_err);
                }

                //tag is invalid
                if (!ErrorCheckFunc.CheckTagIsValid(tag))
                {
                    String str = CFGErrorHandler.GetErrorString(202);
                    String[] check_err = { subnetID.ToString(), tag, str };
                    check.Add(check_err);
                }

                //strEUI64 is invalid
                if (!ErrorCheckFunc.CheckEUI64IsValid(strEUI64))
                {
                    String str = CFGErrorHandler.GetErrorString(844);
                    String[] check_err = { subnetID.ToString(), tag, str };
                    check.Add(check_err);
                }

                //joinkey is invalid
                if (!ErrorCheckFunc.CheckJoinKeyIsValid(joinKey))
                {
                    String str = CFGErrorHandler.GetErrorString(844);
                    String[] check_err = { subnetID.ToString(), tag, str };
                    check.Add(check_err);
                }

                //device exist in the current subnet
                foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
                {
                    String str = "";
                    // Builds the stored EUI64 as two uppercase hex digits per byte; bytes 00 1A
                    // give "001A".
                    for (int i = 0; i < dev.EUI64.Length; i++)
                    {
                        str += dev.EUI64[i].ToString("X2");
                    }
                    
                    if (str == strEUI64)
                    {
                        // The same EUI64 under a different tag is an error. The same EUI64 with
                        // the same tag adds no row.
                        if (tag != dev.DevTag)
                        {
                            String str_eui64 = CFGErrorHandler.GetErrorString(413);
                            String[] check_err = { subnetID.ToString(), tag, str_eui64 };
                            check.Add(check_err);
                        }
                    }
                }

                // device is same with field device gateway
                if (tag == currentData.YFGW410Settings.DeviceTag)
                {
                    String str = CFGErrorHandler.GetErrorString(415);
                    String[] check_err = { subnetID.ToString(), tag, str };
                    check.Add(check_err);
                }


                // BBR tags are checked in every subnet, including the current one. Field device
                // tags are checked only in other subnets, because a device with the same tag in
                // the current subnet is handled by InitOlderAndNewerDevList.
                foreach (Subnet subNow in currentData.ISANetwork.SubnetList)
                {
                    foreach (Subnet.BBR bbr in subNow.BBRList)
                    {
                        if (bbr.BBRTag == tag)
                        {
                            // The message is formatted with the ID of the subnet where the clash
                            // was found.
                            String str_bbr = String.Format(CFGErrorHandler.GetErrorString(416), subNow.SubnetInfor.SubnetID.ToString());
                            String[] check_err = { subnetID.ToString(), tag, str_bbr };
                            check.Add(check_err);
                        }
                    }

                    if (subNow.SubnetInfor.SubnetID != currentSubnet.SubnetInfor.SubnetID)
                    {
                        foreach (Subnet.FieldDev dev in subNow.FieldDevList)
                        {
                            if (dev.DevTag == tag)
                            {
                                String str_dev = String.Format(CFGErrorHandler.GetErrorString(417), subNow.SubnetInfor.SubnetID.ToString());
                                String[] check_err = { subnetID.ToString(), tag, str_dev };
                                check.Add(check_err);
                            }
                        }
                    }
                }

            }
            return check;
        }

        ///<summary>
        ///Eliminate devices that have check errors
        ///extract some data
        ///</summary>
        private void InitOlderAndNewerDevList(List<string> olderDevList, List<string> newerDevList, List<string> notMatchDevList)
        {
            // Sorts each record by its tag. If the current subnet has a field device with that
            // tag, a blank ProvisioningTime puts the tag in the newer list. Otherwise the stored
            // time is compared with the record's field 4, and a stored time equal to or later than
            // the record's puts it in the older list. A tag with no device in the current subnet
            // goes to the newer list with "*" appended.
            foreach (string[] nextProDevInfo in GetValidDevList(notMatchDevList))
            {
                bool needExit = false;
                foreach (Subnet.FieldDev dev in currentSubnet.FieldDevList)
                {
                    if (dev.DevTag == nextProDevInfo[2])
                    {
                        if (dev.ProvisioningTime == "")
                        {
                            newerDevList.Add(nextProDevInfo[2]);
                        }
                        else
                        {
                            DateTime DevTime = StringFunc.GetTimeFromString(nextProDevInfo[4]);
                            DateTime DevCurrtime;
                            // If the stored time cannot be parsed, DevCurrtime stays
                            // DateTime.MinValue, so the record lands in the newer list unless its
                            // own time is also the minimum. Example: stored 10:00 with record
                            // 09:00 gives older, and record 11:00 gives newer.
                            DateTime.TryParse(dev.ProvisioningTime, out DevCurrtime);
                            if (DevCurrtime >= DevTime)
                            {
                                olderDevList.Add(nextProDevInfo[2]);
                            }
                            else
                            {
                                newerDevList.Add(nextProDevInfo[2]);
                            }
                        }
                        needExit = true;
                        // Only the first device with a matching tag is considered.
                        break;
                    }
                }
                if (!needExit)
                {
                    string tag = nextProDevInfo[2] + "*";
                    newerDevList.Add(tag);
                }
            }
        }

        ///<summary>
        ///Some devices have errors removed from the list
        ///<param name="notMatchDevList">error device list</param>
        /// <returns>
        ///a list of devices that passed the check
        ///</returns>
        ///</summary>
        private List<string[]> GetValidDevList(List<string> notMatchDevList)
        {
            List<string[]> validDevList = new List<string[]>();
            // Parses and deduplicates proDevList again, so the records here are the same ones
            // GetCheckInforList checked.
            foreach (string[] DevInfor in GetProDevInforList())
            {
                //skip the not match device
                bool notExit = false;
                foreach (string notMacth in notMatchDevList)
                {
                    if (DevInfor[2] == notMacth)
                    {
                        notExit = true;
                        break;
                    }
                }
                if (!notExit)
                {
                    validDevList.Add(DevInfor);
                }
            }
            return validDevList;
        }

        ///<summary>
        ///process device information
        ///</summary>
        /// <returns>
        ///a list of processed device information
        ///</returns>
        private List<string[]> GetProDevInforList()
        {
            List<string[]> proDevInforList = new List<string[]>();
            for (int i = 0; i < proDevList.Count; i++)
            {
                // A record with fewer than six fields is skipped silently. Extra fields are kept,
                // and this class reads only fields 0 to 4.
                string[] nextProDevInfo = proDevList[i].Split(',');
                if (nextProDevInfo.Count() < 6)
                    continue;
                for (int j = nextProDevInfo.Length -1; j >= 0; j--)
                {
                    nextProDevInfo[j] = nextProDevInfo[j].Trim();
                }
                bool exist = false;
                // Duplicates by tag keep the record with the later time, in the slot of the first
                // occurrence; on equal times the earlier line wins. For example, "FT1" at 08:00
                // followed by "FT1" at 09:00 keeps the 09:00 record.
                for (int j = 0; j < proDevInforList.Count; j++)
                {
                    if (proDevInforList[j][2] == nextProDevInfo[2])
                    {
                        DateTime presentTime = StringFunc.GetTimeFromString(proDevInforList[j][4]);
                        if (StringFunc.GetTimeFromString(nextProDevInfo[4]) > presentTime)
                            proDevInforList[j] = nextProDevInfo;
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    proDevInforList.Add(nextProDevInfo);
                }
            }
            return proDevInforList;
        }


        ///<summary>
        ///switch between the check information view and the device select view
        ///</summary>
        private void UpdateGUI(bool UCCheckInforVisible)
        {
            UCFieldDevProvisioningDevCheckInfor.Visible = UCCheckInforVisible;
            UCFieldDevProvisioningDevSelect.Visible = !UCCheckInforVisible;
        }

        ///<summary>
        ///click the OK button 
        ///call different methods based on the result of the last operation
        ///</summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            // While the check view shows, a press only switches to the select view and returns
            // without closing the dialog.
            if (useInCheckInfor)
            {
                UpdateGUI(false);
                useInCheckInfor = false;
                return;
            }

            List<string[]> proDevInforList = GetProDevInforList();
            // The select control builds the result from the deduplicated records. Setting
            // DialogResult to OK then closes a modal dialog so the caller can read inputDevList.
            inputDevList = UCFieldDevProvisioningDevSelect.GetInputDevTagList(proDevInforList);

            DialogResult = DialogResult.OK;
        }
    }
}
