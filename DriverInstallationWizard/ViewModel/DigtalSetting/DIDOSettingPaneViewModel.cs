/*
 * Holds a variable list assigned from outside through DIDOVars and, when IsValid is called, copies
 * it into the inherited SettingVars collection.
 */
using System.Collections.Generic;
using DriverInstallationWizard.Pages;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel.DigtalSetting
{
    class DIDOSettingPaneViewModel : ViewModelWizardBase
    {
        private List<VariableInfo_Iner> _lstSettingVar;

        public DIDOSettingPaneViewModel(BasePage basePage)
        {
            _basePage = basePage;
        }

        public List<VariableInfo_Iner> DIDOVars
        {
            get
            {
                return _lstSettingVar;
            }
            set
            {
                _lstSettingVar = value;
            }
        }

        /// <summary>
        /// Always returns true, so this pane never blocks validation; a null list leaves
        /// SettingVars as it was.
        /// </summary>
        public override bool IsValid()
        {
            if (DIDOVars != null)
            {
                // Clearing first makes the copy replace the old entries instead of adding to them,
                // so a list of three variables leaves exactly three.
                SettingVars.Clear();
                foreach (VariableInfo_Iner info in DIDOVars)
                {
                    SettingVars.Add(info);
                }
            }
            return true;
        }

    }
}
