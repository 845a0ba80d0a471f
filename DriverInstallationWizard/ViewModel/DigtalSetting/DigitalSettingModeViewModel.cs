using System;

namespace DriverInstallationWizard.ViewModel.DigtalSetting
{
    /// <summary>
    /// Holds the selected DiDoSettingMode for binding and raises a change notice on every set;
    /// IsValid clears SettingVars and returns true, so this step submits no variables.
    /// </summary>
    class DigitalSettingModeViewModel : ViewModelWizardBase
    {
        private Converter.DiDoSettingMode _didoSettingMode;

        public Converter.DiDoSettingMode DidoSettingModeSel
        {
            get { return _didoSettingMode; }
            set
            {
                _didoSettingMode = value;
                this.OnPropertyChanged("DidoSettingModeSel");
            }
        }

        public override bool IsValid()
        {
            this.SettingVars.Clear();
            return true;
        }
    }
}
