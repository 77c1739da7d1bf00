namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using AIOT = Welbetor.IA.Field.ISA100.AIOTCommon;

    /// <summary>
    /// Replace battery window.
    /// </summary>
    public class ReplaceBatteryWindowViewModel : AIOT.ViewModelBase
    {
        /// <summary>
        /// WizardControlVM
        /// </summary>
        private ReplaceBatteryControlViewModel wizardControlVM;

        /// <summary>
        /// Gets or sets wizard control.
        /// </summary>
        public ReplaceBatteryControlViewModel WizardControlVM
        {
            get
            {
                return this.wizardControlVM;
            }

            set
            {
                this.wizardControlVM = value;
                this.NotifyPropertyChanged("WizardControlVM");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReplaceBatteryWindowViewModel"/> class.
        /// </summary>
        /// <param name="ipAddress">IP address</param>
        /// <param name="fdData">Field device data</param>
        /// <param name="owner">owner window</param>
        public ReplaceBatteryWindowViewModel(string ipAddress, FDDataForBattery fdData, Window owner)
        {
            // The field is assigned directly, so no change notification is raised during
            // construction.
            this.wizardControlVM = new ReplaceBatteryControlViewModel(ipAddress, fdData, owner);
        }

        /// <summary>
        /// Both setters forward to the control view model. Until they are called, restart does
        /// nothing and reset returns NoUpdate.
        /// </summary>
        public void SetRestartFunction(Func<List<string>, int> func)
        {
            this.wizardControlVM.SetWarmRestartFunc(func);
        }

        public void SetIsConnectedFunc(Func<bool> func)
        {
            this.wizardControlVM.SetIsConnectedFunc(func);
        }
    }
}
