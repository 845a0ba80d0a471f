/*
 * View model for a wizard page that offers the items of one drive variable as selectable modes. On
 * validation it writes the selected item's value back as the page's only setting.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using DriverInstallationWizard.Pages;
using InoFunctionDiagramControl.Interface;

namespace DriverInstallationWizard.ViewModel.SpeedMode
{
    class SpeedModeSourceBSettngViewModel : ViewModelWizardBase
    {
        #region private members
        VariableInfo_Iner _varInfo=new VariableInfo_Iner();
        readonly int MainAddr = 0x601;

        Collection<VariableItem_Iner> _lstSourceAMode;
        VariableItem_Iner _selectMode;
        string _imageSource;
        #endregion

        #region public members

        public SpeedModeSourceBSettngViewModel(BasePage basePage)
        {
            _basePage = basePage;
            // The SourceAModes getter creates its list on demand and never returns null, so only
            // the base page decides whether this block runs.
            if (SourceAModes != null && _basePage != null)
            {

                var filterModelList = new BindingList<VariableItem_Iner>();
                _varInfo = _basePage.GetVarInfo(MainAddr);
                // Sets the descriptor's address to MainAddr, so the descriptor added to
                // SettingVars carries this address.
                _varInfo.Addr=MainAddr;

                // The items are copied into a BindingList, which then replaces the lazily created
                // collection.
                for (var index = 0; index < _varInfo.Items.Count; index++)
                {
                    filterModelList.Add(_varInfo.Items[index]);
                }
                SourceAModes = filterModelList;
                // The item at index 1 becomes the default selection, so this step needs at least
                // two items.
                SelectMode = SourceAModes[1];
            }
        }

        public Collection<VariableItem_Iner> SourceAModes
        {
            get
            {
                if (_lstSourceAMode == null)
                {
                    _lstSourceAMode = new Collection<VariableItem_Iner>();
                }
                return _lstSourceAMode;
            }
            set
            {
                _lstSourceAMode = value;
                OnPropertyChanged("SourceAModes");
            }
        }

        public VariableItem_Iner SelectMode
        {
            get { return _selectMode; }
            set
            {
                _selectMode = value;
                OnPropertyChanged("SelectMode");
            }
        }

        public string ImgSource
        {
            get { return this._imageSource; }

            set
            {
                // Change notification is raised only when the value actually differs.
                if (value != _imageSource)
                {
                    _imageSource = value;
                    OnPropertyChanged("ImgSource");
                }
            }
        }

        /// <summary>
        /// Always succeeds; clears SettingVars and adds the one descriptor with the selected item's
        /// value.
        /// </summary>
        public override bool IsValid()
        {
            SettingVars.Clear();
            _varInfo.CurentVal = this.SelectMode.ItemVal;          
            SettingVars.Add(_varInfo);
            return true;
        }
        #endregion

    }
}
