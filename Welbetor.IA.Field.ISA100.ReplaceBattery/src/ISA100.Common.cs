using System;

namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{

    #region Enum

    /// <summary>
    /// This is an enum indicates an alert type.
    /// </summary>
    public enum AlertTypes : byte
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Error
        /// </summary>
        Error = 1,
    }

    /// <summary>
    /// This is an enum indicates a battery message type.
    /// </summary>
    public enum BatMsgType : byte
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Information
        /// </summary>
        Information = 1,

        /// <summary>
        /// Warning
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Error
        /// </summary>
        Error = 3,
    }

    /// <summary>
    /// This is an enum indicates an operation status.
    /// </summary>
    public enum OpStatus : byte
    {
        /// <summary>
        /// Not published
        /// </summary>
        Notpublished = 0,

        /// <summary>
        /// Published
        /// </summary>
        Published = 1,

        /// <summary>
        /// Session Timeout
        /// </summary>
        Timeout = 2,

    }

    /// <summary>
    /// This is an enum indicates the device join status.
    /// </summary>
    public enum DevJoinStatus : byte
    {
        /// <summary>
        /// This device successfully joined in the network, and assigned required resources to communicate in the network.
        /// And this device is configured by the gateway.
        /// </summary>
        JOINED_AND_CONFIGURED = 20,

        /// <summary>
        /// This device successfully joined in the network, and assigned required resources to communicate in the network.
        /// And this device is not configured in the gateway.
        /// </summary>
        JOINED_AND_RESOURCE_ASSINGED = 15,

        /// <summary>
        /// This device has not started joining to the network.
        /// </summary>
        NO_JOIN_SEQUENCE = 0,

        /// <summary>
        /// Join request was received in SM.
        /// </summary>
        SM_JOIN_RECEIVED = 6,

        /// <summary>
        /// Join response was sent by SM.
        /// </summary>
        SM_JOIN_RESPONSE_SENT = 7,

        /// <summary>
        /// Join confirmation was received in SM.
        /// </summary>
        SM_CONTRACT_JOIN_RECEIVED = 8,

        /// <summary>
        /// Join confirmation response was sent by SM.
        /// </summary>
        SM_CONTRACT_JOIN_RESPONSE_SENT = 9,

        /// <summary>
        /// Confirm was received in SM.
        /// </summary>
        SEC_CONFIRM_RECEIVED = 10,

        /// <summary>
        /// Confirm response was sent by SM.
        /// </summary>
        SEC_CONFIRM_RESPONSE_SENT = 11,

        /// <summary>
        /// Join request was received.
        /// </summary>
        SEC_JOIN_REQUEST_RECEIVED = 4,

        /// <summary>
        /// Join response was sent.
        /// </summary>
        SEC_JOIN_RESPONSE_SENT = 5,

        /// <summary>
        /// Joined before and no longer connected: the Monitor's DISABLED join state.
        /// </summary>
        JOINED = NO_JOIN_SEQUENCE


    }

    /// <summary>
    /// This is an enum indicates the power supply status.
    /// </summary>
    public enum PowerSupplyStatus : byte
    {
        /// <summary>
        /// Line powered
        /// </summary>
        LinePowered = 0,

        /// <summary>
        /// Greater than 75 percent
        /// </summary>
        GreaterThan75Per = 1,

        /// <summary>
        /// Between 25 percent and 75 percent
        /// </summary>
        Between25Perand75Per = 2,

        /// <summary>
        /// Less than 25 percent
        /// </summary>
        LessThan25Per = 3,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 255,
    }
    #endregion
}
