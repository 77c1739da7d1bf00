/*
 * Edits the Modbus section of a LocalData object: the mapping type, the start of status registers,
 * and whether read parameters go to input or holding registers, with a register-list view on each
 * of two further tabs. A load call stores the object in currentData and sets the settings controls
 * under the lock flags. UpdateGUIFromData only marks the register tabs stale; they are rebuilt
 * when first selected or when GetAllParameters runs. A user change is applied only after
 * CFGErrorHandler.handle returns true; it then edits currentData in place and empties both
 * register lists, while a declined change is flipped back under the lock. A load call must come
 * before any handler, GetAllParameters or UpdateDataFromGUI, since all of them use currentData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Summary description for ModBusConfigurationSetting.
    /// </summary>    
    public class ModBusConfigurationSetting : UserControl, IUCPage
    {
        /// <summary>
        /// The object being edited. Handlers change it in place, and UpdateDataFromGUI hands it
        /// back. It stays null until UpdateGUIFromData or RefreshParaList runs.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// One flag guards both radio groups. It is true while controls are set from data, or while
        /// a handler reverts a declined change, so CheckedChanged raised by those assignments is
        /// ignored.
        /// </summary>
        private Boolean lockForRidioButton = false;
        /// <summary>
        /// Guards the start-of-status combo in the same way for SelectedIndexChanged.
        /// </summary>
        private Boolean lockForComboBox = false;
        /// <summary>
        /// Set by the Selected handler to the view on the shown tab.
        /// </summary>
        private RegisterViewForModbus currentUC;
        /// <summary>
        /// True when the input view has not been rebuilt from currentData since the last load. It
        /// is cleared wherever that view is rebuilt through UpdateInputRegistersPageFromData.
        /// </summary>
        private bool inputPageNeedRefresh = false;
        /// <summary>
        /// Same as inputPageNeedRefresh, but for the holding-register view.
        /// </summary>
        private bool holdPageNeedfresh = false;
        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ModBusConfigurationSetting"/> class.
        /// </summary>
        public ModBusConfigurationSetting()
        {
            // The designer sets the default Checked states before the CheckedChanged handlers are
            // attached, so building the control raises no prompt.
            InitializeComponent();
            // This must follow InitializeComponent, which creates HoldingRegisterView.
            HoldingRegisterView.InitControl(false);
        }

        #endregion

        #region Private Methods

        #region Implement of Interface

        /// <summary>
        /// Loads a new object without rebuilding the register views. Switching to tab 0 runs before
        /// currentData is replaced, and for tab 0 neither tab handler reads currentData, so the
        /// switch works even on the first load.
        /// </summary>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                //  リストコントロールは非表示でも内部のデータは残ってしまう。残らなくする手段がなかったのでタブひとつひとつにコントロールを作っているため。
                //  それゆえ、ConfigurationSettingTabにFocusを当てた状態でタブからデータを取り出すと、ほか（入力レジスタ、保持レジスタ）のタブの内容であっても
                //  リストボックスのカウント上、内容が伴っていなくてもデータ欠損扱いされてしまい、おかしな分岐を行う可能性がある。
                //  データのやり取りはタブの内容についてのみ行うこととする
                tabControlDataView.SelectedIndex = 0;
                this.currentData = data;
                UpdateModbusCFGPageFromData();
                // The register tabs are only marked stale here. They are rebuilt the first time
                // they are selected, which keeps loading fast.
                inputPageNeedRefresh = true;
                holdPageNeedfresh = true;
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so the caller gets no sign that the page
                // failed to load.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// No try/catch here, so an exception from a view reaches the caller, unlike in
        /// UpdateGUIFromData. The selected tab is left unchanged.
        /// </summary>
        public void RefreshParaList(LocalData data)
        {
            // Unlike UpdateGUIFromData, this rebuilds both register tabs right away.
            this.currentData = data;
            UpdateModbusCFGPageFromData();
            UpdateInputRegistersPageFromData();
            UpdateHoldingRegistersPageFromData();
            inputPageNeedRefresh = false;
            holdPageNeedfresh = false;
        }

        /// <summary>
        /// The data argument is not read. The result is built from currentData through the two
        /// views, and any stale view is rebuilt first so that it matches currentData. Example: in
        /// InputRegisters mode with 3 input and 2 holding entries, the result has 5 items with the
        /// input ones at indexes 0 to 2. In Holding_register mode it has only the 2 holding
        /// entries.
        /// </summary>
        public List<ModbusParameter> GetAllParameters(LocalData data)
        {
            // This empty list becomes the result base when input registers are not included.
            List<ModbusParameter> allInputRegisters = new List<ModbusParameter>();
            List<ModbusParameter> allHoldingRegisters = new List<ModbusParameter>();
            if (this.inputPageNeedRefresh)
            {
                UpdateInputRegistersPageFromData();
                this.inputPageNeedRefresh = false;
            }
            if (this.holdPageNeedfresh)
            {
                UpdateHoldingRegistersPageFromData();
                this.holdPageNeedfresh = false;
            }

            // Input-register parameters are included only in InputRegisters mode. Input entries
            // always come before holding entries in the result.
            if (currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.InputRegisters)
            {
                allInputRegisters = InputRegisterView.GetAllParameters();

            }
            allHoldingRegisters = HoldingRegisterView.GetAllParameters();

            allInputRegisters.AddRange(allHoldingRegisters);

            return allInputRegisters;

        }

        /// <summary>
        /// Copies the three settings from currentData to the controls. An enum value not covered by
        /// a case leaves that control as it was. Example: Data_Type_Mapping with Mult_1000_plus_1
        /// checks the Data Type button, enables the combo and selects index 1.
        /// </summary>
        private void UpdateModbusCFGPageFromData()
        {
            // Both locks are held while the controls are set from data, so the change handlers do
            // not treat this as a user edit, prompt, and clear the register lists.
            this.lockForComboBox = true;
            this.lockForRidioButton = true;

            switch (this.currentData.ModebusConfiguration.MappingType)
            {
                case CFGModbusMappingType.Normal_Mapping:
                    radioButtonNormalMapping.Checked = true;
                    // The combo is enabled only under Data_Type_Mapping. The mapping handler
                    // applies the same rule.
                    comboBoxStartOfStatus.Enabled = false;
                    break;
                case CFGModbusMappingType.Data_Type_Mapping:
                    radioButtonDataTypeMapping.Checked = true;
                    comboBoxStartOfStatus.Enabled = true;
                    break;
            }

            switch (this.currentData.ModebusConfiguration.StartStatus)
            {
                case CFGModbusStartStatus.Mult_1000_plus_1:
                    // Index 0 pairs with Mult_10000_plus_1 and index 1 with Mult_1000_plus_1. The
                    // combo handler uses the same pairing, so change both together.
                    this.comboBoxStartOfStatus.SelectedIndex = 1;
                    break;
                case CFGModbusStartStatus.Mult_10000_plus_1:
                    this.comboBoxStartOfStatus.SelectedIndex = 0;
                    break;
            }

            switch (this.currentData.ModebusConfiguration.ReadParamAssignment)
            {
                case CFGModbusReadParamAssign.InputRegisters:
                    radioButtonInputReg.Checked = true;
                    // labelInputReg sits over the tab strip and is shown in holding-register mode
                    // so that the Input Registers tab looks disabled. The Selecting handler is
                    // what actually blocks that tab.
                    labelInputReg.Visible = false;
                    break;
                case CFGModbusReadParamAssign.Holding_register:
                    radioButtonHoldingReg.Checked = true;
                    labelInputReg.Visible = true;
                    labelInputReg.BringToFront();
                    break;
            }
            this.lockForComboBox = false;
            this.lockForRidioButton = false;
        }

        /// <summary>
        /// UpdateView gets true for the input view and false for the holding view. ClearResisters
        /// passes the same values.
        /// </summary>
        private void UpdateInputRegistersPageFromData()
        {
            this.InputRegisterView.UpdateView(this.currentData, true);
        }

        private void UpdateHoldingRegistersPageFromData()
        {
            this.HoldingRegisterView.UpdateView(this.currentData, false);
        }

        /// <summary>
        /// Because of ref, the caller's variable ends up pointing at currentData itself.
        /// </summary>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                // The handlers edit currentData in place, so this hands back the same object that
                // was loaded. Nothing is read back from the controls.
                data = this.currentData;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Always passes, so it never blocks a tab change in the Selecting handler.
        /// </summary>
        public bool ErrorCheck()
        {
            return true;
        }
        #endregion

        private void OnRadioButtonNormalMapping_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is only wired to the Normal Mapping button. It fires for both buttons
            // in the group because unchecking one raises CheckedChanged too. The lock stops the
            // revert below from firing it again.
            if (!lockForRidioButton)
            {
                this.lockForRidioButton = true;

                // Any change of mapping type discards every assigned input and holding register.
                // This runs only when handle returns true.
                if (CFGErrorHandler.handle(611))
                {
                    this.Cursor = Cursors.WaitCursor;
                    //update element data
                    ClearResisters();

                    // Unchecking runs before this point, so Checked already shows the new state.
                    // Example: a click on Data Type raises this with Normal unchecked, so
                    // Data_Type_Mapping is stored and the combo is enabled.
                    if (radioButtonNormalMapping.Checked == true)
                    {
                        this.currentData.ModebusConfiguration.MappingType = CFGModbusMappingType.Normal_Mapping;
                        comboBoxStartOfStatus.Enabled = false;
                    }
                    else
                    {
                        this.currentData.ModebusConfiguration.MappingType = CFGModbusMappingType.Data_Type_Mapping;
                        comboBoxStartOfStatus.Enabled = true;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // The change was declined, so the previous selection and combo state are
                    // restored. Without the lock, these assignments would re-enter this handler.
                    bool tmpb = radioButtonNormalMapping.Checked;
                    radioButtonNormalMapping.Checked = !tmpb;
                    radioButtonDataTypeMapping.Checked = tmpb;
                    comboBoxStartOfStatus.Enabled = tmpb;
                }

                this.lockForRidioButton = false;
            }
        }

        /// <summary>
        /// Both lists are emptied and both views redrawn, so no register assigned under the old
        /// settings survives a settings change.
        /// </summary>
        private void ClearResisters()
        {
            // This is called only after a confirmed change. Both handlers pass the same message
            // code, 611, to CFGErrorHandler.handle before calling it.
            this.currentData.ModebusConfiguration.HoldingRegisterList.Clear();
            this.currentData.ModebusConfiguration.InputRegisterList.Clear();

            // Both views are rebuilt now, but the stale flags are left alone. A tab still marked
            // stale is rebuilt again when it is opened.
            InputRegisterView.UpdateView(this.currentData, true);
            HoldingRegisterView.UpdateView(this.currentData, false);
        }

        private void OnComboBoxStartOfStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!lockForComboBox)
            {
                // Setting SelectedIndex in the revert branch raises this event again. The lock
                // keeps that from prompting a second time.
                this.lockForComboBox = true;

                if (CFGErrorHandler.handle(611))
                {
                    this.Cursor = Cursors.WaitCursor;
                    ClearResisters();

                    // Index 0 stores Mult_10000_plus_1 and any other index stores
                    // Mult_1000_plus_1, the same pairing the load code uses.
                    if (this.comboBoxStartOfStatus.SelectedIndex == 0)
                    {
                        this.currentData.ModebusConfiguration.StartStatus = CFGModbusStartStatus.Mult_10000_plus_1;
                    }
                    else
                    {
                        this.currentData.ModebusConfiguration.StartStatus = CFGModbusStartStatus.Mult_1000_plus_1;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // With only two items, flipping the index restores the previous choice.
                    if (comboBoxStartOfStatus.SelectedIndex == 0)
                    {
                        this.comboBoxStartOfStatus.SelectedIndex = 1;
                    }
                    else
                    {
                        this.comboBoxStartOfStatus.SelectedIndex = 0;
                    }
                }

                this.lockForComboBox = false;
            }
        }

        /// <summary>
        /// Cancelling here keeps the current tab. When the input tab is cancelled, it stays behind
        /// labelInputReg.
        /// </summary>
        private void OnTabControlDataView_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // ErrorCheck always returns true here, so the only cancel comes from the check below.
            if (!ErrorCheck())
            {
                e.Cancel = true;
                return; // data inputted is invalid
            }
            // Tab 1 is the Input Registers tab. It cannot be opened while read parameters go to
            // holding registers.
            if (e.TabPageIndex == 1)
            {
                if (this.currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.Holding_register)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds a stale register view when its tab is shown, and records which view is visible.
        /// </summary>
        private void OnTabControlDataView_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    // currentUC stays null on the settings tab.
                    currentUC = null;
                    break;
                case 1:
                    // The wait cursor is shown only when a rebuild actually happens.
                    if (this.inputPageNeedRefresh)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        UpdateInputRegistersPageFromData();
                        this.inputPageNeedRefresh = false;
                        this.Cursor = Cursors.Default;
                    }
                    currentUC = InputRegisterView;
                    break;
                case 2:
                    if (this.holdPageNeedfresh)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        UpdateHoldingRegistersPageFromData();
                        this.holdPageNeedfresh = false;
                        this.Cursor = Cursors.Default;
                    }
                    currentUC = HoldingRegisterView;
                    break;
            }

        }

        /// <summary>
        /// Attached only to the Input Registers button, but it also runs when a click on Holding
        /// Registers unchecks this button. It passes 620 to CFGErrorHandler.handle, where the other
        /// two handlers pass 611.
        /// </summary>
        private void OnRadioButtonInputReg_CheckedChanged(object sender, EventArgs e)
        {
            if (!lockForRidioButton)
            {
                this.lockForRidioButton = true;

                if (CFGErrorHandler.handle(620))
                {
                    this.Cursor = Cursors.WaitCursor;

                    //update element data
                    if (radioButtonInputReg.Checked == true)
                    {
                        // The assignment is stored before ClearResisters so that the views are
                        // rebuilt under the new mode.
                        this.currentData.ModebusConfiguration.ReadParamAssignment = CFGModbusReadParamAssign.InputRegisters;
                        labelInputReg.Visible = false;
                    }
                    else
                    {
                        this.currentData.ModebusConfiguration.ReadParamAssignment = CFGModbusReadParamAssign.Holding_register;
                        labelInputReg.Visible = true;
                        labelInputReg.BringToFront();
                    }
                    ClearResisters();
                    // Repaints the tab strip after labelInputReg is shown or hidden over it.
                    tabControlDataView.Invalidate();

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // The change was declined, so the previous read-assignment choice is restored
                    // under the lock.
                    bool tmpb = radioButtonInputReg.Checked;
                    // Example: the user clicks Holding Registers and declines. tmpb is false, so
                    // Input is checked again and Holding is unchecked, all under the lock.
                    radioButtonInputReg.Checked = !tmpb;
                    radioButtonHoldingReg.Checked = tmpb;
                }

                this.lockForRidioButton = false;
            }
        }

        # endregion

        #region Component Designer generated code
        private System.Windows.Forms.TabControl tabControlDataView;
        private System.Windows.Forms.TabPage tabPage1;
        private GroupBox groupBoxModbusMapType;
        private Label label6;
        private Label label3;
        private Label label4;
        private RadioButton radioButtonDataTypeMapping;
        private RadioButton radioButtonNormalMapping;
        private GroupBox groupBoxReadParamAssign;
        /// <summary>
        /// No handler is attached to this button. Its changes reach
        /// OnRadioButtonInputReg_CheckedChanged when radioButtonInputReg is unchecked.
        /// </summary>
        private RadioButton radioButtonHoldingReg;
        private RadioButton radioButtonInputReg;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Both views are the same type. The bool passed to UpdateView and the list each one reads
        /// are what tell them apart.
        /// </summary>
        private RegisterViewForModbus InputRegisterView;
        private RegisterViewForModbus HoldingRegisterView;
        /// <summary>
        /// Added to this control, not to the tab control, so it can sit on top of the tab strip
        /// where the Input Registers tab header is drawn.
        /// </summary>
        private Label labelInputReg;
        /// <summary>
        /// The item order fixes the index pairing used by both the load switch and the combo
        /// handler. Reordering the items means changing both places.
        /// </summary>
        private ComboBox comboBoxStartOfStatus;



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing. The child controls are disposed
            // through base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlDataView = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxReadParamAssign = new System.Windows.Forms.GroupBox();
            this.radioButtonHoldingReg = new System.Windows.Forms.RadioButton();
            this.radioButtonInputReg = new System.Windows.Forms.RadioButton();
            this.groupBoxModbusMapType = new System.Windows.Forms.GroupBox();
            this.comboBoxStartOfStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButtonDataTypeMapping = new System.Windows.Forms.RadioButton();
            this.radioButtonNormalMapping = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labelInputReg = new System.Windows.Forms.Label();
            this.InputRegisterView = new Welbetor.IA.Field.ISA100.FWMC.Configurator.RegisterViewForModbus();
            this.HoldingRegisterView = new Welbetor.IA.Field.ISA100.FWMC.Configurator.RegisterViewForModbus();
            this.tabControlDataView.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxReadParamAssign.SuspendLayout();
            this.groupBoxModbusMapType.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDataView
            // 
            this.tabControlDataView.Controls.Add(this.tabPage1);
            this.tabControlDataView.Controls.Add(this.tabPage2);
            this.tabControlDataView.Controls.Add(this.tabPage3);
            this.tabControlDataView.Location = new System.Drawing.Point(0, 0);
            this.tabControlDataView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlDataView.Name = "tabControlDataView";
            this.tabControlDataView.SelectedIndex = 0;
            this.tabControlDataView.Size = new System.Drawing.Size(1030, 660);
            this.tabControlDataView.TabIndex = 0;
            this.tabControlDataView.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabControlDataView_Selecting);
            this.tabControlDataView.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabControlDataView_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.groupBoxReadParamAssign);
            this.tabPage1.Controls.Add(this.groupBoxModbusMapType);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Modbus Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxReadParamAssign
            // 
            this.groupBoxReadParamAssign.Controls.Add(this.radioButtonHoldingReg);
            this.groupBoxReadParamAssign.Controls.Add(this.radioButtonInputReg);
            this.groupBoxReadParamAssign.Location = new System.Drawing.Point(97, 350);
            this.groupBoxReadParamAssign.Name = "groupBoxReadParamAssign";
            this.groupBoxReadParamAssign.Size = new System.Drawing.Size(383, 102);
            this.groupBoxReadParamAssign.TabIndex = 7;
            this.groupBoxReadParamAssign.TabStop = false;
            this.groupBoxReadParamAssign.Text = "Read Parameter Assignment";
            // 
            // radioButtonHoldingReg
            // 
            this.radioButtonHoldingReg.AutoSize = true;
            this.radioButtonHoldingReg.ForeColor = System.Drawing.Color.Black;
            this.radioButtonHoldingReg.Location = new System.Drawing.Point(10, 64);
            this.radioButtonHoldingReg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonHoldingReg.Name = "radioButtonHoldingReg";
            this.radioButtonHoldingReg.Size = new System.Drawing.Size(118, 19);
            this.radioButtonHoldingReg.TabIndex = 13;
            this.radioButtonHoldingReg.Text = "Holding Registers";
            this.radioButtonHoldingReg.UseVisualStyleBackColor = true;
            // 
            // radioButtonInputReg
            // 
            this.radioButtonInputReg.AutoSize = true;
            this.radioButtonInputReg.Checked = true;
            this.radioButtonInputReg.ForeColor = System.Drawing.Color.Black;
            this.radioButtonInputReg.Location = new System.Drawing.Point(10, 25);
            this.radioButtonInputReg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonInputReg.Name = "radioButtonInputReg";
            this.radioButtonInputReg.Size = new System.Drawing.Size(103, 19);
            this.radioButtonInputReg.TabIndex = 12;
            this.radioButtonInputReg.TabStop = true;
            this.radioButtonInputReg.Text = "Input Registers";
            this.radioButtonInputReg.UseVisualStyleBackColor = true;
            this.radioButtonInputReg.CheckedChanged += new System.EventHandler(this.OnRadioButtonInputReg_CheckedChanged);
            // 
            // groupBoxModbusMapType
            // 
            this.groupBoxModbusMapType.Controls.Add(this.comboBoxStartOfStatus);
            this.groupBoxModbusMapType.Controls.Add(this.label6);
            this.groupBoxModbusMapType.Controls.Add(this.label3);
            this.groupBoxModbusMapType.Controls.Add(this.label4);
            this.groupBoxModbusMapType.Controls.Add(this.radioButtonDataTypeMapping);
            this.groupBoxModbusMapType.Controls.Add(this.radioButtonNormalMapping);
            this.groupBoxModbusMapType.Location = new System.Drawing.Point(97, 53);
            this.groupBoxModbusMapType.Name = "groupBoxModbusMapType";
            this.groupBoxModbusMapType.Size = new System.Drawing.Size(383, 275);
            this.groupBoxModbusMapType.TabIndex = 6;
            this.groupBoxModbusMapType.TabStop = false;
            this.groupBoxModbusMapType.Text = "Modbus Mapping Type";
            // 
            // comboBoxStartOfStatus
            // 
            this.comboBoxStartOfStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartOfStatus.ForeColor = System.Drawing.Color.Black;
            this.comboBoxStartOfStatus.FormattingEnabled = true;
            this.comboBoxStartOfStatus.Items.AddRange(new object[] {
            "5000",
            "20000"});
            this.comboBoxStartOfStatus.Location = new System.Drawing.Point(38, 234);
            this.comboBoxStartOfStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxStartOfStatus.Name = "comboBoxStartOfStatus";
            this.comboBoxStartOfStatus.Size = new System.Drawing.Size(181, 23);
            this.comboBoxStartOfStatus.TabIndex = 8;
            this.comboBoxStartOfStatus.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxStartOfStatus_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(38, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Start of status registers";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(38, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(266, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "Separately maps the status and value  parameters";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(38, 64);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(243, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Jointly maps the status and value parameters";
            // 
            // radioButtonDataTypeMapping
            // 
            this.radioButtonDataTypeMapping.AutoSize = true;
            this.radioButtonDataTypeMapping.ForeColor = System.Drawing.Color.Black;
            this.radioButtonDataTypeMapping.Location = new System.Drawing.Point(10, 133);
            this.radioButtonDataTypeMapping.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonDataTypeMapping.Name = "radioButtonDataTypeMapping";
            this.radioButtonDataTypeMapping.Size = new System.Drawing.Size(129, 19);
            this.radioButtonDataTypeMapping.TabIndex = 7;
            this.radioButtonDataTypeMapping.Text = "Data Type Mapping";
            this.radioButtonDataTypeMapping.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormalMapping
            // 
            this.radioButtonNormalMapping.AutoSize = true;
            this.radioButtonNormalMapping.Checked = true;
            this.radioButtonNormalMapping.ForeColor = System.Drawing.Color.Black;
            this.radioButtonNormalMapping.Location = new System.Drawing.Point(10, 25);
            this.radioButtonNormalMapping.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonNormalMapping.Name = "radioButtonNormalMapping";
            this.radioButtonNormalMapping.Size = new System.Drawing.Size(116, 19);
            this.radioButtonNormalMapping.TabIndex = 6;
            this.radioButtonNormalMapping.TabStop = true;
            this.radioButtonNormalMapping.Text = "Normal Mapping";
            this.radioButtonNormalMapping.UseVisualStyleBackColor = true;
            this.radioButtonNormalMapping.CheckedChanged += new System.EventHandler(this.OnRadioButtonNormalMapping_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.InputRegisterView);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(1022, 632);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Input Registers";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.HoldingRegisterView);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Size = new System.Drawing.Size(1022, 632);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Holding Registers";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // labelInputReg
            // 
            this.labelInputReg.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelInputReg.ForeColor = System.Drawing.Color.LightGray;
            this.labelInputReg.Location = new System.Drawing.Point(105, 3);
            this.labelInputReg.Name = "labelInputReg";
            this.labelInputReg.Size = new System.Drawing.Size(86, 19);
            this.labelInputReg.TabIndex = 1;
            this.labelInputReg.Text = "Input Registers";
            this.labelInputReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InputRegisterView
            // 
            this.InputRegisterView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InputRegisterView.ForeColor = System.Drawing.Color.Black;
            this.InputRegisterView.Location = new System.Drawing.Point(0, 0);
            this.InputRegisterView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InputRegisterView.Name = "InputRegisterView";
            this.InputRegisterView.Size = new System.Drawing.Size(1251, 804);
            this.InputRegisterView.TabIndex = 0;
            // 
            // HoldingRegisterView
            // 
            this.HoldingRegisterView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HoldingRegisterView.ForeColor = System.Drawing.Color.Black;
            this.HoldingRegisterView.Location = new System.Drawing.Point(0, 0);
            this.HoldingRegisterView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HoldingRegisterView.Name = "HoldingRegisterView";
            this.HoldingRegisterView.Size = new System.Drawing.Size(1251, 804);
            this.HoldingRegisterView.TabIndex = 0;
            // 
            // ModBusConfigurationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelInputReg);
            this.Controls.Add(this.tabControlDataView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ModBusConfigurationSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControlDataView.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxReadParamAssign.ResumeLayout(false);
            this.groupBoxReadParamAssign.PerformLayout();
            this.groupBoxModbusMapType.ResumeLayout(false);
            this.groupBoxModbusMapType.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
