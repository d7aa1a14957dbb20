// Stand-in for the Livet library, written from its callers (TwDsUi, RecordImageConvert).
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Livet
{
    /// <summary>
    /// Base of models and view models: raises PropertyChanged for the named property.
    /// </summary>
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells the bindings that a property changed; without a name, the calling property's.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
