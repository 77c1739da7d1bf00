/*
 * Writes Modbus register and PROFINET mapping settings into fixed-size entity tables whose heads
 * hold a used-record range, headUsedRecordMax. Each local item carries indexForDB, a one-based
 * slot number where 0 means not yet placed. The work runs in three steps: rewrite each used slot
 * still claimed by an item and free the rest, recompute the range as the last used slot raised to
 * the item count, then place each unplaced item in the first free slot in range. Filters split a
 * combined register list by parameter suffix.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;


namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
	public partial class CFGDataMapper
	{
		private static byte invalidateGroupID = byte.MaxValue;
		/// <summary>
		/// For each used slot below headUsedRecordMax, finds the register whose indexForDB is the
		/// slot plus one and rewrites the slot from it; if two registers claim one slot, only the
		/// first in list order is copied. A used slot no register claims is freed by zeroing
		/// dataSourceType, so NewInputRegistersMapToDBData can reuse it.
		/// </summary>
		private static void OldInputRegistersMapToDBData(LocalData data, List<ModebusConfigurationSettingData.RegisterData> dataInputRegisterList, Entity_F_ENT_CF_FILES_n entCfFile, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_INPUT_REGISTER_n entInputReg)
		{
			for (int i = 0; i < (int)entInputReg.head.headUsedRecordMax; i++)
			{
				if (entInputReg.inputReg[i].dataSourceType != 0)
				{
					bool found = false;
					for (int j = 0; j < dataInputRegisterList.Count; j++)
					{
						if ((int)dataInputRegisterList[j].indexForDB == i + 1)
						{
							found = true;
							CFGDataMapper.CopyInputRegisterRecord(data, dataInputRegisterList[j], entCfFile, entCfObj, entConcenObj, entBBR, entDev, ref entInputReg, i);
							break;
						}
					}
					if (!found)
					{
						entInputReg.inputReg[i].dataSourceType = 0;
					}
				}
			}
		}
		/// <summary>
		/// Shrinks the range to the last used slot, then raises it to the register count if that is
		/// larger. Example: used slots 0 and 4, 7 registers: last used gives 5, raised to 7,
		/// leaving slots 1-3 and 5-6 free. NewInputRegistersMapToDBData searches only below this
		/// value.
		/// </summary>
		private static void UpdateInputRegistersEntMaxUsedRecID(List<ModebusConfigurationSettingData.RegisterData> dataInputRegisterList, ref Entity_F_ENT_INPUT_REGISTER_n entInputReg)
		{
			ushort maxUsedRecID = 0;
			for (int i = 0; i < (int)entInputReg.head.headUsedRecordMax; i++)
			{
				if (entInputReg.inputReg[i].dataSourceType != 0)
				{
					maxUsedRecID = (ushort)(i + 1);
				}
			}
			entInputReg.head.headUsedRecordMax = maxUsedRecID;
			if ((int)maxUsedRecID < dataInputRegisterList.Count)
			{
				entInputReg.head.headUsedRecordMax = (ushort)dataInputRegisterList.Count;
			}
		}
		/// <summary>
		/// Gives each register with indexForDB 0 the first slot with dataSourceType 0, scanning
		/// from slot 0 up to headUsedRecordMax. Registers already placed are skipped, and one that
		/// finds no free slot keeps index 0.
		/// </summary>
		private static void NewInputRegistersMapToDBData(ref LocalData data, ref List<ModebusConfigurationSettingData.RegisterData> dataInputRegisterList, Entity_F_ENT_CF_FILES_n entCfFile, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_INPUT_REGISTER_n entInputReg)
		{
			for (int i = 0; i < dataInputRegisterList.Count; i++)
			{
				for (int j = 0; j < (int)entInputReg.head.headUsedRecordMax; j++)
				{
					if (entInputReg.inputReg[j].dataSourceType == 0 && dataInputRegisterList[i].indexForDB == 0)
					{
						// The entry is read out, given the new index and stored back, so the list
						// itself holds the slot number.
						ModebusConfigurationSettingData.RegisterData value = dataInputRegisterList[i];
						value.indexForDB = (short)(j + 1);
						CFGDataMapper.CopyInputRegisterRecord(data, dataInputRegisterList[i], entCfFile, entCfObj, entConcenObj, entBBR, entDev, ref entInputReg, j);
						dataInputRegisterList[i] = value;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Holding-register twin of OldInputRegistersMapToDBData: the same claim-or-free pass, but
		/// records are written with the dispersion entity instead of the concentrator one.
		/// </summary>
		private static void OldHoldingRegsitersMapToDBData(LocalData data, List<ModebusConfigurationSettingData.RegisterData> dataHoldingRegisterList, Entity_F_ENT_CF_FILES_n entCfFile, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_HOLDING_REGISTER_n entHoldReg)
		{
			for (int i = 0; i < (int)entHoldReg.head.headUsedRecordMax; i++)
			{
				if (entHoldReg.holdingReg[i].dataSourceType != 0)
				{
					bool found = false;
					for (int j = 0; j < dataHoldingRegisterList.Count; j++)
					{
						if ((int)dataHoldingRegisterList[j].indexForDB == i + 1)
						{
							found = true;
							CFGDataMapper.CopyHoldingRegisterRecord(data, dataHoldingRegisterList[j], entCfFile, entCfObj, entDisperObj, entBBR, entDev, ref entHoldReg, i);
							break;
						}
					}
					if (!found)
					{
						entHoldReg.holdingReg[i].dataSourceType = 0;
					}
				}
			}
		}
		/// <summary>
		/// Same range rule as UpdateInputRegistersEntMaxUsedRecID, on the holding-register table.
		/// </summary>
		private static void UpdateHoldingRegistersEntMaxUsedRecID(List<ModebusConfigurationSettingData.RegisterData> dataHoldingRegisterList, ref Entity_F_ENT_HOLDING_REGISTER_n entHoldReg)
		{
			ushort maxUsedRecID = 0;
			for (int i = 0; i < (int)entHoldReg.head.headUsedRecordMax; i++)
			{
				if (entHoldReg.holdingReg[i].dataSourceType != 0)
				{
					maxUsedRecID = (ushort)(i + 1);
				}
			}
			entHoldReg.head.headUsedRecordMax = maxUsedRecID;
			if ((int)maxUsedRecID < dataHoldingRegisterList.Count)
			{
				entHoldReg.head.headUsedRecordMax = (ushort)dataHoldingRegisterList.Count;
			}
		}
		/// <summary>
		/// Holding-register twin of NewInputRegistersMapToDBData: first free slot in range per
		/// unplaced register, with the slot plus one stored back as indexForDB.
		/// </summary>
		private static void NewHoldingRegsitersMapToDBData(ref LocalData data, ref List<ModebusConfigurationSettingData.RegisterData> dataHoldingRegisterList, Entity_F_ENT_CF_FILES_n entCfFile, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_HOLDING_REGISTER_n entHoldReg)
		{
			for (int i = 0; i < dataHoldingRegisterList.Count; i++)
			{
				for (int j = 0; j < (int)entHoldReg.head.headUsedRecordMax; j++)
				{
					if (entHoldReg.holdingReg[j].dataSourceType == 0 && dataHoldingRegisterList[i].indexForDB == 0)
					{
						ModebusConfigurationSettingData.RegisterData value = default(ModebusConfigurationSettingData.RegisterData);
						value = dataHoldingRegisterList[i];
						value.indexForDB = (short)(j + 1);
						CFGDataMapper.CopyHoldingRegisterRecord(data, dataHoldingRegisterList[i], entCfFile, entCfObj, entDisperObj, entBBR, entDev, ref entHoldReg, j);
						dataHoldingRegisterList[i] = value;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Frees every slot below the old range, sets the range to 0 and resets every indexForDB to
		/// 0, so every register is placed afresh. With the range at 0 the placement pass finds no
		/// slot until the range is raised, as the update step does from the register count.
		/// </summary>
		private static void ClearInputRegistersDBDataAndIndex(ref List<ModebusConfigurationSettingData.RegisterData> dataInputRegisterList, ref Entity_F_ENT_INPUT_REGISTER_n entInputReg)
		{
			for (int i = 0; i < (int)entInputReg.head.headUsedRecordMax; i++)
			{
				entInputReg.inputReg[i].dataSourceType = 0;
			}
			entInputReg.head.headUsedRecordMax = 0;
			for (int j = 0; j < dataInputRegisterList.Count; j++)
			{
				ModebusConfigurationSettingData.RegisterData value = dataInputRegisterList[j];
				value.indexForDB = 0;
				dataInputRegisterList[j] = value;
			}
		}
		/// <summary>
		/// Same reset as ClearInputRegistersDBDataAndIndex, for the holding-register table and
		/// list.
		/// </summary>
		private static void ClearHoldingRegistersDBDataAndIndex(ref List<ModebusConfigurationSettingData.RegisterData> dataHoldingRegisterList, ref Entity_F_ENT_HOLDING_REGISTER_n entHoldingReg)
		{
			for (int i = 0; i < (int)entHoldingReg.head.headUsedRecordMax; i++)
			{
				entHoldingReg.holdingReg[i].dataSourceType = 0;
			}
			entHoldingReg.head.headUsedRecordMax = 0;
			for (int j = 0; j < dataHoldingRegisterList.Count; j++)
			{
				ModebusConfigurationSettingData.RegisterData value = dataHoldingRegisterList[j];
				value.indexForDB = 0;
				dataHoldingRegisterList[j] = value;
			}
		}
		/// <summary>
		/// Rebuilds inputRegList from the combined list. A two-part dotted name is kept when it
		/// ends in GW_STATUS, BBR_STATUS or DEV_STATUS; a four-part name is kept when it ends in
		/// DIAG_STATUS, PV, PV_B, READBACK or READBACK_B. Example: "TAG.GW_STATUS" is kept and
		/// "TAG.OBJ.ATTR.OP" is not. Each kept entry is logged as a warning.
		/// </summary>
		private static void GetInputRegListIfInputRegNotUsed(List<ModebusConfigurationSettingData.RegisterData> totalRegList, ref List<ModebusConfigurationSettingData.RegisterData> inputRegList)
		{
			inputRegList.Clear();
			using (List<ModebusConfigurationSettingData.RegisterData>.Enumerator enumerator = totalRegList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ModebusConfigurationSettingData.RegisterData value = enumerator.Current;
					string[] parts = value.parameter.Split(new char[]
					{
						'.'
					});
					if (parts.Length == 2)
					{
						string paramName = parts[1];
						if (paramName == "GW_STATUS" || paramName == "BBR_STATUS" || paramName == "DEV_STATUS")
						{
							inputRegList.Add(value);
						}
					}
					else
					{
						if (parts.Length == 4)
						{
							string paramName = parts[3];
							if (paramName == "DIAG_STATUS" || paramName == "PV" || paramName == "PV_B" || paramName == "READBACK" || paramName == "READBACK_B")
							{
								inputRegList.Add(value);
							}
						}
					}
				}
			}
			foreach (ModebusConfigurationSettingData.RegisterData current in inputRegList)
			{
				Logger.Putlog(string.Format("========Only Holding Registers used,Input Register Data from Holding List:{0},address:{1}========", current.parameter, current.startAddr), LogLevel.Warning);
			}
		}
		/// <summary>
		/// Rebuilds holdingRegList with only four-part names ending in OP or OP_B. This suffix set
		/// shares none with GetInputRegListIfInputRegNotUsed, so no entry lands in both lists.
		/// </summary>
		private static void GetHoldingRegListIfInputRegNotUsed(List<ModebusConfigurationSettingData.RegisterData> totalRegList, ref List<ModebusConfigurationSettingData.RegisterData> holdingRegList)
		{
			holdingRegList.Clear();
			foreach (ModebusConfigurationSettingData.RegisterData current in totalRegList)
			{
				string[] parts = current.parameter.Split(new char[]
				{
					'.'
				});
				if (parts.Length == 4)
				{
					string paramName = parts[3];
					if (paramName == "OP" || paramName == "OP_B")
					{
						holdingRegList.Add(current);
					}
				}
			}
			foreach (ModebusConfigurationSettingData.RegisterData register in holdingRegList)
			{
				Logger.Putlog(string.Format("========Only Holding Registers used,Holding Register Data from Holding List:{0},address:{1}========", register.parameter, register.startAddr), LogLevel.Warning);
			}
		}
		/// <summary>
		/// Fills one mapping item in place. Enable, source type, header flag and slot numbers are
		/// set first, so the item stays enabled even if the lookups below fail. A four-part name is
		/// resolved through a CF file record and a CF object record, then a concentrator entry for
		/// AssetInfo or a dispersion entry for ISA100. A two-part name maps by device tag alone.
		/// Any other part count shows error 107 and logs the name.
		/// </summary>
		private static void CopyProfinetMappingItem(LocalData data, ProfinetSettingData.ProfinetParamData paramData, Entity_F_ENT_CF_FILES_n entCfFile, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_PROFI_MAPPING_n entProfinetMapping, int itemID)
		{
			entProfinetMapping.itemList[itemID].enable = 1;
			entProfinetMapping.itemList[itemID].dataSourceType = (byte)paramData.ParameterType;
			entProfinetMapping.itemList[itemID].gsHeaderEnable = Convert.ToByte(paramData.CustomFlag);
			entProfinetMapping.itemList[itemID].slotNumber = paramData.SlotNo;
			entProfinetMapping.itemList[itemID].subSlotNumber = paramData.SubSlotNo;
			string devTag = string.Empty;
			string cfobjName = string.Empty;
			string attrName = string.Empty;
			string tsapName = string.Empty;
			byte[] cfVendor = new byte[17];
			byte[] cfModel = new byte[17];
			byte devRev = 0;
			ushort cfRev = 0;
			ushort attrID = 0;
			ushort objectID = 0;
			int cfFileID = 0;
			int cfObjID = 0;
			int concenID = 0;
			int parameterID = 0;
			int dispersionID = 0;
			string[] nameParts = paramData.ParameterName.Split(new char[]
			{
				'.'
			});
			if (nameParts.Length == 4)
			{
				devTag = nameParts[0];
				cfobjName = nameParts[1];
				attrName = nameParts[2];
				tsapName = nameParts[3];
				CFGDataMapper.GetCfVendorAndCfModel(data, devTag, ref cfVendor, ref cfModel, ref devRev, ref cfRev);
				CFGDataMapper.GetObjectIDAndAttrIDInLocalData(data, devTag, cfobjName, attrName, tsapName, ref objectID, ref attrID);
				cfFileID = CFGDataMapper.GetCfFileIDbyCfVendorAndCfModel(entCfFile, cfVendor, cfModel, devRev, cfRev);
				if (cfFileID != -1)
				{
					cfObjID = CFGDataMapper.GetCfObjIDInEntCFObjects(entCfObj, cfFileID, cfobjName, objectID, attrID);
				}
				if (cfObjID != -1)
				{
					if (paramData.ParameterType == ProfinetParamType.AssetInfo)
					{
						CFGDataMapper.GetConcenInfobyDevTagandCfObjID(entConcenObj, entDev, devTag, cfObjID, ref concenID, ref parameterID);
						// When this lookup yields -1, the method falls through and leaves
						// dataSourceID and parameterID as they were.
						if (concenID != -1)
						{
							entProfinetMapping.itemList[itemID].dataSourceID = (ushort)concenID;
							entProfinetMapping.itemList[itemID].parameterID = (byte)parameterID;
							return;
						}
					}
					else
					{
						if (paramData.ParameterType == ProfinetParamType.ISA100)
						{
							CFGDataMapper.GetDispersionInfobyDevTagandCfObjID(entDisperObj, entDev, devTag, cfObjID, ref dispersionID, ref parameterID);
							if (dispersionID != -1)
							{
								entProfinetMapping.itemList[itemID].dataSourceID = (ushort)dispersionID;
								entProfinetMapping.itemList[itemID].parameterID = (byte)parameterID;
								return;
							}
						}
					}
				}
			}
			else
			{
				if (nameParts.Length == 2)
				{
					devTag = nameParts[0];
					// Only three cases set the source here: ControlParamSnapshot uses 0 for both
					// IDs, backbone-router diagnostics use the BBR record for the tag, and device
					// diagnostics or gateway use the device record. Other types leave both IDs
					// untouched.
					if (paramData.ParameterType == ProfinetParamType.ControlParamSnapshot)
					{
						entProfinetMapping.itemList[itemID].dataSourceID = 0;
						entProfinetMapping.itemList[itemID].parameterID = 0;
						return;
					}
					if (paramData.ParameterType == ProfinetParamType.BackboneRouterDiagInfo)
					{
						entProfinetMapping.itemList[itemID].dataSourceID = (ushort)CFGDataMapper.GetBBRIDbyDevTag(entBBR, devTag);
						entProfinetMapping.itemList[itemID].parameterID = 0;
						return;
					}
					if (paramData.ParameterType == ProfinetParamType.DeviceDiagInfo || paramData.ParameterType == ProfinetParamType.GateWay)
					{
						entProfinetMapping.itemList[itemID].dataSourceID = (ushort)CFGDataMapper.GetDeviceIDbyDevTag(entDev, devTag);
						entProfinetMapping.itemList[itemID].parameterID = 0;
						return;
					}
				}
				else
				{
					YFGWMessageBox.Show(MessageType.Error, string.Format("FWMC Error  {0}", 107));
					Logger.Putlog(string.Format("!!!!Error!!!! when ProfinetSettingMapToDBData, parameter name {0} error", paramData.ParameterName), LogLevel.Error);
				}
			}
		}
		/// <summary>
		/// Takes the first sampling entry for devTag. If it has a CF vendor and model, it searches
		/// the CF object list for an object of that CF matching the TSAP ID derived from uap, the
		/// object name and the attribute name. On a match it returns the IDs through the ref
		/// parameters; otherwise it shows error 107, logs the arguments and leaves both values as
		/// passed in.
		/// </summary>
		private static void GetObjectIDAndAttrIDInLocalData(LocalData data, string devTag, string uap, string objName, string attrName, ref ushort objectID, ref ushort attrID)
		{
			ushort tsapID = CFGDataMapper.GetTsapIDbyUap(uap);
			SamplingConfigurationSettingData.SettingObjectData settingObjectData = new SamplingConfigurationSettingData.SettingObjectData();
			foreach (SamplingConfigurationSettingData.SettingObjectData current in data.SamplingConfiguration.SettingObjectList)
			{
				if (current.DevTag == devTag)
				{
					settingObjectData = current;
					break;
				}
			}
			cfObjsForDB foundObj = default(cfObjsForDB);
			bool found = false;
			if (settingObjectData.CF_Vendor != null && settingObjectData.CF_Model != null)
			{
				foreach (cfObjsForDB current2 in data.SamplingConfiguration.CFFileObjectList)
				{
					if (CFFunc.IsObjBelongToSameCF(current2, settingObjectData.CF_Vendor, settingObjectData.CF_Model, settingObjectData.nDevRev, settingObjectData.nCfRev) && current2.nTSAPID == tsapID && current2.objName == objName && current2.Attrname == attrName)
					{
						foundObj = current2;
						found = true;
						break;
					}
				}
			}
			if (found)
			{
				objectID = foundObj.nObjID;
				attrID = foundObj.nAttrID;
				return;
			}
			YFGWMessageBox.Show(MessageType.Error, string.Format("FWMC Error  {0}", 107));
			Logger.Putlog("!!!!Error!!!! FWMC_GetObjectIDAndAttrIDInLocalData, no found", LogLevel.Error);
			Logger.Putlog(string.Format("devTag {0}, uap {1}, objName {2}, attrName {3}", devTag, uap, objName, attrName), LogLevel.Error);
		}
		/// <summary>
		/// Returns the zero-based index of the first record in range with a nonzero objectType that
		/// matches the CF file ID, TSAP ID, object ID and attribute ID. With no match it shows
		/// error 107, logs the keys and returns -1, which CopyProfinetMappingItem checks.
		/// </summary>
		private static int GetCfObjIDInEntCFObjects(Entity_F_ENT_CF_OBJECTS_n entCfObj, int cfFileID, string uap, ushort objectID, ushort attributeID)
		{
			ushort tsapID = CFGDataMapper.GetTsapIDbyUap(uap);
			for (int i = 0; i < (int)entCfObj.head.headUsedRecordMax; i++)
			{
				if (entCfObj.cfObjects[i].objectType != 0 && (int)entCfObj.cfObjects[i].cfID == cfFileID && (int)entCfObj.cfObjects[i].tsapID == (int)tsapID && (int)entCfObj.cfObjects[i].objectID == (int)objectID && (int)entCfObj.cfObjects[i].attributeID == (int)attributeID)
				{
					return i;
				}
			}
			YFGWMessageBox.Show(MessageType.Error, string.Format("FWMC Error  {0}", 107));
			Logger.Putlog("!!!!Error!!!! FWMC_GetCfObjIDInEntCFObjects, no found", LogLevel.Error);
			Logger.Putlog(string.Format("cfID {0}, uapID {1}, objectID {2}, attributeID {3}", new object[]
			{
				cfFileID,
				uap,
				objectID,
				attributeID
			}), LogLevel.Error);
			return -1;
		}

		/// <summary>
		/// Starts from a deep copy of the uploaded mapping when it has an item list; otherwise it
		/// edits the mapping passed in. It sets the port, then runs the three register steps on
		/// mapping items, with enable meaning used and only Mapped parameters taking part.
		/// </summary>
		private static void ProfinetSettingMapToDBData(ref LocalData data, Entity_F_ENT_CF_FILES_n entCfFile, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_PROFI_CONFIG_n entProfinetConfig, Entity_F_ENT_PROFI_MAPPING_n uploadEntProfinetMapping, ref Entity_F_ENT_PROFI_MAPPING_n entProfinetMapping)
		{
			if (uploadEntProfinetMapping.itemList != null)
			{
				entProfinetMapping = (Entity_F_ENT_PROFI_MAPPING_n)CommonFileIO.ObjDeepCopy(uploadEntProfinetMapping);
			}
			entProfinetConfig.network_if = (byte)data.ProfinetSetting.Port;
			for (int i = 0; i < (int)entProfinetMapping.head.headUsedRecordMax; i++)
			{
				if (entProfinetMapping.itemList[i].enable != 0)
				{
					bool found = false;
					for (int j = 0; j < data.ProfinetSetting.ParameterList.Count; j++)
					{
						if ((int)data.ProfinetSetting.ParameterList[j].indexForDB == i + 1 && data.ProfinetSetting.ParameterList[j].Mapped)
						{
							CFGDataMapper.CopyProfinetMappingItem(data, data.ProfinetSetting.ParameterList[j], entCfFile, entCfObj, entConcenObj, entDisperObj, entBBR, entDev, ref entProfinetMapping, i);
							found = true;
							break;
						}
					}
					if (!found)
					{
						entProfinetMapping.itemList[i].enable = 0;
					}
				}
			}
			// The range is the last enabled item, raised to the count of Mapped parameters, then
			// capped at 520. Example: last enabled at slot 9 gives 10, 12 mapped raises it to 12,
			// and 600 mapped is capped at 520.
			ushort maxUsedRecID = 0;
			for (int k = 0; k < (int)entProfinetMapping.head.headUsedRecordMax; k++)
			{
				if (entProfinetMapping.itemList[k].enable != 0)
				{
					maxUsedRecID = (ushort)(k + 1);
				}
			}
			entProfinetMapping.head.headUsedRecordMax = maxUsedRecID;
			ushort mappedCount = 0;
			foreach (ProfinetSettingData.ProfinetParamData current in data.ProfinetSetting.ParameterList)
			{
				if (current.Mapped)
				{
					mappedCount += 1;
				}
			}
			if ((int)maxUsedRecID < (int)mappedCount)
			{
				entProfinetMapping.head.headUsedRecordMax = mappedCount;
			}
			if ((int)entProfinetMapping.head.headUsedRecordMax > 520)
			{
				entProfinetMapping.head.headUsedRecordMax = 520;
			}
			Logger.Putlog(string.Format("==Download Profinet Mapping, existing headUsedRecordMax is {0}, LocalList long {1}, new headMax is {2}, copying new", maxUsedRecID, mappedCount, entProfinetMapping.head.headUsedRecordMax), LogLevel.Warning);
			// Each Mapped parameter with indexForDB 0 takes the first disabled item in range and
			// records the slot plus one. One that finds no free item, for example past the 520
			// cap, keeps index 0 and gets no item.
			for (int l = 0; l < data.ProfinetSetting.ParameterList.Count; l++)
			{
				for (int i = 0; i < (int)entProfinetMapping.head.headUsedRecordMax; i++)
				{
					if (entProfinetMapping.itemList[i].enable == 0 && data.ProfinetSetting.ParameterList[l].Mapped && data.ProfinetSetting.ParameterList[l].indexForDB == 0)
					{
						data.ProfinetSetting.ParameterList[l].indexForDB = i + 1;
						CFGDataMapper.CopyProfinetMappingItem(data, data.ProfinetSetting.ParameterList[l], entCfFile, entCfObj, entConcenObj, entDisperObj, entBBR, entDev, ref entProfinetMapping, i);
						break;
					}
				}
			}
		}
	}
}
