namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Communication management abstract class.
    /// </summary>
    public abstract class CommunicationMgr
    {
        /// <summary>
        /// Close connection with server.
        /// </summary>
        /// <returns>0:success</returns>
        /// <returns>ErrorCode:failured</returns>
        public abstract int ShutdownConnectToServer();

        /// <summary>
        /// Set Long ReceiveTimeOut.
        /// </summary>
        /// <param name="longTimeOut">receive timeout flag.</param>
        public abstract void SetLongReceiveTimeOut(bool longTimeOut);

        /// <summary>
        /// Set Extreme Long TimeOut.
        /// </summary>
        public abstract void SetExtremeLongTimeOut();

        /// <summary>
        /// Encryption execution.
        /// </summary>
        /// <param name="dataStream">Communication dataStream.</param>
        /// <returns>0:success.</returns>
        /// <returns>ErrorCode:failured.</returns>
        public int EncDataStream(byte[] dataStream)
        {
            int ret = 0;

            aes_new.SetOrGetPayload(dataStream, (uint)dataStream.Length);

            return ret;
        }

        /// <summary>
        /// Decrypt execution.
        /// </summary>
        /// <param name="byteArray">recvData.</param>
        /// <returns>0:success.</returns>
        /// <returns>ErrorCode:failured.</returns>
        public int DecDataStream(byte[] byteArray)
        {
            int ret = 0;

            aes_new.SetOrGetPayload(byteArray, (uint)byteArray.Length);

            return ret;
        }

        /// <summary>
        /// New Welbetor custom algorithm object.
        /// </summary>
        protected AESAlgorithm_new aes_new = new AESAlgorithm_new();
    }
}
