namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class OperationModeSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioButtonEasyMode = new System.Windows.Forms.RadioButton();
            this.radioButtonExpertMode = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxMode);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Operation Mode";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.radioButtonEasyMode);
            this.groupBoxMode.Controls.Add(this.radioButtonExpertMode);
            this.groupBoxMode.Location = new System.Drawing.Point(20, 20);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(360, 110);
            this.groupBoxMode.TabIndex = 0;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Operation Mode";
            // 
            // radioButtonEasyMode
            // 
            this.radioButtonEasyMode.AutoSize = true;
            this.radioButtonEasyMode.Location = new System.Drawing.Point(20, 30);
            this.radioButtonEasyMode.Name = "radioButtonEasyMode";
            this.radioButtonEasyMode.TabIndex = 0;
            this.radioButtonEasyMode.Text = "Easy mode";
            // 
            // radioButtonExpertMode
            // 
            this.radioButtonExpertMode.AutoSize = true;
            this.radioButtonExpertMode.Location = new System.Drawing.Point(20, 65);
            this.radioButtonExpertMode.Name = "radioButtonExpertMode";
            this.radioButtonExpertMode.TabIndex = 1;
            this.radioButtonExpertMode.Text = "Expert mode";
            // 
            // OperationModeSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl1);
            this.Name = "OperationModeSetting";
            this.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioButtonEasyMode;
        private System.Windows.Forms.RadioButton radioButtonExpertMode;
    }
}
