/*
 * Shows the candidate neighbors of one device in a five-column sortable grid, with the device tag
 * in a read-only box. One constructor takes backbone router data and wraps its filling in a try
 * block that logs any exception. The other takes field device data, shows "-" for unmeasurable
 * RSSI or zero RSQI, and adds no rows when the data is null. Both fill rows through one reused
 * string array and sort by tag ascending without the sort icon. After that, column clicks toggle
 * the direction through SortNeighbors, and the parameterless constructor only builds the controls.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Neighbors : Form
    {
        #region enum

        /// <summary>
        /// Values are sub-item indexes and must match the dats slots and the column order set up in
        /// InitializeComponent; NbColCount (5) bounds column clicks.
        /// </summary>
        private enum NbCol
        {
            NbTag = 0,
            VendorModel,
            Role,
            RSSI,
            RSQI,
            NbColCount,
        }

        #endregion

        //Line表示ウィンドウのソートで使用する。
        //数値データ() 単位付き含む = true 文字列 = false {NbCol.NbTag はClick時の番号、NbCol.NbColCount は存在しないNbColだが2番目の引数指定に使用}
        private bool[] sortByDigit = { false, false, false, true, true }; 

        public Neighbors()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unlike the field device constructor, RSSI and RSQI are formatted here without any dash
        /// substitution.
        /// </summary>
        public Neighbors(BBRData BBRData, string Tag)
        {
            this.InitializeComponent();

            try
            {
                // The same five-slot array is refilled for each neighbor before it is passed to
                // CreateItem.
                string[] dats = new string[5];
                this.textBoxDeviceTag.Text = Tag;
                this.listViewNeighbors.Items.Clear();
                this.listViewNeighbors.BeginUpdate();

                foreach (BBRData.CandidateNeighborBBRData bbconfig in BBRData.CandidateNeighborList)
                {
                    dats[0] = bbconfig.DevTag;
                    dats[1] = YFGWStr.ToMNTStr(string.Format("{0}/{1}", bbconfig.DevVendor, bbconfig.DevModelID), StrType.VendorModel);
                    dats[2] = MNTStringFunc.GetStringByDevRole(bbconfig.Role);
                    dats[3] = YFGWStr.ToMNTStr(bbconfig.RSSI, StrType.RSSI);
                    dats[4] = YFGWStr.ToMNTStr(bbconfig.RSQI, StrType.RSQI);
                    ListViewItem lvitem = ListViewFunc.CreateItem(dats);
                    this.listViewNeighbors.Items.Add(lvitem);
                }
                // The initial tag sort shows no sort icon, and SortingCol and IsAsc are left
                // untouched.
                this.SortNeighbors((int)NbCol.NbTag, true, false);

                this.listViewNeighbors.EndUpdate();
            }
            catch (Exception ex)
            {
                // Any exception is logged as method name, message and stack trace, and the window
                // is still constructed.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        public Neighbors(FieldDevData FDData, string Tag)
        {
            this.InitializeComponent();

            // With null data the grid stays empty and only the controls from InitializeComponent
            // are shown.
            if (FDData != null)
            {
                string[] dats = new string[5];
                this.textBoxDeviceTag.Text = Tag;
                this.listViewNeighbors.Items.Clear();
                this.listViewNeighbors.BeginUpdate();

                foreach (FieldDevData.CandidateNeighborDevData cndbrconfig in FDData.CandidateNeighborList)
                {
                    dats[0] = cndbrconfig.DevTag;                    
                    dats[1] = YFGWStr.ToMNTStr(string.Format("{0}/{1}", cndbrconfig.DevVendor, cndbrconfig.DevModelID), StrType.VendorModel);   //編集 XXXX/XXXXXXXX → XXXXXXXX【XXXX】
                    dats[2] = MNTStringFunc.GetStringByDevRole(cndbrconfig.Role);
                    // An RSSI equal to AppConst.UnmeasurableRSSIValue is shown as "-" instead of a
                    // formatted number.
                    if (cndbrconfig.RSSI == AppConst.UnmeasurableRSSIValue)
                    {//規定の無い値のとき
                        dats[3] = "-";                       
                    }
                    else
                    {
                        dats[3] = YFGWStr.ToMNTStr(cndbrconfig.RSSI, StrType.RSSI);
                    }

                    // An RSQI of zero is treated as having no defined value and is shown as "-".
                    if (cndbrconfig.RSQI == 0)
                    {//規定の無い値のとき
                        dats[4] = "-";
                    }
                    else
                    {
                        dats[4] = YFGWStr.ToMNTStr(cndbrconfig.RSQI, StrType.RSQI);
                    }

                    ListViewItem lvitem = ListViewFunc.CreateItem(dats);
                    this.listViewNeighbors.Items.Add(lvitem);
                }

                this.SortNeighbors((int)NbCol.NbTag, true, false);
            }

            this.listViewNeighbors.EndUpdate();
        }

        private void listViewNeighbors_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column < (int)NbCol.NbColCount)
            {
                // Clicking the current sort column flips its direction, and any other column
                // starts ascending.
                bool isAsc = e.Column == this.listViewNeighbors.SortingCol ? (!this.listViewNeighbors.IsAsc) : true;
                this.SortNeighbors(e.Column, isAsc);

                this.listViewNeighbors.SortingCol = e.Column;
                this.listViewNeighbors.IsAsc = isAsc;
            }
        }

        /// <summary>
        /// Column clicks go through this overload, so the sort icon is shown on the clicked column.
        /// </summary>
        private void SortNeighbors(int column, bool isAsc)
        {
            this.SortNeighbors(column, isAsc, true);
        }

        /// <summary>
        /// For any column other than the tag column, rows are first sorted by tag ascending without
        /// the icon, then by the clicked column. isShowIcon controls the icon only for that final
        /// sort.
        /// </summary>
        private void SortNeighbors(int column, bool isAsc, bool isShowIcon)
        {
            if ((column != (int)NbCol.NbTag))
            {
                //1回目は昇順にしておく。
                this.listViewNeighbors.SortByColumn((int)NbCol.NbTag, true, this.sortByDigit[(int)NbCol.NbTag], false);
            }
            //ソート時に一番左列のSortIconがはがれて見えるのを防ぐため、最後の第3引数にfalseを指定する。
            this.listViewNeighbors.SortByColumn(column, isAsc, this.sortByDigit[column], isShowIcon);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private SortListView listViewNeighbors;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button button1;
        private Label label2;
        private TextBox textBoxDeviceTag;
        private ColumnHeader columnHeader5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added as header1, 5, 2, 3, 4, so "Vendor/Model" is at index 1 and lines up
        /// with NbCol.VendorModel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.listViewNeighbors = new SortListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.button1 = new Button();
            this.label2 = new Label();
            this.textBoxDeviceTag = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Available Candidate";
            // 
            // listViewNeighbors
            // 
            this.listViewNeighbors.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewNeighbors.ForeColor = Color.Black;
            this.listViewNeighbors.FullRowSelect = true;
            this.listViewNeighbors.GridLines = true;
            this.listViewNeighbors.Location = new Point(26, 75);
            this.listViewNeighbors.Margin = new Padding(3, 4, 3, 4);
            this.listViewNeighbors.Name = "listViewNeighbors";
            this.listViewNeighbors.Size = new Size(494, 225);
            this.listViewNeighbors.TabIndex = 1;
            this.listViewNeighbors.UseCompatibleStateImageBehavior = false;
            this.listViewNeighbors.View = View.Details;
            this.listViewNeighbors.ColumnClick += new ColumnClickEventHandler(this.listViewNeighbors_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Neighbor";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Vendor/Model";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device Role";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "RSSI";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "RSQI";
            this.columnHeader4.Width = 90;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(397, 312);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 38);
            this.button1.TabIndex = 2;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(27, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Device Tag";
            // 
            // textBoxDeviceTag
            // 
            this.textBoxDeviceTag.ForeColor = Color.Black;
            this.textBoxDeviceTag.Location = new Point(139, 14);
            this.textBoxDeviceTag.Margin = new Padding(3, 4, 3, 4);
            this.textBoxDeviceTag.Name = "textBoxDeviceTag";
            this.textBoxDeviceTag.ReadOnly = true;
            this.textBoxDeviceTag.Size = new Size(116, 23);
            this.textBoxDeviceTag.TabIndex = 4;
            // 
            // Neighbors
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(559, 359);
            this.Controls.Add(this.textBoxDeviceTag);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listViewNeighbors);
            this.Controls.Add(this.label1);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Neighbors";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Candidate Neighbors";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
