/*
 * Builds FN110 message structures with every nested array allocated at a fixed length, so callers
 * get instances whose buffers already have the sizes their fields expect before they are filled or
 * serialized. A top-level factory allocates the outer array, then fills each slot through a
 * per-element factory or by allocating that element's inner arrays directly. For example,
 * NewEN_C_DEVICE calls NewJoinDeviceInfo once per slot. The class holds no state, and each call
 * returns newly allocated arrays, which the runtime zero-fills.
 */
using System;
using System.Linq;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class NewFN110Data
    {
        public static FN110_EN_C_DEVICE NewEN_C_DEVICE()
        {
            FN110_EN_C_DEVICE df;
            df = new FN110_EN_C_DEVICE();
            // Twenty join-device slots. Count() here is the LINQ extension, which returns the
            // array length (20), so this loop follows the array size, unlike the later loops that
            // repeat the literal.
            df.joinDevices = new FN110_EN_C_DEVICE.JoinDeviceInfo[20];
            for (int i = 0; i < df.joinDevices.Count(); i++)
            {
                // Each slot gets its own JoinDeviceInfo, so no two slots share a byte array.
                df.joinDevices[i] = NewJoinDeviceInfo();
            }
            return df;
        }
        public static FN110_EN_C_DEVICE.JoinDeviceInfo NewJoinDeviceInfo()
        {
            FN110_EN_C_DEVICE.JoinDeviceInfo ji;
            ji = new FN110_EN_C_DEVICE.JoinDeviceInfo();
            // These lengths fix the layout of each entry; code that copies data into these arrays
            // must stay within 17, 8, 16 and 17 bytes respectively.
            ji.deviceTag.deviceTag = new byte[17];
            ji.eui64.eui64 = new byte[8];
            ji.joinKey = new byte[16];
            ji.reserved = new byte[17];
            return ji;
        }
        public static FN110_EN_C_TOPOLOGY NewEN_C_TOPOLOGY()
        {
            // The 20 topInfo elements keep their default values; no per-element factory runs,
            // unlike NewEN_C_DEVICE.
            return new FN110_EN_C_TOPOLOGY { topInfo = new FN110_EN_C_TOPOLOGY.TopInfoOfOneDevice[20] };
        }
        public static FN110_EN_S_DEVICE_STATUS NewEN_S_DEVICE_STATUS()
        {
            FN110_EN_S_DEVICE_STATUS ds;
            ds = new FN110_EN_S_DEVICE_STATUS();
            ds.devStatus = new FN110_EN_S_DEVICE_STATUS.DevStatus[20];
            // The bound is the literal 20, not the array length, so changing the size on the
            // previous line also requires changing it here.
            for (int i = 0; i < 20; i++)
            {
                ds.devStatus[i] = NewDevStatus();
            }
            return ds;
        }
        public static FN110_EN_S_DEVICE_STATUS.DevStatus NewDevStatus()
        {
            FN110_EN_S_DEVICE_STATUS.DevStatus df;
            df = new FN110_EN_S_DEVICE_STATUS.DevStatus();
            df.eui64.eui64 = new byte[8];
            // Both revision fields get separate 17-byte arrays, and uapAIBIList holds 8 UInt16
            // values rather than bytes.
            df.dmapRevision.revision = new byte[17];
            df.uapAIBIList = new UInt16[8];
            df.uapRevision.revision = new byte[17];
            df.startDate.tai = new byte[6];
            df.reserved2 = new byte[16];
            return df;
        }
        public static FN110_EN_S_DEVICE_STATUS_SMALL NewEN_S_DEVICE_STATUS_SMALL()
        {
            // As with the topology table, the 20 DevStatusSmall elements are left at their
            // defaults.
            return new FN110_EN_S_DEVICE_STATUS_SMALL { devStatusSmall = new FN110_EN_S_DEVICE_STATUS_SMALL.DevStatusSmall[20] };
        }
        public static FN110_EN_C_CF NewEN_C_CF()
        {
            FN110_EN_C_CF cf;
            cf = new FN110_EN_C_CF();
            // Ten CF entries, each built by NewCFInfo, which gives it its own vendor, model and
            // reserved arrays.
            cf.cfFiles = new FN110_EN_C_CF.CFInfo[10];
            for (int i = 0; i < 10; i++)
            {
                cf.cfFiles[i] = NewCFInfo();
            }
            return cf;
        }
        public static FN110_EN_C_CF.CFInfo NewCFInfo()
        {
            FN110_EN_C_CF.CFInfo ci;
            ci = new FN110_EN_C_CF.CFInfo();
            ci.vendorIdStr.vendor = new byte[17];
            ci.modelIdStr.model = new byte[17];
            // The 16 Object elements are left at their defaults; only the array itself is created.
            ci.obj = new FN110_EN_C_CF.Object[16];
            ci.reserved = new byte[8];
            return ci;
        }
        public static FN110_EN_C_CONCENTRATOR_OBJECT NewEN_C_CONCENTRATOR()
        {
            FN110_EN_C_CONCENTRATOR_OBJECT o;
            o = new FN110_EN_C_CONCENTRATOR_OBJECT();
            o.concentratorInfos = new FN110_EN_C_CONCENTRATOR_OBJECT.ConcentratorInfo[20];
            for (int i = 0; i < 20; i++)
            {
                // This writes through the array element, so only subItems (9 entries) is set; the
                // other ConcentratorInfo fields keep their defaults.
                o.concentratorInfos[i].subItems = new FN110_EN_C_CONCENTRATOR_OBJECT.ConcentratorInfo.ItemInfo[9];
            }
            return o;
        }
        public static FN110_EN_C_DISPERSION_OBJECT NewEN_C_DISPERSION()
        {
            FN110_EN_C_DISPERSION_OBJECT o;
            o = new FN110_EN_C_DISPERSION_OBJECT();
            o.dispersionInfos = new FN110_EN_C_DISPERSION_OBJECT.DispersionInfo[20];
            for (int i = 0; i < 20; i++)
            {
                // Each of the 20 dispersion entries gets 20 pubItems, giving 400 ItemInfo elements
                // in total.
                o.dispersionInfos[i].pubItems = new FN110_EN_C_DISPERSION_OBJECT.DispersionInfo.ItemInfo[20];
            }
            return o;
        }
        public static FN110_EN_S_NEIGHBOR_STATUS NewEN_S_NEIGHBOR_STATUS()
        {
            FN110_EN_S_NEIGHBOR_STATUS r;
            r = new FN110_EN_S_NEIGHBOR_STATUS();
            r.neighborStatus = new FN110_EN_S_NEIGHBOR_STATUS.NeighborStatus[20];
            for (int i = 0; i < 20; i++)
            {
                // Primary and secondary each get a separate instance, so 20 entries yield 40
                // independent 14-byte reserved3 arrays.
                r.neighborStatus[i].primary = NewNeighborDeviceStatus();
                r.neighborStatus[i].secondary = NewNeighborDeviceStatus();
            }
            return r;
        }
        public static FN110_EN_S_NEIGHBOR_STATUS.NeighborDeviceStatus NewNeighborDeviceStatus()
        {
            return new FN110_EN_S_NEIGHBOR_STATUS.NeighborDeviceStatus { reserved3 = new byte[14] };
        }
        public static FN110_EN_C_GENERAL_SETTINGS NewEN_C_GENERAL_SETTINGS()
        {
            FN110_EN_C_GENERAL_SETTINGS gs;
            gs = new FN110_EN_C_GENERAL_SETTINGS();
            gs.deviceTag.deviceTag = new byte[17];
            return gs;
        }
        public static FN110_EN_S_GW_STATUS NewEN_S_GW_STATUS()
        {
            FN110_EN_S_GW_STATUS ds;
            ds = new FN110_EN_S_GW_STATUS();
            ds.gwRevision.revision = new byte[17];
            ds.reserved2 = new byte[6];
            ds.channelDiag = new byte[34];
            ds.startDate.tai = new byte[6];
            ds.currentDate.tai = new byte[6];
            return ds;
        }
        public static FN110_EN_S_GW_STATUS_SMALL NewEN_S_GW_STATUS_SMALL()
        {
            return new FN110_EN_S_GW_STATUS_SMALL { channelDiag = new byte[34], reserved2 = new byte[2] };
        }
        public static FN110_EN_I_READMONILOG_LOGPAGEDATA NewEN_I_READMONILOG_LOGPAGEDATA()
        {
            // A single 256-byte buffer holds one raw monitoring-log page.
            return new FN110_EN_I_READMONILOG_LOGPAGEDATA { logPageData = new byte[256] };
        }
        public static FN110_MoniLogPageData NewMoniLogInfo()
        {
            FN110_MoniLogPageData mlpd;
            mlpd = new FN110_MoniLogPageData();
            mlpd.reserved = new byte[23];
            // Seven records, each from NewMoniLogPageData with 2 + 20 + 5 = 27 bytes of arrays,
            // plus the 23-byte reserved block above.
            mlpd.logData = new FN110_MoniLogData[7];
            for (int i = 0; i < 7; i++)
            {
                mlpd.logData[i] = NewMoniLogPageData();
            }
            return mlpd;
        }
        public static FN110_MoniLogData NewMoniLogPageData()
        {
            return new FN110_MoniLogData { reserved1 = new byte[2], messageText = new byte[20], reserved2 = new byte[5] };
        }
        public static FN110_EN_I_READLOG NewEN_I_READLOG()
        {
            FN110_EN_I_READLOG rl;
            rl = new FN110_EN_I_READLOG();
            // The two page parts hold 250 and 6 bytes, so together they cover 256 bytes, the same
            // size as the logPageData buffer in NewEN_I_READMONILOG_LOGPAGEDATA.
            rl.MinMaxPageIndex = new FN110_DebugLog_MinMaxPageIndex();
            rl.reserved = new byte[2];
            rl.PageIndex = new FN110_DebugLog_PageIndex();
            rl.LogDataOfOnePage_Part1 = NewDebugLogDataPart1OfOnePage();
            rl.LogDataOfOnePage_Part2 = NewDebugLogDataPart2OfOnePage();
            return rl;
        }
        public static FN110_DebugLog_OnePageData_Part1 NewDebugLogDataPart1OfOnePage()
        {
            return new FN110_DebugLog_OnePageData_Part1 { logPageData = new byte[250] };
        }
        public static FN110_DebugLog_OnePageData_Part2 NewDebugLogDataPart2OfOnePage()
        {
            return new FN110_DebugLog_OnePageData_Part2 { logPageData = new byte[6] };
        }
        public static FN110_EN_I_LOGPAGE NewEN_I_LOGPAGE()
        {
            return new FN110_EN_I_LOGPAGE { reserved = new byte[2] };
        }
        public static FN110_EN_S_PUB_DATA NewEN_S_PUB_DATA()
        {
            FN110_EN_S_PUB_DATA pd;
            pd = new FN110_EN_S_PUB_DATA();
            pd.pubData = new FN110_EN_S_PUB_DATA.PubData[20];
            for (int i = 0; i < 20; i++)
            {
                // Nested allocation: 20 PubData entries times 8 process objects gives 160
                // dataValue arrays of 4 bytes each, 640 bytes in total.
                pd.pubData[i].proObj = new FN110_EN_S_PUB_DATA.ProcessObject[8];
                for (int j = 0; j < 8; j++)
                {
                    pd.pubData[i].proObj[j].dataValue = new byte[4];
                }
            }
            return pd;
        }
        public static FN110_EN_I_APDU_SEND NewFN110_EN_I_APDU_SEND()
        {
            // The APDU send buffer has a fixed length of 82 bytes, whatever the actual payload
            // size.
            return new FN110_EN_I_APDU_SEND { sduSend = new byte[82] };
        }
        public static FN110_EN_I_GWFWAPPLY NewFN110_EN_I_GWFWAPPLY()
        {
            return new FN110_EN_I_GWFWAPPLY { reserved = new byte[3] };
        }
        public static FN110_EN_I_GWFIRMDL NewFN110_EN_I_GWFIRMDL(int pageSize)
        {
            FN110_EN_I_GWFIRMDL fl;
            fl = new FN110_EN_I_GWFIRMDL();
            // pageSize is capped at 242. For example, 100 gives a 100-byte page and 300 gives 242
            // bytes. A value of 0 gives an empty array, and a negative value makes the array
            // creation throw an OverflowException.
            if (pageSize <= 242)
            {
                fl.pageData = new byte[pageSize];
            }
            else
            {
                fl.pageData = new byte[242];
            }
            return fl;
        }
    }
}
