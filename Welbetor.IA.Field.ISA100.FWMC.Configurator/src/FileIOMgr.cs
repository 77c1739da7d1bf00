using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Files of the Configurator: configuration backup and restore, Modbus register exports and
    /// import, PROFINET mapping export and import, the resource list export. Every method returns
    /// 0 or a message id for CFGErrorHandler.handle. Reading provisioning files comes from
    /// CommonFileIO.
    /// </summary>
    public class FileIOMgr : CommonFileIO
    {
        #region error codes
        /// <summary>The file content could not be taken in.</summary>
        public const int ERR_FILE_IMPORT_NG = 801;
        /// <summary>The backup password does not match.</summary>
        public const int ERR_WRONG_PASSWORD = 802;
        /// <summary>The file could not be written.</summary>
        public const int ERR_FILE_WRITE_NG = 814;
        /// <summary>The file could not be read.</summary>
        public const int ERR_FILE_READ_NG = 815;
        /// <summary>The file is not a configuration backup.</summary>
        public const int ERR_BACKUP_HEADER_NG = 816;
        /// <summary>A Modbus map row names a parameter the configuration does not have.</summary>
        public const int ERR_MODBUS_PARAMETER_NOT_FOUND = 817;
        /// <summary>A PROFINET map row names a parameter the configuration does not have.</summary>
        public const int ERR_PROFINET_PARAMETER_NOT_FOUND = 823;
        /// <summary>No Modbus register is mapped, so there is nothing to export.</summary>
        public const int ERR_NO_MODBUS_REGISTER = 824;
        #endregion

        /// <summary>
        /// File name offered for the device ID list of a GA10 export.
        /// </summary>
        public static string DeviceIDFileName = "DeviceID.csv";

        private const string InputRegisterName = "Input";
        private const string HoldingRegisterName = "Holding";

        #region nested types
        /// <summary>
        /// One Modbus device of a GA10 export: its registers, written as XML.
        /// </summary>
        public class ModbusDevice
        {
            [XmlAttribute]
            public string Type;
            public List<ModbusRegister> Registers = new List<ModbusRegister>();
        }

        /// <summary>
        /// One register block of a GA10 export.
        /// </summary>
        public class ModbusRegister
        {
            [XmlAttribute]
            public string Name;
            [XmlAttribute]
            public string RegisterType;
            [XmlAttribute]
            public ushort Address;
            [XmlAttribute]
            public ushort Size;
            [XmlAttribute]
            public ushort DeviceID;
        }

        /// <summary>
        /// The device IDs of a GA10 export: every tag whose registers are mapped, numbered from 1.
        /// </summary>
        public class ModbusDeviceID
        {
            public List<string> DevTagList = new List<string>();

            public ushort GetID(string devTag)
            {
                return (ushort)(DevTagList.IndexOf(devTag) + 1);
            }
        }
        #endregion

        #region backup / restore
        /// <summary>
        /// Writes the configuration as a backup file: the header (AppConst.BackupFile_FileDes, then
        /// whether the built-in password was used) and the configuration XML as encFile encrypts it
        /// with the password. An empty password selects the built-in one.
        /// </summary>
        public static int BackupFile(string passwd, LocalData data, string fileName)
        {
            string encFileName = Path.GetTempFileName();
            try
            {
                bool isPreset = string.IsNullOrEmpty(passwd);
                int ret;
                using (MemoryStream ms = new MemoryStream())
                {
                    new XmlSerializer(typeof(LocalData)).Serialize(ms, data);
                    ret = encFile(ms, encFileName, isPreset ? LANREVOFunMgr.Value4 : passwd);
                }
                byte[] body = File.ReadAllBytes(encFileName);
                // The cipher always writes at least one block, so an empty file was not encrypted.
                if (ret != 0 || body.Length == 0)
                {
                    return ERR_FILE_WRITE_NG;
                }
                using (BinaryWriter writer = new BinaryWriter(new FileStream(fileName, FileMode.Create)))
                {
                    writer.Write(Encoding.ASCII.GetBytes(AppConst.BackupFile_FileDes));
                    writer.Write(isPreset);
                    writer.Write(body);
                }
                return 0;
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_WRITE_NG;
            }
            finally
            {
                File.Delete(encFileName);
            }
        }

        /// <summary>
        /// Checks that the file is a backup; encrypted tells whether it was made with the built-in
        /// password (then no password is asked for).
        /// </summary>
        public static int validHeader(string fileName, ref bool encrypted)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    if (!ReadBackupHeader(reader, ref encrypted))
                    {
                        return ERR_BACKUP_HEADER_NG;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_READ_NG;
            }
        }

        /// <summary>
        /// Reads a backup made by BackupFile into data: decFile decrypts what follows the header
        /// with the password, and a decryption that fails is a wrong password (802).
        /// </summary>
        public static int RestoreFile(string passwd, string fileName, ref LocalData data)
        {
            string encFileName = Path.GetTempFileName();
            string xmlFileName = Path.GetTempFileName();
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    bool isPreset = false;
                    if (!ReadBackupHeader(reader, ref isPreset))
                    {
                        return ERR_BACKUP_HEADER_NG;
                    }
                    File.WriteAllBytes(encFileName, reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
                }
                if (decFile(encFileName, xmlFileName, passwd) != 0)
                {
                    return ERR_WRONG_PASSWORD;
                }
                LocalData restored = (LocalData)ImportValueFromXML(typeof(LocalData), xmlFileName);
                if (restored == null)
                {
                    return ERR_FILE_IMPORT_NG;
                }
                data = restored;
                return 0;
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_READ_NG;
            }
            finally
            {
                File.Delete(encFileName);
                File.Delete(xmlFileName);
            }
        }

        private static bool ReadBackupHeader(BinaryReader reader, ref bool isPreset)
        {
            byte[] fileDes = reader.ReadBytes(AppConst.BackupFile_FileDes.Length);
            if (Encoding.ASCII.GetString(fileDes) != AppConst.BackupFile_FileDes)
            {
                return false;
            }
            isPreset = reader.ReadBoolean();
            return true;
        }
        #endregion

        #region Modbus
        /// <summary>
        /// Writes the Modbus client list: one row per value and status register block of every
        /// mapped parameter (register kind, address, size, parameter).
        /// </summary>
        public static int ExportMBClientFile(string fileName, LocalData data)
        {
            List<string> lines = new List<string>();
            lines.Add("Register,Address,Size,Parameter");
            foreach (ModbusRegister register in GetMappedRegisters(data, null))
            {
                lines.Add(CombineStrings(new List<string> { register.RegisterType, register.Address.ToString(), register.Size.ToString(), register.Name }, ","));
            }
            return WriteLines(fileName, lines);
        }

        /// <summary>
        /// Writes the register map: one row per mapped parameter (register kind, start address,
        /// parameter), the form ImportMBCSVFile reads back.
        /// </summary>
        public static int ExportMBCSVFile(string fileName, List<ModbusParameter> allParameters, LocalData data)
        {
            List<string> lines = new List<string>();
            lines.Add("Register,StartAddress,Parameter");
            AddMapLines(lines, InputRegisterName, data.ModebusConfiguration.InputRegisterList);
            AddMapLines(lines, HoldingRegisterName, data.ModebusConfiguration.HoldingRegisterList);
            return WriteLines(fileName, lines);
        }

        /// <summary>
        /// Reads a register map written by ExportMBCSVFile. Every parameter must be one of
        /// allParameters; otherwise nothing changes and 817 is returned.
        /// </summary>
        public static int ImportMBCSVFile(string fileName, List<ModbusParameter> allParameters, ref LocalData data)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(fileName);
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_READ_NG;
            }

            List<string> knownParameters = allParameters.Select(GetParameterString).ToList();
            List<ModebusConfigurationSettingData.RegisterData> inputList = new List<ModebusConfigurationSettingData.RegisterData>();
            List<ModebusConfigurationSettingData.RegisterData> holdingList = new List<ModebusConfigurationSettingData.RegisterData>();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                {
                    continue;
                }
                string[] cells = lines[i].Split(',');
                ushort startAddr;
                if (cells.Length != 3 || !ushort.TryParse(cells[1], out startAddr))
                {
                    return ERR_FILE_IMPORT_NG;
                }
                if (!knownParameters.Contains(cells[2]))
                {
                    return ERR_MODBUS_PARAMETER_NOT_FOUND;
                }
                ModebusConfigurationSettingData.RegisterData register = new ModebusConfigurationSettingData.RegisterData();
                register.parameter = cells[2];
                register.startAddr = startAddr;
                if (cells[0] == InputRegisterName)
                {
                    inputList.Add(register);
                }
                else if (cells[0] == HoldingRegisterName)
                {
                    holdingList.Add(register);
                }
                else
                {
                    return ERR_FILE_IMPORT_NG;
                }
            }
            data.ModebusConfiguration.InputRegisterList = inputList;
            data.ModebusConfiguration.HoldingRegisterList = holdingList;
            return 0;
        }

        /// <summary>
        /// Numbers the devices whose registers are mapped (the gateway and BBR/device tags in map order).
        /// </summary>
        public static void GetDevIDInfoList(ModbusDeviceID devIDList, LocalData data)
        {
            devIDList.DevTagList.Clear();
            foreach (ModebusConfigurationSettingData.RegisterData register in GetAllRegisterData(data))
            {
                string devTag = register.parameter.Split('.')[0];
                if (!devIDList.DevTagList.Contains(devTag))
                {
                    devIDList.DevTagList.Add(devTag);
                }
            }
        }

        /// <summary>
        /// Fills the device of a GA10 export with the mapped registers and their device IDs.
        /// </summary>
        public static void GetModbusDeviceForGA10(ModbusDevice device, LocalData data, ModbusDeviceID devIDList)
        {
            device.Registers = GetMappedRegisters(data, devIDList);
        }

        /// <summary>
        /// A GA10 export needs at least one register; tells the user otherwise.
        /// </summary>
        public static bool XmlFileForGA10Check(ModbusDevice device, MainForm form)
        {
            if (device.Registers.Count == 0)
            {
                CFGErrorHandler.handle(ERR_NO_MODBUS_REGISTER, form, true);
                return false;
            }
            return true;
        }

        public static int ExportMBClientFile_GA10(string fileName, ModbusDevice device)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    new XmlSerializer(typeof(ModbusDevice)).Serialize(writer, device);
                }
                return 0;
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_WRITE_NG;
            }
        }

        public static int ExportDeviceIDFile(string fileName, ModbusDeviceID devIDList)
        {
            List<string> lines = new List<string>();
            lines.Add("DeviceID,DeviceTag");
            foreach (string devTag in devIDList.DevTagList)
            {
                lines.Add(devIDList.GetID(devTag) + "," + devTag);
            }
            return WriteLines(fileName, lines);
        }

        /// <summary>
        /// The map's name of a parameter: "tag.STATUS" for a status, "tag.uap.attribute" otherwise.
        /// </summary>
        private static string GetParameterString(ModbusParameter parameter)
        {
            if (string.IsNullOrEmpty(parameter.UapID))
            {
                return parameter.TagID + "." + parameter.Paratype;
            }
            return parameter.TagID + "." + parameter.UapID + "." + parameter.ParaName;
        }

        private static void AddMapLines(List<string> lines, string registerName, List<ModebusConfigurationSettingData.RegisterData> registerList)
        {
            if (registerList == null)
            {
                return;
            }
            foreach (ModebusConfigurationSettingData.RegisterData register in registerList)
            {
                lines.Add(registerName + "," + register.startAddr + "," + register.parameter);
            }
        }

        private static List<ModebusConfigurationSettingData.RegisterData> GetAllRegisterData(LocalData data)
        {
            List<ModebusConfigurationSettingData.RegisterData> all = new List<ModebusConfigurationSettingData.RegisterData>();
            if (data.ModebusConfiguration.InputRegisterList != null)
            {
                all.AddRange(data.ModebusConfiguration.InputRegisterList);
            }
            if (data.ModebusConfiguration.HoldingRegisterList != null)
            {
                all.AddRange(data.ModebusConfiguration.HoldingRegisterList);
            }
            return all;
        }

        /// <summary>
        /// The register blocks of every mapped parameter: its value registers and, unless the map
        /// holds pure values, its status register, placed as the register page places them.
        /// </summary>
        private static List<ModbusRegister> GetMappedRegisters(LocalData data, ModbusDeviceID devIDList)
        {
            List<ModbusRegister> registers = new List<ModbusRegister>();
            AddMappedRegisters(registers, InputRegisterName, data.ModebusConfiguration.InputRegisterList, data, devIDList);
            AddMappedRegisters(registers, HoldingRegisterName, data.ModebusConfiguration.HoldingRegisterList, data, devIDList);
            return registers;
        }

        private static void AddMappedRegisters(List<ModbusRegister> registers, string registerName, List<ModebusConfigurationSettingData.RegisterData> registerList, LocalData data, ModbusDeviceID devIDList)
        {
            if (registerList == null)
            {
                return;
            }
            CFGModbusMappingType mappingType = data.ModebusConfiguration.MappingType;
            foreach (ModebusConfigurationSettingData.RegisterData register in registerList)
            {
                ushort deviceID = devIDList == null ? (ushort)0 : devIDList.GetID(register.parameter.Split('.')[0]);
                bool isPureValue = mappingType == CFGModbusMappingType.PureValue;
                registers.Add(new ModbusRegister
                {
                    Name = isPureValue ? register.parameter : register.parameter + ".value",
                    RegisterType = registerName,
                    Address = register.startAddr,
                    Size = SamplingDataFunc.GetParameterRawSize(register.parameter),
                    DeviceID = deviceID
                });
                if (!isPureValue)
                {
                    registers.Add(new ModbusRegister
                    {
                        Name = register.parameter + ".status",
                        RegisterType = registerName,
                        Address = SamplingDataFunc.GetParameterStartAddr(register.parameter, register.startAddr, mappingType, data.ModebusConfiguration.StartStatus),
                        Size = 1,
                        DeviceID = deviceID
                    });
                }
            }
        }
        #endregion

        #region PROFINET
        /// <summary>
        /// Writes the mapped PROFINET parameters for the safety controller: slot, subslot,
        /// parameter, type and custom flag.
        /// </summary>
        public static int ExportProfinetMappingFile(string fileName, LocalData data)
        {
            List<string> lines = new List<string>();
            lines.Add("Slot,SubSlot,Parameter,Type,Custom");
            foreach (ProfinetSettingData.ProfinetParamData param in data.ProfinetSetting.ParameterList)
            {
                if (param.Mapped)
                {
                    lines.Add(CombineStrings(new List<string> { param.SlotNo.ToString(), param.SubSlotNo.ToString(), param.ParameterName, param.ParameterType.ToString(), param.CustomFlag.ToString() }, ","));
                }
            }
            return WriteLines(fileName, lines);
        }

        /// <summary>
        /// Reads a mapping written by ExportProfinetMappingFile: the listed parameters become
        /// mapped at their slots, all others unmapped. A parameter the configuration lacks leaves
        /// the data unchanged and returns 823.
        /// </summary>
        public static int ImportProfinetMappingFile(string fileName, ref LocalData data)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(fileName);
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_READ_NG;
            }

            List<ProfinetSettingData.ProfinetParamData> paramList = data.ProfinetSetting.ParameterList;
            Dictionary<ProfinetSettingData.ProfinetParamData, string[]> mapping = new Dictionary<ProfinetSettingData.ProfinetParamData, string[]>();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                {
                    continue;
                }
                string[] cells = lines[i].Split(',');
                ushort slot, subSlot;
                bool custom;
                if (cells.Length != 5 || !ushort.TryParse(cells[0], out slot) || !ushort.TryParse(cells[1], out subSlot) || !bool.TryParse(cells[4], out custom))
                {
                    return ERR_FILE_IMPORT_NG;
                }
                ProfinetSettingData.ProfinetParamData param = paramList.Find(p => p.ParameterName == cells[2] && p.ParameterType.ToString() == cells[3]);
                if (param == null)
                {
                    return ERR_PROFINET_PARAMETER_NOT_FOUND;
                }
                mapping[param] = cells;
            }
            foreach (ProfinetSettingData.ProfinetParamData param in paramList)
            {
                string[] cells;
                param.Mapped = mapping.TryGetValue(param, out cells);
                if (param.Mapped)
                {
                    param.SlotNo = ushort.Parse(cells[0]);
                    param.SubSlotNo = ushort.Parse(cells[1]);
                    param.CustomFlag = bool.Parse(cells[4]);
                }
            }
            return 0;
        }

        /// <summary>
        /// The CF object of a sampling parameter named "tag.tsap.object.attribute".
        /// </summary>
        public static cfObjsForDB GetObjInfoFromTagID(string parameterName, LocalData data)
        {
            return SamplingDataFunc.GetCFObjFromParameter(parameterName, data);
        }

        /// <summary>
        /// Bytes a data parameter takes in its slot: the attribute's size plus one status byte.
        /// </summary>
        public static int GetPMDataSlotSize(ProfinetSettingData.ProfinetParamData param, cfObjsForDB obj)
        {
            return obj.nAttrSize + 1;
        }

        /// <summary>
        /// Bytes a status parameter takes in its slot, as the PROFINET page sizes its rows
        /// (gateway, BBR and battery life 2, device PER 4).
        /// </summary>
        public static int GetPMStatusSlotSize(ProfinetSettingData.ProfinetParamData param)
        {
            switch (param.ParameterType)
            {
                case ProfinetParamType.CMD_STATUS:
                case ProfinetParamType.SHORT_TREND:
                case ProfinetParamType.LONG_TREND:
                    return 2;
                case ProfinetParamType.LATEST_TRENDS:
                    return 4;
                default:
                    return 0;
            }
        }
        #endregion

        #region resource
        /// <summary>
        /// Writes the device resource list; rows have 9 cells offline (with battery life) and 8 online.
        /// </summary>
        public static int ExportResourceFile(string fileName, List<string[]> rows, bool isOnlineMode)
        {
            List<string> lines = new List<string>();
            List<string> header = new List<string> { "ID", "Device Tag", "Device Role", "Network ID", "DL_Redundant", "DL_Route1", "DL_Route2", "Battery Life", "Usage" };
            if (isOnlineMode)
            {
                header.Remove("Battery Life");
            }
            lines.Add(CombineStrings(header, ","));
            foreach (string[] row in rows)
            {
                lines.Add(CombineStrings(row.ToList(), ","));
            }
            return WriteLines(fileName, lines);
        }
        #endregion

        /// <summary>
        /// Joins the strings with the separator: ("1", "2", "5") and ">" give "1>2>5".
        /// </summary>
        public static string CombineStrings(List<string> strings, string separator)
        {
            return string.Join(separator, strings);
        }

        private static int WriteLines(string fileName, List<string> lines)
        {
            try
            {
                File.WriteAllLines(fileName, lines, Encoding.UTF8);
                return 0;
            }
            catch (Exception ex)
            {
                PutExceptionLog(ex);
                return ERR_FILE_WRITE_NG;
            }
        }

        private static void PutExceptionLog(Exception ex)
        {
            Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
            Logger.Putlog(ex.Message, LogLevel.Error);
            Logger.Putlog(ex.StackTrace, LogLevel.Error);
        }
    }
}
