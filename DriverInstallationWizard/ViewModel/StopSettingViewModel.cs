/*
 * View model for the stop-mode settings page. The constructor loads four stop-mode variables and
 * the DO3 output variable from the base page, then preselects in each list the item matching the
 * variable's default value. ApplyCommand runs OnApply, which copies the selections into the
 * descriptors and adds the DO3 setting when braking is used. OnApply also records the brake flag
 * on the base page and hands the collected variables to it for the stop-mode step. Unlike the
 * wizard page models, this one applies its values through the command and has no IsValid.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DriverInstallationWizard.Command;
using DriverInstallationWizard.Pages;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel
{
    class StopSettingViewModel : ViewModelBase
    {
        #region private members
        /// <summary>
        /// Each address is passed to GetVarInfo in the constructor to fetch the matching
        /// descriptor.
        /// </summary>
        private readonly int ServoOffStopModeAddr = 0x205;
        private readonly int FaultNo2StopModeAddr = 0x206;
        private readonly int BeyondStopModeAddr = 0x207;
        private readonly int FaultNo1StopModeAddr = 0x208;
        private readonly int DO3Addr = 0x404;

        /// <summary>
        /// These empty instances remain when no base page is given; otherwise they are replaced by
        /// the results of GetVarInfo.
        /// </summary>
        private VariableInfo_Iner _varInfoServoOff = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoFaultNo2 = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoBeyond = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoFaultNo1 = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoDO3Func = new VariableInfo_Iner();

        private Collection<VariableItem_Iner> _varInfoServoOffIterms;
        private Collection<VariableItem_Iner> _varInfoFaultNo2Iterms;
        private Collection<VariableItem_Iner> _varInfoBeyondIterms;
        private Collection<VariableItem_Iner> _varInfoFaultNo1Iterms;
        private VariableItem_Iner _servoOffMode;
        private VariableItem_Iner _fault2Mode;
        private VariableItem_Iner _beyondMode;
        private VariableItem_Iner _fault1Mode;

        /// <summary>
        /// Created lazily by the ApplyCommand getter and reused on later reads.
        /// </summary>
        private RelayCommand _applyCommand;
        #endregion

        #region private members

        bool _isUseBrake;
        #endregion

        #region public members

        public StopSettingViewModel(BasePage basePage)
        {
            _basePage = basePage;
            if (_basePage != null)
            {
                _varInfoServoOff = _basePage.GetVarInfo(ServoOffStopModeAddr);
                // If GetVarInfo returns null, the field becomes null, and its item list and
                // selection remain unset.
                if (_varInfoServoOff != null)
                {
                    VarInfoServoOffIterms = _varInfoServoOff.Items;
                    // Find searches a List copy of the items for the first item whose ItemVal
                    // equals DefaultVal. If no item matches, the selection is null.
                    ServoOffMode = VarInfoServoOffIterms.ToList().Find(obj => obj.ItemVal == _varInfoServoOff.DefaultVal);
                }

                _varInfoFaultNo2 = _basePage.GetVarInfo(FaultNo2StopModeAddr);
                if (_varInfoFaultNo2 != null)
                {
                    VarInfoFaultNo2Iterms = _varInfoFaultNo2.Items;
                    Fault2Mode = VarInfoFaultNo2Iterms.ToList().Find(obj => obj.ItemVal == _varInfoFaultNo2.DefaultVal);
                }

                _varInfoBeyond = _basePage.GetVarInfo(BeyondStopModeAddr);
                if (_varInfoBeyond != null)
                {
                    VarInfoBeyondIterms = _varInfoBeyond.Items;
                    BeyondMode = VarInfoBeyondIterms.ToList().Find(obj => obj.ItemVal == _varInfoBeyond.DefaultVal);
                }

                _varInfoFaultNo1 = _basePage.GetVarInfo(FaultNo1StopModeAddr);
                if (_varInfoFaultNo1 != null)
                {
                    VarInfoFaultNo1Iterms = _varInfoFaultNo1.Items;
                    Fault1Mode = VarInfoFaultNo1Iterms.ToList().Find(obj => obj.ItemVal == _varInfoFaultNo1.DefaultVal);
                }

                // The DO3 descriptor is fetched here but used only by OnApply, and only when
                // IsUseBrake is true.
                _varInfoDO3Func = _basePage.GetVarInfo(DO3Addr);
            }
        }

        public Collection<VariableItem_Iner> VarInfoServoOffIterms
        {
            get { return _varInfoServoOffIterms; }
            set
            {
                _varInfoServoOffIterms = value;
                OnPropertyChanged("VarInfoServoOffIterms");
            }
        }

        public Collection<VariableItem_Iner> VarInfoFaultNo2Iterms
        {
            get { return _varInfoFaultNo2Iterms; }
            set
            {
                _varInfoFaultNo2Iterms = value;
                OnPropertyChanged("VarInfoFaultNo2Iterms");
            }
        }

        public Collection<VariableItem_Iner> VarInfoBeyondIterms
        {
            get { return _varInfoBeyondIterms; }
            set
            {
                _varInfoBeyondIterms = value;
                OnPropertyChanged("VarInfoBeyondIterms");
            }
        }

        public Collection<VariableItem_Iner> VarInfoFaultNo1Iterms
        {
            get { return _varInfoFaultNo1Iterms; }
            set
            {
                _varInfoFaultNo1Iterms = value;
                OnPropertyChanged("VarInfoFaultNo1Iterms");
            }
        }

        public VariableItem_Iner ServoOffMode
        {
            get { return _servoOffMode; }
            set
            {
                _servoOffMode = value;
                OnPropertyChanged("ServoOffMode");
            }
        }

        public VariableItem_Iner Fault2Mode
        {
            get { return _fault2Mode; }
            set
            {
                _fault2Mode = value;
                OnPropertyChanged("Fault2Mode");
            }
        }

        public VariableItem_Iner BeyondMode
        {
            get { return _beyondMode; }
            set
            {
                _beyondMode = value;
                OnPropertyChanged("BeyondMode");
            }
        }

        public VariableItem_Iner Fault1Mode
        {
            get { return _fault1Mode; }
            set
            {
                _fault1Mode = value;
                OnPropertyChanged("Fault1Mode");
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                if (_applyCommand == null)
                {
                    // The command wraps OnApply; any binding to ApplyCommand triggers the same
                    // apply path.
                    _applyCommand = new RelayCommand(() => OnApply());
                }
                return _applyCommand;
            }
        }

        public bool IsUseBrake
        {
            get { return _isUseBrake; }
            set
            {
                _isUseBrake = value;
                OnPropertyChanged("IsUseBrake");
            }
        }


        public void OnApply()
        {            
            // With no base page, applying does nothing.
            if (_basePage != null)
            {
                // A new collection is built on each apply. It holds, in order: servo-off, fault 2,
                // beyond, fault 1, and then DO3 when braking is used.
                var setVars = new Collection<VariableInfo_Iner>();

                _varInfoServoOff.CurentVal = this.ServoOffMode.ItemVal;
                setVars.Add(this._varInfoServoOff);

                _varInfoFaultNo2.CurentVal = this.Fault2Mode.ItemVal;
                setVars.Add(this._varInfoFaultNo2);

                _varInfoBeyond.CurentVal = this.BeyondMode.ItemVal;
                setVars.Add(this._varInfoBeyond);

                _varInfoFaultNo1.CurentVal = this.Fault1Mode.ItemVal;
                setVars.Add(this._varInfoFaultNo1);

                if (IsUseBrake)
                {
                    // The fixed value 9 is written to DO3 only when IsUseBrake is true. Otherwise
                    // DO3 is left out of the set and is not written.
                    _varInfoDO3Func.CurentVal = 9;
                    setVars.Add(_varInfoDO3Func);
                }
                // Assigned whether true or false, and before OnNotifyApplyed is called.
                _basePage.IsUseBrake = IsUseBrake;
               
                // Passes the stop-mode step type along with the collected descriptors to the base
                // page.
                _basePage.OnNotifyApplyed(StepType.Step_StopModeSetting, setVars);
            }
        }
        #endregion

    }
}
