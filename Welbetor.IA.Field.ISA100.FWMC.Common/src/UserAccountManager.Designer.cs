namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    partial class UserAccountManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.listViewUsers = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.warningIconTextBoxUserName = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPwd = new System.Windows.Forms.TextBox();
            this.warningIconTextBoxPwd = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxConfirmPwd = new System.Windows.Forms.TextBox();
            this.warningIconTextBoxConfirmPwd = new Welbetor.IA.Field.ISA100.FWMC.Common.WarningIcon();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 26);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Users:";
            // 
            // listViewUsers
            // 
            this.listViewUsers.Location = new System.Drawing.Point(120, 23);
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.Size = new System.Drawing.Size(417, 150);
            this.listViewUsers.TabIndex = 1;
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.HideSelection = false;
            this.listViewUsers.MultiSelect = false;
            this.listViewUsers.UseCompatibleStateImageBehavior = false;
            this.listViewUsers.View = System.Windows.Forms.View.Details;
            this.listViewUsers.Columns.Add("User Name", 120);
            this.listViewUsers.Columns.Add("Group", 100);
            this.listViewUsers.Columns.Add("Description", 160);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 193);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "User Name:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(120, 190);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(400, 23);
            this.textBoxUserName.TabIndex = 2;
            this.textBoxUserName.MaxLength = 16;
            this.textBoxUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UserName_KeyPress);
            // 
            // warningIconTextBoxUserName
            // 
            this.warningIconTextBoxUserName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconTextBoxUserName.Location = new System.Drawing.Point(524, 193);
            this.warningIconTextBoxUserName.Name = "warningIconTextBoxUserName";
            this.warningIconTextBoxUserName.Size = new System.Drawing.Size(16, 15);
            this.warningIconTextBoxUserName.TabIndex = 103;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 233);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "Password:";
            // 
            // textBoxPwd
            // 
            this.textBoxPwd.Location = new System.Drawing.Point(120, 230);
            this.textBoxPwd.Name = "textBoxPwd";
            this.textBoxPwd.Size = new System.Drawing.Size(400, 23);
            this.textBoxPwd.TabIndex = 3;
            this.textBoxPwd.MaxLength = 16;
            this.textBoxPwd.UseSystemPasswordChar = true;
            this.textBoxPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Passwd_KeyPress);
            // 
            // warningIconTextBoxPwd
            // 
            this.warningIconTextBoxPwd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconTextBoxPwd.Location = new System.Drawing.Point(524, 233);
            this.warningIconTextBoxPwd.Name = "warningIconTextBoxPwd";
            this.warningIconTextBoxPwd.Size = new System.Drawing.Size(16, 15);
            this.warningIconTextBoxPwd.TabIndex = 104;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 273);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Confirm:";
            // 
            // textBoxConfirmPwd
            // 
            this.textBoxConfirmPwd.Location = new System.Drawing.Point(120, 270);
            this.textBoxConfirmPwd.Name = "textBoxConfirmPwd";
            this.textBoxConfirmPwd.Size = new System.Drawing.Size(400, 23);
            this.textBoxConfirmPwd.TabIndex = 4;
            this.textBoxConfirmPwd.MaxLength = 16;
            this.textBoxConfirmPwd.UseSystemPasswordChar = true;
            this.textBoxConfirmPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Passwd_KeyPress);
            // 
            // warningIconTextBoxConfirmPwd
            // 
            this.warningIconTextBoxConfirmPwd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.warningIconTextBoxConfirmPwd.Location = new System.Drawing.Point(524, 273);
            this.warningIconTextBoxConfirmPwd.Name = "warningIconTextBoxConfirmPwd";
            this.warningIconTextBoxConfirmPwd.Size = new System.Drawing.Size(16, 15);
            this.warningIconTextBoxConfirmPwd.TabIndex = 105;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 313);
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            this.label5.Text = "Group:";
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.Location = new System.Drawing.Point(120, 310);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(400, 23);
            this.comboBoxGroup.TabIndex = 5;
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 353);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Description:";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(120, 350);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(400, 23);
            this.textBoxDescription.TabIndex = 6;
            this.textBoxDescription.MaxLength = 63;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(90, 400);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 38);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(230, 400);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 38);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(370, 400);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 38);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // UserAccountManager
            // 
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 455);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBoxGroup);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.warningIconTextBoxConfirmPwd);
            this.Controls.Add(this.textBoxConfirmPwd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.warningIconTextBoxPwd);
            this.Controls.Add(this.textBoxPwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.warningIconTextBoxUserName);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listViewUsers);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAccountManager";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User Account Manager";
            this.Load += new System.EventHandler(this.UserAccountManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listViewUsers;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxUserName;
        private WarningIcon warningIconTextBoxUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPwd;
        private WarningIcon warningIconTextBoxPwd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxConfirmPwd;
        private WarningIcon warningIconTextBoxConfirmPwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonCancel;
    }
}
