/*
 * Defines the program's numeric result, error, warning and information codes as int constants of
 * one class, grouped into regions by numeric range. Negative values cover connection and
 * send/receive failures and a skip result. Zero is the success result. Positive values from 90 up
 * to 2113, plus 65535, cover the remaining codes. Callers compare returned ints against these
 * names, so each value must stay unique across the whole class. C# copies const values into every
 * assembly that uses them at compile time, so a changed value only takes effect in code that is
 * rebuilt.
 */
using System.Collections.Generic;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    #region Error Code List
    /// <summary>
    /// Holds only const fields and no instance state, so it is used through its type name. Nothing
    /// in the language stops two constants from sharing a value, so any new constant needs a hand
    /// check against every range below.
    /// </summary>
    public class ErrCode
    {
        #region 共通错误
        /// <summary>
        /// Being negative keeps the communication failures apart from every positive message code
        /// and from Ret_OK. They step down by one from -200, so the next free value below this
        /// group is -205.
        /// </summary>
        public const int Err_CloseConnection = -204;
        public const int Err_RecvDataTimeOut = -203;
        public const int Err_RecvDataFromYFGW410 = -202;
        public const int Err_SendDataToYFGW410 = -201;
        /// <summary>
        /// -200 is the upper end of the connection group, and Ret_Skip at -99 lies above it. A test
        /// such as value &lt;= -200 therefore picks out only these five.
        /// </summary>
        public const int Err_SetUpConnection = -200;
        #endregion

        #region 恢复测试
        /// <summary>
        /// Negative like the connection codes but outside their -200 to -204 span. A check for
        /// value &lt; 0 matches both kinds, while value &lt;= -200 matches only the connection
        /// group.
        /// </summary>
        public const int Ret_Skip = -99;
        /// <summary>
        /// The only zero-valued constant and the one success value in the class; every other
        /// constant, warnings and information codes included, is non-zero.
        /// </summary>
        public const int Ret_OK = 0;
        /// <summary>
        /// 65535 is 0xFFFF and the highest value here, far above the 2113 ceiling of the other
        /// positive codes, so it cannot be mistaken for any of them.
        /// </summary>
        public const int Ret_NoUpdate = 65535;
        #endregion

        #region 90_99
        /// <summary>
        /// From here on, most names end with their own value (Err_ConnectFailed91 = 91). When a
        /// value changes, the suffix in the name has to change with it or the two disagree.
        /// </summary>
        public const int Err_IsInRedundantMode90 = 90;
        public const int Err_ConnectFailed91 = 91;
        public const int Err_ReadMacAddrFailed92 = 92;
        public const int Err_ReadTypeCodeFailed93 = 93;
        public const int Err_ReadKeyCodeFailed94 = 94;
        public const int Err_DownloadLicenseFailed95 = 95;
        public const int Err_CheckKeyCodeFailed96 = 96;
        /// <summary>
        /// 97 closes this group; 98 and 99 are unused, and the next group starts at 101.
        /// </summary>
        public const int Err_CFGIsConnected97 = 97;
        #endregion

        #region 100
        /// <summary>
        /// This region starts at 101 with no constant at 100, and mixes Ret_…_Err names with
        /// ErrCode… names; the prefix style does not mark a different range.
        /// </summary>
        public const int Ret_Blank_Err = 101;
        public const int ErrCodeInvalidCharacter102 = 102;
        public const int ErrCodePasswordInputError103 = 103;
        public const int Ret_NotMatch_Err = 104;
        public const int ErrCodeAuthorityError105 = 105;
        public const int UserNameDup_Err106 = 106;
        public const int CanotAddMoreUsers_Err107 = 107;
        public const int ErrCodeAlertValueInputError108 = 108;
        /// <summary>
        /// Warning codes share the same number line as error codes (110 sits between 108 and 111).
        /// The kind of a code is visible only from its name, not from its value range.
        /// </summary>
        public const int WarningCodeWhenExit110 = 110;
        public const int WarningCodeForMakeSureWhenDelete111 = 111;
        public const int ErrorCodeForDeleteError112 = 112;
        public const int WarningCodeChangeDefaultPW114 = 114;
        public const int WarningCodeTrialMode2Disable117 = 117;
        #endregion

        #region 200
        /// <summary>
        /// The 2xx group has gaps (207 and 230 to 232 are unused), and those values are free only
        /// if no other region claims them.
        /// </summary>
        public const int ErrCodeDevTagIsEmpty201 = 201;
        public const int ErrCodeDevTagInputError202 = 202;
        public const int ErrCodeMaskAddrType203 = 203;
        public const int ErrCodeIpAddrType204 = 204;
        public const int ErrCodeIPAddrMulti205 = 205;
        public const int ErrCodeNetworkAddrIsInValidInACL206 = 206;
        public const int ErrCodeACLFWMCError208 = 208;
        public const int ErrCodeWhenNoAdvChannel209 = 209;
        public const int ErrCodeAddMoreThan30ACL210 = 210;
        public const int WarningCodeWhenNotCalcInHoppingPattern211 = 211;
        public const int ErrCodeMaskAddrMulti212 = 212;
        public const int ErrCodeSubCPUAddr213 = 213;
        public const int WarningCodeBeforeDownload214 = 214;
        public const int InforCodeForDownloading215 = 215;
        public const int CodeWhenDownloadSuccess216 = 216;
        public const int CodeWhenDownloadFaild217 = 217;
        public const int WarningCodeWhenAutoAlloc218 = 218;
        public const int WarningCodeForSelectEasyModeWhenExistErr219 = 219;
        public const int WarningCodeWhenCalcInHoppingPattern220 = 220;
        public const int CodeWhenCalcSuccessInHoppingPattern221 = 221;
        public const int CodeWhenCalcFailedInHoppingPattern222 = 222;
        public const int CodeWhenTotalCalcSuccessInHoppingPattern223 = 223;
        public const int CodeWhenTotalCalcFailedInHoppingPattern224 = 224;
        public const int WarningCodeWhenDisableHoppingPattern225 = 225;
        public const int WarningCodeWhenUseNTPServerInEasyMode226 = 226;
        public const int WarningCodeForSelectEasyModeWhenNoErr227 = 227;
        public const int ErrCodeAdvChannelsIsMulti228 = 228;
        public const int WarningCodeHPDepth1_229 = 229;
        public const int ErrCodeFieldPortDisabledForProfinet233 = 233;
        #endregion

        #region 300~399
        // limit
        public const int ErrCodeAddOver20Subnets311 = 311;
        /// <summary>
        /// The count embedded in each limit name (40 here) is text only and nothing in this class
        /// enforces it. If an allowed count changes, the name no longer matches the rule it
        /// reports.
        /// </summary>
        public const int ErrCodeAddOver40BBRs312 = 312;
        public const int ErrCodeAddOver8BBRsInExpertMode313 = 313;
        public const int ErrCodeAddOver2BBRsInEasyMode314 = 314;
        public const int ErrCodeAddOver20RoutersInSubnet315 = 315;
        public const int ErrCodeAddOver500FieldDevs316 = 316;
        public const int ErrCodeAddOver100FieldDevsInSubnet317 = 317;
        /// <summary>
        /// 319 follows 317 with no 318, and the group after the next comment starts at 322.
        /// </summary>
        public const int ErrCodeOverHPs319 = 319;
        // limit Main Canvas
        public const int ErrCodeAddOverSbunets322 = 322;
        public const int WarningCodeAddOver120FDWhenProfinet324 = 324;
        public const int ErrCodeAddOver20Areas331 = 331;
        public const int ErrCodeAddOver50BBRIcon332 = 332;
        public const int ErrCodeAddOver600FieldDevIcon333 = 333;
        public const int ErrCodeAddOver100GroupDevIcon334 = 334;
        public const int ErrCodeAddOver100CommentIcon335 = 335;
        /// <summary>
        /// 341 and 345 differ in name only by Under/Up around the same 200; they are separate
        /// values and do not match each other in a comparison.
        /// </summary>
        public const int ErrCodeWhenObjUnder200Num341 = 341;
        public const int ErrCodeForAddOver1000CO342 = 342;
        public const int ErrCodeForAddOver500DO343 = 343;
        public const int ErrCodeWhenObjUp200Num345 = 345;
        public const int ErrCodeAddOver20PublishNumInSubnet346 = 346;
        public const int WarningCodeAddOver75PubNumWhenProfinetEnabled347 = 347;
        public const int ErrCodeForAddOver6500InInputRegister352 = 352;
        public const int ErrCodeForAddOver5000InHoldingRegister353 = 353;
        // limit Expert Mode
        public const int ErrCodeAddOver24Subnets354 = 354;
        /// <summary>
        /// The expert-mode limits take 354 to 368 directly after the main-canvas group, which ends
        /// at 353, so that group has no free value left to grow into.
        /// </summary>
        public const int ErrCodeAddOver48BBRs355 = 355;
        public const int ErrCodeAddOver10BBRsInSubNet356 = 356;
        public const int ErrCodeAddOver600FieldDevs357 = 357;
        public const int ErrCodeAddOver120FieldDevsInSubnet358 = 358;
        public const int ErrCodeAddOver24Areas359 = 359;
        public const int ErrCodeAddOver60BBRIcon360 = 360;
        public const int ErrCodeAddOver720FieldDevIcon361 = 361;
        public const int ErrCodeAddOver120GroupDevIcon362 = 362;
        public const int ErrCodeAddOver120CommentIcon363 = 363;
        public const int ErrCodeAddOver1200COInFWMS364 = 364;
        public const int ErrCodeAddOver600DOInFWMS365 = 365;
        public const int ErrCodeAddOver32COInSingleCF366 = 366;
        public const int ErrCodeAddOver32DOInSingleCF367 = 367;
        public const int ErrCodeAddOver14UAPMOInSingleCF368 = 368;
        #endregion

        #region 400~499,900~999
        // subnet
        public const int ErrCodeNoSubnet401 = 401;
        /// <summary>
        /// Subnet codes run 401 to 419 without gaps.
        /// </summary>
        public const int ErrCodeSubnetIDMulti402 = 402;
        public const int ErrCodeSubnetIDType403 = 403;
        public const int ErrCodeDevTagMulti404 = 404;
        public const int ErrCodeEUI64Type405 = 405;
        public const int ErrCodeJoinKeyType406 = 406;
        public const int ErrCodeUsingBandOFFInNetwork407 = 407;
        public const int ErrCodeGroupDevAddOver10FieldDev408 = 408;
        public const int ErrCodePrimaryAndSecondaryAreSame409 = 409;
        public const int WarningCodeForDeleteSubnet410 = 410;
        public const int WarningCodeForDeleteDev411 = 411;
        public const int WarCodeForCheckInforPageWhenProvisioning412 = 412;
        public const int ErrCodeForDevTagNotMatchWhenProvisioning413 = 413;
        public const int ErrCodeForSubnetIDNotMatchWhenProvisioning414 = 414;
        public const int ErrCodeForDevSameAs410WhenProvisioning415 = 415;
        public const int ErrCodeForDevSameAsBBRWhenProvisioning416 = 416;
        public const int ErrCodeForDevSameAsFieldDevWhenProvisioning417 = 417;
        public const int WarCodeForSelectDevPageWhenProvisioning418 = 418;
        public const int InfoCodeForProDevSuccess419 = 419;
        // area
        public const int ErrCodeAreaNameMulti501 = 501;
        public const int ErrCodeAreaNameIsEmpty502 = 502;
        public const int WarningCodeWhenAutoPathFail503 = 503;
        public const int ErrCodePlanFileIDExist504 = 504;
        // sampling
        public const int ErrCodeDevIsAlreadySettingInSampling601 = 601;
        public const int ErrorCodeForAddOver34Parameters602 = 602;
        public const int ErrorCodeForPublishPeriodValue603 = 603;
        public const int ErrorCodeForStatleLimitValue605 = 605;
        public const int WarningCodeForDeleteSamplingData606 = 606;
        public const int ErrorCodeWhenUAPNotMatchForReadParameter607 = 607;
        public const int WarningCodeForDeletCFFile609 = 609;
        public const int WarningCodeForChangeCFFile610 = 610;
        public const int WarningCodeWhenChangeMappingType611 = 611;
        public const int WarningCodeWhenDeleteParameterInResister612 = 612;
        public const int WarningCodeWhenAutoMapping613 = 613;
        public const int WarningCodeWhenClearMapping614 = 614;
        public const int ErrorCodeWhenStartISGreaterThanEnd615 = 615;
        public const int WarningCodeWhenOutofFilter616 = 616;
        public const int ErrCodeAddOverRegisterLen617 = 617;
        public const int ErrCodeForRetryModex4x8WhenPubPeriodIs0Dot5Sec618 = 618;
        public const int ErrCodeForRetryModex8WhenPubPeriodIs1Sec619 = 619;
        public const int WarningCodeReadParamAssignment620 = 620;
        public const int ErrCodeWriteSlotSubSlotNumberExist621 = 621;
        public const int ErrCodeReadSlotSubSlotNumberExist622 = 622;
        public const int ErrCodeSlotNumberOutOfRange623 = 623;
        public const int ErrCodeSubSlotNumberOutOfRange624 = 624;
        public const int ErrCodeWriteDataSizeExceedsLimit625 = 625;
        public const int ErrCodeReadDataSizeExceedsLimit626 = 626;
        public const int ErrCodeSlotSizeIs0OrLess627 = 627;
        public const int ErrCodeNoSamplingDataAreFound628 = 628;
        public const int ErrCodeNoSamplingDataAreMapped629 = 629;
        public const int ErrCodeCustomFlagOnlySupportForSamplingData630 = 630;
        #endregion

        #region 700
        /// <summary>
        /// In the Total…Check names the number after Total differs from the value (Total05 is 704,
        /// Total04 is 721). Only the trailing number matches the value.
        /// </summary>
        public const int ErrCodeForTotal01Check701 = 701;
        public const int ErrCodeForTotal02Check702 = 702;
        public const int ErrCodeForTotal05Check704 = 704;
        public const int ErrCodeForTotal06Check705 = 705;
        public const int ErrCodeForTotal07Check706 = 706;
        public const int ErrCodeUseNTPServerInEasyMode707 = 707;
        public const int ErrorCodeAboutOver4PatternsInEasyMode708 = 708;
        public const int ErrCodeForTotal13Check709 = 709;
        public const int ErrCodeForTotal20Check711 = 711;
        public const int ErrCodeForTotal21Check712 = 712;
        public const int ErrCodeForTotal22Check713 = 713;
        public const int ErrCodeForTotal23Check714 = 714;
        public const int ErrCodeForTotal24Check715 = 715;
        public const int ErrCodeForTotal25Check716 = 716;
        public const int ErrCodeForTotal31Check717 = 717;
        public const int ErrCodeForTotal32Check718 = 718;
        public const int ErrCodeForTotal36Check719 = 719;
        public const int ErrCodeForTotal43Check720 = 720;
        public const int ErrCodeForTotal04Check721 = 721;
        public const int ErrCodeForTotal08Check722 = 722;
        public const int ErrCodeForTotal09Check723 = 723;
        public const int ErrCodeForTotal40Check724 = 724;
        public const int ErrCodeForHoppingCalcFinishedCheck725 = 725;
        public const int InforCodeUserStopWhenErrorCheck726 = 726;
        public const int ErrorCodeResourceCalc727 = 727;
        public const int ErrCodeForResourcePage728 = 728;
        public const int ErrCodeForDuocastMatch729 = 729;
        public const int ErrcodeForTotalCheck730 = 730;
        public const int ErrCodeForResourceCheck732 = 732;
        public const int WarningCodeForDuocastAndAutoIO733 = 733;
        public const int ErrCodeForHoppingPatternAlgoFail734 = 734;
        public const int ErrCodeForOpenResourceTab735 = 735;
        public const int ErrCodeForNotOnliePri736 = 736;
        public const int ErrCodeForNotOnlieSec737 = 737;
        public const int ErrCodeLicenseOfUint1AndUint2NotMatch738 = 738;
        public const int WarningCodeDownloadingConfMayFail739 = 739;
        /// <summary>
        /// The 8xx codes start here inside the 700 region and continue, with gaps, up to 856 in the
        /// next region.
        /// </summary>
        public const int File_Format_Err = 801;
        public const int Backup_Passwd_Err = 802;
        public const int ErrCodeRDIsDifferent803 = 803;
        public const int WaringCodeAutoAllocOFF804 = 804;
        public const int WarningCodeAutoAllocON805 = 805;
        public const int WarningCodeUseNTPInEasyMode806 = 806;
        public const int WarningCodeBandNumOver4WhenChangeMode807 = 807;
        public const int WarningCodeBBRNumOver3WhenChangeMode808 = 808;
        public const int WarningCodeUsingBandOFF809 = 809;
        public const int WarningCodeExistDeletedSubnet810 = 810;
        public const int WarningCodeExistUpdateSubnet811 = 811;
        public const int WarningCodeGoupIDIsUsedInMultiNet812 = 812;
        public const int WarningCodeDevIsNotExistForSampling813 = 813;
        public const int MBCSV_DefDiff_Err = 814;
        public const int MBCSV_UserInput_Err = 815;
        public const int PlanFile_AreaNotBlank_Err = 816;
        public const int ErrorCodeImageLengthOver1M817 = 817;
        public const int ErrCodeForAddOver100CFFile818 = 818;
        public const int ErrCode410TagMultiWhenRestore819 = 819;
        public const int ErrCodeBBRTagIsMulti820 = 820;
        public const int ErrCodeDevTagIsMulti821 = 821;
        public const int WarningCodeDevIsNotExistForModbus822 = 822;
        public const int ErrCodeDevTagIsMultiWhenImportPlanningFile824 = 824;
        public const int ErrorCodeImageSizeOverLimit825 = 825;
        public const int ErrCodeWhenAddCFFIle826 = 826;
        public const int ErrCodeWhenAreaNameIsMulti827 = 827;
        /// <summary>
        /// ErrCodeLicenseNotFound828 and ErrCodeLicenseNotFound829 share a stem but hold different
        /// values, so a check against one does not match the other.
        /// </summary>
        public const int ErrCodeLicenseNotFound828 = 828;
        public const int ErrCodeLicenseNotFound829 = 829;
        /// <summary>
        /// 835 sits here while 830 to 834 are in the next region. Region placement does not follow
        /// value order, so look across all regions before reusing a number.
        /// </summary>
        public const int WarningCodeInRestoreWnd835 = 835;
        #endregion

        #region 2000
        /// <summary>
        /// This region holds values 830 to 856; no constant in the class lies between 2000 and
        /// 2110.
        /// </summary>
        public const int ErrCodeActFileNotFound830 = 830;
        public const int ErrCodeVersionNotMatch831 = 831;
        public const int ErrCodeAppNotAvailable832 = 832;
        public const int InfoCodeExpTimeClose833 = 833;
        public const int ErrCodeInvalidActFileFormat834 = 834;
        public const int ErrCodeFileNameNotFound837 = 837;
        public const int ErrCodeApplicationLaunchedInProtectedFolder838 = 838;
        public const int ErrCodeConfigurationError839 = 839;
        public const int ErrCodeConfigurationWarning840 = 840;
        public const int WarningCodeDeviceTagAlreadyDeleted841 = 841;
        public const int ErrCodeDevTagNotExistInSamplingOrProfinet842 = 842;
        public const int WarningCodeOptionNotConsistent843 = 843;
        public const int ErrCodeInvalidParam844 = 844;
        public const int WarningCodeChannelNumExceed854 = 854;
        public const int ErrCodeLimitFileNameLen856 = 856;
        #endregion

        #region Operation
        /// <summary>
        /// Holds the 9xx codes 901 to 912 and the four-digit codes 1001 to 1034.
        /// </summary>
        public const int ErrCodeYFGW410VersionError901 = 901;
        public const int ErrCodeYFGW410AccessError906 = 906;
        public const int ErrCodeCommuError907 = 907;
        public const int ErrCodeDataError908 = 908;
        public const int File_OutPut_Error909 = 909;
        public const int ErrorFileNameLenthExceed910 = 910;
        public const int ErrorCodeURLError912 = 912;
        /// <summary>
        /// The four-digit codes begin at 1001; 1004, 1008 to 1010, 1017 and 1018 are unused.
        /// </summary>
        public const int ErrorOperationExclue1001 = 1001;
        public const int ErrorCloseNMTAffirm1002 = 1002;
        public const int WarningCodeWhenApplyActiveYFGW1003 = 1003;
        public const int WarningCodeWhenApplyStandbyYFGW1005 = 1005;
        public const int WarningCodeFileErrWhenDownloadFirmware1006 = 1006;
        public const int WarningCodeVendorAndModelAreDifferent1007 = 1007;
        public const int WarningCodeWhenDownloadJoinkey1011 = 1011;
        public const int WarningWhenResetDev1012 = 1012;
        public const int War_MsgWhenDownloadFirmware1013 = 1013;
        public const int WarningCodeForChangeSuperUser1014 = 1014;
        public const int WarningWhenRestartCounter1015 = 1015;
        public const int WarningCodeWhenChangeActiveStandby1016 = 1016;
        public const int ErrorLoginUserExceed1019 = 1019;
        public const int ErrorDeleteLogAffirm1020 = 1020;
        public const int WarningCodeForWiredBBR1021 = 1021;
        public const int WarningCodeForAllowRadio1022 = 1022;
        public const int ErrorCodeForWirelessBBR1023 = 1023;
        public const int ErrorCodeForUnknownBBR1024 = 1024;
        public const int WarningCodeForProvNetEnable1025 = 1025;
        public const int WarningCodeForProvNetDisable1026 = 1026;
        public const int WarningCodeForResetProvInfo1027 = 1027;
        public const int ErrorCodeProvNetId1Reserved1028 = 1028;
        public const int ErrorCodeFaildToDisableProv1029 = 1029;
        public const int ErrorCodeFaildToEnableProv1030 = 1030;
        public const int ErrorCodeTargetDevInUse1031 = 1031;
        public const int ErrorCodeOTAInYFGW1032 = 1032;
        public const int WarningCodeForStartProv1033 = 1033;
        public const int WarningCodeForUpdateJoinKey1034 = 1034;
        #endregion

        #region 2100
        /// <summary>
        /// These three share one name stem with different suffixes and are distinct from
        /// WarningCodeWhenNotCalcInHoppingPattern211 (211); all four are separate values.
        /// </summary>
        public const int WarningCodeWhenNotCalcInHoppingPattern2111 = 2111;
        public const int WarningCodeWhenNotCalcInHoppingPattern2112 = 2112;
        public const int WarningCodeWhenNotCalcInHoppingPattern2113 = 2113;
        #endregion
    }
        #endregion
}
