using System.ComponentModel;

namespace Projektmanagement.ViewModels
{
    /// <summary>
    /// Base for view models that raise change notifications by property name.
    /// </summary>
    public class clsBaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
