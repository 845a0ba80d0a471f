/*
 * Lets the user pick a torque limit mode from the items the base page reports for address 0x0707,
 * shows a matching picture, and on validation hands the chosen value back as the only setting
 * variable. The constructor loads the variable info, copies its items into RunModes and selects
 * the first item, which through the SelectMode setter also sets ImgSource. IsValid writes the
 * chosen item's value into that same info object and puts it alone in SettingVars.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using DriverInstallationWizard.Pages;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel.TorqueMode
{
    class TorqueCommandLimitSettingViewModel : ViewModelWizardBase
    {

        private Collection<VariableItem_Iner> _lstRunMode;

        private VariableItem_Iner _selectMode;

        private string _imageSource;

        private string _notes;

        private VariableInfo_Iner _varInfo = new VariableInfo_Iner();

        private readonly int ModeAddr = 0x0707;

        public TorqueCommandLimitSettingViewModel(BasePage basePage)
        {
            _basePage = basePage;
            // RunModes creates an empty collection on demand, so this condition depends only on
            // basePage; with no page, RunModes stays empty and SelectMode stays null.
            if (RunModes != null && basePage != null)
            {
                var coll = new BindingList<VariableItem_Iner>();
                _varInfo = basePage.GetVarInfo(ModeAddr);
                // Setting the address on the returned info makes the variable submitted by IsValid
                // carry 0x0707.
                _varInfo.Addr = ModeAddr;

                for (int i = 0; i < _varInfo.Items.Count; i++)
                {
                    coll.Add(_varInfo.Items[i]);
                }

                RunModes = coll;

                // An empty item list leaves SelectMode unset, so no picture is chosen.
                if (RunModes != null && RunModes.Count > 0)
                {
                    SelectMode = RunModes[0];
                }
            }
        }

        /// <summary>
        /// 运行模式选择
        /// </summary>
        public Collection<VariableItem_Iner> RunModes
        {
            get
            {
                if (_lstRunMode == null)
                {
                    _lstRunMode = new Collection<VariableItem_Iner>();
                }
                return _lstRunMode;
            }
            set
            {
                _lstRunMode = value;
                this.OnPropertyChanged("RunModes");
            }
        }

        /// <summary>
        /// 已选模式
        /// </summary>
        public VariableItem_Iner SelectMode
        {
            get { return _selectMode; }
            set
            {
                _selectMode = value;
                // ItemVal is read at once, so the new value must not be null; it is cast to int to
                // pick the picture, so a value of 2 selects TorqueLimit2.png.
                var type = (int)_selectMode.ItemVal;
                switch (type)
                {
                    case 0:
                        {
                            ImgSource = @"../../res/image/TorqueLimit0.png";
                            break;
                        }
                    case 1:
                        {
                            ImgSource = @"../../res/image/TorqueLimit1.png";
                            break;
                        }
                    case 2:
                        {
                            ImgSource = @"../../res/image/TorqueLimit2.png";
                            break;
                        }
                    case 3:
                        {
                            ImgSource = @"../../res/image/TorqueLimit3.png";
                            break;
                        }
                    case 4:
                        {
                            ImgSource = @"../../res/image/TorqueLimit4.png";
                            break;
                        }
                    // Values outside 0 to 4 keep whatever picture was shown before.
                    default:
                        {
                            break;
                        }
                }
         
                this.OnPropertyChanged("SelectMode");
            }
        }

        public string ImgSource
        {
            get { return _imageSource; }
            set
            {
                if (value != _imageSource)
                {
                    _imageSource = value;
                    this.OnPropertyChanged("ImgSource");
                }
            }
        }

        public string Notes
        {
            get { return _notes; }
            set
            {
                if (value != _notes)
                {
                    _notes = value;
                    this.OnPropertyChanged("Notes");
                }
            }
        }

        public override bool IsValid()
        {
            // Clearing first means repeated validation still submits the variable just once.
            SettingVars.Clear();

            // SelectMode must already be set, which the constructor does only when the base page
            // supplied at least one item.
            _varInfo.CurentVal = SelectMode.ItemVal;

            SettingVars.Add(_varInfo);

            return true;
        }
    }
}
