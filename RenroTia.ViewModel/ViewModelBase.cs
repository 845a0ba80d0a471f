/*
 * Base for view models: subclasses call OnPropertyChanged with a property name so bound listeners
 * get notified.
 */
using System.ComponentModel;
using System.Windows;

namespace RenroTia.ViewModel
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy cannot become null between check and call.
            PropertyChangedEventHandler eh = PropertyChanged;
            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
