using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
	/// <summary>
	/// 	Interface window for Backbone router setting.
	/// </summary>
	public class BBRSettingWnd : Form
	{
		private enum DuocastItemType
		{
			none,
			single,
			pair
		}

		private bool isUseInArea;

		private Subnet.BBR currentBBR;

		private LocalData currentData;

		private byte currentduocastGroupIndex;

		private int addBBRNum;

		private Subnet currentSubnet;

		private Dictionary<string, DuocastItemType> duocastItemDic = new Dictionary<string, DuocastItemType>();

		private bool lockUsedInComboBoxSelecetChanged = true;

		private IContainer components;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private Label labelRedInfoForPresetJoinkey;

		private TextBox textBoxPassword;

		private TextBox textBoxDevTag;

		private Label label1;

		private WarningIcon warningIconPassword;

		private WarningIcon warningIconDevTag;

		private Label label2;

		private Button buttonCancel;

		private Button buttonOK;

		private ComboBox comboBoxModel;

		private Label label3;

		private ComboBox comboBoxGroupID;

		private Label label7;

		private CheckBox checkBoxDefaultPasswordON;

		private Label label4;

		private YFGWIPAddrBox ipAddrBoxBBRIP;

		private Label label6;

		private TextBox textBoxNetworkID;

		private Label label5;

		public BBRSettingWnd(Subnet.BBR bbr, LocalData currentData, Subnet net, bool isNewBBR, bool isUseInArea)
		{
			InitializeComponent();
			comboBoxModel.Items.Add(CFGModelTypes.YFGW410);
			currentBBR = bbr;
			this.currentData = currentData;
			currentSubnet = net;
			textBoxDevTag.Text = bbr.BBRTag;
			comboBoxModel.SelectedItem = bbr.ModelType;
			textBoxNetworkID.Text = currentSubnet.SubnetInfor.SubnetID.ToString();
			ipAddrBoxBBRIP.IPCode = bbr.IPAddr;
			checkBoxDefaultPasswordON.Checked = bbr.DefaultPasswordEnabled;
			textBoxPassword.Text = bbr.Password;
			textBoxDevTag.ReadOnly = !isNewBBR;
			textBoxPassword.Enabled = !bbr.DefaultPasswordEnabled;
			ipAddrBoxBBRIP.Enabled = !currentData.Interface.BackboneIF.AutoAllocAddrEnabled;
			currentduocastGroupIndex = currentBBR.DuocastGroupIndex;
			UpdateItemInComboBoxGroupID();
			if (isNewBBR)
			{
				addBBRNum = 1;
			}
			else
			{
				addBBRNum = 0;
			}
			if (isUseInArea)
			{
				UpdateForAreaUse();
			}
			this.isUseInArea = isUseInArea;
			textBoxDevTag.ContextMenuStrip = copypasteContex.GetCopyPasteMenu();
			textBoxDevTag.ContextMenuStrip.Items[0].Click += OnCopyMenuItem_Click;
			textBoxDevTag.ContextMenuStrip.Items[1].Click += OnPasteMenuItem_Click;
		}

		private void OnCopyMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				string text = textBoxDevTag.SelectedText;
				Clipboard.SetData(DataFormats.Text, text);
			}
			catch (Exception ex)
			{
				Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
				Logger.Putlog(ex.Message, LogLevel.ERROR);
				Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
			}
		}

		private void OnPasteMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (copypasteContex.checkClipBoard())
				{
					SendKeys.Send(Clipboard.GetText());
				}
			}
			catch (Exception ex)
			{
				Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
				Logger.Putlog(ex.Message, LogLevel.ERROR);
				Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
			}
		}

		private void UpdateForAreaUse()
		{
			textBoxNetworkID.ReadOnly = true;
			textBoxDevTag.ReadOnly = true;
			comboBoxModel.Enabled = false;
			comboBoxGroupID.Enabled = false;
			ipAddrBoxBBRIP.Enabled = false;
			checkBoxDefaultPasswordON.Enabled = false;
			textBoxPassword.ReadOnly = true;
		}

		private void UpdateItemInComboBoxGroupID()
		{
			comboBoxGroupID.Items.Clear();
			duocastItemDic.Clear();
			comboBoxGroupID.Items.Add("");
			for (byte b = 1; b <= 8; b = (byte)(b + 1))
			{
				string item = CreateItemForComboBoxGroupID(b);
				comboBoxGroupID.Items.Add(item);
			}
			comboBoxGroupID.SelectedIndex = currentduocastGroupIndex;
		}

		private string CreateItemForComboBoxGroupID(byte index)
		{
			string text = StringFunc.GetDuocastGroupIDFromIndex(index);
			string text2 = "";
			byte b = 0;
			using (List<Subnet.BBR>.Enumerator enumerator = currentSubnet.BBRList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Subnet.BBR current = enumerator.Current;
					if (current.DuocastGroupIndex == index && current != currentBBR)
					{
						b = (byte)(b + 1);
						text2 = current.BBRTag;
					}
				}
			}
			if (index == currentduocastGroupIndex)
			{
				b = (byte)(b + 1);
				text2 = textBoxDevTag.Text;
			}
			switch (b)
			{
			case 0:
				duocastItemDic.Add(text, DuocastItemType.none);
				break;
			case 1:
				text = text + ":" + text2;
				duocastItemDic.Add(text, DuocastItemType.single);
				break;
			case 2:
				text += ":Reserved";
				duocastItemDic.Add(text, DuocastItemType.pair);
				break;
			}
			return text;
		}

		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			if (isUseInArea)
			{
				base.DialogResult = DialogResult.OK;
				return;
			}
			if (!ErrorCheck())
			{
				return;
			}
			currentBBR.BBRTag = textBoxDevTag.Text;
			currentBBR.ModelType = (CFGModelTypes)comboBoxModel.SelectedItem;
			currentBBR.DuocastGroupIndex = GetDuocastGroupIndexFromString((string)comboBoxGroupID.SelectedItem);
			currentBBR.IPAddr = ipAddrBoxBBRIP.IPCode;
			currentBBR.DefaultPasswordEnabled = checkBoxDefaultPasswordON.Checked;
			currentBBR.Password = textBoxPassword.Text;
			base.DialogResult = DialogResult.OK;
		}

		private bool ErrorCheck()
		{
			if (!CheckBBRTag())
			{
				return false;
			}
			if (!CheckBBRIpAddr())
			{
				return false;
			}
			if (!CheckBBRNum())
			{
				return false;
			}
			return true;
		}

		private bool CheckBBRNum()
		{
			bool result = true;
			int num = ToolAndSysNumCheckFunc.CheckBBRToolNumIn410(GetAllBBRNum(), addBBRNum);
			if (num == 0)
			{
				num = ToolAndSysNumCheckFunc.CheckBBRToolNumInSubnet(GetSubnetBBRNum(), addBBRNum, currentData.OperationMode.ModeTypeFlag);
			}
			if (num != 0)
			{
				string errorString = CFGErrorHandler.GetErrorString(num);
				YFGWMessageBox.Show(MessageType.Warning, errorString);
				result = false;
			}
			return result;
		}

		private int GetAllBBRNum()
		{
			int num = 0;
			using (List<Subnet>.Enumerator enumerator = currentData.ISANetwork.SubnetList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Subnet current = enumerator.Current;
					num += current.BBRList.Count;
				}
			}
			return num;
		}

		private int GetSubnetBBRNum()
		{
			return currentSubnet.BBRList.Count;
		}

		private bool CheckBBRTag()
		{
			if (textBoxDevTag.Text == "")
			{
				warningIconDevTag.Set(201);
				return false;
			}
			if (!checkBoxDefaultPasswordON.Checked && textBoxPassword.Text == "")
			{
				warningIconPassword.Set(101);
				return false;
			}
			if (textBoxDevTag.Text.Length < Encoding.Default.GetByteCount(textBoxDevTag.Text))
			{
				warningIconDevTag.Set(102);
				return false;
			}
			if (textBoxDevTag.Text == currentData.YFGW410Settings.DeviceTag)
			{
				warningIconDevTag.Set(404);
				return false;
			}
			using (List<Subnet>.Enumerator enumerator = currentData.ISANetwork.SubnetList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Subnet current = enumerator.Current;
					foreach (Subnet.BBR bBR in current.BBRList)
					{
						if (bBR != currentBBR && bBR.BBRTag == textBoxDevTag.Text)
						{
							warningIconDevTag.Set(404);
							return false;
						}
					}
					foreach (Subnet.FieldDev fieldDev in current.FieldDevList)
					{
						if (fieldDev.DevTag == textBoxDevTag.Text)
						{
							warningIconDevTag.Set(404);
							return false;
						}
					}
				}
			}
			return true;
		}

		private bool CheckBBRIpAddr()
		{
			if (!IPAndMaskFunc.CheckIPBox(ipAddrBoxBBRIP))
			{
				return false;
			}
			if (!CheckBBRIpAddrIsNotExist())
			{
				ipAddrBoxBBRIP.setWarning(205);
				return false;
			}
			return true;
		}

		private bool CheckBBRIpAddrIsNotExist()
		{
			using (List<Subnet>.Enumerator enumerator = currentData.ISANetwork.SubnetList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Subnet current = enumerator.Current;
					foreach (Subnet.BBR bBR in current.BBRList)
					{
						if (bBR != currentBBR && bBR.IPAddr == ipAddrBoxBBRIP.IPCode)
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		private bool CheckBBRIpAddrIsInSameSubnet()
		{
			uint num = currentData.Interface.BackboneIF.IPAddr.X & currentData.Interface.BackboneIF.SubnetMask;
			uint num2 = ipAddrBoxBBRIP.IPCode & currentData.Interface.BackboneIF.SubnetMask;
			if (num == num2)
			{
				return true;
			}
			return false;
		}

		private void OnComboBoxGroupID_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lockUsedInComboBoxSelecetChanged)
			{
				lockUsedInComboBoxSelecetChanged = false;
				if (CheckComboBoxGroupIDSelectItem((string)comboBoxGroupID.SelectedItem))
				{
					currentduocastGroupIndex = (byte)comboBoxGroupID.SelectedIndex;
				}
				UpdateItemInComboBoxGroupID();
				lockUsedInComboBoxSelecetChanged = true;
			}
		}

		private bool CheckComboBoxGroupIDSelectItem(string item)
		{
			if (item != "")
			{
				if (duocastItemDic[item] == DuocastItemType.pair && currentduocastGroupIndex != GetDuocastGroupIndexFromString(item))
				{
					return false;
				}
				return true;
			}
			return true;
		}

		private byte GetDuocastGroupIndexFromString(string item)
		{
			if (item != "")
			{
				ASCIIEncoding aSCIIEncoding = new ASCIIEncoding();
				return (byte)(aSCIIEncoding.GetBytes(item)[0] - 64);
			}
			return 0;
		}

		private void OnCheckBoxDefaultPasswordON_CheckedChanged(object sender, EventArgs e)
		{
			textBoxPassword.Enabled = !checkBoxDefaultPasswordON.Checked;
		}

		private void OnTextBoxDevTag_TextChanged(object sender, EventArgs e)
		{
			warningIconDevTag.Clear();
			UpdateItemInComboBoxGroupID();
		}

		private void OnTextBoxPassword_TextChanged(object sender, EventArgs e)
		{
			warningIconPassword.Clear();
		}

		private void OnTextBoxDevTag_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!textBoxDevTag.ReadOnly && !InputCheckFunc.DevTagCheck(sender, e))
			{
				e.Handled = true;
			}
		}

		private void OnTextBoxPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!InputCheckFunc.PassWordCheck(sender, e))
			{
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			labelRedInfoForPresetJoinkey = new Label();
			textBoxPassword = new TextBox();
			textBoxDevTag = new TextBox();
			label1 = new Label();
			warningIconPassword = new WarningIcon();
			warningIconDevTag = new WarningIcon();
			label2 = new Label();
			buttonCancel = new Button();
			buttonOK = new Button();
			comboBoxModel = new ComboBox();
			label3 = new Label();
			comboBoxGroupID = new ComboBox();
			label7 = new Label();
			checkBoxDefaultPasswordON = new CheckBox();
			label4 = new Label();
			ipAddrBoxBBRIP = new YFGWIPAddrBox();
			label6 = new Label();
			textBoxNetworkID = new TextBox();
			label5 = new Label();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			SuspendLayout();
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Location = new Point(0, 0);
			tabControl1.Margin = new Padding(3, 4, 3, 4);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(551, 426);
			tabControl1.TabIndex = 0;
			tabControl1.TabStop = false;
			tabPage1.BorderStyle = BorderStyle.FixedSingle;
			tabPage1.Controls.Add(labelRedInfoForPresetJoinkey);
			tabPage1.Controls.Add(textBoxPassword);
			tabPage1.Controls.Add(textBoxDevTag);
			tabPage1.Controls.Add(label1);
			tabPage1.Controls.Add(warningIconPassword);
			tabPage1.Controls.Add(warningIconDevTag);
			tabPage1.Controls.Add(label2);
			tabPage1.Controls.Add(buttonCancel);
			tabPage1.Controls.Add(buttonOK);
			tabPage1.Controls.Add(comboBoxModel);
			tabPage1.Controls.Add(label3);
			tabPage1.Controls.Add(comboBoxGroupID);
			tabPage1.Controls.Add(label7);
			tabPage1.Controls.Add(checkBoxDefaultPasswordON);
			tabPage1.Controls.Add(label4);
			tabPage1.Controls.Add(ipAddrBoxBBRIP);
			tabPage1.Controls.Add(label6);
			tabPage1.Controls.Add(textBoxNetworkID);
			tabPage1.Controls.Add(label5);
			tabPage1.Location = new Point(4, 24);
			tabPage1.Margin = new Padding(3, 4, 3, 4);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3, 4, 3, 4);
			tabPage1.Size = new Size(543, 398);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "General Settings";
			tabPage1.UseVisualStyleBackColor = true;
			labelRedInfoForPresetJoinkey.AutoSize = true;
			labelRedInfoForPresetJoinkey.BackColor = Color.Transparent;
			labelRedInfoForPresetJoinkey.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			labelRedInfoForPresetJoinkey.ForeColor = Color.Red;
			labelRedInfoForPresetJoinkey.Location = new Point(196, 4);
			labelRedInfoForPresetJoinkey.Name = "labelRedInfoForPresetJoinkey";
			labelRedInfoForPresetJoinkey.Size = new Size(214, 15);
			labelRedInfoForPresetJoinkey.TabIndex = 0;
			labelRedInfoForPresetJoinkey.Text = "Required to restart Backbone Router";
			textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
			textBoxPassword.ForeColor = Color.Black;
			textBoxPassword.Location = new Point(267, 281);
			textBoxPassword.Margin = new Padding(3, 4, 3, 4);
			textBoxPassword.MaxLength = 16;
			textBoxPassword.Name = "textBoxPassword";
			textBoxPassword.PasswordChar = '*';
			textBoxPassword.ShortcutsEnabled = false;
			textBoxPassword.Size = new Size(159, 23);
			textBoxPassword.TabIndex = 4;
			textBoxPassword.TextChanged += OnTextBoxPassword_TextChanged;
			textBoxPassword.KeyPress += OnTextBoxPassword_KeyPress;
			textBoxDevTag.BorderStyle = BorderStyle.FixedSingle;
			textBoxDevTag.CharacterCasing = CharacterCasing.Upper;
			textBoxDevTag.ForeColor = Color.Black;
			textBoxDevTag.Location = new Point(267, 81);
			textBoxDevTag.Margin = new Padding(3, 4, 3, 4);
			textBoxDevTag.MaxLength = 16;
			textBoxDevTag.Name = "textBoxDevTag";
			textBoxDevTag.Size = new Size(159, 23);
			textBoxDevTag.TabIndex = 0;
			textBoxDevTag.TextChanged += OnTextBoxDevTag_TextChanged;
			textBoxDevTag.KeyPress += OnTextBoxDevTag_KeyPress;
			label1.AutoSize = true;
			label1.Location = new Point(68, 88);
			label1.Name = "label1";
			label1.Size = new Size(65, 15);
			label1.TabIndex = 0;
			label1.Text = "Device Tag";
			warningIconPassword.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			warningIconPassword.Location = new Point(443, 284);
			warningIconPassword.Margin = new Padding(3, 4, 3, 4);
			warningIconPassword.Name = "warningIconPassword";
			warningIconPassword.Size = new Size(19, 18);
			warningIconPassword.TabIndex = 9;
			warningIconDevTag.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			warningIconDevTag.Location = new Point(443, 84);
			warningIconDevTag.Margin = new Padding(3, 4, 3, 4);
			warningIconDevTag.Name = "warningIconDevTag";
			warningIconDevTag.Size = new Size(19, 18);
			warningIconDevTag.TabIndex = 0;
			warningIconDevTag.TabStop = false;
			label2.AutoSize = true;
			label2.Location = new Point(68, 122);
			label2.Name = "label2";
			label2.Size = new Size(41, 15);
			label2.TabIndex = 0;
			label2.Text = "Model";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(324, 335);
			buttonCancel.Margin = new Padding(3, 4, 3, 4);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(100, 38);
			buttonCancel.TabIndex = 6;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonOK.Location = new Point(98, 335);
			buttonOK.Margin = new Padding(3, 4, 3, 4);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(100, 38);
			buttonOK.TabIndex = 5;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += OnButtonOK_Click;
			comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxModel.ForeColor = Color.Black;
			comboBoxModel.FormattingEnabled = true;
			comboBoxModel.Location = new Point(267, 120);
			comboBoxModel.Margin = new Padding(3, 4, 3, 4);
			comboBoxModel.Name = "comboBoxModel";
			comboBoxModel.Size = new Size(159, 23);
			comboBoxModel.TabIndex = 1;
			label3.AutoSize = true;
			label3.Location = new Point(68, 162);
			label3.Name = "label3";
			label3.Size = new Size(64, 15);
			label3.TabIndex = 0;
			label3.Text = "Duocast ID";
			comboBoxGroupID.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxGroupID.ForeColor = Color.Black;
			comboBoxGroupID.FormattingEnabled = true;
			comboBoxGroupID.Location = new Point(267, 154);
			comboBoxGroupID.Margin = new Padding(3, 4, 3, 4);
			comboBoxGroupID.Name = "comboBoxGroupID";
			comboBoxGroupID.Size = new Size(159, 23);
			comboBoxGroupID.TabIndex = 2;
			comboBoxGroupID.SelectedIndexChanged += OnComboBoxGroupID_SelectedIndexChanged;
			label7.AutoSize = true;
			label7.Location = new Point(68, 286);
			label7.Name = "label7";
			label7.Size = new Size(57, 15);
			label7.TabIndex = 1;
			label7.Text = "Password";
			checkBoxDefaultPasswordON.AutoSize = true;
			checkBoxDefaultPasswordON.Checked = true;
			checkBoxDefaultPasswordON.CheckState = CheckState.Checked;
			checkBoxDefaultPasswordON.Location = new Point(267, 242);
			checkBoxDefaultPasswordON.Margin = new Padding(3, 4, 3, 4);
			checkBoxDefaultPasswordON.Name = "checkBoxDefaultPasswordON";
			checkBoxDefaultPasswordON.Size = new Size(15, 14);
			checkBoxDefaultPasswordON.TabIndex = 6;
			checkBoxDefaultPasswordON.TabStop = false;
			checkBoxDefaultPasswordON.UseVisualStyleBackColor = true;
			checkBoxDefaultPasswordON.CheckedChanged += OnCheckBoxDefaultPasswordON_CheckedChanged;
			label4.AutoSize = true;
			label4.Location = new Point(66, 50);
			label4.Name = "label4";
			label4.Size = new Size(66, 15);
			label4.TabIndex = 0;
			label4.Text = "Network ID";
			ipAddrBoxBBRIP.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ipAddrBoxBBRIP.ForeColor = Color.Black;
			ipAddrBoxBBRIP.IPCode = 0u;
			ipAddrBoxBBRIP.Location = new Point(267, 199);
			ipAddrBoxBBRIP.Margin = new Padding(3, 4, 3, 4);
			ipAddrBoxBBRIP.Name = "ipAddrBoxBBRIP";
			ipAddrBoxBBRIP.Size = new Size(198, 22);
			ipAddrBoxBBRIP.TabIndex = 3;
			label6.AutoSize = true;
			label6.Location = new Point(68, 242);
			label6.Name = "label6";
			label6.Size = new Size(159, 15);
			label6.TabIndex = 0;
			label6.Text = "Use factory default password";
			textBoxNetworkID.BackColor = SystemColors.Control;
			textBoxNetworkID.BorderStyle = BorderStyle.FixedSingle;
			textBoxNetworkID.ForeColor = Color.Black;
			textBoxNetworkID.Location = new Point(266, 42);
			textBoxNetworkID.Margin = new Padding(3, 4, 3, 4);
			textBoxNetworkID.MaxLength = 16;
			textBoxNetworkID.Name = "textBoxNetworkID";
			textBoxNetworkID.ReadOnly = true;
			textBoxNetworkID.Size = new Size(159, 23);
			textBoxNetworkID.TabIndex = 0;
			textBoxNetworkID.TabStop = false;
			label5.AutoSize = true;
			label5.Location = new Point(68, 202);
			label5.Name = "label5";
			label5.Size = new Size(62, 15);
			label5.TabIndex = 0;
			label5.Text = "IP Address";
			AcceptButton = buttonOK;
			AutoScaleDimensions = new SizeF(7f, 15f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(549, 426);
			Controls.Add(tabControl1);
			Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ForeColor = Color.Black;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Margin = new Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "BBRSettingWnd";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Backbone Router Settings";
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
