/*
 * Provides a shared base for view models that raises property change notifications. SetProperty
 * stores a new value into a backing field and announces the change under the calling property's
 * name, and it stays silent when the new value equals the old one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Projektmanagement.ViewModels
{
    public class clsBaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starting from an empty delegate gives the event a subscriber from construction on, so
        /// raising it does not depend on anyone having subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the event into a local means the null check and the call see the same
            // delegate, even if a subscriber is removed in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Sets the field and notifies under the caller's name, only when the value changes.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            // For example, assigning 5 to a field that already holds 5 returns here and raises
            // nothing.
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
