/*
 * Capacity checks for the configurator. Each public method tests whether currentNum plus addNum
 * stays within a maximum, returning 0 when it does and a numeric error code when it does not. The
 * methods form a Tool family and a Sys family, mostly with a distinct code per check; codes 617
 * and 818 are shared by both. Several methods return 0 for any input, and the mode- or
 * version-based checks return 0 for any case they do not list. Version-dependent maxima come from
 * GlobalSysData and AppConst.CFGLicense_Limit.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    class ToolAndSysNumCheckFunc
    {
        /// <summary>
        /// The check is inclusive, so a sum equal to the maximum passes: with max 24, 20 + 4 passes
        /// and 20 + 5 fails.
        /// </summary>
        private static bool CheckNum(int currentNum, int addNum, int toolMaxNum)
        {
            if ((currentNum + addNum) <= toolMaxNum)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Float overload used by the publish checks, whose counts are passed as float; the
        /// comparison is the same inclusive one.
        /// </summary>
        private static bool CheckNum(float currentNum, float addNum, float toolMaxNum)
        {
            if ((currentNum + addNum) <= toolMaxNum)
                return true;
            else
                return false;
        }

        //エンジニアリングツールの場合
        public static int CheckSubnetToolNum(int currentNum, int addNum)
        {
            // Tool maxima are 24 subnets (code 354) and 48 BBRs overall (code 355).
            if (CheckNum(currentNum, addNum, 24)) return 0;
            else return 354;
        }

        public static int CheckBBRToolNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 48)) return 0;
            else return 355;
        }

        /// <summary>
        /// Only Red and Duo are limited, to 10 BBRs each with code 356; any other mode returns 0.
        /// </summary>
        public static int CheckBBRToolNumInSubnet(int currentNum, int addNum, OperationModeTypes operationMode)
        {
            int errCode = 0;

            switch (operationMode)
            {
                case OperationModeTypes.Red:
                    if (!CheckNum(currentNum, addNum, 10)) errCode = 356;
                    break;
                case OperationModeTypes.Duo:
                    if (!CheckNum(currentNum, addNum, 10)) errCode = 356;
                    break;
                default:
                    break;
            }

            return errCode;
        }

        /// <summary>
        /// The Tool router count per subnet has no limit here and always returns 0.
        /// </summary>
        public static int CheckRTToolNumInSubnet(int currentNum, int addNum)
        {
            return 0;
        }

        /// <summary>
        /// Tool field device maxima are 600 overall (code 357) and 120 per subnet (code 358).
        /// </summary>
        public static int CheckFieldDevToolNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 600)) return 0;
            else return 357;

        }

        public static int CheckFieldDevToolNumInSubnet(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 120)) return 0;
            else return 358;

        }

        /// <summary>
        /// Tool maxima are 24 areas (359), 60 BBR icons (360), 720 field device icons (361), 120
        /// group device icons (362) and 120 comment icons (363).
        /// </summary>
        public static int CheckAreaToolNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 24)) return 0;
            else return 359;
        }
        public static int CheckBBRIconToolNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 60)) return 0;
            else return 360;
        }
        public static int CheckFieldDevIconToolNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 720)) return 0;
            else return 361;
        }
        public static int CheckGroupDevIconToolNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 120)) return 0;
            else return 362;
        }
        public static int CheckCommentIconToolNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 120)) return 0;
            else return 363;
        }

        /// <summary>
        /// Both Tool publish checks return 0 for any input; publish limits appear in the Sys checks
        /// further down.
        /// </summary>
        public static int CheckPublishToolNumIn410(float currentNum, float addNum)
        {

            return 0;
        }

        public static int CheckPublishToolNumInSubnet(float currentNum, float addNum)
        {
            return 0;
        }

        public static int CheckUAPMOToolNumInSingleCF(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 14)) return 0;
            else return 368;
        }

        /// <summary>
        /// Tool CO and DO totals are capped at 1200 (364) and 600 (365); per CF, each is capped at
        /// 32 (366, 367).
        /// </summary>
        public static int CheckCOToolNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 1200)) return 0;
            else return 364;
        }
        public static int CheckCOToolNumInSingleCF(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 32)) return 0;
            else return 366;
        }

        public static int CheckDOToolNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 600)) return 0;
            else return 365;

        }

        public static int CheckDOToolNumInSingleCF(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 32)) return 0;
            else return 367;

        }


        public static int CheckCFToolNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 100)) return 0;
            else return 818;
        }

        /// <summary>
        /// The default max is 65535. Transparent mapping lowers it to 4999 when the start status is
        /// Enabled and to 19999 when it is Disabled. For example, Transparent and Enabled with 4990
        /// + 10 = 5000 returns 617. Every other combination keeps 65535.
        /// </summary>
        public static int CheckRegisterToolNum(int currentNum, int addNum, CFGModbusMappingType mappingType, CFGModbusStartStatus startStatus)
        {
            int maxNum = 65535;
            if (mappingType == CFGModbusMappingType.Transparent && startStatus == CFGModbusStartStatus.Enabled)
            {
                maxNum = 4999;
            }
            else if (mappingType == CFGModbusMappingType.Transparent && startStatus == CFGModbusStartStatus.Disabled)
            {
                maxNum = 19999;
            }
            if (CheckNum(currentNum, addNum, maxNum)) return 0;
            else return 617;
        }

        /// <summary>
        /// The Tool checks for input and holding register parameters always return 0; their limits
        /// of 6500 and 5000 exist in the Sys methods.
        /// </summary>
        public static int CheckInputRegisterParameterToolNum(int currentNum, int addNum)
        {
            return 0;
        }

        public static int CheckHoldingRegisterParameterToolNum(int currentNum, int addNum)
        {
            return 0;
        }

        //システム生成数の場合
        public static int CheckHPSysNum(byte hpDepth, int hpNum)
        {
            // Limits the pattern count by depth: depth 1 allows 8 and depth 4 allows 2, and both
            // fail with 319, so depth 4 with 3 patterns returns 319. Any other depth returns 0.
            // hpNum is compared directly, with nothing added to it.
            switch (hpDepth)
            {
                case 1:
                    if (hpNum > 8)
                        return 319;
                    break;
                case 4:
                    if (hpNum > 2)
                        return 319;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Depth 1 uses GlobalSysData.SubnetMaxNum_currVer and fails with 311. Depth 4 picks a
        /// SubnetMaxNum_HPDep4 entry by version, from index 0 for NW405 to index 4 for R331. NW405
        /// and NW403 fail with 322, and R321, R321b and R331 fail with 311. Unlisted versions and
        /// other depths return 0.
        /// </summary>
        public static int CheckSubnetSysNum(byte hpDepth, int currentNum, int addNum)
        {
            int subnetMaxNum = 0;
            switch (hpDepth)
            {
                case 1:
                    subnetMaxNum = GlobalSysData.SubnetMaxNum_currVer;
                    if (!CheckNum(currentNum, addNum, subnetMaxNum))
                        return 311;
                    break;
                case 4:
                    switch (GlobalSysData.CurrVer)
                    {
                        case CFGVersionType.NW405:
                            subnetMaxNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep4[0];
                            if (!CheckNum(currentNum, addNum, subnetMaxNum))
                                return 322;
                            break;
                        case CFGVersionType.NW403:
                            subnetMaxNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep4[1];
                            if (!CheckNum(currentNum, addNum, subnetMaxNum))
                                return 322;
                            break;
                        case CFGVersionType.R321:
                            subnetMaxNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep4[2];
                            if (!CheckNum(currentNum, addNum, subnetMaxNum))
                                return 311;
                            break;
                        case CFGVersionType.R321b:
                            subnetMaxNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep4[3];
                            if (!CheckNum(currentNum, addNum, subnetMaxNum))
                                return 311;
                            break;
                        case CFGVersionType.R331:
                            subnetMaxNum = AppConst.CFGLicense_Limit.SubnetMaxNum_HPDep4[4];
                            if (!CheckNum(currentNum, addNum, subnetMaxNum))
                                return 311;
                            break;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// The BBR total is checked against the current version's maximum from GlobalSysData and
        /// fails with 312.
        /// </summary>
        public static int CheckBBRSysNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, GlobalSysData.BBRMaxNum_currVer)) return 0;
            else return 312;
        }

        /// <summary>
        /// Red allows 2 BBRs per subnet (314) and Duo allows 8 (313); other modes are not limited.
        /// </summary>
        public static int CheckBBRSysNumInSubnet(int currentNum, int addNum, OperationModeTypes operationMode)
        {
            int errCode = 0;

            switch (operationMode)
            {
                case OperationModeTypes.Red:
                    if (!CheckNum(currentNum, addNum, 2)) errCode = 314;
                    break;
                case OperationModeTypes.Duo:
                    if (!CheckNum(currentNum, addNum, 8)) errCode = 313;
                    break;
                default:
                    break;
            }

            return errCode;
        }

        /// <summary>
        /// At most 20 routers are allowed per subnet.
        /// </summary>
        public static int CheckRTSysNumInSubnet(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 20)) return 0;
            else return 315;
        }

        /// <summary>
        /// The field device total is checked against the current version's maximum and fails with
        /// 316.
        /// </summary>
        public static int CheckFieldDevSysNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, GlobalSysData.FieldDevMaxNum_currVer)) return 0;
            else return 316;
        }

        /// <summary>
        /// A fixed limit of 120 devices, separate from the version-based limit in
        /// CheckFieldDevSysNumIn410.
        /// </summary>
        public static int CheckFieldDevNumWhenProfinetEnabledIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 120)) return 0;
            else return 324;
        }

        /// <summary>
        /// At most 100 field devices are allowed per subnet (code 317).
        /// </summary>
        public static int CheckFieldDevSysNumInSubnet(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 100)) return 0;
            else return 317;
        }

        /// <summary>
        /// Sys maxima are 20 areas (331), 50 BBR icons (332), 600 field device icons (333), 100
        /// group device icons (334) and 100 comment icons (335).
        /// </summary>
        public static int CheckAreaSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 20)) return 0;
            else return 331;
        }
        public static int CheckBBRIconSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 50)) return 0;
            else return 332;
        }
        public static int CheckFieldDevIconSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 600)) return 0;
            else return 333;
        }
        public static int CheckGroupDevIconSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 100)) return 0;
            else return 334;
        }
        public static int CheckCommentIconSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 100)) return 0;
            else return 335;
        }

        /// <summary>
        /// The limit is 200 (code 341) unless COAndDONum exceeds 200, when it becomes 100 (code
        /// 345). For example, with COAndDONum 201, currentNum 90 and addNum 15, the sum 105 exceeds
        /// 100 and 345 is returned. With COAndDONum 200, the same sum passes.
        /// </summary>
        public static int CheckPublishSysNumIn410(float currentNum, float addNum, int COAndDONum)
        {
            int errCode = 341;
            float maxNum = 200f;
            if (COAndDONum > 200)
            {
                maxNum = 100f;
                errCode = 345;
            }
            if (CheckNum(currentNum, addNum, maxNum)) return 0;
            else return errCode;
        }

        /// <summary>
        /// Uses a fixed limit of 75 with code 347, whatever the CO and DO count.
        /// </summary>
        public static int CheckPublishNumIn410WhenProfinetEnabled(float currentNum, float addNum)
        {
            int errCode = 347;
            float maxNum = 75f;
            if (CheckNum(currentNum, addNum, maxNum)) return 0;
            else return errCode;
        }

        /// <summary>
        /// The per-subnet publish limit is 20, with code 346.
        /// </summary>
        public static int CheckPublishSysNumInSubnet(float currentNum, float addNum)
        {
            if (
                CheckNum(currentNum, addNum,
                         20f)) return 0;

            else return 346;
        }


        /// <summary>
        /// The UAPMO, CO and DO per-CF Sys checks always return 0; the per-CF limits of 14, 32 and
        /// 32 exist on the Tool side.
        /// </summary>
        public static int CheckUAPMOSysNumInSingleCF(int currentNum, int addNum)
        {
            return 0;
        }

        /// <summary>
        /// Sys CO and DO totals are capped at 1000 (342) and 500 (343).
        /// </summary>
        public static int CheckCOSysNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 1000)) return 0;
            else return 342;

        }
        public static int CheckCOSysNumInSingleCF(int currentNum, int addNum)
        {
            return 0;
        }

        public static int CheckDOSysNumIn410(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 500)) return 0;
            else return 343;
        }

        public static int CheckDOSysNumInSingleCF(int currentNum, int addNum)
        {
            return 0;
        }

        /// <summary>
        /// Uses the same limit (100) and code (818) as CheckCFToolNum.
        /// </summary>
        public static int CheckCFSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 100)) return 0;
            else return 818;
        }

        /// <summary>
        /// Picks the maximum the same way as CheckRegisterToolNum and returns the same code, 617.
        /// </summary>
        public static int CheckRegisterSysNum(int currentNum, int addNum, CFGModbusMappingType mappingType, CFGModbusStartStatus startStatus)
        {
            int maxNum = 65535;
            if (mappingType == CFGModbusMappingType.Transparent && startStatus == CFGModbusStartStatus.Enabled)
            {
                maxNum = 4999;
            }
            else if (mappingType == CFGModbusMappingType.Transparent && startStatus == CFGModbusStartStatus.Disabled)
            {
                maxNum = 19999;
            }
            if (CheckNum(currentNum, addNum, maxNum)) return 0;
            else return 617;
        }

        /// <summary>
        /// Sys maxima are 6500 input register parameters (352) and 5000 holding register parameters
        /// (353).
        /// </summary>
        public static int CheckInputRegisterParameterSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 6500)) return 0;
            else return 352;
        }

        public static int CheckHoldingRegisterParameterSysNum(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 5000)) return 0;
            else return 353;
        }

        //Profinet Setting num
        public static int CheckProfinetSettingWriteDataLength(int currentNum, int addNum)
        {
            // Write and read data lengths are each capped at 1440 inclusive, with code 625 for
            // write and 626 for read.
            if (CheckNum(currentNum, addNum, 1440)) return 0;
            else return 625;
        }
        public static int CheckProfinetSettingReadDataLength(int currentNum, int addNum)
        {
            if (CheckNum(currentNum, addNum, 1440)) return 0;
            else return 626;
        }

    }
}
