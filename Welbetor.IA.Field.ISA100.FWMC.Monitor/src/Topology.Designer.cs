using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class Topology
    {
        ISA100GraphMapView GraphMapView;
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
            this.labelNetworkID = new System.Windows.Forms.Label();
            this.comboBoxSelectNetwork = new ComboBox();
            this.buttonConTag = new System.Windows.Forms.Button();
            this.buttonConRouter = new System.Windows.Forms.Button();
            this.labelUpdateTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelNetworkID
            // 
            this.labelNetworkID.AutoSize = true;
            this.labelNetworkID.BackColor = System.Drawing.Color.Transparent;
            this.labelNetworkID.Location = new System.Drawing.Point(58, 15);
            this.labelNetworkID.Name = "labelNetworkID";
            this.labelNetworkID.Size = new System.Drawing.Size(66, 15);
            this.labelNetworkID.TabIndex = 1;
            this.labelNetworkID.Text = "Network ID";
            // 
            // comboBoxSelectNetwork
            // 
            this.comboBoxSelectNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectNetwork.FormattingEnabled = true;
            this.comboBoxSelectNetwork.Location = new System.Drawing.Point(142, 11);
            this.comboBoxSelectNetwork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxSelectNetwork.Name = "comboBoxSelectNetwork";
            this.comboBoxSelectNetwork.Size = new System.Drawing.Size(129, 23);
            this.comboBoxSelectNetwork.TabIndex = 2;
            this.comboBoxSelectNetwork.TabStop = false;
            this.comboBoxSelectNetwork.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectNetwork_SelectedIndexChanged);
            this.comboBoxSelectNetwork.Enter += new System.EventHandler(comboBoxSelectNetwork_Enter);
            // 
            // buttonConTag
            // 
            this.buttonConTag.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonConTag.Location = new System.Drawing.Point(796, 3);
            this.buttonConTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonConTag.Name = "buttonConTag";
            this.buttonConTag.Size = new System.Drawing.Size(100, 38);
            this.buttonConTag.TabIndex = 3;
            this.buttonConTag.TabStop = false;
            this.buttonConTag.Text = "Hide Tags";
            this.buttonConTag.UseVisualStyleBackColor = true;
            this.buttonConTag.Click += new System.EventHandler(this.OnButtonConTag_Click);
            // 
            // buttonConRouter
            // 
            this.buttonConRouter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonConRouter.Location = new System.Drawing.Point(909, 3);
            this.buttonConRouter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonConRouter.Name = "buttonConRouter";
            this.buttonConRouter.Size = new System.Drawing.Size(100, 38);
            this.buttonConRouter.TabIndex = 4;
            this.buttonConRouter.TabStop = false;
            this.buttonConRouter.Text = "Hide Paths";
            this.buttonConRouter.UseVisualStyleBackColor = true;
            this.buttonConRouter.Click += new System.EventHandler(this.buttonConRouter_Click);
            // 
            // labelUpdateTime
            // 
            this.labelUpdateTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelUpdateTime.AutoSize = true;
            this.labelUpdateTime.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateTime.Location = new System.Drawing.Point(16, 527);
            this.labelUpdateTime.Name = "labelUpdateTime";
            this.labelUpdateTime.Size = new System.Drawing.Size(62, 15);
            this.labelUpdateTime.TabIndex = 5;
            this.labelUpdateTime.Text = "TimeLabel";
            // 
            // Topology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMinSize = new System.Drawing.Size(271, 40);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1027, 556);
            this.Controls.Add(this.labelUpdateTime);
            this.Controls.Add(this.buttonConRouter);
            this.Controls.Add(this.buttonConTag);
            this.Controls.Add(this.comboBoxSelectNetwork);
            this.Controls.Add(this.labelNetworkID);
            this.Font = new System.Drawing.Font("Segoe UI",
                                    9F,FontStyle.Regular,System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Topology";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
            this.Text = "Topology Viewer";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Topology_Scroll);
            this.ClientSizeChanged += new System.EventHandler(this.Topology_SizeChanged);
            this.Activated += new System.EventHandler(this.Topology_Activated);
            this.Enter += new System.EventHandler(this.Topology_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Topology_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNetworkID;
        private System.Windows.Forms.ComboBox comboBoxSelectNetwork;
        private System.Windows.Forms.Button buttonConTag;
        private System.Windows.Forms.Button buttonConRouter;
        private System.Windows.Forms.Label labelUpdateTime;
    }
}
