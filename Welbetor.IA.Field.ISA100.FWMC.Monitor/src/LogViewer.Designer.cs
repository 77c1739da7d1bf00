namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    partial class LogViewer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewer));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.textBoxPg = new System.Windows.Forms.TextBox();
            this.buttonView = new System.Windows.Forms.Button();
            this.buttonFirstPg = new System.Windows.Forms.Button();
            this.buttonPrevPg = new System.Windows.Forms.Button();
            this.buttonNextPg = new System.Windows.Forms.Button();
            this.buttonLastPg = new System.Windows.Forms.Button();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelPgTotal = new System.Windows.Forms.Label();
            this.buttonDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(205, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Page:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(306, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "/";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(205, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Date and time:";
            // 
            // labelTime
            // 
            this.labelTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTime.Location = new System.Drawing.Point(309, 50);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(361, 15);
            this.labelTime.TabIndex = 12;
            this.labelTime.Text = "YYYY-MM-DD";
            // 
            // textBoxPg
            // 
            this.textBoxPg.ForeColor = System.Drawing.Color.Black;
            this.textBoxPg.Location = new System.Drawing.Point(254, 20);
            this.textBoxPg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPg.Name = "textBoxPg";
            this.textBoxPg.ShortcutsEnabled = false;
            this.textBoxPg.Size = new System.Drawing.Size(33, 23);
            this.textBoxPg.TabIndex = 13;
            this.textBoxPg.TabStop = false;
            this.textBoxPg.Text = "1";
            this.textBoxPg.TextChanged += new System.EventHandler(this.textBoxPg_TextChanged);
            // 
            // buttonView
            // 
            this.buttonView.Location = new System.Drawing.Point(353, 20);
            this.buttonView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(45, 22);
            this.buttonView.TabIndex = 14;
            this.buttonView.TabStop = false;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttonFirstPg
            // 
            this.buttonFirstPg.Location = new System.Drawing.Point(447, 20);
            this.buttonFirstPg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonFirstPg.Name = "buttonFirstPg";
            this.buttonFirstPg.Size = new System.Drawing.Size(40, 22);
            this.buttonFirstPg.TabIndex = 15;
            this.buttonFirstPg.TabStop = false;
            this.buttonFirstPg.Text = "<<";
            this.buttonFirstPg.UseVisualStyleBackColor = true;
            this.buttonFirstPg.Click += new System.EventHandler(this.buttonFirstPg_Click);
            // 
            // buttonPrevPg
            // 
            this.buttonPrevPg.Location = new System.Drawing.Point(493, 20);
            this.buttonPrevPg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPrevPg.Name = "buttonPrevPg";
            this.buttonPrevPg.Size = new System.Drawing.Size(40, 22);
            this.buttonPrevPg.TabIndex = 16;
            this.buttonPrevPg.TabStop = false;
            this.buttonPrevPg.Text = "<";
            this.buttonPrevPg.UseVisualStyleBackColor = true;
            this.buttonPrevPg.Click += new System.EventHandler(this.buttonPrevPg_Click);
            // 
            // buttonNextPg
            // 
            this.buttonNextPg.Location = new System.Drawing.Point(540, 20);
            this.buttonNextPg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonNextPg.Name = "buttonNextPg";
            this.buttonNextPg.Size = new System.Drawing.Size(40, 22);
            this.buttonNextPg.TabIndex = 17;
            this.buttonNextPg.TabStop = false;
            this.buttonNextPg.Text = ">";
            this.buttonNextPg.UseVisualStyleBackColor = true;
            this.buttonNextPg.Click += new System.EventHandler(this.buttonNextPg_Click);
            // 
            // buttonLastPg
            // 
            this.buttonLastPg.Location = new System.Drawing.Point(587, 20);
            this.buttonLastPg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonLastPg.Name = "buttonLastPg";
            this.buttonLastPg.Size = new System.Drawing.Size(40, 22);
            this.buttonLastPg.TabIndex = 18;
            this.buttonLastPg.TabStop = false;
            this.buttonLastPg.Text = ">>";
            this.buttonLastPg.UseVisualStyleBackColor = true;
            this.buttonLastPg.Click += new System.EventHandler(this.buttonLastPg_Click);
            // 
            // listViewLog
            // 
            this.listViewLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewLog.ForeColor = System.Drawing.Color.Black;
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.GridLines = true;
            this.listViewLog.Location = new System.Drawing.Point(17, 73);
            this.listViewLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(973, 460);
            this.listViewLog.SmallImageList = this.imageList;
            this.listViewLog.TabIndex = 20;
            this.listViewLog.TabStop = false;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            this.listViewLog.Enter += new System.EventHandler(this.listViewLog_Enter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 46;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date and time";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Message";
            this.columnHeader3.Width = 744;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Info.png");
            this.imageList.Images.SetKeyName(1, "Warn.png");
            this.imageList.Images.SetKeyName(2, "Err.png");
            // 
            // labelPgTotal
            // 
            this.labelPgTotal.Location = new System.Drawing.Point(315, 22);
            this.labelPgTotal.Name = "labelPgTotal";
            this.labelPgTotal.Size = new System.Drawing.Size(32, 17);
            this.labelPgTotal.TabIndex = 21;
            this.labelPgTotal.Text = "999";
            // 
            // buttonDel
            // 
            this.buttonDel.BackgroundImage = global::Welbetor.IA.Field.ISA100.FWMC.Monitor.Properties.Resources.delete;
            this.buttonDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDel.Location = new System.Drawing.Point(48, 19);
            this.buttonDel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(51, 46);
            this.buttonDel.TabIndex = 22;
            this.buttonDel.TabStop = false;
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // LogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1027, 556);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.labelPgTotal);
            this.Controls.Add(this.listViewLog);
            this.Controls.Add(this.buttonLastPg);
            this.Controls.Add(this.buttonNextPg);
            this.Controls.Add(this.buttonPrevPg);
            this.Controls.Add(this.buttonFirstPg);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.textBoxPg);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LogViewer";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Log Viewer";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LogViewer_Scroll);
            this.SizeChanged += new System.EventHandler(this.LogViewer_SizeChanged);
            this.Activated += new System.EventHandler(this.LogViewer_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogViewer_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.TextBox textBoxPg;
        public System.Windows.Forms.Button buttonView;
        public System.Windows.Forms.Button buttonFirstPg;
        public System.Windows.Forms.Button buttonPrevPg;
        public System.Windows.Forms.Button buttonNextPg;
        public System.Windows.Forms.Button buttonLastPg;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label labelPgTotal;
        public System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.ListView listViewLog;
    }
}
