using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class SamplingDataInforConfiguration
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxDestination = new System.Windows.Forms.TextBox();
            this.comboBoxStaleLimit = new System.Windows.Forms.ComboBox();
            this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
            this.comboBoxUpdatePolicy = new System.Windows.Forms.ComboBox();
            this.comboBoxRetryMode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textBoxDestination
            // 
            this.textBoxDestination.ForeColor = System.Drawing.Color.Black;
            this.textBoxDestination.Location = new System.Drawing.Point(0, 105);
            this.textBoxDestination.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxDestination.Name = "textBoxDestination";
            this.textBoxDestination.ReadOnly = true;
            this.textBoxDestination.Size = new System.Drawing.Size(132, 23);
            this.textBoxDestination.TabIndex = 4;
            // 
            // comboBoxStaleLimit
            // 
            this.comboBoxStaleLimit.ForeColor = System.Drawing.Color.Black;
            this.comboBoxStaleLimit.FormattingEnabled = true;
            this.comboBoxStaleLimit.Location = new System.Drawing.Point(0, 53);
            this.comboBoxStaleLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxStaleLimit.MaxLength = 3;
            this.comboBoxStaleLimit.Name = "comboBoxStaleLimit";
            this.comboBoxStaleLimit.Size = new System.Drawing.Size(132, 23);
            this.comboBoxStaleLimit.TabIndex = 2;
            this.comboBoxStaleLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboBoxStaleLimit_KeyPress);
            this.comboBoxStaleLimit.DropDown += new System.EventHandler(this.OnComboBoxStaleLimit_DropDown);
            this.comboBoxStaleLimit.TextChanged += new System.EventHandler(this.OnComboBox_TextChanged);
            // 
            // comboBoxPeriod
            // 
            this.comboBoxPeriod.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPeriod.ForeColor = System.Drawing.Color.Black;
            this.comboBoxPeriod.FormattingEnabled = true;
            this.comboBoxPeriod.Location = new System.Drawing.Point(0, 27);
            this.comboBoxPeriod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxPeriod.MaxLength = 4;
            this.comboBoxPeriod.Name = "comboBoxPeriod";
            this.comboBoxPeriod.Size = new System.Drawing.Size(132, 23);
            this.comboBoxPeriod.TabIndex = 1;
            this.comboBoxPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboBoxPeriod_KeyPress);
            this.comboBoxPeriod.DropDown += new System.EventHandler(this.OnComboBoxPeriod_DropDown);
            this.comboBoxPeriod.TextChanged += new System.EventHandler(this.OnComboBox_TextChanged);
            // 
            // comboBoxUpdatePolicy
            // 
            this.comboBoxUpdatePolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUpdatePolicy.ForeColor = System.Drawing.Color.Black;
            this.comboBoxUpdatePolicy.FormattingEnabled = true;
            this.comboBoxUpdatePolicy.Items.AddRange(new object[] {
            "Periodic",
            "Change of state"});
            this.comboBoxUpdatePolicy.Location = new System.Drawing.Point(0, 1);
            this.comboBoxUpdatePolicy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxUpdatePolicy.Name = "comboBoxUpdatePolicy";
            this.comboBoxUpdatePolicy.Size = new System.Drawing.Size(132, 23);
            this.comboBoxUpdatePolicy.TabIndex = 0;
            this.comboBoxUpdatePolicy.TextChanged += new System.EventHandler(this.OnComboBox_TextChanged);
            // 
            // comboBoxRetryMode
            // 
            this.comboBoxRetryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRetryMode.ForeColor = System.Drawing.Color.Black;
            this.comboBoxRetryMode.FormattingEnabled = true;
            this.comboBoxRetryMode.Location = new System.Drawing.Point(0, 79);
            this.comboBoxRetryMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxRetryMode.Name = "comboBoxRetryMode";
            this.comboBoxRetryMode.Size = new System.Drawing.Size(132, 23);
            this.comboBoxRetryMode.TabIndex = 3;
            this.comboBoxRetryMode.TextChanged += new System.EventHandler(this.OnComboBox_TextChanged);
            // 
            // SamplingDataInforConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxDestination);
            this.Controls.Add(this.comboBoxRetryMode);
            this.Controls.Add(this.comboBoxStaleLimit);
            this.Controls.Add(this.comboBoxPeriod);
            this.Controls.Add(this.comboBoxUpdatePolicy);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SamplingDataInforConfiguration";
            this.Size = new System.Drawing.Size(135, 131);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox textBoxDestination;
        private ComboBox comboBoxStaleLimit;
        private ComboBox comboBoxPeriod;
        private ComboBox comboBoxUpdatePolicy;
        private ComboBox comboBoxRetryMode;
    }
}
