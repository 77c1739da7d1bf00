/*
 * Shows one field device's properties in a read-only dialog and refreshes them every ten seconds
 * while the system is online. The constructor keeps the device record and the accessor, and fills
 * the controls once through Update. Each timer tick takes the shared command semaphore, fetches
 * fresh device info on a background call, waits for that call to release the semaphore, and then
 * runs Update again. Update writes every text box first, then overwrites some values with "-", and
 * finally colours the alerting values; the colouring depends on the "-" text, so it must come
 * last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class FDev_Detail : Form
    {
        /// <summary>
        /// Device record shown by the form; the asynchronous fetch writes its result back into this
        /// field through EndInvoke.
        /// </summary>
        FieldDevData data;
        LocalData currentData;
        /// <summary>
        /// Source of GetDevInfo, used by each timer refresh.
        /// </summary>
        MNTAccessor accessor;
        public FDev_Detail()
        {
            // Only builds the controls; no record is set and the timer is not started, so nothing
            // is displayed or refreshed.
            InitializeComponent();
        }
        public FDev_Detail(FieldDevData FDData, LocalData currentData, MNTAccessor accessor)
        {
            // Controls must exist before Update writes to them, so InitializeComponent has to run
            // first.
            InitializeComponent();

            this.currentData = currentData;
            this.accessor = accessor;

            data = FDData;
            Update(data);
            // The designer sets the timer interval to 10000 ms, so the first refresh comes ten
            // seconds after the dialog opens.
            timertensec.Enabled = true;
            timertensec.Start();
        }

        private void Update(FieldDevData data)
        {
            // A null sensor firmware string is replaced in the record itself, so the ToString call
            // below cannot fail on it and the tooltip handler's empty-text check works.
            if (data.General.SensorFirmwareVersion == null)
            {
                data.General.SensorFirmwareVersion = "";
            }

            textBoxDeviceTag.Text = data.General.DevTag.ToString();
            textBoxNetworkID.Text = data.General.NetworkID.ToString();
            // Vendor and model are joined with a slash before formatting, for example vendor 5 and
            // model 12 become "5/12".
            textBoxVendorModel.Text = YFGWStr.ToMNTStr(String.Format("{0}/{1}", data.General.DevVendor, data.General.DevModelID), StrType.VendorModel);
            textBoxDeviceRole.Text = MNTStringFunc.GetStringByDevRole(data.General.DevRole);
            textBoxEUI64.Text = ListViewFunc.GetStringFromEUI64(data.General.DevEUI64);
            textBoxVersion.Text = data.General.RadioFirmwareVersion.ToString();
            textBoxSensorFirmware.Text = data.General.SensorFirmwareVersion.ToString();
            // Shows the judged join status followed by the join count in parentheses, for example
            // "Disconnected(2)".
            textBoxJoinStatus.Text = String.Format("{0}({1})", StatusJudge.JoinStatusJudge(data.General.JoinStatus), data.General.JoinCount);
            textBoxOperationStatus.Text = StatusJudge.OpStatusJudge(data.General.OpStatus);
            textBoxStartDate.Text = YFGWStr.ToMNTStr(data.General.StartDate, StrType.SysTime);
            textBoxHopCount.Text = data.General.HopCount.ToString();
            checkBoxDuocast.Checked = data.General.DuocastEnabled;
            textBoxPrimaryRouterTag.Text = data.PrimaryStatus.RouterTag;
            textBoxRSSIP.Text = YFGWStr.ToMNTStr(data.PrimaryStatus.RSSI, StrType.RSSI);
            textBoxPERP.Text = YFGWStr.ToMNTStr(data.PrimaryStatus.PER, StrType.PER);
            textBoxSecondaryRouterTag.Text = data.SecondaryStatus.RouterTag;
            textBoxRSSIS.Text = YFGWStr.ToMNTStr(data.SecondaryStatus.RSSI, StrType.RSSI);
            textBoxPERS.Text = YFGWStr.ToMNTStr(data.SecondaryStatus.PER, StrType.PER);
            textBoxBatteryLife.Text = YFGWStr.ToMNTStr(data.General.BatteryLife, StrType.BatteryLife);
            textBoxPowerSupplyStatus.Text = StatusJudge.PowerSupplyStatusJudge(data.General.PowerSupplyStatus);
            textBoxInterval.Text = YFGWStr.ToMNTStr(data.General.Interval, StrType.Interval);
            textBoxLatency.Text = YFGWStr.ToMNTStr(data.General.Latency, StrType.Latency);
            // CCA back-off is formatted together with the channel number, unlike the other values,
            // which use a single StrType.
            textBoxCCABackOff.Text = YFGWStr.CCABackOffToMNTStr(data.General.CCABackOff, data.General.ChannelNo);
            textBoxProtocol.Text = YFGWStr.ToMNTStr(data.General.ISA100Version, StrType.ISA100Version);
            
            // The order matters: disconnection blanking, then unmeasurable blanking, then colours,
            // because the colour rules skip any box already showing "-".
            UpdateGUIForDisconnet(data);
            UpdateGUIForPERRSSIUnmeasurable(data);

            SetForeColorWhenWarnningValue(data);
        }


        /// <summary>
        /// Disconnetされてる機器に対するGUI表示
        /// </summary>
        /// <param name="dev">
        /// 当該機器の情報
        /// </param>
        private void UpdateGUIForDisconnet(FieldDevData dev)
        {
            //Disconnectしてる場合は以下をすべてブランクする。
            if (StatusJudge.JoinStatusJudge(dev.General.JoinStatus) == "Disconnected")
            {
                // Tag, network ID, role, join status, operation status, duocast and router tags
                // are kept, so the device can still be identified.
                textBoxRSSIP.Text = "-";
                textBoxRSSIS.Text = "-";
                textBoxPERP.Text = "-";
                textBoxPERS.Text = "-";
                textBoxBatteryLife.Text = "-";
                textBoxPowerSupplyStatus.Text = "-";
                textBoxVendorModel.Text = "-";
                textBoxEUI64.Text = "-";
                textBoxVersion.Text = "-";
                textBoxSensorFirmware.Text = "-";
                textBoxStartDate.Text = "-";
                textBoxHopCount.Text = "-";
                textBoxInterval.Text = "-";
                textBoxLatency.Text = "-";
                textBoxCCABackOff.Text = "-";
                textBoxProtocol.Text = "-";
            }
            else
            {
                // An empty router tag means there is no link on that path, so its RSSI and PER are
                // blanked even though the device is connected.
                if (dev.PrimaryStatus.RouterTag == "")
                {
                    textBoxRSSIP.Text = "-";
                    textBoxPERP.Text = "-";
                }
                if (dev.SecondaryStatus.RouterTag == "")
                {
                    textBoxRSSIS.Text = "-";
                    textBoxPERS.Text = "-";
                }
            }
        }

        /// <summary>
        /// measure not possibleのPERとRSSIをブランクで表示（Primary/Secondaary)
        /// </summary>
        /// <param name="dev">
        /// 当該機器の情報
        /// </param>
        private void UpdateGUIForPERRSSIUnmeasurable(FieldDevData dev)
        {
            //PER measure not possibleだったらブランク表示にする（Primary）
            if (dev.PrimaryStatus.PER == AppConst.UnmeasurablePERValue)
            {
                // Runs after the disconnection check, so a sentinel value can blank a box that was
                // left filled there; it never refills a box.
                textBoxPERP.Text = "-";
            }
            //RSSI measure not possibleだったらブランク表示にする（Primary）
            if (data.PrimaryStatus.RSSI == AppConst.UnmeasurableRSSIValue)
            {
                textBoxRSSIP.Text = "-";
            }
            //PER measure not possibleだったらブランク表示にする（Secondary）
            if (dev.SecondaryStatus.PER == AppConst.UnmeasurablePERValue)
            {
                textBoxPERS.Text = "-";
            }
            //RSSI measure not possibleだったらブランク表示にする（Secondary）
            if (data.SecondaryStatus.RSSI == AppConst.UnmeasurableRSSIValue)
            {
                textBoxRSSIS.Text = "-";
            }
        }

        ///===========================================================================
        ///Method : SetForeColorWhenWarnningValue
        ///Abstract : FieldDeviceのプロパティでの文字色（赤）と背景色（黄）
        ///           の設定
        ///Return : なし
        ///===========================================================================
        private void SetForeColorWhenWarnningValue(FieldDevData dev)
        {
            // Join Status
            if (data.General.JoinStatus == MNTDevJoinStatus.DisconnectedByOwner && textBoxJoinStatus.Text != "-")
            {
                // Reads the join status from the field record; in every shown call this is the
                // same object as dev.
                textBoxJoinStatus.ForeColor = Color.Red;
                textBoxJoinStatus.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                // Every branch resets the colour and font, because the form is refreshed
                // repeatedly and a value that has stopped alerting must not stay red.
                textBoxJoinStatus.ForeColor = Color.Black;
                textBoxJoinStatus.Font = DRANOTROFontStyle.NormalFont;
            }
            // RSSI(Primary)
            if (dev.PrimaryStatus.RSSIAlertFlag == MNTAlertTypes.Alert && textBoxRSSIP.Text != "-")
            {
                // A value is shown in red with the warning font only when its alert flag is set
                // and the box still holds a real value rather than "-".
                textBoxRSSIP.ForeColor = Color.Red;
                textBoxRSSIP.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                textBoxRSSIP.ForeColor = Color.Black;
                textBoxRSSIP.Font = DRANOTROFontStyle.NormalFont;
            }

            // PER(Primary)
            if (dev.PrimaryStatus.PERAlertFlag == MNTAlertTypes.Alert && textBoxPERP.Text != "-")
            {
                textBoxPERP.ForeColor = Color.Red;
                textBoxPERP.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                textBoxPERP.ForeColor = Color.Black;
                textBoxPERP.Font = DRANOTROFontStyle.NormalFont;
            }

            // RSSI(Secondary)
            if (dev.SecondaryStatus.RSSIAlertFlag == MNTAlertTypes.Alert && textBoxRSSIS.Text != "-")
            {
                textBoxRSSIS.ForeColor = Color.Red;
                textBoxRSSIS.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                textBoxRSSIS.ForeColor = Color.Black;
                textBoxRSSIS.Font = DRANOTROFontStyle.NormalFont;
            }

            // PER（Secondary）
            if (dev.SecondaryStatus.PERAlertFlag == MNTAlertTypes.Alert && textBoxPERS.Text != "-")
            {
                textBoxPERS.ForeColor = Color.Red;
                textBoxPERS.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                textBoxPERS.ForeColor = Color.Black;
                textBoxPERS.Font = DRANOTROFontStyle.NormalFont;
            }

            // Battery Life
            if (dev.General.BatteryLifeAlertFlag == MNTAlertTypes.Alert && textBoxBatteryLife.Text != "-")
            {
                textBoxBatteryLife.ForeColor = Color.Red;
                textBoxBatteryLife.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                textBoxBatteryLife.ForeColor = Color.Black;
                textBoxBatteryLife.Font = DRANOTROFontStyle.NormalFont;
            }
            // Power Supply Status
            if (dev.General.PowerSupplyStatusAlertFlag == MNTAlertTypes.Alert && textBoxPowerSupplyStatus.Text != "-")
            {
                textBoxPowerSupplyStatus.ForeColor = Color.Red;
                textBoxPowerSupplyStatus.Font = DRANOTROFontStyle.WarningFont;
            }
            else
            {
                textBoxPowerSupplyStatus.ForeColor = Color.Black;
                textBoxPowerSupplyStatus.Font = DRANOTROFontStyle.NormalFont;
            }
        }

        /// <summary>
        /// 10秒おきに自フォームの情報をGetDevInfoメソッドで取得して、
        /// プロパティを更新する
        /// </summary>
        private void timertensec_Tick(object sender, EventArgs e)
        {
            // Offline ticks do nothing, and the displayed data stays as it was.
            if (GlobalSysData.isOnline)
            {
                bool isSemaphorLocked;
                // Tries to take the command semaphore for at most 10 ms; if another command holds
                // it, this tick is skipped and the next one retries.
                isSemaphorLocked = YFGWLock.CommandSemaphore.WaitOne(10, true);
                if (isSemaphorLocked)
                {
                    if(GlobalSysData.isOnline)//WaitOneの前にisOnlineならWaitOneのあとも、isOnlineのはず。
                    {
						// Starts the fetch on a background thread; the semaphore taken above is
						// released by GetDevInfo_GetResult, not here.
						GetDevInfo_Invoke(data);
						//http://stackoverflow.com/questions/691143/multi-threaded-locking-c-sharp-reccipe
						if (YFGWLock.CommandSemaphore.WaitOne())
						{
							// This wait blocks the UI thread until a semaphore slot is free; when
							// the semaphore admits one holder, that means waiting for the
							// callback's Release, so Update below shows the freshly fetched data.
							// The slot is given back at once.
							YFGWLock.CommandSemaphore.Release();
						}
                        Update(data);

					}
				}
			}
		}

        /// <summary>
        /// formを閉じる前にTimerを止める
        /// </summary>
        private void FDev_Detail_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stopping the timer before closing keeps a tick from fetching or writing into a form
            // that is being disposed.
            timertensec.Stop();
        }

        /// <summary>
        /// Matches accessor.GetDevInfo; the int it returns is the result code handed to
        /// MNTErrorHandler.
        /// </summary>
        private delegate int GetDevInfoDelegate(ref FieldDevData dev);
        private void GetDevInfo_Invoke(FieldDevData dev)
        {
            GetDevInfoDelegate del = new GetDevInfoDelegate(accessor.GetDevInfo);
            // The delegate is passed as the async state so that the callback can retrieve it to
            // call EndInvoke.
            del.BeginInvoke(ref dev, new AsyncCallback(GetDevInfo_GetResult), del);
        }

        private void GetDevInfo_GetResult(IAsyncResult iar)
        {
            int result;
            GetDevInfoDelegate del = (GetDevInfoDelegate)iar.AsyncState;
            // EndInvoke copies the ref output into the data field, which is how the fetched values
            // reach the next Update.
            result = del.EndInvoke(ref data, iar);
            // Releases the semaphore taken in timertensec_Tick, which lets the tick's blocking
            // wait continue.
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, false, false);
        }

        private void textBoxSensorFirmware_MouseHover(object sender, EventArgs e)
        {
            if (textBoxSensorFirmware.Text != "")
            {
                // The tooltip shows the full firmware text, which can be longer than the box;
                // empty text sets no tooltip.
                toolTip1.SetToolTip(textBoxSensorFirmware, textBoxSensorFirmware.Text);
            }
        }
    }
}
