using DriverInstallationWizard.Pages;

namespace DriverInstallationWizard.ViewModel
{
    /// <summary>
    /// The wizard's view-model base: property-change notification, and the page whose variables a
    /// step reads.
    /// </summary>
    public abstract class ViewModelBase : RenroTia.ViewModel.ViewModelBase
    {
        protected BasePage _basePage;
    }
}
