using System;
using System.IO;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class CFGDataMapper
    {
        #region ****In/Out IO Data***

        /**
        *	@brief	Copy data from LocalData to Entity_CfFileConfig: One record every time
        *	@param		LocalData.CFFile(in),cfFile to Save
        *	@param		Entity_CfFileConfig(in/out),cfFile to reflect in to DB.
        *	@param		cfFileID(in), cfdID index;
        *	@return		none
        */
        static private void CopyCfFileRecord(Common.cfFiles cfFile, ref Entity_F_ENT_CF_FILES_n entCfFile, int cfFileID)
        {
            Logger.Putlog(String.Format("==Download CF File, CFID {0}, Dev {1}, Vendor/Model {2}/{3} ",
                                          cfFileID,
                                          cfFile.deviceName,
                                          cfFile.vendor, cfFile.model), LogLevel.DEBUG);

            // Setting enable to 1 marks the slot as used, so the free-slot search in
            // FillInCFEntity gives the next new file a different slot.
            entCfFile.cfInfos[cfFileID].enable = 1;
            entCfFile.cfInfos[cfFileID].deviceRoleCapability = cfFile.nRoleCap;
            entCfFile.cfInfos[cfFileID].cfRev = cfFile.nCfRev;
            entCfFile.cfInfos[cfFileID].devRev = cfFile.nDevRev;

            YFGW410IFCommonlAlgorithm.StringToBytes(cfFile.deviceName, ref entCfFile.cfInfos[cfFileID].deviceName);
            YFGW410IFCommonlAlgorithm.StringToBytes(cfFile.vendor, ref entCfFile.cfInfos[cfFileID].vendorID);
            YFGW410IFCommonlAlgorithm.StringToBytes(cfFile.model, ref entCfFile.cfInfos[cfFileID].modelID);
            YFGW410IFCommonlAlgorithm.StringToBytes(cfFile.softwareRev, ref entCfFile.cfInfos[cfFileID].softwareRev);
        }

        /**
        *	@brief	Copy data from LocalData to Entity_CfOBJectConfig: One record every time
        *	@param		LocalData.CFObject(in),cfObject to Save
        *	@param		Entity_CfOBJectConfig(in/out),cfobj to reflect in to DB.
        *	@param		cfObjID(in), cfobjID index;
        *	@param		cfFileID(in), ref cfFile index for the obj;
        *	@return		none
        */
        static private void CopyCFFileObjectRecord(cfObjsForDB cfFileObject,
                                                    ref Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                    int cfObjID, int cfFileID)
        {
            Logger.Putlog(String.Format("==Download CF Object, CFID {0}, ObjID {1}, blockDesp{2}, Tsap/ObjID/Type/AttrID/AttrIndex {3}/{4}/{5}/{6}/{7} ",
                                          cfFileID,
                                          cfObjID,
                                          cfFileObject.objName,
                                          cfFileObject.nTSAPID, cfFileObject.nObjID,
                                          cfFileObject.nObjtype, cfFileObject.nAttrID,
                                          cfFileObject.nAttrIndex), LogLevel.DEBUG);
            entCfObj.cfObjects[cfObjID].objectType = cfFileObject.nObjtype;
            // cfID is the zero-based slot of the CF file record in cfInfos. Later code uses it
            // directly as an index into cfInfos.
            entCfObj.cfObjects[cfObjID].cfID = (ushort)cfFileID;
            entCfObj.cfObjects[cfObjID].tsapID = cfFileObject.nTSAPID;
            entCfObj.cfObjects[cfObjID].objectID = cfFileObject.nObjID;
            entCfObj.cfObjects[cfObjID].vendorIDCode = cfFileObject.nVendorID;
            YFGW410IFCommonlAlgorithm.StringToBytes(cfFileObject.blockDescrip, ref entCfObj.cfObjects[cfObjID].blockDescription);
            entCfObj.cfObjects[cfObjID].objTypeNum = CFFunc.GetObjNumFromName(cfFileObject.rawObjName);
            entCfObj.cfObjects[cfObjID].devRevCode = cfFileObject.nDevRev;
            entCfObj.cfObjects[cfObjID].modelIDCode = cfFileObject.nModelID;
            entCfObj.cfObjects[cfObjID].attributeID = cfFileObject.nAttrID;
            entCfObj.cfObjects[cfObjID].attributeIndex = cfFileObject.nAttrIndex;
            entCfObj.cfObjects[cfObjID].attributeSize = cfFileObject.nAttrSize;
        }

        /**
        *	@brief	Copy data from LocalData to Entity_ConcenObjectConfig: One record every time
        *	@param		LocalData.SetingOBjData, setingData to Save
        *	@param		Entity_ConcenObjectConfig(in/out),updata to reflect in to DB.
        *   @param      data, localData current data for finding observed desiplines.
        *	@param		concenID(in), cfdID index;
        *	@return		none
        */
        static private void CopyConcentratorRecord(SamplingConfigurationSettingData.SettingObjectData settingObjData,
                                                   Entity_F_ENT_DEVICE_n entDev,
                                                   Entity_F_ENT_CF_FILES_n entCFFile,
                                                   Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                   int cfObjID,
                                                   ref Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj,
                                                   int concenID,
                                                   LocalData data)
        {
            // Setting enable to 1 marks the slot as used, so the free-slot search in
            // FillInConcentratorEntity gives the next new record a different slot.
            entConcenObj.concentratorInfos[concenID].enable = 1;

            byte[] strDevTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(settingObjData.DevTag, ref strDevTag);
            // Looks up the device by tag among used device records (role nonzero). configDeviceID
            // is the zero-based slot of the first match. If no record carries the tag,
            // configDeviceID keeps the value the slot already held.
            for (int i = 0; i < entDev.head.headUsedRecordMax; i++)
            {
                // Exist DeVID
                if (entDev.configDeviceInfos[i].role != 0 &&
                    YFGW410IFCommonlAlgorithm.BytesEqual(strDevTag, entDev.configDeviceInfos[i].deviceTag.deviceTag))
                {
                    entConcenObj.concentratorInfos[concenID].configDeviceID = (ushort)i; // DB index is cfg_dev index
                    break;
                }
            }
            Logger.Putlog(String.Format("==Download CO, DevTag {0}, DevID {1}, ObjID {2}, ParaNum {3}",
                                          settingObjData.DevTag,
                                          entConcenObj.concentratorInfos[concenID].configDeviceID,
                                          cfObjID,
                                          settingObjData.ParameterList.Count), LogLevel.DEBUG);
            // cfObjectID is the zero-based index of the matched CF object record.
            entConcenObj.concentratorInfos[concenID].cfObjectID = (ushort)cfObjID;

            entConcenObj.concentratorInfos[concenID].updatePolycy = (byte)settingObjData.UpdatePolicy;
            entConcenObj.concentratorInfos[concenID].staleLimit = settingObjData.StaleLimit;
            entConcenObj.concentratorInfos[concenID].publicationPeriod = settingObjData.PublicationPeriod;
            entConcenObj.concentratorInfos[concenID].retryMode = (byte)settingObjData.RetryMode;
            // The count is cast to a byte, so lists longer than 255 wrap.
            entConcenObj.concentratorInfos[concenID].parameterNum = (byte)settingObjData.ParameterList.Count;

            // Parameters are bound only for lists of at most 34 entries. Above that, parametersA
            // is left as it was, while parameterNum still records the count.
            if (entConcenObj.concentratorInfos[concenID].parameterNum <= 34)
            {
                for (int i = 0; i < entConcenObj.concentratorInfos[concenID].parameterNum; i++)
                {
                    // Parameter[], binding cfObjIndex, look in DB objects and find obj
                    for (int j = i; j < settingObjData.ParameterList.Count && j == i; j++)
                    {
                        bool found = false;

                        for (int k = 0; k < entCfObj.head.headUsedRecordMax; k++)
                        {
                            if (entCfObj.cfObjects[k].objectType != 0)
                            {
                                // dbData depends only on the setting object. TSAP, vendor, model
                                // and both revisions therefore come from the setting object
                                // itself, and only ObjectID and attribute ID come from parameter
                                // j. Vendor and model are compared ignoring case here, while
                                // objCompare compares the raw bytes.
                                cfObjsForDB dbData = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingObjData, data);
                                ushort objfileID = entCfObj.cfObjects[k].cfID;
                                string cfModel = string.Empty, cfVendor = string.Empty;
                                YFGW410IFCommonlAlgorithm.BytesToString(entCFFile.cfInfos[objfileID].modelID, ref cfModel);
                                YFGW410IFCommonlAlgorithm.BytesToString(entCFFile.cfInfos[objfileID].vendorID, ref cfVendor);

                                // CHECK
                                if (dbData.nTSAPID == entCfObj.cfObjects[k].tsapID &&
                                    String.Compare(dbData.CF_Model, cfModel, true) == 0 &&
                                    String.Compare(dbData.CF_Vendor, cfVendor, true) == 0 &&
                                    dbData.nDevRev == entCFFile.cfInfos[objfileID].devRev &&
                                    dbData.nCfRev == entCFFile.cfInfos[objfileID].cfRev &&
                                    settingObjData.ParameterList[j].ObjectID == entCfObj.cfObjects[k].objectID &&
                                    settingObjData.ParameterList[j].nAttrID == entCfObj.cfObjects[k].attributeID)
                                {
                                    // parametersA holds zero-based CF object record indexes.
                                    entConcenObj.concentratorInfos[concenID].parametersA[i] = (ushort)k;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                            break;
                    }
                }
            }
        }

        /**
        *	@brief	Copy data from LocalData to Entity_DispersionObjectConfig: One record every time
        *	@param		LocalData.SetingOBjData, setingData to Save
        *	@param		Entity_DispersionObjectConfig(in/out),updata to reflect in to DB.
        *   @param      data, localData current data for finding observed desiplines.
        *	@param		disperID(in), cfdID index;
        *	@return		none
        */
        static private void CopyDispersionRecord(SamplingConfigurationSettingData.SettingObjectData settingObjData,
                                                 Entity_F_ENT_DEVICE_n entDev,
                                                 Entity_F_ENT_CF_FILES_n entCFFile,
                                                 Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                 int cfObjID,
                                                 ref Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
                                                 int disperID,
                                                 LocalData data)
        {
            entDisperObj.dispersionInfos[disperID].enable = 1;

            byte[] strDevTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(settingObjData.DevTag, ref strDevTag);
            // Same device lookup as for concentrators. If no used device record carries the tag,
            // configDeviceID keeps its previous value.
            for (int i = 0; i < entDev.head.headUsedRecordMax; i++)
            {
                // Exist DeVID
                if (entDev.configDeviceInfos[i].role != 0 &&
                    YFGW410IFCommonlAlgorithm.BytesEqual(strDevTag, entDev.configDeviceInfos[i].deviceTag.deviceTag))
                {
                    entDisperObj.dispersionInfos[disperID].configDeviceID = (ushort)i; // DB index is cfg_dev index
                    break;
                }
            }
            Logger.Putlog(String.Format("==Download DO, DevTag {0}, DevID {1}, ObjID {2}, ParaNum {3}",
                                          settingObjData.DevTag,
                                          entDisperObj.dispersionInfos[disperID].configDeviceID,
                                          cfObjID,
                                          settingObjData.ParameterList.Count), LogLevel.DEBUG);
            entDisperObj.dispersionInfos[disperID].cfObjectID = (ushort)cfObjID;

            entDisperObj.dispersionInfos[disperID].updatePolycy = (byte)settingObjData.UpdatePolicy;
            entDisperObj.dispersionInfos[disperID].staleLimit = settingObjData.StaleLimit;
            entDisperObj.dispersionInfos[disperID].publicationPeriod = settingObjData.PublicationPeriod;
            entDisperObj.dispersionInfos[disperID].retryMode = (byte)settingObjData.RetryMode;
            // The count is cast to a byte, so lists longer than 255 wrap.
            entDisperObj.dispersionInfos[disperID].parameterNum = (byte)settingObjData.ParameterList.Count;

            // Parameters are bound only for lists of at most 34 entries. Above that, parametersA
            // is left as it was.
            if (entDisperObj.dispersionInfos[disperID].parameterNum <= 34)
            {
                // Parameters are bound as for concentrators. Slot i is bound to entry i only, and
                // an unmatched slot keeps its previous value.
                for (int i = 0; i < entDisperObj.dispersionInfos[disperID].parameterNum; i++)
                {
                    // Parameter[], binding cfObjIndex, look in DB objects and find obj
                    for (int j = i; j < settingObjData.ParameterList.Count && j == i; j++)
                    {
                        bool found = false;

                        for (int k = 0; k < entCfObj.head.headUsedRecordMax; k++)
                        {
                            if (entCfObj.cfObjects[k].objectType != 0)
                            {
                                // dbData depends only on the setting object. Only ObjectID and
                                // attribute ID come from parameter j, and vendor and model are
                                // compared ignoring case.
                                cfObjsForDB dbData = SamplingDataFunc.GetObjectInfoFormSettingOBJ(settingObjData, data);
                                ushort objfileID = entCfObj.cfObjects[k].cfID;
                                string cfModel = string.Empty, cfVendor = string.Empty;
                                YFGW410IFCommonlAlgorithm.BytesToString(entCFFile.cfInfos[objfileID].modelID, ref cfModel);
                                YFGW410IFCommonlAlgorithm.BytesToString(entCFFile.cfInfos[objfileID].vendorID, ref cfVendor);

                                // CHECK
                                if (dbData.nTSAPID == entCfObj.cfObjects[k].tsapID &&
                                    String.Compare(dbData.CF_Model, cfModel, true) == 0 &&
                                    String.Compare(dbData.CF_Vendor, cfVendor, true) == 0 &&
                                    dbData.nDevRev == entCFFile.cfInfos[objfileID].devRev &&
                                    dbData.nCfRev == entCFFile.cfInfos[objfileID].cfRev &&
                                    settingObjData.ParameterList[j].ObjectID == entCfObj.cfObjects[k].objectID &&
                                    settingObjData.ParameterList[j].nAttrID == entCfObj.cfObjects[k].attributeID)
                                {
                                    entDisperObj.dispersionInfos[disperID].parametersA[i] = (ushort)k;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                            break;
                    }
                }
            }
        }
        #endregion

        #region ****In-Site Methods/Defns***
        /** 
         *  @brief  Sampling Configuration
         *       Fisrt Build a Entity_CF_FILES from uploadED entity.
         *       Then compare entCFFile with data.cfFileInfor
         *       After add data.cfFileInfor to entity if not exist
         *  @param
         *          data,LocalData, Current Data
         *          entDevice(IN) Entity_Device, the entity extracted from server
         *          uploadEntCfFile, Entity of the Uploaded, the cf file content already exisited in thee server
        *           entCfFile(IN/OUT) Entity_CF_FILES, the new entity to be created
        *           uploadEntCfObj:  Entity of the Uploaded, the content already exisited in thee server
        *           entCfObj(IN/OUT): the new entity to be created
        *           Inner Process, compare new and upload to update new and reflect to DB
        *           FillInCFEntity, FillInCFObjEntity, FillInConcentratorEntity, FillInDispersionEntity
        *  @return void
        */
        static private void SamplingConfigurationMapToDBdata(ref LocalData data,
                                                                Entity_F_ENT_DEVICE_n entDev,
                                                                Entity_F_ENT_CF_FILES_n uploadEntCfFile,
                                                                ref Entity_F_ENT_CF_FILES_n entCfFile,
                                                                Entity_F_ENT_CF_OBJECTS_n uploadEntCfObj,
                                                                ref Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                                Entity_F_ENT_CONCENTRATOR_OBJECTS_n uploadEntConcenObj,
                                                                ref Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj,
                                                                Entity_F_ENT_DISPERSION_OBJECTS_n uploadEntDisperObj,
                                                                ref Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj)
        {

            // ObjDeepCopy avoids unexpected errors from careless copying between instances
            if (uploadEntCfFile.cfInfos != null) // valid uploadEntCfFile.cfInfos means a valid uploaded entity
            {
                // The deep copy gives the new entity its own record arrays, so edits below leave
                // the uploaded entity unchanged. When an uploaded array is null, the entity passed
                // in by the caller is used as it stands.
                entCfFile = (Entity_F_ENT_CF_FILES_n)CommonFileIO.ObjDeepCopy(uploadEntCfFile);// it is just a copying instances.
            }

            if (uploadEntCfObj.cfObjects != null) // valid 
            {
                entCfObj = (Entity_F_ENT_CF_OBJECTS_n)CommonFileIO.ObjDeepCopy(uploadEntCfObj);// it is just a copying instances.
            }
            if (uploadEntConcenObj.concentratorInfos != null)
            {
                entConcenObj = (Entity_F_ENT_CONCENTRATOR_OBJECTS_n)CommonFileIO.ObjDeepCopy(uploadEntConcenObj);// it is just a copying instances.
            }
            if (uploadEntDisperObj.dispersionInfos != null)
            {
                entDisperObj = (Entity_F_ENT_DISPERSION_OBJECTS_n)CommonFileIO.ObjDeepCopy(uploadEntDisperObj);// it is just a copying instances.
            }

            // CF File
            FillInCFEntity(ref data, entDev, ref entCfFile);
            // CF FILE OBJECTS (EACH FILE HAS NUMS OF OBJS)
            FillInCFObjEntity(ref data, entDev, ref entCfFile, ref entCfObj);

            // Concentrator & Dispersion, updating the useCount in each entity.
            ushort tempDisperCount = 0;// dispersion instance data is not in sammlingCOnfiguration, but should be calcualted here.
            // Files must be filled before objects, because object records store a CF file slot
            // index and are matched against enabled file records. Objects must come before
            // concentrators for the same reason. FillInConcentratorEntity also counts dispersion
            // objects into tempDisperCount, so it has to run before FillInDispersionEntity.
            FillInConcentratorEntity(ref data, entDev, ref entCfFile, ref entCfObj, ref entConcenObj, ref tempDisperCount);
            FillInDispersionEntity(ref data, entDev, ref entCfFile, ref entCfObj, ref entDisperObj, tempDisperCount);

        }

        /**
        *	@brief		Update CF file entity
        *	@param		LocalData,IN
        *	@param		Entity_F_ENT_DEVICE,entDEv,IN,
        *               ntering as the refference, this is entity of device in the server DB.
        *	@param		Entity_F_ENT_CF_FILES,entCfFile,INOUT
        *           in: the newly created entity to be updated with the latest content.
        *           out: the newly  appended entity to be updated with the latest content
        *	@return		none
        */
        static private void FillInCFEntity(ref LocalData data,
                                            Entity_F_ENT_DEVICE_n entDev,
                                            ref Entity_F_ENT_CF_FILES_n entCfFile)
        {
            // Copy Data to entity
            for (int i = 0; i < entCfFile.head.headUsedRecordMax; i++)
            {
                if (entCfFile.cfInfos[i].enable != 0)
                {
                    bool exist = false;
                    for (int j = 0; j < data.SamplingConfiguration.CFFileInforList.Count; j++)
                    {
                        // indexForDB is one-based, and 0 means the entry has no DB record yet, so
                        // slot i matches indexForDB i + 1.
                        if (data.SamplingConfiguration.CFFileInforList[j].indexForDB == (i + 1))
                        {
                            CopyCfFileRecord(data.SamplingConfiguration.CFFileInforList[j], ref entCfFile, i);
                            exist = true;
                            break;
                        }
                    }

                    if (!exist)
                    {
                        // An enabled slot that no local entry claims is freed. A CF file removed
                        // locally loses its record, and the slot can be reused for new entries
                        // below.
                        entCfFile.cfInfos[i].enable = 0; // invalidate this entity.
                    }
                }
            }

            // Get Max Used index.
            ushort maxUserRecordIndex = 0;
            // This scans a fixed 100 slots rather than the old headUsedRecordMax, which relies on
            // cfInfos holding at least 100 records.
            for (int i = 0; i < 100; i++)
            {
                if (entCfFile.cfInfos[i].enable != 0)
                {
                    maxUserRecordIndex = (ushort)(i + 1);
                }
            }
            entCfFile.head.headUsedRecordMax = maxUserRecordIndex;
            // Example: enabled slots 0 and 3 give 4. With six local entries the limit is raised to
            // 6, so new entries find free slots below it.
            if (maxUserRecordIndex < data.SamplingConfiguration.CFFileInforList.Count)
            {
                entCfFile.head.headUsedRecordMax = (ushort)data.SamplingConfiguration.CFFileInforList.Count;
            }
            Logger.Putlog(String.Format
                ("==Download CF File, existing headUsedRecordMax is {0}, LocalList long {1}, new headMas is {2}, copying new"
             , maxUserRecordIndex, data.SamplingConfiguration.CFFileInforList.Count, entCfFile.head.headUsedRecordMax), LogLevel.DEBUG);

            // Copy New Record
            for (int i = 0; i < data.SamplingConfiguration.CFFileInforList.Count; i++)
            {
                for (int j = 0; j < entCfFile.head.headUsedRecordMax; j++)
                {
                    // Entries with indexForDB 0 have no slot yet. Each takes the first disabled
                    // slot below headUsedRecordMax, and CopyCfFileRecord sets enable to 1 so the
                    // next entry skips that slot. headUsedRecordMax is at least the list length,
                    // and each enabled slot is held by one listed entry. So there are enough free
                    // slots as long as the indexForDB values in the list are distinct.
                    if (entCfFile.cfInfos[j].enable == 0 &&
                         data.SamplingConfiguration.CFFileInforList[i].indexForDB == 0)
                    {
                        Common.cfFiles backup = new Common.cfFiles();
                        backup = data.SamplingConfiguration.CFFileInforList[i];
                        // The slot index is stored back in the local list so the next download
                        // matches this slot in the first pass instead of assigning another.
                        backup.indexForDB = j + 1; // save new record index in DB
                        data.SamplingConfiguration.CFFileInforList[i] = backup; // back up save to current setting
                        CopyCfFileRecord(data.SamplingConfiguration.CFFileInforList[i], ref entCfFile, j);
                        break;
                    }
                }
            }
        }

        /**
        *	@brief		Update CF Object entity
        *               Reset object infor that are not saved in the current file.
        *	@param		LocalData,IN
        *	@param		Entity_F_ENT_DEVICE,entDev,IN,
        *               nmtering as the refference, this is entity of device in the server DB.
        *	@param		Entity_F_ENT_CF_FILES,entCfFile,IN,reference only
        *	@param		Entity_F_ENT_CF_OBJECTS,entCfObj,INOUT
        *           in: the newly created entity to be updated with the latest content.
        *           out: the newly  appended entity to be updated with the latest content
        *	@return		none
        */
        static private void FillInCFObjEntity(ref LocalData data,
                                               Entity_F_ENT_DEVICE_n entDev,
                                               ref Entity_F_ENT_CF_FILES_n entCfFile,
                                               ref Entity_F_ENT_CF_OBJECTS_n entCfObj)
        {
            byte[] strVendor = new byte[17];
            byte[] strModel = new byte[17];

            // Copy Data to entity
            for (int i = 0; i < entCfObj.head.headUsedRecordMax; i++)
            {
                if (entCfObj.cfObjects[i].objectType != 0)
                {
                    bool foundInsettingData = false;
                    for (int j = 0; j < data.SamplingConfiguration.CFFileObjectList.Count; j++)
                    {

                        // An object keeps its record only if an enabled CF file record has the
                        // same vendor, model and revisions. The file slot is looked up again
                        // rather than taken from the stored cfID, and CopyCFFileObjectRecord
                        // rewrites cfID with it.
                        if (data.SamplingConfiguration.CFFileObjectList[j].indexForDB == (i + 1))
                        {

                            for (int k = 0; k < entCfFile.head.headUsedRecordMax; k++)
                            {
                                if (entCfFile.cfInfos[k].enable != 0)
                                {
                                    YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.CFFileObjectList[j].CF_Vendor, ref strVendor);
                                    YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.CFFileObjectList[j].CF_Model, ref strModel);
                                    if (YFGW410IFCommonlAlgorithm.BytesEqual(entCfFile.cfInfos[k].vendorID, strVendor) &&
                                        data.SamplingConfiguration.CFFileObjectList[j].nCfRev == entCfFile.cfInfos[k].cfRev &&
                                        data.SamplingConfiguration.CFFileObjectList[j].nDevRev == entCfFile.cfInfos[k].devRev &&
                                        YFGW410IFCommonlAlgorithm.BytesEqual(entCfFile.cfInfos[k].modelID, strModel))
                                    {
                                        CopyCFFileObjectRecord(data.SamplingConfiguration.CFFileObjectList[j], ref entCfObj, i, k);
                                        foundInsettingData = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!foundInsettingData)
                    {
                        // Objects with no local entry, or whose CF file was disabled in
                        // FillInCFEntity, are freed here.
                        entCfObj.cfObjects[i].objectType = 0; // Invalidate the flag
                    }
                }
            }

            // Get Max Used index.
            ushort maxUserRecordIndex = 0;
            // Unlike the CF file pass, this scans only up to the old headUsedRecordMax.
            for (int i = 0; i < entCfObj.head.headUsedRecordMax; i++)
            {
                if (entCfObj.cfObjects[i].objectType != 0)
                {
                    maxUserRecordIndex = (ushort)(i + 1);
                }
            }
            entCfObj.head.headUsedRecordMax = maxUserRecordIndex;
            // Raising the limit to the list length leaves room for new objects below it, the same
            // way as for CF files.
            if (maxUserRecordIndex < data.SamplingConfiguration.CFFileObjectList.Count)
            {
                entCfObj.head.headUsedRecordMax = (ushort)data.SamplingConfiguration.CFFileObjectList.Count;
            }
            Logger.Putlog(String.Format
                ("==Download CF Obj, existing headUsedRecordMax is {0}, LocalList Long {1}, new headMas is {2}, copying new"
             , maxUserRecordIndex, data.SamplingConfiguration.CFFileObjectList.Count, entCfObj.head.headUsedRecordMax), LogLevel.DEBUG);

            // Copy New Record
            for (int i = 0; i < data.SamplingConfiguration.CFFileObjectList.Count; i++)
            {
                /* MAKE SURE THE ENTITY RECORD CONTAINTS THE FILE ID*/
                for (int j = 0; j < entCfFile.head.headUsedRecordMax; j++)
                {
                    if (entCfFile.cfInfos[j].enable != 0)
                    {
                        YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.CFFileObjectList[i].CF_Vendor, ref strVendor);
                        YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.CFFileObjectList[i].CF_Model, ref strModel);
                        if (YFGW410IFCommonlAlgorithm.BytesEqual(entCfFile.cfInfos[j].vendorID, strVendor) &&
                            data.SamplingConfiguration.CFFileObjectList[i].nDevRev == entCfFile.cfInfos[j].devRev &&
                            data.SamplingConfiguration.CFFileObjectList[i].nCfRev == entCfFile.cfInfos[j].cfRev &&
                            YFGW410IFCommonlAlgorithm.BytesEqual(entCfFile.cfInfos[j].modelID, strModel))
                        {
                            /* Search Copiable Empty Entity Record for the Object*/
                            for (int k = 0; k < entCfObj.head.headUsedRecordMax; k++)
                            {
                                // The slot counts as taken only because CopyCFFileObjectRecord
                                // writes a nonzero objectType. An entry whose nObjtype is 0 leaves
                                // the slot free for the next entry. An object whose CF file has no
                                // enabled record gets no slot.
                                if (entCfObj.cfObjects[k].objectType == 0 && data.SamplingConfiguration.CFFileObjectList[i].indexForDB == 0)
                                {
                                    Common.cfObjsForDB backup = new Common.cfObjsForDB();
                                    backup = data.SamplingConfiguration.CFFileObjectList[i];
                                    backup.indexForDB = k + 1; // save new record index in DB
                                    data.SamplingConfiguration.CFFileObjectList[i] = backup; // back up save to current setting
                                    CopyCFFileObjectRecord(data.SamplingConfiguration.CFFileObjectList[i], ref entCfObj, k, j);
                                    break;
                                }
                            }
                            // Stops after the first matching CF file record, so an object is
                            // placed once even if several file records carry the same vendor,
                            // model and revisions.
                            break;
                        }
                    }
                }
            }
        }

        /**
        *	@brief		Update CF Concen entity
        *               1. Based on settingData, saving value to DB, copy to the entity
        *               2. Calculate nums of concenter objs
        *	@param		LocalData,IN
        *	@param		Entity_F_ENT_DEVICE,entDev,IN,referece only
        *	@param		Entity_F_ENT_CF_FILES,entCfFile,IN,reference only, use cfFile instance ID for binding in the object.
        *	@param		Entity_F_ENT_CF_OBJECTS,entCfObj,IN, referece only, use cfObject instance ID for binding in the concentrator object.
        *	@param		Entity_F_ENT_CONCENTRATOR_OBJECTS,entConcenObj INOUT
        *           in: the newly created entity to be updated with the latest content.
        *           out: the newly  appended entity to be updated with the latest content
        *	@return		none
        */
        static private void FillInConcentratorEntity(ref LocalData data,
                                                      Entity_F_ENT_DEVICE_n entDev,
                                                      ref Entity_F_ENT_CF_FILES_n entCfFile,
                                                      ref Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                      ref Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj,
                                                      ref ushort tempDisperCount)
        {
            // Copy Data to entity
            for (int i = 0; i < entConcenObj.head.headUsedRecordMax; i++)
            {
                if (entConcenObj.concentratorInfos[i].enable != 0)
                {
                    bool exist = false;
                    for (int j = 0; j < data.SamplingConfiguration.SettingObjectList.Count; j++)
                    {
                        for (int k = 0; k < entCfObj.head.headUsedRecordMax; k++)
                        {
                            if (entCfObj.cfObjects[k].objectType != 0)
                            {
                                ushort objRef = entCfObj.cfObjects[k].cfID;
                                // A concentrator record is kept only when a setting object still
                                // matches a used concentrator-type CF object and claims this slot
                                // through indexForDB.
                                if (objCompare(entCfFile.cfInfos[objRef], entCfObj.cfObjects[k], data.SamplingConfiguration.SettingObjectList[j]))
                                {
                                    /*  Setting Data LoCalDB index(starting with 1) and current Entity Index(starting with 0) are same*/
                                    if (entCfObj.cfObjects[k].objectType == (byte)CFFunc.CF_OBJ_STRUC.StandardConcentratorObj &&
                                        data.SamplingConfiguration.SettingObjectList[j].indexForDB == (i + 1))
                                    {
                                        CopyConcentratorRecord(data.SamplingConfiguration.SettingObjectList[j], entDev, entCfFile, entCfObj, k, ref entConcenObj, i, data);
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (!exist)
                    {
                        entConcenObj.concentratorInfos[i].enable = 0; // invalidate this entity.
                    }
                }
            }

            // Get Max Used index.
            ushort maxUserRecordIndex = 0;
            for (int i = 0; i < entConcenObj.head.headUsedRecordMax; i++)
            {
                if (entConcenObj.concentratorInfos[i].enable != 0)
                {
                    maxUserRecordIndex = (ushort)(i + 1);
                }
            }
            // Unlike CF files and objects, the limit is not raised to the setting list length,
            // because that list mixes concentrator and dispersion objects. It is raised to
            // concentratorCount further down instead.
            entConcenObj.head.headUsedRecordMax = maxUserRecordIndex;

            // Count Concentrator record Index
            ushort concentratorCount = 0;
            for (int i = 0; i < data.SamplingConfiguration.SettingObjectList.Count; i++)
            {
                for (int j = 0; j < entCfObj.head.headUsedRecordMax; j++)
                {
                    if (entCfObj.cfObjects[j].objectType != 0)
                    {
                        ushort objRef = entCfObj.cfObjects[j].cfID;
                        if (objCompare(entCfFile.cfInfos[objRef], entCfObj.cfObjects[j], data.SamplingConfiguration.SettingObjectList[i]))
                        {
                            // A setting object is counted once for every used CF object record it
                            // matches. The dispersion total accumulates into the caller's counter,
                            // which FillInDispersionEntity then receives.
                            if (entCfObj.cfObjects[j].objectType == (byte)CFFunc.CF_OBJ_STRUC.StandardConcentratorObj) concentratorCount++;
                            if (entCfObj.cfObjects[j].objectType == (byte)CFFunc.CF_OBJ_STRUC.StandardDispersionObj) tempDisperCount++;
                        }
                    }
                }
            }

            // Example: used records in slots 0 and 2 give 3. Five concentrator matches raise the
            // limit to 5, so new records have free slots.
            if (maxUserRecordIndex < concentratorCount)
            {
                entConcenObj.head.headUsedRecordMax = concentratorCount;
            }

            // Copy New Record
            for (int i = 0; i < data.SamplingConfiguration.SettingObjectList.Count; i++)
            {
                // Match & Copy
                for (int j = 0; j < entCfObj.head.headUsedRecordMax; j++)
                {
                    if (entCfObj.cfObjects[j].objectType != 0)
                    {
                        ushort objRef = entCfObj.cfObjects[j].cfID;
                        if (objCompare(entCfFile.cfInfos[objRef],
                                       entCfObj.cfObjects[j],
                                       data.SamplingConfiguration.SettingObjectList[i])
                            && entCfObj.cfObjects[j].objectType == (byte)CFFunc.CF_OBJ_STRUC.StandardConcentratorObj)
                        {
                            for (int k = 0; k < entConcenObj.head.headUsedRecordMax; k++)
                            {
                                if (entConcenObj.concentratorInfos[k].enable == 0 &&
                                    data.SamplingConfiguration.SettingObjectList[i].indexForDB == 0)
                                {
                                    // Setting indexForDB before copying makes later matching CF
                                    // object records skip this setting object, so it takes only
                                    // one slot.
                                    data.SamplingConfiguration.SettingObjectList[i].indexForDB = k + 1; // save new record index in DB
                                    CopyConcentratorRecord(data.SamplingConfiguration.SettingObjectList[i],
                                                            entDev, entCfFile, entCfObj, j,
                                                            ref entConcenObj, k, data);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches a setting object against a CF object record and the CF file record that object
        /// points to. TSAP and ObjectID are checked against the object; revisions and the raw
        /// vendor and model bytes are checked against the file. The attribute ID is not compared,
        /// so several attribute records of one object can all match.
        /// </summary>
        static private bool objCompare(Entity_F_ENT_CF_FILES_n.CFInfo cf,
                                        Entity_F_ENT_CF_OBJECTS_n.CfObject obj,
                                        SamplingConfigurationSettingData.SettingObjectData objData)
        {
            byte[] strVendor = new byte[17];
            byte[] strModel = new byte[17];
            YFGW410IFCommonlAlgorithm.StringToBytes(objData.CF_Vendor, ref strVendor);
            YFGW410IFCommonlAlgorithm.StringToBytes(objData.CF_Model, ref strModel);

            // Setting Data LoCalDB index(starting with 1) and current Entity Index(starting with 0) are same

            ushort refTSAPID = objData.nTSAPID;
            ushort refObjID = objData.ObjectID;

            if (refTSAPID == obj.tsapID &&
                refObjID == obj.objectID &&
                objData.nDevRev == cf.devRev &&
                objData.nCfRev == cf.cfRev &&
                YFGW410IFCommonlAlgorithm.BytesEqual(strVendor, cf.vendorID) &&
                YFGW410IFCommonlAlgorithm.BytesEqual(strModel, cf.modelID))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
