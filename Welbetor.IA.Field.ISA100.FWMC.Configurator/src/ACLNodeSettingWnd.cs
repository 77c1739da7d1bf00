/*
 * Modal dialog that adds or edits one access-control-list entry, either a single host IP address
 * or a network given as address plus mask. A constructor stores the starting values and takes the
 * matching entry out of the supplied node list. Load then selects a radio button and fills the
 * boxes, and the radio handler enables only the boxes for the chosen kind. On OK, ErrorCheck runs
 * zero, format, duplicate and address-versus-mask checks against the remaining list. Only when
 * every check passes are the public fields overwritten from the boxes and DialogResult set to OK
 * for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public class ACLNodeSettingWnd : Form
    {
        #region 公共成员
        /// <summary>
        /// Result fields. After OK, nodeType tells whether IPAddr or SubnetAddr/SubnetMask was
        /// written; the other set keeps whatever the constructor left in it, which is zero when it
        /// was not passed.
        /// </summary>
        public Common.CFGACLNodeTypes nodeType;
        public uint IPAddr;
        public uint SubnetAddr;
        public uint SubnetMask;

        #endregion

        #region 私有成员
        /// <summary>
        /// Same list object as the nodeList argument, not a copy, so the entry removed in the
        /// constructor is also gone from the caller's list; it is read only by the duplicate check.
        /// </summary>
        private List<AccessControlListSettingData.Node> currentList;

        #endregion

        #region 初始化

        /// <summary>
        /// For Main IP Address
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="IPAddr"></param>
        /// <param name="nodeList"></param>
        public ACLNodeSettingWnd(Common.CFGACLNodeTypes nodeType, uint IPAddr, List<AccessControlListSettingData.Node> nodeList)
        {
            InitializeComponent();
            this.nodeType = nodeType;
            this.IPAddr = IPAddr;
            currentList = nodeList;
            // Removes the entry being edited so CheckIpIsNotMulti does not report it as a
            // duplicate of itself when OK is pressed with the address unchanged. The break is
            // required because continuing a foreach after Remove would throw
            // InvalidOperationException.
            foreach (AccessControlListSettingData.Node tmp in nodeList)
            {
                if (tmp.NodeTypeFlag == nodeType && tmp.Host.IPAddr == IPAddr)
                {
                    currentList.Remove(tmp);
                    break;
                }
            }
        }

        /// <summary>
        /// For Network
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="SubnetAddr"></param>
        /// <param name="SubnetMask"></param>
        /// <param name="nodeList"></param>
        public ACLNodeSettingWnd(Common.CFGACLNodeTypes nodeType, uint SubnetAddr, uint SubnetMask, List<AccessControlListSettingData.Node> nodeList)
        {
            InitializeComponent();
            this.nodeType = nodeType;
            this.SubnetAddr = SubnetAddr;
            this.SubnetMask = SubnetMask;
            currentList = nodeList;
            // Same self-removal, but a network entry matches only when type, address and mask all
            // match.
            foreach (AccessControlListSettingData.Node tmp in nodeList)
            {
                if (tmp.NodeTypeFlag == nodeType && tmp.Subnet.SubnetAddr == SubnetAddr && tmp.Subnet.SubnetMask == SubnetMask)
                {
                    currentList.Remove(tmp);
                    break;
                }
            }
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// Setting Checked raises radioButtonNodeType_CheckedChanged, which enables the matching
        /// boxes; if nodeType is neither IP nor NET, no button is checked here.
        /// </summary>
        private void ACLNodeSettingWnd_Load(object sender, EventArgs e)
        {
            if (nodeType == Common.CFGACLNodeTypes.CFG_ACLNODETYPE_IP)
            {
                radioButtonIP.Checked = true;
                ipAddrBoxInIP.IPCode = IPAddr;
            }
            else if (nodeType == Common.CFGACLNodeTypes.CFG_ACLNODETYPE_NET)
            {
                radioButtonNetwork.Checked = true;
                ipAddrBoxInNetwork.IPCode = SubnetAddr;
                MaskBoxInNetwork.IPCode = SubnetMask;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it twice, but it reads only
        /// radioButtonIP.Checked and both calls end the same. Warnings are cleared on the boxes
        /// being disabled so no stale warning stays on an inactive input.
        /// </summary>
        private void radioButtonNodeType_CheckedChanged(object sender, EventArgs e)
        {
            ipAddrBoxInIP.Enabled = radioButtonIP.Checked;
            ipAddrBoxInNetwork.Enabled = !radioButtonIP.Checked;
            MaskBoxInNetwork.Enabled = !radioButtonIP.Checked;
            if (radioButtonIP.Checked)
            {
                ipAddrBoxInNetwork.clearWarning();
                MaskBoxInNetwork.clearWarning();
            }
            else
            {
                ipAddrBoxInIP.clearWarning();
            }

        }

        /// <summary>
        /// ErrorCheck must pass before anything is written, so rejected input leaves the public
        /// fields unchanged and the dialog open; setting DialogResult closes the modal form.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!ErrorCheck())
            {
                return;
            }
            if (radioButtonIP.Checked)
            {
                nodeType = Common.CFGACLNodeTypes.CFG_ACLNODETYPE_IP;
                IPAddr = ipAddrBoxInIP.IPCode;
            }
            else
            {
                nodeType = Common.CFGACLNodeTypes.CFG_ACLNODETYPE_NET;
                SubnetAddr = ipAddrBoxInNetwork.IPCode;
                SubnetMask = MaskBoxInNetwork.IPCode;
            }

            DialogResult = DialogResult.OK;
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// 输入合法性检测
        /// </summary>
        /// <returns></returns>
        private bool ErrorCheck()
        {
            //针对network来说不能为0
            if (ipAddrBoxInNetwork.Enabled)
            {
                // Enabled mirrors the selected radio button, so only the active kind is validated.
                // The zero checks stop at the first empty box, so an empty address is reported
                // before an empty mask.
                if (ipAddrBoxInNetwork.IPCode == 0)
                {
                    ipAddrBoxInNetwork.setWarning(101);
                    return false;
                }
                else if (MaskBoxInNetwork.IPCode == 0)
                {
                    MaskBoxInNetwork.setWarning(101);
                    return false;
                }
            }
            //ip地址是否合法
            if (ipAddrBoxInIP.Enabled && !IPAndMaskFunc.CheckIPBox(ipAddrBoxInIP))
            {
                return false;
            }
            if (ipAddrBoxInNetwork.Enabled && !IPAndMaskFunc.CheckIPBox(ipAddrBoxInNetwork))
            {
                return false;
            }
            if (MaskBoxInNetwork.Enabled && !IPAndMaskFunc.CheckMaskBox(MaskBoxInNetwork))
            {
                return false;
            }
            //IP地址重复性检测
            if (!CheckIpIsNotMulti())
            {
                return false;
            }
            //网络和子网的位数是否匹配
            if (!CheckNetworkAndSubnet())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检测是否有重复
        /// </summary>
        /// <returns></returns>
        private bool CheckIpIsNotMulti()
        {
            // A host entry clashes only with another host entry of the same address, and a network
            // entry only with one whose address and mask both match; in both cases the warning
            // goes on the address box.
            if (ipAddrBoxInIP.Enabled)
            {
                foreach (AccessControlListSettingData.Node tmp in currentList)
                {
                    if (tmp.NodeTypeFlag == Common.CFGACLNodeTypes.CFG_ACLNODETYPE_IP && tmp.Host.IPAddr == ipAddrBoxInIP.IPCode)
                    {
                        ipAddrBoxInIP.setWarning(205);
                        return false;
                    }
                }
            }
            if (ipAddrBoxInNetwork.Enabled)
            {
                foreach (AccessControlListSettingData.Node tmp in currentList)
                {
                    if (tmp.NodeTypeFlag == Common.CFGACLNodeTypes.CFG_ACLNODETYPE_NET
                        && tmp.Subnet.SubnetAddr == ipAddrBoxInNetwork.IPCode
                        && tmp.Subnet.SubnetMask == MaskBoxInNetwork.IPCode)
                    {
                        ipAddrBoxInNetwork.setWarning(212);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 检测网络和子网的位数是否匹配
        /// </summary>
        /// <returns></returns>
        private bool CheckNetworkAndSubnet()
        {
            if (ipAddrBoxInNetwork.Enabled && MaskBoxInNetwork.Enabled && (ipAddrBoxInNetwork.IPCode & MaskBoxInNetwork.IPCode) != ipAddrBoxInNetwork.IPCode)
            {
                ipAddrBoxInNetwork.setWarning(206);
                MaskBoxInNetwork.setWarning(206);
                return false;
            }
            return true;
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioButtonIP;
        private System.Windows.Forms.RadioButton radioButtonNetwork;
        private YFGWIPAddrBox ipAddrBoxInIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private YFGWIPAddrBox ipAddrBoxInNetwork;
        private YFGWMaskBox MaskBoxInNetwork;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton routes Enter to buttonOK, so Enter runs the same validation; buttonCancel
        /// carries DialogResult.Cancel and closes the dialog without any check.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonIP = new System.Windows.Forms.RadioButton();
            this.radioButtonNetwork = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.MaskBoxInNetwork = new YFGWMaskBox();
            this.ipAddrBoxInNetwork = new YFGWIPAddrBox();
            this.ipAddrBoxInIP = new YFGWIPAddrBox();
            this.SuspendLayout();
            // 
            // radioButtonIP
            // 
            this.radioButtonIP.AutoSize = true;
            this.radioButtonIP.Location = new System.Drawing.Point(36, 25);
            this.radioButtonIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonIP.Name = "radioButtonIP";
            this.radioButtonIP.Size = new System.Drawing.Size(80, 19);
            this.radioButtonIP.TabIndex = 0;
            this.radioButtonIP.TabStop = true;
            this.radioButtonIP.Text = "IP Address";
            this.radioButtonIP.UseVisualStyleBackColor = true;
            this.radioButtonIP.CheckedChanged += new System.EventHandler(this.radioButtonNodeType_CheckedChanged);
            // 
            // radioButtonNetwork
            // 
            this.radioButtonNetwork.AutoSize = true;
            this.radioButtonNetwork.Location = new System.Drawing.Point(36, 116);
            this.radioButtonNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonNetwork.Name = "radioButtonNetwork";
            this.radioButtonNetwork.Size = new System.Drawing.Size(70, 19);
            this.radioButtonNetwork.TabIndex = 2;
            this.radioButtonNetwork.TabStop = true;
            this.radioButtonNetwork.Text = "Network";
            this.radioButtonNetwork.UseVisualStyleBackColor = true;
            this.radioButtonNetwork.CheckedChanged += new System.EventHandler(this.radioButtonNodeType_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Network Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Subnet Mask";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(50, 252);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(236, 252);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // MaskBoxInNetwork
            // 
            this.MaskBoxInNetwork.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaskBoxInNetwork.IPCode = ((uint)(0u));
            this.MaskBoxInNetwork.Location = new System.Drawing.Point(162, 198);
            this.MaskBoxInNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaskBoxInNetwork.Name = "MaskBoxInNetwork";
            this.MaskBoxInNetwork.Size = new System.Drawing.Size(198, 22);
            this.MaskBoxInNetwork.TabIndex = 4;
            // 
            // ipAddrBoxInNetwork
            // 
            this.ipAddrBoxInNetwork.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddrBoxInNetwork.ForeColor = System.Drawing.Color.Black;
            this.ipAddrBoxInNetwork.IPCode = ((uint)(0u));
            this.ipAddrBoxInNetwork.Location = new System.Drawing.Point(162, 157);
            this.ipAddrBoxInNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipAddrBoxInNetwork.Name = "ipAddrBoxInNetwork";
            this.ipAddrBoxInNetwork.Size = new System.Drawing.Size(198, 22);
            this.ipAddrBoxInNetwork.TabIndex = 3;
            // 
            // ipAddrBoxInIP
            // 
            this.ipAddrBoxInIP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipAddrBoxInIP.ForeColor = System.Drawing.Color.Black;
            this.ipAddrBoxInIP.IPCode = ((uint)(0u));
            this.ipAddrBoxInIP.Location = new System.Drawing.Point(162, 60);
            this.ipAddrBoxInIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipAddrBoxInIP.Name = "ipAddrBoxInIP";
            this.ipAddrBoxInIP.Size = new System.Drawing.Size(198, 22);
            this.ipAddrBoxInIP.TabIndex = 1;
            // 
            // ACLNodeSettingWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 299);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.MaskBoxInNetwork);
            this.Controls.Add(this.ipAddrBoxInNetwork);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ipAddrBoxInIP);
            this.Controls.Add(this.radioButtonNetwork);
            this.Controls.Add(this.radioButtonIP);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ACLNodeSettingWnd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Access List";
            this.Load += new System.EventHandler(this.ACLNodeSettingWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
