using System;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Read Object Attribute window (field device menus). The user gives the TSAP ID, object ID and
/// attribute ID of the device's object; the attribute value read through the gateway is shown
/// as hexadecimal bytes.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class ReadObjAttribute : Form
    {
        /// <summary>
        /// The read command is sent through this accessor.
        /// </summary>
        private MNTAccessor accessor;

        private string devTag;

        /// <summary>
        /// Written on the callback thread and read on the UI thread once the wait window closes.
        /// </summary>
        private int readResult;
        private byte[] objAttr = new byte[0];

        public ReadObjAttribute(string devTag, MNTAccessor accessor)
        {
            InitializeComponent();
            this.accessor = accessor;
            this.devTag = devTag;
            this.textBoxDeviceTag.Text = devTag;
        }

        private void OnButtonRead_Click(object sender, EventArgs e)
        {
            ushort tsapID;
            ushort objectID;
            ushort attributeID;
            if (!ushort.TryParse(textBoxTSAPID.Text, out tsapID) ||
                !ushort.TryParse(textBoxObjectID.Text, out objectID) ||
                !ushort.TryParse(textBoxAttributeID.Text, out attributeID))
            {
                YFGWMessageBox.Show(MessageType.Error, "TSAP ID, Object ID and Attribute ID must be numbers from 0 to 65535.");
                return;
            }

            textBoxValue.Text = "";
            this.readResult = -1;
            ReadObjAttribute_Invoke(tsapID, objectID, attributeID);
            if (this.readResult == 0)
            {
                textBoxValue.Text = GetHexString(this.objAttr);
            }
        }

        /// <summary>
        /// Bytes as two-digit hexadecimal numbers separated by spaces.
        /// </summary>
        private static string GetHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            if (bytes != null)
            {
                foreach (byte b in bytes)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(' ');
                    }
                    sb.Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// YFGWLock.CommandSemaphore is taken here and released in ReadObjAttribute_GetResult.
        /// </summary>
        private void ReadObjAttribute_Invoke(ushort tsapID, ushort objectID, ushort attributeID)
        {
            YFGWLock.CommandSemaphore.WaitOne();
            byte[] attr = new byte[0];
            ReadObjAttributeDelegate readDelegate = new ReadObjAttributeDelegate(accessor.ReadObjAttribute);
            readDelegate.BeginInvoke(this.devTag, tsapID, objectID, attributeID, ref attr, new AsyncCallback(ReadObjAttribute_GetResult), readDelegate);
            WaittingWnd wWnd = new WaittingWnd();
            wWnd.ShowDialog();
        }

        private void ReadObjAttribute_GetResult(IAsyncResult iar)
        {
            ReadObjAttributeDelegate readDelegate = (ReadObjAttributeDelegate)iar.AsyncState;
            this.readResult = readDelegate.EndInvoke(ref this.objAttr, iar);
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(this.readResult, false, false);
        }

        private delegate int ReadObjAttributeDelegate(string devTag, ushort tsapID, ushort objectID, ushort attributeID, ref byte[] objAttr);
    }
}
