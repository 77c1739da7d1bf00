/*
 * A modal dialog that edits one field device's role and its primary and secondary parent routers
 * within a subnet. The constructor builds the controls, then UpdateGUI fills the router and role
 * lists and selects the device's stored values. Router choices come from the subnet's BBR list and
 * from other router-capable field devices. Any parenthesised suffix is stripped back to a bare tag
 * both when matching stored tags and when saving. Any router combo change records the subnet ID in
 * the shared local data.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
	/// <summary>
	/// Edits the role and parent routers of one field device in a subnet.
	/// </summary>
	public class AreaFieldDevSettingWnd : Form
	{
		/// <summary>
		/// InitializeComponent wires the SelectedIndexChanged handlers first, and those handlers
		/// read the fields. So the three fields must be assigned before UpdateGUI makes its
		/// selections.
		/// </summary>
		public AreaFieldDevSettingWnd(Subnet.FieldDev currentDev, Subnet currentSubnet, LocalData currentData)
		{
			this.InitializeComponent();
			this.currentDev = currentDev;
			this.currentData = currentData;
			this.currentSubnet = currentSubnet;
			this.UpdateGUI();
		}


		private void UpdateGUI()
		{
			// Items must be filled before UpdateGUI sets SelectedItem, because a value not in
			// Items gives no selection.
			this.SetItemsForPrimaryAndSecondary();
			this.SetItemsForDevRole();
			// The tag combo is disabled, so the tag is shown but cannot be edited here.
			this.textBoxSubnetID.Text = this.currentSubnet.SubnetInfor.SubnetID.ToString();
			this.comboBoxDevTag.Text = this.currentDev.DevTag;
			this.comboBoxDevRole.SelectedItem = StringFunc.GetStringFromFieldDevRole(this.currentDev.DevRole);
			this.comboBoxPrimary.SelectedItem = this.GetItemByPrimaryOrSecondary(this.currentDev.PrimaryParentTag);
			this.comboBoxSecondary.SelectedItem = this.GetItemByPrimaryOrSecondary(this.currentDev.SecondaryParentTag);
		}


		private void OnButtonOK_Click(object sender, EventArgs e)
		{
			// The device is only written when the check passes; otherwise the dialog stays open
			// with the warning shown.
			if (this.ErrorCheck())
			{
				this.currentDev.DevRole = StringFunc.GetFieldDevRoleFromString((string)this.comboBoxDevRole.SelectedItem);
				// The selected item is turned back into a bare tag, so the blank item stores "" as
				// the parent.
				this.currentDev.PrimaryParentTag = this.GetDevTagFromItemForPrimaryAndSecondary((string)this.comboBoxPrimary.SelectedItem);
				this.currentDev.SecondaryParentTag = this.GetDevTagFromItemForPrimaryAndSecondary((string)this.comboBoxSecondary.SelectedItem);
				// Setting DialogResult on a modal form closes it and returns OK to the caller.
				base.DialogResult = DialogResult.OK;
			}
		}


		private void SetItemsForDevRole()
		{
			// A device in the IO-allowed role or with raw value 32770 can only switch between "IO"
			// and "IO(Auto)". A router-capable device can only switch between "Router" and
			// "IO+Router". Any other role leaves the list empty, so no role gets selected.
			if (this.currentDev.DevRole == CFGFieldDevRoles.FIELD_DEV_ROLE_IO_ALLOWED || (int)this.currentDev.DevRole == 32770)
			{
				this.comboBoxDevRole.Items.Add("IO");
				this.comboBoxDevRole.Items.Add("IO(Auto)");
				return;
			}
			if (this.currentDev.DevRole == CFGFieldDevRoles.FIELD_DEV_ROLE_ROUTER_ALLOWED || this.currentDev.DevRole == CFGFieldDevRoles.FIELD_DEV_ROLE_IO_ROUTER_ALLOWED)
			{
				this.comboBoxDevRole.Items.Add("Router");
				this.comboBoxDevRole.Items.Add("IO+Router");
			}
		}


		private void SetItemsForPrimaryAndSecondary()
		{
			List<string> list = this.GetAllRoutersTag();
			AreaFunc.SortForStringList(ref list);
			foreach (string text in list)
			{
				// Both combos get the same strings in the same order, which
				// GetItemByPrimaryOrSecondary and CheckPrimaryAndSecondary rely on.
				this.comboBoxPrimary.Items.Add(text);
				this.comboBoxSecondary.Items.Add(text);
			}
		}


		private List<string> GetAllRoutersTag()
		{
			List<string> list;
			try
			{
				list = new List<string>();
				// The blank first entry stands for no router; the "IO(Auto)" handler selects index
				// 0 to clear both parents.
				list.Add("");
				foreach (Subnet.BBR bbr in this.currentSubnet.BBRList)
				{
					// A BBR with a non-empty group ID is listed as its tag followed by that ID in
					// parentheses.
					string duocastGroupIDFromIndex = StringFunc.GetDuocastGroupIDFromIndex(bbr.DuocastGroupIndex);
					if (duocastGroupIDFromIndex == "")
					{
						list.Add(bbr.BBRTag);
					}
					else
					{
						list.Add(bbr.BBRTag + "(" + duocastGroupIDFromIndex + ")");
					}
				}
				foreach (Subnet.FieldDev fieldDev in this.currentSubnet.FieldDevList)
				{
					// The device being edited is left out so it cannot be offered as its own
					// parent.
					if (fieldDev != this.currentDev && (fieldDev.DevRole == CFGFieldDevRoles.FIELD_DEV_ROLE_ROUTER_ALLOWED || fieldDev.DevRole == CFGFieldDevRoles.FIELD_DEV_ROLE_IO_ROUTER_ALLOWED))
					{
						list.Add(fieldDev.DevTag);
					}
				}
			}
			catch (OutOfMemoryException ex)
			{
				// On OutOfMemoryException the error and stack trace are logged and null is
				// returned instead of a list.
				Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
				Logger.Putlog(ex.Message, LogLevel.Error);
				Logger.Putlog(ex.StackTrace, LogLevel.Error);
				return null;
			}
			return list;
		}


		private string GetItemByPrimaryOrSecondary(string tag)
		{
			// Only the primary combo is searched; the result also suits the secondary combo
			// because both hold identical items.
			foreach (object obj in this.comboBoxPrimary.Items)
			{
				string text = (string)obj;
				// Matches tags ignoring case and the suffix; with no match the blank item is
				// returned, so the combo shows no router.
				if (string.Compare(this.GetDevTagFromItemForPrimaryAndSecondary(text), tag, true) == 0)
				{
					return text;
				}
			}
			return "";
		}


		private string GetDevTagFromItemForPrimaryAndSecondary(string item)
		{
			string text = item;
			// Items without "(" pass through unchanged, including the blank item.
			if (text.Contains("("))
			{
				// Drops the last three characters, which assumes the suffix added in
				// GetAllRoutersTag is "(", one character, ")"; for example "BBR1(A)" becomes
				// "BBR1".
				text = text.Substring(0, item.Length - 3);
			}
			return text;
		}


		private bool ErrorCheck()
		{
			// The router pair check is the only check run before OK writes to the device.
			return this.CheckPrimaryAndSecondary();
		}


		private bool CheckPrimaryAndSecondary()
		{
			// Passes when either router is blank or the two selections differ; only the same
			// non-blank router in both is rejected.
			if (!(this.comboBoxPrimary.Text != "") || !(this.comboBoxSecondary.Text != "") || this.comboBoxPrimary.SelectedItem != this.comboBoxSecondary.SelectedItem)
			{
				return true;
			}
			// SelectedItem values are compared as object references; this holds because both
			// combos share the same string instances. For example, "BBR1" chosen in both combos
			// fails here, and the warning appears beside the secondary combo.
			this.warningIconSecondary.Set(409);
			return false;
		}


		private void OnComboBoxDevRole_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			if (comboBox != null)
			{
				// With "IO(Auto)" both parents are cleared and locked, so OK stores blank tags for
				// them.
				if ((string)comboBox.SelectedItem == "IO(Auto)")
				{
					this.comboBoxPrimary.SelectedIndex = 0;
					this.comboBoxSecondary.SelectedIndex = 0;
					this.comboBoxPrimary.Enabled = false;
					this.comboBoxSecondary.Enabled = false;
					return;
				}
				// Leaving "IO(Auto)" restores the parents stored on the device, not any earlier
				// unsaved picks.
				this.comboBoxPrimary.SelectedItem = this.GetItemByPrimaryOrSecondary(this.currentDev.PrimaryParentTag);
				this.comboBoxSecondary.SelectedItem = this.GetItemByPrimaryOrSecondary(this.currentDev.SecondaryParentTag);
				this.comboBoxPrimary.Enabled = true;
				this.comboBoxSecondary.Enabled = true;
			}
		}


		/// <summary>
		/// Shared by both router combos, so any parent change marks this subnet as changed,
		/// including the initial selection made by UpdateGUI.
		/// </summary>
		private void OnComboBoxPrimary_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The contains check keeps each subnet ID in the list at most once.
			if (!this.currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(this.currentSubnet.SubnetInfor.SubnetID))
			{
				this.currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(this.currentSubnet.SubnetInfor.SubnetID);
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Cancel closes the form through its DialogResult. OK is the AcceptButton, so Enter also
		/// runs the check.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.textBoxSubnetID = new TextBox();
			this.comboBoxDevTag = new ComboBox();
			this.comboBoxDevRole = new ComboBox();
			this.comboBoxPrimary = new ComboBox();
			this.comboBoxSecondary = new ComboBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.warningIconSecondary = new WarningIcon();
			this.warningIconPrimayr = new WarningIcon();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(22, 31);
			this.label1.Name = "label1";
			this.label1.Size = new Size(66, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Network ID";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(22, 74);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "Device Tag";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(22, 116);
			this.label3.Name = "label3";
			this.label3.Size = new Size(68, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "Device Role";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(22, 159);
			this.label4.Name = "label4";
			this.label4.Size = new Size(86, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "Primary Router";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(22, 201);
			this.label5.Name = "label5";
			this.label5.Size = new Size(100, 15);
			this.label5.TabIndex = 0;
			this.label5.Text = "Secondary Router";
			this.textBoxSubnetID.ForeColor = Color.Black;
			this.textBoxSubnetID.Location = new Point(138, 28);
			this.textBoxSubnetID.Margin = new Padding(3, 4, 3, 4);
			this.textBoxSubnetID.Name = "textBoxSubnetID";
			this.textBoxSubnetID.ReadOnly = true;
			this.textBoxSubnetID.Size = new Size(177, 23);
			this.textBoxSubnetID.TabIndex = 1;
			this.comboBoxDevTag.Enabled = false;
			this.comboBoxDevTag.ForeColor = Color.Black;
			this.comboBoxDevTag.FormattingEnabled = true;
			this.comboBoxDevTag.Location = new Point(138, 69);
			this.comboBoxDevTag.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxDevTag.Name = "comboBoxDevTag";
			this.comboBoxDevTag.Size = new Size(177, 23);
			this.comboBoxDevTag.TabIndex = 2;
			this.comboBoxDevRole.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxDevRole.ForeColor = Color.Black;
			this.comboBoxDevRole.FormattingEnabled = true;
			this.comboBoxDevRole.Location = new Point(138, 111);
			this.comboBoxDevRole.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxDevRole.Name = "comboBoxDevRole";
			this.comboBoxDevRole.Size = new Size(177, 23);
			this.comboBoxDevRole.TabIndex = 2;
			this.comboBoxDevRole.SelectedIndexChanged += this.OnComboBoxDevRole_SelectedIndexChanged;
			this.comboBoxPrimary.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxPrimary.ForeColor = Color.Black;
			this.comboBoxPrimary.FormattingEnabled = true;
			this.comboBoxPrimary.Location = new Point(138, 154);
			this.comboBoxPrimary.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxPrimary.Name = "comboBoxPrimary";
			this.comboBoxPrimary.Size = new Size(177, 23);
			this.comboBoxPrimary.TabIndex = 2;
			this.comboBoxPrimary.SelectedIndexChanged += this.OnComboBoxPrimary_SelectedIndexChanged;
			this.comboBoxSecondary.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSecondary.ForeColor = Color.Black;
			this.comboBoxSecondary.FormattingEnabled = true;
			this.comboBoxSecondary.Location = new Point(138, 196);
			this.comboBoxSecondary.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxSecondary.Name = "comboBoxSecondary";
			this.comboBoxSecondary.Size = new Size(177, 23);
			this.comboBoxSecondary.TabIndex = 2;
			this.comboBoxSecondary.SelectedIndexChanged += this.OnComboBoxPrimary_SelectedIndexChanged;
			this.buttonOK.Location = new Point(49, 250);
			this.buttonOK.Margin = new Padding(3, 4, 3, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(100, 38);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += this.OnButtonOK_Click;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(197, 250);
			this.buttonCancel.Margin = new Padding(3, 4, 3, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(100, 38);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.warningIconSecondary.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.warningIconSecondary.Location = new Point(329, 200);
			this.warningIconSecondary.Margin = new Padding(3, 4, 3, 4);
			this.warningIconSecondary.Name = "warningIconSecondary";
			this.warningIconSecondary.Size = new Size(17, 19);
			this.warningIconSecondary.TabIndex = 4;
			this.warningIconPrimayr.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.warningIconPrimayr.Location = new Point(329, 158);
			this.warningIconPrimayr.Margin = new Padding(3, 4, 3, 4);
			this.warningIconPrimayr.Name = "warningIconPrimayr";
			this.warningIconPrimayr.Size = new Size(17, 18);
			this.warningIconPrimayr.TabIndex = 4;
			base.AcceptButton = this.buttonOK;
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(358, 308);
			base.Controls.Add(this.warningIconPrimayr);
			base.Controls.Add(this.warningIconSecondary);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOK);
			base.Controls.Add(this.comboBoxSecondary);
			base.Controls.Add(this.comboBoxPrimary);
			base.Controls.Add(this.comboBoxDevRole);
			base.Controls.Add(this.comboBoxDevTag);
			base.Controls.Add(this.textBoxSubnetID);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.ForeColor = Color.Black;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Margin = new Padding(3, 4, 3, 4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AreaFieldDevSettingWnd";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Edit Field Device";
			base.ResumeLayout(false);
			base.PerformLayout();
		}


		/// <summary>
		/// Shared data whose changed-subnet list is updated whenever a router selection changes.
		/// </summary>
		private LocalData currentData;


		/// <summary>
		/// Edited in place: OK writes the role and parent tags straight into this object.
		/// </summary>
		private Subnet.FieldDev currentDev;


		/// <summary>
		/// Supplies the subnet ID shown and the BBRs and field devices offered as routers.
		/// </summary>
		private Subnet currentSubnet;


		private IContainer components;


		private Label label1;


		private Label label2;


		private Label label3;


		private Label label4;


		private Label label5;


		private TextBox textBoxSubnetID;


		private ComboBox comboBoxDevTag;


		private ComboBox comboBoxDevRole;


		private ComboBox comboBoxPrimary;


		private ComboBox comboBoxSecondary;


		private Button buttonOK;


		private Button buttonCancel;


		private WarningIcon warningIconSecondary;


		private WarningIcon warningIconPrimayr;
	}
}
