/*
 * Lets the user choose which parts of a loaded restore file to apply, builds the merged result in
 * a copy of the editor's data made with CommonFileIO.ObjDeepCopy, and checks that result before
 * handing it back. The constructor fills the check-box tree from the file and checks every item.
 * Restore_Click then runs the Restore_* methods for the checked sections against futureData, calls
 * ErrorCheck and, only when that finds nothing, WarningCheck, and finally closes the dialog with
 * OK. Several warning checks also change futureData while they check it. The caller then reads
 * CheckResultBeforeRestore, IsNeetToAutoAllocIpAddr and GetRestoredData; currentData is only read,
 * for before-and-after comparisons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Dialog for restore the local data.
    /// 恢复对话框。
    /// </summary>
    public partial class RestoreConfiguration : Form
    {
        /// <summary>
        /// Set to true only by WarningCheck02_AutoAllocIPIsON, when the restore turns backbone
        /// address auto-allocation on while the editor data had it off; nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool IsNeetToAutoAllocIpAddr = false;
        /// <summary>
        /// 恢复文件中的数据
        /// </summary>
        private LocalData fileData;
        /// <summary>
        /// 编辑区中当前的数据
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// 未来的数据。
        /// </summary>
        private LocalData futureData;

        // 新ADL中NetID重得Networkリスト。
        private List<ushort> dupNetIDList = new List<ushort>();

        // 新ADL中追加的Netリスト。
        private List<int> newAddedNetID;

        /// <summary>
        /// Starts true. Restore_Click sets it false when ErrorCheck finds problems or when the user
        /// does not answer OK in the warning dialog, and true when the user accepts the warnings;
        /// with no errors and no warnings it keeps its current value.
        /// </summary>
        public bool CheckResultBeforeRestore = true;

        /// <summary>
        /// These four strings must match the Name values the designer gives the tree nodes, because
        /// they are used as keys into tvRestore.Nodes and are compared with TreeNode.Name.
        /// </summary>
        private string strNetSetting = "NetSetting";
        private string strSysSetting = "SysSetting";
        private string strOtherSetting = "OtherSetting";
        private string strProfinetSetting = "ProfinetSetting";

        #region Constructor and Destructor
        /// <summary>
        /// Construction.
        /// 构造函数。
        /// </summary>
        /// <param name="restoreFileData"></param>
        /// <param name="UIData"></param>
        public RestoreConfiguration(LocalData restoreFileData, LocalData UIData)
        {
            // InitializeComponent has to run first, because everything below indexes
            // tvRestore.Nodes, which the designer code fills.
            InitializeComponent();

            //reset parameters
            fileData = restoreFileData;
            // currentData is kept for the before-and-after checks (redundancy, IP auto-allocation
            // and the subnets that already exist), while futureData is the copy that the Restore_*
            // methods and some warning checks rewrite.
            currentData = UIData;
            // Every restore starts from a full copy of the editor data, so any section the user
            // leaves unchecked keeps the editor's values in the result.
            futureData = (LocalData)CommonFileIO.ObjDeepCopy(UIData);

            //初始化restore window
            if (!CommonData.ProfinetOption)
            {
                // Without the PROFINET option, the PROFINET Settings child is taken out of the
                // Alert Settings group. It can then be neither chosen nor given an overwrite
                // picture in InitOverWriteCheckBoxPicList, which runs after this.
                foreach (TreeNode n in tvRestore.Nodes[strOtherSetting].Nodes)
                {
                    if (n.Name == strProfinetSetting)
                    {
                        tvRestore.Nodes[strOtherSetting].Nodes.Remove(n);
                    }
                }
            }
            // Only super users get one child node per subnet in the file; Nodes[1] is the Field
            // Wireless Networks node by the designer's order. Each child's text is 'Network ID: '
            // followed by the ID, which Restore_NetSetting parses back later. Other users see the
            // node without children and restore all of the file's subnets together.
            if (GlobalSysData.IsSuperUser && fileData != null && 0 < fileData.ISANetwork.SubnetList.Count)
            {
                foreach (Subnet s in fileData.ISANetwork.SubnetList)
                {
                    tvRestore.Nodes[1].Nodes.Add("Network ID: " + s.SubnetInfor.SubnetID.ToString());
                }
            }

            //新建、初始化被覆盖标志Checkbox
            InitOverWriteCheckBoxPicList();

            //初始化全部为选中状态
            tvRestore.Nodes[strSysSetting].Checked = true;
            tvRestore.Nodes[strOtherSetting].Checked = true;
            tvRestore.Nodes[strNetSetting].Checked = true;
            // Checking the Network ID children in code raises AfterCheck with an Unknown action,
            // which tvRestore_AfterCheck ignores, so this loop starts no cascade.
            foreach (System.Windows.Forms.TreeNode node in tvRestore.Nodes[strNetSetting].Nodes)
            {
                node.Checked = true;
            }
            // The tree is expanded once here, and tvRestore_BeforeCollapse cancels every later
            // collapse, so all items stay visible.
            tvRestore.ExpandAll();
        }

        #region 被覆盖标志处理部分
        /// <summary>
        /// 初始化被覆盖标志用CheckBox
        /// </summary>
        private void InitOverWriteCheckBoxPicList()
        {
            // Each child of Nodes[0] (the settings group) and of Nodes[2] (the Alert Settings
            // group) gets a picture; the Network ID children get none. The pictures are added to
            // the tree's own Controls so that OnTVRestore_DrawNode can move them along with their
            // nodes.
            foreach (TreeNode n in tvRestore.Nodes[0].Nodes)
            {
                System.Windows.Forms.PictureBox picCheckBox = CreatePicByNode(n);
                tvRestore.Controls.Add(picCheckBox);
            }
            foreach (TreeNode n in tvRestore.Nodes[2].Nodes)
            {
                System.Windows.Forms.PictureBox picCheckBox = CreatePicByNode(n);
                tvRestore.Controls.Add(picCheckBox);
            }
        }

        /// <summary>
        /// 根据传入node创建CheckBox
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private System.Windows.Forms.PictureBox CreatePicByNode(TreeNode node)
        {
            // The 16x15 picture shows an image from CommonImageFunc drawn with the tree's back
            // colour. Its Tag holds the node, which OnTVRestore_DrawNode uses to place the picture
            // over that node's check-box area.
            return new System.Windows.Forms.PictureBox()
            {
                Size = new System.Drawing.Size(16, 15),
                BackgroundImage = CommonImageFunc.CreateOverWriteCheckBoxImage(tvRestore.BackColor),
                Tag = node
            };
        }
        #endregion

        #endregion

        #region Restore System Setting
        /// <summary>
        /// 恢复System Setting数据。
        /// </summary>
        /// <returns></returns>
        private int Restore_SysSetting()
        {
            // The return value is always 0; Restore_Click only collects it in a list.
            int errorMsgIndex = 0;
            // These assignments replace whole sections of futureData with the file's values;
            // nothing from the editor's versions of these sections is merged in.
            futureData.YFGW410Settings = fileData.YFGW410Settings;
            futureData.AccessConList = fileData.AccessConList;
            futureData.Interface = fileData.Interface;
            futureData.TimeSource = fileData.TimeSource;
            futureData.HoppingPattern = fileData.HoppingPattern;
            // A depth of 0 from the file is stored as 1. WarningCheck08_CheckSubnetNum later
            // passes this depth to CheckSubnetSysNum, so that call sees at least 1 whenever this
            // section was restored.
            if (futureData.HoppingPattern.HoppingPatternDepth == 0)
            {
                futureData.HoppingPattern.HoppingPatternDepth = 1;
            }
            futureData.OperationMode = fileData.OperationMode;
            // Reset the data.
            Clean_SysSetting(futureData);
            return errorMsgIndex;
        }

        /// <summary>
        /// ADLの不要な情報をクリアする。
        /// </summary>
        private void Clean_SysSetting(LocalData data)
        {
            // Each white-list entry is read out, gets indexForDB set to 0 and is written back by
            // index. The write-back makes the change stick even if the entry type is a struct,
            // where changing the copy alone would be lost.
            for (int i = 0; i < data.AccessConList.WhiteList.Count; i++)
            {
                AccessControlListSettingData.Node node = data.AccessConList.WhiteList[i];
                node.indexForDB = 0;
                data.AccessConList.WhiteList[i] = node;
            }
        }

        #endregion

        #region Restore Net Setting
        /// <summary>
        /// データからListの位置を返る。
        /// </summary>
        private int FindIndexInList(UInt16 id, List<Subnet> list)
        {
            // Returns the position of the first subnet whose SubnetID equals id, or -1 when none
            // matches or the list is empty; callers treat -1 as not present.
            foreach (Subnet subnetObj in list)
            {
                if (subnetObj.SubnetInfor.SubnetID == id)
                {
                    return list.IndexOf(subnetObj);
                }
            }

            return -1;
        }

        /// <summary>
        /// Net設定を復元する。
        /// </summary>
        private int Restore_NetSetting()
        {
            int errorMsgIndex = 0;
            // newAddedNetID is recreated on each call, and only the super-user branch fills it.
            // For other users the tag-uniqueness checks and the group-ID check, which look only at
            // subnets in this list, therefore examine no subnet.
            this.newAddedNetID = new List<int>();
            // ユーザ権限は以下処理を実行する。
            if (!GlobalSysData.IsSuperUser)
            {
                // Non-super users restore every subnet in the file, but only when the Field
                // Wireless Networks node is checked. Restore_Click has already emptied
                // futureData's subnet and area lists in that case, so FindIndexInList normally
                // returns -1 and RemoveDupArea does nothing.
                if (tvRestore.Nodes[strNetSetting].Checked)
                {
                    // Current ADLからID同じの要素を削除する。
                    foreach (Subnet sn in fileData.ISANetwork.SubnetList)
                    {
                        int fileIndex = FindIndexInList(sn.SubnetInfor.SubnetID, futureData.ISANetwork.SubnetList);
                        RemoveDupArea(fileIndex, sn.SubnetInfor.SubnetID);
                        Restore_SingleNetSetting(sn.SubnetInfor.SubnetID);
                    }
                }
            }
            else
            {
                // Super users restore subnet by subnet from the checked Network ID children. When
                // the parent node is unchecked the lists were not cleared, so a subnet with the
                // same ID already in the editor data is first removed with its areas and recorded
                // in dupNetIDList, then replaced from the file.
                foreach (System.Windows.Forms.TreeNode node in tvRestore.Nodes[strNetSetting].Nodes)
                {
                    if (node.Checked)
                    {
                        // The node text has the form 'Network ID: 12'. Splitting on spaces gives
                        // 'Network', 'ID:' and '12', so rss[2] holds the ID.
                        string[] rss = node.Text.Split(' ');
                        UInt16 id = UInt16.Parse(rss[2]);
                        int fileIndex = FindIndexInList(id, futureData.ISANetwork.SubnetList);
                        RemoveDupArea(fileIndex, id);
                        Restore_SingleNetSetting(id);
                        // IDs are recorded only here, so only these subnets go through the
                        // tag-uniqueness checks and the group-ID check.
                        newAddedNetID.Add(id);
                    }
                }
            }

            return errorMsgIndex;
        }

        /// <summary>
        /// 指定Indexをレストアして、それ以前のIDリストとエリアリストをクリアする。
        /// </summary>
        private void RemoveDupArea(int index, ushort netID)
        {
            // IDリストとエリアリストをクリアする。
            if (index >= 0)
            {
                // The ID is read from the subnet being removed. When the whole network node is not
                // checked, WarningCheck07_NeedDeletedSubnet reports these IDs as overwritten.
                dupNetIDList.Add(futureData.ISANetwork.SubnetList[index].SubnetInfor.SubnetID);
                futureData.ISANetwork.SubnetList.RemoveAt(index);

                // Areas are walked from the end, so RemoveAt does not shift an unvisited area into
                // the slot just checked; every area of that subnet is removed, not only the first.
                for (int i = futureData.GraphicEditor.AreaList.Count - 1; i >= 0; i--)
                {
                    if (futureData.GraphicEditor.AreaList[i].AreaInfor.SubnetID == netID)
                    {
                        futureData.GraphicEditor.AreaList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// 単一Net設定を復元する。
        /// </summary>
        private int Restore_SingleNetSetting(ushort id)
        {
            // 今度はIDでなく位置でDataを取り
            int fileIndex = FindIndexInList(id, fileData.ISANetwork.SubnetList);
            // If the ID is not in the file, no subnet is added, but the file's areas with that ID
            // are still appended below.
            if (fileIndex >= 0)
            {
                Subnet sn = fileData.ISANetwork.SubnetList[fileIndex];
                // The file's subnet is appended to the end of futureData's list, so restored
                // subnets come after any subnets kept from the editor data.
                futureData.ISANetwork.SubnetList.Add(sn);
            }
            // All of the file's areas whose SubnetID matches are appended, in the order they have
            // in the file.
            foreach (Area a in fileData.GraphicEditor.AreaList)
            {
                if (a.AreaInfor.SubnetID == id)
                {
                    futureData.GraphicEditor.AreaList.Add(a);
                }
            }
            
            // リストア対象データをクリアする。
            Clean_SingleNetSetting(futureData, id);
            // Always returns 0; callers ignore the value.
            return 0;
        }

        /// <summary>
        /// ADLの不要な情報をクリアする。
        /// </summary>
        private void Clean_SingleNetSetting(LocalData data, ushort id)
        {
            // Every subnet with this ID is reset, together with its routers, its field devices,
            // its groups and the field devices inside each group. The foreach loops assign fields
            // through the loop variables, which the compiler allows only for reference types, so
            // the changes land in the listed objects.
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == id)
                {
                    subnet.SubnetInfor.indexForDB = 0;
                    foreach (Subnet.BBR n in subnet.BBRList)
                    {
                        n.indexForDB = 0;
                    }
                    foreach (Subnet.FieldDev n in subnet.FieldDevList)
                    {
                        n.indexForDB = 0;
                    }
                    foreach (Subnet.GroupDev n in subnet.GroupDevList)
                    {
                        n.indexForDB = 0;
                        foreach (Subnet.FieldDevDataForGroup m in n.FieldDevList)
                        {
                            m.indexForDB = 0;
                        }
                    }
                }
            }

            // Areaのデータをクリアする。
            foreach (Area a in data.GraphicEditor.AreaList)
            {
                // The same reset is done for every area of that subnet: its own indexForDB and
                // imageIndexForDB, plus each comment and each router, field-device and group icon.
                if (a.AreaInfor.SubnetID == id)
                {
                    a.AreaInfor.indexForDB = 0;
                    foreach (Area.Comment n in a.CommentList)
                    {
                        n.indexForDB = 0;
                    }
                    foreach (Area.IconInfor n in a.BBRList)
                    {
                        n.indexForDB = 0;
                    }
                    foreach (Area.IconInfor n in a.FieldDevList)
                    {
                        n.indexForDB = 0;
                    }
                    foreach (Area.IconInfor n in a.GroupDevList)
                    {
                        n.indexForDB = 0;
                    }
                    a.AreaInfor.imageIndexForDB = 0;
                }
            }
        }

        #endregion

        #region Restore Other Setting
        /// <summary>
        /// Other設定を復元する。
        /// </summary>
        private int Restore_OtherSetting()
        {
            int errorMsgIndex = 0;
            // As in the system section, whole configuration objects are taken from the file.
            // PROFINET values are copied only when the option is on, and then only Port and
            // ParameterList, so the rest of futureData's ProfinetSetting stays as the editor had
            // it.
            futureData.AlertConfiguration = fileData.AlertConfiguration;
            futureData.SamplingConfiguration = fileData.SamplingConfiguration;
            futureData.ModebusConfiguration = fileData.ModebusConfiguration;
            if (CommonData.ProfinetOption)
            {
                futureData.ProfinetSetting.Port = fileData.ProfinetSetting.Port;
                futureData.ProfinetSetting.ParameterList = fileData.ProfinetSetting.ParameterList;
            }

            // Reset the data.
            Clean_OtherSetting(futureData);
            return errorMsgIndex;
        }

        /// <summary>
        /// ADLの不要な情報をクリアする。
        /// </summary>
        private void Clean_OtherSetting(LocalData data)
        {
            // Each sampling and Modbus list element gets indexForDB 0 through the same read,
            // change and write-back by index as in Clean_SysSetting.
            for (int i = 0; i < futureData.SamplingConfiguration.CFFileInforList.Count; i++)
            {
                cfFiles item = futureData.SamplingConfiguration.CFFileInforList[i];
                item.indexForDB = 0;
                futureData.SamplingConfiguration.CFFileInforList[i] = item;
            }
            for (int i = 0; i < futureData.SamplingConfiguration.CFFileObjectList.Count; i++)
            {
                cfObjsForDB item = futureData.SamplingConfiguration.CFFileObjectList[i];
                item.indexForDB = 0;
                futureData.SamplingConfiguration.CFFileObjectList[i] = item;
            }
            for (int i = 0; i < futureData.SamplingConfiguration.SettingObjectList.Count; i++)
            {
                SamplingConfigurationSettingData.SettingObjectData item = futureData.SamplingConfiguration.SettingObjectList[i];
                item.indexForDB = 0;
                futureData.SamplingConfiguration.SettingObjectList[i] = item;
            }
            for (int i = 0; i < futureData.ModebusConfiguration.HoldingRegisterList.Count; i++)
            {
                ModebusConfigurationSettingData.RegisterData item = futureData.ModebusConfiguration.HoldingRegisterList[i];
                item.indexForDB = 0;
                futureData.ModebusConfiguration.HoldingRegisterList[i] = item;
            }
            for (int i = 0; i < futureData.ModebusConfiguration.InputRegisterList.Count; i++)
            {
                ModebusConfigurationSettingData.RegisterData item = futureData.ModebusConfiguration.InputRegisterList[i];
                item.indexForDB = 0;
                futureData.ModebusConfiguration.InputRegisterList[i] = item;
            }
            // PROFINET parameters are reset only when the option is on, matching the copy made in
            // Restore_OtherSetting.
            if (CommonData.ProfinetOption)
            {
                for (int i = 0; i < futureData.ProfinetSetting.ParameterList.Count; i++)
                {
                    ProfinetSettingData.ProfinetParamData item = futureData.ProfinetSetting.ParameterList[i];
                    item.indexForDB = 0;
                    futureData.ProfinetSetting.ParameterList[i] = item;
                }
            }

            // The static SetDefaultCoefficientSettingData call runs each time the Other section is
            // restored, after the lists are reset.
            CoefficientSettingData.SetDefaultCoefficientSettingData();
        }

        #endregion

        #region Restore
        /// <summary>
        /// Click Restore Button.
        /// 点Restore按钮触发的函数。
        /// </summary>
        private void Restore_Click(object sender, EventArgs e)
        {
            // Holds each Restore_* return value; this method fills the list but does not read it
            // again.
            List<int> errorMsgIndexList = new List<int>();

            // Sections run in a fixed order: system first, then networks, then other. All checks
            // below run after every restore step, so they see the merged futureData, including the
            // operation mode restored here.
            if (tvRestore.Nodes[strSysSetting].Checked)
            {
                errorMsgIndexList.Add(Restore_SysSetting());
            }
            if (tvRestore.Nodes[strNetSetting].Checked)
            {
                // With the whole network node checked, the editor's subnets and areas are dropped,
                // so the result holds exactly the selected subnets from the file. If only some
                // Network ID children are checked, the lists are kept and Restore_NetSetting
                // merges into them.
                futureData.ISANetwork.SubnetList.Clear();
                futureData.GraphicEditor.AreaList.Clear();
            }
            // This call runs even when the node is unchecked, and it is the only place
            // newAddedNetID is created. ErrorCheck and WarningCheck call Contains on that list, so
            // it must exist before they run.
            errorMsgIndexList.Add(Restore_NetSetting());
            if (tvRestore.Nodes[strOtherSetting].Checked)
            {
                errorMsgIndexList.Add( Restore_OtherSetting());
            }

            // 復元するには、ADLを一回チェックが必要である。
            List<string> errorMsgList = new List<string>();
            // Errors are collected first, and warnings are looked for only when there are none.
            // The warning checks, some of which change futureData, therefore never run on a result
            // that has already failed.
            ErrorCheck(errorMsgList);

            if (errorMsgList.Count > 0)
            {
                // On errors the dialog only informs the user: its answer is not read, and the
                // result is marked as failed.
                CheckResultBeforeRestore = false;
                // Show the error message dialog.
                CheckMsgViewWnd form = new CheckMsgViewWnd(errorMsgList, CFGCheckMsgType.Restore, true);
                form.ShowDialog();
            }
            else
            {
                List<string> warningMsgList = new List<string>();
                WarningCheck(warningMsgList);
                if (warningMsgList.Count > 0)
                {
                    // Show the error message dialog.
                    CheckMsgViewWnd form = new CheckMsgViewWnd(warningMsgList, CFGCheckMsgType.Restore);
                    // The user's answer in the warning dialog decides whether the restore counts
                    // as accepted.
                    DialogResult result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        CheckResultBeforeRestore = true;
                    }
                    else
                    {
                        CheckResultBeforeRestore = false;
                    }
                }
            }
            
            // The form closes with OK on every path, including after errors, so callers must read
            // CheckResultBeforeRestore to know whether the checks passed.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Error Check
        /// <summary>
        /// Total error check.
        /// Error場合、所有エラーメッセージをmsgListに入る。
        /// </summary>
        /// <returns></returns>
        public bool ErrorCheck(List<string> msgList)
        {
            // Every check runs even after an earlier one fails, so the list collects all problems.
            // The result is false whenever msgList holds any entries afterwards, including entries
            // it had before the call.
            bool ret = true;
            // 410Device Tagは単一性がある。
            Check01_410Tag(ref msgList);
            // RTEの有効性
            Check02_RDEnabled(ref msgList);

            // Subnetの数をチェック
            Check03_SubnetNum(ref msgList);

            // 410上配下ＢＢＲデバイスたちの数をチェック
            Check04_BBRTotalNum(ref msgList);

            // 単一Net配下ＢＢＲデバイスたちの数が限られる
            Check05_BBRNumInSingleNet(ref msgList);

            // 410配下Ｆｉｅｌｄ Deviceデバイスたちの数をチェック
            Check07_FieldDevTotalNum(ref msgList);
            // 単一Net配下Field Deviceデバイスたちの数をチェック
            Check08_FieldDevNumInSingleNet(ref msgList);

            // 全部のBBR Tagは単一性がある。
            Check09_BBRTagIsUnique(ref msgList);

            // 全部のField Device Tagは単一性がある。
            Check10_FieldDevTagIsUnique(ref msgList);

            // Check11 to Check15 compare graphic-object counts with the tool limits through
            // ToolAndSysNumCheckFunc. A nonzero return is the message index that is passed on to
            // CFGErrorHandler.
            Check11_AreaNum(ref msgList);

            Check12_BBRIconNum(ref msgList);

            Check13_FieldDevIconNum(ref msgList);

            Check14_GroupIconNum(ref msgList);

            Check15_CommontIconNum(ref msgList);

            // エリアの名称は単一生
            Check16_AreaNameIsUnique(ref msgList);

            if (msgList.Count > 0)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Adds the title and the message as a pair. It skips them only when both strings already
        /// appear somewhere in the list, not necessarily next to each other. Example: with the list
        /// [T1, M], adding (T2, M) adds both strings, while adding (T1, M) again adds nothing.
        /// </summary>
        private void AddMsgToMsgList(string title, string msg, ref List<string> msgList)
        {
            if (!msgList.Contains(title) || !msgList.Contains(msg))
            {
                msgList.Add(title);
                msgList.Add(msg);
            }
        }

        #region CheckItems
        /// <summary>
        /// 410 device tag is unique check.
        /// </summary>
        /// <returns></returns>
        private bool Check01_410Tag(ref List<string> msgList)
        {
            // The settings' own tag is checked with is410Dev true, so only the comparison with
            // router and field-device tags in subnets whose ID is not 0 applies.
            bool ret = CheckDevTagIsUnique(futureData.YFGW410Settings.DeviceTag, true, 0, futureData);
            if (!ret)
            {
                string strTitle = "YFGW410 Settings:Device Tag:" + futureData.YFGW410Settings.DeviceTag;
                string msg = CFGErrorHandler.GetErrorString(819);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Redundancy setting check.
        /// </summary>
        /// <returns></returns>
        private bool Check02_RDEnabled(ref List<string> msgList)
        {
            bool ret = true;
            // The redundancy flag must not change through a restore: any difference between the
            // restored value and the editor's value is reported as an error.
            if (futureData.YFGW410Settings.RDEnabled != currentData.YFGW410Settings.RDEnabled)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "YFGW410 Settings:Redundancy";
                string msg = CFGErrorHandler.GetErrorString(803);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Subnet Number check.
        /// </summary>
        /// <returns></returns>
        private bool Check03_SubnetNum(ref List<string> msgList)
        {
            bool ret = true;
            // The error checks use the Tool variants of ToolAndSysNumCheckFunc, while the warning
            // checks later run the Sys variants on the same counts.
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckSubnetToolNum(0, futureData.GetSubnetNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Subnets";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Router Number check.
        /// </summary>
        /// <returns></returns>
        private bool Check04_BBRTotalNum(ref List<string> msgList)
        {
            bool ret = true;
            // GetBBRTotalNum and the similar count methods run over the whole of futureData, so
            // subnets kept from the editor count as well as restored ones.
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckBBRToolNumIn410(0, futureData.GetBBRTotalNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Backbone Routers/Subnet";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Router Number in Net check.
        /// </summary>
        /// <returns></returns>
        private bool Check05_BBRNumInSingleNet(ref List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = 0;
            // Stops at the first subnet over the limit, so only one message is added however many
            // subnets exceed it. The limit also depends on the operation mode, which may just have
            // been restored.
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                errorMsgIndex = ToolAndSysNumCheckFunc.CheckBBRToolNumInSubnet(0, sn.BBRList.Count,
                    futureData.OperationMode.ModeTypeFlag);
                if (errorMsgIndex != 0)
                {
                    ret = false;
                    break;
                }
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Backbone Routers/Subnet";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Field Device Number check.
        /// </summary>
        /// <returns></returns>
        private bool Check07_FieldDevTotalNum(ref List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckFieldDevToolNumIn410(0, futureData.GetFieldDevNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Field Devices/YFGW410";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Field Device Number in Net check.
        /// </summary>
        /// <returns></returns>
        private bool Check08_FieldDevNumInSingleNet(ref List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = 0;
            // As in Check05, only the message for the first subnet over the limit is kept.
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                errorMsgIndex = ToolAndSysNumCheckFunc.CheckFieldDevToolNumInSubnet(0, sn.FieldDevList.Count);
                if (errorMsgIndex != 0)
                {
                    ret = false;
                    break;
                }
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Field Devices/Subnet";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// BBR Device Tag is Unique check.
        /// BBRのタグは単一性がある。
        /// </summary>
        /// <returns></returns>
        private bool Check09_BBRTagIsUnique(ref List<string> msgList)
        {
            bool ret = true;
            List<string> devTagList = new List<string>();
            // Only subnets restored in this run are checked. A router tag counts as a duplicate
            // when it equals the settings' DeviceTag or any router or field-device tag in another
            // subnet.
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                if (newAddedNetID.Contains(sn.SubnetInfor.SubnetID))
                {
                    foreach (Subnet.BBR bbr in sn.BBRList)
                    {
                        //　DevTagリから削除するのも、無駄オーバーヘッドがある。
                        ret = CheckDevTagIsUnique(bbr.BBRTag, false, sn.SubnetInfor.SubnetID, futureData);
                        if (!ret)
                        {
                            string strTitle = "Network ID:" + sn.SubnetInfor.SubnetID.ToString() + ":Device Tag:" + bbr.BBRTag;
                            // The title holds both the subnet ID and the tag, so the same tag in
                            // two restored subnets gives two entries, while repeats within one
                            // subnet give one.
                            if (!devTagList.Contains(strTitle))
                            {
                                devTagList.Add(strTitle);
                            }
                        }
                    }
                }
            }
            if (devTagList.Count > 0)
            {
                // ret is overwritten for each router, so its final value is set here from whether
                // any duplicate was recorded.
                ret = false;
                string msg = CFGErrorHandler.GetErrorString(820);
                foreach (string item in devTagList)
                {
                    AddMsgToMsgList(item, msg, ref msgList);
                }
            }
            return ret;
        }

        /// <summary>
        /// Field Device Tag is Unique check.
        /// Field Deviceのタグは単一性がある。
        /// </summary>
        /// <returns></returns>
        private bool Check10_FieldDevTagIsUnique(ref List<string> msgList)
        {
            bool ret = true;
            List<string> devTagList = new List<string>();
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                // Applies the same rule as Check09 to field-device tags and reports them under its
                // own message index.
                if (newAddedNetID.Contains(sn.SubnetInfor.SubnetID))
                {
                    foreach (Subnet.FieldDev fieldDev in sn.FieldDevList)
                    {
                        //　DevTagリから削除するのも、無駄オーバーヘッドがある。
                        ret = CheckDevTagIsUnique(fieldDev.DevTag, false, sn.SubnetInfor.SubnetID, futureData);
                        if (!ret)
                        {
                            string strTitle = "Network ID:" + sn.SubnetInfor.SubnetID.ToString() + ":Device Tag:" + fieldDev.DevTag;
                            if (!devTagList.Contains(strTitle))
                            {
                                devTagList.Add(strTitle);
                            }
                        }
                    }
                }
            }
            if (devTagList.Count > 0)
            {
                ret = false;
                string msg = CFGErrorHandler.GetErrorString(821);
                foreach(string item in devTagList)
                {
                    AddMsgToMsgList(item, msg, ref msgList);
                }
            }
            return ret;
        }

        /// <summary>
        /// Device Tag Is Unique in oneNet.
        /// </summary>
        private bool CheckDevTagIsUnique(string devTag, bool is410Dev, UInt16 subnetID, LocalData data)
        {
            // Example: with DeviceTag 'GW1', a field device tagged 'GW1' in subnet 2 fails at
            // once, while a tag 'FT1' fails only if some subnet other than 2 has a router or field
            // device named 'FT1'. Devices in the same subnet are never compared, and group tags
            // are not examined.
            bool ret = true;
            if (!is410Dev && devTag == data.YFGW410Settings.DeviceTag)
            {
                ret = false;
            }
            if (ret)
            {
                // Exist in other net or not.
                foreach (Subnet sn in data.ISANetwork.SubnetList)
                {
                    if (sn.SubnetInfor.SubnetID != subnetID)
                    {
                        foreach (Subnet.BBR bbr in sn.BBRList)
                        {
                            // Comparisons are ordinal and case-sensitive, so 'ft1' and 'FT1' count
                            // as different tags.
                            if (string.Compare(bbr.BBRTag, devTag, StringComparison.Ordinal) == 0)
                            {
                                ret = false;
                                break;
                            }
                        }
                        if (ret)
                        {
                            foreach (Subnet.FieldDev field in sn.FieldDevList)
                            {
                                if (string.Compare(field.DevTag, devTag, StringComparison.Ordinal) == 0)
                                {
                                    ret = false;
                                    break;
                                }
                            }
                        }
                        if (!ret)
                        {
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Area Number check.
        /// Area数の上限でエラーチェック。
        /// </summary>
        /// <returns></returns>
        private bool Check11_AreaNum(ref List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckAreaToolNum(0, futureData.GetAreaNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Areas";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Backbone router icon Number check.
        /// Backbone routerのアイコン数で。
        /// </summary>
        /// <returns></returns>
        private bool Check12_BBRIconNum(ref List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckBBRIconToolNum(0, futureData.GetBBRIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Backbone Router Icons";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Field device icon Number check.
        /// Field deviceのアイコン数で。
        /// </summary>
        /// <returns></returns>
        private bool Check13_FieldDevIconNum(ref List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckFieldDevIconToolNum(0, futureData.GetFieldDevIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Device Icons";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Group icon Number check.
        /// Group Icon数で。
        /// </summary>
        /// <returns></returns>
        private bool Check14_GroupIconNum(ref List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckGroupDevIconToolNum(0, futureData.GetGroupIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Group Icons";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Comment icon Number check.
        /// Comment iconの数で。
        /// </summary>
        /// <returns></returns>
        private bool Check15_CommontIconNum(ref List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckCommentIconToolNum(0, futureData.GetCommentIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Comment Objects";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Area Name Check
        /// Area Nameは単一性がある。
        /// </summary>
        /// <returns></returns>
        private bool Check16_AreaNameIsUnique(ref List<string> msgList)
        {
            bool ret = true;
            List<string> areaNameList = new List<string>();
            foreach (Area a in futureData.GraphicEditor.AreaList)
            {
                foreach (Area a2 in futureData.GraphicEditor.AreaList)
                {
                    // Each pair of areas is compared in both orders, and a != a2 skips comparing
                    // an area with itself; a name used twice is found twice but listed once.
                    // string.Compare without options uses the current culture, unlike the ordinal
                    // comparison in CheckDevTagIsUnique.
                    if (a != a2 && string.Compare(a.AreaInfor.AreaName, a2.AreaInfor.AreaName) == 0)
                    {
                        ret = false;
                        if (!areaNameList.Contains(a.AreaInfor.AreaName))
                        {
                            areaNameList.Add(a.AreaInfor.AreaName);
                        }
                    }
                }
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Area Name";
                string msg = CFGErrorHandler.GetErrorString(827);
                string msg2 = "Area Name: ";
                // Joins the names with ', ' and puts each in brackets. Example: the names A and C
                // give 'Area Name: [A], [C]', and a single name A gives 'Area Name: [A]'. The list
                // is not empty here, because ret becomes false only in the same step that finds a
                // duplicate name.
                for (int i = 0; i <= areaNameList.Count - 2; i++)
                {
                    msg2 += "[" + areaNameList[i] + "], ";
                }
                msg2 += "[" + areaNameList[areaNameList.Count - 1] + "]";
                // The three entries are added directly rather than through AddMsgToMsgList, so the
                // name line always follows its title and message.
                msgList.Add(strTitle);
                msgList.Add(msg);
                msgList.Add(msg2);
            }
            return ret;            
        }

        #endregion

        #endregion

        #region Wanning Check
        /// <summary>
        /// Total warning check.
        /// Warning場合、所有メッセージをmsgListに入る。
        /// </summary>
        /// <returns></returns>
        public bool WarningCheck(List<string> msgList)
        {
            // All warning checks run in turn, and several of them also change futureData.
            // WarningCheck06 resets band indexes, WarningCheck14 clears group membership and group
            // icons, WarningCheck21 and WarningCheck22 remove or rename parameters, and
            // WarningCheck23 may remove DEV_PER parameters; WarningCheck02 sets
            // IsNeetToAutoAllocIpAddr.
            bool ret = true;
            // AutoAllocAddrEnabled
            if (!WaringCheck01_AutoAllocIPIsOFF(msgList))
            {
                ret = false;
            }

            // AutoAllocAddrEnabled
            if (!WarningCheck02_AutoAllocIPIsON(msgList))
            {
                ret = false;
            }

            // Easyモード下、Time Source Serverはサポートしない。
            if (!WarningCheck03_UseNTPInEasyMode(msgList))
            {
                ret = false;
            }

            // Easyモード下、Using Band数が3以下
            if (!WarningCheck04_BandNumOver4InEasyMode(msgList))
            {
                ret = false;
            }

            // Easyモード下、BBR数が2以下
            if (!WarningCheck05_BBRNumOver3InEasyMode(msgList))
            {
                ret = false;
            }

            // Subnetで利用したBandが非アクティブに変更されたかのチェック、数はある場合は非アクティブに変更。
            if (!WarningCheck06_UsingBandOFF(msgList))
            {
                ret = false;
            }

            // 需要削除Subnetチェック。
            if (!WarningCheck07_NeedDeletedSubnet(msgList))
            {
                ret = false;
            }

            // Subnet数がシステム制限以下であるか。
            if (!WarningCheck08_CheckSubnetNum(msgList))
            {
                ret = false;
            }

            // 410配下BBR Deviceデバイスたちの数をチェック
            if (!WarningCheck09_CheckBBRTotalNum(msgList))
            {
                ret = false;
            }

            // 単一Net配下BBR Device数が上限以下であるか。
            if (!WarningCheck10_CheckBBRNumInSingleNet(msgList))
            {
                ret = false;
            }

            // 単一Net配下Router Device数が上限以下であるか。
            if (!WarningCheck11_CheckRouterNumInSingleNet(msgList))
            {
                ret = false;
            }

            // 410配下Field Deviceデバイスたちの数が上限以下であるか。
            if (!WarningCheck12_CheckFieldDevTotalNum(msgList))
            {
                ret = false;
            }

            // 単一Net配下Field Device数が上限以下であるか。
            if (!WarningCheck13_CheckFieldDevNumInSingleNet(msgList))
            {
                ret = false;
            }

            // Net増えた場合、Group IDがOtherNetに使われていないかのチェックとクリア。
            if (!WarningCheck14_CheckGroupIDUsedInMultiNet(msgList))
            {
                ret = false;
            }

            // Area数は上限以下であるか。
            if (!WarningCheck15_AreaNum(msgList))
            {
                ret = false;
            }

            // Backbone router icon Number check.
            if (!WarningCheck16_BBRIconNum(msgList))
            {
                ret = false;
            }

            // Field device icon Number check.
            if (!WarningCheck17_FieldDevIconNum(msgList))
            {
                ret = false;
            }

            // Group icon Number check.
            if (!WarningCheck18_GroupIconNum(msgList))
            {
                ret = false;
            }

            // Comment icon Number check.
            if (!WarningCheck19_CommontIconNum(msgList))
            {
                ret = false;
            }

            // Sampling Device Tag check.
            if (!WarningCheck20_SamplingDevTag(msgList))
            {
                ret = false;
            }

            //Modbusのデバイスタグ
            if (!WarningCheck21_ModbusSetting(msgList))
            {
                ret = false;
            }

            //Profinetのデバイスタグ
            if (!WarningCheck22_ProfinetSetting(msgList))
            {
                ret = false;
            }
            if (!WarningCheck23_Option(msgList))
            {
                ret = false;
            }

            return ret;
        }

        #region Warning Check Items
        /// <summary>
        /// AutoAlloc check.
        /// </summary>
        /// <returns></returns>
        private bool WaringCheck01_AutoAllocIPIsOFF(List<string> msgList)
        {
            bool ret = true;
            // Warns when the restore would switch backbone address auto-allocation from on in the
            // editor to off.
            if (currentData.Interface.BackboneIF.AutoAllocAddrEnabled &&
                !futureData.Interface.BackboneIF.AutoAllocAddrEnabled)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "YFGW410 Settings:Backbone IP Address Allocation";
                string msg = CFGErrorHandler.GetErrorString(804);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// 自動ネット情報割当て機能を実行する場合必須。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck02_AutoAllocIPIsON(List<string> msgList)
        {
            bool ret = true;
            // The opposite switch, from off to on, also sets IsNeetToAutoAllocIpAddr for the
            // caller to read.
            if (!currentData.Interface.BackboneIF.AutoAllocAddrEnabled &&
                futureData.Interface.BackboneIF.AutoAllocAddrEnabled)
            {
                // NetワークIPの自動割り当て機能能を自動的に実行する。
                this.IsNeetToAutoAllocIpAddr = true;
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "YFGW410 Settings:Backbone IP Address Allocation";
                string msg = CFGErrorHandler.GetErrorString(805);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Easyモード下、Time Source Serverはサポートしない。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck03_UseNTPInEasyMode(List<string> msgList)
        {
            bool ret = true;
            // Warns when the restored operation mode is EasyMode while the restored time source is
            // ExternalNTP. Both values come from futureData, so a restore of the system section
            // can produce this pair.
            if (futureData.OperationMode.ModeTypeFlag == OperationModeTypes.EasyMode &&
                futureData.TimeSource.ServerTypeFlag == CFGTimeSourceServerTypes.ExternalNTP)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Time Source:Time Source";
                string msg = CFGErrorHandler.GetErrorString(806);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Easyモード下、Using Band数が3を超える場合は警告する。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck04_BandNumOver4InEasyMode(List<string> msgList)
        {
            bool ret = true;
            int bandNum = 0;
            // Counts the enabled bands in the restored hopping pattern. In EasyMode, four or more
            // enabled bands give the warning, and three or fewer do not.
            foreach (HoppingPatternSettingData.BandData band in futureData.HoppingPattern.BandList)
            {
                if (band.Enabled)
                {
                    bandNum++;
                }
            }
            if (futureData.OperationMode.ModeTypeFlag == OperationModeTypes.EasyMode &&
                bandNum > 3)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Hopping Patterns:Hopping Patterns";
                string msg = CFGErrorHandler.GetErrorString(807);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Easyモード下、BBR数が2以下。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck05_BBRNumOver3InEasyMode(List<string> msgList)
        {
            bool ret = true;
            List<string> devTagList = new List<string>();
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                // In EasyMode, each subnet with more than two routers adds one title; for example,
                // three routers in subnet 5 give 'Network ID:5:Backbone Routers'.
                if (sn.BBRList.Count > 2 && futureData.OperationMode.ModeTypeFlag == OperationModeTypes.EasyMode)
                {
                    ret = false;
                    string strTitle = "Network ID:" + sn.SubnetInfor.SubnetID.ToString() + ":Backbone Routers";
                    if (!devTagList.Contains(strTitle))
                    {
                        devTagList.Add(strTitle);
                    }
                }
            }
            if (!ret)
            {
                foreach (string item in devTagList)
                {
                    string msg = CFGErrorHandler.GetErrorString(808);
                    AddMsgToMsgList(item, msg, ref msgList);
                }
            }
            return ret;
        }

        /// <summary>
        /// Subnetで利用したBandが非アクティブに変更されたか
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck06_UsingBandOFF(List<string> msgList)
        {
            bool ret = true;
            string strTitle = "NetworkID: ";
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                // CurrentBandIndex indexes BandList directly unless it is 100. A subnet whose band
                // is disabled gets the value 100 and has its ID appended to the line. Example:
                // subnets 1 and 4 on disabled bands give 'NetworkID: [1] [4] '.
                byte ubIndex = sn.SubnetInfor.CurrentBandIndex;
                if (ubIndex != 100 && !futureData.HoppingPattern.BandList[ubIndex].Enabled)
                {
                    sn.SubnetInfor.CurrentBandIndex = 100;
                    ret = false;
                    strTitle += "[";
                    strTitle += sn.SubnetInfor.SubnetID.ToString();
                    strTitle += "] ";
                }
            }
            if (!ret)
            {
                string title = "Field Wireless Networks:Hopping Pattern";
                string msg = CFGErrorHandler.GetErrorString(809);
                msgList.Add(title);
                msgList.Add(msg);
                msgList.Add(strTitle);
            }
            return ret;
        }

        /// <summary>
        /// 需要削除Subnetチェック。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck07_NeedDeletedSubnet(List<string> msgList)
        {
            bool ret = true;
            // With the whole network node checked, every subnet of the editor data is reported
            // under one message, because Restore_Click replaced them all. Otherwise only the IDs
            // that RemoveDupArea recorded are reported, under a different message.
            if (tvRestore.Nodes[strNetSetting].Checked)
            {
                if (currentData.ISANetwork.SubnetList.Count > 0)
                {
                    ret = false;
                    foreach (Subnet sn in currentData.ISANetwork.SubnetList)
                    {
                        string title = "Field Wireless Networks:Network ID:" + sn.SubnetInfor.SubnetID.ToString();
                        string msg = CFGErrorHandler.GetErrorString(810);
                        AddMsgToMsgList(title, msg, ref msgList);
                    }
                }
            }
            else if (dupNetIDList.Count > 0)
            {
                ret = false;
                foreach (ushort item in dupNetIDList)
                {
                    string title = "Field Wireless Networks:Network ID:" + item.ToString();
                    string msg = CFGErrorHandler.GetErrorString(811);
                    AddMsgToMsgList(title, msg, ref msgList);
                }
            }
            return ret;
        }

        /// <summary>
        /// Subnet数制限以下をチェックする。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck08_CheckSubnetNum(List<string> msgList)
        {
            bool ret = true;
            // Unlike the other count checks, this one passes the hopping-pattern depth, which
            // Restore_SysSetting keeps at 1 or more when the system section was restored.
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckSubnetSysNum(
                futureData.HoppingPattern.HoppingPatternDepth, 0, futureData.GetSubnetNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Subnets";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// 410配下BBR Deviceデバイスたちの数をチェック
        /// </summary>
        /// <returns>上限以無下ならtrue、上限を超えたらfalseを返す。</returns>
        private bool WarningCheck09_CheckBBRTotalNum(List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckBBRSysNumIn410(0, futureData.GetBBRTotalNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Backbone Routers/Subnet";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// 単一Net配下BBR Device数が上限以下であるか。
        /// </summary>
        /// <returns>上限以無下ならtrue、上限を超えたらfalseを返す。</returns>
        private bool WarningCheck10_CheckBBRNumInSingleNet(List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = 0;
            // Like Check05 but checked against the Sys limit; it also stops at the first subnet
            // over the limit.
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                errorMsgIndex = ToolAndSysNumCheckFunc.CheckBBRSysNumInSubnet(
                    0, sn.BBRList.Count, futureData.OperationMode.ModeTypeFlag);
                if (errorMsgIndex != 0)
                {
                    ret = false;
                    break;
                }
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Backbone Routers/Subnet";
                string msg = CFGErrorHandler.GetErrorString(errorMsgIndex);
                AddMsgToMsgList(strTitle, msg, ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// 単一Net配下Router Device数が上限以下であるか。
        /// </summary>
        /// <returns>上限以無下ならtrue、上限を超えたらfalseを返す。</returns>
        private bool WarningCheck11_CheckRouterNumInSingleNet(List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = 0;
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                int routerCount = 0;
                // Field devices with the Router role and those with the Source role both count
                // towards a subnet's routing-device limit; devices with other roles are not
                // counted.
                foreach (Subnet.FieldDev field in sn.FieldDevList)
                {
                    if (field.DevRole == CFGFieldDevRoles.Router ||
                        field.DevRole == CFGFieldDevRoles.Source)
                    {
                        ++routerCount;
                    }
                }
                errorMsgIndex = ToolAndSysNumCheckFunc.CheckRTSysNumInSubnet(0, routerCount);
                if (errorMsgIndex != 0)
                {
                    ret = false;
                    break;
                }
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Routing Devices/Subnet";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// 410配下Field Deviceデバイスたちの数が上限以下であるか。
        /// </summary>
        /// <returns>上限以無下ならtrue、上限を超えたらfalseを返す。</returns>
        private bool WarningCheck12_CheckFieldDevTotalNum(List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckFieldDevSysNumIn410(0, futureData.GetFieldDevNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Field Devices/YFGW410";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// 単一Net配下Field Device数が上限以下であるか。
        /// </summary>
        /// <returns>上限以無下ならtrue、上限を超えたらfalseを返す。</returns>
        private bool WarningCheck13_CheckFieldDevNumInSingleNet(List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = 0;
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                errorMsgIndex = ToolAndSysNumCheckFunc.CheckFieldDevSysNumInSubnet(0, sn.FieldDevList.Count);
                if (errorMsgIndex != 0)
                {
                    ret = false;
                    break;
                }
            }
            if (!ret)
            {
                string strTitle = "Field Wireless Networks:Number of Field Devices/Subnet";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Net増えた場合、Group IDがOtherNetに使われていないかのチェックとクリア。
        /// </summary>
        private bool WarningCheck14_CheckGroupIDUsedInMultiNet(List<string> msgList)
        {
            bool ret = true;
            List<byte> groupIDList = new List<byte>();
            // Only the group devices of subnets restored in this run are checked. A group whose ID
            // is also used by a group in any other subnet of futureData is recorded and cleared
            // from its own subnet's data.
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                if (newAddedNetID.Contains(sn.SubnetInfor.SubnetID))
                {
                    foreach (Subnet.GroupDev dev in sn.GroupDevList)
                    {
                        // チェック
                        if (!CheckGroupIDIsUsedByOtherNet(dev, sn.SubnetInfor.SubnetID))
                        {
                            // The ID is listed once even if several restored subnets clash on it,
                            // but the clearing runs for each clashing group.
                            if (!groupIDList.Contains(dev.GroupID))
                            {
                                groupIDList.Add(dev.GroupID);
                            }

                            // 一つでも使われている場合、そのグループに属しているデバイス情報とアイコン情報をクリアする。
                            ClearGroupProperForDev(dev, ref futureData, sn.SubnetInfor.SubnetID);
                        }
                    }
                }
            }
            if (groupIDList.Count > 0)
            {
                string msg = CFGErrorHandler.GetErrorString(812);
                // Builds the ID line with a comma between entries. Example: the IDs 3 and 7 give
                // 'Group ID: [3] ,[7] '.
                string msg2 = "Group ID: ";
                int index = 0;
                foreach(byte b in groupIDList)
                {
                    msg2 += "[";
                    msg2 += b.ToString();
                    msg2 += "] ";
                    index++;
                    if (index < groupIDList.Count)
                    {
                        msg2 += ",";
                    }
                }
                string title = "Field Wireless Networks:Group ID";
                msgList.Add(title);
                msgList.Add(msg);
                msgList.Add(msg2);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Returns false when any subnet other than currentSubnetID has a group device with the
        /// same GroupID, and true otherwise. The loop does not stop at the first match, so every
        /// subnet is scanned.
        /// </summary>
        private bool CheckGroupIDIsUsedByOtherNet(Subnet.GroupDev groupDev, UInt16 currentSubnetID)
        {
            bool ret = true;
            foreach (Subnet sn in futureData.ISANetwork.SubnetList)
            {
                if (sn.SubnetInfor.SubnetID != currentSubnetID)
                {
                    foreach (Subnet.GroupDev dev in sn.GroupDevList)
                    {
                        if (dev.GroupID == groupDev.GroupID)
                        {
                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 該当グループに属しているデバイスをクリアする。
        /// </summary>
        /// <param name="groupDev"></param>
        /// <param name="data"></param>
        private void ClearGroupProperForDev(Subnet.GroupDev groupDev, ref LocalData data, UInt16 currentSubnetID)
        {
            // Each field device named in the group is looked up by tag across futureData through
            // AreaFunc.GetFieldDevByTag and has its IsBelongToSomeGroup flag cleared; tags that
            // find no device are skipped.
            foreach (Subnet.FieldDevDataForGroup dev in groupDev.FieldDevList)
            {
                // Field Device情報をクリアする。
                Subnet.FieldDev f = AreaFunc.GetFieldDevByTag(dev.DevTag, futureData);
                if (f != null)
                {
                    f.IsBelongToSomeGroup = false;
                }
            }
            // アイコン情報をクリアする。
            foreach (Area area in data.GraphicEditor.AreaList)
            {
                if (area.AreaInfor.SubnetID == currentSubnetID)
                {
                    // Group icons in this subnet's areas are removed when the group ID that
                    // CommonAlgorithm.GetGroupIDByGroupName derives from the icon's DevTag
                    // matches. Walking backwards keeps the loop valid while icons are removed.
                    for (int index = area.GroupDevList.Count - 1; index >= 0; index--)
                    {
                        Area.IconInfor groupIcon = area.GroupDevList[index];
                        if (CommonAlgorithm.GetGroupIDByGroupName(groupIcon.DevTag) == groupDev.GroupID)
                        {
                            area.GroupDevList.Remove(groupIcon);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Area数は上限以下であるかをチェックする。
        /// </summary>
        /// <returns>上限以無下ならtrue、上限を超えたらfalseを返す。</returns>
        private bool WarningCheck15_AreaNum(List<string> msgList)
        {
            bool ret = true;
            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckAreaSysNum(0, futureData.GetAreaNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Areas";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Backbone router icon Number check.
        /// Backbone routerのアイコン数で。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck16_BBRIconNum(List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckBBRIconSysNum(0, futureData.GetBBRIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Backbone Router Icons";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Field device icon Number check.
        /// Field deviceのアイコン数で。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck17_FieldDevIconNum(List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckFieldDevIconSysNum(0, futureData.GetFieldDevIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Device Icons";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Group icon Number check.
        /// Group Icon数で。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck18_GroupIconNum(List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckGroupDevIconSysNum(0, futureData.GetGroupIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Group Icons";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        /// <summary>
        /// Comment icon Number check.
        /// Comment iconの数で。
        /// </summary>
        /// <returns></returns>
        private bool WarningCheck19_CommontIconNum(List<string> msgList)
        {
            bool ret = true;

            int errorMsgIndex = ToolAndSysNumCheckFunc.CheckCommentIconSysNum(0, futureData.GetCommentIconNum());
            if (errorMsgIndex != 0)
            {
                ret = false;
            }
            if (!ret)
            {
                string strTitle = "Graphic Editor:Number of Comment Objects";
                AddMsgToMsgList(strTitle, CFGErrorHandler.GetErrorString(errorMsgIndex), ref msgList);
            }
            return ret;
        }

        private bool WarningCheck20_SamplingDevTag(List<string> msgList)
        {
            bool ret = true;
            List<string> devTagList = new List<string>();
            // Each sampling entry whose DevTag matches no field-device tag in any subnet of
            // futureData is reported, once per tag. Router tags are not searched here, and unlike
            // the Modbus and PROFINET checks, the entries themselves stay in place.
            foreach (SamplingConfigurationSettingData.SettingObjectData item in futureData.SamplingConfiguration.SettingObjectList)
            {
                string tag = item.DevTag;
                bool isExist = false;
                foreach (Subnet sn in futureData.ISANetwork.SubnetList)
                {
                    foreach (Subnet.FieldDev field in sn.FieldDevList)
                    {
                        if (field.DevTag == tag)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (isExist)
                    {
                        break;
                    }
                }
                if (!isExist)
                {
                    string title = "Sampling Data:Device Tag:" + tag;
                    if (!devTagList.Contains(title))
                    {
                        devTagList.Add(title);
                    }
                }
            }
            if (devTagList.Count > 0)
            {
                ret = false;
                foreach (string title in devTagList)
                {
                    string msg = CFGErrorHandler.GetErrorString(813);
                    AddMsgToMsgList(title, msg, ref msgList);
                }
            }
            return ret;
        }

        /// <summary>
        /// Modbusのパラメータに設定したデバイスが存在しない場合、そのパラメータを削除する。
        /// </summary>
        private bool WarningCheck21_ModbusSetting(List<string> msgList)
        {
            bool ret = true;
            List<string> devTagList = new List<string>();
            // Input registers are checked before holding registers, and both share devTagList, so
            // a missing tag used in both lists is reported once.
            CheckAndDeleteModbusParameter(futureData.ModebusConfiguration.InputRegisterList, ref devTagList);
            CheckAndDeleteModbusParameter(futureData.ModebusConfiguration.HoldingRegisterList, ref devTagList);
            if (devTagList.Count > 0)
            {
                ret = false;
                foreach (string item in devTagList)
                {
                    string strTitle = "Modbus Settings:Device Tag:" + item;
                    string msg = CFGErrorHandler.GetErrorString(822);
                    AddMsgToMsgList(strTitle, msg, ref msgList);
                }
            }
            return ret;

        }

        private bool CheckAndDeleteModbusParameter(List<ModebusConfigurationSettingData.RegisterData> registerList, ref List<string> devTagList)
        {
            bool ret = true;
            // First pass, walking backwards so that RemoveAt leaves unvisited indexes valid: a
            // register whose parameter names a missing device is removed and its tag recorded.
            // Each parameter needs at least one '.', since names[1] is read directly.
            for (int i = registerList.Count - 1; i >= 0; i--)
            {
                if (!CheckModbusOrProfinetParameter(registerList[i].parameter, ref devTagList))
                {
                    ret = false;
                    registerList.RemoveAt(i);
                }
            }
            // Second pass: the first register found from the end whose second segment is GW_STATUS
            // gets its first segment replaced with the restored DeviceTag and is written back by
            // index. Example: 'OLD.GW_STATUS' becomes 'NEWTAG.GW_STATUS'. Because of the break,
            // only that one register is renamed.
            for (int i = registerList.Count - 1; i >= 0; i--)
            {
                string[] names = registerList[i].parameter.Split('.');
                if (names[1] == "GW_STATUS")
                {
                    names[0] = futureData.YFGW410Settings.DeviceTag;
                    string name = "";
                    // All segments are joined again with '.', so a longer name keeps its trailing
                    // segments: 'A.GW_STATUS.X' becomes 'NEWTAG.GW_STATUS.X'.
                    for (int j = 0; j < names.Length - 1; j++)
                    {
                        name += names[j];
                        name += ".";
                    }
                    name += names[names.Length - 1];
                    ModebusConfigurationSettingData.RegisterData register = registerList[i];
                    register.parameter = name;
                    registerList[i] = register;
                    break;
                }
            }
            return ret;
        }

        private bool CheckModbusOrProfinetParameter(string parameterName,  ref List<string> devTagList)
        {
            bool ret = true;
            // The first segment is the device tag, and a second segment of GW_STATUS counts as
            // present without any lookup. Otherwise the tag must match a router or field-device
            // tag in some subnet of futureData, compared with ==, which is ordinal for strings.
            string[] names = parameterName.Split('.');
            string devTag = names[0];
            bool isExist = false;
            if (names[1] == "GW_STATUS")
            {
                isExist = true;
            }
            if (!isExist)
            {
                foreach (Subnet sn in futureData.ISANetwork.SubnetList)
                {
                    foreach (Subnet.BBR bbr in sn.BBRList)
                    {
                        if (bbr.BBRTag == devTag)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    foreach (Subnet.FieldDev field in sn.FieldDevList)
                    {
                        if (field.DevTag == devTag)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (isExist)
                    {
                        break;
                    }
                }
            }
            if (!isExist)
            {
                ret = false;
                // Each missing tag is recorded once in devTagList, however many parameters use it.
                if (!devTagList.Contains(devTag))
                {
                    devTagList.Add(devTag);
                }
            }
            return ret;

        }

        private bool WarningCheck22_ProfinetSetting(List<string> msgList)
        {
            bool ret = true;
            // Without the PROFINET option nothing is checked or removed, and the check passes.
            if (CommonData.ProfinetOption)
            {
                List<string> devTagList = new List<string>();
                CheckAndDeleteProfinetParameter(futureData.ProfinetSetting.ParameterList, ref devTagList);
                if (devTagList.Count > 0)
                {
                    ret = false;
                    foreach (string item in devTagList)
                    {
                        string strTitle = "PROFINET Settings:Device Tag:" + item;
                        string msg = CFGErrorHandler.GetErrorString(841);
                        AddMsgToMsgList(strTitle, msg, ref msgList);
                    }
                }
            }
            return ret;
        }

        private bool WarningCheck23_Option(List<string> msgList)
        {
            bool ret = true;
            // Without the PROFINET option, a file that had the option on produces a warning but
            // nothing is changed. With the option on but ModbusPERRSSIOption off, parameters
            // ending in DEV_PER are removed, and the same message is used.
            if (!CommonData.ProfinetOption)
            {
                if (fileData.ProfinetSetting.ProfinetOption)
                {
                    ret = false;
                    string strTitle = "Help->About:Option";
                    string msg = CFGErrorHandler.GetErrorString(843);
                    AddMsgToMsgList(strTitle, msg, ref msgList);
                }
            }
            else
            {
                if (!CommonData.ModbusPERRSSIOption)
                {
                    if (CheckAndDeleteDEVPERProfinetParam(ref futureData.ProfinetSetting.ParameterList))
                    {
                        ret = false;
                        string strTitle = "Help->About:Option";
                        string msg = CFGErrorHandler.GetErrorString(843);
                        AddMsgToMsgList(strTitle, msg, ref msgList);
                    }
                }
            }
            return ret;
        }

        private bool CheckAndDeleteDEVPERProfinetParam(ref List<ProfinetSettingData.ProfinetParamData> parameterList)
        {
            bool ret = false;
            // Walks backwards and removes every parameter of exactly two segments whose second
            // segment is DEV_PER, such as 'FT1.DEV_PER'; returns true when at least one was
            // removed.
            for (int i = parameterList.Count - 1; i >= 0; i--)
            {
                string[] names = parameterList[i].ParameterName.Split('.');
                if (names.Length == 2 && names[1] == "DEV_PER")
                {
                    parameterList.Remove(parameterList[i]);
                    ret = true;
                }
            }
            return ret;
        }

        private bool CheckAndDeleteProfinetParameter(List<ProfinetSettingData.ProfinetParamData> parameterList, ref List<string> devTagList)
        {
            bool ret = true;
            for (int i = parameterList.Count - 1; i >= 0; i--)
            {
                string[] names = parameterList[i].ParameterName.Split('.');
                // Only parameters with at most two segments are removed when their device is
                // missing. Longer names stay, although CheckModbusOrProfinetParameter has already
                // recorded their tag in devTagList.
                if (!CheckModbusOrProfinetParameter(parameterList[i].ParameterName, ref devTagList) && names.Length <= 2)
                {
                    ret = false;
                    parameterList.RemoveAt(i);
                }
            }
            for (int i = parameterList.Count - 1; i >= 0; i--)
            {
                string[] names = parameterList[i].ParameterName.Split('.');
                // Works as in CheckAndDeleteModbusParameter, but only names of exactly two
                // segments are renamed. The change is made on the element itself, which the
                // compiler accepts only because ProfinetParamData is a reference type.
                if (names.Length == 2 && names[1] == "GW_STATUS")
                {
                    names[0] = futureData.YFGW410Settings.DeviceTag;
                    string name = "";
                    for (int j = 0; j < names.Length - 1; j++)
                    {
                        name += names[j];
                        name += ".";
                    }
                    name += names[names.Length - 1];
                    parameterList[i].ParameterName = name;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 参照向け
        /// </summary>
        /// <returns></returns>
        public LocalData GetRestoredData() { return futureData;}
        #endregion
        #endregion

        #region TreeView Event as Checkbox
        /// <summary>
        /// Cancelling every collapse keeps the tree as ExpandAll left it; ShowPlusMinus is off, so
        /// there is no button to expand it again anyway.
        /// </summary>
        private void tvRestore_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            //キャンセルして、TreeViewが折りたたまれないようにする
            e.Cancel = true;
        }

        /// <summary>
        /// The tree uses OwnerDrawAll but asks for default drawing. On every node draw this handler
        /// moves each overwrite picture to its node's current bounds, 15 pixels left of and 2
        /// pixels below the node's top-left corner.
        /// </summary>
        private void OnTVRestore_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
            //コントロールの位置の変更
            foreach (System.Windows.Forms.Control control in tvRestore.Controls)
            {
                TreeNode n = control.Tag as TreeNode;
                if (n != null)
                {
                    control.Location =
                        new Point(n.Bounds.X - 15, n.Bounds.Y + 2);
                }
            }
            //TreeNode.Checkedプロパティの値がクラス内部で保持されている値と
            //差がないかチェックして
            //差がある場合はTreeNode.Checkedを設定する
            e.Node.Checked = e.Node.Checked;
        }
        #endregion

        private void tvRestore_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only changes made by mouse or keyboard are handled. Checks set in code arrive with
            // an Unknown action and are ignored, so the cascading below cannot start itself again.
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                // Non-super users have no Network ID children, so there is nothing to cascade.
                if (!GlobalSysData.IsSuperUser)
                {
                    return;
                }

                // Checking or unchecking the network node gives every Network ID child the same
                // state.
                if (e.Node.Name == strNetSetting)
                {
                    if (tvRestore.Nodes[strNetSetting].Checked)
                    {
                        foreach (System.Windows.Forms.TreeNode node in tvRestore.Nodes[strNetSetting].Nodes)
                        {
                            node.Checked = true;
                        }
                    }
                    else
                    {
                        foreach (System.Windows.Forms.TreeNode node in tvRestore.Nodes[strNetSetting].Nodes)
                        {
                            node.Checked = false;
                        }
                    }
                }
                else
                {
                    // 全部のNETチェックが外されたら、Network Settingの選択をはずす。
                    bool unChecked = true;
                    // Any other node change, including changes in the settings and alert groups,
                    // scans the Network ID children and unchecks the network node when none is
                    // checked; with no children at all it is unchecked too. Checking a child never
                    // checks the parent, so a partial selection leaves the parent unchecked, and
                    // Restore_Click then merges instead of replacing.
                    foreach (System.Windows.Forms.TreeNode node in tvRestore.Nodes[strNetSetting].Nodes)
                    {
                        if (node.Checked)
                        {
                            unChecked = false;
                            break;
                        }
                    }
                    if (unChecked)
                    {
                        tvRestore.Nodes[strNetSetting].Checked = false;
                    }
                }
            }
        }
    }
}
