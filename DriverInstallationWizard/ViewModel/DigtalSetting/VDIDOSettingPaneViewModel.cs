/*
 * Holds a variable list, null until assigned through VDIDOVars, and when IsValid is called copies
 * it into the inherited SettingVars collection.
 */
using System.Collections.Generic;
using DriverInstallationWizard.Pages;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel.DigtalSetting
{
    class VDIDOSettingPaneViewModel:ViewModelWizardBase
    {
        public VDIDOSettingPaneViewModel(BasePage basePage)
        {
            VDIDOVars = null;
            _basePage = basePage;
        }

        public List<VariableInfo_Iner> VDIDOVars { get; set; }

        /// <summary>
        /// Never fails validation; with a null list SettingVars keeps its earlier entries,
        /// otherwise they are cleared and replaced.
        /// </summary>
        public override bool IsValid()
        {
            if (VDIDOVars != null)
            {
                SettingVars.Clear();
                foreach (VariableInfo_Iner info in VDIDOVars)
                {
                    SettingVars.Add(info);
                }
            }
            return true;
        }

    }
}
