/*
 * Holds a single flag saying whether a popup is open, with two commands that set it to true or
 * false and a change event so a bound view can show or hide the popup.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using System.Windows.Input;


namespace PritaVio.MauiViews.ViewModels
{
    public class popupViewModel2 : INotifyPropertyChanged
    {
        private bool _isPopupOpen;

        public popupViewModel2()
        {
            OpenPopupCommand = new Command(() => IsPopupOpen = true);
            ClosePopupCommand = new Command(() => IsPopupOpen = false);
        }

        public bool IsPopupOpen
        {
            get => _isPopupOpen;
            // There is no equality check, so assigning the current value still raises
            // PropertyChanged.
            set
            {
                _isPopupOpen = value;
                OnPropertyChanged(nameof(IsPopupOpen));
            }
        }

        public ICommand OpenPopupCommand { get; }
        public ICommand ClosePopupCommand { get; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
