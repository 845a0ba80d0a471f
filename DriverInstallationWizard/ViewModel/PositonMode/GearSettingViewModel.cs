/*
 * Keeps a pitch and a speed ratio, as numerator over denominator, for the position-mode gear
 * settings, each raising a change notice so bound controls refresh. IsValid refuses a zero
 * denominator by showing the localized NotZero text in a message box.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace DriverInstallationWizard.ViewModel.PositonMode
{
    internal class GearSettingViewModel : ViewModelWizardBase
    {
        /// <summary>
        /// 丝杠的导程
        /// </summary>
        private double _pitch = 1;

        private int _speedRateNumerator = 1;

        private int _speedRateDenominator = 1;

        public GearSettingViewModel()
        {
          
        }

        public double Pitch
        {
            get { return _pitch; }
            set
            {
                // Changes of 0.0001 or less are ignored: setting 1.00005 over 1 keeps 1 and raises
                // no notice.
                if (Math.Abs(value - _pitch) > 0.0001)
                {
                    _pitch = value;
                    this.OnPropertyChanged("Pitch");
                }
            }
        }

        public int SpeedRateNumerator
        {
            get { return _speedRateNumerator; }
            set
            {
                _speedRateNumerator = value;
                this.OnPropertyChanged("SpeedRateNumerator");
            }
        }

        public int SpeedRateDenominator
        {
            get { return _speedRateDenominator; }
            set
            {
                _speedRateDenominator = value;
                this.OnPropertyChanged("SpeedRateDenominator");
            }
        }

        public override bool IsValid()
        {
            // Only the denominator is checked here, since a zero one leaves the ratio undefined;
            // the numerator and pitch may be any value.
            if (SpeedRateDenominator == 0)
            {
                // FindResource looks up the NotZero key in the application resources and throws if
                // that key is absent.
                System.Windows.Forms.MessageBox.Show((string)System.Windows.Application.Current.FindResource("NotZero"));
                return false;
            }
            return true;
        }
    }
}
