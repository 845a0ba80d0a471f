using System.Collections.ObjectModel;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel
{
    /// <summary>
    /// A wizard step whose picked values are handed on through SettingVars once IsValid returns true.
    /// </summary>
    public abstract class ViewModelWizardBase : ViewModelBase
    {
        private readonly Collection<VariableInfo_Iner> _settingVars = new Collection<VariableInfo_Iner>();

        /// <summary>
        /// 待设置的变量
        /// </summary>
        public Collection<VariableInfo_Iner> SettingVars
        {
            get { return _settingVars; }
        }

        /// <summary>
        /// Checks the step's input and fills SettingVars; false keeps the wizard on this step.
        /// </summary>
        public abstract bool IsValid();
    }
}
