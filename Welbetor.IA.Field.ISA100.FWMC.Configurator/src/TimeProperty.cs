using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Tools > Time Settings: shows the gateway's clock and sets it to the time entered.
    /// </summary>
    public partial class TimeProperty : Form
    {
        private CFGAccessor accessor;

        private LocalData currentData;

        /// <param name="accessor">link to the logged-in gateway</param>
        /// <param name="data">project data; GeneralInfor.isLocalTimeZone selects local time
        /// rather than UTC for the display</param>
        public TimeProperty(CFGAccessor accessor, LocalData data)
        {
            InitializeComponent();
            this.accessor = accessor;
            this.currentData = data;
            dateTimePickerNewTime.Value = DateTime.Now;
        }

        private void TimeProperty_Load(object sender, EventArgs e)
        {
            UpdateGatewayTime();
        }

        /// <summary>
        /// Reads the gateway clock (seconds since 1970 UTC) and its time offset through the status
        /// read. A failed read is reported and the values stay "-".
        /// </summary>
        private void UpdateGatewayTime()
        {
            int ret;
            UInt32 utcSeconds = 0;
            int offset = 0;
            YFGWLock.CommandSemaphore.WaitOne();
            try
            {
                ret = accessor.GetYFGW410Status();
                if (ret == 0)
                {
                    utcSeconds = accessor.GetYFGW410UTCTime();
                    offset = accessor.GetYFGW410TimeOffset();
                }
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }
            if (ret != 0)
            {
                CFGErrorHandler.handle(ret);
                return;
            }
            DateTime gwTime = TimeFunc.UTCSecondsToUTCTime(utcSeconds);
            if (currentData != null && currentData.GeneralInfor.isLocalTimeZone)
            {
                gwTime = TimeFunc.ConvertTime(gwTime, DateTimeKind.Utc, DateTimeKind.Local);
                labelGatewayTimeValue.Text = gwTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                labelGatewayTimeValue.Text = gwTime.ToString("yyyy/MM/dd HH:mm:ss") + " (UTC)";
            }
            labelOffsetValue.Text = offset.ToString();
        }

        /// <summary>
        /// Sends the entered local time to the gateway. An error is shown and the dialog stays
        /// open.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            int ret;
            YFGWLock.CommandSemaphore.WaitOne();
            try
            {
                ret = accessor.ChangeTime(dateTimePickerNewTime.Value);
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }
            if (ret != 0)
            {
                CFGErrorHandler.handle(ret);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
