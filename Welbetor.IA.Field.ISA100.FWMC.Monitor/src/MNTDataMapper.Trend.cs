using System.Collections.Generic;
using System.Runtime.InteropServices;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// One device's record of an hourly trend entry (after the 16-byte TrendRecordHeader, which
    /// gives how many of these follow).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HourlyDeviceRecord
    {
        public ushort trendDeviceID;
        /// <summary>
        /// Channel with the highest CCA back-off rate in the hour.
        /// </summary>
        public byte cca_err_max_ch;
        /// <summary>
        /// That highest CCA back-off rate.
        /// </summary>
        public sbyte cca_err_max_rate;
    }

    /// <summary>
    /// The trend parts of MNTDataMapper: minutely and hourly trend records to HistoryDetailData,
    /// and the candidate neighbours' vendor, model and role from the local data.
    /// </summary>
    partial class MNTDataMapper
    {
        private const int TrendRecordHeaderSize = 16;

        #region Trend records Map to History Detail Data
        /// <summary>
        /// Maps the minutely trend records of one trend entity (a buffer of TrendRecordHeader each
        /// followed by its MinutelyDeviceRecords) into histData. Only entries whose sequence
        /// number lies in one of the ranges [minSeqNoList[k], maxSeqNoList[k]] are added; the
        /// others are skipped.
        /// </summary>
        public static void DBDataMapToMinutelyHistDetailData(Entity_ENT_YFGW410_STATUS entYFGW410Sts, Entity_F_ENT_TRENDTAG entTrendTag, byte[] minutelyTrendRecords, ushort minutelyTrendIndex, uint lastPtr_old,
                                                             List<uint> minSeqNoList, List<uint> maxSeqNoList, ref HistoryDetailData histData)
        {
            try
            {
                uint tempTrendBufferIndex = 0;
                uint trendRecordsLen = (uint)minutelyTrendRecords.Length;
                while (tempTrendBufferIndex < trendRecordsLen)
                {
                    byte[] trendRecHeadBytes = new byte[TrendRecordHeaderSize];
                    if ((tempTrendBufferIndex + TrendRecordHeaderSize - 1) < trendRecordsLen)
                    {
                        System.Array.Copy(minutelyTrendRecords, tempTrendBufferIndex, trendRecHeadBytes, 0, trendRecHeadBytes.Length);
                        tempTrendBufferIndex += TrendRecordHeaderSize;
                        object rcObj = Common.YFGW410IFCommonlAlgorithm.BytesToStruct(trendRecHeadBytes, typeof(Common.TrendRecordHeader));
                        if (rcObj != null)
                        {
                            TrendRecordHeader trendRecHead = (TrendRecordHeader)rcObj;
                            bool inRange = IsTrendRecordInRange(trendRecHead.seq, minSeqNoList, maxSeqNoList);
                            OneMinuTrendRecMapToMinuHistDetailData(entYFGW410Sts, entTrendTag, minutelyTrendRecords, minutelyTrendIndex, trendRecHead, trendRecordsLen, lastPtr_old, inRange, ref tempTrendBufferIndex, ref histData);
                        }
                    }
                    else
                    {
                        Logger.Putlog(
                            string.Format("Trend minutely entity:{0},offset in entity:{1},uncompleted trend record.", minutelyTrendIndex, lastPtr_old + tempTrendBufferIndex),
                            LogLevel.CLINT_FAULT);
                        break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        /// <summary>
        /// Reads the device records of one minutely entry, starting at tempTrendBufferIndex, and
        /// moves the index past them. With isInRange false the records are only stepped over.
        /// </summary>
        private static void OneMinuTrendRecMapToMinuHistDetailData(Entity_ENT_YFGW410_STATUS entYFGW410Sts, Entity_F_ENT_TRENDTAG entTrendTag, byte[] minutelyTrendRecords, ushort minutelyTrendIndex,
                                                                   TrendRecordHeader trendRecHead, uint trendRecordsLen, uint lastPtr_old, bool isInRange, ref uint tempTrendBufferIndex, ref HistoryDetailData histData)
        {
            uint recordSize = (uint)Marshal.SizeOf(typeof(MinutelyDeviceRecord));
            for (int recordIndex = 0; recordIndex < trendRecHead.deviceRecordNum; recordIndex++)
            {
                if ((tempTrendBufferIndex + recordSize - 1) >= trendRecordsLen)
                {
                    Logger.Putlog(
                        string.Format("Trend minutely entity:{0},offset in entity:{1},uncompleted device record.", minutelyTrendIndex, lastPtr_old + tempTrendBufferIndex),
                        LogLevel.CLINT_FAULT);
                    tempTrendBufferIndex = trendRecordsLen;
                    return;
                }

                byte[] recordBytes = new byte[recordSize];
                System.Array.Copy(minutelyTrendRecords, tempTrendBufferIndex, recordBytes, 0, recordSize);
                tempTrendBufferIndex += recordSize;
                if (isInRange)
                {
                    object recObj = Common.YFGW410IFCommonlAlgorithm.BytesToStruct(recordBytes, typeof(MinutelyDeviceRecord));
                    if (recObj != null)
                    {
                        DBDataMapToOneDevMinuHistDetailData(entYFGW410Sts, entTrendTag, trendRecHead, (MinutelyDeviceRecord)recObj, ref histData);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the device records of one hourly entry, starting at tempTrendBufferIndex, adds
        /// their CCA values to the minutely data and moves the index past them.
        /// </summary>
        private static void OneHourTrendRecMapToHourlyHistDetailData(Entity_F_ENT_TRENDTAG entTrendTag, byte[] hourlyTrendRecords, ushort hourlyTrendIndex, TrendRecordHeader trendRecHead,
                                                                     uint trendRecordsLen, uint lastPtr_old, ref uint tempTrendBufferIndex, ref HistoryDetailData histData)
        {
            uint recordSize = (uint)Marshal.SizeOf(typeof(HourlyDeviceRecord));
            for (int recordIndex = 0; recordIndex < trendRecHead.deviceRecordNum; recordIndex++)
            {
                if ((tempTrendBufferIndex + recordSize - 1) >= trendRecordsLen)
                {
                    Logger.Putlog(
                        string.Format("Trend hourly entity:{0},offset in entity:{1},uncompleted device record.", hourlyTrendIndex, lastPtr_old + tempTrendBufferIndex),
                        LogLevel.CLINT_FAULT);
                    tempTrendBufferIndex = trendRecordsLen;
                    return;
                }

                byte[] recordBytes = new byte[recordSize];
                System.Array.Copy(hourlyTrendRecords, tempTrendBufferIndex, recordBytes, 0, recordSize);
                tempTrendBufferIndex += recordSize;
                object recObj = Common.YFGW410IFCommonlAlgorithm.BytesToStruct(recordBytes, typeof(HourlyDeviceRecord));
                if (recObj != null)
                {
                    DBDataMapToOneDevHourHistDetailData(entTrendTag, trendRecHead, (HourlyDeviceRecord)recObj, ref histData);
                }
            }
        }
        #endregion

        #region Local Data Search
        /// <summary>
        /// Vendor, model and role of the gateway, backbone router or field device with this tag
        /// in data; values not found stay as passed in.
        /// </summary>
        private static void GetVendorAndModelFromLocalData(string devTag, LocalData data, ref string vendor, ref string model, ref MNTDevRoles role)
        {
            foreach (YFGWData yfgw in data.YFGWList)
            {
                if (string.Compare(yfgw.General.YFGWTag, devTag, true) == 0)
                {
                    vendor = yfgw.General.YFGWVendor;
                    model = yfgw.General.YFGWModel;
                    role = yfgw.General.DevRole;
                    return;
                }
            }

            foreach (BBRData bbr in data.BBRList)
            {
                if (string.Compare(bbr.General.BBRTag, devTag, true) == 0)
                {
                    vendor = bbr.General.BBRVendor;
                    model = bbr.General.BBRModel;
                    role = bbr.General.DevRole;
                    return;
                }
            }

            foreach (FieldDevData dev in data.FieldDevList)
            {
                if (string.Compare(dev.General.DevTag, devTag, true) == 0)
                {
                    vendor = dev.General.DevVendor;
                    model = dev.General.DevModelID;
                    role = dev.General.DevRole;
                    return;
                }
            }
        }
        #endregion
    }
}
