using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;
using Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties;
using System.ComponentModel;
using System.Drawing;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator {
    public partial class MainForm : Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Interfaces   ");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Access Control Lists      ");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Time Source   ");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("YFGW410 Settings    ", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Operation Mode   ");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Hopping Patterns   ");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Field Wireless Networks      ");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Graphic Editor   ");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Alert Settings   ");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Sampling Data   ");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Modbus Settings   ");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("PROFINET Settings   ");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Resource   ");
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportConfigurationDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportModbusRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importModbusRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPROFINETSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPROFINETSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testConfigurationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userAccToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimepropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenu = new System.Windows.Forms.ToolStrip();
            this.btErrorCheck = new System.Windows.Forms.ToolStripButton();
            this.btDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LabelLocalData = new System.Windows.Forms.ToolStripLabel();
            this.LoadDefaultData = new System.Windows.Forms.ToolStripButton();
            this.LoadCustomerData = new System.Windows.Forms.ToolStripButton();
            this.DumpLocalData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.LabelLang = new System.Windows.Forms.ToolStripLabel();
            this.LoadLanguageTextData = new System.Windows.Forms.ToolStripButton();
            this.DumpLanguageTextData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.treeViewSelectCFGItem = new System.Windows.Forms.TreeView();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.timerGetStatus = new System.Windows.Forms.Timer(this.components);
            this.UCPageProfinetSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.ProfinetSetting();
            this.UCPageYFGW410Setting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.YFGW410Setting();
            this.UCPageInterfaceSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.InterfaceSetting();
            this.UCPageHoppingPattrenSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.HoppingPatternSetting();
            this.UCPageOperationModeSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.OperationModeSetting();
            this.UCPageTimeSourceSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.TimeSourceSetting();
            this.UCPageAccessControlListSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.AccessControlListSetting();
            this.UCPageResourcesSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.ResourcesSetting();
            this.UCPageModBusConfigurationSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.ModBusConfigurationSetting();
            this.UCPageSamplingConfigurationSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.SamplingConfigurationSetting();
            this.UCPageAlertConfigurationSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.AlertConfigurationSetting_new();
            this.UCPageGraphicEditorSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.GraphicEditorSetting();
            this.UCPageISANetworkSetting = new Welbetor.IA.Field.ISA100.FWMC.Configurator.ISANetworkSetting();
            this.MainMenu.SuspendLayout();
            this.ToolMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.MainMenu.Size = new System.Drawing.Size(1272, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.backupConfigurationToolStripMenuItem,
            this.restoreConfigurationToolStripMenuItem,
            this.exportConfigurationDataToolStripMenuItem,
            this.exportModbusRegistersToolStripMenuItem,
            this.importModbusRegistersToolStripMenuItem,
            this.exportPROFINETSettingsToolStripMenuItem,
            this.importPROFINETSettingsToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.testConfigurationFileToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.MainToolStripMenuItem_DropDownOpening);
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.newProjectToolStripMenuItem.Text = "New Project";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.OnNewProject_Click);
            // 
            // backupConfigurationToolStripMenuItem
            // 
            this.backupConfigurationToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupConfigurationToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.backupConfigurationToolStripMenuItem.Name = "backupConfigurationToolStripMenuItem";
            this.backupConfigurationToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.backupConfigurationToolStripMenuItem.Text = "Backup";
            this.backupConfigurationToolStripMenuItem.Click += new System.EventHandler(this.OnBackupConfigurationToolStripMenuItem_Click);
            // 
            // restoreConfigurationToolStripMenuItem
            // 
            this.restoreConfigurationToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.restoreConfigurationToolStripMenuItem.Name = "restoreConfigurationToolStripMenuItem";
            this.restoreConfigurationToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.restoreConfigurationToolStripMenuItem.Text = "Restore";
            this.restoreConfigurationToolStripMenuItem.Click += new System.EventHandler(this.OnRestoreConfigurationToolStripMenuItem_Click);
            // 
            // exportConfigurationDataToolStripMenuItem
            // 
            this.exportConfigurationDataToolStripMenuItem.Name = "exportConfigurationDataToolStripMenuItem";
            this.exportConfigurationDataToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.exportConfigurationDataToolStripMenuItem.Text = "Export Configuration Data";
            this.exportConfigurationDataToolStripMenuItem.Click += new System.EventHandler(this.exportConfigurationDataToolStripMenuItem_Click);
            // 
            // exportModbusRegistersToolStripMenuItem
            // 
            this.exportModbusRegistersToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.exportModbusRegistersToolStripMenuItem.Name = "exportModbusRegistersToolStripMenuItem";
            this.exportModbusRegistersToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.exportModbusRegistersToolStripMenuItem.Text = "Export Modbus Registers";
            this.exportModbusRegistersToolStripMenuItem.Click += new System.EventHandler(this.OnExportModbusRegistersToolStripMenuItem_Click);
            // 
            // importModbusRegistersToolStripMenuItem
            // 
            this.importModbusRegistersToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.importModbusRegistersToolStripMenuItem.Name = "importModbusRegistersToolStripMenuItem";
            this.importModbusRegistersToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.importModbusRegistersToolStripMenuItem.Text = "Import Modbus Registers";
            this.importModbusRegistersToolStripMenuItem.Click += new System.EventHandler(this.OnImportModbusRegistersToolStripMenuItem_Click);
            // 
            // exportPROFINETSettingsToolStripMenuItem
            // 
            this.exportPROFINETSettingsToolStripMenuItem.Name = "exportPROFINETSettingsToolStripMenuItem";
            this.exportPROFINETSettingsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.exportPROFINETSettingsToolStripMenuItem.Text = "Export for ProSafe-RS";
            this.exportPROFINETSettingsToolStripMenuItem.Visible = false;
            this.exportPROFINETSettingsToolStripMenuItem.Click += new System.EventHandler(this.OnExportPROFINETSettingsToolStripMenuItem_Click);
            // 
            // importPROFINETSettingsToolStripMenuItem
            // 
            this.importPROFINETSettingsToolStripMenuItem.Name = "importPROFINETSettingsToolStripMenuItem";
            this.importPROFINETSettingsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.importPROFINETSettingsToolStripMenuItem.Text = "Import from ProSafe-RS";
            this.importPROFINETSettingsToolStripMenuItem.Visible = false;
            this.importPROFINETSettingsToolStripMenuItem.Click += new System.EventHandler(this.OnImportPROFINETSettingsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitToolStripMenuItem_Click);
            // 
            // testConfigurationFileToolStripMenuItem
            // 
            this.testConfigurationFileToolStripMenuItem.Name = "testConfigurationFileToolStripMenuItem";
            this.testConfigurationFileToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.testConfigurationFileToolStripMenuItem.Text = "Test Configuration File";
            this.testConfigurationFileToolStripMenuItem.Visible = false;
            this.testConfigurationFileToolStripMenuItem.Click += new System.EventHandler(this.testConfigurationFileToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.errorCheckToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.userAccToolStripMenuItem,
            this.TimepropertyToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolToolStripMenuItem.Text = "Tools";
            this.toolToolStripMenuItem.DropDownOpening += new System.EventHandler(this.MainToolStripMenuItem_DropDownOpening);
            // 
            // errorCheckToolStripMenuItem
            // 
            this.errorCheckToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.errorCheckToolStripMenuItem.Name = "errorCheckToolStripMenuItem";
            this.errorCheckToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.errorCheckToolStripMenuItem.Text = "Error Check";
            this.errorCheckToolStripMenuItem.Click += new System.EventHandler(this.OnErrorCheck_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.downloadToolStripMenuItem.Text = "Download";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.OnDownload_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.OnChangePasswordToolStripMenuItem_Click);
            // 
            // userAccToolStripMenuItem
            // 
            this.userAccToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.userAccToolStripMenuItem.Name = "userAccToolStripMenuItem";
            this.userAccToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.userAccToolStripMenuItem.Text = "User Account Manager";
            this.userAccToolStripMenuItem.Click += new System.EventHandler(this.OnUserAccToolStripMenuItem_Click);
            // 
            // TimepropertyToolStripMenuItem
            // 
            this.TimepropertyToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.TimepropertyToolStripMenuItem.Name = "TimepropertyToolStripMenuItem";
            this.TimepropertyToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.TimepropertyToolStripMenuItem.Text = "Time Settings";
            this.TimepropertyToolStripMenuItem.Click += new System.EventHandler(this.OnTimepropertyToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.MainToolStripMenuItem_DropDownOpening);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aboutToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAboutToolStripMenuItem_Click);
            // 
            // ToolMenu
            // 
            this.ToolMenu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btErrorCheck,
            this.btDownload,
            this.toolStripSeparator1,
            this.LabelLocalData,
            this.LoadDefaultData,
            this.LoadCustomerData,
            this.DumpLocalData,
            this.toolStripSeparator3,
            this.LabelLang,
            this.LoadLanguageTextData,
            this.DumpLanguageTextData,
            this.toolStripSeparator4});
            this.ToolMenu.Location = new System.Drawing.Point(0, 24);
            this.ToolMenu.Name = "ToolMenu";
            this.ToolMenu.Size = new System.Drawing.Size(1272, 25);
            this.ToolMenu.TabIndex = 1;
            this.ToolMenu.Text = "ToolMenu";
            // 
            // btErrorCheck
            // 
            this.btErrorCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btErrorCheck.ForeColor = System.Drawing.Color.Black;
            this.btErrorCheck.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources._2_Error_Check_04;
            this.btErrorCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btErrorCheck.Name = "btErrorCheck";
            this.btErrorCheck.Size = new System.Drawing.Size(23, 22);
            this.btErrorCheck.Text = "ErrorCheck";
            this.btErrorCheck.Click += new System.EventHandler(this.OnErrorCheck_Click);
            // 
            // btDownload
            // 
            this.btDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDownload.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDownload.ForeColor = System.Drawing.Color.Black;
            this.btDownload.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources._3_Download_01;
            this.btDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(23, 22);
            this.btDownload.Text = "Download";
            this.btDownload.Click += new System.EventHandler(this.OnDownload_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // LabelLocalData
            // 
            this.LabelLocalData.ForeColor = System.Drawing.Color.Black;
            this.LabelLocalData.Name = "LabelLocalData";
            this.LabelLocalData.Size = new System.Drawing.Size(107, 22);
            this.LabelLocalData.Text = "DebugLocalData->";
            // 
            // LoadDefaultData
            // 
            this.LoadDefaultData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LoadDefaultData.ForeColor = System.Drawing.Color.Black;
            this.LoadDefaultData.Image = ((System.Drawing.Image)(resources.GetObject("LoadDefaultData.Image")));
            this.LoadDefaultData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LoadDefaultData.Name = "LoadDefaultData";
            this.LoadDefaultData.Size = new System.Drawing.Size(23, 22);
            this.LoadDefaultData.Text = "LoadDefaultData";
            this.LoadDefaultData.Click += new System.EventHandler(this.LoadDefaultData_Click);
            // 
            // LoadCustomerData
            // 
            this.LoadCustomerData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LoadCustomerData.ForeColor = System.Drawing.Color.Black;
            this.LoadCustomerData.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.FINDCOMP_00;
            this.LoadCustomerData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LoadCustomerData.Name = "LoadCustomerData";
            this.LoadCustomerData.Size = new System.Drawing.Size(23, 22);
            this.LoadCustomerData.Text = "LoadCustomerData";
            this.LoadCustomerData.Click += new System.EventHandler(this.LoadLocalData_Click);
            // 
            // DumpLocalData
            // 
            this.DumpLocalData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DumpLocalData.ForeColor = System.Drawing.Color.Black;
            this.DumpLocalData.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.SaveAsHH;
            this.DumpLocalData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DumpLocalData.Name = "DumpLocalData";
            this.DumpLocalData.Size = new System.Drawing.Size(23, 22);
            this.DumpLocalData.Text = "DumpLocalData";
            this.DumpLocalData.Click += new System.EventHandler(this.DumpLocalData_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // LabelLang
            // 
            this.LabelLang.ForeColor = System.Drawing.Color.Black;
            this.LabelLang.Name = "LabelLang";
            this.LabelLang.Size = new System.Drawing.Size(105, 22);
            this.LabelLang.Text = "DebugLangData->";
            // 
            // LoadLanguageTextData
            // 
            this.LoadLanguageTextData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LoadLanguageTextData.ForeColor = System.Drawing.Color.Black;
            this.LoadLanguageTextData.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.FINDCOMP_00;
            this.LoadLanguageTextData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LoadLanguageTextData.Name = "LoadLanguageTextData";
            this.LoadLanguageTextData.Size = new System.Drawing.Size(23, 22);
            this.LoadLanguageTextData.Text = "LoadLanguageTextData";
            this.LoadLanguageTextData.Click += new System.EventHandler(this.LoadLanguageTextData_Click);
            // 
            // DumpLanguageTextData
            // 
            this.DumpLanguageTextData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DumpLanguageTextData.ForeColor = System.Drawing.Color.Black;
            this.DumpLanguageTextData.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.SaveAsHH;
            this.DumpLanguageTextData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DumpLanguageTextData.Name = "DumpLanguageTextData";
            this.DumpLanguageTextData.Size = new System.Drawing.Size(23, 22);
            this.DumpLanguageTextData.Text = "DumpLanguageTextData";
            this.DumpLanguageTextData.Click += new System.EventHandler(this.DumpLanguageTextData_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(66, 22);
            this.toolStripLabel1.Text = "LocalData->";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(91, 22);
            this.toolStripLabel2.Text = "MenuLangData->";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton3.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton3.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.FINDCOMP_00;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "LoadLangData";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton4.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton4.Image = global::Welbetor.IA.Field.ISA100.FWMC.Configurator.Properties.Resources.SaveAsHH;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton1.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton2.ForeColor = System.Drawing.Color.Black;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // treeViewSelectCFGItem
            // 
            this.treeViewSelectCFGItem.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewSelectCFGItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewSelectCFGItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewSelectCFGItem.ForeColor = System.Drawing.Color.Black;
            this.treeViewSelectCFGItem.Location = new System.Drawing.Point(0, 49);
            this.treeViewSelectCFGItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeViewSelectCFGItem.Name = "treeViewSelectCFGItem";
            treeNode1.Name = "Node0";
            treeNode1.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode1.Text = "Interfaces   ";
            treeNode2.Name = "Node1";
            treeNode2.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode2.Text = "Access Control Lists      ";
            treeNode3.Name = "Node2";
            treeNode3.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode3.Text = "Time Source   ";
            treeNode4.Name = "Node1";
            treeNode4.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode4.Text = "YFGW410 Settings    ";
            treeNode5.Name = "Node0";
            treeNode5.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode5.Text = "Operation Mode   ";
            treeNode6.Name = "Node2";
            treeNode6.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode6.Text = "Hopping Patterns   ";
            treeNode7.Name = "Node3";
            treeNode7.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode7.Text = "Field Wireless Networks      ";
            treeNode8.Name = "Node6";
            treeNode8.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode8.Text = "Graphic Editor   ";
            treeNode9.Name = "Node0";
            treeNode9.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode9.Text = "Alert Settings   ";
            treeNode10.Name = "Node4";
            treeNode10.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode10.Text = "Sampling Data   ";
            treeNode11.Name = "Node3";
            treeNode11.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode11.Text = "Modbus Settings   ";
            treeNode12.Name = "Node1";
            treeNode12.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode12.Text = "PROFINET Settings   ";
            treeNode13.Name = "Node8";
            treeNode13.NodeFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode13.Text = "Resource   ";
            this.treeViewSelectCFGItem.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13});
            this.treeViewSelectCFGItem.Size = new System.Drawing.Size(233, 669);
            this.treeViewSelectCFGItem.TabIndex = 2;
            this.treeViewSelectCFGItem.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewSelectCFGItem_BeforeSelect);
            this.treeViewSelectCFGItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewCFGItemSelect_AfterSelect);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.ForeColor = System.Drawing.Color.Black;
            this.treeView1.Location = new System.Drawing.Point(0, 49);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(233, 1000);
            this.treeView1.TabIndex = 16;
            // 
            // timerGetStatus
            // 
            this.timerGetStatus.Interval = 60000;
            this.timerGetStatus.Tick += new System.EventHandler(this.timerGetStatus_Tick);
            // 
            // UCPageProfinetSetting
            // 
            this.UCPageProfinetSetting.AutoScroll = true;
            this.UCPageProfinetSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageProfinetSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageProfinetSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageProfinetSetting.Name = "UCPageProfinetSetting";
            this.UCPageProfinetSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageProfinetSetting.TabIndex = 17;
            this.UCPageProfinetSetting.Visible = false;
            // 
            // UCPageYFGW410Setting
            // 
            this.UCPageYFGW410Setting.AutoScroll = true;
            this.UCPageYFGW410Setting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageYFGW410Setting.ForeColor = System.Drawing.Color.Black;
            this.UCPageYFGW410Setting.Location = new System.Drawing.Point(233, 49);
            this.UCPageYFGW410Setting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageYFGW410Setting.Name = "UCPageYFGW410Setting";
            this.UCPageYFGW410Setting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageYFGW410Setting.TabIndex = 4;
            // 
            // UCPageInterfaceSetting
            // 
            this.UCPageInterfaceSetting.AutoScroll = true;
            this.UCPageInterfaceSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageInterfaceSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageInterfaceSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageInterfaceSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageInterfaceSetting.Name = "UCPageInterfaceSetting";
            this.UCPageInterfaceSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageInterfaceSetting.TabIndex = 5;
            this.UCPageInterfaceSetting.Visible = false;
            // 
            // UCPageHoppingPattrenSetting
            // 
            this.UCPageHoppingPattrenSetting.AutoScroll = true;
            this.UCPageHoppingPattrenSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageHoppingPattrenSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageHoppingPattrenSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageHoppingPattrenSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageHoppingPattrenSetting.Name = "UCPageHoppingPattrenSetting";
            this.UCPageHoppingPattrenSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageHoppingPattrenSetting.TabIndex = 3;
            this.UCPageHoppingPattrenSetting.Visible = false;
            // 
            // UCPageOperationModeSetting
            // 
            this.UCPageOperationModeSetting.AutoScroll = true;
            this.UCPageOperationModeSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageOperationModeSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageOperationModeSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageOperationModeSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageOperationModeSetting.Name = "UCPageOperationModeSetting";
            this.UCPageOperationModeSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageOperationModeSetting.TabIndex = 8;
            this.UCPageOperationModeSetting.Visible = false;
            // 
            // UCPageTimeSourceSetting
            // 
            this.UCPageTimeSourceSetting.AutoScroll = true;
            this.UCPageTimeSourceSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageTimeSourceSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageTimeSourceSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageTimeSourceSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageTimeSourceSetting.Name = "UCPageTimeSourceSetting";
            this.UCPageTimeSourceSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageTimeSourceSetting.TabIndex = 7;
            this.UCPageTimeSourceSetting.Visible = false;
            // 
            // UCPageAccessControlListSetting
            // 
            this.UCPageAccessControlListSetting.AutoScroll = true;
            this.UCPageAccessControlListSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageAccessControlListSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageAccessControlListSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageAccessControlListSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageAccessControlListSetting.Name = "UCPageAccessControlListSetting";
            this.UCPageAccessControlListSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageAccessControlListSetting.TabIndex = 6;
            this.UCPageAccessControlListSetting.Visible = false;
            // 
            // UCPageResourcesSetting
            // 
            this.UCPageResourcesSetting.AutoScroll = true;
            this.UCPageResourcesSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageResourcesSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageResourcesSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageResourcesSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageResourcesSetting.Name = "UCPageResourcesSetting";
            this.UCPageResourcesSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageResourcesSetting.TabIndex = 15;
            this.UCPageResourcesSetting.Visible = false;
            // 
            // UCPageModBusConfigurationSetting
            // 
            this.UCPageModBusConfigurationSetting.AutoScroll = true;
            this.UCPageModBusConfigurationSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageModBusConfigurationSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageModBusConfigurationSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageModBusConfigurationSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageModBusConfigurationSetting.Name = "UCPageModBusConfigurationSetting";
            this.UCPageModBusConfigurationSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageModBusConfigurationSetting.TabIndex = 14;
            this.UCPageModBusConfigurationSetting.Visible = false;
            // 
            // UCPageSamplingConfigurationSetting
            // 
            this.UCPageSamplingConfigurationSetting.AutoScroll = true;
            this.UCPageSamplingConfigurationSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageSamplingConfigurationSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageSamplingConfigurationSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageSamplingConfigurationSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageSamplingConfigurationSetting.Name = "UCPageSamplingConfigurationSetting";
            this.UCPageSamplingConfigurationSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageSamplingConfigurationSetting.TabIndex = 13;
            this.UCPageSamplingConfigurationSetting.Visible = false;
            // 
            // UCPageAlertConfigurationSetting
            // 
            this.UCPageAlertConfigurationSetting.AutoScroll = true;
            this.UCPageAlertConfigurationSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageAlertConfigurationSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageAlertConfigurationSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageAlertConfigurationSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageAlertConfigurationSetting.Name = "UCPageAlertConfigurationSetting";
            this.UCPageAlertConfigurationSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageAlertConfigurationSetting.TabIndex = 12;
            this.UCPageAlertConfigurationSetting.Visible = false;
            // 
            // UCPageGraphicEditorSetting
            // 
            this.UCPageGraphicEditorSetting.AutoScroll = true;
            this.UCPageGraphicEditorSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageGraphicEditorSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageGraphicEditorSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageGraphicEditorSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageGraphicEditorSetting.Name = "UCPageGraphicEditorSetting";
            this.UCPageGraphicEditorSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageGraphicEditorSetting.TabIndex = 11;
            this.UCPageGraphicEditorSetting.Visible = false;
            // 
            // UCPageISANetworkSetting
            // 
            this.UCPageISANetworkSetting.AutoScroll = true;
            this.UCPageISANetworkSetting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UCPageISANetworkSetting.ForeColor = System.Drawing.Color.Black;
            this.UCPageISANetworkSetting.Location = new System.Drawing.Point(233, 49);
            this.UCPageISANetworkSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UCPageISANetworkSetting.Name = "UCPageISANetworkSetting";
            this.UCPageISANetworkSetting.Size = new System.Drawing.Size(1030, 660);
            this.UCPageISANetworkSetting.TabIndex = 10;
            this.UCPageISANetworkSetting.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 718);
            this.Controls.Add(this.UCPageProfinetSetting);
            this.Controls.Add(this.treeViewSelectCFGItem);
            this.Controls.Add(this.ToolMenu);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.UCPageYFGW410Setting);
            this.Controls.Add(this.UCPageInterfaceSetting);
            this.Controls.Add(this.UCPageHoppingPattrenSetting);
            this.Controls.Add(this.UCPageOperationModeSetting);
            this.Controls.Add(this.UCPageTimeSourceSetting);
            this.Controls.Add(this.UCPageAccessControlListSetting);
            this.Controls.Add(this.UCPageResourcesSetting);
            this.Controls.Add(this.UCPageModBusConfigurationSetting);
            this.Controls.Add(this.UCPageSamplingConfigurationSetting);
            this.Controls.Add(this.UCPageAlertConfigurationSetting);
            this.Controls.Add(this.UCPageGraphicEditorSetting);
            this.Controls.Add(this.UCPageISANetworkSetting);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1920, 1200);
            this.MinimumSize = new System.Drawing.Size(924, 668);
            this.Name = "MainForm";
            this.Text = "Configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ToolMenu.ResumeLayout(false);
            this.ToolMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip MainMenu;
        private ToolStrip ToolMenu;

        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripButton btErrorCheck;
        private ToolStripButton btDownload;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private TreeView treeViewSelectCFGItem;
        private YFGW410Setting UCPageYFGW410Setting;

        private ToolStripMenuItem backupConfigurationToolStripMenuItem;
        private ToolStripMenuItem restoreConfigurationToolStripMenuItem;
        private ToolStripMenuItem exportModbusRegistersToolStripMenuItem;

        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem errorCheckToolStripMenuItem;
        private ToolStripMenuItem downloadToolStripMenuItem;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private ToolStripMenuItem userAccToolStripMenuItem;
        private ToolStripMenuItem TimepropertyToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private InterfaceSetting UCPageInterfaceSetting;
        private AccessControlListSetting UCPageAccessControlListSetting;
        private TimeSourceSetting UCPageTimeSourceSetting;
        private OperationModeSetting UCPageOperationModeSetting;
        private HoppingPatternSetting UCPageHoppingPattrenSetting;
        private ISANetworkSetting UCPageISANetworkSetting;
        private GraphicEditorSetting UCPageGraphicEditorSetting;
        private AlertConfigurationSetting_new UCPageAlertConfigurationSetting;
        private SamplingConfigurationSetting UCPageSamplingConfigurationSetting;
        private ModBusConfigurationSetting UCPageModBusConfigurationSetting;
       
        private ResourcesSetting UCPageResourcesSetting;

        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton DumpLocalData;
        
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton LoadCustomerData;
        private ToolStripLabel LabelLocalData;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel LabelLang;
        private ToolStripButton LoadLanguageTextData;
        private ToolStripButton DumpLanguageTextData;
        private ToolStripMenuItem importModbusRegistersToolStripMenuItem;
        private ToolStripMenuItem newProjectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton LoadDefaultData;
        private TreeView treeView1;
        private System.Windows.Forms.Timer timerGetStatus;
        private ToolStripMenuItem exportConfigurationDataToolStripMenuItem;
        private ToolStripMenuItem testConfigurationFileToolStripMenuItem;
        private ProfinetSetting UCPageProfinetSetting;
        private ToolStripMenuItem exportPROFINETSettingsToolStripMenuItem;
        private ToolStripMenuItem importPROFINETSettingsToolStripMenuItem;
    }
}
