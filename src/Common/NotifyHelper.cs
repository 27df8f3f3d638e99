using System.ComponentModel;

namespace ObriRa.Common
{
    /// <summary>
    /// Base of the bindable services: CallBack raises PropertyChanged under the given name.
    /// </summary>
    public class NotifyHelper : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void CallBack(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The moving state shown by the views.
    /// </summary>
    public class MoveInfoViewModel : NotifyHelper
    {
    }
}
