/*
 * Hosts a DIDOSettingWizardPage inside a new Frame placed in the MyContent element; the page is
 * created once for each control, when the field is initialized.
 */
using System.Windows.Controls;
using DriverInstallationWizard.Pages.DigtalSetting;
namespace DriverInstallationWizard.Pages
{
    /// <summary>
    /// CheckLineSetting.xaml 的交互逻辑
    /// </summary>
    public partial class CheckLineSetting : UserControl
    {
        readonly DIDOSettingWizardPage _page = new DIDOSettingWizardPage();

        public CheckLineSetting()
        {
            InitializeComponent();
            MyContent.Content = new Frame() { Content = _page };
        }
    }
}
