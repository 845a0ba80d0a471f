/*
 * View model for a wizard page that edits multi-fragment position settings held in five drive
 * variables. The constructor asks the base page for the descriptor at each address and fills the
 * bound choice lists and default selections from those descriptors. Setting RunMode switches which
 * optional settings (margin and waiting time) take part. IsValid first checks that the start
 * fragment does not exceed the fragment count. It then writes the chosen values into the
 * descriptors and collects them in SettingVars for the wizard to apply.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using DriverInstallationWizard.Pages;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel.PositonMode
{
    class MultiFragmentDetailSettingViewMode : ViewModelWizardBase
    {
        #region private members
        /// <summary>
        /// Each address is passed to GetVarInfo in the constructor to fetch the descriptor for the
        /// variable this page edits.
        /// </summary>
        private readonly int FragmentCountAddr = 0x1101;
        private readonly int MarginAddr = 0x1102;
        private readonly int WaitingTimeAddr = 0x1103;
        private readonly int CommandTypeAddr = 0x1104;
        private readonly int StartFragmentAddr = 0x1105;

        /// <summary>
        /// Backing lists for the two numeric drop-downs, filled with every integer from the
        /// matching descriptor's MinVal to MaxVal.
        /// </summary>
        private Collection<int> _lstFragmentIndex;
        private Collection<int> _lstStartFragmentIndex;

        /// <summary>
        /// These empty instances stay in place when no base page is given; otherwise the
        /// constructor replaces them with the descriptors returned by GetVarInfo.
        /// </summary>
        private VariableInfo_Iner  _varInfoFragmentCount = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoMargin = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoWaitingTime = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoCommandType = new VariableInfo_Iner();
        private VariableInfo_Iner _varInfoStartFragment = new VariableInfo_Iner();

        /// <summary>
        /// Each item list is paired with the selected item from it; IsValid reads that item's
        /// ItemVal.
        /// </summary>
        private Collection<VariableItem_Iner> _varInfoMarginModeItems;
        private VariableItem_Iner _marginMode;
        private Collection<VariableItem_Iner> _varInfoWaitTimeUnitItems;
        private VariableItem_Iner _waitTimeUnit;
        private Collection<VariableItem_Iner> _varInfoCommandTypeItems;
        private VariableItem_Iner _commandType;

        private int _fragmentCount;
        private int _startFragment;
        /// <summary>
        /// Changed only through RunMode, whose setter derives IsUseMargin and IsWaitingTime from
        /// it.
        /// </summary>
        private int _runMode;
        private bool _isWaitingTime;
        private bool _isUseMargin;
        #endregion

        #region public members

        public MultiFragmentDetailSettingViewMode(BasePage basePage)
        {
            _basePage = basePage;

            if (_basePage != null)
            {
                _varInfoFragmentCount = _basePage.GetVarInfo(FragmentCountAddr);
                // The descriptor's DefaultVal, cast to int, becomes the initial selection.
                FragmentCount = (int)_varInfoFragmentCount.DefaultVal;
                int maxFragmentCount = (int)_varInfoFragmentCount.MaxVal;
                // Example: MinVal 1 and MaxVal 4 give FragmentIndex 1, 2, 3, 4; if MinVal exceeds
                // MaxVal the list stays empty. Collection<int> raises no notification on Add.
                for (int n = (int)_varInfoFragmentCount.MinVal; n <= maxFragmentCount; n++)
                {
                    FragmentIndex.Add(n);
                }

                _varInfoMargin = _basePage.GetVarInfo(MarginAddr);
                VarInfoMarginModeItems = _varInfoMargin.Items;
                // The first item becomes the default; MarginMode stays null when the list is null
                // or empty.
                if (VarInfoMarginModeItems != null && VarInfoMarginModeItems.Count > 0)
                {
                    MarginMode = VarInfoMarginModeItems[0];
                }

                _varInfoWaitingTime = _basePage.GetVarInfo(WaitingTimeAddr);
                VarInfoWaitTimeUnitItems = _varInfoWaitingTime.Items;
                if (VarInfoWaitTimeUnitItems != null && VarInfoWaitTimeUnitItems.Count > 0)
                {
                    WaitTimeUnit = VarInfoWaitTimeUnitItems[0];
                }

                _varInfoCommandType = _basePage.GetVarInfo(CommandTypeAddr);
                VarInfoCommandTypeItems = _varInfoCommandType.Items;
                if (VarInfoCommandTypeItems != null && VarInfoCommandTypeItems.Count > 0)
                {
                    CommandType = VarInfoCommandTypeItems[0];
                }

                // The start fragment follows the same default-and-range pattern as the fragment
                // count.
                _varInfoStartFragment = _basePage.GetVarInfo(StartFragmentAddr);
                StartFragment = (int)_varInfoStartFragment.DefaultVal;
                int maxStartFragment = (int)_varInfoStartFragment.MaxVal;
                for (int n = (int)_varInfoStartFragment.MinVal; n <= maxStartFragment; n++)
                {
                    StartFragmentIndex.Add(n);
                }
            }
        }

        public Collection<int> FragmentIndex
        {
            get
            {
                // Created on first read, so the constructor can Add to it without allocating the
                // list first.
                if (_lstFragmentIndex == null)
                {
                    _lstFragmentIndex = new Collection<int>();
                }
                return _lstFragmentIndex;
            }

            set
            {
                _lstFragmentIndex = value;
                OnPropertyChanged("FragmentIndex");
            }
        }

        public Collection<int> StartFragmentIndex
        {
            get
            {
                if (_lstStartFragmentIndex == null)
                {
                    _lstStartFragmentIndex = new Collection<int>();
                }

                return _lstStartFragmentIndex;
            }

            set
            {
                _lstStartFragmentIndex = value;
                OnPropertyChanged("StartFragmentIndex");
            }
        }

        public Collection<VariableItem_Iner> VarInfoMarginModeItems
        {
            get { return _varInfoMarginModeItems; }
            set
            {
                _varInfoMarginModeItems = value;
                OnPropertyChanged("VarInfoMarginModeItems");
            }
        }

        public VariableItem_Iner MarginMode
        {
            get { return _marginMode; }
            set
            {
                _marginMode = value;
                OnPropertyChanged("MarginMode");
            }
        }

        public Collection<VariableItem_Iner> VarInfoWaitTimeUnitItems
        {
            get { return _varInfoWaitTimeUnitItems; }
            set
            {
                _varInfoWaitTimeUnitItems = value;
                OnPropertyChanged("VarInfoWaitTimeUnitItems");
            }
        }

        public VariableItem_Iner WaitTimeUnit
        {
            get { return _waitTimeUnit; }
            set
            {
                _waitTimeUnit = value;
                OnPropertyChanged("WaitTimeUnit");
            }
        }

        public Collection<VariableItem_Iner> VarInfoCommandTypeItems
        {
            get { return _varInfoCommandTypeItems; }
            set
            {
                _varInfoCommandTypeItems = value;
                OnPropertyChanged("VarInfoCommandTypeItems");
            }
        }

        public VariableItem_Iner CommandType
        {
            get { return _commandType; }
            set
            {
                _commandType = value;
                OnPropertyChanged("CommandType");
            }
        }

        public int FragmentCount
        {
            get { return _fragmentCount; }
            set
            {
                _fragmentCount = value;
                OnPropertyChanged("FragmentCount");
            }
        }

        public int StartFragment
        {
            get { return _startFragment; }
            set
            {
                _startFragment = value;
                OnPropertyChanged("StartFragment");
            }
        }

        /// <summary>
        /// Mapping: 0 and 1 enable both margin and waiting time, 2 disables both, and any other
        /// value enables only margin. RunMode raises no change notification of its own, only
        /// through the two flags.
        /// </summary>
        public int RunMode
        {
            get { return _runMode; }
            set
            {
                _runMode = value;
                if (_runMode != 2)
                    IsUseMargin = true;
                else
                    IsUseMargin = false;

                if (_runMode == 0 || _runMode == 1)
                    IsWaitingTime = true;
                else
                    IsWaitingTime = false;
            }
        }

        public bool IsWaitingTime
        {
            get { return _isWaitingTime; }
            set
            {
                _isWaitingTime = value;
                OnPropertyChanged("IsWaitingTime");
            }
        }

        public bool IsUseMargin
        {
            get { return _isUseMargin; }
            set
            {
                _isUseMargin = value;
                OnPropertyChanged("IsUseMargin");
            }
        }

        /// <summary>
        /// Example: FragmentCount 3 with StartFragment 5 shows the BeginFragmentTip resource text
        /// and returns false, leaving SettingVars untouched.
        /// </summary>
        public override bool IsValid()
        {
            if (FragmentCount < StartFragment)
            {
                System.Windows.Forms.MessageBox.Show((String)Application.Current.FindResource("BeginFragmentTip"));
                return false;
            }

            // Cleared first so that validating again rebuilds the list instead of appending
            // duplicates.
            SettingVars.Clear();

            // The order of entries in SettingVars is: fragment count, then margin and waiting time
            // if enabled, then command type, then start fragment.
            _varInfoFragmentCount.CurentVal = FragmentCount;
            SettingVars.Add(this._varInfoFragmentCount);
            // Margin and waiting time are added only when RunMode enabled them, so they are left
            // out entirely in the other modes.
            if (IsUseMargin)
            {
                _varInfoMargin.CurentVal = MarginMode.ItemVal;
                SettingVars.Add(this._varInfoMargin);
            }

            if (IsWaitingTime)
            {
                _varInfoWaitingTime.CurentVal = WaitTimeUnit.ItemVal;
                SettingVars.Add(this._varInfoWaitingTime);
            }

            // Command type and start fragment are always included whenever validation passes.
            _varInfoCommandType.CurentVal = CommandType.ItemVal;
            SettingVars.Add(this._varInfoCommandType);
            _varInfoStartFragment.CurentVal = StartFragment;
            SettingVars.Add(this._varInfoStartFragment);
            return true;
        }
        #endregion

    }
}
