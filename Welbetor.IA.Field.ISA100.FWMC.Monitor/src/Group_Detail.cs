/*
 * Shows one device group as a modal detail window: the group name becomes the title, the group's
 * primary and secondary router tags fill two read-only boxes, and each tag in the group's device
 * list becomes one grid row. The constructor stores the group, the data snapshot and the accessor,
 * and only then calls InitWndFromData, because that method and everything under it reads those
 * fields. UpdateListView looks up each device by tag, builds its row with buildLvi and then
 * restyles warning cells. Column clicks re-sort the grid with a direction toggle, and a left
 * double-click opens FDev_Detail for the selected row's tag.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Group_Detail : Form
    {
        #region enum

        /// <summary>
        /// Each value is a sub-item index, so the order must match both the argument order of
        /// buildLvi and the order in which InitializeComponent adds columns; GroupColCount (12) is
        /// the column count and bounds the column-click handler.
        /// </summary>
        private enum GroupCol
        {
            No = 0,
            DevTag,
            VendorModel,
            Role,
            JoinStatus,
            OpStatus,
            PriRSSI,
            PriPER,
            SecRSSI,
            SecPER,
            Battery,
            PowerStatus,
            GroupColCount,
        }

        #endregion

        /// <summary>
        /// Supplies the window title, the device tag list and the No column, which is a tag's
        /// position in FieldDevList plus one.
        /// </summary>
        private GroupDevData currentGroupDev;
        /// <summary>
        /// Device data is looked up here by tag, both for building rows and for the device passed
        /// to FDev_Detail on double-click.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// Used only to pass on to FDev_Detail.
        /// </summary>
        private MNTAccessor accessor;

        //フィールド機器データのソートで使用する。
        //数値データ() 単位付き含む = true 文字列 = false {GroupCol.No はClick時の番号、GroupCol.GroupColCount は存在しないGroupColだが2番目の引数指定に使用}
        private bool[] sortByDigit = {true, false, false, false, false, false, true, true, true, true, true, true};

        /// <summary>
        /// InitializeComponent must run first because it creates the text boxes and the grid that
        /// InitWndFromData fills.
        /// </summary>
        public Group_Detail(GroupDevData groupDevData, LocalData currentData, MNTAccessor accessor)
        {
            this.InitializeComponent();

            this.currentGroupDev = groupDevData;
            this.currentData = currentData;
            this.accessor = accessor;

            this.InitWndFromData();
        }

        /// <summary>
        /// ウィンドウの各項目に値をセットする
        /// </summary>
        private void InitWndFromData()
        {
            this.Text = this.currentGroupDev.GroupName;

            string priTag = "";
            string secTag = "";
            // priTag and secTag start as empty strings because C# requires ref arguments to be
            // assigned before the call.
            GraphicCommonMethod.GetGroupDevPrimaryAndSecondary(this.currentGroupDev, this.currentData, ref priTag, ref secTag);
            this.textBoxPrimary.Text = priTag;
            this.textBoxSecondary.Text = secTag;

            this.UpdateListView();
        }

        /// <summary>
        /// リストビューを更新する（最新のデバイスデータに合わせて）
        /// </summary>
        private void UpdateListView()
        {
            // This placeholder is replaced on every pass of the loop.
            ListViewItem newLvi = new ListViewItem();

            // Rows are rebuilt from scratch; BeginUpdate and EndUpdate bracket the loop so the
            // grid is not redrawn after each Add.
            this.listViewDevList.Items.Clear();
            this.listViewDevList.BeginUpdate();

            foreach (string tag in this.currentGroupDev.FieldDevList)
            {
                FieldDevData dev = GraphicCommonMethod.GetFieldDevByTag(tag, this.currentData);
                // A disconnected device only shows number, tag, role, join status and operation
                // status, with "-" in the other six cells. Those dashes also keep the matching
                // cells out of red highlighting. The join status text, such as "Disconnected(3)",
                // is never a dash, so it can still turn red.
                if (StatusJudge.JoinStatusJudge(dev.General.JoinStatus) == "Disconnected")
                {
                    // The number comes from IndexOf, which finds the first match. For a list A, B,
                    // A, the rows are numbered 1, 2, 1.
                    newLvi = buildLvi((this.currentGroupDev.FieldDevList.IndexOf(tag) + 1).ToString(),
                                      tag,
                                      "-",
                                      MNTStringFunc.GetStringByDevRole(dev.General.DevRole),
                                      string.Format("{0}({1})", StatusJudge.JoinStatusJudge(dev.General.JoinStatus), dev.General.JoinCount),
                                      StatusJudge.OpStatusJudge(dev.General.OpStatus),
                                      "-",
                                      "-",
                                      "-",
                                      "-",
                                      "-",
                                      "-");
                }
                else
                {
                    // Join status is shown with the join count in brackets, so status S with count
                    // 2 reads "S(2)".
                    newLvi = buildLvi((this.currentGroupDev.FieldDevList.IndexOf(tag) + 1).ToString(),
                                      tag,
                                      YFGWStr.ToMNTStr(dev.General.DevVendor + "/" + dev.General.DevModelID, StrType.VendorModel),
                                      MNTStringFunc.GetStringByDevRole(dev.General.DevRole),
                                      string.Format("{0}({1})", StatusJudge.JoinStatusJudge(dev.General.JoinStatus), dev.General.JoinCount),
                                      StatusJudge.OpStatusJudge(dev.General.OpStatus),
                                      YFGWStr.ToMNTStr(dev.PrimaryStatus.RSSI, StrType.RSSI),
                                      YFGWStr.ToMNTStr(dev.PrimaryStatus.PER, StrType.PER),
                                      YFGWStr.ToMNTStr(dev.SecondaryStatus.RSSI, StrType.RSSI),
                                      YFGWStr.ToMNTStr(dev.SecondaryStatus.PER, StrType.PER),
                                      YFGWStr.ToMNTStr(dev.General.BatteryLife, StrType.BatteryLife),
                                      StatusJudge.PowerSupplyStatusJudge(dev.General.PowerSupplyStatus));

                    // プライマリーが無い場合はハイフン表示
                    if (dev.PrimaryStatus.RouterTag == "")
                    {
                        // Sub-items 6 and 7 are PriRSSI and PriPER. Blanking them when the primary
                        // router tag is empty also stops SetForeColorWhenWarnningValue from
                        // colouring them.
                        newLvi.SubItems[6].Text = "-";
                        newLvi.SubItems[7].Text = "-";
                    }

                    // セカンダリーが無い場合はハイフン表示
                    if (dev.SecondaryStatus.RouterTag == "")
                    {
                        // Sub-items 8 and 9 are SecRSSI and SecPER, blanked the same way when the
                        // secondary router tag is empty.
                        newLvi.SubItems[8].Text = "-";
                        newLvi.SubItems[9].Text = "-";
                    }

                }
                this.listViewDevList.Items.Add(newLvi);
                // Styling runs after the row and its dash substitutions are final, because the
                // warning check reads the cell text. The bool result is not used here.
                this.SetForeColorWhenWarnningValue(newLvi, dev);
            }

            this.listViewDevList.EndUpdate();
        }

        /// <summary>
        /// ListViewItem作成（行IDなし）
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="vendormodel"></param>
        /// <param name="role"></param>
        /// <param name="joinstat"></param>
        /// <param name="operstat"></param>
        /// <param name="rssiP"></param>
        /// <param name="perP"></param>
        /// <param name="rssiS"></param>
        /// <param name="perS"></param>
        /// <param name="battery"></param>
        /// <param name="power"></param>
        /// <returns></returns>
        private static ListViewItem buildLvi(string no, string tag, string vendormodel, string role, string joinstat, string operstat,
            string rssiP, string perP, string rssiS, string perS, string battery, string power)
        {
            // The array order fixes each value's sub-item index, which must match GroupCol.
            return ListViewFunc.CreateItem(new[] { no, tag, vendormodel, role, joinstat, operstat, rssiP, perP, rssiS, perS, battery, power });
        }

        /// <summary>
        /// 警告値の場合にその値の色を赤く変更する
        /// </summary>
        /// <param name="lvi">対象値を持つリストビューアイテム</param>
        /// <param name="dev">対象となるフィールド機器データ</param>
        /// <returns></returns>
        private bool SetForeColorWhenWarnningValue(ListViewItem lvi, FieldDevData dev)
        {
            //戻り値 警告値があればtrue
            bool ret = false;

            //Join状態
            if (dev.General.JoinStatus == MNTDevJoinStatus.NotJoined && lvi.SubItems[(int)GroupCol.JoinStatus].Text != "-")
            {
                // Each of the six checks needs both the warning condition and a cell that is not
                // "-". A cell blanked for a missing router or a disconnected device therefore
                // stays black even when its flag is set.
                lvi.SubItems[(int)GroupCol.JoinStatus].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.JoinStatus].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                // The non-warning branch explicitly sets black text and the normal font, so every
                // checked cell ends with a defined style.
                lvi.SubItems[(int)GroupCol.JoinStatus].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.JoinStatus].Font = DRANOTROFontStyle.NormalFont;
            }

            //プライマリRSSI警告値
            if (dev.PrimaryStatus.RSSIAlertFlag == (MNTAlertTypes)YKGWFNV.AlertFlag.AlertWarning && lvi.SubItems[(int)GroupCol.PriRSSI].Text != "-")
            {
                // The alert flag is compared against YKGWFNV.AlertFlag.AlertWarning cast to
                // MNTAlertTypes, so the test depends on the two enums sharing the same underlying
                // number.
                lvi.SubItems[(int)GroupCol.PriRSSI].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.PriRSSI].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                lvi.SubItems[(int)GroupCol.PriRSSI].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.PriRSSI].Font = DRANOTROFontStyle.NormalFont;
            }

            //プライマリPER警告値
            if (dev.PrimaryStatus.PERAlertFlag == (MNTAlertTypes)YKGWFNV.AlertFlag.AlertWarning && lvi.SubItems[(int)GroupCol.PriPER].Text != "-")
            {
                lvi.SubItems[(int)GroupCol.PriPER].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.PriPER].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                lvi.SubItems[(int)GroupCol.PriPER].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.PriPER].Font = DRANOTROFontStyle.NormalFont;
            }


            //セカンダリRSSI警告値
            if (dev.SecondaryStatus.RSSIAlertFlag == (MNTAlertTypes)YKGWFNV.AlertFlag.AlertWarning && lvi.SubItems[(int)GroupCol.SecRSSI].Text != "-")
            {
                lvi.SubItems[(int)GroupCol.SecRSSI].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.SecRSSI].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                lvi.SubItems[(int)GroupCol.SecRSSI].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.SecRSSI].Font = DRANOTROFontStyle.NormalFont;
            }


            //セカンダリPER警告値
            if (dev.SecondaryStatus.PERAlertFlag == (MNTAlertTypes)YKGWFNV.AlertFlag.AlertWarning && lvi.SubItems[(int)GroupCol.SecPER].Text != "-")
            {
                lvi.SubItems[(int)GroupCol.SecPER].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.SecPER].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                lvi.SubItems[(int)GroupCol.SecPER].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.SecPER].Font = DRANOTROFontStyle.NormalFont;
            }


            //バッテリー警告値
            if (dev.General.BatteryLifeAlertFlag == (MNTAlertTypes)YKGWFNV.AlertFlag.AlertWarning && lvi.SubItems[(int)GroupCol.Battery].Text != "-")
            {
                // Battery life uses its own alert flag on the general data rather than a threshold
                // on the shown text.
                lvi.SubItems[(int)GroupCol.Battery].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.Battery].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                lvi.SubItems[(int)GroupCol.Battery].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.Battery].Font = DRANOTROFontStyle.NormalFont;
            }

            //Power状態
            if (dev.General.PowerSupplyStatusAlertFlag == (MNTAlertTypes)YKGWFNV.AlertFlag.AlertWarning && lvi.SubItems[(int)GroupCol.PowerStatus].Text != "-")
            {
                // Power supply status is highlighted from its alert flag, not from the text that
                // PowerSupplyStatusJudge produced.
                lvi.SubItems[(int)GroupCol.PowerStatus].ForeColor = Color.Red;
                lvi.SubItems[(int)GroupCol.PowerStatus].Font = DRANOTROFontStyle.WarningFont;
                ret = true;
            }
            else
            {
                lvi.SubItems[(int)GroupCol.PowerStatus].ForeColor = Color.Black;
                lvi.SubItems[(int)GroupCol.PowerStatus].Font = DRANOTROFontStyle.NormalFont;
            }

            // True when at least one of the six checked cells was turned red.
            return ret;
        }


        #region ListViewにカラムヘッダー色つけを行う場合用

        /// <summary>
        /// OwnerDraw is switched on for this grid, so these handlers set DrawDefault and the system
        /// draws headers and cells as usual.
        /// </summary>
        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        #endregion


        /// <summary>
        /// フィールド機器のリストビューのダブルクリック時にデバイス詳細ウィンドウを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnListViewDevList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click with a selected row opens the device window.
            if (e.Button == MouseButtons.Left)
            {
                if (this.listViewDevList.SelectedItems.Count > 0)
                {
                    // The tag is read from the row's DevTag cell, so the right device opens after
                    // the grid has been re-sorted.
                    string tag = this.listViewDevList.SelectedItems[0].SubItems[(int)GroupCol.DevTag].Text;

                    // The device is looked up again in currentData and shown modally with the tag
                    // as its title; this window waits until it closes.
                    new FDev_Detail(GraphicCommonMethod.GetFieldDevByTag(tag, this.currentData), this.currentData, this.accessor) { Text = tag }.ShowDialog();
                }
            }
        }

        private void OnListViewDevList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicks on any column index at or past GroupColCount are ignored, which also keeps
            // sortByDigit within range.
            if (e.Column < (int)GroupCol.GroupColCount)
            {
                // Before the clicked column is sorted, rows are first put in ascending tag order
                // without the sort icon. A click on the tag column skips this step.
                if (e.Column != (int)GroupCol.DevTag)
                {
                    //1回目は昇順にしておく。
                    this.listViewDevList.SortByColumn((int)GroupCol.DevTag, true, this.sortByDigit[(int)GroupCol.DevTag], false);
                }

                // The same column toggles direction, and a new column starts ascending. For
                // example, Battery then Battery gives ascending then descending, and a following
                // Role click starts ascending again.
                bool isAsc = e.Column == this.listViewDevList.SortingCol ? (!this.listViewDevList.IsAsc) : true;
                this.listViewDevList.SortByColumn(e.Column, isAsc, this.sortByDigit[e.Column], true);

                // The column and direction are kept on the list itself, which is how the next
                // click knows what to toggle.
                this.listViewDevList.SortingCol = e.Column;
                this.listViewDevList.IsAsc = isAsc;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private SortListView listViewDevList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button button1;
        private Label label1;
        private Label label2;
        private TextBox textBoxPrimary;
        private TextBox textBoxSecondary;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added as header1, 2, 3, 12, 4 to 11, so columnHeader12 ("Device Role") sits
        /// at index 3, matching GroupCol.Role.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewDevList = new SortListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.button1 = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBoxPrimary = new TextBox();
            this.textBoxSecondary = new TextBox();
            this.SuspendLayout();
            // 
            // listViewDevList
            // 
            this.listViewDevList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader12,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listViewDevList.ForeColor = Color.Black;
            this.listViewDevList.FullRowSelect = true;
            this.listViewDevList.GridLines = true;
            this.listViewDevList.Location = new Point(17, 73);
            this.listViewDevList.Margin = new Padding(3, 4, 3, 4);
            this.listViewDevList.Name = "listViewDevList";
            this.listViewDevList.OwnerDraw = true;
            this.listViewDevList.Size = new Size(960, 232);
            this.listViewDevList.TabIndex = 0;
            this.listViewDevList.UseCompatibleStateImageBehavior = false;
            this.listViewDevList.View = View.Details;
            this.listViewDevList.MouseDoubleClick += new MouseEventHandler(this.OnListViewDevList_MouseDoubleClick);
            this.listViewDevList.ColumnClick += new ColumnClickEventHandler(this.OnListViewDevList_ColumnClick);
            this.listViewDevList.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.listViewDevList.DrawSubItem += new DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 38;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device Tag";
            this.columnHeader2.Width = 78;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Vendor/Model";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Device Role";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Join Status";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Operation Status";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "RSSI(P)";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "PER(P)";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "RSSI(S)";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "PER(S)";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Battery Life";
            this.columnHeader10.Width = 90;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Power Supply Status";
            this.columnHeader11.Width = 140;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(450, 317);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 38);
            this.button1.TabIndex = 1;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(31, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(86, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Primary Router";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(31, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Secondary Router";
            // 
            // textBoxPrimary
            // 
            this.textBoxPrimary.BackColor = SystemColors.Window;
            this.textBoxPrimary.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPrimary.ForeColor = Color.Black;
            this.textBoxPrimary.Location = new Point(162, 13);
            this.textBoxPrimary.Margin = new Padding(3, 4, 3, 4);
            this.textBoxPrimary.Name = "textBoxPrimary";
            this.textBoxPrimary.ReadOnly = true;
            this.textBoxPrimary.Size = new Size(191, 23);
            this.textBoxPrimary.TabIndex = 0;
            // 
            // textBoxSecondary
            // 
            this.textBoxSecondary.BackColor = SystemColors.Window;
            this.textBoxSecondary.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxSecondary.ForeColor = Color.Black;
            this.textBoxSecondary.Location = new Point(162, 42);
            this.textBoxSecondary.Margin = new Padding(3, 4, 3, 4);
            this.textBoxSecondary.Name = "textBoxSecondary";
            this.textBoxSecondary.ReadOnly = true;
            this.textBoxSecondary.Size = new Size(191, 23);
            this.textBoxSecondary.TabIndex = 1;
            // 
            // Group_Detail
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(994, 365);
            this.Controls.Add(this.textBoxSecondary);
            this.Controls.Add(this.textBoxPrimary);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listViewDevList);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Group_Detail";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Device Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
