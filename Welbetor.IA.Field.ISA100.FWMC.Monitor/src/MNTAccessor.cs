/*
 * Issues maintenance commands and reads to the unit behind msgProcessor, using the shared
 * MNTAccessor state. Each command method first fills one of the per-instance parameter structures.
 * It then sends only operation codes through SendRecvDataToYFGW410 or msgProcessor, and reads come
 * back into object fields passed by ref. ReInitAfterLogin must run before the other methods,
 * because it allocates the tag, ID and log buffers they clear and refill in place. The trend
 * readers compare two TrendInfo snapshots to choose between whole-entity reads and offset/length
 * record reads, holding YFGWLock.CommandSemaphore for each read. Long operations report progress
 * in CommonData.operProgressValue on a 0 to 10000 scale, and the code treats a return of 0 as
 * success.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Collections.Generic;
using System.Linq;
using static Welbetor.IA.Field.ISA100.FWMC.Common.CommonDef;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class MNTAccessor : RmtAccessor
    {
        /// <summary>
        /// The object-typed fields start null and get their instances in ReInitAfterLogin. Several
        /// are passed by ref to msgProcessor reads, so a read may replace the instance they hold.
        /// </summary>
        private object ulMonOneDevInfo = null;
        private object ulMonAllDevsInfo = null;
        private object ulShareEntities = null;
        /// <summary>
        /// Command parameter structures. The send calls take only operation codes, so each command
        /// method stages its arguments in the matching field before sending.
        /// </summary>
        private CmdToDsApplyPara dsApplyPara;
        private CmdToDsDownloadPara dsDownloadPara;
        private CmdToDsLoggetPara dsLoggetPara;
        private CmdToDsResetPara dsResetPara;
        private CmdToDsVersionReadPara dsVersionReadPara;
        private CmdToGwApplyPara gwApplyPara;
        private CmdToGwDownloadPara gwDownloadPara;
        private CmdToGwReadObjectPara gwReadObjectPara;
        private object readObjAttr = null;
        private CmdToSmApplyPara smApplyPara;
        private CmdToSmDownloadPara smDownloadPara;
        private CmdToSmonMaintenancePara smonMaintenancePara;
        private CmdToSmOtaPara smOtaPara;
        private CmdToSmResetPara smResetPara;
        private CmdToSmOtaEnablePara smOtaEnablePara;
        private CmdToSmOtaProvPara smOtaPorvPara;
        private object ulEntDeliveryService = null;
        private object ulEntDevDownStatus = null;
        private object ulEntUapDownStatus = null;
        private object ulDsVersion = null;
        private LogReadStartPara logReadStart;
        private LogReadDataPara ulLogInfo;
        private object ulMntReadY410Version = null;
        private object ulMntReadRadioStatus = null;
        private object ulMntReadTrendCache = null;
        private object ulMntConcenObj = null;
        /// <summary>
        /// Start record ID reported on page 1 of GetLog. Later pages count back from it in steps of
        /// 1000, so it only has meaning after a page-1 read.
        /// </summary>
        private int startRecordID = 0;
        private ushort currSequenceNo = 0;
        public int currTimeOffset = 0;
        public uint currYFGW410Time = 0;
        private RefreshedByHand trigeredByHand;
        private MNTExecProhibitRadioStruct dlMntExecCmdProhibitRadio;
        private object ulEntFram = null;
        private object ulEntTrendTag = null;
        private bool mntDataUnchanged;
        private object dlCurrentOTANetID;
        private object dlOTAInfo;
        private MNTExecCmdReservedStruct dlMntExecCmdReserved;
        private object dlMntReadReserved;

        private List<int> imageEntitySelect = new List<int>();
        /// <summary>
        /// Size of every scratch buffer used for trend reads. It equals the largest entity size
        /// requested in this class, so each read and copy stays inside the buffer.
        /// </summary>
        private int trendBufSize = 1980000;
        /// <summary>
        /// Two trend-pointer snapshots. The record readers and IsOnlyPartOfTrendCacheNeeded compare
        /// new against old to decide which byte range to fetch, and ClearTrendInfo resets both.
        /// </summary>
        private TrendInfo trendInfo_old = new TrendInfo();
        private TrendInfo trendInfo_new = new TrendInfo();
        private List<AreaData> AreaListCpy = new List<AreaData>();

        public MNTAccessor()
        {
        }

        /// <summary>
        /// Allocates fresh instances of every parameter and result structure, discarding anything
        /// staged before. The fixed sizes set here are the capacities the command methods later
        /// write into: 50 backbone tags, 100 IDs or OTA tags, 500 reset tags, 1000 log entries and
        /// 20 bytes per tag.
        /// </summary>
        public void ReInitAfterLogin()
        {
            ulMonOneDevInfo = new MonUploadOneDevInfo();
            ulMonAllDevsInfo = new MonUploadAllDevsInfo();
            ulShareEntities = new CfgDownUploadMonShareEntities();
            trigeredByHand = new RefreshedByHand();

            // Each DeviceTag entry gets its own 20-byte buffer, which StringToBytes later writes a
            // tag into by ref.
            dsApplyPara = new CmdToDsApplyPara();
            dsApplyPara.deviceTagA = new DeviceTag[50];
            for (int loop_j = 0; loop_j < 50; loop_j++)
                dsApplyPara.deviceTagA[loop_j].deviceTag = new byte[20];

            dsDownloadPara = new CmdToDsDownloadPara();
            dsDownloadPara.deviceTagA = new DeviceTag[50];
            for (int loop_j = 0; loop_j < 50; loop_j++)
                dsDownloadPara.deviceTagA[loop_j].deviceTag = new byte[20];

            dsLoggetPara = new CmdToDsLoggetPara();
            dsLoggetPara.deviceTagA = new DeviceTag[50];
            for (int loop_j = 0; loop_j < 50; loop_j++)
                dsLoggetPara.deviceTagA[loop_j].deviceTag = new byte[20];

            dsResetPara = new CmdToDsResetPara();
            dsResetPara.deviceTagA = new DeviceTag[50];
            for (int loop_j = 0; loop_j < 50; loop_j++)
                dsResetPara.deviceTagA[loop_j].deviceTag = new byte[20];

            dsVersionReadPara = new CmdToDsVersionReadPara();
            dsVersionReadPara.deviceTagA = new DeviceTag[50];
            for (int loop_j = 0; loop_j < 50; loop_j++)
                dsVersionReadPara.deviceTagA[loop_j].deviceTag = new byte[20];

            gwApplyPara = new CmdToGwApplyPara();
            gwApplyPara.deviceUniqA = new ushort[100];

            gwDownloadPara = new CmdToGwDownloadPara();
            gwDownloadPara.deviceUniqA = new ushort[100];

            gwReadObjectPara = new CmdToGwReadObjectPara();

            smApplyPara = new CmdToSmApplyPara();
            smApplyPara.deviceUniqA = new ushort[100];

            smDownloadPara = new CmdToSmDownloadPara();
            smDownloadPara.deviceUniqA = new ushort[100];

            smonMaintenancePara = new CmdToSmonMaintenancePara();

            // The OTA and provisioning tag arrays hold 100 entries, and their loops run to Length.
            // This matches FillParameterForProv, which clears up to Length and accepts at most 100
            // tags.
            smOtaPara = new CmdToSmOtaPara();
            smOtaPara.deviceTagA = new DeviceTag[100];
            for (int loop_j = 0; loop_j < smOtaPara.deviceTagA.Length; loop_j++)
                smOtaPara.deviceTagA[loop_j].deviceTag = new byte[20];

            smOtaEnablePara = new CmdToSmOtaEnablePara();

            smOtaPorvPara = new CmdToSmOtaProvPara();
            smOtaPorvPara.deviceTagA = new DeviceTag[100];
            for (int loop_j = 0; loop_j < smOtaPorvPara.deviceTagA.Length; loop_j++)
                smOtaPorvPara.deviceTagA[loop_j].deviceTag = new byte[20];

            // Holds up to 500 field-device tags, the limit that ResetDev clears and fills.
            smResetPara = new CmdToSmResetPara();
            smResetPara.deviceTagA = new DeviceTag[500];
            for (int loop_j = 0; loop_j < 500; loop_j++)
                smResetPara.deviceTagA[loop_j].deviceTag = new byte[20];

            readObjAttr = new ReadObjectAttrData();

            ulEntDeliveryService = new Entity_L_ENT_DELIVERY_SERVICE();
            ulEntDevDownStatus = new Entity_L_ENT_DEVICE_DOWNLOAD_STATUS();
            ulEntUapDownStatus = new Entity_L_ENT_UAP_DOWNLOAD_STATUS();
            ulDsVersion = new Entity_L_ENT_DELIVERY_SERVICE();

            logReadStart = new LogReadStartPara();

            // Log buffer for up to 1000 entries, the same page size GetLog requests.
            ulLogInfo = new LogReadDataPara();
            ulLogInfo.ulLogs = new LogReadDataPara.Log[1000];
            for (int loop_j = 0; loop_j < 1000; loop_j++)
                ulLogInfo.ulLogs[loop_j].messageText = new byte[20];

            ulMntReadY410Version = new MNTReadY410VersionStruct();

            dlMntExecCmdReserved = new MNTExecCmdReservedStruct();
            dlMntExecCmdProhibitRadio = new MNTExecProhibitRadioStruct();

            ulMntReadRadioStatus = new Entity_SUBNET_RF_TRANSMISSION();
            dlMntReadReserved = new MNTReadReservedStruct();
            dlOTAInfo = new Entity_ENT_PROVISIONING_NETWORK();
            dlCurrentOTANetID = new MNTReadCurrOTANetIDStruct();

            ulEntFram = new Entity_ENT_FRAM();
            ulEntTrendTag = new Entity_F_ENT_TRENDTAG();
            ulMntReadTrendCache = new MNTReadTrendCacheStruct();
            ulMntConcenObj = new CfgDownUploadConcentratorObjects();
        }

        /// <summary>
        /// Resets both snapshots, so the next comparison in the record readers starts from the
        /// initial pointers rather than from earlier reads.
        /// </summary>
        public void ClearTrendInfo()
        {
            this.trendInfo_old.InitTrendInfo();
            this.trendInfo_new.InitTrendInfo();
        }

        /// <summary>
        /// Takes the range from the first daily-report entry and raises the upper end to
        /// lastSEQofMinutely when that is higher. It then limits the window to 1500 numbers.
        /// Example: begin 100, end 2000 and lastSEQofMinutely 2100 give max 2100 and min 2100 -
        /// 1499 = 601. With no report entries, both ref values keep what the caller passed in.
        /// </summary>
        private void GetMinMaxSeqNo(Entity_ENT_DAILY_REPORT entDailyReport, MNTReadTrendCacheStruct cacheInfo, ref uint minSeqNo, ref uint maxSeqNo)
        {
            if (null != entDailyReport.reportList && entDailyReport.reportList.Count() > 0)
            {
                minSeqNo = entDailyReport.reportList[0].begin_SEQ;
                maxSeqNo = entDailyReport.reportList[0].end_SEQ;
                Logger.Putlog(String.Format("<==Daily report sequenceNo, min:{0}, max:{1}==>", minSeqNo, maxSeqNo), LogLevel.DEBUG);
                // A 0..0 range is returned before the cache value can widen it. GetAddSeqNoList
                // treats a new range of 0..0 as nothing to add.
                if (0 == minSeqNo && 0 == maxSeqNo)
                {
                    return;
                }
                if (cacheInfo.lastSEQofMinutely > maxSeqNo)
                {
                    maxSeqNo = cacheInfo.lastSEQofMinutely;
                }
                // Caps the span so that max - min + 1 is at most 1500.
                if (maxSeqNo - minSeqNo > 1499)
                {
                    minSeqNo = maxSeqNo - 1499;
                }
            }
        }

        /// <summary>
        /// Appends the parts of the new range that lie outside the old range, as paired bounds at
        /// the same index of the two lists. Examples with old 100..200: new 150..260 adds 201..260,
        /// new 50..260 adds 50..99 and 201..260, new 300..400 adds 300..400 whole, and new 120..180
        /// adds nothing.
        /// </summary>
        private void GetAddSeqNoList(uint minOldSeqNo, uint maxOldSeqNo, uint minNewSeqNo, uint maxNewSeqNo, ref List<uint> minAddSeqNoList, ref List<uint> maxAddSeqNoList)
        {
            if (0 == minNewSeqNo && 0 == maxNewSeqNo)
            {
                return;
            }
            if (minNewSeqNo < minOldSeqNo || maxNewSeqNo > maxOldSeqNo)
            {
                // No overlap with the old range, so the whole new range is added as one pair.
                if (minNewSeqNo > maxOldSeqNo || maxNewSeqNo < minOldSeqNo)
                {
                    minAddSeqNoList.Add(minNewSeqNo);
                    maxAddSeqNoList.Add(maxNewSeqNo);
                }
                else
                {
                    // The ranges overlap, so the parts below and above the old range are added
                    // separately. minOldSeqNo is at least 1 here because minNewSeqNo is smaller,
                    // so minOldSeqNo - 1 does not wrap.
                    if (minNewSeqNo < minOldSeqNo)
                    {
                        minAddSeqNoList.Add(minNewSeqNo);
                        maxAddSeqNoList.Add(minOldSeqNo - 1);
                    }

                    if (maxNewSeqNo > maxOldSeqNo)
                    {
                        minAddSeqNoList.Add(maxOldSeqNo + 1);
                        maxAddSeqNoList.Add(maxNewSeqNo);
                    }
                }
            }
        }

        /// <summary>
        /// Reads each listed entity whole into one shared scratch buffer and copies the full buffer
        /// into the minuEntArray slot with the same index, so the caller must size that array to at
        /// least the list count. Every entity is requested at 1980000 bytes. The loop stops at the
        /// first failing read and returns its code, leaving later slots untouched. An empty list
        /// returns 0.
        /// </summary>
        private int GetMinuTrendEntities(List<ushort> minuEntIndexList, ref byte[][] minuEntArray)
        {
            int result = 0;
            byte[] minuteTrendEntities = new byte[this.trendBufSize];
            Array.Clear(minuteTrendEntities, 0, minuteTrendEntities.Length);

            int countEntityIndex = minuEntIndexList.Count;
            for (int indexToEntity = 0; indexToEntity < countEntityIndex; indexToEntity++)
            {
                ushort entityIndex = minuEntIndexList[indexToEntity];
                int entitySize = 1980000;
                if (entityIndex == 890)
                {
                    entitySize = 1980000;
                }

                // The buffer is cleared before each read so bytes from the previous entity do not
                // carry into this copy.
                Array.Clear(minuteTrendEntities, 0, minuteTrendEntities.Length);
                try
                {
                    // Pauses one second before each request, then holds CommandSemaphore for this
                    // one read only. The finally block releases it after success, after failure
                    // and on the break.
                    Thread.Sleep(1000);
                    YFGWLock.CommandSemaphore.WaitOne();
                    result = MNTReadTrendEntity(entityIndex, entitySize, ref minuteTrendEntities);
                    if (result == 0)
                    {
                        // Each slot gets a new array, so later reads into the reused buffer cannot
                        // change results already stored.
                        minuEntArray[indexToEntity] = new byte[minuteTrendEntities.Length];
                        Array.Copy(minuteTrendEntities, minuEntArray[indexToEntity], minuteTrendEntities.Length);
                        continue;
                    }

                    Logger.Putlog(String.Format("<==Trend minutely entity:{0} get failed.==>", entityIndex), LogLevel.DEBUG);
                    break;
                }
                finally
                {
                    YFGWLock.CommandSemaphore.Release();
                }
            }
            return result;
        }
        /// <summary>
        /// An empty or single-entry list passes. Two entries pass only if one of them is 890 and
        /// the 890 cache has not grown in place (cache pointer up, file and entity pointers
        /// unchanged). More than two entries fail.
        /// </summary>
        private bool CheckMinuEntIndexListPreReadRecords(List<ushort> minuEntIndexList)
        {
            bool bSatisfy = true;
            if (minuEntIndexList.Count > 2)
            {
                bSatisfy = false;
            }
            else if (minuEntIndexList.Count == 2)
            {
                if (!minuEntIndexList.Contains(890))
                {
                    bSatisfy = false;
                }
                else if (this.trendInfo_new.LastPtrOfMinuCache > this.trendInfo_old.LastPtrOfMinuCache
                    && this.trendInfo_new.LastFileOfMinuEnts == this.trendInfo_old.LastFileOfMinuEnts
                    && this.trendInfo_new.LastPtrOfMinuEnts == this.trendInfo_old.LastPtrOfMinuEnts)
                {
                    bSatisfy = false;
                }
            }

            return bSatisfy;
        }

        /// <summary>
        /// First derives an offset and length for each entity from the two snapshots, then reads
        /// just those byte ranges. The info list lines up with minuEntIndexList and with
        /// minuRecArray by index, and each stored array is exactly Length bytes. Returns -1 without
        /// reading when the pre-check fails, otherwise the first failing read code or 0.
        /// </summary>
        private int GetMinuTrendRecords(List<ushort> minuEntIndexList, ref byte[][] minuRecArray, ref List<TrendRecordsInfo> minuRecsInfoList)
        {
            int ret = 0;
            if (!CheckMinuEntIndexListPreReadRecords(minuEntIndexList))
            {
                Logger.Putlog("!!!!Error!!!! in GetMinuTrendRecords, please report error 106 to FENMEREN!!!", LogLevel.DEBUG);
                return -1;
            }
            foreach (ushort curIndex in minuEntIndexList)
            {
                TrendRecordsInfo oneInfo = new TrendRecordsInfo();
                oneInfo.EntityIndex = curIndex;
                if (curIndex == 890)
                {
                    // If only the cache grew, just the new tail is read: old cache pointer 116 and
                    // new 316 give offset 116 and length 200. Otherwise the whole cache is read
                    // from offset 16, so a new pointer of 216 gives length 200. The pre-check
                    // makes the second case the only one possible when two entities are listed.
                    if (this.trendInfo_new.LastPtrOfMinuCache > this.trendInfo_old.LastPtrOfMinuCache
                     && this.trendInfo_new.LastFileOfMinuEnts == this.trendInfo_old.LastFileOfMinuEnts
                     && this.trendInfo_new.LastPtrOfMinuEnts == this.trendInfo_old.LastPtrOfMinuEnts)
                    {
                        oneInfo.StartOffset = this.trendInfo_old.LastPtrOfMinuCache;
                        oneInfo.Length = this.trendInfo_new.LastPtrOfMinuCache - oneInfo.StartOffset;
                    }
                    else
                    {
                        oneInfo.StartOffset = 16;
                        oneInfo.Length = this.trendInfo_new.LastPtrOfMinuCache - oneInfo.StartOffset;
                    }
                }
                else
                {
                    // Other entities start further on by the old cache fill above offset 16. Same
                    // file: old entity pointer 1000 and old cache pointer 116 give offset 1000 +
                    // 100 = 1100, and a new entity pointer of 1500 gives length 400. Different
                    // file: the offset is just 116 - 16 = 100.
                    if (this.trendInfo_new.LastFileOfMinuEnts == this.trendInfo_old.LastFileOfMinuEnts)
                    {
                        oneInfo.StartOffset = this.trendInfo_old.LastPtrOfMinuEnts + (this.trendInfo_old.LastPtrOfMinuCache - 16);
                        oneInfo.Length = this.trendInfo_new.LastPtrOfMinuEnts - oneInfo.StartOffset;
                    }
                    else
                    {
                        oneInfo.StartOffset = this.trendInfo_old.LastPtrOfMinuCache - 16;
                        oneInfo.Length = this.trendInfo_new.LastPtrOfMinuEnts - oneInfo.StartOffset;
                    }
                }
                minuRecsInfoList.Add(oneInfo);
            }

            byte[] minuteRecords = new byte[this.trendBufSize];
            Array.Clear(minuteRecords, 0, minuteRecords.Length);
            int countEntityIndex = minuEntIndexList.Count;
            for (int indexToEntity = 0; indexToEntity < countEntityIndex; indexToEntity++)
            {
                TrendRecordsInfo oneInfo = minuRecsInfoList[indexToEntity];
                if (ret == 0)
                {
                    try
                    {
                        // Each record read pauses half a second and holds the semaphore only for
                        // itself. A failure logs the entity and breaks, so later entries get no
                        // slot in minuRecArray.
                        Thread.Sleep(500);
                        YFGWLock.CommandSemaphore.WaitOne();
                        ret = MNTReadTrendRecord(oneInfo.EntityIndex, (int)oneInfo.StartOffset, (int)oneInfo.Length, ref minuteRecords);
                        if (ret == 0)
                        {
                            // Only Length bytes are copied, so the stored array matches the range
                            // computed above.
                            minuRecArray[indexToEntity] = new byte[oneInfo.Length];
                            Array.Copy(minuteRecords, minuRecArray[indexToEntity], oneInfo.Length);
                            continue;
                        }

                        Logger.Putlog(String.Format("<==Trend minutely entity:{0} get failed.==>", oneInfo.EntityIndex), LogLevel.DEBUG);
                        break;
                    }
                    finally
                    {
                        YFGWLock.CommandSemaphore.Release();
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// Same flow as GetMinuTrendEntities, applied to the hourly list. Entity 891 is requested
        /// at 200000 bytes and all others at 1980000, but the full buffer is still copied into each
        /// slot.
        /// </summary>
        private int GetHourTrendEntities(List<ushort> hourEntIndexList, ref byte[][] hourEntArray)
        {
            int result = 0;
            byte[] hourTrendEntities = new byte[this.trendBufSize];
            Array.Clear(hourTrendEntities, 0, hourTrendEntities.Length);

            int countEntityIndex = hourEntIndexList.Count;
            for (int indexToEntity = 0; indexToEntity < countEntityIndex; indexToEntity++)
            {
                ushort entityIndex = hourEntIndexList[indexToEntity];
                int entitySize = 1980000;
                if (entityIndex == 891)
                {
                    entitySize = 200000;
                }

                Array.Clear(hourTrendEntities, 0, hourTrendEntities.Length);
                try
                {
                    Thread.Sleep(1000);
                    YFGWLock.CommandSemaphore.WaitOne();
                    result = MNTReadTrendEntity(entityIndex, entitySize, ref hourTrendEntities);
                    if (result == 0)
                    {
                        hourEntArray[indexToEntity] = new byte[hourTrendEntities.Length];
                        Array.Copy(hourTrendEntities, hourEntArray[indexToEntity], hourTrendEntities.Length);
                        continue;
                    }

                    Logger.Putlog(String.Format("<==Trend hourly entity:{0} get failed.==>", entityIndex), LogLevel.DEBUG);
                    break;
                }
                finally
                {
                    YFGWLock.CommandSemaphore.Release();
                }

            }
            return result;
        }

        /// <summary>
        /// Hourly counterpart of the minutely pre-check, keyed on 891 and on the hour-cache and
        /// hour-entity pointers.
        /// </summary>
        private bool CheckHourEntIndexListPreReadRecords(List<ushort> hourEntIndexList)
        {
            bool bSatisfy = true;
            if (hourEntIndexList.Count > 2)
            {
                bSatisfy = false;
            }
            else if (hourEntIndexList.Count == 2)
            {
                if (!hourEntIndexList.Contains(891))
                {
                    bSatisfy = false;
                }
                else if (this.trendInfo_new.LastPtrOfHourCache > this.trendInfo_old.LastPtrOfHourCache
                    && this.trendInfo_new.LastFileOfHourEnts == this.trendInfo_old.LastFileOfHourEnts
                    && this.trendInfo_new.LastPtrOfHourEnts == this.trendInfo_old.LastPtrOfHourEnts)
                {
                    bSatisfy = false;
                }
            }

            return bSatisfy;
        }

        /// <summary>
        /// Hourly counterpart of GetMinuTrendRecords. Entity 891 is read from the old hour-cache
        /// pointer when only the cache grew, otherwise from offset 16. Other entities start after
        /// the old entity pointer plus the old cache fill above 16. Returns -1 on a failed
        /// pre-check, else the first failing read code or 0.
        /// </summary>
        private int GetHourTrendRecords(List<ushort> hourEntIndexList, ref byte[][] hourRecArray, ref List<TrendRecordsInfo> hourRecsInfoList)
        {
            int ret = 0;
            if (!CheckHourEntIndexListPreReadRecords(hourEntIndexList))
            {
                Logger.Putlog("!!!!Error!!!! in GetHourTrendRecords, please report error 106 to FENMEREN!!!", LogLevel.DEBUG);
                return -1;
            }
            foreach (ushort curIndex in hourEntIndexList)
            {
                TrendRecordsInfo oneInfo = new TrendRecordsInfo();
                oneInfo.EntityIndex = curIndex;
                if (curIndex == 891)
                {
                    if (this.trendInfo_new.LastPtrOfHourCache > this.trendInfo_old.LastPtrOfHourCache
                     && this.trendInfo_new.LastFileOfHourEnts == this.trendInfo_old.LastFileOfHourEnts
                     && this.trendInfo_new.LastPtrOfHourEnts == this.trendInfo_old.LastPtrOfHourEnts)
                    {
                        oneInfo.StartOffset = this.trendInfo_old.LastPtrOfHourCache;
                        oneInfo.Length = this.trendInfo_new.LastPtrOfHourCache - oneInfo.StartOffset;
                    }
                    else
                    {
                        oneInfo.StartOffset = 16;
                        oneInfo.Length = this.trendInfo_new.LastPtrOfHourCache - oneInfo.StartOffset;
                    }
                }
                else
                {
                    if (this.trendInfo_new.LastFileOfHourEnts == this.trendInfo_old.LastFileOfHourEnts)
                    {
                        // Example: old entity pointer 400, old hour-cache pointer 56 and new
                        // entity pointer 600 give offset 400 + 40 = 440 and length 160.
                        oneInfo.StartOffset = this.trendInfo_old.LastPtrOfHourEnts + (this.trendInfo_old.LastPtrOfHourCache - 16);
                        oneInfo.Length = this.trendInfo_new.LastPtrOfHourEnts - oneInfo.StartOffset;
                    }
                    else
                    {
                        oneInfo.StartOffset = this.trendInfo_old.LastPtrOfHourCache - 16;
                        oneInfo.Length = this.trendInfo_new.LastPtrOfHourEnts - oneInfo.StartOffset;
                    }
                }
                hourRecsInfoList.Add(oneInfo);
            }

            byte[] hourRecords = new byte[this.trendBufSize];
            Array.Clear(hourRecords, 0, hourRecords.Length);
            int countEntityIndex = hourEntIndexList.Count;
            for (int indexToEntity = 0; indexToEntity < countEntityIndex; indexToEntity++)
            {
                TrendRecordsInfo oneInfo = hourRecsInfoList[indexToEntity];
                if (ret == 0)
                {
                    try
                    {
                        Thread.Sleep(500);
                        YFGWLock.CommandSemaphore.WaitOne();
                        ret = MNTReadTrendRecord(oneInfo.EntityIndex, (int)oneInfo.StartOffset, (int)oneInfo.Length, ref hourRecords);
                        if (ret == 0)
                        {
                            hourRecArray[indexToEntity] = new byte[oneInfo.Length];
                            Array.Copy(hourRecords, hourRecArray[indexToEntity], oneInfo.Length);
                            continue;
                        }

                        Logger.Putlog(String.Format("<==Trend hourly entity:{0} get failed.==>", oneInfo.EntityIndex), LogLevel.DEBUG);
                        break;
                    }
                    finally
                    {
                        YFGWLock.CommandSemaphore.Release();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true only when the history holds data and the updates touch at most 890 in the
        /// minutely list and 891 in the hourly list. Each of those cache pointers must not have
        /// moved backwards, and equal pointers still count. Any other entity, more than one entry
        /// per list, or an empty history gives false. With both lists empty and a non-empty
        /// history, the result is true.
        /// </summary>
        private bool IsOnlyPartOfTrendCacheNeeded(HistoryDetailData histDetailData, List<ushort> updateMinuEntIndexList, List<ushort> updateHourEntIndexList)
        {
            if (histDetailData.IsEmpty())
            {
                return false;
            }

            if (updateMinuEntIndexList.Count > 1 || updateHourEntIndexList.Count > 1)
            {
                return false;
            }

            if (updateMinuEntIndexList.Count == 1)
            {
                if (updateMinuEntIndexList.Contains(890))
                {
                    if (this.trendInfo_new.LastPtrOfMinuCache < this.trendInfo_old.LastPtrOfMinuCache)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }

            if (updateHourEntIndexList.Count == 1)
            {
                if (updateHourEntIndexList.Contains(891))
                {
                    if (this.trendInfo_new.LastPtrOfHourCache < this.trendInfo_old.LastPtrOfHourCache)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Stages the tags of every YFGWList and then every BBRList entry and sends the upload
        /// command. It then polls every two seconds until msgProcessor reports a file size, a poll
        /// fails, or 45 minutes pass. On success it saves the prepared data to filePath. Progress
        /// climbs to at most 9000 while waiting and reaches 10000 only after the save. A timeout
        /// returns -202.
        /// </summary>
        public int UploadTechnicalInfo(string filePath, LocalData data)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);

            // All 50 slots are cleared first so tags from an earlier call do not outlive the
            // current list. YFGWList and BBRList together must fit in these 50 slots.
            for (int loop_j = 0; loop_j < 50; loop_j++)
            {
                Array.Clear(dsLoggetPara.deviceTagA[loop_j].deviceTag, 0, dsLoggetPara.deviceTagA[loop_j].deviceTag.Length);
            }

            // i ends as the number of staged tags, which also scales the progress estimate.
            int i = 0;
            for (int indexToYFGW = 0; indexToYFGW < data.YFGWList.Count; indexToYFGW++)
            {
                YFGW410IFCommonlAlgorithm.StringToBytes(data.YFGWList[indexToYFGW].General.YFGWTag, ref dsLoggetPara.deviceTagA[i].deviceTag);
                i++;
            }
            for (int indexToBBR = 0; indexToBBR < data.BBRList.Count; indexToBBR++)
            {
                YFGW410IFCommonlAlgorithm.StringToBytes(data.BBRList[indexToBBR].General.BBRTag, ref dsLoggetPara.deviceTagA[i].deviceTag);
                i++;
            }

            int ret;
            YFGWLock.CommandSemaphore.WaitOne();
            ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecUploadTechInfo); ;
            YFGWLock.CommandSemaphore.Release();
            DateTime dtBeginTime = DateTime.Now;
            // The expected time grows by 20 s per device, and it only scales the progress bar; the
            // real limit is the 45-minute check below. With no devices, the bar is scaled as for
            // one device.
            int timeout = 20000 * Math.Max(i, 1);
            CommonData.operProgressValue = 0;
            uint filesize = 0;
            int sleepTime = 2000;
            // The loop ends when a poll returns an error, a file size is reported, or the time
            // limit is hit.
            while (ret == 0 && filesize == 0)
            {
                Thread.Sleep(sleepTime);
                // A poll waits at most 100 ms for the semaphore. If it is busy, that round's poll
                // is skipped, but progress and the time check still advance.
                if (YFGWLock.CommandSemaphore.WaitOne(100, true))
                {
                    ret = msgProcessor.PrepareUploadFile(ref filesize);
                    YFGWLock.CommandSemaphore.Release();
                }
                // Each round adds 10000 * 2000 / (90% of timeout). With two devices the timeout is
                // 40000, 90% of it is 36000, and each round adds 555, so the cap of 9000 is
                // reached after about 17 rounds. A reported file size jumps straight to 9000.
                int progressValue = CommonData.operProgressValue + 10000 * sleepTime / (timeout * 90 / 100);
                if (progressValue > 9000 || filesize != 0)
                {
                    CommonData.operProgressValue = 9000;
                }
                else
                {
                    CommonData.operProgressValue = progressValue;
                }

                TimeSpan span = DateTime.Now - dtBeginTime;
                if (ret == 0 && span.TotalMilliseconds > 45 * 60 * 1000)
                {
                    ret = -202;
#pragma warning disable S109 // Magic numbers should not be used
                    Logger.Putlog("!!!Upload Technical Info Time Out!!!", LogLevel.WARN);
#pragma warning restore S109 // Magic numbers should not be used
                    break;
                }
            }

            // The save also holds the semaphore, and only a completed save path sets progress to
            // 10000.
            if (ret == 0)
            {
                YFGWLock.CommandSemaphore.WaitOne();
                ret = msgProcessor.SaveDataTofile(filePath);
                YFGWLock.CommandSemaphore.Release();
                Logger.Putlog("==DBGTMP==SaveDataTofile + filesize = " + filesize + " result = " + ret, LogLevel.DEBUG);
#pragma warning disable S109 // Magic numbers should not be used
                CommonData.operProgressValue = 10000;
#pragma warning restore S109 // Magic numbers should not be used
            }
            return ret;
        }

        public int ClearAllDBLog()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecClearAllRecord);
        }

        /// <summary>
        /// Resets the SM counter, then the GW counter only if the first reset succeeded. Returns
        /// the first failing code or 0.
        /// </summary>
        public int ResetCounter()
        {
            int ret = 0;

            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecResetSmCounter);
            if (ret == 0)
            {
                ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecResetGwCounter);
            }
            return ret;
        }

        /// <summary>
        /// Sends the active/standby switch with nothing staged beforehand.
        /// </summary>
        public int SwitchSM()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecSwitchActiveOrStandby);
        }

        /// <summary>
        /// The mode is staged in smonMaintenancePara before the send, and the same operation code
        /// is used for every MNTMTMode value.
        /// </summary>
        public int TurnOnMTMode(MNTMTMode MTflag)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            smonMaintenancePara.mode = (byte)MTflag;
            return SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecChangeMaintenance);
        }

        /// <summary>
        /// Works in two phases. Up to 500 field-device tags are reset first. Up to 50 backbone tags
        /// are reset only when the first phase succeeded or had nothing to send. Each phase clears
        /// its tag buffer and skips the send when its list is empty, so two empty lists return 0
        /// without sending. YFGW410ResetNum is staged with the backbone tags.
        /// </summary>
        public int ResetDev(MNTDevResetMode resetMode, List<string> FieldDevList, List<string> BackBoneDevTagList, byte YFGW410ResetNum)
        {
            int ret = 0;

            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            for (int j = 0; j < 500; j++)
            {
                Array.Clear(smResetPara.deviceTagA[j].deviceTag, 0, smResetPara.deviceTagA[j].deviceTag.Length);
            }

            // deviceNum counts tags as they are written, so it equals FieldDevList.Count at send
            // time. resetMode is stored only when at least one field device is listed.
            smResetPara.deviceNum = 0;
            for (int i = 0; i < FieldDevList.Count; i++)
            {
                smResetPara.resetMode = (ushort)resetMode;
                YFGW410IFCommonlAlgorithm.StringToBytes(FieldDevList[i], ref smResetPara.deviceTagA[smResetPara.deviceNum++].deviceTag);
            }
            if (FieldDevList.Count > 0)
            {
                ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecResetSm);
            }

            if (ret == 0)
            {
                for (int j = 0; j < 50; j++)
                {
                    Array.Clear(dsResetPara.deviceTagA[j].deviceTag, 0, dsResetPara.deviceTagA[j].deviceTag.Length);
                }

                for (int i = 0; i < BackBoneDevTagList.Count; i++)
                {
                    YFGW410IFCommonlAlgorithm.StringToBytes(BackBoneDevTagList[i], ref dsResetPara.deviceTagA[i].deviceTag);
                }
                dsResetPara.YFGW410ResetNum = YFGW410ResetNum;
                if (BackBoneDevTagList.Count != 0)
                {
                    ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecResetDs);
                }
            }

            return ret;
        }

        /// <summary>
        /// Shares ApplyOrCancelDownload with CancelDownloading, where false selects apply and true
        /// selects cancel.
        /// </summary>
        public int ApplyFirm(MNTFirmType firmType, List<ResetDevData> devList, List<string> BackBoneDevTag)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return ApplyOrCancelDownload(firmType, devList, BackBoneDevTag, false);
        }

        public int CancelDownloading(MNTFirmType firmType, List<ResetDevData> devList, List<string> BackBoneDevTag)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return ApplyOrCancelDownload(firmType, devList, BackBoneDevTag, true);
        }

        /// <summary>
        /// Reads one page of up to 1000 log records into LogBufList, which is cleared first. Page 1
        /// asks with start ID -1 and saves the start record ID and total that come back. Later
        /// pages count back from that saved ID in steps of 1000, so page 1 must be read first and
        /// totalLogNum must carry the total in. Records with message ID 0 are logged and dropped.
        /// Exceptions are logged, and the last code is returned.
        /// </summary>
        public int GetLog(byte pageNum, ref List<LogMsgData> LogBufList, ref uint totalLogNum)
        {
            int ret = 0;

            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);

            try
            {
                LogBufList.Clear();

                logReadStart.recordNum = 1000;
                if (pageNum == 1)
                {
                    logReadStart.startRecID = -1;

                    ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecGetLogInfo);
                    // Entries are read only when the send succeeded and msgProcessor holds a logs
                    // array. Otherwise the list stays empty and the totals are not updated.
                    if (0 == ret && null != msgProcessor.logs)
                    {
                        for (int indexToArray = 0; indexToArray < msgProcessor.logs.Length; indexToArray++)
                        {
                            if (0 == msgProcessor.logs[indexToArray].messageID)
                            {
                                Logger.Putlog(string.Format("{0}, Unknown LogID:{1}",
                                    TimeFunc.UTCSecondsToUTCTime(msgProcessor.logs[indexToArray].time + msgProcessor.logRes.logTimeOffset),
                                    msgProcessor.logs[indexToArray].messageID), LogLevel.DEBUG);
                                continue;
                            }
                            LogMsgData tmpData = new LogMsgData();
                            tmpData.MessageID = msgProcessor.logs[indexToArray].messageID;
                            YFGW410IFCommonlAlgorithm.BytesToString(msgProcessor.logs[indexToArray].messageText, ref tmpData.MessageText);
                            // The timestamp is the record time plus the reported log time offset,
                            // converted from UTC seconds.
                            tmpData.UpdateTime = TimeFunc.UTCSecondsToUTCTime(msgProcessor.logs[indexToArray].time + msgProcessor.logRes.logTimeOffset);
                            tmpData.status = (MNTLogMessageStatus)msgProcessor.logs[indexToArray].priority;
                            LogBufList.Add(tmpData);
                        }
                        // Kept for later pages and overwritten only by a successful page-1 read.
                        startRecordID = msgProcessor.logRes.startRecordID;
                        totalLogNum = msgProcessor.logRes.total_record_num;
                        Logger.Putlog(string.Format("aaaaa Get Log OK at Page{0}, startRecID:{1} total:{2} ", pageNum, startRecordID, totalLogNum), LogLevel.DEBUG);
                    }
                }
                else
                {
                    // Example: saved start ID 2500 and page 3 give 2500 - 2000 = 500, so 1000
                    // records are read from ID 500.
                    int tmpRecordID = startRecordID - (pageNum - 1) * 1000;
                    if (tmpRecordID >= 0)
                    {
                        logReadStart.startRecID = tmpRecordID;
                        logReadStart.recordNum = 1000;
                    }
                    else
                    {
                        // Once the ID would go negative, the total decides. With fewer than 65536
                        // records the remainder is read from 0: saved ID 1800, total 2400 and page
                        // 3 give start 0 and 400 records. Otherwise the ID wraps by 65536, so -200
                        // becomes 65336, with 1000 records.
                        if (totalLogNum < 65536)
                        {
                            logReadStart.startRecID = 0;
                            logReadStart.recordNum = totalLogNum - (pageNum - 1u) * 1000u;
                        }
                        else
                        {
                            logReadStart.startRecID = tmpRecordID + 65536;
                            logReadStart.recordNum = 1000;
                        }
                    }

                    ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecGetLogInfo);
                    if (0 == ret && null != msgProcessor.logs)
                    {
                        int iCalidLogNum = 0;
                        for (int indexToArray = 0; indexToArray < msgProcessor.logs.Length; indexToArray++)
                        {
                            if (0 == msgProcessor.logs[indexToArray].messageID)
                            {
                                iCalidLogNum++;
                                Logger.Putlog(string.Format("{0}, Unknown LogID:{1}, Count:{2}",
                                    TimeFunc.UTCSecondsToUTCTime(msgProcessor.logs[indexToArray].time + msgProcessor.logRes.logTimeOffset),
                                    msgProcessor.logs[indexToArray].messageID, iCalidLogNum), LogLevel.DEBUG);
                                continue;
                            }
                            LogMsgData tmpData = new LogMsgData();
                            tmpData.MessageID = msgProcessor.logs[indexToArray].messageID;
                            YFGW410IFCommonlAlgorithm.BytesToString(msgProcessor.logs[indexToArray].messageText, ref tmpData.MessageText);
                            tmpData.UpdateTime = TimeFunc.UTCSecondsToUTCTime(msgProcessor.logs[indexToArray].time + msgProcessor.logRes.logTimeOffset);
                            tmpData.status = (MNTLogMessageStatus)msgProcessor.logs[indexToArray].priority;
                            LogBufList.Add(tmpData);
                        }
                        totalLogNum = msgProcessor.logRes.total_record_num;
                        Logger.Putlog(string.Format("bbbbb Get Log OK at Page{0}, startRecID:{1} total:{2}, getLogNum:{3}, addToBufNum:{4}", pageNum, logReadStart.startRecID, totalLogNum, msgProcessor.logs.Length, LogBufList.Count), LogLevel.DEBUG);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(e.Message, LogLevel.DEBUG);
                Logger.Putlog(e.StackTrace, LogLevel.DEBUG);
            }
            return ret;
        }

        /// <summary>
        /// Maps a raw status byte to RFStatus. Codes 1 to 3 give Operating, 5 to 7 give Reduced,
        /// and any value above 9 gives Unknown; for example, 6 gives Reduced.
        /// </summary>
        private RFStatus GetRFStatusFromDBCode(byte code)
        {
            switch (code)
            {
                case 0:
                    return RFStatus.Separated;
                case 1:
                case 2:
                case 3:
                    return RFStatus.Operating;
                case 4:
                    return RFStatus.Stopped;
                case 5:
                case 6:
                case 7:
                    return RFStatus.Reduced;
                case 8:
                    return RFStatus.OutOfService;
                case 9:
                    return RFStatus.Invalid;
                default:
                    return RFStatus.Unknown;
            }
        }


        /// <summary>
        /// Stages the prohibit flag (true becomes 1, false 0), the subnet count and the network IDs
        /// in a freshly allocated 20-entry array. It then sends without reading a response payload.
        /// The list must hold at most 20 IDs, and its count is narrowed to a byte.
        /// </summary>
        public int RadioSilenceSet(bool isProhibit, List<ushort> subnetIDList)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            dlMntExecCmdProhibitRadio.cmdType = Convert.ToByte(isProhibit);
            dlMntExecCmdProhibitRadio.subnetNum = (byte)subnetIDList.Count;
            dlMntExecCmdProhibitRadio.networkID = new ushort[20];
            for (int indexToList = 0; indexToList < subnetIDList.Count; indexToList++)
            {
                dlMntExecCmdProhibitRadio.networkID[indexToList] = subnetIDList[indexToList];
            }
            return msgProcessor.SendPayloadToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.MNTExecProhibitRadio, dlMntExecCmdProhibitRadio);//20 set mnt prohibit to ent 
        }

        /// <summary>
        /// Stages command and networkID in smOtaEnablePara, then sends the enable command.
        /// </summary>
        public int OTAEnable(byte command, ushort networkID)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            smOtaEnablePara.command = command;
            smOtaEnablePara.networkID = networkID;
            return SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecEnableProv);//25 enable/disable OTA
        }

        /// <summary>
        /// The OTA provisioning information is read into dlOTAInfo by ref, so the call can replace
        /// that instance.
        /// </summary>
        public int MNTReadOTAInfo()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadOTAProvInfo, null, ref dlOTAInfo); //25 read OTA info
        }
        /// <summary>
        /// Sends no request payload and fills ulMntConcenObj by ref.
        /// </summary>
        private int MNTReadConcentratorEnt()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlCfgConcentratorObjects, null, ref ulMntConcenObj);//3 read concentrator ent
        }
        /// <summary>
        /// Reads the version structure into ulMntReadY410Version by ref. Unlike its neighbours, it
        /// writes no log line.
        /// </summary>
        private int GetYFGW410Version()
        {
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.MNTReadYFGW410Version, null, ref ulMntReadY410Version);//17 read YFGW410 Version
        }

        /// <summary>
        /// First step of a two-step read. It clears the 50 slots, stages all YFGWList and then all
        /// BBRList tags (at most 50 in total) and sends the read-version command.
        /// GetResult_ReadBBDevVersion then fetches the result.
        /// </summary>
        private int Exec_ReadBBDevVersion(LocalData data)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            for (int indexDev = 0; indexDev < 50; indexDev++)
                Array.Clear(dsVersionReadPara.deviceTagA[indexDev].deviceTag, 0, dsVersionReadPara.deviceTagA[indexDev].deviceTag.Length);
            int i = 0;
            foreach (YFGWData temp in data.YFGWList)
                YFGW410IFCommonlAlgorithm.StringToBytes(temp.General.YFGWTag, ref dsVersionReadPara.deviceTagA[i++].deviceTag);
            foreach (BBRData temp in data.BBRList)
                YFGW410IFCommonlAlgorithm.StringToBytes(temp.General.BBRTag, ref dsVersionReadPara.deviceTagA[i++].deviceTag);

            return SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecReadDsVersion);
        }

        /// <summary>
        /// Second step of the version read, sent with the data-read operation type instead of the
        /// command type.
        /// </summary>
        private int GetResult_ReadBBDevVersion(ref LocalData data)
        {
            return SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.READ_MON_DS_DEV_VERSION);
        }

        /// <summary>
        /// Keeps only the low five bits of each role in the passed join table. It scans 550 entries
        /// and skips those whose device unique is 0. Example: role 0x0123 becomes 0x0003. It works
        /// on the argument, not on the field of the same name.
        /// </summary>
        private void filterEntities(MonUploadAllDevsInfo ulMonAllDevsInfo)
        {
            for (int j = 0; j < 550; j++)
            {
                if (0 == ulMonAllDevsInfo.devJoinStatus.joinDevices[j].deviceUnique)
                {
                    continue;
                }
                UInt16 role = ulMonAllDevsInfo.devJoinStatus.joinDevices[j].role;
                role &= 0x001f;
                ulMonAllDevsInfo.devJoinStatus.joinDevices[j].role = role;
            }
        }

        /// <summary>
        /// Stages a provisioning request with command type 0, the network ID and up to 100 target
        /// tags. All 100 slots are cleared first. A list longer than 100 leaves every slot empty
        /// and devCnt at its previous value.
        /// </summary>
        private void FillParameterForProv(ushort networkID, List<ProvsioningData.ProvNetwork> devTagList)
        {
            smOtaPorvPara.cmdType = 0;
            smOtaPorvPara.networkId = networkID;
            for (int indexToArray = 0; indexToArray < smOtaPorvPara.deviceTagA.Length; indexToArray++)
            {
                Array.Clear(smOtaPorvPara.deviceTagA[indexToArray].deviceTag, 0, smOtaPorvPara.deviceTagA[indexToArray].deviceTag.Length);
            }

            if (devTagList.Count <= 100)
            {
                smOtaPorvPara.devCnt = (byte)devTagList.Count;
                for (int indexToList = 0; indexToList < devTagList.Count; indexToList++)
                {
                    YFGW410IFCommonlAlgorithm.StringToBytes(devTagList[indexToList].TargDevTag, ref smOtaPorvPara.deviceTagA[indexToList].deviceTag);
                }
            }
        }

        /// <summary>
        /// Sends the gather command, then reads 97 entities whole, each at its listed size. Each
        /// result goes to CSharpZip.CompressFile along with the shared stream fs and a name built
        /// from path and the entity index. Finally fs goes to CommonFileIO.encFile with the target
        /// path + ".ytda". The first failing read stops the loop, while an exception for one entity
        /// is logged and the loop goes on. Progress grows by 10000 / 97 = 103 per entity and ends
        /// at 9991.
        /// </summary>
        public int MNTReadAllTrendData(string path)
        {
            int ret = 0;
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            byte[] buf = new byte[trendBufSize];
            Dictionary<ushort, int> entityList = new Dictionary<ushort, int>();
            // Sizes are 1980000 bytes for the three ranges and for 890 and 899, 200000 for 891,
            // and smaller fixed sizes for the rest, so all fit in trendBufSize.
            for (ushort ent = 700; ent <= 759; ent++)
            {
                entityList.Add(ent, 1980000);
            }
            for (ushort ent = 800; ent <= 811; ent++)
            {
                entityList.Add(ent, 1980000);
            }
            for (ushort ent = 850; ent <= 867; ent++)
            {
                entityList.Add(ent, 1980000);
            }
            entityList.Add(890, 1980000);
            entityList.Add(891, 200000);
            entityList.Add(899, 1980000);
            entityList.Add(1990, 4976);
            entityList.Add(110, 180008);
            entityList.Add(232, 50608);
            entityList.Add(1991, 2016);

            MemoryStream fs = new MemoryStream();
            YFGWLock.CommandSemaphore.WaitOne();
            // The gather command is sent once, under the semaphore, before any entity read. A
            // nonzero code skips both the reads and the file write.
            ret = MNTGettingTrendData();
            YFGWLock.CommandSemaphore.Release();
            if (ret == 0)
            {
                CommonData.operProgressValue = 0;
                foreach (KeyValuePair<ushort, int> ent in entityList)
                {
                    try
                    {
                        // The semaphore is held per entity, and the finally block releases it on
                        // success, on the break and after an exception.
                        YFGWLock.CommandSemaphore.WaitOne();
                        ret = MNTReadTrendEntity(ent.Key, ent.Value, ref buf);
                        if (ret != 0)
                        {
                            break;
                        }
                        string strFilePath = Path.Combine(path, ent.Key.ToString());
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (BinaryWriter bw = new BinaryWriter(ms))
                            {
                                // buf is reused across entities without clearing, and only its
                                // first ent.Value bytes go into the data passed on.
                                bw.Write(buf, 0, ent.Value);
							    CSharpZip.CompressFile(fs, strFilePath, ms);
                            }
                        }
                        CommonData.operProgressValue += 10000 / entityList.Count;
                        Thread.Sleep(500);
                    }
                    catch (Exception ex)
                    {
                        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                        Logger.Putlog(ex.Message, LogLevel.DEBUG);
                        Logger.Putlog(ex.StackTrace, LogLevel.DEBUG);
                    }
                    finally
                    {
                        YFGWLock.CommandSemaphore.Release();
                    }
                }


            }

            if (ret == 0)
            {
                String file = path + ".ytda";

                ret = CommonFileIO.encFile(fs, file, LANREVOFunMgr.Value7);

                Logger.Putlog("DBG tmp, encFile result is " + ret, LogLevel.DEBUG);
            }

            return ret;
        }


        /// <summary>
        /// The result lands in ulMntReadTrendCache, the structure type from which GetMinMaxSeqNo
        /// takes lastSEQofMinutely.
        /// </summary>
        private int MNTReadTrendCache()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadTrendCache, null, ref ulMntReadTrendCache);//31 MNT Read Trend Cache
        }

        /// <summary>
        /// A command with no payload and no read-back. MNTReadAllTrendData sends it before reading
        /// any entity.
        /// </summary>
        private int MNTGettingTrendData()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendPayloadToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecGettingTrend, null);//32 MNT Getting Trend Data
        }

        /// <summary>
        /// Wraps a whole-entity read: the index and size go into a CmdGetBigEntityPara, and
        /// msgProcessor.GetBigEntity fills buf. It takes no lock itself, and every caller in this
        /// class holds CommandSemaphore around it.
        /// </summary>
        private int MNTReadTrendEntity(UInt16 EntityIndex, int EntitySize, ref byte[] buf)
        {
            int iRet = 0;
            CmdGetBigEntityPara temp = new CmdGetBigEntityPara();
            temp.entityIndex = EntityIndex;
            temp.readSize = EntitySize;

            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod() + "  EntityIndex:size " + EntityIndex + ":" + EntitySize + " result " + iRet, LogLevel.DEBUG);
            iRet = msgProcessor.GetBigEntity(temp, ref buf);

            return iRet;
        }

        /// <summary>
        /// Same as MNTReadTrendEntity but for a byte range: the offset and size go into a
        /// CmdGetPartEntityPara for msgProcessor.GetPartEntity. Callers compute the range from the
        /// trend snapshots and hold the semaphore.
        /// </summary>
        private int MNTReadTrendRecord(UInt16 EntityIndex, int offset, int size, ref byte[] buf)
        {
            int iRet = 0;
            CmdGetPartEntityPara temp = new CmdGetPartEntityPara();
            temp.entityIndex = EntityIndex;
            temp.readOffset = offset;
            temp.readSize = size;

            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod() + "  EntityIndex:offset:size " + EntityIndex + ":" + offset + ":" + size + " result " + iRet, LogLevel.DEBUG);
            iRet = msgProcessor.GetPartEntity(temp, ref buf);

            return iRet;
        }

        /// <summary>
        /// The trend-tag, daily-report and FRAM reads share one pattern. They send no request
        /// payload and write the result into the caller's object by ref.
        /// </summary>
        private int MNTReadTrendTag(ref object obj)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadTrendTag, null, ref obj);//34 MNT Read Trend Tag
        }

        private int MNTReadDailyReport(ref object obj)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadDailyReport, null, ref obj);//35 MNT Read Daily Report
        }

        private int MNTReadTrendFRAM(ref object obj)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadTrendFRAM, null, ref obj);//36 MNT Read Trend FRAM
        }

        /// <summary>
        /// Sends dlMntExecCmdReserved as currently staged and reads no response payload.
        /// </summary>
        private int MNTExecReservedFunc()
        {
            return msgProcessor.SendPayloadToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.MNTExecCmdReserved, dlMntExecCmdReserved);//22 Execute Reserved Function
        }
        /// <summary>
        /// Reads into dlMntReadReserved by ref, so the call can replace that instance.
        /// </summary>
        private int MNTReadReservedFunc()
        {
            return msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.MNTReadReserved, null, ref dlMntReadReserved);//24 Read Reserved Function
        }
    }
}
