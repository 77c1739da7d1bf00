/*
 * Lets the user pick one CF file from the loaded LocalData and removes it, along with everything
 * derived from it. The constructor fills a drop-down list from CFFileInforList. The Delete handler
 * removes the matching cfFiles entry, then every CF object that CFFunc.IsObjBelongToCF ties to it,
 * then every setting object that matches its vendor, model and revisions. For each removed setting
 * object it also removes the Modbus register and PROFINET entries keyed by that object's device
 * tag. All edits go straight into the LocalData instance passed to the constructor, and selectFile
 * reports the chosen text to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Delete CF file Wnd
    /// </summary>
    public partial class DeleleCFFileWnd : Form
    {
        /// <summary>
        /// 対象のデータ
        /// </summary>
        LocalData currentData;

        /// <summary>
        /// Holds the combo text that was chosen when Delete was accepted; it stays empty if the
        /// dialog is cancelled.
        /// </summary>
        public String selectFile = "";

        #region Private Methods

        /// <summary>
        /// Delete Button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens unless CFGErrorHandler.handle(609) returns true; on false the dialog
            // stays open and no data is touched.
            if (CFGErrorHandler.handle(609))
            {
                // The combo is a DropDownList, so its text is empty only when the constructor
                // found no CF files to list.
                if (comboBoxCFFile.Text != "")
                {
                    // The combo text has the form "vendor model devRev.cfRev" built in the
                    // constructor, for example "V M 1.2", and is resolved back to its cfFiles
                    // entry against currentData.
                    cfFiles file = SamplingDataFunc.GetCFFileFromText(comboBoxCFFile.Text, currentData);

                    currentData.SamplingConfiguration.CFFileInforList.Remove(file);

                    // The logged CF count is taken after the file entry is removed but before any
                    // CF objects are removed, so ObjList still shows the old size.
                    Logger.Putlog(string.Format("User remove CF file {0}, CFList long {1}, ObjList long {2}", 
                        comboBoxCFFile.Text,
                        currentData.SamplingConfiguration.CFFileInforList.Count,
                        currentData.SamplingConfiguration.CFFileObjectList.Count
                        ),
                        LogLevel.Info
                    );

                    //delete object in the object list
                    //1 get all the objects should be deleted from the list
                    List<cfObjsForDB> nedToBeDeletedCFObjectList = new List<cfObjsForDB>();
                    // Matches are gathered into a separate list first, because removing items from
                    // a List while a foreach enumerates it throws InvalidOperationException.
                    foreach (cfObjsForDB oneCFObject in currentData.SamplingConfiguration.CFFileObjectList)
                    {
                        if (CFFunc.IsObjBelongToCF(oneCFObject, file))
                        {
                            nedToBeDeletedCFObjectList.Add(oneCFObject);
                        }
                    }
                    //2 delete the object from the list
                    foreach (cfObjsForDB oneObject in nedToBeDeletedCFObjectList)
                    {
                        currentData.SamplingConfiguration.CFFileObjectList.Remove(oneObject);
                    }

                    //delete setting object in the setting object list
                    //1 get all the setting objects should be deleted from the list
                    List<SamplingConfigurationSettingData.SettingObjectData> needToBeDeletedSettingObjList 
                            = new  List<SamplingConfigurationSettingData.SettingObjectData>();
                    foreach(SamplingConfigurationSettingData.SettingObjectData oneSettingObject 
                            in currentData.SamplingConfiguration.SettingObjectList)
                    {
                        // Setting objects are matched on the four identifying fields of the
                        // removed file rather than on the cfFiles object itself.
                        if (SamplingDataFunc.IsSettingObjBelongToCF(oneSettingObject, 
                            file.vendor, file.model, file.nDevRev, file.nCfRev))
                        {
                            needToBeDeletedSettingObjList.Add(oneSettingObject);
                        }
                    }
                    //2 delete the setting object from the list
                    //さらに modbus holding regsiter list、modbus input regsiter list、profinet プロパティ設定値
                    //から関連情報を削除する。
                    foreach (SamplingConfigurationSettingData.SettingObjectData oneSettingObject 
                                                                     in  needToBeDeletedSettingObjList)
                    {
                        currentData.SamplingConfiguration.SettingObjectList.Remove(oneSettingObject);
                        // Each removed setting object's DevTag is used to purge that device from
                        // the Modbus input registers, the Modbus holding registers and the
                        // PROFINET parameter list, so no page entry refers to a device that no
                        // longer exists.
                        SamplingDataFunc.DeleteModbusPageInfoByDevTag(oneSettingObject.DevTag,
                                                        currentData.ModebusConfiguration.InputRegisterList,true);
                        SamplingDataFunc.DeleteModbusPageInfoByDevTag(oneSettingObject.DevTag,
                                                        currentData.ModebusConfiguration.HoldingRegisterList,true);
                        SamplingDataFunc.DeleteProfinetSettingInfoByDevTag(oneSettingObject.DevTag,
                                                        currentData.ProfinetSetting.ParameterList,true);
                    }

                }
                // This runs even when the combo text is empty, so a caller may receive an OK
                // result with an empty selectFile.
                selectFile = comboBoxCFFile.Text;
                // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
                // the caller.
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region Constructer

        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="data"></param>
        public DeleleCFFileWnd(LocalData data)
        {
            InitializeComponent();
            currentData = data;
            // Items are added in CFFileInforList order, and each item uses the same text format
            // that GetCFFileFromText receives in the Delete handler.
            foreach (cfFiles oneCFFile in data.SamplingConfiguration.CFFileInforList)
            {
                comboBoxCFFile.Items.Add(oneCFFile.vendor + " " +oneCFFile.model
                                                  + " " +oneCFFile.nDevRev + "." + oneCFFile.nCfRev);
            }
            // Selecting the first entry by default means Delete acts on it if the user clicks
            // straight away; with an empty list nothing is selected.
            if (comboBoxCFFile.Items.Count > 0)
                comboBoxCFFile.SelectedIndex = 0;
        }

        #endregion

    }
}
