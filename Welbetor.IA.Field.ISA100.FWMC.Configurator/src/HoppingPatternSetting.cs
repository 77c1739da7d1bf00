/*
 * Loads LocalData.HoppingPattern into a default-channel check box, a depth combo, a multi-column
 * advertisement channel list and a band grid, then writes edits back. UpdateGUIFromData keeps the
 * LocalData reference in currentData. The Calculate button relies on it to check the grid with
 * ErrorCheck, copy the screen into that data, run the static CalculateHoppingPatterns and redraw.
 * Grid cells are found through the Col constants, and rows follow BandList order, so row index
 * equals band index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Tree page "Hopping Patterns": default channel use, pattern depth, advertisement channels
    /// and the eight bands (enabled, channels 11 to 26, calculated hopping pattern). Calculate
    /// runs HoppingPatternCalculator for the enabled bands in the project's operation mode.
    /// Edits LocalData.HoppingPattern.
    /// </summary>
    public partial class HoppingPatternSetting : UserControl, IUCPage
    {
        /// <summary>
        /// Channels 11 to 26.
        /// </summary>
        private const int ChannelNum = 16;
        /// <summary>
        /// Added to a zero-based channel index to get its channel number: index 0 is channel 11,
        /// index 15 is channel 26.
        /// </summary>
        private const int ChannelNumOffset = 11;
        /// <summary>
        /// Grid columns before the channel columns.
        /// </summary>
        private const int ColBand = 0;
        private const int ColEnabled = 1;
        private const int ColFirstChannel = 2;
        /// <summary>
        /// The pattern column follows the sixteen channel columns: 2 + 16 = 18, so each row has 19
        /// cells.
        /// </summary>
        private const int ColPattern = ColFirstChannel + ChannelNum;
        /// <summary>
        /// Combo items are added in this order, so combo index i selects Depths[i]; for example,
        /// depth 4 is index 2.
        /// </summary>
        private static readonly byte[] Depths = { 1, 2, 4, 8 };

        /// <summary>
        /// Set by UpdateGUIFromData and null before it; the Calculate click does nothing while it
        /// is null.
        /// </summary>
        private LocalData currentData;

        public HoppingPatternSetting()
        {
            InitializeComponent();
            // Columns must be added in the order the Col constants assume; inserting one here
            // shifts every cell index.
            dataGridViewBand.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Band", ReadOnly = true, Width = 60 });
            dataGridViewBand.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Enabled", Width = 60 });
            for (int i = 0; i < ChannelNum; i++)
            {
                dataGridViewBand.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = (i + ChannelNumOffset).ToString(), Width = 32 });
                // Item i is channel i + 11, which SetItemChecked(i) and GetItemChecked(i) rely on.
                checkedListBoxAdvChannels.Items.Add((i + ChannelNumOffset).ToString());
            }
            dataGridViewBand.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Hopping Pattern", ReadOnly = true, Width = 260 });
            foreach (byte depth in Depths)
            {
                comboBoxDepth.Items.Add(depth.ToString());
            }
        }

        #region IUCPage
        public void UpdateGUIFromData(LocalData data)
        {
            currentData = data;
            HoppingPatternSettingData hp = data.HoppingPattern;
            checkBoxDefaultChannel.Checked = hp.DefaultChannelEnabled;
            int depthIndex = Array.IndexOf(Depths, hp.HoppingPatternDepth);
            // A stored depth outside Depths, such as 3, gives IndexOf -1 and shows depth 1; saving
            // then writes 1 back.
            comboBoxDepth.SelectedIndex = depthIndex < 0 ? 0 : depthIndex;
            for (int i = 0; i < ChannelNum; i++)
            {
                // AdvChannels needs at least sixteen entries here.
                checkedListBoxAdvChannels.SetItemChecked(i, hp.AdvChannels[i]);
            }
            // Rebuilding the rows from scratch keeps row index equal to BandList index.
            dataGridViewBand.Rows.Clear();
            for (byte band = 0; band < hp.BandList.Count; band++)
            {
                HoppingPatternSettingData.BandData bandData = hp.BandList[band];
                object[] cells = new object[ColPattern + 1];
                cells[ColBand] = CFGStringFunc.GetBandTypeFromIndex(band);
                cells[ColEnabled] = bandData.Enabled;
                for (int i = 0; i < ChannelNum; i++)
                {
                    cells[ColFirstChannel + i] = bandData.ChannelList[i];
                }
                // Shows the pattern as comma-joined channel bytes, such as 15,20,25; an empty list
                // leaves the cell empty.
                cells[ColPattern] = string.Join(",", bandData.hoppPatternList);
                dataGridViewBand.Rows.Add(cells);
            }
        }

        public void UpdateDataFromGUI(ref LocalData data)
        {
            // Commits a pending check box edit in the current cell, so the values read below are
            // the new ones.
            dataGridViewBand.EndEdit();
            data.HoppingPattern.DefaultChannelEnabled = checkBoxDefaultChannel.Checked;
            // SelectedIndex -1 (nothing selected) falls back to index 0, depth 1.
            data.HoppingPattern.HoppingPatternDepth = Depths[Math.Max(comboBoxDepth.SelectedIndex, 0)];
            for (int i = 0; i < ChannelNum; i++)
            {
                data.HoppingPattern.AdvChannels[i] = checkedListBoxAdvChannels.GetItemChecked(i);
            }
            // Stops at the shorter of the rows and the bands, so any extra band keeps its stored
            // values.
            for (int band = 0; band < dataGridViewBand.Rows.Count && band < data.HoppingPattern.BandList.Count; band++)
            {
                DataGridViewRow row = dataGridViewBand.Rows[band];
                HoppingPatternSettingData.BandData bandData = data.HoppingPattern.BandList[band];
                // The cast expects a bool, which UpdateGUIFromData puts in every Enabled and
                // channel cell.
                bandData.Enabled = (bool)row.Cells[ColEnabled].Value;
                for (int i = 0; i < ChannelNum; i++)
                {
                    bandData.ChannelList[i] = (bool)row.Cells[ColFirstChannel + i].Value;
                }
                // Assigning bandData back keeps the edit whether BandData is a value or a
                // reference type.
                data.HoppingPattern.BandList[band] = bandData;
            }
        }

        /// <summary>
        /// An enabled band needs at least one channel.
        /// </summary>
        public bool ErrorCheck()
        {
            dataGridViewBand.EndEdit();
            foreach (DataGridViewRow row in dataGridViewBand.Rows)
            {
                // Disabled bands pass whatever their channels are.
                if (!(bool)row.Cells[ColEnabled].Value)
                {
                    continue;
                }
                bool hasChannel = false;
                for (int i = 0; i < ChannelNum; i++)
                {
                    // ORs the sixteen channel cells, so one checked channel is enough.
                    hasChannel |= (bool)row.Cells[ColFirstChannel + i].Value;
                }
                if (!hasChannel)
                {
                    // Selects the failing band's Enabled cell before the message, and checking
                    // stops at the first such band.
                    dataGridViewBand.CurrentCell = row.Cells[ColEnabled];
                    YFGWMessageBox.Show(MessageType.Error, CFGErrorHandler.GetErrorString(708));
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Calculates the hopping pattern of every enabled band from its channels, the
        /// advertisement channels, depth and provisioning type, in the project's operation mode.
        /// Returns false (patterns left as they were) when the calculator finds no patterns.
        /// </summary>
        public static bool CalculateHoppingPatterns(ref LocalData data)
        {
            HoppingPatternCalculator calculator = new HoppingPatternCalculator();
            calculator.HPDepth = data.HoppingPattern.HoppingPatternDepth;
            calculator.HPProvType = data.HoppingPattern.HPProvType;

            HoppingPatternInputPara para = new HoppingPatternInputPara();
            for (int i = 0; i < ChannelNum; i++)
            {
                // Each of the sixteen black-channel entries is set to true.
                para.blackChannel.Add(true);
                if (data.HoppingPattern.AdvChannels[i])
                {
                    // Adds channel numbers, not indices: a checked index 3 adds channel 14.
                    para.adverChannel.Add((byte)(i + ChannelNumOffset));
                }
            }
            // The stored selection goes into the calculator, and the list it holds afterwards is
            // stored again at the end.
            para.adverChannelSelectedBit.AddRange(data.HoppingPattern.AdvChannelselected);
            for (byte band = 0; band < data.HoppingPattern.BandList.Count; band++)
            {
                if (data.HoppingPattern.BandList[band].Enabled)
                {
                    HoppingPatternInfo info = new HoppingPatternInfo();
                    // Carries the band index so each result can be mapped back to its BandList
                    // entry.
                    info.patternIndex = band;
                    info.enableChannel.AddRange(data.HoppingPattern.BandList[band].ChannelList);
                    para.needCalculateHopPatList.Add(info);
                }
            }
            // With no enabled band, the calculator is not called and false is returned.
            if (para.needCalculateHopPatList.Count == 0
                || !calculator.CalculateHoppingPattern(data.OperationMode.ModeTypeFlag, ref para))
            {
                return false;
            }
            foreach (HoppingPatternInfo info in para.needCalculateHopPatList)
            {
                HoppingPatternSettingData.BandData bandData = data.HoppingPattern.BandList[info.patternIndex];
                // Copies into a new list, so the band does not hold the calculator's list.
                bandData.hoppPatternList = new List<byte>(info.hoppPattern);
                data.HoppingPattern.BandList[info.patternIndex] = bandData;
            }
            data.HoppingPattern.AdvChannelselected = para.adverChannelSelectedBit;
            return true;
        }

        private void OnButtonCalculate_Click(object sender, EventArgs e)
        {
            // Validation comes first, so a grid that fails the check is never copied into the
            // data.
            if (currentData == null || !ErrorCheck())
            {
                return;
            }
            // Screen edits go into currentData before the calculation, so they are kept even when
            // it returns false.
            UpdateDataFromGUI(ref currentData);
            if (!CalculateHoppingPatterns(ref currentData))
            {
                YFGWMessageBox.Show(MessageType.Error, CFGErrorHandler.GetErrorString(708));
            }
            // Redraws from the data: new patterns on success and the earlier ones on failure.
            UpdateGUIFromData(currentData);
        }
    }
}
