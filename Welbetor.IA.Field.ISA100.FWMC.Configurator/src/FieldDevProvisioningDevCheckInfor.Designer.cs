namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    partial class FieldDevProvisioningDevCheckInfor
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCaption = new System.Windows.Forms.Label();
            this.listViewCheckInfor = new System.Windows.Forms.ListView();
            this.columnHeaderNetworkID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDevTag = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Location = new System.Drawing.Point(20, 16);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(777, 40);
            this.labelCaption.TabIndex = 0;
            // 
            // listViewCheckInfor
            // 
            this.listViewCheckInfor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNetworkID,
            this.columnHeaderDevTag,
            this.columnHeaderMessage});
            this.listViewCheckInfor.FullRowSelect = true;
            this.listViewCheckInfor.GridLines = true;
            this.listViewCheckInfor.HideSelection = false;
            this.listViewCheckInfor.Location = new System.Drawing.Point(20, 62);
            this.listViewCheckInfor.Name = "listViewCheckInfor";
            this.listViewCheckInfor.Size = new System.Drawing.Size(777, 330);
            this.listViewCheckInfor.TabIndex = 1;
            this.listViewCheckInfor.UseCompatibleStateImageBehavior = false;
            this.listViewCheckInfor.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderNetworkID
            // 
            this.columnHeaderNetworkID.Text = "Network ID";
            this.columnHeaderNetworkID.Width = 100;
            // 
            // columnHeaderDevTag
            // 
            this.columnHeaderDevTag.Text = "Device Tag";
            this.columnHeaderDevTag.Width = 180;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 470;
            // 
            // FieldDevProvisioningDevCheckInfor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.listViewCheckInfor);
            this.Controls.Add(this.labelCaption);
            this.Name = "FieldDevProvisioningDevCheckInfor";
            this.Size = new System.Drawing.Size(817, 412);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.ListView listViewCheckInfor;
        private System.Windows.Forms.ColumnHeader columnHeaderNetworkID;
        private System.Windows.Forms.ColumnHeader columnHeaderDevTag;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
    }
}
