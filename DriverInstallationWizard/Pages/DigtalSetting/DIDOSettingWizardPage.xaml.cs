/*
 * Code-behind for a WPF wizard page that only loads its XAML markup and holds no logic of its own.
 */
using System.Windows.Controls;

namespace DriverInstallationWizard.Pages.DigtalSetting
{
    /// <summary>
    /// DIDOSettingWizardPage.xaml 的交互逻辑
    /// </summary>
    public partial class DIDOSettingWizardPage : Page
    {
        public DIDOSettingWizardPage()
        {
            InitializeComponent();
        }
    }
}
