using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Sampling Data page, "Add"/"Edit": the concentrator (read) and dispersion (write)
    /// objects of a device's CF file, their parameters and publication settings. A new entry
    /// applies to the devices chosen with SelectDevForSamplingDataWnd; CF files are imported
    /// here and removed with DeleleCFFileWnd. OK writes the objects into
    /// SamplingConfiguration.SettingObjectList of the data handed in.
    /// </summary>
    public partial class SamplingDataSettingWnd : Form
    {
        private LocalData currentData;

        private bool isNewData;

        /// <summary>
        /// Devices the objects are written for.
        /// </summary>
        private List<string> devTagList = new List<string>();

        /// <summary>
        /// Objects of the CF file shown.
        /// </summary>
        private List<cfObjsForDB> cfObjectList = new List<cfObjsForDB>();

        /// <summary>
        /// Parameters ("UAP.object.attribute") taken out on the read and the write page; their
        /// Modbus and PROFINET mappings are removed on OK.
        /// </summary>
        private List<string> deletedReadParameters = new List<string>();

        private List<string> deletedWriteParameters = new List<string>();

        /// <param name="currentData">project data</param>
        /// <param name="sampDataList">objects of the device being edited (empty for a new entry)</param>
        /// <param name="isNewData">true for "Add"</param>
        /// <param name="vendor">vendor of the CF file shown first</param>
        /// <param name="model">model of the CF file shown first</param>
        /// <param name="nDevRev">device revision of the CF file shown first</param>
        /// <param name="ncfRev">CF revision of the CF file shown first</param>
        public SamplingDataSettingWnd(LocalData currentData, List<SamplingConfigurationSettingData.SettingObjectData> sampDataList, bool isNewData, string vendor, string model, ushort nDevRev, byte ncfRev)
        {
            InitializeComponent();
            this.currentData = currentData;
            this.isNewData = isNewData;

            samplingDataViewWrite.SetPropertiesForWritePage();
            samplingDataViewRead.OnDeleteParameter += parameters => deletedReadParameters.AddRange(parameters);
            samplingDataViewWrite.OnDeleteParameter += parameters => deletedWriteParameters.AddRange(parameters);

            if (!isNewData && sampDataList.Count > 0)
            {
                devTagList.Add(sampDataList[0].DevTag);
            }
            textBoxDevTag.Text = string.Join(",", devTagList.ToArray());
            // An entry that exists keeps its device and CF file.
            buttonSelectDev.Enabled = isNewData;
            comboBoxCFFile.Enabled = isNewData;
            buttonImportCF.Enabled = isNewData;
            buttonDeleteCF.Enabled = isNewData;

            LoadCFFileItems(vendor + " " + model + " " + nDevRev + "." + ncfRev);
            UpdateViews(sampDataList);
        }

        /// <summary>
        /// Fills the CF combo ("vendor model devRev.cfRev", the text DeleleCFFileWnd and
        /// SamplingDataFunc.GetCFFileFromText use) and selects the given one if present.
        /// </summary>
        private void LoadCFFileItems(string selectText)
        {
            comboBoxCFFile.SelectedIndexChanged -= OnComboBoxCFFile_SelectedIndexChanged;
            comboBoxCFFile.Items.Clear();
            foreach (cfFiles cf in currentData.SamplingConfiguration.CFFileInforList)
            {
                comboBoxCFFile.Items.Add(cf.vendor + " " + cf.model + " " + cf.nDevRev + "." + cf.nCfRev);
            }
            comboBoxCFFile.SelectedItem = selectText;
            if (comboBoxCFFile.SelectedIndex < 0 && comboBoxCFFile.Items.Count > 0)
            {
                comboBoxCFFile.SelectedIndex = 0;
            }
            comboBoxCFFile.SelectedIndexChanged += OnComboBoxCFFile_SelectedIndexChanged;
        }

        /// <summary>
        /// Shows the objects of the selected CF file with the settings of sampDataList. A new
        /// entry starts with the standard parameters.
        /// </summary>
        private void UpdateViews(List<SamplingConfigurationSettingData.SettingObjectData> sampDataList)
        {
            cfObjectList = new List<cfObjsForDB>();
            if (comboBoxCFFile.SelectedItem != null)
            {
                cfFiles cf = SamplingDataFunc.GetCFFileFromText((string)comboBoxCFFile.SelectedItem, currentData);
                foreach (cfObjsForDB obj in currentData.SamplingConfiguration.CFFileObjectList)
                {
                    if (CFFunc.IsObjBelongToCF(obj, cf))
                    {
                        cfObjectList.Add(obj);
                    }
                }
            }
            deletedReadParameters.Clear();
            deletedWriteParameters.Clear();
            samplingDataViewRead.UpdateCFObject(cfObjectList, sampDataList, currentData, CFGSamplingDataType.ReadSamplingData);
            samplingDataViewWrite.UpdateCFObject(cfObjectList, sampDataList, currentData, CFGSamplingDataType.WriteSamplingDataSetting);
            if (isNewData)
            {
                samplingDataViewRead.AddAllObjForDefault();
            }
        }

        private void OnComboBoxCFFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateViews(new List<SamplingConfigurationSettingData.SettingObjectData>());
        }

        private void OnButtonSelectDev_Click(object sender, EventArgs e)
        {
            SelectDevForSamplingDataWnd wnd = new SelectDevForSamplingDataWnd(currentData);
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                devTagList = wnd.SelectDevTagList;
                textBoxDevTag.Text = string.Join(",", devTagList.ToArray());
                warningIconDevTag.Clear();
            }
        }

        /// <summary>
        /// Reads a CF file and adds it with its objects.
        /// </summary>
        private void OnButtonImportCF_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "CF File|*.cff|All Files|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            int ret = ToolAndSysNumCheckFunc.CheckCFToolNum(currentData.SamplingConfiguration.CFFileInforList.Count, 1);
            if (ret != 0)
            {
                YFGWMessageBox.Show(MessageType.Warning, CFGErrorHandler.GetErrorString(ret));
                return;
            }

            // CommonFileIO reads into its own (AIOTCommon) CF types; they are copied field by
            // field into the types the project data holds.
            Welbetor.IA.Field.ISA100.AIOTCommon.cfFiles readCF = new Welbetor.IA.Field.ISA100.AIOTCommon.cfFiles();
            List<Welbetor.IA.Field.ISA100.AIOTCommon.cfObjsForDB> readObjs = new List<Welbetor.IA.Field.ISA100.AIOTCommon.cfObjsForDB>();
            ret = CommonFileIO.ReadCfFile(dlg.FileName, ref readCF, ref readObjs);
            if (ret != 0)
            {
                CFGErrorHandler.handle(ret);
                return;
            }
            string text = readCF.vendor + " " + readCF.model + " " + readCF.nDevRev + "." + readCF.nCfRev;
            if (!comboBoxCFFile.Items.Contains(text))
            {
                cfFiles cf = new cfFiles();
                cf.nRoleCap = readCF.nRoleCap;
                cf.nDevRev = readCF.nDevRev;
                cf.nCfRev = readCF.nCfRev;
                cf.deviceName = readCF.deviceName;
                cf.vendor = readCF.vendor;
                cf.model = readCF.model;
                cf.softwareRev = readCF.softwareRev;
                currentData.SamplingConfiguration.CFFileInforList.Add(cf);
                foreach (Welbetor.IA.Field.ISA100.AIOTCommon.cfObjsForDB readObj in readObjs)
                {
                    cfObjsForDB obj = new cfObjsForDB();
                    obj.nDevRev = readObj.nDevRev;
                    obj.nModelID = readObj.nModelID;
                    obj.nVendorID = readObj.nVendorID;
                    obj.CF_Vendor = readObj.CF_Vendor;
                    obj.CF_Model = readObj.CF_Model;
                    obj.nTSAPID = readObj.nTSAPID;
                    obj.nObjID = readObj.nObjID;
                    obj.nObjtype = readObj.nObjtype;
                    obj.nCfRev = readObj.nCfRev;
                    obj.objName = readObj.objName;
                    obj.blockDescrip = readObj.blockDescrip;
                    obj.rawObjName = readObj.rawObjName;
                    obj.Attrname = readObj.Attrname;
                    obj.nAttrID = readObj.nAttrID;
                    obj.nAttrIndex = readObj.nAttrIndex;
                    obj.nAttrSize = readObj.nAttrSize;
                    currentData.SamplingConfiguration.CFFileObjectList.Add(obj);
                }
                Logger.Putlog(string.Format("User import CF file {0}", text), LogLevel.Info);
            }
            LoadCFFileItems(text);
            UpdateViews(new List<SamplingConfigurationSettingData.SettingObjectData>());
        }

        private void OnButtonDeleteCF_Click(object sender, EventArgs e)
        {
            DeleleCFFileWnd wnd = new DeleleCFFileWnd(currentData);
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                LoadCFFileItems((string)comboBoxCFFile.SelectedItem);
                UpdateViews(new List<SamplingConfigurationSettingData.SettingObjectData>());
            }
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            // Devices: at least one, each a field device of the project (201).
            if (devTagList.Count == 0)
            {
                warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_201);
                return;
            }
            foreach (string devTag in devTagList)
            {
                if (!SamplingDataFunc.CheckDevTagIsValidForSamplingDataGUI(devTag, currentData))
                {
                    warningIconDevTag.Set(EM_MSG_ID.EM_MSG_ID_201);
                    return;
                }
            }
            if (comboBoxCFFile.SelectedItem == null)
            {
                return;
            }
            if (!samplingDataViewRead.CheckParameterNum() || !samplingDataViewWrite.CheckParameterNum())
            {
                return;
            }
            int errorCode = samplingDataViewRead.CheckConfigValue();
            if (errorCode == 0)
            {
                errorCode = samplingDataViewWrite.CheckConfigValue();
            }
            if (errorCode != 0)
            {
                CFGErrorHandler.handle(errorCode);
                return;
            }

            List<SamplingConfigurationSettingData.SettingObjectData> readList = samplingDataViewRead.GetSettingObject(cfObjectList);
            List<SamplingConfigurationSettingData.SettingObjectData> writeList = samplingDataViewWrite.GetSettingObject(cfObjectList);
            if (!CheckObjNum(readList.Count, writeList.Count))
            {
                return;
            }

            // The objects of the chosen devices are replaced by the ones set here.
            List<SamplingConfigurationSettingData.SettingObjectData> settingList = currentData.SamplingConfiguration.SettingObjectList;
            settingList.RemoveAll(obj => devTagList.Contains(obj.DevTag));
            List<string> keptParameters = GetParameterNames(readList);
            keptParameters.AddRange(GetParameterNames(writeList));
            foreach (string devTag in devTagList)
            {
                AddSettingObjects(devTag, readList);
                AddSettingObjects(devTag, writeList);
            }
            // A parameter taken out is also taken out of the Modbus registers and the PROFINET
            // list of every chosen device, unless it is still set on the page.
            RemoveMappings(deletedReadParameters, keptParameters, CFGSamplingDataType.Readable);
            RemoveMappings(deletedWriteParameters, keptParameters, CFGSamplingDataType.Writable);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Names "UAPnn.object.attribute" of the parameters of the objects, as the Sampling Data
        /// page builds them after the device tag.
        /// </summary>
        private List<string> GetParameterNames(List<SamplingConfigurationSettingData.SettingObjectData> objList)
        {
            List<string> names = new List<string>();
            foreach (SamplingConfigurationSettingData.SettingObjectData obj in objList)
            {
                foreach (SamplingConfigurationSettingData.ParameterData param in obj.ParameterList)
                {
                    cfObjsForDB objInfo = SamplingDataFunc.GetObjectInfoFormPara(obj, param, currentData);
                    names.Add(CommonAlgorithm.GetStringFromTSAPID(objInfo.nTSAPID) + "." + objInfo.objName + "." + objInfo.Attrname);
                }
            }
            return names;
        }

        /// <summary>
        /// deletedParameters are the view's texts "UAPnn.object.attribute(size)"; the size of a
        /// custom attribute is not part of the mapped name.
        /// </summary>
        private void RemoveMappings(List<string> deletedParameters, List<string> keptParameters, CFGSamplingDataType rwType)
        {
            foreach (string deleted in deletedParameters)
            {
                string[] parts = deleted.Split(new char[] { '.' }, 3);
                if (parts.Length < 3)
                {
                    continue;
                }
                string name = parts[0] + "." + parts[1] + "." + SamplingDataFunc.GetAttrNameFromString(parts[2]);
                if (keptParameters.Contains(name))
                {
                    continue;
                }
                foreach (string devTag in devTagList)
                {
                    SamplingDataFunc.DeleteModbusPageInfoByParameter(devTag + "." + name, currentData.ModebusConfiguration.InputRegisterList);
                    SamplingDataFunc.DeleteModbusPageInfoByParameter(devTag + "." + name, currentData.ModebusConfiguration.HoldingRegisterList);
                    SamplingDataFunc.DeleteProfinetSettingInfoByParameter(devTag + "." + name, rwType, currentData.ProfinetSetting.ParameterList);
                }
            }
        }

        /// <summary>
        /// Each device gets its own copy of the objects.
        /// </summary>
        private void AddSettingObjects(string devTag, List<SamplingConfigurationSettingData.SettingObjectData> objList)
        {
            foreach (SamplingConfigurationSettingData.SettingObjectData obj in objList)
            {
                SamplingConfigurationSettingData.SettingObjectData copy = new SamplingConfigurationSettingData.SettingObjectData();
                copy.DevTag = devTag;
                copy.CF_Vendor = obj.CF_Vendor;
                copy.CF_Model = obj.CF_Model;
                copy.nDevRev = obj.nDevRev;
                copy.nCfRev = obj.nCfRev;
                copy.nTSAPID = obj.nTSAPID;
                copy.ObjectID = obj.ObjectID;
                copy.PublicationPeriod = obj.PublicationPeriod;
                copy.StaleLimit = obj.StaleLimit;
                copy.UpdatePolicy = obj.UpdatePolicy;
                copy.RetryMode = obj.RetryMode;
                foreach (SamplingConfigurationSettingData.ParameterData param in obj.ParameterList)
                {
                    SamplingConfigurationSettingData.ParameterData paramCopy = new SamplingConfigurationSettingData.ParameterData();
                    paramCopy.ObjectID = param.ObjectID;
                    paramCopy.nAttrID = param.nAttrID;
                    copy.ParameterList.Add(paramCopy);
                }
                currentData.SamplingConfiguration.SettingObjectList.Add(copy);
            }
        }

        /// <summary>
        /// Tool limits for concentrator and dispersion objects, per CF file and in the whole
        /// configuration (the objects of the chosen devices are replaced).
        /// </summary>
        private bool CheckObjNum(int coNum, int doNum)
        {
            int coNumInOthers = 0;
            int doNumInOthers = 0;
            foreach (SamplingConfigurationSettingData.SettingObjectData obj in currentData.SamplingConfiguration.SettingObjectList)
            {
                if (devTagList.Contains(obj.DevTag))
                {
                    continue;
                }
                cfObjsForDB objInfo = SamplingDataFunc.GetObjectInfoFormSettingOBJ(obj, currentData);
                if (objInfo.nObjtype == ObjType.CO)
                {
                    coNumInOthers++;
                }
                else if (objInfo.nObjtype == ObjType.DO)
                {
                    doNumInOthers++;
                }
            }
            int errorCode = ToolAndSysNumCheckFunc.CheckCOToolNumInSingleCF(0, coNum);
            if (errorCode == 0)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckDOToolNumInSingleCF(0, doNum);
            }
            if (errorCode == 0)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckCOToolNumIn410(coNumInOthers, coNum * devTagList.Count);
            }
            if (errorCode == 0)
            {
                errorCode = ToolAndSysNumCheckFunc.CheckDOToolNumIn410(doNumInOthers, doNum * devTagList.Count);
            }
            if (errorCode != 0)
            {
                YFGWMessageBox.Show(MessageType.Warning, CFGErrorHandler.GetErrorString(errorCode));
                return false;
            }
            return true;
        }
    }
}
