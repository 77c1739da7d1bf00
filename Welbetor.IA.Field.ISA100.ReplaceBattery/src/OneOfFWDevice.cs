namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Text;
    using AIOT = Welbetor.IA.Field.ISA100.AIOTCommon;

    /// <summary>
    /// Model for FWDeviceBattery.
    /// </summary>
    public class OneOfFWDevice : AIOT.ViewModelBase
    {
        /// <summary>
        /// FWDevice data.
        /// </summary>
        private FDDataForBattery.FieldDevData fdData;

        /// <summary>
        /// RadioButChecked status flag.
        /// </summary>
        private bool isRadioButChecked;

        /// <summary>
        /// UnselectAllRdButDelegate
        /// </summary>
        public Action<OneOfFWDevice> UnselectAllRdButDelegate;

        /// <summary>
        /// UpdateTagAndRepButDelegate
        /// </summary>
        public Action<string> UpdateTagAndRepButDelegate;

        /// <summary>
        /// Gets Radio button Command.
        /// </summary>
        public AIOT.DelegateCommand<object> RadioButCheckedCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether is RadioButChecked tag.
        /// </summary>
        public bool IsRadioButChecked
        {
            get
            {
                return this.isRadioButChecked;
            }

            set
            {
                //RadioButton defalt setting when it Unchecked, value is False;
                //if you check a RadioButton,you first uncheck other radio buttons.
                if (value)
                {
                    // The other rows are cleared before this one is marked. Then the parent
                    // records the tag and re-checks the button state.
                    this.UnselectAllRdButDelegate?.Invoke(this);
                    this.isRadioButChecked = value;
                    this.UpdateTagAndRepButDelegate?.Invoke(this.DeviceTag);
                }
                else
                {
                    // Clearing the selection does not notify the parent, so the button state and
                    // the stored tag are left as they were.
                    this.isRadioButChecked = value;
                }

                this.NotifyPropertyChanged("IsRadioButChecked");
            }
        }

        /// <summary>
        /// Gets device tag.
        /// </summary>
        public string DeviceTag
        {
            get
            {
                return this.fdData.DeviceTag;
            }
        }

        /// <summary>
        /// Gets vendor name.
        /// </summary>
        public string VendorName
        {
            get
            {
                // Unjoined devices show "-" for vendor, model and power, so stale data is not
                // shown.
                if (this.fdData.IsNotJoined)
                {
                    return BatConst.NonsenseChar;
                }

                return this.fdData.Vendor;
            }
        }

        /// <summary>
        /// Gets model name.
        /// </summary>
        public string ModelName
        {
            get
            {
                if (this.fdData.IsNotJoined)
                {
                    return BatConst.NonsenseChar;
                }

                return this.fdData.Model;
            }
        }

        /// <summary>
        /// Gets join status.
        /// </summary>
        public string JoinStatus
        {
            get
            {
                string strStatus = StringConverter.JoinStatusToStr(this.fdData.JoinStatus);
                // The status text is followed by the join count in brackets, for example
                // "text(3)".
                return string.Format(CultureInfo.InvariantCulture, "{0}({1})", strStatus, this.fdData.JoinCount);
            }
        }

        /// <summary>
        /// Gets a value indicating whether is join status warning.
        /// </summary>
        public bool IsJoinStatusWarning
        {
            get
            {
                // Only the plain JOINED state, shown as disconnected, is flagged.
                if (this.fdData.JoinStatus == DevJoinStatus.JOINED)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets operation status.
        /// </summary>
        public string OperationStatus
        {
            get
            {
                return StringConverter.OpStatusToStr(this.fdData.OpStatus);
            }
        }

        /// <summary>
        /// Gets power status.
        /// </summary>
        public string PowerStatus
        {
            get
            {
                if (this.fdData.IsNotJoined)
                {
                    return BatConst.NonsenseChar;
                }

                string strBatLife = StringConverter.BatteryLifeToStr(this.fdData.BatteryLife);
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}{1}",
                    strBatLife,
                    Properties.Resources.ResourceManager.GetString("TextID1018_Days"));
            }
        }

        /// <summary>
        /// Gets battery life int type.
        /// </summary>
        public short BatteryLifeShortType
        {
            get
            {
                if (!this.fdData.IsNotJoined)
                {
                    return this.fdData.BatteryLife;
                }

                // short.MinValue is the sort key only. It makes unjoined devices sort first and is
                // never displayed.
                return short.MinValue;
            }
        }

        /// <summary>
        /// Gets battery life.
        /// </summary>
        public string BatteryLife
        {
            get
            {
                string strBatLife = StringConverter.BatteryLifeToStr(this.fdData.BatteryLife);
                if (this.fdData.IsNotJoined)
                {
                    strBatLife = BatConst.NonsenseChar;
                }

                return strBatLife;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is battery life warning.
        /// </summary>
        public bool IsBatteryLifeWarning
        {
            get
            {
                // Warning requires the alert flag to be Error and a real value. Unjoined or
                // sentinel battery values read as "-" and never warn.
                if ((this.fdData.BatteryLifeAlertFlag == AlertTypes.Error)
                    && (this.BatteryLife != BatConst.NonsenseChar))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets power supply status.
        /// </summary>
        public PowerSupplyStatus PowerSupplyStatus
        {
            get
            {
                return this.fdData.PowerSupplyStatus;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is not join.
        /// </summary>
        public bool IsNotJoined
        {
            get
            {
                return this.fdData.IsNotJoined;
            }
        }

        /// <summary>
        /// Radio button checked
        /// </summary>
        /// <param name="obj">parameter</param>
        private void RadioButChecked(object obj)
        {
            if (!this.isRadioButChecked)
            {
                this.IsRadioButChecked = true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OneOfFWDevice"/> class.
        /// </summary>
        /// <param name="mntDevData">MNT devicedata</param>
        public OneOfFWDevice(FDDataForBattery.FieldDevData mntDevData)
        {
            // A null record leaves the data and the command unset, and the tag and other getters
            // would then throw.
            if (mntDevData != null)
            {
                this.fdData = mntDevData;
                this.RadioButCheckedCommand = new AIOT.DelegateCommand<object>(this.RadioButChecked);
            }
        }
    }
}
