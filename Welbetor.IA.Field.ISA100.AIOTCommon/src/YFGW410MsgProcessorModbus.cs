/*
 * Message processor for the 410 gateway over Modbus TCP. The constructor installs a
 * CommunicationModbus as the base communicator and keeps a typed reference to it with
 * retransmission set to 0. Read dispatches on operation type and code, and only a raw register
 * read and a login probe send anything. The login probe turns its register bytes into a TWO_BYTE
 * structure and adjusts its byte order by CommonData.EdianTypeOfModbusData. SetIsConnectionOK
 * marks the link down for result codes -300 to -303.
 */
using System;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class YFGW410MsgProcessorModbus : MessageProcessor
    {
        private CommunicationModbus communicatorModbus;

        public YFGW410MsgProcessorModbus() : base()
        {
            this.communicator = new CommunicationModbus();
            // The typed field and the base communicator are one object, so both see the same
            // connection.
            this.communicatorModbus = this.communicator as CommunicationModbus;
            this.communicatorModbus.NumOfRetransmission = 0;
        }

        public override int ConnectToYFGWServer(YFGWServerInfo serverInfo)
        {
            Logger.Putlog("YFGW410 Modbus: " + MethodInfo.GetCurrentMethod(), LogLevel.DEBUG);
            // Stored before connecting, so it is kept even when the connect fails; only its
            // ModbusTCPInfo is used here.
            this.serverInfo = serverInfo;
            return this.communicatorModbus.ConnectToServer(serverInfo.ModbusTCPInfo);
        }

        protected override int Read(Byte opType, Byte opCode, Object downPayloadData, ref Object upPayloadData)
        {
            int result = 0;

            // Unlisted types and codes leave result at 0 and upPayloadData unchanged. Callers
            // therefore see success with no data.
            OperationType type = (OperationType)opType;
            switch (type)
            {
                case OperationType.DataFromYFGW:
                    {
                        OperationCodeReadFromYFGW410 opc = (OperationCodeReadFromYFGW410)opCode;
                        if (opc == OperationCodeReadFromYFGW410.MNTReadModbusRegData)
                        {
                            // Only this path fills upPayloadData.
                            result = this.ReadModbusData(downPayloadData, ref upPayloadData);
                        }
                        break;
                    }
                case OperationType.UserAccountManagement:
                    {
                        OperationCodeUserAccountManage opc = (OperationCodeUserAccountManage)opCode;
                        if (opc == OperationCodeUserAccountManage.UsrActLogIn)
                        {
                            // The login probe reports only a result code and never sets
                            // upPayloadData.
                            result = this.UsrActLogIn(downPayloadData, ref upPayloadData);
                        }
                        break;
                    }
                case OperationType.DataToYFGW:
                    {
                        break;
                    }

                case OperationType.CommandExecToYFGW:
                    {
                        break;
                    }
                case OperationType.FileDownUpload:
                    {
                        break;
                    }
                default: break;
            }
            return result;
        }

        /// <summary>
        /// The gateway's Modbus TCP link is read only here: as with the operations Read does not
        /// handle, a write sends nothing and returns 0.
        /// </summary>
        protected override int Write(Byte opType, Byte opCode, Object downPayloadData)
        {
            return 0;
        }

        protected override void SetIsConnectionOK(int operationResult)
        {
            // Only these four codes change the flag, and this override never sets it back to true.
            if (operationResult == -300
                || operationResult == -301
                || operationResult == -302
                || operationResult == -303)
            {
                this.isConnectionOK = false;
            }
        }
        private int UsrActLogIn(Object downPayloadData, ref Object upPayloadData)
        {
            Object actLogInData = new TWO_BYTE();
            // Reads two input registers from device address 1 at offset 0. The decoded TWO_BYTE
            // stays local and is discarded, so only the return code matters.
            return this.ReadBlockOfRegister(1, RegisterType.InputRegister, 0, 2, "Welbetor.IA.Field.ISA100.AIOTCommon.TWO_BYTE", ref actLogInData);
        }

        private int ReadModbusData(Object downPayloadData, ref Object upPayloadData)
        {
            int result = 0;

            // Any other payload type throws InvalidCastException, which is not caught in this
            // method. The communicator fills the errCode field.
            MNTModbusInfoStruct modbusInfo = (MNTModbusInfoStruct)downPayloadData;
            Byte[] responseData = new Byte[0];
            result = this.communicatorModbus.ReadMonoblockOfRegister(1, (RegisterType)modbusInfo.registerType, modbusInfo.offsetInByte, modbusInfo.sizeInByte, ref responseData, ref this.errCode);

            if (result == 0)
            {
                // The caller's payload is replaced only when the read succeeds.
                upPayloadData = responseData;
            }
            return result;
        }

        private int ReadBlockOfRegister(Byte modbusDevAddr, RegisterType type, int offset, int size, String dataType, ref Object data)
        {
            int result = 0;
            Byte[] readData = new Byte[0];
            try
            {
                result = this.communicatorModbus.ReadMonoblockOfRegister(modbusDevAddr, type, offset, size, ref readData, ref this.errCode);
                if (result == 0)
                {
                    // Each stage runs only if the previous one returned 0, so result holds the
                    // first failing code.
                    result = CommonAlgorithm.GetStructureData(dataType, ref data, readData);
                }

                if (result == 0)
                {
                    // Byte order is fixed only after GetStructureData has built the structure from
                    // the raw bytes.
                    data = this.AdjuestBigLittleEdianOfData(data);
                }
            }
            catch (Exception ex)
            {
                // An exception here returns a non-zero failure code.
                result = -1;
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(ex.Message, LogLevel.DEBUG);
                Logger.Putlog(ex.StackTrace, LogLevel.DEBUG);
            }

            return result;
        }

        private Object AdjuestBigLittleEdianOfData(Object data)
        {
            // The order is taken from the shared CommonData setting at call time.
            data = DataAdjuestment.AdjuestBigLittleEdian(data, CommonData.EdianTypeOfModbusData);

            return data;
        }

    }
}
