using System;
using System.Linq;



namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Code of Error 
    /// 1) -99 ~ 0 Common 
    /// 2) 1~ 99 Login
    /// 3) 101 ~ 199 Common Config
    /// 4) 200 ~ 299 Private Config
    /// 5) 300 ~ 399 Network Construct
    /// 6) 400 ~ 499 Equipment Management
    /// 7) 600 ~ 699 CFF Configuration
    /// 8) 700 ~ 799 Network Parameter
    /// 9) 800 ~ 899 File Utility
    /// 9) 900 ~ 999 General 
    /// </summary>
    public class ErrCode
    {

        //============================
        //     1. Common Error Code
        //============================
        // 1.1) -99      Ok (Except Operation return value) 
        // 1.2) 0        Ok 
        // 1.3) -200～-299  and  911 ~ 920  Communication(YFGW) 
        // 1.4) <= -300 && > -400   Serial 
        // 1.5) 921 ~ 999  General 
        // 1.6) -100      conf mismatching
        // 1.7) 101 and 401  mismatching

        // General
        public const int Err_CloseConnection = -204; // Error: can't close connection   
        /// <summary>
        /// The -200 to -204 codes sit in the -200..-299 communication band from the header, so a
        /// band check treats them as one group. New gateway communication failures belong in the
        /// unused -205..-299 part of that band.
        /// </summary>
        public const int Err_RecvDataTimeOut = -203; // Error: Recieve Data From YFGW Time Out Error   
        public const int Err_RecvDataFromYFGW = -202; // Error: Recieve Data From YFGW   
        public const int Err_SendDataToYFGW = -201; // Error: Send Data To YFGW 
        public const int Err_SetUpConnection = -200;  // Error:Setup TCP Connecton 

        /// <summary>
        /// These codes pass the serial test (&lt;= -300 and &gt; -400). For example, -304 meets
        /// both sides, but -400 would fail the second.
        /// </summary>
        public const int Err_CodeFailedOpenSerialPort = -300; // Error: failed open serial port When connect to GW 
        public const int Err_CodeFailedConnectToGW = -301; // Error: failed connect to GW 
        public const int Err_CodeNoRepFromGW = -302; // Error: Failed to return from GW after connection established
        public const int Err_CodeReturn = -303;  // Error: failed execute By Serial Port Return Value 
        public const int Err_CloseCommPort = -304; // Fail to close comm port

        /// <summary>
        /// The common band runs from -99 to 0. This value is its bottom and Ret_OK its top, so any
        /// new common code must fall between them.
        /// </summary>
        public const int Ret_Skip = -99;  // Skip
        /// <summary>
        /// -100 lies just below the -99..0 common band and above the -200 communication band. It
        /// matches no band and is recognized only by its exact value.
        /// </summary>
        public const int Err_CodeConfMismatching = -100; // Err: conf mismatching(Session Control Status) 
        public const int Ret_OK = 0;  // OK 
        /// <summary>
        /// 65535 lies outside every band in the class summary, so a band check never files it under
        /// a category.
        /// </summary>
        public const int Ret_NoUpdate = 65535;
        public const int Ret_Blank_Err = 101;
        // 一文字以上入力してください。      
        public const int ErrCodeInvalidCharacter102 = 102;
        // 使用できない文字があります。
        public const int ErrCodePasswordInputError103 = 103; // Password Input Error 
        // 確認のためのパスワードと一致しません。
        public const int Ret_NotMatch_Err = 104;
        /// <summary>
        /// The number at the end of most names repeats the value. When renumbering a code, change
        /// the name and the value together.
        /// </summary>
        public const int ErrCodeAuthorityError105 = 105;
        public const int UserNameDup_Err106 = 106;
        // 同じユーザー名は使用できません。
        public const int CanotAddMoreUsers_Err107 = 107;
        // ユーザーを増やすことはできません。     
        public const int ErrCodeAlertValueInputError108 = 108;
        // 上限値が下限値を上回っています。                 
        public const int WarningCodeWhenExit110 = 110;
        // Warning Message When exit the software 
        public const int WarningCodeForMakeSureWhenDelete111 = 111;
        // Warning when delete user 
        public const int ErrorCodeForDeleteError112 = 112;
        // Error when delete user
        public const int InfoCodeChangeDefaultPW114 = 114;
        // 初期パスワードです。変更してください。

        //================================
        // Common - File Input/Output
        //================================
        public const int ErrCodeSaveFileFailed115 = 115;
        // ファイル保存エラー。別ファイル
        public const int ErrCodeVersionMismatching116 = 116; // Version Mismatching          
        /// <summary>
        /// 128 still falls in the 101..199 common config band, although it follows the file I/O
        /// codes.
        /// </summary>
        public const int ErrCodeWhenExitIfOwnedWinOpened128 = 128;
        // Error When Close the software when opening subwindow

        //Private Setting        
        public const int ErrCodeDevTagIsEmpty201 = 201; // Please Input Device Tag
        /// <summary>
        /// Private setting codes use the 200..299 band.
        /// </summary>
        public const int ErrCodeDevTagInputError202 = 202; // Device Tag Input Error 
        public const int ErrCodeMaskAddrType203 = 203; // Subnet Mask Address Type
        public const int ErrCodeIpAddrType204 = 204; // IP Address Type
        public const int ErrCodeIPAddrMulti205 = 205; // IP Address Multi  
        public const int ErrCodeWhenNoAdvChannel209 = 209; // Error When No Channel Available 
        public const int ErrCodeSubCPUAddr213 = 213; // SUB CPU Address Error 
        /// <summary>
        /// Codes 214 to 217 follow one download: a warning before it starts, information while it
        /// runs, then success or failure.
        /// </summary>
        public const int WarningCodeBeforeDownload214 = 214; // Warning Code When Downloading 
        public const int InforCodeForDownloading215 = 215; // Information Code when Downloading 
        public const int CodeWhenDownloadSuccess216 = 216; // Downloading Success 
        public const int CodeWhenDownloadFaild217 = 217; // Downloading Failed 

        public const int WarningCodeWhenCalcInHoppingPattern220 = 220; // Warning Code When Consuming Time in HoppingPattern Check 
        public const int ErrCodeWhenNoDataTransChannel233 = 233; // ・使用可能な通信チャネルがありません。
        public const int ErrCodeFieldPortDisabledForProfinet233 = 233;
        public const int InfoCodeHPGenerateSuccess235 = 235;

        // Advanced
        public const int ErrCodeAddOverSysNumBBRs312 = 312; // The Number Of BBRs In Both Routing And NonRouting
        /// <summary>
        /// 312, 313 and 314 share one limit description. 312 names no mode, 313 is for expert mode
        /// and 314 for easy mode.
        /// </summary>
        public const int ErrCodeAddOverSysNumBBRsInExpertMode313 = 313; // The Number Of BBRs In Both Routing And NonRouting 
        public const int ErrCodeAddOverSysNumBBRsInEasyMode314 = 314; // The Number Of BBRs In Both Routing And NonRouting 
        public const int ErrCodeAddOverSysNumRoutersInSubnet315 = 315; // The Number Of Routers In One Subnet 
        public const int ErrCodeAddOverSysNumFieldDevs316 = 316; // The Number Of Field Devices In Both System Manager And Gateway
        public const int ErrCodeAddOverSysNumFieldDevsInSubnet317 = 317; // The Number Of Field Devices In One Subnet 
        public const int ErrCodePublicationOverMax341 = 341; // Publication Over Max Value
        public const int ErrCodeForAddOverMaxCO342 = 342; // Over Max CO Number In CF
        public const int ErrCodeWhenObjUpMaxNum345 = 345; // Error When Over Max CO + I/O  OOs to Router 
        public const int ErrCodeAddOverMaxPublishNumInSubnet346 = 346; // The Number Of BBR Set Publish In One Subnet 
        public const int ErrCodeAddOverRegisterLen351 = 351; // 扱いの最大値の範囲で同期で転送するたtable size が最大値をプラスして、ＯＫです。
        public const int ErrCodeForAddOverMaxInputRegister352 = 352; // 入力CO or 接点入力に割り付け可能な、Input Register の全体空きサイズが足りない。
        public const int ErrCodeAddOverRangeBBRs355 = 355; // The Number of BRs In Both Routing And NonRouting
        public const int ErrCodeAddOverRangeBBRsInSubNet356 = 356; // The Number of BRRs In One Subnet    
        public const int ErrCodeAddOver100FieldDevs357 = 357; // The Number of FDs In Both Routing And NonRouting
        public const int ErrCodeAddOver100FieldDevsInSubnet358 = 358; // The Number of FDs In One Subnet
        /// <summary>
        /// 364 and 365 count across all FWMS. Codes 366 to 368 apply the same kind of check to a
        /// single one.
        /// </summary>
        public const int ErrCodeAddOverRangeCOInFWMS364 = 364; // The Number Of All  FWMS with Incoming CO > Max Value 
        public const int ErrCodeAddOverRangeDOInFWMS365 = 365; // The Number Of All FWMS with Outgoing CO > Max Value 
        public const int ErrCodeAddOverMaxCOInSingleCF366 = 366; // The Number of One FWMS Incoming COs > Max Value
        public const int ErrCodeAddOverRangeDOInSingleCF367 = 367; // The Number of One FWMS Outgoing COs > Max Value
        public const int ErrCodeAddOverMaxUAPMOInSingleCF368 = 368; // The Number of One FWMS User APDU > Max Value
        public const int ErrCodeProvisioningDeviceOverLimit369 = 369; // The Number of Provisioning Device(**) Will Be Over Limit( ** ).
        public const int WarningCodeNotLoadDOInCF370 = 370; // If all DOs has been loaded to Single CF, will get this
        // Subnet Level
        public const int ErrCodeAddOver0RoutersInSubNet371 = 371; // There Is Router In Subnet.
        public const int ErrCodeAddOver20RouterIOsInSubNet372 = 372; // There Are 20 I/0 Commands In Subnet.
        public const int ErrCodeAddOver0IOsInSubNet373 = 373; // There Is I/O Command In Subnet.
        public const int ErrCodeAddOver100IOAutosInSubNet374 = 374; // There Are 100 I/0 Autos In Subnet.
        public const int ErrCodeAddOver25IOAutosInSubNet375 = 375; // There Are 25 I/0 Autos In Subnet.

        // Device Page Errors 
        public const int ErrCodeSubnetIDType403 = 403; // Subnet ID Type
        /// <summary>
        /// Device page codes use the 400..499 equipment management band.
        /// </summary>
        public const int ErrCodeDevTagMulti404 = 404; // Tag is Duplicate
        public const int WarningCodeForChangeSubnetID410 = 410; // Warning Message For Change Subnet ID         
        public const int WarningCodeForDeleteDev411 = 411; // Warning Message For Delete Device In Provisioning Main Page 
        /// <summary>
        /// 412 and 418 share a description; only the name and value tell them apart.
        /// </summary>
        public const int WarCodeForCheckInforPageWhenProvisioning412 = 412; // Warning When Provisioning Is error when nextStep clicked 
        public const int ErrCodeDuplicateEUI413 = 413; // EUI is duplicate 
        public const int ErrCodeForSubnetIDNotMatchWhenProvisioning414 = 414; // Subnet is deffirent 
        public const int ErrCodeForDevSameAs410WhenProvisioning415 = 415; // Device in subnet has been provisioning
        public const int WarCodeForSelectDevPageWhenProvisioning418 = 418; // Warning When Provisioning Is error when nextStep clicked 
        public const int InfoCodeForProDevSuccess419 = 419; // Provisioning sucess 
        public const int WarCodeImportProvDev420 = 420; // Warning When Importing Provisioning Device

        public const int WarningDeleteDevice421 = 421; // Warning When delete device at devices page

        public const int ErrCodeDuplicateDeviceTag422 = 422; // Device tag dupicate 
        public const int WarningCodeForResetDevices423 = 423; // Warning When reset devices to default configuration

        // CF Config 
        public const int ErrorCodeForAddOver34Parameters602 = 602;
        // Over Max Params In CF add message 
        public const int ErrorCodeForPublishPeriodValue603 = 603; // Publish period addr type
        public const int ErrorCodeForStatleLimitValue605 = 605; // Configure stale limit error 

        // CF File edit
        public const int WarningCodeForDeletCFFile609 = 609; // Warning When delete CF file 
        public const int WarningCodeForChangeCFFile610 = 610; // Warning When no channel available when change cf file 
        public const int WarningCodeWhenAutoMapping613 = 613; // Warning When auto mapping
        public const int WarningCodeWhenClearMapping614 = 614; // Warning When clear mapping device 
        public const int ErrorCodeWhenStartISGreaterThanEnd615 = 615; // Start outgoing CO number is greater than end outgoing CO number. 
        public const int WarningCodeWhenOutofFilter616 = 616; // Outofile 
        public const int WarningCodeForChangeCFFile617 = 617; // Warning file number 
        public const int ErrCodeNumOfUsingCFFOverLimit619 = 619; // Number of using CF in device was over limit 
        /// <summary>
        /// 620 asks for an AppID above 32768. 621 bounds it to 32768..49151 inclusive, a span of
        /// 16384 values. Both codes sit in the 600..699 CF configuration band.
        /// </summary>
        public const int ErrCode620 = 620; // Please set the AppID to exceeds 32768 
        public const int ErrCode621 = 621; // Please set the AppID to between 32768 and 49151 
        public const int InfoCodeAvailableParametersLimit622 = 622; // Available Parameters Limit(%d/0x%X).
        public const int InfoCodeNumOfParamtersOverLimit623 = 623; // Number of Parameters in the device will be over the limit
        public const int InfoCodeNoSamplingData628 = 628; // No data is received
        public const int InfoCodeCFNotFound637 = 637; // No CF found. Please check if the CF file exists.
        /// <summary>
        /// 638 and 639 reuse the name stem of 603, so only the trailing number tells them apart.
        /// </summary>
        public const int ErrorCodeForPublishPeriodValue638 = 638;
        public const int ErrorCodeForPublishPeriodValue639 = 639;
        public const int WarningCodeForPublishPeriodValue640 = 640;

        // ResourceAssigment
        public const int ErrCodeForTotal01Check701 = 701; // Total num of 1sec periodic
        public const int ErrCodeForTotal02Check702 = 702; // Total num of other periodics
        public const int ErrCodeForTotal05Check704 = 704; // Total num of WirelessHART 
        public const int ErrCodeForTotal06Check705 = 705; // Total num of device internal
        public const int ErrCodeForTotal31Check717 = 717; // Max num of sessions
        public const int ErrCodeForTotal04Check721 = 721; // Max num of event reports(AS Server Request)
        public const int ErrCodeForTotal40Check724 = 724; // I/O COs per DLME-COMMAND.request
        public const int InforCodeUserStopWhenErrorCheck726 = 726; // Check fail information.
        public const int ErrorCodeResourceCalc727 = 727; // Resource calculation error
        // No.719 check
        public const int ErrCodeForResourceCheck732 = 732;  // Reporting ASE objects over limit
        public const int ErrCodeForHoppingPatternAlgoFail734 = 734; // Hopping Pattern Cost Error
        public const int ErrCodeForOpenResourceTab735 = 735; // Need to open the Resource Assignment tab.

        public const int WarningCodeRadioTransmissionIsOFF738 = 738; // Radio wireless transmission is OFF so resource assignment calculations cannot be performed.
        public const int ErrCodeLicenseOfUint1AndUint2NotMatch738 = 738;
        // ゲートウェイのライセンスと中継装置のライセンスが一致していません。
        public const int WarningCodeDownloadingConfMayFail739 = 739; // Warning code when Downloading config may be fail over 5mins 
        public const int ErrCodeIOAutoPubPeriodOverLimit741 = 741; // There Are One I/O Autos Publish Period < 12.5 Sec In One Subnet.


        // File Utility
        public const int File_Format_Err = 801; // Format in valid
        public const int Backup_Passwd_Err = 802; // Incorrect Password 
        public const int ErrCodeRDIsDifferent803 = 803; // Restored Device configurations...
        public const int ErrCodeForAddOverMaxCFFile818 = 818; // Over Max File 
        public const int ErrCodeWhenAddCFFIle826 = 826; // Error When Add CF File ,Source File \n Not Exists: ...
        public const int ErrCodeLicenseNotFound828 = 828; // External License File Is Not Found at 
        public const int ErrCodeLicenseNotFound829 = 829; // There Are No License In External License File ...
        public const int ErrCodeBackupFileNotMatch835 = 835; // Can't Use This Backup File, because it\'s not generated by gateway in v50 edition
        public const int InfoCFUnknown836 = 836;
        public const int ErrInvalidParaFormat837 = 837; // Invalid Parameter
        public const int ErrCodeDataExceedIWGASettingRange847 = 847;
        public const int ErrCodeAutoAllocOFF848 = 848;
        public const int ErrCodeDefaultPassWDIsDisabled849 = 849;
        public const int ErrCodeNotOnlineIsEnabled850 = 850;
        public const int ErrCodeCFNumOverLimit851 = 851;
        public const int ErrCodeMappingTypeIsDisabled852 = 852;
        public const int ErrCodeRestoreFilePasswdIsSetted853 = 853;
        public const int WarningCodeChannelNumExceed854 = 854;
        public const int ErrCodeModbusRegisterRangeExceed855 = 855;

        /// <summary>
        /// 901 to 910 sit in the 900..999 general band but below the 911..920 communication
        /// subrange listed in the header.
        /// </summary>
        public const int ErrCodeYFGWVersionError901 = 901; // GW Version Error
        public const int ErrCodeYFGWAccessError906 = 906; // Can't Access 
        public const int ErrCodeCommuError907 = 907; // Can't Setup Connection Normaly  
        public const int ErrCodeDataError908 = 908; // Data Error 
        public const int File_OutPut_Error909 = 909; // Can't Output File
        public const int ErrorFileNameLenthExceed910 = 910; // File name lenth is exceed

        public const int ErrorCodeURLError912 = 912; // Invalid URL

        /// <summary>
        /// 913 to 920 fall in the 911..920 communication subrange. 921 opens the 921..999 general
        /// subrange.
        /// </summary>
        public const int ErrCodeNetFrameworkVersionError913 = 913;
        public const int ErrCodeLibraryNotExist914 = 914;
        public const int ErrCodeYFGWPortCannotOpen915 = 915;
        public const int ErrCodeExceptionHappen916 = 916;
        public const int ErrCodeCOMInUse917 = 917;
        public const int ErrCodeDeviceNoResponse918 = 918;
        public const int ErrCodeDeviceResponseError919 = 919;
        public const int ErrCodeGUIIFVersionError920 = 920; // GUI IF Version Error
        public const int ErrCodeSessionRejected921 = 921; // Session Rejected


        public const int ErrCodeAPDUSendIsBusyXXX = 930; // APDU 送信リクエストは受け付けられません。
        /// <summary>
        /// 930 to 934 continue the general band. The note below marks 934 as the last used, so the
        /// next code in this group is 935.
        /// </summary>
        public const int ErrCodeAPDUSendFailedXXX = 931; // APDU送信リクエスト失敗
        public const int ErrCodeResetEnergyLeftFailedXXX = 932; // Energy  left reset is failed. Please check the log and re-try.
        public const int InforCodeResetEnergyLeftSuccessXXX = 933; // Sucess to Reset Source Parameter (Energy left):
        public const int InforCodeCannotResetEnergyLeftXXX = 934; // This device doesn't have CO to reset Source Parameter (Energy left)
        // No.934 is last one.


        //Other Pages 
        public const int ErrorOperationExclue1001 = 1001;
        // Another user is operating.Exclusive operation will be terminated.
        public const int WarningCloseNMTAffirm1002 = 1002;
        // Close Network Management Wizard whitout save...
        public const int WarningWhenResetDev1012 = 1012;
        // •	該当機器リセットを実行しますか？〔次へ〕または〔戻る〕ボタンを押すと、この操作は中断されます
        public const int War_MsgWhenDownloadFirmware1013 = 1013;
        // Warning When Downloading Firmware 
        //•	フームウェアのダウンロードを実行しますか？〔次へ〕または〔戻る〕ボタンを押すと、この操作は中断されます。 



        // Warning And Information 
        /// <summary>
        /// if user is more than 128, add farther user will cause this error 
        /// </summary>
        public const int ErrorLoginUserExceed1019 = 1019; // Max User Account Error 

        //Field Device Tool
        public const int ErrCodeDataSizeOver1204 = 1204;
        /// <summary>
        /// Codes from 1001 upward, including these, lie above every band in the class summary.
        /// </summary>
        public const int ErrCodeNotSupportedValue1205 = 1205;
        public const int WarningCodeLowerToUpperCase1207 = 1207;

    }
}
