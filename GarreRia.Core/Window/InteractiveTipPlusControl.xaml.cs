/*
 * Code-behind whose constructor only builds the control from its XAML markup.
 */
namespace GarreRia.Core.Window
{
    public partial class InteractiveTipPlusControl
    {
        public InteractiveTipPlusControl()
        {
            // Named elements from the XAML are unset until this call runs.
            InitializeComponent();
        }
    }
}
