/*
 * Holds integer keys for Quick View tooltips, with the hundreds digit giving the group: 100s for
 * gateway condition, 200s for field device condition, and 300s for the information table fields
 * about the gateway, field devices and routing. The class has only constants and no lookup, so
 * each code stands for one tooltip that a caller selects by number.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Code of Tooltip 
    /// 1) 100 ~ 299 Quick View                   
    /// 2) 301 ~ 399 Quick View Device & Gateway details
    /// </summary>
    public class TooltipCode
    {
        //============================
        //     Quick View
        //============================

        // 100 ~- 899
        public const int TooltipCode_Info_GWGeneral100 = 100; // OK         

        /// <summary>
        /// The gateway condition codes run from 100 to 103, and each name carries its level (Info,
        /// Warning or Error); 100 is the normal state.
        /// </summary>
        public const int TooltipCode_Error_GWHardwareFail101 = 101;
        //ゲートウェイのハードウェアの問題に直面しています。ゲートウェイを再起動してください。

        public const int TooltipCode_Warning_GWTempHigh102 = 102;
        //ゲートウェイの内部温度が高すぎます。メンテナンス担当者に交換を依頼してください。

        public const int TooltipCode_Warning_GWTempLow103 = 103;
        //ゲートウェイの内部温度が低すぎます。メンテナンス担当者に交換を依頼してください。

        /********************************
         * Gateway model data related
         *******************************/

        public const int TooltipCode_Info_DevGeneral200 = 200; // 正常 \n バッテリ残量正常を表示する目的は、
        /// <summary>
        /// The device condition codes follow on from the normal code 200; most of them are Warning
        /// or Error, but 207 is Info.
        /// </summary>
        public const int TooltipCode_Warning_PRSSILow201 = 201;
        public const int TooltipCode_Warning_PPERHigh202 = 202;
        public const int TooltipCode_Warning_BatteryLifeLow203 = 203;
        public const int TooltipCode_Warning_ReachabilityLow204 = 204;
        public const int TooltipCode_Error_NotJoin205 = 205;
        public const int TooltipCode_Error_StaleLimitError206 = 206;
        public const int TooltipCode_Info_FDPERNotReliable207 = 207;
        /************************
         * Info Table  
        ************************/
        // Number
        public const int TooltipCode_Info_Number301 = 301; // ルータ分類 

        // Alert Symbol 
        public const int TooltipCode_Info_AlertSymbol302 = 302; // アラート

        // Gateway Device Information         
        public const int TooltipCode_Info_GWDeviceTag303 = 303; // production の値を表示します。
        /// <summary>
        /// The gateway information fields use 303 to 309, one code for each field.
        /// </summary>
        public const int TooltipCode_Info_GWNetworkID304 = 304; // ID、name
        public const int TooltipCode_Info_GWVendor305 = 305; // Name
        public const int TooltipCode_Info_GWModel306 = 306; // ES
        public const int TooltipCode_Info_GWFirmwareVersion307 = 307; // 416ES
        public const int TooltipCode_Info_GWStatus308 = 308; // 未起動
        public const int TooltipCode_Info_GWPowerStatus309 = 309; // 正常

        // Field Device Information 
        public const int TooltipCode_Info_FDeviceTag310 = 310; // 地の値が production の値を表示し
        /// <summary>
        /// The field device fields use 310 to 319, directly after the gateway block.
        /// </summary>
        public const int TooltipCode_Info_FDNetworkID311 = 311; // xxx
        public const int TooltipCode_Info_FDVendor312 = 312; // Name
        public const int TooltipCode_Info_FDModel313 = 313; // ここの値は合成機器名称＋無線プロト  （ES＋416WF）となります
        public const int TooltipCode_Info_FDRole314 = 314; // BBR
        public const int TooltipCode_Info_FDEUI315 = 315; // EUI64表記でテキストを表示
        public const int TooltipCode_Info_FDRadioFirm316 = 316;
        public const int TooltipCode_Info_FDSensorFirm317 = 317;
        public const int TooltipCode_Info_FDJoinStatus318 = 318; // 未参加、参加中、参加済、通信不良
        public const int TooltipCode_Info_FDOperationStatus319 = 319; // 正常、障害

        // Routing Information 
        public const int TooltipCode_Info_PrimaryRouter320 = 320; //  プライマリルータの情報が出力されます。
        /// <summary>
        /// The routing fields take 320 to 325, the highest code defined here, so the next new
        /// tooltip would be 326.
        /// </summary>
        public const int TooltipCode_Info_PRSSI321 = 321; //  Numeric 
        public const int TooltipCode_Info_PPER322 = 322; //  Numeric
        public const int TooltipCode_Info_FDBatteryLife323 = 323; //  ‐
        public const int TooltipCode_Info_FDPowerSupplyStatus324 = 324; // DCの場合は必ず"正常"以外の値を表示します。
        public const int TooltipCode_Info_FDReachability325 = 325; //  Numeric
    }
}
