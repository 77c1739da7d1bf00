namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Timers;
    using System.Windows;
    using AIOT = Welbetor.IA.Field.ISA100.AIOTCommon;

    /// <summary>
    /// Battery virw model.
    /// </summary>
    public class ReplaceBatteryControlViewModel : AIOT.ViewModelBase
    {
        /// <summary>
        /// GSE AP resetenergyleft delegate
        /// </summary>
        /// <param name="ipAddress">Ip address</param>
        /// <param name="tagName">target tag name</param>
        /// <returns>operation result</returns>
        private delegate int ResetEnergyLeftDelegate(string ipAddress, string tagName);

        /// <summary>
        /// Warm restart delegate
        /// </summary>
        /// <param name="func">target function</param>
        /// <returns>Result</returns>
        private delegate int WarmRestartDelegate(Func<List<string>, int> func);

        /// <summary>
        /// Reset Energy delegate.
        /// </summary>
        /// <param name="ipAddress">Ip address</param>
        /// <param name="tag">Device Tag</param>
        /// <param name="length">location</param>
        /// <param name="sfc">Info</param>
        /// <returns>Result</returns>
        [DllImport("CommonLib5", EntryPoint = "ResetEnergyLeft", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int ResetEnergyLeftYGSAP(string ipAddress, string tag, int length, ref byte sfc);

        /// <summary>
        /// Field device data
        /// </summary>
        private FDDataForBattery fdData;

        /// <summary>
        /// Window owner.
        /// </summary>
        private Window owner;

        /// <summary>
        /// Gets or sets field device view model list.
        /// </summary>
        public ObservableCollection<OneOfFWDevice> FWDeviceVMList { get; set; }

        /// <summary>
        /// Gets a value indicating whether is replace button enabled.
        /// </summary>
        public bool IsReplaceButtonsEnabled
        {
            get
            {
                return this.GetIsReplaceBtnsEnabled();
            }
        }

        /// <summary>
        /// Gets a value indicating whether is waiting.
        /// </summary>
        public bool IsWaiting
        {
            get
            {
                return this.isInvoking;
            }
        }
 
        /// <summary>
        /// Gets reset energy left click.
        /// </summary>
        public AIOT.DelegateCommand<object> ResetEnergyLeftClick { get; private set; }

        /// <summary>
        /// Gets warm restart click.
        /// </summary>
        public AIOT.DelegateCommand<object> WarmRestartClick { get; private set; }

        /// <summary>
        /// IP address.
        /// </summary>
        private string ipAddress = string.Empty;

        /// <summary>
        /// Invoke flag.
        /// </summary>
        private bool isInvoking = false;

        /// <summary>
        /// TempTag.
        /// </summary>
        private string tempDevTag = string.Empty;

        public Func<List<string>, int> WarmRestartFunc;

        public Func<bool> IsConnectedFunc;

        public ReplaceBatteryControlViewModel(string ipAddress, FDDataForBattery fdData, Window owner)
        {
            this.ipAddress = ipAddress;
            this.fdData = fdData;
            this.owner = owner;
            this.ResetEnergyLeftClick = new AIOT.DelegateCommand<object>(this.OnResetEnergyLeftClick);
            this.WarmRestartClick = new AIOT.DelegateCommand<object>(this.OnWarmRestartClick);
            this.FWDeviceVMList = new ObservableCollection<OneOfFWDevice>();
            this.Initialize();
        }

        public void SetWarmRestartFunc(Func<List<string>, int> func)
        {
            this.WarmRestartFunc = func;
        }

        public void SetIsConnectedFunc(Func<bool> func)
        {
            this.IsConnectedFunc = func;
        }

        /// <summary>
        /// Get is replace buttons enabled
        /// </summary>
        /// <returns>is replace buttons enabled</returns>
        private bool GetIsReplaceBtnsEnabled()
        {
            bool ret = false;
            // The buttons are enabled only when a row is selected, its vendor is exactly
            // "WELBETOR" (case-sensitive), and no operation is running. An unjoined row's vendor
            // reads as "-", so it is never enabled.
            if (this.FWDeviceVMList.Count(oneDev => oneDev.IsRadioButChecked) > 0)
            {
                if (FWDeviceVMList.First(oneDevice => oneDevice.IsRadioButChecked) is OneOfFWDevice firstDev)
                {
                    if (firstDev.VendorName == BatConst.Vendor_Welbetor && this.isInvoking == false)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        private void Initialize()
        {
            this.FWDeviceVMList.Clear();
            for (int i = 0; i < this.fdData.FieldDevList.Count(); i++)
            {
                this.FWDeviceVMList.Add(new OneOfFWDevice(this.fdData.FieldDevList[i]));
            }

            // The list is sorted ascending by battery life, so the lowest life comes first.
            // Unjoined devices sort as short.MinValue and come before all the others.
            List<OneOfFWDevice> temp = this.FWDeviceVMList.OrderBy(fwDeviceVM => fwDeviceVM.BatteryLifeShortType).ToList();
            this.FWDeviceVMList.Clear();
            foreach (OneOfFWDevice value in temp)
            {
                this.FWDeviceVMList.Add(value);
                // The delegates are attached only after the rows are added. Selection callbacks
                // therefore do not run while the list is being rebuilt.
                value.UnselectAllRdButDelegate = this.UnselectAllRadioBut;
                value.UpdateTagAndRepButDelegate = this.UpdateTagAndRepBut;
            }
        }

        /// <summary>
        /// Unselected rajio buttons
        /// </summary>
        /// <param name="vm">VM</param>
        private void UnselectAllRadioBut(OneOfFWDevice vm)
        {
            foreach (OneOfFWDevice item in this.FWDeviceVMList)
            {
                // Rows are matched by tag. Duplicate tags would all stay selected together.
                if (!item.DeviceTag.Equals(vm.DeviceTag))
                {
                    item.IsRadioButChecked = false;
                }
            }
        }

        /// <summary>
        /// Update replace button.
        /// </summary>
        /// <param name="devTag">device tag</param>
        private void UpdateTagAndRepBut(string devTag)
        {
            this.NotifyPropertyChanged("IsReplaceButtonsEnabled");
            // The tag is kept so that Refresh can reselect the same device after the list is
            // rebuilt.
            this.tempDevTag = devTag;
        }

        /// <summary>
        /// On Reset Energy click.
        /// </summary>
        /// <param name="obj">parameter</param>
        private void OnResetEnergyLeftClick(object obj)
        {
            // First throws when no row is selected. The command relies on the buttons being
            // disabled in that case.
            if (this.FWDeviceVMList.First(oneDevice => oneDevice.IsRadioButChecked) is OneOfFWDevice dev)
            {
                // A device in battery-life alert gets warning 1035, and any other device gets
                // 1036.
                int errCode = dev.IsBatteryLifeWarning
                    ? BatErrCode.WarningWhenResetBatLeft1035
                    : BatErrCode.WarningWhenResetBatLeft1036;
                if (BatteryMessageBox.Show(BatMsgType.Warning, errCode, this.owner) == MessageBoxResult.OK)
                {
                    // The flag is set before the background call starts, so the buttons turn off
                    // and the waiting image shows at once.
                    this.isInvoking = true;
                    this.NotifyPropertyChanged("IsReplaceButtonsEnabled");
                    this.NotifyPropertyChanged("IsWaiting");

                    ResetEnergyLeftDelegate d = this.ResetEnergyLeft;
                    // The delegate itself is passed as the state so the callback can call
                    // EndInvoke on it.
                    d.BeginInvoke(this.ipAddress, dev.DeviceTag, this.ResetEnergyLeft_GetResult, d);
                }
            }
        }

        /// <summary>
        /// Reset Energy left GetResult.
        /// </summary>
        /// <param name="iar">iar</param>
        private void ResetEnergyLeft_GetResult(IAsyncResult iar)
        {
            // This runs on a thread-pool thread. The error box has to be marshalled to the owner's
            // dispatcher. The property notifications below are raised from this thread.
            var delg = (ResetEnergyLeftDelegate)iar.AsyncState;
            int result = delg.EndInvoke(iar);
            // Ret_NoUpdate (65535) is not OK, so a device that was not connected also produces an
            // error box looked up under code 65535.
            if (result != BatErrCode.Ret_OK)
            {
                Action callback = () =>
                {
                    BatteryMessageBox.Show(BatMsgType.Error, result, this.owner);
                };
                this.owner.Dispatcher.Invoke(callback);
            }

            this.isInvoking = false;
            this.NotifyPropertyChanged("IsReplaceButtonsEnabled");
            this.NotifyPropertyChanged("IsWaiting");
        }

        /// <summary>
        /// On Warmrestart click.
        /// </summary>
        /// <param name="obj">parameter</param>
        private void OnWarmRestartClick(object obj)
        {
            if (BatteryMessageBox.Show(BatMsgType.Warning, BatErrCode.WarningWhenRestartDev1012, this.owner) == MessageBoxResult.OK)
            {
                // The confirmation comes first here, unlike the reset, so First can throw after
                // the user has already confirmed if nothing is selected.
                if (this.FWDeviceVMList.First(oneDevice => oneDevice.IsRadioButChecked) is OneOfFWDevice dev)
                {
                    // Without a restart function nothing happens, and the buttons stay enabled.
                    if (WarmRestartFunc != null)
                    {
                        this.isInvoking = true;
                        this.NotifyPropertyChanged("IsReplaceButtonsEnabled");
                        this.NotifyPropertyChanged("IsWaiting");

                        List<string> targetTags = new List<string>();
                        targetTags.Add(dev.DeviceTag);
                        // The integer result of the restart function is discarded. No error is
                        // shown for a failed restart.
                        WarmRestartFunc.BeginInvoke(targetTags, this.WarmRestartFunc_GetResult, WarmRestartFunc);
                    }
                }
            }
        }

        /// <summary>
        /// Warm restart func_ get result.
        /// </summary>
        /// <param name="iar">iar</param>
        private void WarmRestartFunc_GetResult(IAsyncResult iar)
        {
            ((Func<List<string>, int>)iar.AsyncState).EndInvoke(iar);

            this.isInvoking = false;
            this.NotifyPropertyChanged("IsReplaceButtonsEnabled");
            this.NotifyPropertyChanged("IsWaiting");
        }

        /// <summary>
        /// Reset energy left.
        /// </summary>
        /// <param name="yfgwAddress">YFGW IP address</param>
        /// <param name="tagName">Device Tag Name</param>
        /// <returns>Result</returns>
        private int ResetEnergyLeft(string yfgwAddress, string tagName)
        {
            // This stays NoUpdate when there is no connection check or it reports disconnected. In
            // that case the native call is skipped.
            int ret = BatErrCode.Ret_NoUpdate;

            try
            {
                //After batteryreplacement command execution, disconnected immediately. To detect disconnect manager and timer.
                if (this.IsConnectedFunc != null && this.IsConnectedFunc.Invoke())
                {
                    // Every 50 seconds during the blocking native call, the timer re-runs the
                    // connection check. If the call throws, the timer is neither stopped nor
                    // disposed.
                    System.Timers.Timer timer1 = new System.Timers.Timer(50000);
                    timer1.Elapsed += OnIsConnectedTimerEvent;
                    timer1.Enabled = true;
                    timer1.Start();

                    byte sfc = 0;
                    // The tag length is passed in UTF-16 code units, matching the Unicode
                    // marshalling.
                    int sResult = ResetEnergyLeftYGSAP(yfgwAddress, tagName, tagName.Length, ref sfc);
                    AIOT.Logger.Putlog(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "ResetEnergyLeft, ret: {0}, sfc: {1}",
                            sResult,
                            sfc),
                        AIOT.LogLevel.Debug);
                    ret = this.ConvertYGSAPReturnValue(sResult);

                    timer1.Stop();
                    timer1.Dispose();
                }
            }
            catch (Exception)
            {
                // Any exception, including a missing native library, is reported as data error
                // 908.
                ret = BatErrCode.ErrCodeDataError908;
            }

            return ret;
        }

        private void OnIsConnectedTimerEvent(Object sender, ElapsedEventArgs e)
        {
            // This runs on a timer thread. Its result is ignored, so only the check's side effects
            // count.
            this.IsConnectedFunc.Invoke();
        }

        /// <summary>
        /// convert YGSAP return value
        /// </summary>
        /// <param name="result">resturn value</param>
        /// <returns>convert value</returns>
        private int ConvertYGSAPReturnValue(int result)
        {
            int ret = BatErrCode.Ret_OK;
            // Native codes map as follows: 0 to OK, 1 to session rejected (921), 2 to no response
            // (918), and anything else to response error (919).
            if (result == 0)
            {
                ret = BatErrCode.Ret_OK;
            }
            else if (result == 1)
            {
                ret = BatErrCode.ErrCodeSessionRejected921;
            }
            else if (result == 2)
            {
                ret = BatErrCode.ErrCodeDeviceNoResponse918;
            }
            else
            {
                ret = BatErrCode.ErrCodeDeviceResponseError919;
            }

            return ret;
        }

        /// <summary>
        /// Refresh.
        /// </summary>
        /// <param name="fdDataForBat">FDDataForBat</param>
        public void Refresh(FDDataForBattery fdDataForBat = null)
        {
            // Without new data nothing happens, and the current list and selection are kept.
            if (fdDataForBat != null)
            {
                this.fdData = fdDataForBat;
                this.Initialize();
                if (!string.IsNullOrEmpty(this.tempDevTag))
                {
                    if (this.FWDeviceVMList.FirstOrDefault(dev => dev.DeviceTag.Equals(this.tempDevTag))
                        is OneOfFWDevice fwDevVM)
                    {
                        // Setting the selection through the property reruns the unselect and
                        // notify callbacks, so the buttons re-evaluate for the restored row.
                        fwDevVM.IsRadioButChecked = true;
                    }
                }
            }
        }
    }
}
