using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.Pages
{
    /// <summary>
    /// 向导步骤
    /// </summary>
    public enum StepType
    {
        Step_StopModeSetting,
    }

    /// <summary>
    /// The wizard page that the caller hands in: it holds the drive's variables, and hands the values
    /// that a step applies on to the caller.
    /// </summary>
    public class BasePage
    {
        private readonly List<VariableInfo_Iner> _varInfos;

        /// <summary>
        /// Raised by OnNotifyApplyed with the step and the values it applied.
        /// </summary>
        public event Action<StepType, Collection<VariableInfo_Iner>> NotifyApplyed;

        public BasePage(IEnumerable<VariableInfo_Iner> varInfos)
        {
            _varInfos = new List<VariableInfo_Iner>(varInfos);
        }

        /// <summary>
        /// 是否使用抱闸
        /// </summary>
        public bool IsUseBrake { get; set; }

        /// <summary>
        /// The drive variable at addr, or null when there is none.
        /// </summary>
        public VariableInfo_Iner GetVarInfo(int addr)
        {
            return _varInfos.FirstOrDefault(info => info.Addr == addr);
        }

        public void OnNotifyApplyed(StepType step, Collection<VariableInfo_Iner> vars)
        {
            Action<StepType, Collection<VariableInfo_Iner>> handler = NotifyApplyed;
            if (handler != null)
            {
                handler(step, vars);
            }
        }
    }
}
